/*
 * Describes one move as a source and a target position plus which player makes it. The
 * constructors without the player flag set it to false, meaning player two. Reverse swaps the two
 * ends and keeps the player. Equals treats strokes as equal when both positions and the player
 * flag all match.
 */
using System;

namespace Evade
{
	public class Stroke : IEquatable<Stroke>
	{
		public Position From;
		public Position To;
		public bool PlayerOne;
        public static Stroke Reverse(Stroke s) {
            return new Stroke(s.To, s.From, s.PlayerOne);
        }
		
        public Stroke(byte fromX, byte fromY, byte toX, byte toY, bool playerOne)
		{
			From.X = fromX;
			From.Y = fromY;
			To.X = toX;
			To.Y = toY;
			
			PlayerOne = playerOne;
		}
        public Stroke(byte fromX, byte fromY, byte toX, byte toY)
            : this(fromX, fromY, toX, toY, false) { }

		public Stroke(Position from, Position to, bool playerOne)
		{
			From = from;
			To = to;
			
			PlayerOne = playerOne;
		}
        public Stroke(Position from, Position to)
            : this(from, to, false) { }
		
        
		public bool Equals(Stroke s)
		{
			if (From == s.From && To == s.To && PlayerOne == s.PlayerOne)
				return true;
			else
				return false;
		}
	}
}

using System;

namespace Evade
{
    /// <summary>
    /// A square of the board: X is the row and Y the column.
    /// </summary>
    public struct Position
    {
        public byte X;
        public byte Y;

        public Position(byte x, byte y)
        {
            if (x >= Desk.BoardX || y >= Desk.BoardY)
                throw new ArgumentOutOfRangeException();
            X = x;
            Y = y;
        }

        public static bool operator ==(Position a, Position b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Position a, Position b)
        {
            return !(a == b);
        }
    }
}

/*
 * Holds the occupant of one board square for each side, a stone, a king or nothing, in two
 * separate fields; Clone copies both into a new Square.
 */
using System;

namespace Evade
{
    public class Square : ICloneable
    {
        public enum TYPE
        {
            Unoccupied = 0,
            Stone,
            King
        }
        public TYPE PlayerOne { get; set; }
        public TYPE PlayerTwo { get; set; }

        public Square()
        {
            PlayerOne = TYPE.Unoccupied;
            PlayerTwo = TYPE.Unoccupied;
        }

        public object Clone()
        {
            Square clone = new Square();
            clone.PlayerOne = PlayerOne;
            clone.PlayerTwo = PlayerTwo;
            return clone;
        }
    }
}

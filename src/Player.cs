using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Evade
{
    /// <summary>
    /// Human is 0, so a default PlayerType value means a human player.
    /// </summary>
    public enum PlayerType
    {
        Human = 0,
        PC
    }
    public enum PlayerLevel
    {
        Easy = 0,
        Normal,
        Hard
    }

    public abstract class Player : ICloneable
    {
        /// <summary>
        /// Above every score that Brain.MiniMax returns (at most 10000 + depth).
        /// </summary>
        private const int _scoreBound = 100000;
        private PlayerLevel _level;

        public PlayerType Type { get; set; }
        public int Depth { get; set; }
        public bool PlayerOne { get; set; }
        public Brain Brain { get; set; }
        public Referee Referee { get; set; }
        public Desk Board { get; set; }

        /// <summary>
        /// Setting the level also sets the search depth: Easy 2, Normal 3, Hard 4 plies.
        /// </summary>
        public PlayerLevel Level
        {
            get
            {
                return _level;
            }
            set
            {
                _level = value;
                Depth = (int)value + 2;
            }
        }

        public abstract object Clone();

        public abstract Stroke GetStroke(EvadeGUI gui);

        /// <summary>
        /// Plays every stroke of this player on the board, scores it by Brain.MiniMax and takes it
        /// back. Returns null when the player has no stroke.
        /// </summary>
        public Stroke GetBestStroke(EvadeGUI gui)
        {
            Stroke best = null;
            int bestScore = -_scoreBound;
            // The search runs on the shared board; if its thread is aborted, the board is put
            // back as it was.
            Desk before = Board.Clone() as Desk;
            try
            {
                foreach (Position pos in Referee.GetAllNoFrozenPieces(PlayerOne))
                {
                    foreach (Stroke stroke in Referee.GetStrokesFromPosition(pos, PlayerOne))
                    {
                        Board.MovePiece(stroke);
                        // MiniMax called with PlayerOne moves the opponent and scores for it.
                        int score = -Brain.MiniMax(stroke, Depth - 1, PlayerOne, -_scoreBound, _scoreBound);
                        Board.UnmovePiece(stroke);
                        if (best == null || score > bestScore)
                        {
                            best = stroke;
                            bestScore = score;
                        }
                    }
                }
            }
            catch (ThreadAbortException)
            {
                Board.Copy(before);
            }
            return best;
        }
    }
}

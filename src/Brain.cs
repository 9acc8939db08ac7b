/*
 * Chooses and scores strokes for a computer side by a negamax search with alpha-beta cut-offs, run
 * in place on the shared board. MiniMax asks the referee whether the side to move has won, lost or
 * drawn. At the depth limit it scores the position with HeuristicValueOfSquare; otherwise it plays
 * each stroke of every unfrozen piece on Board, recurses for the other side and takes the stroke
 * back. HeuristicValueOfSquare weighs piece counts, kings on an edge or beside an enemy stone, and
 * the first index of each side's furthest king. Referee and Board are used without checks, so both
 * must be set before any call.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evade
{
    public class Brain
    {
        public Referee Referee { get; set; }
        public Desk Board { get; set; }
        private readonly Random _random = new Random();

        /// <summary>
        /// True only when Referee.CheckWin names the given side; any other result gives false.
        /// </summary>
        private bool PlayerWin(bool playerOne)
        {
            Manager.WINNER winner = Referee.CheckWin();
            if ((playerOne && winner == Manager.WINNER.PlayerOne) ||
                (!playerOne && winner == Manager.WINNER.PlayerTwo))
            {
                return true;
            }
            return false;
        }

        private bool PlayerFail(bool playerOne)
        {
            // CheckFail names the winner, so playerOne fails when the other side wins.
            Manager.WINNER winner = Referee.CheckFail();
            if ((playerOne && winner == Manager.WINNER.PlayerTwo) ||
                (!playerOne && winner == Manager.WINNER.PlayerOne))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns the score of the position now on Board for the side !playerOne, within the
        /// window alpha to beta. On a cut-off it returns beta itself, and when the side has no
        /// stroke the loop is skipped and alpha comes back as passed.
        /// </summary>
        public int MiniMax(Stroke str, int depth, bool playerOne, int alpha, int beta)
        {
            // The side to move is !playerOne, and the score is from that side's view, so the
            // caller negates it.
            if (PlayerWin(!playerOne))
            {
                // Depth counts the plies left, so a win found sooner scores higher: with 2 plies
                // left it is 10002, at the horizon 10000.
                return 10000 + depth;
            }

            // A loss for the side to move scores below every heuristic value, and a quicker loss
            // scores lower still.
            if (PlayerFail(!playerOne))
            {
                return -10000 - depth;
            }

            // Checked after win and loss, so a position the referee also reports as won or lost
            // never scores 0.
            if (Referee.CheckDrawAGame() == Manager.WINNER.DrawAGame)
            {
                return 0;
            }

            if (depth == 0)
            {
                // At the horizon the position is scored for the side to move, the same view as
                // the terminal scores above.
                return HeuristicValueOfSquare(!playerOne);
            }

            // All strokes are collected before any is played, so moves made in the loop below
            // cannot change the list being walked.
            List<Stroke> allStrokes = new List<Stroke>();

            List<Position> positions = Referee.GetAllNoFrozenPieces(!playerOne);
            foreach (Position pos in positions)
            {
                allStrokes.AddRange(Referee.GetStrokesFromPosition(pos, !playerOne));
            }

            foreach (Stroke stroke in allStrokes)
            {
                Board.MovePiece(stroke);
                
                // The child scores from the opponent's view, so its result is negated, and its
                // window is this one mirrored.
                int score = -MiniMax(stroke, depth - 1, !playerOne, -beta, -alpha);

                alpha = Math.Max(alpha, score);

                // Undone before the cut-off test so the board is restored whether the loop returns
                // early or runs to the end.
                Board.UnmovePiece(stroke);

                if (alpha >= beta)
                {
                    return beta;
                }
            }

            return alpha;
        }

        /// <summary>
        /// Scores the board from the given side's view, with higher values better for it.
        /// </summary>
        public int HeuristicValueOfSquare(bool playerOne)
        {
            int value = 0;
            byte countMyKings = 0;
            byte countMyStones = 0;
            byte countOpponentKings = 0;
            byte countOpponentStones = 0;
            // For player one this keeps the largest first index of an own king, starting at 0; for
            // player two it keeps the smallest, starting at 5. With no king the final term adds
            // nothing in either case.
            byte distanceFromNearestMyKing = (byte)(playerOne ? 0 : 5);
            byte distanceFromNearestOpponentKing = (byte)(!playerOne ? 0 : 5);

            for (byte i = 0; i < Desk.BoardX; i++)
            {
                for (byte j = 0; j < Desk.BoardY; j++)
                {
                    Position pos = new Position(i, j);
                    Square.TYPE owner = Board.TypeOfPiece(i, j, playerOne);
                    Square.TYPE opponent = Board.TypeOfPiece(i, j, !playerOne);
                    // Every branch needs a non-frozen square, so frozen pieces count for neither
                    // side.
                    bool frozenSquare = Referee.FrozenSquare(i, j);

                    if (!frozenSquare && owner == Square.TYPE.King)
                    {
                        ++countMyKings;
                        // A king with either index at 0 or 5 costs 200, for example at (5,2) or
                        // (3,0).
                        switch (i)
                        {
                            case 0:
                            case 5:
                                value -= 200;
                                break;
                            default:
                                if (j == 0 || j == 5)
                                {
                                    value -= 200;
                                }
                                break;
                        }
                        // With !playerOne this looks for an opponent stone in any of the eight
                        // surrounding squares.
                        if (StoneIsNext(pos, !playerOne))
                        {
                            value -= 300;
                        }
                        if ((playerOne && i > distanceFromNearestMyKing) ||
                            (!playerOne && i < distanceFromNearestMyKing))
                            distanceFromNearestMyKing = i;
                    } else if (!frozenSquare && owner == Square.TYPE.Stone)
                    {
                        ++countMyStones;
                    } else if (!frozenSquare && opponent == Square.TYPE.King)
                    {
                        ++countOpponentKings;
                        switch (i)
                        {
                            case 0:
                            case 5:
                                value += 200;
                                break;
                            default:
                                if (j == 0 || j == 5)
                                {
                                    value += 200;
                                }
                                break;
                        }
                        if (StoneIsNext(pos, playerOne))
                        {
                            value += 300;
                        }
                        if ((!playerOne && i > distanceFromNearestOpponentKing) ||
                            (playerOne && i < distanceFromNearestOpponentKing))
                            distanceFromNearestOpponentKing = i;
                    }
                    else if (!frozenSquare && opponent == Square.TYPE.Stone)
                    {
                        ++countOpponentStones;
                    }
                }
            }

            // Stones weigh 100 for both sides, while a king adds 2000 for this side but subtracts
            // only 1000 for the opponent.
            value += countMyStones * 100;
            value += countMyKings * 2000;
            value -= countOpponentStones * 100;
            value -= countOpponentKings * 1000;
            // Player one with kings at first index 2 and 4 keeps 4 and gains 400; player two with
            // one king at index 1 keeps 1 and gains (5 - 1) * 100 = 400.
            value += playerOne ? distanceFromNearestMyKing * 100 : (5-distanceFromNearestMyKing) * 100;
            value -= !playerOne ? distanceFromNearestOpponentKing * 100 : (5 - distanceFromNearestOpponentKing) * 100;
            // Adds 0 to 98 so equal positions do not always produce the same move; one generator
            // serves every call.
            value += _random.Next(0, 99);

            return value;
        }

        /// <summary>
        /// Returns true at the first of up to eight neighbours holding a stone of the given side.
        /// The guards at 0 and 5 keep (byte)(x - 1) from wrapping to 255 when x is 0.
        /// </summary>
        private bool StoneIsNext(Position pos, bool playerOne)
        {
            byte x = pos.X;
            byte y = pos.Y;

            if (x > 0 && y > 0 && Board.TypeOfPiece((byte)(x - 1), (byte)(y - 1), playerOne) == Square.TYPE.Stone)
                return true;
            if (x > 0 && Board.TypeOfPiece((byte)(x - 1), y, playerOne) == Square.TYPE.Stone)
                return true;
            if (x > 0 && y < 5 && Board.TypeOfPiece((byte)(x - 1), (byte)(y + 1), playerOne) == Square.TYPE.Stone)
                return true;
            if (y > 0 && Board.TypeOfPiece(x, (byte)(y - 1), playerOne) == Square.TYPE.Stone)
                return true;
            if (y < 5 && Board.TypeOfPiece(x, (byte)(y + 1), playerOne) == Square.TYPE.Stone)
                return true;
            if (x < 5 && y > 0 && Board.TypeOfPiece((byte)(x + 1), (byte)(y - 1), playerOne) == Square.TYPE.Stone)
                return true;
            if (x < 5 && Board.TypeOfPiece((byte)(x + 1), y, playerOne) == Square.TYPE.Stone)
                return true;
            if (x < 5 && y < 5 && Board.TypeOfPiece((byte)(x + 1), (byte)(y + 1), playerOne) == Square.TYPE.Stone)
                return true;

            return false;
        }
    }
}

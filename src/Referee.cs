/*
 * Enforces the move and end-of-game rules of a two-player game on a grid Board, where each Square
 * holds a separate layer for each player's piece, either a King or a Stone. A square with both
 * layers occupied counts as frozen, and nearly every check here builds on that frozen test.
 * CheckStroke validates a single move and throws InvalidStrokeException at the first rule it
 * breaks. PieceCanMoveToSquare is the shared target test behind PieceCanMove,
 * GetStrokesFromPosition and CheckFail. CheckWin, CheckFail and CheckDrawAGame each scan the whole
 * Board and return Manager.WINNER.Nobody when their condition is not met.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Evade
{
    public class Referee
    {
        public const byte NumberOfKings = 2;
        public const byte NumberOfStones = 4;
        /// <summary>
        /// Six pieces per player in total; CheckFail sizes its per-player arrays with this value.
        /// </summary>
        public const byte NumberOfFigurines = NumberOfKings + NumberOfStones;
        /// <summary>
        /// Every method reads Board.Board[x, y], so this Desk must be set before any call; the
        /// methods here only read it and never change it.
        /// </summary>
        public Desk Board { get; set; }
        /// <summary>
        /// True when the given player's layer at pos holds any piece; unlike PlayerCanStroke, this
        /// ignores whether the square is frozen.
        /// </summary>
        public Boolean PlayerOwnPiece(Position pos, Boolean playerOne)
        {
            Square.TYPE type;
            if (playerOne)
            {
                type = Board.Board[pos.X, pos.Y].PlayerOne;
            }
            else
            {
                type = Board.Board[pos.X, pos.Y].PlayerTwo;
            }
            if (type != Square.TYPE.Unoccupied)
            {
                return true;
            }

            return false;

        }
        /// <summary>
        /// Adds the frozen test to PlayerOwnPiece: a square where both players have a piece cannot
        /// be moved from, even by its owner.
        /// </summary>
        public Boolean PlayerCanStroke(Position pos, Boolean playerOne)
        {
            Boolean frozen = FrozenSquare(pos);
            Square.TYPE type;
            if (playerOne)
            {
                type = Board.Board[pos.X, pos.Y].PlayerOne;
            }
            else
            {
                type = Board.Board[pos.X, pos.Y].PlayerTwo;
            }

            if (frozen || type == Square.TYPE.Unoccupied)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns normally when the move is legal. The geometry checks run before the board is
        /// read, so a target past the edge is rejected before it is used as an index. Only the
        /// upper edge of To is tested, because the coordinates are bytes and cannot be negative.
        /// </summary>
        public void CheckStroke(Stroke stroke)
        {
            if (stroke.From.X == stroke.To.X && stroke.From.Y == stroke.To.Y)
            {
                throw new InvalidStrokeException("Nebyl proveden žádný tah");
            }
            // Any one-square step passes, including a diagonal one: From (2,3) to (3,4) gives
            // differences of 1 and 1, while (2,3) to (4,3) gives 2 and is rejected.
            if (Math.Abs(stroke.From.X - stroke.To.X) > 1 || Math.Abs(stroke.From.Y - stroke.To.Y) > 1)
            {
                throw new InvalidStrokeException("Tah je možné provést jen o jedno pole");
            }
            if (stroke.To.X >= Desk.BoardX || stroke.To.Y >= Desk.BoardY)
            {
                throw new InvalidStrokeException("Tah mimo hrací desku");
            }
            Boolean frozen = FrozenSquare(stroke.From.X, stroke.From.Y);
            Square.TYPE typeFrom;
            Square.TYPE typeTo;
            Square.TYPE typeToOpponent;
            if (stroke.PlayerOne)
            {
                typeFrom = Board.Board[stroke.From.X, stroke.From.Y].PlayerOne;
                typeTo = Board.Board[stroke.To.X, stroke.To.Y].PlayerOne;
                typeToOpponent = Board.Board[stroke.To.X, stroke.To.Y].PlayerTwo;
            }
            else
            {
                typeFrom = Board.Board[stroke.From.X, stroke.From.Y].PlayerTwo;
                typeTo = Board.Board[stroke.To.X, stroke.To.Y].PlayerTwo;
                typeToOpponent = Board.Board[stroke.To.X, stroke.To.Y].PlayerOne;
            }

            // The order of the remaining checks decides which message the player sees; for
            // example, a frozen square is reported before an empty one.
            if (frozen)
            {
                throw new InvalidStrokeException("Tato figurka je zmrazená");
            }
            if (typeFrom == Square.TYPE.Unoccupied)
            {
                throw new InvalidStrokeException("Na výchozím políčku není žádná vaše figurka");
            }
            // Neither kind of piece may move onto the player's own piece. A Stone may land on an
            // opponent's piece, which makes that square frozen.
            if (typeTo != Square.TYPE.Unoccupied)
            {
                throw new InvalidStrokeException("Na cílovém políčku je již vaše figurka");
            }
            // A King may only enter a square that is empty in both layers.
            if (typeFrom == Square.TYPE.King && typeToOpponent != Square.TYPE.Unoccupied)
            {
                throw new InvalidStrokeException("Král se může přesunout pouze na volné pole");
            }

        }
        /// <summary>
        /// A square is frozen when both layers are occupied, whatever kinds of piece they hold.
        /// </summary>
        public Boolean FrozenSquare(Position pos)
        {
            return Board.Board[pos.X, pos.Y].PlayerOne != Square.TYPE.Unoccupied && Board.Board[pos.X, pos.Y].PlayerTwo != Square.TYPE.Unoccupied;
        }
        public Boolean FrozenSquare(Byte i, Byte j)
        {
            return FrozenSquare(new Position(i, j));
        }
        /// <summary>
        /// Decides whether a piece of the given type may enter square (i, j). The player's own
        /// layer there must be empty. A Stone needs nothing more, while a King also needs the
        /// opponent's layer to be empty. Any other type, including Unoccupied, returns false, so an
        /// empty starting square yields no moves.
        /// </summary>
        private Boolean PieceCanMoveToSquare(Byte i, Byte j, Square.TYPE type, Boolean playerOne)
        {
            Square.TYPE typeOwn;
            Square.TYPE typeOpponent;
            if (playerOne)
            {
                typeOwn = Board.Board[i, j].PlayerOne;
                typeOpponent = Board.Board[i, j].PlayerTwo;
            }
            else
            {
                typeOwn = Board.Board[i, j].PlayerTwo;
                typeOpponent = Board.Board[i, j].PlayerOne;
            }
            if (typeOwn != Square.TYPE.Unoccupied)
            {
                return false;
            }
            if (type == Square.TYPE.Stone)
            {
                return true;
            }
            if (type == Square.TYPE.King && typeOpponent == Square.TYPE.Unoccupied)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Tries all eight neighbours of (i, j) and reports whether at least one accepts the piece.
        /// The guards keep every index within 0..5, so the byte arithmetic never wraps. At a corner
        /// such as (0,0), only three neighbours are tried and the other slots stay false.
        /// </summary>
        public Boolean PieceCanMove(Byte i, Byte j, Boolean playerOne)
        {
            Boolean[] canmove = { false, false, false, false, false, false, false, false };
            Square.TYPE type;
            if (playerOne)
            {
                type = Board.Board[i, j].PlayerOne;
            }
            else
            {
                type = Board.Board[i, j].PlayerTwo;
            }
            if (i > 0 && j > 0)
            {
                canmove[0] = PieceCanMoveToSquare((Byte)(i - 1), (Byte)(j - 1), type, playerOne);
            }
            if (i > 0)
            {
                canmove[1] = PieceCanMoveToSquare((Byte)(i - 1), j, type, playerOne);
            }
            if (i > 0 && j < 5)
            {
                canmove[2] = PieceCanMoveToSquare((Byte)(i - 1), (Byte)(j + 1), type, playerOne);
            }
            if (j > 0)
            {
                canmove[3] = PieceCanMoveToSquare(i, (Byte)(j - 1), type, playerOne);
            }
            if (j < 5)
            {
                canmove[4] = PieceCanMoveToSquare(i, (Byte)(j + 1), type, playerOne);
            }
            if (i < 5 && j > 0)
            {
                canmove[5] = PieceCanMoveToSquare((Byte)(i + 1), (Byte)(j - 1), type, playerOne);
            }
            if (i < 5)
            {
                canmove[6] = PieceCanMoveToSquare((Byte)(i + 1), j, type, playerOne);
            }
            if (i < 5 && j < 5)
            {
                canmove[7] = PieceCanMoveToSquare((Byte)(i + 1), (Byte)(j + 1), type, playerOne);
            }
            if (canmove.Contains(true))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Lists the one-square moves of the player's piece at pos in the same neighbour order and
        /// with the same target rule as PieceCanMove, so each Stroke returned also passes
        /// CheckStroke's target checks. The method does not test whether pos itself is frozen. An
        /// empty pos gives an empty list.
        /// </summary>
        public List<Stroke> GetStrokesFromPosition(Position pos, Boolean playerOne)
        {
            List<Stroke> strokes = new List<Stroke>();
            Byte i = pos.X;
            Byte j = pos.Y;
            Square.TYPE type;
            if (playerOne)
            {
                type = Board.Board[i, j].PlayerOne;
            }
            else
            {
                type = Board.Board[i, j].PlayerTwo;
            }
            if (i > 0 && j > 0)
            {
                if (PieceCanMoveToSquare((Byte)(i - 1), (Byte)(j - 1), type, playerOne))
                {
                    strokes.Add(new Stroke(pos.X, pos.Y, (Byte)(i - 1), (Byte)(j - 1), playerOne));
                }
            }
            if (i > 0)
            {
                if (PieceCanMoveToSquare((Byte)(i - 1), j, type, playerOne))
                {
                    strokes.Add(new Stroke(pos.X, pos.Y, (Byte)(i - 1), j, playerOne));
                }
            }
            if (i > 0 && j < 5)
            {
                if (PieceCanMoveToSquare((Byte)(i - 1), (Byte)(j + 1), type, playerOne))
                {
                    strokes.Add(new Stroke(pos.X, pos.Y, (Byte)(i - 1), (Byte)(j + 1), playerOne));
                }
            }
            if (j > 0)
            {
                if (PieceCanMoveToSquare(i, (Byte)(j - 1), type, playerOne))
                {
                    strokes.Add(new Stroke(pos.X, pos.Y, i, (Byte)(j - 1), playerOne));
                }
            }
            if (j < 5)
            {
                if (PieceCanMoveToSquare(i, (Byte)(j + 1), type, playerOne))
                {
                    strokes.Add(new Stroke(pos.X, pos.Y, i, (Byte)(j + 1), playerOne));
                }
            }
            if (i < 5 && j > 0)
            {
                if (PieceCanMoveToSquare((Byte)(i + 1), (Byte)(j - 1), type, playerOne))
                {
                    strokes.Add(new Stroke(pos.X, pos.Y, (Byte)(i + 1), (Byte)(j - 1), playerOne));
                }
            }
            if (i < 5)
            {
                if (PieceCanMoveToSquare((Byte)(i + 1), j, type, playerOne))
                {
                    strokes.Add(new Stroke(pos.X, pos.Y, (Byte)(i + 1), j, playerOne));
                }
            }
            if (i < 5 && j < 5)
            {
                if (PieceCanMoveToSquare((Byte)(i + 1), (Byte)(j + 1), type, playerOne))
                {
                    strokes.Add(new Stroke(pos.X, pos.Y, (Byte)(i + 1), (Byte)(j + 1), playerOne));
                }
            }
            return strokes;
        }
        /// <summary>
        /// Scans the board row by row, with X in the outer loop and Y in the inner one. It returns
        /// every square where the player has a piece that is not frozen, which are exactly the
        /// squares PlayerCanStroke accepts.
        /// </summary>
        public List<Position> GetAllNoFrozenPieces(Boolean playerOne)
        {
            List<Position> list = new List<Position>();
            for (Byte i = 0; i < Desk.BoardX; ++i)
            {
                for (Byte j = 0; j < Desk.BoardY; ++j)
                {
                    if (playerOne)
                    {
                        if (!FrozenSquare(i, j) && Board.Board[i, j].PlayerOne != Square.TYPE.Unoccupied)
                        {
                            list.Add(new Position(i, j));
                        }
                    }
                    else
                    {
                        if (!FrozenSquare(i, j) && Board.Board[i, j].PlayerTwo != Square.TYPE.Unoccupied)
                        {
                            list.Add(new Position(i, j));
                        }
                    }
                }
            }
            return list;
        }
        /// <summary>
        /// Counts frozen Kings for each player. A draw is reported only when all NumberOfKings
        /// (two) Kings of both players are frozen at the same time.
        /// </summary>
        public Manager.WINNER CheckDrawAGame()
        {
            Byte playerOneFrozenKings = 0;
            Byte playerTwoFrozenKings = 0;
            for (Byte i = 0; i < Desk.BoardX; ++i)
            {
                for (Byte j = 0; j < Desk.BoardY; ++j)
                {
                    if (FrozenSquare(i, j) && Board.Board[i, j].PlayerOne == Square.TYPE.King)
                    {
                        ++playerOneFrozenKings;
                    }
                    else
                    {
                        // This branch runs only when the square is not frozen or player one's
                        // layer there is not a King, so a frozen square is counted for at most one
                        // player.
                        if (FrozenSquare(i, j) && Board.Board[i, j].PlayerTwo == Square.TYPE.King)
                        {
                            ++playerTwoFrozenKings;
                        }
                    }
                }
            }
            if (playerOneFrozenKings == NumberOfKings && playerTwoFrozenKings == NumberOfKings)
            {
                return Manager.WINNER.DrawAGame;
            }
            return Manager.WINNER.Nobody;
        }
        /// <summary>
        /// Stepping i by BoardX - 1 visits only the first and last rows. With a BoardX of 6, for
        /// example, i takes 0, then 5, and stops at 10.
        /// </summary>
        public Manager.WINNER CheckWin()
        {
            for (int i = 0; i < Desk.BoardX; i += Desk.BoardX - 1)
            {
                for (int j = 0; j < Desk.BoardY; ++j)
                {
                    // Player Two wins by bringing a King to row 0, and Player One by bringing a
                    // King to row 5. Row 0 is scanned first, so Player Two is reported if both
                    // hold.
                    if (i == 0 && Board.Board[i, j].PlayerTwo == Square.TYPE.King)
                    {
                        return Manager.WINNER.PlayerTwo;
                    }
                    if (i == 5 && Board.Board[i, j].PlayerOne == Square.TYPE.King)
                    {
                        return Manager.WINNER.PlayerOne;
                    }
                }
            }
            return Manager.WINNER.Nobody;
        }
        public Manager.WINNER CheckFail()
        {
            // Each player has at most six figurines, so six slots cover every unfrozen piece;
            // playerOneCount and playerTwoCount count the pieces recorded so far. Unused slots stay false, so a player with
            // no unfrozen piece at all counts as unable to move.
            Boolean[] player1canmove = new Boolean[NumberOfFigurines];
            Boolean[] player2canmove = new Boolean[NumberOfFigurines];
            Byte playerOneCount = 0;
            Byte playerTwoCount = 0;
            for (Byte i = 0; i < Desk.BoardX; ++i)
            {
                for (Byte j = 0; j < Desk.BoardY; ++j)
                {
                    // An occupied square that is not frozen has exactly one layer filled, so the
                    // else branch below can only find a player-two piece.
                    if (Board.Board[i, j].PlayerOne != Square.TYPE.Unoccupied || Board.Board[i, j].PlayerTwo != Square.TYPE.Unoccupied)
                    {
                        if (!FrozenSquare(i, j))
                        {
                            if (Board.Board[i, j].PlayerOne != Square.TYPE.Unoccupied)
                            {
                                player1canmove[playerOneCount] = PieceCanMove(i, j, true);
                                ++playerOneCount;
                            }
                            else
                            {
                                if (Board.Board[i, j].PlayerTwo != Square.TYPE.Unoccupied)
                                {
                                    player2canmove[playerTwoCount] = PieceCanMove(i, j, false);
                                    ++playerTwoCount;
                                }
                            }
                        }
                    }
                }
            }

            // A player with no movable unfrozen piece loses. Player one is tested first, so if
            // neither player can move, the result is PlayerTwo.
            if (!player1canmove.Contains(true))
            {
                return Manager.WINNER.PlayerTwo;
            }

            if (!player2canmove.Contains(true))
            {
                return Manager.WINNER.PlayerOne;
            }

            return Manager.WINNER.Nobody;

        }
    }
}

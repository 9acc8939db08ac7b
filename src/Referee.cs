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
        /// Two kings and four stones per player make six figurines, which bounds the per-player
        /// arrays in CheckFail.
        /// </summary>
        public const byte NumberOfFigurines = NumberOfKings + NumberOfStones;
        public Desk Board { get; set; }
        /// <summary>
        /// True when the player has any piece, king or stone, on the square, even if it is frozen.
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
        /// A piece may be moved when the player owns a piece on the square and the square is not
        /// frozen.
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
        /// Throws InvalidStrokeException with a message for the first rule broken and returns
        /// normally when the stroke is legal.
        /// </summary>
        public void CheckStroke(Stroke stroke)
        {
            if (stroke.From.X == stroke.To.X && stroke.From.Y == stroke.To.Y)
            {
                throw new InvalidStrokeException("Nebyl proveden žádný tah");
            }
            // The step check runs before the bounds check, so a target two or more squares away is
            // reported as too far even when it is also off the board.
            if (Math.Abs(stroke.From.X - stroke.To.X) > 1 || Math.Abs(stroke.From.Y - stroke.To.Y) > 1)
            {
                throw new InvalidStrokeException("Tah je možné provést jen o jedno pole");
            }
            if (stroke.To.X >= 6 || stroke.To.Y >= 6)
            {
                throw new InvalidStrokeException("Tah mimo hrací desku");
            }
            Boolean frozen = FrozenSquare(stroke.From.X, stroke.From.Y);
            Square.TYPE typeFrom;
            Square.TYPE typeTo;
            Square.TYPE typeTo2;
            if (stroke.PlayerOne)
            {
                typeFrom = Board.Board[stroke.From.X, stroke.From.Y].PlayerOne;
                typeTo = Board.Board[stroke.To.X, stroke.To.Y].PlayerOne;
                typeTo2 = Board.Board[stroke.To.X, stroke.To.Y].PlayerTwo;
            }
            else
            {
                typeFrom = Board.Board[stroke.From.X, stroke.From.Y].PlayerTwo;
                typeTo = Board.Board[stroke.To.X, stroke.To.Y].PlayerTwo;
                typeTo2 = Board.Board[stroke.To.X, stroke.To.Y].PlayerOne;
            }

            // A square holding pieces of both players is frozen, and neither piece on it may move.
            if (frozen)
            {
                throw new InvalidStrokeException("Tato figurka je zmrazená");
            }
            if (typeFrom == Square.TYPE.Unoccupied)
            {
                throw new InvalidStrokeException("Na výchozím políčku není žádná vaše figurka");
            }
            if (typeTo != Square.TYPE.Unoccupied)
            {
                throw new InvalidStrokeException("Na cílovém políčku je již vaše figurka");
            }
            // A stone may step onto a square held by the opponent, which freezes both pieces
            // there; a king may not, so it needs the square empty of both sides.
            if (typeFrom == Square.TYPE.King && typeTo2 != Square.TYPE.Unoccupied)
            {
                throw new InvalidStrokeException("Král se může přesunout pouze na volné pole");
            }

        }
        public Boolean FrozenSquare(Position pos)
        {
            // Frozen means both players have a piece on the same square, whatever kind each piece
            // is.
            Boolean returned = (Board.Board[pos.X, pos.Y].PlayerOne != Square.TYPE.Unoccupied && Board.Board[pos.X, pos.Y].PlayerTwo != Square.TYPE.Unoccupied);
            return returned;
        }
        public Boolean FrozenSquare(Byte i, Byte j)
        {
            return FrozenSquare(new Position(i, j));
        }
        /// <summary>
        /// The target square must hold none of the mover's own pieces. A stone may then enter
        /// whether or not the opponent is there; a king only if the opponent is absent too. An
        /// unoccupied type returns false.
        /// </summary>
        private Boolean PieceCanMoveToSquare(Byte i, Byte j, Square.TYPE type, Boolean playerOne)
        {
            Square.TYPE type1;
            Square.TYPE type2;
            if (playerOne)
            {
                type1 = Board.Board[i, j].PlayerOne;
                type2 = Board.Board[i, j].PlayerTwo;
            }
            else
            {
                type1 = Board.Board[i, j].PlayerTwo;
                type2 = Board.Board[i, j].PlayerOne;
            }
            if (type1 != Square.TYPE.Unoccupied)
            {
                return false;
            }
            if (type == Square.TYPE.Stone)
            {
                return true;
            }
            if (type == Square.TYPE.King && type2 == Square.TYPE.Unoccupied)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Tests the eight neighbouring squares; each test is guarded so that neighbours outside
        /// 0..5 are never indexed. Frozen state of the origin is not checked here.
        /// </summary>
        public Boolean PieceCanMove(Byte i, Byte j, Boolean playerOne)
        {
            Boolean[] canmove;
            Boolean[] arraycan = { false, false, false, false, false, false, false, false };
            canmove = arraycan;
            Square.TYPE type;
            if (playerOne)
            {
                type = Board.Board[i, j].PlayerOne;
            }
            else
            {
                type = Board.Board[i, j].PlayerTwo;
            }
            // The eight slots stand for the directions in the same order as in
            // GetStrokesFromPosition.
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
        /// Builds one stroke per legal neighbouring target, in the same eight-direction order as
        /// PieceCanMove. Frozen origins are not filtered out; an empty origin yields an empty list.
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
        /// Scans the whole 6x6 board row by row, so positions come out ordered by X, then Y.
        /// </summary>
        public List<Position> GetAllNoFrozenPieces(Boolean playerOne)
        {
            List<Position> list = new List<Position>();
            for (Byte i = 0; i < 6; ++i)
            {
                for (Byte j = 0; j < 6; ++j)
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
        public Manager.WINNER CheckDrawAGame()
        {
            Byte WhoWin1Count = 0;
            Byte WhoWin2Count = 0;
            for (Byte i = 0; i < 6; ++i)
            {
                for (Byte j = 0; j < 6; ++j)
                {
                    // The else means a frozen square is counted for player two only when player
                    // one has no king on it.
                    if (FrozenSquare(i, j) && Board.Board[i, j].PlayerOne == Square.TYPE.King)
                    {
                        ++WhoWin1Count;
                    }
                    else
                    {
                        if (FrozenSquare(i, j) && Board.Board[i, j].PlayerTwo == Square.TYPE.King)
                        {
                            ++WhoWin2Count;
                        }
                    }
                }
            }
            // A draw needs both kings of each side frozen, that is two per player; any other count
            // leaves the game running.
            if (WhoWin1Count == 2 && WhoWin2Count == 2)
            {
                return Manager.WINNER.DrawAGame;
            }
            return Manager.WINNER.Nobody;
        }
        public Manager.WINNER CheckWin()
        {
            // The step of 5 makes i take only 0 and 5, so just the two edge rows are scanned. Row
            // 0 is checked first, so if both kings have arrived, player two is returned.
            for (int i = 0; i < 6; i += 6 - 1)
            {
                for (int j = 0; j < 6; ++j)
                {
                    // Player two wins by bringing a king to row 0, player one by bringing a king
                    // to row 5.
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
            // Each player has at most six figurines, so six slots cover every unfrozen piece; j
            // and i2 count the pieces recorded so far. Unused slots stay false, so a player with
            // no unfrozen piece at all counts as unable to move.
            Boolean[] player1canmove = new Boolean[6];
            Boolean[] player2canmove = new Boolean[6];
            Byte j = 0;
            Byte i2 = 0;
            for (Byte i = 0; i < 6; ++i)
            {
                for (Byte j2 = 0; j2 < 6; ++j2)
                {
                    // A frozen square is skipped for both players, so frozen pieces never count as
                    // movable.
                    if (Board.Board[i, j2].PlayerOne != Square.TYPE.Unoccupied || Board.Board[i, j2].PlayerTwo != Square.TYPE.Unoccupied)
                    {
                        if (!FrozenSquare(i, j2))
                        {
                            // A square holding only one player's piece is attributed to that
                            // player; the else branch is reached only when player one has nothing
                            // there.
                            if (Board.Board[i, j2].PlayerOne != Square.TYPE.Unoccupied)
                            {
                                player1canmove[j] = PieceCanMove(i, j2, true);
                                ++j;
                            }
                            else
                            {
                                if (Board.Board[i, j2].PlayerTwo != Square.TYPE.Unoccupied)
                                {
                                    player2canmove[i2] = PieceCanMove(i, j2, false);
                                    ++i2;
                                }
                            }
                        }
                    }
                }
            }

            // Player one is checked first, so when neither side can move the result is a win for
            // player two.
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

/*
 * Holds the game board as a 6x6 grid of Square objects, where each square keeps one piece value
 * for player one and a separate one for player two. Reset fills the starting layout, MovePiece and
 * UnmovePiece shift a piece within one player's layer, and TypeOfPiece reads either layer. Clone
 * builds a new board from copies of each square, while Copy overwrites piece values in the
 * existing squares. GetInstance creates one shared board on first call and returns that same
 * object on every later call.
 */
namespace Evade
{
    public class Desk : System.ICloneable
    {
        public Square[,] Board { get; set; }
        
        public const byte BoardX = 6;
        public const byte BoardY = 6;
        private static Desk instance;

        public static Desk GetInstance()
        {
            if (instance == null)
            {
                instance = new Desk();
            }
            return instance;
        }

        #region ICloneable members
        
        public object Clone()
        {
            // The new Desk has already been reset by its constructor; every square is then
            // replaced with a clone of this board's square.
            Desk d = new Desk();
            for (int i=0;i<BoardX;i++)
                for (int j=0;j<BoardY;j++)
                    d.Board[i,j] = this.Board[i,j].Clone() as Square;
            return d;
        }
        
        #endregion
        
        public Desk()
        {
            this.Board = new Square[BoardX,BoardY];
            this.Reset();
        }
        
        /// <summary>
        /// Writes into the existing Square objects instead of replacing them, so anything holding a
        /// reference to a square here sees the new values.
        /// </summary>
        public void Copy(Desk source)
        {
            for (byte i = 0; i < BoardX; i++)
                for (byte j = 0; j < BoardY; j++)
                {
                    this.Board[i,j].PlayerOne = source.Board[i,j].PlayerOne;
                    this.Board[i,j].PlayerTwo = source.Board[i,j].PlayerTwo;
                }
        }
        
        public void Reset()
        {
            for (byte i = 0; i < BoardX; i++)
            {
                for (byte j = 0; j < BoardY; j++)
                {
                    Board[i,j] = new Square();
                    if (i == 0)
                    {
                        // Row 0 gets player one's pieces and row 5 gets player two's: columns 0,
                        // 1, 4 and 5 hold stones, and columns 2 and 3 hold kings.
                        if (j < 2 || j > 3)
                            Board[i,j].PlayerOne = Square.TYPE.Stone;
                        else
                            Board[i,j].PlayerOne = Square.TYPE.King;
                    }
                    else
                        if (i == 5)
                    {
                        if (j < 2 || j > 3)
                            Board[i,j].PlayerTwo = Square.TYPE.Stone;
                        else
                            Board[i,j].PlayerTwo = Square.TYPE.King;
                    }
                }
            }
        }
        
        /// <summary>
        /// Provede zmenu tokenu v poli tak, aby figurka na danem poli se posunula
        /// </summary>
        /// <param name="stroke">Tah s puvodni a novou pozici figurky</param>
        public void MovePiece(Stroke stroke)
        {
            // Only the mover's layer is changed, so the other player's piece on the target square
            // is left as it is.
            if (stroke.PlayerOne)
            {
                // The piece is read before From is cleared, so when From equals To the final write
                // puts it back.
                Square.TYPE piece = Board[stroke.From.X,stroke.From.Y].PlayerOne;
                Board[stroke.From.X,stroke.From.Y].PlayerOne = Square.TYPE.Unoccupied;
                Board[stroke.To.X,stroke.To.Y].PlayerOne = piece;
            }
            else
            {
                Square.TYPE piece = Board[stroke.From.X,stroke.From.Y].PlayerTwo;
                Board[stroke.From.X,stroke.From.Y].PlayerTwo = Square.TYPE.Unoccupied;
                Board[stroke.To.X,stroke.To.Y].PlayerTwo = piece;
            } // PlayerTwo
        } // MovePiece
        
        public void UnmovePiece(Stroke stroke)
        {
            // Moving back along the reversed stroke exactly undoes a MovePiece of the same stroke,
            // because only the mover's layer on the two squares is touched.
            this.MovePiece(new Stroke(stroke.To,stroke.From,stroke.PlayerOne));
        } // UnmovePiece
        
        public Square.TYPE TypeOfPiece(byte i, byte j, bool playerOne)
        {
            if (playerOne)
                return Board[i,j].PlayerOne;
            else
                return Board[i,j].PlayerTwo;
        }

    } // Desk
}

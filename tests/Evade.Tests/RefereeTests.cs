/*
 * Checks Referee against positions built with the Board helper. It covers the reason given for
 * each kind of illegal stroke, the freezing of two pieces that share a square, a win by reaching
 * the far row, a loss by having no free piece, and a draw when all four kings are frozen. Stroke
 * arguments are from row, from column, to row, to column, and whether player one moves.
 */
using Xunit;
using static Evade.Tests.Helpers;
using K = Evade.Square.TYPE;

namespace Evade.Tests
{
    public class RefereeTests
    {
        static string Reason(Referee referee, Stroke stroke)
        {
            // Assert.Throws returns the thrown exception, so the message with the refusal's reason
            // can be compared.
            return Assert.Throws<InvalidStrokeException>(() => referee.CheckStroke(stroke)).Message;
        }

        [Fact]
        public void CheckStrokeGivesTheReasonOfTheFirstBrokenRule()
        {
            Desk desk = Board((0, 0, true, K.Stone), (0, 1, true, K.Stone), (0, 2, true, K.King),
                              (1, 2, false, K.Stone), (5, 5, false, K.Stone));
            // (3,3) holds one stone of each side, which makes both of them frozen.
            desk.Board[3, 3].PlayerOne = K.Stone;
            desk.Board[3, 3].PlayerTwo = K.Stone;
            Referee referee = new Referee { Board = desk };

            // A stroke to its own starting square is refused before any other check.
            Assert.Equal("Nebyl proveden žádný tah", Reason(referee, new Stroke(0, 0, 0, 0, true)));
            Assert.Equal("Tah je možné provést jen o jedno pole", Reason(referee, new Stroke(0, 0, 2, 0, true)));
            // Row 6 lies past the last row index 5.
            Assert.Equal("Tah mimo hrací desku", Reason(referee, new Stroke(5, 5, 6, 5, false)));
            Assert.Equal("Tato figurka je zmrazená", Reason(referee, new Stroke(3, 3, 4, 3, true)));
            // (1,2) holds only a black stone, so white has no piece there to move.
            Assert.Equal("Na výchozím políčku není žádná vaše figurka", Reason(referee, new Stroke(1, 2, 2, 2, true)));
            Assert.Equal("Na cílovém políčku je již vaše figurka", Reason(referee, new Stroke(0, 0, 0, 1, true)));
            // The white king's target (1,2) holds a black stone, and kings may move only to a free
            // square.
            Assert.Equal("Král se může přesunout pouze na volné pole", Reason(referee, new Stroke(0, 2, 1, 2, true)));
        }

        [Fact]
        public void StoneMayStepOntoAnOpponentPieceAndBothFreeze()
        {
            Desk desk = Board((0, 1, true, K.Stone), (1, 2, false, K.Stone));
            Referee referee = new Referee { Board = desk };
            // White's stone steps diagonally onto the black stone on (1,2).
            Stroke stroke = new Stroke(0, 1, 1, 2, true);

            referee.CheckStroke(stroke);
            desk.MovePiece(stroke);

            Assert.True(referee.FrozenSquare(1, 2));
            // Each side's only piece now stands on the shared square, so neither side has a free
            // piece.
            Assert.Empty(referee.GetAllNoFrozenPieces(true));
            Assert.Empty(referee.GetAllNoFrozenPieces(false));
        }

        [Fact]
        public void CheckWinFindsAKingOnTheOpponentsHomeRow()
        {
            // The white king is one row short of row 5 and the black king one row short of row 0,
            // so neither has won yet.
            Referee referee = new Referee { Board = Board((4, 2, true, K.King), (1, 3, false, K.King)) };
            Assert.Equal(Manager.WINNER.Nobody, referee.CheckWin());

            referee.Board.MovePiece(new Stroke(4, 2, 5, 2, true));
            Assert.Equal(Manager.WINNER.PlayerOne, referee.CheckWin());

            // The white king steps back off row 5 first, so the next check sees only black's king
            // on row 0.
            referee.Board.MovePiece(new Stroke(5, 2, 4, 2, true));
            referee.Board.MovePiece(new Stroke(1, 3, 0, 3, false));
            Assert.Equal(Manager.WINNER.PlayerTwo, referee.CheckWin());
        }

        [Fact]
        public void CheckFailFindsTheSideThatCannotMove()
        {
            // White's only piece is frozen with a black stone; black still has a free king.
            Desk desk = Board((2, 2, true, K.Stone), (2, 2, false, K.Stone), (5, 2, false, K.King));
            Referee referee = new Referee { Board = desk };
            // CheckFail names the winner: white cannot move, so black wins.
            Assert.Equal(Manager.WINNER.PlayerTwo, referee.CheckFail());

            // Removing black's free king and adding a free white king leaves black with only its
            // frozen stone, so white wins.
            desk.Board[5, 2].PlayerTwo = K.Unoccupied;
            desk.Board[0, 2].PlayerOne = K.King;
            Assert.Equal(Manager.WINNER.PlayerOne, referee.CheckFail());

            // Once both sides have a free king, neither side has lost.
            desk.Board[5, 2].PlayerTwo = K.King;
            Assert.Equal(Manager.WINNER.Nobody, referee.CheckFail());
        }

        [Fact]
        public void CheckDrawAGameNeedsAllFourKingsFrozen()
        {
            // Three kings are frozen: the white kings on (2,0) and (2,1), each under a black
            // stone, and the black king on (3,0) under a white stone. The black king on (3,1)
            // stands alone and free.
            Desk desk = Board((2, 0, true, K.King), (2, 0, false, K.Stone),
                              (2, 1, true, K.King), (2, 1, false, K.Stone),
                              (3, 0, false, K.King), (3, 0, true, K.Stone),
                              (3, 1, false, K.King));
            Referee referee = new Referee { Board = desk };
            Assert.Equal(Manager.WINNER.Nobody, referee.CheckDrawAGame());

            // A white stone on (3,1) freezes the fourth king, and only then is the game a draw.
            desk.Board[3, 1].PlayerOne = K.Stone;
            Assert.Equal(Manager.WINNER.DrawAGame, referee.CheckDrawAGame());
        }
    }
}

/*
 * Checks the computer player's choice of stroke and a whole computer turn. Each test starts a new
 * game with black as a computer on move, then replaces the position on the shared board through
 * the Board helper. The tests check that the search takes a winning stroke, avoids a self-freezing
 * one, leaves the board unchanged even when aborted, and that Manager.Game records the winning
 * stroke and ends the game.
 */
using System.Threading;
using Xunit;
using static Evade.Tests.Helpers;
using K = Evade.Square.TYPE;

namespace Evade.Tests
{
    public class PlayerTests
    {
        /// <summary>
        /// Black's king stands next to its goal row, where only (0,1) is free.
        /// </summary>
        static void KingBeforeGoal()
        {
            // (0,0) holds a white stone, and a king may move only to a free square, so the
            // diagonal step to (0,1) is black's only way onto row 0.
            Board((1, 0, false, K.King), (5, 4, false, K.Stone),
                  (0, 0, true, K.Stone), (0, 4, true, K.King), (0, 5, true, K.King));
        }

        static Manager ComputerBlackOnMove(PlayerLevel level)
        {
            Manager manager = new Manager();
            manager.InitializeNewGame();
            // The false flag selects the second player, black, and PlayerOneStroke set to false
            // puts black on move.
            manager.SetPlayer(PlayerType.PC, level, false);
            manager.PlayerOneStroke = false;
            return manager;
        }

        [Fact]
        public void BestStrokeTakesTheWinningStroke()
        {
            Manager manager = ComputerBlackOnMove(PlayerLevel.Hard);
            // The position is laid out after the new game, so it replaces the starting position
            // that InitializeNewGame set up.
            KingBeforeGoal();
            string before = Snapshot(manager.Board);

            Stroke best = manager.PlayerTwo.GetBestStroke(null);

            // The king's diagonal step from (1,0) to (0,1) reaches black's goal row.
            Assert.True(best.Equals(new Stroke(1, 0, 0, 1, false)));
            // The search tries strokes on the shared board but must return it exactly as it was
            // before, and the referee must accept the stroke it picks.
            Assert.Equal(before, Snapshot(manager.Board));
            manager.Referee.CheckStroke(best);
        }

        [Fact]
        public void BestStrokeDoesNotFreezeTheLastMovablePiece()
        {
            // Black's kings are frozen; stepping its stone onto the white stone would leave black
            // with no move, which loses.
            Manager manager = ComputerBlackOnMove(PlayerLevel.Easy);
            // Both black kings share their squares with white stones and are frozen. Black's only
            // free piece is the stone on (3,3), whose step onto the white stone on (2,3) would
            // freeze it too.
            Board((5, 0, false, K.King), (5, 0, true, K.Stone), (5, 5, false, K.King), (5, 5, true, K.Stone),
                  (3, 3, false, K.Stone), (2, 3, true, K.Stone), (0, 2, true, K.King), (0, 3, true, K.King));

            Stroke best = manager.PlayerTwo.GetBestStroke(null);

            Assert.False(best.Equals(new Stroke(3, 3, 2, 3, false)));
        }

        [Fact]
        public void StoppedSearchLeavesTheBoardAsItWas()
        {
            // Storno in the hint's dialog aborts the thread that searches on the shared board.
            Manager manager = ComputerBlackOnMove(PlayerLevel.Hard);
            string before = Snapshot(manager.Board);
            Thread search = new Thread(() => manager.PlayerTwo.GetBestStroke(null));
            search.Start();
            // The thread is aborted after about 30 ms, while a Hard search is still running on the
            // board.
            Thread.Sleep(30);
            search.Abort();
            search.Join();

            // Even an aborted search has to leave the shared board as it found it.
            Assert.Equal(before, Snapshot(manager.Board));
        }

        [Fact]
        public void ComputerOnMoveWinsTheGame()
        {
            Manager manager = ComputerBlackOnMove(PlayerLevel.Normal);
            KingBeforeGoal();

            // A background thread does not keep the test process alive if the game loop never
            // returns.
            Thread game = new Thread(manager.Game) { IsBackground = true };
            game.Start();

            // The game loop has to return within ten seconds, with black recorded as the winner
            // through the king's step onto row 0.
            Assert.True(game.Join(10000));
            Assert.True(manager.GameEnded);
            Assert.Equal(Manager.WINNER.PlayerTwo, manager.WhoWin);
            Assert.True(manager.History.UndoStack.Peek().Equals(new Stroke(1, 0, 0, 1, false)));
        }
    }
}

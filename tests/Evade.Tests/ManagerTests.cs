/*
 * Checks Manager's undo and redo, its refusal of bad saved files, and its draw by two computers
 * repeating strokes. Each test makes its own Manager and starts a new game. Strokes are played
 * through the Play helper, and private members are reached through Call.
 */
using System;
using System.IO;
using Xunit;
using static Evade.Tests.Helpers;

namespace Evade.Tests
{
    public class ManagerTests
    {
        [Fact]
        public void UndoAndRedoMoveTheBoardAndThePlayerOnMove()
        {
            Manager manager = new Manager();
            manager.InitializeNewGame();
            // Three strokes: white A1 to A2, black A6 to A5, white A2 to A3.
            Play(manager, new Stroke(0, 0, 1, 0, true));
            string afterOne = Snapshot(manager.Board);
            Play(manager, new Stroke(5, 0, 4, 0, false));
            string afterTwo = Snapshot(manager.Board);
            Play(manager, new Stroke(1, 0, 2, 0, true));

            // Undoing two strokes returns to the position after the first stroke, with black and
            // PlayerTwo on move.
            manager.Undo(2);
            Assert.Equal(afterOne, Snapshot(manager.Board));
            Assert.False(manager.PlayerOneStroke);
            Assert.Same(manager.PlayerTwo, manager.CurrentPlayer);

            // Redoing one stroke puts back black's stroke and white on move. One undone stroke
            // stays on the redo stack.
            manager.Redo(1);
            Assert.Equal(afterTwo, Snapshot(manager.Board));
            Assert.True(manager.PlayerOneStroke);
            Assert.Single(manager.History.RedoStack);

            // A count of zero is refused with an exception.
            Assert.Throws<ApplicationException>(() => manager.Undo(0));
        }

        [Fact]
        public void OpeningABrokenOrMissingFileChangesNothing()
        {
            Manager manager = new Manager();
            manager.InitializeNewGame();
            Play(manager, new Stroke(0, 0, 1, 0, true));
            string position = Snapshot(manager.Board);
            string file = Path.GetTempFileName();
            manager.SaveSettings(file);
            // The saved stroke is changed into a jump of two rows.
            File.WriteAllText(file, File.ReadAllText(file).Replace("kamX=\"1\"", "kamX=\"2\""));

            // Loading replays the saved strokes through the referee, so the altered jump throws
            // InvalidStrokeException.
            Assert.Throws<InvalidStrokeException>(() => manager.LoadSettings(file));
            Assert.Throws<FileNotFoundException>(() => manager.LoadSettings(file + ".missing"));
            // Neither failed load touched the game in memory: the board, the one stroke and black
            // on move are unchanged.
            Assert.Equal(position, Snapshot(manager.Board));
            Assert.Single(manager.History.UndoStack);
            Assert.False(manager.PlayerOneStroke);
            File.Delete(file);
        }
    
        [Fact]
        public void TwoComputersRepeatingTheirStrokesDraw()
        {
            Manager manager = new Manager();
            manager.InitializeNewGame();
            // Makes white a PC player as well, so both sides are computers and repeated strokes
            // can count as a draw.
            manager.SetPlayer(PlayerType.PC, PlayerLevel.Easy, true);
            Stroke white = new Stroke(0, 0, 1, 0, true), black = new Stroke(5, 0, 4, 0, false);
            int strokes = 0;
            bool draw = false;
            while (!draw && strokes < 100)
            {
                // The side on move is set directly, because CheckSameStrokes is called without
                // moving any piece.
                manager.PlayerOneStroke = strokes % 2 == 0;
                Stroke stroke = manager.PlayerOneStroke ? white : black;
                // Each side steps forward and back.
                if (strokes % 4 >= 2)
                    stroke = Stroke.Reverse(stroke);
                draw = (bool)Call(manager, "CheckSameStrokes", stroke);
                strokes++;
            }
            Assert.True(draw);
            // The draw has to come within 40 to 42 strokes. The limit of 100 keeps the loop finite
            // if no draw is ever reported.
            Assert.InRange(strokes, 40, 42);

            // With a human player the same strokes never draw.
            manager.SetPlayer(PlayerType.Human, PlayerLevel.Easy, true);
            Assert.False((bool)Call(manager, "CheckSameStrokes", white));
        }
    }
}

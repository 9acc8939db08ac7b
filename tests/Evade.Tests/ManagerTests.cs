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
            Play(manager, new Stroke(0, 0, 1, 0, true));
            string afterOne = Snapshot(manager.Board);
            Play(manager, new Stroke(5, 0, 4, 0, false));
            string afterTwo = Snapshot(manager.Board);
            Play(manager, new Stroke(1, 0, 2, 0, true));

            manager.Undo(2);
            Assert.Equal(afterOne, Snapshot(manager.Board));
            Assert.False(manager.PlayerOneStroke);
            Assert.Same(manager.PlayerTwo, manager.CurrentPlayer);

            manager.Redo(1);
            Assert.Equal(afterTwo, Snapshot(manager.Board));
            Assert.True(manager.PlayerOneStroke);
            Assert.Single(manager.History.RedoStack);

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

            Assert.Throws<InvalidStrokeException>(() => manager.LoadSettings(file));
            Assert.Throws<FileNotFoundException>(() => manager.LoadSettings(file + ".missing"));
            Assert.Equal(position, Snapshot(manager.Board));
            Assert.Single(manager.History.UndoStack);
            Assert.False(manager.PlayerOneStroke);
            File.Delete(file);
        }
    }
}

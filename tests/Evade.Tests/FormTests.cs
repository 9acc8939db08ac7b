/*
 * Tests the Evade main form by building it with a paused new game and calling its private handlers
 * and fields through the reflection helpers Call and Field. Several tests start the game thread,
 * hand it human strokes through HumanPlayerStroke and whStroke, and then wait for the thread to
 * end or for the history list to fill. Other tests save and load games in temporary files and
 * delete them afterwards. One writes the user settings, rereads them and resets them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Evade.Properties;
using Xunit;
using static Evade.Tests.Helpers;

namespace Evade.Tests
{
    /// <summary>
    /// The jobs that live in the form, driven through its own handlers. Needs a display (Xvfb).
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Starts every form test from the starting position with Manager.Pause set. Tests that
        /// need a running game call StartNewGame or the play handler themselves.
        /// </summary>
        static Evade NewForm()
        {
            Evade form = new Evade();
            form.Manager.InitializeNewGame();
            form.Manager.Pause = true;
            return form;
        }

        [Fact]
        public void StartBuildsTheFormAndPaintsTheBoard()
        {
            // The paint handler is given a Graphics on this 539 by 539 bitmap instead of the
            // screen, so single pixels of the drawn board can be read back.
            using (Evade form = NewForm())
            using (Bitmap bitmap = new Bitmap(539, 539))
            {
                Assert.Equal(PlayerType.Human, form.Manager.CurrentPlayer.Type);
                Assert.Equal(PlayerType.PC, form.Manager.PlayerTwo.Type);
                // After a new game the history list holds only its "Start" line, which stands for
                // the position before any stroke.
                Assert.Equal("Start", Field<ListBox>(form, "listBoxHistory").Items[0]);

                using (Graphics g = Graphics.FromImage(bitmap))
                    Call(form, "pictureBoxBoard_Paint", form, new PaintEventArgs(g, new Rectangle(0, 0, 539, 539)));

                // Centres of the white stone on A1 and of the black stone on A6.
                Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(46 + 37, 46 + 37).ToArgb());
                // Squares are 80 pixels wide after a 46 pixel margin, and 37 reaches a stone's
                // centre. Row index 5 lies 5 * 80 pixels lower, so the black stone is read at (83,
                // 483).
                Assert.Equal(Color.Black.ToArgb(), bitmap.GetPixel(46 + 37, 46 + 5 * 80 + 37).ToArgb());
            }
        }

        [Fact]
        public void SettingsOkSetsThePlayersAndSwapExchangesThem()
        {
            using (Evade form = NewForm())
            using (SettingsForm settings = new SettingsForm(form))
            {
                form.ReplayInterval = Settings.Default.ReplayInterval;
                // The dialog is shown because PerformClick raises Click only on a button that can
                // be selected, and a button can be selected only when it is visible.
                settings.Show();
                // The assertions below show that type index 1 is PC and that level index 2 gives
                // Hard.
                Field<ComboBox>(settings, "comboBoxWhitePlayerType").SelectedIndex = 1;
                Field<ComboBox>(settings, "comboBoxWhitePlayerLevel").SelectedIndex = 2;
                Field<ComboBox>(settings, "comboBoxBlackPlayerType").SelectedIndex = 0;
                Field<ComboBox>(settings, "comboBoxBlackPlayerLevel").SelectedIndex = 0;

                // One swap exchanges the two sides' type and level choices. The second swap
                // restores them, so OK still makes white the PC player.
                Field<Button>(settings, "buttonSwitchPlayers").PerformClick();
                Assert.Equal(0, Field<ComboBox>(settings, "comboBoxWhitePlayerType").SelectedIndex);
                Assert.Equal(1, Field<ComboBox>(settings, "comboBoxBlackPlayerType").SelectedIndex);
                Assert.Equal(2, Field<ComboBox>(settings, "comboBoxBlackPlayerLevel").SelectedIndex);
                Field<Button>(settings, "buttonSwitchPlayers").PerformClick();

                Field<Button>(settings, "buttonStartGame").PerformClick();
                Assert.Equal(PlayerType.PC, form.Manager.PlayerOne.Type);
                Assert.Equal(PlayerType.Human, form.Manager.PlayerTwo.Type);
                Assert.Equal(PlayerLevel.Hard, form.Manager.PlayerOne.Level);
                Assert.Equal(PlayerLevel.Hard, form.Manager.PlayerTwo.Level);

                // Remembered settings: what OK stores is read back from the user settings.
                Call(form, "SavePlayersSettings");
                // Reload drops the in-memory values and reads the persisted ones, so the asserts
                // check what SavePlayersSettings actually stored.
                Settings.Default.Reload();
                Assert.Equal(PlayerType.PC, Settings.Default.PlayerOneType);
                Assert.Equal(PlayerLevel.Hard, Settings.Default.PlayerTwoLevel);
                // Reset restores the defaults, so later runs do not start with these players.
                Settings.Default.Reset();
            }
        }

        [Fact]
        public void HumanMoveIsPlayedOrRefusedWithTheReason()
        {
            using (Evade form = NewForm())
            {
                // The false flag selects the second player, as in PlayerTests. With white already
                // human, both sides now wait on the stroke handle.
                form.Manager.SetPlayer(PlayerType.Human, PlayerLevel.Normal, false);
                string reason = null;
                // Records the message of a refused stroke. Its staying null means no stroke was
                // refused yet.
                form.Manager.InvalidStroke += (s, e) => reason = e.Message;
                // Starts the game thread that is kept in _managerThread. The finally block below
                // ends it even when an assertion fails.
                Call(form, "StartNewGame");
                try
                {
                    // Hands the game thread a move the same way the board click does: the stroke
                    // is stored first and the handle is signalled second. Here white's stone moves
                    // from A1 to A2.
                    form.HumanPlayerStroke = new Stroke(0, 0, 1, 0, true);
                    form.whStroke.Set();
                    // WaitFor pumps this thread's messages while it polls, so the form can update
                    // the history list during the wait. One recorded stroke and black on move show
                    // that the game thread played the move.
                    WaitFor(() => form.Manager.History.UndoStack.Count == 1 && !form.Manager.PlayerOneStroke);
                    WaitFor(() => Field<ListBox>(form, "listBoxHistory").Items.Count == 2);
                    Assert.Equal(Square.TYPE.Stone, form.Manager.Board.Board[1, 0].PlayerOne);
                    string position = Snapshot(form.Manager.Board);

                    // Black's stone tries to go from row index 5 to row index 3. That is two rows,
                    // so the referee refuses it with the one-square reason.
                    form.HumanPlayerStroke = new Stroke(5, 0, 3, 0, false);
                    form.whStroke.Set();
                    WaitFor(() => reason != null);
                    Assert.Equal("Tah je možné provést jen o jedno pole", reason);
                    // A refused stroke changes nothing: the board, the single recorded stroke and
                    // black on move all stay as they were.
                    Assert.Equal(position, Snapshot(form.Manager.Board));
                    Assert.Single(form.Manager.History.UndoStack);
                    Assert.False(form.Manager.PlayerOneStroke);

                    // After a refused stroke, pausing still ends the game thread.
                    Thread game = Field<Thread>(form, "_managerThread");
                    Call(form, "pauseToolStripMenuItem_Click", form, EventArgs.Empty);
                    // Join returning true within five seconds shows that pausing ended the thread
                    // that had been waiting for a new human stroke.
                    Assert.True(game.Join(5000));
                }
                finally
                {
                    // Runs even when an assertion fails, so the game thread does not outlive the
                    // test or block later tests.
                    Call(form, "ManagerThreadAbort");
                }
            }
        }

        [Fact]
        public void PausePlayAndCloseDriveTheGameThread()
        {
            using (Evade form = NewForm())
            {
                Call(form, "StartNewGame");
                Thread game = Field<Thread>(form, "_managerThread");
                // Gives the new game thread time to start before it is paused.
                Thread.Sleep(200);
                Call(form, "pauseToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.True(form.Manager.Pause);
                Assert.True(game.Join(5000));

                // Play starts a new game thread, so _managerThread is read again rather than
                // reusing the ended one.
                Call(form, "playToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.False(form.Manager.Pause);
                game = Field<Thread>(form, "_managerThread");
                Assert.True(game.IsAlive);

                // Answering Yes to save on closing, when the save fails, keeps the window open
                // and the game running.
                string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                // The game is saved into a new folder, and then the folder is deleted. The form
                // keeps that file name, so the save offered on closing writes into a missing
                // folder and fails.
                Directory.CreateDirectory(dir);
                Call(form, "SaveGame", Path.Combine(dir, "a.xml"));
                Directory.Delete(dir, true);
                // An unsaved game makes closing ask whether to save.
                form.Saved = false;
                FormClosingEventArgs closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    // This WinForms timer ticks through the message loop of any modal box opened
                    // during closing. Each tick sets DialogResult.Yes on the open forms, which
                    // closes a modal form with that answer. ToArray copies the list first, because
                    // closing a form changes OpenForms during the loop.
                    answer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().ToArray()) box.DialogResult = DialogResult.Yes; };
                    answer.Start();
                    Call(form, "Evade_FormClosing", form, closing);
                }
                // Cancel stays set, so the window remains open. The asserts after it show the game
                // thread still running and unpaused.
                Assert.True(closing.Cancel);
                Assert.False(form.Manager.Pause);
                game = Field<Thread>(form, "_managerThread");
                Assert.True(game.IsAlive);

                // Closing a saved game stops the game thread and asks nothing.
                form.Saved = true;
                closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                // With Saved set, closing asks nothing. It sets Pause and lets the game thread
                // finish within five seconds.
                Call(form, "Evade_FormClosing", form, closing);
                Assert.False(closing.Cancel);
                Assert.True(form.Manager.Pause);
                Assert.True(game.Join(5000));
            }
        }

        [Fact]
        public void ReplayStepsThroughTheGameAndPausesAtTheEnd()
        {
            using (Evade form = NewForm())
            {
                // White A1 to A2, black A6 to A5, then white A2 to A3. positions[0] is the start,
                // and positions[i + 1] is the board after stroke i.
                Stroke[] strokes = { new Stroke(0, 0, 1, 0, true), new Stroke(5, 0, 4, 0, false), new Stroke(1, 0, 2, 0, true) };
                Manager manager = form.Manager;
                string[] positions = new string[strokes.Length + 1];
                positions[0] = Snapshot(manager.Board);
                for (int i = 0; i < strokes.Length; i++)
                {
                    Play(manager, strokes[i]);
                    positions[i + 1] = Snapshot(manager.Board);
                }
                Call(form, "WriteHistory", true);

                // Starting a replay puts the board back to the starting position before any tick
                // has run.
                Call(form, "replayToolStripMenuItem_Click", form, EventArgs.Empty);
                Assert.True(form.Replay);
                Assert.Equal(positions[0], Snapshot(manager.Board));
                for (int i = 1; i <= strokes.Length; i++)
                {
                    // Each tick replays exactly one recorded stroke. After tick i the board
                    // matches positions[i].
                    Call(form, "replayTimer_Tick", form, EventArgs.Empty);
                    Assert.Equal(positions[i], Snapshot(manager.Board));
                }
                // A fourth tick finds no stroke left, so it ends the replay and leaves the game
                // paused.
                Call(form, "replayTimer_Tick", form, EventArgs.Empty);
                Assert.False(form.Replay);
                Assert.True(manager.Pause);
            }
        }

        [Fact]
        public void SaveAsTakesTheNewNameForTheTitleAndTheNextSave()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "a.xml"), b = Path.Combine(dir, "b.xml");
            using (Evade form = NewForm())
            {
                // Makes black a PC player on Hard. The loaded file below is expected to keep this.
                form.Manager.SetPlayer(PlayerType.PC, PlayerLevel.Hard, false);
                Play(form.Manager, new Stroke(0, 1, 1, 1, true));
                // Saving under a second name makes that name current, and the window title shows
                // it as "Evade - b.xml".
                Call(form, "SaveGame", a);
                Call(form, "SaveGame", b);
                Assert.Equal("Evade - b.xml", form.Text);

                Play(form.Manager, new Stroke(5, 1, 4, 1, false));
                // A plain save after the second stroke goes to b.xml. b therefore holds two
                // strokes while a keeps one.
                Call(form, "saveToolStripMenuItem_Click", form, EventArgs.Empty);
            }

            Manager loaded = new Manager();
            loaded.LoadSettings(b);
            Assert.Equal(PlayerType.Human, loaded.PlayerOne.Type);
            Assert.Equal(PlayerType.PC, loaded.PlayerTwo.Type);
            Assert.Equal(PlayerLevel.Hard, loaded.PlayerTwo.Level);
            // After two strokes white is on move again, and the file keeps that.
            Assert.True(loaded.PlayerOneStroke);
            Assert.Equal(2, loaded.History.UndoStack.Count);
            Assert.True(loaded.History.UndoStack.Peek().Equals(new Stroke(5, 1, 4, 1, false)));

            loaded.LoadSettings(a);
            Assert.Single(loaded.History.UndoStack);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpenRestoresBothStacksAndTheHistoryListInPlayingOrder()
        {
            string file = Path.GetTempFileName();
            using (Evade form = NewForm())
            {
                Manager manager = form.Manager;
                // Four strokes are played. Undo(2) then moves the last two onto the redo stack, so
                // each stack holds two.
                Play(manager, new Stroke(0, 0, 1, 0, true), new Stroke(5, 0, 4, 0, false),
                     new Stroke(0, 1, 1, 1, true), new Stroke(5, 1, 4, 1, false));
                manager.Undo(2);
                string position = Snapshot(manager.Board);
                bool onMove = manager.PlayerOneStroke;
                // ToArray on a Stack lists from the top down. Both copies therefore keep the order
                // that loading must rebuild.
                Stroke[] undo = manager.History.UndoStack.ToArray(), redo = manager.History.RedoStack.ToArray();
                manager.SaveSettings(file);

                // The game is cleared first, so every restored value has to come from the file.
                manager.InitializeNewGame();
                manager.LoadSettings(file);
                Assert.Equal(position, Snapshot(manager.Board));
                Assert.Equal(onMove, manager.PlayerOneStroke);
                Assert.True(undo.SequenceEqual(manager.History.UndoStack, new StrokeComparer()));
                Assert.True(redo.SequenceEqual(manager.History.RedoStack, new StrokeComparer()));

                Call(form, "WriteHistory", false);
                ListBox list = Field<ListBox>(form, "listBoxHistory");
                // Strokes are shown as column letter plus row number: (0,1) to (1,1) becomes "B1
                // -> B2". Undone strokes are listed too, in the order they were played.
                Assert.Equal(new[] { "Start", "A1 -> A2 (Bílý)", "A6 -> A5 (Černý)", "B1 -> B2 (Bílý)", "B6 -> B5 (Černý)" },
                             list.Items.Cast<string>().ToArray());

                // Picking the last line redoes both undone moves.
                list.SelectedIndex = manager.History.UndoStack.Count;
                list.SelectedIndex = 4;
                Assert.Empty(manager.History.RedoStack);
                // Black's B6 to B5 stroke is played again, so its stone is back on row index 4,
                // column B.
                Assert.Equal(Square.TYPE.Stone, manager.Board.Board[4, 1].PlayerTwo);
            }
            File.Delete(file);
        }

        [Fact]
        public void AboutBoxButtonAnswersCancelSoTheGameResumes()
        {
            using (AboutBox about = new AboutBox())
            {
                // The box is shown so that PerformClick can raise the button's click.
                about.Show();
                Field<Button>(about, "buttonOK").PerformClick();
                Assert.Equal(DialogResult.Cancel, about.DialogResult);
            }
        }

        [Fact]
        public void RulesFileLiesBesideTheProgram()
        {
            // CodeBase is a file URI, and LocalPath turns it into a path. The help file is looked
            // up in the folder that holds the program's assembly.
            string path = Path.Combine(Path.GetDirectoryName(new Uri(typeof(Evade).Assembly.CodeBase).LocalPath), Evade.HelpFilename);
            byte[] head = File.ReadAllBytes(path).Take(4).ToArray();
            // Only the first four bytes are compared. They are the file's format signature, so a
            // missing or wrong file fails here.
            Assert.Equal("ITSF", System.Text.Encoding.ASCII.GetString(head));
        }

        class StrokeComparer : System.Collections.Generic.IEqualityComparer<Stroke>
        {
            public bool Equals(Stroke x, Stroke y) { return x.Equals(y); }
            /// <summary>
            /// SequenceEqual compares pairs only through Equals, so a constant hash code never
            /// affects these tests.
            /// </summary>
            public int GetHashCode(Stroke s) { return 0; }
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Evade.Properties;

namespace Evade
{
	/// <summary>
	/// Třída reprezentující grafické rozhraní aplikace Evade.
	/// </summary>
	public partial class Evade : EvadeGUI
	{
		#region Proměnné reprezentující konstanty

		/// <summary>
		/// Velikost jednoho pole na herní desce, vraťčetně odsazení od <c>pictureBoxBoard.Location.X</c> na levé straně.
		/// </summary>
		public const byte TileFullSize = 74;

		/// <summary>
		/// Velikost jednoho pole na herní desce, bez odsazení od <c>pictureBoxBoard.Location.Y</c> na levé straně.
		/// </summary>
		public const byte TileSize = 66;

		/// <summary>
		/// Odsazení od levého horního rohu herní desky <c>pictureBoxBoard.Location.Y</c>.
		/// </summary>
		public const byte BoardBoarderLeftTop = 46;

		/// <summary>
		/// Vzdálenost mezi žetony.
		/// </summary>
		public const byte SpaceBetweenPieces = 6;

		/// <summary>
		/// Nejmenší hodnota intervalu v mikrosekandách pro automatické přehrávání hry.
		/// </summary>
		public const byte MinReplayInterval = 50;

		/// <summary>
		/// Největší hodnota intervalu v mikrosekandách pro automatické přehrávání hry.
		/// </summary>
		public const short MaxReplayInterval = 10000;

		/// <summary>
		/// Název souboru s nápovědou.
		/// </summary>
		public const string HelpFilename = "Evade.chm";

		/// <summary>
		/// Název souboru kurzoru označujícího, že kámen lze přesunout na dané pole.
		/// </summary>
		public const string CursorAddFilename = "CursorAdd.cur";

		#endregion
		#region Proměnné pro GUI

		/// <summary>
		/// Vybraný kámen na herní ploše.
		/// </summary>
		private Position _selectedPiecePositionFrom;
		/// <summary>
		/// Nejlepší tah v aktuální pozici.
		/// </summary>
		private Stroke _bestStroke;
		/// <summary>
		/// Značí, zda je vybraný žeton, ze kterého byl udělán dotaz na počítač na vypočítání nejlepšího tahu.
		/// </summary>
		private bool _bestStrokeSelected;
		/// <summary>
		/// Značí, zda je vybrán nějaký žeton na herní ploše.
		/// </summary>
		private bool _pieceSelected;
		/// <summary>
		/// Značí, zda se vybraný kámen na herní ploše pohybuje jako při přesouvání.
		/// </summary>
		private bool _pieceMoving;
		/// <summary>
		/// Pozice kliknutí myši.
		/// </summary>
		private Point _clickedPosition;
		/// <summary>
		/// Dostupné tahy pro kámen v <c>_selectedPiecePositionFrom</c>.
		/// </summary>
		private List<Stroke> _possibleStrokes;

		/// <summary>
		/// Značí, zda má hra je ve stavu přehrávání (vykreslování historie).
		/// </summary>
		private bool _replay;
		/// <summary>
		/// Interval mezi jednotlivým přehráním hry  mikrosekundách.
		/// </summary>
		private int _replayInterval;

		/// <summary>
		/// Jméno souboru, ve kterém bude uložena aktuální hra.
		/// </summary>
		private string _savedFileFilename;
		/// <summary>
		/// Vláno, ve kterém se zpracovává hra ery vykonává tahy.
		/// </summary>
		private Thread _managerThread;
		/// <summary>
		/// Formulář, na kterém se uživatel muže rozhodnout stornovat vypočítávání nejlepšího tahu.
		/// </summary>
		private CancelForm _cancelForm;
		/// <summary>
		/// Kurzor z <c>CursorAddFilename</c>, načtený jednou při prvním použití.
		/// </summary>
		private Cursor _cursorAdd;

		/// <summary>
		/// Značí, zda se hra uložila od poslední změny.
		/// </summary>
		public bool Saved { get; set; }

		/// <summary>
		/// Zapíná a vypíná zobrazování možných tahů pro vybraný kámen.
		/// </summary>
		public bool ShowPossibleStrokes { get; set; }

		/// <summary>
		/// Zapíná a vypíná otevření formuláře na nastavení hráčů a hry při dalším spuštění aplikace.
		/// </summary>
		public bool ShowPlayersSettings { get; set; }

		#region GUI

		/// <summary>
		/// Manažér hry reprezentující čerženu a bílou stranu s heřní deskou a vykonávání tahů.
		/// </summary>
		public Manager Manager { get; set; }

		#endregion

		#region Přehrávání hry

		/// <summary>
		/// Zajišťuje zapnutí a vypnutí automatického přehrávání hry za pomocí historie hry.
		/// </summary>
		public bool Replay
		{
			get
			{
				return _replay;
			}
			set
			{
				_replay = value;
				// Replay and the timer are switched together, so setting Replay starts or stops
				// the replay ticks.
				replayTimer.Enabled = value;
			}
		}

		/// <summary>
		/// Zajišťuje nastavení a čtení hodnoty intervalu mezi jednotlivými tahy pointerem.
		/// </summary>
		public int ReplayInterval
		{
			get
			{
				return _replayInterval;
			}
			set
			{
				_replayInterval = value;
				// Timer.Interval must be at least 1, otherwise the Timer throws. MinReplayInterval
				// and MaxReplayInterval give the intended range.
				replayTimer.Interval = value;
			}
		}

		#endregion

		#endregion
		#region Delegáti

		/// <summary>
		/// Delegát pro výpočet nejlepšího tahu.
		/// </summary>
		private delegate Stroke GetBestStrokeDelegate(int depth, bool playerOne);

		/// <summary>
		/// Delegát pro invokaci metody bez parametrů v GUI vlákně.
		/// </summary>
		private delegate void HelpDelegate();

		/// <summary>
		/// Delegát pro invokaci metody, která se provede v okamžiku, když počítač spočítán nejlepší tah.
		/// </summary>
		/// <param name="success">Značí, zda se to povedlo.</param>
		private delegate void SuggestBestStrokeDelegate(bool success);

		/// <summary>
		/// Delegát pro invokaci GUI metody, když nastane neplatný tah.
		/// </summary>
		/// <param name="msg">Text zprávy.</param>
		private delegate void InvalidStrokeDelegate(string msg);

		#endregion
		#region Event handling

		/// <summary>
		/// Vypracuje vlákno, když počítačový hráč spustí práci.
		/// </summary>
		/// <param name="sender">Objekt, který událost vyvolal.</param>
		/// <param name="e">Případné argumenty EvenArgs.</param>
		private void Manager_ComputerPlayerStartedWork(object sender, EventArgs e)
		{
			// Manager events may be raised from the manager thread, so each handler forwards to
			// the UI thread with Invoke before touching controls.
			if (InvokeRequired)
				Invoke(new HelpDelegate(ComputerPlayerStartedWork));
			else
				ComputerPlayerStartedWork();
		}

		/// <summary>
		/// Vypracuje vlákno, když skončí hra.
		/// </summary>
		/// <param name="sender">Objekt, který událost vyvolal.</param>
		/// <param name="e">Případné argumenty EvenArgs.</param>
		private void Manager_GameEnd(object sender, EventArgs e)
		{
			if ( InvokeRequired )
				Invoke( new HelpDelegate( GameEnded ) );
			else
				GameEnded();
		}

		/// <summary>
		/// Vypracuje vlákno, když manažér zjistí, že se provedl nějaký tah nebo byl některý aktuální zrušen.
		/// </summary>
		/// <param name="sender">Objekt, který událost vyvolal.</param>
		/// <param name="e">Případné argumenty EvenArgs.</param>
		private void Manager_Actualized(object sender, EventArgs e)
		{
			if (InvokeRequired)
				Invoke(new HelpDelegate(ActualizeStateAfterStroke));
			else
				ActualizeStateAfterStroke();
		}

		/// <summary>
		/// Vypracuje vlákno, když je zjištěn neplatný tah.
		/// </summary>
		/// <param name="sender">Objekt, který událost vyvolal.</param>
		/// <param name="e">Argument <c>MessageArgs</c> s textem nově nastáleného neplatného tahu.</param>
		private void Manager_InvalidStroke(object sender, InvalidStrokeEventArgs e)
		{
			if (InvokeRequired)
				Invoke(new InvalidStrokeDelegate(InvalidStroke), e.Message);
			else
				InvalidStroke(e.Message);
		}

		#endregion

		#region Konstruktory

		/// <summary>
		/// Vytvoří hlavní okno aplikace a napojí události manažera hry.
		/// </summary>
		public Evade()
		{
			InitializeComponent();

			// Gui is set and the handlers are attached before SetDefaultState, so the first status
			// and menu update reads a ready Manager.
			Manager = new Manager();
			Manager.Gui = this;
			Manager.ComputerPlayerStartedWork += Manager_ComputerPlayerStartedWork;
			Manager.Actualized += Manager_Actualized;
			Manager.InvalidStroke += Manager_InvalidStroke;
			Manager.GameEnd += Manager_GameEnd;

			openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			SetDefaultState();
		}

		#endregion

		#region Herní vlákno

		/// <summary>
		/// Vytvoří nové hlavní vlákno, ve kterém se vykonává tah.
		/// </summary>
		private void CreateNewManagerThread()
		{
			_managerThread = new Thread(Manager.Game) {IsBackground = true};
			_managerThread.Start();
		}

		/// <summary>
		/// Zahájí novou hru a spustí herní vlákno.
		/// </summary>
		private void StartNewGame()
		{
			Manager.InitializeNewGame();

			CreateNewManagerThread();
			SetDefaultState();
		}

		/// <summary>
		/// AutoReset wait handle. Each Set releases one waiting thread and then resets on its own,
		/// so each completed drag signals a single move.
		/// </summary>
		public EventWaitHandle whStroke = new EventWaitHandle(false, EventResetMode.AutoReset, StrokeHandleName);
		#endregion

		#region Metody ovlivňující herní stav

		/// <summary>
		/// Zastaví provádění tahu v manažerovi herní desky.
		/// </summary>
		private void PauseGame()
		{
			Manager.Pause = true;
			_bestStrokeSelected = false;
			_bestStroke = null;
			_pieceSelected = false;
			_pieceMoving = false;
			_possibleStrokes = null;
			ProgressBar(false);
			// The timer is stopped but Replay stays true, so the game is in the "replay paused"
			// state, which Play can resume.
			if ( Replay && replayTimer.Enabled )
				replayTimer.Enabled = false;

			ActualizeState();
		}

		/// <summary>
		/// Ukončí vlákno a provádění tahu.
		/// </summary>
		private void ManagerThreadAbort()
		{
			if ( _managerThread != null )
			{ // Herní vlákno se zastaví, pouze pokud existuje.
				if ( _managerThread.IsAlive )
				{ // Vlákno se ukončí pouze, pokud je živé.
					// Thread.Abort ends the manager thread in the middle of its work. The field is
					// cleared only in this case, and a finished thread stays referenced until
					// PlayGameAfterPause replaces it.
					_managerThread.Abort();
					_managerThread = null;
				}
			}

			// Every stop also pauses the game and clears selections, hints and the progress bar,
			// even when no thread was running.
			PauseGame(); // Pozastaví se i hra.
		}

		/// <summary>
		/// Spustí hru a případně herní vlákno.
		/// </summary>
		private void PlayGameAfterPause()
		{
			Manager.Pause = false;

			// When replay is on and the timer is stopped, resuming only restarts the timer, and no
			// manager thread is started. If the timer is already running, execution falls through
			// to normal play.
			if ( Replay )
			{ // Pokud je povolené přehrávání, spustí se časovač. Dál se nepokračuje.
				if ( !replayTimer.Enabled )
				{
					replayTimer.Enabled = true;
					ActualizeState();
					return;
				}
			}
			
			// Resuming play from a rewound position drops the moves that could have been redone,
			// both from the list and from RedoStack. This keeps the list in step with the stacks.
			RemoveRedoStackFromHistory();
			ActualizeState();

			// A new manager thread is started only when none exists or the old one has finished,
			// so two threads never run Manager.Game at once.
			if ( _managerThread == null )
				CreateNewManagerThread();
			else
			{
				if ( !_managerThread.IsAlive )
					CreateNewManagerThread();
			}
		}

		#region Event handlers

		#region Eventy vyvolané z Manager

		/// <summary>
		/// Je vyvolána, když je tah nevalidní.
		/// </summary>
		/// <param name="message">Důvod, proč tah nelze provést.</param>
		private void InvalidStroke(string message)
		{
			toolStripStatusLabelWhoStroke.Text = message;
			pictureBoxBoard.Invalidate();
		}

		/// <summary>
		/// Je vyvolána, když počítačový hráč začne vymýšlet tah.
		/// </summary>
		private void ComputerPlayerStartedWork()
		{
			MenuItemsBestStroke( false ); // Zákáže se výpočet nejlepšícho tahu z GUI
			ProgressBar( true ); // Zobrazí se ukazatel, že se hledá nejlepší tah
			
			// Appended to the text that SetStatusStrip wrote, so it shows after the name of the
			// player to move.
			toolStripStatusLabelWhoStroke.Text += " (vymýšlí tah)";
		}

		/// <summary>
		/// Je vyvolána v momentě, kdy je hra k dohrání.
		/// </summary>
		private void GameEnded()
		{
			ActualizeState();
			WriteWinner();
		}

		/// <summary>
		/// Vypíše výsledek a vítřze a zeptá se hráče, zda se má začít nová hra.
		/// </summary>
		private void WriteWinner()
		{
			// Answering No leaves the finished game paused, so the history can still be browsed or
			// replayed.
			string text = GetWinner() + Environment.NewLine + "Chcete začít novou hru?";
			if ( MessageBox.Show( text, "Konec hry", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2 ) == DialogResult.Yes )
				StartNewGame();
			else
			{
				Manager.Pause = true;
				ActualizeState();
			}
		}

		#endregion

		#endregion

		#endregion

		#region Aktualizace grafického rozhraní po neplatném tahu, provedení tahu nebo restartu hry

		/// <summary>
		/// Nastaví výchozí parametry GUI a aktualizuje všechny komponenty.
		/// </summary>
		private void SetDefaultState()
		{
			// Resets everything tied to a file: no file name, not saved, no replay. The history
			// list is rebuilt from the stacks.
			_savedFileFilename = null;
			Saved = false;
			Replay = false;

			SetMenuItems();
			SetInfoAboutPlayer();
			SetStatusStrip();
			SetTitle();
			WriteHistory( true );

			_bestStrokeSelected = false;
			_bestStroke = null;
			ProgressBar( false );
			pictureBoxBoard.Invalidate();
		}

		/// <summary>
		/// Aktualizuje GUI po provedení tahu a dalších stavových komponent v GUI.
		/// </summary>
		private void ActualizeStateAfterStroke()
		{
			// Any move makes the game unsaved, and any hint for the old position is dropped.
			Saved = false;
			
			WriteLastStrokeToHistory();

			_bestStrokeSelected = false;
			_bestStroke = null;
			ProgressBar(false);

			ActualizeState();
		}

		/// <summary>
		/// Aktualizuje GUI.
		/// </summary>
		private void ActualizeState()
		{
			SetMenuItems();
			SetInfoAboutPlayer();
			SetStatusStrip();
			SetTitle();
			
			pictureBoxBoard.Invalidate();
		}

		#endregion

		#region Pomocné metody pro změnu stavu grafického rozhraní

		#region Titulek

		/// <summary>
		/// Nastavuje titulek okna podle názvu hry pod jakým je uložena.
		/// </summary>
		private void SetTitle()
		{
			if (_savedFileFilename != null)
			{ // Má-li aktuální hra nějaké více či méně známé pojmenování (je uložená).
				// The title shows the file name, with "*" added while there are unsaved changes. A
				// game without a file shows just "Evade".
				Text = "Evade - " + Path.GetFileName(_savedFileFilename); // Nastaví se název souboru jako části titulku okna.

				if (!Saved) // Hra není uložena v aktuální podob.
					Text += "*"; // Hra není uložena v aktuální podobě
			}
			else
				Text = "Evade"; // Hra je zcela nová se všemi uživatelovými parametry, ještě neuložená.
		}

		#endregion

		#region StatusStrip

		/// <summary>
		/// Nastavuje prvky v <c>statusStrip</c> na základě porovnání nastaveného herního manažera a stavu hry.
		/// </summary>
		private void SetStatusStrip()
		{
			// At the end of the game the winner text is shown without its final full stop.
			if ( Manager.GameEnded )
				toolStripStatusLabelWhoStroke.Text = GetWinner().TrimEnd( '.' );
			else
				toolStripStatusLabelWhoStroke.Text = Manager.PlayerOneStroke ? "Hraje bílý hráč" : "Hraje černý hráč";
			

			if ( Manager.GameEnded )
				toolStripStatusLabelInfo.Text = "Konec hry";
			else
			{
				if ( Manager.Pause && Replay )
					toolStripStatusLabelInfo.Text = "Přehrávání pozastaveno";
				else if ( Manager.Pause )
					toolStripStatusLabelInfo.Text = "Hra pozastavena";
				else if ( Replay )
					toolStripStatusLabelInfo.Text = "Přehrávání hry";
				else
					toolStripStatusLabelInfo.Text = "Hra spuštěna";
			}

			toolStripStatusLabelGame.Text = GetPlayerTypeAndLevel( Manager.PlayerOne );
			toolStripStatusLabelGame.Text += " vs. ";
			toolStripStatusLabelGame.Text += GetPlayerTypeAndLevel( Manager.PlayerTwo );
		}

		/// <summary>
		/// Nastaví informace o aktuálním hráči.
		/// </summary>
		private void SetInfoAboutPlayer()
		{
			if ( Manager.PlayerOneStroke )
				pictureBoxCurrentPlayer.Image = Resources.WhiteShadow;
			else
				pictureBoxCurrentPlayer.Image = Resources.Black;

			labelPlayerType.Text = GetPlayerType( Manager.CurrentPlayer.Type, false );
		}

		/// <summary>
		/// Nastaví dostupnost položek v nabídkách a panelu nástrojů podle stavu hry.
		/// </summary>
		private void SetMenuItems()
		{
			// A finished game still allows saving, undo, redo, replay and settings. Play, pause
			// and hints are disabled.
			if ( Manager.GameEnded )
			{
				MenuItemsSave( true );
				MenuItemsSaveAs( true );
				MenuItemsUndoRedo( true );
				MenuItemsPlay( false );
				MenuItemsPause( false );
				MenuItemsStop( false );
				MenuItemsReplay( true );
				MenuItemsSettings( true );
				MenuItemsBestStroke( false );
			}
			else
			{
				// While replaying, everything that would change the game or the file is disabled.
				// Only play or pause and stop remain.
				if ( Manager.Pause && Replay )
				{
					MenuItemsSave( false );
					MenuItemsSaveAs( false );
					MenuItemsUndoRedo( false );
					MenuItemsPlay( true );
					MenuItemsPause( false );
					MenuItemsStop( true );
					MenuItemsReplay( false );
					MenuItemsSettings( false );
					MenuItemsBestStroke( false );
				}
				else if ( !Manager.Pause && Replay )
				{
					MenuItemsSave( false );
					MenuItemsSaveAs( false );
					MenuItemsUndoRedo( false );
					MenuItemsPlay( false );
					MenuItemsPause( true );
					MenuItemsStop( true );
					MenuItemsReplay( false );
					MenuItemsSettings( false );
					MenuItemsBestStroke( false );
				}
				else if ( Manager.Pause )
				{
					MenuItemsSave( true );
					MenuItemsSaveAs( true );
					MenuItemsUndoRedo( true );
					MenuItemsPlay( true );
					MenuItemsPause( false );
					MenuItemsStop( false );
					MenuItemsReplay( true );
					MenuItemsSettings( true );
					MenuItemsBestStroke( false );
				}
				else
				{
					MenuItemsSave( true );
					MenuItemsSaveAs( true );
					MenuItemsUndoRedo( true );
					MenuItemsPlay( false );
					MenuItemsPause( true );
					MenuItemsStop( false );
					MenuItemsReplay( true );
					MenuItemsSettings( true );
					MenuItemsBestStroke( true );
				}
			}
		}

		private void MenuItemsBestStroke(bool enable)
		{
			if ( enable )
			{
				buttonGetBestStroke.Enabled = true;
				bestStrokeToolStripMenuItem.Enabled = true;
				bestStrokeToolStripButton.Enabled = true;
			}
			else
			{
				buttonGetBestStroke.Enabled = false;
				bestStrokeToolStripMenuItem.Enabled = false;
				bestStrokeToolStripButton.Enabled = false;
			}
		}

		/// <summary>
		/// Zapíná a vypíná položky o nastavení hry.
		/// </summary>
		private void MenuItemsSettings(bool enable)
		{
			if ( enable )
			{
				settingsToolStripMenuItem.Enabled = true;
				settingsToolStripButton.Enabled = true;
			}
			else
			{
				settingsToolStripMenuItem.Enabled = false;
				settingsToolStripButton.Enabled = false;
			}
		}

		/// <summary>
		/// Zapíná a vypíná akci pro uložení hry.
		/// </summary>
		/// <param name="enable">Zda chceme možnost uložení hry v nabídkách a panelu nástrojů zapnout nebo vypnout.</param>
		private void MenuItemsSave(bool enable)
		{
			if ( enable )
			{
				saveToolStripMenuItem.Enabled = true;
				saveToolStripButton.Enabled = true;
			}
			else
			{
				saveToolStripMenuItem.Enabled = false;
				saveToolStripButton.Enabled = false;
			}
		}

		/// <summary>
		/// Zapíná a vypíná akci pro uložení hry.
		/// </summary>
		/// <param name="enable">Zda chceme možnost uložení hry v nabídkách a panelu nástrojů zapnout nebo vypnout.</param>
		private void MenuItemsSaveAs( bool enable )
		{
			if ( enable )
				saveAsToolStripMenuItem.Enabled = true;
			else
				saveAsToolStripMenuItem.Enabled = false;
		}

		/// <summary>
		/// Zapíná a vypíná podmíněné akce Undo a Redo.
		/// </summary>
		private void MenuItemsUndoRedo(bool enable)
		{
			if ( enable )
			{
				// Undo and Redo are each enabled only while their stack holds a move, even when
				// the caller allows them.
				if ( Manager.History.UndoStack.Count > 0 )
				{
					undoToolStripMenuItem.Enabled = true;
					undoToolStripButton.Enabled = true;
				}
				else
				{
					undoToolStripMenuItem.Enabled = false;
					undoToolStripButton.Enabled = false;
				}

				if ( Manager.History.RedoStack.Count > 0 )
				{
					redoToolStripMenuItem.Enabled = true;
					redoToolStripButton.Enabled = true;
				}
				else
				{
					redoToolStripMenuItem.Enabled = false;
					redoToolStripButton.Enabled = false;
				}
			}
			else
			{
				undoToolStripMenuItem.Enabled = false;
				redoToolStripMenuItem.Enabled = false;
				undoToolStripButton.Enabled = false;
				redoToolStripButton.Enabled = false;
			}
		}

		/// <summary>
		/// Zapíná a vypíná podmíněné akce Play.
		/// </summary>
		private void MenuItemsPlay(bool enable)
		{
			if ( enable )
			{
				playToolStripMenuItem.Enabled = true;
				playToolStripButton.Enabled = true;
			}
			else
			{
				playToolStripMenuItem.Enabled = false;
				playToolStripButton.Enabled = false;
			}
		}

		/// <summary>
		/// Zapíná a vypíná podmíněné akce Pause.
		/// </summary>
		private void MenuItemsPause(bool enable)
		{
			if ( enable )
			{
				pauseToolStripMenuItem.Enabled = true;
				pauseToolStripButton.Enabled = true;
			}
			else
			{
				pauseToolStripMenuItem.Enabled = false;
				pauseToolStripButton.Enabled = false;
			}
		}

		private void MenuItemsStop(bool enable)
		{
			if ( enable )
			{
				stopReplayToolStripMenuItem.Enabled = true;
				stopReplayToolStripButton.Enabled = true;
			}
			else
			{
				stopReplayToolStripMenuItem.Enabled = false;
				stopReplayToolStripButton.Enabled = false;
			}
		}

		/// <summary>
		/// Zapíná a vypíná podmíněné akce Replay.
		/// </summary>
		private void MenuItemsReplay(bool enable)
		{
			if ( enable )
			{
				// Replay is offered only when at least one move exists in either stack. Otherwise
				// the items are disabled through the false branch.
				if ( Manager.History.UndoStack.Count != 0 || Manager.History.RedoStack.Count != 0 )
				{
					replayToolStripMenuItem.Enabled = true;
					replayToolStripButton.Enabled = true;
				}
				else
					MenuItemsReplay( false );
			}
			else
			{
				replayToolStripMenuItem.Enabled = false;
				replayToolStripButton.Enabled = false;
			}
		}

		private void ProgressBar(bool enable)
		{
			if ( enable )
			{
				// Marquee style shows activity without a known percentage. Blocks style is
				// restored when the search stops.
				toolStripProgressBar.Style = ProgressBarStyle.Marquee;
				toolStripProgressBar.Enabled = true;
			}
			else
			{
				toolStripProgressBar.Enabled = false;
				toolStripProgressBar.Style = ProgressBarStyle.Blocks;
			}
		}

		/// <summary>
		/// Vrací text o typu a levelu hráče v herním manažerovi.
		/// </summary>
		/// <param name="player">Zadaný hráč.</param>
		private string GetPlayerTypeAndLevel(Player player)
		{
			string text;
			switch ( player.Type )
			{
				case PlayerType.Human:
					text = GetPlayerType( PlayerType.Human, true );
					break;
				case PlayerType.PC:
					text = GetPlayerType( PlayerType.PC, true );
					text += " (" + GetPlayerLevel( player.Level ).ToLower() + ")";
					break;
				default:
					// Only Human and PC are mapped. Any other value throws.
					throw new ArgumentOutOfRangeException();
			}
			return text;
		}

		/// <summary>
		/// Vrací zadané jméno hráče v češtině.
		/// </summary>
		/// <param name="playerOne">Hodnota true, pokud máme nastavení bílého, false, pokud máme nastavení černého hráče.</param>
		/// <returns>Jméno hráče.</returns>
		private string GetPlayerName(bool playerOne)
		{
			return playerOne ? "Bílý" : "Černý";
		}

		/// <summary>
		/// Vrací zadaný typ primárně v češtině.
		/// </summary>
		/// <param name="type">Zadaný typ.</param>
		/// <param name="shortVersion">Pokud je zadaná hodnota true, vrací se zkrácená verze.</param>
		private string GetPlayerType(PlayerType type, bool shortVersion)
		{
			switch ( type )
			{
				case PlayerType.Human:
					return "Člověk";
				case PlayerType.PC:
					return shortVersion ? "PC" : "Počítač";
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Vrací zadanou úroveň prtoivníka primárně v češtině.
		/// </summary>
		/// <param name="level">Zadaná úroveň.</param>
		private string GetPlayerLevel(PlayerLevel level)
		{
			switch ( level )
			{
				case PlayerLevel.Easy:
					return "Lehká";
				case PlayerLevel.Normal:
					return "Střední";
				case PlayerLevel.Hard:
					return "Těžká";
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		/// <summary>
		/// Převádí informaci <c>Manager.WhoWin</c> do výpisu v češtině.
		/// </summary>
		/// <returns>Výpis v češtině, na základě toho kdo vyhrál.</returns>
		private string GetWinner()
		{
			string text;
			switch ( Manager.WhoWin )
			{
				case Manager.WINNER.Nobody:
					text = "Tuto hru nikdo nevyhrál.";
					break;
				case Manager.WINNER.PlayerOne:
					text = "Vyhrává bílý hráč.";
					break;
				case Manager.WINNER.PlayerTwo:
					text = "Vyhrává černý hráč.";
					break;
				case Manager.WINNER.DrawAGame:
					text = "Remíza, nikdo nevyhrává.";
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
			return text;
		}

		#endregion

		#region Historie

		/// <summary>
		/// Vypracuje se celá historie tažení.
		/// </summary>
		/// <param name="changeSelectedIndex">
		/// Hodnota značí, zda se zajistí změna SelectedIndex v <c>listBoxHistory</c>, pokud není prázdná historie zpět a vpřed.
		/// </param>
		private void WriteHistory(bool changeSelectedIndex)
		{
			// The list is rebuilt in this order: "Start", then UndoStack reversed (oldest first),
			// then RedoStack (next redo first). listBoxHistory_SelectedIndexChanged relies on this
			// to map an index to a number of undo or redo steps.
			InitializeHistoryList(); // Ze seznamu se vymaže vše kromě "Start".

			if ( Manager.History.RedoStack.Count == 0 && Manager.History.UndoStack.Count == 0 )
			{
				// A brand-new game selects "Start" at index 0.
				listBoxHistory.SelectedIndex = listBoxHistory.Items.Count - 1;
				return; // Úplně nová situace.
			}

			foreach ( Stroke stroke in Manager.History.UndoStack.Reverse() )
				WriteStrokeToHistory( stroke, changeSelectedIndex );

			foreach ( Stroke stroke in Manager.History.RedoStack )
				WriteStrokeToHistory( stroke, changeSelectedIndex );
		}

		/// <summary>
		/// Vymaže seznam historie a vloží do něj slovo "Start".
		/// </summary>
		private void InitializeHistoryList()
		{
			listBoxHistory.Items.Clear();
			listBoxHistory.Items.Add( "Start" );
		}

		/// <summary>
		/// Odstraní <c>Manager.History.RedoStack</c>. Jedná se o ty zneplatněné tahy.
		/// </summary>
		private void RemoveRedoStackFromHistory()
		{
			// Nothing to trim when no moves have been undone.
			if ( Manager.History.RedoStack.Count == 0 )
				return;

			// Removes one list item from the end for every redo entry. This must run before
			// RedoStack.Clear(), because the loop count is read from the stack.
			for ( int i = 0; i < Manager.History.RedoStack.Count; i++ )
				listBoxHistory.Items.RemoveAt( listBoxHistory.Items.Count - 1 );

			// RedoStack vymažu.
			Manager.History.RedoStack.Clear();
		}

		/// <summary>
		/// Zapíše na poslední tah v seznamu v <c>listBoxHistory</c>.
		/// </summary>
		private void WriteLastStrokeToHistory()
		{
			Stroke stroke = Manager.History.UndoStack.Peek();
			// Text for the move just made, which is always the top of UndoStack. Callers only
			// reach this after a move has been pushed, because Peek throws on an empty stack.
			string from = ColumnIntToChar( stroke.From.Y ) + ( stroke.From.X + 1 ).ToString();
			string to = ColumnIntToChar( stroke.To.Y ) + ( stroke.To.X + 1 ).ToString();

			listBoxHistory.Items.Add( from + " -> " + to + " (" + GetPlayerName( stroke.PlayerOne ) + ")" );
			listBoxHistory.SelectedIndex = listBoxHistory.Items.Count - 1;
		}

		/// <summary>
		/// Zapíše zadaný tah <c>Stroke s</c> do <c>listBoxHistory</c>.
		/// </summary>
		/// <param name="s">Tah, který se má zapsat.</param>
		/// <param name="changeSelectedIndex">Příznak, zda se má změnit SelectedIndex v <c>listBoxHistory</c>.</param>
		private void WriteStrokeToHistory(Stroke s, bool changeSelectedIndex)
		{
			string from = ColumnIntToChar( s.From.Y ) + ( s.From.X + 1 ).ToString();
			string to = ColumnIntToChar( s.To.Y ) + ( s.To.X + 1 ).ToString();

			listBoxHistory.Items.Add( from + " -> " + to + " (" + GetPlayerName( s.PlayerOne ) + ")" );
			if ( changeSelectedIndex )
				listBoxHistory.SelectedIndex = listBoxHistory.Items.Count - 1;
		}

		#endregion

		#endregion

		#region Event handlers

		#region ListBox Historie

		private void listBoxHistory_MouseClick(object sender, MouseEventArgs e)
		{
			if ( Replay )
				PauseGame();
		}

		/// <summary>
		/// Je vyvolána po místní identifikaci kliknutí myší na jednu z položek v historii tahů.
		/// </summary>
		/// <param name="sender">Objekt, který událost vyvolal.</param>
		/// <param name="e">Případné argumenty EvenArgs.</param>
		private void listBoxHistory_SelectedIndexChanged(object sender, EventArgs e)
		{
			// With both stacks empty the list holds only "Start", so there is nothing to move to.
			if ( Manager.History.UndoStack.Count == 0 && Manager.History.RedoStack.Count == 0 )
				return;
			
			// Picking an earlier item while a game is running stops the manager thread first, so
			// it cannot make a move while the board is being rewound. Either way the game counts
			// as changed.
			if ( listBoxHistory.SelectedIndex != listBoxHistory.Items.Count - 1 &&
				 !Manager.Pause && !Replay )
			{
				ManagerThreadAbort();
				Saved = false;
			}
			else if ( listBoxHistory.SelectedIndex != listBoxHistory.Items.Count - 1 &&
					  Manager.Pause && !Replay )
				Saved = false;

			// A paused game may already have ended. Resetting the end state lets undo and redo
			// move away from the final position.
			if ( Manager.Pause )
				Manager.ResetEnd();

			// List index 0 is "Start", and index n is the position after n moves. With only
			// UndoStack filled, the last item is the current position, so stepping back to index i
			// means undoing (Count - 1 - i) moves.
			if ( Manager.History.UndoStack.Count != 0 && Manager.History.RedoStack.Count == 0 )
			{ // Existuje pouze zásobník UndoStack
				int steps = listBoxHistory.Items.Count - listBoxHistory.SelectedIndex - 1;
				if ( steps > 0 )
					Manager.Undo( steps );
			}
			else if ( Manager.History.UndoStack.Count == 0 && Manager.History.RedoStack.Count != 0 )
			{ // Existuje pouze zásobník RedoStack
				// With only RedoStack filled, the game sits at "Start" (index 0), so the selected
				// index is the number of moves to redo.
				int steps = listBoxHistory.SelectedIndex;
				if ( steps > 0 )
					Manager.Redo( steps );
			}
			else // Existují oba ásobníky
			{
				// With both stacks filled, the current position is at index UndoStack.Count.
				// Example: 5 moves undone-able with index 2 selected gives Undo(3), and index 7
				// gives Redo(2). Selecting the current index changes nothing.
				int undoCount = Manager.History.UndoStack.Count;
				if (listBoxHistory.SelectedIndex > undoCount)
				{ // Chceme se vracet dál.
					Manager.Redo(listBoxHistory.SelectedIndex - undoCount);
				}
				else if (listBoxHistory.SelectedIndex < undoCount)
				{ // Chceme provést dříve udělané tahy.
					Manager.Undo(undoCount - listBoxHistory.SelectedIndex);
				}
			}

			ActualizeState(); // Nově se překreslí herní deska.
		}

		#endregion

		#region Interakce s uživatelem přes herní desku

		/// <summary>
		/// Vrací počet odchezených tilů <c>TileFullSize</c> včetně mezery, který se odečetl od tahu <c>numbre</c>.
		/// </summary>
		/// <param name="number">Číslo posunu, se kterým se operuje.</param>
		/// <param name="counter">Počet odečetů tilů.</param>
		/// <returns>Nové číslo.</returns>
		private int DecrementByTileSize(int number, out byte counter)
		{
			counter = 0;
			while ( true )
			{
				// Subtracts whole 80-pixel steps (tile plus gap) while the result stays
				// non-negative, and counts them. Example: 154 becomes 74 with counter 1, and 250
				// becomes 10 with counter 3.
				if ( number - ( Evade.TileFullSize + Evade.SpaceBetweenPieces ) < 0 )
					break;
				number -= Evade.TileFullSize + Evade.SpaceBetweenPieces;
				counter++;
			}
			return number;
		}

		/// <summary>
		/// Vrací vzdálenost v bodech pro 2 body.
		/// </summary>
		/// <param name="x1">X bodu 1.</param>
		/// <param name="y1">Y bodu 1.</param>
		/// <param name="x2">X bodu 2.</param>
		/// <param name="y2">X bodu 2.</param>
		/// <returns>Vzdálenost dvou bodů.</returns>
		private int DistanceBetweenTwoPoints(int x1, int y1, int x2, int y2)
		{
			double aa = Math.Pow( x2 - x1, 2 );
			double bb = Math.Pow( y2 - y1, 2 );
			// Truncated to whole pixels.
			return (int)Math.Sqrt( aa + bb );
		}

		/// <summary>
		/// Vrací pozici konkrétních dlaždic v aktuální pozici na desce.
		/// </summary>
		/// <param name="x">Horizontální poloha na základě souřadného systému herní desky.</param>
		/// <param name="y">Vertikální poloha na základě souřadného sytému herní desky.</param>
		/// <returns>Pozice na dlaždici na herní desce.</returns>
		private Position GetTileNumbers(int x, int y)
		{
			// Turns pixel coordinates inside pictureBoxBoard into a board tile. Each tile starts
			// TileFullSize + SpaceBetweenPieces = 80 pixels after the previous one, and the grid
			// begins BoardBoarderLeftTop = 46 pixels from the corner. Anything left of or above
			// the grid is rejected at once.
			x -= BoardBoarderLeftTop;
			y -= BoardBoarderLeftTop;

			if ( x < 0 || y < 0 )
				throw new InvalidCoordinatesException();

			byte decrementXCount = 0;
			byte decrementYCount = 0;
			int decrementX = 0;
			int decrementY = 0;

			// DecrementByTileSize only runs past the first tile. If the leftover after removing
			// whole 80-pixel steps is still over 74, the point lies in a gap between tiles and is
			// rejected.
			if ( x > TileFullSize )
			{
				decrementX = DecrementByTileSize( x, out decrementXCount );
				if ( decrementX > TileFullSize )
					throw new InvalidCoordinatesException();
			}

			if ( y > TileFullSize )
			{
				decrementY = DecrementByTileSize( y, out decrementYCount );
				if ( decrementY > TileFullSize )
					throw new InvalidCoordinatesException();
			}

			// Keeps only clicks inside the round piece. The offset is taken relative to the tile's
			// own corner, moved in by 4 pixels, and compared with the point (33, 33). If that
			// distance is more than TileSize / 2 (33 pixels), the click counts as a corner of the
			// square tile, not a piece. The distance is truncated to an int, so 33.9 still passes.
			if ( DistanceBetweenTwoPoints( x - 4 - ( decrementXCount ) * ( TileFullSize + SpaceBetweenPieces ),
						  y - 4 - ( decrementYCount ) * ( TileFullSize + SpaceBetweenPieces ), TileSize / 2, TileSize / 2 ) > TileSize / 2 )
				throw new InvalidCoordinatesException();

			// Converts the remaining offset to a tile index. The 6-pixel gaps already passed are
			// subtracted, then the result is divided by TileFullSize. Example: screen x 200
			// becomes x 154 and counter 1, so (154 - 1 - 6) / 74 = 1, the second column. The row
			// is computed the same way from y.
			byte tileY = (byte)( ( y - 1 - ( decrementYCount * SpaceBetweenPieces ) ) / TileFullSize );
			byte tileX = (byte)( ( x - 1 - ( decrementXCount * SpaceBetweenPieces ) ) / TileFullSize );
			Position p;
			try
			{
				// Position takes the row (vertical) first and the column second. The same
				// row-then-column order is used for Board[ver, hor] when painting and for the
				// history text. Any index the Position constructor rejects is turned into
				// InvalidCoordinatesException.
				p = new Position( tileY, tileX );
			}
			catch ( Exception )
			{
				throw new InvalidCoordinatesException();
			}
			return p;
		}

		/// <summary>
		/// Vrací pozici konkrétního místa, kde na žetonu došlo ke kliknutí myší.
		/// </summary>
		/// <param name="x">Horizontální poloha na základě souřadného systému herní desky.</param>
		/// <param name="y">Vertikální poloha na základě souřadného sytému herní desky.</param>
		/// <returns>Pozice na žetonu na herní desce.</returns>
		private Point GetMousePositionOnPiece(int x, int y)
		{
			// Returns where inside its tile the mouse was pressed. This offset becomes
			// _clickedPosition, so the dragged piece is drawn at cursor minus offset and keeps its
			// grab point instead of jumping to the cursor's corner.
			x -= BoardBoarderLeftTop;
			y -= BoardBoarderLeftTop;

			/* Ze souřadnic posunu myší na základě celé herní desky se získají souřadnice za posunu myší na jednotlivé hrací pole. */
			byte decrementXCount = 0;
			byte decrementYCount = 0;

			if ( x > TileFullSize )
			{ // Pokračování v X souřadnici, pokud se melo posouvat o další místo.
				int decrementX = DecrementByTileSize( x, out decrementXCount );
				if ( decrementX > TileFullSize )
					throw new InvalidCoordinatesException();
				x = decrementX;
			}

			if ( y > TileFullSize )
			{ // Pokračování v Y souřadnici, pokud se melo posouvat o další místo.
				int decrementY = DecrementByTileSize( y, out decrementYCount );
				if ( decrementY > TileFullSize )
					throw new InvalidCoordinatesException();
				y = decrementY;
			}

			return new Point( x, y );
		}

		/// <summary>
		/// Vrací levý horní bod obdelníka v rámci jednoho stupně dlaždice <c>TileSize</c> (v bodech).
		/// </summary>
		/// <param name="x">Horizontální poloha na základě souřadného systému herní desky na základě čísla 1 až 6 (zahrnuté).</param>
		/// <param name="y">Vertikální poloha na základě souřadného systému herní desky na základě čísla 1 až 6 (zahrnuté).</param>
		/// <returns>Přesná horizontální a vertikální poloha dlaždice</returns>
		private Point GetPositionFromTileNumber(byte x, byte y)
		{ // Na základě 1 až 6 (vždy o 1 míň)
			// x is the column and y is the row, both 0-based, so callers pass (Position.Y,
			// Position.X). Example: column 2 gives 46 + 2 * 80 = 206 pixels.
			return new Point { X = BoardBoarderLeftTop + x * ( TileFullSize + SpaceBetweenPieces ), Y = BoardBoarderLeftTop + y * ( TileFullSize + SpaceBetweenPieces ) };
			
		}

		#region PictureBox Evade

		private void pictureBoxBoard_Paint(object sender, PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Point cursorPosition = pictureBoxBoard.PointToClient( Cursor.Position );

			/* Pokud je kámen výraně a chce se ukázat, kam se kámen může stěhovat. */
			if ( _pieceSelected && ShowPossibleStrokes && _possibleStrokes.Count != 0 )
			{
				Image possibleStrokeImage = Resources.PossibleStroke;

				for ( int i = 0; i < _possibleStrokes.Count; i++ )
				{
					int top = BoardBoarderLeftTop + _possibleStrokes[i].To.X * ( TileFullSize + SpaceBetweenPieces );
					int left = BoardBoarderLeftTop + _possibleStrokes[i].To.Y * ( TileFullSize + SpaceBetweenPieces );
					// DrawImage takes the horizontal position first, so the column-based value
					// left comes before top.
					g.DrawImage( possibleStrokeImage, left, top, TileFullSize, TileFullSize );
				}
			}

			if ( _bestStrokeSelected && _bestStroke != null )
			{
				Image bestStrokeImage = Resources.BestStroke;

				Point fromPoint = GetPositionFromTileNumber( _bestStroke.From.Y, _bestStroke.From.X );
				Point toPoint = GetPositionFromTileNumber( _bestStroke.To.Y, _bestStroke.To.X );

				g.DrawImage( bestStrokeImage, fromPoint.X, fromPoint.Y, TileFullSize, TileFullSize );
				g.DrawImage( bestStrokeImage, toPoint.X, toPoint.Y, TileFullSize, TileFullSize );
			}

			Image movingPieceImage = null;

			// ver is the row and hor is the column, the same order as Position (X = row, Y =
			// column).
			for ( byte ver = 0; ver < Desk.BoardX; ver++ )
			{
				for ( byte hor = 0; hor < Desk.BoardY; hor++ )
				{
					Square.TYPE whitePiece = Manager.Board.Board[ver, hor].PlayerOne;
					Square.TYPE blackPiece = Manager.Board.Board[ver, hor].PlayerTwo;

					if ( whitePiece != Square.TYPE.Unoccupied || blackPiece != Square.TYPE.Unoccupied )
					{
						Image pieceImage;
						if ( whitePiece == Square.TYPE.Stone && blackPiece == Square.TYPE.Stone )
							pieceImage = Resources.WhiteBlack;
						else if ( whitePiece == Square.TYPE.Stone && blackPiece == Square.TYPE.King )
							pieceImage = Resources.WhiteBlackKing;
						else if ( whitePiece == Square.TYPE.King && blackPiece == Square.TYPE.Stone )
							pieceImage = Resources.WhiteKingBlack;
						else if ( whitePiece == Square.TYPE.King )
							pieceImage = Resources.WhiteKing;
						else if (whitePiece == Square.TYPE.Stone)
							pieceImage = Resources.White;
						else if (blackPiece == Square.TYPE.King)
							pieceImage = Resources.BlackKing;
						else
							pieceImage = Resources.Black;

						// The dragged piece is not drawn on its tile. It is remembered and drawn
						// last, at the cursor, so it appears above every other piece.
						if ( _pieceSelected && _pieceMoving && _selectedPiecePositionFrom.X == ver && _selectedPiecePositionFrom.Y == hor )
						{
							movingPieceImage = pieceImage;
						}
						else
						{
							int top = BoardBoarderLeftTop + ver * ( TileFullSize + SpaceBetweenPieces );
							int left = BoardBoarderLeftTop + hor * ( TileFullSize + SpaceBetweenPieces );
							g.DrawImage( pieceImage, left, top, TileFullSize, TileFullSize );
						}
					}
				}
			}

			if ( _pieceSelected )
			{
				Image selectImage;
				Point selectImagePoints = new Point();

				if ( Manager.PlayerOneStroke )
					selectImage = Resources.SelectBlack;
				else
					selectImage = Resources.SelectWhite;

				if ( _pieceMoving )
				{
					// While dragging, the selection frame follows the cursor with the same grab
					// offset as the piece.
					selectImagePoints.X = cursorPosition.X - _clickedPosition.X;
					selectImagePoints.Y = cursorPosition.Y - _clickedPosition.Y;
				}
				else
				{ // Vykreslení pouze výběru
					selectImagePoints.X = BoardBoarderLeftTop + _selectedPiecePositionFrom.Y * ( TileFullSize + SpaceBetweenPieces );
					selectImagePoints.Y = BoardBoarderLeftTop + _selectedPiecePositionFrom.X * ( TileFullSize + SpaceBetweenPieces );
				}

				g.DrawImage( selectImage, selectImagePoints.X, selectImagePoints.Y, TileFullSize, TileFullSize );
			}

			if ( movingPieceImage != null )
			{
				try
				{
					// The cursor shows the drop result: Hand over the starting tile, the custom
					// add cursor over a target in _possibleStrokes, and No elsewhere or off the
					// board.
					Position tile = GetTileNumbers( cursorPosition.X, cursorPosition.Y );

					if ( tile != _selectedPiecePositionFrom )
					{
						Stroke stroke = _possibleStrokes.Find( s => s.To == tile );

						if ( stroke == null )
							Cursor = Cursors.No;
						else
							Cursor = _cursorAdd ?? ( _cursorAdd = new Cursor( GetType(), CursorAddFilename ) );
					}
					else
						Cursor = Cursors.Hand;
				}
				catch ( InvalidCoordinatesException )
				{
					Cursor = Cursors.No;
				}

				g.DrawImage( movingPieceImage, cursorPosition.X - _clickedPosition.X, cursorPosition.Y - _clickedPosition.Y, TileFullSize, TileFullSize );
			}
		}

		private void pictureBoxBoard_MouseDown( object sender, MouseEventArgs e )
		{
			// Only the left button starts a selection, only on a human player's turn, and never
			// while a replay is running.
			if ( e.Button != MouseButtons.Left || Manager.CurrentPlayer.Type != PlayerType.Human ||
				 ( !Manager.Pause && Replay ) )
				return;

			// Clicking a paused board can restart the game. Answering No leaves everything as it
			// was.
			if ( Manager.Pause && !Replay )
			{
				if ( MessageBox.Show( "Hra je pozastavena. Chcete ji spustit a pokračovat v tahu?", "Spuštění hry",
									  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes )
					PlayGameAfterPause();
				else
					return;
			}
			else if ( Manager.Pause && Replay )
			{
				if ( MessageBox.Show( "Hra je v řežimu přehrávání. Chcete ji spustit a pokračovat v tahu?", "Spuštění hry",
									  MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 ) == DialogResult.Yes )
				{
					Replay = false;
					PlayGameAfterPause();
				}
				else
					return;
			}

			Position tilesNumbers;
			Point piecePoint;
			
			try
			{ // Nevalidní poloha pro dlaždice.
				tilesNumbers = GetTileNumbers( e.X, e.Y );
				piecePoint = GetMousePositionOnPiece( e.X, e.Y );
			}
			catch ( InvalidCoordinatesException )
			{
				return;
			}

			// Clicking the already selected piece again deselects it.
			if ( _pieceSelected && _selectedPiecePositionFrom == tilesNumbers )
			{ // Kliknutí na stejný kámen
				_pieceSelected = false;
				_pieceMoving = false;
				pictureBoxBoard.Invalidate();
				return;
			}

			// A piece is selectable only if it belongs to the player to move and has at least one
			// move. Its possible target tiles are cached in _possibleStrokes for painting and for
			// the drop cursor.
			if ( Manager.Referee.PlayerOwnPiece( tilesNumbers, Manager.PlayerOneStroke ) &&
				Manager.Referee.PlayerCanStroke( tilesNumbers, Manager.PlayerOneStroke ) )
			{
				_pieceSelected = true;
				_pieceMoving = false;
				_selectedPiecePositionFrom = tilesNumbers;
				_clickedPosition = piecePoint;
				_possibleStrokes = Manager.Referee.GetStrokesFromPosition( _selectedPiecePositionFrom, Manager.PlayerOneStroke );
			}
		}

		private void pictureBoxBoard_MouseMove( object sender, MouseEventArgs e )
		{
			// A drag begins on the first mouse move with the left button held over a selected
			// piece, and each move repaints the piece under the cursor.
			if ( Manager.Pause || !_pieceSelected || e.Button != MouseButtons.Left || Manager.CurrentPlayer.Type != PlayerType.Human )
				return;
			_pieceMoving = true;
			pictureBoxBoard.Invalidate();
		}

		private void pictureBoxBoard_MouseUp(object sender, MouseEventArgs e)
		{
			if (Manager.Pause || !_pieceSelected || e.Button != MouseButtons.Left || 
				Manager.CurrentPlayer.Type != PlayerType.Human)
				return;

			Cursor = Cursors.Default;

			Position tilesNumbers;
			try
			{
				tilesNumbers = GetTileNumbers(e.X, e.Y);
			}
			catch (InvalidCoordinatesException)
			{
				// Dropping outside any valid tile cancels both the drag and the selection.
				_pieceMoving = false;
				_pieceSelected = false;
				pictureBoxBoard.Invalidate();
				return;
			}

			// Dropping the piece back on its own tile keeps it selected and only ends the drag.
			if (_selectedPiecePositionFrom != tilesNumbers)
			{
				_pieceMoving = false;
				_pieceSelected = false;

				// A move is handed over only when the piece is dropped on a different tile.
				// Whether the move is legal is not checked here, and an invalid move comes back
				// through Manager_InvalidStroke.
				HumanPlayerStroke = new Stroke( _selectedPiecePositionFrom, tilesNumbers, Manager.CurrentPlayer.PlayerOne );
				whStroke.Set();
			}
			else
			{
				_pieceMoving = false;
				pictureBoxBoard.Invalidate();
			}
		}

		#endregion

		#region Form main (Evade Form) akce

		private void Evade_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Pause is read before ManagerThreadAbort, because that method always sets Pause to
			// true. The saved value tells whether play should resume if the user cancels.
			bool wasPaused = Manager.Pause;

			// The manager thread is stopped before the save prompt, so the game cannot change
			// while the dialog is open or while the game is being saved.
			ManagerThreadAbort();

			if ( Saved ) // Hra je momentálně uložena.
				return;

			// Hra není momentálně uložena.

			DialogResult dr = MessageBox.Show( "Chcete uložit hru?", "Uložit hru", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1 );

			if ( dr == DialogResult.Yes )
			{
				if ( _savedFileFilename != null )
					SaveGame( _savedFileFilename );
				else if ( saveFileDialog.ShowDialog() == DialogResult.OK )
					SaveGame( saveFileDialog.FileName );

				if ( !Saved )
				{ // Uživatel zrušil uložení nebo se hru nepodařilo uložit, okno se nezavře a hra pokračuje.
					// Cancelling the save dialog or a failed save keeps the window open. Play
					// resumes only if it was running before.
					e.Cancel = true;
					if (!wasPaused)
						PlayGameAfterPause();
				}
			}
			else if ( dr == DialogResult.Cancel )
			{ // Uživatel zrušil zavření, hra pokračuje.
				e.Cancel = true;
				if (!wasPaused)
					PlayGameAfterPause();
			}
		}

		private void Evade_Shown( object sender, EventArgs e )
		{
			LoadPlayersSettings();
		}

		#endregion

		#region MenuStrip a ToolStrip

		private void newGameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ManagerThreadAbort();

			if (ShowGameSettings())
				StartNewGame();
		}

		private void openToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The same pattern appears in the other menu handlers: remember whether play was
			// paused, stop the thread, show a dialog, and resume only if play was running before.
			bool wasPaused = Manager.Pause;

			ManagerThreadAbort();

			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				try
				{
					Manager.LoadSettings( openFileDialog.FileName );
					WriteHistory( false );
					// Selects the item for the loaded position, which is UndoStack.Count. Because
					// WriteHistory(false) did not move the selection, this assignment alone
					// positions the list.
					listBoxHistory.SelectedIndex = Manager.History.UndoStack.Count;
					
					// A loaded game always starts paused and counts as saved until something
					// changes.
					Replay = false;
					Manager.Pause = true;

					_savedFileFilename = openFileDialog.FileName;
					Saved = true;

					SavePlayersSettings();
					ActualizeState();
					toolStripStatusLabelInfo.Text = "Hra načtena a pozastavena";
				}
				catch ( FileNotFoundException )
				{
					MessageBox.Show( "Soubor nebyl nalezen.", "Načtení hry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				}
				catch ( Exception )
				{
					MessageBox.Show( "Soubor se nepodařilo otevřít, protože je poškozený.", "Načtení hry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
				}
			}
			else if (!wasPaused)
			{
				PlayGameAfterPause();
			}
		}

		private void saveToolStripMenuItem_Click( object sender, EventArgs e )
		{
			bool wasPaused = Manager.Pause;

			ManagerThreadAbort();

			// Save reuses the last file name when there is one. Otherwise it asks for a name.
			// Cancelling the dialog saves nothing.
			if ( _savedFileFilename != null )
				SaveGame( _savedFileFilename );
			else if ( saveFileDialog.ShowDialog() == DialogResult.OK )
				SaveGame( saveFileDialog.FileName );
			
			if (!wasPaused)
				PlayGameAfterPause();
		}

		private void saveAsToolStripMenuItem_Click( object sender, EventArgs e )
		{
			bool wasPaused = Manager.Pause;
			
			ManagerThreadAbort();

			if ( saveFileDialog.ShowDialog() == DialogResult.OK )
				SaveGame( saveFileDialog.FileName );

			if ( !wasPaused )
				PlayGameAfterPause();
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void playToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PlayGameAfterPause();
		}

		private void pauseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ManagerThreadAbort();
		}

		private void stopReplayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Manager.Pause = true;
			Replay = false;
			
			ActualizeState();
		}

		private void undoToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if ( Manager.History.UndoStack.Count == 0 )
				return;

			// The end state is reset first, so a finished game can be stepped back.
			Manager.ResetEnd();

			ManagerThreadAbort();
			Saved = false;

			// Undo and redo only move the history selection. listBoxHistory_SelectedIndexChanged
			// does the actual Undo or Redo, so the list and the board cannot diverge.
			listBoxHistory.SelectedIndex -= 1;
		}

		private void redoToolStripMenuItem_Click( object sender, EventArgs e )
		{
			if ( Manager.History.RedoStack.Count == 0 )
				return;

			Manager.ResetEnd();

			ManagerThreadAbort();
			Saved = false;

			listBoxHistory.SelectedIndex += 1;
		}

		private void replayToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ManagerThreadAbort();
			if ( listBoxHistory.Items.Count > 0 )
			{
				// Replay always starts from "Start". Selecting index 0 undoes every move before
				// the timer begins stepping forward.
				listBoxHistory.SelectedIndex = 0;
				Replay = true;
				replayTimer.Enabled = true;
				Manager.Pause = false;
				ActualizeState();
			}
		}

		private void bestStrokeToolStripMenuItem_Click( object sender, EventArgs e )
		{
			// The search runs off the UI thread while the modal CancelForm is shown. Pressing
			// Cancel aborts the search thread if it is still alive.
			Thread thread = new Thread( SuggestBestStroke );
			thread.Start();

			_cancelForm = new CancelForm();

			// _cancelForm is assigned only after the thread has started. A search that finishes
			// very quickly may find _cancelForm still null or holding the previous form.
			if ( _cancelForm.ShowDialog() == DialogResult.Cancel && thread.IsAlive )
				thread.Abort();
		}

		private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool wasPaused = Manager.Pause;
			ManagerThreadAbort();

			Player prevCurrentPlayer = Manager.CurrentPlayer.Clone() as Player;

			if ( ShowGameSettings() )
			{
				// Only a change of type for the player to move, for example from human to PC,
				// clears a selection made on the board.
				if ( CurrentPlayerChanged( prevCurrentPlayer ) )
				{ // Pokud se změnil typ aktuálního hráče, zruší se výběr kamene na herní desce.
					_pieceSelected = false;
					_pieceMoving = false;
					pictureBoxBoard.Invalidate();
				}

				ActualizeState();
			}

			if (!wasPaused)
				PlayGameAfterPause();
		}

		private void rulesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string path = Path.Combine(Application.StartupPath, HelpFilename);

			if (File.Exists(path))
			{
				try
				{
					Help.ShowHelp(this, path);
				}
				catch (Exception)
				{
					MessageBox.Show("Soubor Evade.chm se nepodařilo otevřít.", "Nápověda", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				MessageBox.Show("Soubor Evade.chm nebyl nalezen.", "Nápověda", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			bool wasPaused = Manager.Pause;
			ManagerThreadAbort();

			AboutBox ab = new AboutBox();
			if (ab.ShowDialog() == DialogResult.Cancel && !wasPaused)
				PlayGameAfterPause();
		}

		private bool CurrentPlayerChanged( Player currentPlayer )
		{
			if ( currentPlayer.Type != Manager.CurrentPlayer.Type )
				return true;
			return false;
		}

		/// <summary>
		/// Zobrazuje formulář na nastavení hráčů, pokud uživatel nezvolí cancel (ani neudělá Alt + F4).
		/// </summary>
		private bool ShowGameSettings()
		{
			SettingsForm sf = new SettingsForm(this);
			if (sf.ShowDialog() == DialogResult.OK)
			{
				// Confirming the settings marks the game as changed and stores the choices right
				// away.
				Saved = false;
				SavePlayersSettings();
				return true;
			}

			return false;
		}

		/// <summary>
		/// Nahraje z user.settings uživatelská nastavení.
		/// </summary>
		private void LoadPlayersSettings()
		{
			ShowPlayersSettings = Settings.Default.ShowPlayersSettings;
			ShowPossibleStrokes = Settings.Default.ShowPossibleStrokes;
			ReplayInterval = Settings.Default.ReplayInterval;
			
			// Player types and levels come from the saved user settings. SetDefaultState then
			// refreshes the menus and status for them before the game starts.
			Manager.SetPlayer(Settings.Default.PlayerOneType, Settings.Default.PlayerOneLevel, true);
			Manager.SetPlayer(Settings.Default.PlayerTwoType, Settings.Default.PlayerTwoLevel, false);

			SetDefaultState();

			// A new game starts whether or not the settings dialog was confirmed.
			if (ShowPlayersSettings)
			{
				ShowGameSettings();
				StartNewGame();
			}
			else
			{
				StartNewGame();
			}
		}

		private void SaveGame(string filename)
		{
			try
			{
				Manager.SaveSettings( filename );
				// Every successful save takes its file name for the title and for the next Save.
				_savedFileFilename = filename;

				Saved = true;
				ActualizeState();
						
				toolStripStatusLabelInfo.Text = "Hra uložena";
			}
			catch ( Exception )
			{
				MessageBox.Show( "Soubor se nepodařilo uložit.", "Uložení hry", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
			}

		}

		private void SuggestBestStroke()
		{
			try
			{
				// Runs on a separate thread. The result is stored first and then handed to the UI
				// thread through Invoke, because controls may only be touched from the thread that
				// created them.
				_bestStroke = Manager.CurrentPlayer.GetBestStroke( this );

				if ( InvokeRequired )
					Invoke( new SuggestBestStrokeDelegate( BestStrokeSuggested ), true );
				else
					BestStrokeSuggested( true );
			}
			catch ( Exception )
			{
				if ( InvokeRequired )
					Invoke( new SuggestBestStrokeDelegate( BestStrokeSuggested ), false );
				else
					BestStrokeSuggested( false );
			}
		}

		private void BestStrokeSuggested( bool success )
		{
			// Closing the cancel form ends its modal ShowDialog in
			// bestStrokeToolStripMenuItem_Click, with a result other than Cancel.
			if ( _cancelForm != null )
				_cancelForm.Close();

			if ( success )
			{
				// Showing a suggestion clears any piece selection, so the two highlights are never
				// drawn together.
				_pieceSelected = false;
				_pieceMoving = false;
				_bestStrokeSelected = true;
				pictureBoxBoard.Invalidate();
			}
			else
				_bestStroke = null;
		}

		#region Automatické přehrávání hry

		private void replayTimer_Tick( object sender, EventArgs e )
		{
			// Each tick moves the history selection one item forward, and SelectedIndexChanged
			// performs the redo. At the last item the replay stops and leaves the game paused.
			if (listBoxHistory.SelectedIndex < listBoxHistory.Items.Count - 1)
			{
				listBoxHistory.SelectedIndex += 1;
			}
			else
			{
				replayTimer.Enabled = false;
				Replay = false;
				Manager.Pause = true;
				ActualizeState();
			}
		}

		#endregion

		#endregion

		#region Pomocné převodní metody

		/// <summary>
		/// Převádí celé číslo na znakovou reprezentaci.
		/// </summary>
		/// <param name="numberOfColumn">Číslo na převedení do znakového trasformátoru (mezi 0 až 6, jinak -).</param>
		/// <returns>Převedené číslo na znakovou reprezentaci.</returns>
		private char ColumnIntToChar(int numberOfColumn)
		{
			if ( numberOfColumn < 0 || numberOfColumn > 6 )
				return '-';

			// 48 + 17 = 65, so column 0 becomes 'A', 1 becomes 'B', up to 6 becoming 'G'. Anything
			// outside 0..6 becomes '-'. History entries show the column letter followed by the
			// 1-based row, for example "B3".
			return (char)( numberOfColumn + 48 + /* Indexování znaků v ASCII */ 17 );
		}

		#endregion
		#region Hodnoty z user.settings

		private void SavePlayersSettings()
		{
			Settings.Default.ShowPlayersSettings = ShowPlayersSettings;
			Settings.Default.ShowPossibleStrokes = ShowPossibleStrokes;
			Settings.Default.ReplayInterval = ReplayInterval;
			Settings.Default.PlayerOneType = Manager.PlayerOne.Type;
			Settings.Default.PlayerOneLevel = Manager.PlayerOne.Level;
			Settings.Default.PlayerTwoType = Manager.PlayerTwo.Type;
			Settings.Default.PlayerTwoLevel = Manager.PlayerTwo.Level;

			Settings.Default.Save();
		}

		#endregion

		#endregion

		#endregion
	}
}

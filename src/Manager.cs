/*
 * Runs one game of a two-player board game and saves and restores it as XML. Game() loops until
 * the game ends: it asks CurrentPlayer for a stroke, has Referee check it, pads the turn to at
 * least 800 ms, moves the piece on Board, pushes the stroke to History, checks for a repetition
 * draw or an end of game, and switches players. It raises events for the Gui after each step. Undo
 * and Redo replay History onto Board and set whose turn it is. LoadSettings replays a saved file
 * on a scratch desk first, and touches live state only after the whole file has passed.
 * InitializeNewGame creates the per-player stroke lists that Game reads, so it must run before
 * Game.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Evade
{
    public class Manager
    {
        /// <summary>
        /// Nobody means the game is still running. DrawAGame comes either from the referee or from
        /// the computer-versus-computer repetition check.
        /// </summary>
        public enum WINNER { Nobody, PlayerOne, PlayerTwo, DrawAGame };
        /// <summary>
        /// Splits into 40 / 2 = 20 remembered strokes per player; see CheckSameStrokes.
        /// </summary>
        private const byte _maxNumberOfSameStrokes = 40;
        /// <summary>
        /// Minimum time in milliseconds between the start of a turn and the move appearing on the
        /// board.
        /// </summary>
        private const double _milisecondsToWait = 800;        
        /// <summary>
        /// Written by CheckGameWin and DrawAGame, restored by LoadSettings, and reset to Nobody by
        /// InitializeNewGame and ResetEnd.
        /// </summary>
        public WINNER WhoWin;

        /// <summary>
        /// Je otočeno true, začíná hrát PlayerOne. Jakékoliv nastavení je potřeba nastavit tady, aby se nenastavovalo PlayerTwo (kvůli nastavení aktuálního hráče).
        /// </summary>
        private bool _playerOneStroke;

        public Player PlayerOne
        {
            get;
            set;
        }

        public Player PlayerTwo
        {
            get;
            set;
        }

        /// <summary>
        /// Usually kept in step by the PlayerOneStroke setter rather than assigned directly.
        /// </summary>
        public Player CurrentPlayer
        {
            get;
            set;
        }

        public Brain Brain
        {
            get;
            set;
        }

        public Desk Board
        {
            get;
            set;
        }

        public Referee Referee
        {
            get;
            set;
        }

        public History History
        {
            get;
            set;
        }

        public Evade Gui
        {
            get;
            set;
        }

        /// <summary>
        /// The setter also re-derives CurrentPlayer. Assigning the property its own value therefore
        /// refreshes CurrentPlayer after PlayerOne or PlayerTwo was replaced.
        /// </summary>
        public bool PlayerOneStroke
        {
            get
            {
                return _playerOneStroke;
            }
            set
            {
                _playerOneStroke = value;                
                CurrentPlayer = _playerOneStroke ? PlayerOne : PlayerTwo;
            }
        }

        /// <summary>
        /// Starts true in the constructor and is cleared by InitializeNewGame; this class never
        /// reads it.
        /// </summary>
        public bool Pause
        {
            get;
            set;
        }

        public bool GameEnded
        {
            get;
            set;
        }

        /// <summary>
        /// Per-player run of repeated strokes used to detect a computer-versus-computer draw. Both
        /// lists are recreated by InitializeNewGame.
        /// </summary>
        private List<Stroke> _playerOneStrokes;
        private List<Stroke> _playerTwoStrokes;

        public event EventHandler<EventArgs> ComputerPlayerStartedWork;
        /// <summary>
        /// Nastane pokaždé, když se udělá jeden úspěšný tah. (Vstupy z klávesnice nejsou tahy, jen hledá se vhodný tah v grafických podmnožinách.)
        /// </summary>
        public event EventHandler<EventArgs> Actualized;
        /// <summary>
        /// Carries the message of the exception that rejected the stroke.
        /// </summary>
        public event EventHandler<InvalidStrokeEventArgs> InvalidStroke;
        /// <summary>
        /// Raised only when the loop in Game exits because GameEnded became true, not when Game
        /// returns after an unexpected error.
        /// </summary>
        public event EventHandler<EventArgs> GameEnd;

        #region Gui trigger events

        /// <summary>
        /// Each On* method raises its event with this Manager as sender, and only when something is
        /// subscribed.
        /// </summary>
        protected virtual void OnComputerPlayerStartedWork(EventArgs e)
        {
            if (ComputerPlayerStartedWork != null)
            {
                ComputerPlayerStartedWork(this, e);
            }
        }

        protected virtual void OnActualized(EventArgs e)
        {
            if (Actualized != null)
            {
                Actualized(this, e);
            }
        }

        protected virtual void OnInvalidStroke(InvalidStrokeEventArgs e)
        {
            if (InvalidStroke != null)
            {
                InvalidStroke(this, e);
            }
        }

        protected virtual void OnGameEnd(EventArgs e)
        {
            if (GameEnd != null)
            {
                GameEnd(this, e);
            }
        }

        #endregion

        /// <summary>
        /// Board, Referee.Board and Brain.Board all come from Desk.GetInstance().
        /// SetDefaultPlayersSettings runs last and reassigns Brain.Referee through SetHumanPlayer
        /// and SetComputerPlayer. After construction, Brain.Referee is therefore PlayerTwo's
        /// referee, not Referee.
        /// </summary>
        public Manager()
        {
            Pause = true;
            History = new History();
            Brain = new Brain();
            Referee = new Referee();
            Board = Desk.GetInstance();
            Referee.Board = Desk.GetInstance();
            Brain.Board = Desk.GetInstance();
            Brain.Referee = Referee;
            SetDefaultPlayersSettings();
        }

        /// <summary>
        /// Nastavuje vše tak, jako by šlo o novou hru.
        /// </summary>
        public void InitializeNewGame()
        {
            Board.Reset();
            History.UndoStack.Clear();
            History.RedoStack.Clear();
            // Through the setter this also makes CurrentPlayer PlayerOne.
            PlayerOneStroke = true;
            Pause = false;
            WhoWin = WINNER.Nobody;
            GameEnded = false;
            _playerOneStrokes = new List<Stroke>();
            _playerTwoStrokes = new List<Stroke>();
        }

        /// <summary>
        /// Zkontroluje tah a pokud je vhodný, přesune na desce figury, jinak nastane událost InvalidStroke. Opět se zkontroluje výhra a
        /// přidá se tah do historie pro ukládání. V tuto chvíli se plánuje návrat z nastavení či z uloženého stavu.
        /// </summary>
        public void Game()
        {
            // Při načítání stavu nebo návratu z Settings hra může končit.
            CheckGameWin();
            // The check before the loop means a loaded, already finished game skips the loop and
            // goes straight to GameEnd.
            while (!GameEnded)
            {
                // Doba uplynulá pro cyklus, aby se nedělala událost, když počítač nepracoval.
                DateTime startTime = DateTime.Now;
                // Only computer players trigger the event that tells the Gui a computer is
                // thinking.
                if (CurrentPlayer.Type == PlayerType.PC)
                {
                    OnComputerPlayerStartedWork(EventArgs.Empty);
                }

                DateTime endTime;
                TimeSpan timeSpan;
                Stroke stroke = CurrentPlayer.GetStroke(Gui);
                // endTime is taken right after GetStroke returns, so the wait below counts only
                // the time spent choosing the stroke.
                endTime = DateTime.Now;
                try
                {
                    /**
                     * Zkontroluje se, zda je tah platný. Pokud ne, tak nastane událost zobrazující chybný tah,
                     * jinak se provede. Před provedením se počká, aby od začátku tahu uplynulo
                     * aspoň 800 ms a šlo vidět, co se udělalo.
                     * Platnost tahu může vyhodit InvalidStrokeException s důvodem, proč je tah celkově neplatný.
                     */
                    Referee.CheckStroke(stroke);
                    timeSpan = endTime.Subtract(startTime);
                    // Example: a computer that answers in 300 ms sleeps 800 − 300 = 500 ms, while
                    // a human who took 2 s does not sleep. Because this follows CheckStroke, a
                    // rejected stroke is reported without any delay.
                    if (timeSpan.TotalMilliseconds < _milisecondsToWait)
                    {
                        Thread.Sleep((int) (_milisecondsToWait - timeSpan.TotalMilliseconds));
                    }
                    // The board moves before CheckSameStrokes runs, and PlayerOneStroke still
                    // names the mover at that point, so the repetition check files the stroke
                    // under the right player.
                    Board.MovePiece(stroke);
                    History.AddStroke(stroke);
                    if (CheckSameStrokes(stroke))
                    {
                        // The draw path skips CheckGameWin and SwitchPlayers, so CurrentPlayer
                        // stays the player who made the repeated stroke.
                        DrawAGame();
                    }
                    else
                    {
                        // Kontroluje, zda tah neprohrál.
                        CheckGameWin();
                        // Players switch even when CheckGameWin has just ended the game; the while
                        // condition then stops the loop.
                        SwitchPlayers();
                    }
                    OnActualized(EventArgs.Empty);
                }
                catch (InvalidStrokeException ex)
                {
                    // Nothing was moved or recorded and the player was not switched, so the next
                    // pass asks the same player again.
                    OnInvalidStroke(new InvalidStrokeEventArgs(ex.Message));
                }
                catch (Exception ex) when (!(ex is ThreadAbortException))
                {
                    // Any other error is shown like a refused stroke and ends the game thread, so
                    // the same player is not asked again in a loop. Pause and Play start a new one.
                    OnInvalidStroke(new InvalidStrokeEventArgs(ex.Message));
                    return;
                }
            }
            OnGameEnd(EventArgs.Empty);
        }

        /// <summary>
        /// Kontroluje, zda hraje počítač proti počítači a zda se netahá podobně. Pokud tak, pak změní stav.
        /// </summary>
        private bool CheckSameStrokes(Stroke stroke)
        {
            // Repetition is only tracked when both players are computers; any human player
            // disables the draw.
            if (PlayerOne.Type != PlayerType.PC
                    || PlayerTwo.Type != PlayerType.PC)
            {
                return false;
            }
            // Kontroluje se tah pro aktuálního hráče.
            List<Stroke> playerStrokes =
                    PlayerOneStroke ? _playerOneStrokes : _playerTwoStrokes;
            // Contains relies on Stroke equality. A stroke counts as a repeat if either it or its
            // reverse (from and to swapped) is already in the mover's list.
            if (!playerStrokes.Contains(stroke)
                    && !playerStrokes.Contains(Stroke.Reverse(stroke)))
            {
                // Any new stroke restarts that player's run with this single stroke.
                playerStrokes.Clear();
                playerStrokes.Add(stroke);
            }
            else
            {
                // Example: a player shuttling a piece back and forth starts with 1 entry and gains
                // one per repeat. After 19 repeats the list holds 20. A repeat arriving while both
                // lists hold at least 20 returns true instead of being added.
                if (_playerOneStrokes.Count >= _maxNumberOfSameStrokes / 2
                        && _playerTwoStrokes.Count >= _maxNumberOfSameStrokes / 2)
                {
                    return true;
                }
                playerStrokes.Add(stroke);
            }
            return false;
        }

        private void CheckGameWin()
        {
            // All three referee checks always run. The first that names someone wins, in the order
            // draw, goal, fail.
            WINNER drawWinner = Referee.CheckDrawAGame();
            WINNER goalWinner = Referee.CheckWin();
            WINNER failWinner = Referee.CheckFail();
            /**
            * Mohou padnout více kritérií zároveň, ale pokaždé je potřeba jiný vstup.
            */
            if (drawWinner != WINNER.Nobody)
            {
                // If every check returns Nobody, neither GameEnded nor WhoWin is touched, so
                // earlier values, such as a winner restored by LoadSettings, survive.
                GameEnded = true;
                WhoWin = drawWinner;
            }
            else if (goalWinner != WINNER.Nobody)
            {
                GameEnded = true;
                WhoWin = goalWinner;
            }
            else if (failWinner != WINNER.Nobody)
            {
                GameEnded = true;
                WhoWin = failWinner;
            }
        }

        private void DrawAGame()
        {
            GameEnded = true;
            WhoWin = WINNER.DrawAGame;
        }

        public void SwitchPlayers()
        {
            PlayerOneStroke = !PlayerOneStroke;
        }

        /// <summary>
        /// Clears only the end flags so Game can loop again; the board and history stay as they
        /// are.
        /// </summary>
        public void ResetEnd()
        {
            GameEnded = false;
            WhoWin = WINNER.Nobody;
        }

        #region Undo, redo

        public void Undo(int numberOfSteps)
        {
            // Zero or negative step counts are refused with an ApplicationException.
            if (numberOfSteps < 1)
            {
                throw new ApplicationException();
            }
            for (int i = 0; i < numberOfSteps; i++)
            {
                // Each step takes a stroke from History, takes it back on Board, and hands the
                // turn to the player who made it. Example: after PlayerOne then PlayerTwo moved,
                // Undo(2) leaves PlayerOne to move. GameEnded and WhoWin are not changed here.
                Stroke stroke = History.Undo();
                Board.UnmovePiece(stroke);
                PlayerOneStroke = stroke.PlayerOne;
            }
        }

        public void Redo(int numberOfSteps)
        {
            if (numberOfSteps < 1)
            {
                throw new ApplicationException();
            }
            for (int i = 0; i < numberOfSteps; i++)
            {
                Stroke stroke = History.Redo();
                Board.MovePiece(stroke);
                // After re-applying a stroke, the turn goes to the opponent of its mover.
                PlayerOneStroke = !stroke.PlayerOne;
            }
        }

        #endregion

        #region Players settings

        public void SetDefaultPlayersSettings()
        {
            // Defaults are a human PlayerOne against a computer PlayerTwo, both at Normal.
            PlayerOne = SetHumanPlayer(PlayerLevel.Normal);
            PlayerOne.PlayerOne = true;
            PlayerTwo = SetComputerPlayer(PlayerLevel.Normal);
            CurrentPlayer = PlayerOne;
            PlayerOneStroke = true;
        }

        public void SetPlayer(PlayerType playerType, PlayerLevel playerLevel, bool playerOne)
        {
            if (playerOne)
            {
                SetPlayerOne(playerType, playerLevel);
            }
            else
            {
                SetPlayerTwo(playerType, playerLevel);
            }
            // Self-assignment through the setter points CurrentPlayer at the possibly new player
            // object.
            PlayerOneStroke = PlayerOneStroke;
        }

        private void SetPlayerOne(PlayerType playerType, PlayerLevel playerLevel)
        {
            // The player object is replaced only when the type changes; otherwise the same object
            // keeps its state and only its level changes. A fresh object must be flagged as
            // PlayerOne again.
            if (PlayerOne.Type != playerType)
            {
                PlayerOne = playerType == PlayerType.Human
                                    ? SetHumanPlayer(playerLevel) : SetComputerPlayer(playerLevel);
                PlayerOne.PlayerOne = true;
            }
            else
            {
                PlayerOne.Level = playerLevel;
            }
        }

        private void SetPlayerTwo(PlayerType playerType, PlayerLevel playerLevel)
        {
            if (PlayerTwo.Type != playerType)
            {
                PlayerTwo = playerType == PlayerType.Human
                                    ? SetHumanPlayer(playerLevel) : SetComputerPlayer(playerLevel);
            }
            else
            {
                PlayerTwo.Level = playerLevel;
            }
        }

        private ComputerPlayer SetComputerPlayer(PlayerLevel level)
        {
            ComputerPlayer computerPlayer = new ComputerPlayer();
            computerPlayer.Type = PlayerType.PC;
            computerPlayer.Level = level;
            computerPlayer.Board = Desk.GetInstance();
            computerPlayer.Referee = new Referee();
            computerPlayer.Referee.Board = Desk.GetInstance();
            computerPlayer.Brain = Brain;
            computerPlayer.Brain.Referee = computerPlayer.Referee;
            return computerPlayer;
        }

        private HumanPlayer SetHumanPlayer(PlayerLevel level)
        {
            // Unlike SetComputerPlayer, no Type is assigned here.
            HumanPlayer humanPlayer = new HumanPlayer();
            humanPlayer.Level = level;
            humanPlayer.Board = Desk.GetInstance();
            humanPlayer.Referee = new Referee();
            humanPlayer.Referee.Board = Desk.GetInstance();
            humanPlayer.Brain = Brain;
            humanPlayer.Brain.Referee = humanPlayer.Referee;
            return humanPlayer;
        }

        #endregion

        #region Save, load

        public void LoadSettings(string filename)
        {
            PlayerType playerOneType;
            PlayerLevel playerOneLevel;
            PlayerType playerTwoType;
            PlayerLevel playerTwoLevel;
            bool playerOneStroke;
            WINNER winner;

            // A scratch desk, referee and history take the whole replay, so a file that throws
            // partway leaves the live game untouched.
            Desk desk = new Desk();
            Referee referee = new Referee();
            referee.Board = desk;
            History history = new History();
            int numberOfUndo = 0;
            bool lastPlayer = false;

            XmlReaderSettings readerSettings = new XmlReaderSettings();
            // The reader ignores DTDs and has no resolver, so it neither processes a DTD nor
            // resolves external resources.
            readerSettings.DtdProcessing = DtdProcessing.Ignore;
            readerSettings.XmlResolver = null;
            XDocument xml;
            using (XmlReader reader = XmlReader.Create(filename, readerSettings))
            {
                xml = XDocument.Load(reader);
            }
            XElement xEvade = xml.Element("evade");
            XElement xWhite = xEvade.Element("hraci").Element("bily");
            // The Decode* helpers throw ArgumentOutOfRangeException on unknown text, and
            // Convert.ToByte throws on non-numeric values or values above 255. Any of these aborts
            // the load.
            playerOneType = DecodePlayerType(xWhite.Attribute("typ").Value);
            playerOneLevel = DecodePlayerLevel(xWhite.Element("obtiznost").Value);
            XElement xBlack = xEvade.Element("hraci").Element("cerny");
            playerTwoType = DecodePlayerType(xBlack.Attribute("typ").Value);
            playerTwoLevel = DecodePlayerLevel(xBlack.Element("obtiznost").Value);
            playerOneStroke = DecodePlayerName(xEvade.Element("hracNaTahu").Value);
            winner = DecodeWhoWin(xEvade.Element("kdoVyhral").Value);

            // Undo strokes are stored oldest first and are replayed in file order from the reset
            // scratch desk.
            IEnumerable<XElement> xStrokes = from element in xml.Descendants("undo").Elements("tah")
                                             select element;
            foreach (XElement xStroke in xStrokes)
            {
                bool player;
                byte fromX;
                byte fromY;
                byte toX;
                byte toY;

                player = DecodePlayerName(xStroke.Attribute("hrac").Value);
                fromX = Convert.ToByte(xStroke.Attribute("odkudX").Value);
                fromY = Convert.ToByte(xStroke.Attribute("odkudY").Value);
                toX = Convert.ToByte(xStroke.Attribute("kamX").Value);
                toY = Convert.ToByte(xStroke.Attribute("kamY").Value);

                Stroke stroke = new Stroke(fromX, fromY, toX, toY, player);
                // lastPlayer starts false, so the first stored stroke must belong to PlayerOne.
                // From then on, strokes must strictly alternate; two in a row by the same player
                // throw FormatException.
                if (lastPlayer == player)
                {
                    throw new FormatException();
                }
                lastPlayer = player;

                // An illegal stroke throws InvalidStrokeException from the referee before the desk
                // changes.
                referee.CheckStroke(stroke);
                desk.MovePiece(stroke);
                history.AddStroke(stroke);
            }

            xStrokes = from element in xml.Descendants("redo").Elements("tah")
                       select element;
            // The redo section is written bottom of stack first. Reversing it brings the next
            // stroke to redo to the front, so these strokes also replay in game order and continue
            // the alternation check.
            xStrokes = xStrokes.Reverse();
            foreach (XElement xStroke in xStrokes)
            {
                bool player;
                byte fromX;
                byte fromY;
                byte toX;
                byte toY;

                player = DecodePlayerName(xStroke.Attribute("hrac").Value);
                fromX = Convert.ToByte(xStroke.Attribute("odkudX").Value);
                fromY = Convert.ToByte(xStroke.Attribute("odkudY").Value);
                toX = Convert.ToByte(xStroke.Attribute("kamX").Value);
                toY = Convert.ToByte(xStroke.Attribute("kamY").Value);

                Stroke stroke = new Stroke(fromX, fromY, toX, toY, player);
                if (lastPlayer == player)
                {
                    throw new FormatException();
                }
                lastPlayer = player;

                referee.CheckStroke(stroke);
                desk.MovePiece(stroke);
                history.AddStroke(stroke);
                // Counts the strokes that were replayed but must be rolled back once live state is
                // installed.
                ++numberOfUndo;
            }

            // Pouze, pokud se dojde až sem, aby se akce provedla.
            Board.Copy(desk);
            History = history;
            // Undo runs on the live Board and the new History, stepping back over the redo strokes
            // so the board shows the saved position.
            if (numberOfUndo > 0)
            {
                Undo(numberOfUndo);
            }
            SetPlayerOne(playerOneType, playerOneLevel);
            SetPlayerTwo(playerTwoType, playerTwoLevel);
            // Set after both players so CurrentPlayer refers to the objects SetPlayerOne and
            // SetPlayerTwo just installed.
            PlayerOneStroke = playerOneStroke;
            WhoWin = winner;
            // The stored winner is only overwritten if the referee finds an end on the restored
            // board, and GameEnded is set only by this check.
            CheckGameWin();
        }

        public void SaveSettings(string filename)
        {
            // Both stacks are written through GetEncodedStack, and LoadSettings expects exactly
            // that order.
            object[] undoStrokes = GetEncodedStack(History.UndoStack);
            object[] redoStrokes = GetEncodedStack(History.RedoStack);

            XDocument xml = new XDocument(new XDeclaration("1.0", "UTF-8", "no"),
                new XElement("evade",
                    new XElement("hraci",
                        new XElement("bily",
                            new XAttribute("typ", EncodePlayerType(PlayerOne.Type)),
                            new XElement("obtiznost", EncodePlayerLevel(PlayerOne.Level))),
                        new XElement("cerny",
                            new XAttribute("typ", EncodePlayerType(PlayerTwo.Type)),
                            new XElement("obtiznost", EncodePlayerLevel(PlayerTwo.Level)))),
                    new XElement("kdoVyhral", EncodeWhoWin(WhoWin)),
                    new XElement("hracNaTahu", EncodePlayerName(PlayerOneStroke)),
                new XElement("historie",
                    new XElement("undo", undoStrokes),
                    new XElement("redo", redoStrokes))));
            xml.Save(filename);
        }

        private object[] GetEncodedStack(Stack<Stroke> stack)
        {
            List<XElement> list = new List<XElement>();
            // Enumerating a Stack<Stroke> yields the top first; reversing the list writes the
            // bottom first. For the undo stack that gives oldest to newest.
            foreach (Stroke stroke in stack)
            {
                list.Add(
                    new XElement("tah",
                        new XAttribute("hrac", EncodePlayerName(stroke.PlayerOne)),
                        new XAttribute("odkudX", stroke.From.X),
                        new XAttribute("odkudY", stroke.From.Y),
                        new XAttribute("kamX", stroke.To.X),
                        new XAttribute("kamY", stroke.To.Y)));
            }
            list.Reverse();
            return list.ToArray();
        }

        /// <summary>
        /// Unknown values encode as an empty string, which DecodePlayerType would reject on load.
        /// </summary>
        public string EncodePlayerType(PlayerType playerType)
        {
            switch (playerType)
            {
                case PlayerType.Human:
                    return "Clovek";
                case PlayerType.PC:
                    return "Pocitac";
            }
            return "";
        }

        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public PlayerType DecodePlayerType(string playerType)
        {
            switch (playerType)
            {
                case "Clovek":
                    return PlayerType.Human;
                case "Pocitac":
                    return PlayerType.PC;

            }
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Unknown levels encode as an empty string, which DecodePlayerLevel would reject on load.
        /// </summary>
        public string EncodePlayerLevel(PlayerLevel playerLevel)
        {
            switch (playerLevel)
            {
                case PlayerLevel.Easy:
                    return "Lehka";
                case PlayerLevel.Normal:
                    return "Stredni";
                case PlayerLevel.Hard:
                    return "Tezka";
            }
            return "";
        }

        /// <summary>
        /// Vrací obtížnost.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        public PlayerLevel DecodePlayerLevel(string playerLevel)
        {
            switch (playerLevel)
            {
                case "Lehka":
                    return PlayerLevel.Easy;
                case "Stredni":
                    return PlayerLevel.Normal;
                case "Tezka":
                    return PlayerLevel.Hard;
            }
            throw new ArgumentOutOfRangeException();
        }

        private string EncodePlayerName(bool playerOne)
        {
            if (playerOne)
            {
                return "Bily";
            }
            return "Cerny";
        }

        /// <summary>
        /// Vrací true pro PlayerOne.
        /// </summary>
        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private bool DecodePlayerName(string player)
        {
            switch (player)
            {
                case "Bily":
                    return true;
                case "Cerny":
                    return false;

            }
            throw new ArgumentOutOfRangeException();
        }

        /// <summary>
        /// Nobody and any other unlisted value are written as "Nikdo", the text DecodeWhoWin maps
        /// back to Nobody.
        /// </summary>
        private string EncodeWhoWin(WINNER winner)
        {
            switch (winner)
            {
                case WINNER.PlayerOne:
                    return "Bily";
                case WINNER.PlayerTwo:
                    return "Cerny";
                case WINNER.DrawAGame:
                    return "Remiza";
            }
            return "Nikdo";
        }

        /// <summary>
        /// Vrací výhru hráče.
        /// </summary>
        private WINNER DecodeWhoWin(string winner)
        {
            switch (winner)
            {
                case "Bily":
                    return WINNER.PlayerOne;
                case "Cerny":
                    return WINNER.PlayerTwo;
                case "Remiza":
                    return WINNER.DrawAGame;
                case "Nikdo":
                    return WINNER.Nobody;
            }
            throw new ArgumentOutOfRangeException();
        }

        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private string EncodeSquareType(Square.TYPE type)
        {
            switch (type)
            {
                case Square.TYPE.King:
                    return "Kral";
                case Square.TYPE.Stone:
                    return "Kamen";
            }
            throw new ArgumentOutOfRangeException();
        }

        /// <exception cref="ArgumentOutOfRangeException"></exception>
        private Square.TYPE DecodeSquareType(string type)
        {
            switch (type)
            {
                case "Kral":
                    return Square.TYPE.King;
                case "Kamen":
                    return Square.TYPE.Stone;
            }
            throw new ArgumentOutOfRangeException();
        }

        #endregion
    }

    class InvalidCoordinatesException : Exception
    {
        public InvalidCoordinatesException()
        {
        }
    }

    /// <summary>
    /// The message passed here is what the Gui receives through the InvalidStroke event in Game.
    /// </summary>
    class InvalidStrokeException : Exception
    {
        public InvalidStrokeException(string message)
            : base(message)
        {
        }
    }
}

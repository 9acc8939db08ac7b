using System;
using System.Windows.Forms;

namespace Evade
{
	/// <summary>
	/// Třída reprezentující grafické rozhraní aplikace Evade.
	/// </summary>
	public partial class Evade
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( Evade ) );
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.newGameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.playToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pauseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stopReplayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.redoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.replayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.bestStrokeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rulesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelWhoStroke = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelInfo = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelGame = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			this.groupBoxCurrentPlayer = new System.Windows.Forms.GroupBox();
			this.pictureBoxCurrentPlayer = new System.Windows.Forms.PictureBox();
			this.labelPlayerType = new System.Windows.Forms.Label();
			this.labelPlayerTypeLabel = new System.Windows.Forms.Label();
			this.buttonGetBestStroke = new System.Windows.Forms.Button();
			this.groupBoxHistory = new System.Windows.Forms.GroupBox();
			this.listBoxHistory = new System.Windows.Forms.ListBox();
			this.replayTimer = new System.Windows.Forms.Timer(this.components);
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.newToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.openToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.saveToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.playToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.pauseToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.stopReplayToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.undoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.redoToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.replayToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.bestStrokeToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.settingsToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.pictureBoxBoard = new System.Windows.Forms.PictureBox();
			this.panelInfo = new System.Windows.Forms.Panel();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.groupBoxCurrentPlayer.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.pictureBoxCurrentPlayer ) ).BeginInit();
			this.groupBoxHistory.SuspendLayout();
			this.toolStrip.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.pictureBoxBoard ) ).BeginInit();
			this.panelInfo.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem1,
            this.editToolStripMenuItem,
            this.helpToolStripMenuItem} );
			this.menuStrip.Location = new System.Drawing.Point( 0, 0 );
			this.menuStrip.Name = "menuStrip";
			this.menuStrip.Size = new System.Drawing.Size( 807, 24 );
			this.menuStrip.TabIndex = 0;
			this.menuStrip.Text = "menuStrip1";
			// 
			// fileToolStripMenuItem1
			// 
			this.fileToolStripMenuItem1.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.newGameToolStripMenuItem,
            this.toolStripSeparator4,
            this.openToolStripMenuItem,
            this.toolStripSeparator,
            this.saveToolStripMenuItem,
            this.saveAsToolStripMenuItem,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem} );
			this.fileToolStripMenuItem1.Name = "fileToolStripMenuItem1";
			this.fileToolStripMenuItem1.Size = new System.Drawing.Size( 57, 20 );
			this.fileToolStripMenuItem1.Text = "&Soubor";
			// 
			// newGameToolStripMenuItem
			// 
			this.newGameToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "newGameToolStripMenuItem.Image" ) ) );
			this.newGameToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newGameToolStripMenuItem.Name = "newGameToolStripMenuItem";
			this.newGameToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control ) ) );
			this.newGameToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.newGameToolStripMenuItem.Text = "&Nová hra...";
			this.newGameToolStripMenuItem.Click += new System.EventHandler( this.newGameToolStripMenuItem_Click );
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size( 171, 6 );
			// 
			// openToolStripMenuItem
			// 
			this.openToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "openToolStripMenuItem.Image" ) ) );
			this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripMenuItem.Name = "openToolStripMenuItem";
			this.openToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control ) ) );
			this.openToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.openToolStripMenuItem.Text = "&Otevřít...";
			this.openToolStripMenuItem.Click += new System.EventHandler( this.openToolStripMenuItem_Click );
			// 
			// toolStripSeparator
			// 
			this.toolStripSeparator.Name = "toolStripSeparator";
			this.toolStripSeparator.Size = new System.Drawing.Size( 171, 6 );
			// 
			// saveToolStripMenuItem
			// 
			this.saveToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "saveToolStripMenuItem.Image" ) ) );
			this.saveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control ) ) );
			this.saveToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.saveToolStripMenuItem.Text = "&Uložit";
			this.saveToolStripMenuItem.Click += new System.EventHandler( this.saveToolStripMenuItem_Click );
			// 
			// saveAsToolStripMenuItem
			// 
			this.saveAsToolStripMenuItem.Name = "saveAsToolStripMenuItem";
			this.saveAsToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.saveAsToolStripMenuItem.Text = "Uložit jako...";
			this.saveAsToolStripMenuItem.Click += new System.EventHandler( this.saveAsToolStripMenuItem_Click );
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size( 171, 6 );
			// 
			// exitToolStripMenuItem
			// 
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new System.Drawing.Size( 174, 22 );
			this.exitToolStripMenuItem.Text = "&Konec";
			this.exitToolStripMenuItem.Click += new System.EventHandler( this.exitToolStripMenuItem_Click );
			// 
			// editToolStripMenuItem
			// 
			this.editToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.playToolStripMenuItem,
            this.pauseToolStripMenuItem,
            this.stopReplayToolStripMenuItem,
            this.toolStripSeparator2,
            this.undoToolStripMenuItem,
            this.redoToolStripMenuItem,
            this.toolStripSeparator6,
            this.replayToolStripMenuItem,
            this.toolStripSeparator1,
            this.bestStrokeToolStripMenuItem,
            this.toolStripSeparator10,
            this.settingsToolStripMenuItem} );
			this.editToolStripMenuItem.Name = "editToolStripMenuItem";
			this.editToolStripMenuItem.Size = new System.Drawing.Size( 38, 20 );
			this.editToolStripMenuItem.Text = "&Hra";
			// 
			// playToolStripMenuItem
			// 
			this.playToolStripMenuItem.Enabled = false;
			this.playToolStripMenuItem.Image = global::Evade.Properties.Resources.PlayHS;
			this.playToolStripMenuItem.Name = "playToolStripMenuItem";
			this.playToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Control ) ) );
			this.playToolStripMenuItem.Size = new System.Drawing.Size( 177, 22 );
			this.playToolStripMenuItem.Text = "&Spustit";
			this.playToolStripMenuItem.Click += new System.EventHandler( this.playToolStripMenuItem_Click );
			// 
			// pauseToolStripMenuItem
			// 
			this.pauseToolStripMenuItem.Enabled = false;
			this.pauseToolStripMenuItem.Image = global::Evade.Properties.Resources.PauseHS;
			this.pauseToolStripMenuItem.Name = "pauseToolStripMenuItem";
			this.pauseToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.T | System.Windows.Forms.Keys.Control ) ) );
			this.pauseToolStripMenuItem.Size = new System.Drawing.Size( 177, 22 );
			this.pauseToolStripMenuItem.Text = "&Pozastavit";
			this.pauseToolStripMenuItem.Click += new System.EventHandler( this.pauseToolStripMenuItem_Click );
			// 
			// stopReplayToolStripMenuItem
			// 
			this.stopReplayToolStripMenuItem.Enabled = false;
			this.stopReplayToolStripMenuItem.Image = global::Evade.Properties.Resources.StopHS;
			this.stopReplayToolStripMenuItem.Name = "stopReplayToolStripMenuItem";
			this.stopReplayToolStripMenuItem.Size = new System.Drawing.Size( 177, 22 );
			this.stopReplayToolStripMenuItem.Text = "Zastavit přehrávání";
			this.stopReplayToolStripMenuItem.Click += new System.EventHandler( this.stopReplayToolStripMenuItem_Click );
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size( 174, 6 );
			// 
			// undoToolStripMenuItem
			// 
			this.undoToolStripMenuItem.Enabled = false;
			this.undoToolStripMenuItem.Image = global::Evade.Properties.Resources.Edit_UndoHS;
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control ) ) );
			this.undoToolStripMenuItem.Size = new System.Drawing.Size( 177, 22 );
			this.undoToolStripMenuItem.Text = "&Zpět";
			this.undoToolStripMenuItem.Click += new System.EventHandler( this.undoToolStripMenuItem_Click );
			// 
			// redoToolStripMenuItem
			// 
			this.redoToolStripMenuItem.Enabled = false;
			this.redoToolStripMenuItem.Image = global::Evade.Properties.Resources.Edit_RedoHS;
			this.redoToolStripMenuItem.Name = "redoToolStripMenuItem";
			this.redoToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control ) ) );
			this.redoToolStripMenuItem.Size = new System.Drawing.Size( 177, 22 );
			this.redoToolStripMenuItem.Text = "&Opakovat";
			this.redoToolStripMenuItem.Click += new System.EventHandler( this.redoToolStripMenuItem_Click );
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size( 174, 6 );
			// 
			// replayToolStripMenuItem
			// 
			this.replayToolStripMenuItem.Enabled = false;
			this.replayToolStripMenuItem.Image = global::Evade.Properties.Resources.RepeatHS;
			this.replayToolStripMenuItem.Name = "replayToolStripMenuItem";
			this.replayToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control ) ) );
			this.replayToolStripMenuItem.Size = new System.Drawing.Size( 177, 22 );
			this.replayToolStripMenuItem.Text = "Pře&hrát hru";
			this.replayToolStripMenuItem.Click += new System.EventHandler( this.replayToolStripMenuItem_Click );
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size( 174, 6 );
			// 
			// bestStrokeToolStripMenuItem
			// 
			this.bestStrokeToolStripMenuItem.Enabled = false;
			this.bestStrokeToolStripMenuItem.Image = global::Evade.Properties.Resources.Star;
			this.bestStrokeToolStripMenuItem.Name = "bestStrokeToolStripMenuItem";
			this.bestStrokeToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control ) ) );
			this.bestStrokeToolStripMenuItem.Size = new System.Drawing.Size( 177, 22 );
			this.bestStrokeToolStripMenuItem.Text = "Nejlepší tah";
			this.bestStrokeToolStripMenuItem.Click += new System.EventHandler( this.bestStrokeToolStripMenuItem_Click );
			// 
			// toolStripSeparator10
			// 
			this.toolStripSeparator10.Name = "toolStripSeparator10";
			this.toolStripSeparator10.Size = new System.Drawing.Size( 174, 6 );
			// 
			// settingsToolStripMenuItem
			// 
			this.settingsToolStripMenuItem.Enabled = false;
			this.settingsToolStripMenuItem.Image = global::Evade.Properties.Resources.PropertiesHS;
			this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
			this.settingsToolStripMenuItem.ShortcutKeys = ( (System.Windows.Forms.Keys)( ( System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control ) ) );
			this.settingsToolStripMenuItem.Size = new System.Drawing.Size( 177, 22 );
			this.settingsToolStripMenuItem.Text = "&Nastavení";
			this.settingsToolStripMenuItem.Click += new System.EventHandler( this.settingsToolStripMenuItem_Click );
			// 
			// helpToolStripMenuItem
			// 
			this.helpToolStripMenuItem.DropDownItems.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.rulesToolStripMenuItem,
            this.toolStripSeparator7,
            this.aboutToolStripMenuItem} );
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			this.helpToolStripMenuItem.Size = new System.Drawing.Size( 73, 20 );
			this.helpToolStripMenuItem.Text = "&Nápověda";
			// 
			// rulesToolStripMenuItem
			// 
			this.rulesToolStripMenuItem.Image = ( (System.Drawing.Image)( resources.GetObject( "rulesToolStripMenuItem.Image" ) ) );
			this.rulesToolStripMenuItem.Name = "rulesToolStripMenuItem";
			this.rulesToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
			this.rulesToolStripMenuItem.Size = new System.Drawing.Size( 182, 22 );
			this.rulesToolStripMenuItem.Text = "Obsah &nápovědy";
			this.rulesToolStripMenuItem.Click += new System.EventHandler( this.rulesToolStripMenuItem_Click );
			// 
			// toolStripSeparator7
			// 
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size( 179, 6 );
			// 
			// aboutToolStripMenuItem
			// 
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new System.Drawing.Size( 182, 22 );
			this.aboutToolStripMenuItem.Text = "&O aplikaci Evade";
			this.aboutToolStripMenuItem.Click += new System.EventHandler( this.aboutToolStripMenuItem_Click );
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelWhoStroke,
            this.toolStripStatusLabelInfo,
            this.toolStripStatusLabelGame,
            this.toolStripProgressBar} );
			this.statusStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.statusStrip.Location = new System.Drawing.Point( 0, 617 );
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.Size = new System.Drawing.Size( 807, 24 );
			this.statusStrip.SizingGrip = false;
			this.statusStrip.TabIndex = 1;
			this.statusStrip.Text = "statusStrip1";
			// 
			// toolStripStatusLabelWhoStroke
			// 
			this.toolStripStatusLabelWhoStroke.AutoSize = false;
			this.toolStripStatusLabelWhoStroke.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabelWhoStroke.Name = "toolStripStatusLabelWhoStroke";
			this.toolStripStatusLabelWhoStroke.Size = new System.Drawing.Size( 260, 19 );
			this.toolStripStatusLabelWhoStroke.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabelInfo
			// 
			this.toolStripStatusLabelInfo.AutoSize = false;
			this.toolStripStatusLabelInfo.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabelInfo.Name = "toolStripStatusLabelInfo";
			this.toolStripStatusLabelInfo.Size = new System.Drawing.Size( 180, 19 );
			this.toolStripStatusLabelInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripStatusLabelGame
			// 
			this.toolStripStatusLabelGame.AutoSize = false;
			this.toolStripStatusLabelGame.Name = "toolStripStatusLabelGame";
			this.toolStripStatusLabelGame.Size = new System.Drawing.Size( 180, 19 );
			this.toolStripStatusLabelGame.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStripProgressBar
			// 
			this.toolStripProgressBar.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
			this.toolStripProgressBar.Enabled = false;
			this.toolStripProgressBar.MarqueeAnimationSpeed = 40;
			this.toolStripProgressBar.Name = "toolStripProgressBar";
			this.toolStripProgressBar.Size = new System.Drawing.Size( 160, 18 );
			// 
			// groupBoxCurrentPlayer
			// 
			this.groupBoxCurrentPlayer.Controls.Add( this.pictureBoxCurrentPlayer );
			this.groupBoxCurrentPlayer.Controls.Add( this.labelPlayerType );
			this.groupBoxCurrentPlayer.Controls.Add( this.labelPlayerTypeLabel );
			this.groupBoxCurrentPlayer.Location = new System.Drawing.Point( 3, 0 );
			this.groupBoxCurrentPlayer.Name = "groupBoxCurrentPlayer";
			this.groupBoxCurrentPlayer.Size = new System.Drawing.Size( 220, 131 );
			this.groupBoxCurrentPlayer.TabIndex = 10;
			this.groupBoxCurrentPlayer.TabStop = false;
			this.groupBoxCurrentPlayer.Text = "Hráč na tahu";
			// 
			// pictureBoxCurrentPlayer
			// 
			this.pictureBoxCurrentPlayer.Image = global::Evade.Properties.Resources.WhiteShadow;
			this.pictureBoxCurrentPlayer.Location = new System.Drawing.Point( 73, 18 );
			this.pictureBoxCurrentPlayer.Name = "pictureBoxCurrentPlayer";
			this.pictureBoxCurrentPlayer.Size = new System.Drawing.Size( 74, 74 );
			this.pictureBoxCurrentPlayer.TabIndex = 8;
			this.pictureBoxCurrentPlayer.TabStop = false;
			// 
			// labelPlayerType
			// 
			this.labelPlayerType.AutoSize = true;
			this.labelPlayerType.Location = new System.Drawing.Point( 40, 106 );
			this.labelPlayerType.Name = "labelPlayerType";
			this.labelPlayerType.Size = new System.Drawing.Size( 10, 13 );
			this.labelPlayerType.TabIndex = 6;
			this.labelPlayerType.Text = "-";
			// 
			// labelPlayerTypeLabel
			// 
			this.labelPlayerTypeLabel.AutoSize = true;
			this.labelPlayerTypeLabel.Location = new System.Drawing.Point( 6, 106 );
			this.labelPlayerTypeLabel.Name = "labelPlayerTypeLabel";
			this.labelPlayerTypeLabel.Size = new System.Drawing.Size( 28, 13 );
			this.labelPlayerTypeLabel.TabIndex = 2;
			this.labelPlayerTypeLabel.Text = "Typ:";
			// 
			// buttonGetBestStroke
			// 
			this.buttonGetBestStroke.Enabled = false;
			this.buttonGetBestStroke.Location = new System.Drawing.Point( 3, 137 );
			this.buttonGetBestStroke.Name = "buttonGetBestStroke";
			this.buttonGetBestStroke.Size = new System.Drawing.Size( 220, 23 );
			this.buttonGetBestStroke.TabIndex = 11;
			this.buttonGetBestStroke.Text = "Napovědět nejlepší tah";
			this.buttonGetBestStroke.UseVisualStyleBackColor = true;
			this.buttonGetBestStroke.Click += new System.EventHandler( this.bestStrokeToolStripMenuItem_Click );
			// 
			// groupBoxHistory
			// 
			this.groupBoxHistory.Controls.Add( this.listBoxHistory );
			this.groupBoxHistory.Location = new System.Drawing.Point( 3, 166 );
			this.groupBoxHistory.Name = "groupBoxHistory";
			this.groupBoxHistory.Size = new System.Drawing.Size( 220, 372 );
			this.groupBoxHistory.TabIndex = 12;
			this.groupBoxHistory.TabStop = false;
			this.groupBoxHistory.Text = "Historie";
			// 
			// listBoxHistory
			// 
			this.listBoxHistory.FormattingEnabled = true;
			this.listBoxHistory.Location = new System.Drawing.Point( 7, 19 );
			this.listBoxHistory.Name = "listBoxHistory";
			this.listBoxHistory.Size = new System.Drawing.Size( 207, 342 );
			this.listBoxHistory.TabIndex = 0;
			this.listBoxHistory.MouseClick += new System.Windows.Forms.MouseEventHandler( this.listBoxHistory_MouseClick );
			this.listBoxHistory.SelectedIndexChanged += new System.EventHandler( this.listBoxHistory_SelectedIndexChanged );
			// 
			// replayTimer
			// 
			this.replayTimer.Interval = 750;
			this.replayTimer.Tick += new System.EventHandler( this.replayTimer_Tick );
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "xml";
			this.saveFileDialog.FileName = "Evade";
			this.saveFileDialog.Filter = "XML soubor (*.xml)|*.xml";
			// 
			// openFileDialog
			// 
			this.openFileDialog.DefaultExt = "xml";
			this.openFileDialog.FileName = "evade";
			this.openFileDialog.Filter = "XML soubor (*.xml)|*.xml";
			// 
			// toolStrip
			// 
			this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStrip.Items.AddRange( new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripButton,
            this.openToolStripButton,
            this.saveToolStripButton,
            this.toolStripSeparator5,
            this.playToolStripButton,
            this.pauseToolStripButton,
            this.stopReplayToolStripButton,
            this.toolStripSeparator8,
            this.undoToolStripButton,
            this.redoToolStripButton,
            this.toolStripSeparator9,
            this.replayToolStripButton,
            this.toolStripSeparator12,
            this.bestStrokeToolStripButton,
            this.toolStripSeparator11,
            this.settingsToolStripButton} );
			this.toolStrip.Location = new System.Drawing.Point( 0, 24 );
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Size = new System.Drawing.Size( 807, 25 );
			this.toolStrip.TabIndex = 13;
			this.toolStrip.Text = "toolStrip1";
			// 
			// newToolStripButton
			// 
			this.newToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.newToolStripButton.Image = ( (System.Drawing.Image)( resources.GetObject( "newToolStripButton.Image" ) ) );
			this.newToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.newToolStripButton.Name = "newToolStripButton";
			this.newToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.newToolStripButton.Text = "&Nová hra...";
			this.newToolStripButton.Click += new System.EventHandler( this.newGameToolStripMenuItem_Click );
			// 
			// openToolStripButton
			// 
			this.openToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.openToolStripButton.Image = ( (System.Drawing.Image)( resources.GetObject( "openToolStripButton.Image" ) ) );
			this.openToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.openToolStripButton.Name = "openToolStripButton";
			this.openToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.openToolStripButton.Text = "&Otevřít...";
			this.openToolStripButton.Click += new System.EventHandler( this.openToolStripMenuItem_Click );
			// 
			// saveToolStripButton
			// 
			this.saveToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.saveToolStripButton.Image = ( (System.Drawing.Image)( resources.GetObject( "saveToolStripButton.Image" ) ) );
			this.saveToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveToolStripButton.Name = "saveToolStripButton";
			this.saveToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.saveToolStripButton.Text = "&Uložit";
			this.saveToolStripButton.Click += new System.EventHandler( this.saveToolStripMenuItem_Click );
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size( 6, 25 );
			// 
			// playToolStripButton
			// 
			this.playToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.playToolStripButton.Enabled = false;
			this.playToolStripButton.Image = global::Evade.Properties.Resources.PlayHS;
			this.playToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.playToolStripButton.Name = "playToolStripButton";
			this.playToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.playToolStripButton.Text = "&Spustit";
			this.playToolStripButton.Click += new System.EventHandler( this.playToolStripMenuItem_Click );
			// 
			// pauseToolStripButton
			// 
			this.pauseToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.pauseToolStripButton.Enabled = false;
			this.pauseToolStripButton.Image = global::Evade.Properties.Resources.PauseHS;
			this.pauseToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.pauseToolStripButton.Name = "pauseToolStripButton";
			this.pauseToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.pauseToolStripButton.Text = "&Pozastavit";
			this.pauseToolStripButton.Click += new System.EventHandler( this.pauseToolStripMenuItem_Click );
			// 
			// stopReplayToolStripButton
			// 
			this.stopReplayToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.stopReplayToolStripButton.Enabled = false;
			this.stopReplayToolStripButton.Image = global::Evade.Properties.Resources.StopHS;
			this.stopReplayToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.stopReplayToolStripButton.Name = "stopReplayToolStripButton";
			this.stopReplayToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.stopReplayToolStripButton.Text = "Zastavit přehrávání";
			this.stopReplayToolStripButton.Click += new System.EventHandler( this.stopReplayToolStripMenuItem_Click );
			// 
			// toolStripSeparator8
			// 
			this.toolStripSeparator8.Name = "toolStripSeparator8";
			this.toolStripSeparator8.Size = new System.Drawing.Size( 6, 25 );
			// 
			// undoToolStripButton
			// 
			this.undoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.undoToolStripButton.Enabled = false;
			this.undoToolStripButton.Image = global::Evade.Properties.Resources.Edit_UndoHS;
			this.undoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.undoToolStripButton.Name = "undoToolStripButton";
			this.undoToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.undoToolStripButton.Text = "&Zpět";
			this.undoToolStripButton.Click += new System.EventHandler( this.undoToolStripMenuItem_Click );
			// 
			// redoToolStripButton
			// 
			this.redoToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.redoToolStripButton.Enabled = false;
			this.redoToolStripButton.Image = global::Evade.Properties.Resources.Edit_RedoHS;
			this.redoToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.redoToolStripButton.Name = "redoToolStripButton";
			this.redoToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.redoToolStripButton.Text = "&Opakovat";
			this.redoToolStripButton.Click += new System.EventHandler( this.redoToolStripMenuItem_Click );
			// 
			// toolStripSeparator9
			// 
			this.toolStripSeparator9.Name = "toolStripSeparator9";
			this.toolStripSeparator9.Size = new System.Drawing.Size( 6, 25 );
			// 
			// replayToolStripButton
			// 
			this.replayToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.replayToolStripButton.Enabled = false;
			this.replayToolStripButton.Image = global::Evade.Properties.Resources.RepeatHS;
			this.replayToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.replayToolStripButton.Name = "replayToolStripButton";
			this.replayToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.replayToolStripButton.Text = "Přehrát hru";
			this.replayToolStripButton.Click += new System.EventHandler( this.replayToolStripMenuItem_Click );
			// 
			// toolStripSeparator12
			// 
			this.toolStripSeparator12.Name = "toolStripSeparator12";
			this.toolStripSeparator12.Size = new System.Drawing.Size( 6, 25 );
			// 
			// bestStrokeToolStripButton
			// 
			this.bestStrokeToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.bestStrokeToolStripButton.Enabled = false;
			this.bestStrokeToolStripButton.Image = global::Evade.Properties.Resources.Star;
			this.bestStrokeToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bestStrokeToolStripButton.Name = "bestStrokeToolStripButton";
			this.bestStrokeToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.bestStrokeToolStripButton.Text = "Nejlepší tah";
			this.bestStrokeToolStripButton.Click += new System.EventHandler( this.bestStrokeToolStripMenuItem_Click );
			// 
			// toolStripSeparator11
			// 
			this.toolStripSeparator11.Name = "toolStripSeparator11";
			this.toolStripSeparator11.Size = new System.Drawing.Size( 6, 25 );
			// 
			// settingsToolStripButton
			// 
			this.settingsToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.settingsToolStripButton.Enabled = false;
			this.settingsToolStripButton.Image = global::Evade.Properties.Resources.PropertiesHS;
			this.settingsToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.settingsToolStripButton.Name = "settingsToolStripButton";
			this.settingsToolStripButton.Size = new System.Drawing.Size( 23, 22 );
			this.settingsToolStripButton.Text = "&Nastavení";
			this.settingsToolStripButton.Click += new System.EventHandler( this.settingsToolStripMenuItem_Click );
			// 
			// pictureBoxBoard
			// 
			this.pictureBoxBoard.BackColor = System.Drawing.Color.Beige;
			this.pictureBoxBoard.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.pictureBoxBoard.Image = global::Evade.Properties.Resources.Evade;
			this.pictureBoxBoard.Location = new System.Drawing.Point( 16, 63 );
			this.pictureBoxBoard.Name = "pictureBoxBoard";
			this.pictureBoxBoard.Size = new System.Drawing.Size( 539, 539 );
			this.pictureBoxBoard.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.pictureBoxBoard.TabIndex = 2;
			this.pictureBoxBoard.TabStop = false;
			this.pictureBoxBoard.MouseMove += new System.Windows.Forms.MouseEventHandler( this.pictureBoxBoard_MouseMove );
			this.pictureBoxBoard.MouseDown += new System.Windows.Forms.MouseEventHandler( this.pictureBoxBoard_MouseDown );
			this.pictureBoxBoard.Paint += new System.Windows.Forms.PaintEventHandler( this.pictureBoxBoard_Paint );
			this.pictureBoxBoard.MouseUp += new System.Windows.Forms.MouseEventHandler( this.pictureBoxBoard_MouseUp );
			// 
			// panelInfo
			// 
			this.panelInfo.Controls.Add( this.groupBoxCurrentPlayer );
			this.panelInfo.Controls.Add( this.groupBoxHistory );
			this.panelInfo.Controls.Add( this.buttonGetBestStroke );
			this.panelInfo.Location = new System.Drawing.Point( 566, 63 );
			this.panelInfo.Name = "panelInfo";
			this.panelInfo.Size = new System.Drawing.Size( 225, 539 );
			this.panelInfo.TabIndex = 14;
			// 
			// Evade
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 807, 641 );
			this.Controls.Add( this.panelInfo );
			this.Controls.Add( this.pictureBoxBoard );
			this.Controls.Add( this.toolStrip );
			this.Controls.Add( this.statusStrip );
			this.Controls.Add( this.menuStrip );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size( 740, 600 );
			this.Name = "Evade";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Evade";
			this.Shown += new System.EventHandler( this.Evade_Shown );
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.Evade_FormClosing );
			this.menuStrip.ResumeLayout( false );
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout( false );
			this.statusStrip.PerformLayout();
			this.groupBoxCurrentPlayer.ResumeLayout( false );
			this.groupBoxCurrentPlayer.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.pictureBoxCurrentPlayer ) ).EndInit();
			this.groupBoxHistory.ResumeLayout( false );
			this.toolStrip.ResumeLayout( false );
			this.toolStrip.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.pictureBoxBoard ) ).EndInit();
			this.panelInfo.ResumeLayout( false );
			this.ResumeLayout( false );
			this.PerformLayout();

		}

		#endregion

		private MenuStrip menuStrip;
		private StatusStrip statusStrip;

		private PictureBox pictureBoxBoard;
		private GroupBox groupBoxCurrentPlayer;
		private Label labelPlayerTypeLabel;
		private Label labelPlayerType;
		private Button buttonGetBestStroke;
		private GroupBox groupBoxHistory;
		private ListBox listBoxHistory;
		private ToolStripMenuItem fileToolStripMenuItem1;
		private ToolStripMenuItem newGameToolStripMenuItem;
		private ToolStripMenuItem openToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator;
		private ToolStripMenuItem saveToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem exitToolStripMenuItem;
		private ToolStripMenuItem editToolStripMenuItem;
		private ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem redoToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem rulesToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator7;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem playToolStripMenuItem;
		private ToolStripMenuItem pauseToolStripMenuItem;
		private ToolStripMenuItem replayToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private Timer replayTimer;
		private OpenFileDialog openFileDialog;
		private SaveFileDialog saveFileDialog;

		private ToolStripProgressBar toolStripProgressBar;
		private ToolStripStatusLabel toolStripStatusLabelWhoStroke;
		private ToolStripStatusLabel toolStripStatusLabelGame;
		private PictureBox pictureBoxCurrentPlayer;

		private ToolStripMenuItem settingsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem saveAsToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStrip toolStrip;
		private ToolStripButton newToolStripButton;
		private ToolStripButton openToolStripButton;
		private ToolStripButton saveToolStripButton;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripButton playToolStripButton;
		private ToolStripButton pauseToolStripButton;
		private ToolStripButton undoToolStripButton;
		private ToolStripButton redoToolStripButton;
		private ToolStripButton settingsToolStripButton;
		private ToolStripSeparator toolStripSeparator8;
		private ToolStripSeparator toolStripSeparator9;
		private ToolStripMenuItem bestStrokeToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator10;
		private ToolStripButton bestStrokeToolStripButton;
		private ToolStripSeparator toolStripSeparator11;
		private ToolStripStatusLabel toolStripStatusLabelInfo;
		private ToolStripMenuItem stopReplayToolStripMenuItem;
		private ToolStripButton stopReplayToolStripButton;
		private ToolStripButton replayToolStripButton;
		private ToolStripSeparator toolStripSeparator12;
		private Panel panelInfo;

	}
}

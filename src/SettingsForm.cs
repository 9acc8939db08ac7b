/*
 * Dialog for choosing each player's type and level and some general display options. Load copies
 * the current values from the parent form's Manager and properties into the controls. Choosing a
 * type enables the level box only for the second entry, the computer. OK writes the selection back
 * through Manager.SetPlayer and the parent's properties. Cancel has no handler, so it changes
 * nothing.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Evade
{
	public class SettingsForm : Form
	{
		/// <summary>
		/// Parent form whose Manager and settings are read on load and written back when OK is
		/// clicked.
		/// </summary>
		private Evade _parentForm;
		#region Automaticaly generated code
		private System.ComponentModel.IContainer components;
		private Label labelWhitePlayerType;
		private ComboBox comboBoxWhitePlayerType;
		private ComboBox comboBoxBlackPlayerType;
		private Label labelWhitePlayerLevel;
		private ComboBox comboBoxWhitePlayerLevel;
		private ComboBox comboBoxBlackPlayerLevel;
		private Button buttonSwitchPlayers;
		private Button buttonStartGame;

		private PictureBox pictureBoxWhitePlayer;

		private Button buttonCancel;
		private TabControl tabControlSettings;
		private TabPage tabPagePlayers;
		private TabPage tabPageSettings;
        private NumericUpDown numericUpDownReplayInterval;
        private CheckBox checkBoxPossibleStrokes;
        private Label labelReplayInterval;
        private Label labelReplayIntervalMs;
        private GroupBox groupBoxWhitePlayer;
        private GroupBox groupBoxBlackPlayer;
        private PictureBox pictureBoxBlackPlayer;
        private Label labelBlackPlayerType;
        private Label labelBlackPlayerLevel;
        private CheckBox checkBoxShowPlayersSettings;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.labelWhitePlayerType = new System.Windows.Forms.Label();
            this.comboBoxWhitePlayerType = new System.Windows.Forms.ComboBox();
            this.comboBoxBlackPlayerType = new System.Windows.Forms.ComboBox();
            this.labelWhitePlayerLevel = new System.Windows.Forms.Label();
            this.comboBoxWhitePlayerLevel = new System.Windows.Forms.ComboBox();
            this.comboBoxBlackPlayerLevel = new System.Windows.Forms.ComboBox();
            this.buttonSwitchPlayers = new System.Windows.Forms.Button();
            this.buttonStartGame = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPagePlayers = new System.Windows.Forms.TabPage();
            this.groupBoxBlackPlayer = new System.Windows.Forms.GroupBox();
            this.pictureBoxBlackPlayer = new System.Windows.Forms.PictureBox();
            this.labelBlackPlayerType = new System.Windows.Forms.Label();
            this.labelBlackPlayerLevel = new System.Windows.Forms.Label();
            this.groupBoxWhitePlayer = new System.Windows.Forms.GroupBox();
            this.pictureBoxWhitePlayer = new System.Windows.Forms.PictureBox();
            this.tabPageSettings = new System.Windows.Forms.TabPage();
            this.numericUpDownReplayInterval = new System.Windows.Forms.NumericUpDown();
            this.labelReplayIntervalMs = new System.Windows.Forms.Label();
            this.labelReplayInterval = new System.Windows.Forms.Label();
            this.checkBoxPossibleStrokes = new System.Windows.Forms.CheckBox();
            this.checkBoxShowPlayersSettings = new System.Windows.Forms.CheckBox();
            this.tabControlSettings.SuspendLayout();
            this.tabPagePlayers.SuspendLayout();
            this.groupBoxBlackPlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlackPlayer)).BeginInit();
            this.groupBoxWhitePlayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWhitePlayer)).BeginInit();
            this.tabPageSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReplayInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // labelWhitePlayerType
            // 
            this.labelWhitePlayerType.AutoSize = true;
            this.labelWhitePlayerType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWhitePlayerType.Location = new System.Drawing.Point(94, 32);
            this.labelWhitePlayerType.Name = "labelWhitePlayerType";
            this.labelWhitePlayerType.Size = new System.Drawing.Size(55, 13);
            this.labelWhitePlayerType.TabIndex = 1;
            this.labelWhitePlayerType.Text = "Typ hráče";
            // 
            // comboBoxWhitePlayerType
            // 
            this.comboBoxWhitePlayerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWhitePlayerType.Items.AddRange(new object[] {
            "Člověk",
            "Počítač"});
            this.comboBoxWhitePlayerType.Location = new System.Drawing.Point(97, 48);
            this.comboBoxWhitePlayerType.Name = "comboBoxWhitePlayerType";
            this.comboBoxWhitePlayerType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxWhitePlayerType.TabIndex = 0;
            this.comboBoxWhitePlayerType.SelectedIndexChanged += new System.EventHandler(this.comboBoxWhitePlayerType_SelectedIndexChanged);
            // 
            // comboBoxBlackPlayerType
            // 
            this.comboBoxBlackPlayerType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBlackPlayerType.FormattingEnabled = true;
            this.comboBoxBlackPlayerType.Items.AddRange(new object[] {
            "Člověk",
            "Počítač"});
            this.comboBoxBlackPlayerType.Location = new System.Drawing.Point(97, 48);
            this.comboBoxBlackPlayerType.Name = "comboBoxBlackPlayerType";
            this.comboBoxBlackPlayerType.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBlackPlayerType.TabIndex = 0;
            this.comboBoxBlackPlayerType.SelectedIndexChanged += new System.EventHandler(this.comboBoxBlackPlayerType_SelectedIndexChanged);
            // 
            // labelWhitePlayerLevel
            // 
            this.labelWhitePlayerLevel.AutoSize = true;
            this.labelWhitePlayerLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelWhitePlayerLevel.Location = new System.Drawing.Point(221, 32);
            this.labelWhitePlayerLevel.Name = "labelWhitePlayerLevel";
            this.labelWhitePlayerLevel.Size = new System.Drawing.Size(53, 13);
            this.labelWhitePlayerLevel.TabIndex = 4;
            this.labelWhitePlayerLevel.Text = "Obtížnost";
            // 
            // comboBoxWhitePlayerLevel
            // 
            this.comboBoxWhitePlayerLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWhitePlayerLevel.Enabled = false;
            this.comboBoxWhitePlayerLevel.FormattingEnabled = true;
            this.comboBoxWhitePlayerLevel.Items.AddRange(new object[] {
            "Lehká",
            "Střední",
            "Těžká"});
            this.comboBoxWhitePlayerLevel.Location = new System.Drawing.Point(224, 48);
            this.comboBoxWhitePlayerLevel.Name = "comboBoxWhitePlayerLevel";
            this.comboBoxWhitePlayerLevel.Size = new System.Drawing.Size(121, 21);
            this.comboBoxWhitePlayerLevel.TabIndex = 1;
            // 
            // comboBoxBlackPlayerLevel
            // 
            this.comboBoxBlackPlayerLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBlackPlayerLevel.Enabled = false;
            this.comboBoxBlackPlayerLevel.FormattingEnabled = true;
            this.comboBoxBlackPlayerLevel.Items.AddRange(new object[] {
            "Lehká",
            "Střední",
            "Těžká"});
            this.comboBoxBlackPlayerLevel.Location = new System.Drawing.Point(224, 48);
            this.comboBoxBlackPlayerLevel.Name = "comboBoxBlackPlayerLevel";
            this.comboBoxBlackPlayerLevel.Size = new System.Drawing.Size(121, 21);
            this.comboBoxBlackPlayerLevel.TabIndex = 1;
            // 
            // buttonSwitchPlayers
            // 
            this.buttonSwitchPlayers.Location = new System.Drawing.Point(20, 262);
            this.buttonSwitchPlayers.Name = "buttonSwitchPlayers";
            this.buttonSwitchPlayers.Size = new System.Drawing.Size(106, 23);
            this.buttonSwitchPlayers.TabIndex = 0;
            this.buttonSwitchPlayers.Text = "Prohodit hráče";
            this.buttonSwitchPlayers.UseVisualStyleBackColor = true;
            this.buttonSwitchPlayers.Click += new System.EventHandler(this.buttonSwitchPlayers_Click);
            // 
            // buttonStartGame
            // 
            this.buttonStartGame.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonStartGame.Location = new System.Drawing.Point(276, 352);
            this.buttonStartGame.Name = "buttonStartGame";
            this.buttonStartGame.Size = new System.Drawing.Size(75, 23);
            this.buttonStartGame.TabIndex = 0;
            this.buttonStartGame.Text = "OK";
            this.buttonStartGame.UseVisualStyleBackColor = true;
            this.buttonStartGame.Click += new System.EventHandler(this.buttonStartGame_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(357, 352);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Storno";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPagePlayers);
            this.tabControlSettings.Controls.Add(this.tabPageSettings);
            this.tabControlSettings.Location = new System.Drawing.Point(14, 12);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(418, 330);
            this.tabControlSettings.TabIndex = 2;
            // 
            // tabPagePlayers
            // 
            this.tabPagePlayers.BackColor = System.Drawing.Color.Transparent;
            this.tabPagePlayers.Controls.Add(this.groupBoxBlackPlayer);
            this.tabPagePlayers.Controls.Add(this.groupBoxWhitePlayer);
            this.tabPagePlayers.Controls.Add(this.buttonSwitchPlayers);
            this.tabPagePlayers.Location = new System.Drawing.Point(4, 22);
            this.tabPagePlayers.Name = "tabPagePlayers";
            this.tabPagePlayers.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePlayers.Size = new System.Drawing.Size(410, 304);
            this.tabPagePlayers.TabIndex = 0;
            this.tabPagePlayers.Text = "Hráči";
            this.tabPagePlayers.UseVisualStyleBackColor = true;
            // 
            // groupBoxBlackPlayer
            // 
            this.groupBoxBlackPlayer.Controls.Add(this.pictureBoxBlackPlayer);
            this.groupBoxBlackPlayer.Controls.Add(this.labelBlackPlayerType);
            this.groupBoxBlackPlayer.Controls.Add(this.comboBoxBlackPlayerType);
            this.groupBoxBlackPlayer.Controls.Add(this.comboBoxBlackPlayerLevel);
            this.groupBoxBlackPlayer.Controls.Add(this.labelBlackPlayerLevel);
            this.groupBoxBlackPlayer.Location = new System.Drawing.Point(20, 142);
            this.groupBoxBlackPlayer.Name = "groupBoxBlackPlayer";
            this.groupBoxBlackPlayer.Size = new System.Drawing.Size(370, 100);
            this.groupBoxBlackPlayer.TabIndex = 16;
            this.groupBoxBlackPlayer.TabStop = false;
            this.groupBoxBlackPlayer.Text = "Černý hráč";
            // 
            // pictureBoxBlackPlayer
            // 
            this.pictureBoxBlackPlayer.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxBlackPlayer.Image = global::Evade.Properties.Resources.Black;
            this.pictureBoxBlackPlayer.Location = new System.Drawing.Point(16, 20);
            this.pictureBoxBlackPlayer.Name = "pictureBoxBlackPlayer";
            this.pictureBoxBlackPlayer.Size = new System.Drawing.Size(60, 60);
            this.pictureBoxBlackPlayer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxBlackPlayer.TabIndex = 13;
            this.pictureBoxBlackPlayer.TabStop = false;
            // 
            // labelBlackPlayerType
            // 
            this.labelBlackPlayerType.AutoSize = true;
            this.labelBlackPlayerType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelBlackPlayerType.Location = new System.Drawing.Point(94, 32);
            this.labelBlackPlayerType.Name = "labelBlackPlayerType";
            this.labelBlackPlayerType.Size = new System.Drawing.Size(55, 13);
            this.labelBlackPlayerType.TabIndex = 1;
            this.labelBlackPlayerType.Text = "Typ hráče";
            // 
            // labelBlackPlayerLevel
            // 
            this.labelBlackPlayerLevel.AutoSize = true;
            this.labelBlackPlayerLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelBlackPlayerLevel.Location = new System.Drawing.Point(221, 32);
            this.labelBlackPlayerLevel.Name = "labelBlackPlayerLevel";
            this.labelBlackPlayerLevel.Size = new System.Drawing.Size(53, 13);
            this.labelBlackPlayerLevel.TabIndex = 4;
            this.labelBlackPlayerLevel.Text = "Obtížnost";
            // 
            // groupBoxWhitePlayer
            // 
            this.groupBoxWhitePlayer.Controls.Add(this.pictureBoxWhitePlayer);
            this.groupBoxWhitePlayer.Controls.Add(this.labelWhitePlayerType);
            this.groupBoxWhitePlayer.Controls.Add(this.comboBoxWhitePlayerType);
            this.groupBoxWhitePlayer.Controls.Add(this.labelWhitePlayerLevel);
            this.groupBoxWhitePlayer.Controls.Add(this.comboBoxWhitePlayerLevel);
            this.groupBoxWhitePlayer.Location = new System.Drawing.Point(20, 19);
            this.groupBoxWhitePlayer.Name = "groupBoxWhitePlayer";
            this.groupBoxWhitePlayer.Size = new System.Drawing.Size(370, 100);
            this.groupBoxWhitePlayer.TabIndex = 15;
            this.groupBoxWhitePlayer.TabStop = false;
            this.groupBoxWhitePlayer.Text = "Bílý hráč";
            // 
            // pictureBoxWhitePlayer
            // 
            this.pictureBoxWhitePlayer.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxWhitePlayer.Image = global::Evade.Properties.Resources.WhiteShadow;
            this.pictureBoxWhitePlayer.Location = new System.Drawing.Point(16, 20);
            this.pictureBoxWhitePlayer.Name = "pictureBoxWhitePlayer";
            this.pictureBoxWhitePlayer.Size = new System.Drawing.Size(60, 60);
            this.pictureBoxWhitePlayer.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxWhitePlayer.TabIndex = 13;
            this.pictureBoxWhitePlayer.TabStop = false;
            // 
            // tabPageSettings
            // 
            this.tabPageSettings.Controls.Add(this.checkBoxShowPlayersSettings);
            this.tabPageSettings.Controls.Add(this.numericUpDownReplayInterval);
            this.tabPageSettings.Controls.Add(this.labelReplayIntervalMs);
            this.tabPageSettings.Controls.Add(this.labelReplayInterval);
            this.tabPageSettings.Controls.Add(this.checkBoxPossibleStrokes);
            this.tabPageSettings.Location = new System.Drawing.Point(4, 22);
            this.tabPageSettings.Name = "tabPageSettings";
            this.tabPageSettings.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSettings.Size = new System.Drawing.Size(410, 304);
            this.tabPageSettings.TabIndex = 1;
            this.tabPageSettings.Text = "Obecná nastavení";
            this.tabPageSettings.UseVisualStyleBackColor = true;
            // 
            // numericUpDownReplayInterval
            // 
            this.numericUpDownReplayInterval.Increment = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownReplayInterval.Location = new System.Drawing.Point(130, 83);
            this.numericUpDownReplayInterval.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownReplayInterval.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownReplayInterval.Name = "numericUpDownReplayInterval";
            this.numericUpDownReplayInterval.ReadOnly = true;
            this.numericUpDownReplayInterval.Size = new System.Drawing.Size(62, 20);
            this.numericUpDownReplayInterval.TabIndex = 1;
            this.numericUpDownReplayInterval.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownReplayInterval.Value = new decimal(new int[] {
            750,
            0,
            0,
            0});
            // 
            // labelReplayIntervalMs
            // 
            this.labelReplayIntervalMs.AutoSize = true;
            this.labelReplayIntervalMs.Location = new System.Drawing.Point(198, 85);
            this.labelReplayIntervalMs.Name = "labelReplayIntervalMs";
            this.labelReplayIntervalMs.Size = new System.Drawing.Size(20, 13);
            this.labelReplayIntervalMs.TabIndex = 3;
            this.labelReplayIntervalMs.Text = "ms";
            // 
            // labelReplayInterval
            // 
            this.labelReplayInterval.AutoSize = true;
            this.labelReplayInterval.Location = new System.Drawing.Point(17, 85);
            this.labelReplayInterval.Name = "labelReplayInterval";
            this.labelReplayInterval.Size = new System.Drawing.Size(107, 13);
            this.labelReplayInterval.TabIndex = 2;
            this.labelReplayInterval.Text = "&Rychlost přehrávání:";
            // 
            // checkBoxPossibleStrokes
            // 
            this.checkBoxPossibleStrokes.AutoSize = true;
            this.checkBoxPossibleStrokes.Checked = true;
            this.checkBoxPossibleStrokes.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxPossibleStrokes.Location = new System.Drawing.Point(20, 52);
            this.checkBoxPossibleStrokes.Name = "checkBoxPossibleStrokes";
            this.checkBoxPossibleStrokes.Size = new System.Drawing.Size(221, 17);
            this.checkBoxPossibleStrokes.TabIndex = 0;
            this.checkBoxPossibleStrokes.Text = "&Zobrazovat všechny možné tahy figurkou";
            this.checkBoxPossibleStrokes.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowPlayersSettings
            // 
            this.checkBoxShowPlayersSettings.AutoSize = true;
            this.checkBoxShowPlayersSettings.Checked = true;
            this.checkBoxShowPlayersSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxShowPlayersSettings.Location = new System.Drawing.Point(20, 19);
            this.checkBoxShowPlayersSettings.Name = "checkBoxShowPlayersSettings";
            this.checkBoxShowPlayersSettings.Size = new System.Drawing.Size(205, 17);
            this.checkBoxShowPlayersSettings.TabIndex = 4;
            this.checkBoxShowPlayersSettings.Text = "Zobrazovat nastavení hráčů při startu";
            this.checkBoxShowPlayersSettings.UseVisualStyleBackColor = true;
            // 
            // SettingsGameForm
            // 
            this.AcceptButton = this.buttonStartGame;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(444, 387);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonStartGame);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsGameForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení hry";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPagePlayers.ResumeLayout(false);
            this.groupBoxBlackPlayer.ResumeLayout(false);
            this.groupBoxBlackPlayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBlackPlayer)).EndInit();
            this.groupBoxWhitePlayer.ResumeLayout(false);
            this.groupBoxWhitePlayer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWhitePlayer)).EndInit();
            this.tabPageSettings.ResumeLayout(false);
            this.tabPageSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownReplayInterval)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		public SettingsForm(Evade parentForm)
		{
			InitializeComponent();

			_parentForm = parentForm;
            // Replaces the designer's 50 to 10000 bounds; the Value set later in Load must fall
            // within them, or NumericUpDown throws ArgumentOutOfRangeException.
            numericUpDownReplayInterval.Minimum = Evade.MinReplayInterval;
            numericUpDownReplayInterval.Maximum = Evade.MaxReplayInterval;
		}

		private void SettingsForm_Load(object sender,System.EventArgs e)
		{
			// Casts the enums straight to combo indexes, the same mapping OK reverses, so the enum
			// order must match the item order. Setting the index also raises SelectedIndexChanged,
			// which sets the level box's enabled state.
			comboBoxWhitePlayerType.SelectedIndex = (int)_parentForm.Manager.PlayerOne.Type;
			comboBoxBlackPlayerType.SelectedIndex = (int)_parentForm.Manager.PlayerTwo.Type;

			comboBoxWhitePlayerLevel.SelectedIndex = (int)_parentForm.Manager.PlayerOne.Level;
			comboBoxBlackPlayerLevel.SelectedIndex = (int)_parentForm.Manager.PlayerTwo.Level;
            checkBoxShowPlayersSettings.Checked = _parentForm.ShowPlayersSettings;
            checkBoxPossibleStrokes.Checked = _parentForm.ShowPossibleStrokes;
            numericUpDownReplayInterval.Value = _parentForm.ReplayInterval;
		}

		private void comboBoxWhitePlayerType_SelectedIndexChanged(object sender,System.EventArgs e)
		{
			// Index 1 is the computer entry; a level matters only for a computer player.
			if (comboBoxWhitePlayerType.SelectedIndex == 1)
				comboBoxWhitePlayerLevel.Enabled = true;
			else comboBoxWhitePlayerLevel.Enabled = false;
		}

		private void comboBoxBlackPlayerType_SelectedIndexChanged(object sender,System.EventArgs e)
		{
			if (comboBoxBlackPlayerType.SelectedIndex == 1)
				comboBoxBlackPlayerLevel.Enabled = true;
			else comboBoxBlackPlayerLevel.Enabled = false;
		}

		/// <summary>
		/// Setting the type indexes raises their change handlers, so the enabled state of each
		/// level box follows the swapped type.
		/// </summary>
		private void buttonSwitchPlayers_Click(object sender,System.EventArgs e)
		{
			int whiteType = comboBoxWhitePlayerType.SelectedIndex;
			comboBoxWhitePlayerType.SelectedIndex = comboBoxBlackPlayerType.SelectedIndex;
			comboBoxBlackPlayerType.SelectedIndex = whiteType;

			int whiteLevel = comboBoxWhitePlayerLevel.SelectedIndex;
			comboBoxWhitePlayerLevel.SelectedIndex = comboBoxBlackPlayerLevel.SelectedIndex;
			comboBoxBlackPlayerLevel.SelectedIndex = whiteLevel;
		}

		private void buttonStartGame_Click(object sender,System.EventArgs e)
		{
			PlayerType typePlayerOne = (PlayerType)comboBoxWhitePlayerType.SelectedIndex;
			PlayerType typePlayerTwo = (PlayerType)comboBoxBlackPlayerType.SelectedIndex;

			PlayerLevel levelPlayerOne = (PlayerLevel)comboBoxWhitePlayerLevel.SelectedIndex;
			PlayerLevel levelPlayerTwo = (PlayerLevel)comboBoxBlackPlayerLevel.SelectedIndex;

			// Levels are chosen as follows: with two computers, each keeps its own level; with one
			// computer, both players get that computer's level; with no computer, both get Normal.
			// For example, white as computer on Hard against a human black passes Hard to both
			// SetPlayer calls. The last argument is true for white, player one.
			if (typePlayerOne == PlayerType.PC)
				if (typePlayerTwo == PlayerType.PC)
				{
					_parentForm.Manager.SetPlayer(typePlayerOne,
					                                 levelPlayerOne,true);
					_parentForm.Manager.SetPlayer(typePlayerTwo,
					                                 levelPlayerTwo,false);
				}

				else
				{
					_parentForm.Manager.SetPlayer(typePlayerOne,
					                                 levelPlayerOne,true);
					_parentForm.Manager.SetPlayer(typePlayerTwo,
					                                 levelPlayerOne,false);
				}
			else
				if (typePlayerTwo == PlayerType.PC)
				{
					_parentForm.Manager.SetPlayer(typePlayerOne,
					                                 levelPlayerTwo,true);
					_parentForm.Manager.SetPlayer(typePlayerTwo,
					                                 levelPlayerTwo,false);
				}

				else
				{
					_parentForm.Manager.SetPlayer(typePlayerOne,
					                                 PlayerLevel.Normal, true);
					_parentForm.Manager.SetPlayer(typePlayerTwo,
					                                 PlayerLevel.Normal, false);
				}
            _parentForm.ShowPlayersSettings = checkBoxShowPlayersSettings.Checked;
            _parentForm.ShowPossibleStrokes = checkBoxPossibleStrokes.Checked;
            // The box is ReadOnly, so its value changes only through the arrows, in steps of 50.
            _parentForm.ReplayInterval = (int)numericUpDownReplayInterval.Value;
		}
	}
}

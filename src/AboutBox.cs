/*
 * Builds a fixed dialog with the product name, a version label and one OK button. The constructor
 * runs InitializeComponent first, because labelVersion is null until then.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Evade
{
	/// <summary>
	/// Shows the program's name and version. OK closes it with DialogResult.Cancel, on which the
	/// caller resumes a running game.
	/// </summary>
	public class AboutBox : Form
	{
		#region Automaticaly generated code
		private System.ComponentModel.IContainer components;
		private Label labelProductName;
		private Label labelVersion;
		private Button buttonOK;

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
			this.labelProductName = new System.Windows.Forms.Label();
			this.labelVersion = new System.Windows.Forms.Label();
			this.buttonOK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelProductName
			// 
			this.labelProductName.AutoSize = true;
			this.labelProductName.Location = new System.Drawing.Point(12, 15);
			this.labelProductName.Name = "labelProductName";
			this.labelProductName.TabIndex = 0;
			this.labelProductName.Text = "Evade";
			// 
			// labelVersion
			// 
			this.labelVersion.AutoSize = true;
			this.labelVersion.Location = new System.Drawing.Point(12, 38);
			this.labelVersion.Name = "labelVersion";
			this.labelVersion.TabIndex = 1;
			this.labelVersion.Text = "Verze";
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOK.Location = new System.Drawing.Point(147, 66);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = true;
			// 
			// AboutBox
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonOK;
			this.ClientSize = new System.Drawing.Size(234, 101);
			this.Controls.Add(this.labelProductName);
			this.Controls.Add(this.labelVersion);
			this.Controls.Add(this.buttonOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "O aplikaci Evade";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public AboutBox()
		{
			InitializeComponent();

			labelVersion.Text += " " + Assembly.GetExecutingAssembly().GetName().Version;
		}
	}
}

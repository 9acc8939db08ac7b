/*
 * Builds a small fixed dialog with a label and one button. The button is also the form's
 * CancelButton, so Escape and a click both close a modal showing with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace Evade
{
	/// <summary>
	/// Shown while the best stroke is computed; Storno stops the computation.
	/// </summary>
	public class CancelForm : Form
	{
		#region Automaticaly generated code
		private System.ComponentModel.IContainer components;
		private Label labelComputing;
		private Button buttonCancel;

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
			this.labelComputing = new System.Windows.Forms.Label();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelComputing
			// 
			this.labelComputing.AutoSize = true;
			this.labelComputing.Location = new System.Drawing.Point(12, 15);
			this.labelComputing.Name = "labelComputing";
			this.labelComputing.TabIndex = 0;
			this.labelComputing.Text = "Počítá se nejlepší tah...";
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(147, 46);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Text = "Storno";
			this.buttonCancel.UseVisualStyleBackColor = true;
			// 
			// CancelForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(234, 81);
			this.Controls.Add(this.labelComputing);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CancelForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nejlepší tah";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public CancelForm()
		{
			InitializeComponent();
		}
	}
}

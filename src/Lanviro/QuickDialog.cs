using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanviro
{
	/// <summary>
	/// A one-line text prompt with OK and Cancel.
	/// </summary>
	public class QuickDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label promptLabel;
		private System.Windows.Forms.TextBox valueBox;
		private System.Windows.Forms.Button okBt;
		private System.Windows.Forms.Button cancelBt;

		public QuickDialog(string prompt, string value)
		{
			InitializeComponent();
			promptLabel.Text = prompt;
			valueBox.Text = value;
		}

		private void InitializeComponent()
		{
			this.promptLabel = new System.Windows.Forms.Label();
			this.valueBox = new System.Windows.Forms.TextBox();
			this.okBt = new System.Windows.Forms.Button();
			this.cancelBt = new System.Windows.Forms.Button();
			this.SuspendLayout();
			this.promptLabel.Location = new System.Drawing.Point(8, 8);
			this.promptLabel.Size = new System.Drawing.Size(280, 16);
			this.valueBox.Location = new System.Drawing.Point(8, 28);
			this.valueBox.Size = new System.Drawing.Size(280, 20);
			this.okBt.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBt.Location = new System.Drawing.Point(132, 56);
			this.okBt.Size = new System.Drawing.Size(75, 23);
			this.okBt.Text = "OK";
			this.cancelBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBt.Location = new System.Drawing.Point(213, 56);
			this.cancelBt.Size = new System.Drawing.Size(75, 23);
			this.cancelBt.Text = "Cancel";
			this.AcceptButton = this.okBt;
			this.CancelButton = this.cancelBt;
			this.ClientSize = new System.Drawing.Size(296, 88);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.promptLabel, this.valueBox, this.okBt, this.cancelBt });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Lanviro";
			this.ResumeLayout(false);
		}

		public string getValue()
		{
			return valueBox.Text;
		}
	}
}

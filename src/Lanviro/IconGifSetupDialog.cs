/*
 * A dialog showing the icon sizes and the GIF octree setting held in LanviroSetup. The constructor
 * copies the stored values into the check boxes, which are internal so they can be read after the
 * dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanviro
{
	/// <summary>
	/// The GIF and icon output setup: the icon sizes to write and whether GIF colours are quantized by an octree.
	/// </summary>
	public class IconGifSetupDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Box i is the 16*(i+1) pixel icon, so the order 16, 32, 48, 64 matches the sizes array in
		/// the constructor.
		/// </summary>
		internal System.Windows.Forms.CheckBox[] sizeChecks = new System.Windows.Forms.CheckBox[4];
		internal System.Windows.Forms.CheckBox octreeCheck;
		private System.Windows.Forms.GroupBox iconGroup;
		private System.Windows.Forms.Button okBt;
		private System.Windows.Forms.Button cancelBt;

		public IconGifSetupDialog()
		{
			InitializeComponent();
			bool[] sizes = { LanviroSetup.Icon16, LanviroSetup.Icon32, LanviroSetup.Icon48, LanviroSetup.Icon64 };
			for (int i = 0; i < 4; i++) sizeChecks[i].Checked = sizes[i];
			octreeCheck.Checked = LanviroSetup.GifOctreeComp;
		}

		private void InitializeComponent()
		{
			this.iconGroup = new System.Windows.Forms.GroupBox();
			this.octreeCheck = new System.Windows.Forms.CheckBox();
			this.okBt = new System.Windows.Forms.Button();
			this.cancelBt = new System.Windows.Forms.Button();
			this.SuspendLayout();
			for (int i = 0; i < 4; i++)
			{
				this.sizeChecks[i] = new System.Windows.Forms.CheckBox();
				this.sizeChecks[i].Location = new System.Drawing.Point(12 + 70 * i, 20);
				this.sizeChecks[i].Size = new System.Drawing.Size(66, 20);
				this.sizeChecks[i].Text = 16 * (i + 1) + "x" + 16 * (i + 1);
				this.iconGroup.Controls.Add(this.sizeChecks[i]);
			}
			this.iconGroup.Location = new System.Drawing.Point(8, 8);
			this.iconGroup.Size = new System.Drawing.Size(300, 50);
			this.iconGroup.Text = "Icon sizes";
			this.octreeCheck.Location = new System.Drawing.Point(12, 66);
			this.octreeCheck.Size = new System.Drawing.Size(296, 20);
			this.octreeCheck.Text = "GIF: octree colour quantization";
			this.okBt.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okBt.Location = new System.Drawing.Point(152, 96);
			this.okBt.Size = new System.Drawing.Size(75, 23);
			this.okBt.Text = "OK";
			this.cancelBt.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBt.Location = new System.Drawing.Point(233, 96);
			this.cancelBt.Size = new System.Drawing.Size(75, 23);
			this.cancelBt.Text = "Cancel";
			this.AcceptButton = this.okBt;
			this.CancelButton = this.cancelBt;
			this.ClientSize = new System.Drawing.Size(316, 128);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.iconGroup, this.octreeCheck, this.okBt, this.cancelBt });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "GIF and Icon output setup";
			this.ResumeLayout(false);
		}
	}
}

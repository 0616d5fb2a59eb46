/*
 * Shows a dialog that previews color adjustments on a scaled copy of an image and, on Ok, passes
 * the resulting ImageAttributes to the main form. The constructor runs setImage, which scales the
 * image, creates the shared imAttr and shows the form, then ResetToDefault, which sets the
 * sliders. Each slider's Scroll handler, and each text box on Enter, goes through resetPreview.
 * resetPreview writes a 5x5 ColorMatrix and a gamma value into imAttr and redraws the preview from
 * the unmodified scaled copy. Ok hands imAttr to mainForm.changeColor; Ok and Cancel both set the
 * main form's Enabled to true and TopMost to false, then close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using DevComponents.DotNetBar;

namespace Lanviro
{
	public class ColorAdjustPanel : Form {
		/// <summary>
		/// Scaled, unadjusted copy of the source image; resetPreview always draws from this copy,
		/// so successive adjustments never stack.
		/// </summary>
		private System.Drawing.Image previewImage;  

		/// <summary>
		/// Must be assigned before setImage runs, because setImage makes it the Owner of this form.
		/// </summary>
		LanviroMain mainForm = null;
		private System.Windows.Forms.PictureBox previewBox;
		private System.Windows.Forms.TrackBar brightnessBar;
		private System.Windows.Forms.TrackBar contrastBar;
		private System.Windows.Forms.TrackBar gammaBar;
		private System.Windows.Forms.TrackBar alphaBar;
		private System.Windows.Forms.Label brightnessLb;
		private System.Windows.Forms.Label contrastLb;
		private System.Windows.Forms.Label gammarLb;
		private System.Windows.Forms.Label alphaLb;
		private System.Windows.Forms.ComboBox colorFactCB;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar cwBar;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TrackBar satBar;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.ButtonX cancelBt;
		private DevComponents.DotNetBar.ButtonX okBt;
		private DevComponents.DotNetBar.ButtonX ResetBt;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBoxBrightness;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBoxGamma;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBoxSat;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBoxCW;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBoxContrast;
        private DevComponents.DotNetBar.Controls.TextBoxX txtBoxAlpha;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

		/// <summary>
		/// Created in setImage and overwritten in place by each resetPreview; it is the same object
		/// handed to mainForm on Ok. If nothing was redrawn before Ok, it carries no matrix or
		/// gamma.
		/// </summary>
		ImageAttributes imAttr=null;

		/// <summary>
		/// The order matters: mainForm is set first so that setImage can assign Owner, and setImage
		/// also shows the form.
		/// </summary>
		public ColorAdjustPanel(LanviroMain mf, System.Drawing.Image img) {
			InitializeComponent();

			mainForm = mf;
			setImage(img);
			// ResetToDefault does not redraw, so the preview stays unadjusted until a slider moves,
			// a value is entered or Reset is pressed.
			ResetToDefault();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ColorAdjustPanel));
			this.previewBox = new System.Windows.Forms.PictureBox();
			this.brightnessBar = new System.Windows.Forms.TrackBar();
			this.contrastBar = new System.Windows.Forms.TrackBar();
			this.gammaBar = new System.Windows.Forms.TrackBar();
			this.alphaBar = new System.Windows.Forms.TrackBar();
			this.brightnessLb = new System.Windows.Forms.Label();
			this.contrastLb = new System.Windows.Forms.Label();
			this.gammarLb = new System.Windows.Forms.Label();
			this.alphaLb = new System.Windows.Forms.Label();
			this.colorFactCB = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cwBar = new System.Windows.Forms.TrackBar();
			this.label2 = new System.Windows.Forms.Label();
			this.satBar = new System.Windows.Forms.TrackBar();
			this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
			this.cancelBt = new DevComponents.DotNetBar.ButtonX();
			this.okBt = new DevComponents.DotNetBar.ButtonX();
			this.ResetBt = new DevComponents.DotNetBar.ButtonX();
			this.txtBoxBrightness = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtBoxGamma = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtBoxSat = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtBoxCW = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtBoxContrast = new DevComponents.DotNetBar.Controls.TextBoxX();
			this.txtBoxAlpha = new DevComponents.DotNetBar.Controls.TextBoxX();
			((System.ComponentModel.ISupportInitialize)(this.brightnessBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.contrastBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gammaBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.alphaBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cwBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.satBar)).BeginInit();
			this.panelEx1.SuspendLayout();
			this.SuspendLayout();
			// 
			// previewBox
			// 
			this.previewBox.Enabled = false;
			this.previewBox.Location = new System.Drawing.Point(16, 48);
			this.previewBox.Name = "previewBox";
			this.previewBox.Size = new System.Drawing.Size(176, 152);
			this.previewBox.TabIndex = 9;
			this.previewBox.TabStop = false;
			// 
			// brightnessBar
			// 
			this.brightnessBar.LargeChange = 10;
			this.brightnessBar.Location = new System.Drawing.Point(272, 8);
			this.brightnessBar.Maximum = 50;
			this.brightnessBar.Minimum = -50;
			this.brightnessBar.Name = "brightnessBar";
			this.brightnessBar.Size = new System.Drawing.Size(200, 45);
			this.brightnessBar.TabIndex = 10;
			this.brightnessBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.brightnessBar.Value = -8;
			this.brightnessBar.Scroll += new System.EventHandler(this.brightnessBar_Scroll);
			// 
			// contrastBar
			// 
			this.contrastBar.LargeChange = 10;
			this.contrastBar.Location = new System.Drawing.Point(272, 48);
			this.contrastBar.Maximum = 50;
			this.contrastBar.Minimum = -50;
			this.contrastBar.Name = "contrastBar";
			this.contrastBar.Size = new System.Drawing.Size(200, 45);
			this.contrastBar.SmallChange = 5;
			this.contrastBar.TabIndex = 11;
			this.contrastBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.contrastBar.Value = -4;
			this.contrastBar.Scroll += new System.EventHandler(this.contrastBar_Scroll);
			// 
			// gammaBar
			// 
			this.gammaBar.LargeChange = 10;
			this.gammaBar.Location = new System.Drawing.Point(272, 208);
			this.gammaBar.Maximum = 100;
			this.gammaBar.Minimum = -50;
			this.gammaBar.Name = "gammaBar";
			this.gammaBar.Size = new System.Drawing.Size(200, 45);
			this.gammaBar.SmallChange = 5;
			this.gammaBar.TabIndex = 12;
			this.gammaBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.gammaBar.Scroll += new System.EventHandler(this.gammaBar_Scroll);
			// 
			// alphaBar
			// 
			this.alphaBar.LargeChange = 10;
			this.alphaBar.Location = new System.Drawing.Point(272, 240);
			this.alphaBar.Maximum = 100;
			this.alphaBar.Name = "alphaBar";
			this.alphaBar.Size = new System.Drawing.Size(200, 45);
			this.alphaBar.TabIndex = 13;
			this.alphaBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.alphaBar.Value = 100;
			this.alphaBar.Scroll += new System.EventHandler(this.alphaBar_Scroll);
			// 
			// brightnessLb
			// 
			this.brightnessLb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.brightnessLb.Location = new System.Drawing.Point(200, 16);
			this.brightnessLb.Name = "brightnessLb";
			this.brightnessLb.Size = new System.Drawing.Size(64, 23);
			this.brightnessLb.TabIndex = 14;
			this.brightnessLb.Text = "Brightness";
			this.brightnessLb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// contrastLb
			// 
			this.contrastLb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.contrastLb.Location = new System.Drawing.Point(208, 56);
			this.contrastLb.Name = "contrastLb";
			this.contrastLb.Size = new System.Drawing.Size(56, 23);
			this.contrastLb.TabIndex = 15;
			this.contrastLb.Text = "Contrast";
			this.contrastLb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// gammarLb
			// 
			this.gammarLb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gammarLb.Location = new System.Drawing.Point(200, 216);
			this.gammarLb.Name = "gammarLb";
			this.gammarLb.Size = new System.Drawing.Size(64, 23);
			this.gammarLb.TabIndex = 16;
			this.gammarLb.Text = "Gamma";
			this.gammarLb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// alphaLb
			// 
			this.alphaLb.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.alphaLb.Location = new System.Drawing.Point(192, 248);
			this.alphaLb.Name = "alphaLb";
			this.alphaLb.Size = new System.Drawing.Size(64, 23);
			this.alphaLb.TabIndex = 17;
			this.alphaLb.Text = "Alpha";
			this.alphaLb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// colorFactCB
			// 
			this.colorFactCB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.colorFactCB.Items.AddRange(new object[] {
															 "RGB",
															 "Red",
															 "Green",
															 "Blue"});
			this.colorFactCB.Location = new System.Drawing.Point(312, 8);
			this.colorFactCB.Name = "colorFactCB";
			this.colorFactCB.Size = new System.Drawing.Size(72, 22);
			this.colorFactCB.TabIndex = 18;
			this.colorFactCB.Text = "RGB";
			this.colorFactCB.Visible = false;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(200, 96);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(64, 23);
			this.label1.TabIndex = 20;
			this.label1.Text = "Cold-Warm";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cwBar
			// 
			this.cwBar.LargeChange = 10;
			this.cwBar.Location = new System.Drawing.Point(272, 96);
			this.cwBar.Maximum = 50;
			this.cwBar.Minimum = -50;
			this.cwBar.Name = "cwBar";
			this.cwBar.Size = new System.Drawing.Size(200, 45);
			this.cwBar.SmallChange = 5;
			this.cwBar.TabIndex = 19;
			this.cwBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.cwBar.Scroll += new System.EventHandler(this.cwBar_Scroll);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(200, 144);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 23);
			this.label2.TabIndex = 22;
			this.label2.Text = "Satuation";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// satBar
			// 
			this.satBar.LargeChange = 10;
			this.satBar.Location = new System.Drawing.Point(272, 144);
			this.satBar.Maximum = 30;
			this.satBar.Name = "satBar";
			this.satBar.Size = new System.Drawing.Size(200, 45);
			this.satBar.TabIndex = 21;
			this.satBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.satBar.Value = 10;
			this.satBar.Scroll += new System.EventHandler(this.satBar_Scroll);
			// 
			// panelEx1
			// 
			this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
			this.panelEx1.Controls.Add(this.cancelBt);
			this.panelEx1.Controls.Add(this.okBt);
			this.panelEx1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelEx1.Location = new System.Drawing.Point(0, 336);
			this.panelEx1.Name = "panelEx1";
			this.panelEx1.Size = new System.Drawing.Size(570, 32);
			this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
			this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.panelEx1.Style.GradientAngle = 90;
			this.panelEx1.TabIndex = 24;
			// 
			// cancelBt
			// 
			this.cancelBt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.cancelBt.Dock = System.Windows.Forms.DockStyle.Right;
			this.cancelBt.Location = new System.Drawing.Point(442, 0);
			this.cancelBt.Name = "cancelBt";
			this.cancelBt.Size = new System.Drawing.Size(64, 32);
			this.cancelBt.TabIndex = 1;
			this.cancelBt.Text = "Cancel";
			this.cancelBt.Click += new System.EventHandler(this.Cancel_Click);
			// 
			// okBt
			// 
			this.okBt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.okBt.Dock = System.Windows.Forms.DockStyle.Right;
			this.okBt.Location = new System.Drawing.Point(506, 0);
			this.okBt.Name = "okBt";
			this.okBt.Size = new System.Drawing.Size(64, 32);
			this.okBt.TabIndex = 0;
			this.okBt.Text = "Ok";
			this.okBt.Click += new System.EventHandler(this.Ok_Click);
			// 
			// ResetBt
			// 
			this.ResetBt.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			this.ResetBt.Location = new System.Drawing.Point(280, 296);
			this.ResetBt.Name = "ResetBt";
			this.ResetBt.Size = new System.Drawing.Size(104, 32);
			this.ResetBt.Style = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
			this.ResetBt.TabIndex = 25;
			this.ResetBt.Text = "Reset To Default";
			this.ResetBt.Click += new System.EventHandler(this.ResetBt_Click);
			// 
			// txtBoxBrightness
			// 
			this.txtBoxBrightness.AutoSize = false;
			this.txtBoxBrightness.Border.Class = "TextBoxBorder";
			this.txtBoxBrightness.Location = new System.Drawing.Point(488, 8);
			this.txtBoxBrightness.Name = "txtBoxBrightness";
			this.txtBoxBrightness.Size = new System.Drawing.Size(40, 24);
			this.txtBoxBrightness.TabIndex = 26;
			this.txtBoxBrightness.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxBrightness_KeyPress);
			// 
			// txtBoxGamma
			// 
			this.txtBoxGamma.AutoSize = false;
			this.txtBoxGamma.Border.Class = "TextBoxBorder";
			this.txtBoxGamma.Location = new System.Drawing.Point(488, 208);
			this.txtBoxGamma.Name = "txtBoxGamma";
			this.txtBoxGamma.Size = new System.Drawing.Size(40, 24);
			this.txtBoxGamma.TabIndex = 27;
			this.txtBoxGamma.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxGamma_KeyPress);
			// 
			// txtBoxSat
			// 
			this.txtBoxSat.AutoSize = false;
			this.txtBoxSat.Border.Class = "TextBoxBorder";
			this.txtBoxSat.Location = new System.Drawing.Point(488, 144);
			this.txtBoxSat.Name = "txtBoxSat";
			this.txtBoxSat.Size = new System.Drawing.Size(40, 24);
			this.txtBoxSat.TabIndex = 28;
			this.txtBoxSat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxSat_KeyPress);
			// 
			// txtBoxCW
			// 
			this.txtBoxCW.AutoSize = false;
			this.txtBoxCW.Border.Class = "TextBoxBorder";
			this.txtBoxCW.Location = new System.Drawing.Point(488, 96);
			this.txtBoxCW.Name = "txtBoxCW";
			this.txtBoxCW.Size = new System.Drawing.Size(40, 24);
			this.txtBoxCW.TabIndex = 29;
			this.txtBoxCW.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxCW_KeyPress);
			// 
			// txtBoxContrast
			// 
			this.txtBoxContrast.AutoSize = false;
			this.txtBoxContrast.Border.Class = "TextBoxBorder";
			this.txtBoxContrast.Location = new System.Drawing.Point(488, 48);
			this.txtBoxContrast.Name = "txtBoxContrast";
			this.txtBoxContrast.Size = new System.Drawing.Size(40, 24);
			this.txtBoxContrast.TabIndex = 30;
			this.txtBoxContrast.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxContrast_KeyPress);
			// 
			// txtBoxAlpha
			// 
			this.txtBoxAlpha.AutoSize = false;
			this.txtBoxAlpha.Border.Class = "TextBoxBorder";
			this.txtBoxAlpha.Location = new System.Drawing.Point(488, 240);
			this.txtBoxAlpha.Name = "txtBoxAlpha";
			this.txtBoxAlpha.Size = new System.Drawing.Size(40, 24);
			this.txtBoxAlpha.TabIndex = 31;
			this.txtBoxAlpha.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBoxAlpha_KeyPress);
			// 
			// ColorAdjustPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(570, 368);
			this.ControlBox = false;
			this.Controls.Add(this.txtBoxAlpha);
			this.Controls.Add(this.txtBoxContrast);
			this.Controls.Add(this.txtBoxCW);
			this.Controls.Add(this.txtBoxSat);
			this.Controls.Add(this.txtBoxGamma);
			this.Controls.Add(this.txtBoxBrightness);
			this.Controls.Add(this.ResetBt);
			this.Controls.Add(this.panelEx1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.satBar);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cwBar);
			this.Controls.Add(this.alphaLb);
			this.Controls.Add(this.gammarLb);
			this.Controls.Add(this.contrastLb);
			this.Controls.Add(this.brightnessLb);
			this.Controls.Add(this.alphaBar);
			this.Controls.Add(this.gammaBar);
			this.Controls.Add(this.contrastBar);
			this.Controls.Add(this.brightnessBar);
			this.Controls.Add(this.previewBox);
			this.Controls.Add(this.colorFactCB);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ColorAdjustPanel";
			this.ShowInTaskbar = false;
			this.Text = "ColorAdjustPanel";
			this.Load += new System.EventHandler(this.ColorAdjustPanel_Load);
			((System.ComponentModel.ISupportInitialize)(this.brightnessBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.contrastBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gammaBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.alphaBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cwBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.satBar)).EndInit();
			this.panelEx1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// imAttr holds exactly the settings last drawn into the preview, so the main form receives
		/// what the user saw.
		/// </summary>
		private void Ok_Click(object sender, System.EventArgs e) {
			if(mainForm!=null){
				mainForm.changeColor(imAttr);
				mainForm.Enabled=true;
				mainForm.TopMost=false;
			}
			this.Close();
		}

		private void Cancel_Click(object sender, System.EventArgs e) {
			if(mainForm!=null){
				mainForm.Enabled=true;
				mainForm.TopMost=false;
			}
			this.Close();
		}

		/// <summary>
		/// The preview height keeps the aspect ratio at the box's width; for example, an 800x600
		/// image in a 176-wide box gives rt = 600 * 176 / 800 = 132, so the copy is 176x132. The
		/// cast requires im to be a Bitmap, otherwise it throws InvalidCastException.
		/// </summary>
		public void setImage(System.Drawing.Image im) {
			this.Owner = mainForm;
			
			double rt = im.Height * (Convert.ToDouble(previewBox.Width) / Convert.ToDouble(im.Width));
			previewImage = ImageUtil.ResizeBitmap((Bitmap)im,
				previewBox.Width, (int)rt, false);

			// A clone is shown because resetPreview disposes previewBox.Image; disposing
			// previewImage itself would break later redraws.
			previewBox.Image = (Image)previewImage.Clone();
			previewBox.Width = previewBox.Image.Width;
			previewBox.Height = previewBox.Image.Height;
			// A fresh ImageAttributes replaces any earlier one, so a new image starts with no
			// adjustment.
			imAttr = new System.Drawing.Imaging.ImageAttributes();

			Show();

		}

		/// <summary>
		/// Applies the application's translation to every control's text once the form loads.
		/// </summary>
		private void ColorAdjustPanel_Load(object sender, System.EventArgs e) {
			LanviroSetup.TranslateControlRecursive(this);
		}

		/// <summary>
		/// Each Scroll handler follows the same pattern: redraw the preview from all six sliders,
		/// then show this slider's value in its text box.
		/// </summary>
		private void brightnessBar_Scroll(object sender, System.EventArgs e) {
			resetPreview();
			txtBoxBrightness.Text = "" + brightnessBar.Value;
		}

		private void contrastBar_Scroll(object sender, System.EventArgs e) {
			resetPreview();
			txtBoxContrast.Text = "" + contrastBar.Value;
		}

		private void gammaBar_Scroll(object sender, System.EventArgs e) {
			resetPreview();
			txtBoxGamma.Text = "" + gammaBar.Value;
		}

		private void alphaBar_Scroll(object sender, System.EventArgs e) {
			resetPreview();
			txtBoxAlpha.Text = "" + alphaBar.Value;
		}

		private void cwBar_Scroll(object sender, System.EventArgs e) {
			resetPreview();
			txtBoxCW.Text = "" + cwBar.Value;
		}

		private void satBar_Scroll(object sender, System.EventArgs e) {
			resetPreview();
			txtBoxSat.Text = "" + satBar.Value;
		}

		/// <summary>
		/// These values match the slider values set in InitializeComponent; cwBar and gammaBar are
		/// given no Value there and so start at 0.
		/// </summary>
		public void ResetToDefault() {
			brightnessBar.Value = -8;
			contrastBar.Value = -4;
			cwBar.Value = 0;
			satBar.Value = 10;
			gammaBar.Value = 0;
			alphaBar.Value = 100;

            txtBoxBrightness.Text = "" + brightnessBar.Value;
            txtBoxContrast.Text = "" + contrastBar.Value;
            txtBoxGamma.Text = "" + gammaBar.Value;
            txtBoxAlpha.Text = "" + alphaBar.Value;
            txtBoxCW.Text = "" + cwBar.Value;
            txtBoxSat.Text = "" + satBar.Value;
		}

		private void ResetBt_Click(object sender, System.EventArgs e) {
			ResetToDefault();
			resetPreview();
		}

		/// <summary>
		/// GDI+ multiplies each pixel's row [r g b a 1] by the matrix. Each row is one input
		/// channel's contribution to each output channel, and the last row is a constant offset. R,
		/// G and B are luminance weights. With the defaults, brightness -8 gives b_scalar -0.08 and
		/// contrast -4 gives c_scalar -0.04. Each output then uses diagonal weight 0.96 and an
		/// offset of -0.08 + 0.104 = 0.024.
		/// </summary>
		private void resetPreview() {
			float R = 0.3086f;
			float G = 0.6094f;
			float B = 0.0820f;
			float alp = (float) 0.01*alphaBar.Value;
			float b_scalar=(float) 0.01*brightnessBar.Value;
			float rb=0.0f, gb=0.0f, bb=0.0f;
			float rm=0.0f, gm=0.0f, bm=0.0f;
			float am=0.0f;
			// Cold Warm factor
			float cwFact = (float)0.01*cwBar.Value;
			// saturation factor
			float sat = (float)satBar.Value/10;
			// sat = satBar / 10, so the default 10 gives sat 1 and satA 0, leaving pure color. At
			// 0, each output is the weighted gray. At 30, sat is 3 and satA is -2, pushing colors
			// away from gray.
			float satA = 1-sat;
			// contrast factor
			float c_scalar=(float) 0.01*contrastBar.Value;
			// This offset is added to every channel together with brightness; at contrast 0 it is
			// 0.1, and at 50 it is 0.05.
			float cc=0.1f*(1-c_scalar);

			// colorFactCB is hidden and its text is "RGB", so normally brightness goes to all
			// three channels. Any other text that is not "Red" or "Green" falls to the blue
			// branch. That branch puts brightness on one channel, adds alpha times the input alpha
			// to that channel, and leaves the output alpha unscaled.
			if(colorFactCB.Text.Equals("RGB")) {
				rb=gb=bb=b_scalar;
			} else if(colorFactCB.Text.Equals("Red")){
				rb=b_scalar;
				rm=alp;
				alp=1;
			} else if(colorFactCB.Text.Equals("Green")){
				gb=b_scalar;
				gm=alp;
				alp=1;
			} else {
				bb=b_scalar;
				bm=alp;
				alp=1;
			}
			
			
			// Cold-warm adds cwFact to the red output from green and blue input, and subtracts it
			// from the blue output for red and green input. So a slider value of 20 (cwFact 0.2)
			// shifts color toward red and away from blue.
			float[][] fs={
							 new float[] {1*R*satA+sat+c_scalar,-1*cwFact+R*satA,	-1*cwFact+R*satA, 	0.0f, 0.0f},
							 new float[] {cwFact+G*satA,		1*G*satA+sat+c_scalar, -1*cwFact+G*satA,	0.0f, 	0.0f},
							 new float[] {cwFact+B*satA, 		cwFact+B*satA,	1*B*satA+sat+c_scalar, 		0.0f, 	 0.0f},
							 new float[] {  rm,				gm,				bm,			alp,	0.0f},
							 new float[] {  rb+cc, 			gb+cc,			bb+cc,0.0f, 1.0f}
						 };
			ColorMatrix colorMatrix = new ColorMatrix(fs);

			imAttr.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			// The gamma slider range of -50..100 maps to a gamma of 0.5..2.0; 0 gives 1.0.
			imAttr.SetGamma(1+0.01f*gammaBar.Value, ColorAdjustType.Bitmap);
			// A new bitmap is drawn each time; the graphics object is released before the old
			// preview bitmap is disposed and replaced.
			Bitmap bmp = new Bitmap(previewImage.Width, previewImage.Height); 
			Graphics gp = Graphics.FromImage(bmp);  
			gp.DrawImage(previewImage, new Rectangle(0, 0, previewImage.Width, previewImage.Height),
				0, 0, previewImage.Width, previewImage.Height, GraphicsUnit.Pixel, imAttr);
			gp.Dispose();
			previewBox.Image.Dispose();
			previewBox.Image=bmp;

		}

        /// <summary>
        /// Only Enter applies the text. Empty, non-numeric or overflowing input makes Parse throw,
        /// and the empty catch leaves the slider and preview unchanged.
        /// </summary>
        private void txtBoxBrightness_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                try
                {
                    int v = Int32.Parse(txtBoxBrightness.Text);
                    // The value is clamped because TrackBar.Value throws outside Minimum..Maximum.
                    // Assigning Value does not raise Scroll, so its handler is called to redraw the
                    // preview and show the clamped value.
                    if (v < brightnessBar.Minimum)
                    {
                        brightnessBar.Value = brightnessBar.Minimum;
                    }
                    else if (v > brightnessBar.Maximum)
                    {
                        brightnessBar.Value = brightnessBar.Maximum;
                    }
                    else
                    {
                        brightnessBar.Value = v;
                    }
                    brightnessBar_Scroll(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same pattern as brightness, for contrast within -50..50; typing 80 sets the slider to 50
        /// and the box shows "50".
        /// </summary>
        private void txtBoxContrast_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                try
                {
                    int v = Int32.Parse(txtBoxContrast.Text);
                    if (v < contrastBar.Minimum)
                    {
                        contrastBar.Value = contrastBar.Minimum;
                    }
                    else if (v > contrastBar.Maximum)
                    {
                        contrastBar.Value = contrastBar.Maximum;
                    }
                    else
                    {
                        contrastBar.Value = v;
                    }
                    contrastBar_Scroll(sender, e);
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Same pattern for cold-warm within -50..50.
        /// </summary>
        private void txtBoxCW_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                try
                {
                    int v = Int32.Parse(txtBoxCW.Text);
                    if (v < cwBar.Minimum)
                    {
                        cwBar.Value = cwBar.Minimum;
                    }
                    else if (v > cwBar.Maximum)
                    {
                        cwBar.Value = cwBar.Maximum;
                    }
                    else
                    {
                        cwBar.Value = v;
                    }
                    cwBar_Scroll(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same pattern for saturation within 0..30; a negative entry becomes 0, which gives a
        /// grayscale preview.
        /// </summary>
        private void txtBoxSat_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                try
                {
                    int v = Int32.Parse(txtBoxSat.Text);
                    if (v < satBar.Minimum)
                    {
                        satBar.Value = satBar.Minimum;
                    }
                    else if (v > satBar.Maximum)
                    {
                        satBar.Value = satBar.Maximum;
                    }
                    else
                    {
                        satBar.Value = v;
                    }
                    satBar_Scroll(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same pattern for gamma within -50..100, which gives a gamma of 0.5..2.0.
        /// </summary>
        private void txtBoxGamma_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                try
                {
                    int v = Int32.Parse(txtBoxGamma.Text);
                    if (v < gammaBar.Minimum)
                    {
                        gammaBar.Value = gammaBar.Minimum;
                    }
                    else if (v > gammaBar.Maximum)
                    {
                        gammaBar.Value = gammaBar.Maximum;
                    }
                    else
                    {
                        gammaBar.Value = v;
                    }
                    gammaBar_Scroll(sender, e);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same pattern for alpha within 0..100; typing 150 sets 100, which is fully opaque in RGB
        /// mode.
        /// </summary>
        private void txtBoxAlpha_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('\r'))
            {
                try
                {
                    int v = Int32.Parse(txtBoxAlpha.Text);
                    if (v < alphaBar.Minimum)
                    {
                        alphaBar.Value = alphaBar.Minimum;
                    }
                    else if (v > alphaBar.Maximum)
                    {
                        alphaBar.Value = alphaBar.Maximum;
                    }
                    else
                    {
                        alphaBar.Value = v;
                    }
                    alphaBar_Scroll(sender, e);
                }
                catch
                {
                }
            }
        }

	}
}

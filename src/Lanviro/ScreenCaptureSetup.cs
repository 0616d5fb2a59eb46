/*
 * Lets the user edit the capture settings held in LanviroSetup.hotkeyConfigs and writes them to
 * disk as XML. On load, tab pages are added so there is one per config, and the shared controls
 * are filled from config 0. Switching tabs or pressing the reset button refills the controls from
 * the selected config; "Save Current Hotkey" copies them back into that config object. Nothing
 * reaches the file until Done, which writes every config, asks the main form to register hotkeys
 * again and closes the dialog.
 */
namespace Lanviro
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Dialog with one tab per entry in LanviroSetup.hotkeyConfigs. Tab index N always edits
	/// hotkeyConfigs[N]. One set of controls is shared by all tabs and refilled when the tab
	/// changes.
	/// </summary>
	public class ScreenCaptureSetup : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owner of this dialog; Done_Click calls RegistHotkeys on it once the configs have been
		/// written.
		/// </summary>
		private LanviroMain mainForm;
		private System.Windows.Forms.GroupBox hotkeygrp;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.CheckBox ctrlCheck;
		private System.Windows.Forms.CheckBox altCheck;
		private System.Windows.Forms.ComboBox htkey;
		private System.Windows.Forms.CheckBox cursorCheck;
		private System.Windows.Forms.Button Done;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.TextBox outputHeight;
		private System.Windows.Forms.TextBox outputWidth;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox positionY;
		private System.Windows.Forms.TextBox positionX;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox fixedHeight;
		private System.Windows.Forms.TextBox fixedWidth;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button Cancel;
		private System.Windows.Forms.Button Ok;
		private System.Windows.Forms.CheckBox newPanelCheck;
		private System.Windows.Forms.CheckBox ckbound;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox programTxt;
		private System.Windows.Forms.ComboBox ShapeCmb;
		private System.Windows.Forms.CheckBox ActiveWinChkBox;
		private System.Windows.Forms.CheckBox AutoScrollChkBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox outputgrp, fixedGrp, advGrp;

		private System.ComponentModel.Container components = null;

        public ScreenCaptureSetup(LanviroMain mf)
        {
            //
            // Required for Windows Forms Designer support
            //
            InitializeComponent();
            mainForm = mf;
            // Making the main form the Owner keeps this dialog above it and minimizes the two
            // together.
            this.Owner = mainForm;
        }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ScreenCaptureSetup));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.fixedGrp = new System.Windows.Forms.GroupBox();
            this.positionY = new System.Windows.Forms.TextBox();
            this.positionX = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.fixedHeight = new System.Windows.Forms.TextBox();
            this.fixedWidth = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.outputgrp = new System.Windows.Forms.GroupBox();
            this.newPanelCheck = new System.Windows.Forms.CheckBox();
            this.button1 = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.programTxt = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.outputHeight = new System.Windows.Forms.TextBox();
            this.outputWidth = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.ckbound = new System.Windows.Forms.CheckBox();
            this.hotkeygrp = new System.Windows.Forms.GroupBox();
            this.ctrlCheck = new System.Windows.Forms.CheckBox();
            this.altCheck = new System.Windows.Forms.CheckBox();
            this.htkey = new System.Windows.Forms.ComboBox();
            this.cursorCheck = new System.Windows.Forms.CheckBox();
            this.ShapeCmb = new System.Windows.Forms.ComboBox();
            this.advGrp = new System.Windows.Forms.GroupBox();
            this.ActiveWinChkBox = new System.Windows.Forms.CheckBox();
            this.AutoScrollChkBox = new System.Windows.Forms.CheckBox();
            this.Cancel = new System.Windows.Forms.Button();
            this.Ok = new System.Windows.Forms.Button();
            this.Done = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.fixedGrp.SuspendLayout();
            this.outputgrp.SuspendLayout();
            this.hotkeygrp.SuspendLayout();
            this.advGrp.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Location = new System.Drawing.Point(16, 8);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(576, 24);
            this.tabControl1.TabIndex = 12;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(568, 0);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Hot key 1";
            // 
            // fixedGrp
            // 
            this.fixedGrp.Controls.Add(this.positionY);
            this.fixedGrp.Controls.Add(this.positionX);
            this.fixedGrp.Controls.Add(this.label7);
            this.fixedGrp.Controls.Add(this.label8);
            this.fixedGrp.Controls.Add(this.fixedHeight);
            this.fixedGrp.Controls.Add(this.fixedWidth);
            this.fixedGrp.Controls.Add(this.label5);
            this.fixedGrp.Controls.Add(this.label6);
            this.fixedGrp.Location = new System.Drawing.Point(24, 208);
            this.fixedGrp.Name = "fixedGrp";
            this.fixedGrp.Size = new System.Drawing.Size(256, 120);
            this.fixedGrp.TabIndex = 21;
            this.fixedGrp.TabStop = false;
            this.fixedGrp.Text = "Capture fixed position and size ";
            // 
            // positionY
            // 
            this.positionY.Location = new System.Drawing.Point(131, 43);
            this.positionY.Name = "positionY";
            this.positionY.Size = new System.Drawing.Size(58, 20);
            this.positionY.TabIndex = 8;
            this.positionY.Text = "";
            // 
            // positionX
            // 
            this.positionX.Location = new System.Drawing.Point(33, 41);
            this.positionX.Name = "positionX";
            this.positionX.Size = new System.Drawing.Size(55, 20);
            this.positionX.TabIndex = 7;
            this.positionX.Text = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(11, 43);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 23);
            this.label7.TabIndex = 5;
            this.label7.Text = "X";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(101, 45);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 23);
            this.label8.TabIndex = 6;
            this.label8.Text = "Y";
            // 
            // fixedHeight
            // 
            this.fixedHeight.Location = new System.Drawing.Point(133, 71);
            this.fixedHeight.Name = "fixedHeight";
            this.fixedHeight.Size = new System.Drawing.Size(58, 20);
            this.fixedHeight.TabIndex = 4;
            this.fixedHeight.Text = "";
            // 
            // fixedWidth
            // 
            this.fixedWidth.Location = new System.Drawing.Point(35, 69);
            this.fixedWidth.Name = "fixedWidth";
            this.fixedWidth.Size = new System.Drawing.Size(55, 20);
            this.fixedWidth.TabIndex = 3;
            this.fixedWidth.Text = "";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(1, 74);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(45, 23);
            this.label5.TabIndex = 1;
            this.label5.Text = "Width";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(89, 73);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(40, 23);
            this.label6.TabIndex = 2;
            this.label6.Text = "Height";
            // 
            // outputgrp
            // 
            this.outputgrp.Controls.Add(this.newPanelCheck);
            this.outputgrp.Controls.Add(this.button1);
            this.outputgrp.Controls.Add(this.label4);
            this.outputgrp.Controls.Add(this.programTxt);
            this.outputgrp.Controls.Add(this.groupBox1);
            this.outputgrp.Controls.Add(this.outputHeight);
            this.outputgrp.Controls.Add(this.outputWidth);
            this.outputgrp.Controls.Add(this.label1);
            this.outputgrp.Controls.Add(this.label2);
            this.outputgrp.Controls.Add(this.ckbound);
            this.outputgrp.Location = new System.Drawing.Point(296, 40);
            this.outputgrp.Name = "outputgrp";
            this.outputgrp.Size = new System.Drawing.Size(360, 368);
            this.outputgrp.TabIndex = 19;
            this.outputgrp.TabStop = false;
            this.outputgrp.Text = "Image Output Setup";
            // 
            // newPanelCheck
            // 
            this.newPanelCheck.Location = new System.Drawing.Point(24, 216);
            this.newPanelCheck.Name = "newPanelCheck";
            this.newPanelCheck.Size = new System.Drawing.Size(272, 40);
            this.newPanelCheck.TabIndex = 6;
            this.newPanelCheck.Text = "capture into lanviro as a new image";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(264, 328);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(56, 24);
            this.button1.TabIndex = 5;
            this.button1.Text = "browse";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(24, 288);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(280, 32);
            this.label4.TabIndex = 4;
            this.label4.Text = "export as an image file to other program (must uncheck above box)";
            // 
            // programTxt
            // 
            this.programTxt.Location = new System.Drawing.Point(24, 328);
            this.programTxt.Name = "programTxt";
            this.programTxt.Size = new System.Drawing.Size(232, 20);
            this.programTxt.TabIndex = 3;
            this.programTxt.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(24, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(272, 24);
            this.groupBox1.TabIndex = 18;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Output Image Width and Height in pixel ";
            // 
            // outputHeight
            // 
            this.outputHeight.Location = new System.Drawing.Point(120, 104);
            this.outputHeight.Name = "outputHeight";
            this.outputHeight.Size = new System.Drawing.Size(97, 20);
            this.outputHeight.TabIndex = 4;
            this.outputHeight.Text = "";
            // 
            // outputWidth
            // 
            this.outputWidth.Location = new System.Drawing.Point(120, 64);
            this.outputWidth.Name = "outputWidth";
            this.outputWidth.Size = new System.Drawing.Size(97, 20);
            this.outputWidth.TabIndex = 3;
            this.outputWidth.Text = "";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(72, 72);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "Width";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(72, 104);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 16);
            this.label2.TabIndex = 2;
            this.label2.Text = "Height";
            // 
            // ckbound
            // 
            this.ckbound.Location = new System.Drawing.Point(80, 136);
            this.ckbound.Name = "ckbound";
            this.ckbound.Size = new System.Drawing.Size(176, 24);
            this.ckbound.TabIndex = 0;
            this.ckbound.Text = "Bound width with height";
            this.ckbound.Visible = false;
            // 
            // hotkeygrp
            // 
            this.hotkeygrp.Controls.Add(this.ctrlCheck);
            this.hotkeygrp.Controls.Add(this.altCheck);
            this.hotkeygrp.Controls.Add(this.htkey);
            this.hotkeygrp.Controls.Add(this.cursorCheck);
            this.hotkeygrp.Location = new System.Drawing.Point(16, 40);
            this.hotkeygrp.Name = "hotkeygrp";
            this.hotkeygrp.Size = new System.Drawing.Size(256, 80);
            this.hotkeygrp.TabIndex = 17;
            this.hotkeygrp.TabStop = false;
            this.hotkeygrp.Text = "Hot key setup";
            // 
            // ctrlCheck
            // 
            this.ctrlCheck.Location = new System.Drawing.Point(16, 24);
            this.ctrlCheck.Name = "ctrlCheck";
            this.ctrlCheck.Size = new System.Drawing.Size(56, 24);
            this.ctrlCheck.TabIndex = 1;
            this.ctrlCheck.Text = "Ctrl +";
            // 
            // altCheck
            // 
            this.altCheck.Location = new System.Drawing.Point(72, 24);
            this.altCheck.Name = "altCheck";
            this.altCheck.Size = new System.Drawing.Size(64, 24);
            this.altCheck.TabIndex = 2;
            this.altCheck.Text = "Alt +";
            // 
            // htkey
            // 
            this.htkey.Items.AddRange(new object[] {
                                                       "F1",
                                                       "F2",
                                                       "F3",
                                                       "F4",
                                                       "F5",
                                                       "F6",
                                                       "F7",
                                                       "F8",
                                                       "F9",
                                                       "F10",
                                                       "F11",
                                                       "F12",
                                                       "1",
                                                       "2",
                                                       "3",
                                                       "4",
                                                       "5",
                                                       "6",
                                                       "7",
                                                       "8",
                                                       "9",
                                                       "0",
                                                       "A",
                                                       "B",
                                                       "C",
                                                       "D",
                                                       "E",
                                                       "F",
                                                       "G",
                                                       "H",
                                                       "I",
                                                       "J",
                                                       "K",
                                                       "L",
                                                       "M",
                                                       "N",
                                                       "O",
                                                       "P",
                                                       "Q",
                                                       "R",
                                                       "S",
                                                       "T",
                                                       "U",
                                                       "V",
                                                       "W",
                                                       "X",
                                                       "Y",
                                                       "Z"});
            this.htkey.Location = new System.Drawing.Point(144, 24);
            this.htkey.Name = "htkey";
            this.htkey.Size = new System.Drawing.Size(48, 22);
            this.htkey.TabIndex = 3;
            // 
            // cursorCheck
            // 
            this.cursorCheck.Location = new System.Drawing.Point(16, 48);
            this.cursorCheck.Name = "cursorCheck";
            this.cursorCheck.TabIndex = 0;
            this.cursorCheck.Text = "Include cursor";
            // 
            // ShapeCmb
            // 
            this.ShapeCmb.Items.AddRange(new object[] {
                                                          "None",
                                                          "Rectangle",
                                                          "Square",
                                                          "Oval",
                                                          "Circle",
                                                          "Polygon"});
            this.ShapeCmb.Location = new System.Drawing.Point(64, 384);
            this.ShapeCmb.Name = "ShapeCmb";
            this.ShapeCmb.Size = new System.Drawing.Size(120, 22);
            this.ShapeCmb.TabIndex = 1;
            // 
            // advGrp
            // 
            this.advGrp.Controls.Add(this.ActiveWinChkBox);
            this.advGrp.Controls.Add(this.AutoScrollChkBox);
            this.advGrp.Location = new System.Drawing.Point(24, 128);
            this.advGrp.Name = "advGrp";
            this.advGrp.Size = new System.Drawing.Size(248, 72);
            this.advGrp.TabIndex = 24;
            this.advGrp.TabStop = false;
            this.advGrp.Text = "Advanced";
            // 
            // ActiveWinChkBox
            // 
            this.ActiveWinChkBox.Location = new System.Drawing.Point(8, 16);
            this.ActiveWinChkBox.Name = "ActiveWinChkBox";
            this.ActiveWinChkBox.Size = new System.Drawing.Size(104, 40);
            this.ActiveWinChkBox.TabIndex = 22;
            this.ActiveWinChkBox.Text = "capture only the active window";
            // 
            // AutoScrollChkBox
            // 
            this.AutoScrollChkBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.AutoScrollChkBox.Location = new System.Drawing.Point(112, 8);
            this.AutoScrollChkBox.Name = "AutoScrollChkBox";
            this.AutoScrollChkBox.Size = new System.Drawing.Size(120, 56);
            this.AutoScrollChkBox.TabIndex = 23;
            this.AutoScrollChkBox.Text = "auto scroll, to finish press Ctrl+q";
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Cancel.Location = new System.Drawing.Point(288, 448);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(136, 24);
            this.Cancel.TabIndex = 9;
            this.Cancel.Text = "Reset to Original Setup";
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // Ok
            // 
            this.Ok.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Ok.Location = new System.Drawing.Point(136, 448);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(136, 24);
            this.Ok.TabIndex = 8;
            this.Ok.Text = "Save Current Hotkey";
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // Done
            // 
            this.Done.Location = new System.Drawing.Point(512, 448);
            this.Done.Name = "Done";
            this.Done.Size = new System.Drawing.Size(64, 24);
            this.Done.TabIndex = 13;
            this.Done.Text = "Done";
            this.Done.Click += new System.EventHandler(this.Done_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label3.Location = new System.Drawing.Point(48, 344);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(192, 32);
            this.label3.TabIndex = 2;
            this.label3.Text = "select shape to capture, not valid for active window or fixed area capture";
            // 
            // ScreenCaptureSetup
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(680, 486);
            this.ControlBox = false;
            this.Controls.Add(this.Done);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.outputgrp);
            this.Controls.Add(this.advGrp);
            this.Controls.Add(this.fixedGrp);
            this.Controls.Add(this.ShapeCmb);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.hotkeygrp);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScreenCaptureSetup";
            this.Text = "ScreenCaptureSetup";
            this.Load += new System.EventHandler(this.ScreenCaptureSetup_Load);
            this.tabControl1.ResumeLayout(false);
            this.fixedGrp.ResumeLayout(false);
            this.outputgrp.ResumeLayout(false);
            this.hotkeygrp.ResumeLayout(false);
            this.advGrp.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void checkCursor_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
		

		/// <summary>
		/// Tabs are built and the controls filled before translation, so the added tab pages
		/// already exist as children when the recursive translation pass is called.
		/// </summary>
		private void ScreenCaptureSetup_Load(object sender, System.EventArgs e)
		{
			LoadHotkeyConfigXML();
			if(LanviroSetup.HasLanguagePack()){
				TranslateControlText();
			}
		}

		public void TranslateControlText(){			
			LanviroSetup.TranslateControlRecursive(this);
		}

		/// <summary>
		/// Copies one config into the shared controls. Numbers are written with ToString so that
		/// SavePage can read them back with int.Parse. htkey is an editable combo, so a key that is
		/// not in its list still shows as typed text.
		/// </summary>
		public void ChangePages(HotkeyConfig hkConfig)
		{
			ActiveWinChkBox.Checked = hkConfig.activeWindow;
			AutoScrollChkBox.Checked = hkConfig.autoScroll;

			ctrlCheck.Checked = hkConfig.CtrlKey;
			altCheck.Checked  = hkConfig.AltKey;
			htkey.Text = hkConfig.TheKey;
			cursorCheck.Checked = hkConfig.IncludeCursor;
			newPanelCheck.Checked = hkConfig.NewPanel;
			outputWidth.Text = hkConfig.OutputImgWidth.ToString();
			outputHeight.Text = hkConfig.OutputImgHeight.ToString();
			ckbound.Checked = hkConfig.Bound;
			positionX.Text = hkConfig.FixPosX.ToString();
			positionY.Text = hkConfig.FixPosY.ToString();
			fixedWidth.Text = hkConfig.FixWidth.ToString();
			fixedHeight.Text = hkConfig.FixHeight.ToString();
			// Shape names are converted through LanviroShapeTool in both directions, so the combo
			// text must match what StringToShape accepts.
			ShapeCmb.Text = LanviroShapeTool.ShapeToString(hkConfig.CaptureShape);
			programTxt.Text = hkConfig.Program;
		}
		/// <summary>
		/// Copies the controls into the given config in the order written. The int.Parse calls
		/// throw on empty, non-numeric or out-of-range text, and fields assigned before the throw
		/// keep their new values. For example, if outputHeight holds "abc", activeWindow through
		/// OutputImgWidth are already updated, while Bound, the fixed area, the shape and the
		/// program keep their old values.
		/// </summary>
		public void SavePage(HotkeyConfig hkConfig)
		{
			hkConfig.activeWindow = ActiveWinChkBox.Checked;
			hkConfig.autoScroll = AutoScrollChkBox.Checked;

			hkConfig.CtrlKey = ctrlCheck.Checked;
			hkConfig.AltKey  = altCheck.Checked;
			hkConfig.TheKey = htkey.Text;
			hkConfig.IncludeCursor =cursorCheck.Checked;
			hkConfig.NewPanel = newPanelCheck.Checked;
			hkConfig.OutputImgWidth = int.Parse(outputWidth.Text);
			hkConfig.OutputImgHeight = int.Parse(outputHeight.Text);
			hkConfig.Bound = ckbound.Checked;
			hkConfig.FixPosX = int.Parse(positionX.Text);
			hkConfig.FixPosY = int.Parse(positionY.Text);
			hkConfig.FixWidth = int.Parse(fixedWidth.Text);
			hkConfig.FixHeight = int.Parse(fixedHeight.Text);
			// The combo text must be a name StringToShape accepts, which ChangePages produces
			// through ShapeToString.
			hkConfig.CaptureShape = LanviroShapeTool.StringToShape(ShapeCmb.Text);
			hkConfig.Program = programTxt.Text;
			
		}

		/// <summary>
		/// The designer already created the first tab, so the loop starts at 2. With Count 3 it
		/// adds "hotkey 2" and "hotkey 3", and tab indices 0 to 2 line up with list indices 0 to 2.
		/// Indexing [0] needs at least one config, and calling this again would add duplicate tabs.
		/// </summary>
		public void LoadHotkeyConfigXML()
		{
			for(int i = 2 ; i <= LanviroSetup.hotkeyConfigs.Count ; i++){
				TabPage page = new TabPage("hotkey " + i);
				tabControl1.TabPages.Add(page);
			}
			ChangePages((HotkeyConfig)LanviroSetup.hotkeyConfigs[0]);
		}
		/// <summary>
		/// Builds a single hotkeys element with one hotkey child per config, in list order, so
		/// element order matches tab order. Each field becomes an attribute; booleans are written
		/// as the strings "true" and "false".
		/// </summary>
		public void OutputHotkeyConfigXML()
		{
			System.Xml.XmlDataDocument doc = new System.Xml.XmlDataDocument();
			System.Xml.XmlNode node = doc.CreateNode(System.Xml.XmlNodeType.Element, "hotkeys", null);
			doc.AppendChild(node);
			for(int i = 0 ; i < LanviroSetup.hotkeyConfigs.Count ; i++){
				HotkeyConfig hkConfig = (HotkeyConfig)LanviroSetup.hotkeyConfigs[i];
				System.Xml.XmlNode subnode = doc.CreateNode(System.Xml.XmlNodeType.Element, "hotkey", null);
				System.Xml.XmlAttribute ctrl = doc.CreateAttribute("ctrl");
				ctrl.Value = hkConfig.CtrlKey ? "true" : "false";
				subnode.Attributes.Append(ctrl);

				System.Xml.XmlAttribute alt = doc.CreateAttribute("alt");
				alt.Value = hkConfig.AltKey ? "true" : "false";
				subnode.Attributes.Append(alt);

				System.Xml.XmlAttribute cursor = doc.CreateAttribute("cursor");
				cursor.Value = hkConfig.IncludeCursor ? "true" : "false";
				subnode.Attributes.Append(cursor);

				System.Xml.XmlAttribute newPanel = doc.CreateAttribute("newPanel");
				newPanel.Value = hkConfig.NewPanel ? "true" : "false";
				subnode.Attributes.Append(newPanel);

				System.Xml.XmlAttribute key = doc.CreateAttribute("key");
				key.Value = hkConfig.TheKey;
				subnode.Attributes.Append(key);

				System.Xml.XmlAttribute outputImgWidth = doc.CreateAttribute("outputImgWidth");
				outputImgWidth.Value = hkConfig.OutputImgWidth.ToString();
				subnode.Attributes.Append(outputImgWidth);
				System.Xml.XmlAttribute outputImgHeight = doc.CreateAttribute("outputImgHeight");
				outputImgHeight.Value = hkConfig.OutputImgHeight.ToString();
				subnode.Attributes.Append(outputImgHeight);
				System.Xml.XmlAttribute bound = doc.CreateAttribute("bound");
				bound.Value = hkConfig.Bound ? "true" : "false";
				subnode.Attributes.Append(bound);
				System.Xml.XmlAttribute fixedPositionX = doc.CreateAttribute("fixedPositionX");
				fixedPositionX.Value = hkConfig.FixPosX.ToString();
				subnode.Attributes.Append(fixedPositionX);
				System.Xml.XmlAttribute fixedPositionY = doc.CreateAttribute("fixedPositionY");
				fixedPositionY.Value = hkConfig.FixPosY.ToString();
				subnode.Attributes.Append(fixedPositionY);
				System.Xml.XmlAttribute fixedWidth = doc.CreateAttribute("fixedWidth");
				fixedWidth.Value = hkConfig.FixWidth.ToString();
				subnode.Attributes.Append(fixedWidth);
				System.Xml.XmlAttribute fixedHeight = doc.CreateAttribute("fixedHeight");
				fixedHeight.Value = hkConfig.FixHeight.ToString();
				subnode.Attributes.Append(fixedHeight);
				System.Xml.XmlAttribute captureShape = doc.CreateAttribute("shape");					
				// The shape goes through the same ShapeToString conversion the combo uses, so the
				// file and the dialog share one set of shape names.
				captureShape.Value = LanviroShapeTool.ShapeToString(hkConfig.CaptureShape);
				subnode.Attributes.Append(captureShape);
				System.Xml.XmlAttribute program = doc.CreateAttribute("program");
				program.Value = hkConfig.Program;
				subnode.Attributes.Append(program);
				System.Xml.XmlAttribute activeWindow = doc.CreateAttribute("activeWindow");
				activeWindow.Value = hkConfig.activeWindow ? "true" : "false";
				subnode.Attributes.Append(activeWindow);

				System.Xml.XmlAttribute autoScroll = doc.CreateAttribute("autoScroll");
				autoScroll.Value = hkConfig.autoScroll ? "true" : "false";
				subnode.Attributes.Append(autoScroll);
				node.AppendChild(subnode);
			}
			doc.AppendChild(node);
			// Save overwrites the file. Nothing here catches an exception it raises, so it reaches
			// Done_Click before hotkeys are registered or the dialog closes.
			doc.Save(LanviroSetup.HotkeyConfigXMLFile);
		}

		/// <summary>
		/// Only refills the controls. Edits made on the previous tab without pressing Save Current
		/// Hotkey are dropped at this point.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ChangePages((HotkeyConfig)LanviroSetup.hotkeyConfigs[tabControl1.SelectedIndex]);
		}

		/// <summary>
		/// Any parse failure ends up here. The message is shown, but the partial update described
		/// on SavePage stays in the config.
		/// </summary>
		private void Ok_Click(object sender, System.EventArgs e)
		{
			try{
				SavePage((HotkeyConfig)LanviroSetup.hotkeyConfigs[tabControl1.SelectedIndex]);
			}catch(Exception){
				MessageBox.Show("Invalid values, please check the input values");
			}
		}

		/// <summary>
		/// Throws the unsaved edits away by reloading the controls from the stored config for the
		/// current tab.
		/// </summary>
		private void Cancel_Click(object sender, System.EventArgs e)
		{
			ChangePages((HotkeyConfig)LanviroSetup.hotkeyConfigs[tabControl1.SelectedIndex]);
		}

		/// <summary>
		/// Writes the list as it stands, so edits still only in the controls are not included.
		/// Registration comes after the write and before Close.
		/// </summary>
		private void Done_Click(object sender, System.EventArgs e)
		{
			OutputHotkeyConfigXML();
			mainForm.RegistHotkeys();
			this.Close();
		}

		/// <summary>
		/// Puts the chosen file path into programTxt only; it reaches the config when Save Current
		/// Hotkey is pressed. If the dialog is cancelled, the text stays unchanged.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog openDialog = new OpenFileDialog();
			openDialog.Filter = "All Files (*.*)|*.*";
			openDialog.Multiselect = false;
			if(openDialog.ShowDialog() == DialogResult.OK)
				programTxt.Text = openDialog.FileName;

			
		}
	}
}

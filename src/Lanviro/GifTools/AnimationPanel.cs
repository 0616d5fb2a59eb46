/*
 * Previews and exports the current document's layers as an animated GIF, one frame per layer of
 * lanviro.curPanel. loadLayers fills a thumbnail list from those layers, and selecting list items
 * lets the user edit each layer's animationDelay and Hide flag, which are written straight back to
 * the layers. writeToStream encodes the visible, non-mask layers through AnimatedGifEncoder. Play
 * encodes into memory, or reads the original file when loadOriginCheck is set, and shows the
 * result; save writes the same encoding to a chosen file. Closing only hides the window, so the
 * same instance and its settings persist.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Lanviro;
using System.IO;

namespace Lanviro.GifTools
{
	public class AnimationPanel : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.Label colorLabel;
		private System.Windows.Forms.CheckBox colorBgCheck;
		private System.Windows.Forms.CheckBox AdditiveModeCheck;
		private System.Windows.Forms.CheckBox repeatCheck;
		private System.Windows.Forms.PictureBox animationShowPanel;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Main window whose curPanel supplies the layers; most handlers dereference it, so it must
		/// be set through the second constructor.
		/// </summary>
		private LanviroMain lanviro;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// Last animation loaded by play and shown in animationShowPanel.
		/// </summary>
		private System.Drawing.Bitmap animatedImage;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ListView layerListView;
		private System.Windows.Forms.ImageList animationLayersImgList;
		private System.Windows.Forms.CheckBox hideCheckBox;
		private System.Windows.Forms.CheckBox uniformDelayCheckBox;
		private System.Windows.Forms.TextBox delayValueTextBox;
		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.PanelEx panelEx1;
		private DevComponents.DotNetBar.PanelEx panelEx2;
		private DevComponents.DotNetBar.PanelEx panelEx3;
		private DevComponents.DotNetBar.PanelEx panelEx4;
		private DevComponents.DotNetBar.PanelEx panelEx5;
        private DevComponents.DotNetBar.ButtonItem refreshBt;
        private DevComponents.DotNetBar.ButtonItem playBt;
        private DevComponents.DotNetBar.ButtonItem stopBt;
        private DevComponents.DotNetBar.ButtonItem saveBt;
		private CheckBox loadOriginCheck;

		public AnimationPanel()
		{
			InitializeComponent();
		}

		public AnimationPanel(LanviroMain lanviro)
		{
			InitializeComponent();

			this.lanviro = lanviro;
			// Making the main window the owner keeps this tool window above it and minimized with
			// it.
			this.Owner = lanviro;

		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AnimationPanel));
            this.colorLabel = new System.Windows.Forms.Label();
            this.colorBgCheck = new System.Windows.Forms.CheckBox();
            this.AdditiveModeCheck = new System.Windows.Forms.CheckBox();
            this.repeatCheck = new System.Windows.Forms.CheckBox();
            this.animationShowPanel = new System.Windows.Forms.PictureBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.uniformDelayCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.loadOriginCheck = new System.Windows.Forms.CheckBox();
            this.layerListView = new System.Windows.Forms.ListView();
            this.animationLayersImgList = new System.Windows.Forms.ImageList(this.components);
            this.hideCheckBox = new System.Windows.Forms.CheckBox();
            this.delayValueTextBox = new System.Windows.Forms.TextBox();
            this.bar1 = new DevComponents.DotNetBar.Bar();
            this.refreshBt = new DevComponents.DotNetBar.ButtonItem();
            this.playBt = new DevComponents.DotNetBar.ButtonItem();
            this.stopBt = new DevComponents.DotNetBar.ButtonItem();
            this.saveBt = new DevComponents.DotNetBar.ButtonItem();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx4 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx5 = new DevComponents.DotNetBar.PanelEx();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
            this.panelEx1.SuspendLayout();
            this.panelEx2.SuspendLayout();
            this.panelEx3.SuspendLayout();
            this.panelEx4.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorLabel
            // 
            this.colorLabel.BackColor = System.Drawing.Color.White;
            this.colorLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorLabel.Location = new System.Drawing.Point(24, 120);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(40, 32);
            this.colorLabel.TabIndex = 4;
            this.colorLabel.Click += new System.EventHandler(this.colorLabel_Click);
            // 
            // colorBgCheck
            // 
            this.colorBgCheck.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.colorBgCheck.Location = new System.Drawing.Point(8, 88);
            this.colorBgCheck.Name = "colorBgCheck";
            this.colorBgCheck.Size = new System.Drawing.Size(96, 24);
            this.colorBgCheck.TabIndex = 3;
            this.colorBgCheck.Text = "use color background";
            this.colorBgCheck.CheckedChanged += new System.EventHandler(this.colorBgCheck_CheckedChanged);
            // 
            // AdditiveModeCheck
            // 
            this.AdditiveModeCheck.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AdditiveModeCheck.Location = new System.Drawing.Point(8, 24);
            this.AdditiveModeCheck.Name = "AdditiveModeCheck";
            this.AdditiveModeCheck.Size = new System.Drawing.Size(96, 32);
            this.AdditiveModeCheck.TabIndex = 2;
            this.AdditiveModeCheck.Text = "additive mode ";
            this.AdditiveModeCheck.CheckedChanged += new System.EventHandler(this.AdditiveModeCheck_CheckedChanged);
            // 
            // repeatCheck
            // 
            this.repeatCheck.Checked = true;
            this.repeatCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.repeatCheck.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.repeatCheck.Location = new System.Drawing.Point(8, 56);
            this.repeatCheck.Name = "repeatCheck";
            this.repeatCheck.Size = new System.Drawing.Size(96, 32);
            this.repeatCheck.TabIndex = 10;
            this.repeatCheck.Text = "repeat";
            // 
            // animationShowPanel
            // 
            this.animationShowPanel.BackColor = System.Drawing.Color.Transparent;
            this.animationShowPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.animationShowPanel.Location = new System.Drawing.Point(16, 288);
            this.animationShowPanel.Name = "animationShowPanel";
            this.animationShowPanel.Size = new System.Drawing.Size(280, 264);
            this.animationShowPanel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.animationShowPanel.TabIndex = 11;
            this.animationShowPanel.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.colorBgCheck);
            this.groupBox1.Controls.Add(this.colorLabel);
            this.groupBox1.Controls.Add(this.AdditiveModeCheck);
            this.groupBox1.Controls.Add(this.repeatCheck);
            this.groupBox1.Controls.Add(this.uniformDelayCheckBox);
            this.groupBox1.Location = new System.Drawing.Point(0, 48);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(112, 216);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Gif setup";
            // 
            // uniformDelayCheckBox
            // 
            this.uniformDelayCheckBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uniformDelayCheckBox.Location = new System.Drawing.Point(8, 160);
            this.uniformDelayCheckBox.Name = "uniformDelayCheckBox";
            this.uniformDelayCheckBox.Size = new System.Drawing.Size(112, 56);
            this.uniformDelayCheckBox.TabIndex = 12;
            this.uniformDelayCheckBox.Text = "uniform delay as the first frame";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(56, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(136, 24);
            this.label1.TabIndex = 11;
            this.label1.Text = "delay (millisecond):";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // loadOriginCheck
            // 
            this.loadOriginCheck.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.loadOriginCheck.Location = new System.Drawing.Point(8, 8);
            this.loadOriginCheck.Name = "loadOriginCheck";
            this.loadOriginCheck.Size = new System.Drawing.Size(96, 32);
            this.loadOriginCheck.TabIndex = 15;
            this.loadOriginCheck.Text = "load from original gif file";
            this.loadOriginCheck.CheckedChanged += new System.EventHandler(this.loadOriginCheck_CheckedChanged);
            // 
            // layerListView
            // 
            this.layerListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerListView.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerListView.HideSelection = false;
            this.layerListView.Location = new System.Drawing.Point(0, 0);
            this.layerListView.Name = "layerListView";
            this.layerListView.Size = new System.Drawing.Size(444, 240);
            this.layerListView.TabIndex = 13;
            this.layerListView.SelectedIndexChanged += new System.EventHandler(this.layerListView_SelectedIndexChanged);
            // 
            // animationLayersImgList
            // 
            this.animationLayersImgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.animationLayersImgList.ImageSize = new System.Drawing.Size(80, 80);
            this.animationLayersImgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // hideCheckBox
            // 
            this.hideCheckBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hideCheckBox.Location = new System.Drawing.Point(8, 0);
            this.hideCheckBox.Name = "hideCheckBox";
            this.hideCheckBox.Size = new System.Drawing.Size(80, 32);
            this.hideCheckBox.TabIndex = 16;
            this.hideCheckBox.Text = "hide";
            this.hideCheckBox.CheckedChanged += new System.EventHandler(this.hideCheckBox_CheckedChanged);
            // 
            // delayValueTextBox
            // 
            this.delayValueTextBox.Location = new System.Drawing.Point(192, 6);
            this.delayValueTextBox.Name = "delayValueTextBox";
            this.delayValueTextBox.Size = new System.Drawing.Size(112, 20);
            this.delayValueTextBox.TabIndex = 17;
            this.delayValueTextBox.Text = "";
            this.delayValueTextBox.TextChanged += new System.EventHandler(this.delayValueTextBox_TextChanged);
            // 
            // bar1
            // 
            this.bar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.bar1.DockOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Right;
            this.bar1.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.refreshBt,
            this.playBt,
            this.stopBt,
            this.saveBt});
            this.bar1.Location = new System.Drawing.Point(444, 0);
            this.bar1.Name = "bar1";
            this.bar1.Size = new System.Drawing.Size(28, 240);
            this.bar1.Stretch = true;
            this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.bar1.TabIndex = 18;
            this.bar1.TabStop = false;
            this.bar1.Text = "bar1";
            // 
            // refreshBt
            // 
            this.refreshBt.Image = ((System.Drawing.Image)(resources.GetObject("refreshBt.Image")));
            this.refreshBt.ImagePaddingHorizontal = 8;
            this.refreshBt.Name = "refreshBt";
            this.refreshBt.Text = "buttonItem1";
            this.refreshBt.Tooltip = "Refresh the animation frame list";
            this.refreshBt.Click += new System.EventHandler(this.RefreshBt_Click);
            // 
            // playBt
            // 
            this.playBt.Image = ((System.Drawing.Image)(resources.GetObject("playBt.Image")));
            this.playBt.ImagePaddingHorizontal = 8;
            this.playBt.Name = "playBt";
            this.playBt.Text = "play";
            this.playBt.Tooltip = "Play animation";
            this.playBt.Click += new System.EventHandler(this.playBt_Click);
            // 
            // stopBt
            // 
            this.stopBt.Image = ((System.Drawing.Image)(resources.GetObject("stopBt.Image")));
            this.stopBt.ImagePaddingHorizontal = 8;
            this.stopBt.Name = "stopBt";
            this.stopBt.Text = "stop";
            this.stopBt.Tooltip = "Stop animation";
            this.stopBt.Click += new System.EventHandler(this.stopBt_Click);
            // 
            // saveBt
            // 
            this.saveBt.Image = ((System.Drawing.Image)(resources.GetObject("saveBt.Image")));
            this.saveBt.ImagePaddingHorizontal = 8;
            this.saveBt.Name = "saveBt";
            this.saveBt.Text = "save";
            this.saveBt.Tooltip = "Save animation";
            this.saveBt.Click += new System.EventHandler(this.saveBt_Click);
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.panelEx2);
            this.panelEx1.Controls.Add(this.panelEx4);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(592, 272);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 19;
            this.panelEx1.Text = "panelEx1";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.Controls.Add(this.layerListView);
            this.panelEx2.Controls.Add(this.bar1);
            this.panelEx2.Controls.Add(this.panelEx3);
            this.panelEx2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx2.Location = new System.Drawing.Point(120, 0);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(472, 272);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 15;
            // 
            // panelEx3
            // 
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.Controls.Add(this.delayValueTextBox);
            this.panelEx3.Controls.Add(this.label1);
            this.panelEx3.Controls.Add(this.hideCheckBox);
            this.panelEx3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelEx3.Location = new System.Drawing.Point(0, 240);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(472, 32);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 0;
            // 
            // panelEx4
            // 
            this.panelEx4.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx4.Controls.Add(this.loadOriginCheck);
            this.panelEx4.Controls.Add(this.groupBox1);
            this.panelEx4.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelEx4.Location = new System.Drawing.Point(0, 0);
            this.panelEx4.Name = "panelEx4";
            this.panelEx4.Size = new System.Drawing.Size(120, 272);
            this.panelEx4.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx4.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx4.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx4.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx4.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx4.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx4.Style.GradientAngle = 90;
            this.panelEx4.TabIndex = 16;
            // 
            // panelEx5
            // 
            this.panelEx5.AutoScroll = true;
            this.panelEx5.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx5.Location = new System.Drawing.Point(0, 272);
            this.panelEx5.Name = "panelEx5";
            this.panelEx5.Size = new System.Drawing.Size(592, 334);
            this.panelEx5.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx5.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx5.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx5.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx5.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx5.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx5.Style.GradientAngle = 90;
            this.panelEx5.TabIndex = 20;
            // 
            // AnimationPanel
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(592, 606);
            this.Controls.Add(this.animationShowPanel);
            this.Controls.Add(this.panelEx5);
            this.Controls.Add(this.panelEx1);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = System.Windows.Forms.ImeMode.Hangul;
            this.Name = "AnimationPanel";
            this.ShowInTaskbar = false;
            this.Text = "AnimationPanel";
            this.Load += new System.EventHandler(this.AnimationPanel_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.AnimationPanel_Closing);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
            this.panelEx1.ResumeLayout(false);
            this.panelEx2.ResumeLayout(false);
            this.panelEx3.ResumeLayout(false);
            this.panelEx4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void colorBgCheck_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		private void colorLabel_Click(object sender, System.EventArgs e)
		{
			ColorDialog colorDlg=new ColorDialog();
			colorDlg.Color=this.colorLabel.BackColor;
			if(colorDlg.ShowDialog()==DialogResult.OK)
			{
				this.colorLabel.BackColor=colorDlg.Color;
			}
		}

		private void playBt_Click(object sender, System.EventArgs e)
		{
			// Nothing happens without a current panel, because both load paths read curPanel.
			if (lanviro.curPanel != null)
			{
				loadAnimationImage();
				animationShowPanel.Image=this.animatedImage;
				animationShowPanel.Refresh();
			}
		}
		private void stopBt_Click(object sender, EventArgs e)
		{
			animationShowPanel.Image=getFirstClip();
			animationShowPanel.Refresh();
			
		}
		/// <summary>
		/// Walks the layers in order and returns the image of the first layer that is not hidden,
		/// using i as its layer index; mask layers are not skipped here. It returns null when there
		/// is no current panel or every layer is hidden, and stop then clears the preview.
		/// </summary>
		private Bitmap getFirstClip()
		{
			if (lanviro.curPanel != null)
			{
				IEnumerator e=lanviro.curPanel.Layers.GetEnumerator();
				int i=0;
				while(e.MoveNext())
				{
					if(!((Layer)e.Current).layerProp.Hide)
					{
						Bitmap result;
						if(this.AdditiveModeCheck.Checked)
						{
							result=this.lanviro.curPanel.getUnZoomedImageOverlay(i);
						}
						else
						{
							result=this.lanviro.curPanel.getUnZoomedImageSingle(i);
						}
						return result;
					}
					i++;
				}
			}
			return null;
		}
		private void loadGifFromCurPanel()
		{
			MemoryStream ms=new MemoryStream();
			writeToStream(ms);
			// Writing advances the stream's position, so it is rewound before Bitmap reads the
			// encoded GIF from the start.
			ms.Position=0;
			// The MemoryStream is left open, because a GDI+ Bitmap built from a stream needs that
			// stream for as long as the bitmap lives.
			animatedImage=new Bitmap(ms);
		}
		private	void loadAnimationImage()
		{
			if(this.loadOriginCheck.Checked)
			{
				if(this.lanviro.curPanel.photoFile!=null&&File.Exists(this.lanviro.curPanel.photoFile))
				{
					// The whole file is read into memory, so the bitmap holds no handle on the
					// file itself.
					animatedImage=new Bitmap(new MemoryStream(File.ReadAllBytes(this.lanviro.curPanel.photoFile)));
				}
				else
				{
					MessageBox.Show("No original gif file for current editing image!");
				}
			}
			else
			{
				loadGifFromCurPanel();
			}
		}

		private void loadOriginCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// The original file is shown as stored, so the encoding settings and saving are
			// disabled while it is chosen.
			if(loadOriginCheck.Checked)
			{
				this.groupBox1.Enabled=false;
				this.saveBt.Enabled=false;
			}
			else
			{
				this.groupBox1.Enabled=true;
				this.saveBt.Enabled=true;
			}
		}

		private void saveBt_Click(object sender, System.EventArgs e)
		{
			if(this.lanviro.curPanel!=null)
			{
				string filterDesc="gif";
				string filterValue="Graphics Interchange Format (*.gif)|*.gif";
				ArrayList exts=new ArrayList();
				exts.Add("gif");
				ImageSaveFileDialog fileDialog=new ImageSaveFileDialog(filterDesc,filterValue,exts);
				fileDialog.InitialDirectory=LanviroSetup.LastSaveDir;
				if(fileDialog.ShowDialog()==DialogResult.OK)
				{
					//check the directory and save it to *.LanviroSetup.LastSaveDir*
					LanviroSetup.LastSaveDir=Directory.GetParent( fileDialog.FileName).FullName;
					// If the fourth character from the end is not a dot, the dialog's extension is
					// appended, e.g. "anim" becomes "anim.gif".
					if(!(fileDialog.FileName[fileDialog.FileName.Length-4].Equals('.')))
					{
						fileDialog.FileName=fileDialog.FileName+"."+fileDialog.Ext;
					}
					using(FileStream fs=new FileStream(fileDialog.FileName,FileMode.Create))
					{
						this.writeToStream(fs);
					}
				}
			}
		}

		private void delaybar_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			playBt_Click(null,null);
		}

		private void AnimationPanel_Load(object sender, System.EventArgs e)
		{
			if(this.lanviro.curPanel!=null)
			{
				this.stopBt_Click(null,null);
				loadLayers();
			}
			LanviroSetup.TranslateControlRecursive(this);
		}

		public void loadLayers()
		{
			this.animationLayersImgList.Images.Clear();
			this.layerListView.Items.Clear();
			if(this.lanviro.curPanel==null)
			{
				return;
			}
			Bitmap[] bitmaps=new Bitmap[1];
			if(AdditiveModeCheck.Checked)
			{
				bitmaps=this.lanviro.curPanel.getUnzoomedImageOverlayAll();
			}
			for(int i=0;i<this.lanviro.curPanel.Layers.Count;i++)
			{
				Bitmap bitmap=null;
				if(!AdditiveModeCheck.Checked)
				{
					bitmap=this.lanviro.curPanel.getUnZoomedImageSingle(i);
				}
				else
				{
					bitmap=bitmaps[i];
				}

				// Non-square images are centred on a square canvas so thumbnails keep their aspect
				// ratio; e.g. 100x60 goes onto 100x100 at y offset (100-60)/2 = 20.
				if(bitmap.Width!=bitmap.Height)
				{
					if(bitmap.Width>bitmap.Height)
					{
						Bitmap sbmp=new Bitmap(bitmap.Width,bitmap.Width);
						Graphics g=Graphics.FromImage(sbmp);
						g.DrawImage(bitmap,new Point(0,(bitmap.Width-bitmap.Height)/2));
						g.Dispose();
						bitmap.Dispose();
						bitmap=sbmp;
					}
					else if(bitmap.Width<bitmap.Height)
					{
						Bitmap sbmp=new Bitmap(bitmap.Height,bitmap.Height);
						Graphics g=Graphics.FromImage(sbmp);
						g.DrawImage(bitmap,new Point((bitmap.Height-bitmap.Width)/2,0));
						g.Dispose();
						bitmap.Dispose();
						bitmap=sbmp;
					}
				}
				
				// Image index i, list item i and layer i stay aligned, which the selection
				// handlers rely on when they index Layers with SelectedIndices.
				this.animationLayersImgList.Images.Add(bitmap); 
				this.layerListView.Items.Add(new ListViewItem("frame "+(i+1),i));
			}
			this.layerListView.LargeImageList=this.animationLayersImgList;
			this.layerListView.Refresh();
			
		}

		private void writeToStream(Stream fs)
		{
			// Gray is the transparent key unless LanviroSetup.TranspColor is set.
			Color defaultTranspColor=Color.Gray;
			if((!LanviroSetup.TranspColor.Equals(Color.Empty)))
			{
				defaultTranspColor=LanviroSetup.TranspColor;
			}
			AnimatedGifEncoder  age = new AnimatedGifEncoder();
			age.Start(fs);
			age.Additive=this.AdditiveModeCheck.Checked;
			Color bgColor=this.colorLabel.BackColor;

			Bitmap[] clips=new Bitmap[1];
			if(this.AdditiveModeCheck.Checked)
			{
				clips=this.lanviro.curPanel.getUnzoomedImageOverlayAll();
			}
			else
			{
				clips=this.lanviro.curPanel.getUnzoomedImageSingleAll();
			}
			Bitmap preBitmap=null; 
			bool globalTransp=false;
			// The repeat checkbox chooses between 0 and -1 for the encoder's repeat setting.
			if(repeatCheck.Checked)
			{
				age.SetRepeat(0);
			}
			else
			{
				age.SetRepeat(-1);
			}
			//first frame
			int delay=((Layer)this.lanviro.curPanel.Layers[0]).animationDelay;
			age.SetDelay(delay);
			for(int i=0;i<this.lanviro.curPanel.Layers.Count;i++)
			{
				if(((Layer)this.lanviro.curPanel.Layers[i]).layerProp.Hide)
				{
					continue;
				}
				if(((Layer)this.lanviro.curPanel.Layers[i]).layerProp.Type==LayerType.Mask)
				{
					continue;
				}
				// With uniform delay on, only the first written frame sets the delay, and every
				// later frame keeps it; e.g. delays 100, 50, 200 all play at 100.
				if(!uniformDelayCheckBox.Checked||preBitmap==null)
				{
					age.SetDelay(((Layer)this.lanviro.curPanel.Layers[i]).animationDelay);
				}
				Bitmap curBitmap=clips[i];
				Rectangle rect;
				// After the first written frame, in additive mode or without global transparency,
				// only the current layer's transformed bounds, clipped to the background size, are
				// compared with the previous frame.
				if((age.Additive&&preBitmap!=null) || (globalTransp==false && preBitmap!=null))
				{
					LayerImageWrapper wrapper=this.lanviro.curPanel.GetLayer(i).GetTransformedImg();
					rect=new Rectangle(wrapper.loc,wrapper.bmp.Size);
					rect.Intersect(new Rectangle(new Point(0,0),this.lanviro.curPanel.getBgImageSize()));
					wrapper.bmp.Dispose();
				}
				else
				{
					rect=new Rectangle(0,0,curBitmap.Width,curBitmap.Height);
				}
				LayerImageWrapper curWrapper;
				if((age.Additive&&preBitmap!=null)||(globalTransp==false && preBitmap!=null))
				{
					// Both frames are cut to that region and ReduceDuplicate returns the changed
					// part with a location relative to the region. The region's origin is added
					// back; e.g. region at (30,40) and wrapper at (5,2) give (35,42).
					Bitmap pBitmap=preBitmap.Clone(rect,PixelFormat.Format32bppArgb);
					Bitmap cBitmap=curBitmap.Clone(rect,PixelFormat.Format32bppArgb);
					curWrapper=ImageUtil.ReduceDuplicate(pBitmap,cBitmap);
					pBitmap.Dispose();
					cBitmap.Dispose();
					curWrapper.loc.X=rect.Location.X+curWrapper.loc.X;
					curWrapper.loc.Y=rect.Location.Y+curWrapper.loc.Y;
				}
				else
				{
					// The first frame, or any frame once global transparency is on, is written
					// whole at (0,0).
					curWrapper=new LayerImageWrapper(curBitmap,rect.Location,false);
				}
				bool withTransp=false;
				ArrayList transpArr=null;
				// Frames with transparent pixels are drawn over a solid background, so those
				// pixels come out as that colour rather than as alpha.
				Bitmap transparImg=new Bitmap(curWrapper.bmp.Width,curWrapper.bmp.Height,PixelFormat.Format32bppArgb);
				Graphics g=Graphics.FromImage(transparImg);
				if (ImageUtil.containsTransparentColor(curWrapper.bmp,out transpArr))
				{
					withTransp=true;
					// Global transparency can only be switched on by the first written frame in
					// non-additive mode; once it is on, later frames are written whole, not diffed against their
					// predecessor.
					if(age.Additive==false && preBitmap==null && globalTransp==false)
					{
						globalTransp=true;
						age.GlobalTransp=true;
					}
					// The user's colour is used when colour background is checked, otherwise the
					// transparent key colour.
					if(colorBgCheck.Checked)
					{
						g.Clear(bgColor);
					}
					else
					{
						g.Clear(defaultTranspColor);
					}
				}
				g.DrawImage(curWrapper.bmp,0,0);
				g.Dispose();

				if(withTransp)
				{
					// The key colour is declared transparent even when the user colour filled the
					// background.
					age.SetTransparent(defaultTranspColor);
				}
				age.AddFrame(transparImg,transpArr,curWrapper.loc);
				if(transpArr!=null)
				{
					transpArr.Clear();
					transpArr=null;
				}
				transparImg.Dispose();
				// Only a bitmap produced by ReduceDuplicate is disposed here; curBitmap belongs to
				// clips and is disposed after encoding.
				if(curWrapper.bmp!=curBitmap)
				{
					curWrapper.bmp.Dispose();
				}
				// Hidden and mask layers leave the loop before this line, so the base for the next
				// diff is always the last frame actually written.
				preBitmap=clips[i];
			}
			age.Finish();
			// clips are disposed only after Finish, because preBitmap and curBitmap point into
			// them throughout the loop.
			foreach(Bitmap clip in clips)
			{
				clip.Dispose();
			}
		}

		/// <summary>
		/// Closing is cancelled and the window is hidden instead, so it can be shown again with its
		/// state, and the main window is brought back.
		/// </summary>
		private void AnimationPanel_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.Visible=false;
			e.Cancel=true;
			lanviro.Show();
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
		
		}

		private void RefreshBt_Click(object sender, EventArgs e)
		{
			loadLayers();
		}

		private void layerListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Setting the text box and checkbox fires their change handlers whenever the value
			// differs, which copies the first selected layer's delay and hide flag to every
			// selected layer.
			if(layerListView.SelectedIndices.Count>=1&&this.lanviro.curPanel!=null)
			{
				int index=layerListView.SelectedIndices[0];

				Layer layer=(Layer)this.lanviro.curPanel.Layers[index];
				this.delayValueTextBox.Text=""+layer.animationDelay;
				this.hideCheckBox.Checked=layer.layerProp.Hide;
			}
		}

		private void hideCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The checkbox state is applied to all selected layers, not only the first one.
			if(layerListView.SelectedIndices.Count>=1&&this.lanviro.curPanel!=null)
			{
				for(int i=0;i<layerListView.SelectedIndices.Count;i++)
				{
					Layer tLayer=(Layer)this.lanviro.curPanel.Layers[layerListView.SelectedIndices[i]];
					tLayer.layerProp.Hide=this.hideCheckBox.Checked;
				}
			}
		}

		private void AdditiveModeCheck_CheckedChanged(object sender, System.EventArgs e)
		{
			// Additive mode changes the frame images, so the thumbnails are rebuilt.
			this.RefreshBt_Click(null,null);
		}

		private void delayValueTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Empty or non-numeric text is ignored; a valid number with no selection only shows a
			// message.
			if(this.delayValueTextBox.Text.Length>0)
			{
				int delay;
				if(!Int32.TryParse(this.delayValueTextBox.Text,out delay))
				{
					return;
				}
				if(layerListView.SelectedIndices.Count>=1&&this.lanviro.curPanel!=null)
				{
					for(int i=0;i<layerListView.SelectedIndices.Count;i++)
					{
						//Update animationDelay in layer, the most important part
						Layer tLayer=(Layer)this.lanviro.curPanel.Layers[layerListView.SelectedIndices[i]];
						tLayer.animationDelay=delay;
					}
				}
				else
				{
					MessageBox.Show("Please select a frame first!");
				}
			}
		}
		

	}
}

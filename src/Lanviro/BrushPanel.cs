/*
 * A floating tool window lists grayscale brush shapes loaded from the brush folder and builds a
 * tinted preview of the chosen one. Picking a shape, moving the size, blur or opacity bars, or
 * toggling colour mixing all lead to RefreshPreviewImage. That method rebuilds the preview from
 * the large image at the selected index. The list items and both image lists are filled together,
 * so an item's position is also its image index. Closing only hides the window, so the same
 * instance keeps its settings.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Lanviro
{
	public class BrushPanel : System.Windows.Forms.Form
	{
        public LanviroMain lanviro = null;
        private System.Windows.Forms.TrackBar opacityBar;
        /// <summary>
        /// Runs from 3 to 200 and gives the side length of the square preview; selecting a shape
        /// resets it to that shape's image width.
        /// </summary>
        private System.Windows.Forms.TrackBar sizeBar;
        private System.Windows.Forms.TrackBar blurBar;
        private System.Windows.Forms.ComboBox brushModeCB;
        public System.Windows.Forms.PictureBox shapeBrushPreviewBox;
        private System.Windows.Forms.ImageList il;
        private System.Windows.Forms.ListView shapeBrushList;
        private System.Windows.Forms.Label modeLB;
        private System.Windows.Forms.Label blurLB;
        private System.Windows.Forms.Label opacityLB;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Runs from 1 to 20 and starts at 20; getSpeed reports it reversed.
        /// </summary>
        public System.Windows.Forms.TrackBar speedBar;
        private System.Windows.Forms.Label speedLB;
        private System.Windows.Forms.Button refreshBt;
        private System.Windows.Forms.CheckBox mixColorCheck;
        private System.Windows.Forms.ImageList largeIL;
        public System.Windows.Forms.CheckBox randomRotateCheck;
        public System.Windows.Forms.CheckBox randomFlipCheck;
        public System.Windows.Forms.CheckBox randomSizeCheck;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
        public int curIdx = 0;

		public BrushPanel()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

        public BrushPanel(LanviroMain ptb)
            : this()
        {
            lanviro = ptb;
            // The chained this() must run first, because loadListView fills the image lists and
            // list view that InitializeComponent creates.
            loadListView();
        }

        public void loadListView()
        {
            System.IO.DirectoryInfo dir = new System.IO.DirectoryInfo(LanviroSetup.BrushDir);
            System.IO.FileInfo[] files = dir.GetFiles("*.jpg");

            // Each file's grayscale bitmap goes into both image lists and becomes item j with
            // image index j, which keeps items and images aligned by position; an empty folder
            // leaves the list empty.
            for (int j = 0; j < files.Length; j++)
            {
                Bitmap bmp = ImageUtil.getBitmapFromFile(files[j].FullName);
                bmp = ImageUtil.ConvertToGrayscale(bmp);
                largeIL.Images.Add(bmp);
                il.Images.Add(bmp);
                shapeBrushList.Items.Add(new ListViewItem(""+j, j));
            }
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BrushPanel));
			this.opacityBar = new System.Windows.Forms.TrackBar();
			this.sizeBar = new System.Windows.Forms.TrackBar();
			this.blurBar = new System.Windows.Forms.TrackBar();
			this.brushModeCB = new System.Windows.Forms.ComboBox();
			this.shapeBrushPreviewBox = new System.Windows.Forms.PictureBox();
			this.il = new System.Windows.Forms.ImageList(this.components);
			this.shapeBrushList = new System.Windows.Forms.ListView();
			this.modeLB = new System.Windows.Forms.Label();
			this.blurLB = new System.Windows.Forms.Label();
			this.opacityLB = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.speedBar = new System.Windows.Forms.TrackBar();
			this.speedLB = new System.Windows.Forms.Label();
			this.refreshBt = new System.Windows.Forms.Button();
			this.mixColorCheck = new System.Windows.Forms.CheckBox();
			this.largeIL = new System.Windows.Forms.ImageList(this.components);
			this.randomRotateCheck = new System.Windows.Forms.CheckBox();
			this.randomFlipCheck = new System.Windows.Forms.CheckBox();
			this.randomSizeCheck = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.opacityBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sizeBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.blurBar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.speedBar)).BeginInit();
			this.SuspendLayout();
			// 
			// opacityBar
			// 
			this.opacityBar.AccessibleDescription = resources.GetString("opacityBar.AccessibleDescription");
			this.opacityBar.AccessibleName = resources.GetString("opacityBar.AccessibleName");
			this.opacityBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("opacityBar.Anchor")));
			this.opacityBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("opacityBar.BackgroundImage")));
			this.opacityBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("opacityBar.Dock")));
			this.opacityBar.Enabled = ((bool)(resources.GetObject("opacityBar.Enabled")));
			this.opacityBar.Font = ((System.Drawing.Font)(resources.GetObject("opacityBar.Font")));
			this.opacityBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("opacityBar.ImeMode")));
			this.opacityBar.Location = ((System.Drawing.Point)(resources.GetObject("opacityBar.Location")));
			this.opacityBar.Maximum = 255;
			this.opacityBar.Name = "opacityBar";
			this.opacityBar.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("opacityBar.Orientation")));
			this.opacityBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("opacityBar.RightToLeft")));
			this.opacityBar.Size = ((System.Drawing.Size)(resources.GetObject("opacityBar.Size")));
			this.opacityBar.TabIndex = ((int)(resources.GetObject("opacityBar.TabIndex")));
			this.opacityBar.TabStop = false;
			this.opacityBar.Text = resources.GetString("opacityBar.Text");
			this.opacityBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.opacityBar.Value = 255;
			this.opacityBar.Visible = ((bool)(resources.GetObject("opacityBar.Visible")));
			this.opacityBar.Scroll += new System.EventHandler(this.opacityBar_Scroll);
			// 
			// sizeBar
			// 
			this.sizeBar.AccessibleDescription = resources.GetString("sizeBar.AccessibleDescription");
			this.sizeBar.AccessibleName = resources.GetString("sizeBar.AccessibleName");
			this.sizeBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("sizeBar.Anchor")));
			this.sizeBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("sizeBar.BackgroundImage")));
			this.sizeBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("sizeBar.Dock")));
			this.sizeBar.Enabled = ((bool)(resources.GetObject("sizeBar.Enabled")));
			this.sizeBar.Font = ((System.Drawing.Font)(resources.GetObject("sizeBar.Font")));
			this.sizeBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("sizeBar.ImeMode")));
			this.sizeBar.Location = ((System.Drawing.Point)(resources.GetObject("sizeBar.Location")));
			this.sizeBar.Maximum = 200;
			this.sizeBar.Minimum = 3;
			this.sizeBar.Name = "sizeBar";
			this.sizeBar.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("sizeBar.Orientation")));
			this.sizeBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("sizeBar.RightToLeft")));
			this.sizeBar.Size = ((System.Drawing.Size)(resources.GetObject("sizeBar.Size")));
			this.sizeBar.TabIndex = ((int)(resources.GetObject("sizeBar.TabIndex")));
			this.sizeBar.TabStop = false;
			this.sizeBar.Text = resources.GetString("sizeBar.Text");
			this.sizeBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.sizeBar.Value = 3;
			this.sizeBar.Visible = ((bool)(resources.GetObject("sizeBar.Visible")));
			this.sizeBar.Scroll += new System.EventHandler(this.sizeBar_Scroll);
			// 
			// blurBar
			// 
			this.blurBar.AccessibleDescription = resources.GetString("blurBar.AccessibleDescription");
			this.blurBar.AccessibleName = resources.GetString("blurBar.AccessibleName");
			this.blurBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("blurBar.Anchor")));
			this.blurBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("blurBar.BackgroundImage")));
			this.blurBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("blurBar.Dock")));
			this.blurBar.Enabled = ((bool)(resources.GetObject("blurBar.Enabled")));
			this.blurBar.Font = ((System.Drawing.Font)(resources.GetObject("blurBar.Font")));
			this.blurBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("blurBar.ImeMode")));
			this.blurBar.Location = ((System.Drawing.Point)(resources.GetObject("blurBar.Location")));
			this.blurBar.Maximum = 20;
			this.blurBar.Name = "blurBar";
			this.blurBar.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("blurBar.Orientation")));
			this.blurBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("blurBar.RightToLeft")));
			this.blurBar.Size = ((System.Drawing.Size)(resources.GetObject("blurBar.Size")));
			this.blurBar.TabIndex = ((int)(resources.GetObject("blurBar.TabIndex")));
			this.blurBar.TabStop = false;
			this.blurBar.Text = resources.GetString("blurBar.Text");
			this.blurBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.blurBar.Visible = ((bool)(resources.GetObject("blurBar.Visible")));
			this.blurBar.Scroll += new System.EventHandler(this.blurBar_Scroll);
			// 
			// brushModeCB
			// 
			this.brushModeCB.AccessibleDescription = resources.GetString("brushModeCB.AccessibleDescription");
			this.brushModeCB.AccessibleName = resources.GetString("brushModeCB.AccessibleName");
			this.brushModeCB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("brushModeCB.Anchor")));
			this.brushModeCB.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("brushModeCB.BackgroundImage")));
			this.brushModeCB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("brushModeCB.Dock")));
			this.brushModeCB.Enabled = ((bool)(resources.GetObject("brushModeCB.Enabled")));
			this.brushModeCB.Font = ((System.Drawing.Font)(resources.GetObject("brushModeCB.Font")));
			this.brushModeCB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("brushModeCB.ImeMode")));
			this.brushModeCB.IntegralHeight = ((bool)(resources.GetObject("brushModeCB.IntegralHeight")));
			this.brushModeCB.ItemHeight = ((int)(resources.GetObject("brushModeCB.ItemHeight")));
			this.brushModeCB.Items.AddRange(new object[] {
															 resources.GetString("brushModeCB.Items")});
			this.brushModeCB.Location = ((System.Drawing.Point)(resources.GetObject("brushModeCB.Location")));
			this.brushModeCB.MaxDropDownItems = ((int)(resources.GetObject("brushModeCB.MaxDropDownItems")));
			this.brushModeCB.MaxLength = ((int)(resources.GetObject("brushModeCB.MaxLength")));
			this.brushModeCB.Name = "brushModeCB";
			this.brushModeCB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("brushModeCB.RightToLeft")));
			this.brushModeCB.Size = ((System.Drawing.Size)(resources.GetObject("brushModeCB.Size")));
			this.brushModeCB.TabIndex = ((int)(resources.GetObject("brushModeCB.TabIndex")));
			this.brushModeCB.Text = resources.GetString("brushModeCB.Text");
			this.brushModeCB.Visible = ((bool)(resources.GetObject("brushModeCB.Visible")));
			// 
			// shapeBrushPreviewBox
			// 
			this.shapeBrushPreviewBox.AccessibleDescription = resources.GetString("shapeBrushPreviewBox.AccessibleDescription");
			this.shapeBrushPreviewBox.AccessibleName = resources.GetString("shapeBrushPreviewBox.AccessibleName");
			this.shapeBrushPreviewBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("shapeBrushPreviewBox.Anchor")));
			this.shapeBrushPreviewBox.BackColor = System.Drawing.Color.White;
			this.shapeBrushPreviewBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("shapeBrushPreviewBox.BackgroundImage")));
			this.shapeBrushPreviewBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("shapeBrushPreviewBox.Dock")));
			this.shapeBrushPreviewBox.Enabled = ((bool)(resources.GetObject("shapeBrushPreviewBox.Enabled")));
			this.shapeBrushPreviewBox.Font = ((System.Drawing.Font)(resources.GetObject("shapeBrushPreviewBox.Font")));
			this.shapeBrushPreviewBox.Image = ((System.Drawing.Image)(resources.GetObject("shapeBrushPreviewBox.Image")));
			this.shapeBrushPreviewBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("shapeBrushPreviewBox.ImeMode")));
			this.shapeBrushPreviewBox.Location = ((System.Drawing.Point)(resources.GetObject("shapeBrushPreviewBox.Location")));
			this.shapeBrushPreviewBox.Name = "shapeBrushPreviewBox";
			this.shapeBrushPreviewBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("shapeBrushPreviewBox.RightToLeft")));
			this.shapeBrushPreviewBox.Size = ((System.Drawing.Size)(resources.GetObject("shapeBrushPreviewBox.Size")));
			this.shapeBrushPreviewBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("shapeBrushPreviewBox.SizeMode")));
			this.shapeBrushPreviewBox.TabIndex = ((int)(resources.GetObject("shapeBrushPreviewBox.TabIndex")));
			this.shapeBrushPreviewBox.TabStop = false;
			this.shapeBrushPreviewBox.Text = resources.GetString("shapeBrushPreviewBox.Text");
			this.shapeBrushPreviewBox.Visible = ((bool)(resources.GetObject("shapeBrushPreviewBox.Visible")));
			// 
			// il
			// 
			this.il.ImageSize = ((System.Drawing.Size)(resources.GetObject("il.ImageSize")));
			this.il.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// shapeBrushList
			// 
			this.shapeBrushList.AccessibleDescription = resources.GetString("shapeBrushList.AccessibleDescription");
			this.shapeBrushList.AccessibleName = resources.GetString("shapeBrushList.AccessibleName");
			this.shapeBrushList.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("shapeBrushList.Alignment")));
			this.shapeBrushList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("shapeBrushList.Anchor")));
			this.shapeBrushList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("shapeBrushList.BackgroundImage")));
			this.shapeBrushList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("shapeBrushList.Dock")));
			this.shapeBrushList.Enabled = ((bool)(resources.GetObject("shapeBrushList.Enabled")));
			this.shapeBrushList.Font = ((System.Drawing.Font)(resources.GetObject("shapeBrushList.Font")));
			this.shapeBrushList.HideSelection = false;
			this.shapeBrushList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("shapeBrushList.ImeMode")));
			this.shapeBrushList.LabelWrap = ((bool)(resources.GetObject("shapeBrushList.LabelWrap")));
			this.shapeBrushList.Location = ((System.Drawing.Point)(resources.GetObject("shapeBrushList.Location")));
			this.shapeBrushList.Name = "shapeBrushList";
			this.shapeBrushList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("shapeBrushList.RightToLeft")));
			this.shapeBrushList.Size = ((System.Drawing.Size)(resources.GetObject("shapeBrushList.Size")));
			this.shapeBrushList.SmallImageList = this.il;
			this.shapeBrushList.TabIndex = ((int)(resources.GetObject("shapeBrushList.TabIndex")));
			this.shapeBrushList.Text = resources.GetString("shapeBrushList.Text");
			this.shapeBrushList.View = System.Windows.Forms.View.SmallIcon;
			this.shapeBrushList.Visible = ((bool)(resources.GetObject("shapeBrushList.Visible")));
			this.shapeBrushList.SelectedIndexChanged += new System.EventHandler(this.shapeBrushList_SelectedIndexChanged);
			// 
			// modeLB
			// 
			this.modeLB.AccessibleDescription = resources.GetString("modeLB.AccessibleDescription");
			this.modeLB.AccessibleName = resources.GetString("modeLB.AccessibleName");
			this.modeLB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("modeLB.Anchor")));
			this.modeLB.AutoSize = ((bool)(resources.GetObject("modeLB.AutoSize")));
			this.modeLB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("modeLB.Dock")));
			this.modeLB.Enabled = ((bool)(resources.GetObject("modeLB.Enabled")));
			this.modeLB.Font = ((System.Drawing.Font)(resources.GetObject("modeLB.Font")));
			this.modeLB.Image = ((System.Drawing.Image)(resources.GetObject("modeLB.Image")));
			this.modeLB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("modeLB.ImageAlign")));
			this.modeLB.ImageIndex = ((int)(resources.GetObject("modeLB.ImageIndex")));
			this.modeLB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("modeLB.ImeMode")));
			this.modeLB.Location = ((System.Drawing.Point)(resources.GetObject("modeLB.Location")));
			this.modeLB.Name = "modeLB";
			this.modeLB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("modeLB.RightToLeft")));
			this.modeLB.Size = ((System.Drawing.Size)(resources.GetObject("modeLB.Size")));
			this.modeLB.TabIndex = ((int)(resources.GetObject("modeLB.TabIndex")));
			this.modeLB.Text = resources.GetString("modeLB.Text");
			this.modeLB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("modeLB.TextAlign")));
			this.modeLB.Visible = ((bool)(resources.GetObject("modeLB.Visible")));
			// 
			// blurLB
			// 
			this.blurLB.AccessibleDescription = resources.GetString("blurLB.AccessibleDescription");
			this.blurLB.AccessibleName = resources.GetString("blurLB.AccessibleName");
			this.blurLB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("blurLB.Anchor")));
			this.blurLB.AutoSize = ((bool)(resources.GetObject("blurLB.AutoSize")));
			this.blurLB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("blurLB.Dock")));
			this.blurLB.Enabled = ((bool)(resources.GetObject("blurLB.Enabled")));
			this.blurLB.Font = ((System.Drawing.Font)(resources.GetObject("blurLB.Font")));
			this.blurLB.Image = ((System.Drawing.Image)(resources.GetObject("blurLB.Image")));
			this.blurLB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("blurLB.ImageAlign")));
			this.blurLB.ImageIndex = ((int)(resources.GetObject("blurLB.ImageIndex")));
			this.blurLB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("blurLB.ImeMode")));
			this.blurLB.Location = ((System.Drawing.Point)(resources.GetObject("blurLB.Location")));
			this.blurLB.Name = "blurLB";
			this.blurLB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("blurLB.RightToLeft")));
			this.blurLB.Size = ((System.Drawing.Size)(resources.GetObject("blurLB.Size")));
			this.blurLB.TabIndex = ((int)(resources.GetObject("blurLB.TabIndex")));
			this.blurLB.Text = resources.GetString("blurLB.Text");
			this.blurLB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("blurLB.TextAlign")));
			this.blurLB.Visible = ((bool)(resources.GetObject("blurLB.Visible")));
			// 
			// opacityLB
			// 
			this.opacityLB.AccessibleDescription = resources.GetString("opacityLB.AccessibleDescription");
			this.opacityLB.AccessibleName = resources.GetString("opacityLB.AccessibleName");
			this.opacityLB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("opacityLB.Anchor")));
			this.opacityLB.AutoSize = ((bool)(resources.GetObject("opacityLB.AutoSize")));
			this.opacityLB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("opacityLB.Dock")));
			this.opacityLB.Enabled = ((bool)(resources.GetObject("opacityLB.Enabled")));
			this.opacityLB.Font = ((System.Drawing.Font)(resources.GetObject("opacityLB.Font")));
			this.opacityLB.Image = ((System.Drawing.Image)(resources.GetObject("opacityLB.Image")));
			this.opacityLB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("opacityLB.ImageAlign")));
			this.opacityLB.ImageIndex = ((int)(resources.GetObject("opacityLB.ImageIndex")));
			this.opacityLB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("opacityLB.ImeMode")));
			this.opacityLB.Location = ((System.Drawing.Point)(resources.GetObject("opacityLB.Location")));
			this.opacityLB.Name = "opacityLB";
			this.opacityLB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("opacityLB.RightToLeft")));
			this.opacityLB.Size = ((System.Drawing.Size)(resources.GetObject("opacityLB.Size")));
			this.opacityLB.TabIndex = ((int)(resources.GetObject("opacityLB.TabIndex")));
			this.opacityLB.Text = resources.GetString("opacityLB.Text");
			this.opacityLB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("opacityLB.TextAlign")));
			this.opacityLB.Visible = ((bool)(resources.GetObject("opacityLB.Visible")));
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// speedBar
			// 
			this.speedBar.AccessibleDescription = resources.GetString("speedBar.AccessibleDescription");
			this.speedBar.AccessibleName = resources.GetString("speedBar.AccessibleName");
			this.speedBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("speedBar.Anchor")));
			this.speedBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("speedBar.BackgroundImage")));
			this.speedBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("speedBar.Dock")));
			this.speedBar.Enabled = ((bool)(resources.GetObject("speedBar.Enabled")));
			this.speedBar.Font = ((System.Drawing.Font)(resources.GetObject("speedBar.Font")));
			this.speedBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("speedBar.ImeMode")));
			this.speedBar.Location = ((System.Drawing.Point)(resources.GetObject("speedBar.Location")));
			this.speedBar.Maximum = 20;
			this.speedBar.Minimum = 1;
			this.speedBar.Name = "speedBar";
			this.speedBar.Orientation = ((System.Windows.Forms.Orientation)(resources.GetObject("speedBar.Orientation")));
			this.speedBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("speedBar.RightToLeft")));
			this.speedBar.Size = ((System.Drawing.Size)(resources.GetObject("speedBar.Size")));
			this.speedBar.TabIndex = ((int)(resources.GetObject("speedBar.TabIndex")));
			this.speedBar.TabStop = false;
			this.speedBar.Text = resources.GetString("speedBar.Text");
			this.speedBar.TickStyle = System.Windows.Forms.TickStyle.None;
			this.speedBar.Value = 20;
			this.speedBar.Visible = ((bool)(resources.GetObject("speedBar.Visible")));
			// 
			// speedLB
			// 
			this.speedLB.AccessibleDescription = resources.GetString("speedLB.AccessibleDescription");
			this.speedLB.AccessibleName = resources.GetString("speedLB.AccessibleName");
			this.speedLB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("speedLB.Anchor")));
			this.speedLB.AutoSize = ((bool)(resources.GetObject("speedLB.AutoSize")));
			this.speedLB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("speedLB.Dock")));
			this.speedLB.Enabled = ((bool)(resources.GetObject("speedLB.Enabled")));
			this.speedLB.Font = ((System.Drawing.Font)(resources.GetObject("speedLB.Font")));
			this.speedLB.Image = ((System.Drawing.Image)(resources.GetObject("speedLB.Image")));
			this.speedLB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("speedLB.ImageAlign")));
			this.speedLB.ImageIndex = ((int)(resources.GetObject("speedLB.ImageIndex")));
			this.speedLB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("speedLB.ImeMode")));
			this.speedLB.Location = ((System.Drawing.Point)(resources.GetObject("speedLB.Location")));
			this.speedLB.Name = "speedLB";
			this.speedLB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("speedLB.RightToLeft")));
			this.speedLB.Size = ((System.Drawing.Size)(resources.GetObject("speedLB.Size")));
			this.speedLB.TabIndex = ((int)(resources.GetObject("speedLB.TabIndex")));
			this.speedLB.Text = resources.GetString("speedLB.Text");
			this.speedLB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("speedLB.TextAlign")));
			this.speedLB.Visible = ((bool)(resources.GetObject("speedLB.Visible")));
			// 
			// refreshBt
			// 
			this.refreshBt.AccessibleDescription = resources.GetString("refreshBt.AccessibleDescription");
			this.refreshBt.AccessibleName = resources.GetString("refreshBt.AccessibleName");
			this.refreshBt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("refreshBt.Anchor")));
			this.refreshBt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("refreshBt.BackgroundImage")));
			this.refreshBt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("refreshBt.Dock")));
			this.refreshBt.Enabled = ((bool)(resources.GetObject("refreshBt.Enabled")));
			this.refreshBt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("refreshBt.FlatStyle")));
			this.refreshBt.Font = ((System.Drawing.Font)(resources.GetObject("refreshBt.Font")));
			this.refreshBt.ForeColor = System.Drawing.Color.DarkBlue;
			this.refreshBt.Image = ((System.Drawing.Image)(resources.GetObject("refreshBt.Image")));
			this.refreshBt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("refreshBt.ImageAlign")));
			this.refreshBt.ImageIndex = ((int)(resources.GetObject("refreshBt.ImageIndex")));
			this.refreshBt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("refreshBt.ImeMode")));
			this.refreshBt.Location = ((System.Drawing.Point)(resources.GetObject("refreshBt.Location")));
			this.refreshBt.Name = "refreshBt";
			this.refreshBt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("refreshBt.RightToLeft")));
			this.refreshBt.Size = ((System.Drawing.Size)(resources.GetObject("refreshBt.Size")));
			this.refreshBt.TabIndex = ((int)(resources.GetObject("refreshBt.TabIndex")));
			this.refreshBt.Text = resources.GetString("refreshBt.Text");
			this.refreshBt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("refreshBt.TextAlign")));
			this.refreshBt.Visible = ((bool)(resources.GetObject("refreshBt.Visible")));
			this.refreshBt.Click += new System.EventHandler(this.refreshBt_Click);
			// 
			// mixColorCheck
			// 
			this.mixColorCheck.AccessibleDescription = resources.GetString("mixColorCheck.AccessibleDescription");
			this.mixColorCheck.AccessibleName = resources.GetString("mixColorCheck.AccessibleName");
			this.mixColorCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mixColorCheck.Anchor")));
			this.mixColorCheck.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("mixColorCheck.Appearance")));
			this.mixColorCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mixColorCheck.BackgroundImage")));
			this.mixColorCheck.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mixColorCheck.CheckAlign")));
			this.mixColorCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mixColorCheck.Dock")));
			this.mixColorCheck.Enabled = ((bool)(resources.GetObject("mixColorCheck.Enabled")));
			this.mixColorCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mixColorCheck.FlatStyle")));
			this.mixColorCheck.Font = ((System.Drawing.Font)(resources.GetObject("mixColorCheck.Font")));
			this.mixColorCheck.Image = ((System.Drawing.Image)(resources.GetObject("mixColorCheck.Image")));
			this.mixColorCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mixColorCheck.ImageAlign")));
			this.mixColorCheck.ImageIndex = ((int)(resources.GetObject("mixColorCheck.ImageIndex")));
			this.mixColorCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mixColorCheck.ImeMode")));
			this.mixColorCheck.Location = ((System.Drawing.Point)(resources.GetObject("mixColorCheck.Location")));
			this.mixColorCheck.Name = "mixColorCheck";
			this.mixColorCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mixColorCheck.RightToLeft")));
			this.mixColorCheck.Size = ((System.Drawing.Size)(resources.GetObject("mixColorCheck.Size")));
			this.mixColorCheck.TabIndex = ((int)(resources.GetObject("mixColorCheck.TabIndex")));
			this.mixColorCheck.Text = resources.GetString("mixColorCheck.Text");
			this.mixColorCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mixColorCheck.TextAlign")));
			this.mixColorCheck.Visible = ((bool)(resources.GetObject("mixColorCheck.Visible")));
			this.mixColorCheck.CheckedChanged += new System.EventHandler(this.mixColorCheck_CheckedChanged);
			// 
			// largeIL
			// 
			this.largeIL.ImageSize = ((System.Drawing.Size)(resources.GetObject("largeIL.ImageSize")));
			this.largeIL.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// randomRotateCheck
			// 
			this.randomRotateCheck.AccessibleDescription = resources.GetString("randomRotateCheck.AccessibleDescription");
			this.randomRotateCheck.AccessibleName = resources.GetString("randomRotateCheck.AccessibleName");
			this.randomRotateCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("randomRotateCheck.Anchor")));
			this.randomRotateCheck.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("randomRotateCheck.Appearance")));
			this.randomRotateCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("randomRotateCheck.BackgroundImage")));
			this.randomRotateCheck.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomRotateCheck.CheckAlign")));
			this.randomRotateCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("randomRotateCheck.Dock")));
			this.randomRotateCheck.Enabled = ((bool)(resources.GetObject("randomRotateCheck.Enabled")));
			this.randomRotateCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("randomRotateCheck.FlatStyle")));
			this.randomRotateCheck.Font = ((System.Drawing.Font)(resources.GetObject("randomRotateCheck.Font")));
			this.randomRotateCheck.Image = ((System.Drawing.Image)(resources.GetObject("randomRotateCheck.Image")));
			this.randomRotateCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomRotateCheck.ImageAlign")));
			this.randomRotateCheck.ImageIndex = ((int)(resources.GetObject("randomRotateCheck.ImageIndex")));
			this.randomRotateCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("randomRotateCheck.ImeMode")));
			this.randomRotateCheck.Location = ((System.Drawing.Point)(resources.GetObject("randomRotateCheck.Location")));
			this.randomRotateCheck.Name = "randomRotateCheck";
			this.randomRotateCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("randomRotateCheck.RightToLeft")));
			this.randomRotateCheck.Size = ((System.Drawing.Size)(resources.GetObject("randomRotateCheck.Size")));
			this.randomRotateCheck.TabIndex = ((int)(resources.GetObject("randomRotateCheck.TabIndex")));
			this.randomRotateCheck.Text = resources.GetString("randomRotateCheck.Text");
			this.randomRotateCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomRotateCheck.TextAlign")));
			this.randomRotateCheck.Visible = ((bool)(resources.GetObject("randomRotateCheck.Visible")));
			// 
			// randomFlipCheck
			// 
			this.randomFlipCheck.AccessibleDescription = resources.GetString("randomFlipCheck.AccessibleDescription");
			this.randomFlipCheck.AccessibleName = resources.GetString("randomFlipCheck.AccessibleName");
			this.randomFlipCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("randomFlipCheck.Anchor")));
			this.randomFlipCheck.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("randomFlipCheck.Appearance")));
			this.randomFlipCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("randomFlipCheck.BackgroundImage")));
			this.randomFlipCheck.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomFlipCheck.CheckAlign")));
			this.randomFlipCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("randomFlipCheck.Dock")));
			this.randomFlipCheck.Enabled = ((bool)(resources.GetObject("randomFlipCheck.Enabled")));
			this.randomFlipCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("randomFlipCheck.FlatStyle")));
			this.randomFlipCheck.Font = ((System.Drawing.Font)(resources.GetObject("randomFlipCheck.Font")));
			this.randomFlipCheck.Image = ((System.Drawing.Image)(resources.GetObject("randomFlipCheck.Image")));
			this.randomFlipCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomFlipCheck.ImageAlign")));
			this.randomFlipCheck.ImageIndex = ((int)(resources.GetObject("randomFlipCheck.ImageIndex")));
			this.randomFlipCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("randomFlipCheck.ImeMode")));
			this.randomFlipCheck.Location = ((System.Drawing.Point)(resources.GetObject("randomFlipCheck.Location")));
			this.randomFlipCheck.Name = "randomFlipCheck";
			this.randomFlipCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("randomFlipCheck.RightToLeft")));
			this.randomFlipCheck.Size = ((System.Drawing.Size)(resources.GetObject("randomFlipCheck.Size")));
			this.randomFlipCheck.TabIndex = ((int)(resources.GetObject("randomFlipCheck.TabIndex")));
			this.randomFlipCheck.Text = resources.GetString("randomFlipCheck.Text");
			this.randomFlipCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomFlipCheck.TextAlign")));
			this.randomFlipCheck.Visible = ((bool)(resources.GetObject("randomFlipCheck.Visible")));
			// 
			// randomSizeCheck
			// 
			this.randomSizeCheck.AccessibleDescription = resources.GetString("randomSizeCheck.AccessibleDescription");
			this.randomSizeCheck.AccessibleName = resources.GetString("randomSizeCheck.AccessibleName");
			this.randomSizeCheck.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("randomSizeCheck.Anchor")));
			this.randomSizeCheck.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("randomSizeCheck.Appearance")));
			this.randomSizeCheck.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("randomSizeCheck.BackgroundImage")));
			this.randomSizeCheck.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomSizeCheck.CheckAlign")));
			this.randomSizeCheck.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("randomSizeCheck.Dock")));
			this.randomSizeCheck.Enabled = ((bool)(resources.GetObject("randomSizeCheck.Enabled")));
			this.randomSizeCheck.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("randomSizeCheck.FlatStyle")));
			this.randomSizeCheck.Font = ((System.Drawing.Font)(resources.GetObject("randomSizeCheck.Font")));
			this.randomSizeCheck.Image = ((System.Drawing.Image)(resources.GetObject("randomSizeCheck.Image")));
			this.randomSizeCheck.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomSizeCheck.ImageAlign")));
			this.randomSizeCheck.ImageIndex = ((int)(resources.GetObject("randomSizeCheck.ImageIndex")));
			this.randomSizeCheck.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("randomSizeCheck.ImeMode")));
			this.randomSizeCheck.Location = ((System.Drawing.Point)(resources.GetObject("randomSizeCheck.Location")));
			this.randomSizeCheck.Name = "randomSizeCheck";
			this.randomSizeCheck.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("randomSizeCheck.RightToLeft")));
			this.randomSizeCheck.Size = ((System.Drawing.Size)(resources.GetObject("randomSizeCheck.Size")));
			this.randomSizeCheck.TabIndex = ((int)(resources.GetObject("randomSizeCheck.TabIndex")));
			this.randomSizeCheck.Text = resources.GetString("randomSizeCheck.Text");
			this.randomSizeCheck.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("randomSizeCheck.TextAlign")));
			this.randomSizeCheck.Visible = ((bool)(resources.GetObject("randomSizeCheck.Visible")));
			// 
			// BrushPanel
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.randomSizeCheck);
			this.Controls.Add(this.randomFlipCheck);
			this.Controls.Add(this.randomRotateCheck);
			this.Controls.Add(this.modeLB);
			this.Controls.Add(this.mixColorCheck);
			this.Controls.Add(this.refreshBt);
			this.Controls.Add(this.brushModeCB);
			this.Controls.Add(this.speedLB);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.sizeBar);
			this.Controls.Add(this.speedBar);
			this.Controls.Add(this.shapeBrushPreviewBox);
			this.Controls.Add(this.opacityLB);
			this.Controls.Add(this.blurLB);
			this.Controls.Add(this.shapeBrushList);
			this.Controls.Add(this.blurBar);
			this.Controls.Add(this.opacityBar);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "BrushPanel";
			this.Opacity = 0.8;
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.BrushPanel_Closing);
			this.Load += new System.EventHandler(this.BrushPanel_Load);
			((System.ComponentModel.ISupportInitialize)(this.opacityBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sizeBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.blurBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.speedBar)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void shapeBrushList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            try
            {
                // When the selection is cleared, SelectedIndices is empty and this indexer throws;
                // the empty catch then leaves the preview unchanged.
                shapeBrushPreviewBox.Image = (Bitmap)largeIL.Images[shapeBrushList.SelectedIndices[0]];
                shapeBrushPreviewBox.Refresh();

                // A width outside sizeBar's 3..200 range makes this assignment throw, and the
                // catch skips the rebuild below.
                sizeBar.Value = shapeBrushPreviewBox.Image.Width;
                RefreshPreviewImage();

            }
            catch (System.Exception)
            {				
            }   
		}

		private void sizeBar_Scroll(object sender, System.EventArgs e)
		{
			RefreshPreviewImage();
		}

        private void refreshBt_Click(object sender, System.EventArgs e)
        {
            // Remembers the selected position, or 0 if nothing is selected, so the same slot can
            // be selected again after the folder is rescanned.
            int idx = shapeBrushList.SelectedIndices.Count > 0 ? shapeBrushList.SelectedIndices[0] : 0;
            shapeBrushList.Clear();
            il.Images.Clear();
            largeIL.Images.Clear();
            loadListView();
            // If the folder now holds fewer images, no item is selected.
            if (idx < shapeBrushList.Items.Count)
                shapeBrushList.Items[idx].Selected = true;
        }

		private void blurBar_Scroll(object sender, System.EventArgs e)
		{
			RefreshPreviewImage();
		}

		/// <summary>
		/// Builds the preview in order: resize, blur, set opacity from 0..255, then tint. It reads
		/// the main window's colours, so lanviro must be set, which only the two-argument
		/// constructor does.
		/// </summary>
		public void RefreshPreviewImage()
		{
            if (shapeBrushList.SelectedIndices.Count == 0)
                return;

			// Stretch original image to new size 
            Bitmap bmp = (Bitmap)largeIL.Images[shapeBrushList.SelectedIndices[0]];
			// The resized and blurred bitmaps are held in separate variables, so each earlier
			// stage's bitmap is disposed once the next stage has produced its result.
			Bitmap bmpStretched = ImageUtil.ResizeBitmap(bmp, sizeBar.Value, sizeBar.Value, false);
			bmp.Dispose();

			// Blur the image
            shapeBrushPreviewBox.Image = ImageUtil.GetBluredImage(bmpStretched, blurBar.Value);
            bmpStretched.Dispose();

			// Set source image opacity
            ImageUtil.GrayScaleSetOpacity((Bitmap)shapeBrushPreviewBox.Image, opacityBar.Value);

			// Convert to color
            ImageUtil.GrayScaleToColor((Bitmap)shapeBrushPreviewBox.Image, lanviro.colorLable.BackColor, lanviro.secColorLable.BackColor, mixColorCheck.Checked);
		}

		private void opacityBar_Scroll(object sender, System.EventArgs e)
		{
			RefreshPreviewImage();
		}

        public int getSpeed()
        {
            // Reverses the bar: with Maximum 20, a value of 20 returns 0 and a value of 1 returns
            // 19.
            return speedBar.Maximum-speedBar.Value;
        }

        private void mixColorCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            RefreshPreviewImage();
        }

        private void BrushPanel_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Hiding and cancelling the close keeps this form alive, so its bars, checks and list
            // keep their state between showings.
            this.Hide();
            e.Cancel = true;
        }

        private void BrushPanel_Load(object sender, System.EventArgs e)
        {
            // Selecting item 0 fires the selection handler, which builds the first preview; this
            // step needs at least one brush image, or the indexer throws.
            shapeBrushList.Items[0].Selected = true;

            LanviroSetup.TranslateControlRecursive(this);
        }      
	}
}

/*
 * Runs a playlist of Flash movies in a form that hosts a Shockwave Flash ActiveX control next to a
 * DataGrid bound to PlayListTable, and keeps that playlist in an XML file. Toolbar clicks go to
 * small private actions (play, skip, pause, stop, load and save) that pick a grid row, resolve its
 * Path and hand it to the player. Repeat play is driven by a one-second timer: while repeatFlag is
 * set and stopFlag is clear, replay moves to the next checked row whenever the player has stopped.
 * The flags and most player calls are guarded by the shared LanviroSetup.monitorObj lock.
 * LanviroSetup also holds the last folder and the current playlist file, which the dialogs and
 * saveList read.
 */
namespace Lanviro.Flash
{
	using System;
	using System.Xml;
	using System.Text;
	using System.Data;
	using System.Drawing;
	using System.Threading;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Text.RegularExpressions;

	using System.Globalization;

	/// <summary>
	/// Closing the window only hides it, so the same instance and its playlist stay alive between
	/// showings.
	/// </summary>
	public class FlashPlayer : System.Windows.Forms.Form
	{
		public AxShockwaveFlashObjects.AxShockwaveFlash FlashPanel;
		private System.Windows.Forms.ImageList controlImgList;
		private System.Windows.Forms.Label fullScreenLB;
		private System.Windows.Forms.Label partScreenLB;
		private System.Windows.Forms.DataGrid playList;
		private System.Data.DataSet PlayListDataSet;
		private System.Data.DataTable PlayListTable;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataView PlayListView;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataColumn dataColumn7;
		private System.Windows.Forms.ToolBarButton toolBarButton1;
		private System.Windows.Forms.PictureBox screenPictureBox;
		private System.Windows.Forms.DataGridTableStyle dgStyle;
		private System.Windows.Forms.DataGridTextBoxColumn checkColumn;
		private System.Windows.Forms.DataGridTextBoxColumn IDColum;
		private System.Windows.Forms.DataGridTextBoxColumn DesColumn;
		private System.Windows.Forms.DataGridTextBoxColumn PathColumn;
		private System.Windows.Forms.DataGridTextBoxColumn HeightColumn;
		private System.Windows.Forms.DataGridTextBoxColumn WidthColum;
		private System.Windows.Forms.DataGridTextBoxColumn ThumbColum;
		private System.ComponentModel.IContainer components;
		private DevComponents.DotNetBar.Controls.Slider trackWave;
		private DevComponents.DotNetBar.Controls.Slider resizeBar;
		private DevComponents.DotNetBar.ExpandablePanel expandablePanel1;
		private DevComponents.DotNetBar.PanelEx controlToolBar;
		private DevComponents.DotNetBar.Bar bar1;
		private DevComponents.DotNetBar.ButtonItem cmdPlay;
		private DevComponents.DotNetBar.ButtonItem cmdPlayRepeat;
		private DevComponents.DotNetBar.ButtonItem cmdSkipB;
		private DevComponents.DotNetBar.ButtonItem cmdSkipF;
		private DevComponents.DotNetBar.ButtonItem cmdPause;
		private DevComponents.DotNetBar.ButtonItem cmdStop;
		private DevComponents.DotNetBar.ButtonItem cmdCheckAll;
		private DevComponents.DotNetBar.ButtonItem cmdLoadFile;
		private DevComponents.DotNetBar.ButtonItem cmdLoadPlayList;
		private DevComponents.DotNetBar.ButtonItem cmdSavePlayList;
		private DevComponents.DotNetBar.ButtonItem cmdSaveAsList;
		private DevComponents.DotNetBar.ButtonItem cmdExit;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter1;
		private System.Windows.Forms.Timer timeTicker;

		/// <summary>
		/// Base sizes for the backdrop picture and the movie panel; ScaleThePlayScreen adds 20
		/// pixels per slider step to both backdrop sides.
		/// </summary>
		private static int DefaultScreenWidth = 800;
		private static int DefaultScreenHeight = 620;
		private static int DefaultMovieWidth = 660;
		private static int DefaultMovieHeight = 560;

		/// <summary>
		/// Read by timeTicker_Tick every second; while true, the timer calls replay to chain
		/// movies.
		/// </summary>
		private bool repeatFlag = false;
		/// <summary>
		/// Starts true, so repeat play stays idle until playRepeatly clears it; pause, stop and
		/// exit set it again.
		/// </summary>
		private bool stopFlag = true;

		public FlashPlayer()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FlashPlayer));
			this.controlImgList = new System.Windows.Forms.ImageList(this.components);
			this.playList = new System.Windows.Forms.DataGrid();
			this.PlayListTable = new System.Data.DataTable();
			this.dataColumn1 = new System.Data.DataColumn();
			this.dataColumn2 = new System.Data.DataColumn();
			this.dataColumn3 = new System.Data.DataColumn();
			this.dataColumn4 = new System.Data.DataColumn();
			this.dataColumn5 = new System.Data.DataColumn();
			this.dataColumn6 = new System.Data.DataColumn();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dgStyle = new System.Windows.Forms.DataGridTableStyle();
			this.checkColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.IDColum = new System.Windows.Forms.DataGridTextBoxColumn();
			this.DesColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.PathColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.WidthColum = new System.Windows.Forms.DataGridTextBoxColumn();
			this.HeightColumn = new System.Windows.Forms.DataGridTextBoxColumn();
			this.ThumbColum = new System.Windows.Forms.DataGridTextBoxColumn();
			this.PlayListView = new System.Data.DataView();
			this.PlayListDataSet = new System.Data.DataSet();
			this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
			this.screenPictureBox = new System.Windows.Forms.PictureBox();
			this.fullScreenLB = new System.Windows.Forms.Label();
			this.partScreenLB = new System.Windows.Forms.Label();
			this.FlashPanel = new AxShockwaveFlashObjects.AxShockwaveFlash();
			this.trackWave = new DevComponents.DotNetBar.Controls.Slider();
			this.resizeBar = new DevComponents.DotNetBar.Controls.Slider();
			this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
			this.controlToolBar = new DevComponents.DotNetBar.PanelEx();
			this.bar1 = new DevComponents.DotNetBar.Bar();
			this.cmdPlay = new DevComponents.DotNetBar.ButtonItem();
			this.cmdPlayRepeat = new DevComponents.DotNetBar.ButtonItem();
			this.cmdSkipB = new DevComponents.DotNetBar.ButtonItem();
			this.cmdSkipF = new DevComponents.DotNetBar.ButtonItem();
			this.cmdPause = new DevComponents.DotNetBar.ButtonItem();
			this.cmdStop = new DevComponents.DotNetBar.ButtonItem();
			this.cmdCheckAll = new DevComponents.DotNetBar.ButtonItem();
			this.cmdLoadFile = new DevComponents.DotNetBar.ButtonItem();
			this.cmdLoadPlayList = new DevComponents.DotNetBar.ButtonItem();
			this.cmdSavePlayList = new DevComponents.DotNetBar.ButtonItem();
			this.cmdSaveAsList = new DevComponents.DotNetBar.ButtonItem();
			this.cmdExit = new DevComponents.DotNetBar.ButtonItem();
			this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
			this.timeTicker = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.playList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayListTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayListView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayListDataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.FlashPanel)).BeginInit();
			this.expandablePanel1.SuspendLayout();
			this.controlToolBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bar1)).BeginInit();
			this.SuspendLayout();
			// 
			// controlImgList
			// 
			this.controlImgList.ImageSize = ((System.Drawing.Size)(resources.GetObject("controlImgList.ImageSize")));
			this.controlImgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("controlImgList.ImageStream")));
			this.controlImgList.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// playList
			// 
			this.playList.AccessibleDescription = resources.GetString("playList.AccessibleDescription");
			this.playList.AccessibleName = resources.GetString("playList.AccessibleName");
			this.playList.AlternatingBackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
			this.playList.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("playList.Anchor")));
			this.playList.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
			this.playList.BackgroundColor = System.Drawing.Color.Silver;
			this.playList.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("playList.BackgroundImage")));
			this.playList.CaptionFont = ((System.Drawing.Font)(resources.GetObject("playList.CaptionFont")));
			this.playList.CaptionText = resources.GetString("playList.CaptionText");
			this.playList.DataMember = "";
			this.playList.DataSource = this.PlayListTable;
			this.playList.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("playList.Dock")));
			this.playList.Enabled = ((bool)(resources.GetObject("playList.Enabled")));
			this.playList.Font = ((System.Drawing.Font)(resources.GetObject("playList.Font")));
			this.playList.HeaderForeColor = System.Drawing.SystemColors.ControlText;
			this.playList.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("playList.ImeMode")));
			this.playList.Location = ((System.Drawing.Point)(resources.GetObject("playList.Location")));
			this.playList.Name = "playList";
			this.playList.ParentRowsBackColor = System.Drawing.Color.Silver;
			this.playList.ParentRowsForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(192)), ((System.Byte)(128)));
			this.playList.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("playList.RightToLeft")));
			this.playList.SelectionBackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(255)));
			this.playList.SelectionForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(128)), ((System.Byte)(128)));
			this.playList.Size = ((System.Drawing.Size)(resources.GetObject("playList.Size")));
			this.playList.TabIndex = ((int)(resources.GetObject("playList.TabIndex")));
			this.playList.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
																								 this.dgStyle});
			this.playList.Visible = ((bool)(resources.GetObject("playList.Visible")));
			// 
			// PlayListTable
			// 
			this.PlayListTable.Columns.AddRange(new System.Data.DataColumn[] {
																				 this.dataColumn1,
																				 this.dataColumn2,
																				 this.dataColumn3,
																				 this.dataColumn4,
																				 this.dataColumn5,
																				 this.dataColumn6,
																				 this.dataColumn7});
			this.PlayListTable.Constraints.AddRange(new System.Data.Constraint[] {
																					 new System.Data.UniqueConstraint("Constraint1", new string[] {
																																					  "ID"}, true)});
			this.PlayListTable.PrimaryKey = new System.Data.DataColumn[] {
																			 this.dataColumn2};
			this.PlayListTable.TableName = "PlayListTable";
			// 
			// dataColumn1
			// 
			this.dataColumn1.ColumnName = "Check";
			this.dataColumn1.DataType = typeof(bool);
			this.dataColumn1.DefaultValue = false;
			// 
			// dataColumn2
			// 
			this.dataColumn2.AllowDBNull = false;
			this.dataColumn2.AutoIncrement = true;
			this.dataColumn2.ColumnName = "ID";
			this.dataColumn2.DataType = typeof(System.Int16);
			// 
			// dataColumn3
			// 
			this.dataColumn3.ColumnName = "Description";
			// 
			// dataColumn4
			// 
			this.dataColumn4.Caption = "Path or URL";
			this.dataColumn4.ColumnName = "Path";
			// 
			// dataColumn5
			// 
			this.dataColumn5.ColumnName = "Thumb";
			// 
			// dataColumn6
			// 
			this.dataColumn6.ColumnName = "Width";
			// 
			// dataColumn7
			// 
			this.dataColumn7.ColumnName = "Height";
			// 
			// dgStyle
			// 
			this.dgStyle.AlternatingBackColor = System.Drawing.Color.Gray;
			this.dgStyle.BackColor = System.Drawing.Color.DimGray;
			this.dgStyle.DataGrid = this.playList;
			this.dgStyle.ForeColor = System.Drawing.SystemColors.Info;
			this.dgStyle.GridColumnStyles.AddRange(new System.Windows.Forms.DataGridColumnStyle[] {
																									  this.checkColumn,
																									  this.IDColum,
																									  this.DesColumn,
																									  this.PathColumn,
																									  this.WidthColum,
																									  this.HeightColumn,
																									  this.ThumbColum});
			this.dgStyle.GridLineColor = System.Drawing.SystemColors.ControlDark;
			this.dgStyle.HeaderBackColor = System.Drawing.Color.Gray;
			this.dgStyle.HeaderFont = ((System.Drawing.Font)(resources.GetObject("dgStyle.HeaderFont")));
			this.dgStyle.HeaderForeColor = System.Drawing.Color.AliceBlue;
			this.dgStyle.MappingName = "PlayListTable";
			this.dgStyle.PreferredColumnWidth = ((int)(resources.GetObject("dgStyle.PreferredColumnWidth")));
			this.dgStyle.PreferredRowHeight = ((int)(resources.GetObject("dgStyle.PreferredRowHeight")));
			this.dgStyle.RowHeaderWidth = ((int)(resources.GetObject("dgStyle.RowHeaderWidth")));
			this.dgStyle.SelectionBackColor = System.Drawing.Color.DarkKhaki;
			this.dgStyle.SelectionForeColor = System.Drawing.Color.SaddleBrown;
			// 
			// checkColumn
			// 
			this.checkColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("checkColumn.Alignment")));
			this.checkColumn.Format = "Bool";
			this.checkColumn.FormatInfo = null;
			this.checkColumn.HeaderText = resources.GetString("checkColumn.HeaderText");
			this.checkColumn.MappingName = resources.GetString("checkColumn.MappingName");
			this.checkColumn.NullText = resources.GetString("checkColumn.NullText");
			this.checkColumn.Width = ((int)(resources.GetObject("checkColumn.Width")));
			// 
			// IDColum
			// 
			this.IDColum.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("IDColum.Alignment")));
			this.IDColum.Format = "";
			this.IDColum.FormatInfo = null;
			this.IDColum.HeaderText = resources.GetString("IDColum.HeaderText");
			this.IDColum.MappingName = resources.GetString("IDColum.MappingName");
			this.IDColum.NullText = resources.GetString("IDColum.NullText");
			this.IDColum.Width = ((int)(resources.GetObject("IDColum.Width")));
			// 
			// DesColumn
			// 
			this.DesColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("DesColumn.Alignment")));
			this.DesColumn.Format = "";
			this.DesColumn.FormatInfo = null;
			this.DesColumn.HeaderText = resources.GetString("DesColumn.HeaderText");
			this.DesColumn.MappingName = resources.GetString("DesColumn.MappingName");
			this.DesColumn.NullText = resources.GetString("DesColumn.NullText");
			this.DesColumn.Width = ((int)(resources.GetObject("DesColumn.Width")));
			// 
			// PathColumn
			// 
			this.PathColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("PathColumn.Alignment")));
			this.PathColumn.Format = "";
			this.PathColumn.FormatInfo = null;
			this.PathColumn.HeaderText = resources.GetString("PathColumn.HeaderText");
			this.PathColumn.MappingName = resources.GetString("PathColumn.MappingName");
			this.PathColumn.NullText = resources.GetString("PathColumn.NullText");
			this.PathColumn.Width = ((int)(resources.GetObject("PathColumn.Width")));
			// 
			// WidthColum
			// 
			this.WidthColum.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("WidthColum.Alignment")));
			this.WidthColum.Format = "";
			this.WidthColum.FormatInfo = null;
			this.WidthColum.HeaderText = resources.GetString("WidthColum.HeaderText");
			this.WidthColum.MappingName = resources.GetString("WidthColum.MappingName");
			this.WidthColum.NullText = resources.GetString("WidthColum.NullText");
			this.WidthColum.Width = ((int)(resources.GetObject("WidthColum.Width")));
			// 
			// HeightColumn
			// 
			this.HeightColumn.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("HeightColumn.Alignment")));
			this.HeightColumn.Format = "";
			this.HeightColumn.FormatInfo = null;
			this.HeightColumn.HeaderText = resources.GetString("HeightColumn.HeaderText");
			this.HeightColumn.MappingName = resources.GetString("HeightColumn.MappingName");
			this.HeightColumn.NullText = resources.GetString("HeightColumn.NullText");
			this.HeightColumn.Width = ((int)(resources.GetObject("HeightColumn.Width")));
			// 
			// ThumbColum
			// 
			this.ThumbColum.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("ThumbColum.Alignment")));
			this.ThumbColum.Format = "";
			this.ThumbColum.FormatInfo = null;
			this.ThumbColum.HeaderText = resources.GetString("ThumbColum.HeaderText");
			this.ThumbColum.MappingName = resources.GetString("ThumbColum.MappingName");
			this.ThumbColum.NullText = resources.GetString("ThumbColum.NullText");
			this.ThumbColum.Width = ((int)(resources.GetObject("ThumbColum.Width")));
			// 
			// PlayListView
			// 
			this.PlayListView.Table = this.PlayListTable;
			// 
			// PlayListDataSet
			// 
			this.PlayListDataSet.DataSetName = "PlayListDataSet";
			this.PlayListDataSet.Locale = new System.Globalization.CultureInfo("en-US");
			this.PlayListDataSet.Tables.AddRange(new System.Data.DataTable[] {
																				 this.PlayListTable});
			// 
			// toolBarButton1
			// 
			this.toolBarButton1.Enabled = ((bool)(resources.GetObject("toolBarButton1.Enabled")));
			this.toolBarButton1.ImageIndex = ((int)(resources.GetObject("toolBarButton1.ImageIndex")));
			this.toolBarButton1.Text = resources.GetString("toolBarButton1.Text");
			this.toolBarButton1.ToolTipText = resources.GetString("toolBarButton1.ToolTipText");
			this.toolBarButton1.Visible = ((bool)(resources.GetObject("toolBarButton1.Visible")));
			// 
			// screenPictureBox
			// 
			this.screenPictureBox.AccessibleDescription = resources.GetString("screenPictureBox.AccessibleDescription");
			this.screenPictureBox.AccessibleName = resources.GetString("screenPictureBox.AccessibleName");
			this.screenPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("screenPictureBox.Anchor")));
			this.screenPictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("screenPictureBox.BackgroundImage")));
			this.screenPictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("screenPictureBox.Dock")));
			this.screenPictureBox.Enabled = ((bool)(resources.GetObject("screenPictureBox.Enabled")));
			this.screenPictureBox.Font = ((System.Drawing.Font)(resources.GetObject("screenPictureBox.Font")));
			this.screenPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("screenPictureBox.Image")));
			this.screenPictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("screenPictureBox.ImeMode")));
			this.screenPictureBox.Location = ((System.Drawing.Point)(resources.GetObject("screenPictureBox.Location")));
			this.screenPictureBox.Name = "screenPictureBox";
			this.screenPictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("screenPictureBox.RightToLeft")));
			this.screenPictureBox.Size = ((System.Drawing.Size)(resources.GetObject("screenPictureBox.Size")));
			this.screenPictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("screenPictureBox.SizeMode")));
			this.screenPictureBox.TabIndex = ((int)(resources.GetObject("screenPictureBox.TabIndex")));
			this.screenPictureBox.TabStop = false;
			this.screenPictureBox.Text = resources.GetString("screenPictureBox.Text");
			this.screenPictureBox.Visible = ((bool)(resources.GetObject("screenPictureBox.Visible")));
			// 
			// fullScreenLB
			// 
			this.fullScreenLB.AccessibleDescription = resources.GetString("fullScreenLB.AccessibleDescription");
			this.fullScreenLB.AccessibleName = resources.GetString("fullScreenLB.AccessibleName");
			this.fullScreenLB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("fullScreenLB.Anchor")));
			this.fullScreenLB.AutoSize = ((bool)(resources.GetObject("fullScreenLB.AutoSize")));
			this.fullScreenLB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("fullScreenLB.Dock")));
			this.fullScreenLB.Enabled = ((bool)(resources.GetObject("fullScreenLB.Enabled")));
			this.fullScreenLB.Font = ((System.Drawing.Font)(resources.GetObject("fullScreenLB.Font")));
			this.fullScreenLB.Image = ((System.Drawing.Image)(resources.GetObject("fullScreenLB.Image")));
			this.fullScreenLB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("fullScreenLB.ImageAlign")));
			this.fullScreenLB.ImageIndex = ((int)(resources.GetObject("fullScreenLB.ImageIndex")));
			this.fullScreenLB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("fullScreenLB.ImeMode")));
			this.fullScreenLB.Location = ((System.Drawing.Point)(resources.GetObject("fullScreenLB.Location")));
			this.fullScreenLB.Name = "fullScreenLB";
			this.fullScreenLB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("fullScreenLB.RightToLeft")));
			this.fullScreenLB.Size = ((System.Drawing.Size)(resources.GetObject("fullScreenLB.Size")));
			this.fullScreenLB.TabIndex = ((int)(resources.GetObject("fullScreenLB.TabIndex")));
			this.fullScreenLB.Text = resources.GetString("fullScreenLB.Text");
			this.fullScreenLB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("fullScreenLB.TextAlign")));
			this.fullScreenLB.Visible = ((bool)(resources.GetObject("fullScreenLB.Visible")));
			this.fullScreenLB.Click += new System.EventHandler(this.fullScreenLB_Click);
			// 
			// partScreenLB
			// 
			this.partScreenLB.AccessibleDescription = resources.GetString("partScreenLB.AccessibleDescription");
			this.partScreenLB.AccessibleName = resources.GetString("partScreenLB.AccessibleName");
			this.partScreenLB.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("partScreenLB.Anchor")));
			this.partScreenLB.AutoSize = ((bool)(resources.GetObject("partScreenLB.AutoSize")));
			this.partScreenLB.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("partScreenLB.Dock")));
			this.partScreenLB.Enabled = ((bool)(resources.GetObject("partScreenLB.Enabled")));
			this.partScreenLB.Font = ((System.Drawing.Font)(resources.GetObject("partScreenLB.Font")));
			this.partScreenLB.Image = ((System.Drawing.Image)(resources.GetObject("partScreenLB.Image")));
			this.partScreenLB.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("partScreenLB.ImageAlign")));
			this.partScreenLB.ImageIndex = ((int)(resources.GetObject("partScreenLB.ImageIndex")));
			this.partScreenLB.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("partScreenLB.ImeMode")));
			this.partScreenLB.Location = ((System.Drawing.Point)(resources.GetObject("partScreenLB.Location")));
			this.partScreenLB.Name = "partScreenLB";
			this.partScreenLB.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("partScreenLB.RightToLeft")));
			this.partScreenLB.Size = ((System.Drawing.Size)(resources.GetObject("partScreenLB.Size")));
			this.partScreenLB.TabIndex = ((int)(resources.GetObject("partScreenLB.TabIndex")));
			this.partScreenLB.Text = resources.GetString("partScreenLB.Text");
			this.partScreenLB.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("partScreenLB.TextAlign")));
			this.partScreenLB.Visible = ((bool)(resources.GetObject("partScreenLB.Visible")));
			this.partScreenLB.Click += new System.EventHandler(this.partScreenLB_Click);
			// 
			// FlashPanel
			// 
			this.FlashPanel.AccessibleDescription = resources.GetString("FlashPanel.AccessibleDescription");
			this.FlashPanel.AccessibleName = resources.GetString("FlashPanel.AccessibleName");
			this.FlashPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("FlashPanel.Anchor")));
			this.FlashPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("FlashPanel.BackgroundImage")));
			this.FlashPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("FlashPanel.Dock")));
			this.FlashPanel.Enabled = ((bool)(resources.GetObject("FlashPanel.Enabled")));
			this.FlashPanel.Font = ((System.Drawing.Font)(resources.GetObject("FlashPanel.Font")));
			this.FlashPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("FlashPanel.ImeMode")));
			this.FlashPanel.Location = ((System.Drawing.Point)(resources.GetObject("FlashPanel.Location")));
			this.FlashPanel.Name = "FlashPanel";
			this.FlashPanel.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("FlashPanel.OcxState")));
			this.FlashPanel.RightToLeft = ((bool)(resources.GetObject("FlashPanel.RightToLeft")));
			this.FlashPanel.Size = ((System.Drawing.Size)(resources.GetObject("FlashPanel.Size")));
			this.FlashPanel.TabIndex = ((int)(resources.GetObject("FlashPanel.TabIndex")));
			this.FlashPanel.Text = resources.GetString("FlashPanel.Text");
			this.FlashPanel.Visible = ((bool)(resources.GetObject("FlashPanel.Visible")));
			// 
			// trackWave
			// 
			this.trackWave.AccessibleDescription = resources.GetString("trackWave.AccessibleDescription");
			this.trackWave.AccessibleName = resources.GetString("trackWave.AccessibleName");
			this.trackWave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("trackWave.Anchor")));
			this.trackWave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("trackWave.BackgroundImage")));
			this.trackWave.DecreaseTooltip = resources.GetString("trackWave.DecreaseTooltip");
			this.trackWave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("trackWave.Dock")));
			this.trackWave.Enabled = ((bool)(resources.GetObject("trackWave.Enabled")));
			this.trackWave.Font = ((System.Drawing.Font)(resources.GetObject("trackWave.Font")));
			this.trackWave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("trackWave.ImeMode")));
			this.trackWave.IncreaseTooltip = resources.GetString("trackWave.IncreaseTooltip");
			this.trackWave.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
			this.trackWave.Location = ((System.Drawing.Point)(resources.GetObject("trackWave.Location")));
			this.trackWave.Maximum = 10;
			this.trackWave.Name = "trackWave";
			this.trackWave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("trackWave.RightToLeft")));
			this.trackWave.Size = ((System.Drawing.Size)(resources.GetObject("trackWave.Size")));
			this.trackWave.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
			this.trackWave.TabIndex = ((int)(resources.GetObject("trackWave.TabIndex")));
			this.trackWave.Text = resources.GetString("trackWave.Text");
			this.trackWave.Value = 0;
			this.trackWave.Visible = ((bool)(resources.GetObject("trackWave.Visible")));
			this.trackWave.ValueChanged += new System.EventHandler(this.trackWave_ValueChanged);
			// 
			// resizeBar
			// 
			this.resizeBar.AccessibleDescription = resources.GetString("resizeBar.AccessibleDescription");
			this.resizeBar.AccessibleName = resources.GetString("resizeBar.AccessibleName");
			this.resizeBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("resizeBar.Anchor")));
			this.resizeBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("resizeBar.BackgroundImage")));
			this.resizeBar.DecreaseTooltip = resources.GetString("resizeBar.DecreaseTooltip");
			this.resizeBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("resizeBar.Dock")));
			this.resizeBar.Enabled = ((bool)(resources.GetObject("resizeBar.Enabled")));
			this.resizeBar.Font = ((System.Drawing.Font)(resources.GetObject("resizeBar.Font")));
			this.resizeBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("resizeBar.ImeMode")));
			this.resizeBar.IncreaseTooltip = resources.GetString("resizeBar.IncreaseTooltip");
			this.resizeBar.LabelPosition = DevComponents.DotNetBar.eSliderLabelPosition.Right;
			this.resizeBar.Location = ((System.Drawing.Point)(resources.GetObject("resizeBar.Location")));
			this.resizeBar.Maximum = 50;
			this.resizeBar.Minimum = -20;
			this.resizeBar.Name = "resizeBar";
			this.resizeBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("resizeBar.RightToLeft")));
			this.resizeBar.Size = ((System.Drawing.Size)(resources.GetObject("resizeBar.Size")));
			this.resizeBar.TabIndex = ((int)(resources.GetObject("resizeBar.TabIndex")));
			this.resizeBar.Text = resources.GetString("resizeBar.Text");
			this.resizeBar.Value = 0;
			this.resizeBar.Visible = ((bool)(resources.GetObject("resizeBar.Visible")));
			this.resizeBar.ValueChanged += new System.EventHandler(this.resizeBar_ValueChanged);
			// 
			// expandablePanel1
			// 
			this.expandablePanel1.AccessibleDescription = resources.GetString("expandablePanel1.AccessibleDescription");
			this.expandablePanel1.AccessibleName = resources.GetString("expandablePanel1.AccessibleName");
			this.expandablePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("expandablePanel1.Anchor")));
			this.expandablePanel1.AutoScroll = ((bool)(resources.GetObject("expandablePanel1.AutoScroll")));
			this.expandablePanel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("expandablePanel1.AutoScrollMargin")));
			this.expandablePanel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("expandablePanel1.AutoScrollMinSize")));
			this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
			this.expandablePanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2000;
			this.expandablePanel1.Controls.Add(this.playList);
			this.expandablePanel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("expandablePanel1.Dock")));
			this.expandablePanel1.Enabled = ((bool)(resources.GetObject("expandablePanel1.Enabled")));
			this.expandablePanel1.Font = ((System.Drawing.Font)(resources.GetObject("expandablePanel1.Font")));
			this.expandablePanel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("expandablePanel1.ImeMode")));
			this.expandablePanel1.Location = ((System.Drawing.Point)(resources.GetObject("expandablePanel1.Location")));
			this.expandablePanel1.Name = "expandablePanel1";
			this.expandablePanel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("expandablePanel1.RightToLeft")));
			this.expandablePanel1.Size = ((System.Drawing.Size)(resources.GetObject("expandablePanel1.Size")));
			// 
			// 
			// 
			this.expandablePanel1.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandablePanel1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandablePanel1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandablePanel1.Style.GradientAngle = 90;
			this.expandablePanel1.TabIndex = ((int)(resources.GetObject("expandablePanel1.TabIndex")));
			this.expandablePanel1.Text = resources.GetString("expandablePanel1.Text");
			this.expandablePanel1.TitleHeight = 20;
			// 
			// 
			// 
			this.expandablePanel1.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
			this.expandablePanel1.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandablePanel1.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.expandablePanel1.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.expandablePanel1.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandablePanel1.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.expandablePanel1.TitleStyle.GradientAngle = 90;
			this.expandablePanel1.TitleText = resources.GetString("expandablePanel1.TitleText");
			this.expandablePanel1.Visible = ((bool)(resources.GetObject("expandablePanel1.Visible")));
			// 
			// controlToolBar
			// 
			this.controlToolBar.AccessibleDescription = resources.GetString("controlToolBar.AccessibleDescription");
			this.controlToolBar.AccessibleName = resources.GetString("controlToolBar.AccessibleName");
			this.controlToolBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("controlToolBar.Anchor")));
			this.controlToolBar.AutoScroll = ((bool)(resources.GetObject("controlToolBar.AutoScroll")));
			this.controlToolBar.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("controlToolBar.AutoScrollMargin")));
			this.controlToolBar.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("controlToolBar.AutoScrollMinSize")));
			this.controlToolBar.CanvasColor = System.Drawing.SystemColors.Control;
			this.controlToolBar.Controls.Add(this.resizeBar);
			this.controlToolBar.Controls.Add(this.trackWave);
			this.controlToolBar.Controls.Add(this.bar1);
			this.controlToolBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("controlToolBar.Dock")));
			this.controlToolBar.Enabled = ((bool)(resources.GetObject("controlToolBar.Enabled")));
			this.controlToolBar.Font = ((System.Drawing.Font)(resources.GetObject("controlToolBar.Font")));
			this.controlToolBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("controlToolBar.ImeMode")));
			this.controlToolBar.Location = ((System.Drawing.Point)(resources.GetObject("controlToolBar.Location")));
			this.controlToolBar.Name = "controlToolBar";
			this.controlToolBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("controlToolBar.RightToLeft")));
			this.controlToolBar.Size = ((System.Drawing.Size)(resources.GetObject("controlToolBar.Size")));
			// 
			// 
			// 
			this.controlToolBar.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.controlToolBar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.controlToolBar.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.controlToolBar.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.controlToolBar.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.controlToolBar.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.controlToolBar.Style.GradientAngle = 90;
			this.controlToolBar.TabIndex = ((int)(resources.GetObject("controlToolBar.TabIndex")));
			this.controlToolBar.Text = resources.GetString("controlToolBar.Text");
			this.controlToolBar.Visible = ((bool)(resources.GetObject("controlToolBar.Visible")));
			// 
			// bar1
			// 
			this.bar1.AccessibleDescription = resources.GetString("bar1.AccessibleDescription");
			this.bar1.AccessibleName = resources.GetString("bar1.AccessibleName");
			this.bar1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bar1.Anchor")));
			this.bar1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bar1.BackgroundImage")));
			this.bar1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bar1.Dock")));
			this.bar1.DockSide = DevComponents.DotNetBar.eDockSide.Document;
			this.bar1.Enabled = ((bool)(resources.GetObject("bar1.Enabled")));
			this.bar1.Font = ((System.Drawing.Font)(resources.GetObject("bar1.Font")));
			this.bar1.Images = this.controlImgList;
			this.bar1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bar1.ImeMode")));
			this.bar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
																				this.cmdPlay,
																				this.cmdPlayRepeat,
																				this.cmdSkipB,
																				this.cmdSkipF,
																				this.cmdPause,
																				this.cmdStop,
																				this.cmdCheckAll,
																				this.cmdLoadFile,
																				this.cmdLoadPlayList,
																				this.cmdSavePlayList,
																				this.cmdSaveAsList,
																				this.cmdExit});
			this.bar1.Location = ((System.Drawing.Point)(resources.GetObject("bar1.Location")));
			this.bar1.Name = "bar1";
			this.bar1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bar1.RightToLeft")));
			this.bar1.Size = ((System.Drawing.Size)(resources.GetObject("bar1.Size")));
			this.bar1.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
			this.bar1.TabIndex = ((int)(resources.GetObject("bar1.TabIndex")));
			this.bar1.TabStop = false;
			this.bar1.Text = resources.GetString("bar1.Text");
			this.bar1.Visible = ((bool)(resources.GetObject("bar1.Visible")));
			// 
			// cmdPlay
			// 
			this.cmdPlay.Category = resources.GetString("cmdPlay.Category");
			this.cmdPlay.Description = resources.GetString("cmdPlay.Description");
			this.cmdPlay.ImageIndex = 0;
			this.cmdPlay.ImagePaddingHorizontal = 8;
			this.cmdPlay.Name = "cmdPlay";
			this.cmdPlay.RibbonWordWrap = ((bool)(resources.GetObject("cmdPlay.RibbonWordWrap")));
			this.cmdPlay.Tag = resources.GetString("cmdPlay.Tag");
			this.cmdPlay.Text = resources.GetString("cmdPlay.Text");
			this.cmdPlay.Tooltip = resources.GetString("cmdPlay.Tooltip");
			this.cmdPlay.Click += new System.EventHandler(this.cmdPlay_Click);
			// 
			// cmdPlayRepeat
			// 
			this.cmdPlayRepeat.Category = resources.GetString("cmdPlayRepeat.Category");
			this.cmdPlayRepeat.Description = resources.GetString("cmdPlayRepeat.Description");
			this.cmdPlayRepeat.ImageIndex = 1;
			this.cmdPlayRepeat.ImagePaddingHorizontal = 8;
			this.cmdPlayRepeat.Name = "cmdPlayRepeat";
			this.cmdPlayRepeat.RibbonWordWrap = ((bool)(resources.GetObject("cmdPlayRepeat.RibbonWordWrap")));
			this.cmdPlayRepeat.Tag = resources.GetString("cmdPlayRepeat.Tag");
			this.cmdPlayRepeat.Text = resources.GetString("cmdPlayRepeat.Text");
			this.cmdPlayRepeat.Tooltip = resources.GetString("cmdPlayRepeat.Tooltip");
			this.cmdPlayRepeat.Click += new System.EventHandler(this.cmdPlayRepeat_Click);
			// 
			// cmdSkipB
			// 
			this.cmdSkipB.Category = resources.GetString("cmdSkipB.Category");
			this.cmdSkipB.Description = resources.GetString("cmdSkipB.Description");
			this.cmdSkipB.ImageIndex = 2;
			this.cmdSkipB.ImagePaddingHorizontal = 8;
			this.cmdSkipB.Name = "cmdSkipB";
			this.cmdSkipB.RibbonWordWrap = ((bool)(resources.GetObject("cmdSkipB.RibbonWordWrap")));
			this.cmdSkipB.Tag = resources.GetString("cmdSkipB.Tag");
			this.cmdSkipB.Text = resources.GetString("cmdSkipB.Text");
			this.cmdSkipB.Tooltip = resources.GetString("cmdSkipB.Tooltip");
			this.cmdSkipB.Click += new System.EventHandler(this.cmdSkipB_Click);
			// 
			// cmdSkipF
			// 
			this.cmdSkipF.Category = resources.GetString("cmdSkipF.Category");
			this.cmdSkipF.Description = resources.GetString("cmdSkipF.Description");
			this.cmdSkipF.ImageIndex = 5;
			this.cmdSkipF.ImagePaddingHorizontal = 8;
			this.cmdSkipF.Name = "cmdSkipF";
			this.cmdSkipF.RibbonWordWrap = ((bool)(resources.GetObject("cmdSkipF.RibbonWordWrap")));
			this.cmdSkipF.Tag = resources.GetString("cmdSkipF.Tag");
			this.cmdSkipF.Text = resources.GetString("cmdSkipF.Text");
			this.cmdSkipF.Tooltip = resources.GetString("cmdSkipF.Tooltip");
			this.cmdSkipF.Click += new System.EventHandler(this.cmdSkipF_Click);
			// 
			// cmdPause
			// 
			this.cmdPause.Category = resources.GetString("cmdPause.Category");
			this.cmdPause.Description = resources.GetString("cmdPause.Description");
			this.cmdPause.ImageIndex = 6;
			this.cmdPause.ImagePaddingHorizontal = 8;
			this.cmdPause.Name = "cmdPause";
			this.cmdPause.RibbonWordWrap = ((bool)(resources.GetObject("cmdPause.RibbonWordWrap")));
			this.cmdPause.Tag = resources.GetString("cmdPause.Tag");
			this.cmdPause.Text = resources.GetString("cmdPause.Text");
			this.cmdPause.Tooltip = resources.GetString("cmdPause.Tooltip");
			this.cmdPause.Click += new System.EventHandler(this.cmdPause_Click);
			// 
			// cmdStop
			// 
			this.cmdStop.Category = resources.GetString("cmdStop.Category");
			this.cmdStop.Description = resources.GetString("cmdStop.Description");
			this.cmdStop.ImageIndex = 7;
			this.cmdStop.ImagePaddingHorizontal = 8;
			this.cmdStop.Name = "cmdStop";
			this.cmdStop.RibbonWordWrap = ((bool)(resources.GetObject("cmdStop.RibbonWordWrap")));
			this.cmdStop.Tag = resources.GetString("cmdStop.Tag");
			this.cmdStop.Text = resources.GetString("cmdStop.Text");
			this.cmdStop.Tooltip = resources.GetString("cmdStop.Tooltip");
			this.cmdStop.Click += new System.EventHandler(this.cmdStop_Click);
			// 
			// cmdCheckAll
			// 
			this.cmdCheckAll.Category = resources.GetString("cmdCheckAll.Category");
			this.cmdCheckAll.Description = resources.GetString("cmdCheckAll.Description");
			this.cmdCheckAll.ImageIndex = 8;
			this.cmdCheckAll.ImagePaddingHorizontal = 8;
			this.cmdCheckAll.Name = "cmdCheckAll";
			this.cmdCheckAll.RibbonWordWrap = ((bool)(resources.GetObject("cmdCheckAll.RibbonWordWrap")));
			this.cmdCheckAll.Tag = resources.GetString("cmdCheckAll.Tag");
			this.cmdCheckAll.Text = resources.GetString("cmdCheckAll.Text");
			this.cmdCheckAll.Tooltip = resources.GetString("cmdCheckAll.Tooltip");
			this.cmdCheckAll.Click += new System.EventHandler(this.cmdCheckAll_Click);
			// 
			// cmdLoadFile
			// 
			this.cmdLoadFile.Category = resources.GetString("cmdLoadFile.Category");
			this.cmdLoadFile.Description = resources.GetString("cmdLoadFile.Description");
			this.cmdLoadFile.ImageIndex = 9;
			this.cmdLoadFile.ImagePaddingHorizontal = 8;
			this.cmdLoadFile.Name = "cmdLoadFile";
			this.cmdLoadFile.RibbonWordWrap = ((bool)(resources.GetObject("cmdLoadFile.RibbonWordWrap")));
			this.cmdLoadFile.Tag = resources.GetString("cmdLoadFile.Tag");
			this.cmdLoadFile.Text = resources.GetString("cmdLoadFile.Text");
			this.cmdLoadFile.Tooltip = resources.GetString("cmdLoadFile.Tooltip");
			this.cmdLoadFile.Click += new System.EventHandler(this.cmdLoadFile_Click);
			// 
			// cmdLoadPlayList
			// 
			this.cmdLoadPlayList.Category = resources.GetString("cmdLoadPlayList.Category");
			this.cmdLoadPlayList.Description = resources.GetString("cmdLoadPlayList.Description");
			this.cmdLoadPlayList.ImageIndex = 10;
			this.cmdLoadPlayList.ImagePaddingHorizontal = 8;
			this.cmdLoadPlayList.Name = "cmdLoadPlayList";
			this.cmdLoadPlayList.RibbonWordWrap = ((bool)(resources.GetObject("cmdLoadPlayList.RibbonWordWrap")));
			this.cmdLoadPlayList.Tag = resources.GetString("cmdLoadPlayList.Tag");
			this.cmdLoadPlayList.Text = resources.GetString("cmdLoadPlayList.Text");
			this.cmdLoadPlayList.Tooltip = resources.GetString("cmdLoadPlayList.Tooltip");
			this.cmdLoadPlayList.Click += new System.EventHandler(this.cmdLoadPlayList_Click);
			// 
			// cmdSavePlayList
			// 
			this.cmdSavePlayList.Category = resources.GetString("cmdSavePlayList.Category");
			this.cmdSavePlayList.Description = resources.GetString("cmdSavePlayList.Description");
			this.cmdSavePlayList.ImageIndex = 11;
			this.cmdSavePlayList.ImagePaddingHorizontal = 8;
			this.cmdSavePlayList.Name = "cmdSavePlayList";
			this.cmdSavePlayList.RibbonWordWrap = ((bool)(resources.GetObject("cmdSavePlayList.RibbonWordWrap")));
			this.cmdSavePlayList.Tag = resources.GetString("cmdSavePlayList.Tag");
			this.cmdSavePlayList.Text = resources.GetString("cmdSavePlayList.Text");
			this.cmdSavePlayList.Tooltip = resources.GetString("cmdSavePlayList.Tooltip");
			this.cmdSavePlayList.Click += new System.EventHandler(this.cmdSavePlayList_Click);
			// 
			// cmdSaveAsList
			// 
			this.cmdSaveAsList.Category = resources.GetString("cmdSaveAsList.Category");
			this.cmdSaveAsList.Description = resources.GetString("cmdSaveAsList.Description");
			this.cmdSaveAsList.ImageIndex = 12;
			this.cmdSaveAsList.ImagePaddingHorizontal = 8;
			this.cmdSaveAsList.Name = "cmdSaveAsList";
			this.cmdSaveAsList.RibbonWordWrap = ((bool)(resources.GetObject("cmdSaveAsList.RibbonWordWrap")));
			this.cmdSaveAsList.Tag = resources.GetString("cmdSaveAsList.Tag");
			this.cmdSaveAsList.Text = resources.GetString("cmdSaveAsList.Text");
			this.cmdSaveAsList.Tooltip = resources.GetString("cmdSaveAsList.Tooltip");
			this.cmdSaveAsList.Click += new System.EventHandler(this.cmdSaveAsList_Click);
			// 
			// cmdExit
			// 
			this.cmdExit.Category = resources.GetString("cmdExit.Category");
			this.cmdExit.Description = resources.GetString("cmdExit.Description");
			this.cmdExit.ImageIndex = 13;
			this.cmdExit.ImagePaddingHorizontal = 8;
			this.cmdExit.Name = "cmdExit";
			this.cmdExit.RibbonWordWrap = ((bool)(resources.GetObject("cmdExit.RibbonWordWrap")));
			this.cmdExit.Tag = resources.GetString("cmdExit.Tag");
			this.cmdExit.Text = resources.GetString("cmdExit.Text");
			this.cmdExit.Tooltip = resources.GetString("cmdExit.Tooltip");
			this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
			// 
			// expandableSplitter1
			// 
			this.expandableSplitter1.AccessibleDescription = resources.GetString("expandableSplitter1.AccessibleDescription");
			this.expandableSplitter1.AccessibleName = resources.GetString("expandableSplitter1.AccessibleName");
			this.expandableSplitter1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("expandableSplitter1.Anchor")));
			this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
			this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.expandableSplitter1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("expandableSplitter1.BackgroundImage")));
			this.expandableSplitter1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("expandableSplitter1.Dock")));
			this.expandableSplitter1.Enabled = ((bool)(resources.GetObject("expandableSplitter1.Enabled")));
			this.expandableSplitter1.ExpandableControl = this.expandablePanel1;
			this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
			this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.ExpandLineColor = System.Drawing.SystemColors.ControlText;
			this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.Font = ((System.Drawing.Font)(resources.GetObject("expandableSplitter1.Font")));
			this.expandableSplitter1.GripDarkColor = System.Drawing.SystemColors.ControlText;
			this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(142)), ((System.Byte)(75)));
			this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(207)), ((System.Byte)(139)));
			this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
			this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.HotExpandLineColor = System.Drawing.SystemColors.ControlText;
			this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
			this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(250)));
			this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("expandableSplitter1.ImeMode")));
			this.expandableSplitter1.Location = ((System.Drawing.Point)(resources.GetObject("expandableSplitter1.Location")));
			this.expandableSplitter1.MinExtra = ((int)(resources.GetObject("expandableSplitter1.MinExtra")));
			this.expandableSplitter1.MinSize = ((int)(resources.GetObject("expandableSplitter1.MinSize")));
			this.expandableSplitter1.Name = "expandableSplitter1";
			this.expandableSplitter1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("expandableSplitter1.RightToLeft")));
			this.expandableSplitter1.Size = ((System.Drawing.Size)(resources.GetObject("expandableSplitter1.Size")));
			this.expandableSplitter1.TabIndex = ((int)(resources.GetObject("expandableSplitter1.TabIndex")));
			this.expandableSplitter1.TabStop = false;
			this.expandableSplitter1.Visible = ((bool)(resources.GetObject("expandableSplitter1.Visible")));
			// 
			// timeTicker
			// 
			this.timeTicker.Enabled = true;
			this.timeTicker.Interval = 1000;
			this.timeTicker.Tick += new System.EventHandler(this.timeTicker_Tick);
			// 
			// FlashPlayer
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackColor = System.Drawing.Color.DimGray;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.controlToolBar);
			this.Controls.Add(this.expandableSplitter1);
			this.Controls.Add(this.expandablePanel1);
			this.Controls.Add(this.FlashPanel);
			this.Controls.Add(this.partScreenLB);
			this.Controls.Add(this.fullScreenLB);
			this.Controls.Add(this.screenPictureBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FlashPlayer";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FlashPlayer_Closing);
			this.Load += new System.EventHandler(this.FlashPlayer_Load);
			((System.ComponentModel.ISupportInitialize)(this.playList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayListTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayListView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PlayListDataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.FlashPanel)).EndInit();
			this.expandablePanel1.ResumeLayout(false);
			this.controlToolBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bar1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Writes the flag under the shared lock that replay and the selection methods also take.
		/// </summary>
		public void setStopFlag(bool flag)
		{
			System.Threading.Monitor.Enter(Lanviro.LanviroSetup.monitorObj);
			this.stopFlag = flag;
			System.Threading.Monitor.Exit(Lanviro.LanviroSetup.monitorObj);
		}

		public void setRepeatFlag(bool flag)
		{
			System.Threading.Monitor.Enter(Lanviro.LanviroSetup.monitorObj);
			this.repeatFlag = flag;
			System.Threading.Monitor.Exit(Lanviro.LanviroSetup.monitorObj);
		}

		/// <summary>
		/// Replaces the whole table with the entries of an XML playlist; a missing file returns
		/// early and leaves the current list and current-file setting untouched.
		/// </summary>
		public void openPlayList(string fileName)
		{
			if(!System.IO.File.Exists(fileName))
				return;

			// Cleared before parsing and recorded after it, so a later plain save asks for a file
			// when loading fails partway.
			Lanviro.LanviroSetup.FlashCurPlayListFile = null;
			
			this.PlayListTable.Clear();
			System.Xml.XmlDocument xdoc = new System.Xml.XmlDataDocument();
			// With no resolver, external references in the file are not fetched while it loads.
			xdoc.XmlResolver = null;
			xdoc.Load(fileName);
			// Takes the document's last node as the list root and reads each of its children as
			// one movie entry.
			System.Xml.XmlNode theNode = xdoc.LastChild;
			System.Collections.IEnumerator ie = theNode.GetEnumerator();
			while(ie.MoveNext())
			{
				System.Xml.XmlNode aflashElement = (System.Xml.XmlNode)ie.Current;
				// Every entry must carry all six attributes; a missing one gives a null from the
				// indexer, and the exception leaves this method with FlashCurPlayListFile still
				// null.
				System.Xml.XmlAttributeCollection attCollection = aflashElement.Attributes;

				// ID is not read from the file; the auto-increment column assigns it.
				System.Data.DataRowView theRow = PlayListView.AddNew();
				// Any casing of "true" counts as checked; every other value is unchecked.
				theRow["Check"] = attCollection["Check"].Value.ToUpper().Equals("TRUE");
				theRow["Description"] = attCollection["Description"].Value;
				theRow["Path"] = attCollection["Path"].Value;
				theRow["Thumb"] = attCollection["Thumb"].Value;
				theRow["Width"] = attCollection["Width"].Value;
				theRow["Height"] = attCollection["Height"].Value;
			}
			// AddNew ends the edit on the last pending row so it is committed, and the blank row
			// it creates is deleted at once.
			PlayListView.AddNew();
			PlayListView.Delete(PlayListView.Count-1);

			// Marks every loaded row unchanged, so the list starts with no pending edits.
			PlayListDataSet.AcceptChanges();
			Lanviro.LanviroSetup.FlashCurPlayListFile = fileName;
			this.playList.Refresh();
		}

		/// <summary>
		/// Writes every row of the view as a flash element under a flash_list root, one attribute
		/// per column, and overwrites the file.
		/// </summary>
		public void savePlayList(string fileName)
		{
			System.Xml.XmlDocument aDoc = new System.Xml.XmlDataDocument();
			System.Xml.XmlNode aNode = aDoc.CreateNode(XmlNodeType.Element, "flash_list", null);
			aDoc.AppendChild(aNode);
			for(int i=0; i<PlayListView.Count; i++)
			{
				System.Xml.XmlNode flashNode = aDoc.CreateNode(XmlNodeType.Element, "flash", null);

				System.Data.DataRowView theRow = PlayListView[i];

				// Collects the values written so far, so the error message can show how far the
				// failing row got.
				string aRecord = "";

				try
				{
					System.Xml.XmlAttribute aAttribute = aDoc.CreateAttribute("Check");
					// A null Check value throws on this cast and lands in the catch; the partly
					// built entry is left out after the message.
					aAttribute.Value = ((bool)theRow["Check"] == true) ? "true" : "false";
					flashNode.Attributes.Append(aAttribute);
					aRecord += "_"+aAttribute.Value;

					System.Xml.XmlAttribute aDescription = aDoc.CreateAttribute("Description");
					// Description, Thumb, Width and Height are written as empty strings when the
					// cell is null.
					if(theRow["Description"]!=System.DBNull.Value)
					{
						aDescription.Value = (string)theRow["Description"];
					}
					else
					{
						aDescription.Value = "";
					}
					flashNode.Attributes.Append(aDescription);
					aRecord += "_"+aDescription.Value;

					System.Xml.XmlAttribute aPath = aDoc.CreateAttribute("Path");
					// Path has no null test, unlike the other text columns, so a row without a
					// path is reported through the message box and not saved.
					aPath.Value = (string)theRow["Path"];
					flashNode.Attributes.Append(aPath);
					aRecord += "_"+aPath.Value;

					System.Xml.XmlAttribute aThumb = aDoc.CreateAttribute("Thumb");
					if(theRow["Thumb"]!=System.DBNull.Value)
					{
						aThumb.Value = (string)theRow["Thumb"];
					}
					else
					{
						aThumb.Value = "";
					}
					flashNode.Attributes.Append(aThumb);
					aRecord += "_"+aThumb.Value;

					System.Xml.XmlAttribute aWidthColum = aDoc.CreateAttribute("Width");
					if(theRow["Width"]!=System.DBNull.Value)
					{
						// Width and Height have no type set on their columns, so they hold strings
						// and this cast works on what play writes.
						aWidthColum.Value = (string)theRow["Width"];
					}
					else
					{
						aWidthColum.Value = "";
					}
					flashNode.Attributes.Append(aWidthColum);
					aRecord += "_"+aWidthColum.Value;

					System.Xml.XmlAttribute aHeightColum = aDoc.CreateAttribute("Height");
					if(theRow["Height"]!=System.DBNull.Value)
					{
						aHeightColum.Value = (string)theRow["Height"];
					}
					else
					{
						aHeightColum.Value = "";
					}
					flashNode.Attributes.Append(aHeightColum);
					aRecord += "_"+aHeightColum.Value;
				}
				catch(System.Exception exc)
				{
					// Reports the row index, the error and the partial record; the row is then
					// skipped and saving carries on with the next one.
					System.Windows.Forms.MessageBox.Show(""+i+": "+exc.Message+"\n"+aRecord);
					continue;
				}

				aNode.AppendChild(flashNode);
			}

			aDoc.AppendChild(aNode);
			
			aDoc.Save(fileName);
		}

		/// <summary>
		/// Adds each chosen .swf file as a checked row and then selects the first row just added.
		/// </summary>
		private void load()
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.DefaultExt=".swf";
			openFileDialog.Multiselect=true;
			openFileDialog.Filter="Flash file (*.swf)|*.swf";
			if(Lanviro.LanviroSetup.lastFlashPath != null)
				openFileDialog.InitialDirectory=Lanviro.LanviroSetup.lastFlashPath;

			if(openFileDialog.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
			{
				// Count before adding is the index the first new row will take; e.g. a list of 3
				// plus 2 files selects row 3.
				int tempIndex = PlayListView.Count;
				for(int i=0; i<openFileDialog.FileNames.Length; i++)
				{
					System.Data.DataRowView theRow = PlayListView.AddNew();
					theRow.Row["Check"] = true;
					theRow.Row["Description"] = "Local file";
					theRow.Row["Path"] = openFileDialog.FileNames[i];
				}
				// The same AddNew and Delete pair as in openPlayList commits the last pending row.
				PlayListView.AddNew();
				PlayListView.Delete(PlayListView.Count-1);
				PlayListDataSet.AcceptChanges();
				this.playList.Refresh();

				// The folder of the first chosen file becomes the starting folder for later open
				// and save dialogs.
				Lanviro.LanviroSetup.lastFlashPath = System.IO.Directory.GetParent(openFileDialog.FileNames[0]).FullName;

				if(tempIndex >= 0)
				{
					this.playList.Select(tempIndex);
				}
				else
				{
					this.playList.Select(0);
				}
			}
		}

		/// <summary>
		/// Moves the grid selection to the next checked row after the current one; if no row is
		/// checked, the selection stays as it is.
		/// </summary>
		public void selectTheNextFlash()
		{
			System.Threading.Monitor.Enter(Lanviro.LanviroSetup.monitorObj);
			try
			{
				// Walks every other row once, wrapping with modulo, and ends on the current row
				// itself; e.g. with 5 rows and current 3 it tests 4,0,1,2,3. An empty view skips
				// the loop, so the modulo never divides by zero.
				for(int i=this.playList.CurrentRowIndex+1; i <= PlayListView.Count+this.playList.CurrentRowIndex; i++ )
				{
					int j=i%PlayListView.Count;
					// Grid column 6 is the Check column, which FlashPlayer_Load moves from first
					// to last place in the column styles.
					if(this.playList[j, 6] != System.DBNull.Value && (bool)this.playList[j, 6] == true)
					{
						this.playList.UnSelect(this.playList.CurrentRowIndex);
						this.playList.Select(j);
						this.playList.CurrentRowIndex = j;
						break;
					}
				}
			}
			catch(System.Exception)
			{
			}
			System.Threading.Monitor.Exit(Lanviro.LanviroSetup.monitorObj);
		}

		/// <summary>
		/// Mirror of selectTheNextFlash: walks backwards, wrapping negative indexes by adding
		/// Count. With 5 rows and current row 1 it tests 0,4,3,2,1, and an empty view skips the
		/// loop.
		/// </summary>
		public void selectThePreviousFlash()
		{
			System.Threading.Monitor.Enter(Lanviro.LanviroSetup.monitorObj);
			try
			{
				for(int i=this.playList.CurrentRowIndex-1; i >= this.playList.CurrentRowIndex - PlayListView.Count; i-- )
				{
					int j = i;
					if(j<0)
						j = j+PlayListView.Count;
					
					if(this.playList[j, 6] != System.DBNull.Value && (bool)this.playList[j, 6] == true)
					{
						this.playList.UnSelect(this.playList.CurrentRowIndex);
						this.playList.Select(j);
						this.playList.CurrentRowIndex = j;
						break;
					}
				}
			}
			catch(System.Exception)
			{
			}
			System.Threading.Monitor.Exit(Lanviro.LanviroSetup.monitorObj);
		}

		public static bool IsURLPrefix( String path )
		{
			CompareInfo myComp = CultureInfo.InvariantCulture.CompareInfo;
			return myComp.IsPrefix( path, "http://" );
		}
		/// <summary>
		/// Its result becomes play's found flag for http paths.
		/// </summary>
		public static bool IsURLValid( String url )
		{
			Regex urlr = new Regex( @"(([a-zA-Z][0-9a-zA-Z+\-\.]*:)?/{0,2}[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?(#[0-9a-zA-Z;/?:@&=+$\.\-_!~*'()%]+)?" );
			if(urlr.IsMatch( url ))
				return true; 
			return false;
		}

		/// <summary>
		/// Plays the current row: it resolves the path, sizes the panel to the movie's aspect and
		/// starts playback. If nothing can be resolved, it returns without a message.
		/// </summary>
		private void play()
		{
			try
			{
				bool fileExist = false;
				string aPath = "null";
				if(this.playList.CurrentRowIndex>=0 && PlayListView[this.playList.CurrentRowIndex][ "Path" ] != System.DBNull.Value)
				{
					// Grid column 2 is Path in the column order set up in FlashPlayer_Load.
					aPath = (string)this.playList[this.playList.CurrentRowIndex, 2];
					if(IsURLPrefix(aPath))
					{
						fileExist = IsURLValid(aPath);
					}
					else if(System.IO.File.Exists(aPath))
					{
						fileExist = true;
					}
					else
					{
						// A path with a backslash is treated as absolute and gives up here. A bare
						// file name is looked up in LanviroSetup.FlashDir instead.
						int pos = aPath.LastIndexOf("\\");
						if(pos>=0)
						{
							fileExist = false;
						}
						else
						{
							aPath = Lanviro.LanviroSetup.FlashDir+"\\"+aPath;
							if(System.IO.File.Exists(aPath))
							{
								fileExist = true;
							}
							else
							{
								fileExist = false;
							}
						}
					}
				}

				// Needs a movie already set on the control; the frame size comes from the SWF
				// header.
				if(fileExist == true && FlashPanel.Movie != null)
				{
					Lanviro.Flash.SWF.SWFReader swfReader = new Lanviro.Flash.SWF.SWFReader(aPath);
					try
					{
						swfReader.ReadHeader();
					}
					finally
					{
						swfReader.Close();
					}

					// The panel width is kept and the height follows the movie; e.g. a 400x300
					// movie on a 680-wide panel gives a height of 510.
					double ratio = (double)swfReader.swfHeader.height / (double)swfReader.swfHeader.width;
					double idealHeight=ratio * this.FlashPanel.Width;
					this.FlashPanel.Height = (int)idealHeight;

					// The grid columns 3 and 4 (Width and Height) store the panel size as text,
					// and savePlayList reads them back as strings.
					this.playList[this.playList.CurrentRowIndex, 3]="" + this.FlashPanel.Width;
					this.playList[this.playList.CurrentRowIndex, 4]="" + this.FlashPanel.Height;

					MonitoredSetAndPlay(aPath);
				}
			}
			catch(System.Exception)
			{
			}
		}
		
		/// <summary>
		/// Loop is turned off so the control stops at the last frame; replay depends on that stop
		/// to move to the next movie.
		/// </summary>
		private void MonitoredSetAndPlay(string path)
		{
			System.Threading.Monitor.Enter(Lanviro.LanviroSetup.monitorObj);
			try
			{
				this.FlashPanel.Movie = path;
				this.FlashPanel.Loop = false;
				this.FlashPanel.Play();
			}
			catch(System.Exception)
			{
			}
			System.Threading.Monitor.Exit(Lanviro.LanviroSetup.monitorObj);
		}

		/// <summary>
		/// Acts only while a movie is playing; otherwise the click does nothing. The selection and
		/// the new movie are then changed in that order.
		/// </summary>
		private void skipB()
		{
			try
			{
				System.Threading.Thread.Sleep(100);
				if(MonitorCheckPlayer() == true)
				{
					this.MonitoredStop();
					selectThePreviousFlash();
					this.play();
				}
			}
			catch(System.Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(""+exc.Message);
			}
		}

		private void skipF()
		{
			try
			{
				System.Threading.Thread.Sleep(100);
				if(MonitorCheckPlayer() == true)
				{
					this.MonitoredStop();
					selectTheNextFlash();
					this.play();
				}
			}
			catch(System.Exception exc)
			{
				System.Windows.Forms.MessageBox.Show(""+exc.Message);
			}
		}

		/// <summary>
		/// Reads the player state under the shared lock; any control error is treated as not
		/// playing.
		/// </summary>
		private bool MonitorCheckPlayer()
		{
			bool ret = false;
			System.Threading.Monitor.Enter(Lanviro.LanviroSetup.monitorObj);
			try
			{
				ret = (this.FlashPanel.Movie != null && this.FlashPanel.Playing == true) ? true : false;
			}
			catch(System.Exception)
			{
			}
			System.Threading.Monitor.Exit(Lanviro.LanviroSetup.monitorObj);
			return ret;
		}

		/// <summary>
		/// Called once a second by the timer while repeatFlag is set. When the player has stopped
		/// and stopFlag is clear, it goes to the next checked row, so movies can be up to one tick
		/// apart.
		/// </summary>
		public void replay()
		{
			if(this.stopFlag == false)
			{
				try
				{
					// Checked again because another caller can set stopFlag between the two tests.
					if(this.stopFlag == false)
					{
						if(!this.FlashPanel.IsPlaying())
						{
							selectTheNextFlash();
							play();
						}
					}
				}
				catch(System.Exception exc)
				{
					System.Windows.Forms.MessageBox.Show(""+exc.Message+" in replay");
				}
			}
		}

		/// <summary>
		/// The flags are set first so that the timer carries on after this first movie ends.
		/// </summary>
		private void playRepeatly()
		{
			setRepeatFlag(true);
			setStopFlag(false);
			play();
		}

		private void pause()
		{
			// Pause sets the stop flag, so a repeat loop in progress does not move to the next movie
			// on the next tick.
			setStopFlag(true);
			try
			{
				if(this.FlashPanel.IsPlaying())
				{
					this.MonitoredStop();
				}
			}
			catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// Unlike pause, it also rewinds the movie to frame 1.
		/// </summary>
		private void stop()
		{
			setStopFlag(true);
			try
			{
				if(MonitorCheckPlayer() == true)
				{
					this.MonitoredStop();
					this.FlashPanel.FrameNum = 1;
				}
			}
			catch(System.Exception)
			{
			}
		}

		/// <summary>
		/// Resumes the control under the shared lock, ignoring control errors.
		/// </summary>
		private void MonitoredPlay()
		{
			System.Threading.Monitor.Enter(Lanviro.LanviroSetup.monitorObj);
			try
			{
				this.FlashPanel.Play();
			}
			catch(System.Exception)
			{
			}
			System.Threading.Monitor.Exit(Lanviro.LanviroSetup.monitorObj);
		}

		private void MonitoredStop()
		{
			System.Threading.Monitor.Enter(Lanviro.LanviroSetup.monitorObj);
			try
			{
				this.FlashPanel.Stop();
			}
			catch(System.Exception)
			{
			}
			System.Threading.Monitor.Exit(Lanviro.LanviroSetup.monitorObj);
		}

		/// <summary>
		/// Sets Check on every row visible in the view; deSelectAll below clears it the same way.
		/// </summary>
		private void selectAll()
		{
			for(int i=0; i<PlayListView.Count; i++)
			{
				System.Data.DataRowView theRow = PlayListView[i];
				theRow["Check"] = true;
			}
		}

		private void deSelectAll()
		{
			for(int i=0; i<PlayListView.Count; i++)
			{
				System.Data.DataRowView theRow = PlayListView[i];
				theRow["Check"] = false;
			}
		}

		/// <summary>
		/// The chosen file becomes the current playlist file, so later plain saves write to it
		/// without asking.
		/// </summary>
		private void saveListAs()
		{
			System.Windows.Forms.SaveFileDialog saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			saveFileDialog.DefaultExt=".xml";
			saveFileDialog.Filter="play list (*.xml)|*.xml";
			if(Lanviro.LanviroSetup.lastFlashPath != null)
			{
				saveFileDialog.InitialDirectory=Lanviro.LanviroSetup.lastFlashPath;
			}
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				savePlayList(saveFileDialog.FileName);
				Lanviro.LanviroSetup.FlashCurPlayListFile = saveFileDialog.FileName;
			}
		}

		private void saveList()
		{
			// File.Exists returns false for a null name, so a list that was never opened or saved
			// goes to Save As.
			if(System.IO.File.Exists(Lanviro.LanviroSetup.FlashCurPlayListFile))
			{
				savePlayList(Lanviro.LanviroSetup.FlashCurPlayListFile);
			}
			else
			{
				saveListAs();
			}
		}

		private void openList()
		{
			System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
			openFileDialog.DefaultExt=".xml";
			openFileDialog.Multiselect=false;
			openFileDialog.Filter="play list (*.xml)|*.xml";
			if(Lanviro.LanviroSetup.lastFlashPath != null)
			{
				openFileDialog.InitialDirectory=Lanviro.LanviroSetup.lastFlashPath;
			}
			if(openFileDialog.ShowDialog().Equals(System.Windows.Forms.DialogResult.OK))
			{
				openPlayList(openFileDialog.FileName);
			}
		}

		/// <summary>
		/// Stops playback and hides the form; repeatFlag stays set, but stopFlag keeps replay idle.
		/// </summary>
		private void exit()
		{
			setStopFlag(true);
			try
			{
				this.FlashPanel.Stop();
			}
			catch(System.Exception)
			{
			}
			this.Visible = false;
		}

		public void SetupDefaultScreen()
		{
			this.screenPictureBox.Size = new Size(DefaultScreenWidth, DefaultScreenHeight);
			this.FlashPanel.Size = new Size(DefaultMovieWidth, DefaultMovieHeight);
		}

		/// <summary>
		/// Centres the backdrop, the movie panel (at y = 35) and the toolbar across the form, or
		/// across the primary screen's working area when maximized; e.g. width 1280 and panel 680
		/// put the panel at x = 300.
		/// </summary>
		public void SetupLocation()
		{
			int areaWidth = this.Width;
			if(WindowState == System.Windows.Forms.FormWindowState.Maximized)
			{
				areaWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width;
			}
			this.screenPictureBox.Location = new Point(areaWidth/2-this.screenPictureBox.Width/2, 1);
			this.FlashPanel.Location = new Point(areaWidth/2-this.FlashPanel.Width/2, 35);

			this.bar1.Location = new Point(areaWidth/2-this.bar1.Width/2, this.bar1.Location.Y);
		}

		/// <summary>
		/// Setup order: grid columns, then the volume slider from the current wave-out level, then
		/// the default playlist (skipped if missing), then sizes and backdrop, then maximizing,
		/// which also positions everything.
		/// </summary>
		private void FlashPlayer_Load(object sender, System.EventArgs e)
		{
			this.fullScreenLB.BringToFront( );

			// Replaces the first column style with a checkbox column added at the end, which
			// shifts the other columns down by one and gives the grid indexes that play and the
			// selection methods use.
			this.dgStyle.GridColumnStyles.RemoveAt(0);
			DataGridColumnStyle checkBoolColumn = new DataGridBoolColumn();
			checkBoolColumn.HeaderText = "Check";
			checkBoolColumn.MappingName = "Check";
			checkBoolColumn.Width = 45;
			this.dgStyle.GridColumnStyles.Add(checkBoolColumn);
			// The grid was bound in InitializeComponent; binding it again makes it take up the new column.
			this.playList.DataSource = null;
			this.playList.DataSource = this.PlayListTable;

			uint vol=0;
			Winmm.waveOutGetVolume(System.IntPtr.Zero, out vol);
			// Only the low word of the wave-out volume is used; dividing by 0xFFFF / 10 maps 0..0xFFFF
			// onto the slider's 0..10 range, e.g. 0x7FFF gives 5.
			ushort xvol = (ushort)(vol & 0x0000ffff);
			trackWave.Value =  xvol/(0xFFFF / 10);

			openPlayList(Lanviro.LanviroSetup.FlashDefaultPlayListFile);
			SetupDefaultScreen();
			
			PaintThePlayScreen();
			fullScreenLB_Click(null, null);
		}

		/// <summary>
		/// The slider runs from -20 to 50, so the backdrop width ranges from 400 to 1800. It is
		/// repainted first, then the movie is fitted to the new width, then everything is centred.
		/// </summary>
		private void ScaleThePlayScreen(int scaleFactor)
		{
			this.screenPictureBox.Width = DefaultScreenWidth + scaleFactor*20;
			this.screenPictureBox.Height = DefaultScreenHeight + scaleFactor*20;
			PaintThePlayScreen();
			FitTheMovie();
			SetupLocation();
		}

		private void FitTheMovie()
		{
			// Keeps the current aspect while the width tracks the stage minus 120; e.g. 660x560 on
			// an 800 stage becomes 680x576.
			double ratio = (double)this.FlashPanel.Width / (double)this.FlashPanel.Height;
			this.FlashPanel.Width = this.screenPictureBox.Width - 120;
			this.FlashPanel.Height = (int)(this.FlashPanel.Width / ratio);
		}

		/// <summary>
		/// Draws a rounded backdrop of the picture box's current size, filled with a vertical
		/// gradient from dark red to transparent.
		/// </summary>
		private void PaintThePlayScreen()
		{
			Bitmap bitmap = new Bitmap(
				this.screenPictureBox.Width, 
				this.screenPictureBox.Height);

			Graphics g  = Graphics.FromImage(bitmap); 
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			Rectangle r = new Rectangle(0, 0, 
				this.screenPictureBox.Width, 
				this.screenPictureBox.Height);

			// The gradient rectangle is 1.8 times the box height, so at the bottom edge the fade
			// has only gone about 56 percent of the way.
			System.Drawing.Drawing2D.LinearGradientBrush linBrush1 = new 
				System.Drawing.Drawing2D.LinearGradientBrush(
				new Rectangle(r.X, r.Y, 
				(int)(r.Width*1.8), 
				(int)(r.Height*1.8)), 
				Color.FromArgb(255, 45, 0, 0), 
				Color.Transparent, 
				System.Drawing.Drawing2D.LinearGradientMode.Vertical);
			
			ExtendedGraphics extendG = new ExtendedGraphics(g);
			extendG.FillRoundRectangle(
				linBrush1, 
				r.X, r.Y, r.Width, r.Height, 
				r.Width / Lanviro.LanviroSetup.roundRectangleFactor + 2, 
				r.Height / Lanviro.LanviroSetup.roundRectangleFactor + 2);

			// The bitmap stays owned by the picture box; the one it replaces, the brush and the
			// Graphics are released here.
			Image oldImage = this.screenPictureBox.Image;
			this.screenPictureBox.Image = bitmap;
			if(oldImage != null)
				oldImage.Dispose();
			linBrush1.Dispose();
			g.Dispose();
		}

		/// <summary>
		/// Cancelling the close keeps the form for reuse; exit only stops playback and hides it.
		/// </summary>
		private void FlashPlayer_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			exit();
			e.Cancel = true;
		}

		private void partScreenLB_Click(object sender, System.EventArgs e)
		{
			// Each mode brings the other mode's label forward, so that label is the one offered
			// next.
			this.WindowState = FormWindowState.Normal;
			SetupLocation();
			fullScreenLB.BringToFront();
		}

		private void fullScreenLB_Click(object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Maximized;
			SetupLocation();
			partScreenLB.BringToFront();
		}

		private void trackWave_ValueChanged(object sender, System.EventArgs e)
		{
			// The inverse of the load-time mapping: slider 10 gives 0xFFFA in the low word, and the
			// shifted copy fills the high word for the second channel.
			int vol = 0xFFFF / 10 * this.trackWave.Value;
			uint dwVol=(uint)((vol & 0x0000ffff) | (vol << 16));
			Winmm.waveOutSetVolume(System.IntPtr.Zero, dwVol);
		}

		private void resizeBar_ValueChanged(object sender, System.EventArgs e)
		{
			ScaleThePlayScreen(resizeBar.Value);
		}

		private void cmdPlay_Click(object sender, System.EventArgs e)
		{
			// Clears repeat so the timer does not chain after this single movie.
			this.repeatFlag = false;
			this.play();
		}

		private void cmdPlayRepeat_Click(object sender, System.EventArgs e)
		{
			playRepeatly();
		}

		private void cmdSkipB_Click(object sender, System.EventArgs e)
		{
			skipB();
		}

		private void cmdSkipF_Click(object sender, System.EventArgs e)
		{
			skipF();
		}

		private void cmdPause_Click(object sender, System.EventArgs e)
		{
			pause();
		}

		private void cmdStop_Click(object sender, System.EventArgs e)
		{
			stop();
		}

		private void cmdCheckAll_Click(object sender, System.EventArgs e)
		{
			// The button's own Checked state records whether the last click checked or cleared all
			// rows.
			if(cmdCheckAll.Checked == false)
			{
				this.selectAll();
				cmdCheckAll.Checked =  true;
			}
			else
			{
				this.deSelectAll();
				cmdCheckAll.Checked =  false;
			}
		}

		private void cmdLoadFile_Click(object sender, System.EventArgs e)
		{
			this.load();
		}

		private void cmdLoadPlayList_Click(object sender, System.EventArgs e)
		{
			openList();
		}

		private void cmdSavePlayList_Click(object sender, System.EventArgs e)
		{
			saveList();
		}

		private void cmdSaveAsList_Click(object sender, System.EventArgs e)
		{
			saveListAs();
		}

		private void cmdExit_Click(object sender, System.EventArgs e)
		{
			this.exit();
		}

		/// <summary>
		/// Runs on the UI thread every 1000 ms, as set in InitializeComponent.
		/// </summary>
		private void timeTicker_Tick(object sender, System.EventArgs e)
		{
			if(repeatFlag == true)
			{
				this.replay();
			}
		}
	}
}

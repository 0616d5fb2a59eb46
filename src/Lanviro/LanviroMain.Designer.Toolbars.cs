/*
 * Configures the main form's menus, toolbars, status bar, image lists and docked tab panels,
 * setting layout and text, wiring click and change handlers, and loading images from the form's
 * resource set.
 */
using System;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using Pen = System.Drawing.Pen;
using SolidBrush = System.Drawing.SolidBrush;
using Brush = System.Drawing.Brush;
using WinResource = System.Resources.ResourceManager;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using System.Net.NetworkInformation;
using System.IO.Compression;

using System.ComponentModel;
 
using SimplePsd;  // for PSD format

 


 
namespace Lanviro
{
	/// <summary>
	/// Summary description for LanviroMain.
	/// </summary>
	public partial class LanviroMain : System.Windows.Forms.Form, System.Windows.Forms.IMessageFilter
	{

        #region others

        /// <summary>
        /// Most fields used here are not created in this method, so they must already exist before
        /// it runs; each menu item's Index matches its position in the array passed to AddRange.
        /// </summary>
        private void InitializeComponentPart2()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LanviroMain));
            //
            // OutputSetupMenu
            //

            this.OutputSetupMenu.Text = "Output";




            this.iconGifMI.Index = 0;
            this.iconGifMI.Text = "GIF and Icon output setup";
            this.iconGifMI.Click += new System.EventHandler(this.iconGifMI_Click);


            this.outputImgResMI.Index = 1;
            this.outputImgResMI.Text = "Output image resolution setup";
            this.outputImgResMI.Click += new System.EventHandler(this.outputImgResMI_Click);


            //
            // ViewMenu
            //
            this.ViewMenu.Index = 10;
            this.ViewMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.LayerManagerMI,
                    this.flatTbButton,
                    this.PhotoCanvasStyleMI});
            this.ViewMenu.Text = "View";
            // 
            // LayerManagerMI
            // 

            this.LayerManagerMI.Checked = true;
            this.LayerManagerMI.Index = 0;
            this.LayerManagerMI.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            this.LayerManagerMI.Text = "Layer Manager";
            this.LayerManagerMI.Click += new System.EventHandler(this.LayerManagerMI_Click);
            // 
            // flatTbButton
            // 

            this.flatTbButton.Checked = true;
            this.flatTbButton.Index = 1;
            this.flatTbButton.Shortcut = System.Windows.Forms.Shortcut.CtrlT;
            this.flatTbButton.Text = "Flat ToolBar View";
            this.flatTbButton.Click += new System.EventHandler(this.flatTbButton_Click);

            //
            // PhotoCanvasStyleMI
            //
            this.PhotoCanvasStyleMI.Index = 2;
            this.PhotoCanvasStyleMI.Text = "Photo Canvas 3D Style";
            this.PhotoCanvasStyleMI.Click += new System.EventHandler(PhotoCanvasStyleMI_Click);





            //
            // HelpMenu
            //
            this.HelpMenu.Index = 11;
            this.HelpMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                    this.aboutItem,
                    this.AcksMI,
                    this.menuItem13,
                    this.menuItem19,
                    this.menuItem20,
                    this.manualItem,
                    this.menuItem12,
                    this.menuItem17,
                    this.menuItem56, // lanviroTemplateLink
                    this.menuItem57, // lanviroFreebiesLink
                    this.menuItem18,
                    this.lanviroLinkMI,
                    this.lanviroClubMI});
            this.HelpMenu.Text = "Help";
            // 
            // aboutItem
            // 
            this.aboutItem.Index = 0;
            this.aboutItem.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.aboutItem.Text = "About Lanviro";
            this.aboutItem.Click += new System.EventHandler(this.aboutItem_Click);
            // 
            //AcksMI

            this.AcksMI.Index = 1;
            this.AcksMI.Text = "Acknowledgement";
            this.AcksMI.Click += new System.EventHandler(this.AcksMI_Click);



            // 
            // menuItem13
            // 
            this.menuItem13.Index = 2;
            this.menuItem13.Text = "-";

            this.menuItem19.Index = 3;
            this.menuItem19.Text = "Lanviro Tutorial";
            this.menuItem19.Click += new System.EventHandler(this.menuItem19_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 4;
            this.menuItem20.Text = "-";
            // 
            // manualItem
            // 
            this.manualItem.Index = 5;
            this.manualItem.Shortcut = System.Windows.Forms.Shortcut.CtrlM;
            this.manualItem.Text = "Lanviro Manual";
            this.manualItem.Click += new System.EventHandler(this.manualItem_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 6;
            this.menuItem12.Text = "-";
            // 
            // menuItem17
            // 
            this.menuItem17.Index = 7;
            this.menuItem17.Text = "Download New Release";
            this.menuItem17.Click += new System.EventHandler(this.lanviroDownloadLinkMI_Click);
            // 
            this.menuItem56.Index = 8;
            this.menuItem56.Text = "Download Design Templates";
            this.menuItem56.Click += new System.EventHandler(this.lanviroTemplateLink_Click);

            // 
            this.menuItem57.Index = 9;
            this.menuItem57.Text = "Download Brushes and Other Freebies";
            this.menuItem57.Click += new System.EventHandler(this.lanviroFreebiesLink_Click);

            // separator line
            this.menuItem18.Index = 10;
            this.menuItem18.Text = "-";



            // lanviroLinkMI
            this.lanviroLinkMI.Index = 11;
            this.lanviroLinkMI.Text = "Visit product-site.example";
            this.lanviroLinkMI.Click += new System.EventHandler(this.lanviroLinkMI_Click);


            this.lanviroClubMI.Index = 12;
            this.lanviroClubMI.Text = "Join Lanviro Club";
            this.lanviroClubMI.Click += new System.EventHandler(this.lanviroForumMI_Click);


            //
            // statusBar1
            //

            this.statusBar1.Location = new System.Drawing.Point(0, 703);
            this.statusBar1.Name = "statusBar1";
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
                    this.zoomRatioBar,
                    this.cursorPositionBar,
                    this.ActualSizeBar,
                    this.selectionSizeBar,
                    this.colorBar,
                    this.locBar});
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(952, 22);
            this.statusBar1.TabIndex = 1;
            this.statusBar1.Text = "statusBar1";
            // 
            // zoomRatioBar
            // 

            this.zoomRatioBar.Width = 45;

            // 
            // cursorPositionBar
            // 
            this.cursorPositionBar.Width = 140;
            this.ActualSizeBar.Width = 140;

            //selectionSizeBar, actualSizeBar
            this.selectionSizeBar.Width = 160;


            // 
            // colorBar
            // 
            this.colorBar.Width = 250;
            // 
            // locBar
            // 
            this.locBar.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.locBar.Width = 10;






            //
            // photoToolBar1
            //
            this.photoToolBar1.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.photoToolBar1.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                                                                                              this.tbNew,
                                                                                              this.tbOpen,
                                                                                              this.tbSave,
                                                                                              this.Sep1,
                                                                                              this.tbUndo,
                                                                                              this.tbRedo,
                                                                                              this.sep2,
                                                                                              this.tbCrop,
                                                                                              this.tbCopy,
                                                                                              this.tbCut,
                                                                                              this.tbPaste,
                                                                                              this.tbPasteNew,
                                                                                              this.sep3,
                                                                                              this.tbZoomIn,
                                                                                              this.tbZoomOut,
                                                                                              this.btZoomOrigin,
                                                                                              this.sep4});
            this.photoToolBar1.DropDownArrows = true;
            this.photoToolBar1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.photoToolBar1.ImageList = this.ToolBarImageList;
            this.photoToolBar1.Location = new System.Drawing.Point(0, 0);
            this.photoToolBar1.Name = "photoToolBar1";
            this.photoToolBar1.ShowToolTips = true;
            this.photoToolBar1.Size = new System.Drawing.Size(368, 28);
            this.photoToolBar1.TabIndex = 3;
            this.photoToolBar1.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.photoToolBar1_ButtonClick);
            // 
            // tbNew
            // 
            this.tbNew.ImageIndex = 0;
            this.tbNew.ToolTipText = "Create new photo";
            // 
            // tbOpen
            // 
            this.tbOpen.ImageIndex = 1;
            this.tbOpen.ToolTipText = "Open Image File";
            // 
            // tbSave
            // 
            this.tbSave.ImageIndex = 2;
            this.tbSave.ToolTipText = "Save image to a file with specified format";
            // 
            // Sep1
            // 
            this.Sep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;



            // 
            // tbUndo
            // 
            this.tbUndo.ImageIndex = 3;
            this.tbUndo.ToolTipText = "Undo current layer operation";
            // 
            // tbRedo
            // 
            this.tbRedo.ImageIndex = 4;
            this.tbRedo.ToolTipText = "Redo current layer operation";
            // 
            // sep2
            // 
            this.sep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbCrop
            // 
            this.tbCrop.ImageIndex = 20;
            this.tbCrop.ToolTipText = "Crop the whole image and generate a new image.";
            //
            // tbCopy
            // 
            this.tbCopy.ImageIndex = 8;
            this.tbCopy.ToolTipText = "Copy selected image portion to clipboard";
            // 
            // tbCut
            // 
            this.tbCut.ImageIndex = 9;
            this.tbCut.ToolTipText = "Cut selected image portion";
            // 
            // tbPaste
            // 
            this.tbPaste.ImageIndex = 10;
            this.tbPaste.ToolTipText = "Paste as a new layer";
            // 
            // tbPasteNew

            this.tbPasteNew.ImageIndex = 11;
            this.tbPasteNew.ToolTipText = "Paste as a new image";
            // 
            // sep3
            // 
            this.sep3.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
            // 
            // tbZoomIn
            // 
            this.tbZoomIn.DropDownMenu = this.ZoomInMenu;
            this.tbZoomIn.ImageIndex = 5;
            this.tbZoomIn.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.tbZoomIn.ToolTipText = "Zoom in";

            this.ZoomInMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.zi125,
                                                                                        this.zi150,
                                                                                        this.zi200,
                                                                                        this.zi250,
                                                                                        this.zi300,
                                                                                        this.zi350,
                                                                                        this.zi400,
                                                                                        this.zi600,
                                                                                        this.zi1000});
            // 
            // zi125
            // 
            this.zi125.Index = 0;
            this.zi125.Text = "125%";
            this.zi125.Click += new System.EventHandler(this.zi125_Click);
            // 
            // zi150
            // 
            this.zi150.Index = 1;
            this.zi150.Text = "150%";
            this.zi150.Click += new System.EventHandler(this.zi150_Click);
            // 
            // zi200
            // 
            this.zi200.Index = 2;
            this.zi200.Text = "200%";
            this.zi200.Click += new System.EventHandler(this.zi200_Click);
            // 
            // zi250
            // 
            this.zi250.Index = 3;
            this.zi250.Text = "250%";
            this.zi250.Click += new System.EventHandler(this.zi250_Click);
            // 
            // zi300
            // 
            this.zi300.Index = 4;
            this.zi300.Text = "300%";
            this.zi300.Click += new System.EventHandler(this.zi300_Click);
            // 
            // zi350
            // 
            this.zi350.Index = 5;
            this.zi350.Text = "350%";
            this.zi350.Click += new System.EventHandler(this.zi350_Click);
            // 
            // zi400
            // 
            this.zi400.Index = 6;
            this.zi400.Text = "400%";
            this.zi400.Click += new System.EventHandler(this.zi400_Click);
            // 
            // zi600
            // 
            this.zi600.Index = 7;
            this.zi600.Text = "600%";
            this.zi600.Click += new System.EventHandler(this.zi600_Click);
            // 
            // zi1000
            // 
            this.zi1000.Index = 8;
            this.zi1000.Text = "1000%";
            this.zi1000.Click += new System.EventHandler(this.zi1000_Click);
            // 
            // tbZoomOut
            // 
            this.tbZoomOut.DropDownMenu = this.zoomOutMenu;
            this.tbZoomOut.ImageIndex = 6;
            this.tbZoomOut.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.tbZoomOut.ToolTipText = "Zoom out";



            this.zoomOutMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                         this.zo12,
                                                                                         this.zo15,
                                                                                         this.zo20,
                                                                                         this.zo25,
                                                                                         this.zo30,
                                                                                         this.zo33,
                                                                                         this.zo40,
                                                                                         this.zo50,
                                                                                         this.zo66,
                                                                                         this.zo75,
                                                                                         this.zo80,
                                                                                         this.zo90,
                                                                                         this.zo95});
            // 
            // zo12
            // 
            this.zo12.Index = 0;
            this.zo12.Text = "12.5%";
            this.zo12.Click += new System.EventHandler(this.zo12_Click);
            // 
            // zo15
            // 
            this.zo15.Index = 1;
            this.zo15.Text = "15%";
            this.zo15.Click += new System.EventHandler(this.zo15_Click);
            // 
            // zo20
            // 
            this.zo20.Index = 2;
            this.zo20.Text = "20%";
            this.zo20.Click += new System.EventHandler(this.zo20_Click);
            // 
            // zo25
            // 
            this.zo25.Index = 3;
            this.zo25.Text = "25%";
            this.zo25.Click += new System.EventHandler(this.zo25_Click);
            // 
            // zo30
            // 
            this.zo30.Index = 4;
            this.zo30.Text = "30%";
            this.zo30.Click += new System.EventHandler(this.zo30_Click);
            // 
            // zo33
            // 
            this.zo33.Index = 5;
            this.zo33.Text = "33.33%";
            this.zo33.Click += new System.EventHandler(this.zo33_Click);
            // 
            // zo40
            // 
            this.zo40.Index = 6;
            this.zo40.Text = "40%";
            this.zo40.Click += new System.EventHandler(this.zo40_Click);
            // 
            // zo50
            // 
            this.zo50.Index = 7;
            this.zo50.Text = "50%";
            this.zo50.Click += new System.EventHandler(this.zo50_Click);
            // 
            // zo66
            // 
            this.zo66.Index = 8;
            this.zo66.Text = "66.66%";
            this.zo66.Click += new System.EventHandler(this.zo66_Click);
            // 
            // zo75
            // 
            this.zo75.Index = 9;
            this.zo75.Text = "75%";
            this.zo75.Click += new System.EventHandler(this.zo75_Click);
            // 
            // zo80
            // 
            this.zo80.Index = 10;
            this.zo80.Text = "80%";
            this.zo80.Click += new System.EventHandler(this.zo80_Click);
            // 
            // zo90
            // 
            this.zo90.Index = 11;
            this.zo90.Text = "90%";
            this.zo90.Click += new System.EventHandler(this.zo90_Click);
            // 
            // zo95
            // 
            this.zo95.Index = 12;
            this.zo95.Text = "95%";
            this.zo95.Click += new System.EventHandler(this.zo95_Click);
            // 
            // btZoomOrigin

            this.btZoomOrigin.ImageIndex = 7;
            this.btZoomOrigin.ToolTipText = "Zoom to original size";
            // 
            // sep4
            // 
            this.sep4.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;



            // 
            // ToolBarImageList
            // 
            this.ToolBarImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ToolBarImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.ToolBarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolBarImageList.ImageStream")));
            this.ToolBarImageList.TransparentColor = System.Drawing.Color.Transparent;

            // 
            // LanviroNotify
            // 
            this.LanviroNotify.ContextMenu = this.notifyMenu;
            this.LanviroNotify.Icon = ((System.Drawing.Icon)(resources.GetObject("LanviroNotify.Icon")));
            this.LanviroNotify.Text = "LanviroNotifyIcon";
            this.LanviroNotify.Visible = true;
            this.LanviroNotify.DoubleClick += new System.EventHandler(this.LanviroNotify_DoubleClick);
            // 
            // notifyMenu
            // 
            this.notifyMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.notifyExitItem,
                                                                                        this.notifyRestoreItem,
                                                                                        this.menuItem32,
                                                                                        this.notifyHotkeySetup,
                                                                                        this.menuItem33,
                                                                                        this.notifyColorItem,
                                                                                        this.menuItem27,
                                                                                        this.notifyPolygonItem,
                                                                                        this.notifyFreehandItem,
                                                                                        this.notifyRoundRectItem,
                                                                                        this.notifyCircleItem,
                                                                                        this.notifyOvalItem,
                                                                                        this.notifySquareItem,
                                                                                        this.notifyRectItem,
                                                                                        this.menuItem31,
                                                                                        this.notifyScreenItem,
                                                                                        this.menuItem6});
            // 
            // notifyExitItem
            // 
            this.notifyExitItem.Index = 0;
            this.notifyExitItem.Text = "Exit";
            this.notifyExitItem.Click += new System.EventHandler(this.notifyExitItem_Click);
            // 
            // notifyRestoreItem
            // 
            this.notifyRestoreItem.Index = 1;
            this.notifyRestoreItem.Text = "Restore";
            this.notifyRestoreItem.Click += new System.EventHandler(this.notifyRestoreItem_Click);
            // 
            // menuItem32
            // 
            this.menuItem32.Index = 2;
            this.menuItem32.Text = "-";
            // 
            // notifyHotkeySetup
            // 
            this.notifyHotkeySetup.Index = 3;
            this.notifyHotkeySetup.Text = "Hotkey Setup";
            this.notifyHotkeySetup.Click += new System.EventHandler(this.notifyHotkeySetup_Click);
            // 
            // menuItem33
            // 
            this.menuItem33.Index = 4;
            this.menuItem33.Text = "-";
            // 
            // notifyColorItem
            // 
            this.notifyColorItem.Index = 5;
            this.notifyColorItem.Text = "Capture Color";
            this.notifyColorItem.Click += new System.EventHandler(this.notifyColorItem_Click);
            // 
            // menuItem27
            // 
            this.menuItem27.Index = 6;
            this.menuItem27.Text = "-";
            // 
            // notifyPolygonItem
            // 
            this.notifyPolygonItem.Index = 7;
            this.notifyPolygonItem.Text = "Polygon";
            this.notifyPolygonItem.Click += new System.EventHandler(this.notifyPolygonItem_Click);
            // 
            // notifyFreehandItem
            // 
            this.notifyFreehandItem.Index = 8;
            this.notifyFreehandItem.Text = "Free hand";
            this.notifyFreehandItem.Click += new System.EventHandler(this.notifyFreehandItem_Click);
            // 
            // notifyRoundRectItem
            // 
            this.notifyRoundRectItem.Index = 9;
            this.notifyRoundRectItem.Text = "Roundrectangle";
            this.notifyRoundRectItem.Click += new System.EventHandler(this.notifyRoundRectItem_Click);
            // 
            // notifyCircleItem
            // 
            this.notifyCircleItem.Index = 10;
            this.notifyCircleItem.Text = "Circle";
            this.notifyCircleItem.Click += new System.EventHandler(this.notifyCircleItem_Click);
            // 
            // notifyOvalItem
            // 
            this.notifyOvalItem.Index = 11;
            this.notifyOvalItem.Text = "Oval";
            this.notifyOvalItem.Click += new System.EventHandler(this.notifyOvalItem_Click);
            // 
            // notifySquareItem
            // 
            this.notifySquareItem.Index = 12;
            this.notifySquareItem.Text = "Square";
            this.notifySquareItem.Click += new System.EventHandler(this.notifySquareItem_Click);
            // 
            // notifyRectItem
            // 
            this.notifyRectItem.Index = 13;
            this.notifyRectItem.Text = "Rectangle";
            this.notifyRectItem.Click += new System.EventHandler(this.notifyRectItem_Click);
            // 
            // menuItem31
            // 
            this.menuItem31.Index = 14;
            this.menuItem31.Text = "-";
            // 
            // notifyScreenItem
            // 
            this.notifyScreenItem.Index = 15;
            this.notifyScreenItem.Text = "Capture Screen";
            this.notifyScreenItem.Click += new System.EventHandler(this.notifyScreenItem_Click);
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 16;
            this.menuItem6.Text = "-";
            // 
            // PaintTBImageList
            //
            this.PaintTBImageList.ImageSize = new System.Drawing.Size(22, 18);
            this.PaintTBImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("PaintTBImageList.ImageStream")));
            this.PaintTBImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // PaintToolBar
            // 
            this.PaintToolBar.AllowDrop = true;
            this.PaintToolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.PaintToolBar.AutoSize = false;
            this.PaintToolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                this.toolBarButton1,
                this.toolBarButton2,
                this.toolBarButton3,
                this.shapebrushBtn,
                this.airbrushBtn,
                this.smudge,
                this.BucketFillBt,
                this.makeupBt,
                this.drawTxtBtn,
                this.EraseBt,
                this.colorPickBt});
            this.PaintToolBar.ButtonSize = new System.Drawing.Size(22, 18);
            this.PaintToolBar.DropDownArrows = true;
            this.PaintToolBar.Font = new System.Drawing.Font("Arial", 8.25F);
            this.PaintToolBar.ImageList = this.PaintTBImageList;
            this.PaintToolBar.Location = new System.Drawing.Point(0, 0);
            this.PaintToolBar.Name = "PaintToolBar";
            this.PaintToolBar.ShowToolTips = true;
            this.PaintToolBar.Size = new System.Drawing.Size(100, 96);
            this.PaintToolBar.TabIndex = 10;
            this.PaintToolBar.TabStop = true;
            this.PaintToolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.PaintToolBar_ButtonClick);
            // 
            // toolBarButton1
            // 
            this.toolBarButton1.DropDownMenu = this.drawShapeMenu;
            this.toolBarButton1.ImageIndex = 0;
            this.toolBarButton1.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButton1.ToolTipText = "Draw shapes";
            // 
            // drawShapeMenu
            // 
            this.drawShapeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.DrawRectangleMI,
                this.DrawRoundRectMI,
                this.DrawSquareMI,
                this.DrawOvalMI,
                this.DrawCircleMI,
                this.DrawFreeMI,
                this.menuItem28,
                this.DrawLineMI,
                this.menuItem26,
                this.DrawCurveMI,
                this.menuItem29,
                this.DrawPolygonMI});
            // 
            // DrawRectangleMI
            // 
            this.DrawRectangleMI.Checked = true;
            this.DrawRectangleMI.DefaultItem = true;
            this.DrawRectangleMI.Index = 0;
            this.DrawRectangleMI.Text = "Rectangle";
            this.DrawRectangleMI.Click += new System.EventHandler(this.DrawRectangleMI_Click);
            // 
            // DrawRoundRectMI
            // 
            this.DrawRoundRectMI.Index = 1;
            this.DrawRoundRectMI.Text = "RoundRectangle";
            this.DrawRoundRectMI.Click += new System.EventHandler(this.DrawRoundRectMI_Click);
            // 
            // DrawSquareMI
            // 
            this.DrawSquareMI.Index = 2;
            this.DrawSquareMI.Text = "Square";
            this.DrawSquareMI.Click += new System.EventHandler(this.DrawSquareMI_Click);
            // 
            // DrawOvalMI
            // 
            this.DrawOvalMI.Index = 3;
            this.DrawOvalMI.Text = "Oval";
            this.DrawOvalMI.Click += new System.EventHandler(this.DrawOvalMI_Click);
            // 
            // DrawCircleMI
            // 
            this.DrawCircleMI.Index = 4;
            this.DrawCircleMI.Text = "Circle";
            this.DrawCircleMI.Click += new System.EventHandler(this.DrawCircleMI_Click);
            // 
            // DrawFreeMI
            // 
            this.DrawFreeMI.Index = 5;
            this.DrawFreeMI.Text = "Closed free hand shape";
            this.DrawFreeMI.Click += new System.EventHandler(this.DrawFreeMI_Click);
            // 
            // menuItem28
            // 
            this.menuItem28.Index = 6;
            this.menuItem28.Text = "-";
            // 
            // DrawLineMI
            // 
            this.DrawLineMI.Index = 7;
            this.DrawLineMI.Text = "Line (with/without arrow)";
            this.DrawLineMI.Click += new System.EventHandler(this.DrawLineMI_Click);
            // 
            // menuItem26
            // 
            this.menuItem26.Index = 8;
            this.menuItem26.Text = "-";
            // 
            // DrawCurveMI
            //
            this.DrawCurveMI.Index = 9;
            this.DrawCurveMI.Text = "Curve  (click points and double click the last point to finish)";
            this.DrawCurveMI.Click += new System.EventHandler(this.DrawCurveMI_Click);
            // 
            // menuItem29
            // 
            this.menuItem29.Index = 10;
            this.menuItem29.Text = "-";
            // 
            // DrawPolygonMI
            // 
            this.DrawPolygonMI.Index = 11;
            this.DrawPolygonMI.Text = "Polygon (click points and double click the last point to finish)";
            this.DrawPolygonMI.Click += new System.EventHandler(this.DrawPolygonMI_Click);
            // 
            // toolBarButton2
            // 
            this.toolBarButton2.DropDownMenu = this.FillShapeMenu;
            this.toolBarButton2.ImageIndex = 1;
            this.toolBarButton2.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButton2.ToolTipText = "Fill Shapes";
            // 
            // FillShapeMenu
            // 
            this.FillShapeMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.FillRectangleMI,
                this.FillRoundRectMI,
                this.FillSquareMI,
                this.FillOvalMI,
                this.FillCircleMI,
                this.FillFreeMI,
                this.menuItem30,
                this.FillPolygonMI,
                this.menuItem15,
                this.FillShapeSelectedRegionMI});
            // 
            // FillRectangleMI
            // 
            this.FillRectangleMI.Checked = true;
            this.FillRectangleMI.DefaultItem = true;
            this.FillRectangleMI.Index = 0;
            this.FillRectangleMI.Text = "Rectangle";
            this.FillRectangleMI.Click += new System.EventHandler(this.FillRectangleMI_Click);
            // 
            // FillRoundRectMI
            // 
            this.FillRoundRectMI.Index = 1;
            this.FillRoundRectMI.Text = "RoundRectangle";
            this.FillRoundRectMI.Click += new System.EventHandler(this.FillRoundRectMI_Click);
            // 
            // FillSquareMI
            // 
            this.FillSquareMI.Index = 2;
            this.FillSquareMI.Text = "Square";
            this.FillSquareMI.Click += new System.EventHandler(this.FillSquareMI_Click);
            // 
            // FillOvalMI
            // 
            this.FillOvalMI.Index = 3;
            this.FillOvalMI.Text = "Oval";
            this.FillOvalMI.Click += new System.EventHandler(this.FillOvalMI_Click);
            // 
            // FillCircleMI
            // 
            this.FillCircleMI.Index = 4;
            this.FillCircleMI.Text = "Circle";
            this.FillCircleMI.Click += new System.EventHandler(this.FillCircleMI_Click);
            // 
            // FillFreeMI
            // 
            this.FillFreeMI.Index = 5;
            this.FillFreeMI.Text = "Closed Free Hand Shape";
            this.FillFreeMI.Click += new System.EventHandler(this.FillFreeMI_Click);
            // 
            // menuItem30
            // 
            this.menuItem30.Index = 6;
            this.menuItem30.Text = "-";
            // 
            // FillPolygonMI
            // 
            this.FillPolygonMI.Index = 7;
            this.FillPolygonMI.Text = "Polygon (click points and double click the last point to finish)";
            this.FillPolygonMI.Click += new System.EventHandler(this.FillPolygonMI_Click);
            // 
            // menuItem15
            // 
            this.menuItem15.Index = 8;
            this.menuItem15.Text = "-";
            // 
            // FillShapeSelectedRegionMI
            // 
            this.FillShapeSelectedRegionMI.Index = 9;
            this.FillShapeSelectedRegionMI.Text = "Fill the selected region (make the selection first)";
            this.FillShapeSelectedRegionMI.Click += new System.EventHandler(this.FillShapeSelectedRegionMI_Click);
            // 
            // toolBarButton3
            // 
            this.toolBarButton3.DropDownMenu = this.drawPenMenu;
            this.toolBarButton3.ImageIndex = 2;
            this.toolBarButton3.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            this.toolBarButton3.ToolTipText = "Draw with a color pen";
            // 
            // drawPenMenu
            // 
            this.drawPenMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.solidPen,
                this.dotPen,
                this.hollowPen,
                this.flowerPen});
            // 
            // solidPen
            // 
            this.solidPen.Index = 0;
            this.solidPen.Text = "solid Pen without dot";
            this.solidPen.Click += new System.EventHandler(this.solidPen_Click);
            // 
            // dotPen
            // 
            this.dotPen.Index = 1;
            this.dotPen.Text = "dot pen";
            this.dotPen.Click += new System.EventHandler(this.dotPen_Click);
            // 
            // hollowPen
            // 
            this.hollowPen.Index = 2;
            this.hollowPen.Text = "hollow Pen";
            this.hollowPen.Click += new System.EventHandler(this.hollowPen_Click);
            // 
            // flowerPen
            // 
            this.flowerPen.Index = 3;
            this.flowerPen.Text = "3D Pen";
            this.flowerPen.Click += new System.EventHandler(this.flowerPen_Click);
            // 
            // shapebrushBtn
            // 
            this.shapebrushBtn.ImageIndex = 10;

            this.shapebrushBtn.ToolTipText = "Shape brush tool";

            // 
            // airbrushBtn
            // 
            this.airbrushBtn.ImageIndex = 6;
            this.airbrushBtn.ToolTipText = "Airbrush tool";
            // 
            // smudge
            // 
            this.smudge.ImageIndex = 7;
            this.smudge.ToolTipText = "Smudge tool";
            // 
            // BucketFillBt
            // 
            this.BucketFillBt.ImageIndex = 8;
            this.BucketFillBt.ToolTipText = "Bucket fill";
            // 
            // makeupBt
            // 
            this.makeupBt.ImageIndex = 9;
            this.makeupBt.ToolTipText = "color make up tool, set paint color first";
            // 
            // drawTxtBtn
            // 
            this.drawTxtBtn.ImageIndex = 3;
            this.drawTxtBtn.ToolTipText = "Draw text";
            // 
            // EraseBt
            // 
            this.EraseBt.ImageIndex = 5;
            this.EraseBt.ToolTipText = "Layer eraser";
            // 
            // colorPickBt
            // 
            this.colorPickBt.ImageIndex = 4;
            this.colorPickBt.ToolTipText = "Pick up color for current painting";




            // ColorTip
            // 
            this.ColorTip.AutomaticDelay = 200;
            // 
            // colorLable
            // 
            this.colorLable.BackColor = System.Drawing.Color.Black;
            this.colorLable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.colorLable.Font = new System.Drawing.Font("Arial", 8.25F);
            this.colorLable.Location = new System.Drawing.Point(4, 8);
            this.colorLable.Name = "colorLable";
            this.colorLable.Size = new System.Drawing.Size(20, 20);
            this.colorLable.TabIndex = 14;
            this.ColorTip.SetToolTip(this.colorLable, "primary color setup");
            this.colorLable.Click += new System.EventHandler(this.colorLable_Click);

            this.secColorLable.BackColor = System.Drawing.Color.White;
            this.secColorLable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.secColorLable.Font = new System.Drawing.Font("Arial", 8.25F);
            this.secColorLable.Location = new System.Drawing.Point(16, 22);

            this.secColorLable.Name = "secColorLable";
            this.secColorLable.Size = new System.Drawing.Size(20, 20);
            this.secColorLable.TabIndex = 18;
            this.ColorTip.SetToolTip(this.secColorLable, "secondary color setup");
            this.secColorLable.Click += new System.EventHandler(this.secColorLable_Click);

            //
            // activeColorPanelCheck
            //
            this.activeColorPanelCheck.Location = new System.Drawing.Point(2, 30);
            this.activeColorPanelCheck.Name = "activeColorPanelCheck";
            this.activeColorPanelCheck.Size = new System.Drawing.Size(12, 10);
            this.activeColorPanelCheck.TabIndex = 20;
            this.ColorTip.SetToolTip(this.activeColorPanelCheck, "check to make secondary color  active");
            // 
            //SwitchColorPB

            this.SwitchColorPB.Image = ((System.Drawing.Image)(resources.GetObject("SwitchColorPB.Image")));
            this.SwitchColorPB.Location = new System.Drawing.Point(24, 8);
            this.SwitchColorPB.Name = "SwitchColorPB";
            this.SwitchColorPB.Size = new System.Drawing.Size(14, 14);
            this.SwitchColorPB.TabIndex = 21;
            this.SwitchColorPB.TabStop = false;
            this.ColorTip.SetToolTip(this.SwitchColorPB, "click to switch primary and secondary color");
            this.SwitchColorPB.Click += new System.EventHandler(this.SwitchColorPB_Click);

            // 
            // ApplyRegionBt
            //
            this.ApplyRegionBt.Image = ((System.Drawing.Image)(resources.GetObject("ApplyRegionBt.Image")));
            this.ApplyRegionBt.Location = new System.Drawing.Point(84, 40);
            this.ApplyRegionBt.Name = "ApplyRegionBt";
            this.ApplyRegionBt.Size = new System.Drawing.Size(14, 14);
            this.ApplyRegionBt.TabIndex = 3;
            this.ColorTip.SetToolTip(this.ApplyRegionBt, "apply selected selection to current image");
            this.ApplyRegionBt.Click += new System.EventHandler(this.ApplyRegionBt_Click);
            // 
            // RemoveRegionBt
            // 
            this.RemoveRegionBt.Image = ((System.Drawing.Image)(resources.GetObject("RemoveRegionBt.Image")));
            this.RemoveRegionBt.Location = new System.Drawing.Point(84, 24);
            this.RemoveRegionBt.Name = "RemoveRegionBt";
            this.RemoveRegionBt.Size = new System.Drawing.Size(14, 14);
            this.RemoveRegionBt.TabIndex = 2;
            this.ColorTip.SetToolTip(this.RemoveRegionBt, "remove selection selection from cache");
            this.RemoveRegionBt.Click += new System.EventHandler(this.RemoveRegionBt_Click);
            // 
            // AddRegionBt
            // 
            this.AddRegionBt.Image = ((System.Drawing.Image)(resources.GetObject("AddRegionBt.Image")));
            this.AddRegionBt.Location = new System.Drawing.Point(84, 8);
            this.AddRegionBt.Name = "AddRegionBt";
            this.AddRegionBt.Size = new System.Drawing.Size(14, 14);
            this.AddRegionBt.TabIndex = 1;
            this.ColorTip.SetToolTip(this.AddRegionBt, "add current selection to cache");
            this.AddRegionBt.Click += new System.EventHandler(this.AddRegionBt_Click);
            // 
            // ApplyCustSelectionBt
            // 
            this.ApplyCustSelectionBt.Image = ((System.Drawing.Image)(resources.GetObject("ApplyCustSelectionBt.Image")));
            this.ApplyCustSelectionBt.Location = new System.Drawing.Point(84, 176);
            this.ApplyCustSelectionBt.Name = "ApplyCustSelectionBt";
            this.ApplyCustSelectionBt.Size = new System.Drawing.Size(14, 14);
            this.ApplyCustSelectionBt.TabIndex = 7;
            this.ColorTip.SetToolTip(this.ApplyCustSelectionBt, "apply selected customized selection to current image");
            this.ApplyCustSelectionBt.Click += new System.EventHandler(this.ApplyCustSelectionBt_Click);
            // 
            // RemoveCustSelectionBt
            // 
            this.RemoveCustSelectionBt.Image = ((System.Drawing.Image)(resources.GetObject("RemoveCustSelectionBt.Image")));
            this.RemoveCustSelectionBt.Location = new System.Drawing.Point(84, 160);
            this.RemoveCustSelectionBt.Name = "RemoveCustSelectionBt";
            this.RemoveCustSelectionBt.Size = new System.Drawing.Size(14, 14);
            this.RemoveCustSelectionBt.TabIndex = 6;
            this.ColorTip.SetToolTip(this.RemoveCustSelectionBt, "remove selected customized selection from the list");
            this.RemoveCustSelectionBt.Click += new System.EventHandler(this.RemoveCustSelectionBt_Click);
            // 
            // AddCustSelectionBt
            // 
            this.AddCustSelectionBt.Image = ((System.Drawing.Image)(resources.GetObject("AddCustSelectionBt.Image")));
            this.AddCustSelectionBt.Location = new System.Drawing.Point(84, 144);
            this.AddCustSelectionBt.Name = "AddCustSelectionBt";
            this.AddCustSelectionBt.Size = new System.Drawing.Size(14, 14);
            this.AddCustSelectionBt.TabIndex = 5;
            this.ColorTip.SetToolTip(this.AddCustSelectionBt, "add current selection to customized selection list for future use");
            this.AddCustSelectionBt.Click += new System.EventHandler(this.AddCustSelectionBt_Click);




            // PushToCacheBt
            // 
            this.PushToCacheBt.Image = ((System.Drawing.Image)(resources.GetObject("PushToCacheBt.Image")));
            this.PushToCacheBt.Location = new System.Drawing.Point(40, 104);
            this.PushToCacheBt.Name = "PushToCacheBt";
            this.PushToCacheBt.Size = new System.Drawing.Size(14, 15);
            this.PushToCacheBt.TabIndex = 8;
            this.ColorTip.SetToolTip(this.PushToCacheBt, "import selected customized selection into cache");
            this.PushToCacheBt.Click += new System.EventHandler(this.PushToCacheBt_Click);
            // 
            // PushToCustBt
            // 
            this.PushToCustBt.Image = ((System.Drawing.Image)(resources.GetObject("PushToCustBt.Image")));
            this.PushToCustBt.Location = new System.Drawing.Point(24, 104);
            this.PushToCustBt.Name = "PushToCustBt";
            this.PushToCustBt.Size = new System.Drawing.Size(14, 15);
            this.PushToCustBt.TabIndex = 9;
            this.ColorTip.SetToolTip(this.PushToCustBt, "export selection from cache to customized selection list to be used in future");
            this.PushToCustBt.Click += new System.EventHandler(this.PushToCustBt_Click);
            // 
            // SelectionModeCB
            // 
            this.SelectionModeCB.Items.AddRange(new object[] {
                                                                  "Single",
                                                                  "Union",
                                                                  "Exclude",
                                                                  "Intersect",
                                                                  "Xor"});

            this.SelectionModeCB.Location = new System.Drawing.Point(152, 12);
            this.SelectionModeCB.Name = "SelectionModeCB";
            this.SelectionModeCB.Size = new System.Drawing.Size(80, 22);
            this.SelectionModeCB.TabIndex = 0;
            this.SelectionModeCB.Text = "Single";
            this.ColorTip.SetToolTip(this.SelectionModeCB, "selection mode, through which you can generate complex selection");
            this.SelectionModeCB.SelectedIndexChanged += new System.EventHandler(this.SelectModeBx_SelectedIndexChanged);
            // 
            // FuzzySensitiveCB
            // 
            this.FuzzySensitiveCB.Items.AddRange(new object[] {
                                                                   "1",
                                                                   "4",
                                                                   "8",
                                                                   "10",
                                                                   "15",
                                                                   "20",
                                                                   "25",
                                                                   "30",
                                                                   "40",
                                                                   "50",
                                                                   "60",
                                                                   "70",
                                                                   "80",
                                                                   "90",
                                                                   "100",
                                                                   ""});
            this.FuzzySensitiveCB.Location = new System.Drawing.Point(8, 12);
            this.FuzzySensitiveCB.Name = "FuzzySensitiveCB";
            this.FuzzySensitiveCB.Size = new System.Drawing.Size(56, 22);
            this.FuzzySensitiveCB.TabIndex = 0;
            this.FuzzySensitiveCB.Text = "20";
            this.ColorTip.SetToolTip(this.FuzzySensitiveCB, "fuzzy tool sensitive");
            this.FuzzySensitiveCB.SelectedIndexChanged += new System.EventHandler(this.ColorSensitiveBx_SelectedIndexChanged);
            // 
            // AirBrushPressureCB
            // 
            this.AirBrushPressureCB.Items.AddRange(new object[] {
                                                                     "1",
                                                                     "2",
                                                                     "3",
                                                                     "4",
                                                                     "5",
                                                                     "6",
                                                                     "7",
                                                                     "8",
                                                                     "9",
                                                                     "10"});
            this.AirBrushPressureCB.Location = new System.Drawing.Point(200, 12);
            this.AirBrushPressureCB.Name = "AirBrushPressureCB";
            this.AirBrushPressureCB.Size = new System.Drawing.Size(40, 22);
            this.AirBrushPressureCB.TabIndex = 33;
            this.AirBrushPressureCB.Text = "4";
            this.ColorTip.SetToolTip(this.AirBrushPressureCB, "fuzzy tool sensitive");
            this.AirBrushPressureCB.SelectedIndexChanged += new System.EventHandler(this.PressureBx_SelectedIndexChanged);
            // 
            // AirBrushSparseCB
            // 
            this.AirBrushSparseCB.Items.AddRange(new object[] {
                                                                  "1",
                                                                  "2",
                                                                  "3",
                                                                  "4",
                                                                  "5",
                                                                  "6",
                                                                  "7",
                                                                  "8",
                                                                  "9",
                                                                  "10"});
            this.AirBrushSparseCB.Location = new System.Drawing.Point(16, 14);
            this.AirBrushSparseCB.Name = "AirBrushSparseCB";
            this.AirBrushSparseCB.Size = new System.Drawing.Size(40, 22);
            this.AirBrushSparseCB.TabIndex = 35;
            this.AirBrushSparseCB.Text = "4";
            this.ColorTip.SetToolTip(this.AirBrushSparseCB, "fuzzy tool sensitive");
            this.AirBrushSparseCB.SelectedIndexChanged += new System.EventHandler(this.DistanceBx_SelectedIndexChanged);
            // 
            // comboBox3
            // 
            this.comboBox3.Items.AddRange(new object[] {
                                                            "1",
                                                            "2",
                                                            "3",
                                                            "4",
                                                            "5",
                                                            "6",
                                                            "7",
                                                            "8",
                                                            "9",
                                                            "10"});
            this.comboBox3.Location = new System.Drawing.Point(68, 11);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(40, 22);
            this.comboBox3.TabIndex = 35;
            this.comboBox3.Text = "4";
            this.ColorTip.SetToolTip(this.comboBox3, "fuzzy tool sensitive");
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.EraserPressureBx_SelectedIndexChanged);
            // 
            // TextureCB
            // 
            this.TextureCB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TextureCB.Font = new System.Drawing.Font("Arial", 26.25F);
            this.TextureCB.ImageList = this.TextureImageList;
            this.TextureCB.Indent = 0;
            this.TextureCB.ItemHeight = 40;
            this.TextureCB.Location = new System.Drawing.Point(8, 32);
            this.TextureCB.MaxDropDownItems = 15;
            this.TextureCB.Name = "TextureCB";
            this.TextureCB.Size = new System.Drawing.Size(64, 46);
            this.TextureCB.TabIndex = 32;
            this.TextureCB.Text = "Solid brush";
            this.ColorTip.SetToolTip(this.TextureCB, "select fill texture");
            this.TextureCB.SelectedIndexChanged += new System.EventHandler(this.TextureCB_SelectedIndexChanged);
            // 
            // TextureImageList
            // 
            this.TextureImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.TextureImageList.ImageSize = new System.Drawing.Size(40, 40);
            this.TextureImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DrawShapeGradientCheck
            // 
            this.DrawShapeGradientCheck.ForeColor = System.Drawing.Color.Pink;
            this.DrawShapeGradientCheck.Location = new System.Drawing.Point(8, 8);
            this.DrawShapeGradientCheck.Name = "DrawShapeGradientCheck";
            this.DrawShapeGradientCheck.Size = new System.Drawing.Size(64, 16);
            this.DrawShapeGradientCheck.TabIndex = 0;
            this.DrawShapeGradientCheck.Text = "gradient";
            this.ColorTip.SetToolTip(this.DrawShapeGradientCheck, "check to use gradient color");
            this.DrawShapeGradientCheck.CheckedChanged += new System.EventHandler(this.gradientCheckBox_CheckedChanged);
            // 
            // EraserControlSoftGroup
            // 
            this.EraserControlSoftGroup.ForeColor = System.Drawing.Color.Pink;
            this.EraserControlSoftGroup.Location = new System.Drawing.Point(8, 10);
            this.EraserControlSoftGroup.Name = "EraserControlSoftGroup";
            this.EraserControlSoftGroup.Size = new System.Drawing.Size(48, 16);
            this.EraserControlSoftGroup.TabIndex = 0;
            this.EraserControlSoftGroup.Text = "soft";
            this.ColorTip.SetToolTip(this.EraserControlSoftGroup, "check to use soft eraser");
            this.EraserControlSoftGroup.CheckedChanged += new System.EventHandler(this.softEraserCheck_CheckedChanged);
            // 
            // TextureImageBrushCB
            // 
            this.TextureImageBrushCB.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.TextureImageBrushCB.Font = new System.Drawing.Font("Arial", 26.25F);
            this.TextureImageBrushCB.ImageList = this.TextureImageBrushSmallIL;
            this.TextureImageBrushCB.Indent = 0;
            this.TextureImageBrushCB.ItemHeight = 40;
            this.TextureImageBrushCB.Location = new System.Drawing.Point(8, 88);
            this.TextureImageBrushCB.MaxDropDownItems = 15;
            this.TextureImageBrushCB.Name = "TextureImageBrushCB";
            this.TextureImageBrushCB.Size = new System.Drawing.Size(64, 46);
            this.TextureImageBrushCB.TabIndex = 33;
            this.TextureImageBrushCB.Text = "image texture";
            this.ColorTip.SetToolTip(this.TextureImageBrushCB, "select image texture");
            this.TextureImageBrushCB.SelectedIndexChanged += new System.EventHandler(this.TextureImageBrushCB_SelectedIndexChanged);
            // 
            // TextureImageBrushSmallIL
            // 
            this.TextureImageBrushSmallIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.TextureImageBrushSmallIL.ImageSize = new System.Drawing.Size(40, 40);
            this.TextureImageBrushSmallIL.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // BrushTextureCheck
            // 
            this.BrushTextureCheck.ForeColor = System.Drawing.Color.White;
            this.BrushTextureCheck.Location = new System.Drawing.Point(8, 8);
            this.BrushTextureCheck.Name = "BrushTextureCheck";
            this.BrushTextureCheck.Size = new System.Drawing.Size(88, 16);
            this.BrushTextureCheck.TabIndex = 34;
            this.BrushTextureCheck.Text = "apply texture";
            this.ColorTip.SetToolTip(this.BrushTextureCheck, "check to apply texture");
            this.BrushTextureCheck.CheckedChanged += new System.EventHandler(this.BrushTextureCheck_CheckedChanged);
            //
            // TextureUseSystemCheck
            //
            this.TextureUseSystemCheck.Location = new System.Drawing.Point(80, 40);
            this.TextureUseSystemCheck.Name = "TextureUseSystemCheck";
            this.TextureUseSystemCheck.Size = new System.Drawing.Size(16, 24);
            this.TextureUseSystemCheck.TabIndex = 35;
            this.ColorTip.SetToolTip(this.TextureUseSystemCheck, "check to use general texture");
            this.TextureUseSystemCheck.CheckedChanged += new System.EventHandler(this.TextureUseSystemCheck_CheckedChanged);
            // 
            // TextureUseImageCheck
            // 
            this.TextureUseImageCheck.Checked = true;
            this.TextureUseImageCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TextureUseImageCheck.Location = new System.Drawing.Point(80, 96);
            this.TextureUseImageCheck.Name = "TextureUseImageCheck";
            this.TextureUseImageCheck.Size = new System.Drawing.Size(16, 24);
            this.TextureUseImageCheck.TabIndex = 36;
            this.ColorTip.SetToolTip(this.TextureUseImageCheck, "check to use image textue");
            this.TextureUseImageCheck.CheckedChanged += new System.EventHandler(this.TextureUseImageCheck_CheckedChanged);
            // 
            // PaletteTB
            // 
            this.PaletteTB.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.PaletteTB.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                this.PaletteOpenBt,
                this.PaletteSaveBt});
            this.PaletteTB.Dock = System.Windows.Forms.DockStyle.None;
            this.PaletteTB.DropDownArrows = true;
            this.PaletteTB.ImageList = this.paletteTBIL;
            this.PaletteTB.Location = new System.Drawing.Point(0, 0);
            this.PaletteTB.Name = "PaletteTB";
            this.PaletteTB.ShowToolTips = true;
            this.PaletteTB.Size = new System.Drawing.Size(64, 28);
            this.PaletteTB.TabIndex = 23;
            this.ColorTip.SetToolTip(this.PaletteTB, "palette open save toolbar");
            this.PaletteTB.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.PaletteTB_ButtonClick);
            // 
            // PaletteOpenBt
            // 
            this.PaletteOpenBt.ImageIndex = 0;
            // 
            // PaletteSaveBt

            this.PaletteSaveBt.DropDownMenu = this.PaletteSaveMenu;
            this.PaletteSaveBt.ImageIndex = 1;
            this.PaletteSaveBt.Style = System.Windows.Forms.ToolBarButtonStyle.DropDownButton;
            // 
            // PaletteSaveMenu
            // 
            this.PaletteSaveMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                this.SavePaletteMI,
                this.SavePaletteAsMI});
            // 
            // SavePaletteMI
            // 
            this.SavePaletteMI.Index = 0;
            this.SavePaletteMI.Text = "Save current palette";
            this.SavePaletteMI.Click += new System.EventHandler(this.SavePaletteMI_Click);
            // 
            // SavePaletteAsMI
            // 
            this.SavePaletteAsMI.Index = 1;
            this.SavePaletteAsMI.Text = "Save current palette as";
            this.SavePaletteAsMI.Click += new System.EventHandler(this.SavePaletteAsMI_Click);
            // 
            // paletteTBIL
            // 
            this.paletteTBIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.paletteTBIL.ImageSize = new System.Drawing.Size(16, 16);
            this.paletteTBIL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("paletteTBIL.ImageStream")));
            this.paletteTBIL.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SelectionTB
            // 
            this.SelectionTB.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
            this.SelectionTB.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
                this.selectRectBt,
                this.selectSquareBt,
                this.selectOvalBt,
                this.selectCircleBt,
                this.selectRoundRectBt,
                this.selectPolygonBt,
                this.selectFreehandBt,
                this.selectMagicBt});
            this.SelectionTB.ButtonSize = new System.Drawing.Size(20, 20);
            this.SelectionTB.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SelectionTB.DropDownArrows = true;
            this.SelectionTB.ImageList = this.selectionToolImageList;
            this.SelectionTB.Location = new System.Drawing.Point(0, 98);
            this.SelectionTB.Name = "SelectionTB";
            this.SelectionTB.ShowToolTips = true;
            this.SelectionTB.Size = new System.Drawing.Size(100, 50);
            this.SelectionTB.TabIndex = 21;
            this.ColorTip.SetToolTip(this.SelectionTB, "selection control toolbar");
            this.SelectionTB.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.SelectionTB_ButtonClick);
            // 
            // selectRectBt
            // 
            this.selectRectBt.ImageIndex = 0;
            this.selectRectBt.ToolTipText = "rectangle selection tool";
            // 
            // selectSquareBt
            // 
            this.selectSquareBt.ImageIndex = 1;
            this.selectSquareBt.ToolTipText = "square selection tool";
            // 
            // selectOvalBt
            // 
            this.selectOvalBt.ImageIndex = 2;
            this.selectOvalBt.ToolTipText = "oval selection tool";
            // 
            // selectCircleBt
            // 
            this.selectCircleBt.ImageIndex = 3;
            this.selectCircleBt.ToolTipText = "circle selection tool";
            // 
            // selectRoundRectBt
            // 
            this.selectRoundRectBt.ImageIndex = 4;
            this.selectRoundRectBt.ToolTipText = "round rectangle selection tool";
            // 
            // selectPolygonBt
            // 
            this.selectPolygonBt.ImageIndex = 5;
            this.selectPolygonBt.ToolTipText = "polygon selection tool: click vertex points and double click the last point to finish";
            // 
            // selectFreehandBt
            // 
            this.selectFreehandBt.ImageIndex = 6;
            this.selectFreehandBt.ToolTipText = "free hand selection tool: drag a closed shape ";
            // 
            // selectMagicBt
            // 
            this.selectMagicBt.ImageIndex = 7;
            this.selectMagicBt.ToolTipText = "fuzzy selection tool";
            // 
            // selectionToolImageList
            // 
            this.selectionToolImageList.ImageSize = new System.Drawing.Size(16, 16);
            this.selectionToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("selectionToolImageList.ImageStream")));
            this.selectionToolImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // RefreshImageTextureBt
            // 
            this.RefreshImageTextureBt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RefreshImageTextureBt.Font = new System.Drawing.Font("Arial", 8.25F);
            this.RefreshImageTextureBt.ForeColor = System.Drawing.Color.Snow;
            this.RefreshImageTextureBt.Image = ((System.Drawing.Image)(resources.GetObject("RefreshImageTextureBt.Image")));
            this.RefreshImageTextureBt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RefreshImageTextureBt.Location = new System.Drawing.Point(8, 136);
            this.RefreshImageTextureBt.Name = "RefreshImageTextureBt";
            this.RefreshImageTextureBt.Size = new System.Drawing.Size(14, 14);
            this.RefreshImageTextureBt.TabIndex = 37;
            this.ColorTip.SetToolTip(this.RefreshImageTextureBt, "refresh image texture list");
            this.RefreshImageTextureBt.Click += new System.EventHandler(this.RefreshImageTextureBt_Click);
            // 
            // LoadTextureToListBt
            // 
            this.LoadTextureToListBt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.LoadTextureToListBt.Font = new System.Drawing.Font("Arial", 8.25F);
            this.LoadTextureToListBt.ForeColor = System.Drawing.Color.Snow;
            this.LoadTextureToListBt.Image = ((System.Drawing.Image)(resources.GetObject("LoadTextureToListBt.Image")));
            this.LoadTextureToListBt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.LoadTextureToListBt.Location = new System.Drawing.Point(24, 136);
            this.LoadTextureToListBt.Name = "LoadTextureToListBt";
            this.LoadTextureToListBt.Size = new System.Drawing.Size(14, 14);
            this.LoadTextureToListBt.TabIndex = 38;
            this.ColorTip.SetToolTip(this.LoadTextureToListBt, "add new image to texture list");
            this.LoadTextureToListBt.Click += new System.EventHandler(this.LoadTextureToListBt_Click);
            // 
            // RemoveTextureImageFileBt
            // 
            this.RemoveTextureImageFileBt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RemoveTextureImageFileBt.Font = new System.Drawing.Font("Arial", 8.25F);
            this.RemoveTextureImageFileBt.ForeColor = System.Drawing.Color.Snow;
            this.RemoveTextureImageFileBt.Image = ((System.Drawing.Image)(resources.GetObject("RemoveTextureImageFileBt.Image")));
            this.RemoveTextureImageFileBt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.RemoveTextureImageFileBt.Location = new System.Drawing.Point(40, 134);
            this.RemoveTextureImageFileBt.Name = "RemoveTextureImageFileBt";
            this.RemoveTextureImageFileBt.Size = new System.Drawing.Size(14, 14);
            this.RemoveTextureImageFileBt.TabIndex = 39;
            this.ColorTip.SetToolTip(this.RemoveTextureImageFileBt, "remove current image texture from the list and the textures directory");
            this.RemoveTextureImageFileBt.Click += new System.EventHandler(this.RemoveTextureImageFileBt_Click);
            // 
            // refreshBt
            // 
            this.refreshBt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshBt.Font = new System.Drawing.Font("Arial", 8.25F);
            this.refreshBt.ForeColor = System.Drawing.Color.Snow;
            this.refreshBt.Image = ((System.Drawing.Image)(resources.GetObject("refreshBt.Image")));
            this.refreshBt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.refreshBt.Location = new System.Drawing.Point(16, 0);
            this.refreshBt.Name = "refreshBt";
            this.refreshBt.Size = new System.Drawing.Size(14, 14);
            this.refreshBt.TabIndex = 16;
            this.ColorTip.SetToolTip(this.refreshBt, "refresh brush list");
            this.refreshBt.Click += new System.EventHandler(this.ImageBrushRefreshBt_Click);
            // 
            // addImageBrushBt
            // 
            this.addImageBrushBt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addImageBrushBt.Font = new System.Drawing.Font("Arial", 8.25F);
            this.addImageBrushBt.ForeColor = System.Drawing.Color.Snow;
            this.addImageBrushBt.Image = ((System.Drawing.Image)(resources.GetObject("addImageBrushBt.Image")));
            this.addImageBrushBt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.addImageBrushBt.Location = new System.Drawing.Point(32, 0);
            this.addImageBrushBt.Name = "addImageBrushBt";
            this.addImageBrushBt.Size = new System.Drawing.Size(14, 14);
            this.addImageBrushBt.TabIndex = 40;
            this.ColorTip.SetToolTip(this.addImageBrushBt, "add new image to brush list");
            this.addImageBrushBt.Click += new System.EventHandler(this.addImageBrushBt_Click);
            // 
            // removeImageBrushBt
            // 
            this.removeImageBrushBt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.removeImageBrushBt.Font = new System.Drawing.Font("Arial", 8.25F);
            this.removeImageBrushBt.ForeColor = System.Drawing.Color.Snow;
            this.removeImageBrushBt.Image = ((System.Drawing.Image)(resources.GetObject("removeImageBrushBt.Image")));
            this.removeImageBrushBt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.removeImageBrushBt.Location = new System.Drawing.Point(48, 0);
            this.removeImageBrushBt.Name = "removeImageBrushBt";
            this.removeImageBrushBt.Size = new System.Drawing.Size(14, 14);
            this.removeImageBrushBt.TabIndex = 41;
            this.ColorTip.SetToolTip(this.removeImageBrushBt, "remove current image brush from the list and the brushes directory");
            this.removeImageBrushBt.Click += new System.EventHandler(this.removeImageBrushBt_Click);
            //
            // regionListControlCust
            //
            this.regionListControlCust.Location = new System.Drawing.Point(8, 120);
            this.regionListControlCust.Name = "regionListControlCust";
            this.regionListControlCust.Size = new System.Drawing.Size(72, 176);
            this.regionListControlCust.TabIndex = 11;
            this.ColorTip.SetToolTip(this.regionListControlCust, "Permanent customized selection list");
            this.regionListControlCust.Load += new System.EventHandler(this.regionListControlCust_Load);
            // 
            // regionListControlCache
            // 
            this.regionListControlCache.Location = new System.Drawing.Point(8, 8);
            this.regionListControlCache.Name = "regionListControlCache";
            this.regionListControlCache.Size = new System.Drawing.Size(72, 96);
            this.regionListControlCache.TabIndex = 10;
            this.ColorTip.SetToolTip(this.regionListControlCache, "Temporary selection list cache");
            this.regionListControlCache.Load += new System.EventHandler(this.regionListControlCache_Load);

            // colorPaletteControl1
            // 
            this.colorPaletteControl1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.colorPaletteControl1.Location = new System.Drawing.Point(2, 48);
            this.colorPaletteControl1.Name = "colorPaletteControl1";
            this.colorPaletteControl1.Size = new System.Drawing.Size(102, 56);
            this.colorPaletteControl1.TabIndex = 21;
            this.ColorTip.SetToolTip(this.colorPaletteControl1, "Move your curson to the any grid and press 'a' to add current color to palette or pr" +
                "ess 'd' to delete from the palette");
            // 
            // LineCapIL
            // 
            this.LineCapIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.LineCapIL.ImageSize = new System.Drawing.Size(35, 15);
            this.LineCapIL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LineCapIL.ImageStream")));
            this.LineCapIL.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // LineStyleIL
            // 
            this.LineStyleIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth16Bit;
            this.LineStyleIL.ImageSize = new System.Drawing.Size(35, 15);
            this.LineStyleIL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("LineStyleIL.ImageStream")));
            this.LineStyleIL.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // colorBand
            // 
            this.colorBand.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.colorBand.Font = new System.Drawing.Font("Arial", 8.25F);
            this.colorBand.Image = ((System.Drawing.Image)(resources.GetObject("colorBand.Image")));
            this.colorBand.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.colorBand.Location = new System.Drawing.Point(0, 100);
            this.colorBand.Name = "colorBand";
            this.colorBand.Size = new System.Drawing.Size(100, 104);
            this.colorBand.TabIndex = 16;
            this.colorBand.Click += new System.EventHandler(this.colorBand_Click);
            // 
            // systemTransColorLb
            // 
            this.systemTransColorLb.BackColor = System.Drawing.SystemColors.Control;
            this.systemTransColorLb.Font = new System.Drawing.Font("Arial", 8.25F);
            this.systemTransColorLb.Location = new System.Drawing.Point(380, 4);
            this.systemTransColorLb.Name = "systemTransColorLb";
            this.systemTransColorLb.Size = new System.Drawing.Size(16, 16);
            this.systemTransColorLb.TabIndex = 17;
            this.systemTransColorLb.Click += new System.EventHandler(this.systemTransColorLb_Click);
            // 
            // TransparentColorLb
            // 
            this.TransparentColorLb.BackColor = System.Drawing.SystemColors.Control;
            this.TransparentColorLb.Font = new System.Drawing.Font("Arial", 8.25F);
            this.TransparentColorLb.Location = new System.Drawing.Point(380, 22);
            this.TransparentColorLb.Name = "TransparentColorLb";
            this.TransparentColorLb.ReadOnly = true;
            this.TransparentColorLb.Size = new System.Drawing.Size(24, 20);
            this.TransparentColorLb.TabIndex = 18;
            this.TransparentColorLb.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;


            //
            // floatingLayerMenu
            //
            this.floatingLayerMenu.CanCollapse = true;
            this.floatingLayerMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                                                    this.menuFloatLayerOperation});
            this.floatingLayerMenu.Location = new System.Drawing.Point(500, 200);
            this.floatingLayerMenu.Name = "floatingLayerMenu";



            //
            // floatingGadgetMenu
            //
            this.floatingGadgetMenu.CanCollapse = false;
            this.floatingGadgetMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {this.menuFloatGadgetOps});
            this.floatingGadgetMenu.Location = new System.Drawing.Point(500, 400);
            this.floatingGadgetMenu.Name = "floatingGadgetMenu";


            //
            // TransparentColorImageCache
            //
            this.TransparentColorImageCache.ColorDepth = System.Windows.Forms.ColorDepth.Depth4Bit;
            this.TransparentColorImageCache.ImageSize = new System.Drawing.Size(16, 16);
            this.TransparentColorImageCache.TransparentColor = System.Drawing.Color.Transparent;
            //
            //UIDesignSwitch
            //
            this.UIDesignSwitch.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.UIDesignSwitch.ImageSize = new System.Drawing.Size(35, 16);
            this.UIDesignSwitch.TransparentColor = System.Drawing.Color.Transparent;

            //
            //MainUIImageList
            //
            this.MainUIImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.MainUIImageList.ImageSize = new System.Drawing.Size(40, 50);
            this.MainUIImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("MainUIImageList.ImageStream")));
            this.MainUIImageList.TransparentColor = System.Drawing.Color.Transparent;

            //
            // QuickActiveColorIL
            //
            this.QuickActiveColorIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.QuickActiveColorIL.ImageSize = new System.Drawing.Size(35, 15);
            this.QuickActiveColorIL.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("fillColorIL.ImageStream")));
            this.QuickActiveColorIL.TransparentColor = System.Drawing.Color.Transparent;

            //
            // ActiveCanvasTab
            //
            this.ActiveCanvaseTab.AccessibleDescription = "show active canvases";
            this.ActiveCanvaseTab.BackColor = System.Drawing.SystemColors.Control;
            // closing Options
            this.ActiveCanvaseTab.CanReorderTabs = true;
            this.ActiveCanvaseTab.CanUndock = true;
            this.ActiveCanvaseTab.CanUndockTabs = true;
            this.ActiveCanvaseTab.CloseButtonOnTabsAlwaysDisplayed = false;
            this.ActiveCanvaseTab.CloseButtonOnTabsVisible = true;
            this.ActiveCanvaseTab.DragOutsideControlOptions = DevComponents.DotNetBar.eTabDragOutsideControlOptions.DragWithAllMouseButtons;
            this.ActiveCanvaseTab.ForeColor = System.Drawing.Color.Black;
            this.ActiveCanvaseTab.HotTrack = true;
            this.ActiveCanvaseTab.Location = new System.Drawing.Point(0, 0);
            this.ActiveCanvaseTab.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ActiveCanvaseTab.Name = "ActiveCanvaseTab";
            this.ActiveCanvaseTab.Size = new System.Drawing.Size(100, 100);
            this.ActiveCanvaseTab.TabIndex = 38;
            this.ActiveCanvaseTab.SelectedTabIndex = -1;
            this.ActiveCanvaseTab.Click += new System.EventHandler(this.ActiveCanvaseTab_Click);

            this.ActiveCanvaseTab.ContextMenu = new System.Windows.Forms.ContextMenu();
            var menuitem1 = new MenuItem("add a new canvas");
            menuitem1.Click += new System.EventHandler(this.AddNewCanvasTabBt_Click);
            this.ActiveCanvaseTab.ContextMenu.MenuItems.Add(menuitem1);

            this.showActiveAsFloatingMenu = new MenuItem("show active canvas as floating tab");
            showActiveAsFloatingMenu.Click += new System.EventHandler(this.showActiveAsFloatingMenu_Click);
            this.ActiveCanvaseTab.ContextMenu.MenuItems.Add(this.showActiveAsFloatingMenu);

            this.arrangeActive = new MenuItem("Arrange Canvases (all of them)");
            arrangeActive.Click += new System.EventHandler(this.arrangeActive_Click);
            this.ActiveCanvaseTab.ContextMenu.MenuItems.Add(this.arrangeActive);

            this.ActiveCanvaseTab.DragDropRectangle = new System.Drawing.Rectangle(4, 4, 96, 96);
            this.ActiveCanvaseTab.DragMode = DevComponents.DotNetBar.eTabDragMode.ControlInside;
            this.ActiveCanvaseTab.ControlBox.CloseBox.PopupToolTip = "close the action canvas.";
            this.ActiveCanvaseTab.ControlBox.MenuBox.PopupToolTip = "active canvases menu";
            //
            // ActiveCanvaseTab tab1
            //
            this.tabItem1.AttachedControl = this.panel2;
            this.tabItem1.Text = "tempCanvas";
            this.tabItem1.Tooltip = "A temporary canvas for slight modification or test purpose only, will not be saved" +
    "";
            //
            // layerControl1
            //
            this.layerControl1.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.layerControl1.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerControl1.ForeColor = System.Drawing.Color.Black;
            this.layerControl1.Location = new System.Drawing.Point(0, -1);
            this.layerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.layerControl1.Name = "layerControl1";
            this.layerControl1.Size = new System.Drawing.Size(170, 170);
            this.layerControl1.TabIndex = 64;
            this.layerControl1.Load += new System.EventHandler(this.layerControl1_Load);
            //
            // ImageCanvasPool
            //
            this.ImageCanvasPool.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.ImageCanvasPool.Location = new System.Drawing.Point(0, 29);
            this.ImageCanvasPool.Name = "ImageCanvasPool";
            //
            // LayerDockSite
            //
            this.LayerDockSite.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.LayerDockSite.Location = new System.Drawing.Point(0, 29);
            this.LayerDockSite.Name = "LayerDockSite";
            this.LayerDockSite.Size = new System.Drawing.Size(100, 100);
            //
            //dockLayerWin
            //
            this.dockLayerWin.BackColor = System.Drawing.Color.Azure;
            this.dockLayerWin.Controls.Add(this.layerControl1);
            this.dockLayerWin.Controls.Add(this.ALayerCanvasTab);
            this.dockLayerWin.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockLayerWin.ForeColor = System.Drawing.Color.CadetBlue;
            this.dockLayerWin.Location = new System.Drawing.Point(0, 29);
            this.dockLayerWin.Name = "dockLayerWin";
            this.dockLayerWin.Size = new System.Drawing.Size(172, 760);
            this.dockLayerWin.TabIndex = 30;
            this.dockLayerWin.DockTab = this.tabLayers;
            //
            //ALayerCanvasTab
            //
            this.ALayerCanvasTab.AccessibleDescription = "each active layers";
            this.ALayerCanvasTab.BackColor = System.Drawing.SystemColors.Control;
            this.ALayerCanvasTab.CanUndock = false;
            this.ALayerCanvasTab.CanUndockTabs = false;
            this.ALayerCanvasTab.CloseButtonOnTabsAlwaysDisplayed = false;
            this.ALayerCanvasTab.CloseButtonOnTabsVisible = false;
            this.ALayerCanvasTab.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ALayerCanvasTab.ForeColor = System.Drawing.Color.Black;
            this.ALayerCanvasTab.HotTrack = true;
            this.ALayerCanvasTab.Location = new System.Drawing.Point(0, 170);
            this.ALayerCanvasTab.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.ALayerCanvasTab.Name = "ALayerCanvasTab";
            this.ALayerCanvasTab.Size = new System.Drawing.Size(172, 590);
            this.ALayerCanvasTab.TabIndex = 64;
            this.ALayerCanvasTab.Text = "firstLayer";
            this.ALayerCanvasTab.SelectedTabFont = new System.Drawing.Font(this.Font, System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Regular);

            this.ALayerCanvasTab.ContextMenu = new System.Windows.Forms.ContextMenu();
            var menuitem = new MenuItem("show active layer as floating tab");
            menuitem.Click += new System.EventHandler(this.showActiveLayerMenu_Click);
            this.ALayerCanvasTab.ContextMenu.MenuItems.Add(menuitem);
            //
            //tabLayers
            //
            this.tabLayers.AttachedControl = this.dockLayerWin;
            this.tabLayers.Text = "Layers & Info & Gadgets";
            this.tabLayers.Tooltip = "layer managing gadget";
            this.tabLayers.Visible = false;
            //
            // arrangeLayerTabMenu
            //
            this.arrangeLayerTabMenu = new MenuItem("Arrange Layers (all of them)");
            arrangeLayerTabMenu.Click += new System.EventHandler(this.arrangeLayerTabMenu_Click);
            this.ALayerCanvasTab.ContextMenu.MenuItems.Add(arrangeLayerTabMenu);

            //
            // layerEditToolbarHolder
            //
            this.layerEditToolbarHolder.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.layerEditToolbarHolder.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerEditToolbarHolder.ForeColor = System.Drawing.Color.Black;
            this.layerEditToolbarHolder.Location = new System.Drawing.Point(170, 29);
            this.layerEditToolbarHolder.Margin = new System.Windows.Forms.Padding(0);
            this.layerEditToolbarHolder.Name = "layerEditToolbarHolder";
            this.layerEditToolbarHolder.Size = new System.Drawing.Size(170, 560);
            this.layerEditToolbarHolder.TabIndex = 64;
            //
            // layerToolTipDesc
            //
            this.layerToolTipDesc.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.layerToolTipDesc.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerToolTipDesc.ForeColor = System.Drawing.Color.Black;
            this.layerToolTipDesc.Location = new System.Drawing.Point(0, 29);
            this.layerToolTipDesc.Margin = new System.Windows.Forms.Padding(0);
            this.layerToolTipDesc.Name = "layerToolTipDesc";
            this.layerToolTipDesc.Size = new System.Drawing.Size(170, 570);
            this.layerToolTipDesc.TabIndex = 64;
            //
            // alphaBlendingFlatPanel
            //
            this.alphaBlendingFlatPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.alphaBlendingFlatPanel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.alphaBlendingFlatPanel.ForeColor = System.Drawing.Color.Black;
            this.alphaBlendingFlatPanel.Location = new System.Drawing.Point(0, 29);
            this.alphaBlendingFlatPanel.Margin = new System.Windows.Forms.Padding(0);
            this.alphaBlendingFlatPanel.Name = "alphaBlendingFlatPanel";
            this.alphaBlendingFlatPanel.Size = new System.Drawing.Size(170, 560);
            this.alphaBlendingFlatPanel.TabIndex = 64;
            this.alphaBlendingFlatPanel.CanvasSizeChanged += alphaBlendingFlatPanel_CanvasSizeChanged;
            //
            // shadowFilterPanel
            //
            this.shadowFilterPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.shadowFilterPanel.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.shadowFilterPanel.ForeColor = System.Drawing.Color.Black;
            this.shadowFilterPanel.Location = new System.Drawing.Point(0, 29);
            this.shadowFilterPanel.Margin = new System.Windows.Forms.Padding(0);
            this.shadowFilterPanel.Name = "shadowFilterPanel";
            this.shadowFilterPanel.Size = new System.Drawing.Size(170, 560);
            this.shadowFilterPanel.TabIndex = 64;
            this.shadowFilterPanel.CanvasSizeChanged += shadowFilterPanel_CanvasSizeChanged;
            //
            // floatingLayerTab
            //
            this.floatingLayerTab.BackColor = System.Drawing.SystemColors.Control;
            // closing Options
            this.floatingLayerTab.CanUndock = false;
            this.floatingLayerTab.CanUndockTabs = false;
            this.floatingLayerTab.CloseButtonOnTabsVisible = false;
            this.floatingLayerTab.ForeColor = System.Drawing.Color.Black;
            this.floatingLayerTab.HotTrack = true;
            this.floatingLayerTab.Location = new System.Drawing.Point(80, 720);
            this.floatingLayerTab.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.floatingLayerTab.Name = "floatingLayerTab";
            this.floatingLayerTab.Size = new System.Drawing.Size(100, 50);
            this.floatingLayerTab.Text = "floating layer canvas";
            floatingLayerTab.ControlBox.CloseBox.PopupToolTip = "close the layer.. or press F9 key.";
            floatingLayerTab.ControlBox.MenuBox.PopupToolTip = "context menu";

            //
            // flaotingLayerTabItem
            //
            this.flaotingLayerTabItem.AttachedControl = this.floatingLayerTab;
            this.flaotingLayerTabItem.Text = "Floating Layer";
            this.flaotingLayerTabItem.Tooltip = "show active layer as floating one";
            //
            //floatingGadgetTab
            //
            this.floatingGadgetTab.BackColor = System.Drawing.SystemColors.Control;
            // closing Options
            this.floatingGadgetTab.CanUndock = false;
            this.floatingGadgetTab.CanUndockTabs = false;
            this.floatingGadgetTab.CloseButtonOnTabsVisible = false;
            this.floatingGadgetTab.ForeColor = System.Drawing.Color.Black;
            this.floatingGadgetTab.HotTrack = true;
            this.floatingGadgetTab.Location = new System.Drawing.Point(120, 500);
            this.floatingGadgetTab.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.floatingGadgetTab.Name = "floatingGadgetTab";
            this.floatingGadgetTab.Size = new System.Drawing.Size(100, 102);
            this.floatingGadgetTab.Totaltabs = 4;
            this.floatingGadgetTab.Text = "floatinggadgetTab";
            floatingGadgetTab.ControlBox.CloseBox.PopupToolTip = "close the gadget... or press F9 key.";
            floatingGadgetTab.ControlBox.MenuBox.PopupToolTip = "context menu";
            //
            //floatingGadgetTabItem
            //
            this.floatingGadgetTabItem.AttachedControl = this.floatingGadgetTab;
            this.floatingGadgetTabItem.Text = "Floating Gadget";
            this.floatingGadgetTabItem.Tooltip = "floating gadget";
            //
            //panel2
            //
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.AutoScroll = true;
            this.panel2.AutoScrollMinSize = new System.Drawing.Size(5, 5);
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.ForeColor = System.Drawing.Color.Black;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(1);
            this.panel2.Size = new System.Drawing.Size(100, 100);
            this.panel2.TabIndex = 0;
            //
            // floatingGadgetPnl
            //
            this.floatingGadgetPnl.Location = new System.Drawing.Point(0, 0);
            this.floatingGadgetPnl.Name = "floatingGadgetPnl";
            this.floatingGadgetPnl.Size = new System.Drawing.Size(100, 80);
            //
            // floatingGadgetPnlId
            //
            this.floatingGadgetPnlId.Location = new System.Drawing.Point(0, 0);
            this.floatingGadgetPnlId.Name = "floatingGadgetPnlId";
            this.floatingGadgetPnlId.Size = new System.Drawing.Size(100, 100);
            //
            // floatingGadgetPnlId1
            //
            this.floatingGadgetPnlId1.Location = new System.Drawing.Point(0, 0);
            this.floatingGadgetPnlId1.Name = "floatingGadgetPnlId1";
            this.floatingGadgetPnlId1.Size = new System.Drawing.Size(100, 100);
            //
            // floatingGadgetPnlId2
            //
            this.floatingGadgetPnlId2.Location = new System.Drawing.Point(0, 0);
            this.floatingGadgetPnlId2.Name = "floatingGadgetPnlId2";
            this.floatingGadgetPnlId2.Size = new System.Drawing.Size(100, 100);
            //
            // floatingGadgetPnlId3
            //
            this.floatingGadgetPnlId3.AutoScroll = true;
            this.floatingLayerPnl.Location = new System.Drawing.Point(0, 0);
            this.floatingLayerPnl.Name = "floatingLayerPnl";
            this.floatingLayerPnl.Size = new System.Drawing.Size(100, 100);
            //
            // FlatToolBarDockSite
            //
            this.FlatToolBarDockSite.BackColor = System.Drawing.SystemColors.Control;
            this.FlatToolBarDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.FlatToolBarDockSite.Location = new System.Drawing.Point(0, 29);
            this.FlatToolBarDockSite.Name = "FlatToolBarDockSite";
            this.FlatToolBarDockSite.Size = new System.Drawing.Size(100, 100);
            this.FlatToolBarDockSite.TabIndex = 30;
            //
            // flatDockWinManager
            //
            this.flatDockWinManager.BackColor = System.Drawing.SystemColors.Control;
            this.flatDockWinManager.Dock = System.Windows.Forms.DockStyle.Left;
            this.flatDockWinManager.Location = new System.Drawing.Point(0, 29);
            this.flatDockWinManager.Name = "flatDockWinManager";
            this.flatDockWinManager.Size = new System.Drawing.Size(100, 100);
            this.flatDockWinManager.TabIndex = 30;
            //
            // MainoperationTab
            //
            this.MainoperationTab.BackColor = System.Drawing.SystemColors.Control;
            this.MainoperationTab.CanReorderTabs = true;
            // closing Options
            this.MainoperationTab.CanUndock = false;
            this.MainoperationTab.CanUndockTabs = false;
            this.MainoperationTab.CloseButtonOnTabsAlwaysDisplayed = false;
            this.MainoperationTab.CloseButtonOnTabsVisible = false;
            this.MainoperationTab.ForeColor = System.Drawing.Color.Black;
            this.MainoperationTab.HotTrack = true;
            this.MainoperationTab.Location = new System.Drawing.Point(190, 104);
            this.MainoperationTab.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.MainoperationTab.Name = "MainoperationTab";
            this.MainoperationTab.Size = new System.Drawing.Size(100, 100);
            this.MainoperationTab.TabIndex = 7;

            //
            // MainOperationDockSite
            //
            this.MainOperationDockSite.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.MainOperationDockSite.Name = "MainOperationDockSite";

            //
            // dockMainOperationWin
            //
            this.dockMainOperationWin.BackColor = System.Drawing.SystemColors.Control;
            this.dockMainOperationWin.CanUndockTabs = false;
            this.dockMainOperationWin.Controls.Add(this.pictureBox1);
            this.dockMainOperationWin.Controls.Add(this.operationflatTab);
            this.dockMainOperationWin.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockMainOperationWin.ForeColor = System.Drawing.Color.Black;
            this.dockMainOperationWin.Location = new System.Drawing.Point(0, 29);
            this.dockMainOperationWin.Name = "dockMainOperationWin";
            this.dockMainOperationWin.Size = new System.Drawing.Size(100, 30);
            this.dockMainOperationWin.TabIndex = 30;
            this.dockMainOperationWin.DockTab = this.MainoperationTab;
            // 
            // operationflatTab
            // 
            this.operationflatTab.AccessibleDescription = "Main operation gadgets";
            this.operationflatTab.BackColor = System.Drawing.SystemColors.Control;
            this.operationflatTab.CanUndockTabs = false;
            // closing Options
            this.operationflatTab.CanUndock = false;
            this.operationflatTab.CloseButtonOnTabsAlwaysDisplayed = false;
            this.operationflatTab.CloseButtonOnTabsVisible = false;
            this.operationflatTab.ForeColor = System.Drawing.Color.Black;
            this.operationflatTab.HotTrack = true;
            this.operationflatTab.Location = new System.Drawing.Point(0, 0);
            this.operationflatTab.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.operationflatTab.Name = "operationflatTab";
            this.operationflatTab.Size = new System.Drawing.Size(100, 30);
            this.operationflatTab.TabIndex = 64;
            this.operationflatTab.Text = "FlatPaintBrush";

            //
            // flatTab1 tab1
            //
            this.tabItem13.AttachedControl = this.createTextFlatPanel;
            this.tabItem13.Text = "Create Text";
            this.tabItem13.Tooltip = "Create Text";
            //
            // createTextFlatPanel
            //

            this.createTextFlatPanel.Location = new System.Drawing.Point(42, 594);
            this.createTextFlatPanel.Name = "createTextFlatPanel";
            this.createTextFlatPanel.Size = new System.Drawing.Size(300, 64);
            //
            // flatTab1 tab2
            //
            this.tabItem14.AttachedControl = this.drawShapeFlatPanel;
            this.tabItem14.Text = "Draw Shapes";
            this.tabItem14.Tooltip = "Draw and Fill Shapes";
            //
            // drawShapeFlatPanel
            //
            this.drawShapeFlatPanel.Location = new System.Drawing.Point(42, 594);
            this.drawShapeFlatPanel.Name = "drawShapeFlatPanel";
            this.drawShapeFlatPanel.Size = new System.Drawing.Size(100, 100);
            //
            // flatTab1 tab3
            //
            this.tabItem15.AttachedControl = this.eraserFlatPanel;
            this.tabItem15.Text = "Eraser";
            this.tabItem15.Tooltip = "Eraser tool";
            //
            // eraserFlatPanel
            //
            this.eraserFlatPanel.Location = new System.Drawing.Point(42, 594);
            this.eraserFlatPanel.Name = "eraserFlatPanel";
            this.eraserFlatPanel.Size = new System.Drawing.Size(100, 100);
            //
            // flatTab1 tab4
            //
            this.tabItem16.AttachedControl = this.smudgeFlatPanel;
            this.tabItem16.Text = "Smudge";
            this.tabItem16.Tooltip = "Smudge tool";
            //
            // smudgeFlatPanel
            //
            this.smudgeFlatPanel.Location = new System.Drawing.Point(42, 594);
            this.smudgeFlatPanel.Name = "smudgeFlatPanel";
            this.smudgeFlatPanel.Size = new System.Drawing.Size(100, 100);
            this.smudgeFlatPanel.CanvasSizeChanged += new System.EventHandler(this.smudgeFlatPanel_CanvasSizeChanged);
            //
            // flatTab1 tab5
            //
            this.tabItem17.AttachedControl = this.colorPickupFlatPanel;
            this.tabItem17.Text = "Color Picker";
            this.tabItem17.Tooltip = "Color picker tool";
            //
            // colorPickupFlatPanel
            //
            this.colorPickupFlatPanel.Location = new System.Drawing.Point(42, 594);
            this.colorPickupFlatPanel.Name = "colorPickupFlatPanel";
            this.colorPickupFlatPanel.Size = new System.Drawing.Size(100, 100);
            //
            // FlatPaintBrushpanel
            //
            this.FlatPaintBrushpanel.Location = new System.Drawing.Point(42, 594);
            this.FlatPaintBrushpanel.Name = "FlatPaintBrushpanel";
            this.FlatPaintBrushpanel.Size = new System.Drawing.Size(100, 100);
            this.FlatPaintBrushpanel.CanvasSizeChanged += new System.EventHandler(this.FlatPaintBrushpanel_CanvasSizeChanged);
            //
            // colorFillFlatPanel
            //
            this.colorFillFlatPanel.Location = new System.Drawing.Point(42, 594);
            this.colorFillFlatPanel.Name = "colorFillFlatPanel";
            this.colorFillFlatPanel.Size = new System.Drawing.Size(100, 100);
            //
            // brushShapePanel
            //
            this.brushShapePanel.Location = new System.Drawing.Point(42, 594);
            this.brushShapePanel.Name = "brushShapePanel";
            this.brushShapePanel.Size = new System.Drawing.Size(100, 100);
            //
            // autoPanel
            //
            this.autoPanel.Location = new System.Drawing.Point(42, 594);
            this.autoPanel.Name = "autoPanel";
            this.autoPanel.Size = new System.Drawing.Size(100, 100);

          
            //
            // instantModeTB
            //
            this.pictureBox1.Location = new System.Drawing.Point(360, 2);
            this.pictureBox1.Name = "div1";
            //
            // opMixRadioY
            //
            this.opMixRadioY.BackColor = System.Drawing.SystemColors.Control;
            this.opMixRadioY.ForeColor = System.Drawing.Color.Black;
            this.opMixRadioY.Location = new System.Drawing.Point(366, 2);
            this.opMixRadioY.Name = "opMixRadioY";
            this.opMixRadioY.Size = new System.Drawing.Size(20, 18);
            this.opMixRadioY.TabIndex = 33;
            this.opMixRadioY.CheckedChangedY += new System.EventHandler(this.opMixRadioY_CheckedChangedY);


            //
            //XYModeTB
            //
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Location = new System.Drawing.Point(388, 2);
            this.panel1.Name = "div2";

            //
            // opMixRadioInstant
            //
            this.opMixRadioInstant.BackColor = System.Drawing.SystemColors.Control;
            this.opMixRadioInstant.ForeColor = System.Drawing.Color.Black;
            this.opMixRadioInstant.Location = new System.Drawing.Point(366, 22);
            this.opMixRadioInstant.Name = "opMixRadioInstant";
            this.opMixRadioInstant.Size = new System.Drawing.Size(20, 18);
            this.opMixRadioInstant.TabIndex = 33;
            this.opMixRadioInstant.CheckedChangedInstant += new System.EventHandler(this.opMixRadioInstant_CheckedChangedInstant);
            // 
            // opMixRadioXY
            // 
            this.opMixRadioXY.Checked = System.Windows.Forms.CheckState.Checked;
            this.opMixRadioXY.BackColor = System.Drawing.SystemColors.Control;
            this.opMixRadioXY.ForeColor = System.Drawing.Color.Black;
            this.opMixRadioXY.Location = new System.Drawing.Point(388, 2);
            this.opMixRadioXY.Name = "opMixRadioXY";
            this.opMixRadioXY.Size = new System.Drawing.Size(20, 18);
            this.opMixRadioXY.TabIndex = 33;
            this.opMixRadioXY.CheckedChangedXY += new System.EventHandler(this.opMixRadioXY_CheckedChangedXY);
            //
            // XYLabel
            //
            this.div2Lbel.BackColor = System.Drawing.Color.Transparent;
            this.div2Lbel.ForeColor = System.Drawing.Color.Black;
            this.div2Lbel.Location = new System.Drawing.Point(408, 6);
            this.div2Lbel.Name = "div2Lbel";
            this.div2Lbel.Size = new System.Drawing.Size(40, 15);
            this.div2Lbel.TabIndex = 33;
            this.div2Lbel.Text = "XY";
            this.div2Lbel.Click += new System.EventHandler(this.div2Lbel_Click);
            //
            // instantLabel
            //
            this.div1Lbel.BackColor = System.Drawing.Color.Transparent;
            this.div1Lbel.ForeColor = System.Drawing.Color.Black;
            this.div1Lbel.Location = new System.Drawing.Point(386, 6);
            this.div1Lbel.Name = "div1Lbel";
            this.div1Lbel.Size = new System.Drawing.Size(40, 15);
            this.div1Lbel.TabIndex = 33;
            this.div1Lbel.Text = "Auto";
            this.div1Lbel.Click += new System.EventHandler(this.instantLabel_Click);
            //
            // afterLabel
            //
            this.div0Lbel.BackColor = System.Drawing.Color.Transparent;
            this.div0Lbel.ForeColor = System.Drawing.Color.Black;
            this.div0Lbel.Location = new System.Drawing.Point(404, 26);
            this.div0Lbel.Name = "div0Lbel";
            this.div0Lbel.Size = new System.Drawing.Size(40, 15);
            this.div0Lbel.TabIndex = 33;
            this.div0Lbel.Text = "After";
            this.div0Lbel.Click += new System.EventHandler(this.afterLabel_Click);
            //
            // layerLb
            //
            this.operationLb.BackColor = System.Drawing.Color.Transparent;
            this.operationLb.ForeColor = System.Drawing.Color.Black;
            this.operationLb.Location = new System.Drawing.Point(344, 16);
            this.operationLb.Name = "operationLb";
            this.operationLb.Size = new System.Drawing.Size(72, 15);
            this.operationLb.TabIndex = 33;
            this.operationLb.Text = "Drawing Mode";
            this.operationLb.Click += new System.EventHandler(this.apply2Lb_Click);
            //
            //ApplyOpModeInstant
            //
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.ForeColor = System.Drawing.Color.Black;
            this.pictureBox1.Location = new System.Drawing.Point(368, 30);
            this.pictureBox1.Name = "div1";

            //
            // opMixRadio2
            //
            this.opMixRadio2.BackColor = System.Drawing.SystemColors.Control;
            this.opMixRadio2.Checked |= System.Windows.Forms.CheckState.Indeterminate;
            this.opMixRadio2.ForeColor = System.Drawing.Color.Black;
            this.opMixRadio2.Location = new System.Drawing.Point(366, 50);
            this.opMixRadio2.Name = "opMixRadio2";
            this.opMixRadio2.Size = new System.Drawing.Size(20, 18);
            this.opMixRadio2.TabIndex = 33;
            this.opMixRadio2.CheckedChanged2 += new System.EventHandler(this.opMixRadio2_CheckedChanged2);

            // 
            // opMixRadio1
            // 
            this.opMixRadio1.Checked = System.Windows.Forms.CheckState.Checked;
            this.opMixRadio1.BackColor = System.Drawing.SystemColors.Control;
            this.opMixRadio1.ForeColor = System.Drawing.Color.Black;
            this.opMixRadio1.Location = new System.Drawing.Point(388, 30);
            this.opMixRadio1.Name = "opMixRadio1";
            this.opMixRadio1.Size = new System.Drawing.Size(20, 18);
            this.opMixRadio1.TabIndex = 33;
            this.opMixRadio1.CheckedChanged1 += new System.EventHandler(this.opMixRadio1_CheckedChanged1);
            //
            // apply2Lb
            //
            this.apply2Lb.BackColor = System.Drawing.Color.Transparent;
            this.apply2Lb.ForeColor = System.Drawing.Color.Black;
            this.apply2Lb.Location = new System.Drawing.Point(344, 44);
            this.apply2Lb.Name = "apply2Lb";
            this.apply2Lb.Size = new System.Drawing.Size(72, 15);
            this.apply2Lb.TabIndex = 33;
            this.apply2Lb.Text = "Instant Mode";
            this.apply2Lb.Click += new System.EventHandler(this.apply2Lb_Click);
            //
            // paintPerformTB
            //
            this.paintPerformTB.BackColor = System.Drawing.Color.Transparent;
            this.paintPerformTB.Location = new System.Drawing.Point(344, 30);
            this.paintPerformTB.Name = "panel13";
            //
            // showMergedLayer
            //
            this.showMergedLayer.BackColor = System.Drawing.SystemColors.Control;
            this.showMergedLayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.showMergedLayer.ForeColor = System.Drawing.Color.Black;
            this.showMergedLayer.Location = new System.Drawing.Point(344, 2);
            this.showMergedLayer.Name = "showMergedLayer";
            this.showMergedLayer.Size = new System.Drawing.Size(20, 18);
            this.showMergedLayer.TabIndex = 33;
            this.showMergedLayer.Click += new System.EventHandler(this.showMergedLayer_Click);


            // 
            // refreshLayer
            // 
            this.refreshLayer.BackColor = System.Drawing.SystemColors.Control;
            this.refreshLayer.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.refreshLayer.ForeColor = System.Drawing.Color.Black;
            this.refreshLayer.Location = new System.Drawing.Point(111, 43);
            this.refreshLayer.Name = "refreshLayer";
            this.refreshLayer.Size = new System.Drawing.Size(30, 16);
            this.refreshLayer.TabIndex = 33;
            this.refreshLayer.Click += new System.EventHandler(this.refreshLayer_Click);

            this.refreshLayer.BackColor = System.Drawing.SystemColors.Control;
            this.refreshLayer.ForeColor = System.Drawing.Color.Black;
            this.collapseLayersBt.Location = new System.Drawing.Point(155, 43);
            this.collapseLayersBt.Name = "collapseLayersBt";
            this.collapseLayersBt.Size = new System.Drawing.Size(30, 16);
            this.collapseLayersBt.TabIndex = 33;
            this.collapseLayersBt.Click += new System.EventHandler(this.collapseLayersBt_Click);
            this.collapseLayersBt.Visible = false;

            // hideLayers
            //
            this.hideLayers.BackColor = System.Drawing.SystemColors.Control;
            this.hideLayers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.hideLayers.ForeColor = System.Drawing.Color.Black;
            this.hideLayers.Location = new System.Drawing.Point(160, 1);
            this.hideLayers.Name = "hideLayers";
            this.hideLayers.Size = new System.Drawing.Size(16, 16);
            this.hideLayers.TabIndex = 34;
            this.hideLayers.Click += new System.EventHandler(this.hideLayers_Click);
            //
            // layerEditTB
            //
            this.layerEditTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerEditTB.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layerEditTB.ImageList = this.TransparentColorImageCache;
            this.layerEditTB.Buttons.Add(this.addNewLayerTbBt);
            this.layerEditTB.Buttons.Add(this.DuplicateLayerTbBt);
            this.layerEditTB.Buttons.Add(this.removeCurLayerTbBt);
            this.layerEditTB.Buttons.Add(this.blendLayerTbBt);
            this.layerEditTB.Buttons.Add(this.opLayerTbBt);
            this.layerEditTB.Buttons.Add(this.copyLayerTbBt);
            this.layerEditTB.Buttons.Add(this.cutLayerTbBt);
            this.layerEditTB.Buttons.Add(this.pasteLayerTbBt);
            this.layerEditTB.Buttons.Add(this.pasteToNewTbBt);
            this.layerEditTB.Buttons.Add(this.clearLayerTbBt);

            // 
            // addNewLayerTbBt
            //

            this.addNewLayerTbBt.ImageIndex = 0;
            this.addNewLayerTbBt.Tooltip = "Add a new layer";
            // 
            // DuplicateLayerTbBt
            // 
            this.DuplicateLayerTbBt.ImageIndex = 1;
            this.DuplicateLayerTbBt.Tooltip = "Duplicate current layer";
            // 
            // opLayerTbBt
            // 
            this.opLayerTbBt.ImageIndex = 2;
            this.opLayerTbBt.Tooltip = "Layer transparency";
            // 
            // removeCurLayerTbBt
            // 
            this.removeCurLayerTbBt.ImageIndex = 3;
            this.removeCurLayerTbBt.Tooltip = "Remove current layer";
            // 
            // blendLayerTbBt
            // 
            this.blendLayerTbBt.ImageIndex = 4;
            this.blendLayerTbBt.Tooltip = "Blend current layer to the one below it";
            // 
            // copyLayerTbBt
            // 
            this.copyLayerTbBt.ImageIndex = 8;
            this.copyLayerTbBt.Tooltip = "Copy selected layer portion to clipboard";
            // 
            // cutLayerTbBt
            // 
            this.cutLayerTbBt.ImageIndex = 9;
            this.cutLayerTbBt.Tooltip = "Cut selected layer portion";
            // 
            // pasteLayerTbBt
            // 
            this.pasteLayerTbBt.ImageIndex = 10;
            this.pasteLayerTbBt.Tooltip = "Paste as a new layer";
            // 
            // pasteToNewTbBt
            // 
            this.pasteToNewTbBt.ImageIndex = 11;
            this.pasteToNewTbBt.Tooltip = "Paste as a new image";
            // 
            // clearLayerTbBt
            // 
            this.clearLayerTbBt.ImageIndex = 5;
            this.clearLayerTbBt.Tooltip = "Clear all of current layer";


           //
           //dockMainFlatTab
           //
            this.dockMainFlatTab.BackColor = System.Drawing.SystemColors.Control;
            this.dockMainFlatTab.Controls.Add(this.panel2);
            this.dockMainFlatTab.Controls.Add(this.MainoperationTab);
            this.dockMainFlatTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockMainFlatTab.ForeColor = System.Drawing.Color.Black;
            this.dockMainFlatTab.Location = new System.Drawing.Point(172, 30);
            this.dockMainFlatTab.Name = "dockMainFlatTab";
            this.dockMainFlatTab.Size = new System.Drawing.Size(994, 759);
            this.dockMainFlatTab.TabIndex = 32;
            this.dockMainFlatTab.DockTab = this.tabOperations;

            //
            // tabOperations
            //
            this.tabOperations.AttachedControl = this.dockMainFlatTab;
            this.tabOperations.Text = "Main operation";
            this.tabOperations.Tooltip = "enter and left bottom windows switch";
            //
            // explode1
            //
            this.dockingDocument1.CloseButton = false;
            this.dockingDocument1.CloseMode = DevComponents.DotNetBar.eDockingDocumentCloseMode.NeverClose;
            this.dockingDocument1.CloseMouseButtonResponse = DevComponents.DotNetBar.eCloseMouseResponse.NoAction;
            this.dockingDocument1.Control = this.explode1;

            // flatTB3
            //
            this.flatTB3.AutoScroll = true;
            this.flatTB3.AutoScrollMinSize = new System.Drawing.Size(320, 370);
            this.flatTB3.BackColor = System.Drawing.SystemColors.Control;
            this.explode1.Controls.Add(this.flatTB3);
            this.explode1.ForeColor = System.Drawing.Color.Black;
            //
            // colorBand
            //
            this.explode1.Location = new System.Drawing.Point(1, 58);
            this.explode1.Name = "colorBand";
            this.explode1.Size = new System.Drawing.Size(100, 103);
            this.explode1.TabIndex = 16;

            //
            //FlatToolBar1
            //
            this.flatTB1.AutoScroll = true;
            this.flatTB1.AutoScrollMinSize = new System.Drawing.Size(220, 190);
            this.flatTB1.BackColor = System.Drawing.SystemColors.Control;
            this.explode2.Controls.Add(this.flatTB1);

            //
            // dockingDocument2
            //
            this.dockingDocument2.CloseButton = false;
            this.dockingDocument2.CloseMode = DevComponents.DotNetBar.eDockingDocumentCloseMode.NeverClose;
            this.dockingDocument2.CloseMouseButtonResponse = DevComponents.DotNetBar.eCloseMouseResponse.NoAction;
            this.dockingDocument2.Control = this.explode2;

            //
            // explode2
            //
            this.explode2.Location = new System.Drawing.Point(1, 58);
            this.explode2.Name = "colorPicker1";
            this.explode2.Size = new System.Drawing.Size(100, 103);
            this.explode2.Text = "Color Band";
            this.explode2.TabIndex = 17;

            this.flatTB2.AutoScroll = true;
            this.flatTB2.AutoScrollMinSize = new System.Drawing.Size(320, 370);
            this.flatTB2.BackColor = System.Drawing.SystemColors.Control;
            this.explode3.Controls.Add(this.flatTB2);

            //
            // dockingDocument3
            //
            this.dockingDocument3.CloseButton = false;
            this.dockingDocument3.Control = this.explode3;


            //
            // explode3
            //
            this.explode3.Location = new System.Drawing.Point(1, 58);
            this.explode3.Name = "explode3";
            this.explode3.Size = new System.Drawing.Size(100, 103);
            this.explode3.Text = "Color Picker";
            this.explode3.TabIndex = 18;

            //
            // logoPB
            //
            this.logoPB.Location = new System.Drawing.Point(6, 2);
            this.logoPB.Name = "logoPB";
            this.logoPB.Size = new System.Drawing.Size(144, 22);
            this.logoPB.SizeMode = PictureBoxSizeMode.StretchImage;


            this.logoPB.TabStop = false;

            //
            // dockingSideFloatWin1
            //
            this.dockingSideFloatWin1.BackColor = System.Drawing.SystemColors.Control;
            this.dockingSideFloatWin1.ForeColor = System.Drawing.Color.Black;
            this.dockingSideFloatWin1.Location = new System.Drawing.Point(40, 80);
            this.dockingSideFloatWin1.MinimumSize = new System.Drawing.Size(195, 194);

            this.dockingSideFloatWin1.Name = "dockingSideFloatWin1";
            this.dockingSideFloatWin1.Size = new System.Drawing.Size(100, 708);
            this.dockingSideFloatWin1.TabName = "LayerAndInfo";

            this.dockingSideFloatWin1.Visible = false;

            //
            // dockingSideFloatWin2
            //
            this.dockingSideFloatWin2.BackColor = System.Drawing.SystemColors.Control;
            this.dockingSideFloatWin2.ForeColor = System.Drawing.Color.Black;
            this.dockingSideFloatWin2.Location = new System.Drawing.Point(40, 80);
            this.dockingSideFloatWin2.MinimumSize = new System.Drawing.Size(195, 194);

            this.dockingSideFloatWin2.Name = "dockingSideFloatWin2";
            this.dockingSideFloatWin2.Size = new System.Drawing.Size(100, 708);
            this.dockingSideFloatWin2.TabName = "ButtonAreas";

            this.dockingSideFloatWin2.Visible = false;

            //
            //panel3
            //
            this.panel3.Location = new System.Drawing.Point(0, 266);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(157, 345);


            //
            //dockTabOnlyContainer2
            //
            this.dockTabOnlyContainer2.BackColor = System.Drawing.SystemColors.Control;
            this.dockTabOnlyContainer2.ForeColor = System.Drawing.Color.Black;
            this.dockTabOnlyContainer2.Location = new System.Drawing.Point(0, 31);
            this.dockTabOnlyContainer2.Name = "dockTabOnlyContainer2";
            this.dockTabOnlyContainer2.Size = new System.Drawing.Size(100, 77);
            this.dockTabOnlyContainer2.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.DockContainer;

            //
            // tabItem21
            //
            this.tabItem211.AttachedControl = this.dockTabOnlyContainer2;
            this.tabItem211.Text = "Photo2";
            this.tabItem211.Tooltip = "Show basic info";

            this.flatCanvasPanel = new System.Windows.Forms.PictureBox();
            this.floatingLayerManager = new System.Windows.Forms.PictureBox();

            //
            //flatCanvasPanel
            //

            this.flatCanvasPanel.BackColor = System.Drawing.Color.White;
            this.flatCanvasPanel.Location = new System.Drawing.Point(0, 1);
            this.flatCanvasPanel.Name = "flatCanvasPanel";
            this.flatCanvasPanel.TabStop = false;

            //
            //floatingLayerManager
            //

            this.floatingLayerManager.BackColor = System.Drawing.Color.White;
            this.floatingLayerManager.Location = new System.Drawing.Point(0, 1);
            this.floatingLayerManager.Name = "floatingLayerManager";
            this.floatingLayerManager.TabStop = false;
            this.ActiveCanvaseTab.Visible = false;

            this.rightClickAreaPanel = new System.Windows.Forms.Panel();

            //
            // rightClickAreaPanel
            //
            this.rightClickAreaPanel.BackColor = System.Drawing.SystemColors.Control;
            this.rightClickAreaPanel.Location = new System.Drawing.Point(44, 587);
            this.rightClickAreaPanel.Name = "rightClickAreaPanel";
            this.rightClickAreaPanel.Size = new System.Drawing.Size(72, 96);

            resources = null;

        }

        #endregion others

    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Lanviro.Controls;
using Lanviro.Coloring.Controls;
using Lanviro.Selection;
namespace Lanviro
{
    public partial class LanviroMain : System.Windows.Forms.Form, IMessageFilter
    {
        /// <summary>
        /// These six panels get BeginInit in InitializeComponent before their properties are set,
        /// and it is not ended there.
        /// </summary>
        private System.Windows.Forms.StatusBarPanel locBar;
        private System.Windows.Forms.StatusBarPanel colorBar;
        private System.Windows.Forms.StatusBarPanel selectionSizeBar;
        private System.Windows.Forms.StatusBarPanel ActualSizeBar;
        private System.Windows.Forms.StatusBarPanel cursorPositionBar;
        private System.Windows.Forms.StatusBarPanel zoomRatioBar;

        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.MenuItem FileMenu;
        private System.Windows.Forms.MenuItem newItem;
        private System.Windows.Forms.MenuItem openItem;
        private System.Windows.Forms.MenuItem saveItem;
        private System.Windows.Forms.MenuItem SaveAsItem;
        private System.Windows.Forms.MenuItem exitItem;
        private System.Windows.Forms.MenuItem menuItem3;

        private System.Windows.Forms.MenuItem menuItem6;

        private System.Windows.Forms.MenuItem HelpMenu;
        private System.Windows.Forms.MenuItem manualItem;

        private System.Windows.Forms.MenuItem aboutItem;
        private System.Windows.Forms.MenuItem menuItem13;
        private System.Windows.Forms.MenuItem ViewMenu;
        private System.Windows.Forms.MenuItem LayerManagerMI;
        private System.Windows.Forms.MenuItem undoMI;
        private System.Windows.Forms.MenuItem redoMI;
        private System.Windows.Forms.ToolBarButton tbNew;
        private System.Windows.Forms.ToolBarButton tbOpen;
        private System.Windows.Forms.ToolBarButton tbSave;
        private System.Windows.Forms.ToolBarButton Sep1;
        private System.Windows.Forms.ToolBarButton tbUndo;
        private System.Windows.Forms.ToolBarButton tbRedo;
        private System.Windows.Forms.ToolBarButton sep2;
        /// <summary>
        /// It is built on this.components, so the form's container owns its disposal, as it does
        /// for the ImageLists and the NotifyIcon.
        /// </summary>
        private System.Windows.Forms.ToolTip ColorTip;
        private System.Windows.Forms.Panel bgPanelPaint;


        private System.Windows.Forms.GroupBox colorGroup;


        internal System.Windows.Forms.Label colorLable;
        private System.Windows.Forms.GroupBox SelectionControlBtGroup;
      
        private System.Windows.Forms.Button ApplyRegionBt;
        private System.Windows.Forms.Button RemoveRegionBt;
        private System.Windows.Forms.Button AddRegionBt;
        private System.Windows.Forms.Button ApplyCustSelectionBt;
        private System.Windows.Forms.Button RemoveCustSelectionBt;
        private System.Windows.Forms.Button AddCustSelectionBt;
        private System.Windows.Forms.Button RemoveTextureImageFileBt;

        private System.Windows.Forms.Button LoadTextureToListBt;
        private System.Windows.Forms.Button refreshBt;
        private System.Windows.Forms.Button addImageBrushBt;
        private System.Windows.Forms.Button removeImageBrushBt;


       
        private System.Windows.Forms.Panel SelectionContrlPanel;

        private System.Windows.Forms.Panel ImageBrushPanel;
      
        private System.Windows.Forms.ToolBarButton tbCopy;
        private System.Windows.Forms.ToolBarButton tbCut;
        private System.Windows.Forms.ToolBarButton tbPaste;
        private System.Windows.Forms.ToolBarButton tbPasteNew;
        private System.Windows.Forms.ToolBarButton sep3;

        private System.Windows.Forms.ToolBarButton tbZoomIn;
        private System.Windows.Forms.ContextMenu ZoomInMenu;
        private System.Windows.Forms.MenuItem zi125;
        private System.Windows.Forms.MenuItem zi150;
        private System.Windows.Forms.MenuItem zi200;
        private System.Windows.Forms.MenuItem zi250;
        private System.Windows.Forms.MenuItem zi300;
        private System.Windows.Forms.MenuItem zi350;
        private System.Windows.Forms.MenuItem zi400;
        private System.Windows.Forms.MenuItem zi600;
        private System.Windows.Forms.MenuItem zi1000;

        private System.Windows.Forms.ToolBarButton tbZoomOut;
        private System.Windows.Forms.ContextMenu zoomOutMenu;
        private System.Windows.Forms.MenuItem zo12;
        private System.Windows.Forms.MenuItem zo15;
        private System.Windows.Forms.MenuItem zo20;
        private System.Windows.Forms.MenuItem zo25;
        private System.Windows.Forms.MenuItem zo30;
        private System.Windows.Forms.MenuItem zo33;
        private System.Windows.Forms.MenuItem zo40;
        private System.Windows.Forms.MenuItem zo50;
        private System.Windows.Forms.MenuItem zo66;
        private System.Windows.Forms.MenuItem zo75;
        private System.Windows.Forms.MenuItem zo80;
        private System.Windows.Forms.MenuItem zo90;
        private System.Windows.Forms.MenuItem zo95;
        private System.Windows.Forms.MenuItem SelectMenu;
        private System.Windows.Forms.MenuItem SelectAllEditMI;
        private System.Windows.Forms.MenuItem SaveCustomizedSelectionMI;
        private System.Windows.Forms.MenuItem ApplyCustomizedSelectionMI;
        private System.Windows.Forms.MenuItem menuItem7;

        private System.Windows.Forms.MenuItem EditMenu;
        private System.Windows.Forms.MenuItem cropEdit;
        private System.Windows.Forms.MenuItem menuItem1;

        private System.Windows.Forms.MenuItem pasteNewEdit;
        private System.Windows.Forms.MenuItem FilterMenu;
        private System.Windows.Forms.MenuItem SmoothFilterEdit;
        private System.Windows.Forms.MenuItem SharpenFilterEdit;
        private System.Windows.Forms.MenuItem copyEdit;
        private System.Windows.Forms.MenuItem cutEdit;
        private System.Windows.Forms.MenuItem pasteEdit;

        private System.Windows.Forms.MenuItem menuItem8;
        private System.Windows.Forms.MenuItem menuItem9;
        private System.Windows.Forms.MenuItem GaussianFilterEdit;
        private System.Windows.Forms.MenuItem EdgeFilterEdit;
        private System.Windows.Forms.MenuItem VerticalDetectEdit;
        private System.Windows.Forms.MenuItem HorizontalDetectEdit;
        private System.Windows.Forms.MenuItem MedianFilterEdit;

        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem SelectLayerAllMI;
        private System.Windows.Forms.ToolBar photoToolBar1;
        private System.Windows.Forms.MenuItem menuItem11;
        private System.Windows.Forms.MenuItem centerMI;
        /// <summary>
        /// This starts true to match FilterApplyFlagMI.Checked = true ("current layer only"), so
        /// keep the two in step.
        /// </summary>
        private bool filterApplyFlag = true;        

        private System.Windows.Forms.MenuItem menuItem19;
        private System.Windows.Forms.MenuItem menuItem20;


        private System.Windows.Forms.Button PushToCacheBt;

        private System.Windows.Forms.Button PushToCustBt;


        private System.Windows.Forms.MenuItem undoMenu;

        /// <summary>
        /// Each Index matches the item's slot in its AddRange array. Setting MenuItem.Index moves
        /// the item within its parent, so change both together. Layout is still suspended when this
        /// hands over to InitializeComponentPart2 through Part4.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.FileMenu = new System.Windows.Forms.MenuItem();
            this.newItem = new System.Windows.Forms.MenuItem();
            this.openItem = new System.Windows.Forms.MenuItem();
            this.menuItem14 = new System.Windows.Forms.MenuItem();
            this.saveItem = new System.Windows.Forms.MenuItem();
            this.SaveAsItem = new System.Windows.Forms.MenuItem();
            this.menuItem16 = new System.Windows.Forms.MenuItem();
            this.lastWorkedMI = new System.Windows.Forms.MenuItem();
            this.LastWorkedFileEntry1 = new System.Windows.Forms.MenuItem();
            this.menuItem25 = new System.Windows.Forms.MenuItem();
            this.printEdit = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.exitItem = new System.Windows.Forms.MenuItem();
            this.EditMenu = new System.Windows.Forms.MenuItem();
            this.undoMI = new System.Windows.Forms.MenuItem();
            this.redoMI = new System.Windows.Forms.MenuItem();
            this.menuItem21 = new System.Windows.Forms.MenuItem();
            this.cropEdit = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.copyEdit = new System.Windows.Forms.MenuItem();
            this.cutEdit = new System.Windows.Forms.MenuItem();
            this.menuItem8 = new System.Windows.Forms.MenuItem();
            this.pasteEdit = new System.Windows.Forms.MenuItem();
            this.pasteNewEdit = new System.Windows.Forms.MenuItem();
            this.menuItem9 = new System.Windows.Forms.MenuItem();
            this.menuItem22 = new System.Windows.Forms.MenuItem();
            this.SelectMenu = new System.Windows.Forms.MenuItem();
            this.SelectAllEditMI = new System.Windows.Forms.MenuItem();
            this.SelectLayerAllMI = new System.Windows.Forms.MenuItem();
            this.menuItem35 = new System.Windows.Forms.MenuItem();
            this.FillRegionMI = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.centerMI = new System.Windows.Forms.MenuItem();
            this.RotateSelectionMI = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.SaveCustomizedSelectionMI = new System.Windows.Forms.MenuItem();
            this.ApplyCustomizedSelectionMI = new System.Windows.Forms.MenuItem();
            this.LayerMenu = new System.Windows.Forms.MenuItem();
            this.LayerAddMI = new System.Windows.Forms.MenuItem();
            this.menuItem53 = new System.Windows.Forms.MenuItem();
            this.frame3DMI = new System.Windows.Forms.MenuItem();
            this.menuItem54 = new System.Windows.Forms.MenuItem();
            this.importLayersMI = new System.Windows.Forms.MenuItem();
            this.importLayerNewMI = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.LayerNewImageMI = new System.Windows.Forms.MenuItem();
            this.menuItem41 = new System.Windows.Forms.MenuItem();
            this.LayerMoveCenterMI = new System.Windows.Forms.MenuItem();
            this.LayerCheckedMoveCenterMI = new System.Windows.Forms.MenuItem();
            this.menuItem36 = new System.Windows.Forms.MenuItem();
            this.LayerMoveResizeModeMI = new System.Windows.Forms.MenuItem();
            this.menuItem38 = new System.Windows.Forms.MenuItem();
            this.LayerColorBalanceMI = new System.Windows.Forms.MenuItem();
            this.menuItem39 = new System.Windows.Forms.MenuItem();
            this.LayerRotateMI = new System.Windows.Forms.MenuItem();
            this.menuItem37 = new System.Windows.Forms.MenuItem();
            this.LayerSetTranspColorMI = new System.Windows.Forms.MenuItem();
            this.LayerTransColorEraseMI = new System.Windows.Forms.MenuItem();
            this.menuItem40 = new System.Windows.Forms.MenuItem();
            this.LayerHideMI = new System.Windows.Forms.MenuItem();
            this.LayerUnhideMI = new System.Windows.Forms.MenuItem();
            this.menuItem42 = new System.Windows.Forms.MenuItem();
            this.LayerResizeDimMI = new System.Windows.Forms.MenuItem();
            this.LayerBatchResizeMI = new System.Windows.Forms.MenuItem();
            this.menuItem43 = new System.Windows.Forms.MenuItem();
            this.LayersCropMI = new System.Windows.Forms.MenuItem();
            this.menuItem34 = new System.Windows.Forms.MenuItem();
            this.LayerShuffleMI = new System.Windows.Forms.MenuItem();
            this.FilterMenu = new System.Windows.Forms.MenuItem();
            this.FilterApplyFlagMI = new System.Windows.Forms.MenuItem();
            this.menuItem11 = new System.Windows.Forms.MenuItem();
            this.menuItem45 = new System.Windows.Forms.MenuItem();
            this.SmoothFilterEdit = new System.Windows.Forms.MenuItem();
            this.SharpenFilterEdit = new System.Windows.Forms.MenuItem();
            this.GaussianFilterEdit = new System.Windows.Forms.MenuItem();
            this.MedianFilterEdit = new System.Windows.Forms.MenuItem();
            this.LaplacianFilterEdit = new System.Windows.Forms.MenuItem();
            this.menuItem51 = new System.Windows.Forms.MenuItem();
            this.JitterFilterEdit = new System.Windows.Forms.MenuItem();
            this.SwirlFilterEdit = new System.Windows.Forms.MenuItem();
            this.SphereFilterEdit = new System.Windows.Forms.MenuItem();
            this.WrapperFilterEdit = new System.Windows.Forms.MenuItem();
            this.MoireFilterEdit = new System.Windows.Forms.MenuItem();
            this.WaterFilterEdit = new System.Windows.Forms.MenuItem();
            this.PixelateFilterEdit = new System.Windows.Forms.MenuItem();
            this.menuItem23 = new System.Windows.Forms.MenuItem();
            this.EdgeFilterEdit = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.VerticalDetectEdit = new System.Windows.Forms.MenuItem();
            this.HorizontalDetectEdit = new System.Windows.Forms.MenuItem();
            this.CustomizeFilterEdit = new System.Windows.Forms.MenuItem();
            this.menuItem49 = new System.Windows.Forms.MenuItem();
            this.grayScaleMI = new System.Windows.Forms.MenuItem();
            this.negativeMI = new System.Windows.Forms.MenuItem();
            this.menuItem50 = new System.Windows.Forms.MenuItem();
            this.frame3DMI2 = new System.Windows.Forms.MenuItem();
            this.Filter3DEffectMI = new System.Windows.Forms.MenuItem();
            this.FilterDropShadowMI = new System.Windows.Forms.MenuItem();
            this.FiterLiftingMI = new System.Windows.Forms.MenuItem();
            this.FilterTiltingMI = new System.Windows.Forms.MenuItem();
            this.menuItem46 = new System.Windows.Forms.MenuItem();
            this.menuItem48 = new System.Windows.Forms.MenuItem();
            this.menuItem47 = new System.Windows.Forms.MenuItem();
            this.PhotoshopPluginManagerMI = new System.Windows.Forms.MenuItem();
            this.menuItem24 = new System.Windows.Forms.MenuItem();
            this.PhotoshopPluginAutoLoadMI = new System.Windows.Forms.MenuItem();
            this.PhotoshopClearCacheAndReload = new System.Windows.Forms.MenuItem();
            this.menuItem52 = new System.Windows.Forms.MenuItem();
            this.PhotoshopAddEntryMI = new System.Windows.Forms.MenuItem();
            this.PhotoshopPluginAddDirMI = new System.Windows.Forms.MenuItem();
            this.BrowserMenu = new System.Windows.Forms.MenuItem();
            this.showAlbumItm = new System.Windows.Forms.MenuItem();
            this.openCurImgDir = new System.Windows.Forms.MenuItem();
            this.menuItem55 = new System.Windows.Forms.MenuItem();
            this.openDirectoryItem = new System.Windows.Forms.MenuItem();
            this.openSelectedAlubmItem = new System.Windows.Forms.MenuItem();
            this.ScreenCaptureMenu = new System.Windows.Forms.MenuItem();
            this.HotkeySetupMI = new System.Windows.Forms.MenuItem();
            this.IncludeCursorMI = new System.Windows.Forms.MenuItem();
            this.CaptureAsNewLayerMI = new System.Windows.Forms.MenuItem();
            this.menuItem44 = new System.Windows.Forms.MenuItem();
            this.ScreenCaptureQuickLunchInstrMI = new System.Windows.Forms.MenuItem();
            this.AnimationMenu = new System.Windows.Forms.MenuItem();
            this.ShowAnimationMI = new System.Windows.Forms.MenuItem();
            this.ColorSetupMenu = new System.Windows.Forms.MenuItem();
            this.SetPanelColAsTrans = new System.Windows.Forms.MenuItem();
            this.SetColorAsLayerTransp = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.selectionMaskColorMI = new System.Windows.Forms.MenuItem();
            this.OutputSetupMenu = new System.Windows.Forms.MenuItem();
            this.iconGifMI = new System.Windows.Forms.MenuItem();
            this.outputImgResMI = new System.Windows.Forms.MenuItem();
            this.ViewMenu = new System.Windows.Forms.MenuItem();
            this.LayerManagerMI = new System.Windows.Forms.MenuItem();
            this.flatTbButton = new System.Windows.Forms.MenuItem();
            this.PhotoCanvasStyleMI = new System.Windows.Forms.MenuItem();
            this.HelpMenu = new System.Windows.Forms.MenuItem();
            this.aboutItem = new System.Windows.Forms.MenuItem();
            this.AcksMI = new System.Windows.Forms.MenuItem();
            this.menuItem13 = new System.Windows.Forms.MenuItem();
            this.menuItem19 = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.manualItem = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuItem17 = new System.Windows.Forms.MenuItem();
            this.menuItem56 = new System.Windows.Forms.MenuItem();
            this.menuItem57 = new System.Windows.Forms.MenuItem();
            this.menuItem18 = new System.Windows.Forms.MenuItem();
            this.lanviroLinkMI = new System.Windows.Forms.MenuItem();
            this.lanviroClubMI = new System.Windows.Forms.MenuItem();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.zoomRatioBar = new System.Windows.Forms.StatusBarPanel();
            this.cursorPositionBar = new System.Windows.Forms.StatusBarPanel();
            this.ActualSizeBar = new System.Windows.Forms.StatusBarPanel();
            this.selectionSizeBar = new System.Windows.Forms.StatusBarPanel();
            this.colorBar = new System.Windows.Forms.StatusBarPanel();
            this.locBar = new System.Windows.Forms.StatusBarPanel();
            this.photoToolBar1 = new System.Windows.Forms.ToolBar();
            this.tbNew = new System.Windows.Forms.ToolBarButton();
            this.tbOpen = new System.Windows.Forms.ToolBarButton();
            this.tbSave = new System.Windows.Forms.ToolBarButton();
            this.Sep1 = new System.Windows.Forms.ToolBarButton();
            this.tbUndo = new System.Windows.Forms.ToolBarButton();
            this.tbRedo = new System.Windows.Forms.ToolBarButton();
            this.sep2 = new System.Windows.Forms.ToolBarButton();
            this.tbCrop = new System.Windows.Forms.ToolBarButton();
            this.tbCopy = new System.Windows.Forms.ToolBarButton();
            this.tbCut = new System.Windows.Forms.ToolBarButton();
            this.tbPaste = new System.Windows.Forms.ToolBarButton();
            this.tbPasteNew = new System.Windows.Forms.ToolBarButton();
            this.sep3 = new System.Windows.Forms.ToolBarButton();
            this.tbZoomIn = new System.Windows.Forms.ToolBarButton();
            this.ZoomInMenu = new System.Windows.Forms.ContextMenu();
            this.zi125 = new System.Windows.Forms.MenuItem();
            this.zi150 = new System.Windows.Forms.MenuItem();
            this.zi200 = new System.Windows.Forms.MenuItem();
            this.zi250 = new System.Windows.Forms.MenuItem();
            this.zi300 = new System.Windows.Forms.MenuItem();
            this.zi350 = new System.Windows.Forms.MenuItem();
            this.zi400 = new System.Windows.Forms.MenuItem();
            this.zi600 = new System.Windows.Forms.MenuItem();
            this.zi1000 = new System.Windows.Forms.MenuItem();
            this.tbZoomOut = new System.Windows.Forms.ToolBarButton();
            this.zoomOutMenu = new System.Windows.Forms.ContextMenu();
            this.zo12 = new System.Windows.Forms.MenuItem();
            this.zo15 = new System.Windows.Forms.MenuItem();
            this.zo20 = new System.Windows.Forms.MenuItem();
            this.zo25 = new System.Windows.Forms.MenuItem();
            this.zo30 = new System.Windows.Forms.MenuItem();
            this.zo33 = new System.Windows.Forms.MenuItem();
            this.zo40 = new System.Windows.Forms.MenuItem();
            this.zo50 = new System.Windows.Forms.MenuItem();
            this.zo66 = new System.Windows.Forms.MenuItem();
            this.zo75 = new System.Windows.Forms.MenuItem();
            this.zo80 = new System.Windows.Forms.MenuItem();
            this.zo90 = new System.Windows.Forms.MenuItem();
            this.zo95 = new System.Windows.Forms.MenuItem();
            this.btZoomOrigin = new System.Windows.Forms.ToolBarButton();
            this.sep4 = new System.Windows.Forms.ToolBarButton();
            this.ToolBarImageList = new System.Windows.Forms.ImageList(this.components);
            this.LanviroNotify = new System.Windows.Forms.NotifyIcon(this.components);
            this.notifyMenu = new System.Windows.Forms.ContextMenu();
            this.notifyExitItem = new System.Windows.Forms.MenuItem();
            this.notifyRestoreItem = new System.Windows.Forms.MenuItem();
            this.menuItem32 = new System.Windows.Forms.MenuItem();
            this.notifyHotkeySetup = new System.Windows.Forms.MenuItem();
            this.menuItem33 = new System.Windows.Forms.MenuItem();
            this.notifyColorItem = new System.Windows.Forms.MenuItem();
            this.menuItem27 = new System.Windows.Forms.MenuItem();
            this.notifyPolygonItem = new System.Windows.Forms.MenuItem();
            this.notifyFreehandItem = new System.Windows.Forms.MenuItem();
            this.notifyRoundRectItem = new System.Windows.Forms.MenuItem();
            this.notifyCircleItem = new System.Windows.Forms.MenuItem();
            this.notifyOvalItem = new System.Windows.Forms.MenuItem();
            this.notifySquareItem = new System.Windows.Forms.MenuItem();
            this.notifyRectItem = new System.Windows.Forms.MenuItem();
            this.menuItem31 = new System.Windows.Forms.MenuItem();
            this.notifyScreenItem = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.PaintTBImageList = new System.Windows.Forms.ImageList(this.components);
            this.PaintToolBar = new System.Windows.Forms.ToolBar();
            this.toolBarButton1 = new System.Windows.Forms.ToolBarButton();
            this.drawShapeMenu = new System.Windows.Forms.ContextMenu();
            this.DrawRectangleMI = new System.Windows.Forms.MenuItem();
            this.DrawRoundRectMI = new System.Windows.Forms.MenuItem();
            this.DrawSquareMI = new System.Windows.Forms.MenuItem();
            this.DrawOvalMI = new System.Windows.Forms.MenuItem();
            this.DrawCircleMI = new System.Windows.Forms.MenuItem();
            this.DrawFreeMI = new System.Windows.Forms.MenuItem();
            this.menuItem28 = new System.Windows.Forms.MenuItem();
            this.DrawLineMI = new System.Windows.Forms.MenuItem();
            this.menuItem26 = new System.Windows.Forms.MenuItem();
            this.DrawCurveMI = new System.Windows.Forms.MenuItem();
            this.menuItem29 = new System.Windows.Forms.MenuItem();
            this.DrawPolygonMI = new System.Windows.Forms.MenuItem();
            this.toolBarButton2 = new System.Windows.Forms.ToolBarButton();
            this.FillShapeMenu = new System.Windows.Forms.ContextMenu();
            this.FillRectangleMI = new System.Windows.Forms.MenuItem();
            this.FillRoundRectMI = new System.Windows.Forms.MenuItem();
            this.FillSquareMI = new System.Windows.Forms.MenuItem();
            this.FillOvalMI = new System.Windows.Forms.MenuItem();
            this.FillCircleMI = new System.Windows.Forms.MenuItem();
            this.FillFreeMI = new System.Windows.Forms.MenuItem();
            this.menuItem30 = new System.Windows.Forms.MenuItem();
            this.FillPolygonMI = new System.Windows.Forms.MenuItem();
            this.menuItem15 = new System.Windows.Forms.MenuItem();
            this.FillShapeSelectedRegionMI = new System.Windows.Forms.MenuItem();
            this.toolBarButton3 = new System.Windows.Forms.ToolBarButton();
            this.drawPenMenu = new System.Windows.Forms.ContextMenu();
            this.solidPen = new System.Windows.Forms.MenuItem();
            this.dotPen = new System.Windows.Forms.MenuItem();
            this.hollowPen = new System.Windows.Forms.MenuItem();
            this.flowerPen = new System.Windows.Forms.MenuItem();
            this.shapebrushBtn = new System.Windows.Forms.ToolBarButton();
            this.airbrushBtn = new System.Windows.Forms.ToolBarButton();
            this.smudge = new System.Windows.Forms.ToolBarButton();
            this.BucketFillBt = new System.Windows.Forms.ToolBarButton();
            this.makeupBt = new System.Windows.Forms.ToolBarButton();
            this.drawTxtBtn = new System.Windows.Forms.ToolBarButton();
            this.EraseBt = new System.Windows.Forms.ToolBarButton();
            this.colorPickBt = new System.Windows.Forms.ToolBarButton();
            this.ColorTip = new System.Windows.Forms.ToolTip(this.components);
            this.colorLable = new System.Windows.Forms.Label();
            this.secColorLable = new System.Windows.Forms.Label();
            this.activeColorPanelCheck = new System.Windows.Forms.CheckBox();
            this.SwitchColorPB = new System.Windows.Forms.PictureBox();
            this.ApplyRegionBt = new System.Windows.Forms.Button();
            this.RemoveRegionBt = new System.Windows.Forms.Button();
            this.AddRegionBt = new System.Windows.Forms.Button();
            this.ApplyCustSelectionBt = new System.Windows.Forms.Button();
            this.RemoveCustSelectionBt = new System.Windows.Forms.Button();
            this.AddCustSelectionBt = new System.Windows.Forms.Button();
            this.PushToCacheBt = new System.Windows.Forms.Button();
            this.PushToCustBt = new System.Windows.Forms.Button();
            this.SelectionModeCB = new System.Windows.Forms.ComboBox();
            this.FuzzySensitiveCB = new System.Windows.Forms.ComboBox();
            this.AirBrushPressureCB = new System.Windows.Forms.ComboBox();
            this.AirBrushSparseCB = new System.Windows.Forms.ComboBox();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.TextureCB = new ImageComboBox.ImageComboBox();
            this.TextureImageList = new System.Windows.Forms.ImageList(this.components);
            this.DrawShapeGradientCheck = new System.Windows.Forms.CheckBox();
            this.EraserControlSoftGroup = new System.Windows.Forms.CheckBox();
            this.TextureImageBrushCB = new ImageComboBox.ImageComboBox();
            this.TextureImageBrushSmallIL = new System.Windows.Forms.ImageList(this.components);
            this.BrushTextureCheck = new System.Windows.Forms.CheckBox();
            this.TextureUseSystemCheck = new System.Windows.Forms.CheckBox();
            this.TextureUseImageCheck = new System.Windows.Forms.CheckBox();
            this.PaletteTB = new System.Windows.Forms.ToolBar();
            this.PaletteOpenBt = new System.Windows.Forms.ToolBarButton();
            this.PaletteSaveBt = new System.Windows.Forms.ToolBarButton();
            this.PaletteSaveMenu = new System.Windows.Forms.ContextMenu();
            this.SavePaletteMI = new System.Windows.Forms.MenuItem();
            this.SavePaletteAsMI = new System.Windows.Forms.MenuItem();
            this.paletteTBIL = new System.Windows.Forms.ImageList(this.components);
            this.SelectionTB = new System.Windows.Forms.ToolBar();
            this.selectRectBt = new System.Windows.Forms.ToolBarButton();
            this.selectSquareBt = new System.Windows.Forms.ToolBarButton();
            this.selectOvalBt = new System.Windows.Forms.ToolBarButton();
            this.selectCircleBt = new System.Windows.Forms.ToolBarButton();
            this.selectRoundRectBt = new System.Windows.Forms.ToolBarButton();
            this.selectPolygonBt = new System.Windows.Forms.ToolBarButton();
            this.selectFreehandBt = new System.Windows.Forms.ToolBarButton();
            this.selectMagicBt = new System.Windows.Forms.ToolBarButton();
            this.selectionToolImageList = new System.Windows.Forms.ImageList(this.components);
            this.RefreshImageTextureBt = new System.Windows.Forms.Button();
            this.LoadTextureToListBt = new System.Windows.Forms.Button();
            this.RemoveTextureImageFileBt = new System.Windows.Forms.Button();
            this.refreshBt = new System.Windows.Forms.Button();
            this.addImageBrushBt = new System.Windows.Forms.Button();
            this.removeImageBrushBt = new System.Windows.Forms.Button();
            this.regionListControlCust = new Lanviro.Selection.RegionListControl();
            this.regionListControlCache = new Lanviro.Selection.RegionListControl();
            this.colorPaletteControl1 = new Lanviro.Coloring.Controls.ColorPaletteControl();
            this.LineCapIL = new System.Windows.Forms.ImageList(this.components);
            this.LineStyleIL = new System.Windows.Forms.ImageList(this.components);
            this.colorBand = new System.Windows.Forms.Label();
            this.systemTransColorLb = new System.Windows.Forms.Label();
            this.colorGroup = new System.Windows.Forms.GroupBox();
            this.PaletteTBPanel = new System.Windows.Forms.Panel();
            this.colorHexTextBox = new System.Windows.Forms.TextBox();
            this.noGlobalBt = new System.Windows.Forms.Button();
            this.VerticalToolBarPanel = new System.Windows.Forms.Panel();
            this.VerticalDynamicPanel = new System.Windows.Forms.Panel();
            this.expandablePanel1 = new DevComponents.DotNetBar.ExpandablePanel();
            this.bgPanelPaint = new System.Windows.Forms.Panel();
            this.expandablePanel4 = new DevComponents.DotNetBar.ExpandablePanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SelectionRegionPanel = new System.Windows.Forms.Panel();
            this.mainToolbarPanel = new System.Windows.Forms.Panel();
            this.expandableSplitter4 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.DynamicPanel = new System.Windows.Forms.Panel();
            this.expandableSplitter3 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panel3 = new System.Windows.Forms.Panel();
            this.SelectionContrlPanel = new System.Windows.Forms.Panel();
            this.SelectionControlBtGroup = new System.Windows.Forms.GroupBox();
            this.SelectionInvertBt = new DevComponents.DotNetBar.ButtonX();
            this.SelectionClearBt = new DevComponents.DotNetBar.ButtonX();
            this.SelectionCombineModeLB = new System.Windows.Forms.Label();
            this.FuzzySelectionControlGroup = new System.Windows.Forms.GroupBox();
            this.FuzzySensitiveLB = new System.Windows.Forms.Label();
            this.FuzzyContrlPanel = new System.Windows.Forms.Panel();
            this.ImageBrushPanel = new System.Windows.Forms.Panel();
            this.tabControlBrushes = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel1 = new DevComponents.DotNetBar.TabControlPanel();
            this.shapeBrushList = new System.Windows.Forms.ListView();
            this.ImageBrushSmallIL = new System.Windows.Forms.ImageList(this.components);
            this.tabItemMain = new DevComponents.DotNetBar.TabItem(this.components);
            this.expandableSplitter5 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.brushImageUnderPane = new System.Windows.Forms.Panel();
            this.shapeBrushPreviewBox = new System.Windows.Forms.PictureBox();
            this.ColorOverrideCheckbox = new System.Windows.Forms.CheckBox();
            this.ImageBrushOriginImage = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.ImageBrushControlPanel = new System.Windows.Forms.Panel();
            this.brushAngleCB = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SizeLB = new System.Windows.Forms.Label();
            this.SpeedLB = new System.Windows.Forms.Label();
            this.sizeBar = new System.Windows.Forms.HScrollBar();
            this.speedBar = new System.Windows.Forms.HScrollBar();
            this.blurBar = new System.Windows.Forms.HScrollBar();
            this.opacityBar = new System.Windows.Forms.HScrollBar();
            this.randomSizeCheck = new System.Windows.Forms.CheckBox();
            this.randomFlipCheck = new System.Windows.Forms.CheckBox();
            this.randomRotateCheck = new System.Windows.Forms.CheckBox();
            this.mixColorCheck = new System.Windows.Forms.CheckBox();
            this.brushModeCB = new System.Windows.Forms.ComboBox();
            this.modeLB = new System.Windows.Forms.Label();
            this.OpacityLB = new System.Windows.Forms.Label();
            this.BlurLB = new System.Windows.Forms.Label();
            this.ImageBrushLargeIL = new System.Windows.Forms.ImageList(this.components);
            this.DrawShapeControlPanel = new System.Windows.Forms.Panel();
            this.LineStyleGroup = new System.Windows.Forms.GroupBox();
            this.LineStyleCB = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.comboItem7 = new DevComponents.Editors.ComboItem();
            this.comboItem8 = new DevComponents.Editors.ComboItem();
            this.LineCapCB = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.noCap = new DevComponents.Editors.ComboItem();
            this.oneWayArrow = new DevComponents.Editors.ComboItem();
            this.twoWayArrow = new DevComponents.Editors.ComboItem();
            this.PenSizeGroup = new System.Windows.Forms.GroupBox();
            this.PenSizeTextBox = new System.Windows.Forms.TextBox();
            this.PenSizeLB = new System.Windows.Forms.Label();
            this.PenSizeBar = new System.Windows.Forms.HScrollBar();
            this.GradientGroup = new System.Windows.Forms.GroupBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.DrawShapeGradientDirectionCB = new System.Windows.Forms.ComboBox();
            this.DrawShapeGradientRegionTextBox = new System.Windows.Forms.TextBox();
            this.AirBrushControlPanel = new System.Windows.Forms.Panel();
            this.SparseControlGroup = new System.Windows.Forms.GroupBox();
            this.AirBrushSparseTextBox = new System.Windows.Forms.Label();
            this.AirBrushPressureLB = new System.Windows.Forms.Label();
            this.AirBrushHeightGroup = new System.Windows.Forms.GroupBox();
            this.AirBrushHeightTextBox = new System.Windows.Forms.TextBox();
            this.AirBrushHeightLB = new System.Windows.Forms.Label();
            this.AirBrushHeightBar = new System.Windows.Forms.HScrollBar();
            this.AirBrushWidthGroup = new System.Windows.Forms.GroupBox();
            this.AirBrushWidthTextBox = new System.Windows.Forms.TextBox();
            this.AirBrushWidthLB = new System.Windows.Forms.Label();
            this.AirBrushWidthBar = new System.Windows.Forms.HScrollBar();
            this.EraserControlPanel = new System.Windows.Forms.Panel();
            this.EraserHeightGroup = new System.Windows.Forms.GroupBox();
            this.EraserHeightTextBox = new System.Windows.Forms.TextBox();
            this.EraserHeightLB = new System.Windows.Forms.Label();
            this.EraserHeightScrollBar = new System.Windows.Forms.HScrollBar();
            this.EraserWidthGroup = new System.Windows.Forms.GroupBox();
            this.EraserWidthTextBox = new System.Windows.Forms.TextBox();
            this.EraserWidthLB = new System.Windows.Forms.Label();
            this.EraserWidthScrollBar = new System.Windows.Forms.HScrollBar();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.EraserControlShapeCB = new System.Windows.Forms.ComboBox();
            this.TexturePanel = new System.Windows.Forms.Panel();
            this.TextControlPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fontCBox = new CG.FontCombo.CGFontCombo();
            this.UnderLine = new System.Windows.Forms.Button();
            this.Italic = new System.Windows.Forms.Button();
            this.Bold = new System.Windows.Forms.Button();
            this.fontSizeCBox = new System.Windows.Forms.ComboBox();
            this.shadeCH = new System.Windows.Forms.CheckBox();
            this.advTextControlPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gradientSize = new System.Windows.Forms.ComboBox();
            this.gradientDirectionCB = new System.Windows.Forms.ComboBox();
            this.gradientCH = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            this.imageThumbPanel = new DevComponents.DotNetBar.PanelEx();
            this.thumbImageItemPanel = new DevComponents.DotNetBar.Bar();
            this.thumbImageList = new System.Windows.Forms.ImageList(this.components);
            this.barWindowLayout = new DevComponents.DotNetBar.Bar();
            this.tileHorizWindowBt = new DevComponents.DotNetBar.ButtonItem();
            this.tileVertWindowBt = new DevComponents.DotNetBar.ButtonItem();
            this.casecadeWindowBt = new DevComponents.DotNetBar.ButtonItem();
            this.ImagesTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.FiltersTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
            this.BrushTab = new DevComponents.DotNetBar.TabItem(this.components);
            this.expandableSplitter2 = new DevComponents.DotNetBar.ExpandableSplitter();
            this.expandableSplitter1 = new DevComponents.DotNetBar.ExpandableSplitter();
            ((System.ComponentModel.ISupportInitialize)(this.zoomRatioBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cursorPositionBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActualSizeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.selectionSizeBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locBar)).BeginInit();
            this.colorGroup.SuspendLayout();
            this.PaletteTBPanel.SuspendLayout();
            this.VerticalToolBarPanel.SuspendLayout();
            this.expandablePanel1.SuspendLayout();
            this.bgPanelPaint.SuspendLayout();
            this.expandablePanel4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SelectionRegionPanel.SuspendLayout();
            this.mainToolbarPanel.SuspendLayout();
            this.panelEx1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SelectionContrlPanel.SuspendLayout();
            this.SelectionControlBtGroup.SuspendLayout();
            this.FuzzySelectionControlGroup.SuspendLayout();
            this.FuzzyContrlPanel.SuspendLayout();
            this.ImageBrushPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlBrushes)).BeginInit();
            this.tabControlBrushes.SuspendLayout();
            this.tabControlPanel1.SuspendLayout();
            this.brushImageUnderPane.SuspendLayout();
            this.panel5.SuspendLayout();
            this.ImageBrushControlPanel.SuspendLayout();
            this.DrawShapeControlPanel.SuspendLayout();
            this.LineStyleGroup.SuspendLayout();
            this.PenSizeGroup.SuspendLayout();
            this.GradientGroup.SuspendLayout();
            this.AirBrushControlPanel.SuspendLayout();
            this.SparseControlGroup.SuspendLayout();
            this.AirBrushHeightGroup.SuspendLayout();
            this.AirBrushWidthGroup.SuspendLayout();
            this.EraserControlPanel.SuspendLayout();
            this.EraserHeightGroup.SuspendLayout();
            this.EraserWidthGroup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.TexturePanel.SuspendLayout();
            this.TextControlPanel.SuspendLayout();
            this.advTextControlPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.imageThumbPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.thumbImageItemPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barWindowLayout)).BeginInit();
            base.SuspendLayout();
            //			 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													  this.FileMenu,
													  this.EditMenu,
													  this.SelectMenu,
													  this.LayerMenu,
													  this.FilterMenu,
													  this.BrowserMenu,
													  this.ScreenCaptureMenu,
													  this.AnimationMenu,
													  this.ColorSetupMenu,
													  this.OutputSetupMenu,
													  this.ViewMenu, 
													  this.HelpMenu});
            // 
            // FileMenu
            // 
            this.FileMenu.Index = 0;
            this.FileMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													  this.newItem,
													  this.openItem,
													  this.menuItem14,
													  this.saveItem,
													  this.SaveAsItem,
													  this.menuItem16,
													  this.lastWorkedMI,
													  this.menuItem25,
													  this.printEdit,
													  this.menuItem3,

													  this.exitItem});
            this.FileMenu.Text = "File";
            // 
            // newItem
            // 
            this.newItem.Index = 0;
            this.newItem.Shortcut = System.Windows.Forms.Shortcut.CtrlN;
            this.newItem.Text = "New";
            this.newItem.Click +=new EventHandler(newItem_Click);
            // 
            // openItem
            // 
            this.openItem.Index = 1;
            this.openItem.Shortcut = System.Windows.Forms.Shortcut.CtrlO;
            this.openItem.Text = "Open";
            this.openItem.Click +=new EventHandler(openItem_Click);
            // 
            // menuItem14
            // 
            this.menuItem14.Index = 2;
            this.menuItem14.Text = "-";
            // 
            // saveItem
            // 
            this.saveItem.Index = 3;
            this.saveItem.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.saveItem.Text = "Save";
            this.saveItem.Click +=new EventHandler(saveItem_Click);

            // 
            // SaveAsItem
            // 

            this.SaveAsItem.Index = 4;
            this.SaveAsItem.Text = "Save As";
            this.SaveAsItem.Click +=new EventHandler(SaveAsItem_Click);
            // 
            // menuItem16
            // 
            this.menuItem16.Index = 5;
            this.menuItem16.Text = "-";
            // 
            // lastWorkedMI
            // 
            this.lastWorkedMI.Index = 6;
            this.lastWorkedMI.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													  this.LastWorkedFileEntry1});
            this.lastWorkedMI.Text = "Last Worked File";
            // 
            // LastWorkedFileEntry1
            // 
            this.LastWorkedFileEntry1.Index = 0;
            this.LastWorkedFileEntry1.Text = "";
            this.LastWorkedFileEntry1.Click +=new EventHandler(LastWorkedFileEntry1_Click);
            // 
            // menuItem25
            // 
            this.menuItem25.Index = 7;
            this.menuItem25.Text = "-";
            // 
            // printEdit
            // 
            this.printEdit.Index = 8;
            this.printEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlP;
            this.printEdit.Text = "Print through Acrobat pdf";
            this.printEdit.Click +=new EventHandler(printEdit_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 9;
            this.menuItem3.Text = "-";
            // 
            // exitItem
            // 
            this.exitItem.Index = 10;
            this.exitItem.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            this.exitItem.Text = "Exit";
            this.exitItem.Click +=new EventHandler(exitItem_Click);
            // 
            // EditMenu
            // 
            this.EditMenu.Index = 1;
            this.EditMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													  this.undoMI,
													  this.redoMI,
													  this.menuItem21,
													  this.cropEdit,
													  this.menuItem1,
													  this.copyEdit,
													  this.cutEdit,
													  this.menuItem8,
													  this.pasteEdit,
													  this.pasteNewEdit,
													  this.menuItem9,
													  this.menuItem22});
            this.EditMenu.Text = "Edit";
            // 
            // undoMI
            // 
            this.undoMI.Index = 0;
            this.undoMI.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            this.undoMI.Text = "Undo";
            this.undoMI.Click +=new EventHandler(undoMI_Click);
         
            // 
            // redoMI
            // 
            this.redoMI.Index = 1;
            this.redoMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftZ;
            this.redoMI.Text = "Redo";
            this.redoMI.Click +=new EventHandler(redoMI_Click);
            // 
            // menuItem21
            // 
            this.menuItem21.Index = 2;
            this.menuItem21.Text = "-";
            // 
            // cropEdit
            // 
            this.cropEdit.Index = 3;
            this.cropEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.cropEdit.Text = "Crop";
            this.cropEdit.Click +=new EventHandler(cropEdit_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 4;
            this.menuItem1.Text = "-";
            // 
            // copyEdit
            // 
            this.copyEdit.Index = 5;
            this.copyEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.copyEdit.Text = "Copy";
            this.copyEdit.Click +=new EventHandler(copyEdit_Click);
            // 
            // cutEdit
            // 
            this.cutEdit.Index = 6;
            this.cutEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftC;
            this.cutEdit.Text = "Cut";
            this.cutEdit.Click +=new EventHandler(cutEdit_Click);
            // 
            // menuItem8
            // 
            this.menuItem8.Index = 7;
            this.menuItem8.Text = "-";
            // 
            // pasteEdit
            // 
            this.pasteEdit.Index = 8;
            this.pasteEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            this.pasteEdit.Text = "Paste as new layer";
            this.pasteEdit.Click +=new EventHandler(pasteEdit_Click);
            // 
            // pasteNewEdit
            //  
            this.pasteNewEdit.Index = 9;
            this.pasteNewEdit.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftV;
            this.pasteNewEdit.Text = "Paste as new image";
            this.pasteNewEdit.Click +=new EventHandler(pasteNewEdit_Click);
            // 
            // menuItem9
            // 
            this.menuItem9.Index = 10;
            this.menuItem9.OwnerDraw = true;
            this.menuItem9.Text = "-";
            // 
            // menuItem22
            // 
            this.menuItem22.Index = 11;
            this.menuItem22.Text = "-";
            //            
            // SelectMenu
            // 
            this.SelectMenu.Index = 2;
            this.SelectMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													   this.SelectAllEditMI,
													   this.SelectLayerAllMI,
													   this.menuItem35,
													   this.FillRegionMI,
													   this.menuItem10,
													   this.centerMI,
													   this.RotateSelectionMI,
													   this.menuItem7,
													   this.SaveCustomizedSelectionMI,
													   this.ApplyCustomizedSelectionMI});
            this.SelectMenu.Text = "Region";
            // 
            // SelectAllEditMI
            // 
            this.SelectAllEditMI.Index = 0;
            this.SelectAllEditMI.Shortcut = System.Windows.Forms.Shortcut.CtrlA;
            this.SelectAllEditMI.Text = "Select whole image region";
            this.SelectAllEditMI.Click +=new EventHandler(SelectAllEditMI_Click);
            // 
            // SelectLayerAllMI
            // 
            this.SelectLayerAllMI.Index = 1;
            this.SelectLayerAllMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftA;
            this.SelectLayerAllMI.Text = "Select whole region of current Layer";
            this.SelectLayerAllMI.Click +=new EventHandler(SelectLayerAllMI_Click);
            // 
            // menuItem35
            // 
            this.menuItem35.Index = 2;
            this.menuItem35.Text = "-";
            // 
            // FillRegionMI
            // 
            this.FillRegionMI.Index = 3;
            this.FillRegionMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftF;
            this.FillRegionMI.Text = "Fill the current region";
            this.FillRegionMI.Click +=new EventHandler(FillRegionMI_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 4;
            this.menuItem10.Text = "-";
            // 
            // centerMI
            //  
            this.centerMI.Index = 5;
            this.centerMI.Shortcut = System.Windows.Forms.Shortcut.AltF3;
            this.centerMI.Text = "Move region to center";
            this.centerMI.Click +=new EventHandler(centerMI_Click);
            // 
            // RotateSelectionMI
            // 
            this.RotateSelectionMI.Index = 6;
            this.RotateSelectionMI.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.RotateSelectionMI.Text = "Rotate region";
            this.RotateSelectionMI.Click +=new EventHandler(RotateSelectionMI_Click);
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 7;
            this.menuItem7.Text = "-";
            // 
            // SaveCustomizedSelectionMI
            // 
            this.SaveCustomizedSelectionMI.Index = 8;
            this.SaveCustomizedSelectionMI.Text = "Save current selection to customized selection list";
            this.SaveCustomizedSelectionMI.Click +=new EventHandler(SaveCustomizedSelectionMI_Click);
            // 
            // ApplyCustomizedSelectionMI
            // 
            this.ApplyCustomizedSelectionMI.Index = 9;
            this.ApplyCustomizedSelectionMI.Text = "Apply customized selection from saved list";
            this.ApplyCustomizedSelectionMI.Click +=new EventHandler(ApplyCustomizedSelectionMI_Click);
            // 
            // LayerMenu
            // 
            this.LayerMenu.Index = 3;
            this.LayerMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													  this.LayerAddMI,
													  this.menuItem53,
													  this.frame3DMI,
													  this.menuItem54,
													  this.importLayersMI, 
													  this.importLayerNewMI,
													  this.menuItem5,
													  this.LayerNewImageMI,
													  this.menuItem41,
													  this.LayerMoveCenterMI,
													  this.LayerCheckedMoveCenterMI,
													  this.menuItem36,
													  this.LayerMoveResizeModeMI,
													  this.menuItem38,
													  this.LayerColorBalanceMI,

													  this.menuItem39,
													  this.LayerRotateMI,
													  this.menuItem37,
													  this.LayerSetTranspColorMI,
													  this.LayerTransColorEraseMI,
													  this.menuItem40,
													  this.LayerHideMI,
													  this.LayerUnhideMI,
													  this.menuItem42,
													  this.LayerResizeDimMI,
													  this.LayerBatchResizeMI,
													  this.menuItem43,
													  this.LayersCropMI,
													  this.menuItem34,
													  this.LayerShuffleMI});
            this.LayerMenu.Text = "Layer";
            // 
            // LayerAddMI
            //  
            this.LayerAddMI.Index = 0;
            this.LayerAddMI.Shortcut = System.Windows.Forms.Shortcut.ShiftF1;
            this.LayerAddMI.Text = "Add a new blank layer";
            this.LayerAddMI.Click +=new EventHandler(LayerAddMI_Click);
            // 
            // menuItem53
            // 
            this.menuItem53.Index = 1;
            this.menuItem53.Text = "-";
            // 
            // frame3DMI
            // 
            this.frame3DMI.Index = 2;
            this.frame3DMI.Text = "Add 3D frame";
            this.frame3DMI.Click +=new EventHandler(frame3DMI_Click);           
            // 
            // menuItem54
            // 
            this.menuItem54.Index = 3;
            this.menuItem54.Text = "-";
            // 
            // importLayersMI
            // 
            this.importLayersMI.Index = 4;
            this.importLayersMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftI;
            this.importLayersMI.Text = "Import images as new layers on current photo panel";
            this.importLayersMI.Click +=new EventHandler(importLayersMI_Click);
            // 
            // importLayerNewMI
            // 
            this.importLayerNewMI.Index = 5;
            this.importLayerNewMI.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            this.importLayerNewMI.Text = "Import images as layers with brand new photo panel";
            this.importLayerNewMI.Click +=new EventHandler(importLayerNewMI_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.Index = 6;
            this.menuItem5.Text = "-";
            // 
            // LayerNewImageMI
            // 
            this.LayerNewImageMI.Index = 7;
            this.LayerNewImageMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftN;
            this.LayerNewImageMI.Text = "Make current layer a new image";
            this.LayerNewImageMI.Click +=new EventHandler(LayerNewImageMI_Click);
            // 
            // menuItem41
            // 
            this.menuItem41.Index = 8;
            this.menuItem41.Text = "-";
            // 
            // LayerMoveCenterMI
            // 
            this.LayerMoveCenterMI.Index = 9;
            this.LayerMoveCenterMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftL;
            this.LayerMoveCenterMI.Text = "Move current layer to center";
            this.LayerMoveCenterMI.Click +=new EventHandler(LayerMoveCenterMI_Click);
            // 
            // LayerCheckedMoveCenterMI
            //  
            this.LayerCheckedMoveCenterMI.Index = 10;
            this.LayerCheckedMoveCenterMI.Text = "Move checked layers to center";
            this.LayerCheckedMoveCenterMI.Click +=new EventHandler(LayerCheckedMoveCenterMI_Click);
            // 
            // menuItem36
            // 
            this.menuItem36.Index = 11;
            this.menuItem36.Text = "-";
            // 
            // LayerMoveResizeModeMI
            // 
            this.LayerMoveResizeModeMI.Index = 12;
            this.LayerMoveResizeModeMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftM;
            this.LayerMoveResizeModeMI.Text = "Change to layer move and resize mode";
            this.LayerMoveResizeModeMI.Click +=new EventHandler(LayerMoveResizeModeMI_Click);
            // 
            // menuItem38
            // 
            this.menuItem38.Index = 13;
            this.menuItem38.Text = "-";
            // 
            // LayerColorBalanceMI
            // 
            this.LayerColorBalanceMI.Index = 14;
            this.LayerColorBalanceMI.Text = "Layer color balance adjust";
            this.LayerColorBalanceMI.Click +=new EventHandler(LayerColorBalanceMI_Click);
            // 
            // menuItem39
            // 
            this.menuItem39.Index = 15;
            this.menuItem39.Text = "-";
            // 
            // LayerRotateMI
            // 
            this.LayerRotateMI.Index = 16;
            this.LayerRotateMI.Text = "Layer rotate";
            this.LayerRotateMI.Click +=new EventHandler(LayerRotateMI_Click);
            // 
            // menuItem37
            // 
            this.menuItem37.Index = 17;
            this.menuItem37.Text = "-";
            // 
            // LayerSetTranspColorMI
            // 
            this.LayerSetTranspColorMI.Index = 18;
            this.LayerSetTranspColorMI.Shortcut = System.Windows.Forms.Shortcut.ShiftF4;
            this.LayerSetTranspColorMI.Text = "Set layer transparent color as paint color";
            this.LayerSetTranspColorMI.Click +=new EventHandler(LayerSetTranspColorMI_Click);

            // 
            // LayerTransColorEraseMI
            // 
            this.LayerTransColorEraseMI.Index = 19;
            this.LayerTransColorEraseMI.Text = "Erase the layer region having current transparent color  ";
            this.LayerTransColorEraseMI.Click +=new EventHandler(LayerTransColorEraseMI_Click);
            // 
            // menuItem40
            // 
            this.menuItem40.Index = 20;
            this.menuItem40.Text = "-";
            // 
            // LayerHideMI
            // 
            this.LayerHideMI.Index = 21;
            this.LayerHideMI.Text = "Hide all checked layers";
            this.LayerHideMI.Click +=new EventHandler(LayerHideMI_Click);
            // 
            // LayerUnhideMI
            // 
            this.LayerUnhideMI.Index = 22;
            this.LayerUnhideMI.Text = "Unhide all checked layers";
            this.LayerUnhideMI.Click +=new EventHandler(LayerUnhideMI_Click);
            // 
            // menuItem42
            // 
            this.menuItem42.Index = 23;
            this.menuItem42.Text = "-";
            // 
            // LayerResizeDimMI
            // 
            this.LayerResizeDimMI.Index = 24;
            this.LayerResizeDimMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftR;
            this.LayerResizeDimMI.Text = "Resize current layer size by dimensions only";
            this.LayerResizeDimMI.Click +=new EventHandler(LayerResizeDimMI_Click);
            // 
            // LayerBatchResizeMI
            //  
            this.LayerBatchResizeMI.Index = 25;
            this.LayerBatchResizeMI.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            this.LayerBatchResizeMI.Text = "Resize all checked layers by ratio";
            this.LayerBatchResizeMI.Click +=new EventHandler(LayerBatchResizeMI_Click);
            // 
            // menuItem43
            // 
            this.menuItem43.Index = 26;
            this.menuItem43.Text = "-";
            // 
            // LayersCropMI
            // 
            this.LayersCropMI.Index = 27;
            this.LayersCropMI.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftX;
            this.LayersCropMI.Text = "Crop all checked layers";
            this.LayersCropMI.Click +=new EventHandler(LayersCropMI_Click);
            // 
            // menuItem34
            // 
            this.menuItem34.Index = 28;
            this.menuItem34.Text = "-";
            // 
            // LayerShuffleMI
            // 
            this.LayerShuffleMI.Index = 29;
            this.LayerShuffleMI.Text = "Shuffle current layer";
            this.LayerShuffleMI.Click +=new EventHandler(LayerShuffleMI_Click);
            // 
            // FilterMenu
            // 
            this.FilterMenu.Index = 4;
            this.FilterMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													    this.FilterApplyFlagMI,
													    this.menuItem11,
													    this.menuItem45,
													    this.menuItem46,
													    this.menuItem48,
													    this.menuItem47});
            this.FilterMenu.Text = "Filter";
            // 
            // FilterApplyFlagMI
            // 
            this.FilterApplyFlagMI.Checked = true;
            this.FilterApplyFlagMI.Index = 0;
            this.FilterApplyFlagMI.Shortcut = System.Windows.Forms.Shortcut.AltF1;
            this.FilterApplyFlagMI.Text = "Apply filters to current layer only";
            this.FilterApplyFlagMI.Click +=new EventHandler(FilterApplyFlagMI_Click);
            // 
            // menuItem11
            // 
            this.menuItem11.Index = 1;
            this.menuItem11.Text = "-";
            // 
            // menuItem45
            // 
            this.menuItem45.Index = 2;
            this.menuItem45.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													     this.SmoothFilterEdit,
													     this.SharpenFilterEdit,
													     this.GaussianFilterEdit,
													     this.MedianFilterEdit,
													     this.LaplacianFilterEdit,
													     this.menuItem51,
													     this.JitterFilterEdit,
													     this.SwirlFilterEdit,
													     this.SphereFilterEdit,
													     this.WrapperFilterEdit,
													     this.MoireFilterEdit,
													     this.WaterFilterEdit,
													     this.PixelateFilterEdit,
													     this.menuItem23,
													     this.EdgeFilterEdit,
													     this.menuItem4,
													     this.CustomizeFilterEdit,
													     this.menuItem49,
													     this.grayScaleMI,
													     this.negativeMI,
													     this.menuItem50,
													     this.frame3DMI2,
													     this.Filter3DEffectMI});
            this.menuItem45.Text = "Embedded Filters";
            // 
            // SmoothFilterEdit
            // 
            this.SmoothFilterEdit.Index = 0;
            this.SmoothFilterEdit.Text = "Smooth";
            this.SmoothFilterEdit.Click +=new EventHandler(SmoothFilterEdit_Click);
            // 
            // SharpenFilterEdit
            // 
            this.SharpenFilterEdit.Index = 1;
            this.SharpenFilterEdit.Text = "Sharpen";
            this.SharpenFilterEdit.Click +=new EventHandler(SharpenFilterEdit_Click);
            // 
            // GaussianFilterEdit
            //  
            this.GaussianFilterEdit.Index = 2;
            this.GaussianFilterEdit.Text = "Blur";
            this.GaussianFilterEdit.Click +=new EventHandler(GaussianFilterEdit_Click);
            // 
            // MedianFilterEdit
            // 
            this.MedianFilterEdit.Index = 3;
            this.MedianFilterEdit.Text = "Median";
            this.MedianFilterEdit.Click += new EventHandler(MedianFilterEdit_Click);
            // 
            // LaplacianFilterEdit
            // 
            this.LaplacianFilterEdit.Index = 4;
            this.LaplacianFilterEdit.Text = "Laplacian";
            this.LaplacianFilterEdit.Click += new EventHandler(LaplacianFilterEdit_Click);
            // 
            // menuItem51
            // 
            this.menuItem51.Index = 5;
            this.menuItem51.Text = "-";
            // 
            // JitterFilterEdit
            // 
            this.JitterFilterEdit.Index = 6;
            this.JitterFilterEdit.Text = "Jitter";
            this.JitterFilterEdit.Click +=new EventHandler(JitterFilterEdit_Click);
            // 
            // SwirlFilterEdit
            // 
            this.SwirlFilterEdit.Index = 7;
            this.SwirlFilterEdit.Text = "Swirl";
            this.SwirlFilterEdit.Click +=new EventHandler(SwirlFilterEdit_Click);
            // 
            // SphereFilterEdit
            // 
            this.SphereFilterEdit.Index = 8;
            this.SphereFilterEdit.Text = "Sphere";
            this.SphereFilterEdit.Click +=new EventHandler(SphereFilterEdit_Click);
            // 
            // WrapperFilterEdit
            // 
            this.WrapperFilterEdit.Index = 9;
            this.WrapperFilterEdit.Text = "Time Warp";
            this.WrapperFilterEdit.Click += new EventHandler(WrapperFilterEdit_Click);
            // 
            // MoireFilterEdit
            // 
            this.MoireFilterEdit.Index = 10;
            this.MoireFilterEdit.Text = "Moire";
            this.MoireFilterEdit.Click +=new EventHandler(MoireFilterEdit_Click);
            // 
            // WaterFilterEdit
            // 
            this.WaterFilterEdit.Index = 11;
            this.WaterFilterEdit.Text = "Water";
            this.WaterFilterEdit.Click +=new EventHandler(WaterFilterEdit_Click);
            // 
            // PixelateFilterEdit
            // 
            this.PixelateFilterEdit.Index = 12;
            this.PixelateFilterEdit.Text = "Pixelate";
            this.PixelateFilterEdit.Click +=new EventHandler(PixelateFilterEdit_Click);
            // 
            // menuItem23
            // 
            this.menuItem23.Index = 13;
            this.menuItem23.Text = "-";
            // 
            // EdgeFilterEdit
            // 
            this.EdgeFilterEdit.Index = 14;
            this.EdgeFilterEdit.Text = "EE";
            this.EdgeFilterEdit.Click +=new EventHandler(EdgeFilterEdit_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 15;
            this.menuItem4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													   this.VerticalDetectEdit,
													   this.HorizontalDetectEdit});
            this.menuItem4.Text = "Edge Detect";
            // 
            // VerticalDetectEdit
            // 
            this.VerticalDetectEdit.Index = 0;
            this.VerticalDetectEdit.Text = "Vertical";
            this.VerticalDetectEdit.Click +=new EventHandler(VerticalDetectEdit_Click);
            // 
            // HorizontalDetectEdit
            // 
            this.HorizontalDetectEdit.Index = 1;
            this.HorizontalDetectEdit.Text = "Horizontal";
            this.HorizontalDetectEdit.Click +=new EventHandler(HorizontalDetectEdit_Click);
            // 
            // CustomizeFilterEdit
            // 
            this.CustomizeFilterEdit.Index = 16;
            this.CustomizeFilterEdit.Text = "Customize";
            this.CustomizeFilterEdit.Click +=new EventHandler(CustomizeFilterEdit_Click);
            // 
            // menuItem49
            // 
            this.menuItem49.Index = 17;
            this.menuItem49.Text = "-";
            // 
            // grayScaleMI
            // 
            this.grayScaleMI.Index = 18;
            this.grayScaleMI.Text = "Gray Scale";
            this.grayScaleMI.Click +=new EventHandler(grayScaleEdit_Click);
            // 
            // negativeMI
            // 
            this.negativeMI.Index = 19;
            this.negativeMI.Text = "Negative";
            this.negativeMI.Click +=new EventHandler(NegativeEdit_Click);
            // 
            // menuItem50
            // 
            this.menuItem50.Index = 20;
            this.menuItem50.Text = "-";
            // 
            // frame3DMI2
            // 
            this.frame3DMI2.Index = 21;
            this.frame3DMI2.Text = "3D Frame";
            this.frame3DMI2.Click +=new EventHandler(frame3DMI2_Click);
            // 
            // Filter3DEffectMI
            // 
            this.Filter3DEffectMI.Index = 22;
            this.Filter3DEffectMI.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													          this.FilterDropShadowMI,
													          this.FiterLiftingMI,
													          this.FilterTiltingMI});
            this.Filter3DEffectMI.Text = "3D effect";
            // 
            // FilterDropShadowMI
            // 
            this.FilterDropShadowMI.Index = 0;
            this.FilterDropShadowMI.Text = "Drop shadow";
            this.FilterDropShadowMI.Click +=new EventHandler(FilterDropShadowMI_Click);
            // 
            // FiterLiftingMI
            // 
            this.FiterLiftingMI.Index = 1;
            this.FiterLiftingMI.Text = "Lifting";
            this.FiterLiftingMI.Click +=new EventHandler(FiterLiftingMI_Click);
            // 
            // FilterTiltingMI
            // 
            this.FilterTiltingMI.Index = 2;
            this.FilterTiltingMI.Text = "Tilting";
            this.FilterTiltingMI.Click +=new EventHandler(FilterTiltingMI_Click);
            // 
            // menuItem46
            // 
            this.menuItem46.Index = 3;
            this.menuItem46.Text = "-";
            // 
            // menuItem48
            // 
            this.menuItem48.Index = 4;
            this.menuItem48.Text = "-";
            // 
            // menuItem47
            // 
            this.menuItem47.Index = 5;
            this.menuItem47.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													     this.PhotoshopPluginManagerMI,
													     this.menuItem24,
													     this.PhotoshopPluginAutoLoadMI,
													     this.PhotoshopClearCacheAndReload,
													     this.menuItem52,
													     this.PhotoshopAddEntryMI,
													     this.PhotoshopPluginAddDirMI});
            this.menuItem47.Text = "---Photoshop 8BF filters---";
            // 
            // PhotoshopPluginManagerMI
            // 
            this.PhotoshopPluginManagerMI.Index = 0;
            this.PhotoshopPluginManagerMI.Text = "Manager 8BF filters";
            this.PhotoshopPluginManagerMI.Click += new EventHandler(PhotoshopPluginManagerMI_Click);
            // 
            // menuItem24
            // 
            this.menuItem24.Index = 1;
            this.menuItem24.Text = "-";
            // 
            // PhotoshopPluginAutoLoadMI
            // 
            this.PhotoshopPluginAutoLoadMI.Index = 2;
            this.PhotoshopPluginAutoLoadMI.Text = "Reload all filters in the cache";
            this.PhotoshopPluginAutoLoadMI.Click += new EventHandler(PhotoshopPluginAutoLoadMI_Click);
            // 
            // PhotoshopClearCacheAndReload
            // 
            this.PhotoshopClearCacheAndReload.Index = 3;
            this.PhotoshopClearCacheAndReload.Text = "Clear all filters in the cache and reload those preload filters";
            this.PhotoshopClearCacheAndReload.Click += new EventHandler(PhotoshopClearCacheAndReload_Click);
            // 
            // menuItem52
            // 
            this.menuItem52.Index = 4;
            this.menuItem52.Text = "-";
            // 
            // PhotoshopAddEntryMI
            // 
            this.PhotoshopAddEntryMI.Index = 5;
            this.PhotoshopAddEntryMI.Text = "Add single temporary Plugin entry";
            this.PhotoshopAddEntryMI.Click += new EventHandler(PSPlugInAddEntryMI_Click);
            // 
            // PhotoshopPluginAddDirMI
            // 
            this.PhotoshopPluginAddDirMI.Index = 6;
            this.PhotoshopPluginAddDirMI.Text = "Add multiple temporary Plugin entries from a selected directory";
            this.PhotoshopPluginAddDirMI.Click +=new EventHandler(PhotoshopPluginAddDirMI_Click);
            // 
            // BrowserMenu
            // 
            this.BrowserMenu.Index = 5;
            this.BrowserMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													     this.showAlbumItm,
													     this.openCurImgDir,
													     this.menuItem55,
													     this.openDirectoryItem,
													     this.openSelectedAlubmItem});
            this.BrowserMenu.Text = "Browser";
            // 
            // showAlbumItm
            // 
            this.showAlbumItm.Index = 0;
            this.showAlbumItm.Shortcut = System.Windows.Forms.Shortcut.F12;
            this.showAlbumItm.Text = "Show Image Directory Browser";
            this.showAlbumItm.Click +=new EventHandler(showAlbumItm_Click);
            // 
            // openCurImgDir
            // 
            this.openCurImgDir.Index = 1;
            this.openCurImgDir.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.openCurImgDir.Text = "Open image directory which contains current Image";
            this.openCurImgDir.Click +=new EventHandler(openCurImgDir_Click);
            // 
            // menuItem55
            // 
            this.menuItem55.Index = 2;
            this.menuItem55.Text = "-";
            // 
            // openDirectoryItem
            // 
            this.openDirectoryItem.Index = 3;
            this.openDirectoryItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftO;
            this.openDirectoryItem.Text = "Open whole Image Directory";
            this.openDirectoryItem.Click +=new EventHandler(openDirectoryItem_Click);
            // 
            // openSelectedAlubmItem
            // 
            this.openSelectedAlubmItem.Index = 4;
            this.openSelectedAlubmItem.Shortcut = System.Windows.Forms.Shortcut.CtrlShiftS;
            this.openSelectedAlubmItem.Text = "Open selected Images Within One Directory";
            this.openSelectedAlubmItem.Click +=new EventHandler(openSelectedAlubmItem_Click);
            // 
            // ScreenCaptureMenu
            //  
            this.ScreenCaptureMenu.Index = 6;
            this.ScreenCaptureMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														       this.HotkeySetupMI,
														       this.IncludeCursorMI,
														       this.CaptureAsNewLayerMI,
														       this.menuItem44,
														       this.ScreenCaptureQuickLunchInstrMI});
            this.ScreenCaptureMenu.Text = "ScreenCapture";
            // 
            // HotkeySetupMI
            // 
            this.HotkeySetupMI.Index = 0;
            this.HotkeySetupMI.Text = "Set ScreenCapture Hotkeys";
            this.HotkeySetupMI.Click +=new EventHandler(HotkeySetupMI_Click);
            // 
            // IncludeCursorMI
            // 
            this.IncludeCursorMI.Index = 1;
            this.IncludeCursorMI.Shortcut = System.Windows.Forms.Shortcut.F10;
            this.IncludeCursorMI.Text = "Include cursor in ScreenCapture";
            this.IncludeCursorMI.Click +=new EventHandler(IncludeCursorMI_Click_1);
            // 
            // CaptureAsNewLayerMI
            // 
            this.CaptureAsNewLayerMI.Index = 2;
            this.CaptureAsNewLayerMI.Shortcut = System.Windows.Forms.Shortcut.AltF12;
            this.CaptureAsNewLayerMI.Text = "Capture as new layer";
            this.CaptureAsNewLayerMI.Click +=new EventHandler(CaptureAsNewLayerMI_Click);
            // 
            // menuItem44
            // 
            this.menuItem44.Index = 3;
            this.menuItem44.Text = "-";
            // 
            // ScreenCaptureQuickLunchInstrMI
            // 
            this.ScreenCaptureQuickLunchInstrMI.Index = 4;
            this.ScreenCaptureQuickLunchInstrMI.Text = "!Please right click the quick screen capture icon on right bottom of your screen ";
            // 
            // AnimationMenu
            // 
            this.AnimationMenu.Index = 7;
            this.AnimationMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													       this.ShowAnimationMI});
            this.AnimationMenu.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            this.AnimationMenu.Text = "GIF_Animation";
            // 
            // ShowAnimationMI
            // 
            this.ShowAnimationMI.Index = 0;
            this.ShowAnimationMI.Text = "Animation Control Panel";
            this.ShowAnimationMI.Click +=new EventHandler(ShowAnimationMI_Click);
            // 
            // ColorSetupMenu
            // 
            this.ColorSetupMenu.Index = 8;
            this.ColorSetupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
													     this.SetPanelColAsTrans,
													     this.SetColorAsLayerTransp,
													     this.menuItem2,
													     this.selectionMaskColorMI});

            this.ColorSetupMenu.Text = "Color_Setup";
            // 
            // SetPanelColAsTrans
            // 
            this.SetPanelColAsTrans.Index = 0;
            this.SetPanelColAsTrans.Text = "Set Current Panel Color as Global Transparent Color";
            this.SetPanelColAsTrans.Click +=new EventHandler(SetPanelColAsTrans_Click);
            // 
            // SetColorAsLayerTransp
            // 
            this.SetColorAsLayerTransp.Index = 1;
            this.SetColorAsLayerTransp.Text = "Set Current Panel Color as Layer Transparent Color";
            this.SetColorAsLayerTransp.Click +=new EventHandler( SetColorAsLayerTransp_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 2;
            this.menuItem2.Text = "-";
            // 
            // selectionMaskColorMI
            // 
            this.selectionMaskColorMI.Index = 3;
            this.selectionMaskColorMI.Text = "Set the selection mask color";
            this.selectionMaskColorMI.Click +=new EventHandler(selectionMaskColorMI_Click);
            // 
            // OutputSetupMenu
            // 
            this.OutputSetupMenu.Index = 9;
            this.OutputSetupMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
														  this.iconGifMI,
														  this.outputImgResMI});
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    }
}

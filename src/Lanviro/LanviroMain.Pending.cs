namespace Lanviro
{
    /// <summary>
    /// Designer-wired handlers whose jobs belong to later issues; each issue moves its own out by writing them.
    /// </summary>
    public partial class LanviroMain
    {
        // The canvas and its files
        // Layers
        private void LayerAddMI_Click(object sender, System.EventArgs e) { }
        private void LayerBatchResizeMI_Click(object sender, System.EventArgs e) { }
        private void LayerCheckedMoveCenterMI_Click(object sender, System.EventArgs e) { }
        private void LayerHideMI_Click(object sender, System.EventArgs e) { }
        private void LayerManagerMI_Click(object sender, System.EventArgs e) { }
        private void LayerMoveCenterMI_Click(object sender, System.EventArgs e) { }
        private void LayerMoveResizeModeMI_Click(object sender, System.EventArgs e) { }
        private void LayerNewImageMI_Click(object sender, System.EventArgs e) { }
        private void LayerResizeDimMI_Click(object sender, System.EventArgs e) { }
        private void LayerRotateMI_Click(object sender, System.EventArgs e) { }
        private void LayerSetTranspColorMI_Click(object sender, System.EventArgs e) { }
        private void LayerShuffleMI_Click(object sender, System.EventArgs e) { }
        private void LayerTransColorEraseMI_Click(object sender, System.EventArgs e) { }
        private void LayerUnhideMI_Click(object sender, System.EventArgs e) { }
        private void LayersCropMI_Click(object sender, System.EventArgs e) { }
        private void arrangeActive_Click(object sender, System.EventArgs e) { }
        private void arrangeLayerTabMenu_Click(object sender, System.EventArgs e) { }
        private void collapseLayersBt_Click(object sender, System.EventArgs e) { }
        private void hideLayers_Click(object sender, System.EventArgs e) { }
        private void importLayerNewMI_Click(object sender, System.EventArgs e) { }
        private void importLayersMI_Click(object sender, System.EventArgs e) { }
        private void layerControl1_Load(object sender, System.EventArgs e) { }
        private void layerEditTB_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
        private void refreshLayer_Click(object sender, System.EventArgs e) { }
        private void showActiveAsFloatingMenu_Click(object sender, System.EventArgs e) { }
        private void showActiveLayerMenu_Click(object sender, System.EventArgs e) { }
        private void showMergedLayer_Click(object sender, System.EventArgs e) { }
        // Selections
        private void AddCustSelectionBt_Click(object sender, System.EventArgs e) { }
        private void AddRegionBt_Click(object sender, System.EventArgs e) { }
        private void ApplyCustSelectionBt_Click(object sender, System.EventArgs e) { }
        private void ApplyCustomizedSelectionMI_Click(object sender, System.EventArgs e) { }
        private void ApplyRegionBt_Click(object sender, System.EventArgs e) { }
        private void ColorSensitiveBx_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void FillRegionMI_Click(object sender, System.EventArgs e) { }
        private void FillShapeSelectedRegionMI_Click(object sender, System.EventArgs e) { }
        private void PushToCacheBt_Click(object sender, System.EventArgs e) { }
        private void PushToCustBt_Click(object sender, System.EventArgs e) { }
        private void RemoveCustSelectionBt_Click(object sender, System.EventArgs e) { }
        private void RemoveRegionBt_Click(object sender, System.EventArgs e) { }
        private void RotateSelectionMI_Click(object sender, System.EventArgs e) { }
        private void SaveCustomizedSelectionMI_Click(object sender, System.EventArgs e) { }
        private void SelectAllEditMI_Click(object sender, System.EventArgs e) { }
        private void SelectLayerAllMI_Click(object sender, System.EventArgs e) { }
        private void SelectModeBx_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void SelectionClearBt_Click(object sender, System.EventArgs e) { }
        private void SelectionInvertBt_Click(object sender, System.EventArgs e) { }
        private void SelectionTB_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
        private void centerMI_Click(object sender, System.EventArgs e) { }
        private void regionListControlCache_Load(object sender, System.EventArgs e) { }
        private void regionListControlCust_Load(object sender, System.EventArgs e) { }
        private void selectionMaskColorMI_Click(object sender, System.EventArgs e) { }
        // Paint tools
        private void AirBrushHeightBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) { }
        private void AirBrushWidthBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) { }
        private void Bold_Click(object sender, System.EventArgs e) { }
        private void BrushTextureCheck_CheckedChanged(object sender, System.EventArgs e) { }
        private void DistanceBx_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void DrawCircleMI_Click(object sender, System.EventArgs e) { }
        private void DrawCurveMI_Click(object sender, System.EventArgs e) { }
        private void DrawFreeMI_Click(object sender, System.EventArgs e) { }
        private void DrawLineMI_Click(object sender, System.EventArgs e) { }
        private void DrawOvalMI_Click(object sender, System.EventArgs e) { }
        private void DrawPolygonMI_Click(object sender, System.EventArgs e) { }
        private void DrawRectangleMI_Click(object sender, System.EventArgs e) { }
        private void DrawRoundRectMI_Click(object sender, System.EventArgs e) { }
        private void DrawSquareMI_Click(object sender, System.EventArgs e) { }
        private void EraserHeightBx_TextChanged(object sender, System.EventArgs e) { }
        private void EraserHeightScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) { }
        private void EraserPressureBx_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void EraserShapeBx_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void EraserWidthBx_TextChanged(object sender, System.EventArgs e) { }
        private void EraserWidthScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) { }
        private void FillCircleMI_Click(object sender, System.EventArgs e) { }
        private void FillFreeMI_Click(object sender, System.EventArgs e) { }
        private void FillOvalMI_Click(object sender, System.EventArgs e) { }
        private void FillPolygonMI_Click(object sender, System.EventArgs e) { }
        private void FillRectangleMI_Click(object sender, System.EventArgs e) { }
        private void FillRoundRectMI_Click(object sender, System.EventArgs e) { }
        private void FillSquareMI_Click(object sender, System.EventArgs e) { }
        private void ImageBrushRefreshBt_Click(object sender, System.EventArgs e) { }
        private void Italic_Click(object sender, System.EventArgs e) { }
        private void LoadTextureToListBt_Click(object sender, System.EventArgs e) { }
        private void PaintToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
        private void PressureBx_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void RefreshImageTextureBt_Click(object sender, System.EventArgs e) { }
        private void RemoveTextureImageFileBt_Click(object sender, System.EventArgs e) { }
        private void TextureCB_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void TextureImageBrushCB_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void TextureUseImageCheck_CheckedChanged(object sender, System.EventArgs e) { }
        private void TextureUseSystemCheck_CheckedChanged(object sender, System.EventArgs e) { }
        private void UnderLine_Click(object sender, System.EventArgs e) { }
        private void addImageBrushBt_Click(object sender, System.EventArgs e) { }
        private void directionBx_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void dotPen_Click(object sender, System.EventArgs e) { }
        private void flowerPen_Click(object sender, System.EventArgs e) { }
        private void fontCBox_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void fontSizeCBox_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void gradientCH_CheckedChanged(object sender, System.EventArgs e) { }
        private void gradientCheckBox_CheckedChanged(object sender, System.EventArgs e) { }
        private void gradientRangeBx_TextChanged(object sender, System.EventArgs e) { }
        private void hollowPen_Click(object sender, System.EventArgs e) { }
        private void modeBx_SelectedIndexChanged(object sender, System.EventArgs e) { }
        private void penHeightBx_TextChanged(object sender, System.EventArgs e) { }
        private void penWidthBx_TextChanged(object sender, System.EventArgs e) { }
        private void removeImageBrushBt_Click(object sender, System.EventArgs e) { }
        private void softEraserCheck_CheckedChanged(object sender, System.EventArgs e) { }
        private void solidPen_Click(object sender, System.EventArgs e) { }
        // Colours and palettes
        private void PaletteTB_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e) { }
        private void SetColorAsLayerTransp_Click(object sender, System.EventArgs e) { }
        private void SetPanelColAsTrans_Click(object sender, System.EventArgs e) { }
        private void SwitchColorPB_Click(object sender, System.EventArgs e) { }
        private void colorBand_Click(object sender, System.EventArgs e) { }
        private void colorLable_Click(object sender, System.EventArgs e) { }
        private void secColorLable_Click(object sender, System.EventArgs e) { }
        private void systemTransColorLb_Click(object sender, System.EventArgs e) { }
        // Filters
        private void CustomizeFilterEdit_Click(object sender, System.EventArgs e) { }
        private void EdgeFilterEdit_Click(object sender, System.EventArgs e) { }
        private void FilterApplyFlagMI_Click(object sender, System.EventArgs e) { }
        private void FilterDropShadowMI_Click(object sender, System.EventArgs e) { }
        private void FilterTiltingMI_Click(object sender, System.EventArgs e) { }
        private void FiterLiftingMI_Click(object sender, System.EventArgs e) { }
        private void GaussianFilterEdit_Click(object sender, System.EventArgs e) { }
        private void HorizontalDetectEdit_Click(object sender, System.EventArgs e) { }
        private void JitterFilterEdit_Click(object sender, System.EventArgs e) { }
        private void LaplacianFilterEdit_Click(object sender, System.EventArgs e) { }
        private void LayerColorBalanceMI_Click(object sender, System.EventArgs e) { }
        private void MedianFilterEdit_Click(object sender, System.EventArgs e) { }
        private void MoireFilterEdit_Click(object sender, System.EventArgs e) { }
        private void NegativeEdit_Click(object sender, System.EventArgs e) { }
        private void PixelateFilterEdit_Click(object sender, System.EventArgs e) { }
        private void SharpenFilterEdit_Click(object sender, System.EventArgs e) { }
        private void SmoothFilterEdit_Click(object sender, System.EventArgs e) { }
        private void SphereFilterEdit_Click(object sender, System.EventArgs e) { }
        private void SwirlFilterEdit_Click(object sender, System.EventArgs e) { }
        private void VerticalDetectEdit_Click(object sender, System.EventArgs e) { }
        private void WaterFilterEdit_Click(object sender, System.EventArgs e) { }
        private void WrapperFilterEdit_Click(object sender, System.EventArgs e) { }
        private void frame3DMI2_Click(object sender, System.EventArgs e) { }
        private void frame3DMI_Click(object sender, System.EventArgs e) { }
        private void grayScaleEdit_Click(object sender, System.EventArgs e) { }
        // Photoshop 8BF plug-ins
        // Screen capture
        private void CaptureAsNewLayerMI_Click(object sender, System.EventArgs e) { }
        private void HotkeySetupMI_Click(object sender, System.EventArgs e) { }
        private void IncludeCursorMI_Click_1(object sender, System.EventArgs e) { }
        private void LanviroNotify_DoubleClick(object sender, System.EventArgs e) { }
        private void notifyCircleItem_Click(object sender, System.EventArgs e) { }
        private void notifyColorItem_Click(object sender, System.EventArgs e) { }
        private void notifyFreehandItem_Click(object sender, System.EventArgs e) { }
        private void notifyHotkeySetup_Click(object sender, System.EventArgs e) { }
        private void notifyOvalItem_Click(object sender, System.EventArgs e) { }
        private void notifyPolygonItem_Click(object sender, System.EventArgs e) { }
        private void notifyRectItem_Click(object sender, System.EventArgs e) { }
        private void notifyRestoreItem_Click(object sender, System.EventArgs e) { }
        private void notifyRoundRectItem_Click(object sender, System.EventArgs e) { }
        private void notifyScreenItem_Click(object sender, System.EventArgs e) { }
        private void notifySquareItem_Click(object sender, System.EventArgs e) { }
        // GIF animation and output setup
        private void ShowAnimationMI_Click(object sender, System.EventArgs e) { }
        private void iconGifMI_Click(object sender, System.EventArgs e) { }
        private void outputImgResMI_Click(object sender, System.EventArgs e) { }
        // Browser, View and Help menus, and the flat tool tabs
    }
}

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
        // Photoshop 8BF plug-ins
        // GIF animation and output setup
        private void ShowAnimationMI_Click(object sender, System.EventArgs e) { }
        private void iconGifMI_Click(object sender, System.EventArgs e) { }
        private void outputImgResMI_Click(object sender, System.EventArgs e) { }
        // Browser, View and Help menus, and the flat tool tabs
        private void AcksMI_Click(object sender, System.EventArgs e) { }
        private void FlatPaintBrushpanel_CanvasSizeChanged(object sender, System.EventArgs e) { }
        private void aboutItem_Click(object sender, System.EventArgs e) { }
        private void afterLabel_Click(object sender, System.EventArgs e) { }
        private void alphaBlendingFlatPanel_CanvasSizeChanged(object sender, System.EventArgs e) { }
        private void apply2Lb_Click(object sender, System.EventArgs e) { }
        private void div2Lbel_Click(object sender, System.EventArgs e) { }
        private void flatTbButton_Click(object sender, System.EventArgs e) { }
        private void instantLabel_Click(object sender, System.EventArgs e) { }
        private void lanviroDownloadLinkMI_Click(object sender, System.EventArgs e) { }
        private void lanviroForumMI_Click(object sender, System.EventArgs e) { }
        private void lanviroFreebiesLink_Click(object sender, System.EventArgs e) { }
        private void lanviroLinkMI_Click(object sender, System.EventArgs e) { }
        private void lanviroTemplateLink_Click(object sender, System.EventArgs e) { }
        private void manualItem_Click(object sender, System.EventArgs e) { }
        private void menuItem19_Click(object sender, System.EventArgs e) { }
        private void opMixRadio1_CheckedChanged1(object sender, System.EventArgs e) { }
        private void opMixRadio2_CheckedChanged2(object sender, System.EventArgs e) { }
        private void opMixRadioInstant_CheckedChangedInstant(object sender, System.EventArgs e) { }
        private void opMixRadioXY_CheckedChangedXY(object sender, System.EventArgs e) { }
        private void opMixRadioY_CheckedChangedY(object sender, System.EventArgs e) { }
        private void openCurImgDir_Click(object sender, System.EventArgs e) { }
        private void openDirectoryItem_Click(object sender, System.EventArgs e) { }
        private void openSelectedAlubmItem_Click(object sender, System.EventArgs e) { }
        private void shadowFilterPanel_CanvasSizeChanged(object sender, System.EventArgs e) { }
        private void showAlbumItm_Click(object sender, System.EventArgs e) { }
        private void smudgeFlatPanel_CanvasSizeChanged(object sender, System.EventArgs e) { }
    }
}

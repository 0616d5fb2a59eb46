namespace Lanviro
{
    /// <summary>
    /// Designer-wired handlers whose jobs belong to later issues; each issue moves its own out by writing them.
    /// </summary>
    public partial class LanviroMain
    {
        // The canvas and its files
        // Layers
        // Colours and palettes
        // Filters
        // Photoshop 8BF plug-ins
        // GIF animation and output setup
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

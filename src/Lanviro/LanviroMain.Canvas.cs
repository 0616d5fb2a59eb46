/*
 * Keeps track of which image window is active and keeps the rest of the form in step with it.
 * Activation, closing and opening of windows all set curPanel and then call OnCanvasChanged, which
 * refreshes the layer view and the thumbnail bar. The zoom menu items and toolbar buttons all go
 * through Zoom, which needs an open canvas. The thumbnail bar has one button per PhotoPanel, kept
 * in MdiChildren order so a single thumb can be refreshed by its index.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanviro
{
    public partial class LanviroMain
    {
        /// <summary>The active canvas, or null when no image window is open.</summary>
        public PhotoPanel curPanel;
        /// <summary>What the mouse does on a canvas; null does nothing.</summary>
        public ICanvasTool CurrentTool;

        internal void SetActivePanel(PhotoPanel panel)
        {
            // Set before the refresh calls below, because they may read curPanel instead of their
            // argument.
            curPanel = panel;
            OnCanvasChanged(panel);
            // Point.Empty puts the cursor readout at 0, 0 and updates the zoom and size fields for
            // the new canvas; panel must be non-null.
            ShowCanvasStatus(panel, Point.Empty);
        }

        /// <summary>
        /// Under Mono an image window raises Activated only when the focus was not in it yet: Activate (a thumbnail,
        /// a canvas tab) always raises MdiChildActivate, a click that focuses the window first PhotoPanel.OnGotFocus.
        /// </summary>
        protected override void OnMdiChildActivate(EventArgs e)
        {
            base.OnMdiChildActivate(e);
            // The identity check skips the refresh when the window that was activated is already
            // current.
            if (ActiveMdiChild is PhotoPanel && ActiveMdiChild != curPanel) SetActivePanel((PhotoPanel)ActiveMdiChild);
        }

        internal void PanelClosed(PhotoPanel panel)
        {
            if (curPanel == panel)
            {
                curPanel = null;
                // When several canvases remain, the last matching one in MdiChildren order wins
                // because each match overwrites curPanel. The closing panel is excluded because it
                // can still be listed here.
                foreach (Form f in MdiChildren)
                    if (f is PhotoPanel && f != panel && !f.IsDisposed) curPanel = (PhotoPanel)f;
            }
            // Runs even when curPanel is null, so the thumbnail bar is rebuilt without the closed
            // window.
            OnCanvasChanged(curPanel);
        }

        /// <summary>
        /// Opens an image window on the image; its first layer is the background.
        /// </summary>
        public PhotoPanel NewPanel(Bitmap background, string file)
        {
            PhotoPanel panel = new PhotoPanel(this, background, file);
            panel.Show();
            // Assigned after Show so the new panel ends up current whether or not Show raised an
            // activation.
            curPanel = panel;
            OnCanvasChanged(panel);
            return panel;
        }

        /// <summary>
        /// The current canvas, or null after telling the user that no image is open.
        /// </summary>
        internal PhotoPanel RequirePanel()
        {
            // Callers must check the result for null; the message is shown only once, here.
            if (curPanel == null) MessageBox.Show(LanviroSetup.Translate("Please open or create an image first."), LanviroSetup.SoftwareTitle);
            return curPanel;
        }

        /// <summary>
        /// Shown in the status bar as the mouse moves over a canvas.
        /// </summary>
        internal void ShowCanvasStatus(PhotoPanel panel, Point pt)
        {
            Size size = panel.getBgImageSize();
            // The ratio is rounded to a whole percent: 0.6666 gives 67%, and 0.125 gives 12.5,
            // which Math.Round's default round-half-to-even turns into 12%.
            zoomRatioBar.Text = (int)Math.Round(panel.ZoomRatio * 100) + "%";
            cursorPositionBar.Text = pt.X + ", " + pt.Y;
            ActualSizeBar.Text = size.Width + " x " + size.Height;
            // Only points inside the background size are read, so a cursor outside the image
            // leaves colorBar showing the last colour read.
            if (pt.X >= 0 && pt.Y >= 0 && pt.X < size.Width && pt.Y < size.Height)
            {
                Color c = panel.Composite.GetPixel(pt.X, pt.Y);
                colorBar.Text = c.A + "," + c.R + "," + c.G + "," + c.B;
            }
            selectionSizeBar.Text = panel.Selection == null ? "" : Rectangle.Round(panel.Selection.GetBounds()).Size.ToString();
        }

        /// <summary>
        /// Called when the layers of a canvas change or another canvas becomes active.
        /// </summary>
        internal void OnCanvasChanged(PhotoPanel panel)
        {
            LayersChanged(panel);
            ThumbsChanged(panel);
        }

        /// <summary>
        /// Sets the zoom ratio of the current canvas (1 is 100 %).
        /// </summary>
        internal void Zoom(float ratio)
        {
            // Does nothing but show the message when no canvas is open.
            if (RequirePanel() != null) curPanel.ZoomRatio = ratio;
        }

        private void zi125_Click(object sender, System.EventArgs e) { Zoom(1.25f); }
        private void zi150_Click(object sender, System.EventArgs e) { Zoom(1.5f); }
        private void zi200_Click(object sender, System.EventArgs e) { Zoom(2.0f); }
        private void zi250_Click(object sender, System.EventArgs e) { Zoom(2.5f); }
        private void zi300_Click(object sender, System.EventArgs e) { Zoom(3.0f); }
        private void zi350_Click(object sender, System.EventArgs e) { Zoom(3.5f); }
        private void zi400_Click(object sender, System.EventArgs e) { Zoom(4.0f); }
        private void zi600_Click(object sender, System.EventArgs e) { Zoom(6.0f); }
        private void zi1000_Click(object sender, System.EventArgs e) { Zoom(10.0f); }
        private void zo12_Click(object sender, System.EventArgs e) { Zoom(0.125f); }
        private void zo15_Click(object sender, System.EventArgs e) { Zoom(0.15f); }
        private void zo20_Click(object sender, System.EventArgs e) { Zoom(0.2f); }
        private void zo25_Click(object sender, System.EventArgs e) { Zoom(0.25f); }
        private void zo30_Click(object sender, System.EventArgs e) { Zoom(0.3f); }
        private void zo33_Click(object sender, System.EventArgs e) { Zoom(0.3333f); }
        private void zo40_Click(object sender, System.EventArgs e) { Zoom(0.4f); }
        private void zo50_Click(object sender, System.EventArgs e) { Zoom(0.5f); }
        private void zo66_Click(object sender, System.EventArgs e) { Zoom(0.6666f); }
        private void zo75_Click(object sender, System.EventArgs e) { Zoom(0.75f); }
        private void zo80_Click(object sender, System.EventArgs e) { Zoom(0.8f); }
        private void zo90_Click(object sender, System.EventArgs e) { Zoom(0.9f); }
        private void zo95_Click(object sender, System.EventArgs e) { Zoom(0.95f); }

        /// <summary>
        /// Must stay in ascending order; ZoomStep searches it upward for zooming in and downward
        /// for zooming out.
        /// </summary>
        internal static float[] ZoomSteps = { 0.125f, 0.25f, 0.5f, 0.75f, 1f, 1.5f, 2f, 3f, 4f, 6f, 10f };

        /// <summary>
        /// One zoom step in (+1) or out (-1) from the current ratio.
        /// </summary>
        internal void ZoomStep(int direction)
        {
            if (RequirePanel() == null) return;
            float ratio = curPanel.ZoomRatio;
            // The 0.001 margin keeps a ratio that is only roughly equal to a step from counting as
            // below or above it. For example, from 0.3333 zooming in goes to 0.5 and zooming out
            // goes to 0.25. At 10 or 0.125 no step is found and the ratio stays as it is.
            if (direction > 0) { foreach (float z in ZoomSteps) if (z > ratio + 0.001f) { Zoom(z); return; } }
            else for (int i = ZoomSteps.Length - 1; i >= 0; i--) if (ZoomSteps[i] < ratio - 0.001f) { Zoom(ZoomSteps[i]); return; }
        }

        private void photoToolBar1_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            ToolBarButton b = e.Button;
            // Buttons are told apart by reference; a button not listed here does nothing.
            if (b == tbNew) newItem_Click(sender, e);
            else if (b == tbOpen) openItem_Click(sender, e);
            else if (b == tbSave) saveItem_Click(sender, e);
            else if (b == tbUndo) undoMI_Click(sender, e);
            else if (b == tbRedo) redoMI_Click(sender, e);
            else if (b == tbCrop) cropEdit_Click(sender, e);
            else if (b == tbCopy) copyEdit_Click(sender, e);
            else if (b == tbCut) cutEdit_Click(sender, e);
            else if (b == tbPaste) pasteEdit_Click(sender, e);
            else if (b == tbPasteNew) pasteNewEdit_Click(sender, e);
            else if (b == tbZoomIn) ZoomStep(1);
            else if (b == tbZoomOut) ZoomStep(-1);
            else if (b == btZoomOrigin) Zoom(1f);
        }

        private void tileHorizWindowBt_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.TileHorizontal);
        }

        private void tileVertWindowBt_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.TileVertical);
        }

        private void casecadeWindowBt_Click(object sender, System.EventArgs e)
        {
            LayoutMdi(MdiLayout.Cascade);
        }

        private void PhotoCanvasStyleMI_Click(object sender, System.EventArgs e)
        {
            PhotoCanvasStyleMI.Checked = !PhotoCanvasStyleMI.Checked;
            // Saved in LanviroSetup as well as applied to every open canvas, so the choice
            // outlives this loop.
            LanviroSetup.photoPanelStyle = PhotoCanvasStyleMI.Checked ? BorderStyle.Fixed3D : BorderStyle.None;
            foreach (Form f in MdiChildren)
                if (f is PhotoPanel) ((PhotoPanel)f).SetCanvasStyle(LanviroSetup.photoPanelStyle);
        }

        private void ActiveCanvaseTab_Click(object sender, System.EventArgs e)
        {
            if (ActiveCanvaseTab.SelectedTab == null) return;
            // Windows are matched by title text, so every canvas with the same title is activated
            // in turn, and the last one ends up active.
            foreach (Form f in MdiChildren)
                if (f is PhotoPanel && f.Text == ActiveCanvaseTab.SelectedTab.Text) f.Activate();
        }

        private void AddNewCanvasTabBt_Click(object sender, System.EventArgs e)
        {
            NewImage();
        }

        /// <summary>
        /// One thumbnail button per open canvas in the thumbnail bar; a click activates its canvas.
        /// </summary>
        partial void ThumbsChanged(PhotoPanel panel)
        {
            int index = Array.IndexOf(MdiChildren, panel);
            // Fast path: this refreshes only this panel's thumb by its MdiChildren index. It is
            // taken only when the button count equals the MdiChildren count, because the index is
            // valid only if every child has a button in the same order. A non-PhotoPanel or
            // disposed child makes the counts differ and forces the full rebuild below.
            if (panel != null && !panel.IsDisposed && MdiChildren.Length == thumbImageItemPanel.Items.Count && index >= 0)
            {
                DevComponents.DotNetBar.ButtonItem thumb = (DevComponents.DotNetBar.ButtonItem)thumbImageItemPanel.Items[index];
                // The old thumbnail bitmap is disposed before it is replaced, releasing its GDI
                // resources.
                if (thumb.Image != null) thumb.Image.Dispose();
                // The composite is scaled to the image list's size.
                thumb.Image = new Bitmap(panel.Composite, thumbImageList.ImageSize);
                thumb.Tooltip = panel.Text;
                thumbImageItemPanel.Invalidate();
                return;
            }
            thumbImageItemPanel.Items.Clear();
            foreach (Form f in MdiChildren)
            {
                // p is declared inside the loop, so each click delegate captures its own canvas
                // rather than the last one.
                PhotoPanel p = f as PhotoPanel;
                if (p == null || p.IsDisposed) continue;
                DevComponents.DotNetBar.ButtonItem item = new DevComponents.DotNetBar.ButtonItem();
                item.Image = new Bitmap(p.Composite, thumbImageList.ImageSize);
                item.Tooltip = p.Text;
                item.Click += delegate { p.Activate(); };
                thumbImageItemPanel.Items.Add(item);
            }
            thumbImageItemPanel.Invalidate();
        }


        // Each part of the form joins the start and the canvas changes through these.
        partial void LayersChanged(PhotoPanel panel);
        /// <summary>
        /// Implemented above; the declarations here let each part of the class hook into startup
        /// and canvas changes. Under C# rules, calls to a partial method that has no implementation
        /// are removed at compile time.
        /// </summary>
        partial void ThumbsChanged(PhotoPanel panel);
        partial void StartLayers();
        partial void StartSelections();
        partial void StartPaintTools();
        partial void StartColors();
        partial void StartPlugins();
        partial void StartCapture();
        partial void StartViews();
    }
}

/*
 * Layer commands for the active PhotoPanel, from the layer menu and the layer toolbar. UI handlers
 * first validate through RequirePanel, RequireCheckedLayers or InputBox. They then call internal
 * static operations, each following one pattern: SaveUndo, change a layer's bmp, loc or layerProp,
 * then Changed. LayersChanged refreshes the layer control, the per-layer tab strip and any
 * floating canvas windows. The fillingLayerTabs flag stops SyncLayerTabs' own tab changes from
 * being read back as user selections.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Lanviro.Controls;

namespace Lanviro
{
    public partial class LanviroMain
    {
        /// <summary>
        /// True only while SyncLayerTabs is rebuilding the tabs, so the SelectedTabChanged handler
        /// ignores selection changes made by the rebuild.
        /// </summary>
        private bool fillingLayerTabs;

        partial void StartLayers()
        {
            // Keeps the tab strip's selection in step with the layer control's current layer.
            layerControl1.CurrentLayerChanged += delegate { SyncLayerTabs(curPanel); };
            ALayerCanvasTab.SelectedTabChanged += delegate
            {
                // Ignores changes made while filling, with no canvas, or with no tab selected
                // (-1).
                if (fillingLayerTabs || curPanel == null || ALayerCanvasTab.SelectedTabIndex < 0) return;
                // Tab index equals layer index because SyncLayerTabs builds tab i for layer i.
                curPanel.curLayerIndex = ALayerCanvasTab.SelectedTabIndex;
                curPanel.canvas.Invalidate();
                layerControl1.SelectLayer(curPanel.curLayerIndex);
            };
            floatingLayerManager.Dock = DockStyle.Fill;
            floatingLayerManager.SizeMode = PictureBoxSizeMode.Zoom;
        }

        partial void LayersChanged(PhotoPanel panel)
        {
            // Floating windows are refreshed for any panel; the layer control and tabs only for
            // the current one.
            if (floatingCanvases.Count > 0) UpdateFloatingCanvases(panel);
            if (panel != curPanel) return;
            layerControl1.ShowLayers(panel);
            SyncLayerTabs(panel);
        }

        /// <summary>
        /// One tab of ALayerCanvasTab per layer, showing its image; the current layer's tab is selected.
        /// </summary>
        private void SyncLayerTabs(PhotoPanel p)
        {
            // Existing tabs are reused. Surplus tabs are removed from the end with their picture
            // boxes disposed, and missing ones are appended, e.g. 5 tabs and 3 layers removes tabs
            // 4 and 3.
            fillingLayerTabs = true;
            // A null panel clears every tab.
            int n = p == null ? 0 : p.Layers.Count;
            while (ALayerCanvasTab.Tabs.Count > n)
            {
                DevComponents.DotNetBar.TabItem t = ALayerCanvasTab.Tabs[ALayerCanvasTab.Tabs.Count - 1];
                ALayerCanvasTab.Tabs.Remove(t);
                t.AttachedControl.Dispose();
            }
            while (ALayerCanvasTab.Tabs.Count < n)
            {
                DevComponents.DotNetBar.TabItem t = new DevComponents.DotNetBar.TabItem();
                PictureBox pb = new PictureBox();
                pb.SizeMode = PictureBoxSizeMode.CenterImage;
                t.AttachedControl = pb;
                ALayerCanvasTab.Tabs.Add(t);
            }
            for (int i = 0; i < n; i++)
            {
                PictureBox pb = (PictureBox)ALayerCanvasTab.Tabs[i].AttachedControl;
                ALayerCanvasTab.Tabs[i].Text = p.GetLayer(i).Name;
                Image old = pb.Image;
                pb.Image = LayerControl.Thumb(p.GetLayer(i).bmp, 160, 160);
                // The old thumbnail is disposed only after the picture box holds the new one.
                if (old != null) old.Dispose();
            }
            // Selected while the guard flag is still set, so the handler does not write
            // curLayerIndex back.
            if (p != null) ALayerCanvasTab.SelectedTabIndex = p.curLayerIndex;
            fillingLayerTabs = false;
        }

        private void ReportLayer(string text)
        {
            MessageBox.Show(LanviroSetup.Translate(text), LanviroSetup.SoftwareTitle);
        }

        /// <summary>
        /// The checked layers of the canvas, or null after telling the user that none is checked.
        /// </summary>
        internal ArrayList RequireCheckedLayers(PhotoPanel p)
        {
            ArrayList result = new ArrayList();
            // Only checked layers that belong to this canvas are kept; if none are left the user
            // is told and null is returned.
            foreach (Layer l in layerControl1.CheckedLayers())
                if (p.Layers.Contains(l)) result.Add(l);
            if (result.Count > 0) return result;
            ReportLayer("Please check the layers in the layer manager first.");
            return null;
        }

        /// <summary>
        /// Reads the image files; tells the user which could not be read.
        /// </summary>
        internal ArrayList ReadLayerImages(string[] files)
        {
            ArrayList images = new ArrayList(), bad = new ArrayList();
            // Each file is tried on its own, so unreadable ones are skipped by name and the
            // readable images keep their order.
            foreach (string f in files)
            {
                try
                {
                    images.Add(ImageUtil.getBitmapFromFile(f));
                }
                catch (Exception)
                {
                    bad.Add(Path.GetFileName(f));
                }
            }
            // All failures are reported together in one message.
            if (bad.Count > 0)
                MessageBox.Show(LanviroSetup.Translate("These files could not be read as images:") + "\n" + string.Join("\n", (string[])bad.ToArray(typeof(string))), LanviroSetup.SoftwareTitle);
            return images;
        }

        private string[] AskLayerImages()
        {
            using (OpenFileDialog d = new OpenFileDialog())
            {
                d.Multiselect = true;
                d.InitialDirectory = LanviroSetup.LastOpenDir;
                d.Filter = "Images|*.bmp;*.png;*.jpg;*.jpeg;*.gif;*.tif;*.tiff;*.ico|All files|*.*";
                // Null when the dialog is cancelled.
                return d.ShowDialog(this) == DialogResult.OK ? d.FileNames : null;
            }
        }

        private void LayerAddMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p != null) AddBlankLayer(p);
        }

        internal static Layer AddBlankLayer(PhotoPanel p)
        {
            Size s = p.getBgImageSize();
            p.SaveUndo();
            // The blank layer is the canvas size, fully transparent, at the origin.
            return p.AddLayer(new Layer(new Bitmap(s.Width, s.Height, PixelFormat.Format32bppArgb), Point.Empty));
        }

        private void importLayersMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            string[] files = p == null ? null : AskLayerImages();
            if (files != null) ImportLayers(p, files);
        }

        internal int ImportLayers(PhotoPanel p, string[] files)
        {
            ArrayList images = ReadLayerImages(files);
            // Undo is saved only when at least one image will be added, and one step covers them
            // all.
            if (images.Count > 0) p.SaveUndo();
            foreach (Bitmap b in images) p.AddLayer(new Layer(b, Point.Empty));
            return images.Count;
        }

        private void importLayerNewMI_Click(object sender, System.EventArgs e)
        {
            string[] files = AskLayerImages();
            if (files != null) ImportAsNewCanvas(files);
        }

        /// <summary>
        /// A new canvas as large as the largest image: the first image is its background, the others its layers.
        /// </summary>
        internal PhotoPanel ImportAsNewCanvas(string[] files)
        {
            ArrayList images = ReadLayerImages(files);
            if (images.Count == 0) return null;
            // Width and height are maxima taken independently, e.g. 800x600 and 500x900 give an
            // 800x900 canvas.
            int w = 0, h = 0;
            foreach (Bitmap b in images)
            {
                w = Math.Max(w, b.Width);
                h = Math.Max(h, b.Height);
            }
            Bitmap bg = new Bitmap(w, h, PixelFormat.Format32bppArgb);
            Bitmap first = (Bitmap)images[0];
            // The first image is drawn at the origin at its own size; any remaining canvas area
            // stays transparent.
            using (Graphics g = Graphics.FromImage(bg)) g.DrawImage(first, new Rectangle(0, 0, first.Width, first.Height));
            PhotoPanel p = NewPanel(bg, null);
            for (int i = 1; i < images.Count; i++) p.AddLayer(new Layer((Bitmap)images[i], Point.Empty));
            return p;
        }

        private void LayerNewImageMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p != null) NewPanel(p.CurLayer.GetTransformedImg().bmp, null);
        }

        private void LayerMoveCenterMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p != null) MoveLayersToCenter(p, new ArrayList(new Layer[] { p.CurLayer }));
        }

        private void LayerCheckedMoveCenterMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            ArrayList layers = p == null ? null : RequireCheckedLayers(p);
            if (layers != null) MoveLayersToCenter(p, layers);
        }

        internal static void MoveLayersToCenter(PhotoPanel p, ArrayList layers)
        {
            Size s = p.getBgImageSize();
            p.SaveUndo();
            // Centres on the canvas with integer division, e.g. canvas 800 and layer 300 gives
            // x=250; a layer larger than the canvas gets a negative offset.
            foreach (Layer l in layers) l.loc = new Point((s.Width - l.bmp.Width) / 2, (s.Height - l.bmp.Height) / 2);
            p.Changed();
        }

        private void LayerMoveResizeModeMI_Click(object sender, System.EventArgs e)
        {
            CurrentTool = new LayerMoveTool();
            // Redraws so the canvas reflects the new tool.
            if (curPanel != null) curPanel.canvas.Invalidate();
        }

        private void LayerRotateMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            // The angle prompt appears only when there is a panel and is bounded to -360..360.
            int[] v = p == null ? null : InputBox.Ask(this, "Layer rotate", new string[] { "angle (degrees)" }, new int[] { 90 }, -360, 360);
            if (v != null) RotateLayer(p, p.CurLayer, v[0]);
        }

        /// <summary>
        /// Turns the layer clockwise by angle degrees about its centre, growing it to hold the turned image.
        /// </summary>
        internal static void RotateLayer(PhotoPanel p, Layer l, float angle)
        {
            // The new size is the bounding box of the turned rectangle, e.g. 100x50 at 30° gives
            // ceil(86.6+25)=112 by ceil(50+43.3)=94. The 1e-6 stops rounding noise (cos 90° is
            // about 6e-17) from adding a pixel.
            double a = angle * Math.PI / 180, c = Math.Abs(Math.Cos(a)), s = Math.Abs(Math.Sin(a));
            int w = l.bmp.Width, h = l.bmp.Height;
            int nw = (int)Math.Ceiling(w * c + h * s - 1e-6), nh = (int)Math.Ceiling(w * s + h * c - 1e-6);
            Bitmap b;
            // Normalises to 0..359, e.g. -90 gives ((-90)+360)%360 = 270.
            int q = ((int)angle % 360 + 360) % 360;
            // Whole multiples of 90° use RotateFlip, which moves pixels without resampling.
            if (angle == (int)angle && q % 90 == 0)
            {
                b = PhotoPanel.To32(l.bmp);
                b.RotateFlip(q == 90 ? RotateFlipType.Rotate90FlipNone : q == 180 ? RotateFlipType.Rotate180FlipNone : q == 270 ? RotateFlipType.Rotate270FlipNone : RotateFlipType.RotateNoneFlipNone);
            }
            else using (Graphics g = Graphics.FromImage(b = new Bitmap(nw, nh, PixelFormat.Format32bppArgb)))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Rotates about the centre of the enlarged bitmap, so the image stays centred in
                // it.
                g.TranslateTransform(nw / 2f, nh / 2f);
                g.RotateTransform(angle);
                g.DrawImage(l.bmp, new RectangleF(-w / 2f, -h / 2f, w, h));
            }
            // Undo is saved after the new bitmap is built and before the layer is changed.
            p.SaveUndo();
            // Shifts the location by half the growth so the centre stays put, e.g. w=100 and
            // nw=112 moves x by -6; for 90° the formula gives swapped dimensions, so this holds
            // there too.
            l.loc = new Point(l.loc.X + (w - nw) / 2, l.loc.Y + (h - nh) / 2);
            l.bmp = b;
            p.Changed();
        }

        private void LayerSetTranspColorMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            Color c = p.CurLayer.layerProp.TPColor;
            // An empty colour means the layer has no transparent colour set.
            if (c.IsEmpty) ReportLayer("The current layer has no transparent color.");
            else SetPaintColor(c);
        }

        private void LayerTransColorEraseMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            if (p.CurLayer.layerProp.TPColor.IsEmpty) ReportLayer("The current layer has no transparent color.");
            else EraseTranspColor(p, p.CurLayer);
        }

        /// <summary>
        /// Makes the pixels within the transparent colour's ranges fully transparent; returns how many.
        /// </summary>
        internal static int EraseTranspColor(PhotoPanel p, Layer l)
        {
            LayerProperty lp = l.layerProp;
            p.SaveUndo();
            int[] px = ImageUtil.ReadPixels32(l.bmp);
            int count = 0;
            for (int i = 0; i < px.Length; i++)
            {
                Color c = Color.FromArgb(px[i]);
                // Each channel is compared with its own tolerance, e.g. TPColor (200,100,50) with
                // ranges 10 matches (205,95,58). Pixels that are already fully transparent are
                // neither changed nor counted.
                if (c.A > 0 && Math.Abs(c.R - lp.TPColor.R) <= lp.TPRangeRed && Math.Abs(c.G - lp.TPColor.G) <= lp.TPRangeGreen
                    && Math.Abs(c.B - lp.TPColor.B) <= lp.TPRangeBlue)
                {
                    // 0 is transparent black in 32-bit ARGB.
                    px[i] = 0;
                    count++;
                }
            }
            // The pixels are written back into the same bitmap.
            ImageUtil.WritePixels32(l.bmp, px);
            p.Changed();
            return count;
        }

        private void LayerHideMI_Click(object sender, System.EventArgs e)
        {
            HideCheckedLayers(true);
        }

        private void LayerUnhideMI_Click(object sender, System.EventArgs e)
        {
            HideCheckedLayers(false);
        }

        private void HideCheckedLayers(bool hide)
        {
            PhotoPanel p = RequirePanel();
            ArrayList layers = p == null ? null : RequireCheckedLayers(p);
            if (layers == null) return;
            p.SaveUndo();
            // One undo step covers every checked layer.
            foreach (Layer l in layers) l.layerProp.Hide = hide;
            p.Changed();
        }

        private void LayerResizeDimMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            Size s = p.CurLayer.bmp.Size;
            // Width and height are each bounded to 1..10000.
            int[] v = InputBox.Ask(this, "Resize current layer", new string[] { "width", "height" }, new int[] { s.Width, s.Height }, 1, 10000);
            if (v != null) ResizeLayer(p, p.CurLayer, new Size(v[0], v[1]));
        }

        internal static void ResizeLayer(PhotoPanel p, Layer l, Size size)
        {
            p.SaveUndo();
            l.bmp = ImageUtil.ResizeBitmap(l.bmp, size.Width, size.Height, false);
            p.Changed();
        }

        private void LayerBatchResizeMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            ArrayList layers = p == null ? null : RequireCheckedLayers(p);
            // The percentage becomes a factor, e.g. 150 gives 1.5.
            int[] v = layers == null ? null : InputBox.Ask(this, "Resize checked layers", new string[] { "ratio (%)" }, new int[] { 100 }, 1, 1000);
            if (v != null) ResizeLayers(p, layers, v[0] / 100f);
        }

        internal static void ResizeLayers(PhotoPanel p, ArrayList layers, float ratio)
        {
            p.SaveUndo();
            foreach (Layer l in layers)
                l.bmp = ImageUtil.ResizeBitmap(l.bmp, (int)Math.Round(l.bmp.Width * ratio), (int)Math.Round(l.bmp.Height * ratio), false);
            p.Changed();
        }

        private void LayersCropMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            ArrayList layers = p == null ? null : RequireCheckedLayers(p);
            if (layers != null)
                CropLayers(p, layers, p.Selection != null ? Rectangle.Round(p.Selection.GetBounds()) : new Rectangle(Point.Empty, p.getBgImageSize()));
        }

        /// <summary>
        /// Cuts each layer down to the part inside r (the selection's bounds, or the canvas); layers outside r stay.
        /// </summary>
        internal static void CropLayers(PhotoPanel p, ArrayList layers, Rectangle r)
        {
            p.SaveUndo();
            foreach (Layer l in layers)
            {
                // Intersects in canvas coordinates, e.g. a 100x100 layer at (-20,10) with
                // r=(0,0,50,50) gives c=(0,10,50,40).
                Rectangle c = Rectangle.Intersect(l.Bounds, r);
                // A layer that does not overlap r is left unchanged.
                if (c.Width <= 0 || c.Height <= 0) continue;
                // Converts c back to the layer's own pixels by subtracting loc: in the example,
                // clone (20,0,50,40) and move the layer to (0,10).
                l.bmp = l.bmp.Clone(new Rectangle(c.X - l.loc.X, c.Y - l.loc.Y, c.Width, c.Height), PixelFormat.Format32bppArgb);
                l.loc = c.Location;
            }
            p.Changed();
        }

        private void LayerShuffleMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            // Uses a 4x4 grid.
            if (!ShuffleLayer(p, p.CurLayer, 4, new Random())) ReportLayer("The current layer is too small to shuffle.");
        }

        /// <summary>
        /// Cuts the layer into n x n tiles and puts them back in a random order.
        /// </summary>
        internal static bool ShuffleLayer(PhotoPanel p, Layer l, int n, Random rnd)
        {
            // Tile size uses integer division, so leftover right and bottom strips stay where they
            // were, since px starts as a copy of src; e.g. width 103 with n=4 gives tw=25 and 3
            // untouched columns.
            int tw = l.bmp.Width / n, th = l.bmp.Height / n;
            if (tw == 0 || th == 0) return false;
            int[] order = new int[n * n];
            for (int i = 0; i < order.Length; i++) order[i] = i;
            // Fisher–Yates shuffle of the tile indices.
            for (int i = order.Length - 1; i > 0; i--)
            {
                int j = rnd.Next(i + 1), t = order[i];
                order[i] = order[j];
                order[j] = t;
            }
            int w = l.bmp.Width;
            int[] src = ImageUtil.ReadPixels32(l.bmp), px = (int[])src.Clone();
            for (int i = 0; i < order.Length; i++)
                for (int y = 0; y < th; y++)
                    Array.Copy(src, (order[i] / n * th + y) * w + order[i] % n * tw, px, (i / n * th + y) * w + i % n * tw, tw);
            // Undo is saved after the shuffle is computed and before the bitmap is overwritten.
            p.SaveUndo();
            ImageUtil.WritePixels32(l.bmp, px);
            p.Changed();
            return true;
        }

        private void LayerManagerMI_Click(object sender, System.EventArgs e)
        {
            ShowLayerManager(!LayerManagerMI.Checked);
        }

        private void hideLayers_Click(object sender, System.EventArgs e)
        {
            ShowLayerManager(false);
        }

        private void ShowLayerManager(bool show)
        {
            // Dock visibility and the menu check mark are always set together.
            LayerDockSite.Visible = show;
            LayerManagerMI.Checked = show;
        }

        private void layerControl1_Load(object sender, System.EventArgs e)
        {
            LayersChanged(curPanel);
        }

        private void refreshLayer_Click(object sender, System.EventArgs e)
        {
            LayersChanged(curPanel);
        }

        private void collapseLayersBt_Click(object sender, System.EventArgs e)
        {
            // Toggles only the layer control, not its dock site.
            layerControl1.Visible = !layerControl1.Visible;
        }

        // the floating layer tab shows a copy of a layer or of the merged layers
        private void showActiveLayerMenu_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p != null) ShowFloatingLayer(p.CurLayer.GetTransformedImg().bmp);
        }

        private void showMergedLayer_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            // Shows a copy of the composite, so later changes do not reach the floating tab.
            if (p != null) ShowFloatingLayer(new Bitmap(p.Composite));
        }

        private void ShowFloatingLayer(Bitmap img)
        {
            Image old = floatingLayerManager.Image;
            floatingLayerManager.Image = img;
            // The previous image is disposed after it is replaced.
            if (old != null) old.Dispose();
            MainoperationTab.SelectedTab = flaotingLayerTabItem;
            flatDockWinManager.Visible = true;
        }

        /// <summary>
        /// A floating window owned by the main form that shows the active canvas and follows its changes.
        /// </summary>
        private void showActiveAsFloatingMenu_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            Form f = new Form();
            PictureBox pb = new PictureBox();
            pb.Dock = DockStyle.Fill;
            pb.SizeMode = PictureBoxSizeMode.Zoom;
            f.Controls.Add(pb);
            f.Text = p.Text;
            // Tag holds the canvas so UpdateFloatingCanvases can find the windows showing it.
            f.Tag = p;
            f.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            f.ShowInTaskbar = false;
            Size s = p.getBgImageSize();
            // Scales so the longer side is at most 400 px and never enlarges, e.g. 1600x800 gives
            // r=0.25 and 400x200; the client area is at least 60x40.
            float r = Math.Min(1f, 400f / Math.Max(s.Width, s.Height));
            f.ClientSize = new Size(Math.Max(60, (int)(s.Width * r)), Math.Max(40, (int)(s.Height * r)));
            // Removing the window on close stops further updates to it.
            f.FormClosed += delegate { floatingCanvases.Remove(f); };
            floatingCanvases.Add(f);
            f.Show(this);
            // Fills the new window right away instead of waiting for the next change.
            UpdateFloatingCanvases(p);
        }

        private ArrayList floatingCanvases = new ArrayList();

        private void UpdateFloatingCanvases(PhotoPanel p)
        {
            // Iterates a copy because Close raises FormClosed, which removes the form from
            // floatingCanvases during the loop.
            foreach (Form f in new ArrayList(floatingCanvases))
            {
                PhotoPanel shown = (PhotoPanel)f.Tag;
                // A window whose canvas has been disposed closes on the next update.
                if (shown.IsDisposed) f.Close();
                if (shown != p || shown.IsDisposed) continue;
                PictureBox pb = (PictureBox)f.Controls[0];
                Image old = pb.Image;
                // Only windows showing the changed canvas get a fresh composite copy.
                pb.Image = new Bitmap(p.Composite);
                if (old != null) old.Dispose();
            }
        }

        private void arrangeActive_Click(object sender, System.EventArgs e)
        {
            // Minimised children are restored first so the cascade includes them.
            foreach (Form f in MdiChildren)
                if (f.WindowState == FormWindowState.Minimized) f.WindowState = FormWindowState.Normal;
            LayoutMdi(MdiLayout.Cascade);
        }

        private void arrangeLayerTabMenu_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            if (p.Layers.Count < 2) ReportLayer("There is no layer above the background to arrange.");
            else ArrangeLayers(p);
        }

        /// <summary>
        /// Tiles the layers above the background over the canvas, left to right in rows.
        /// </summary>
        internal static void ArrangeLayers(PhotoPanel p)
        {
            int width = p.getBgImageSize().Width, x = 0, y = 0, rowH = 0;
            p.SaveUndo();
            // Index 0 is the background and is not moved.
            for (int i = 1; i < p.Layers.Count; i++)
            {
                Layer l = p.GetLayer(i);
                // Wraps only when x>0, so a layer wider than the canvas still starts a row. For
                // example, at width 500, layers 300, 300 and 100 wide go to (0,0), (0,h1) and
                // (300,h1).
                if (x > 0 && x + l.bmp.Width > width)
                {
                    x = 0;
                    y += rowH;
                    rowH = 0;
                }
                l.loc = new Point(x, y);
                x += l.bmp.Width;
                rowH = Math.Max(rowH, l.bmp.Height);
            }
            p.Changed();
        }

        // The layer toolbar
        private void layerEditTB_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            ToolBarButton b = e.Button;
            // The copy, cut and paste buttons go straight to the edit handlers; the rest need a
            // panel.
            if (b == copyLayerTbBt) copyEdit_Click(sender, e);
            else if (b == cutLayerTbBt) cutEdit_Click(sender, e);
            else if (b == pasteLayerTbBt) pasteEdit_Click(sender, e);
            else if (b == pasteToNewTbBt) pasteNewEdit_Click(sender, e);
            else
            {
                PhotoPanel p = RequirePanel();
                if (p == null) return;
                // The current index is read once before any command changes it.
                int i = p.curLayerIndex;
                if (b == addNewLayerTbBt) AddBlankLayer(p);
                else if (b == DuplicateLayerTbBt) DuplicateLayer(p);
                else if (b == removeCurLayerTbBt && p.Layers.Count < 2) ReportLayer("The only layer of an image can't be removed.");
                else if (b == removeCurLayerTbBt) RemoveLayer(p, i);
                else if (b == blendLayerTbBt && i < 1) ReportLayer("There is no layer below the current one.");
                else if (b == blendLayerTbBt) BlendLayerDown(p, i);
                else if (b == opLayerTbBt)
                {
                    // Opacity is stored as 0..255 and shown as a percentage, e.g. 128 shows as 50
                    // and 50 is stored as round(127.5)=128.
                    int[] v = InputBox.Ask(this, "Layer transparency", new string[] { "opacity (%)" }, new int[] { (int)Math.Round(p.CurLayer.layerProp.Opacity / 2.55) }, 0, 100);
                    if (v != null) SetLayerOpacity(p, p.CurLayer, (int)Math.Round(v[0] * 2.55));
                }
                else if (b == clearLayerTbBt) ClearLayer(p, p.CurLayer);
            }
        }

        internal static Layer DuplicateLayer(PhotoPanel p)
        {
            // The copy keeps the source's location, properties and animation delay.
            Layer cur = p.CurLayer, d = new Layer(PhotoPanel.To32(cur.bmp), cur.loc);
            d.layerProp = LayerControl.CopyProp(cur.layerProp);
            d.animationDelay = cur.animationDelay;
            p.SaveUndo();
            return p.AddLayer(d);
        }

        internal static void RemoveLayer(PhotoPanel p, int i)
        {
            p.SaveUndo();
            p.Layers.RemoveAt(i);
            // Selects the layer below the removed one, or 0 when the bottom layer was removed.
            p.curLayerIndex = Math.Max(0, i - 1);
            p.Changed();
        }

        /// <summary>
        /// Draws layer i, as it shows, onto layer i-1 with its blend mode, and removes it.
        /// </summary>
        internal static void BlendLayerDown(PhotoPanel p, int i)
        {
            // The top layer's image is drawn at the offset between the two locations, e.g. top at
            // (30,40) and below at (10,10) gives (20,30); the temporary image is disposed
            // afterwards.
            Layer top = p.GetLayer(i), below = p.GetLayer(i - 1);
            p.SaveUndo();
            using (Bitmap img = top.GetTransformedImg().bmp)
                PhotoPanel.BlendOnto(below.bmp, img, new Point(top.loc.X - below.loc.X, top.loc.Y - below.loc.Y), top.Blend);
            p.Layers.RemoveAt(i);
            // The merged layer becomes the current one.
            p.curLayerIndex = i - 1;
            p.Changed();
        }

        internal static void SetLayerOpacity(PhotoPanel p, Layer l, int opacity)
        {
            p.SaveUndo();
            l.layerProp.Opacity = opacity;
            p.Changed();
        }

        internal static void ClearLayer(PhotoPanel p, Layer l)
        {
            p.SaveUndo();
            // Clears to transparent, keeping the layer's size and location.
            using (Graphics g = Graphics.FromImage(l.bmp)) g.Clear(Color.Transparent);
            p.Changed();
        }
    }
}

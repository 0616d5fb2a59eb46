/*
 * Runs the Edit menu commands on the current canvas, moving pixels between its layers and
 * LanviroSetup.photoClipBoard, an in-process clipboard that is mirrored to the system clipboard
 * when the thread allows. CutOut does the pixel extraction for crop and copy, taking a bitmap
 * placed at a canvas offset and a selection path in canvas coordinates. SaveUndo is called before
 * any layer change.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Threading;
using System.Windows.Forms;

namespace Lanviro
{
    public partial class LanviroMain
    {
        private void undoMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p != null) p.Undo();
        }

        private void redoMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p != null) p.Redo();
        }

        private void cropEdit_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            // Crops from the composite at the origin, so all visible layers are taken; no
            // selection, or one off the canvas, gets the message.
            Bitmap b = p.Selection == null ? null : CutOut(p.Composite, Point.Empty, p.Selection);
            if (b == null) MessageBox.Show(LanviroSetup.Translate("Please select a region of the image first."), LanviroSetup.SoftwareTitle);
            else using (b) NewPanel(b, null);
        }

        private void copyEdit_Click(object sender, System.EventArgs e)
        {
            CopySelection(false);
        }

        private void cutEdit_Click(object sender, System.EventArgs e)
        {
            CopySelection(true);
        }

        private void pasteEdit_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null || ClipImage() == null) return;
            // Saved before AddLayer so one undo removes the pasted layer.
            p.SaveUndo();
            p.AddLayer(new Layer(PhotoPanel.To32(LanviroSetup.photoClipBoard), Point.Empty));
        }

        private void pasteNewEdit_Click(object sender, System.EventArgs e)
        {
            if (ClipImage() != null) NewPanel(LanviroSetup.photoClipBoard, null);
        }

        private Bitmap ClipImage()
        {
            if (LanviroSetup.photoClipBoard == null) MessageBox.Show(LanviroSetup.Translate("The clipboard is empty."), LanviroSetup.SoftwareTitle);
            return LanviroSetup.photoClipBoard;
        }

        /// <summary>
        /// Puts the selected part of the current layer (all of it when nothing is selected) on the clipboard;
        /// cut also clears it from the layer, undoably.
        /// </summary>
        private void CopySelection(bool cut)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            Layer l = p.CurLayer;
            // A null selection copies the whole layer.
            Bitmap b = CutOut(l.bmp, l.loc, p.Selection);
            if (b == null)
            {
                MessageBox.Show(LanviroSetup.Translate("The selection is outside the current layer."), LanviroSetup.SoftwareTitle);
                return;
            }
            if (cut)
            {
                p.SaveUndo();
                using (Graphics g = Graphics.FromImage(l.bmp))
                {
                    // Maps canvas coordinates onto the layer bitmap, e.g. a layer at (20, 10) puts
                    // canvas point (25, 15) on pixel (5, 5), so the clip and Clear hit only the
                    // selected pixels.
                    g.TranslateTransform(-l.loc.X, -l.loc.Y);
                    if (p.Selection != null) g.SetClip(p.Selection);
                    g.Clear(Color.Transparent);
                }
                p.Changed();
            }
            LanviroSetup.photoClipBoard = b;
            // Clipboard.SetImage needs an STA thread; on any other thread only the in-process copy
            // is kept.
            if (Thread.CurrentThread.GetApartmentState() == ApartmentState.STA) Clipboard.SetImage(b);
        }

        /// <summary>
        /// The part of img, placed at loc on the canvas, inside the path (all of it when path is null), cropped to
        /// the path's bounds, transparent outside it; null when they do not meet.
        /// </summary>
        internal static Bitmap CutOut(Bitmap img, Point loc, GraphicsPath path)
        {
            Rectangle r = new Rectangle(loc, img.Size);
            if (path != null)
            {
                RectangleF f = path.GetBounds();
                // Bounds are rounded outward to include partly covered pixels: bounds from (10.5,
                // 3.2) to (20.1, 8) become 10,3 to 21,8, and against a 15×15 layer at the origin
                // the result is 5×5 at (10, 3).
                r.Intersect(Rectangle.FromLTRB((int)Math.Floor(f.Left), (int)Math.Floor(f.Top), (int)Math.Ceiling(f.Right), (int)Math.Ceiling(f.Bottom)));
            }
            if (r.Width <= 0 || r.Height <= 0) return null;
            Bitmap b = new Bitmap(r.Width, r.Height, PixelFormat.Format32bppArgb);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.TranslateTransform(-r.X, -r.Y);
                if (path != null) g.SetClip(path);
                // SourceCopy keeps the source alpha instead of blending onto the new bitmap, whose
                // pixels outside the clip stay transparent.
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(img, new Rectangle(loc, img.Size));
            }
            return b;
        }
    }
}

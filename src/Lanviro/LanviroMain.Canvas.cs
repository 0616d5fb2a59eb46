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
            curPanel = panel;
            OnCanvasChanged(panel);
        }

        internal void PanelClosed(PhotoPanel panel)
        {
            if (curPanel == panel)
            {
                curPanel = null;
                foreach (Form f in MdiChildren)
                    if (f is PhotoPanel && f != panel && !f.IsDisposed) curPanel = (PhotoPanel)f;
            }
            OnCanvasChanged(curPanel);
        }

        /// <summary>
        /// Opens an image window on the image; its first layer is the background.
        /// </summary>
        public PhotoPanel NewPanel(Bitmap background, string file)
        {
            PhotoPanel panel = new PhotoPanel(this, background, file);
            panel.Show();
            curPanel = panel;
            OnCanvasChanged(panel);
            return panel;
        }

        /// <summary>
        /// The current canvas, or null after telling the user that no image is open.
        /// </summary>
        internal PhotoPanel RequirePanel()
        {
            if (curPanel == null) MessageBox.Show(LanviroSetup.Translate("Please open or create an image first."), LanviroSetup.SoftwareTitle);
            return curPanel;
        }

        /// <summary>
        /// Shown in the status bar as the mouse moves over a canvas.
        /// </summary>
        internal void ShowCanvasStatus(PhotoPanel panel, Point pt)
        {
            Size size = panel.getBgImageSize();
            zoomRatioBar.Text = (int)Math.Round(panel.ZoomRatio * 100) + "%";
            cursorPositionBar.Text = pt.X + ", " + pt.Y;
            ActualSizeBar.Text = size.Width + " x " + size.Height;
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

        // Each part of the form joins the start and the canvas changes through these.
        partial void LayersChanged(PhotoPanel panel);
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

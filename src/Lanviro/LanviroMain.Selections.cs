/*
 * Handles selections: a canvas tool turns mouse input into an outline, which is merged with the
 * panel's current selection by the chosen mode and stored through SetSelection, which also updates
 * the size bar. Merged results are drawn onto a pixel mask the size of the background image and
 * traced back into polygons, so they are pixel-aligned and clipped to the canvas. Menu and toolbar
 * handlers invert, clear, fill, centre and rotate the selection and move paths between a session
 * cache list and a customized list. LanviroSetup holds the shared mode, fuzzy tolerance, mask
 * colour and customized paths, and its css list must stay index-aligned with
 * regionListControlCust.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Lanviro.Selection;

namespace Lanviro
{
    public partial class LanviroMain
    {
        /// <summary>
        /// A selection tool: drags a rectangle, square, oval, circle or round rectangle, clicks polygon vertices
        /// (double click ends), drags a freehand outline, or (Shape.pix) picks the area of similar colour.
        /// </summary>
        internal class SelectionTool : ICanvasTool
        {
            /// <summary>
            /// Owner window, used for ApplySelection and the selection size bar.
            /// </summary>
            private LanviroMain main;
            /// <summary>
            /// Set when the tool is created; the toolbar makes a new tool for each shape.
            /// </summary>
            internal Shape shape;
            /// <summary>
            /// Box shapes use only pts[0], the drag anchor; freehand records every move point;
            /// polygon records clicked vertices until a double click.
            /// </summary>
            private List<Point> pts = new List<Point>();
            /// <summary>
            /// Last mouse point: the opposite corner for box shapes and the moving vertex in a
            /// polygon preview.
            /// </summary>
            private Point cur;
            /// <summary>
            /// True only between a left press and release for box and freehand shapes; polygon and
            /// pix never set it.
            /// </summary>
            private bool dragging;

            public SelectionTool(LanviroMain main, Shape shape)
            {
                this.main = main;
                this.shape = shape;
            }

            public void MouseDown(PhotoPanel panel, Point pt, MouseButtons button)
            {
                if (button != MouseButtons.Left) return;
                cur = pt;
                // Pix selects on the press itself; a click outside the image gives a null path,
                // which Combine handles by mode.
                if (shape == Shape.pix) main.ApplySelection(panel, FuzzyPath(panel.Composite, pt));
                else if (shape == Shape.polygon) pts.Add(pt);
                else
                {
                    // A new drag discards any points left from an earlier one.
                    pts.Clear();
                    pts.Add(pt);
                    dragging = true;
                }
                panel.canvas.Invalidate();
            }

            public void MouseMove(PhotoPanel panel, Point pt, MouseButtons button)
            {
                cur = pt;
                // Moves with no drag and no open polygon only update cur.
                if (!dragging && !(shape == Shape.polygon && pts.Count > 0)) return;
                // Repeated points are allowed here because Outline drops consecutive duplicates.
                if (shape == Shape.freehand) pts.Add(pt);
                using (GraphicsPath p = Outline(true))
                {
                    // Live bounding size of the outline in the status bar, shown as Size.ToString
                    // gives it, e.g. {Width=40, Height=25}.
                    if (p != null) main.selectionSizeBar.Text = Rectangle.Round(p.GetBounds()).Size.ToString();
                }
                panel.canvas.Invalidate();
            }

            public void MouseUp(PhotoPanel panel, Point pt, MouseButtons button)
            {
                // Polygon and pix never set dragging, so their releases are ignored.
                if (!dragging) return;
                cur = pt;
                dragging = false;
                // The outline is built from pts, so it must be taken before the clear.
                GraphicsPath p = Outline(false);
                pts.Clear();
                // p is null for a box under one pixel wide or high, or a freehand trace with fewer
                // than three distinct points.
                main.ApplySelection(panel, p);
            }

            public void DoubleClick(PhotoPanel panel, Point pt)
            {
                if (shape != Shape.polygon) return;
                // Without preview the cursor is not added, so the polygon closes on exactly the
                // clicked vertices.
                GraphicsPath p = Outline(false);
                pts.Clear();
                main.ApplySelection(panel, p);
            }

            public void Paint(PhotoPanel panel, Graphics g)
            {
                // A null outline means nothing is in progress; the early return still disposes the
                // path and brush.
                using (GraphicsPath p = Outline(true))
                using (Brush b = new SolidBrush(LanviroSetup.SelectionPen2.Color))
                {
                    if (p == null) return;
                    // Fill in SelectionPen2's colour, then draw the edge with SelectionPen.
                    g.FillPath(b, p);
                    g.DrawPath(LanviroSetup.SelectionPen, p);
                }
            }

            /// <summary>
            /// The outline made so far, or null; preview adds the mouse point as the polygon's moving vertex.
            /// </summary>
            internal GraphicsPath Outline(bool preview)
            {
                // When previewing, box and freehand shapes show only while dragging, so nothing is
                // drawn after release; a polygon previews whenever it has points.
                if (pts.Count == 0 || (preview && !dragging && shape != Shape.polygon)) return null;
                GraphicsPath p;
                if (shape == Shape.polygon || shape == Shape.freehand)
                {
                    List<Point> v = new List<Point>();
                    // Dropping consecutive duplicates keeps repeated clicks or still mouse moves
                    // from counting toward the three vertices needed.
                    foreach (Point q in pts) if (v.Count == 0 || v[v.Count - 1] != q) v.Add(q);
                    // Example: two clicked vertices plus the cursor preview as a triangle; with
                    // one vertex the preview stays null.
                    if (preview && shape == Shape.polygon && v[v.Count - 1] != cur) v.Add(cur);
                    if (v.Count < 3) return null;
                    p = new GraphicsPath();
                    p.AddPolygon(v.ToArray());
                    return p;
                }
                // Box spanned by the anchor and the current point, as LanviroShapeTool.ShapeBox
                // derives it for this shape.
                Rectangle r = LanviroShapeTool.ShapeBox(shape, pts[0], cur);
                if (r.Width < 1 || r.Height < 1) return null;
                // Half the shorter side, passed as both corner sizes; a 30x10 box gives d = 5.
                int d = Math.Min(r.Width, r.Height) / 2;
                p = new GraphicsPath();
                // A round rectangle with d under 2 (shorter side under 4) is drawn as a plain
                // rectangle; a 20x3 box gives d = 1.
                LanviroShapeTool.AddBoxShape(p, shape == Shape.roundrect && d < 2 ? Shape.rectangle : shape, r, d, d);
                return p;
            }
        }

        /// <summary>
        /// Order must match the buttons of SelectionTB, since a button's index selects its shape
        /// here.
        /// </summary>
        private static readonly Shape[] SelectionShapes = { Shape.rectangle, Shape.square, Shape.oval, Shape.circle, Shape.roundrect, Shape.polygon, Shape.freehand, Shape.pix };

        private void SelectionTB_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            int i = SelectionTB.Buttons.IndexOf(e.Button);
            if (i < 0) return;
            // Only the pressed button stays shown as pushed.
            foreach (ToolBarButton b in SelectionTB.Buttons) b.Pushed = b == e.Button;
            // A fresh tool each time, so an unfinished polygon is dropped.
            CurrentTool = new SelectionTool(this, SelectionShapes[i]);
            ShowToolPanels(SelectionContrlPanel, null);
            FuzzyContrlPanel.Visible = SelectionShapes[i] == Shape.pix;
        }

        private void SelectModeBx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The text is stored as is; Combine treats any text other than Single, Union, Exclude
            // or Intersect as Xor once a selection exists.
            LanviroSetup.SelectMode = SelectionModeCB.Text;
        }

        private void ColorSensitiveBx_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            int v;
            // Non-numeric text leaves the previous values.
            if (!int.TryParse(FuzzySensitiveCB.Text, out v)) return;
            // One number sets both the shown sensitivity and the tolerance FuzzyPath uses.
            LanviroSetup.FuzzySensitive = v;
            LanviroSetup.FuzzyTolerance = v;
        }

        /// <summary>
        /// Joins path (null: an empty shape) to the panel's selection by LanviroSetup.SelectMode.
        /// </summary>
        internal void ApplySelection(PhotoPanel panel, GraphicsPath path)
        {
            SetSelection(panel, Combine(panel.Selection, path, LanviroSetup.SelectMode, panel.getBgImageSize()));
        }

        internal void SetSelection(PhotoPanel panel, GraphicsPath path)
        {
            // A null path clears the selection and empties the size bar.
            panel.Selection = path;
            panel.Changed();
            selectionSizeBar.Text = path == null ? "" : Rectangle.Round(path.GetBounds()).Size.ToString();
        }

        /// <summary>
        /// old combined with add by mode (Single, Union, Exclude, Intersect, Xor); a combined result is the outline of
        /// its pixels on the canvas. An empty add leaves old as it is, except in Single mode.
        /// </summary>
        internal static GraphicsPath Combine(GraphicsPath old, GraphicsPath add, string mode, Size size)
        {
            // With Single mode or no old selection, Single, Union and Xor give add itself (null
            // clears in Single); Exclude or Intersect with nothing selected give null.
            if (mode == "Single" || old == null) return mode == "Single" || mode == "Union" || mode == "Xor" ? add : null;
            // Example: a pix click outside the image in Union mode keeps the selection unchanged.
            if (add == null) return old;
            // The region is built from old and a new path is returned, so old and add themselves
            // are left unchanged.
            using (Region r = new Region(old))
            {
                if (mode == "Union") r.Union(add);
                else if (mode == "Exclude") r.Exclude(add);
                else if (mode == "Intersect") r.Intersect(add);
                else r.Xor(add);
                // Rasterizing clips the result to the canvas, so parts off the canvas are lost.
                return RegionPath(r, size);
            }
        }

        internal static GraphicsPath RegionPath(Region r, Size size)
        {
            int w = size.Width, h = size.Height;
            // One flag per pixel, row by row.
            bool[] mask = new bool[w * h];
            using (Matrix m = new Matrix())
            {
                // Scans with an identity matrix give the region as rectangles in canvas
                // coordinates.
                foreach (RectangleF s in r.GetRegionScans(m))
                {
                    // Rounded and clipped to the canvas; scans wholly outside add nothing.
                    Rectangle q = Rectangle.Intersect(Rectangle.Round(s), new Rectangle(0, 0, w, h));
                    for (int y = q.Top; y < q.Bottom; y++)
                        for (int x = q.Left; x < q.Right; x++) mask[y * w + x] = true;
                }
            }
            return MaskPath(mask, w, h);
        }

        /// <summary>
        /// The outline of the set pixels of a w x h mask as closed polygons (holes included), or null when none is set.
        /// </summary>
        internal static GraphicsPath MaskPath(bool[] mask, int w, int h)
        {
            // directed edges clockwise around each set pixel where it borders an unset one, keyed by start corner
            Dictionary<int, List<int>> next = new Dictionary<int, List<int>>();
            // Pixel corners form a (w+1) x (h+1) grid numbered y*W + x; with w = 4, W = 5 and
            // corner 7 is (2, 1).
            int W = w + 1;
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++)
                {
                    if (!mask[y * w + x]) continue;
                    int tl = y * W + x;
                    // Edges run clockwise on screen: top left to right, right down, bottom right
                    // to left, left up, each only where the neighbour is unset or off the image,
                    // so shared interior edges never appear.
                    if (y == 0 || !mask[(y - 1) * w + x]) AddEdge(next, tl, tl + 1);
                    if (x == w - 1 || !mask[y * w + x + 1]) AddEdge(next, tl + 1, tl + 1 + W);
                    if (y == h - 1 || !mask[(y + 1) * w + x]) AddEdge(next, tl + 1 + W, tl + W);
                    if (x == 0 || !mask[y * w + x - 1]) AddEdge(next, tl + W, tl);
                }
            // No set pixel: callers take null as no selection.
            if (next.Count == 0) return null;
            GraphicsPath path = new GraphicsPath();
            List<Point> loop = new List<Point>();
            while (next.Count > 0)
            {
                int start = 0, v, lastStep = 0;
                // Any remaining edge start can begin a loop.
                foreach (int k in next.Keys) { start = k; break; }
                v = start;
                loop.Clear();
                do
                {
                    // Every corner has as many outgoing as incoming edges, so consuming edges one
                    // by one always leads back to the start; corners where regions touch
                    // diagonally hold two.
                    List<int> outs = next[v];
                    int to = outs[outs.Count - 1];
                    outs.RemoveAt(outs.Count - 1);
                    // Keys are removed once their edges are used up, which ends the outer loop.
                    if (outs.Count == 0) next.Remove(v);
                    // Only corners where direction changes are kept: a 3x1 row at the top (W = 4)
                    // starting at 0 yields (0,0), (3,0), (3,1), (0,1) instead of eight corners.
                    if (to - v != lastStep) loop.Add(new Point(v % W, v / W));
                    lastStep = to - v;
                    v = to;
                } while (v != start);
                // Hole borders come out as separate loops running the other way, and the path's
                // default alternate fill leaves them empty.
                path.AddPolygon(loop.ToArray());
            }
            return path;
        }

        private static void AddEdge(Dictionary<int, List<int>> next, int from, int to)
        {
            List<int> outs;
            if (!next.TryGetValue(from, out outs)) next[from] = outs = new List<int>();
            outs.Add(to);
        }

        /// <summary>
        /// The area joined to seed of colours within LanviroSetup.FuzzyTolerance of the seed's, at most
        /// LanviroSetup.FuzzyMaxSize pixels from it either way; null outside the image.
        /// </summary>
        internal static GraphicsPath FuzzyPath(Bitmap img, Point seed)
        {
            // Tolerance and maximum size are read on every call, so changes apply to the next
            // click.
            int w = img.Width, h = img.Height, tol = LanviroSetup.FuzzyTolerance, max = LanviroSetup.FuzzyMaxSize;
            if (seed.X < 0 || seed.Y < 0 || seed.X >= w || seed.Y >= h) return null;
            // The flood mask is traced by MaskPath, so the result is pixel-aligned like merged
            // selections.
            return MaskPath(ImageUtil.FloodMask(ImageUtil.ReadPixels32(img), w, h, seed, tol, max), w, h);
        }

        /// <summary>
        /// The current panel with a selection, or null after reporting what is missing.
        /// </summary>
        private PhotoPanel RequireSelection()
        {
            PhotoPanel panel = RequirePanel();
            // A null from RequirePanel is passed through; only a missing selection is reported
            // here.
            if (panel != null && panel.Selection == null)
            {
                MessageBox.Show(LanviroSetup.Translate("Please make a selection first."), LanviroSetup.SoftwareTitle);
                return null;
            }
            return panel;
        }

        private void SelectionInvertBt_Click(object sender, System.EventArgs e)
        {
            PhotoPanel panel = RequirePanel();
            if (panel == null) return;
            // The whole canvas minus the selection; with no selection everything becomes selected.
            using (Region r = new Region(new Rectangle(Point.Empty, panel.getBgImageSize())))
            {
                if (panel.Selection != null) r.Exclude(panel.Selection);
                // Inverting a selection that covered the whole canvas yields null, clearing it.
                SetSelection(panel, RegionPath(r, panel.getBgImageSize()));
            }
        }

        private void SelectionClearBt_Click(object sender, System.EventArgs e)
        {
            PhotoPanel panel = RequirePanel();
            if (panel != null) SetSelection(panel, null);
        }

        private void SelectAllEditMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel panel = RequirePanel();
            if (panel == null) return;
            GraphicsPath p = new GraphicsPath();
            // Stored as a plain rectangle, not rasterized.
            p.AddRectangle(new Rectangle(Point.Empty, panel.getBgImageSize()));
            SetSelection(panel, p);
        }

        private void SelectLayerAllMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel panel = RequirePanel();
            if (panel == null) return;
            GraphicsPath p = new GraphicsPath();
            // Layer bounds are not clipped to the canvas here.
            p.AddRectangle(panel.CurLayer.Bounds);
            SetSelection(panel, p);
        }

        private void FillRegionMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel panel = RequireSelection();
            if (panel == null) return;
            Layer layer = panel.CurLayer;
            // Undo is saved before drawing so the fill can be undone.
            panel.SaveUndo();
            // filled by the region's scans: FillPath under libgdiplus covers a pixel more on the right and bottom
            using (Graphics g = Graphics.FromImage(layer.bmp))
            using (Brush b = new SolidBrush(PaintColor))
            using (Region r = new Region(panel.Selection))
            using (Matrix m = new Matrix())
            {
                // The selection is in canvas coordinates, while the layer bitmap starts at
                // layer.loc.
                g.TranslateTransform(-layer.loc.X, -layer.loc.Y);
                foreach (RectangleF s in r.GetRegionScans(m)) g.FillRectangle(b, s);
            }
            panel.Changed();
        }

        private void FillShapeSelectedRegionMI_Click(object sender, System.EventArgs e)
        {
            FillRegionMI_Click(sender, e);
        }

        private void TransformSelection(bool rotate)
        {
            PhotoPanel panel = RequireSelection();
            if (panel == null) return;
            // Working on a clone leaves the panel's path untouched until SetSelection replaces it.
            GraphicsPath p = (GraphicsPath)panel.Selection.Clone();
            RectangleF b = p.GetBounds();
            PointF c = new PointF(b.X + b.Width / 2, b.Y + b.Height / 2);
            Size size = panel.getBgImageSize();
            using (Matrix m = new Matrix())
            {
                // Turns 90 degrees clockwise on screen about the bounds centre; the result is not
                // clipped to the canvas.
                if (rotate) m.RotateAt(90, c);
                else m.Translate((float)Math.Round(size.Width / 2f - c.X), (float)Math.Round(size.Height / 2f - c.Y));
                p.Transform(m);
            }
            SetSelection(panel, p);
        }

        private void centerMI_Click(object sender, System.EventArgs e)
        {
            TransformSelection(false);
        }

        private void RotateSelectionMI_Click(object sender, System.EventArgs e)
        {
            TransformSelection(true);
        }

        /// <summary>
        /// Adds the path to the customized list and its file.
        /// </summary>
        private void AddCustomizedSelection(GraphicsPath path)
        {
            // Created when no list was loaded.
            if (LanviroSetup.css == null) LanviroSetup.css = new CustomizedSelections();
            LanviroSetup.css.Add(path);
            regionListControlCust.Add(path);
            // The customized list and css get the same entry in the same order so their indexes
            // match.
            SaveCustomizedSelections();
        }

        private void SaveCustomizedSelections()
        {
            try
            {
                // Only IO and access errors are reported; anything else propagates.
                LanviroSetup.UpdateCustomizedSelectionsFile();
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, LanviroSetup.SoftwareTitle);
            }
            catch (UnauthorizedAccessException ex)
            {
                MessageBox.Show(ex.Message, LanviroSetup.SoftwareTitle);
            }
        }

        /// <summary>
        /// The selected entry of the list, or null after reporting that none is selected.
        /// </summary>
        private GraphicsPath RequireListed(RegionListControl list)
        {
            if (list.SelectedRegion == null) MessageBox.Show(LanviroSetup.Translate("Please select an entry of the selection list first."), LanviroSetup.SoftwareTitle);
            return list.SelectedRegion;
        }

        private void ApplyListedSelection(RegionListControl list)
        {
            PhotoPanel panel = RequirePanel();
            // Skipping RequireListed without a panel avoids a second message.
            GraphicsPath p = panel == null ? null : RequireListed(list);
            // Single mode can store the path itself as the selection, so the clone keeps the
            // listed entry separate.
            if (p != null) ApplySelection(panel, (GraphicsPath)p.Clone());
        }

        private void SaveCustomizedSelectionMI_Click(object sender, System.EventArgs e)
        {
            PhotoPanel panel = RequireSelection();
            // The panel's own path object is stored, not a copy.
            if (panel != null) AddCustomizedSelection(panel.Selection);
        }

        private void AddCustSelectionBt_Click(object sender, System.EventArgs e)
        {
            SaveCustomizedSelectionMI_Click(sender, e);
        }

        private void ApplyCustomizedSelectionMI_Click(object sender, System.EventArgs e)
        {
            ApplyListedSelection(regionListControlCust);
        }

        private void ApplyCustSelectionBt_Click(object sender, System.EventArgs e)
        {
            ApplyListedSelection(regionListControlCust);
        }

        private void RemoveCustSelectionBt_Click(object sender, System.EventArgs e)
        {
            if (RequireListed(regionListControlCust) == null) return;
            // Same index in both, since entries always enter css and the list together.
            LanviroSetup.css.RemoveAt(regionListControlCust.SelectedIndex);
            regionListControlCust.RemoveAt(regionListControlCust.SelectedIndex);
            SaveCustomizedSelections();
        }

        private void AddRegionBt_Click(object sender, System.EventArgs e)
        {
            PhotoPanel panel = RequireSelection();
            if (panel != null) regionListControlCache.Add(panel.Selection);
        }

        private void RemoveRegionBt_Click(object sender, System.EventArgs e)
        {
            if (RequireListed(regionListControlCache) != null) regionListControlCache.RemoveAt(regionListControlCache.SelectedIndex);
        }

        private void ApplyRegionBt_Click(object sender, System.EventArgs e)
        {
            ApplyListedSelection(regionListControlCache);
        }

        private void PushToCacheBt_Click(object sender, System.EventArgs e)
        {
            GraphicsPath p = RequireListed(regionListControlCust);
            if (p != null) regionListControlCache.Add(p);
        }

        private void PushToCustBt_Click(object sender, System.EventArgs e)
        {
            GraphicsPath p = RequireListed(regionListControlCache);
            // Also writes the customized selections file.
            if (p != null) AddCustomizedSelection(p);
        }

        /// <summary>
        /// Shows LanviroSetup.css in the customized list; the cache list keeps what this session put in it.
        /// </summary>
        private void FillRegionLists()
        {
            regionListControlCust.Clear();
            // With no css nothing is added, leaving the list empty.
            for (int i = 0; LanviroSetup.css != null && i < LanviroSetup.css.Count; i++) regionListControlCust.Add(LanviroSetup.css.GetPath(i));
            // The cache list is only repainted, never refilled.
            regionListControlCache.Invalidate();
        }

        private void regionListControlCust_Load(object sender, System.EventArgs e)
        {
            // Both load handlers refill; running twice just clears and refills.
            FillRegionLists();
        }

        private void regionListControlCache_Load(object sender, System.EventArgs e)
        {
            FillRegionLists();
        }

        partial void StartSelections()
        {
            try
            {
                // On failure css keeps its earlier value and the lists are still filled below.
                LanviroSetup.css = CustomizedSelections.Load(LanviroSetup.CustomizedSelectionsFile);
            }
            catch (Exception ex)
            {
                MessageBox.Show(LanviroSetup.Translate("The saved selections could not be read.") + " " + ex.Message, LanviroSetup.SoftwareTitle);
            }
            FillRegionLists();
            SelectionModeCB.Text = LanviroSetup.SelectMode;
            FuzzySensitiveCB.Text = LanviroSetup.FuzzySensitive.ToString();
        }

        private void selectionMaskColorMI_Click(object sender, System.EventArgs e)
        {
            using (ColorDialog dlg = new ColorDialog())
            {
                // An unset colour starts the dialog at SkyBlue.
                dlg.Color = LanviroSetup.SelectionMaskColor.IsEmpty ? Color.SkyBlue : LanviroSetup.SelectionMaskColor;
                if (dlg.ShowDialog(this) == DialogResult.OK) SetSelectionMaskColor(dlg.Color);
            }
        }

        /// <summary>
        /// Every canvas, open or opened later, fills its selection with c, at low opacity.
        /// </summary>
        internal void SetSelectionMaskColor(Color c)
        {
            // Stored globally so canvases opened later use it too.
            LanviroSetup.SelectionMaskColor = c;
            foreach (Form f in MdiChildren)
            {
                PhotoPanel panel = f as PhotoPanel;
                // Open canvases repaint at once; MDI children that are not PhotoPanel are skipped.
                if (panel != null) panel.canvas.Invalidate();
            }
        }
    }
}

/*
 * Implements the canvas painting tools on a shared base. PaintTool turns mouse events into Down,
 * Move and Up calls for its subclasses and owns the per-stroke state. A tool first calls Begin,
 * which takes one undo step and builds a selection mask, or BeginStroke, which does the same and
 * adds a stroke copy of the layer when changes are not applied instantly. It then paints through
 * LayerGraphics or EachPixel, and both target the copy when one exists. MouseUp swaps that copy
 * into the layer and reports the change for strokes, while one-shot tools such as shape commit,
 * fill and text report their own change.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Lanviro
{
	/// <summary>
	/// A tool that paints the current layer of a canvas: points are image coordinates, painting is clipped to
	/// the selection, each stroke is one undo step.
	/// </summary>
	internal abstract class PaintTool : ICanvasTool
	{
		protected LanviroMain main;
		protected Cursor cursor;
		/// <summary>
		/// True from an accepted left-button press until MouseUp; a subclass may clear it in Down
		/// to drop the rest of the gesture.
		/// </summary>
		protected bool down;
		/// <summary>
		/// The last point a subclass has handled; MouseDown seeds it with the press point and the
		/// drag tools advance it themselves.
		/// </summary>
		protected Point last;
		protected static Random rnd = new Random();
		/// <summary>
		/// One flag per layer pixel, indexed y * layer width + x, true where the selection covers
		/// that pixel; null when there was no selection at Begin.
		/// </summary>
		private bool[] mask;
		/// <summary>
		/// Where the drag started; while DrawXY is off its X replaces the pointer's X.
		/// </summary>
		private Point press;
		/// <summary>
		/// Set only by BeginStroke, so MouseUp swaps the copy and calls Changed only for strokes.
		/// </summary>
		private bool stroking;
		// the copy of the layer a stroke paints on in After mode, swapped in at mouse-up
		private Bitmap copy;

		protected PaintTool(LanviroMain main, Cursor cursor)
		{
			this.main = main;
			this.cursor = cursor;
		}

		public void MouseDown(PhotoPanel p, Point pt, MouseButtons button)
		{
			// Other buttons, and a panel without a current layer, are ignored without any message.
			if (button != MouseButtons.Left || p.CurLayer == null) return;
			if (p.CurLayer.layerProp.Lock)
			{
				MessageBox.Show(LanviroSetup.Translate("The current layer is locked."), LanviroSetup.SoftwareTitle);
				return;
			}
			// down is set before Down runs so that a subclass can clear it again to cancel the
			// gesture.
			down = true;
			last = press = pt;
			Down(p, pt);
		}

		public void MouseMove(PhotoPanel p, Point pt, MouseButtons button)
		{
			// Assigns only when the cursor differs, so the cursor is not reset on every move.
			if (p.canvas.Cursor != cursor) p.canvas.Cursor = cursor;
			// While DrawXY is off, every point of a held drag keeps the press X, so strokes run
			// only vertically.
			if (down && !main.DrawXY) pt.X = press.X;
			// drag needs both a held gesture and the left button; a move with down set but another
			// button is passed as a hover.
			Move(p, pt, down && button == MouseButtons.Left);
		}

		public void MouseUp(PhotoPanel p, Point pt, MouseButtons button)
		{
			// Presses rejected in MouseDown, or cancelled by a subclass clearing down, end here
			// with no Up call.
			if (!down) return;
			if (!main.DrawXY) pt.X = press.X;
			down = false;
			// Up runs before the swap below, so anything it paints through LayerGraphics lands on
			// the stroke copy.
			Up(p, pt);
			if (!stroking) return;
			stroking = false;
			// copy is null in ApplyInstant mode, where the stroke was painted straight onto the
			// layer.
			if (copy != null)
			{
				// The old bitmap is disposed because the copy, cloned at the start of the stroke,
				// now replaces it.
				p.CurLayer.bmp.Dispose();
				p.CurLayer.bmp = copy;
				copy = null;
			}
			p.Changed();
		}

		public virtual void DoubleClick(PhotoPanel p, Point pt) { }
		public virtual void Paint(PhotoPanel p, Graphics g) { }
		protected virtual void Down(PhotoPanel p, Point pt) { }
		protected virtual void Move(PhotoPanel p, Point pt, bool drag) { }
		protected virtual void Up(PhotoPanel p, Point pt) { }

		/// <summary>
		/// Starts a change of the current layer: an undo step and the selection mask in layer pixels.
		/// </summary>
		protected void Begin(PhotoPanel p)
		{
			// The undo snapshot is taken before the mask is built and before any pixel changes.
			p.SaveUndo();
			mask = null;
			if (p.Selection == null) return;
			Layer l = p.CurLayer;
			// The mask is rendered at layer size: an opaque fill of the layer bounds, clipped to
			// the selection and shifted by -loc so that image coordinates land on layer pixels.
			using (Bitmap m = new Bitmap(l.bmp.Width, l.bmp.Height, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(m))
				{
					g.TranslateTransform(-l.loc.X, -l.loc.Y);
					g.SetClip(p.Selection);
					g.FillRectangle(Brushes.Black, l.Bounds);
				}
				int[] px = ImageUtil.ReadPixels32(m);
				mask = new bool[px.Length];
				// Alpha above 127 counts as selected, so an anti-aliased edge pixel joins only
				// when more than half covered: alpha 128 is in, 127 is out.
				for (int i = 0; i < px.Length; i++) mask[i] = (px[i] >> 24 & 255) > 127;
			}
		}

		/// <summary>
		/// Begins a stroke of a live tool: in After mode it paints on a copy of the layer; mouse-up applies it.
		/// </summary>
		protected void BeginStroke(PhotoPanel p)
		{
			Begin(p);
			stroking = true;
			// The clone is taken after Begin's undo snapshot, so undo still restores the layer as
			// it was before the stroke.
			if (!main.ApplyInstant) copy = (Bitmap)p.CurLayer.bmp.Clone();
		}

		/// <summary>
		/// Shows the stroke so far on the canvas only; mouse-up tells the main form.
		/// </summary>
		protected void ShowStroke(PhotoPanel p)
		{
			// Passes the stroke copy, which is null in ApplyInstant mode.
			p.StrokeChanged(copy);
		}

		/// <summary>
		/// Graphics on the current layer (or its stroke copy) in image coordinates, clipped to the selection.
		/// </summary>
		protected Graphics LayerGraphics(PhotoPanel p)
		{
			Layer l = p.CurLayer;
			// Prefers the stroke copy, so live tools in After mode leave the layer untouched until
			// mouse-up; the caller disposes the returned Graphics.
			Graphics g = Graphics.FromImage(copy ?? l.bmp);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			// The shift by -loc lets callers draw in image coordinates; for a layer at (10, 5),
			// image point (12, 8) lands on layer pixel (2, 3).
			g.TranslateTransform(-l.loc.X, -l.loc.Y);
			if (p.Selection != null) g.SetClip(p.Selection);
			return g;
		}

		protected delegate int PixelFunc(int x, int y, int argb);

		/// <summary>
		/// Replaces each layer pixel in r (image coordinates) inside the selection by f(x, y, pixel).
		/// </summary>
		protected void EachPixel(PhotoPanel p, Rectangle r, PixelFunc f)
		{
			Layer l = p.CurLayer;
			Bitmap b = copy ?? l.bmp;
			// r arrives in image coordinates, is moved into layer pixels and is then cut to the
			// bitmap, so the indexing below stays in range.
			r.Offset(-l.loc.X, -l.loc.Y);
			r.Intersect(new Rectangle(Point.Empty, b.Size));
			if (r.Width <= 0 || r.Height <= 0) return;
			int w = b.Width;
			// The whole bitmap is read and written back even for a small r; f gets image
			// coordinates again because loc is added back.
			int[] px = ImageUtil.ReadPixels32(b);
			for (int y = r.Top; y < r.Bottom; y++)
				for (int x = r.Left; x < r.Right; x++)
					if (mask == null || mask[y * w + x]) px[y * w + x] = f(x + l.loc.X, y + l.loc.Y, px[y * w + x]);
			ImageUtil.WritePixels32(b, px);
		}

		/// <summary>
		/// a and b mixed channel by channel, alpha too: t 0 gives a, 255 gives b.
		/// </summary>
		protected static int Lerp(int a, int b, int t)
		{
			int r = 0;
			for (int s = 0; s < 32; s += 8)
			{
				int ca = (a >> s) & 255, cb = (b >> s) & 255;
				// Each channel moves from a toward b by t/255: a channel of 100 moving toward 200
				// with t 128 gives 100 + 100 * 128 / 255 = 150. Shifting back into place also
				// rebuilds the alpha byte.
				r |= (ca + (cb - ca) * t / 255) << s;
			}
			return r;
		}

		/// <summary>
		/// The points from a to b spaced step apart, b included.
		/// </summary>
		protected static ArrayList Steps(Point a, Point b, int step)
		{
			ArrayList pts = new ArrayList();
			// n is the distance divided by step, rounded down and at least 1. From (0, 0) to (10,
			// 0) with step 4, the distance 10 gives n 2 and the points (5, 0) and (10, 0). A step
			// of 0 or less counts as 1, and a itself is never included.
			int n = Math.Max(1, (int)(Math.Sqrt((double)(b.X - a.X) * (b.X - a.X) + (double)(b.Y - a.Y) * (b.Y - a.Y)) / Math.Max(1, step)));
			for (int i = 1; i <= n; i++) pts.Add(new Point(a.X + (b.X - a.X) * i / n, a.Y + (b.Y - a.Y) * i / n));
			return pts;
		}

		protected static Pen PreviewPen(PhotoPanel p, Color c)
		{
			// The width is divided by the zoom ratio, so at ratio 4 the pen is 0.25 image units
			// wide.
			Pen pen = new Pen(c, 1 / p.ZoomRatio);
			pen.DashStyle = DashStyle.Dash;
			return pen;
		}
	}

	/// <summary>
	/// Draws or fills a shape: drag for rectangles, ovals, lines and free hand shapes; click the points of a
	/// polygon or curve and double click to finish.
	/// </summary>
	internal class ShapeTool : PaintTool
	{
		public Shape shape;
		public bool fill;
		/// <summary>
		/// Points placed so far, in image coordinates: the press point for drag shapes, every drag
		/// point for freehand, and every click for polygon and curve.
		/// </summary>
		private ArrayList pts = new ArrayList();
		/// <summary>
		/// The pointer's latest position, used as the second corner or as the trailing point of the
		/// preview.
		/// </summary>
		private Point cur;

		public ShapeTool(LanviroMain main, Shape shape, bool fill)
			: base(main, fill ? LanviroCursors.fillShapeCursor : LanviroCursors.drawShapeCursor)
		{
			this.shape = shape;
			this.fill = fill;
		}

		/// <summary>
		/// Polygon and curve collect points over several clicks and finish on a double click rather
		/// than on mouse-up.
		/// </summary>
		private bool Multi
		{
			get { return shape == Shape.polygon || shape == Shape.curve; }
		}

		protected override void Down(PhotoPanel p, Point pt)
		{
			// Drag shapes restart at each press; multi-point shapes keep the points they already
			// have.
			if (!Multi) pts.Clear();
			// A press on the same spot as the previous point adds nothing, so a double click
			// leaves no duplicate vertex.
			if (pts.Count == 0 || (Point)pts[pts.Count - 1] != pt) pts.Add(pt);
			cur = pt;
		}

		protected override void Move(PhotoPanel p, Point pt, bool drag)
		{
			cur = pt;
			if (drag && shape == Shape.freehand) pts.Add(pt);
			// Between the clicks of a polygon or curve, the preview follows the pointer even
			// without a held button.
			if (drag || (Multi && pts.Count > 0)) p.canvas.Invalidate();
		}

		protected override void Up(PhotoPanel p, Point pt)
		{
			cur = pt;
			// Polygon and curve ignore mouse-up and wait for a double click with at least two
			// points.
			if (!Multi) Commit(p);
		}

		public override void DoubleClick(PhotoPanel p, Point pt)
		{
			if (Multi && pts.Count >= 2) Commit(p);
		}

		public override void Paint(PhotoPanel p, Graphics g)
		{
			// Drag shapes preview only during the drag, while multi-point shapes keep their
			// preview between clicks.
			if (pts.Count == 0 || (!down && !Multi)) return;
			using (GraphicsPath path = MakePath(true))
			using (Pen pen = PreviewPen(p, main.ToolColor(false)))
			{
				if (path.PointCount > 0) g.DrawPath(pen, path);
			}
		}

		private GraphicsPath MakePath(bool preview)
		{
			GraphicsPath path = new GraphicsPath();
			Point a = (Point)pts[0], b = cur;
			// ShapeBox turns the first point and the pointer into the shape's box; only the box
			// shapes use it.
			Rectangle r = LanviroShapeTool.ShapeBox(shape, a, b);
			ArrayList list = new ArrayList(pts);
			// The preview adds the pointer as a trailing vertex; the committed shape does not.
			if (preview && Multi) list.Add(cur);
			Point[] ps = (Point[])list.ToArray(typeof(Point));
			switch (shape)
			{
				case Shape.rectangle:
				case Shape.square:
				case Shape.oval:
				case Shape.circle:
					if (r.Width > 0 && r.Height > 0) LanviroShapeTool.AddBoxShape(path, shape, r, 0, 0);
					break;
				case Shape.roundrect:
					if (r.Width <= 0 || r.Height <= 0) break;
					// The corner sizes grow with the box and are capped at its width and height.
					LanviroShapeTool.AddBoxShape(path, shape, r, Math.Min(r.Width, 2 * (r.Width / LanviroSetup.roundRectangleFactor + 2)), Math.Min(r.Height, 2 * (r.Height / LanviroSetup.roundRectangleFactor + 2)));
					break;
				case Shape.line:
					if (a != b) path.AddLine(a, b);
					break;
				case Shape.curve:
					if (ps.Length >= 2) path.AddCurve(ps);
					break;
				default:
					// Freehand, polygon and any other shape close into a polygon once three points
					// exist. While the button is held, the preview stays an open line, so the
					// trail shows as drawn.
					if (ps.Length >= 3 && !(preview && down)) path.AddPolygon(ps);
					else if (ps.Length >= 2) path.AddLines(ps);
					break;
			}
			return path;
		}

		private void Commit(PhotoPanel p)
		{
			using (GraphicsPath path = MakePath(false))
			{
				// The points are cleared before the empty check, so a shape too small to draw
				// still resets the tool.
				pts.Clear();
				if (path.PointCount == 0) return;
				// Begin runs only for a drawable path, so an empty shape creates no undo step.
				Begin(p);
				using (Graphics g = LayerGraphics(p))
				using (Brush br = main.ToolBrush(path.GetBounds(), fill))
				{
					// The brush is built from the path bounds, so a patterned or graded tool brush
					// spans the shape; outlines use a pen made from that brush.
					if (fill) g.FillPath(br, path);
					else using (Pen pen = main.ToolPen(br)) g.DrawPath(pen, path);
				}
			}
			p.Changed();
		}
	}

	/// <summary>
	/// Free hand strokes with the pen size: solid line, dots, a hollow stroke or a shaded 3D stroke.
	/// </summary>
	internal class PenTool : PaintTool
	{
		public ArtPen pen;
		/// <summary>
		/// Every point of the current drag; only the hollow and flower pens use it, to draw the
		/// whole stroke at mouse-up.
		/// </summary>
		private ArrayList pts = new ArrayList();

		public PenTool(LanviroMain main, ArtPen pen)
			: base(main, LanviroCursors.drawPenCursor)
		{
			this.pen = pen;
		}

		protected override void Down(PhotoPanel p, Point pt)
		{
			// The stroke paints on the stroke copy when instant apply is off.
			BeginStroke(p);
			pts.Clear();
			pts.Add(pt);
			// The press point is painted at once, so a click without movement still leaves a mark.
			Segment(p, pt, pt);
		}

		protected override void Move(PhotoPanel p, Point pt, bool drag)
		{
			// Repeated moves to the same point are skipped, so no zero-length segment is drawn.
			if (!drag || pt == last) return;
			pts.Add(pt);
			Segment(p, last, pt);
			last = pt;
		}

		private void Segment(PhotoPanel p, Point a, Point b)
		{
			// Hollow and flower strokes depend on the whole path, so during the drag they only
			// redraw the dashed preview and do their painting in Up.
			if (pen == ArtPen.hollowPen || pen == ArtPen.flowerPen)
			{
				p.canvas.Invalidate();
				return;
			}
			int w = Math.Max(1, LanviroSetup.PenSize);
			using (Graphics g = LayerGraphics(p))
			using (Brush br = new SolidBrush(main.ToolColor(false)))
			{
				// The dot pen stamps a circle of radius w at each new point. The solid pen joins
				// points with a round-capped line of width w, and its first point is a dot of
				// diameter w.
				if (pen == ArtPen.dotPen) g.FillEllipse(br, b.X - w, b.Y - w, 2 * w, 2 * w);
				else if (a == b) g.FillEllipse(br, b.X - w / 2f, b.Y - w / 2f, w, w);
				else using (Pen pn = new Pen(br, w))
				{
					pn.StartCap = pn.EndCap = LineCap.Round;
					g.DrawLine(pn, a, b);
				}
			}
			ShowStroke(p);
		}

		protected override void Up(PhotoPanel p, Point pt)
		{
			// The other pens have already painted in Segment.
			if (pen != ArtPen.hollowPen && pen != ArtPen.flowerPen) return;
			Point[] ps = (Point[])pts.ToArray(typeof(Point));
			// A click without movement gets a second point 1 pixel to the right, since DrawLines
			// needs at least two points.
			if (ps.Length == 1) ps = new Point[] { ps[0], new Point(ps[0].X + 1, ps[0].Y) };
			// Both pens are three times the pen size wide, so size 4 gives 12.
			int w = 3 * Math.Max(1, LanviroSetup.PenSize);
			Color c = main.ToolColor(false);
			Layer l = p.CurLayer;
			using (Graphics g = LayerGraphics(p))
			{
				if (pen == ArtPen.flowerPen)
				{
					// darker at the rim, lighter toward the middle
					for (int i = 0; i < w; i += Math.Max(1, w / 6))
					{
						// Each pass draws a narrower line, lighter toward the middle, as t climbs
						// from 60 at full width. With width 12 the step is 2, giving 6 passes.
						int t = 60 + 160 * i / w;
						using (Pen pn = RoundPen(Color.FromArgb(c.A, Mix(c.R, t), Mix(c.G, t), Mix(c.B, t)), w - i)) g.DrawLines(pn, ps);
					}
				}
				else
				{
					// The hollow stroke is built on a separate layer-sized bitmap, so cutting out
					// its middle cannot erase layer pixels.
					using (Bitmap stroke = new Bitmap(l.bmp.Width, l.bmp.Height, PixelFormat.Format32bppArgb))
					{
						using (Graphics sg = Graphics.FromImage(stroke))
						{
							sg.SmoothingMode = SmoothingMode.AntiAlias;
							sg.TranslateTransform(-l.loc.X, -l.loc.Y);
							using (Pen pn = RoundPen(c, w)) sg.DrawLines(pn, ps);
							// SourceCopy makes the transparent pen replace pixels instead of
							// blending over them. This cuts a channel one third as wide out of the
							// full stroke and leaves two outlines.
							sg.CompositingMode = CompositingMode.SourceCopy;
							using (Pen pn = RoundPen(Color.Transparent, w / 3)) sg.DrawLines(pn, ps);
						}
						// The outline is composited onto the layer at loc, which undoes the -loc
						// shift of the stroke bitmap.
						g.DrawImage(stroke, l.loc.X, l.loc.Y, stroke.Width, stroke.Height);
					}
				}
			}
		}

		// channel c shaded by t: 0 black, 128 itself, 255 white
		private static int Mix(int c, int t)
		{
			// Below 128 the channel darkens toward black, and above 128 it lightens toward white:
			// channel 200 gives 93 at t 60 and 239 at t 220.
			return t < 128 ? c * t / 128 : c + (255 - c) * (t - 128) / 128;
		}

		private static Pen RoundPen(Color c, int w)
		{
			Pen pn = new Pen(c, Math.Max(1, w));
			pn.StartCap = pn.EndCap = LineCap.Round;
			pn.LineJoin = LineJoin.Round;
			return pn;
		}

		public override void Paint(PhotoPanel p, Graphics g)
		{
			// The dashed preview is drawn only for the pens that paint at mouse-up.
			if (!down || pts.Count < 2 || (pen != ArtPen.hollowPen && pen != ArtPen.flowerPen)) return;
			using (Pen pn = PreviewPen(p, main.ToolColor(false))) g.DrawLines(pn, (Point[])pts.ToArray(typeof(Point)));
		}
	}

	internal enum DabKind { AirBrush, Eraser, Smudge, Makeup, ShapeBrush }

	/// <summary>
	/// Tools that work a brush-sized spot at each step of the drag: airbrush, eraser, smudge, make-up and shape brush.
	/// </summary>
	internal class DabTool : PaintTool
	{
		public DabKind kind;
		/// <summary>
		/// The colours the smudge has picked up, one per dab-rect pixel, stored row by row with the
		/// dab width.
		/// </summary>
		private int[] carry;
		/// <summary>
		/// Where the shape brush last stamped; it persists across moves, so slow drags still add up
		/// to the spacing.
		/// </summary>
		private Point stamped;

		public DabTool(LanviroMain main, DabKind kind)
			: base(main, kind == DabKind.AirBrush ? LanviroCursors.airBrushCursor : kind == DabKind.Eraser ? LanviroCursors.transpCursor
				: kind == DabKind.Smudge ? LanviroCursors.smudgeCursor : kind == DabKind.Makeup ? LanviroCursors.makeupCursor : LanviroCursors.shapeBrushCursor)
		{
			this.kind = kind;
		}

		private Size DabSize
		{
			// The eraser has its own size; every other kind uses the brush size.
			get { return kind == DabKind.Eraser ? new Size(main.eraserWidth, main.eraserHeight) : new Size(LanviroSetup.BrushWidth, LanviroSetup.BrushHeight); }
		}

		protected override void Down(PhotoPanel p, Point pt)
		{
			if (kind == DabKind.ShapeBrush && main.brushPanel == null) main.ShowBrushPanel();
			// A shape brush without a chosen image cancels the press.
			if (kind == DabKind.ShapeBrush && (main.brushPanel == null || main.brushPanel.shapeBrushPreviewBox.Image == null))
			{
				// Clearing down drops the rest of the gesture: MouseUp returns at once and no
				// stroke is started.
				down = false;
				MessageBox.Show(LanviroSetup.Translate("Please choose a brush image first."), LanviroSetup.SoftwareTitle);
				return;
			}
			BeginStroke(p);
			if (kind == DabKind.ShapeBrush) main.RefreshShapeBrush(-1);
			if (kind == DabKind.Smudge)
			{
				Size s = DabSize;
				// The smudge picks up the colours under the first dab; the delegate returns each
				// pixel unchanged.
				carry = new int[s.Width * s.Height];
				Rectangle r = DabRect(pt);
				EachPixel(p, r, delegate(int x, int y, int c) { carry[(y - r.Y) * s.Width + x - r.X] = c; return c; });
			}
			Dab(p, pt);
			// The shape brush measures its spacing from this first stamp.
			stamped = pt;
			ShowStroke(p);
		}

		protected override void Move(PhotoPanel p, Point pt, bool drag)
		{
			if (!drag || pt == last) return;
			// Shape brushes stamp at a fixed spacing, and the airbrush sprays once per move at the
			// pointer. The other kinds dab along the segment every quarter of the smaller brush
			// side, at least 1, so a 20 by 12 brush dabs every 3 pixels.
			if (kind == DabKind.ShapeBrush)
			{
				// The spacing is 1 + 2 times the speed setting, measured as |dx| + |dy| from the
				// last stamp; speed 3 gives stamps at least 7 apart.
				int gap = 1 + 2 * main.brushPanel.getSpeed();
				foreach (Point q in Steps(stamped, pt, gap))
					if (Math.Abs(q.X - stamped.X) + Math.Abs(q.Y - stamped.Y) >= gap) { Dab(p, q); stamped = q; }
			}
			else if (kind == DabKind.AirBrush) Dab(p, pt);
			else foreach (Point q in Steps(last, pt, Math.Max(1, Math.Min(DabSize.Width, DabSize.Height) / 4))) Dab(p, q);
			last = pt;
			ShowStroke(p);
		}

		private Rectangle DabRect(Point pt)
		{
			Size s = DabSize;
			// The rect is centred on pt; with an even size the extra pixel falls to the left and
			// above.
			return new Rectangle(pt.X - s.Width / 2, pt.Y - s.Height / 2, s.Width, s.Height);
		}

		// How far (x, y) lies from the middle of the spot r: 0 in the middle, 1 on its rim, above 1 outside.
		private float Distance(Rectangle r, int x, int y)
		{
			// Each axis is scaled by its half size, so the spot is an ellipse for any rect. In a
			// 10-pixel-wide rect, the column at r.X + 9 gives dx = (9.5 - 5) / 5 = 0.9.
			float dx = (x + 0.5f - r.X - r.Width / 2f) / (r.Width / 2f), dy = (y + 0.5f - r.Y - r.Height / 2f) / (r.Height / 2f);
			// A rectangle eraser uses the larger axis distance, so its whole rect counts as
			// inside.
			if (kind == DabKind.Eraser && LanviroSetup.BrushShape == Shape.rectangle) return Math.Max(Math.Abs(dx), Math.Abs(dy));
			return (float)Math.Sqrt(dx * dx + dy * dy);
		}

		private void Dab(PhotoPanel p, Point pt)
		{
			Rectangle r = DabRect(pt);
			int paint = main.ToolColor(false).ToArgb();
			switch (kind)
			{
				case DabKind.AirBrush:
					// sparser spray gives fewer dots; pressure sets how strongly each dot covers
					bool[] hit = new bool[r.Width * r.Height];
					// The number of drops is the dab area divided by the Distance setting: a 20 by
					// 20 dab at Distance 4 sprays 100 drops, and several may land on the same
					// pixel.
					for (int n = Math.Max(1, r.Width * r.Height / Math.Max(1, LanviroSetup.Distance)); n > 0; n--)
					{
						// Taking the square root of the random radius spreads drops evenly over
						// the ellipse instead of bunching them at the middle.
						double a = rnd.NextDouble() * 2 * Math.PI, d = Math.Sqrt(rnd.NextDouble());
						int x = (int)(r.Width / 2 + Math.Cos(a) * d * r.Width / 2), y = (int)(r.Height / 2 + Math.Sin(a) * d * r.Height / 2);
						if (x >= 0 && y >= 0 && x < r.Width && y < r.Height) hit[y * r.Width + x] = true;
					}
					// The drop alpha is Pressure * 25, capped at 255 and scaled by the paint
					// alpha; Pressure 4 with opaque paint gives 100.
					int dot = (Math.Min(255, LanviroSetup.Pressure * 25) * ((paint >> 24) & 255) / 255 << 24) | (paint & 0xFFFFFF);
					// Only hit pixels are blended, each once per dab however many drops landed on
					// it.
					EachPixel(p, r, delegate(int x, int y, int c) { return hit[(y - r.Y) * r.Width + x - r.X] ? PhotoPanel.BlendPixel(c, dot, BlendMode.NORMAL) : c; });
					break;
				case DabKind.Eraser:
					EachPixel(p, r, delegate(int x, int y, int c)
					{
						float d = Distance(r, x, y);
						if (d > 1) return c;
						// s is the share of alpha removed: pressure / 10, fading to 0 at the rim
						// for a soft eraser. Pressure 5, soft, at d 0.5 gives s 0.25 and takes
						// alpha 255 to 191, while colour channels are kept.
						float s = main.eraserPressure / 10f * (main.eraserSoft ? 1 - d : 1);
						return ((int)(((c >> 24) & 255) * (1 - s)) << 24) | (c & 0xFFFFFF);
					});
					break;
				case DabKind.Smudge:
					// k = Pressure * 255 / 10 sets how strongly the carried colour wins; Pressure
					// 4 gives 102.
					int w = r.Width, k = LanviroSetup.Pressure * 255 / 10;
					EachPixel(p, r, delegate(int x, int y, int c)
					{
						if (Distance(r, x, y) > 1) return c;
						int i = (y - r.Y) * w + x - r.X;
						// The mix is stored back into carry, so the picked-up colour is dragged
						// along and fades gradually into what it passes over.
						return carry[i] = Lerp(c, carry[i], k);
					});
					break;
				case DabKind.Makeup:
					// Make-up tints the colour toward the paint by Pressure * 255 / 20; Pressure 4
					// gives 51, about a fifth of the way.
					int t = LanviroSetup.Pressure * 255 / 20;
					EachPixel(p, r, delegate(int x, int y, int c)
					{
						// Fully transparent pixels are left alone, so make-up never colours empty
						// areas.
						if (Distance(r, x, y) > 1 || (c >> 24 & 255) == 0) return c;
						// Alpha comes from the original pixel; only the colour channels are mixed.
						return (c & unchecked((int)0xFF000000)) | (Lerp(c, paint, t) & 0xFFFFFF);
					});
					break;
				default:
					BrushPanel bp = main.brushPanel;
					Image img = bp.shapeBrushPreviewBox.Image;
					using (Graphics g = LayerGraphics(p))
					{
						// The transforms apply around pt in this order: an optional random
						// rotation, a scale between 0.5 and 1 when random size is on, and a
						// horizontal mirror on a coin toss. The image is then drawn centred on pt.
						g.TranslateTransform(pt.X, pt.Y);
						if (bp.randomRotateCheck.Checked) g.RotateTransform(rnd.Next(360));
						float s = bp.randomSizeCheck.Checked ? 0.5f + (float)rnd.NextDouble() / 2 : 1;
						g.ScaleTransform(bp.randomFlipCheck.Checked && rnd.Next(2) == 0 ? -s : s, s);
						g.DrawImage(img, -img.Width / 2f, -img.Height / 2f, img.Width, img.Height);
					}
					break;
			}
		}
	}

	internal enum ClickKind { BucketFill, ColorPicker, Text }

	/// <summary>
	/// Tools that act once at a click: bucket fill, colour picker and text.
	/// </summary>
	internal class ClickTool : PaintTool
	{
		public ClickKind kind;
		/// <summary>
		/// Static, so the text dialog offers the last entered text across all text tools.
		/// </summary>
		private static string lastText = "";

		public ClickTool(LanviroMain main, ClickKind kind)
			: base(main, kind == ClickKind.BucketFill ? LanviroCursors.bucketFillCursor : kind == ClickKind.ColorPicker ? LanviroCursors.colorPickerCursor : LanviroCursors.drawTextCursor)
		{
			this.kind = kind;
		}

		protected override void Down(PhotoPanel p, Point pt)
		{
			// Click tools act in Down alone; clearing down makes MouseUp return at once.
			down = false;
			Layer l = p.CurLayer;
			// The click in layer pixels; only points inside the layer bitmap are picked or filled.
			Point lp = new Point(pt.X - l.loc.X, pt.Y - l.loc.Y);
			bool inside = lp.X >= 0 && lp.Y >= 0 && lp.X < l.bmp.Width && lp.Y < l.bmp.Height;
			if (kind == ClickKind.ColorPicker)
			{
				// Reads the current layer's own pixel, not the composite image.
				if (inside) main.SetPaintColor(l.bmp.GetPixel(lp.X, lp.Y));
			}
			else if (kind == ClickKind.BucketFill)
			{
				// When a selection exists, the fill must also start inside it.
				if (inside && (p.Selection == null || p.Selection.IsVisible(pt))) Fill(p, lp);
			}
			else
			{
				string text;
				using (QuickDialog dlg = new QuickDialog(LanviroSetup.Translate("Text to draw"), lastText))
				{
					if (dlg.ShowDialog() != DialogResult.OK) return;
					// The entered text is remembered even when it is empty.
					text = lastText = dlg.getValue();
				}
				if (text.Length == 0) return;
				// Begin comes after the dialog, so a cancel or empty text leaves no undo step.
				Begin(p);
				using (Graphics g = LayerGraphics(p))
				using (Font f = main.TextFont())
				{
					g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
					SizeF size = g.MeasureString(text, f);
					// The text brush gets the measured text box, so its fill spans the drawn text.
					using (Brush br = main.TextBrush(new RectangleF(pt, size))) g.DrawString(text, f, br, pt);
				}
				p.Changed();
			}
		}

		private void Fill(PhotoPanel p, Point seed)
		{
			Begin(p);
			Layer l = p.CurLayer;
			int w = l.bmp.Width, h = l.bmp.Height, tol = LanviroSetup.FuzzyTolerance;
			// FloodMask returns one flag per layer pixel, marking the area reached from seed
			// within the fuzzy tolerance.
			bool[] flooded = ImageUtil.FloodMask(ImageUtil.ReadPixels32(l.bmp), w, h, seed, tol, int.MaxValue);
			// The loop finds the bounding box of the flooded pixels; rows only grow with i, so
			// bottom is set without Max.
			int left = w, top = h, right = 0, bottom = 0;
			for (int i = 0; i < flooded.Length; i++)
				if (flooded[i])
				{
					left = Math.Min(left, i % w); right = Math.Max(right, i % w + 1);
					top = Math.Min(top, i / w); bottom = i / w + 1;
				}
			Rectangle box = Rectangle.FromLTRB(left, top, right, bottom);
			// Moving the box into image coordinates sizes the tool brush to the filled area, just
			// as ShapeTool sizes it to a path.
			box.Offset(l.loc);
			// The brush is first painted over the whole layer area on a scratch bitmap, and then
			// only flooded pixels take its colour.
			using (Bitmap src = new Bitmap(w, h, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(src))
				using (Brush br = main.ToolBrush(box, true))
				{
					g.TranslateTransform(-l.loc.X, -l.loc.Y);
					g.FillRectangle(br, l.Bounds);
				}
				int[] sp = ImageUtil.ReadPixels32(src);
				// EachPixel still applies the selection mask, so a flood that spreads past the
				// selection changes only selected pixels.
				EachPixel(p, l.Bounds, delegate(int x, int y, int c)
				{
					int i = (y - l.loc.Y) * w + x - l.loc.X;
					// Index i turns image coordinates back into layer pixels; flooded pixels blend
					// the brush colour over their own.
					return flooded[i] ? PhotoPanel.BlendPixel(c, sp[i], BlendMode.NORMAL) : c;
				});
			}
			p.Changed();
		}
	}
}

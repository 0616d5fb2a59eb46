/*
 * Lets the mouse move and resize the current layer. MouseDown finds the border part under the
 * pointer with HitTest, or picks a new current layer by its opaque pixels. MouseMove sets the
 * cursor, or during a drag recomputes the rectangle with Drag. MouseUp commits it through Apply,
 * which saves an undo step first, and Paint draws the rectangle with eight handles.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Lanviro
{
	/// <summary>
	/// The layer move and resize mode: drag a layer to move it, drag its border handles to resize it; pressing on
	/// another layer's pixels makes that layer current.
	/// </summary>
	public class LayerMoveTool : ICanvasTool
	{
		/// <summary>
		/// Set from a MouseDown that hit something until MouseUp; dir, start and orig stay fixed
		/// for that drag while rect holds the preview.
		/// </summary>
		private bool dragging;
		private MyDirection dir;
		private Point start;
		private Rectangle orig, rect;

		private static int Box(PhotoPanel panel)
		{
			// Half a handle's side in image pixels, so handles keep their screen size at any zoom;
			// a handle of 8 at zoom 2 gives 2, never below 1.
			return Math.Max(1, (int)Math.Ceiling(LanviroSetup.BorderResizeBoxLen / 2f / panel.ZoomRatio));
		}

		/// <summary>
		/// The border part of r under pt (within box pixels: half a handle), STILL inside r, null outside.
		/// </summary>
		internal static MyDirection? HitTest(Rectangle r, Point pt, int box)
		{
			if (pt.X < r.Left - box || pt.X > r.Right + box || pt.Y < r.Top - box || pt.Y > r.Bottom + box) return null;
			bool w = Math.Abs(pt.X - r.Left) <= box, e = Math.Abs(pt.X - r.Right) <= box;
			bool n = Math.Abs(pt.Y - r.Top) <= box, s = Math.Abs(pt.Y - r.Bottom) <= box;
			// Top and bottom are tested first, so a point near a corner gives the corner: r from
			// (10,10) to (110,60), box 2, pt (11,59) gives SW.
			if (n) return w ? MyDirection.NW : e ? MyDirection.NE : MyDirection.N;
			if (s) return w ? MyDirection.SW : e ? MyDirection.SE : MyDirection.S;
			if (w) return MyDirection.W;
			if (e) return MyDirection.E;
			return r.Contains(pt) ? MyDirection.STILL : (MyDirection?)null;
		}

		/// <summary>
		/// r after its part d is dragged by (dx, dy); STILL moves it. It keeps at least one pixel.
		/// </summary>
		internal static Rectangle Drag(Rectangle r, MyDirection d, int dx, int dy)
		{
			if (d == MyDirection.STILL) return new Rectangle(r.X + dx, r.Y + dy, r.Width, r.Height);
			int l = r.Left, t = r.Top, rt = r.Right, b = r.Bottom;
			// Only the edges named by d move, each kept at least one pixel from its opposite:
			// dragging W with left 10, right 110 by +150 stops at 109.
			if (d == MyDirection.W || d == MyDirection.NW || d == MyDirection.SW) l = Math.Min(l + dx, rt - 1);
			if (d == MyDirection.E || d == MyDirection.NE || d == MyDirection.SE) rt = Math.Max(rt + dx, l + 1);
			if (d == MyDirection.N || d == MyDirection.NW || d == MyDirection.NE) t = Math.Min(t + dy, b - 1);
			if (d == MyDirection.S || d == MyDirection.SW || d == MyDirection.SE) b = Math.Max(b + dy, t + 1);
			return Rectangle.FromLTRB(l, t, rt, b);
		}

		/// <summary>
		/// Puts the layer into r, resampling it when the size changes.
		/// </summary>
		internal static void Apply(PhotoPanel panel, Layer layer, Rectangle r)
		{
			panel.SaveUndo();
			if (r.Size != layer.bmp.Size) layer.bmp = ImageUtil.ResizeBitmap(layer.bmp, r.Width, r.Height, false);
			layer.loc = r.Location;
			panel.Changed();
		}

		public void MouseDown(PhotoPanel panel, Point pt, MouseButtons button)
		{
			if (button != MouseButtons.Left || panel.CurLayer == null) return;
			MyDirection? d = HitTest(panel.CurLayer.Bounds, pt, Box(panel));
			if (d == null)
			{
				// Searches from the top layer down for a visible layer with a non-transparent
				// pixel of its own bitmap under the point; if none has one, the press does
				// nothing.
				int i = panel.Layers.Count - 1;
				for (; i >= 0; i--)
				{
					Layer l = panel.GetLayer(i);
					if (!l.layerProp.Hide && l.Bounds.Contains(pt) && l.bmp.GetPixel(pt.X - l.loc.X, pt.Y - l.loc.Y).A > 0) break;
				}
				if (i < 0) return;
				panel.curLayerIndex = i;
				panel.Changed();
				d = MyDirection.STILL;
			}
			dir = d.Value;
			dragging = true;
			start = pt;
			orig = rect = panel.CurLayer.Bounds;
		}

		public void MouseMove(PhotoPanel panel, Point pt, MouseButtons button)
		{
			if (!dragging)
			{
				MyDirection? d = panel.CurLayer == null ? null : HitTest(panel.CurLayer.Bounds, pt, Box(panel));
				panel.canvas.Cursor = d == null ? Cursors.Default : d == MyDirection.STILL ? Cursors.SizeAll
					: d == MyDirection.N || d == MyDirection.S ? Cursors.SizeNS : d == MyDirection.E || d == MyDirection.W ? Cursors.SizeWE
					: d == MyDirection.NW || d == MyDirection.SE ? Cursors.SizeNWSE : Cursors.SizeNESW;
				return;
			}
			// Always from orig and the total offset since the press, so the result does not drift
			// over many move events.
			rect = Drag(orig, dir, pt.X - start.X, pt.Y - start.Y);
			panel.canvas.Invalidate();
		}

		public void MouseUp(PhotoPanel panel, Point pt, MouseButtons button)
		{
			if (!dragging) return;
			dragging = false;
			// A release without change adds no undo step.
			if (rect != orig) Apply(panel, panel.CurLayer, rect);
			panel.canvas.Invalidate();
		}

		public void DoubleClick(PhotoPanel panel, Point pt)
		{
		}

		public void Paint(PhotoPanel panel, Graphics g)
		{
			if (panel.CurLayer == null) return;
			Rectangle r = dragging ? rect : panel.CurLayer.Bounds;
			// g is scaled by the zoom, so dividing by it keeps the pen one screen pixel wide and
			// the handles a fixed screen size.
			float z = panel.ZoomRatio, len = LanviroSetup.BorderResizeBoxLen / z;
			using (Pen pen = new Pen(Color.Black, 1 / z))
			{
				pen.DashStyle = DashStyle.Dash;
				g.DrawRectangle(pen, r);
				pen.DashStyle = DashStyle.Solid;
				for (int i = 0; i < 9; i++)
				{
					if (i == 4) continue;
					// i%3 is the column and i/3 the row of a 3x3 grid over r, with the centre at
					// i=4 skipped; i=2 centres a handle on the top-right corner.
					float x = r.Left + r.Width * (i % 3) / 2f - len / 2, y = r.Top + r.Height * (i / 3) / 2f - len / 2;
					g.FillRectangle(Brushes.White, x, y, len, len);
					g.DrawRectangle(pen, x, y, len, len);
				}
			}
		}
	}
}

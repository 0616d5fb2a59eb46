using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Lanviro
{
	/// <summary>
	/// A borderless full-screen window showing a captured screen, where the user marks a region: drag a box shape or a
	/// free-hand outline, click polygon corners and double click the last, or click one point (Shape.point). Esc cancels.
	/// </summary>
	internal class CaptureRegionForm : Form
	{
		Shape shape;
		ArrayList pts = new ArrayList();
		Point mouse;
		bool down;

		public CaptureRegionForm(Image screen, Shape shape)
		{
			this.shape = shape;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.Manual;
			Bounds = new Rectangle(Point.Empty, screen.Size);
			BackgroundImage = screen;
			TopMost = true;
			ShowInTaskbar = false;
			DoubleBuffered = true;
			KeyPreview = true;
			Cursor = Cursors.Cross;
		}

		/// <summary>The marked points, in screen (and captured image) coordinates.</summary>
		public Point[] Points
		{
			get { return (Point[])pts.ToArray(typeof(Point)); }
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left) return;
			if (shape != Shape.polygon) pts.Clear();
			pts.Add(e.Location);
			down = true;
			if (shape == Shape.point) DialogResult = DialogResult.OK;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			mouse = e.Location;
			if (down && shape != Shape.polygon)
			{
				if (shape != Shape.freehand && pts.Count > 1) pts.RemoveAt(1);
				pts.Add(e.Location);
			}
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (down && shape != Shape.polygon) DialogResult = DialogResult.OK;
			down = false;
		}

		protected override void OnDoubleClick(EventArgs e)
		{
			if (shape == Shape.polygon) DialogResult = DialogResult.OK;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape) DialogResult = DialogResult.Cancel;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			ArrayList outline = new ArrayList(pts);
			if (shape == Shape.polygon && pts.Count > 0) outline.Add(mouse);
			GraphicsPath path = LanviroShapeTool.ShapePath(shape, (Point[])outline.ToArray(typeof(Point)));
			if (path == null) return;
			using (path)
			using (Pen pen = new Pen(Color.Red))
			{
				pen.DashStyle = DashStyle.Dash;
				e.Graphics.DrawPath(pen, path);
			}
		}
	}
}

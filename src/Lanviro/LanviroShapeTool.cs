using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Lanviro
{
	/// <summary>
	/// Shape names as the capture setup shows them, and the outline of a shape marked with the mouse.
	/// </summary>
	public static class LanviroShapeTool
	{
		static string[] names = { "Rectangle", "Square", "Oval", "Circle", "Polygon" };
		static Shape[] shapes = { Shape.rectangle, Shape.square, Shape.oval, Shape.circle, Shape.polygon };

		public static string ShapeToString(Shape s)
		{
			int i = Array.IndexOf(shapes, s);
			return i < 0 ? "None" : names[i];
		}

		public static Shape StringToShape(string s)
		{
			int i = Array.IndexOf(names, s);
			return i < 0 ? Shape.unknown : shapes[i];
		}

		/// <summary>
		/// The outline: polygon and freehand join the points; the other shapes fill the box dragged from the first
		/// point to the last (square and circle take the longer side). Null when it encloses no area.
		/// </summary>
		public static GraphicsPath ShapePath(Shape s, Point[] pts)
		{
			ArrayList distinct = new ArrayList();
			foreach (Point p in pts) if (!distinct.Contains(p)) distinct.Add(p);
			GraphicsPath path;
			if (s == Shape.polygon || s == Shape.freehand)
			{
				if (distinct.Count < 3) return null;
				path = new GraphicsPath();
				path.AddPolygon(pts);
			}
			else
			{
				if (distinct.Count < 2) return null;
				Rectangle r = ShapeBox(s, pts[0], pts[pts.Length - 1]);
				if (r.Width == 0 || r.Height == 0) return null;
				int d = Math.Max(2, Math.Min(r.Width, r.Height) / 4);
				path = new GraphicsPath();
				AddBoxShape(path, s, r, d, d);
			}
			RectangleF bounds = path.GetBounds();
			if (bounds.Width >= 1 && bounds.Height >= 1) return path;
			path.Dispose();
			return null;
		}

		/// <summary>
		/// The box dragged from a to b; square and circle take the longer side.
		/// </summary>
		public static Rectangle ShapeBox(Shape s, Point a, Point b)
		{
			int w = Math.Abs(b.X - a.X), h = Math.Abs(b.Y - a.Y);
			if (s == Shape.square || s == Shape.circle) w = h = Math.Max(w, h);
			return new Rectangle(b.X < a.X ? a.X - w : a.X, b.Y < a.Y ? a.Y - h : a.Y, w, h);
		}

		/// <summary>
		/// Adds the shape in box r: an ellipse for oval and circle, corners rx by ry for roundrect, else the rectangle.
		/// </summary>
		public static void AddBoxShape(GraphicsPath path, Shape s, RectangleF r, float rx, float ry)
		{
			if (s == Shape.oval || s == Shape.circle) path.AddEllipse(r);
			else if (s != Shape.roundrect) path.AddRectangle(r);
			else
			{
				path.AddArc(r.X, r.Y, rx, ry, 180, 90);
				path.AddArc(r.Right - rx, r.Y, rx, ry, 270, 90);
				path.AddArc(r.Right - rx, r.Bottom - ry, rx, ry, 0, 90);
				path.AddArc(r.X, r.Bottom - ry, rx, ry, 90, 90);
				path.CloseFigure();
			}
		}
	}
}

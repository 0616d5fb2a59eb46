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
			GraphicsPath path = new GraphicsPath();
			if (s == Shape.polygon || s == Shape.freehand)
			{
				if (distinct.Count < 3) return null;
				path.AddPolygon(pts);
			}
			else
			{
				if (distinct.Count < 2) return null;
				Point a = pts[0], b = pts[pts.Length - 1];
				int w = Math.Abs(b.X - a.X), h = Math.Abs(b.Y - a.Y);
				if (s == Shape.square || s == Shape.circle) w = h = Math.Max(w, h);
				if (w == 0 || h == 0) return null;
				Rectangle r = new Rectangle(b.X < a.X ? a.X - w : a.X, b.Y < a.Y ? a.Y - h : a.Y, w, h);
				int d = Math.Max(2, Math.Min(w, h) / 4);
				if (s == Shape.oval || s == Shape.circle) path.AddEllipse(r);
				else if (s != Shape.roundrect) path.AddRectangle(r);
				else
				{
					path.AddArc(r.X, r.Y, d, d, 180, 90);
					path.AddArc(r.Right - d, r.Y, d, d, 270, 90);
					path.AddArc(r.Right - d, r.Bottom - d, d, d, 0, 90);
					path.AddArc(r.X, r.Bottom - d, d, d, 90, 90);
					path.CloseFigure();
				}
			}
			RectangleF bounds = path.GetBounds();
			return bounds.Width < 1 || bounds.Height < 1 ? null : path;
		}
	}
}

/*
 * Wraps a Graphics to fill rounded rectangles: each call builds the shape as a temporary path with
 * LanviroShapeTool.AddBoxShape, fills it and disposes it.
 */
namespace Lanviro.Flash
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;

	public class ExtendedGraphics
	{
		private Graphics mGraphics;

		public ExtendedGraphics(Graphics graphics)
		{
			mGraphics = graphics;
		}

		public void FillRoundRectangle(Brush brush, float x, float y, float width, float height, float radiusX, float radiusY)
		{
			// Corner diameters are twice the radii, capped at the box sides; radiusX 10 on width
			// 15 gives dx 15.
			float dx = Math.Min(radiusX*2, width), dy = Math.Min(radiusY*2, height);
			GraphicsPath path = new GraphicsPath();
			LanviroShapeTool.AddBoxShape(path, Shape.roundrect, new RectangleF(x, y, width, height), dx, dy);
			mGraphics.FillPath(brush, path);
			path.Dispose();
		}
	}
}

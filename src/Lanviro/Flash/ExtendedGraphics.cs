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
			float dx = Math.Min(radiusX*2, width), dy = Math.Min(radiusY*2, height);
			GraphicsPath path = new GraphicsPath();
			path.AddArc(x, y, dx, dy, 180, 90);
			path.AddArc(x+width-dx, y, dx, dy, 270, 90);
			path.AddArc(x+width-dx, y+height-dy, dx, dy, 0, 90);
			path.AddArc(x, y+height-dy, dx, dy, 90, 90);
			path.CloseFigure();
			mGraphics.FillPath(brush, path);
			path.Dispose();
		}
	}
}

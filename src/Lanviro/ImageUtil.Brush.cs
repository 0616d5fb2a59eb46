using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Lanviro
{
	public static partial class ImageUtil
	{
		/// <summary>
		/// A new 32bpp bitmap of exactly width x height holding src stretched; flag true disposes src.
		/// </summary>
		public static Bitmap ResizeBitmap(Bitmap src, int width, int height, bool flag)
		{
			Bitmap b = new Bitmap(Math.Max(1, width), Math.Max(1, height), PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.DrawImage(src, new Rectangle(0, 0, b.Width, b.Height), 0, 0, src.Width, src.Height, GraphicsUnit.Pixel);
			}
			if (flag) src.Dispose();
			return b;
		}
	}
}

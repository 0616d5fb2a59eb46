using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lanviro.Coloring.Filters
{
	/// <summary>
	/// Luminance grey (0.299 R + 0.587 G + 0.114 B); alpha is kept. The negative is ConvolutionFilter.Negative().
	/// </summary>
	public class GrayScaleFilter : IFilter
	{
		public Bitmap Apply(Bitmap img)
		{
			int[] p = ImageUtil.ReadPixels32(img);
			for (int i = 0; i < p.Length; i++)
			{
				int c = p[i], v = ((c >> 16 & 255) * 299 + (c >> 8 & 255) * 587 + (c & 255) * 114 + 500) / 1000;
				p[i] = c & ~0xFFFFFF | v * 0x10101;
			}
			return ImageUtil.WritePixels32(new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb), p);
		}
	}
}

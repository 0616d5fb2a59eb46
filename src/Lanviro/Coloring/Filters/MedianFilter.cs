using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lanviro.Coloring.Filters
{
	/// <summary>
	/// Median of each colour channel over a Size x Size square; alpha is kept.
	/// </summary>
	public class MedianFilter : IFilter
	{
		public int Size;

		public MedianFilter(int size = 3) { Size = size; }

		public Bitmap Apply(Bitmap img)
		{
			int w = img.Width, h = img.Height, n = Size / 2, c = (2 * n + 1) * (2 * n + 1);
			int[] s = ImageUtil.ReadPixels32(img), o = new int[s.Length], r = new int[c], g = new int[c], b = new int[c];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int k = 0;
					for (int j = -n; j <= n; j++)
						for (int i = -n; i <= n; i++, k++)
						{
							int p = s[FilterBits.ClampIndex(y + j, h) * w + FilterBits.ClampIndex(x + i, w)];
							r[k] = p >> 16 & 255; g[k] = p >> 8 & 255; b[k] = p & 255;
						}
					Array.Sort(r); Array.Sort(g); Array.Sort(b);
					o[y * w + x] = s[y * w + x] & ~0xFFFFFF | r[c / 2] << 16 | g[c / 2] << 8 | b[c / 2];
				}
			return ImageUtil.WritePixels32(new Bitmap(w, h, PixelFormat.Format32bppArgb), o);
		}
	}
}

using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lanviro.Coloring.Filters
{
	public enum DisplacementMode { Jitter, Swirl, Sphere, TimeWarp, Moire, Water, Pixelate }

	/// <summary>
	/// Moves pixels: each output pixel is read from a source point given by the mode. Amount: Jitter radius (px),
	/// Swirl angle at the centre (rad), Moire twist (rad per px), Water wave height (px), Pixelate block size (px).
	/// </summary>
	public class DisplacementFilter : IFilter
	{
		public DisplacementMode Mode;
		public double Amount;
		static readonly double[] defaults = { 4, 2, 0, 0, 0.5, 6, 8 };

		public DisplacementFilter(DisplacementMode mode)
		{
			Mode = mode; Amount = defaults[(int)mode];
		}

		public Bitmap Apply(Bitmap img)
		{
			int w = img.Width, h = img.Height, n = System.Math.Max(1, (int)Amount);
			int[] s = ImageUtil.ReadPixels32(img), o = new int[s.Length];
			double cx = (w - 1) / 2.0, cy = (h - 1) / 2.0, R = System.Math.Min(cx, cy);
			Random rnd = new Random();
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					double dx = x - cx, dy = y - cy, r = System.Math.Sqrt(dx * dx + dy * dy), a = System.Math.Atan2(dy, dx), sx = x, sy = y;
					switch (Mode)
					{
						case DisplacementMode.Jitter: sx += rnd.Next(-n, n + 1); sy += rnd.Next(-n, n + 1); break;
						case DisplacementMode.Swirl: if (r < R) a += Amount * (R - r) / R; break;
						case DisplacementMode.Sphere: if (r < R) r = r * r / R; break;
						case DisplacementMode.TimeWarp: r = System.Math.Sqrt(r * R); break;
						case DisplacementMode.Moire: a += Amount * r; break;
						case DisplacementMode.Water: sx += Amount * System.Math.Sin(y * System.Math.PI / 32); sy += Amount * System.Math.Cos(x * System.Math.PI / 32); break;
						case DisplacementMode.Pixelate: sx = x / n * n + n / 2; sy = y / n * n + n / 2; break;
					}
					if (Mode >= DisplacementMode.Swirl && Mode <= DisplacementMode.Moire)
					{
						sx = cx + r * System.Math.Cos(a); sy = cy + r * System.Math.Sin(a);
					}
					o[y * w + x] = FilterBits.Sample(s, w, h, sx, sy);
				}
			return ImageUtil.WritePixels32(new Bitmap(w, h, PixelFormat.Format32bppArgb), o);
		}
	}
}

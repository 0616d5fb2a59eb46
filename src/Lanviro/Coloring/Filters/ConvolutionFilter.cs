using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lanviro.Coloring.Filters
{
	internal class FilterBits
	{
		internal static int ClampIndex(int v, int n) { return v < 0 ? 0 : v >= n ? n - 1 : v; }
		internal static int ClampByte(int v) { return v < 0 ? 0 : v > 255 ? 255 : v; }
		// bilinear sample at (x, y), clamped to the image
		internal static int Sample(int[] p, int w, int h, double x, double y)
		{
			x = System.Math.Max(0, System.Math.Min(w - 1, x)); y = System.Math.Max(0, System.Math.Min(h - 1, y));
			int x0 = (int)x, y0 = (int)y, x1 = System.Math.Min(x0 + 1, w - 1), y1 = System.Math.Min(y0 + 1, h - 1), r = 0;
			double fx = x - x0, fy = y - y0;
			for (int s = 0; s < 32; s += 8)
			{
				double a = (p[y0 * w + x0] >> s & 255) * (1 - fx) + (p[y0 * w + x1] >> s & 255) * fx;
				double c = (p[y1 * w + x0] >> s & 255) * (1 - fx) + (p[y1 * w + x1] >> s & 255) * fx;
				r |= (int)(a * (1 - fy) + c * fy + 0.5) << s;
			}
			return r;
		}
	}

	/// <summary>
	/// NxN convolution: each colour channel = sum(kernel * pixels) / Divisor + Offset; alpha is kept.
	/// </summary>
	public class ConvolutionFilter : IFilter
	{
		public int[,] Kernel;
		public int Divisor, Offset;

		public ConvolutionFilter(int[,] kernel, int divisor, int offset)
		{
			Kernel = kernel; Divisor = divisor; Offset = offset;
		}

		public Bitmap Apply(Bitmap img)
		{
			int w = img.Width, h = img.Height, kh = Kernel.GetLength(0), kw = Kernel.GetLength(1), dv = Divisor == 0 ? 1 : Divisor;
			int[] s = ImageUtil.ReadPixels32(img), o = new int[s.Length];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int r = 0, g = 0, b = 0;
					for (int j = 0; j < kh; j++)
						for (int i = 0; i < kw; i++)
						{
							int k = Kernel[j, i];
							if (k == 0) continue;
							int p = s[FilterBits.ClampIndex(y + j - kh / 2, h) * w + FilterBits.ClampIndex(x + i - kw / 2, w)];
							r += k * (p >> 16 & 255); g += k * (p >> 8 & 255); b += k * (p & 255);
						}
					o[y * w + x] = s[y * w + x] & ~0xFFFFFF | FilterBits.ClampByte(r / dv + Offset) << 16 | FilterBits.ClampByte(g / dv + Offset) << 8 | FilterBits.ClampByte(b / dv + Offset);
				}
			return ImageUtil.WritePixels32(new Bitmap(w, h, PixelFormat.Format32bppArgb), o);
		}

		static ConvolutionFilter FromKernel(int divisor, int offset, params int[] k)
		{
			int n = (int)System.Math.Sqrt(k.Length);
			int[,] m = new int[n, n];
			for (int i = 0; i < k.Length; i++) m[i / n, i % n] = k[i];
			return new ConvolutionFilter(m, divisor, offset);
		}
		public static ConvolutionFilter Smooth() { return FromKernel(9, 0, 1, 1, 1, 1, 1, 1, 1, 1, 1); }
		public static ConvolutionFilter Sharpen() { return FromKernel(1, 0, 0, -1, 0, -1, 5, -1, 0, -1, 0); }
		public static ConvolutionFilter Gaussian() { return FromKernel(16, 0, 1, 2, 1, 2, 4, 2, 1, 2, 1); }
		public static ConvolutionFilter Laplacian() { return FromKernel(1, 0, -1, -1, -1, -1, 8, -1, -1, -1, -1); }
		public static ConvolutionFilter EdgeEnhance() { return FromKernel(2, 0, -1, -1, -1, -1, 10, -1, -1, -1, -1); }
		public static ConvolutionFilter EdgeDetectVertical() { return FromKernel(1, 128, -1, 0, 1, -2, 0, 2, -1, 0, 1); }
		public static ConvolutionFilter EdgeDetectHorizontal() { return FromKernel(1, 128, -1, -2, -1, 0, 0, 0, 1, 2, 1); }
		public static ConvolutionFilter Negative() { return FromKernel(1, 255, -1); }
	}
}

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Lanviro
{
	public static partial class ImageUtil
	{
		/// <summary>
		/// A new 32bpp bitmap of exactly width x height holding src stretched by bilinear filtering of alpha-weighted
		/// colours, edges clamped (no faded border); where it shrinks, each target pixel averages bilinear samples
		/// spread over the source under it. disposeSrc true disposes src.
		/// </summary>
		public static Bitmap ResizeBitmap(Bitmap src, int width, int height, bool disposeSrc)
		{
			int sw = src.Width, sh = src.Height, w = Math.Max(1, width), h = Math.Max(1, height);
			int nx = (sw + w - 1) / w, ny = (sh + h - 1) / h;
			int[] s = ReadPixels32(src), d = new int[w * h];
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					double a = 0, r = 0, g = 0, b = 0;
					for (int j = 0; j < ny * nx; j++)
					{
						double fy = Math.Min(sh - 1, Math.Max(0, (y + (j / nx + 0.5) / ny) * sh / h - 0.5)), ty = fy - (int)fy;
						double fx = Math.Min(sw - 1, Math.Max(0, (x + (j % nx + 0.5) / nx) * sw / w - 0.5)), tx = fx - (int)fx;
						int y0 = (int)fy, y1 = Math.Min(y0 + 1, sh - 1), x0 = (int)fx, x1 = Math.Min(x0 + 1, sw - 1);
						for (int k = 0; k < 4; k++)
						{
							int c = s[(k < 2 ? y0 : y1) * sw + (k % 2 == 0 ? x0 : x1)];
							double ca = (c >> 24 & 255) * (k < 2 ? 1 - ty : ty) * (k % 2 == 0 ? 1 - tx : tx) / (nx * ny);
							a += ca;
							r += (c >> 16 & 255) * ca;
							g += (c >> 8 & 255) * ca;
							b += (c & 255) * ca;
						}
					}
					if (a >= 0.5) d[y * w + x] = (int)(a + 0.5) << 24 | (int)(r / a + 0.5) << 16 | (int)(g / a + 0.5) << 8 | (int)(b / a + 0.5);
				}
			if (disposeSrc) src.Dispose();
			return WritePixels32(new Bitmap(w, h, PixelFormat.Format32bppArgb), d);
		}

		/// <summary>
		/// The image file as a 32bpp bitmap read through a stream, so the file is not kept open.
		/// </summary>
		public static Bitmap getBitmapFromFile(string path)
		{
			using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
			using (Image img = Image.FromStream(fs))
			{
				return PhotoPanel.To32(img);
			}
		}

		private static int Gray(int p)
		{
			return (((p >> 16) & 255) * 299 + ((p >> 8) & 255) * 587 + (p & 255) * 114) / 1000;
		}

		/// <summary>
		/// A new 32bpp copy in luminance gray; alpha kept.
		/// </summary>
		public static Bitmap ConvertToGrayscale(Bitmap bmp)
		{
			Bitmap b = PhotoPanel.To32(bmp);
			int[] px = ReadPixels32(b);
			for (int i = 0; i < px.Length; i++)
			{
				int g = Gray(px[i]);
				px[i] = (px[i] & unchecked((int)0xFF000000)) | (g << 16) | (g << 8) | g;
			}
			WritePixels32(b, px);
			return b;
		}

		/// <summary>
		/// A new 32bpp bitmap: src box-blurred with the radius (0 gives a copy).
		/// </summary>
		public static Bitmap GetBluredImage(Bitmap src, int radius)
		{
			Bitmap b = PhotoPanel.To32(src);
			if (radius <= 0) return b;
			int w = b.Width, h = b.Height;
			int[] px = ReadPixels32(b), tmp = new int[px.Length];
			BoxPass(px, tmp, w, h, radius, 1, w);
			BoxPass(tmp, px, h, w, radius, w, 1);
			WritePixels32(b, px);
			return b;
		}

		// Averages each line of n pixels (step apart; lines lineStep apart) over the window of the radius.
		private static void BoxPass(int[] src, int[] dst, int n, int lines, int radius, int step, int lineStep)
		{
			for (int l = 0; l < lines; l++)
			{
				int o = l * lineStep;
				for (int i = 0; i < n; i++)
				{
					int a = 0, r = 0, g = 0, bl = 0, c = 0;
					for (int k = Math.Max(0, i - radius); k <= Math.Min(n - 1, i + radius); k++, c++)
					{
						int p = src[o + k * step];
						a += (p >> 24) & 255; r += (p >> 16) & 255; g += (p >> 8) & 255; bl += p & 255;
					}
					dst[o + i * step] = (a / c << 24) | (r / c << 16) | (g / c << 8) | bl / c;
				}
			}
		}

		/// <summary>
		/// In place: alpha becomes the darkness of the gray pixel (255 - gray) times opacity/255.
		/// </summary>
		public static void GrayScaleSetOpacity(Bitmap bmp, int opacity)
		{
			int[] px = ReadPixels32(bmp);
			for (int i = 0; i < px.Length; i++)
			{
				int a = (255 - Gray(px[i])) * opacity / 255 * ((px[i] >> 24) & 255) / 255;
				px[i] = (a << 24) | (px[i] & 0xFFFFFF);
			}
			WritePixels32(bmp, px);
		}

		/// <summary>
		/// In place: the colour becomes c1, or with mix runs from c1 (black) to c2 (white) by the gray level; alpha kept.
		/// </summary>
		public static void GrayScaleToColor(Bitmap bmp, Color c1, Color c2, bool mix)
		{
			int[] px = ReadPixels32(bmp);
			for (int i = 0; i < px.Length; i++)
			{
				int t = mix ? Gray(px[i]) : 0;
				int r = c1.R + (c2.R - c1.R) * t / 255, g = c1.G + (c2.G - c1.G) * t / 255, b = c1.B + (c2.B - c1.B) * t / 255;
				px[i] = (px[i] & unchecked((int)0xFF000000)) | (r << 16) | (g << 8) | b;
			}
			WritePixels32(bmp, px);
		}
	}
}

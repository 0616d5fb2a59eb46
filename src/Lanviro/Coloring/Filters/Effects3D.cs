using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lanviro.Coloring.Filters
{
	public enum Effect3DType { DropShadow, Lifting, Tilting, Frame }

	/// <summary>
	/// DropShadow: the image over a half-transparent black copy moved by d, in a bitmap d larger each way.
	/// Lifting: edges lit at top/left and shaded at bottom/right. Tilting: the right side recedes (perspective).
	/// Frame: a bevelled band of LanviroSetup.FrameBgColor over the border. d = min(width, height) / 30, at least 1.
	/// </summary>
	public class Effects3D : IFilter
	{
		public Effect3DType Type;

		public Effects3D(Effect3DType type) { Type = type; }

		public Bitmap Apply(Bitmap img)
		{
			int w = img.Width, h = img.Height, d = System.Math.Max(1, System.Math.Min(w, h) / 30);
			if (Type == Effect3DType.DropShadow)
			{
				Bitmap res = new Bitmap(w + d, h + d, PixelFormat.Format32bppArgb);
				ColorMatrix cm = new ColorMatrix();
				cm.Matrix00 = cm.Matrix11 = cm.Matrix22 = 0; cm.Matrix33 = 0.5f;
				ImageAttributes ia = new ImageAttributes();
				ia.SetColorMatrix(cm);
				using (Graphics g = Graphics.FromImage(res))
				{
					g.DrawImage(img, new Rectangle(d, d, w, h), 0, 0, w, h, GraphicsUnit.Pixel, ia);
					g.DrawImage(img, new Rectangle(0, 0, w, h), 0, 0, w, h, GraphicsUnit.Pixel);
				}
				ia.Dispose();
				return res;
			}
			int[] s = ImageUtil.ReadPixels32(img), o = new int[s.Length];
			int frame = LanviroSetup.FrameBgColor.ToArgb();
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
				{
					int i = y * w + x, c = s[i], m = System.Math.Min(System.Math.Min(x, y), System.Math.Min(w - 1 - x, h - 1 - y)), k;
					bool lit = System.Math.Min(x, y) == m;
					if (Type == Effect3DType.Tilting)
					{
						double t = 1 - 0.3 * x / System.Math.Max(1, w - 1), sy = (h - 1) / 2.0 + (y - (h - 1) / 2.0) / t;
						o[i] = sy < -0.5 || sy > h - 0.5 ? 0 : FilterBits.Sample(s, w, h, x, sy);
						continue;
					}
					if (Type == Effect3DType.Frame)
					{
						if (m >= d) { o[i] = c; continue; }
						c = frame; k = (2 * m < d) == lit ? 64 : -64;
					}
					else k = (lit ? 96 : -96) * System.Math.Max(0, d - m) / d;
					o[i] = c & ~0xFFFFFF | FilterBits.ClampByte((c >> 16 & 255) + k) << 16 | FilterBits.ClampByte((c >> 8 & 255) + k) << 8 | FilterBits.ClampByte((c & 255) + k);
				}
			return ImageUtil.WritePixels32(new Bitmap(w, h, PixelFormat.Format32bppArgb), o);
		}
	}
}

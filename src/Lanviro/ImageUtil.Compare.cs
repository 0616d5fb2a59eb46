using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lanviro
{
	public static partial class ImageUtil
	{
		/// <summary>
		/// ciSizeMismatch for different sizes, ciPixelMismatch if any pixel differs, else ciCompareOk.
		/// </summary>
		public static CompareResult Compare(Bitmap bmp1, Bitmap bmp2)
		{
			return CompareRows(bmp1, bmp2, 1);
		}

		/// <summary>
		/// The cheap test before Compare: the sizes and every 8th row.
		/// </summary>
		public static CompareResult QuickCompare(Bitmap bmp1, Bitmap bmp2)
		{
			return CompareRows(bmp1, bmp2, 8);
		}

		private static unsafe CompareResult CompareRows(Bitmap bmp1, Bitmap bmp2, int step)
		{
			if (bmp1.Size != bmp2.Size) return CompareResult.ciSizeMismatch;
			Rectangle rect = new Rectangle(Point.Empty, bmp1.Size);
			BitmapData d1 = bmp1.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			BitmapData d2 = bmp2.LockBits(rect, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			CompareResult result = CompareResult.ciCompareOk;
			for (int y = 0; y < rect.Height && result == CompareResult.ciCompareOk; y += step)
			{
				int* p1 = (int*)((byte*)d1.Scan0 + y * d1.Stride), p2 = (int*)((byte*)d2.Scan0 + y * d2.Stride);
				for (int x = 0; x < rect.Width; x++)
					if (p1[x] != p2[x]) { result = CompareResult.ciPixelMismatch; break; }
			}
			bmp1.UnlockBits(d1);
			bmp2.UnlockBits(d2);
			return result;
		}
	}
}

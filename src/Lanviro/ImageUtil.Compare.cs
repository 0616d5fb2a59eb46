using System;
using System.Drawing;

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

		private static CompareResult CompareRows(Bitmap bmp1, Bitmap bmp2, int step)
		{
			if (bmp1.Size != bmp2.Size) return CompareResult.ciSizeMismatch;
			int w = bmp1.Width;
			int[] p1 = ReadPixels32(bmp1), p2 = ReadPixels32(bmp2);
			for (int i = 0; i < p1.Length; i++)
				if (i / w % step == 0 && p1[i] != p2[i]) return CompareResult.ciPixelMismatch;
			return CompareResult.ciCompareOk;
		}
	}
}

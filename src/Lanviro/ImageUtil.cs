using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lanviro
{
	public static partial class ImageUtil
	{
		public static void SaveToBinaryFile(object obj, Stream s)
		{
			if (obj != null) new BinaryFormatter().Serialize(s, obj);
		}

		/// <summary>
		/// Reads what SaveToBinaryFile wrote; null for an empty stream.
		/// </summary>
		public static object LoadFromBinaryFile(Stream s)
		{
			return s.Length == 0 ? null : new BinaryFormatter().Deserialize(s);
		}

		/// <summary>
		/// The ARGB pixels of the image, row by row. Here and in WritePixels32 the whole bitmap is locked:
		/// libgdiplus misplaces what is written through a partial lock.
		/// </summary>
		internal static int[] ReadPixels32(Bitmap bmp)
		{
			int w = bmp.Width, h = bmp.Height;
			int[] px = new int[w * h];
			BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			for (int y = 0; y < h; y++) Marshal.Copy(new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), px, y * w, w);
			bmp.UnlockBits(bd);
			return px;
		}

		/// <summary>
		/// Writes the pixels of ReadPixels32's layout into bmp; returns bmp.
		/// </summary>
		internal static Bitmap WritePixels32(Bitmap bmp, int[] px)
		{
			int w = bmp.Width, h = bmp.Height;
			BitmapData bd = bmp.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			for (int y = 0; y < h; y++) Marshal.Copy(px, y * w, new IntPtr(bd.Scan0.ToInt64() + (long)y * bd.Stride), w);
			bmp.UnlockBits(bd);
			return bmp;
		}

		/// <summary>
		/// The pixels of a w x h image joined to seed whose channels, alpha too, are each within tol of the seed's,
		/// at most max pixels from it either way.
		/// </summary>
		internal static bool[] FloodMask(int[] px, int w, int h, Point seed, int tol, int max)
		{
			int c0 = px[seed.Y * w + seed.X];
			bool[] mask = new bool[w * h];
			Stack<int> todo = new Stack<int>();
			todo.Push(seed.Y * w + seed.X);
			mask[seed.Y * w + seed.X] = true;
			while (todo.Count > 0)
			{
				int i = todo.Pop(), x0 = i % w, y0 = i / w;
				for (int k = 0; k < 4; k++)
				{
					int x = x0 + (k == 0 ? -1 : k == 1 ? 1 : 0), y = y0 + (k == 2 ? -1 : k == 3 ? 1 : 0), j = y * w + x;
					if (x < 0 || y < 0 || x >= w || y >= h || Math.Abs(x - seed.X) > max || Math.Abs(y - seed.Y) > max || mask[j]) continue;
					bool near = true;
					for (int shift = 0; shift < 32; shift += 8) near &= Math.Abs(((px[j] >> shift) & 255) - ((c0 >> shift) & 255)) <= tol;
					if (!near) continue;
					mask[j] = true;
					todo.Push(j);
				}
			}
			return mask;
		}
	}
}

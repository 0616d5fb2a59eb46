// Stand-in for the SimplePsd library (not served by a package registry): reads the composite image of a PSD file
// (8-bit RGB or grayscale, raw or PackBits-compressed image data).
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace SimplePsd
{
	public class CPSD
	{
		public Bitmap Composite;

		public CPSD(Stream s)
		{
			BinaryReader r = new BinaryReader(s);
			if (new string(r.ReadChars(4)) != "8BPS" || BE16(r) != 1) throw new ArgumentException("not a PSD file");
			r.ReadBytes(6);
			int channels = BE16(r), height = BE32(r), width = BE32(r), depth = BE16(r), mode = BE16(r);
			if (depth != 8 || (mode != 3 && mode != 1) || channels < mode) throw new ArgumentException("only 8-bit RGB and grayscale PSD files are read");
			for (int i = 0; i < 3; i++) r.ReadBytes(BE32(r));
			int compression = BE16(r);
			byte[][] planes = new byte[channels][];
			if (compression == 1)
			{
				for (int i = 0; i < channels * height; i++) BE16(r);
				for (int c = 0; c < channels; c++)
				{
					planes[c] = new byte[width * height];
					int n = 0;
					while (n < planes[c].Length)
					{
						int len = (sbyte)r.ReadByte();
						if (len != -128 && n + Math.Abs(len) + 1 > planes[c].Length) throw new ArgumentException("corrupt PSD image data");
						if (len >= 0) { r.Read(planes[c], n, len + 1); n += len + 1; }
						else if (len != -128) { byte b = r.ReadByte(); for (int k = 0; k < 1 - len; k++) planes[c][n++] = b; }
					}
				}
			}
			else for (int c = 0; c < channels; c++) if ((planes[c] = r.ReadBytes(width * height)).Length < width * height) throw new EndOfStreamException();
			Composite = new Bitmap(width, height, PixelFormat.Format32bppArgb);
			BitmapData data = Composite.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			int[] px = new int[width * height];
			int colorChannels = mode == 3 ? 3 : 1;
			for (int i = 0; i < px.Length; i++)
			{
				int red = planes[0][i], green = planes[colorChannels == 3 ? 1 : 0][i], blue = planes[colorChannels == 3 ? 2 : 0][i];
				int alpha = channels > colorChannels ? planes[colorChannels][i] : 255;
				px[i] = (alpha << 24) | (red << 16) | (green << 8) | blue;
			}
			System.Runtime.InteropServices.Marshal.Copy(px, 0, data.Scan0, px.Length);
			Composite.UnlockBits(data);
		}

		private static int BE16(BinaryReader r)
		{
			return (r.ReadByte() << 8) | r.ReadByte();
		}

		private static int BE32(BinaryReader r)
		{
			return (BE16(r) << 16) | BE16(r);
		}
	}
}

// Stand-in for the Windows gdi32 API (gdi32.dll) on the X display: a window DC blits what is on the screen, a bitmap handle is a GDI+ image that Image.FromHbitmap accepts.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Lanviro
{
	public class GDI32Dll
	{
		public const int SRCCOPY = 0x00CC0020;

		class DC { public IntPtr Window, Bitmap; }
		class Bits { public IntPtr Scan0; public int Width, Height; }
		static Hashtable objects = new Hashtable();
		static int lastDC = 0x10000;

		internal static IntPtr NewDC(IntPtr window)
		{
			DC dc = new DC();
			dc.Window = window;
			IntPtr h = (IntPtr)(++lastDC);
			objects[h] = dc;
			return h;
		}

		public static IntPtr CreateCompatibleDC(IntPtr hdc)
		{
			return NewDC(IntPtr.Zero);
		}

		public static unsafe IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight)
		{
			Bits b = new Bits();
			b.Width = nWidth; b.Height = nHeight;
			b.Scan0 = Marshal.AllocHGlobal(Math.Max(nWidth * nHeight * 4, 4));
			for (uint* p = (uint*)b.Scan0, end = p + nWidth * nHeight; p < end; p++) *p = 0xFF000000;
			IntPtr h;
			if (GdipCreateBitmapFromScan0(nWidth, nHeight, nWidth * 4, (int)PixelFormat.Format32bppArgb, b.Scan0, out h) != 0)
			{
				Marshal.FreeHGlobal(b.Scan0);
				return IntPtr.Zero;
			}
			objects[h] = b;
			return h;
		}

		public static IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj)
		{
			// An hdc this stub did not create throws NullReferenceException here, where gdi32
			// returns NULL.
			DC dc = (DC)objects[hdc];
			IntPtr old = dc.Bitmap;
			dc.Bitmap = hgdiobj;
			return old;
		}

		// Copies from the screen where the source window lies (clipped to the screen); depth 24/32 displays.
		public static unsafe bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop)
		{
			// dwRop is ignored: every call copies as SRCCOPY does, whereas gdi32 applies the given
			// raster operation.
			DC src = objects[hdcSrc] as DC, dest = objects[hdcDest] as DC;
			Bits b = dest == null ? null : objects[dest.Bitmap] as Bits;
			if (src == null || b == null || src.Window == IntPtr.Zero) return false;
			Point o = XDisplay.Origin(src.Window);
			int[] screen = XDisplay.Attr(XDisplay.Root);
			int sx = o.X + nXSrc - nXDest, sy = o.Y + nYSrc - nYDest;
			int left = Math.Max(Math.Max(sx + nXDest, 0), sx), top = Math.Max(Math.Max(sy + nYDest, 0), sy);
			int right = Math.Min(Math.Min(sx + nXDest + nWidth, screen[2]), sx + b.Width), bottom = Math.Min(Math.Min(sy + nYDest + nHeight, screen[3]), sy + b.Height);
			if (right <= left || bottom <= top) return true;
			IntPtr img = XDisplay.XGetImage(XDisplay.Dpy, XDisplay.Root, left, top, (uint)(right - left), (uint)(bottom - top), ~0UL, 2);
			if (img == IntPtr.Zero) return false;
			byte* data = (byte*)Marshal.ReadIntPtr(img, 16);
			int stride = Marshal.ReadInt32(img, 44);
			for (int y = top; y < bottom; y++)
			{
				uint* s = (uint*)(data + (y - top) * stride), d = (uint*)b.Scan0 + (y - sy) * b.Width + (left - sx);
				for (int x = 0; x < right - left; x++) d[x] = s[x] | 0xFF000000;
			}
			XDisplay.XDestroyImage(img);
			return true;
		}

		public static bool DeleteDC(IntPtr hdc)
		{
			if (!(objects[hdc] is DC)) return false;
			objects.Remove(hdc);
			return true;
		}

		public static bool DeleteObject(IntPtr hObject)
		{
			// Only bitmaps from CreateCompatibleBitmap are freed; other handles give false, unlike
			// gdi32, which also deletes pens, brushes and fonts.
			Bits b = objects[hObject] as Bits;
			if (b == null) return false;
			objects.Remove(hObject);
			GdipDisposeImage(hObject);
			Marshal.FreeHGlobal(b.Scan0);
			return true;
		}

		[DllImport("libgdiplus.so.0")] static extern int GdipCreateBitmapFromScan0(int width, int height, int stride, int format, IntPtr scan0, out IntPtr bitmap);
		[DllImport("libgdiplus.so.0")] static extern int GdipDisposeImage(IntPtr image);
	}
}

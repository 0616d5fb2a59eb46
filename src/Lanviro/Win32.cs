using System;
using System.Runtime.InteropServices;

namespace Lanviro
{
	/// <summary>
	/// user32 as ScreenCapture and the hotkeys call it. The calls themselves come from User32Dll
	/// (the stand-in in stubs); here are the structures and the overloads that take them.
	/// </summary>
	public class User32 : User32Dll
	{
		public const int MOD_ALT = 1, MOD_CONTROL = 2;

		public struct POINT { public int X; public int Y; }
		public struct RECT { public int left; public int top; public int right; public int bottom; }
		[StructLayout(LayoutKind.Sequential)]
		public struct CURSORINFO { public int cbSize; public int flags; public IntPtr hCursor; public POINT ptScreenPos; }
		public struct ICONINFO { public bool fIcon; public int xHotspot; public int yHotspot; public IntPtr hbmMask; public IntPtr hbmColor; }
		[StructLayout(LayoutKind.Sequential)]
		public struct SCROLLINFO { public int cbSize; public int fMask; public int nMin; public int nMax; public int nPage; public int nPos; public int nTrackPos; }

		public static bool GetCursorInfo(out CURSORINFO pci)
		{
			pci = new CURSORINFO();
			pci.cbSize = Marshal.SizeOf(typeof(CURSORINFO));
			return GetCursorInfo(out pci.flags, out pci.hCursor, out pci.ptScreenPos.X, out pci.ptScreenPos.Y);
		}

		public static bool GetIconInfo(IntPtr hIcon, out ICONINFO piconinfo)
		{
			piconinfo = new ICONINFO();
			return GetIconInfo(hIcon, out piconinfo.xHotspot, out piconinfo.yHotspot);
		}

		public static IntPtr WindowFromPoint(POINT Point)
		{
			return WindowFromPoint(Point.X, Point.Y);
		}

		public static int ChildWindowFromPoint(int hWndParent, POINT Point)
		{
			return ChildWindowFromPoint(hWndParent, Point.X, Point.Y);
		}

		public static bool GetWindowRect(IntPtr hWnd, ref RECT rect)
		{
			return GetWindowRect(hWnd, out rect.left, out rect.top, out rect.right, out rect.bottom);
		}

		public static bool GetScrollInfo(IntPtr hWnd, int fnBar, ref SCROLLINFO lpsi)
		{
			bool ok = GetScrollInfo(hWnd, fnBar, out lpsi.nMin, out lpsi.nMax, out lpsi.nPage, out lpsi.nPos);
			lpsi.nTrackPos = lpsi.nPos;
			return ok;
		}

		public static bool EnumWindows(ScreenCapture.Callback lpEnumFunc, int lParam)
		{
			return EnumWindows(delegate(IntPtr hWnd) { return lpEnumFunc((int)hWnd, lParam) != 0; });
		}
	}

	/// <summary>
	/// gdi32 as ScreenCapture calls it; the calls come from GDI32Dll (the stand-in in stubs).
	/// </summary>
	public class GDI32 : GDI32Dll
	{
	}

	public class WindowsMessages
	{
		public const int WM_GETTEXT = 0x000D, WM_HOTKEY = 0x0312;
	}

	// These win over System.Windows.Forms.Message/ScrollBar inside namespace Lanviro (see ScreenCapture).
	internal static class Message
	{
		public const int WM_VSCROLL = 0x0115;
	}

	internal static class ScrollBar
	{
		public const int SB_LINEUP = 0, SB_LINEDOWN = 1, SB_PAGEUP = 2, SB_THUMBPOSITION = 4;
	}
}

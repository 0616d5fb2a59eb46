// Stand-in for the Windows user32 API (user32.dll) on the X display: window handles are X window ids, hotkeys work inside the program.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace Lanviro
{
	public class User32Dll
	{
		static Hashtable cursors = new Hashtable(), hotkeys = new Hashtable();
		static HotkeyFilter filter;

		public static IntPtr GetDesktopWindow()
		{
			return XDisplay.Root;
		}

		public static int GetForegroundWindow()
		{
			IntPtr w, p; int revert;
			XDisplay.XGetInputFocus(XDisplay.Dpy, out w, out revert);
			if (w == (IntPtr)1) w = WindowFromPoint(Cursor.Position.X, Cursor.Position.Y);
			if (w == IntPtr.Zero) return 0;
			while ((p = XDisplay.Parent(w)) != XDisplay.Root && p != IntPtr.Zero) w = p;
			Control c = Ctl(w);
			return (int)(c != null ? c.Handle : w);
		}

		public static IntPtr WindowFromPoint(int x, int y)
		{
			IntPtr w = XDisplay.Root, c; int cx, cy;
			while (XDisplay.XTranslateCoordinates(XDisplay.Dpy, XDisplay.Root, w, x, y, out cx, out cy, out c) && c != IntPtr.Zero) w = c;
			return w;
		}

		public static int ChildWindowFromPoint(int hWndParent, int x, int y)
		{
			int[] a = XDisplay.Attr((IntPtr)hWndParent);
			if (x < 0 || y < 0 || x >= a[2] || y >= a[3]) return 0;
			IntPtr[] ch = XDisplay.Children((IntPtr)hWndParent);
			for (int i = ch.Length - 1; i >= 0; i--)
			{
				int[] c = XDisplay.Attr(ch[i]);
				if (x >= c[0] && y >= c[1] && x < c[0] + c[2] && y < c[1] + c[3]) return (int)ch[i];
			}
			return hWndParent;
		}

		public static bool GetWindowRect(IntPtr hWnd, out int left, out int top, out int right, out int bottom)
		{
			int[] a = XDisplay.Attr(hWnd);
			Point o = XDisplay.Origin(hWnd);
			left = o.X; top = o.Y; right = o.X + a[2]; bottom = o.Y + a[3];
			// Success here means a nonzero width; user32 reports success for any valid window,
			// even an empty one.
			return a[2] > 0;
		}

		public static bool IsWindowVisible(int hWnd)
		{
			return XDisplay.Attr((IntPtr)hWnd)[23] == 2;
		}

		public static bool EnumWindows(Predicate<IntPtr> callback)
		{
			IntPtr[] ch = XDisplay.Children(XDisplay.Root);
			// Always returns true, even when the callback stops the walk, where user32 then
			// returns zero.
			for (int i = ch.Length - 1; i >= 0 && callback(ch[i]); i--) ;
			return true;
		}

		// The program's control for an X window: its own (client) window, or the frame window around it.
		static Control Ctl(IntPtr w)
		{
			Control c = Control.FromHandle(w);
			if (c == null) foreach (IntPtr ch in XDisplay.Children(w)) if ((c = Control.FromHandle(ch)) != null) break;
			return c;
		}

		static int Put(StringBuilder sb, int max, string s)
		{
			if (s == null) s = "";
			if (s.Length > max - 1) s = s.Substring(0, Math.Max(max - 1, 0));
			sb.Length = 0;
			sb.Append(s);
			return s.Length;
		}

		public static int GetWindowText(int hWnd, StringBuilder lpString, int nMaxCount)
		{
			Control c = Ctl((IntPtr)hWnd);
			return Put(lpString, nMaxCount, c != null ? c.Text : XDisplay.Name((IntPtr)hWnd));
		}

		public static int SendMessageGetText(int hWnd, int msg, int wParam, StringBuilder lParam)
		{
			// Only WM_GETTEXT is answered; any other message returns 0 without reaching the
			// window, unlike user32's SendMessage.
			return msg == 0x000D ? GetWindowText(hWnd, lParam, wParam) : 0;
		}

		public static int GetClassName(int hWnd, StringBuilder lpClassName, int nMaxCount)
		{
			Control c = Ctl((IntPtr)hWnd);
			return Put(lpClassName, nMaxCount, c != null ? c.GetType().FullName : XDisplay.ClassName((IntPtr)hWnd));
		}

		public static int GetWindowModuleFileName(int hWnd, StringBuilder lpszFileName, int cchFileNameMax)
		{
			return Put(lpszFileName, cchFileNameMax, Ctl((IntPtr)hWnd) != null ? Application.ExecutablePath : "");
		}

		// WM_VSCROLL and GetScrollInfo reach the program's own scrolling controls; other windows do not scroll.
		static ScrollableControl Scrolled(IntPtr hWnd)
		{
			for (Control c = Ctl(hWnd); c != null; c = c.Parent)
				if (c is ScrollableControl && ((ScrollableControl)c).VerticalScroll.Visible) return (ScrollableControl)c;
			return null;
		}

		public static IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wParam, int lParam)
		{
			ScrollableControl sc = Scrolled(hWnd);
			// Every message but WM_VSCROLL is dropped with a zero result, where user32 delivers
			// any message to the window.
			if (msg != 0x0115 || sc == null) return IntPtr.Zero;
			VScrollProperties p = sc.VerticalScroll;
			int w = (int)wParam, v = p.Value;
			switch (w & 0xFFFF)
			{
				case 0: v -= p.SmallChange; break;
				case 1: v += p.SmallChange; break;
				case 2: v -= p.LargeChange; break;
				case 4: v = w >> 16; break;
			}
			sc.AutoScrollPosition = new Point(-sc.AutoScrollPosition.X, Math.Max(p.Minimum, Math.Min(v, p.Maximum - p.LargeChange + 1)));
			Application.DoEvents();
			return IntPtr.Zero;
		}

		public static bool GetScrollInfo(IntPtr hWnd, int fnBar, out int nMin, out int nMax, out int nPage, out int nPos)
		{
			ScrollableControl sc = Scrolled(hWnd);
			nMin = nMax = nPage = nPos = 0;
			// Only the vertical bar (SB_VERT) is reported; SB_HORZ and SB_CTL give false here,
			// while user32 reports them too.
			if (sc == null || fnBar != 1) return false;
			nMin = sc.VerticalScroll.Minimum; nMax = sc.VerticalScroll.Maximum;
			nPage = sc.VerticalScroll.LargeChange; nPos = sc.VerticalScroll.Value;
			return true;
		}

		public static IntPtr GetWindowDC(IntPtr hWnd)
		{
			return GDI32Dll.NewDC(hWnd);
		}

		public static int ReleaseDC(IntPtr hWnd, IntPtr hDC)
		{
			return GDI32Dll.DeleteDC(hDC) ? 1 : 0;
		}

		// hCursor is the XFIXES serial of the cursor on the screen; its image is kept for DrawIcon.
		public static bool GetCursorInfo(out int flags, out IntPtr hCursor, out int x, out int y)
		{
			IntPtr r, c; int wx, wy; uint mask;
			XDisplay.XQueryPointer(XDisplay.Dpy, XDisplay.Root, out r, out c, out x, out y, out wx, out wy, out mask);
			IntPtr img = XDisplay.XFixesGetCursorImage(XDisplay.Dpy);
			flags = img == IntPtr.Zero ? 0 : 1;
			hCursor = IntPtr.Zero;
			if (img == IntPtr.Zero) return true;
			hCursor = Marshal.ReadIntPtr(img, 16);
			if (!cursors.ContainsKey(hCursor))
			{
				int w = Marshal.ReadInt16(img, 4), h = Marshal.ReadInt16(img, 6);
				IntPtr px = Marshal.ReadIntPtr(img, 24);
				Bitmap b = new Bitmap(Math.Max(w, 1), Math.Max(h, 1), PixelFormat.Format32bppArgb);
				for (int i = 0; i < w * h; i++) b.SetPixel(i % w, i / w, Color.FromArgb((int)Marshal.ReadInt64(px, i * 8)));
				b.Tag = new Point(Marshal.ReadInt16(img, 8), Marshal.ReadInt16(img, 10));
				cursors[hCursor] = b;
			}
			XDisplay.XFree(img);
			return true;
		}

		// GetIconInfo's hot spot of a cursor that GetCursorInfo returned.
		public static bool GetIconInfo(IntPtr hIcon, out int xHotspot, out int yHotspot)
		{
			Bitmap b = (Bitmap)cursors[hIcon];
			Point hot = b != null ? (Point)b.Tag : Point.Empty;
			xHotspot = hot.X;
			yHotspot = hot.Y;
			return b != null;
		}

		// DrawIcon with a Graphics for the HDC: the cursor image is drawn with its top left corner at x, y.
		public static bool DrawIcon(Graphics g, int x, int y, IntPtr hIcon)
		{
			Bitmap b = (Bitmap)cursors[hIcon];
			if (b != null) g.DrawImage(b, x, y, b.Width, b.Height);
			return b != null;
		}

		public static bool RegisterHotKey(IntPtr hWnd, int id, int fsModifiers, int vk)
		{
			foreach (object[] h in hotkeys.Values)
				if ((int)h[2] == (fsModifiers & 7) && (int)h[3] == vk && ((IntPtr)h[0] != hWnd || (int)h[1] != id)) return false;
			if (filter == null) Application.AddMessageFilter(filter = new HotkeyFilter());
			// Modifiers are cut to Alt, Control and Shift, so MOD_WIN and MOD_NOREPEAT are
			// dropped, and a Win combination also fires on the key without Win.
			hotkeys[hWnd + ":" + id] = new object[] { hWnd, id, fsModifiers & 7, vk };
			return true;
		}

		public static bool UnregisterHotKey(IntPtr hWnd, int id)
		{
			bool had = hotkeys.ContainsKey(hWnd + ":" + id);
			hotkeys.Remove(hWnd + ":" + id);
			return had;
		}

		// A registered combination pressed in the program is swallowed and WM_HOTKEY (wParam = id) goes to
		// the registering window's PreFilterMessage.
		class HotkeyFilter : IMessageFilter
		{
			public bool PreFilterMessage(ref Message m)
			{
				if (m.Msg != 0x0100 && m.Msg != 0x0104) return false;
				Keys k = Control.ModifierKeys;
				int mods = ((k & Keys.Alt) != 0 ? 1 : 0) | ((k & Keys.Control) != 0 ? 2 : 0) | ((k & Keys.Shift) != 0 ? 4 : 0);
				int vk = (int)m.WParam & 0xFFFF;
				foreach (object[] h in hotkeys.Values)
				{
					IMessageFilter f = Control.FromHandle((IntPtr)h[0]) as IMessageFilter;
					// A registering control that is not an IMessageFilter gets no WM_HOTKEY, and
					// the key goes on to its target; user32 posts WM_HOTKEY to any window.
					if ((int)h[2] != mods || (int)h[3] != vk || f == null) continue;
					Message hm = Message.Create((IntPtr)h[0], 0x0312, (IntPtr)(int)h[1], (IntPtr)(mods | vk << 16));
					f.PreFilterMessage(ref hm);
					return true;
				}
				return false;
			}
		}
	}

	// The X display connection the user32/gdi32 stand-ins use.
	static class XDisplay
	{
		const string X11 = "libX11.so.6";
		static IntPtr dpy;

		internal static IntPtr Dpy
		{
			get { if (dpy == IntPtr.Zero) dpy = XOpenDisplay(IntPtr.Zero); return dpy; }
		}

		internal static IntPtr Root
		{
			get { return XDefaultRootWindow(Dpy); }
		}

		// XWindowAttributes as ints: [0] x, [1] y, [2] width, [3] height, [23] map_state.
		internal static int[] Attr(IntPtr w)
		{
			int[] a = new int[34];
			XGetWindowAttributes(Dpy, w, a);
			return a;
		}

		internal static Point Origin(IntPtr w)
		{
			int x, y; IntPtr c;
			XTranslateCoordinates(Dpy, w, Root, 0, 0, out x, out y, out c);
			return new Point(x, y);
		}

		internal static IntPtr[] Children(IntPtr w)
		{
			IntPtr r, p, list; int n;
			if (XQueryTree(Dpy, w, out r, out p, out list, out n) == 0) return new IntPtr[0];
			IntPtr[] ch = new IntPtr[n];
			if (n > 0) Marshal.Copy(list, ch, 0, n);
			if (list != IntPtr.Zero) XFree(list);
			return ch;
		}

		internal static IntPtr Parent(IntPtr w)
		{
			IntPtr r, p, list; int n;
			if (XQueryTree(Dpy, w, out r, out p, out list, out n) == 0) return IntPtr.Zero;
			if (list != IntPtr.Zero) XFree(list);
			return p;
		}

		internal static string Name(IntPtr w)
		{
			IntPtr s;
			if (XFetchName(Dpy, w, out s) == 0 || s == IntPtr.Zero) return "";
			string name = Marshal.PtrToStringAnsi(s);
			XFree(s);
			return name;
		}

		internal static string ClassName(IntPtr w)
		{
			IntPtr[] hint = new IntPtr[2];
			if (XGetClassHint(Dpy, w, hint) == 0) return "";
			string name = Marshal.PtrToStringAnsi(hint[1]);
			XFree(hint[0]); XFree(hint[1]);
			return name;
		}

		[DllImport(X11)] static extern IntPtr XOpenDisplay(IntPtr name);
		[DllImport(X11)] static extern IntPtr XDefaultRootWindow(IntPtr dpy);
		[DllImport(X11)] static extern int XGetWindowAttributes(IntPtr dpy, IntPtr w, int[] attr);
		[DllImport(X11)] static extern int XQueryTree(IntPtr dpy, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int n);
		[DllImport(X11)] static extern int XFetchName(IntPtr dpy, IntPtr w, out IntPtr name);
		[DllImport(X11)] static extern int XGetClassHint(IntPtr dpy, IntPtr w, IntPtr[] hint);
		[DllImport(X11)] internal static extern int XFree(IntPtr p);
		[DllImport(X11)] internal static extern bool XTranslateCoordinates(IntPtr dpy, IntPtr src, IntPtr dst, int x, int y, out int dx, out int dy, out IntPtr child);
		[DllImport(X11)] internal static extern bool XQueryPointer(IntPtr dpy, IntPtr w, out IntPtr root, out IntPtr child, out int rx, out int ry, out int wx, out int wy, out uint mask);
		[DllImport(X11)] internal static extern int XGetInputFocus(IntPtr dpy, out IntPtr focus, out int revert);
		[DllImport(X11)] internal static extern IntPtr XGetImage(IntPtr dpy, IntPtr d, int x, int y, uint w, uint h, ulong planes, int format);
		[DllImport(X11)] internal static extern int XDestroyImage(IntPtr img);
		[DllImport("libXfixes.so.3")] internal static extern IntPtr XFixesGetCursorImage(IntPtr dpy);
	}
}

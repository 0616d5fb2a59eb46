using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace Lanviro
{
	/// <summary>
	/// Screen capture: the tray menu, the ScreenCapture menu toggles and the capture hotkeys.
	/// </summary>
	public partial class LanviroMain
	{
		IntPtr hotkeyWindow;
		int hotkeyCount;

		partial void StartCapture()
		{
			LanviroSetup.hotkeyConfigs.Clear();
			LanviroSetup.hotkeyConfigs.AddRange(HotkeyConfig.Load(LanviroSetup.HotkeyConfigXMLFile));
			CaptureAsNewLayerMI.Checked = LanviroSetup.CaptureAsNewLayer;
			RegistHotkeys();
			HandleDestroyed += delegate { UnregistHotkeys(); };
			LanviroNotify.Visible = true;
			FormClosed += delegate { LanviroNotify.Visible = false; };
		}

		/// <summary>Registers one hotkey per entry of LanviroSetup.hotkeyConfigs; its id is the entry's index.</summary>
		public void RegistHotkeys()
		{
			UnregistHotkeys();
			hotkeyWindow = Handle;
			hotkeyCount = LanviroSetup.hotkeyConfigs.Count;
			for (int i = 0; i < hotkeyCount; i++)
			{
				HotkeyConfig hk = (HotkeyConfig)LanviroSetup.hotkeyConfigs[i];
				if (hk.VirtualKey() != 0)
					User32.RegisterHotKey(Handle, i, (hk.CtrlKey ? User32.MOD_CONTROL : 0) | (hk.AltKey ? User32.MOD_ALT : 0), hk.VirtualKey());
			}
		}

		void UnregistHotkeys()
		{
			for (int i = 0; i < hotkeyCount; i++) User32.UnregisterHotKey(hotkeyWindow, i);
		}

		/// <summary>WM_HOTKEY from PreFilterMessage: runs the capture of the entry whose index is the hotkey id.</summary>
		internal bool HotkeyMessage(ref System.Windows.Forms.Message m)
		{
			int id = (int)m.WParam;
			if (m.Msg != WindowsMessages.WM_HOTKEY || id < 0 || id >= LanviroSetup.hotkeyConfigs.Count) return false;
			HotkeyCapture((HotkeyConfig)LanviroSetup.hotkeyConfigs[id]);
			return true;
		}

		/// <summary>
		/// A capture with a hotkey entry's options: the window under the cursor (scrolled to its end with autoScroll),
		/// the fixed region, or the shape marked on the screen; resized to the output size; into Lanviro, or to the
		/// entry's program as a PNG file when newPanel is off.
		/// </summary>
		internal void HotkeyCapture(HotkeyConfig hk)
		{
			Bitmap bmp;
			if (hk.autoScroll) bmp = ScreenCapture.CaptureActiveWindowScroll();
			else if (hk.activeWindow) bmp = ScreenCapture.CaptureActiveWindow();
			else if (hk.FixWidth > 0 && hk.FixHeight > 0)
				using (Bitmap screen = GrabScreen(hk.IncludeCursor)) bmp = CaptureRegion(screen, Shape.rectangle, new Point[] { new Point(hk.FixPosX, hk.FixPosY), new Point(hk.FixPosX + hk.FixWidth, hk.FixPosY + hk.FixHeight) });
			else bmp = SelectRegion(hk.CaptureShape, hk.IncludeCursor);
			if (bmp == null) return;
			if (hk.OutputImgWidth > 0 && hk.OutputImgHeight > 0)
				using (Bitmap captured = bmp) bmp = new Bitmap(captured, hk.OutputImgWidth, hk.OutputImgHeight);
			if (hk.NewPanel || hk.Program == null || hk.Program.Trim().Length == 0)
			{
				DeliverCapture(bmp, !LanviroSetup.CaptureAsNewLayer);
				return;
			}
			string file = Path.Combine(Path.GetTempPath(), "capture" + DateTime.Now.Ticks + ".png");
			using (bmp) bmp.Save(file, ImageFormat.Png);
			try
			{
				Process.Start(hk.Program, "\"" + file + "\"");
			}
			catch (Win32Exception ex)
			{
				MessageBox.Show(hk.Program + ": " + ex.Message, LanviroSetup.SoftwareTitle);
			}
		}

		internal static Bitmap GrabScreen(bool withCursor)
		{
			using (Image img = withCursor ? ScreenCapture.CaptureScreenWithCursor() : ScreenCapture.CaptureScreen())
				return PhotoPanel.To32(img);
		}

		/// <summary>
		/// The screen (Shape.unknown), or the region the user marks on it in that shape; null if cancelled or empty.
		/// </summary>
		internal Bitmap SelectRegion(Shape shape, bool withCursor)
		{
			Bitmap screen = GrabScreen(withCursor);
			if (shape == Shape.unknown) return screen;
			using (screen)
			using (CaptureRegionForm f = new CaptureRegionForm(screen, shape))
				return f.ShowDialog() == DialogResult.OK ? CaptureRegion(screen, shape, f.Points) : null;
		}

		/// <summary>
		/// The part of the screen image inside the shape marked by the points, transparent outside it; an empty region is
		/// reported and gives null.
		/// </summary>
		internal static Bitmap CaptureRegion(Bitmap screen, Shape shape, Point[] pts)
		{
			GraphicsPath path = LanviroShapeTool.ShapePath(shape, pts);
			Rectangle r = path == null ? Rectangle.Empty : Rectangle.Intersect(Rectangle.Ceiling(path.GetBounds()), new Rectangle(Point.Empty, screen.Size));
			if (r.Width < 1 || r.Height < 1)
			{
				if (path != null) path.Dispose();
				MessageBox.Show(LanviroSetup.Translate("The region is empty: drag a box, or mark three points or more."), LanviroSetup.SoftwareTitle);
				return null;
			}
			Bitmap bmp = new Bitmap(r.Width, r.Height, PixelFormat.Format32bppArgb);
			using (path)
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.TranslateTransform(-r.X, -r.Y);
				g.SetClip(path);
				g.DrawImage(screen, new Rectangle(Point.Empty, screen.Size));
			}
			return bmp;
		}

		/// <summary>A capture as a new canvas, or as a new layer of the current canvas.</summary>
		internal void DeliverCapture(Bitmap bmp, bool newCanvas)
		{
			if (newCanvas || curPanel == null)
			{
				NewPanel(bmp, null);
				return;
			}
			curPanel.SaveUndo();
			curPanel.AddLayer(new Layer(bmp, Point.Empty));
		}

		void TrayCapture(Shape shape)
		{
			Bitmap bmp = SelectRegion(shape, IncludeCursorMI.Checked);
			if (bmp != null) DeliverCapture(bmp, !LanviroSetup.CaptureAsNewLayer);
		}

		internal void RestoreFromTray()
		{
			Show();
			if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
			Activate();
		}

		private void HotkeySetupMI_Click(object sender, System.EventArgs e)
		{
			using (ScreenCaptureSetup f = new ScreenCaptureSetup(this)) f.ShowDialog();
		}

		private void notifyHotkeySetup_Click(object sender, System.EventArgs e)
		{
			HotkeySetupMI_Click(sender, e);
		}

		private void IncludeCursorMI_Click_1(object sender, System.EventArgs e)
		{
			IncludeCursorMI.Checked = !IncludeCursorMI.Checked;
		}

		private void CaptureAsNewLayerMI_Click(object sender, System.EventArgs e)
		{
			CaptureAsNewLayerMI.Checked = LanviroSetup.CaptureAsNewLayer = !LanviroSetup.CaptureAsNewLayer;
		}

		private void LanviroNotify_DoubleClick(object sender, System.EventArgs e)
		{
			RestoreFromTray();
		}

		private void notifyRestoreItem_Click(object sender, System.EventArgs e)
		{
			RestoreFromTray();
		}

		private void notifyColorItem_Click(object sender, System.EventArgs e)
		{
			using (Bitmap screen = GrabScreen(false))
			using (CaptureRegionForm f = new CaptureRegionForm(screen, Shape.point))
				if (f.ShowDialog() == DialogResult.OK) SetPaintColor(screen.GetPixel(f.Points[0].X, f.Points[0].Y));
		}

		private void notifyPolygonItem_Click(object sender, System.EventArgs e) { TrayCapture(Shape.polygon); }
		private void notifyFreehandItem_Click(object sender, System.EventArgs e) { TrayCapture(Shape.freehand); }
		private void notifyRoundRectItem_Click(object sender, System.EventArgs e) { TrayCapture(Shape.roundrect); }
		private void notifyCircleItem_Click(object sender, System.EventArgs e) { TrayCapture(Shape.circle); }
		private void notifyOvalItem_Click(object sender, System.EventArgs e) { TrayCapture(Shape.oval); }
		private void notifySquareItem_Click(object sender, System.EventArgs e) { TrayCapture(Shape.square); }
		private void notifyRectItem_Click(object sender, System.EventArgs e) { TrayCapture(Shape.rectangle); }
		private void notifyScreenItem_Click(object sender, System.EventArgs e) { TrayCapture(Shape.unknown); }
	}
}

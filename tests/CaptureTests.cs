using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Xunit;

namespace Lanviro.Tests
{
    public class CaptureTests
    {
        static readonly int Red = Color.Red.ToArgb(), Yellow = Color.Yellow.ToArgb();

        // A window at (100,100)-(300,300): red, lime / blue, yellow quarters.
        static Form ColourForm()
        {
            Form f = new Form();
            f.FormBorderStyle = FormBorderStyle.None;
            f.StartPosition = FormStartPosition.Manual;
            f.Bounds = new Rectangle(100, 100, 200, 200);
            f.TopMost = true;
            Color[] c = { Color.Red, Color.Lime, Color.Blue, Color.Yellow };
            for (int i = 0; i < 4; i++)
            {
                Panel p = new Panel();
                p.BackColor = c[i];
                p.SetBounds(i % 2 * 100, i / 2 * 100, 100, 100);
                f.Controls.Add(p);
            }
            f.Show();
            Pump();
            return f;
        }

        [Fact]
        public void EachShapeKeepsTheScreenInsideAndClearsOutside()
        {
            using (ColourForm())
            {
                Bitmap screen = LanviroMain.GrabScreen(false);
                Point a = new Point(100, 100), b = new Point(300, 300), c = new Point(300, 100), d = new Point(100, 300);
                Bitmap rect = LanviroMain.CaptureRegion(screen, Shape.rectangle, new[] { new Point(110, 110), new Point(290, 290) });
                Assert.Equal(new Size(180, 180), rect.Size);
                Assert.Equal(new[] { Red, Color.Lime.ToArgb(), Color.Blue.ToArgb(), Yellow }, new[] { rect.GetPixel(0, 0).ToArgb(), rect.GetPixel(179, 0).ToArgb(), rect.GetPixel(0, 179).ToArgb(), rect.GetPixel(179, 179).ToArgb() });
                Assert.Equal(new Size(190, 190), LanviroMain.CaptureRegion(screen, Shape.square, new[] { new Point(290, 290), new Point(100, 200) }).Size);
                foreach (Shape s in new[] { Shape.oval, Shape.roundrect })
                {
                    Bitmap bmp = LanviroMain.CaptureRegion(screen, s, new[] { a, b });
                    Assert.Equal(new Size(200, 200), bmp.Size);
                    Assert.Equal(0, bmp.GetPixel(0, 0).A);
                    Assert.Equal(Red, bmp.GetPixel(50, 50).ToArgb());
                    Assert.Equal(Yellow, bmp.GetPixel(150, 150).ToArgb());
                }
                Bitmap tri = LanviroMain.CaptureRegion(screen, Shape.polygon, new[] { a, c, new Point(200, 200), d });
                Assert.Equal(Red, tri.GetPixel(20, 20).ToArgb());
                Assert.Equal(0, tri.GetPixel(199, 199).A);
                var texts = FormDriver.Messages(() =>
                {
                    Assert.Null(LanviroMain.CaptureRegion(screen, Shape.rectangle, new[] { a }));
                    Assert.Null(LanviroMain.CaptureRegion(screen, Shape.polygon, new[] { a, b, a }));
                    Assert.Null(LanviroMain.CaptureRegion(screen, Shape.oval, new[] { a, c }));
                });
                Assert.Equal(3, texts.Count);
            }
        }

        [Fact]
        public void TrayCaptureOpensACanvasOrALayerWhenCaptureAsNewLayerIsOn()
        {
            using (LanviroMain main = FormDriver.Open())
            using (ColourForm())
            {
                OnOverlay(() => FormDriver.Click(main, "notifyRectItem"), () => Drag(new Point(110, 110), new Point(200, 150), new Point(290, 290)));
                PhotoPanel panel = main.curPanel;
                Assert.Equal(new Size(180, 180), panel.getBgImageSize());
                Assert.Equal(Yellow, panel.Composite.GetPixel(170, 170).ToArgb());
                try
                {
                    FormDriver.Click(main, "CaptureAsNewLayerMI");
                    OnOverlay(() => FormDriver.Click(main, "notifyCircleItem"), () => Drag(new Point(100, 100), new Point(200, 200)));
                    Assert.Same(panel, main.curPanel);
                    Assert.Equal(2, panel.Layers.Count);
                    Layer layer = panel.CurLayer;
                    Assert.Equal(Red, layer.bmp.GetPixel(20, 20).ToArgb());
                    Assert.Equal(0, layer.bmp.GetPixel(1, 1).A);
                }
                finally
                {
                    LanviroSetup.CaptureAsNewLayer = false;
                }
            }
        }

        [Fact]
        public void ScreenCaptureDrawsTheCursorOnlyWhenIncludeCursorIsOn()
        {
            using (LanviroMain main = FormDriver.Open())
            using (ColourForm())
            {
                Move(new Point(150, 150));
                FormDriver.Click(main, "IncludeCursorMI");
                FormDriver.Click(main, "notifyScreenItem");
                Bitmap with = main.curPanel.Composite;
                Assert.Equal(Screen.PrimaryScreen.Bounds.Size, with.Size);
                FormDriver.Click(main, "IncludeCursorMI");
                FormDriver.Click(main, "notifyScreenItem");
                Bitmap without = main.curPanel.Composite;
                Assert.NotSame(with, without);
                Assert.Equal(0, NotRed(without));
                Assert.True(NotRed(with) > 10);
            }
        }

        static int NotRed(Bitmap bmp)
        {
            int n = 0;
            for (int y = 120; y < 190; y++)
                for (int x = 120; x < 190; x++)
                    if (bmp.GetPixel(x, y).ToArgb() != Red) n++;
            return n;
        }

        [Fact]
        public void CaptureColorSetsTheActivePaintColour()
        {
            using (LanviroMain main = FormDriver.Open())
            using (ColourForm())
            {
                OnOverlay(() => FormDriver.Click(main, "notifyColorItem"), () => Drag(new Point(250, 150)));
                Assert.Equal(Color.Lime.ToArgb(), main.colorLable.BackColor.ToArgb());
                FormDriver.Get<CheckBox>(main, "activeColorPanelCheck").Checked = true;
                OnOverlay(() => FormDriver.Click(main, "notifyColorItem"), () => Drag(new Point(150, 250)));
                Assert.Equal(Color.Blue.ToArgb(), main.secColorLable.BackColor.ToArgb());
                Assert.Equal(Color.Lime.ToArgb(), main.colorLable.BackColor.ToArgb());
            }
        }

        [Fact]
        public void TrayRestoreShowsTheHiddenMainWindow()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                Assert.True(FormDriver.Get<NotifyIcon>(main, "LanviroNotify").Visible);
                main.WindowState = FormWindowState.Minimized;
                main.Hide();
                FormDriver.Click(main, "notifyRestoreItem");
                Assert.True(main.Visible);
                Assert.NotEqual(FormWindowState.Minimized, main.WindowState);
            }
        }

        [Fact]
        public void HotkeySavedInTheDialogSurvivesARestartAndCaptures()
        {
            string file = LanviroSetup.HotkeyConfigXMLFile;
            File.Delete(file);
            try
            {
                using (LanviroMain main = FormDriver.Open())
                {
                    Assert.Single(LanviroSetup.hotkeyConfigs);
                    OnForm("ScreenCaptureSetup", () => FormDriver.Click(main, "notifyHotkeySetup"), f =>
                    {
                        FormDriver.Get<ComboBox>(f, "htkey").Text = "F7";
                        FormDriver.Get<CheckBox>(f, "altCheck").Checked = false;
                        string[] boxes = { "positionX", "positionY", "fixedWidth", "fixedHeight" }, values = { "110", "120", "80", "60" };
                        for (int i = 0; i < 4; i++) FormDriver.Get<TextBox>(f, boxes[i]).Text = values[i];
                        FormDriver.Get<Button>(f, "Ok").PerformClick();
                        FormDriver.Get<Button>(f, "Done").PerformClick();
                    });
                }
                LanviroSetup.hotkeyConfigs.Clear();
                using (LanviroMain main = FormDriver.Open())
                using (ColourForm())
                {
                    HotkeyConfig hk = (HotkeyConfig)LanviroSetup.hotkeyConfigs[0];
                    Assert.Equal("F7", hk.TheKey);
                    Assert.True(hk.CtrlKey);
                    main.Activate();
                    Pump();
                    Key(0xffe3, true); Key(0xffc4, true); Key(0xffc4, false); Key(0xffe3, false);
                    Pump();
                    Assert.NotNull(main.curPanel);
                    Bitmap bmp = main.curPanel.Composite;
                    Assert.Equal(new Size(80, 60), bmp.Size);
                    Assert.Equal(Red, bmp.GetPixel(79, 59).ToArgb());
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        // Runs open (which shows a modal form of that type) and, once the form is up, act on it.
        internal static void OnForm(string type, Action open, Action<Form> act)
        {
            Timer t = new Timer();
            t.Interval = 200;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                    if (f.GetType().Name == type && f.Visible)
                    {
                        t.Stop();
                        act(f);
                        return;
                    }
            };
            t.Start();
            try { open(); }
            finally { t.Dispose(); }
        }

        static void OnOverlay(Action open, Action mouse)
        {
            OnForm("CaptureRegionForm", open, f => mouse());
        }

        static void Pump()
        {
            for (int i = 0; i < 6; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XKeysymToKeycode(IntPtr d, IntPtr keysym);
        [DllImport("libX11.so.6")] static extern int XFlush(IntPtr d);
        [DllImport("libXtst.so.6")] static extern int XTestFakeKeyEvent(IntPtr d, int keycode, bool press, IntPtr delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeButtonEvent(IntPtr d, int button, bool press, IntPtr delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeMotionEvent(IntPtr d, int screen, int x, int y, IntPtr delay);
        static IntPtr xd = XOpenDisplay(IntPtr.Zero);

        static void Key(long sym, bool press)
        {
            XTestFakeKeyEvent(xd, XKeysymToKeycode(xd, (IntPtr)sym), press, IntPtr.Zero);
            XFlush(xd);
        }

        static void Move(Point p)
        {
            XTestFakeMotionEvent(xd, -1, p.X, p.Y, IntPtr.Zero);
            XFlush(xd);
            Pump();
        }

        static void Drag(params Point[] pts)
        {
            Move(pts[0]);
            XTestFakeButtonEvent(xd, 1, true, IntPtr.Zero);
            foreach (Point p in pts) Move(p);
            XTestFakeButtonEvent(xd, 1, false, IntPtr.Zero);
            XFlush(xd);
            Pump();
        }
    }
}

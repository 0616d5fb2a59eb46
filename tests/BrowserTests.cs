/*
 * Drives the main window through FormDriver, which opens a LanviroMain, clicks named menu items
 * and controls and returns the messages they show, to check image browsing and opening, the
 * toolbar and help items, the flat tool panels and the drawing-mode switches. ImageDir gives each
 * test a fresh temporary folder holding a red PNG, a blue BMP and a text file, so a test can
 * expect exactly two images to be listed or opened. Opened puts a small sh script in place of the
 * static LanviroMain.Opener, clicks each item in turn and returns the first argument the script
 * wrote to its log, then puts the old opener back. That script is made executable with chmod, so
 * those tests need a Unix-like system with sh.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Lanviro.Controls;
using Xunit;

namespace Lanviro.Tests
{
    public class BrowserTests
    {
        static string ImageDir()
        {
            // The GUID suffix gives every call its own folder, so files from one test never show
            // up in another.
            string dir = Path.Combine(Path.GetTempPath(), "lanviro_browser_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Each pair is a file name and a colour; the extension picks the format, so a.png is
            // saved as PNG and b.bmp as BMP, both 30 by 20 pixels.
            foreach (object[] f in new object[][] { new object[] { "a.png", Color.Red }, new object[] { "b.bmp", Color.Blue } })
                using (Bitmap b = FormDriver.Solid(30, 20, (Color)f[1]))
                    b.Save(Path.Combine(dir, (string)f[0]), f[0].ToString().EndsWith("png") ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Bmp);
            // A file that is not an image, which the browser and the directory opener must skip:
            // the tests expect two entries, not three.
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not an image");
            return dir;
        }

        [Fact]
        public void BrowserShowsThumbnailsAndOpensTheChosenImage()
        {
            string dir = ImageDir();
            using (LanviroMain main = FormDriver.Open())
            {
                ImageOpenFileDialog b = main.ShowImageBrowser(dir);
                // Only the two images are listed, a.png before b.bmp.
                Assert.Equal(new[] { "a.png", "b.bmp" }, new[] { b.list.Items[0].Text, b.list.Items[1].Text });
                Assert.Equal(2, b.list.LargeImageList.Images.Count);
                // The 30 by 20 red image, made into a 64 by 64 thumbnail, must still be red at the
                // centre pixel (32, 32).
                Assert.Equal(Color.Red.ToArgb(), ImageOpenFileDialog.Thumbnail(Path.Combine(dir, "a.png"), new Size(64, 64)).GetPixel(32, 32).ToArgb());
                b.list.Items[1].Selected = true;
                b.okBt.PerformClick();
                Assert.EndsWith("b.bmp", main.curPanel.photoFile);
                // Pressing OK loads the chosen file into the current panel but leaves the browser
                // open, so it is closed here.
                Assert.True(b.form.Visible);
                b.form.Close();
            }
        }

        [Fact]
        public void BrowserOfTheCurrentImagesDirectory()
        {
            string dir = ImageDir();
            using (LanviroMain main = FormDriver.Open())
            {
                // With no image open the item shows exactly one message and no browser, and a new,
                // unsaved image gets the same single message.
                Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "openCurImgDir")));
                main.NewImage();
                Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "openCurImgDir")));
                main.OpenImageFile(Path.Combine(dir, "a.png"));
                FormDriver.Click(main, "openCurImgDir");
                // Once a file from the folder is open, the click opens a browser owned by the main
                // form; the newest owned form is that browser, and its title must end with the
                // folder path.
                Form browser = main.OwnedForms[main.OwnedForms.Length - 1];
                Assert.EndsWith(dir, browser.Text);
                browser.Close();
            }
        }

        [Fact]
        public void OpenWholeDirectoryOpensEveryImage()
        {
            string dir = ImageDir();
            using (LanviroMain main = FormDriver.Open())
            {
                // The return value counts the images opened, each as its own MDI child: 2 here,
                // with notes.txt skipped.
                Assert.Equal(2, main.OpenImageDirectory(dir));
                Assert.Equal(2, main.MdiChildren.Length);
                // A folder that does not exist opens nothing, returns 0 and shows one message.
                Assert.Single(FormDriver.Messages(() => Assert.Equal(0, main.OpenImageDirectory(Path.Combine(dir, "missing")))));
            }
        }

        [Fact]
        public void OpenSelectedImagesThroughTheThumbnailDialog()
        {
            string dir = ImageDir();
            // The dialog instance is held so the timer below can reach its list and OK button.
            ImageOpenFileDialog d = LanviroSetup.ThumbOpenDialogPlug;
            using (LanviroMain main = FormDriver.Open())
            using (System.Windows.Forms.Timer t = new System.Windows.Forms.Timer())
            {
                // Makes the dialog start in the temporary folder.
                LanviroSetup.LastOpenDir = dir;
                t.Interval = 100;
                // The click is expected not to return while the dialog is shown, so a 100 ms
                // WinForms timer, ticking through the dialog's message loop, selects every file
                // and presses OK.
                t.Tick += delegate
                {
                    // Ticks before the dialog appears or after it closes do nothing.
                    if (d.form == null || !d.form.Visible) return;
                    foreach (ListViewItem item in d.list.Items) item.Selected = true;
                    d.okBt.PerformClick();
                };
                t.Start();
                FormDriver.Click(main, "openSelectedAlubmItem");
                // Both picked files are reported by the dialog and both are opened as MDI
                // children.
                Assert.Equal(2, d.FileNames.Length);
                Assert.Equal(2, main.MdiChildren.Length);
            }
        }

        [Fact]
        public void FlatToolBarViewSwitchesTheToolbarLook()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                ToolBar tb = FormDriver.Get<ToolBar>(main, "photoToolBar1");
                // The toolbars start flat with the item checked: one click unchecks it and turns
                // photoToolBar1 Normal, a second click checks it again.
                FormDriver.Click(main, "flatTbButton");
                Assert.False(FormDriver.Get<MenuItem>(main, "flatTbButton").Checked);
                Assert.Equal(ToolBarAppearance.Normal, tb.Appearance);
                FormDriver.Click(main, "flatTbButton");
                Assert.True(FormDriver.Get<MenuItem>(main, "flatTbButton").Checked);
                // The second click also returns SelectionTB to Flat, so the setting reaches more
                // than one toolbar.
                Assert.Equal(ToolBarAppearance.Flat, FormDriver.Get<ToolBar>(main, "SelectionTB").Appearance);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (LanviroMain main = FormDriver.Open())
                Assert.Equal(new[] { LanviroSetup.Version }, FormDriver.Messages(() => FormDriver.Click(main, "aboutItem")).ToArray());
        }

        // Clicks the items, after setup, with a stand-in opener that records what it is handed.
        internal static string[] Opened(Action<LanviroMain> setup, params string[] items)
        {
            // The log file sits in this call's own folder, next to the script.
            string dir = Path.Combine(Path.GetTempPath(), "lanviro_open_" + Guid.NewGuid().ToString("N")), log = Path.Combine(dir, "log");
            Directory.CreateDirectory(dir);
            string opener = Path.Combine(dir, "opener"), old = LanviroMain.Opener;
            // The script writes to log.tmp and then renames it to log, so the polling loop below
            // only sees the log once it is complete.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" > " + log + ".tmp && mv " + log + ".tmp " + log + "\n");
            // The script must be executable to be started directly; waiting makes sure chmod has
            // finished before any click.
            Process.Start("chmod", "+x " + opener).WaitForExit();
            // Opener is static, so the finally block restores it even when an assertion fails.
            LanviroMain.Opener = opener;
            try
            {
                using (LanviroMain main = FormDriver.Open())
                {
                    if (setup != null) setup(main);
                    return Array.ConvertAll(items, item =>
                    {
                        // Removing the previous log makes the poll wait for this item's output and
                        // not read the last one.
                        File.Delete(log);
                        // A click that shows any message fails the test, since the item is
                        // expected to hand its target to the opener quietly.
                        Assert.Empty(FormDriver.Messages(() => FormDriver.Click(main, item)));
                        // The script runs as its own process, so the test polls up to 100 times 50
                        // ms, about 5 seconds; if the log never appears, ReadAllText throws and
                        // the test fails.
                        for (int i = 0; i < 100 && !File.Exists(log); i++) Thread.Sleep(50);
                        // Trim drops the newline that echo adds.
                        return File.ReadAllText(log).Trim();
                    });
                }
            }
            finally { LanviroMain.Opener = old; }
        }

        [Fact]
        public void AcknowledgementOpensTheReleaseNote()
        {
            // The acknowledgement item hands the opener a path ending in release_note.txt, and
            // that file must contain "Thanks".
            string file = Opened(null, "AcksMI")[0];
            Assert.EndsWith("release_note.txt", file);
            Assert.Contains("Thanks", File.ReadAllText(file));
        }

        [Fact]
        public void WebLinksOpenTheirPages()
        {
            // Every link is ProductSite plus a suffix, for example ProductSite followed by "club";
            // lanviroLinkMI opens ProductSite itself, so its suffix is empty.
            Assert.Equal(new[] { "download", "templates", "freebies", "", "club" },
                Array.ConvertAll(Opened(null, "menuItem17", "menuItem56", "menuItem57", "lanviroLinkMI", "lanviroClubMI"), u => u.Substring(LanviroMain.ProductSite.Length)));
        }

        [Fact]
        public void WithoutAViewerTheHelpItemReportsIt()
        {
            string old = LanviroMain.Opener;
            // An opener path that does not exist makes starting it fail.
            LanviroMain.Opener = "/no/such/opener";
            try
            {
                using (LanviroMain main = FormDriver.Open())
                {
                    // The failure shows exactly one message, and it must contain the site address.
                    string m = Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "lanviroLinkMI")));
                    Assert.Contains(LanviroMain.ProductSite, m);
                }
            }
            finally { LanviroMain.Opener = old; }
        }

        [Fact]
        public void FlatPanelsGrowTheirHostToShowTheirContent()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                FlatToolPanel smudge = FormDriver.Get<FlatToolPanel>(main, "smudgeFlatPanel"), brush = FormDriver.Get<FlatToolPanel>(main, "FlatPaintBrushpanel");
                Label l = new Label();
                // A 500 by 90 label at (10, 5) reaches x = 510 and y = 95.
                l.Bounds = new Rectangle(10, 5, 500, 90);
                smudge.Controls.Add(l);
                FormDriver.Get<DevComponents.DotNetBar.TabControl>(main, "operationflatTab").SelectedTab = FormDriver.Get<DevComponents.DotNetBar.TabItem>(main, "tabItem16");
                // Lets the messages queued by the tab switch run before sizes are checked.
                Application.DoEvents();
                // The smudge panel's client area has grown to the label's far edges: 10 + 500 wide
                // and 5 + 90 high.
                Assert.Equal(new Size(510, 95), smudge.ClientSize);
                Label l2 = new Label();
                l2.Bounds = new Rectangle(0, 0, 300, 800);
                brush.Controls.Add(l2);
                // With no DoEvents, a 300 by 800 label must already make the brush panel and its
                // parent at least 300 wide and the panel at least 800 high; the message prints
                // both bounds if not.
                Assert.True(brush.Width >= 300 && brush.Parent.Width >= 300 && brush.Height >= 800, brush.Bounds + " " + brush.Parent.Bounds);
            }
        }

        static void ClickLabel(LanviroMain main, string label)
        {
            // Label has no PerformClick, so its protected OnClick is called by name.
            FormDriver.Call(FormDriver.Get<Label>(main, label), "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void ModeSwitchesAndTheirLabelsChooseDrawingAndInstantModes()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                OpMixRadio y = FormDriver.Get<OpMixRadio>(main, "opMixRadioY"), xy = FormDriver.Get<OpMixRadio>(main, "opMixRadioXY"),
                    auto = FormDriver.Get<OpMixRadio>(main, "opMixRadioInstant"), after = FormDriver.Get<OpMixRadio>(main, "opMixRadio2");
                // At start both XY drawing and instant apply are on, with the instant switch
                // checked and the other apply switch unchecked.
                Assert.True(main.DrawXY && main.ApplyInstant);
                Assert.Equal(CheckState.Checked, auto.Checked);
                Assert.Equal(CheckState.Unchecked, after.Checked);
                // Checking the Y switch turns XY drawing off and unchecks the XY switch.
                y.Checked = CheckState.Checked;
                Assert.False(main.DrawXY);
                Assert.Equal(CheckState.Unchecked, xy.Checked);
                // After two clicks on this label XY drawing is on again.
                ClickLabel(main, "div2Lbel");
                ClickLabel(main, "div2Lbel");
                Assert.True(main.DrawXY);
                // After two clicks on div0Lbel instant apply is off and the checks have moved from
                // the instant switch to the other apply switch.
                ClickLabel(main, "div0Lbel");
                ClickLabel(main, "div0Lbel");
                Assert.False(main.ApplyInstant);
                Assert.Equal(new[] { CheckState.Unchecked, CheckState.Checked }, new[] { auto.Checked, after.Checked });
                // Two clicks on div1Lbel turn instant apply back on.
                ClickLabel(main, "div1Lbel");
                ClickLabel(main, "div1Lbel");
                Assert.True(main.ApplyInstant);
                // One click on apply2Lb turns instant apply off, and one click on operationLb
                // turns XY drawing off.
                ClickLabel(main, "apply2Lb");
                Assert.False(main.ApplyInstant);
                ClickLabel(main, "operationLb");
                Assert.False(main.DrawXY);
            }
        }
    }
}

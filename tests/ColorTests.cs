/*
 * Drives the main window through FormDriver to check how a chosen colour moves between the primary
 * and secondary slots, the hex box, the colour band, the transparent colours and the palette
 * control. Palette files are checked both through the toolbar and menu, using the real open and
 * save dialogs, and directly through ColorPaletteControl's stream reading and writing. The dialog
 * and palette tests change shared state, the PaletteSaveType setting and files under
 * data/palettes, and restore it in finally blocks so later tests see the same start.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Lanviro.Coloring.Controls;
using Xunit;

namespace Lanviro.Tests
{
    public class ColorTests
    {
        /// <summary>
        /// The three colours used by every palette round trip. They are built with FromArgb so that
        /// the Colors helper's normalised values compare equal to them.
        /// </summary>
        static readonly Color[] Three = { Color.FromArgb(255, 0, 0), Color.FromArgb(0, 128, 255), Color.FromArgb(12, 34, 56) };

        // Runs the action and answers the file dialog d with the given file name (null: as proposed).
        static void Answer(FileDialog d, string file, Action action)
        {
            // Reaches the dialog's private file-name box and OK button by reflection, so a test
            // can fill in and accept a modal dialog that would otherwise block until a person
            // answered it.
            ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
            Button ok = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside the modal
            // loop that the dialog runs while action is blocked.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                // Ticks that come before the dialog is shown do nothing. Once the button is
                // visible, every tick fills the name and clicks again until the dialog closes.
                if (!ok.Visible) return;
                if (file != null) name.Text = file;
                ok.PerformClick();
            };
            timer.Start();
            // The timer is stopped even when the action throws, so it cannot click a dialog opened
            // later by another test.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>
        /// Copies each colour through ToArgb and FromArgb. Color equality also compares names and
        /// known-colour state, so without this a named colour read back would not equal the same
        /// ARGB value in Three.
        /// </summary>
        static Color[] Colors(ArrayList a)
        {
            Color[] r = new Color[a.Count];
            for (int i = 0; i < r.Length; i++) r[i] = Color.FromArgb(((Color)a[i]).ToArgb());
            return r;
        }

        /// <summary>
        /// Builds a byte buffer from mixed parts: a string adds its ASCII bytes, a byte array is
        /// added as it is, and any other value adds one byte through Convert.ToByte, which throws
        /// if it is above 255.
        /// </summary>
        static byte[] Bytes(params object[] parts)
        {
            MemoryStream ms = new MemoryStream();
            foreach (object p in parts)
            {
                byte[] b = p is string ? Encoding.ASCII.GetBytes((string)p) : p is byte[] ? (byte[])p : new byte[] { Convert.ToByte(p) };
                ms.Write(b, 0, b.Length);
            }
            return ms.ToArray();
        }

        /// <summary>
        /// Reads a palette from bytes held in memory. The tests below expect a list of colours
        /// back, or null when the content is not a palette they recognise.
        /// </summary>
        static ArrayList Read(byte[] b)
        {
            return ColorPaletteControl.ReadPalette(new MemoryStream(b));
        }

        [Fact]
        public void PickedColorsGoToTheActiveSlotAndEverythingFollowsIt()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                Bitmap icon = FormDriver.Get<Bitmap>(main, "paletteToolIcon");
                // Setting the primary label updates the paint colour, the hex text, the OLE colour
                // holder and the palette tool icon together.
                main.SetColor(main.colorLable, Color.FromArgb(10, 20, 30));
                Assert.Equal(Color.FromArgb(10, 20, 30), main.PaintColor);
                Assert.Equal("#0A141E", FormDriver.Get<TextBox>(main, "colorHexTextBox").Text);
                // The OLE value keeps red in the low byte: red 10 (0x0A), green 20 (0x14) and blue
                // 30 (0x1E) give 0x1E140A.
                Assert.Equal(0x1E140A, FormDriver.Get<Coloring.OleColorHolder>(main, "curColor").OleCol);
                Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), icon.GetPixel(5, 5).ToArgb());
                // Checking this box makes the secondary slot active. The paint colour becomes that
                // slot's colour, white here, and the hex box follows it.
                FormDriver.Get<CheckBox>(main, "activeColorPanelCheck").Checked = true;
                Assert.Equal(Color.White.ToArgb(), main.PaintColor.ToArgb());
                Assert.Equal("#FFFFFF", FormDriver.Get<TextBox>(main, "colorHexTextBox").Text);
                // With the secondary slot active, a new paint colour goes to the secondary label
                // and the palette's current colour, and the primary label keeps its earlier value.
                main.SetPaintColor(Color.Lime);
                Assert.Equal(Color.Lime.ToArgb(), main.secColorLable.BackColor.ToArgb());
                Assert.Equal(Color.FromArgb(10, 20, 30), main.colorLable.BackColor);
                Assert.Equal(Color.Lime.ToArgb(), FormDriver.Get<ColorPaletteControl>(main, "colorPaletteControl1").CurrentColor.ToArgb());
            }
        }

        [Fact]
        public void TypedHexIsTakenAndABadOneRefused()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                TextBox box = FormDriver.Get<TextBox>(main, "colorHexTextBox");
                box.Text = "12ab34";
                // Text without a leading # is still accepted, and the colour is parsed as two hex
                // digits each for red, green and blue.
                Assert.True(main.TakeHexColor(true));
                Assert.Equal(Color.FromArgb(0x12, 0xAB, 0x34), main.PaintColor);
                // A bad digit, a three-digit short form and an empty box each raise exactly one
                // message. The paint colour stays the same and the box is rewritten with the last
                // good value.
                foreach (string bad in new[] { "#12XY34", "#123", "" })
                {
                    box.Text = bad;
                    Assert.Single(FormDriver.Messages(() => main.TakeHexColor(true)));
                    Assert.Equal(Color.FromArgb(0x12, 0xAB, 0x34), main.PaintColor);
                    Assert.Equal("#12AB34", box.Text);
                }
            }
        }

        [Fact]
        public void SwitchSwapsPrimaryAndSecondary()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                main.SetColor(main.colorLable, Color.Red);
                main.SetColor(main.secColorLable, Color.Blue);
                // The click handler is called directly with a null sender and EventArgs.Empty, the
                // same way the form would raise it.
                FormDriver.Call(main, "SwitchColorPB_Click", null, EventArgs.Empty);
                Assert.Equal(Color.Blue.ToArgb(), main.PaintColor.ToArgb());
                Assert.Equal(Color.Red.ToArgb(), main.secColorLable.BackColor.ToArgb());
                Assert.Equal("#0000FF", FormDriver.Get<TextBox>(main, "colorHexTextBox").Text);
            }
        }

        [Fact]
        public void TheColorBandGivesTheColorAtTheClickedPoint()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                Bitmap band = (Bitmap)FormDriver.Get<Label>(main, "colorBand").Image;
                // The picked colour is the band image's pixel at the point: near its left edge it
                // is red, and a third of the way across it is mainly green.
                main.PickBandColor(new Point(1, 50));
                Color red = main.PaintColor;
                Assert.Equal(band.GetPixel(1, 50).ToArgb(), red.ToArgb());
                Assert.True(red.R > 200 && red.G < 60 && red.B < 60);
                main.PickBandColor(new Point(band.Width / 3, 50));
                Assert.True(main.PaintColor.G > 200 && main.PaintColor.R < 60);
                // A point just past the band's right edge still yields a colour, and the test
                // expects it to be mainly green.
                main.PickBandColor(new Point(band.Width + 1, 50));
                Assert.True(main.PaintColor.G > 200);
            }
        }

        [Fact]
        public void PaintColorBecomesTheGlobalOrTheLayerTransparentColor()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                main.SetPaintColor(Color.FromArgb(200, 0, 0));
                // Makes the paint colour the global transparent colour and shows it on the system
                // label.
                FormDriver.Click(main, "SetPanelColAsTrans");
                Assert.Equal(main.PaintColor, LanviroSetup.TranspColor);
                Assert.Equal(main.PaintColor, FormDriver.Get<Label>(main, "systemTransColorLb").BackColor);
                // Resets the global transparent colour so that later steps and tests start without
                // one.
                main.SetTranspColor(Color.Empty);

                // With no canvas open, the layer command reports one message and changes nothing.
                Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "SetColorAsLayerTransp")));
                Bitmap b = FormDriver.Solid(10, 10, Color.FromArgb(200, 0, 0));
                b.SetPixel(0, 0, Color.Blue);
                PhotoPanel p = main.NewPanel(b, null);
                // On a solid canvas, every pixel that matches the paint colour becomes fully
                // transparent in the composite. The one blue pixel at (0,0) stays opaque.
                FormDriver.Click(main, "SetColorAsLayerTransp");
                Assert.Equal(main.PaintColor, p.CurLayer.layerProp.TPColor);
                Assert.Equal(0, p.Composite.GetPixel(5, 5).A);
                Assert.Equal(255, p.Composite.GetPixel(0, 0).A);
            }
        }

        [Fact]
        public void ThePaletteStartsWithTheDefaultAndItsSwatchesAndKeysWork()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                ColorPaletteControl pal = FormDriver.Get<ColorPaletteControl>(main, "colorPaletteControl1");
                // A new palette control starts with sixteen default colours.
                Assert.Equal(16, pal.Colors.Count);
                // A left click on a swatch makes that swatch's colour the paint colour, gray for
                // the swatch at (15,5).
                FormDriver.Call(pal, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 15, 5, 0));
                Assert.Equal(Color.Gray.ToArgb(), main.PaintColor.ToArgb());
                main.SetPaintColor(Color.FromArgb(1, 2, 3));
                // Hovering over a swatch chooses where the keys act. Here it is the first swatch,
                // at (5,5).
                FormDriver.Call(pal, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, 5, 0));
                // The 'a' key inserts the current paint colour before the hovered swatch, so the
                // count goes to 17 and the new colour is at index 0.
                FormDriver.Call(pal, "OnKeyPress", new KeyPressEventArgs('a'));
                Assert.Equal(17, pal.Colors.Count);
                Assert.Equal(Color.FromArgb(1, 2, 3), pal.Colors[0]);
                // The 'd' key deletes the hovered swatch, which brings back black, the first
                // default colour, at index 0.
                FormDriver.Call(pal, "OnKeyPress", new KeyPressEventArgs('d'));
                Assert.Equal(Color.Black.ToArgb(), ((Color)pal.Colors[0]).ToArgb());
            }
        }

        [Fact]
        public void PaletteToolbarOpensAndTheSaveMenuSavesPalettes()
        {
            // All files go into the program's palette folder. The save tests expect newPal.aco as
            // the name the save dialog proposes.
            string dir = PhotoUtility.getCurDir() + "data/palettes/", gpl = dir + "t9.gpl", bad = dir + "t9.txt", saved = dir + "newPal.aco", savedAs = dir + "t10.gpl";
            // The save format is a global setting, so its value is kept here and restored in
            // finally.
            object type = GlobalSetting.GlobalSetting["PaletteSaveType"];
            try
            {
                using (LanviroMain main = FormDriver.Open())
                {
                    ColorPaletteControl pal = FormDriver.Get<ColorPaletteControl>(main, "colorPaletteControl1");
                    OpenFileDialog ofd = FormDriver.Get<OpenFileDialog>(main, "ofd");
                    SaveFileDialog sfd = FormDriver.Get<SaveFileDialog>(main, "sfd");
                    ToolBar tb = FormDriver.Get<ToolBar>(main, "PaletteTB");
                    File.WriteAllText(gpl, "GIMP Palette\n#\n255 0 0 a\n0 128 255 b\n12 34 56 c\n");
                    File.WriteAllText(bad, "not a palette");
                    // The first toolbar button opens the open dialog. Answering it with the GIMP
                    // file replaces the palette with its three colours.
                    Answer(ofd, gpl, () => FormDriver.Call(main, "PaletteTB_ButtonClick", tb, new ToolBarButtonClickEventArgs(tb.Buttons[0])));
                    Assert.Equal(Three, Colors(pal.Colors));
                    // Opening a file that is not a palette reports one message and keeps the three
                    // colours already loaded.
                    Assert.Single(FormDriver.Messages(() => Answer(ofd, bad, () => FormDriver.Call(main, "PaletteTB_ButtonClick", tb, new ToolBarButtonClickEventArgs(tb.Buttons[0])))));
                    Assert.Equal(3, pal.Colors.Count);

                    // Deletes the target files first, so that reading them afterwards proves this
                    // run wrote them.
                    foreach (string x in new[] { saved, savedAs }) File.Delete(x);
                    // A null answer accepts the proposed name, so Save writes newPal.aco in the
                    // current save type.
                    Answer(sfd, null, () => FormDriver.Click(main, "SavePaletteMI"));
                    using (Stream s = File.OpenRead(saved)) Assert.Equal(Three, Colors(ColorPaletteControl.ReadPalette(s)));
                    // Save As follows the setting. Switching it to .gpl makes the next file start
                    // with the GIMP header.
                    GlobalSetting.GlobalSetting["PaletteSaveType"] = ".gpl";
                    Answer(sfd, savedAs, () => FormDriver.Click(main, "SavePaletteAsMI"));
                    Assert.StartsWith("GIMP Palette", File.ReadAllText(savedAs));
                    using (Stream s = File.OpenRead(savedAs)) Assert.Equal(Three, Colors(ColorPaletteControl.ReadPalette(s)));
                }
            }
            finally
            {
                GlobalSetting.GlobalSetting["PaletteSaveType"] = type;
                foreach (string f in new[] { gpl, bad, saved, savedAs }) File.Delete(f);
            }
        }

        [Fact]
        public void EachWritableFormatReadsBackTheSameColors()
        {
            object type = GlobalSetting.GlobalSetting["PaletteSaveType"];
            // A control made outside the form works as well. Its defaults are cleared so that only
            // Three is saved.
            ColorPaletteControl pal = new ColorPaletteControl();
            pal.Colors.Clear();
            pal.Colors.AddRange(Three);
            try
            {
                foreach (string t in new[] { ".act", ".aco", ".ase", ".gpl", ".pal", ".png" })
                {
                    GlobalSetting.GlobalSetting["PaletteSaveType"] = t;
                    MemoryStream ms = new MemoryStream();
                    pal.SavePaletteToStream(ms);
                    ArrayList back = Read(ms.ToArray());
                    // An .act file reads back with more entries than were saved, so only its first
                    // three are compared.
                    Assert.Equal(Three, Colors(t == ".act" ? back.GetRange(0, 3) : back));
                }
            }
            finally { GlobalSetting.GlobalSetting["PaletteSaveType"] = type; pal.Dispose(); }
        }

        [Fact]
        public void EachReadableFormatIsKnownByItsContent()
        {
            // BitConverter gives the machine's byte order. Reversing the bytes makes the float
            // big-endian, the order the ASE buffer is expected to use.
            byte[] f = BitConverter.GetBytes(0.5f);
            Array.Reverse(f);
            // A minimal ASE block with one RGB entry. Its components are floats, and the test
            // expects them to read back as the colour 255,128,0.
            byte[] ase = Bytes("ASEF", 0, 1, 0, 0, 0, 0, 0, 1, 0, 1, 0, 0, 0, 24, 0, 2, 0, 65, 0, 0, "RGB ", new byte[] { 0x3F, 0x80, 0, 0 }, f, new byte[4], 0, 2);
            Assert.Equal(new[] { Color.FromArgb(255, 128, 0) }, Colors(Read(ase)));
            // Two ACO entries, each read back as one colour.
            byte[] aco = Bytes(0, 1, 0, 2, 0, 0, 255, 255, 0, 0, 128, 128, 0, 0, 0, 0, 0, 0, 0, 0, 255, 255, 0, 0);
            Assert.Equal(new[] { Color.FromArgb(255, 0, 128), Color.FromArgb(0, 0, 255) }, Colors(Read(aco)));
            // A RIFF PAL buffer with two entries, each a red, green and blue byte followed by a
            // flag byte.
            byte[] pal = Bytes("RIFF", 24, 0, 0, 0, "PAL data", 12, 0, 0, 0, 0, 3, 2, 0, 1, 2, 3, 0, 250, 251, 252, 0);
            Assert.Equal(new[] { Color.FromArgb(1, 2, 3), Color.FromArgb(250, 251, 252) }, Colors(Read(pal)));
            // The GIMP reader skips the Name and # lines, accepts CRLF line ends and extra spaces,
            // and ignores the name after the numbers.
            Assert.Equal(new[] { Color.FromArgb(9, 8, 7) }, Colors(Read(Bytes("GIMP Palette\r\nName: x\r\n# c\r\n  9   8   7\tx\r\n"))));
            MemoryStream ms = new MemoryStream();
            // A 2x1 PNG in which only one pixel is set. Only that one blue colour comes back, so
            // the transparent pixel is not read as a colour.
            using (Bitmap b = new Bitmap(2, 1)) { b.SetPixel(1, 0, Color.Blue); b.Save(ms, ImageFormat.Png); }
            Assert.Equal(new[] { Color.FromArgb(0, 0, 255) }, Colors(Read(ms.ToArray())));
            // Content that no reader recognises gives null rather than an empty list.
            Assert.Null(Read(Bytes("hello, not a palette")));
            // A RIFF header too short to hold palette data is not accepted either.
            Assert.Null(Read(Bytes("RIFF", 4, 0, 0, 0, "PAL ")));
            ColorPaletteControl c = new ColorPaletteControl();
            int n = c.Colors.Count;
            // A truncated ASE buffer makes loading return false and raise one message, and the
            // control's existing colours stay as they were.
            Assert.Single(FormDriver.Messages(() => Assert.False(c.LoadPaletteFromStream(new MemoryStream(Bytes("ASEF", 0))))));
            Assert.Equal(n, c.Colors.Count);
            c.Dispose();
        }
    }
}

/*
 * Checks the painting tools on a fresh 80x80 canvas by calling the canvas's protected mouse
 * handlers and the main window's private toolbar and menu handlers through FormDriver.
 * LanviroSetup holds pen, brush, gradient and texture settings as static state that every test
 * shares, so the constructor puts them back to known values first. Drag turns a list of points
 * into a press, moves and a release, and Clicks adds the double-click that ends polygons and
 * curves. Results are read from the current layer's bitmap; one test also reads the Composite
 * while a stroke is still under way.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Lanviro.Tests
{
    public class PaintToolTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this resets static settings that an
        /// earlier test may have changed.
        /// </summary>
        public PaintToolTests()
        {
            LanviroSetup.useGradient = LanviroSetup.useTexture = false;
            LanviroSetup.useImageTexture = true;
            LanviroSetup.PenSize = 2;
            LanviroSetup.gradientMode = "Single";
            LanviroSetup.gradientDirection = "Horizontal";
            LanviroSetup.Pressure = 4;
        }

        static PhotoPanel Canvas(LanviroMain main, Color back)
        {
            return main.NewPanel(FormDriver.Solid(80, 80, back), null);
        }

        static void OnCanvas(Color back, Action<LanviroMain, PhotoPanel> test)
        {
            using (LanviroMain m = FormDriver.Open()) test(m, Canvas(m, back));
        }

        static T F<T>(object o, string name) { return FormDriver.Get<T>(o, name); }

        static void Tool(LanviroMain main, string button)
        {
            FormDriver.Call(main, "PaintToolBar_ButtonClick", null, new ToolBarButtonClickEventArgs(F<ToolBarButton>(main, button)));
        }

        static void Mouse(PhotoPanel p, string ev, Point pt)
        {
            // A left-button event with a click count of 1 and no wheel delta.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, pt.X, pt.Y, 0);
            FormDriver.Call(p.canvas, ev, e);
        }

        /// <summary>
        /// Points come as x,y pairs: a press at the first pair, a move through every later pair,
        /// and a release at the last pair. With only one pair the result is a single click.
        /// </summary>
        static void Drag(PhotoPanel p, params int[] xy)
        {
            Mouse(p, "OnMouseDown", new Point(xy[0], xy[1]));
            for (int i = 2; i < xy.Length; i += 2) Mouse(p, "OnMouseMove", new Point(xy[i], xy[i + 1]));
            Mouse(p, "OnMouseUp", new Point(xy[xy.Length - 2], xy[xy.Length - 1]));
        }

        /// <summary>
        /// Each pair becomes a click, and a double-click on the last point then ends the polygon or
        /// curve.
        /// </summary>
        static void Clicks(PhotoPanel p, params int[] xy)
        {
            for (int i = 0; i < xy.Length; i += 2) Drag(p, xy[i], xy[i + 1]);
            ((LanviroMain)p.MdiParent).CurrentTool.DoubleClick(p, new Point(xy[xy.Length - 2], xy[xy.Length - 1]));
        }

        /// <summary>
        /// Reads the current layer only, never the composite.
        /// </summary>
        static Color Px(PhotoPanel p, int x, int y) { return p.CurLayer.bmp.GetPixel(x, y); }

        /// <summary>
        /// Counts the pixels of the whole 80x80 layer that satisfy f, which gets x, y and the
        /// colour.
        /// </summary>
        static int Count(PhotoPanel p, Func<int, int, Color, bool> f)
        {
            int n = 0;
            for (int x = 0; x < 80; x++) for (int y = 0; y < 80; y++) if (f(x, y, Px(p, x, y))) n++;
            return n;
        }

        [Fact]
        public void ToolbarChoosesToolWithItsPanelAndCursor()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                // Choosing the airbrush shows its settings panel inside DynamicPanel, and the
                // canvas cursor changes on the next mouse move.
                Tool(m, "airbrushBtn");
                Panel air = F<Panel>(m, "AirBrushControlPanel");
                Assert.True(air.Visible && air.Parent == F<Panel>(m, "DynamicPanel"));
                Mouse(p, "OnMouseMove", new Point(5, 5));
                Assert.Same(LanviroCursors.airBrushCursor, p.canvas.Cursor);
                // Choosing the eraser hides the airbrush panel and shows the eraser's own panel.
                Tool(m, "EraseBt");
                Assert.False(air.Visible);
                Assert.True(F<Panel>(m, "EraserControlPanel").Visible);
            });
        }

        [Fact]
        public void DrawShapesOutlineInThePenSize()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                // Typing a size in the text box moves the scroll bar to the same value.
                F<TextBox>(m, "PenSizeTextBox").Text = "4";
                Assert.Equal(4, F<HScrollBar>(m, "PenSizeBar").Value);
                // Each case names a shape command and a point on its outline, drawn with a 4-pixel
                // pen and a drag from (10,10) to (50,50). The square is dragged only to (50,20),
                // yet its outline is checked at (30,50), so its side follows the 40-pixel width.
                var cases = new[] { Tuple.Create("DrawRectangleMI", 11, 30), Tuple.Create("DrawRoundRectMI", 30, 11), Tuple.Create("DrawSquareMI", 30, 50),
                    Tuple.Create("DrawOvalMI", 11, 30), Tuple.Create("DrawLineMI", 20, 20), Tuple.Create("DrawFreeMI", 30, 11) };
                foreach (var c in cases)
                {
                    FormDriver.Click(m, c.Item1);
                    // The free line traces the rectangle 10..50 by 10..30, so (30,11) lies on its
                    // top side.
                    if (c.Item1 == "DrawFreeMI") Drag(p, 10, 10, 50, 10, 50, 30, 10, 30);
                    else Drag(p, 10, 10, 50, c.Item1 == "DrawSquareMI" ? 20 : 50);
                    Assert.True(Px(p, c.Item2, c.Item3).R < 100, c.Item1);
                    // (30,40) is inside every shape and off the diagonal line, so it proves that
                    // outlines are not filled.
                    Assert.Equal(255, Px(p, 30, 40).R);
                    // Undo must restore the outline pixel before the next shape is drawn.
                    p.Undo();
                    Assert.Equal(255, Px(p, c.Item2, c.Item3).R);
                }
                FormDriver.Click(m, "DrawPolygonMI");
                // For the triangle (10,10),(50,10),(30,60), (30,10) is on the top side and (20,35)
                // on the left side, where x = 10 + 20 × 25/50. (30,30) is inside and stays white.
                Clicks(p, 10, 10, 50, 10, 30, 60);
                Assert.True(Px(p, 30, 10).R < 100 && Px(p, 20, 35).R < 100 && Px(p, 30, 30).R == 255);
                FormDriver.Click(m, "DrawCurveMI");
                // The curve must pass through its middle point (40,65).
                Clicks(p, 10, 70, 40, 65, 70, 70);
                Assert.True(Px(p, 40, 65).R < 100);
            });
        }

        [Fact]
        public void FillShapesAndGradient()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                FormDriver.Click(m, "FillPolygonMI");
                // The same triangle is filled: the inside point (30,20) is painted fully, and
                // (12,40), outside, stays white.
                Clicks(p, 10, 10, 50, 10, 30, 60);
                Assert.True(Px(p, 30, 20).R == 0 && Px(p, 12, 40).R == 255);
                F<CheckBox>(m, "DrawShapeGradientCheck").Checked = true;
                FormDriver.Click(m, "FillFreeMI");
                // A fill over the whole canvas with the default horizontal gradient is dark on the
                // left and light on the right, and nearly even from top to bottom.
                Drag(p, 0, 0, 79, 0, 79, 79, 0, 79);
                Assert.True(Px(p, 5, 40).R < 60 && Px(p, 75, 40).R > 190 && Math.Abs(Px(p, 40, 5).R - Px(p, 40, 75).R) < 20);
                F<ComboBox>(m, "DrawShapeGradientDirectionCB").SelectedIndex = 1;
                F<ComboBox>(m, "comboBox1").SelectedIndex = 1;
                // With the second direction and second mode chosen, the gradient runs vertically,
                // from dark edges to a light middle.
                Drag(p, 0, 0, 79, 0, 79, 79, 0, 79);
                Assert.True(Px(p, 40, 3).R < 60 && Px(p, 40, 76).R < 60 && Px(p, 40, 40).R > 190);
            });
        }

        [Fact]
        public void PensDrawSolidDotHollowAnd3D()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                foreach (string pen in new[] { "solidPen", "dotPen", "hollowPen", "flowerPen" })
                {
                    FormDriver.Click(m, pen);
                    // Each pen draws a horizontal stroke along y=40 that is undone afterwards, and
                    // (40,42) lies 2 pixels off the centre line.
                    Drag(p, 10, 40, 40, 40, 70, 40);
                    // The hollow pen leaves the centre white with a dark rim. The 3D pen shades
                    // the centre mid-grey and darker towards the edge. The other pens paint a dark
                    // line that stops short of (40,50).
                    int mid = Px(p, 40, 40).R, edge = Px(p, 40, 42).R;
                    if (pen == "hollowPen") Assert.True(mid == 255 && edge < 100);
                    else if (pen == "flowerPen") Assert.True(mid > 60 && mid < 200 && edge < mid, pen);
                    else Assert.True(mid < 50 && Px(p, 40, 50).R == 255, pen);
                    p.Undo();
                }
            });
        }

        [Fact]
        public void AfterModeAndYMode()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                // With both modes off, the stroke is previewed on the composite and reaches the
                // layer only on release.
                m.SetModes(false, false);
                FormDriver.Click(m, "solidPen");
                Mouse(p, "OnMouseDown", new Point(20, 10));
                Mouse(p, "OnMouseMove", new Point(60, 40));
                // Mid-drag, the layer at (20,25) is still white while the composite already shows
                // it dark.
                Assert.True(Px(p, 20, 25).R == 255 && p.Composite.GetPixel(20, 25).R < 50 && p.Composite.GetPixel(40, 25).R == 255);
                Mouse(p, "OnMouseMove", new Point(70, 60));
                // Release at (5,60) commits the stroke: (20,25) and (20,55) are dark in the layer,
                // and (40,25) and (60,40) stay white.
                Mouse(p, "OnMouseUp", new Point(5, 60));
                Assert.True(Px(p, 20, 25).R < 50 && Px(p, 20, 55).R < 50 && Px(p, 40, 25).R == 255 && Px(p, 60, 40).R == 255);
                // The stroke is a single undo step. The first Undo succeeds, the second finds
                // nothing to undo, and (20,25) is white again.
                Assert.True(p.Undo() && !p.Undo() && Px(p, 20, 25).R == 255);
            });
        }

        [Fact]
        public void AirbrushSizePressureAndSparseness()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                Tool(m, "airbrushBtn");
                TextBox w = F<TextBox>(m, "AirBrushWidthTextBox");
                w.Text = "20";
                Assert.Equal(20, F<HScrollBar>(m, "AirBrushWidthBar").Value);
                // Scrolling the height bar writes its value into the height text box.
                FormDriver.Call(m, "AirBrushHeightBar_Scroll", null, new ScrollEventArgs(ScrollEventType.ThumbPosition, 20));
                Assert.Equal("20", F<TextBox>(m, "AirBrushHeightTextBox").Text);
                // Text that is not a number gives one message, and the box falls back to 20, the
                // value still held in BrushWidth.
                Assert.Single(FormDriver.Messages(() => w.Text = "2a"));
                Assert.Equal("20", w.Text);
                Assert.Equal(20, LanviroSetup.BrushWidth);
                F<ComboBox>(m, "AirBrushSparseCB").SelectedIndex = 0;
                F<ComboBox>(m, "AirBrushPressureCB").SelectedIndex = 9;
                // One click at (40,40) with a 20x20 spray leaves no dark pixel more than 10 from
                // the centre, and more than 100 dark pixels inside that area.
                Drag(p, 40, 40);
                Assert.Equal(0, Count(p, (x, y, c) => c.R < 128 && (Math.Abs(x - 40) > 10 || Math.Abs(y - 40) > 10)));
                int dark = Count(p, (x, y, c) => c.R < 128);
                Assert.True(dark > 100);
            });
        }

        [Fact]
        public void EraserShapeSoftnessAndPressure()
        {
            OnCanvas(Color.Red, (m, p) =>
            {
                Tool(m, "EraseBt");
                F<TextBox>(m, "EraserWidthTextBox").Text = "20";
                F<TextBox>(m, "EraserHeightTextBox").Text = "20";
                F<ComboBox>(m, "comboBox3").SelectedIndex = 9;
                // A 20x20 eraser at (40,40) clears the centre but neither the box corner (31,31)
                // nor (40,52), which lies outside the box.
                Drag(p, 40, 40);
                Assert.True(Px(p, 40, 40).A == 0 && Px(p, 31, 31).A == 255 && Px(p, 40, 52).A == 255);
                F<ComboBox>(m, "EraserControlShapeCB").SelectedIndex = 1;
                F<CheckBox>(m, "EraserControlSoftGroup").Checked = true;
                // With the second shape and soft edges, the centre is almost fully erased and the
                // box corner (11,11) only in part.
                Drag(p, 20, 20);
                Assert.True(Px(p, 20, 20).A < 30 && Px(p, 11, 11).A < 255 && Px(p, 11, 11).A > 100);
                // BrushShape is static, and the constructor does not reset it, so it is set back
                // to oval for later tests.
                LanviroSetup.BrushShape = Shape.oval;
            });
        }

        [Fact]
        public void SmudgeBucketMakeupAndPicker()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                // A black band over x 0..29 is something to smudge, and the black 20x20 square
                // outline at (50,10) bounds the fill.
                using (Graphics g = Graphics.FromImage(p.CurLayer.bmp))
                {
                    g.FillRectangle(Brushes.Black, 0, 0, 30, 80);
                    g.DrawRectangle(Pens.Black, 50, 10, 20, 20);
                }
                Tool(m, "smudge");
                // Smudging rightwards from inside the band carries dark into (40,60), while
                // (40,5), away from the stroke, stays white.
                Drag(p, 25, 60, 35, 60, 45, 60);
                Assert.True(Px(p, 40, 60).R < 240 && Px(p, 40, 5).R == 255);
                m.colorLable.BackColor = Color.Red;
                Tool(m, "BucketFillBt");
                // The fill stays inside the outline: (60,20) turns red, and (75,5), outside it,
                // stays white.
                Drag(p, 60, 20);
                Assert.True(Px(p, 60, 20).ToArgb() == Color.Red.ToArgb() && Px(p, 75, 5).R == 255 && Px(p, 75, 5).G == 255);
                Tool(m, "makeupBt");
                // Makeup over black tints with the red paint colour, so red rises, green stays 0
                // and alpha stays opaque.
                Drag(p, 10, 40);
                Assert.True(Px(p, 10, 40).R > 0 && Px(p, 10, 40).G == 0 && Px(p, 10, 40).A == 255);
                Tool(m, "colorPickBt");
                // The picker copies the white at (75,75) into the paint colour.
                Drag(p, 75, 75);
                Assert.Equal(Color.White.ToArgb(), m.colorLable.BackColor.ToArgb());
                // With activeColorPanelCheck on, the picked red goes to the secondary colour label
                // instead.
                F<CheckBox>(m, "activeColorPanelCheck").Checked = true;
                Drag(p, 60, 20);
                Assert.Equal(Color.Red.ToArgb(), m.secColorLable.BackColor.ToArgb());
            });
        }

        [Fact]
        public void TextInFontSizeStyleAndGradient()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                m.colorLable.BackColor = Color.Red;
                m.secColorLable.BackColor = Color.Blue;
                Tool(m, "drawTxtBtn");
                F<ComboBox>(m, "fontSizeCBox").SelectedItem = "44";
                F<Button>(m, "Bold").PerformClick();
                Assert.Equal(FontStyle.Bold, m.textStyle);
                // The text is placed with a click at (0,0), and it paints more than 200 red pixels
                // and none in the blue secondary colour.
                FormDriver.Messages(() => Drag(p, 0, 0), "W");
                Assert.True(Count(p, (x, y, c) => c.R > 200 && c.G < 50) > 200 && Count(p, (x, y, c) => c.B > 150 && c.R < 100) == 0);
                p.Undo();
                F<CheckBox>(m, "gradientCH").Checked = true;
                // With gradient on, the text blends towards the blue secondary colour.
                FormDriver.Messages(() => Drag(p, 0, 0), "W");
                Assert.True(Count(p, (x, y, c) => c.B > 150 && c.R < 100) > 50);
            });
        }

        [Fact]
        public void TexturesHatchAndImageFilesAddedAndRemoved()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                m.secColorLable.BackColor = Color.Yellow;
                FormDriver.Click(m, "FillRectangleMI");
                F<CheckBox>(m, "BrushTextureCheck").Checked = true;
                F<CheckBox>(m, "TextureUseSystemCheck").Checked = true;
                Assert.False(F<CheckBox>(m, "TextureUseImageCheck").Checked);
                // The combo index is the HatchStyle value plus one.
                F<ComboBox>(m, "TextureCB").SelectedIndex = 1 + (int)HatchStyle.Vertical;
                Drag(p, 0, 0, 79, 79);
                int black = 0, yellow = 0;
                // Along y=40, between x 30 and 49, the vertical hatch gives some black pixels and
                // more yellow secondary-colour pixels.
                for (int x = 30; x < 50; x++) { int c = Px(p, x, 40).ToArgb(); if (c == Color.Black.ToArgb()) black++; if (c == Color.Yellow.ToArgb()) yellow++; }
                Assert.True(black > 0 && yellow > black);
                string file = Path.Combine(Path.GetTempPath(), "test-green.png");
                using (Bitmap b = FormDriver.Solid(4, 4, Color.Lime)) b.Save(file);
                m.AddTextureImage(file);
                F<CheckBox>(m, "TextureUseImageCheck").Checked = true;
                FormDriver.Click(m, "FillOvalMI");
                Drag(p, 0, 0, 79, 79);
                // The 4x4 lime texture fills the oval, so its centre is lime.
                Assert.Equal(Color.Lime.ToArgb(), Px(p, 40, 40).ToArgb());
                int n = LanviroSetup.TextureImageBrushFileInfo.Length;
                // Removing by index takes the entry out of the combo and leaves no test-green.png
                // in TextureDir.
                m.RemoveTextureImage(Array.FindIndex(LanviroSetup.TextureImageBrushFileInfo, f => f.Name == "test-green.png"));
                Assert.Equal(n - 1, F<ComboBox>(m, "TextureImageBrushCB").Items.Count);
                Assert.False(File.Exists(Path.Combine(LanviroSetup.TextureDir.Replace('\\', '/'), "test-green.png")));
            });
        }

        [Fact]
        public void ShapeBrushPaintsAndBrushFilesAddedAndRemoved()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                m.colorLable.BackColor = Color.Blue;
                Tool(m, "shapebrushBtn");
                // Processes queued messages so the brush panel's visibility has settled before it
                // is read.
                Application.DoEvents();
                Assert.True(m.brushPanel.Visible);
                Drag(p, 10, 40, 40, 40, 70, 40);
                // The stroke along y=40 paints blue at (40,40) and leaves (40,5) white.
                Assert.True(Px(p, 40, 40).B > 200 && Px(p, 40, 40).R < 60 && Px(p, 40, 5).R == 255);
                ListView list = F<ListView>(m, "shapeBrushList");
                int n = list.Items.Count;
                string file = Path.Combine(Path.GetTempPath(), "test-brush.png");
                using (Bitmap b = new Bitmap(8, 8)) b.Save(file);
                m.AddBrushImage(file);
                Assert.Equal(n + 1, list.Items.Count);
                // The entry added from test-brush.png is found under the name test-brush.jpg.
                m.RemoveBrushImage(Array.FindIndex(LanviroSetup.ImageBrushFileInfo, f => f.Name == "test-brush.jpg"));
                Assert.Equal(n, list.Items.Count);
                // Removing index 0 gives one message, and the list keeps its count.
                Assert.Single(FormDriver.Messages(() => m.RemoveBrushImage(0)));
                Assert.Equal(n, list.Items.Count);
            });
        }

        [Fact]
        public void ShapesTabChoosesTheShapeBrushInPaintOrOwnColours()
        {
            OnCanvas(Color.White, (m, p) =>
            {
                m.colorLable.BackColor = Color.Blue;
                string file = Path.Combine(Path.GetTempPath(), "test-red.png");
                using (Bitmap b = FormDriver.Solid(8, 8, Color.Red)) b.Save(file);
                m.AddBrushImage(file);
                int i = Array.FindIndex(LanviroSetup.ImageBrushFileInfo, f => f.Name == "test-red.jpg");
                // finally removes the added brush even if an assertion fails, so it does not stay
                // in ImageBrushFileInfo for other tests.
                try
                {
                    // Selecting the list entry fills the preview box.
                    F<ListView>(m, "shapeBrushList").Items[i].Selected = true;
                    Assert.NotNull(F<PictureBox>(m, "shapeBrushPreviewBox").Image);
                    Tool(m, "shapebrushBtn");
                    // The brush keeps its own colours, so the red image paints red although the
                    // paint colour is blue.
                    F<CheckBox>(m, "ImageBrushOriginImage").Checked = true;
                    Drag(p, 40, 40);
                    Assert.True(Px(p, 12, 12).R > 200 && Px(p, 12, 12).B < 60, Px(p, 12, 12).ToString());
                    F<CheckBox>(m, "ColorOverrideCheckbox").Checked = true;
                    // A fresh white canvas is needed because the override stroke is checked at the
                    // same pixel.
                    p = Canvas(m, Color.White);
                    Drag(p, 40, 40);
                    // With colour override on, the same brush paints in the blue paint colour.
                    Assert.True(Px(p, 12, 12).B > 200 && Px(p, 12, 12).R < 120, Px(p, 12, 12).ToString());
                }
                finally { m.RemoveBrushImage(i); }
            });
        }
    }
}

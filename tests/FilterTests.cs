/*
 * Runs each Filter menu command on a small generated bitmap opened as a new panel, then checks
 * chosen output pixels against worked values. Spot shows each kernel's effect around one odd
 * pixel, Ramp shows where a moved pixel was read from, and Grey shows effects at the image's
 * edges. Later tests check whether a filter goes to the current layer or to all layers, how it is
 * limited by a selection on a moved layer, the colour balance dialog, and the message shown when
 * no canvas is open.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Lanviro.Tests
{
    public class FilterTests
    {
        /// <summary>
        /// Fills a new bitmap pixel by pixel from f(x, y).
        /// </summary>
        static Bitmap Make(int w, int h, Func<int, int, Color> f)
        {
            Bitmap b = new Bitmap(w, h);
            for (int y = 0; y < h; y++)
                for (int x = 0; x < w; x++) b.SetPixel(x, y, f(x, y));
            return b;
        }

        // grey 100 with one (120,40,200) pixel at (4,4): each kernel shows itself around it
        static Bitmap Spot() { return Make(9, 9, (x, y) => x == 4 && y == 4 ? Color.FromArgb(120, 40, 200) : Color.FromArgb(100, 100, 100)); }
        // red = 10x, green = 10y: a moved pixel tells where it was read from
        static Bitmap Ramp() { return Make(21, 21, (x, y) => Color.FromArgb(x * 10, y * 10, 0)); }
        static Bitmap Grey() { return Make(60, 60, (x, y) => Color.FromArgb(100, 100, 100)); }

        /// <summary>
        /// Opens the image as the current panel, runs the menu item on it and returns the current
        /// layer's bitmap. Commands that replace the bitmap are covered because it is read only
        /// after the click.
        /// </summary>
        static Bitmap Run(LanviroMain main, string item, Bitmap img)
        {
            main.NewPanel(img, null);
            FormDriver.Click(main, item);
            return main.curPanel.CurLayer.bmp;
        }

        /// <summary>
        /// Passes when every channel is within tol of its expected value. The failure message shows
        /// both colours.
        /// </summary>
        static void Near(int r, int g, int b, Color c, int tol = 0)
        {
            Assert.True(Math.Abs(c.R - r) <= tol && Math.Abs(c.G - g) <= tol && Math.Abs(c.B - b) <= tol, "expected " + r + "," + g + "," + b + " got " + c);
        }

        /// <summary>
        /// The values fit simple kernels. Smooth averages the 3x3 block, so red is (8*100+120)/9 =
        /// 102. Gaussian weights 1-2-1 by 1-2-1 over 16, so red is (12*100+4*120)/16 = 105. Sharpen
        /// at (3,4) gives 9*100-7*100-120 = 80. Grayscale gives 0.299*120+0.587*40+0.114*200 ≈ 82.
        /// Negative gives 255 minus each channel.
        /// </summary>
        [Theory]
        [InlineData("SmoothFilterEdit", 4, 4, 102, 93, 111)]
        [InlineData("SharpenFilterEdit", 3, 4, 80, 160, 0)]
        [InlineData("GaussianFilterEdit", 4, 4, 105, 85, 125)]
        [InlineData("MedianFilterEdit", 4, 4, 100, 100, 100)]
        [InlineData("LaplacianFilterEdit", 4, 4, 160, 0, 255)]
        [InlineData("EdgeFilterEdit", 3, 4, 90, 130, 50)]
        [InlineData("VerticalDetectEdit", 3, 4, 168, 8, 255)]
        [InlineData("HorizontalDetectEdit", 4, 3, 168, 8, 255)]
        [InlineData("grayScaleMI", 4, 4, 82, 82, 82)]
        [InlineData("negativeMI", 4, 4, 135, 215, 55)]
        public void PixelFiltersComputeTheirKernel(string item, int x, int y, int r, int g, int b)
        {
            using (LanviroMain main = FormDriver.Open())
                Near(r, g, b, Run(main, item, Spot()).GetPixel(x, y));
        }

        [Theory]
        [InlineData("SwirlFilterEdit", 127, 142)]
        [InlineData("SphereFilterEdit", 125, 100)]
        [InlineData("WrapperFilterEdit", 171, 100)]
        [InlineData("MoireFilterEdit", 60, 130)]
        [InlineData("WaterFilterEdit", 92, 133)]
        [InlineData("PixelateFilterEdit", 120, 120)]
        public void DisplacementFiltersReadFromTheirSourcePoint(string item, int r, int g)
        {
            using (LanviroMain main = FormDriver.Open())
            {
                // Each filter is read at a point where its displacement is easy to tell from the
                // ramp: water at (5,8), pixelate at (10,12), and all others at (15,10).
                Point p = item == "WaterFilterEdit" ? new Point(5, 8) : item == "PixelateFilterEdit" ? new Point(10, 12) : new Point(15, 10);
                // A tolerance of 1 allows for rounding when the source point falls between pixels.
                Near(r, g, 0, Run(main, item, Ramp()).GetPixel(p.X, p.Y), 1);
            }
        }

        [Fact]
        public void JitterMovesPixelsAtMostFourAway()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                Bitmap b = Run(main, "JitterFilterEdit", Ramp());
                int moved = 0;
                for (int y = 0; y < 21; y++)
                    for (int x = 0; x < 21; x++)
                    {
                        Color c = b.GetPixel(x, y);
                        // Dividing the channels by 10 gives back the source pixel, which must be
                        // within four pixels on each axis.
                        Assert.InRange(c.R / 10 - x, -4, 4);
                        Assert.InRange(c.G / 10 - y, -4, 4);
                        if (c.R != x * 10 || c.G != y * 10) moved++;
                    }
                // More than 200 of the 441 pixels must have moved, so a filter that does nothing
                // fails.
                Assert.True(moved > 200);
            }
        }

        [Fact]
        public void DropShadowAddsAHalfBlackCopyBelowRight()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                Bitmap b = Run(main, "FilterDropShadowMI", Grey());
                // The 60x60 image grows by 2 on each side to hold the shadow, and the image itself
                // stays at the origin.
                Assert.Equal(new Size(62, 62), b.Size);
                Near(100, 100, 100, b.GetPixel(0, 0));
                Color s = b.GetPixel(61, 61);
                // The shadow corner is black at about half alpha, between 126 and 129.
                Assert.InRange((int)s.A, 126, 129);
                Near(0, 0, 0, s);
                // The top-right corner is covered by neither the image nor the shadow, so it stays
                // transparent.
                Assert.Equal(0, b.GetPixel(61, 0).A);
            }
        }

        [Fact]
        public void LiftingLightsTopLeftAndShadesBottomRight()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                Bitmap b = Run(main, "FiterLiftingMI", Grey());
                // On the left edge the outer pixel gains 96 and the next one 48. The right edge
                // loses 96, and the centre is unchanged.
                Near(196, 196, 196, b.GetPixel(0, 10));
                Near(148, 148, 148, b.GetPixel(1, 10));
                Near(4, 4, 4, b.GetPixel(59, 10));
                Near(100, 100, 100, b.GetPixel(30, 30));
            }
        }

        [Fact]
        public void TiltingShrinksTheRightSide()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                Bitmap b = Run(main, "FilterTiltingMI", Grey());
                // The top-left stays opaque and the top-right becomes transparent, while the
                // middle of the right edge still keeps the grey.
                Assert.Equal(255, b.GetPixel(0, 0).A);
                Assert.Equal(0, b.GetPixel(59, 0).A);
                Near(100, 100, 100, b.GetPixel(59, 30));
            }
        }

        [Fact]
        public void FrameAsFilterAndAsNewLayer()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                // ForestGreen (34,139,34): outer half of the band lit +64 on the top/left, inner half shaded
                Bitmap b = Run(main, "frame3DMI2", Grey());
                Near(98, 203, 98, b.GetPixel(0, 10));
                Near(0, 75, 0, b.GetPixel(1, 10));
                Near(100, 100, 100, b.GetPixel(30, 30));
                // The frame3DMI item instead adds the frame as a new layer. It is transparent in
                // the middle and the same colour at the edge.
                FormDriver.Click(main, "frame3DMI");
                PhotoPanel p = main.curPanel;
                Assert.Equal(2, p.Layers.Count);
                Near(98, 203, 98, p.CurLayer.bmp.GetPixel(0, 10));
                Assert.Equal(0, p.CurLayer.bmp.GetPixel(30, 30).A);
                // Layer 0 keeps the frame drawn on it in place by the previous command.
                Near(98, 203, 98, p.GetLayer(0).bmp.GetPixel(0, 10));
            }
        }

        [Fact]
        public void CustomizeAppliesTheEnteredKernel()
        {
            using (LanviroMain main = FormDriver.Open())
            using (Timer t = new Timer())
            {
                t.Interval = 50;
                t.Tick += delegate
                {
                    // The first tick that finds a modal form stops the timer, so the entered
                    // values are set and accepted only once.
                    Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                    if (dlg == null) return;
                    t.Stop();
                    NumericUpDown[] n = dlg.Controls.OfType<NumericUpDown>().ToArray();
                    // Fields are picked by their order among the dialog's NumericUpDown controls.
                    n[4].Text = "0"; n[5].Text = "2"; n[10].Text = "10";
                    ((Button)dlg.AcceptButton).PerformClick();
                };
                t.Start();
                Bitmap b = Run(main, "CustomizeFilterEdit", Spot());
                // The expected values are the spot pixel (4,4) and its left neighbour after the
                // entered kernel is applied.
                Near(250, 90, 255, b.GetPixel(3, 4));
                Near(210, 210, 210, b.GetPixel(4, 4));
            }
        }

        [Fact]
        public void FiltersGoToTheCurrentLayerOrAllLayersAndUndo()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                PhotoPanel p = main.NewPanel(Grey(), null);
                p.AddLayer(new Layer(PhotoPanel.To32(Grey()), Point.Empty));
                // By default a filter changes only the current layer, here the added layer 1.
                FormDriver.Click(main, "negativeMI");
                Near(100, 100, 100, p.GetLayer(0).bmp.GetPixel(5, 5));
                Near(155, 155, 155, p.GetLayer(1).bmp.GetPixel(5, 5));
                // Clicking the item turns the check off. After that the filter goes to every
                // layer, so layer 0 is inverted and layer 1 goes back to 100.
                FormDriver.Click(main, "FilterApplyFlagMI");
                Assert.False(FormDriver.Get<MenuItem>(main, "FilterApplyFlagMI").Checked);
                FormDriver.Click(main, "negativeMI");
                Near(155, 155, 155, p.GetLayer(0).bmp.GetPixel(5, 5));
                Near(100, 100, 100, p.GetLayer(1).bmp.GetPixel(5, 5));
                // A single undo restores every layer that the all-layers run changed.
                Assert.True(p.Undo());
                Near(100, 100, 100, p.GetLayer(0).bmp.GetPixel(5, 5));
                Near(155, 155, 155, p.GetLayer(1).bmp.GetPixel(5, 5));
            }
        }

        [Fact]
        public void FilterChangesOnlyInsideTheSelectionOfAMovedLayer()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                PhotoPanel p = main.NewPanel(Grey(), null);
                // The layer sits at (10,10), so the canvas selection 20..39 covers layer pixels
                // 10..29.
                Layer l = p.AddLayer(new Layer(PhotoPanel.To32(Grey()), new Point(10, 10)));
                p.Selection = new GraphicsPath();
                p.Selection.AddRectangle(new Rectangle(20, 20, 20, 20));
                FormDriver.Click(main, "negativeMI");
                // Layer pixel (15,15) lies inside the selection and is inverted. (5,5) and (35,15)
                // lie outside and keep the grey.
                Near(155, 155, 155, l.bmp.GetPixel(15, 15));
                Near(100, 100, 100, l.bmp.GetPixel(5, 5));
                Near(100, 100, 100, l.bmp.GetPixel(35, 15));
            }
        }

        [Fact]
        public void ColorBalanceOkBrightensTheCurrentLayer()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                PhotoPanel p = main.NewPanel(Make(60, 60, (x, y) => x < 30 ? Color.FromArgb(100, 100, 100) : Color.FromArgb(0, 200, 0)), null);
                FormDriver.Click(main, "LayerColorBalanceMI");
                Form dlg = main.OwnedForms.Single(f => f is ColorAdjustPanel);
                // The dialog is owned by the main window and disables it until the dialog is
                // closed.
                Assert.False(main.Enabled);
                // values typed and taken with Enter: brightness 0.2 with contrast 0 adds 0.2 + 0.1 = 0.3 of
                // full scale; saturation 0 turns green 200 into grey 0.6094 * 200 = 122 before that
                foreach (string[] t in new[] { new[] { "Brightness", "20" }, new[] { "Contrast", "0" }, new[] { "Sat", "0" } })
                {
                    FormDriver.Get<Control>(dlg, "txtBox" + t[0]).Text = t[1];
                    // Each value is committed by sending Enter to its text box's key handler, the
                    // same as typing it.
                    FormDriver.Call(dlg, "txtBox" + t[0] + "_KeyPress", null, new KeyPressEventArgs('\r'));
                }
                FormDriver.Get<Button>(dlg, "okBt").PerformClick();
                // Lets the closing steps queued by OK run, and those steps enable the main window
                // again.
                Application.DoEvents();
                Assert.True(main.Enabled);
                // Grey 100 plus 0.3 * 255 ≈ 177, and green 200 turned into grey 122 plus about 76
                // ≈ 198. A tolerance of 2 allows for rounding.
                Near(177, 177, 177, p.CurLayer.bmp.GetPixel(5, 5), 2);
                Near(198, 198, 198, p.CurLayer.bmp.GetPixel(45, 5), 2);
                Assert.True(p.Undo());
            }
        }

        [Fact]
        public void WithNoCanvasEachFilterCommandReportsIt()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                var texts = FormDriver.Messages(() =>
                {
                    // Each command must report once without opening its dialog. Opening one would
                    // leave the main window disabled and fail the Enabled check.
                    foreach (string item in new[] { "SmoothFilterEdit", "CustomizeFilterEdit", "frame3DMI", "LayerColorBalanceMI" })
                        FormDriver.Click(main, item);
                });
                Assert.Equal(4, texts.Count);
                Assert.True(main.Enabled);
            }
        }
    }
}

/*
 * Checks the Edit menu commands (cut, copy, paste as layer or as new image, crop, undo and redo)
 * on a 40x30 solid canvas opened in a fresh main window. Each test reads the results from the
 * panel's layers, its composite and the shared clipboard bitmap in LanviroSetup. Selections are
 * set straight on the panel in canvas coordinates, and several checks prove that they are mapped
 * to a moved layer's own pixels.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Xunit;

namespace Lanviro.Tests
{
    public class EditTests
    {
        /// <summary>
        /// Opens the solid bitmap as a new panel with a single layer, and makes it the main
        /// window's current panel.
        /// </summary>
        static PhotoPanel Canvas(LanviroMain main, Color c)
        {
            return main.NewPanel(FormDriver.Solid(40, 30, c), null);
        }

        static void OnCanvas(Color c, Action<LanviroMain, PhotoPanel> test)
        {
            // The main window is disposed after the test body, even when an assertion fails.
            using (LanviroMain main = FormDriver.Open()) test(main, Canvas(main, c));
        }

        [Fact]
        public void UndoAndRedoStepThroughCutAndPastes()
        {
            OnCanvas(Color.Red, (main, p) =>
            {
                // The selection covers canvas pixels 5 to 14 on both axes, so (7,7) is inside it.
                p.Selection = SelectionTests.Rect(5, 5, 10, 10);
                FormDriver.Click(main, "cutEdit");
                FormDriver.Click(main, "pasteEdit");
                FormDriver.Click(main, "pasteEdit");
                // The cut clears pixels in layer 0 without adding a layer, and each paste adds
                // one, which makes three layers.
                Assert.Equal(3, p.Layers.Count);
                FormDriver.Click(main, "undoMI");
                Assert.Equal(2, p.Layers.Count);
                // Two more undos take back the second paste and then the cut. The one layer left
                // is opaque again at (7,7).
                FormDriver.Click(main, "undoMI");
                FormDriver.Click(main, "undoMI");
                Assert.Single(p.Layers);
                Assert.Equal(255, p.CurLayer.bmp.GetPixel(7, 7).A);
                // An undo with nothing left to take back changes nothing.
                FormDriver.Click(main, "undoMI");
                Assert.Single(p.Layers);
                // Redo applies the steps again in their first order: the cut first, then the two
                // pastes, which leaves the last pasted layer current at index 2.
                FormDriver.Click(main, "redoMI");
                Assert.Equal(0, p.CurLayer.bmp.GetPixel(7, 7).A);
                FormDriver.Click(main, "redoMI");
                FormDriver.Click(main, "redoMI");
                Assert.Equal(3, p.Layers.Count);
                Assert.Equal(2, p.curLayerIndex);
            });
        }

        [Fact]
        public void CropMakesANewImageOfTheCompositeInsideTheSelection()
        {
            OnCanvas(Color.Red, (main, p) =>
            {
                // Crop without a selection reports one message and opens no image.
                Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "cropEdit")));
                p.AddLayer(new Layer(FormDriver.Solid(10, 10, Color.Blue), new Point(30, 20)));
                p.Selection = new GraphicsPath();
                // The ellipse's bounding box, 20,10 and 20 by 20, sets the size of the new image.
                p.Selection.AddEllipse(20, 10, 20, 20);
                FormDriver.Click(main, "cropEdit");
                Assert.NotSame(p, main.curPanel);
                Bitmap c = main.curPanel.Composite;
                Assert.Equal(new Size(20, 20), c.Size);
                // Cropped pixels outside the ellipse are transparent. Crop pixel (5,10) is canvas
                // (25,20), which shows the red background, and (14,14) is canvas (34,24), inside
                // the blue layer placed at (30,20).
                Assert.Equal(0, c.GetPixel(0, 0).A);
                Assert.Equal(Color.Red.ToArgb(), c.GetPixel(5, 10).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), c.GetPixel(14, 14).ToArgb());
                // The source panel keeps both of its layers.
                Assert.Equal(2, p.Layers.Count);
            });
        }

        [Fact]
        public void CopyTakesTheSelectedPartOfTheCurrentLayer()
        {
            OnCanvas(Color.Red, (main, p) =>
            {
                // With no selection, the whole current layer is copied.
                FormDriver.Click(main, "copyEdit");
                Assert.Equal(new Size(40, 30), LanviroSetup.photoClipBoard.Size);
                Bitmap b = FormDriver.Solid(10, 10, Color.Lime);
                p.AddLayer(new Layer(b, new Point(20, 10)));
                p.Selection = new GraphicsPath();
                p.Selection.AddPolygon(new[] { new Point(15, 5), new Point(27, 5), new Point(27, 17) });
                FormDriver.Click(main, "copyEdit");
                Bitmap c = LanviroSetup.photoClipBoard;
                // The copy is limited to where the triangle's bounds (15..27, 5..17) overlap the
                // lime layer (20..30, 10..20), which gives 20..27 by 10..17, a 7x7 image.
                Assert.Equal(new Size(7, 7), c.Size);
                Assert.Equal(Color.Lime.ToArgb(), c.GetPixel(6, 0).ToArgb());
                // Clip pixel (6,0) is canvas (26,10), inside the triangle. (0,6) is canvas
                // (20,16), outside it, so it is left transparent. The layer itself is not cleared
                // by a copy.
                Assert.Equal(0, c.GetPixel(0, 6).A);
                Assert.Equal(255, b.GetPixel(0, 6).A);
                p.Selection = SelectionTests.Rect(0, 0, 5, 5);
                // A selection that misses the current layer reports one message and leaves the
                // same clipboard bitmap in place.
                Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "copyEdit")));
                Assert.Same(c, LanviroSetup.photoClipBoard);
            });
        }

        [Fact]
        public void CutClearsTheSelectedPixelsOfAMovedLayer()
        {
            OnCanvas(Color.Red, (main, p) =>
            {
                p.CurLayer.loc = new Point(10, 0);
                // With the layer moved to (10,0), the canvas selection 12..15 by 2..5 covers layer
                // pixels 2..5 by 2..5.
                p.Selection = SelectionTests.Rect(12, 2, 4, 4);
                FormDriver.Click(main, "cutEdit");
                Assert.Equal(new Size(4, 4), LanviroSetup.photoClipBoard.Size);
                Assert.Equal(Color.Red.ToArgb(), LanviroSetup.photoClipBoard.GetPixel(3, 3).ToArgb());
                Assert.Equal(0, p.CurLayer.bmp.GetPixel(2, 2).A);
                Assert.Equal(0, p.CurLayer.bmp.GetPixel(5, 5).A);
                // Only those layer pixels are cleared. (6,5) and (1,1) lie just outside the
                // selection and stay opaque.
                Assert.Equal(255, p.CurLayer.bmp.GetPixel(6, 5).A);
                Assert.Equal(255, p.CurLayer.bmp.GetPixel(1, 1).A);
            });
        }

        [Fact]
        public void PasteAsLayerAndAsImageReportAnEmptyClipboard()
        {
            OnCanvas(Color.Red, (main, p) =>
            {
                // Empties the shared clipboard, which other tests also fill.
                LanviroSetup.photoClipBoard = null;
                Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "pasteEdit")));
                Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "pasteNewEdit")));
                // Neither failed paste adds a layer or opens a panel.
                Assert.Single(p.Layers);
                Assert.Same(p, main.curPanel);
                Bitmap b = new Bitmap(50, 8);
                b.SetPixel(1, 1, Color.Blue);
                LanviroSetup.photoClipBoard = b;
                FormDriver.Click(main, "pasteEdit");
                Assert.Equal(2, p.Layers.Count);
                // A clipboard wider than the canvas (50 against 40) is still pasted as a layer at
                // the top-left corner.
                Assert.Equal(Point.Empty, p.CurLayer.loc);
                Assert.Equal(Color.Blue.ToArgb(), p.Composite.GetPixel(1, 1).ToArgb());
                FormDriver.Click(main, "pasteNewEdit");
                Assert.NotSame(p, main.curPanel);
                // Paste as a new image opens a panel the size of the clipboard bitmap.
                Assert.Equal(new Size(50, 8), main.curPanel.getBgImageSize());
                Assert.Equal(Color.Blue.ToArgb(), main.curPanel.Composite.GetPixel(1, 1).ToArgb());
            });
        }
    }
}

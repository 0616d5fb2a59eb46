/*
 * Drives the selection tools, the selection modes and the saved-selection lists of the main window
 * against small bitmaps with known shapes. Most tests run through OnCanvas, which opens the main
 * window on a 200 by 150 white canvas with a red 60 by 50 rectangle at (50, 40), and then check
 * the resulting selection by its rounded bounds or by testing single points. Tools are picked by
 * their toolbar button index, and mouse input goes straight to main.CurrentTool. LanviroSetup
 * holds static settings and the saved-selections file, so Dispose puts them back after every test
 * to keep tests from affecting each other.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using Lanviro.Selection;
using Xunit;

namespace Lanviro.Tests
{
    public class SelectionTests : IDisposable
    {
        /// <summary>
        /// xUnit disposes the class after each test, so the static selection mode, fuzzy values,
        /// loaded saved selections and their file are reset before the next test runs.
        /// </summary>
        public void Dispose()
        {
            LanviroSetup.SelectMode = "Single";
            LanviroSetup.FuzzySensitive = LanviroSetup.FuzzyTolerance = 20;
            // Clearing css makes the next window load the saved selections again instead of
            // reusing the list already in memory.
            LanviroSetup.css = null;
            File.Delete(LanviroSetup.CustomizedSelectionsFile);
        }

        private static PhotoPanel Canvas(LanviroMain main)
        {
            Bitmap b = new Bitmap(200, 150);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                // The red block spans x 50 to 109 and y 40 to 89, which is what the magic tool
                // must select later.
                g.FillRectangle(Brushes.Red, 50, 40, 60, 50);
            }
            return main.NewPanel(b, null);
        }

        private static void OnCanvas(Action<LanviroMain, PhotoPanel> test)
        {
            using (LanviroMain main = FormDriver.Open()) test(main, Canvas(main));
        }

        private static void Call(LanviroMain main, string handler, EventArgs e = null)
        {
            FormDriver.Call(main, handler, null, e ?? EventArgs.Empty);
        }

        /// <summary>
        /// Imitates a click on a SelectionTB button by passing that button to the toolbar's click
        /// handler.
        /// </summary>
        private static void Tool(LanviroMain main, int button)
        {
            Call(main, "SelectionTB_ButtonClick", new ToolBarButtonClickEventArgs(FormDriver.Get<ToolBar>(main, "SelectionTB").Buttons[button]));
        }

        /// <summary>
        /// A down, two moves and an up: the first move goes to the midpoint x at the final y, so
        /// freehand tools get three distinct points.
        /// </summary>
        private static void Drag(LanviroMain main, PhotoPanel p, int x0, int y0, int x1, int y1)
        {
            main.CurrentTool.MouseDown(p, new Point(x0, y0), MouseButtons.Left);
            main.CurrentTool.MouseMove(p, new Point((x0 + x1) / 2, y1), MouseButtons.Left);
            main.CurrentTool.MouseMove(p, new Point(x1, y1), MouseButtons.Left);
            main.CurrentTool.MouseUp(p, new Point(x1, y1), MouseButtons.Left);
        }

        internal static GraphicsPath Rect(int x, int y, int w, int h)
        {
            GraphicsPath p = new GraphicsPath();
            p.AddRectangle(new Rectangle(x, y, w, h));
            return p;
        }

        /// <summary>
        /// Rounding the float bounds lets the tests compare them with exact integer rectangles.
        /// </summary>
        private static Rectangle Bounds(PhotoPanel p)
        {
            return Rectangle.Round(p.Selection.GetBounds());
        }

        [Fact]
        public void EachSelectionToolMakesItsShape()
        {
            OnCanvas((main, p) =>
            {
                // Button 0 turns the drag from (10, 10) to (60, 40) into a 50 by 30 rectangle, and
                // the status bar shows that size.
                Tool(main, 0);
                Drag(main, p, 10, 10, 60, 40);
                Assert.Equal(new Rectangle(10, 10, 50, 30), Bounds(p));
                Assert.Equal("{Width=50, Height=30}", FormDriver.Get<StatusBarPanel>(main, "selectionSizeBar").Text);
                Tool(main, 1);
                // The drag here runs backwards, and the expected bounds reach above the canvas, to
                // y = -10.
                Drag(main, p, 60, 40, 10, 30);
                Assert.Equal(new Rectangle(10, -10, 50, 50), Bounds(p));
                // For tools 2 to 4, the centre of the dragged box must be selected but a point
                // just inside its corner must not, so none of them fills the full rectangle.
                for (int i = 2; i <= 4; i++)
                {
                    Tool(main, i);
                    Drag(main, p, 10, 10, 90, 90);
                    Assert.True(p.Selection.IsVisible(50, 50));
                    Assert.False(p.Selection.IsVisible(11, 11), "corner in tool " + i);
                }
                Tool(main, 5);
                // The last point is clicked twice before the double-click closes the polygon; the
                // triangle (10,10), (100,10), (10,100) contains (20, 20) but not (90, 90).
                foreach (Point pt in new[] { new Point(10, 10), new Point(100, 10), new Point(10, 100), new Point(10, 100) })
                    main.CurrentTool.MouseDown(p, pt, MouseButtons.Left);
                main.CurrentTool.DoubleClick(p, new Point(10, 100));
                Assert.True(p.Selection.IsVisible(20, 20));
                Assert.False(p.Selection.IsVisible(90, 90));
                Tool(main, 6);
                // The drag's points (10,10), (55,100) and (100,100) form a triangle that contains
                // (60, 80) but not (60, 20).
                Drag(main, p, 10, 10, 100, 100);
                Assert.True(p.Selection.IsVisible(60, 80));
                Assert.False(p.Selection.IsVisible(60, 20));
                Tool(main, 7);
                // Clicking inside the red block at (70, 60) selects exactly that block, and the
                // magic tool's button stays pushed.
                main.CurrentTool.MouseDown(p, new Point(70, 60), MouseButtons.Left);
                Assert.Equal(new Rectangle(50, 40, 60, 50), Bounds(p));
                Assert.True(FormDriver.Get<ToolBar>(main, "SelectionTB").Buttons[7].Pushed);
            });
        }

        [Fact]
        public void TwoSelectionsCombineInEachMode()
        {
            OnCanvas((main, p) =>
            {
                ComboBox modes = FormDriver.Get<ComboBox>(main, "SelectionModeCB");
                // The first rectangle covers x 0 to 100 and the second x 50 to 150; sampling x =
                // 25, 75 and 125 gives the results for replace, union, difference, intersection
                // and exclusive-or, in combo order.
                string[] expected = { "FTT", "TTT", "TFF", "FTF", "TFT" };
                Tool(main, 0);
                for (int m = 0; m < 5; m++)
                {
                    // Mode 0 is used for the first drag so that each round starts from the first
                    // rectangle alone.
                    modes.SelectedIndex = 0;
                    Drag(main, p, 0, 0, 100, 100);
                    modes.SelectedIndex = m;
                    Assert.Equal(modes.Text, LanviroSetup.SelectMode);
                    Drag(main, p, 50, 0, 150, 100);
                    string got = "";
                    foreach (int x in new[] { 25, 75, 125 }) got += p.Selection.IsVisible(x, 50) ? "T" : "F";
                    // The mode name is prefixed to both sides so a failure message shows which
                    // mode went wrong.
                    Assert.Equal(modes.Text + expected[m], modes.Text + got);
                }
                // The mode left selected from the last round (index 4) keeps the selection after
                // an empty drag, while mode 0 clears it.
                Drag(main, p, 5, 5, 5, 5);
                Assert.NotNull(p.Selection);
                modes.SelectedIndex = 0;
                Drag(main, p, 5, 5, 5, 5);
                Assert.Null(p.Selection);
            });
        }

        [Fact]
        public void FuzzySensitivityWidensTheMagicSelection()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                Bitmap b = new Bitmap(100, 50);
                using (Graphics g = Graphics.FromImage(b))
                {
                    // The two halves differ by 30 in the red channel only, so a tolerance of 20
                    // stops at the edge and 30 spreads over the whole image.
                    g.Clear(Color.FromArgb(200, 0, 0));
                    g.FillRectangle(new SolidBrush(Color.FromArgb(230, 0, 0)), 50, 0, 50, 50);
                }
                PhotoPanel p = main.NewPanel(b, null);
                Tool(main, 7);
                FormDriver.Get<ComboBox>(main, "FuzzySensitiveCB").SelectedItem = "20";
                main.CurrentTool.MouseDown(p, new Point(10, 10), MouseButtons.Left);
                Assert.Equal(new Rectangle(0, 0, 50, 50), Bounds(p));
                FormDriver.Get<ComboBox>(main, "FuzzySensitiveCB").SelectedItem = "30";
                main.CurrentTool.MouseDown(p, new Point(10, 10), MouseButtons.Left);
                Assert.Equal(new Rectangle(0, 0, 100, 50), Bounds(p));
            }
        }

        [Fact]
        public void InvertAndClear()
        {
            OnCanvas((main, p) =>
            {
                // With no selection, inverting selects the whole 200 by 150 canvas.
                Call(main, "SelectionInvertBt_Click");
                Assert.Equal(new Rectangle(0, 0, 200, 150), Bounds(p));
                main.SetSelection(p, Rect(20, 20, 40, 40));
                Call(main, "SelectionInvertBt_Click");
                Assert.False(p.Selection.IsVisible(40, 40));
                Assert.True(p.Selection.IsVisible(10, 40) && p.Selection.IsVisible(100, 100));
                Call(main, "SelectionClearBt_Click");
                Assert.Null(p.Selection);
            });
        }

        [Fact]
        public void SelectWholeImageAndWholeLayer()
        {
            OnCanvas((main, p) =>
            {
                FormDriver.Click(main, "SelectAllEditMI");
                Assert.Equal(new Rectangle(0, 0, 200, 150), Bounds(p));
                // The selection follows the layer's own size and offset, not the canvas.
                p.AddLayer(new Layer(new Bitmap(40, 30), new Point(30, 20)));
                FormDriver.Click(main, "SelectLayerAllMI");
                Assert.Equal(new Rectangle(30, 20, 40, 30), Bounds(p));
            });
        }

        [Fact]
        public void FillUsesTheActivePaintColourOnTheCurrentLayer()
        {
            OnCanvas((main, p) =>
            {
                // The layer sits at (100, 50), so the selection at canvas (110, 60) covers layer
                // pixels 10 to 19 on both axes.
                Layer layer = p.AddLayer(new Layer(new Bitmap(50, 50), new Point(100, 50)));
                main.SetSelection(p, Rect(110, 60, 10, 10));
                main.colorLable.BackColor = Color.Blue;
                FormDriver.Click(main, "FillRegionMI");
                Assert.Equal(Color.Blue.ToArgb(), layer.bmp.GetPixel(19, 19).ToArgb());
                // The sum of alphas is zero only if both pixels just outside the filled square
                // stay fully transparent.
                Assert.Equal(0, layer.bmp.GetPixel(20, 19).A + layer.bmp.GetPixel(10, 20).A);
                main.secColorLable.BackColor = Color.Lime;
                // Checking this box makes the fill use the secondary colour, so one undo must
                // bring back the earlier blue fill.
                FormDriver.Get<CheckBox>(main, "activeColorPanelCheck").Checked = true;
                FormDriver.Click(main, "FillShapeSelectedRegionMI");
                Assert.Equal(Color.Lime.ToArgb(), p.Composite.GetPixel(115, 65).ToArgb());
                p.Undo();
                Assert.Equal(Color.Blue.ToArgb(), p.Composite.GetPixel(115, 65).ToArgb());
            });
        }

        [Fact]
        public void MoveToCentreAndRotate()
        {
            OnCanvas((main, p) =>
            {
                main.SetSelection(p, Rect(0, 0, 40, 10));
                FormDriver.Click(main, "centerMI");
                // The 40 by 10 box is centred in the 200 by 150 canvas: ((200 - 40) / 2, (150 -
                // 10) / 2) = (80, 70).
                Assert.Equal(new Rectangle(80, 70, 40, 10), Bounds(p));
                FormDriver.Click(main, "RotateSelectionMI");
                // A quarter turn about the centre (100, 75) swaps the width and height, so the box
                // becomes 10 by 40 at (95, 55).
                Assert.Equal(new Rectangle(95, 55, 10, 40), Bounds(p));
            });
        }

        [Fact]
        public void SavedSelectionIsFoundAgainAfterARestart()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                main.SetSelection(Canvas(main), Rect(5, 5, 30, 20));
                FormDriver.Click(main, "SaveCustomizedSelectionMI");
            }
            // Without this reset, the second window would see the list still held in memory and
            // not the one read from the file.
            LanviroSetup.css = null;
            using (LanviroMain main = FormDriver.Open())
            {
                Assert.Single(FormDriver.Get<RegionListControl>(main, "regionListControlCust").Regions);
                PhotoPanel p = Canvas(main);
                FormDriver.Click(main, "ApplyCustomizedSelectionMI");
                Assert.Equal(new Rectangle(5, 5, 30, 20), Bounds(p));
            }
        }

        [Fact]
        public void CacheAddApplyRemove()
        {
            OnCanvas((main, p) =>
            {
                RegionListControl cache = FormDriver.Get<RegionListControl>(main, "regionListControlCache");
                main.SetSelection(p, Rect(5, 5, 30, 20));
                Call(main, "AddRegionBt_Click");
                main.SetSelection(p, null);
                Call(main, "ApplyRegionBt_Click");
                Assert.Equal(new Rectangle(5, 5, 30, 20), Bounds(p));
                Call(main, "RemoveRegionBt_Click");
                Assert.Empty(cache.Regions);
                // Removing from the now empty cache must produce exactly one message box rather
                // than an exception.
                Assert.Single(FormDriver.Messages(() => Call(main, "RemoveRegionBt_Click")));
            });
        }

        [Fact]
        public void CustomizedRemoveAndMovesBetweenLists()
        {
            OnCanvas((main, p) =>
            {
                RegionListControl cust = FormDriver.Get<RegionListControl>(main, "regionListControlCust");
                RegionListControl cache = FormDriver.Get<RegionListControl>(main, "regionListControlCache");
                main.SetSelection(p, Rect(5, 5, 30, 20));
                Call(main, "AddRegionBt_Click");
                // After this step, custom entry 0 is the first rectangle and the (50, 50) one is
                // added after it.
                Call(main, "PushToCustBt_Click");
                main.SetSelection(p, Rect(50, 50, 10, 10));
                Call(main, "AddCustSelectionBt_Click");
                cust.SelectedIndex = 0;
                // Pushing copies the selected custom entry back into the cache, giving two entries
                // there.
                Call(main, "PushToCacheBt_Click");
                Assert.Equal(2, cache.Regions.Count);
                Call(main, "RemoveCustSelectionBt_Click");
                Assert.Single(cust.Regions);
                // Reading the file again shows that removing an entry is also written to disk.
                Assert.Equal(1, CustomizedSelections.Load(LanviroSetup.CustomizedSelectionsFile).Count);
                Call(main, "ApplyCustSelectionBt_Click");
                Assert.Equal(new Rectangle(50, 50, 10, 10), Bounds(p));
            });
        }

        [Fact]
        public void ListsFillFromTheSavedSelectionsWhenTheyLoad()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                LanviroSetup.css = new CustomizedSelections();
                LanviroSetup.css.Add(Rect(1, 2, 3, 4));
                LanviroSetup.css.Add(Rect(5, 6, 7, 8));
                Call(main, "regionListControlCust_Load");
                RegionListControl cust = FormDriver.Get<RegionListControl>(main, "regionListControlCust");
                Assert.Equal(2, cust.Regions.Count);
                // After loading, the last region added is the selected one.
                Assert.Equal(new RectangleF(5, 6, 7, 8), cust.SelectedRegion.GetBounds());
            }
        }

        [Fact]
        public void MaskColourGoesToTheOpenCanvases()
        {
            OnCanvas((main, p) =>
            {
                main.SetSelectionMaskColor(Color.Orange);
                Assert.Equal(Color.Orange, LanviroSetup.SelectionMaskColor);
            });
        }

        [Fact]
        public void NothingSelectedIsReportedNotThrown()
        {
            OnCanvas((main, p) =>
            {
                // Every one of these commands, used with nothing selected, must show exactly one
                // message and leave the selection empty.
                foreach (string mi in new[] { "FillRegionMI", "centerMI", "RotateSelectionMI", "SaveCustomizedSelectionMI", "ApplyCustomizedSelectionMI" })
                    Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, mi)));
                foreach (string bt in new[] { "AddRegionBt_Click", "ApplyRegionBt_Click", "PushToCacheBt_Click", "RemoveCustSelectionBt_Click" })
                    Assert.Single(FormDriver.Messages(() => Call(main, bt)));
                Assert.Null(p.Selection);
            });
        }

        [Fact]
        public void MaskOutlineKeepsHolesAndDiagonalPixels()
        {
            // The mask is a hollow 5 by 5 ring with an empty 3 by 3 centre, plus pixel (6, 6),
            // which touches the ring's corner (5, 5) only diagonally.
            bool[] mask = new bool[8 * 8];
            for (int y = 1; y < 6; y++)
                for (int x = 1; x < 6; x++) mask[y * 8 + x] = x == 1 || x == 5 || y == 1 || y == 5;
            mask[6 * 8 + 6] = true;
            using (GraphicsPath p = LanviroMain.MaskPath(mask, 8, 8))
            {
                bool[] back = new bool[8 * 8];
                // The path is filled back into a mask from its region scans, so it must match cell
                // for cell, keeping both the hole and the diagonal pixel.
                foreach (RectangleF s in new Region(p).GetRegionScans(new Matrix()))
                    for (int y = (int)s.Top; y < s.Bottom; y++)
                        for (int x = (int)s.Left; x < s.Right; x++) back[y * 8 + x] = true;
                Assert.Equal(mask, back);
            }
            // An all-false mask gives no path at all.
            Assert.Null(LanviroMain.MaskPath(new bool[4], 2, 2));
        }
    }
}

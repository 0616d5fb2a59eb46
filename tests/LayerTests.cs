/*
 * Drives the layer commands of the main window against a small three-layer canvas. Canvas puts a
 * red 40x30 background at index 0, a green 10x10 layer at index 1 and the current blue 8x6 layer
 * at index 2. OnCanvas opens the window, builds that canvas, and disposes the window when the test
 * body returns. Menu items, toolbar buttons and private handlers are reached through FormDriver,
 * while static LanviroMain helpers such as RotateLayer, CropLayers and ShuffleLayer are called
 * directly. Results are read from layer bitmaps and bounds and from the merged Composite image, so
 * most checks are single pixels whose colour shows which layer lies on top.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lanviro.Controls;
using Xunit;

namespace Lanviro.Tests
{
    public class LayerTests
    {
        // A 40x30 red canvas with a green 10x10 layer at (0,0) and a current blue 8x6 layer at (20,10).
        static PhotoPanel Canvas(LanviroMain main)
        {
            PhotoPanel p = main.NewPanel(FormDriver.Solid(40, 30, Color.Red), null);
            p.AddLayer(new Layer(PhotoPanel.To32(FormDriver.Solid(10, 10, Color.Lime)), Point.Empty));
            p.AddLayer(new Layer(PhotoPanel.To32(FormDriver.Solid(8, 6, Color.Blue)), new Point(20, 10)));
            // Processes queued window messages so the panel and the layer manager have taken in
            // the new layers before a test reads them.
            Application.DoEvents();
            return p;
        }

        static void OnCanvas(Action<LanviroMain, PhotoPanel> test)
        {
            // The using block disposes the window even when the test body throws.
            using (LanviroMain main = FormDriver.Open()) test(main, Canvas(main));
        }

        static int Px(PhotoPanel p, int x, int y)
        {
            // Reads the merged Composite image, so the result is what all visible layers give
            // together, not the pixel of any single layer's bitmap.
            return p.Composite.GetPixel(x, y).ToArgb();
        }

        static void Call(LanviroMain main, string handler, EventArgs e = null)
        {
            // Handlers take (sender, e). Sender is null here, and e defaults to EventArgs.Empty.
            FormDriver.Call(main, handler, null, e ?? EventArgs.Empty);
        }

        static void Tb(LanviroMain main, string button)
        {
            // Calls the private toolbar handler with event args built from the named button, just
            // as a click on that button would.
            Call(main, "layerEditTB_ButtonClick", new ToolBarButtonClickEventArgs(FormDriver.Get<ToolBarButton>(main, button)));
        }

        static void Check(LanviroMain main, params Layer[] layers)
        {
            // Ticks layers in the layer manager, and the commands that act on checked layers use
            // these ticks.
            foreach (Layer l in layers) FormDriver.Get<LayerControl>(main, "layerControl1").SetChecked(l, true);
        }

        [Fact]
        public void WithoutCanvasOrCheckedLayersTheCommandsReport()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                // With no canvas open, each command must report exactly one message.
                foreach (string mi in new[] { "LayerAddMI", "LayerNewImageMI", "LayerMoveCenterMI", "LayerRotateMI", "LayerShuffleMI", "LayerHideMI", "LayersCropMI" })
                    Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, mi)));
                Assert.Single(FormDriver.Messages(() => Tb(main, "clearLayerTbBt")));
                PhotoPanel p = Canvas(main);
                // On a fresh canvas where no layer is ticked, each of these commands also reports
                // exactly once.
                foreach (string mi in new[] { "LayerCheckedMoveCenterMI", "LayerHideMI", "LayerBatchResizeMI", "LayersCropMI", "LayerSetTranspColorMI", "LayerTransColorEraseMI" })
                    Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, mi)));
                // Blending is refused while the background, index 0, is the current layer.
                p.curLayerIndex = 0;
                Assert.Single(FormDriver.Messages(() => Tb(main, "blendLayerTbBt")));
                // Leaves only the background. Removing that last layer is refused, and the count
                // stays at 1.
                p.Layers.RemoveRange(1, 2);
                Assert.Single(FormDriver.Messages(() => Tb(main, "removeCurLayerTbBt")));
                Assert.Equal(1, p.Layers.Count);
            }
        }

        [Fact]
        public void AddAndImportLayers()
        {
            string dir = Path.Combine(Path.GetTempPath(), "lanviro-layers");
            Directory.CreateDirectory(dir);
            string a = Path.Combine(dir, "a.png"), b = Path.Combine(dir, "b.png"), bad = Path.Combine(dir, "bad.png");
            FormDriver.Solid(50, 20, Color.Yellow).Save(a);
            FormDriver.Solid(30, 40, Color.Cyan).Save(b);
            File.WriteAllText(bad, "not an image");
            OnCanvas((main, p) =>
            {
                // Adds a fourth layer of the canvas size, 40x30. The composite corner stays red,
                // so the new layer shows nothing.
                FormDriver.Click(main, "LayerAddMI");
                Assert.Equal(4, p.Layers.Count);
                Assert.Equal(new Size(40, 30), p.CurLayer.bmp.Size);
                Assert.Equal(Color.Red.ToArgb(), Px(p, 39, 29));
                // Of the two files only a.png loads. The unreadable one gives one message, and
                // ImportLayers returns 1.
                Assert.Single(FormDriver.Messages(() => Assert.Equal(1, main.ImportLayers(p, new[] { a, bad }))));
                // The 50x20 yellow import covers (39,19), which is the last column of the 40-wide
                // canvas and inside its 20 rows.
                Assert.Equal(Color.Yellow.ToArgb(), Px(p, 39, 19));
                // Undo removes the import in a single step, which brings the count back to 4
                // layers.
                Assert.True(p.Undo());
                Assert.Equal(4, p.Layers.Count);
                // The new canvas takes the largest width and the largest height, 50 from a and 40
                // from b, and holds two layers.
                PhotoPanel q = main.ImportAsNewCanvas(new[] { a, b });
                Assert.Same(q, main.curPanel);
                Assert.Equal(new Size(50, 40), q.getBgImageSize());
                Assert.Equal(2, q.Layers.Count);
                // Point (0,30) lies only under b (30 wide, 40 high) and (45,5) only under a (50
                // wide, 20 high), so each colour shows that its image sits at the top-left corner.
                Assert.Equal(Color.Cyan.ToArgb(), Px(q, 0, 30));
                Assert.Equal(Color.Yellow.ToArgb(), Px(q, 45, 5));
            });
        }

        [Fact]
        public void CurrentLayerBecomesANewImageAndMovesToTheCentre()
        {
            OnCanvas((main, p) =>
            {
                // its own shortcut, pressed on the main window
                var m = System.Windows.Forms.Message.Create(main.Handle, 0x100, IntPtr.Zero, IntPtr.Zero);
                // 0x100 is WM_KEYDOWN. Ctrl+Shift+L centres the current layer, so the blue 8x6
                // layer on the 40x30 canvas goes to ((40-8)/2, (30-6)/2) = (16,12).
                FormDriver.Call(main, "ProcessCmdKey", m, Keys.Control | Keys.Shift | Keys.L);
                Assert.Equal(new Point(16, 12), p.CurLayer.loc);
                Check(main, p.GetLayer(1));
                // The checked-layers command moves the ticked green 10x10 layer to ((40-10)/2,
                // (30-10)/2) = (15,10), and the composite shows lime there.
                FormDriver.Click(main, "LayerCheckedMoveCenterMI");
                Assert.Equal(new Point(15, 10), p.GetLayer(1).loc);
                Assert.Equal(Color.Lime.ToArgb(), Px(p, 15, 10));
                // Copies the current layer into a new canvas of its own size, 8x6, and that canvas
                // becomes the current panel.
                FormDriver.Click(main, "LayerNewImageMI");
                Assert.NotSame(p, main.curPanel);
                Assert.Equal(new Size(8, 6), main.curPanel.getBgImageSize());
                Assert.Equal(Color.Blue.ToArgb(), Px(main.curPanel, 3, 3));
            });
        }

        [Fact]
        public void MoveAndResizeModeDragsTheLayerAndItsBorder()
        {
            OnCanvas((main, p) =>
            {
                FormDriver.Click(main, "LayerMoveResizeModeMI");
                ICanvasTool tool = main.CurrentTool;
                Assert.IsType<LayerMoveTool>(tool);
                // Zoom 2 does not scale these points: the layer moves by exactly the drag delta
                // (-10,+10).
                p.ZoomRatio = 2f;
                tool.MouseDown(p, new Point(24, 13), MouseButtons.Left);
                tool.MouseMove(p, new Point(14, 23), MouseButtons.Left);
                tool.MouseUp(p, new Point(14, 23), MouseButtons.Left);
                Assert.Equal(new Rectangle(10, 20, 8, 6), p.CurLayer.Bounds);
                // (18,26) is the bottom-right corner of (10,20,8,6). Dragging it to (30,28) grows
                // the layer by 12 and 2 to 20x8, and the bitmap is stretched, so (28,27) is blue.
                tool.MouseDown(p, new Point(18, 26), MouseButtons.Left);
                tool.MouseMove(p, new Point(30, 28), MouseButtons.Left);
                tool.MouseUp(p, new Point(30, 28), MouseButtons.Left);
                Assert.Equal(new Rectangle(10, 20, 20, 8), p.CurLayer.Bounds);
                Assert.Equal(Color.Blue.ToArgb(), Px(p, 28, 27));
                // A press outside the current layer selects the layer under the point, which here
                // is green at index 1 rather than the background.
                tool.MouseDown(p, new Point(2, 2), MouseButtons.Left);
                Assert.Equal(1, p.curLayerIndex);
                // Dragging the NW corner of (5,5,4,4) onto its opposite corner (9,9) leaves a 1x1
                // rectangle at (8,8) rather than an empty or inverted one.
                Assert.Equal(new Rectangle(8, 8, 1, 1), LayerMoveTool.Drag(new Rectangle(5, 5, 4, 4), MyDirection.NW, 9, 9));
            });
        }

        [Fact]
        public void RotateResizeCropAndShuffle()
        {
            OnCanvas((main, p) =>
            {
                Layer blue = p.CurLayer, green = p.GetLayer(1);
                // Marks the top-left pixel so that its place can be followed through the rotation.
                blue.bmp.SetPixel(0, 0, Color.White);
                // Rotation keeps the centre at (24,13), so the 8x6 layer becomes 6x8 at (21,9).
                // The white corner lands at the top right, (26,9), which shows that 90 turns
                // clockwise.
                LanviroMain.RotateLayer(p, blue, 90);
                Assert.Equal(new Rectangle(21, 9, 6, 8), blue.Bounds);
                Assert.Equal(Color.White.ToArgb(), Px(p, 26, 9));
                // At 45 degrees the 6x8 bitmap's bounding box becomes 10x10, close to (6+8)/√2 ≈
                // 9.9, and it stays centred at (24,13).
                LanviroMain.RotateLayer(p, blue, 45);
                Assert.Equal(new Rectangle(19, 8, 10, 10), blue.Bounds);
                // Undo reverts only the 45-degree step. The layers are then read from the panel
                // again before the next checks.
                p.Undo();
                blue = p.CurLayer;
                green = p.GetLayer(1);
                Assert.Equal(new Size(6, 8), blue.bmp.Size);
                LanviroMain.ResizeLayer(p, blue, new Size(12, 4));
                Assert.Equal(new Size(12, 4), blue.bmp.Size);
                // Halving scales each bitmap, so green goes from 10x10 to 5x5 and (7,7) shows the
                // red background again.
                LanviroMain.ResizeLayers(p, new ArrayList(new[] { green, blue }), 0.5f);
                Assert.Equal(new Size(5, 5), green.bmp.Size);
                Assert.Equal(Color.Red.ToArgb(), Px(p, 7, 7));
                // Cropping intersects the layer bounds (0,0,5,5) with (2,3,10,10), which gives
                // (2,3,3,2).
                LanviroMain.CropLayers(p, new ArrayList(new[] { green }), new Rectangle(2, 3, 10, 10));
                Assert.Equal(new Rectangle(2, 3, 3, 2), green.Bounds);
                Bitmap q = new Bitmap(8, 8);
                // Each pixel gets its own red value 4i, from 0 to 252, so any pixel's original
                // place can be recognised.
                for (int i = 0; i < 64; i++) q.SetPixel(i % 8, i / 8, Color.FromArgb(255, i * 4, 0, 0));
                Layer l = p.AddLayer(new Layer(q, Point.Empty));
                // The seeded Random makes the 4-pixel block shuffle repeatable.
                Assert.True(LanviroMain.ShuffleLayer(p, l, 4, new Random(3)));
                int moved = 0, sum = 0;
                for (int i = 0; i < 64; i++)
                {
                    Color c = l.bmp.GetPixel(i % 8, i / 8);
                    sum += c.R;
                    if (c.R != i * 4) moved++;
                }
                Assert.True(moved > 0);
                // Shuffling only rearranges pixels, so the red total stays 4 × (0 + … + 63) = 8064
                // = 63 × 64 × 2.
                Assert.Equal(63 * 64 * 2, sum);
                // For a 3x3 layer, smaller than one 4-pixel block, ShuffleLayer returns false.
                Assert.False(LanviroMain.ShuffleLayer(p, new Layer(new Bitmap(3, 3), Point.Empty), 4, new Random()));
            });
        }

        [Fact]
        public void TransparentColorGoesToPaintColorAndIsErased()
        {
            OnCanvas((main, p) =>
            {
                p.curLayerIndex = 1;
                p.CurLayer.layerProp.TPColor = Color.FromArgb(0, 250, 0);
                // Colours within 10 of (0,250,0) in every channel count as transparent. Lime
                // (0,255,0) is 5 away in green, so it matches.
                p.CurLayer.layerProp.TPRangeRed = p.CurLayer.layerProp.TPRangeGreen = p.CurLayer.layerProp.TPRangeBlue = 10;
                // Copies the layer's transparent colour into the paint colour label.
                FormDriver.Click(main, "LayerSetTranspColorMI");
                Assert.Equal(Color.FromArgb(0, 250, 0).ToArgb(), main.colorLable.BackColor.ToArgb());
                // Erasing sets matching pixels to alpha 0, so the red background shows through at
                // (5,5).
                FormDriver.Click(main, "LayerTransColorEraseMI");
                Assert.Equal(0, p.CurLayer.bmp.GetPixel(5, 5).A);
                Assert.Equal(Color.Red.ToArgb(), Px(p, 5, 5));
            });
        }

        [Fact]
        public void CheckedLayersHideAndUnhide()
        {
            OnCanvas((main, p) =>
            {
                Check(main, p.GetLayer(1), p.GetLayer(2));
                FormDriver.Click(main, "LayerHideMI");
                // Both ticked layers vanish from the composite: (5,5) was green and (21,11) was
                // blue.
                Assert.Equal(Color.Red.ToArgb(), Px(p, 5, 5));
                Assert.Equal(Color.Red.ToArgb(), Px(p, 21, 11));
                Assert.True(p.GetLayer(2).layerProp.Hide);
                FormDriver.Click(main, "LayerUnhideMI");
                Assert.Equal(Color.Blue.ToArgb(), Px(p, 21, 11));
                // Undo reverses only the unhide, and the ticks in the layer manager are kept.
                p.Undo();
                Assert.True(p.GetLayer(1).layerProp.Hide);
                Assert.Equal(2, FormDriver.Get<LayerControl>(main, "layerControl1").CheckedLayers().Count);
            });
        }

        [Fact]
        public void LayerToolbarEditsTheCurrentLayer()
        {
            OnCanvas((main, p) =>
            {
                // Adding and then removing leaves the three original layers, with the blue one,
                // index 2, as current.
                Tb(main, "addNewLayerTbBt");
                Tb(main, "removeCurLayerTbBt");
                Assert.Equal(3, p.Layers.Count);
                Assert.Equal(2, p.curLayerIndex);
                Tb(main, "DuplicateLayerTbBt");
                Assert.Equal(4, p.Layers.Count);
                // The copy is moved away from the original so that its pixel at (35,25) is seen
                // alone. Changed follows the direct loc edit, before the composite is read.
                p.CurLayer.loc = new Point(30, 20);
                p.Changed();
                Assert.Equal(Color.Blue.ToArgb(), Px(p, 35, 25));
                // Opacity 0 makes the copy invisible without removing it.
                LanviroMain.SetLayerOpacity(p, p.CurLayer, 0);
                Assert.Equal(Color.Red.ToArgb(), Px(p, 35, 25));
                Tb(main, "removeCurLayerTbBt");
                p.CurLayer.loc = new Point(5, 5);
                p.Changed();
                // The current blue layer at (5,5) merges into green below it, which leaves two
                // layers. The result keeps green's 10x10 area, so blue shows at (7,7), while
                // (12,7), past green's right edge, is red.
                Tb(main, "blendLayerTbBt");
                Assert.Equal(2, p.Layers.Count);
                Assert.Equal(Color.Blue.ToArgb(), p.CurLayer.bmp.GetPixel(7, 7).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), Px(p, 12, 7));
                // Clearing empties the current layer, so only the red background remains at (7,7).
                Tb(main, "clearLayerTbBt");
                Assert.Equal(Color.Red.ToArgb(), Px(p, 7, 7));
            });
        }

        [Fact]
        public void LayerManagerAndTabsFollowTheCanvas()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                LayerControl lc = FormDriver.Get<LayerControl>(main, "layerControl1");
                // The layer manager's first child control is the ListView of layers.
                ListView list = (ListView)lc.Controls[0];
                var tabs = FormDriver.Get<DevComponents.DotNetBar.TabControl>(main, "ALayerCanvasTab");
                PhotoPanel p = Canvas(main);
                Assert.Equal(3, list.Items.Count);
                Assert.Equal(3, tabs.Tabs.Count);
                Assert.Same(p.CurLayer, list.SelectedItems[0].Tag);
                // List items run from the top layer down, so item 2 is layer index 0. The tab
                // control follows the same selection.
                list.Items[2].Selected = true;
                Assert.Equal(0, p.curLayerIndex);
                Assert.Equal(0, tabs.SelectedTabIndex);
                // Selecting a tab makes the matching layer index current.
                tabs.SelectedTabIndex = 1;
                Assert.Equal(1, p.curLayerIndex);
                LayerProperty1 prop = LayerControl.PropertiesOf(p.CurLayer);
                prop.Name = "leaf";
                // Multiply on red works per channel: lime (0,255,0) × red (255,0,0) gives black at
                // (5,5).
                prop.Blend_Mode = BlendMode.MULTIPLY;
                LayerControl.ApplyProperties(p, p.CurLayer, prop);
                Assert.Equal("leaf", list.Items[1].Text);
                Assert.Equal(Color.Black.ToArgb(), Px(p, 5, 5));
                Call(main, "arrangeLayerTabMenu_Click");
                // Arranging puts the blue layer at (10,0), just to the right of the 10-pixel-wide
                // green layer at the origin.
                Assert.Equal(new Point(10, 0), p.GetLayer(2).loc);
                Call(main, "showActiveLayerMenu_Click");
                // The floating view first shows the current layer alone, 10x10, and then, after
                // showMergedLayer, the merged 40x30 image.
                Assert.Equal(new Size(10, 10), FormDriver.Get<PictureBox>(main, "floatingLayerManager").Image.Size);
                Assert.True(FormDriver.Get<Control>(main, "flatDockWinManager").Visible);
                Call(main, "showMergedLayer_Click");
                Assert.Equal(new Size(40, 30), FormDriver.Get<PictureBox>(main, "floatingLayerManager").Image.Size);
                // The layer is removed directly from the list, and refreshLayer then brings the
                // manager down to two items.
                p.Layers.RemoveAt(2);
                Call(main, "refreshLayer_Click");
                Assert.Equal(2, list.Items.Count);
                Call(main, "collapseLayersBt_Click");
                Assert.False(lc.Visible);
                Call(main, "showActiveAsFloatingMenu_Click");
                // The floating copy is a top-level form owned by the main window, not an MDI
                // child.
                Form floating = main.OwnedForms[0];
                Assert.Null(floating.MdiParent);
                Tb(main, "clearLayerTbBt");
                // The floating view follows the cleared layer, so (5,5) is red afterwards.
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)((PictureBox)floating.Controls[0]).Image).GetPixel(5, 5).ToArgb());
                main.curPanel.WindowState = FormWindowState.Minimized;
                Call(main, "arrangeActive_Click");
                Assert.Equal(FormWindowState.Normal, main.curPanel.WindowState);
                // The first click hides the dock site, and the second click shows it again before
                // hideLayers unchecks the menu item.
                FormDriver.Click(main, "LayerManagerMI");
                Assert.False(FormDriver.Get<Control>(main, "LayerDockSite").Visible);
                FormDriver.Click(main, "LayerManagerMI");
                Call(main, "hideLayers_Click");
                Assert.False(FormDriver.Get<MenuItem>(main, "LayerManagerMI").Checked);
                // Closing the canvas empties the layer list once the queued messages have been
                // processed.
                p.Close();
                Application.DoEvents();
                Assert.Equal(0, list.Items.Count);
            }
        }
    }
}

/*
 * Drives the main form through FormDriver and reads each written file back with GDI+. The
 * animation tests build a four-layer photo panel with Animate, change frames through Select and
 * the panel's controls, then write a GIF with writeToStream and check its frame count, frame delay
 * (0x5100), loop count (0x5101) and pixels. The setup tests undo their changes in finally blocks,
 * so later tests start from fixed output settings.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Lanviro.GifTools;
using Xunit;

namespace Lanviro.Tests
{
    public class AnimationTests
    {
        /// <summary>
        /// All test files go to one shared folder under the system temp path; CreateDirectory does
        /// nothing when the folder already exists.
        /// </summary>
        static string Temp(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), "lanviro-tests");
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>
        /// Reading the bytes first puts the Bitmap on a MemoryStream, so GDI+ does not hold the
        /// file open while the Bitmap lives.
        /// </summary>
        static Bitmap Read(string file)
        {
            return new Bitmap(new MemoryStream(File.ReadAllBytes(file)));
        }

        // Frames 0..3: red background, a blue 10x10 square at (5,5), lime, yellow.
        static AnimationPanel Animate(LanviroMain main, out PhotoPanel p)
        {
            p = main.NewPanel(FormDriver.Solid(20, 20, Color.Red), null);
            p.AddLayer(new Layer(FormDriver.Solid(10, 10, Color.Blue), new Point(5, 5)));
            p.AddLayer(new Layer(FormDriver.Solid(20, 20, Color.Lime), Point.Empty));
            p.AddLayer(new Layer(FormDriver.Solid(20, 20, Color.Yellow), Point.Empty));
            FormDriver.Click(main, "ShowAnimationMI");
            return FormDriver.Get<AnimationPanel>(main, "animationPanel");
        }

        static void Select(AnimationPanel a, int frame)
        {
            ListView list = FormDriver.Get<ListView>(a, "layerListView");
            // Clearing first leaves exactly one frame selected; DoEvents then processes queued
            // messages so the panel sees the selection before its controls are edited.
            list.SelectedIndices.Clear();
            list.Items[frame].Selected = true;
            Application.DoEvents();
        }

        [Fact]
        public void PanelPlaysTheLayersAndSavesTheirGif()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                PhotoPanel p;
                AnimationPanel a = Animate(main, out p);
                Assert.Equal(4, FormDriver.Get<ListView>(a, "layerListView").Items.Count);
                Select(a, 0);
                FormDriver.Get<CheckBox>(a, "hideCheckBox").Checked = true;
                Select(a, 1);
                FormDriver.Get<TextBox>(a, "delayValueTextBox").Text = "300";
                Assert.True(p.GetLayer(0).layerProp.Hide);
                Assert.Equal(300, p.GetLayer(1).animationDelay);
                FormDriver.Call(a, "playBt_Click", null, null);
                Image shown = FormDriver.Get<PictureBox>(a, "animationShowPanel").Image;
                // Hiding frame 0 drops it, so three frames remain for playback and for the file.
                Assert.Equal(3, shown.GetFrameCount(FrameDimension.Time));
                string file = Temp("anim.gif");
                using (FileStream fs = File.Create(file)) FormDriver.Call(a, "writeToStream", fs);
                using (Bitmap gif = Read(file))
                {
                    Assert.Equal(3, gif.GetFrameCount(FrameDimension.Time));
                    Assert.Equal(0, BitConverter.ToInt16(gif.GetPropertyItem(0x5101).Value, 0));
                    // Frame 1's 300 ms is stored in hundredths of a second as 30; the other frames
                    // carry 20.
                    int[] delays = { 30, 20, 20 };
                    // (8, 8) lies inside the blue square, which spans (5, 5) to (14, 14); the
                    // full-size lime and yellow layers cover it in their frames.
                    Color[] centre = { Color.Blue, Color.Lime, Color.Yellow };
                    for (int i = 0; i < 3; i++)
                    {
                        gif.SelectActiveFrame(FrameDimension.Time, i);
                        Assert.Equal(delays[i], BitConverter.ToInt32(gif.GetPropertyItem(0x5100).Value, 0));
                        Assert.Equal(centre[i].ToArgb(), gif.GetPixel(8, 8).ToArgb());
                    }
                    gif.SelectActiveFrame(FrameDimension.Time, 0);
                    // With the red background hidden, (1, 1), outside the square, is transparent
                    // in the first frame.
                    Assert.Equal(0, gif.GetPixel(1, 1).A);
                }
                p.Close();
                Application.DoEvents();
                // Setting these checkboxes after the photo panel is closed and the list is empty
                // must not throw.
                FormDriver.Get<CheckBox>(a, "hideCheckBox").Checked = true;
                FormDriver.Get<CheckBox>(a, "AdditiveModeCheck").Checked = true;
                Assert.Empty(FormDriver.Get<ListView>(a, "layerListView").Items);
                a.Dispose();
            }
        }

        [Fact]
        public void AdditiveFramesKeepTheirPlaceAndNoLoopIsWritten()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                PhotoPanel p;
                AnimationPanel a = Animate(main, out p);
                p.GetLayer(0).layerProp.Hide = true;
                FormDriver.Get<CheckBox>(a, "AdditiveModeCheck").Checked = true;
                FormDriver.Get<CheckBox>(a, "repeatCheck").Checked = false;
                string file = Temp("additive.gif");
                using (FileStream fs = File.Create(file)) FormDriver.Call(a, "writeToStream", fs);
                using (Bitmap gif = Read(file))
                {
                    Assert.Equal(3, gif.GetFrameCount(FrameDimension.Time));
                    // (6, 6) is inside the square and shows blue, and (16, 16) is outside it and
                    // transparent, so the first frame holds only the square.
                    Assert.Equal(Color.Blue.ToArgb(), gif.GetPixel(6, 6).ToArgb());
                    Assert.Equal(0, gif.GetPixel(16, 16).A);
                    // With repeatCheck off, no loop-count item is written at all.
                    Assert.DoesNotContain(0x5101, gif.PropertyIdList);
                }
                a.Dispose();
            }
        }

        [Fact]
        public void IconSizesAndGifQuantizationFollowTheSetup()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                PhotoPanel p = main.NewPanel(FormDriver.Solid(8, 8, Color.FromArgb(10, 20, 30)), null);
                try
                {
                    Assert.True(main.SetIconGifOutput(new bool[] { false, true, false, true }, false));
                    main.SaveImageFile(p, Temp("sizes.ico"));
                    byte[] ico = File.ReadAllBytes(Temp("sizes.ico"));
                    // The ICO image count is at byte 4, and each 16-byte directory entry from byte
                    // 6 starts with its width, so ico[6] and ico[22] are the widths: flags 1 and 3
                    // give 32 and 64.
                    Assert.Equal(2, BitConverter.ToInt16(ico, 4));
                    Assert.Equal(new byte[] { 32, 64 }, new byte[] { ico[6], ico[22] });
                    main.SaveImageFile(p, Temp("cube.gif"));
                    // With the second argument false, the saved pixel does not keep the source
                    // colour exactly; with true, as checked below, it does.
                    using (Bitmap gif = Read(Temp("cube.gif"))) Assert.NotEqual(Color.FromArgb(10, 20, 30).ToArgb(), gif.GetPixel(3, 3).ToArgb());
                    // An all-false size array is rejected with exactly one message, and the GIF
                    // flag passed with it is not applied, so GifOctreeComp stays false.
                    Assert.Single(FormDriver.Messages(() => Assert.False(main.SetIconGifOutput(new bool[4], true))));
                    Assert.False(LanviroSetup.GifOctreeComp);
                    Assert.True(main.SetIconGifOutput(new bool[] { true, true, false, false }, true));
                    main.SaveImageFile(p, Temp("octree.gif"));
                    using (Bitmap gif = Read(Temp("octree.gif"))) Assert.Equal(Color.FromArgb(10, 20, 30).ToArgb(), gif.GetPixel(3, 3).ToArgb());
                }
                finally
                {
                    main.SetIconGifOutput(new bool[] { true, true, false, false }, true);
                }
            }
        }

        [Fact]
        public void SavedImagesCarryTheOutputResolution()
        {
            using (LanviroMain main = FormDriver.Open())
            {
                PhotoPanel p = main.NewPanel(FormDriver.Solid(8, 8, Color.Red), null);
                try
                {
                    // After the first click sets 300, the second click, answered 0, must give
                    // exactly one message and leave 300, which the PNG carries when rounded to
                    // whole numbers.
                    FormDriver.Messages(() => FormDriver.Click(main, "outputImgResMI"), "300");
                    Assert.Single(FormDriver.Messages(() => FormDriver.Click(main, "outputImgResMI"), "0"));
                    main.SaveImageFile(p, Temp("dpi.png"));
                    using (Bitmap png = Read(Temp("dpi.png"))) Assert.Equal(300f, png.HorizontalResolution, 0);
                }
                finally
                {
                    main.SetOutputResolution("96");
                }
            }
        }
    }
}

/*
 * Exercises the Flash player form and the SWF header reader with tiny SWF files that are generated
 * on the fly in the temp folder. Swf builds either an uncompressed (FWS) or a zlib-compressed
 * (CWS) movie with a chosen stage size. The playlist test writes an XML list that points at two
 * such movies, drives the player's private handlers through FormDriver, and then saves and reloads
 * the list. The second test hands a plain text file to SWFReader, expects it to throw, and expects
 * one report.
 */
using System;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Lanviro.Flash;
using Lanviro.Flash.SWF;
using Xunit;

namespace Lanviro.Tests
{
    public class FlashTests
    {
        /// <summary>
        /// A minimal SWF: signature, version, length, then the frame rectangle (in twips) and a frame header.
        /// </summary>
        static string Swf(string name, bool compressed, int width, int height)
        {
            // The RECT fields go in the order Xmin, Xmax, Ymin, Ymax, and one pixel is 20 twips,
            // so a 400x300 stage gives 0, 8000, 0, 6000.
            int[] twips = { 0, width * 20, 0, height * 20 };
            int n = 16;
            // Every field takes 16 bits, announced in the 5-bit Nbits prefix as 10000. A value
            // above 32767 twips (a side over 1638 pixels) does not fit the signed field, and
            // because PadLeft never truncates, it would shift every later bit.
            string bits = Convert.ToString(n, 2).PadLeft(5, '0');
            foreach (int t in twips) bits += Convert.ToString(t, 2).PadLeft(n, '0');
            // The 5 + 4 × 16 = 69 bits are zero-padded to the next byte boundary, 72 bits, which
            // gives a 9-byte RECT.
            bits = bits.PadRight((bits.Length + 7) / 8 * 8, '0');
            MemoryStream body = new MemoryStream();
            for (int i = 0; i < bits.Length; i += 8) body.WriteByte(Convert.ToByte(bits.Substring(i, 8), 2));
            // These bytes are the frame rate 12.0 as an 8.8 fixed-point value (fraction byte
            // first), then a frame count of 1 as a little-endian 16-bit value, so raw is 13 bytes
            // in all.
            body.Write(new byte[] { 0, 12, 1, 0 }, 0, 4);
            byte[] raw = body.ToArray();
            MemoryStream file = new MemoryStream();
            file.Write(System.Text.Encoding.ASCII.GetBytes(compressed ? "CWS" : "FWS"), 0, 3);
            file.WriteByte(6);
            // The length counts the 8-byte header plus the uncompressed body, 8 + 13 = 21, even
            // when the body is written compressed.
            file.Write(BitConverter.GetBytes(8 + raw.Length), 0, 4);
            if (compressed)
            {
                // DeflateStream writes bare deflate data, so the two-byte zlib header is written
                // by hand in front of it.
                file.Write(new byte[] { 0x78, 0x9C }, 0, 2);
                // leaveOpen keeps file usable after the using block disposes z, and disposing z is
                // what flushes the compressed bytes into file.
                using (DeflateStream z = new DeflateStream(file, CompressionMode.Compress, true)) z.Write(raw, 0, raw.Length);
            }
            else file.Write(raw, 0, raw.Length);
            string path = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllBytes(path, file.ToArray());
            return path;
        }

        [Fact]
        public void PlaylistSavesLoadsAndScalesThePlayScreen()
        {
            // a is a 400x300 uncompressed movie and b a 320x480 compressed one. The list leaves
            // Width and Height empty for both.
            string a = Swf("a.swf", false, 400, 300), b = Swf("b.swf", true, 320, 480);
            string list = Path.Combine(Path.GetTempPath(), "list.xml");
            File.WriteAllText(list, "<flash_list><flash Check=\"true\" Description=\"a\" Path=\"" + a + "\" Thumb=\"\" Width=\"\" Height=\"\"/>"
                + "<flash Check=\"false\" Description=\"b\" Path=\"" + b + "\" Thumb=\"\" Width=\"\" Height=\"\"/></flash_list>");
            using (FlashPlayer player = new FlashPlayer())
            {
                player.Show();
                player.openPlayList(list);
                DataGrid grid = FormDriver.Get<DataGrid>(player, "playList");
                grid.CurrentRowIndex = 1;
                FormDriver.Call(player, "play");
                // The panel keeps b's 320:480 aspect ratio, so a panel 320 pixels wide must be 480
                // high.
                Assert.Equal(player.FlashPanel.Width * 480 / 320, player.FlashPanel.Height);
                Assert.Equal(b, player.FlashPanel.Movie);
                FormDriver.Call(player, "playRepeatly");
                FormDriver.Call(player, "pause");
                FormDriver.Call(player, "timeTicker_Tick", null, EventArgs.Empty);
                Assert.Equal(b, player.FlashPanel.Movie);
                Assert.False(player.FlashPanel.Playing);
                string saved = Path.Combine(Path.GetTempPath(), "saved.xml");
                player.savePlayList(saved);
                player.openPlayList(saved);
                DataView view = FormDriver.Get<DataView>(player, "PlayListView");
                Assert.Equal(2, view.Count);
                Assert.Equal(b, view[1]["Path"]);
                // After the save and reload, the second row's Height column holds the panel height
                // that playback produced.
                Assert.Equal("" + player.FlashPanel.Height, view[1]["Height"]);
                DataRowView row = view.AddNew();
                row["Description"] = "no path";
                row.EndEdit();
                // Saving with a row that has no Path gives exactly one FormDriver message, and the
                // reopened list still has only the two original rows.
                Assert.Single(FormDriver.Messages(() => player.savePlayList(saved)));
                player.openPlayList(saved);
                Assert.Equal(2, view.Count);
            }
        }

        [Fact]
        public void NoSwfIsReported()
        {
            string bad = Path.Combine(Path.GetTempPath(), "bad.swf");
            File.WriteAllText(bad, "not a movie");
            // ReadHeader on a text file must throw, and the failure must appear exactly once among
            // the collected messages.
            var texts = FormDriver.Messages(() => Assert.ThrowsAny<Exception>(() => new SWFReader(bad).ReadHeader()));
            Assert.Single(texts);
        }
    }
}

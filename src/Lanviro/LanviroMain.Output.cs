/*
 * Stores output choices and writes images with their resolution in the file header. Menu handlers
 * take values from dialogs and hand them to SetIconGifOutput or SetOutputResolution, which report
 * a bad choice and return false with LanviroSetup untouched. SaveWithResolution encodes into
 * memory, patches BMP, JFIF or PNG header bytes, then writes everything to the caller's stream.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Lanviro.GifTools;

namespace Lanviro
{
    public partial class LanviroMain
    {
        private AnimationPanel animationPanel;

        /// <summary>
        /// Shows the animation panel with the current canvas's layers as frames; the one panel hides when closed and keeps its settings.
        /// </summary>
        private void ShowAnimationMI_Click(object sender, System.EventArgs e)
        {
            if (RequirePanel() == null) return;
            if (animationPanel == null || animationPanel.IsDisposed) animationPanel = new AnimationPanel(this);
            else animationPanel.loadLayers();
            animationPanel.Show();
            animationPanel.Activate();
        }

        private void iconGifMI_Click(object sender, System.EventArgs e)
        {
            using (IconGifSetupDialog dlg = new IconGifSetupDialog())
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                // Index 0 to 3 lines up with the 16, 32, 48 and 64 pixel sizes that
                // SetIconGifOutput stores.
                bool[] sizes = new bool[4];
                for (int i = 0; i < 4; i++) sizes[i] = dlg.sizeChecks[i].Checked;
                SetIconGifOutput(sizes, dlg.octreeCheck.Checked);
            }
        }

        /// <summary>
        /// Sets which of the 16, 32, 48 and 64 pixel images an icon is saved with (at least one) and whether GIF colours come from an octree.
        /// </summary>
        internal bool SetIconGifOutput(bool[] sizes, bool octree)
        {
            if (Array.IndexOf(sizes, true) < 0)
            {
                MessageBox.Show(LanviroSetup.Translate("Please choose at least one icon size."), LanviroSetup.SoftwareTitle);
                return false;
            }
            LanviroSetup.Icon16 = sizes[0];
            LanviroSetup.Icon32 = sizes[1];
            LanviroSetup.Icon48 = sizes[2];
            LanviroSetup.Icon64 = sizes[3];
            LanviroSetup.GifOctreeComp = octree;
            return true;
        }

        private void outputImgResMI_Click(object sender, System.EventArgs e)
        {
            using (QuickDialog dlg = new QuickDialog(LanviroSetup.Translate("Output image resolution (dpi):"), LanviroSetup.DefaultResolution.ToString()))
            {
                if (dlg.ShowDialog(this) == DialogResult.OK) SetOutputResolution(dlg.getValue());
            }
        }

        /// <summary>
        /// Sets the resolution, in dots per inch, that saved images carry; a bad number is reported.
        /// </summary>
        internal bool SetOutputResolution(string dpi)
        {
            int value;
            // " 300 " gives 300, while "0", "72.5" and "70000" are refused; the top of the range
            // fits the two-byte JFIF density that SaveWithResolution writes.
            if (!int.TryParse(dpi.Trim(), out value) || value < 1 || value > 65535)
            {
                MessageBox.Show(LanviroSetup.Translate("Please enter a resolution from 1 to 65535 dpi."), LanviroSetup.SoftwareTitle);
                return false;
            }
            LanviroSetup.DefaultDPI = LanviroSetup.DefaultResolution = value;
            return true;
        }

        /// <summary>
        /// Saves bmp with its resolution in the header (PNG pHYs, JFIF density, BMP fields), which libgdiplus leaves out.
        /// </summary>
        internal static void SaveWithResolution(Bitmap bmp, ImageFormat format, Stream s)
        {
            MemoryStream ms = new MemoryStream();
            bmp.Save(ms, format);
            byte[] d = ms.ToArray();
            // Both axes use the horizontal resolution; 96 dpi is 96 / 0.0254 = 3779.5 pixels per
            // metre, rounded to 3780.
            int dpi = (int)Math.Round(bmp.HorizontalResolution), ppm = (int)Math.Round(dpi / 0.0254);
            if (format.Guid == ImageFormat.Bmp.Guid)
            {
                // BMP holds X and Y pixels per metre as 32-bit fields at byte offsets 38 and 42,
                // in the info header after the 14-byte file header.
                Array.Copy(BitConverter.GetBytes(ppm), 0, d, 38, 4);
                Array.Copy(BitConverter.GetBytes(ppm), 0, d, 42, 4);
            }
            else if (format.Guid == ImageFormat.Jpeg.Guid && Encoding.ASCII.GetString(d, 6, 4) == "JFIF")
            {
                // In JFIF, byte 13 is the unit (1 for dots per inch) and bytes 14-15 and 16-17 the
                // X and Y density, high byte first, so 300 dpi is written as 1, 44.
                d[13] = 1;
                d[14] = d[16] = (byte)(dpi >> 8);
                d[15] = d[17] = (byte)dpi;
            }
            else if (format.Guid == ImageFormat.Png.Guid)
            {
                // Each chunk is a 4-byte big-endian length, a 4-byte type, the data and a 4-byte
                // CRC, so the next one starts 12 + length bytes on; the walk stops at pHYs or near
                // the end.
                int p = 8;
                while (p < d.Length - 8 && Encoding.ASCII.GetString(d, p + 4, 4) != "pHYs") p += 12 + (d[p] << 24 | d[p + 1] << 16 | d[p + 2] << 8 | d[p + 3]);
                // An existing pHYs chunk is left as the encoder wrote it.
                if (p >= d.Length - 8)
                {
                    // Length 9, type, X pixels per metre, 4 bytes for Y (copied from X just
                    // below), unit 1 for metre, then four CRC bytes filled below.
                    byte[] c = { 0, 0, 0, 9, (byte)'p', (byte)'H', (byte)'Y', (byte)'s', (byte)(ppm >> 24), (byte)(ppm >> 16), (byte)(ppm >> 8), (byte)ppm, 0, 0, 0, 0, 1, 0, 0, 0, 0 };
                    Array.Copy(c, 8, c, 12, 4);
                    uint crc = 0xFFFFFFFF;
                    // The PNG CRC-32 over type and data, bytes 4 to 16 of c, bit by bit; -(crc &
                    // 1) is all ones only when the low bit is set, and the result is inverted and
                    // stored high byte first.
                    for (int i = 4; i < 17; i++)
                    {
                        crc ^= c[i];
                        for (int k = 0; k < 8; k++) crc = (crc >> 1) ^ (0xEDB88320 & (uint)-(int)(crc & 1));
                    }
                    for (int i = 0; i < 4; i++) c[17 + i] = (byte)(~crc >> (24 - 8 * i));
                    // The first 33 bytes are the signature and the IHDR chunk (8 + 25), so pHYs
                    // lands before the image data.
                    s.Write(d, 0, 33);
                    s.Write(c, 0, c.Length);
                    s.Write(d, 33, d.Length - 33);
                    return;
                }
            }
            s.Write(d, 0, d.Length);
        }
    }
}

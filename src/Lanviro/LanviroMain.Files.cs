/*
 * Persists settings between runs and handles file input and output for the canvases. LoadSetupFile
 * fills GlobalSetting and selected LanviroSetup fields at form load, and SaveSetupFile writes them
 * back at closing. OpenImageFile picks a reader by extension and turns animation frames into
 * layers. SaveImageFile writes either the layered Lanviro format or the flattened composite
 * through SaveImage, with SaveIcon assembling icon files by hand. Successful opens and saves
 * update the remembered folders and the last worked file.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Lanviro.GifTools;
using SimplePsd;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace Lanviro
{
    public partial class LanviroMain
    {
        /// <summary>
        /// The LanviroSetup settings that setup.cnf keeps besides the GlobalSetting table.
        /// </summary>
        internal static string[] SavedSettings = { "LastOpenDir", "LastSaveDir", "LastWorkedFile", "LastSaveFileExt",
            "DefaultDPI", "DefaultResolution", "Icon16", "Icon32", "Icon48", "Icon64", "GifOctreeComp", "CaptureAsNewLayer",
            "photoPanelStyle", "DefaultWidth", "DefaultHeight" };

        /// <summary>
        /// Reads "key=value" lines of setup.cnf into GlobalSetting, and into the LanviroSetup field of that name.
        /// </summary>
        public static void LoadSetupFile(string file)
        {
            if (!File.Exists(file)) return;
            foreach (string line in File.ReadAllLines(file))
            {
                int eq = line.IndexOf('=');
                if (eq <= 0) continue;
                string key = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                // Every key is stored in GlobalSetting, so unknown keys survive to the next
                // SaveSetupFile.
                GlobalSetting.GlobalSetting[key] = value;
                FieldInfo field = typeof(LanviroSetup).GetField(key, BindingFlags.Public | BindingFlags.Static);
                if (field == null || Array.IndexOf(SavedSettings, key) < 0) continue;
                try
                {
                    // Enums are parsed by name and other types converted, so
                    // "photoPanelStyle=Fixed3D" sets the enum and "Icon16=True" sets the bool; an
                    // empty value clears a string field to null, and a value that fails to convert
                    // leaves the field unchanged.
                    if (field.FieldType.IsEnum) field.SetValue(null, Enum.Parse(field.FieldType, value));
                    else field.SetValue(null, value.Length == 0 && field.FieldType == typeof(string) ? null : Convert.ChangeType(value, field.FieldType));
                }
                catch (Exception)
                {
                }
            }
        }

        public static void SaveSetupFile(string file)
        {
            foreach (string key in SavedSettings)
            {
                FieldInfo field = typeof(LanviroSetup).GetField(key, BindingFlags.Public | BindingFlags.Static);
                // Current field values are copied into the table first; Convert.ToString gives an
                // empty string for null, which LoadSetupFile turns back into null.
                if (field != null) GlobalSetting.GlobalSetting[key] = Convert.ToString(field.GetValue(null));
            }
            ArrayList keys = new ArrayList(GlobalSetting.GlobalSetting.Keys);
            keys.Sort();
            using (StreamWriter sw = new StreamWriter(file))
            {
                foreach (string key in keys) sw.WriteLine(key + "=" + GlobalSetting.GlobalSetting[key]);
            }
        }

        private void LanviroMain_Load(object sender, System.EventArgs e)
        {
            // Settings are loaded before anything reads them, including the panel style and the
            // last worked file below.
            LoadSetupFile(LanviroSetup.SetupFileName);
            PhotoCanvasStyleMI.Checked = LanviroSetup.photoPanelStyle == BorderStyle.Fixed3D;
            LanviroSetup.LoadLanguageFile();
            if (LanviroSetup.HasLanguagePack())
            {
                foreach (MenuItem mi in Menu.MenuItems) LanviroSetup.TranslateMenuItemRecursive(mi);
                LanviroSetup.TranslateControlRecursive(this);
            }
            LastWorkedFileEntry1.Text = LanviroSetup.LastWorkedFile == null ? "(none)" : LanviroSetup.LastWorkedFile;
            // Only file drops are accepted, as copies; each dropped file is opened on its own, so
            // a bad file is reported without stopping the others.
            DragEnter += delegate(object s, DragEventArgs de) { if (de.Data.GetDataPresent(DataFormats.FileDrop)) de.Effect = DragDropEffects.Copy; };
            DragDrop += delegate(object s, DragEventArgs de) { foreach (string f in (string[])de.Data.GetData(DataFormats.FileDrop)) OpenImageFile(f); };
            StartLayers();
            StartSelections();
            StartPaintTools();
            StartColors();
            StartPlugins();
            StartCapture();
            StartViews();
        }

        private void LanviroMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                SaveSetupFile(LanviroSetup.SetupFileName);
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message, LanviroSetup.SoftwareTitle);
            }
        }

        /// <summary>
        /// Extensions from Path.GetExtension are lowercased and compared to DefaultFileExt, which
        /// is also prefixed with "*" here, so it must be a lowercase extension with its leading
        /// dot.
        /// </summary>
        internal static string OpenFilter = "Image files|*.bmp;*.jpg;*.jpeg;*.png;*.gif;*.tif;*.tiff;*.ico;*.psd;*" + LanviroSetup.DefaultFileExt
            + "|Lanviro files (*" + LanviroSetup.DefaultFileExt + ")|*" + LanviroSetup.DefaultFileExt + "|All files (*.*)|*.*";
        internal static string SaveFilter = "Lanviro file (*" + LanviroSetup.DefaultFileExt + ")|*" + LanviroSetup.DefaultFileExt
            + "|JPEG (*.jpg)|*.jpg|PNG (*.png)|*.png|Bitmap (*.bmp)|*.bmp|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif|Icon (*.ico)|*.ico";

        private void newItem_Click(object sender, System.EventArgs e)
        {
            NewImage();
        }

        internal PhotoPanel NewImage()
        {
            Bitmap bg = new Bitmap(LanviroSetup.DefaultWidth, LanviroSetup.DefaultHeight);
            using (Graphics g = Graphics.FromImage(bg)) g.Clear(LanviroSetup.DefualtBackColor);
            return NewPanel(bg, null);
        }

        private void openItem_Click(object sender, System.EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.InitialDirectory = LanviroSetup.LastOpenDir;
                dlg.Filter = OpenFilter;
                dlg.Multiselect = true;
                if (dlg.ShowDialog() != DialogResult.OK) return;
                foreach (string file in dlg.FileNames) OpenImageFile(file);
            }
        }

        /// <summary>
        /// Opens an image or Lanviro file as a new canvas; a GIF's frames and a Lanviro file's layers become layers.
        /// A missing or unreadable file is reported and gives null.
        /// </summary>
        internal PhotoPanel OpenImageFile(string file)
        {
            PhotoPanel panel;
            try
            {
                // The extension alone picks the reader; other files are loaded as a Bitmap while
                // the stream is still open, which GDI+ needs to read their frames.
                string ext = Path.GetExtension(file).ToLower();
                using (FileStream fs = File.OpenRead(file))
                {
                    if (ext == LanviroSetup.DefaultFileExt)
                    {
                        PhotoPanel.Document doc = (PhotoPanel.Document)new BinaryFormatter().Deserialize(fs);
                        panel = NewPanel(new Bitmap(doc.size.Width, doc.size.Height), file);
                        panel.Restore(doc);
                    }
                    else if (ext == ".psd")
                        panel = NewPanel(new CPSD(fs).Composite, file);
                    else
                        using (Bitmap bmp = new Bitmap(fs)) panel = OpenBitmap(bmp, file);
                }
            }
            catch (Exception ex)
            {
                // Only errors of reading or decoding the file are reported and give null; any
                // other exception is rethrown.
                if (!(ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException
                    || ex is System.Runtime.Serialization.SerializationException || ex is InvalidCastException)) throw;
                MessageBox.Show(LanviroSetup.Translate("Can not open the file") + " " + file + ": " + ex.Message, LanviroSetup.SoftwareTitle);
                return null;
            }
            // Reached only on success, so a failed open leaves LastOpenDir and the last worked
            // file as they were.
            LanviroSetup.LastOpenDir = Path.GetDirectoryName(Path.GetFullPath(file));
            SetLastWorkedFile(file);
            return panel;
        }

        private PhotoPanel OpenBitmap(Bitmap bmp, string file)
        {
            FrameDimension time = new FrameDimension(FrameDimension.Time.Guid);
            // Only the time dimension, used by animated images, counts frames; other images,
            // multi-page TIFFs included, give one frame. A three-frame GIF gives a canvas from
            // frame 0 plus two added layers.
            int frames = Array.IndexOf(bmp.FrameDimensionsList, time.Guid) >= 0 ? bmp.GetFrameCount(time) : 1;
            bmp.SelectActiveFrame(time.Guid == bmp.FrameDimensionsList[0] ? time : FrameDimension.Page, 0);
            PhotoPanel panel = NewPanel(bmp, file);
            for (int i = 1; i < frames; i++)
            {
                bmp.SelectActiveFrame(time, i);
                panel.AddLayer(new Layer(PhotoPanel.To32(bmp), Point.Empty));
            }
            // Makes the first frame the current layer after the added layers.
            panel.curLayerIndex = 0;
            return panel;
        }

        private void SetLastWorkedFile(string file)
        {
            LanviroSetup.LastWorkedFile = Path.GetFullPath(file);
            LastWorkedFileEntry1.Text = LanviroSetup.LastWorkedFile;
        }

        private void LastWorkedFileEntry1_Click(object sender, System.EventArgs e)
        {
            if (LanviroSetup.LastWorkedFile != null) OpenImageFile(LanviroSetup.LastWorkedFile);
        }

        private void saveItem_Click(object sender, System.EventArgs e)
        {
            if (RequirePanel() == null) return;
            if (curPanel.photoFile == null) SaveAsItem_Click(sender, e);
            else SaveImageFile(curPanel, curPanel.photoFile);
        }

        private void SaveAsItem_Click(object sender, System.EventArgs e)
        {
            if (RequirePanel() == null) return;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.InitialDirectory = LanviroSetup.LastSaveDir;
                dlg.Filter = SaveFilter;
                dlg.DefaultExt = LanviroSetup.LastSaveFileExt;
                // Splitting on '|' gives description and pattern pairs, so a pattern's index
                // halved plus one is the 1-based filter index: "*.png" sits at 5, giving 3. An
                // unlisted extension gives -1, which yields 1, the Lanviro format.
                dlg.FilterIndex = Array.IndexOf(SaveFilter.Split('|'), "*" + LanviroSetup.LastSaveFileExt.Replace("jpeg", "jpg").Replace("tiff", "tif")) / 2 + 1;
                if (dlg.ShowDialog() == DialogResult.OK) SaveImageFile(curPanel, dlg.FileName);
            }
        }

        /// <summary>
        /// Writes the canvas in the format of the file's extension: a Lanviro file keeps the layers, an image file the
        /// composite at the output resolution.
        /// </summary>
        internal bool SaveImageFile(PhotoPanel panel, string file)
        {
            string ext = Path.GetExtension(file).ToLower();
            try
            {
                using (FileStream fs = File.Create(file))
                {
                    // The Lanviro extension keeps the layered document from panel.Save; every
                    // other extension gets the flattened composite.
                    if (ext == LanviroSetup.DefaultFileExt) new BinaryFormatter().Serialize(fs, panel.Save());
                    else SaveImage(panel.Composite, ext, fs);
                }
            }
            catch (Exception ex)
            {
                // Write failures are reported and return false before the panel's file name, title
                // and remembered folders are touched.
                if (!(ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException || ex is ExternalException)) throw;
                MessageBox.Show(LanviroSetup.Translate("Can not save the file") + " " + file + ": " + ex.Message, LanviroSetup.SoftwareTitle);
                return false;
            }
            panel.photoFile = file;
            panel.Text = Path.GetFileName(file);
            ThumbsChanged(panel);
            LanviroSetup.LastSaveDir = Path.GetDirectoryName(Path.GetFullPath(file));
            // Stored as typed, so it may be .jpeg or .tiff, which the Save As filter lookup maps.
            LanviroSetup.LastSaveFileExt = ext;
            SetLastWorkedFile(file);
            return true;
        }

        internal static void SaveImage(Bitmap image, string ext, Stream s)
        {
            // Works on a clone so setting the output resolution does not alter the composite
            // passed in; the clone is disposed at the end.
            Bitmap bmp = (Bitmap)image.Clone();
            bmp.SetResolution(LanviroSetup.DefaultResolution, LanviroSetup.DefaultResolution);
            // Any extension not matched here, such as .png or an unknown one, is written as PNG.
            if (ext == ".gif")
            {
                AnimatedGifEncoder age = new AnimatedGifEncoder();
                age.Start(s);
                ArrayList transp;
                age.AddFrame(bmp, ImageUtil.containsTransparentColor(bmp, out transp) ? transp : null, Point.Empty);
                age.Finish();
            }
            else if (ext == ".ico") SaveIcon(bmp, s);
            else if (ext == ".jpg" || ext == ".jpeg") SaveWithResolution(bmp, ImageFormat.Jpeg, s);
            else if (ext == ".bmp") SaveWithResolution(bmp, ImageFormat.Bmp, s);
            else if (ext == ".tif" || ext == ".tiff") bmp.Save(s, ImageFormat.Tiff);
            else SaveWithResolution(bmp, ImageFormat.Png, s);
            bmp.Dispose();
        }

        /// <summary>
        /// An icon with one 32-bit image for each size chosen in the output setup.
        /// </summary>
        internal static void SaveIcon(Bitmap bmp, Stream s)
        {
            // Each chosen size is built as a standalone DIB in memory first, so its length is
            // known when the directory entries with their offsets are written.
            ArrayList images = new ArrayList();
            int[] sizes = { 16, 32, 48, 64 };
            bool[] chosen = { LanviroSetup.Icon16, LanviroSetup.Icon32, LanviroSetup.Icon48, LanviroSetup.Icon64 };
            for (int i = 0; i < sizes.Length; i++)
            {
                if (!chosen[i]) continue;
                // maskRow is the byte length of one row of the 1-bit mask padded to 4 bytes: n =
                // 48 gives (48 + 31) / 32 * 4 = 8.
                int n = sizes[i], maskRow = (n + 31) / 32 * 4;
                MemoryStream ms = new MemoryStream();
                BinaryWriter dib = new BinaryWriter(ms);
                // A BITMAPINFOHEADER for 32-bit pixels with doubled height, because an icon DIB
                // holds the color image followed by the mask; the size field counts both, 16 × 16
                // × 4 + 16 × 4 = 1088 bytes for n = 16.
                dib.Write(40); dib.Write(n); dib.Write(2 * n); dib.Write((short)1); dib.Write((short)32);
                dib.Write(0); dib.Write(n * n * 4 + n * maskRow); dib.Write(0); dib.Write(0); dib.Write(0); dib.Write(0);
                using (Bitmap icon = ImageUtil.ResizeBitmap(bmp, n, n, false))
                {
                    int[] px = ImageUtil.ReadPixels32(icon);
                    // Rows are written bottom-up as DIBs store them.
                    for (int y = n - 1; y >= 0; y--)
                        for (int x = 0; x < n; x++) dib.Write(px[y * n + x]);
                }
                // The mask is written as zero bytes, leaving transparency to the alpha channel.
                dib.Write(new byte[n * maskRow]);
                images.Add(new object[] { n, ms.ToArray() });
            }
            BinaryWriter w = new BinaryWriter(s);
            w.Write((short)0); w.Write((short)1); w.Write((short)images.Count);
            // Image data starts after the 6-byte header and a 16-byte entry per image: with 16 and
            // 32 chosen, the first image is at 38 and the second at 38 + 1128 = 1166, since each
            // DIB adds its 40-byte header to its 1088 pixel and mask bytes.
            int offset = 6 + 16 * images.Count;
            foreach (object[] img in images)
            {
                byte[] data = (byte[])img[1];
                w.Write((byte)(int)img[0]); w.Write((byte)(int)img[0]); w.Write((short)0);
                w.Write((short)1); w.Write((short)32); w.Write(data.Length); w.Write(offset);
                offset += data.Length;
            }
            foreach (object[] img in images) w.Write((byte[])img[1]);
            w.Flush();
        }

        private void printEdit_Click(object sender, System.EventArgs e)
        {
            if (RequirePanel() == null) return;
            string pdf = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(curPanel.Text) + ".pdf");
            Bitmap image = curPanel.Composite;
            MemoryStream png = new MemoryStream();
            image.Save(png, ImageFormat.Png);
            using (PdfDocument doc = new PdfDocument())
            {
                PdfPage page = doc.AddPage();
                // The page keeps the image's physical size at the output resolution, at 72 points
                // per inch: 600 pixels at 300 DPI give 144 points, two inches.
                page.Width = XUnit.FromPoint(image.Width * 72.0 / LanviroSetup.DefaultResolution);
                page.Height = XUnit.FromPoint(image.Height * 72.0 / LanviroSetup.DefaultResolution);
                using (XGraphics g = XGraphics.FromPdfPage(page)) g.DrawImage(XImage.FromStream(png), 0, 0, page.Width.Point, page.Height.Point);
                doc.Save(pdf);
            }
            OpenInViewer(pdf);
        }

        private void exitItem_Click(object sender, System.EventArgs e)
        {
            // Set before Close so it is already set when the closing handlers run.
            LanviroSetup.ApplicationQuit = true;
            Close();
        }

        private void notifyExitItem_Click(object sender, System.EventArgs e)
        {
            exitItem_Click(sender, e);
        }
    }
}

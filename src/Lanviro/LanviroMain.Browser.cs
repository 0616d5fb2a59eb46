/*
 * Handles the menu items that browse, open and link out. They show thumbnail windows of a
 * directory through ImageOpenFileDialog, open every image of a directory, and hand files or web
 * addresses to the system viewer. Each image is opened through OpenImageFile. Expected failures
 * are shown in message boxes instead of being thrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Lanviro
{
    public partial class LanviroMain
    {
        private void showAlbumItm_Click(object sender, System.EventArgs e)
        {
            ShowImageBrowser(LanviroSetup.LastOpenDir);
        }

        private void openCurImgDir_Click(object sender, System.EventArgs e)
        {
            // A null from RequirePanel ends the handler before curPanel is read.
            if (RequirePanel() == null) return;
            // Without a photoFile there is no directory to browse. GetFullPath first makes a
            // relative path absolute, so GetDirectoryName yields a real directory.
            if (curPanel.photoFile == null) MessageBox.Show(LanviroSetup.Translate("The current image has no file yet."), LanviroSetup.SoftwareTitle);
            else ShowImageBrowser(Path.GetDirectoryName(Path.GetFullPath(curPanel.photoFile)));
        }

        /// <summary>
        /// A window of thumbnails of the directory's images; opening one opens it as a canvas.
        /// </summary>
        internal ImageOpenFileDialog ShowImageBrowser(string dir)
        {
            // Each call makes a new browser and shows it modeless, so several thumbnail windows
            // can be open at once.
            ImageOpenFileDialog browser = new ImageOpenFileDialog();
            browser.InitialDirectory = dir;
            browser.ShowBrowser(this, delegate(string file) { OpenImageFile(file); });
            return browser;
        }

        private void openDirectoryItem_Click(object sender, System.EventArgs e)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                dlg.SelectedPath = LanviroSetup.LastOpenDir;
                if (dlg.ShowDialog() == DialogResult.OK) OpenImageDirectory(dlg.SelectedPath);
            }
        }

        /// <summary>
        /// Opens every image of the directory as a canvas and gives how many opened.
        /// </summary>
        internal int OpenImageDirectory(string dir)
        {
            string[] files;
            try
            {
                files = ImageOpenFileDialog.ImageFiles(dir);
            }
            catch (Exception ex)
            {
                // Only I/O, access and argument failures count as finding no images; any other
                // exception propagates.
                if (!(ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)) throw;
                files = new string[0];
            }
            if (files.Length == 0) MessageBox.Show(LanviroSetup.Translate("No images found in") + " " + dir, LanviroSetup.SoftwareTitle);
            int n = 0;
            // The count leaves out files for which OpenImageFile returned null.
            foreach (string f in files) if (OpenImageFile(f) != null) n++;
            return n;
        }

        private void openSelectedAlubmItem_Click(object sender, System.EventArgs e)
        {
            // The shared dialog from LanviroSetup is shown modally, and after OK its FileNames
            // holds every selected image.
            ImageOpenFileDialog dlg = LanviroSetup.ThumbOpenDialogPlug;
            dlg.InitialDirectory = LanviroSetup.LastOpenDir;
            if (dlg.ShowDialog() == DialogResult.OK) foreach (string f in dlg.FileNames) OpenImageFile(f);
        }

        /// <summary>The product site named in the Help menu, and the program that opens files and web pages on Linux.</summary>
        internal static string ProductSite = "http://product-site.example/", Opener = "xdg-open";

        /// <summary>
        /// Hands a file or web address to the system's viewer or browser; reports when nothing can open it.
        /// </summary>
        internal bool OpenInViewer(string target)
        {
            try
            {
                // On Unix the target goes to the opener in quotes, so a path with spaces stays one
                // argument. Elsewhere Process.Start lets the shell choose the handler.
                if (Environment.OSVersion.Platform == PlatformID.Unix) Process.Start(Opener, "\"" + target + "\"");
                else Process.Start(target);
                return true;
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // A Win32Exception means no program started; other exceptions are not caught here.
                MessageBox.Show(LanviroSetup.Translate("No program could open") + " " + target + ": " + ex.Message, LanviroSetup.SoftwareTitle);
                return false;
            }
        }

        internal bool OpenDocument(string file)
        {
            // Backslashes become slashes so a Windows-style relative path still resolves on Linux.
            file = Path.GetFullPath(file.Replace('\\', '/'));
            if (File.Exists(file)) return OpenInViewer(file);
            MessageBox.Show(LanviroSetup.Translate("Can not find the file") + " " + file, LanviroSetup.SoftwareTitle);
            return false;
        }

        private void aboutItem_Click(object sender, System.EventArgs e)
        {
            MessageBox.Show(LanviroSetup.Version, LanviroSetup.Translate("About") + " " + LanviroSetup.SoftwareTitle);
        }

        private void AcksMI_Click(object sender, System.EventArgs e) { OpenDocument(LanviroSetup.ReleaseNoteFileName); }
        /// <summary>
        /// Each link appends a path to ProductSite, which ends with a slash.
        /// </summary>
        private void menuItem19_Click(object sender, System.EventArgs e) { OpenInViewer(ProductSite + "tutorial"); }
        private void manualItem_Click(object sender, System.EventArgs e) { OpenInViewer(ProductSite + "manual"); }
        private void lanviroDownloadLinkMI_Click(object sender, System.EventArgs e) { OpenInViewer(ProductSite + "download"); }
        private void lanviroTemplateLink_Click(object sender, System.EventArgs e) { OpenInViewer(ProductSite + "templates"); }
        private void lanviroFreebiesLink_Click(object sender, System.EventArgs e) { OpenInViewer(ProductSite + "freebies"); }
        private void lanviroLinkMI_Click(object sender, System.EventArgs e) { OpenInViewer(ProductSite); }
        private void lanviroForumMI_Click(object sender, System.EventArgs e) { OpenInViewer(ProductSite + "club"); }
    }
}

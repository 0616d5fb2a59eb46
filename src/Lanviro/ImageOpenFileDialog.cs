using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Lanviro
{
	/// <summary>
	/// A window of thumbnails of the images in a directory, several of which may be chosen. ShowDialog returns the
	/// chosen FileNames; ShowBrowser keeps the window open and hands each image opened to a handler. The window is
	/// built when shown, so the constructor stays cheap (it runs in LanviroSetup's static initializer).
	/// </summary>
	public class ImageOpenFileDialog : Component
	{
		public string InitialDirectory = "";
		public string[] FileNames = new string[0];
		internal Form form;
		internal ListView list;
		internal Button okBt;
		Action<string> open;

		public DialogResult ShowDialog()
		{
			open = null;
			using (Build()) return form.ShowDialog();
		}

		/// <summary>Shows the thumbnails as a window of the owner; opening images hands each path to open.</summary>
		public Form ShowBrowser(IWin32Window owner, Action<string> open)
		{
			this.open = open;
			Build().Show(owner);
			return form;
		}

		Form Build()
		{
			form = new Form();
			form.Size = new Size(600, 440);
			form.StartPosition = FormStartPosition.CenterScreen;
			list = new ListView();
			list.Dock = DockStyle.Fill;
			list.HideSelection = false;
			list.LargeImageList = new ImageList();
			list.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
			list.LargeImageList.ImageSize = new Size(64, 64);
			list.ItemActivate += delegate { Choose(); };
			FlowLayoutPanel bar = new FlowLayoutPanel();
			bar.Dock = DockStyle.Top;
			bar.AutoSize = true;
			Button dirBt = new Button(), cancelBt = new Button();
			okBt = new Button();
			dirBt.Text = LanviroSetup.Translate("Directory...");
			okBt.Text = LanviroSetup.Translate("Open");
			cancelBt.Text = LanviroSetup.Translate(open == null ? "Cancel" : "Close");
			dirBt.Click += delegate
			{
				using (FolderBrowserDialog d = new FolderBrowserDialog())
				{
					d.SelectedPath = InitialDirectory;
					if (d.ShowDialog(form) == DialogResult.OK) LoadDirectory(d.SelectedPath);
				}
			};
			okBt.Click += delegate { Choose(); };
			cancelBt.Click += delegate { form.Close(); };
			bar.Controls.AddRange(new Control[] { dirBt, okBt, cancelBt });
			form.Controls.Add(list);
			form.Controls.Add(bar);
			form.AcceptButton = okBt;
			form.CancelButton = cancelBt;
			form.Load += delegate { LoadDirectory(InitialDirectory); };
			return form;
		}

		/// <summary>Shows the images of the directory; a directory that can't be read is reported.</summary>
		internal void LoadDirectory(string dir)
		{
			InitialDirectory = dir;
			form.Text = LanviroSetup.SoftwareTitle + " - " + dir;
			list.Items.Clear();
			list.LargeImageList.Images.Clear();
			try
			{
				foreach (string file in ImageFiles(dir))
				{
					list.LargeImageList.Images.Add(Thumbnail(file, list.LargeImageList.ImageSize));
					ListViewItem item = list.Items.Add(Path.GetFileName(file), list.Items.Count);
					item.Tag = file;
				}
			}
			catch (Exception ex)
			{
				if (!(ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)) throw;
				MessageBox.Show(LanviroSetup.Translate("Can not read the directory") + " " + dir + ": " + ex.Message, LanviroSetup.SoftwareTitle);
			}
		}

		void Choose()
		{
			ArrayList files = new ArrayList();
			foreach (ListViewItem item in list.SelectedItems) files.Add(item.Tag);
			if (files.Count == 0) return;
			FileNames = (string[])files.ToArray(typeof(string));
			if (open == null) form.DialogResult = DialogResult.OK;
			else foreach (string f in FileNames) open(f);
		}

		/// <summary>The files of the directory, by name, whose extension the program opens as an image.</summary>
		internal static string[] ImageFiles(string dir)
		{
			ArrayList exts = new ArrayList(LanviroMain.OpenFilter.Split('|')[1].Split(';')), files = new ArrayList();
			foreach (string f in Directory.GetFiles(dir))
				if (exts.Contains("*" + Path.GetExtension(f).ToLower())) files.Add(f);
			files.Sort();
			return (string[])files.ToArray(typeof(string));
		}

		/// <summary>The image scaled down into the size, centred; blank when the file can't be read as a picture.</summary>
		internal static Bitmap Thumbnail(string file, Size size)
		{
			Bitmap thumb = new Bitmap(size.Width, size.Height);
			try
			{
				using (FileStream fs = File.OpenRead(file))
				using (Image img = Path.GetExtension(file).ToLower() == ".psd" ? new SimplePsd.CPSD(fs).Composite : new Bitmap(fs))
				using (Graphics g = Graphics.FromImage(thumb))
				{
					float r = Math.Min(1f, Math.Min((float)size.Width / img.Width, (float)size.Height / img.Height));
					int w = Math.Max(1, (int)(img.Width * r)), h = Math.Max(1, (int)(img.Height * r));
					g.DrawImage(img, (size.Width - w) / 2, (size.Height - h) / 2, w, h);
				}
			}
			catch (Exception ex)
			{
				if (!(ex is IOException || ex is ArgumentException || ex is UnauthorizedAccessException)) throw;
			}
			return thumb;
		}
	}
}

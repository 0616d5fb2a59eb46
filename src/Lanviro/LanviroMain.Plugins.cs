using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Lanviro.Plugin.Photoshop;

namespace Lanviro
{
	/// <summary>
	/// Photoshop 8BF filters: the manager, the loading commands and the plug-in entries of the Filter menu.
	/// </summary>
	public partial class LanviroMain
	{
		public string PSPluginGetPluginCaption(string path)
		{
			return PSFilterRunner.GetCaption(path);
		}

		static string LocalPath(string path)
		{
			return path.Replace('\\', Path.DirectorySeparatorChar);
		}

		static string[] PSPluginFiles(string dir)
		{
			ArrayList al = new ArrayList();
			if (Directory.Exists(dir))
				foreach (string f in Directory.GetFiles(dir))
					if (Path.GetExtension(f).ToLower() == ".8bf")
						al.Add(f);
			al.Sort();
			return (string[]) al.ToArray(typeof(string));
		}

		private void PhotoshopPluginManagerMI_Click(object sender, System.EventArgs e)
		{
			PSPluginManager pm = new PSPluginManager(LocalPath(LanviroSetup.PluginListFileName), this);
			if (pm.ShowDialog(this) == DialogResult.OK)
				ReloadPSPluginCache();
		}

		private void PhotoshopPluginAutoLoadMI_Click(object sender, System.EventArgs e)
		{
			ReloadPSPluginCache();
		}

		private void PhotoshopClearCacheAndReload_Click(object sender, System.EventArgs e)
		{
			ClearPSPluginCacheAndReload();
		}

		private void PSPlugInAddEntryMI_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "Photoshop Filter Plugin (*.8bf)|*.8bf;*.8BF";
			ofd.InitialDirectory = LocalPath(LanviroSetup.PluginDir);
			if (ofd.ShowDialog(this) == DialogResult.OK && !AddPSPluginEntry(ofd.FileName))
				MessageBox.Show(this, ofd.FileName + ": " + LanviroSetup.Translate("not a Photoshop filter plug-in"), LanviroSetup.SoftwareTitle);
		}

		private void PhotoshopPluginAddDirMI_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog fbd = new FolderBrowserDialog();
			fbd.SelectedPath = LocalPath(LanviroSetup.PluginDir);
			if (fbd.ShowDialog(this) == DialogResult.OK && AddPSPluginDir(fbd.SelectedPath) == 0)
				MessageBox.Show(this, fbd.SelectedPath + ": " + LanviroSetup.Translate("no Photoshop filter plug-in"), LanviroSetup.SoftwareTitle);
		}

		/// <summary>A plug-in entry: runs the plug-in on the current layer, undoably.</summary>
		private void PSPluginMI_Click(object sender, System.EventArgs e)
		{
			PSFilterRunner p = (PSFilterRunner) ((MenuItem) sender).Tag;
			PhotoPanel panel = RequirePanel();
			if (panel == null || panel.CurLayer == null)
				return;
			p.ForeColor = colorLable.BackColor;
			p.BackColor = secColorLable.BackColor;
			try
			{
				Bitmap b = p.Apply(panel.CurLayer.bmp);
				if (b == null)
					return;
				panel.SaveUndo();
				panel.CurLayer.bmp = b;
				panel.Changed();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, p.Name + ": " + ex.Message, LanviroSetup.SoftwareTitle);
			}
		}

		partial void StartPlugins()
		{
			if (Directory.Exists(LocalPath(LanviroSetup.PluginCacheDir)))
				ReloadPSPluginCache();
		}

		/// <summary>Loads every plug-in in the cache folder in place of the loaded ones.</summary>
		public int ReloadPSPluginCache()
		{
			return LoadPSPlugins(PSPluginFiles(LocalPath(LanviroSetup.PluginCacheDir)), true);
		}

		/// <summary>Empties the cache folder, copies the list's preload plug-ins into it and loads them.</summary>
		public int ClearPSPluginCacheAndReload()
		{
			string cache = LocalPath(LanviroSetup.PluginCacheDir);
			foreach (string f in PSPluginFiles(cache))
				File.Delete(f);
			Directory.CreateDirectory(cache);
			PSPluginCollection pc = new PSPluginCollection();
			pc.LoadPlugins(LocalPath(LanviroSetup.PluginListFileName));
			foreach (ArrayList al in pc.ht.Values)
				if (al != null)
					foreach (PSPluginEntry pe in al)
					{
						string src = LocalPath(pe.Path), dst = Path.Combine(cache, Path.GetFileName(src));
						if (pe.Preload && File.Exists(src) && !File.Exists(dst))
							File.Copy(src, dst);
					}
			return ReloadPSPluginCache();
		}

		/// <summary>Adds one plug-in file for this session; false when it is no filter plug-in.</summary>
		public bool AddPSPluginEntry(string path)
		{
			return LoadPSPlugins(new string[] { path }, false) == 1;
		}

		/// <summary>Adds every plug-in of a folder for this session; returns how many.</summary>
		public int AddPSPluginDir(string dir)
		{
			return LoadPSPlugins(PSPluginFiles(dir), false);
		}

		/// <summary>
		/// Reads the PiPL of each file, keeps the filter plug-ins in LanviroSetup.PSPlugInList (with the list's category where
		/// the list has the file), writes the loading log and rebuilds the menu entries. Returns how many were loaded.
		/// </summary>
		int LoadPSPlugins(string[] files, bool replace)
		{
			if (replace || LanviroSetup.PSPlugInList == null)
				LanviroSetup.PSPlugInList = new ArrayList();
			Hashtable cats = new Hashtable();
			PSPluginCollection pc = new PSPluginCollection();
			pc.LoadPlugins(LocalPath(LanviroSetup.PluginListFileName));
			foreach (DictionaryEntry d in pc.ht)
				if (d.Value != null)
					foreach (PSPluginEntry pe in (ArrayList) d.Value)
						cats[Path.GetFileName(LocalPath(pe.Path)).ToLower()] = d.Key;
			int n = 0;
			string logFile = LocalPath(LanviroSetup.PluginLoadLogFileName);
			Directory.CreateDirectory(Path.GetDirectoryName(logFile));
			using (StreamWriter log = new StreamWriter(logFile, !replace))
			{
				log.WriteLine(DateTime.Now + ": loading " + files.Length + " file(s)");
				foreach (string f in files)
				{
					PSFilterRunner p;
					try
					{
						p = PSFilterRunner.Load(f);
					}
					catch (Exception ex)
					{
						log.WriteLine(f + ": " + ex.Message);
						continue;
					}
					if (p == null)
					{
						log.WriteLine(f + ": not a Photoshop filter plug-in");
						continue;
					}
					if (p.Name == null)
						p.Name = Path.GetFileNameWithoutExtension(f);
					if (cats[Path.GetFileName(f).ToLower()] != null)
						p.Category = (string) cats[Path.GetFileName(f).ToLower()];
					LanviroSetup.PSPlugInList.Add(p);
					n++;
					log.WriteLine(f + ": " + p.Name + (p.Category == null ? "" : " (" + p.Category + ")"));
				}
			}
			FillPSPluginMenu();
			return n;
		}

		/// <summary>One entry per loaded plug-in after the fixed items of '---Photoshop 8BF filters---', by category.</summary>
		void FillPSPluginMenu()
		{
			Menu.MenuItemCollection items = menuItem47.MenuItems;
			while (items.Count > PhotoshopPluginAddDirMI.Index + 1)
				items.RemoveAt(items.Count - 1);
			if (LanviroSetup.PSPlugInList.Count > 0)
				items.Add("-");
			Hashtable cats = new Hashtable();
			foreach (PSFilterRunner p in LanviroSetup.PSPlugInList)
			{
				Menu parent = menuItem47;
				if (p.Category != null && p.Category != "")
				{
					if (cats[p.Category] == null)
						cats[p.Category] = items.Add(p.Category);
					parent = (MenuItem) cats[p.Category];
				}
				MenuItem mi = parent.MenuItems.Add(p.Name, new EventHandler(PSPluginMI_Click));
				mi.Tag = p;
			}
		}
	}
}

using System;
using System.Collections;
using System.Collections.Specialized;
using System.IO;
using System.Xml;

namespace Lanviro.Plugin.Photoshop
{
	/// <summary>
	/// The plug-in list: category name to an ArrayList of PSPluginEntry, in file order,
	/// kept as &lt;plugins&gt;&lt;category name&gt;&lt;plugin name path thumbPath preload description/&gt;...
	/// </summary>
	public class PSPluginCollection
	{
		public PSPluginTable ht = new PSPluginTable();
		public string pluginXMLPath;

		public void LoadPlugins(string path)
		{
			pluginXMLPath = path;
			ht.Clear();
			if (File.Exists(path))
			{
				XmlDocument doc = new XmlDocument();
				using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
				{
					doc.Load(fs);
				}
				foreach (XmlElement c in doc.DocumentElement.SelectNodes("category"))
				{
					ArrayList al = null;
					foreach (XmlElement p in c.SelectNodes("plugin"))
					{
						PSPluginEntry pe = new PSPluginEntry();
						pe.Name = p.GetAttribute("name");
						pe.Path = p.GetAttribute("path");
						pe.ThumbPath = p.GetAttribute("thumbPath");
						pe.Preload = p.GetAttribute("preload") == "true";
						pe.Description = p.GetAttribute("description");
						if (al == null)
							al = new ArrayList();
						al.Add(pe);
					}
					ht[c.GetAttribute("name")] = al;
				}
			}
			if (ht.Count == 0)
				ht["Default"] = null;
		}

		public void SavePlugins(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("plugins"));
			foreach (DictionaryEntry d in ht)
			{
				XmlElement c = doc.CreateElement("category");
				c.SetAttribute("name", (string) d.Key);
				if (d.Value != null)
				{
					foreach (PSPluginEntry pe in (ArrayList) d.Value)
					{
						XmlElement p = doc.CreateElement("plugin");
						p.SetAttribute("name", pe.Name);
						p.SetAttribute("path", pe.Path);
						p.SetAttribute("thumbPath", pe.ThumbPath);
						p.SetAttribute("preload", pe.Preload ? "true" : "false");
						p.SetAttribute("description", pe.Description);
						c.AppendChild(p);
					}
				}
				doc.DocumentElement.AppendChild(c);
			}
			string dir = System.IO.Path.GetDirectoryName(path);
			if (dir != "" && !Directory.Exists(dir))
				Directory.CreateDirectory(dir);
			using (FileStream fs = new FileStream(path, FileMode.Create))
			{
				doc.Save(fs);
			}
			pluginXMLPath = path;
		}
	}

	/// <summary>
	/// The categories of a PSPluginCollection. A category stored as null holds an empty list, and an empty list reads
	/// as a new one: the manager's grid (Mono's DataGrid) ends the edit of its list when it loses the focus, which
	/// throws for no list, and for a list emptied since it was first bound, as the CurrencyManager that the
	/// BindingContext keeps for that list still points at a removed row.
	/// </summary>
	public class PSPluginTable : OrderedDictionary
	{
		public new object this[object key]
		{
			get
			{
				ArrayList al = (ArrayList) base[key];
				if (al != null && al.Count == 0)
					base[key] = al = new ArrayList();
				return al;
			}
			set { base[key] = value ?? new ArrayList(); }
		}
	}
}

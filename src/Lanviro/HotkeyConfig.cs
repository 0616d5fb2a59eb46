using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Lanviro
{
	/// <summary>
	/// One screen-capture hotkey (Ctrl/Alt + TheKey) and the options of its capture; kept in LanviroSetup.hotkeyConfigs.
	/// </summary>
	public class HotkeyConfig
	{
		public bool CtrlKey = true, AltKey, IncludeCursor, NewPanel = true, Bound, activeWindow, autoScroll;
		public string TheKey = "F8", Program = "";
		/// <summary>Output size (0 keeps the captured size) and the fixed region (used when its size is not 0).</summary>
		public int OutputImgWidth, OutputImgHeight, FixPosX, FixPosY, FixWidth, FixHeight;
		public Shape CaptureShape = Shape.unknown;

		/// <summary>
		/// The entries of the hotkeys file written by ScreenCaptureSetup; one default entry when the file is missing or unreadable.
		/// </summary>
		public static ArrayList Load(string file)
		{
			ArrayList list = new ArrayList();
			XmlDocument doc = new XmlDocument();
			try
			{
				if (File.Exists(file))
					using (Stream s = File.OpenRead(file)) doc.Load(s);
			}
			catch (XmlException)
			{
			}
			if (doc.DocumentElement != null)
				foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("hotkey"))
				{
					HotkeyConfig hk = new HotkeyConfig();
					hk.CtrlKey = e.GetAttribute("ctrl") == "true";
					hk.AltKey = e.GetAttribute("alt") == "true";
					hk.IncludeCursor = e.GetAttribute("cursor") == "true";
					hk.NewPanel = e.GetAttribute("newPanel") == "true";
					hk.Bound = e.GetAttribute("bound") == "true";
					hk.activeWindow = e.GetAttribute("activeWindow") == "true";
					hk.autoScroll = e.GetAttribute("autoScroll") == "true";
					hk.TheKey = e.GetAttribute("key");
					hk.Program = e.GetAttribute("program");
					hk.OutputImgWidth = Int(e, "outputImgWidth");
					hk.OutputImgHeight = Int(e, "outputImgHeight");
					hk.FixPosX = Int(e, "fixedPositionX");
					hk.FixPosY = Int(e, "fixedPositionY");
					hk.FixWidth = Int(e, "fixedWidth");
					hk.FixHeight = Int(e, "fixedHeight");
					hk.CaptureShape = LanviroShapeTool.StringToShape(e.GetAttribute("shape"));
					list.Add(hk);
				}
			if (list.Count == 0) list.Add(new HotkeyConfig());
			return list;
		}

		static int Int(XmlElement e, string name)
		{
			int v;
			return int.TryParse(e.GetAttribute(name), out v) ? v : 0;
		}

		/// <summary>The virtual-key code of TheKey ("F1".."F12", "0".."9", "A".."Z"), or 0 if it names no key.</summary>
		public int VirtualKey()
		{
			string k = (TheKey ?? "").Trim().ToUpper();
			if (k.Length == 1 && (k[0] >= '0' && k[0] <= '9' || k[0] >= 'A' && k[0] <= 'Z')) return k[0];
			Keys key;
			return k.StartsWith("F") && Enum.TryParse(k, out key) ? (int)key : 0;
		}
	}
}

using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Lanviro.GifTools
{
	/// <summary>
	/// Save dialog for images. exts holds one extension (no dot) per filter entry, in filter order;
	/// Ext is the extension of the chosen file, or of the chosen filter when the name has none of them.
	/// </summary>
	public class ImageSaveFileDialog
	{
		private SaveFileDialog dialog=new SaveFileDialog();
		private ArrayList exts;

		public ImageSaveFileDialog(string defaultExt,string filterValue,ArrayList exts)
		{
			this.exts=exts;
			dialog.DefaultExt=defaultExt;
			dialog.Filter=filterValue;
		}

		public string InitialDirectory
		{
			get{return dialog.InitialDirectory;}
			set{dialog.InitialDirectory=value;}
		}

		public string FileName
		{
			get{return dialog.FileName;}
			set{dialog.FileName=value;}
		}

		public string Ext
		{
			get
			{
				string ext=Path.GetExtension(dialog.FileName).TrimStart('.');
				foreach(string e in exts)
				{
					if(string.Compare(e,ext,true)==0) return e;
				}
				int i=dialog.FilterIndex-1;
				return (i>=0&&i<exts.Count)?(string)exts[i]:(string)exts[0];
			}
		}

		public DialogResult ShowDialog()
		{
			return dialog.ShowDialog();
		}
	}
}

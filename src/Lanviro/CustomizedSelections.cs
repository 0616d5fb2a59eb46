using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace Lanviro
{
	/// <summary>
	/// The user's saved selections, kept in LanviroSetup.CustomizedSelectionsFile. Each one is kept as its points and
	/// point types, since a GraphicsPath does not serialize.
	/// </summary>
	[Serializable]
	public class CustomizedSelections
	{
		private ArrayList points = new ArrayList();
		private ArrayList types = new ArrayList();

		public int Count
		{
			get { return points.Count; }
		}

		public void Add(GraphicsPath path)
		{
			points.Add(path.PathPoints);
			types.Add(path.PathTypes);
		}

		public void RemoveAt(int i)
		{
			points.RemoveAt(i);
			types.RemoveAt(i);
		}

		public GraphicsPath GetPath(int i)
		{
			return new GraphicsPath((PointF[])points[i], (byte[])types[i]);
		}

		/// <summary>
		/// Reads what LanviroSetup.UpdateCustomizedSelectionsFile wrote; null when the file is absent or empty.
		/// </summary>
		public static CustomizedSelections Load(string file)
		{
			if (!File.Exists(file)) return null;
			using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read))
			{
				return (CustomizedSelections)ImageUtil.LoadFromBinaryFile(fs);
			}
		}
	}
}

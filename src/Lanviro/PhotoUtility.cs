using System;
using System.Drawing;

namespace Lanviro
{
	public class PhotoUtility
	{
		/// <summary>
		/// The program folder, ending in a separator.
		/// </summary>
		public static string getCurDir()
		{
			return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + System.IO.Path.DirectorySeparatorChar;
		}

		/// <summary>
		/// An OLE colour is 0x00BBGGRR.
		/// </summary>
		public static Color fromOleColor(int ole)
		{
			return ColorTranslator.FromOle(ole);
		}
	}
}

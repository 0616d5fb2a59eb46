using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace Lanviro
{
	public static partial class ImageUtil
	{
		public static void SaveToBinaryFile(object obj, Stream s)
		{
			if (obj != null) new BinaryFormatter().Serialize(s, obj);
		}

		/// <summary>
		/// Reads what SaveToBinaryFile wrote; null for an empty stream.
		/// </summary>
		public static object LoadFromBinaryFile(Stream s)
		{
			return s.Length == 0 ? null : new BinaryFormatter().Deserialize(s);
		}
	}
}

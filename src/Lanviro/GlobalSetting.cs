using System.Collections;

namespace Lanviro
{
	/// <summary>
	/// The program-wide settings read from and written to LanviroSetup.SetupFileName; a missing key reads as null.
	/// GlobalSetting.GlobalSetting names this table, which a class can only inherit under its own name.
	/// </summary>
	public class GlobalSettingTable
	{
		public static Hashtable GlobalSetting = new Hashtable();
	}

	public class GlobalSetting : GlobalSettingTable
	{
	}
}

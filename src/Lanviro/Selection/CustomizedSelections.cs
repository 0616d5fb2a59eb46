using System;

namespace Lanviro
{
	/// <summary>
	/// The user's saved selections, kept in LanviroSetup.CustomizedSelectionsFile.
	/// </summary>
	[Serializable]
	public class CustomizedSelections
	{
	}
}

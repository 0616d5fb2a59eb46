using System.Windows.Forms;

namespace Lanviro.Controls
{
	/// <summary>
	/// A side window that floats beside the dock; TabName is the title of the tab it holds.
	/// </summary>
	public class DockingSideFloatWindow : Panel
	{
		public string TabName;
	}
}

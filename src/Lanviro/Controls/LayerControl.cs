using System.Windows.Forms;

namespace Lanviro.Controls
{
	/// <summary>
	/// The layer manager: lists the layers of the active canvas.
	/// </summary>
	public class LayerControl : UserControl
	{
	}
}

using System.Windows.Forms;

namespace Lanviro.Controls
{
	/// <summary>
	/// A button of the layer toolbar; Tooltip is its tool tip text.
	/// </summary>
	public class LayerToolBarButton : ToolBarButton
	{
		public string Tooltip
		{
			get { return ToolTipText; }
			set { ToolTipText = value; }
		}
	}
}

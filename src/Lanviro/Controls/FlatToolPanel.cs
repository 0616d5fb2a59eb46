using System;
using System.Windows.Forms;

namespace Lanviro.Controls
{
	/// <summary>
	/// A panel of the flat tool tabs; CanvasSizeChanged tells the host that its content needs another size.
	/// </summary>
	public class FlatToolPanel : Panel
	{
		public event EventHandler CanvasSizeChanged;

		protected virtual void OnCanvasSizeChanged(EventArgs e)
		{
			if (CanvasSizeChanged != null) CanvasSizeChanged(this, e);
		}
	}
}

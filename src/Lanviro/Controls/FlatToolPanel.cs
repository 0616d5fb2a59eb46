using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lanviro.Controls
{
	/// <summary>
	/// A panel of the flat tool tabs; CanvasSizeChanged tells the host that its content needs another size.
	/// </summary>
	public class FlatToolPanel : Panel
	{
		public event EventHandler CanvasSizeChanged;

		Size canvasSize;

		/// <summary>The size the content needs: the far corner of its controls plus the padding.</summary>
		public Size CanvasSize { get { return canvasSize; } }

		protected virtual void OnCanvasSizeChanged(EventArgs e)
		{
			if (CanvasSizeChanged != null) CanvasSizeChanged(this, e);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			Size s = Size.Empty;
			foreach (Control c in Controls)
				s = new Size(Math.Max(s.Width, c.Right + Padding.Right), Math.Max(s.Height, c.Bottom + Padding.Bottom));
			if (s == canvasSize) return;
			canvasSize = s;
			OnCanvasSizeChanged(EventArgs.Empty);
		}
	}
}

// Stand-in for the DevComponents DotNetBar control library (not available): the style objects Lanviro sets; they are stored and change nothing.
using System.Drawing;

namespace DevComponents.DotNetBar
{
	public class ItemStyleColor
	{
		public Color Color = Color.Empty;
		public eColorSchemePart ColorSchemePart;
	}

	public class ItemStyle
	{
		public StringAlignment Alignment;
		public readonly ItemStyleColor BackColor1 = new ItemStyleColor(), BackColor2 = new ItemStyleColor(), BorderColor = new ItemStyleColor(), ForeColor = new ItemStyleColor();
		public eBorderType Border;
		public eBorderSide BorderSide = eBorderSide.All;
		public int GradientAngle;
	}

	public class TextBoxBorderStyle
	{
		public string Class = "";
	}

	public class TabControlBoxItem
	{
		public string PopupToolTip = "";
	}

	public class TabControlBox
	{
		public readonly TabControlBoxItem CloseBox = new TabControlBoxItem(), MenuBox = new TabControlBoxItem();
	}
}

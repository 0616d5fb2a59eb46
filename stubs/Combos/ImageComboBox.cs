// Stand-in for the ImageComboBox control library (not available): an owner-drawn ComboBox that draws the image of its ImageList at each item's index beside the item.
using System.Drawing;
using System.Windows.Forms;

namespace ImageComboBox
{
	public class ImageComboBox : ComboBox
	{
		public ImageComboBox() { DrawMode = DrawMode.OwnerDrawFixed; }

		public ImageList ImageList { get; set; }
		public int Indent { get; set; }

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0 && e.Index < Items.Count)
			{
				Rectangle r = e.Bounds;
				int x = r.X + Indent;
				if (ImageList != null && e.Index < ImageList.Images.Count)
				{
					Size s = ImageList.ImageSize;
					if (s.Height > r.Height) s = new Size(s.Width * r.Height / s.Height, r.Height);
					ImageList.Draw(e.Graphics, x, r.Y + (r.Height - s.Height) / 2, s.Width, s.Height, e.Index);
					x += s.Width + 2;
				}
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, new Rectangle(x, r.Y, r.Right - x, r.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis);
			}
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}

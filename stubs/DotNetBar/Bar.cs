// Stand-in for the DevComponents DotNetBar control library (not available): Bar and its items as a plain WinForms control that draws its items as buttons.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class BaseItem : Component
	{
		string text = "";
		bool enabled = true;
		internal Bar Owner;

		public event EventHandler Click;

		public string Name { get; set; }
		public object Tag { get; set; }
		public string Tooltip { get; set; }
		public string Category { get; set; }
		public string Description { get; set; }
		public eItemAlignment ItemAlignment { get; set; }
		public string Text { get { return text; } set { text = value ?? ""; Changed(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }

		internal void Changed() { if (Owner != null) Owner.Invalidate(); }
		internal void RaiseClick() { if (Click != null) Click(this, EventArgs.Empty); }
	}

	public class ButtonItem : BaseItem
	{
		Image image;
		int imageIndex = -1;
		bool isChecked;

		public Image Image { get { return image; } set { image = value; Changed(); } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Changed(); } }
		public bool Checked { get { return isChecked; } set { isChecked = value; Changed(); } }
		public int ImagePaddingHorizontal { get; set; }
		public bool RibbonWordWrap { get; set; }
	}

	public class DockContainerItem : BaseItem
	{
		public Control Control { get; set; }
		public bool CloseButton { get; set; }
		public eDockingDocumentCloseMode CloseMode { get; set; }
		public eCloseMouseResponse CloseMouseButtonResponse { get; set; }
	}

	public class BaseItemCollection : CollectionBase
	{
		readonly Bar owner;
		internal BaseItemCollection(Bar owner) { this.owner = owner; }

		public BaseItem this[int index] { get { return (BaseItem)List[index]; } }
		public int Add(BaseItem item) { return List.Add(item); }
		public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) List.Add(i); }

		protected override void OnInsertComplete(int index, object value) { ((BaseItem)value).Owner = owner; owner.Invalidate(); }
		protected override void OnRemoveComplete(int index, object value) { ((BaseItem)value).Owner = null; owner.Invalidate(); }
		protected override void OnClear() { foreach (BaseItem i in InnerList) i.Owner = null; }
		protected override void OnClearComplete() { owner.Invalidate(); }
	}

	// Lays its items out in a row (a column when docked left/right or DockOrientation is Vertical); a click raises the item's Click and ItemClick.
	public class Bar : Control, ISupportInitialize
	{
		readonly BaseItemCollection items;
		BaseItem hot, pressed;

		public event EventHandler ItemClick;

		public Bar()
		{
			items = new BaseItemCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		public BaseItemCollection Items { get { return items; } }
		public ImageList Images { get; set; }
		public bool CanAutoHide { get; set; }
		public bool CanCollapse { get; set; }
		public bool Stretch { get; set; }
		public eOrientation DockOrientation { get; set; }
		public eDockSide DockSide { get; set; }
		public eTabStripAlignment DockTabAlignment { get; set; }
		public eBorderType DockedBorderStyle { get; set; }
		public eDotNetBarStyle Style { get; set; }

		public void BeginInit() { }
		public void EndInit() { Invalidate(); }

		bool Vertical { get { return DockOrientation == eOrientation.Vertical || Dock == DockStyle.Left || Dock == DockStyle.Right; } }

		Image ItemImage(BaseItem item)
		{
			ButtonItem b = item as ButtonItem;
			if (b == null) return null;
			if (b.Image != null) return b.Image;
			if (Images != null && b.ImageIndex >= 0 && b.ImageIndex < Images.Images.Count) return Images.Images[b.ImageIndex];
			return null;
		}

		Size ItemSize(Graphics g, BaseItem item)
		{
			Image img = ItemImage(item);
			ButtonItem b = item as ButtonItem;
			int pad = b != null && b.ImagePaddingHorizontal > 0 ? b.ImagePaddingHorizontal : 6;
			if (img != null) return new Size(img.Width + pad, img.Height + 6);
			Size t = TextRenderer.MeasureText(g, item.Text, Font);
			return new Size(t.Width + pad, t.Height + 6);
		}

		Rectangle[] ItemRects(Graphics g)
		{
			Rectangle[] rects = new Rectangle[items.Count];
			bool vert = Vertical;
			int near = 2, far = vert ? Height - 2 : Width - 2;
			for (int i = 0; i < items.Count; i++)
			{
				Size s = ItemSize(g, items[i]);
				int len = vert ? s.Height : s.Width;
				int pos;
				if (items[i].ItemAlignment == eItemAlignment.Far) { far -= len; pos = far; }
				else { pos = near; near += len; }
				rects[i] = vert ? new Rectangle(2, pos, Width - 4, len) : new Rectangle(pos, 2, len, Height - 4);
			}
			return rects;
		}

		BaseItem ItemAt(Point p)
		{
			using (Graphics g = CreateGraphics())
			{
				Rectangle[] rects = ItemRects(g);
				for (int i = 0; i < rects.Length; i++)
					if (rects[i].Contains(p)) return items[i];
			}
			return null;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			if (BackgroundImage != null) g.DrawImage(BackgroundImage, ClientRectangle);
			Rectangle[] rects = ItemRects(g);
			for (int i = 0; i < rects.Length; i++)
			{
				BaseItem item = items[i];
				Rectangle r = rects[i];
				ButtonItem b = item as ButtonItem;
				if (item.Enabled && (item == hot || item == pressed || (b != null && b.Checked)))
				{
					g.FillRectangle(item == pressed || (b != null && b.Checked) ? SystemBrushes.ControlDark : SystemBrushes.ControlLight, r);
					g.DrawRectangle(SystemPens.Highlight, r.X, r.Y, r.Width - 1, r.Height - 1);
				}
				Image img = ItemImage(item);
				if (img != null)
				{
					Point p = new Point(r.X + (r.Width - img.Width) / 2, r.Y + (r.Height - img.Height) / 2);
					if (item.Enabled) g.DrawImage(img, p.X, p.Y, img.Width, img.Height);
					else ControlPaint.DrawImageDisabled(g, img, p.X, p.Y, BackColor);
				}
				else TextRenderer.DrawText(g, item.Text, Font, r, item.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
			g.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			BaseItem h = ItemAt(e.Location);
			if (h != hot) { hot = h; Invalidate(); }
		}

		protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); hot = null; Invalidate(); }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left) { pressed = ItemAt(e.Location); Invalidate(); }
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			BaseItem p = pressed;
			pressed = null;
			Invalidate();
			if (p != null && p.Enabled && p == ItemAt(e.Location))
			{
				p.RaiseClick();
				if (ItemClick != null) ItemClick(p, EventArgs.Empty);
			}
		}
	}
}

// Stand-in for the DevComponents DotNetBar control library (not available): TabControl and TabItem as a plain WinForms panel with a drawn tab strip.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class TabItem : Component
	{
		Control attached;
		string text = "";
		bool visible = true;
		internal TabControl Owner;

		public TabItem() { }
		public TabItem(IContainer container) { container.Add(this); }

		public string Name { get; set; }
		public string Tooltip { get; set; }
		public string Text { get { return text; } set { text = value ?? ""; if (Owner != null) Owner.Invalidate(); } }
		public bool Visible { get { return visible; } set { visible = value; if (Owner != null) Owner.UpdateTabs(); } }
		public Control AttachedControl { get { return attached; } set { attached = value; if (Owner != null) Owner.UpdateTabs(); } }
	}

	public class TabsCollection : CollectionBase
	{
		readonly TabControl owner;
		internal TabsCollection(TabControl owner) { this.owner = owner; }

		public TabItem this[int index] { get { return (TabItem)List[index]; } }
		public int Add(TabItem tab) { return List.Add(tab); }
		public void Insert(int index, TabItem tab) { List.Insert(index, tab); }
		public void Remove(TabItem tab) { List.Remove(tab); }
		public bool Contains(TabItem tab) { return List.Contains(tab); }
		public int IndexOf(TabItem tab) { return List.IndexOf(tab); }

		protected override void OnInsertComplete(int index, object value) { ((TabItem)value).Owner = owner; owner.TabsChanged(); }
		protected override void OnRemoveComplete(int index, object value)
		{
			if (!List.Contains(value)) ((TabItem)value).Owner = null;
			owner.TabsChanged();
		}
		protected override void OnClear() { foreach (TabItem t in InnerList) t.Owner = null; }
		protected override void OnClearComplete() { owner.TabsChanged(); }
	}

	// A panel with a tab strip along its top; the selected tab's AttachedControl is shown, the others' are hidden.
	public class TabControl : Panel, ISupportInitialize
	{
		readonly TabsCollection tabs;
		readonly TabControlBox controlBox = new TabControlBox();
		TabItem selected;
		Font selectedTabFont;

		public event TabStrip.SelectedTabChangedEventHandler SelectedTabChanged;

		public TabControl()
		{
			tabs = new TabsCollection(this);
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			Padding = new Padding(0, StripHeight, 0, 0);
		}

		public TabsCollection Tabs { get { return tabs; } }
		public TabControlBox ControlBox { get { return controlBox; } }
		public Font SelectedTabFont { get { return selectedTabFont; } set { selectedTabFont = value; Invalidate(); } }

		public TabItem SelectedTab
		{
			get { return selected; }
			set
			{
				if (value == selected || (value != null && !tabs.Contains(value))) return;
				TabItem old = selected;
				selected = value;
				UpdateTabs();
				if (SelectedTabChanged != null) SelectedTabChanged(this, new TabStripTabChangedEventArgs(old, selected));
			}
		}

		public int SelectedTabIndex
		{
			get { return selected == null ? -1 : tabs.IndexOf(selected); }
			set { SelectedTab = value >= 0 && value < tabs.Count ? tabs[value] : null; }
		}

		public bool CanReorderTabs { get; set; }
		public bool CanUndock { get; set; }
		public bool CanUndockTabs { get; set; }
		/// <summary>
		/// These flags are only stored: this stub draws no close buttons and never reorders,
		/// undocks or hot-tracks tabs, unlike the real control, which does these when they are set.
		/// </summary>
		public bool CloseButtonOnTabsAlwaysDisplayed { get; set; }
		public bool CloseButtonOnTabsVisible { get; set; }
		public bool HotTrack { get; set; }
		public string LicenseKey { get; set; }
		public Rectangle DragDropRectangle { get; set; }
		public eTabDragMode DragMode { get; set; }
		public eTabDragOutsideControlOptions DragOutsideControlOptions { get; set; }
		public eTabLayoutType TabLayoutType { get; set; }
		public int Totaltabs { get; set; }

		public void BeginInit() { }
		public void EndInit() { UpdateTabs(); }

		int StripHeight { get { return Font.Height + 8; } }

		internal void TabsChanged()
		{
			if (selected == null || !tabs.Contains(selected))
			{
				TabItem old = selected, first = null;
				foreach (TabItem t in tabs) if (t.Visible) { first = t; break; }
				selected = first;
				UpdateTabs();
				if (old != first && SelectedTabChanged != null) SelectedTabChanged(this, new TabStripTabChangedEventArgs(old, first));
			}
			else UpdateTabs();
		}

		internal void UpdateTabs()
		{
			Control shown = selected == null ? null : selected.AttachedControl;
			foreach (TabItem t in tabs)
				if (t.AttachedControl != null && t.AttachedControl != shown) t.AttachedControl.Visible = false;
			if (shown != null)
			{
				if (shown.Parent == null) { shown.Dock = DockStyle.Fill; Controls.Add(shown); }
				shown.Visible = true;
				if (shown.Parent == this) shown.BringToFront();
			}
			Invalidate();
		}

		ArrayList TabRects(Graphics g)
		{
			ArrayList rects = new ArrayList();
			int x = 2;
			foreach (TabItem t in tabs)
			{
				if (!t.Visible) { rects.Add(Rectangle.Empty); continue; }
				Font f = t == selected && selectedTabFont != null ? selectedTabFont : Font;
				int w = TextRenderer.MeasureText(g, t.Text, f).Width + 12;
				rects.Add(new Rectangle(x, 2, w, StripHeight - 2));
				x += w;
			}
			return rects;
		}

		protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); Padding = new Padding(0, StripHeight, 0, 0); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			int h = StripHeight;
			g.FillRectangle(SystemBrushes.Control, 0, 0, Width, h);
			ArrayList rects = TabRects(g);
			for (int i = 0; i < tabs.Count; i++)
			{
				Rectangle r = (Rectangle)rects[i];
				if (r.IsEmpty) continue;
				TabItem t = tabs[i];
				bool sel = t == selected;
				g.FillRectangle(sel ? SystemBrushes.Window : SystemBrushes.ControlLight, r);
				g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height);
				TextRenderer.DrawText(g, t.Text, sel && selectedTabFont != null ? selectedTabFont : Font, r, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
			g.DrawLine(SystemPens.ControlDark, 0, h - 1, Width, h - 1);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button != MouseButtons.Left || e.Y >= StripHeight) return;
			using (Graphics g = CreateGraphics())
			{
				ArrayList rects = TabRects(g);
				for (int i = 0; i < rects.Count; i++)
					if (((Rectangle)rects[i]).Contains(e.Location)) { SelectedTab = tabs[i]; break; }
			}
		}
	}
}

// Stand-in for the DevComponents DotNetBar control library (not available): its panels, splitter and dock containers as plain WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	// A panel that draws its Text in the middle; Style and colours are stored only.
	public class PanelEx : Panel
	{
		readonly ItemStyle style = new ItemStyle();
		public ItemStyle Style { get { return style; } }
		public Color CanvasColor { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }

		public PanelEx() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!string.IsNullOrEmpty(Text))
				TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}
		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
	}

	// A PanelEx with a title bar; its button (or Expanded) collapses the panel to the title height.
	public class ExpandablePanel : PanelEx
	{
		readonly ItemStyle titleStyle = new ItemStyle();
		int titleHeight = 26, expandedHeight;
		bool expanded = true;
		string titleText = "";

		public ExpandablePanel() { Padding = new Padding(0, titleHeight, 0, 0); }

		public ItemStyle TitleStyle { get { return titleStyle; } }
		public string TitleText { get { return titleText; } set { titleText = value ?? ""; Invalidate(); } }
		public int TitleHeight
		{
			get { return titleHeight; }
			set { titleHeight = Math.Max(0, value); Padding = new Padding(0, titleHeight, 0, 0); if (!expanded) Height = titleHeight; Invalidate(); }
		}
		public bool Expanded
		{
			get { return expanded; }
			set
			{
				if (value == expanded) return;
				expanded = value;
				if (expanded) Height = expandedHeight;
				else { expandedHeight = Height; Height = titleHeight; }
				Invalidate();
			}
		}

		Rectangle ButtonRect { get { return new Rectangle(Width - titleHeight, 0, titleHeight, titleHeight); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (titleHeight <= 0) return;
			Rectangle r = new Rectangle(0, 0, Width, titleHeight);
			e.Graphics.FillRectangle(SystemBrushes.ControlDark, r);
			r.Width -= titleHeight;
			r.X += 4;
			TextRenderer.DrawText(e.Graphics, titleText, Font, r, SystemColors.ControlLightLight, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
			Rectangle b = ButtonRect;
			int cx = b.X + b.Width / 2, cy = b.Y + b.Height / 2, d = Math.Max(2, titleHeight / 6);
			Point[] tri = expanded ? new Point[] { new Point(cx - d, cy + d / 2), new Point(cx + d, cy + d / 2), new Point(cx, cy - d / 2) }
				: new Point[] { new Point(cx - d, cy - d / 2), new Point(cx + d, cy - d / 2), new Point(cx, cy + d / 2) };
			e.Graphics.FillPolygon(SystemBrushes.ControlLightLight, tri);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && ButtonRect.Contains(e.Location)) Expanded = !Expanded;
		}
	}

	// A Splitter that hides and shows its ExpandableControl when clicked without dragging.
	public class ExpandableSplitter : Splitter
	{
		Control expandable;
		bool expanded = true;
		Point downAt;

		public ExpandableSplitter() { SetStyle(ControlStyles.ResizeRedraw, true); }

		public Control ExpandableControl { get { return expandable; } set { expandable = value; } }
		public bool Expanded
		{
			get { return expanded; }
			set { expanded = value; if (expandable != null) expandable.Visible = value; Invalidate(); }
		}

		/// <summary>
		/// These colours and scheme parts are only stored; this stub paints its grip with system
		/// colours, whereas the real splitter draws its background, grip and expand marks with
		/// them.
		/// </summary>
		public Color BackColor2 { get; set; }
		public eColorSchemePart BackColor2SchemePart { get; set; }
		public eColorSchemePart BackColorSchemePart { get; set; }
		public Color ExpandFillColor { get; set; }
		public eColorSchemePart ExpandFillColorSchemePart { get; set; }
		public Color ExpandLineColor { get; set; }
		public eColorSchemePart ExpandLineColorSchemePart { get; set; }
		public Color GripDarkColor { get; set; }
		public eColorSchemePart GripDarkColorSchemePart { get; set; }
		public Color GripLightColor { get; set; }
		public eColorSchemePart GripLightColorSchemePart { get; set; }
		public Color HotBackColor { get; set; }
		public Color HotBackColor2 { get; set; }
		public eColorSchemePart HotBackColor2SchemePart { get; set; }
		public eColorSchemePart HotBackColorSchemePart { get; set; }
		public Color HotExpandFillColor { get; set; }
		public eColorSchemePart HotExpandFillColorSchemePart { get; set; }
		public Color HotExpandLineColor { get; set; }
		public eColorSchemePart HotExpandLineColorSchemePart { get; set; }
		public Color HotGripDarkColor { get; set; }
		public eColorSchemePart HotGripDarkColorSchemePart { get; set; }
		public Color HotGripLightColor { get; set; }
		public eColorSchemePart HotGripLightColorSchemePart { get; set; }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			downAt = e.Location;
			if (expanded) base.OnMouseDown(e);
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			if (expanded) base.OnMouseUp(e);
			if (e.Button == MouseButtons.Left && Math.Abs(e.X - downAt.X) < 3 && Math.Abs(e.Y - downAt.Y) < 3) Expanded = !expanded;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
			int cx = Width / 2, cy = Height / 2;
			for (int i = -2; i <= 2; i++)
				e.Graphics.FillRectangle(SystemBrushes.ControlDarkDark, vertical ? cx - 1 : cx + i * 4 - 1, vertical ? cy + i * 4 - 1 : cy - 1, 2, 2);
		}
	}

	public class TabControlPanel : PanelEx
	{
		public TabItem TabItem { get; set; }
	}

	public class DockSite : Panel
	{
		public eDockSide DockSide { get; set; }
	}

	public class PanelDockContainer : Panel
	{
		// Assigned both a TabItem and a TabControl by the callers.
		public Component DockTab { get; set; }
		public bool CanUndockTabs { get; set; }
	}
}

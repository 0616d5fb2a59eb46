// Stand-in for the DevComponents DotNetBar control library (not available): ButtonX, TextBoxX, ComboBoxEx, Slider and ComboItem as plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	public class ButtonX : Button
	{
		public eDotNetBarStyle Style { get; set; }
	}
}

namespace DevComponents.DotNetBar.Controls
{
	public class TextBoxX : TextBox
	{
		readonly TextBoxBorderStyle border = new TextBoxBorderStyle();
		public TextBoxBorderStyle Border { get { return border; } }
	}

	public class ComboBoxEx : ComboBox
	{
	}

	// A horizontal track with a draggable thumb, and its Text drawn beside it as a label.
	public class Slider : Control
	{
		int min, max = 100, val;

		public event EventHandler ValueChanged;

		public Slider()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
		}

		public string DecreaseTooltip { get; set; }
		public string IncreaseTooltip { get; set; }
		public eSliderLabelPosition LabelPosition { get; set; }
		public eDotNetBarStyle Style { get; set; }

		public int Minimum { get { return min; } set { min = value; if (max < min) max = min; Value = val; Invalidate(); } }
		public int Maximum { get { return max; } set { max = value; if (min > max) min = max; Value = val; Invalidate(); } }
		public int Value
		{
			get { return val; }
			set
			{
				int v = Math.Max(min, Math.Min(max, value));
				if (v == val) return;
				val = v;
				Invalidate();
				if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
			}
		}

		protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

		Rectangle LabelRect
		{
			get
			{
				if (string.IsNullOrEmpty(Text)) return Rectangle.Empty;
				int w = TextRenderer.MeasureText(Text, Font).Width + 4;
				// Any LabelPosition other than Left puts the label at the right edge in this stub,
				// while the real slider places a Top or Bottom label above or below the track.
				return LabelPosition == eSliderLabelPosition.Left ? new Rectangle(0, 0, w, Height) : new Rectangle(Width - w, 0, w, Height);
			}
		}

		Rectangle Track
		{
			get
			{
				Rectangle l = LabelRect;
				int x0 = l.IsEmpty || l.X > 0 ? 6 : l.Right + 6, x1 = l.IsEmpty || l.X == 0 ? Width - 6 : l.X - 6;
				return new Rectangle(x0, Height / 2 - 2, Math.Max(1, x1 - x0), 4);
			}
		}

		int ThumbX { get { Rectangle t = Track; return max == min ? t.X : t.X + (int)((long)(val - min) * t.Width / (max - min)); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(BackColor);
			Rectangle t = Track;
			g.FillRectangle(SystemBrushes.ControlDark, t);
			int x = ThumbX;
			Rectangle thumb = new Rectangle(x - 4, Height / 2 - 8, 8, 16);
			g.FillRectangle(Enabled ? SystemBrushes.Highlight : SystemBrushes.ControlDark, thumb);
			g.DrawRectangle(SystemPens.ControlDarkDark, thumb);
			Rectangle l = LabelRect;
			if (!l.IsEmpty) TextRenderer.DrawText(g, Text, Font, l, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine);
		}

		void SetFromX(int x)
		{
			Rectangle t = Track;
			Value = min + (int)Math.Round((double)(x - t.X) * (max - min) / t.Width);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left && LabelRect.Contains(e.Location) == false) { Capture = true; SetFromX(e.X); }
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (Capture && e.Button == MouseButtons.Left) SetFromX(e.X);
		}

		protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); Capture = false; }
	}
}

namespace DevComponents.Editors
{
	public class ComboItem
	{
		public string Text { get; set; }
		public override string ToString() { return Text ?? ""; }
	}
}

using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Lanviro
{
	/// <summary>
	/// What the mouse does on a canvas; points are in image coordinates.
	/// </summary>
	public interface ICanvasTool
	{
		void MouseDown(PhotoPanel panel, Point pt, MouseButtons button);
		void MouseMove(PhotoPanel panel, Point pt, MouseButtons button);
		void MouseUp(PhotoPanel panel, Point pt, MouseButtons button);
		void DoubleClick(PhotoPanel panel, Point pt);
		/// <summary>Draws the tool's preview; g is in image coordinates.</summary>
		void Paint(PhotoPanel panel, Graphics g);
	}

	/// <summary>
	/// An image window of the MDI main form: its layers (index 0 the background), their composite at a zoom ratio,
	/// the selection, and the undo and redo history.
	/// </summary>
	public class PhotoPanel : Form
	{
		public ArrayList Layers = new ArrayList();
		public string photoFile;
		public int curLayerIndex;
		/// <summary>The selection in image coordinates, or null when nothing is selected.</summary>
		public GraphicsPath Selection;

		private LanviroMain main;
		private Size bgSize;
		private float zoom = 1f;
		private Bitmap composite;
		private ArrayList undoList = new ArrayList();
		private ArrayList redoList = new ArrayList();
		private int nextLayerID;
		internal Control canvas;

		public PhotoPanel(LanviroMain main, Bitmap background, string file)
		{
			this.main = main;
			photoFile = file;
			bgSize = background.Size;
			Text = file != null ? Path.GetFileName(file) : "untitled";
			AutoScroll = true;
			BackColor = Color.Gray;
			canvas = new CanvasControl(this);
			canvas.Size = bgSize;
			Controls.Add(canvas);
			AddLayer(new Layer(To32(background), Point.Empty));
			if (main != null)
			{
				MdiParent = main;
				canvas.BackColor = Color.Gray;
				SetCanvasStyle(LanviroSetup.photoPanelStyle);
			}
			ClientSize = new Size(Math.Min(bgSize.Width + 4, 900), Math.Min(bgSize.Height + 4, 700));
		}

		public static Bitmap To32(Image img)
		{
			Bitmap b = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(b))
			{
				g.DrawImage(img, new Rectangle(0, 0, img.Width, img.Height));
			}
			return b;
		}

		public Size getBgImageSize()
		{
			return bgSize;
		}

		public Layer GetLayer(int i)
		{
			return (Layer)Layers[i];
		}

		public Layer CurLayer
		{
			get { return Layers.Count == 0 ? null : (Layer)Layers[Math.Max(0, Math.Min(curLayerIndex, Layers.Count - 1))]; }
		}

		public Layer AddLayer(Layer layer)
		{
			layer.layerProp.ID = nextLayerID++;
			Layers.Add(layer);
			curLayerIndex = Layers.Count - 1;
			Changed();
			return layer;
		}

		public float ZoomRatio
		{
			get { return zoom; }
			set
			{
				zoom = Math.Max(0.05f, Math.Min(20f, value));
				canvas.Size = new Size(Math.Max(1, (int)(bgSize.Width * zoom)), Math.Max(1, (int)(bgSize.Height * zoom)));
				canvas.Invalidate();
				if (main != null) main.ShowCanvasStatus(this, Point.Empty);
			}
		}

		/// <summary>
		/// Makes the canvas another size; the layers keep their places.
		/// </summary>
		public void SetBgImageSize(Size size)
		{
			bgSize = size;
			ZoomRatio = zoom;
			Changed();
		}

		public void SetCanvasStyle(BorderStyle style)
		{
			((CanvasControl)canvas).BorderStyle = style;
			canvas.Invalidate();
		}

		public Point ToImage(Point p)
		{
			return new Point((int)Math.Floor(p.X / zoom), (int)Math.Floor(p.Y / zoom));
		}

		/// <summary>
		/// Called after the layers or the selection change: recomposite, repaint, tell the main form.
		/// </summary>
		public void Changed()
		{
			StrokeChanged(null);
			if (main != null) main.OnCanvasChanged(this);
		}

		/// <summary>
		/// The light refresh during a stroke: recomposite and repaint the canvas only. shown, if not null, stands
		/// in for the current layer's bitmap in the composite.
		/// </summary>
		public void StrokeChanged(Bitmap shown)
		{
			if (composite != null) composite.Dispose();
			composite = null;
			Layer l = CurLayer;
			if (shown != null && l != null)
			{
				Bitmap b = l.bmp;
				l.bmp = shown;
				composite = Compose(Layers.Count - 1, false, -1);
				l.bmp = b;
			}
			canvas.Invalidate();
		}

		public Bitmap Composite
		{
			get
			{
				if (composite == null) composite = Compose(Layers.Count - 1, false, -1);
				return composite;
			}
		}

		/// <summary>
		/// The layers 0..last composited on a canvas-sized transparent bitmap; hidden layers are skipped unless
		/// withHidden; only is the one layer to draw, or -1 for all.
		/// </summary>
		public Bitmap Compose(int last, bool withHidden, int only)
		{
			Bitmap result = new Bitmap(bgSize.Width, bgSize.Height, PixelFormat.Format32bppArgb);
			for (int i = 0; i <= last && i < Layers.Count; i++)
			{
				Layer layer = (Layer)Layers[i];
				if ((only >= 0 && i != only) || (layer.layerProp.Hide && !withHidden && only < 0)) continue;
				DrawLayer(result, layer);
			}
			return result;
		}

		private static void DrawLayer(Bitmap result, Layer layer)
		{
			using (Bitmap img = layer.GetTransformedImg().bmp)
			{
				BlendOnto(result, img, layer.loc, layer.Blend);
			}
		}

		public Bitmap getUnZoomedImageSingle(int i)
		{
			return Compose(i, true, i);
		}

		public Bitmap getUnZoomedImageOverlay(int i)
		{
			return Compose(i, false, -1);
		}

		public Bitmap[] getUnzoomedImageSingleAll()
		{
			Bitmap[] all = new Bitmap[Layers.Count];
			for (int i = 0; i < all.Length; i++) all[i] = getUnZoomedImageSingle(i);
			return all;
		}

		/// <summary>
		/// getUnZoomedImageOverlay of every layer; each is the one below with its own layer drawn on.
		/// </summary>
		public Bitmap[] getUnzoomedImageOverlayAll()
		{
			Bitmap[] all = new Bitmap[Layers.Count];
			for (int i = 0; i < all.Length; i++)
			{
				all[i] = i == 0 ? new Bitmap(bgSize.Width, bgSize.Height, PixelFormat.Format32bppArgb) : (Bitmap)all[i - 1].Clone();
				if (!GetLayer(i).layerProp.Hide) DrawLayer(all[i], GetLayer(i));
			}
			return all;
		}

		/// <summary>
		/// Draws src at loc onto dst (both 32bpp ARGB) with the blend mode, by source-over alpha compositing.
		/// </summary>
		public static void BlendOnto(Bitmap dst, Bitmap src, Point loc, BlendMode mode)
		{
			Rectangle r = Rectangle.Intersect(new Rectangle(loc, src.Size), new Rectangle(Point.Empty, dst.Size));
			if (r.Width <= 0 || r.Height <= 0) return;
			int dw = dst.Width, sw = src.Width;
			int[] d = ImageUtil.ReadPixels32(dst), s = ImageUtil.ReadPixels32(src);
			for (int y = r.Top; y < r.Bottom; y++)
				for (int x = r.Left; x < r.Right; x++) d[y * dw + x] = BlendPixel(d[y * dw + x], s[(y - loc.Y) * sw + x - loc.X], mode);
			ImageUtil.WritePixels32(dst, d);
		}

		public static int BlendPixel(int dst, int src, BlendMode mode)
		{
			int sa = (src >> 24) & 255;
			if (sa == 0) return dst;
			int da = (dst >> 24) & 255;
			if (da == 0) return src;
			int outA = sa + da * (255 - sa) / 255;
			int result = outA << 24;
			for (int shift = 0; shift <= 16; shift += 8)
			{
				int a = (dst >> shift) & 255, b = (src >> shift) & 255;
				int m = BlendChannel(a, b, mode, shift);
				int mixed = ((255 - da) * b + da * m) / 255;
				int c = (sa * mixed + da * (255 - sa) * a / 255) / outA;
				result |= Math.Max(0, Math.Min(255, c)) << shift;
			}
			return result;
		}

		/// <summary>
		/// One channel of the blend of top b over base a; shift tells the channel (16 red, 8 green, 0 blue).
		/// </summary>
		public static int BlendChannel(int a, int b, BlendMode mode, int shift)
		{
			switch (mode)
			{
				case BlendMode.OVERLAY: return a < 128 ? 2 * a * b / 255 : 255 - 2 * (255 - a) * (255 - b) / 255;
				case BlendMode.HARDLIGHT: return b < 128 ? 2 * a * b / 255 : 255 - 2 * (255 - a) * (255 - b) / 255;
				case BlendMode.SOFTLIGHT1: return (255 - 2 * b) * a / 255 * a / 255 + 2 * b * a / 255;
				case BlendMode.SOFTLIGHT2: return b < 128 ? a - (255 - 2 * b) * a / 255 * (255 - a) / 255 : a + (2 * b - 255) * ((int)(Math.Sqrt(a / 255.0) * 255) - a) / 255;
				case BlendMode.SCREEN: return 255 - (255 - a) * (255 - b) / 255;
				case BlendMode.DARKEN: return Math.Min(a, b);
				case BlendMode.LIGHTEN: return Math.Max(a, b);
				case BlendMode.COLORDODGE1: return b == 255 ? 255 : Math.Min(255, a * 255 / (255 - b));
				case BlendMode.COLORDODGE2: return a == 255 ? 255 : Math.Min(255, b * 255 / (255 - a));
				case BlendMode.SOFTDODGE: return a + b <= 255 ? (b == 255 ? 255 : Math.Min(255, a * 128 / (255 - b))) : Math.Max(0, 255 - (255 - b) * 128 / Math.Max(1, a));
				case BlendMode.COLORBURN1: return b == 0 ? 0 : Math.Max(0, 255 - (255 - a) * 255 / b);
				case BlendMode.COLORBURN2: return a == 0 ? 0 : Math.Max(0, 255 - (255 - b) * 255 / a);
				case BlendMode.SOFTBURN: return a + b <= 255 ? (a == 255 ? 255 : Math.Min(255, b * 128 / (255 - a))) : Math.Max(0, 255 - (255 - a) * 128 / Math.Max(1, b));
				case BlendMode.REFLECT: return b == 255 ? 255 : Math.Min(255, a * a / (255 - b));
				case BlendMode.GLOW: return a == 255 ? 255 : Math.Min(255, b * b / (255 - a));
				case BlendMode.MULTIPLY: return a * b / 255;
				case BlendMode.ADDITIVE: return Math.Min(255, a + b);
				case BlendMode.SUBTRACT: return Math.Max(0, a - b);
				case BlendMode.DIFFERENCE: return Math.Abs(a - b);
				case BlendMode.NEGATION: return 255 - Math.Abs(255 - a - b);
				case BlendMode.EXCLUSION: return a + b - 2 * a * b / 255;
				case BlendMode.XOR: return a ^ b;
				case BlendMode.AND: return a & b;
				case BlendMode.OR: return a | b;
				case BlendMode.STAMP: return Math.Max(0, Math.Min(255, a + 2 * b - 256));
				case BlendMode.RGB_R1: return shift == 16 ? b : a;
				case BlendMode.RGB_G1: return shift == 8 ? b : a;
				case BlendMode.RGB_B1: return shift == 0 ? b : a;
				case BlendMode.RGB_R2: return shift == 16 ? a : b;
				case BlendMode.RGB_G2: return shift == 8 ? a : b;
				case BlendMode.RGB_B2: return shift == 0 ? a : b;
				default: return b;
			}
		}

		/// <summary>
		/// The layers and the canvas size: what a Lanviro file keeps, and each undo step.
		/// </summary>
		[Serializable]
		public class Document
		{
			public ArrayList layers;
			public Size size;
			public int cur;
		}

		public Document Save()
		{
			Document d = new Document();
			d.layers = Layers;
			d.size = bgSize;
			d.cur = curLayerIndex;
			return d;
		}

		public void Restore(Document d)
		{
			Layers = d.layers;
			curLayerIndex = d.cur;
			nextLayerID = 0;
			foreach (Layer layer in Layers) nextLayerID = Math.Max(nextLayerID, layer.layerProp.ID + 1);
			if (d.size != bgSize) SetBgImageSize(d.size);
			else Changed();
		}

		private byte[] TakeSnapshot()
		{
			using (MemoryStream ms = new MemoryStream())
			{
				new BinaryFormatter().Serialize(ms, Save());
				return ms.ToArray();
			}
		}

		private void RestoreSnapshot(byte[] data)
		{
			Restore((Document)new BinaryFormatter().Deserialize(new MemoryStream(data)));
		}

		/// <summary>
		/// Call before a change to the layers; the change can then be undone.
		/// </summary>
		public void SaveUndo()
		{
			undoList.Add(TakeSnapshot());
			if (undoList.Count > 20) undoList.RemoveAt(0);
			redoList.Clear();
		}

		public bool Undo()
		{
			if (undoList.Count == 0) return false;
			redoList.Add(TakeSnapshot());
			RestoreSnapshot((byte[])undoList[undoList.Count - 1]);
			undoList.RemoveAt(undoList.Count - 1);
			return true;
		}

		public bool Redo()
		{
			if (redoList.Count == 0) return false;
			undoList.Add(TakeSnapshot());
			RestoreSnapshot((byte[])redoList[redoList.Count - 1]);
			redoList.RemoveAt(redoList.Count - 1);
			return true;
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			if (main != null) main.SetActivePanel(this);
		}

		/// <summary>
		/// A click on a window's title bar or canvas focuses it before it comes to the front; under Mono that
		/// activation then raises neither Activated nor MdiChildActivate, so the focus makes it the current canvas.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			if (main != null && main.curPanel != this) main.SetActivePanel(this);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (main != null) main.PanelClosed(this);
		}

		/// <summary>
		/// The double-buffered surface that shows the composite and forwards the mouse to the current tool.
		/// </summary>
		private class CanvasControl : Control
		{
			private PhotoPanel panel;
			public BorderStyle BorderStyle;

			public CanvasControl(PhotoPanel panel)
			{
				this.panel = panel;
				SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer, true);
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				Graphics g = e.Graphics;
				g.InterpolationMode = panel.zoom >= 1 ? InterpolationMode.NearestNeighbor : InterpolationMode.HighQualityBilinear;
				g.PixelOffsetMode = PixelOffsetMode.Half;
				using (HatchBrush checker = new HatchBrush(HatchStyle.LargeCheckerBoard, Color.LightGray, Color.White))
				{
					g.FillRectangle(checker, ClientRectangle);
				}
				g.DrawImage(panel.Composite, new Rectangle(Point.Empty, Size));
				g.ScaleTransform(panel.zoom, panel.zoom);
				if (panel.Selection != null)
				{
					if (!LanviroSetup.SelectionMaskColor.IsEmpty)
						using (Brush b = new SolidBrush(Color.FromArgb(80, LanviroSetup.SelectionMaskColor))) g.FillPath(b, panel.Selection);
					g.DrawPath(LanviroSetup.SelectionPen, panel.Selection);
				}
				if (panel.main != null && panel.main.CurrentTool != null) panel.main.CurrentTool.Paint(panel, g);
				g.ResetTransform();
				if (BorderStyle != BorderStyle.None)
					ControlPaint.DrawBorder3D(g, ClientRectangle, BorderStyle == BorderStyle.Fixed3D ? Border3DStyle.Sunken : Border3DStyle.Flat);
			}

			protected override void OnMouseDown(MouseEventArgs e)
			{
				base.OnMouseDown(e);
				Focus();
				if (panel.main != null && panel.main.CurrentTool != null) panel.main.CurrentTool.MouseDown(panel, panel.ToImage(e.Location), e.Button);
			}

			protected override void OnMouseMove(MouseEventArgs e)
			{
				base.OnMouseMove(e);
				Point pt = panel.ToImage(e.Location);
				if (panel.main == null) return;
				panel.main.ShowCanvasStatus(panel, pt);
				if (panel.main.CurrentTool != null) panel.main.CurrentTool.MouseMove(panel, pt, e.Button);
			}

			protected override void OnMouseUp(MouseEventArgs e)
			{
				base.OnMouseUp(e);
				if (panel.main != null && panel.main.CurrentTool != null) panel.main.CurrentTool.MouseUp(panel, panel.ToImage(e.Location), e.Button);
			}

			protected override void OnDoubleClick(EventArgs e)
			{
				base.OnDoubleClick(e);
				if (panel.main != null && panel.main.CurrentTool != null) panel.main.CurrentTool.DoubleClick(panel, panel.ToImage(PointToClient(MousePosition)));
			}
		}
	}
}

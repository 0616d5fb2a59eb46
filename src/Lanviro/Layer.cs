using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lanviro
{
	/// <summary>
	/// The shared settings of a layer; LayerProperty1 adds the name, blend mode and text-art settings.
	/// </summary>
	[Serializable]
	public class LayerProperty
	{
		public int ID { get; set; }
		public bool Lock { get; set; }
		/// <summary>0 (transparent) to 255 (opaque).</summary>
		public int Opacity { get; set; } = 255;
		public bool ShowBorder { get; set; }
		/// <summary>Pixels within TPRange* of this colour are not drawn; Empty keys nothing.</summary>
		public Color TPColor { get; set; } = Color.Empty;
		public int TPRangeRed { get; set; }
		public int TPRangeGreen { get; set; }
		public int TPRangeBlue { get; set; }
		public LayerType Type { get; set; } = LayerType.Imaging;
		public bool Hide { get; set; }
	}

	/// <summary>
	/// A layer image with its place on the canvas.
	/// </summary>
	public class LayerImageWrapper
	{
		public Bitmap bmp;
		public Point loc;
		public bool transformed;

		public LayerImageWrapper(Bitmap bmp, Point loc, bool transformed)
		{
			this.bmp = bmp;
			this.loc = loc;
			this.transformed = transformed;
		}
	}

	/// <summary>
	/// One layer of a canvas: a 32bpp image placed at loc, with its properties and GIF frame delay.
	/// </summary>
	[Serializable]
	public class Layer
	{
		public LayerProperty layerProp = new LayerProperty();
		public int animationDelay = LanviroSetup.DefaultDelay;
		public Bitmap bmp;
		public Point loc;

		public Layer(Bitmap bmp, Point loc)
		{
			this.bmp = bmp;
			this.loc = loc;
		}

		public string Name
		{
			get { LayerProperty1 lp = layerProp as LayerProperty1; return lp != null && lp.Name != null ? lp.Name : "layer " + layerProp.ID; }
		}

		public BlendMode Blend
		{
			get { LayerProperty1 lp = layerProp as LayerProperty1; return lp != null && lp.Blend_Mode != 0 ? lp.Blend_Mode : BlendMode.NORMAL; }
		}

		public Rectangle Bounds
		{
			get { return new Rectangle(loc, bmp.Size); }
		}

		/// <summary>
		/// The image as it is drawn: opacity applied and the transparent colour keyed out.
		/// </summary>
		public LayerImageWrapper GetTransformedImg()
		{
			Bitmap result = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format32bppArgb);
			using (Graphics g = Graphics.FromImage(result))
			{
				g.DrawImage(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
			}
			LayerProperty p = layerProp;
			if (p.Opacity < 255 || !p.TPColor.IsEmpty)
			{
				int[] px = ImageUtil.ReadPixels32(result);
				for (int i = 0; i < px.Length; i++)
				{
					Color c = Color.FromArgb(px[i]);
					int a = c.A * Math.Max(0, Math.Min(255, p.Opacity)) / 255;
					if (!p.TPColor.IsEmpty && Math.Abs(c.R - p.TPColor.R) <= p.TPRangeRed
						&& Math.Abs(c.G - p.TPColor.G) <= p.TPRangeGreen && Math.Abs(c.B - p.TPColor.B) <= p.TPRangeBlue)
						a = 0;
					px[i] = (a << 24) | (px[i] & 0xFFFFFF);
				}
				ImageUtil.WritePixels32(result, px);
			}
			return new LayerImageWrapper(result, loc, true);
		}
	}
}

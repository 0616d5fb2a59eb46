/*
 * Every filter command runs through ApplyFilter and then ApplyToLayers. The menu handlers each
 * build a filter object, and the flag toggled by FilterApplyFlagMI decides whether it hits the
 * current layer or every layer. ApplyToLayers saves one undo step and replaces each affected
 * layer's bitmap with the converter's output. When a selection exists, KeepOutside puts the
 * layer's old pixels back outside it, and a single Changed call follows. The colour balance dialog
 * disables the main form while open and feeds its ImageAttributes back through changeColor, which
 * reuses the same path for the current layer only.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Lanviro.Coloring.Filters;
using Lanviro.Controls;

namespace Lanviro
{
	public partial class LanviroMain
	{
		private void FilterApplyFlagMI_Click(object sender, System.EventArgs e)
		{
			// Flips the flag and keeps the menu check mark equal to it in one step.
			filterApplyFlag = FilterApplyFlagMI.Checked = !filterApplyFlag;
		}

		private void SmoothFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(ConvolutionFilter.Smooth()); }
		private void SharpenFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(ConvolutionFilter.Sharpen()); }
		private void GaussianFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(ConvolutionFilter.Gaussian()); }
		private void MedianFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new MedianFilter()); }
		private void LaplacianFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(ConvolutionFilter.Laplacian()); }
		private void JitterFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new DisplacementFilter(DisplacementMode.Jitter)); }
		private void SwirlFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new DisplacementFilter(DisplacementMode.Swirl)); }
		private void SphereFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new DisplacementFilter(DisplacementMode.Sphere)); }
		private void WrapperFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new DisplacementFilter(DisplacementMode.TimeWarp)); }
		private void MoireFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new DisplacementFilter(DisplacementMode.Moire)); }
		private void WaterFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new DisplacementFilter(DisplacementMode.Water)); }
		private void PixelateFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new DisplacementFilter(DisplacementMode.Pixelate)); }
		private void EdgeFilterEdit_Click(object sender, System.EventArgs e) { ApplyFilter(ConvolutionFilter.EdgeEnhance()); }
		private void VerticalDetectEdit_Click(object sender, System.EventArgs e) { ApplyFilter(ConvolutionFilter.EdgeDetectVertical()); }
		private void HorizontalDetectEdit_Click(object sender, System.EventArgs e) { ApplyFilter(ConvolutionFilter.EdgeDetectHorizontal()); }
		private void grayScaleEdit_Click(object sender, System.EventArgs e) { ApplyFilter(new GrayScaleFilter()); }
		private void NegativeEdit_Click(object sender, System.EventArgs e) { ApplyFilter(ConvolutionFilter.Negative()); }
		private void FilterDropShadowMI_Click(object sender, System.EventArgs e) { ApplyFilter(new Effects3D(Effect3DType.DropShadow)); }
		private void FiterLiftingMI_Click(object sender, System.EventArgs e) { ApplyFilter(new Effects3D(Effect3DType.Lifting)); }
		private void FilterTiltingMI_Click(object sender, System.EventArgs e) { ApplyFilter(new Effects3D(Effect3DType.Tilting)); }
		private void frame3DMI2_Click(object sender, System.EventArgs e) { ApplyFilter(new Effects3D(Effect3DType.Frame)); }

		private void frame3DMI_Click(object sender, System.EventArgs e)
		{
			// The frame is added as a new layer instead of being filtered into existing layers.
			if (RequirePanel() != null) AddFrameLayer(curPanel);
		}

		/// <summary>
		/// Adds a canvas-sized layer holding only a 3D frame in LanviroSetup.FrameBgColor.
		/// </summary>
		internal Layer AddFrameLayer(PhotoPanel panel)
		{
			// Undo is saved before AddLayer so the new layer can be undone; the blank source
			// bitmap is disposed when the using block ends, and only Apply's result goes into the
			// layer.
			panel.SaveUndo();
			Size s = panel.getBgImageSize();
			using (Bitmap empty = new Bitmap(s.Width, s.Height, PixelFormat.Format32bppArgb))
				return panel.AddLayer(new Layer(new Effects3D(Effect3DType.Frame).Apply(empty), Point.Empty));
		}

		private void CustomizeFilterEdit_Click(object sender, System.EventArgs e)
		{
			if (RequirePanel() == null) return;
			string[] labels = new string[11];
			// Labels 0–8 name the kernel cells by row and column, e.g. i=5 gives row 5/3+1=2,
			// column 5%3+1=3.
			for (int i = 0; i < 9; i++) labels[i] = LanviroSetup.Translate("Kernel") + " " + (i / 3 + 1) + "," + (i % 3 + 1);
			labels[9] = "Divisor";
			labels[10] = "Offset";
			// The defaults set only the centre cell to 1, with divisor 1 and offset 0; every field
			// is bounded to -999..999.
			int[] v = InputBox.Ask(this, "Customize", labels, new int[] { 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0 }, -999, 999);
			if (v == null) return;
			int[,] k = new int[3, 3];
			// Puts the nine answers back in row-major order, matching the label order above.
			for (int i = 0; i < 9; i++) k[i / 3, i % 3] = v[i];
			ApplyFilter(new ConvolutionFilter(k, v[9], v[10]));
		}

		private void LayerColorBalanceMI_Click(object sender, System.EventArgs e)
		{
			PhotoPanel panel = RequirePanel();
			if (panel == null) return;
			// The main form stays disabled until the dialog's FormClosed handler turns it back on.
			Enabled = false;
			new ColorAdjustPanel(this, panel.CurLayer.bmp).FormClosed += delegate { Enabled = true; };
		}

		/// <summary>
		/// Redraws the current layer through the colour matrix and gamma of the colour balance dialog.
		/// </summary>
		public void changeColor(ImageAttributes imAttr)
		{
			// Passing false limits the change to the current layer whatever filterApplyFlag says.
			ApplyToLayers(delegate(Bitmap b)
			{
				Bitmap r = new Bitmap(b.Width, b.Height, PixelFormat.Format32bppArgb);
				using (Graphics g = Graphics.FromImage(r))
					g.DrawImage(b, new Rectangle(0, 0, b.Width, b.Height), 0, 0, b.Width, b.Height, GraphicsUnit.Pixel, imAttr);
				return r;
			}, false);
		}

		/// <summary>
		/// Applies the filter to the current layer, or to every layer when filterApplyFlag is off; undoable.
		/// </summary>
		internal bool ApplyFilter(IFilter filter)
		{
			// The flag being on means current layer only, so it is negated for the all argument.
			return ApplyToLayers(filter.Apply, !filterApplyFlag);
		}

		private bool ApplyToLayers(Converter<Bitmap, Bitmap> f, bool all)
		{
			PhotoPanel panel = RequirePanel();
			if (panel == null) return false;
			// One undo step covers every layer the loop changes.
			panel.SaveUndo();
			foreach (Layer layer in all ? panel.Layers.ToArray() : new object[] { panel.CurLayer })
			{
				Bitmap r = f(layer.bmp);
				// With a selection, only pixels inside it take the converter's result.
				layer.bmp = panel.Selection == null ? r : KeepOutside(r, layer, panel.Selection);
			}
			panel.Changed();
			return true;
		}

		/// <summary>
		/// The filtered image with the layer's own pixels put back outside the selection (canvas coordinates).
		/// </summary>
		private static Bitmap KeepOutside(Bitmap filtered, Layer layer, GraphicsPath selection)
		{
			// The mask is built at the filtered size, which can differ from the layer's original
			// size; ow and oh guard reads of the original.
			int w = filtered.Width, h = filtered.Height, ow = layer.bmp.Width, oh = layer.bmp.Height;
			int[] f = ImageUtil.ReadPixels32(filtered), s = ImageUtil.ReadPixels32(layer.bmp), m;
			using (Bitmap mask = new Bitmap(w, h, PixelFormat.Format32bppArgb))
			{
				using (Graphics g = Graphics.FromImage(mask))
				using (GraphicsPath p = (GraphicsPath)selection.Clone())
				using (Matrix t = new Matrix())
				{
					// The selection is in canvas coordinates, so it is shifted by the layer's
					// location, e.g. layer at (50,20) maps canvas point (60,30) to pixel (10,10).
					t.Translate(-layer.loc.X, -layer.loc.Y);
					p.Transform(t);
					g.FillPath(Brushes.White, p);
				}
				m = ImageUtil.ReadPixels32(mask);
			}
			// The filtered bitmap is disposed only after its pixels were copied into f.
			filtered.Dispose();
			for (int y = 0; y < h; y++)
				for (int x = 0; x < w; x++)
					if ((m[y * w + x] >> 24 & 255) < 128) f[y * w + x] = x < ow && y < oh ? s[y * ow + x] : 0;
			return ImageUtil.WritePixels32(new Bitmap(w, h, PixelFormat.Format32bppArgb), f);
		}
	}
}

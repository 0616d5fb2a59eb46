using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

namespace Lanviro.Controls
{
	/// <summary>
	/// The layer manager: lists the layers of the active canvas, top layer first, with thumbnail, name, hidden flag and
	/// a check box marking the checked layers; selecting one makes it current, double-clicking edits its properties.
	/// </summary>
	public class LayerControl : UserControl
	{
		private ListView list = new ListView();
		private ImageList thumbs = new ImageList();
		private PhotoPanel panel;
		// PhotoPanel -> Hashtable of checked layer IDs
		private Hashtable checks = new Hashtable();
		private bool filling;

		/// <summary>Raised when the user makes another layer current.</summary>
		public event EventHandler CurrentLayerChanged;

		public LayerControl()
		{
			thumbs.ColorDepth = ColorDepth.Depth32Bit;
			thumbs.ImageSize = new Size(24, 24);
			list.Dock = DockStyle.Fill;
			list.View = View.Details;
			list.CheckBoxes = true;
			list.FullRowSelect = true;
			list.HideSelection = false;
			list.MultiSelect = false;
			list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			list.SmallImageList = thumbs;
			list.Columns.Add(LanviroSetup.Translate("layer"), 98, HorizontalAlignment.Left);
			list.Columns.Add(LanviroSetup.Translate("hidden"), 52, HorizontalAlignment.Left);
			list.ItemChecked += delegate(object s, ItemCheckedEventArgs e) { if (!filling) SetChecked((Layer)e.Item.Tag, e.Item.Checked); };
			list.SelectedIndexChanged += new EventHandler(list_SelectedIndexChanged);
			list.DoubleClick += delegate { if (panel != null && list.SelectedItems.Count > 0) EditProperties((Layer)list.SelectedItems[0].Tag); };
			Controls.Add(list);
		}

		/// <summary>
		/// Fills the list with the layers of the canvas (null empties it).
		/// </summary>
		public void ShowLayers(PhotoPanel p)
		{
			panel = p;
			foreach (PhotoPanel old in new ArrayList(checks.Keys)) if (old.IsDisposed) checks.Remove(old);
			filling = true;
			list.BeginUpdate();
			list.Items.Clear();
			thumbs.Images.Clear();
			if (p != null)
				for (int i = p.Layers.Count - 1; i >= 0; i--)
				{
					Layer l = p.GetLayer(i);
					thumbs.Images.Add(Thumb(l.bmp, 24, 24));
					ListViewItem it = new ListViewItem(l.Name, thumbs.Images.Count - 1);
					it.SubItems.Add(l.layerProp.Hide ? LanviroSetup.Translate("hidden") : "");
					it.Tag = l;
					it.Checked = IsChecked(l);
					list.Items.Add(it);
					if (i == p.curLayerIndex) it.Selected = true;
				}
			list.EndUpdate();
			filling = false;
		}

		/// <summary>
		/// Marks the row of layer i as selected without raising CurrentLayerChanged.
		/// </summary>
		public void SelectLayer(int i)
		{
			filling = true;
			foreach (ListViewItem it in list.Items) it.Selected = panel != null && panel.Layers.IndexOf(it.Tag) == i;
			filling = false;
		}

		private Hashtable Ids(bool create)
		{
			if (panel == null) return null;
			Hashtable ids = (Hashtable)checks[panel];
			if (ids == null && create) checks[panel] = ids = new Hashtable();
			return ids;
		}

		public bool IsChecked(Layer l)
		{
			Hashtable ids = Ids(false);
			return ids != null && ids.ContainsKey(l.layerProp.ID);
		}

		public void SetChecked(Layer l, bool on)
		{
			Hashtable ids = Ids(true);
			if (ids == null) return;
			if (on) ids[l.layerProp.ID] = true;
			else ids.Remove(l.layerProp.ID);
			foreach (ListViewItem it in list.Items)
				if (it.Tag == l && it.Checked != on) { filling = true; it.Checked = on; filling = false; }
		}

		/// <summary>
		/// The checked layers of the shown canvas, bottom first.
		/// </summary>
		public ArrayList CheckedLayers()
		{
			ArrayList result = new ArrayList();
			if (panel != null)
				foreach (Layer l in panel.Layers)
					if (IsChecked(l)) result.Add(l);
			return result;
		}

		private void list_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (filling || panel == null || list.SelectedItems.Count == 0) return;
			int i = panel.Layers.IndexOf(list.SelectedItems[0].Tag);
			if (i < 0 || i == panel.curLayerIndex) return;
			panel.curLayerIndex = i;
			panel.canvas.Invalidate();
			if (CurrentLayerChanged != null) CurrentLayerChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// The layer's properties as an editable copy: a LayerProperty1 with its name and animation delay.
		/// </summary>
		internal static LayerProperty1 PropertiesOf(Layer layer)
		{
			LayerProperty1 p = layer.layerProp as LayerProperty1;
			p = p != null ? (LayerProperty1)CopyProp(p) : new LayerProperty1(layer.layerProp);
			if (!(layer.layerProp is LayerProperty1)) p.Name = layer.Name;
			p.Animation_Delay = layer.animationDelay;
			return p;
		}

		internal static LayerProperty CopyProp(LayerProperty p)
		{
			using (MemoryStream ms = new MemoryStream())
			{
				BinaryFormatter f = new BinaryFormatter();
				f.Serialize(ms, p);
				ms.Position = 0;
				return (LayerProperty)f.Deserialize(ms);
			}
		}

		/// <summary>
		/// Gives the layer the edited properties, undoably.
		/// </summary>
		internal static void ApplyProperties(PhotoPanel p, Layer layer, LayerProperty1 prop)
		{
			p.SaveUndo();
			prop.ID = layer.layerProp.ID;
			layer.layerProp = prop;
			if (prop.Animation_Delay > 0) layer.animationDelay = prop.Animation_Delay;
			p.Changed();
		}

		private void EditProperties(Layer layer)
		{
			LayerProperty1 prop = PropertiesOf(layer);
			using (Form f = new Form())
			{
				PropertyGrid grid = new PropertyGrid();
				grid.Dock = DockStyle.Fill;
				grid.SelectedObject = prop;
				Panel bar = new Panel();
				bar.Dock = DockStyle.Bottom;
				bar.Height = 34;
				Button ok = new Button(), cancel = new Button();
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(140, 5, 75, 25);
				cancel.Text = LanviroSetup.Translate("Cancel");
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(225, 5, 75, 25);
				bar.Controls.Add(ok);
				bar.Controls.Add(cancel);
				f.Controls.Add(grid);
				f.Controls.Add(bar);
				f.Text = LanviroSetup.Translate("Layer properties") + " - " + layer.Name;
				f.ClientSize = new Size(310, 400);
				f.StartPosition = FormStartPosition.CenterParent;
				f.AcceptButton = ok;
				f.CancelButton = cancel;
				if (f.ShowDialog(FindForm()) == DialogResult.OK) ApplyProperties(panel, layer, prop);
			}
		}

		/// <summary>
		/// The image scaled to fit w x h, centred on a transparent bitmap.
		/// </summary>
		public static Bitmap Thumb(Image src, int w, int h)
		{
			Bitmap b = new Bitmap(w, h);
			float r = Math.Min(1f, Math.Min((float)w / src.Width, (float)h / src.Height));
			int tw = Math.Max(1, (int)(src.Width * r)), th = Math.Max(1, (int)(src.Height * r));
			using (Graphics g = Graphics.FromImage(b))
			{
				g.InterpolationMode = InterpolationMode.HighQualityBilinear;
				g.DrawImage(src, new Rectangle((w - tw) / 2, (h - th) / 2, tw, th));
			}
			return b;
		}
	}
}

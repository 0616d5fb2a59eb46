/*
 * Keeps the primary and secondary paint colours as the BackColor of colorLable and secColorLable,
 * and mirrors whichever one activeColorPanelCheck selects into the hex box, curColor, the palette
 * tool icon and the palette control. Every change goes through SetColor, which forces full alpha
 * and then calls ShowPaintColor, so the displays always follow the labels. StartColors wires the
 * palette, checkbox and hex-box events, then shows the current colour and reapplies
 * LanviroSetup.TranspColor. The global transparent colour is stored in LanviroSetup together with
 * a brush and pen built from it.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Lanviro
{
    public partial class LanviroMain
    {
        partial void StartColors()
        {
            // A palette pick replaces whichever label is currently active, not always the primary
            // one.
            colorPaletteControl1.ColorSelected += delegate { SetPaintColor(colorPaletteControl1.SelectedColor); };
            activeColorPanelCheck.CheckedChanged += delegate { ShowPaintColor(); };
            colorHexTextBox.KeyDown += delegate(object s, KeyEventArgs e)
            {
                if (e.KeyCode != Keys.Enter) return;
                // Marks the Enter key as handled so the text box gets no key press for it.
                e.SuppressKeyPress = true;
                TakeHexColor(true);
            };
            // Leaving the box applies the text without a message, so a bad entry is simply reset
            // to the current colour.
            colorHexTextBox.Leave += delegate { TakeHexColor(false); };
            sfd.InitialDirectory = PhotoUtility.getCurDir() + "data/palettes";
            // Sets the default save type only when no value is stored yet.
            if (GlobalSetting.GlobalSetting["PaletteSaveType"] == null) GlobalSetting.GlobalSetting["PaletteSaveType"] = ".aco";
            ShowPaintColor();
            SetTranspColor(LanviroSetup.TranspColor);
        }

        /// <summary>The colour painting uses: the secondary one when activeColorPanelCheck is checked, else the primary.</summary>
        internal Color PaintColor
        {
            get { return ActiveColorLabel.BackColor; }
        }

        private Label ActiveColorLabel
        {
            get { return activeColorPanelCheck.Checked ? secColorLable : colorLable; }
        }

        internal void SetPaintColor(Color c)
        {
            SetColor(ActiveColorLabel, c);
        }

        /// <summary>Sets colorLable or secColorLable (opaque) and shows the active colour again.</summary>
        internal void SetColor(Label lb, Color c)
        {
            // Keeps the RGB and replaces alpha, so 0x80FF8000 is stored as 0xFFFF8000.
            lb.BackColor = Color.FromArgb(255, c);
            ShowPaintColor();
        }

        private void ShowPaintColor()
        {
            Color c = PaintColor;
            colorHexTextBox.Text = Hex(c);
            curColor.OleCol = ColorTranslator.ToOle(c);
            using (Graphics g = Graphics.FromImage(paletteToolIcon)) g.Clear(c);
            colorPaletteControl1.CurrentColor = c;
        }

        private static string Hex(Color c)
        {
            // The mask drops alpha and X6 zero-pads, so opaque blue gives "#0000FF" and 0xFFFFA500
            // gives "#FFA500".
            return "#" + (c.ToArgb() & 0xFFFFFF).ToString("X6");
        }

        /// <summary>Takes colorHexTextBox's "#RRGGBB" (the # optional) as the paint colour; a bad value is refused and the box shows the colour again.</summary>
        internal bool TakeHexColor(bool report)
        {
            int v = 0;
            string t = colorHexTextBox.Text.Trim().TrimStart('#');
            // Requires exactly six digits, so v is at most 0xFFFFFF. Color.FromArgb(v) therefore
            // has alpha 0, but SetColor restores it to 255. For example, "#ff8000" parses to
            // 0xFF8000.
            bool ok = t.Length == 6 && int.TryParse(t, NumberStyles.AllowHexSpecifier, null, out v);
            if (ok) SetPaintColor(Color.FromArgb(v));
            else
            {
                if (report) MessageBox.Show(LanviroSetup.Translate("Please type the color as six hex digits, for example #FF8000."), LanviroSetup.SoftwareTitle);
                ShowPaintColor();
            }
            return ok;
        }

        private static Color AskColor(Color c)
        {
            using (ColorDialog cd = new ColorDialog())
            {
                cd.Color = c;
                cd.FullOpen = true;
                // Color.Empty signals a cancelled dialog, and every caller checks IsEmpty before
                // applying.
                return cd.ShowDialog() == DialogResult.OK ? cd.Color : Color.Empty;
            }
        }

        private void colorLable_Click(object sender, System.EventArgs e)
        {
            Color c = AskColor(colorLable.BackColor);
            if (!c.IsEmpty) SetColor(colorLable, c);
        }

        private void secColorLable_Click(object sender, System.EventArgs e)
        {
            Color c = AskColor(secColorLable.BackColor);
            if (!c.IsEmpty) SetColor(secColorLable, c);
        }

        private void SwitchColorPB_Click(object sender, System.EventArgs e)
        {
            Color c = colorLable.BackColor;
            // The primary label is set directly. The single SetColor call afterwards refreshes the
            // displays for whichever label is active.
            colorLable.BackColor = secColorLable.BackColor;
            SetColor(secColorLable, c);
        }

        private void colorBand_Click(object sender, System.EventArgs e)
        {
            PickBandColor(colorBand.PointToClient(Control.MousePosition));
        }

        /// <summary>Makes the colour of colorBand.Image (drawn at the top left) at p, in colorBand's coordinates, the paint colour.</summary>
        internal void PickBandColor(Point p)
        {
            Bitmap b = colorBand.Image as Bitmap;
            // The click point can fall outside the image, and GetPixel accepts only coordinates
            // inside it.
            if (b != null && p.X >= 0 && p.Y >= 0 && p.X < b.Width && p.Y < b.Height) SetPaintColor(b.GetPixel(p.X, p.Y));
        }

        private void systemTransColorLb_Click(object sender, System.EventArgs e)
        {
            Color c = AskColor(LanviroSetup.TranspColor);
            if (!c.IsEmpty) SetTranspColor(c);
        }

        private void SetPanelColAsTrans_Click(object sender, System.EventArgs e)
        {
            SetTranspColor(PaintColor);
        }

        /// <summary>The global transparent colour (Empty: none), shown by systemTransColorLb and TransparentColorLb.</summary>
        internal void SetTranspColor(Color c)
        {
            LanviroSetup.TranspColor = c;
            // Rebuilt on every call so the brush and pen draw in the new colour.
            LanviroSetup.TranspBrush = new SolidBrush(c);
            LanviroSetup.TranspPen = new Pen(c);
            // Empty means no transparent colour: the label falls back to the control colour and
            // the text is blank.
            systemTransColorLb.BackColor = c.IsEmpty ? SystemColors.Control : c;
            TransparentColorLb.Text = c.IsEmpty ? "" : Hex(c);
        }

        private void SetColorAsLayerTransp_Click(object sender, System.EventArgs e)
        {
            PhotoPanel p = RequirePanel();
            if (p == null) return;
            // The undo snapshot is taken before TPColor changes, so undoing restores the layer's
            // previous transparent colour.
            p.SaveUndo();
            p.CurLayer.layerProp.TPColor = PaintColor;
            p.Changed();
        }

        private void PaletteTB_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            // Dispatches by button identity. Other buttons on this toolbar are ignored here.
            if (e.Button == PaletteOpenBt) PaletteOpenBt_Click(sender, e);
            else if (e.Button == PaletteSaveBt) PaletteSaveBt_Click(sender, e);
        }
    }
}

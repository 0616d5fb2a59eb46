/*
 * Grows the flat tool panels' hosts to fit their content and keeps two drawing modes in step with
 * the switches that show them. A panel reports a new canvas size, and its handler passes the
 * sender to FitFlatHost. Every switch handler and label click shown here goes through SetModes,
 * which sets the fields and all the switches, guarded against the change events this raises.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanviro.Controls;

namespace Lanviro
{
    public partial class LanviroMain
    {
        partial void StartViews()
        {
            // Each panel is fitted once at start and again on every canvas size change, and all
            // four share the smudge panel's handler, which fits whichever panel sent the event.
            foreach (FlatToolPanel p in new FlatToolPanel[] { createTextFlatPanel, drawShapeFlatPanel, eraserFlatPanel, colorPickupFlatPanel })
            {
                p.CanvasSizeChanged += smudgeFlatPanel_CanvasSizeChanged;
                FitFlatHost(p);
            }
            // Seeds the mode fields from the switches as the form set them, so fields and switches
            // agree before any handler runs.
            SetModes(opMixRadioXY.Checked == CheckState.Checked, opMixRadio1.Checked == CheckState.Checked);
        }

        private void flatTbButton_Click(object sender, System.EventArgs e)
        {
            flatTbButton.Checked = !flatTbButton.Checked;
            foreach (ToolBar tb in new ToolBar[] { photoToolBar1, PaintToolBar, PaletteTB, SelectionTB })
                tb.Appearance = flatTbButton.Checked ? ToolBarAppearance.Flat : ToolBarAppearance.Normal;
        }

        private void FlatPaintBrushpanel_CanvasSizeChanged(object sender, System.EventArgs e) { FitFlatHost((FlatToolPanel)sender); }
        private void smudgeFlatPanel_CanvasSizeChanged(object sender, System.EventArgs e) { FitFlatHost((FlatToolPanel)sender); }
        private void alphaBlendingFlatPanel_CanvasSizeChanged(object sender, System.EventArgs e) { FitFlatHost((FlatToolPanel)sender); }
        private void shadowFilterPanel_CanvasSizeChanged(object sender, System.EventArgs e) { FitFlatHost((FlatToolPanel)sender); }

        /// <summary>
        /// Grows the panel and the containers around it, each in the directions its docking leaves free, until the
        /// panel's whole content shows. A hidden panel filling its parent keeps an old location, so the parent's is taken.
        /// </summary>
        internal void FitFlatHost(FlatToolPanel p)
        {
            // Each pass tests one container c, starting with the panel itself, up to the form; an
            // empty canvas size stops the walk before anything grows.
            for (Control c = p; c != null && c != this && !p.CanvasSize.IsEmpty; c = c.Parent)
            {
                Point far = new Point(p.CanvasSize);
                // far is the content's far corner in c's client coordinates. Example: a 200x100
                // canvas in a panel at (10,5) gives (210,105) in the panel's parent.
                for (Control a = p; a != c; a = a.Parent) far.Offset(a.Dock == DockStyle.Fill ? a.Parent.DisplayRectangle.Location : a.Location);
                DockStyle d = c.Dock;
                // Fill, Top and Bottom docking fix c's width, and Fill, Left and Right its height,
                // so those sides stay; otherwise the shortfall is added, e.g. a 180-wide client
                // for far.X 210 grows by 30.
                int w = d == DockStyle.Fill || d == DockStyle.Top || d == DockStyle.Bottom ? 0 : Math.Max(0, far.X - c.ClientSize.Width);
                int h = d == DockStyle.Fill || d == DockStyle.Left || d == DockStyle.Right ? 0 : Math.Max(0, far.Y - c.ClientSize.Height);
                if (w > 0 || h > 0) c.Size += new Size(w, h);
            }
        }

        /// <summary>
        /// Drawing Mode: XY (true) or Y. Instant Mode: Auto (true), the tool's result applied while it draws, or
        /// After, applied when the stroke ends. The paint tools read these.
        /// </summary>
        internal bool DrawXY = true, ApplyInstant = true;
        /// <summary>
        /// Set while SetModes runs: setting a switch raises its change handler, which calls
        /// SetModes again and would recurse.
        /// </summary>
        bool settingModes;

        /// <summary>
        /// Sets both modes and every switch that shows them: XY/Y, and Auto (opMixRadioInstant, opMixRadio1)/After (opMixRadio2).
        /// </summary>
        internal void SetModes(bool xy, bool instant)
        {
            if (settingModes) return;
            settingModes = true;
            DrawXY = xy;
            ApplyInstant = instant;
            opMixRadioXY.Checked = On(xy);
            opMixRadioY.Checked = On(!xy);
            opMixRadioInstant.Checked = opMixRadio1.Checked = On(instant);
            opMixRadio2.Checked = On(!instant);
            settingModes = false;
        }

        static CheckState On(bool b) { return b ? CheckState.Checked : CheckState.Unchecked; }

        private void opMixRadioXY_CheckedChangedXY(object sender, System.EventArgs e) { SetModes(opMixRadioXY.Checked == CheckState.Checked, ApplyInstant); }
        /// <summary>
        /// The Y and After switches mean the opposite of XY and Auto, so their handlers pass the
        /// inverse of their own state.
        /// </summary>
        private void opMixRadioY_CheckedChangedY(object sender, System.EventArgs e) { SetModes(opMixRadioY.Checked != CheckState.Checked, ApplyInstant); }
        private void opMixRadioInstant_CheckedChangedInstant(object sender, System.EventArgs e) { SetModes(DrawXY, opMixRadioInstant.Checked == CheckState.Checked); }
        private void opMixRadio1_CheckedChanged1(object sender, System.EventArgs e) { SetModes(DrawXY, opMixRadio1.Checked == CheckState.Checked); }
        private void opMixRadio2_CheckedChanged2(object sender, System.EventArgs e) { SetModes(DrawXY, opMixRadio2.Checked != CheckState.Checked); }
        private void div2Lbel_Click(object sender, System.EventArgs e) { SetModes(true, ApplyInstant); }
        private void instantLabel_Click(object sender, System.EventArgs e) { SetModes(DrawXY, true); }
        private void afterLabel_Click(object sender, System.EventArgs e) { SetModes(DrawXY, false); }

        private void apply2Lb_Click(object sender, System.EventArgs e)
        {
            // One handler serves two labels: operationLb flips the drawing mode, any other sender
            // flips the instant mode.
            if (sender == operationLb) SetModes(!DrawXY, ApplyInstant);
            else SetModes(DrawXY, !ApplyInstant);
        }
    }
}

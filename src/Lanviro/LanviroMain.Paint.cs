/*
 * Turns toolbar and menu choices into the active paint tool and its settings, and builds the
 * brushes, pens and fonts the tools draw with. StartPaintTools must run once first: it copies
 * control values into LanviroSetup, fills the texture list and moves every option panel into
 * DynamicPanel or VerticalDynamicPanel. A toolbar click makes a new tool object and shows its
 * panels; option controls write either fields here or static LanviroSetup values, which ToolBrush,
 * ToolPen, TextBrush and TextFont read at each call. Texture and brush images come from two
 * folders, rescanned into lists whose indices match the FileInfo arrays kept in LanviroSetup.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Lanviro
{
    /// <summary>
    /// The paint tools: choosing them, their option panels and settings, and the brush and texture image files.
    /// </summary>
    public partial class LanviroMain
    {
        /// <summary>
        /// Outline and fill shapes are kept apart, so each toolbar button reopens its own last
        /// choice.
        /// </summary>
        private Shape drawShape = Shape.rectangle, fillShape = Shape.rectangle;
        /// <summary>
        /// Pen style last chosen from drawPenMenu, used whenever toolBarButton3 is pressed.
        /// </summary>
        private ArtPen artPen = ArtPen.solidPen;
        /// <summary>
        /// True when TextureCB holds a hatch rather than its first item, Solid brush; ToolBrush
        /// uses the hatch only then.
        /// </summary>
        private bool hatchTexture;
        /// <summary>
        /// Width and height stay inside the eraser scroll bars' ranges through ReadSize; pressure
        /// keeps its old value when the chosen item is not a number.
        /// </summary>
        internal int eraserWidth = 10, eraserHeight = 10, eraserPressure = 4;
        internal bool eraserSoft;
        /// <summary>
        /// Text settings, read by TextFont and TextBrush each time a font or brush is built.
        /// </summary>
        internal string textFont = "Arial";
        internal float textSize = 28;
        internal FontStyle textStyle = FontStyle.Regular;
        internal bool textGradient;
        /// <summary>
        /// Null until ShowBrushPanel first finds brush images; RefreshBrushes disposes it and sets
        /// it back to null.
        /// </summary>
        internal BrushPanel brushPanel;

        partial void StartPaintTools()
        {
            // The designer values of the air brush controls become the starting settings; the
            // spacing box text must be a whole number, as int.Parse accepts nothing else.
            LanviroSetup.BrushWidth = AirBrushWidthBar.Value;
            LanviroSetup.BrushHeight = AirBrushHeightBar.Value;
            LanviroSetup.Distance = int.Parse(AirBrushSparseCB.Text);
            // The bar only writes the box; the box's TextChanged then runs ReadSize, which checks
            // the number and sets PenSize and the bar, so both inputs take one path.
            PenSizeBar.Scroll += delegate(object s, ScrollEventArgs e) { PenSizeTextBox.Text = e.NewValue.ToString(); };
            PenSizeTextBox.TextChanged += delegate { ReadSize(PenSizeTextBox, PenSizeBar, ref LanviroSetup.PenSize); };
            LineStyleCB.SelectedIndexChanged += delegate
            {
                // Items map in order to Solid, Dash, Dot and DashDot; with nothing chosen the
                // index -1 is raised to 0, Solid.
                LanviroSetup.PaintLineStyle = new DashStyle[] { DashStyle.Solid, DashStyle.Dash, DashStyle.Dot, DashStyle.DashDot }[Math.Max(0, LineStyleCB.SelectedIndex)];
            };
            LineCapCB.SelectedIndexChanged += delegate
            {
                // libgdiplus draws no ArrowAnchor cap, so the arrows are custom caps as well
                bool end = LineCapCB.SelectedIndex > 0, start = LineCapCB.SelectedIndex == 2;
                // Index 0 gives round caps at both ends, 1 an arrow at the end only, 2 arrows at
                // both ends.
                LanviroSetup.PaintLineStartCap = start ? LineCap.ArrowAnchor : LineCap.Round;
                LanviroSetup.PaintLineEndCap = end ? LineCap.ArrowAnchor : LineCap.Round;
                LanviroSetup.PaintCustomLineStartCap = start ? new AdjustableArrowCap(3, 3) : null;
                LanviroSetup.PaintCustomLineEndCap = end ? new AdjustableArrowCap(3, 3) : null;
            };
            // Item 0 is the solid brush, so hatch style k sits at item k + 1, and the image list
            // keeps the same positions.
            TextureCB.Items.Add("Solid brush");
            TextureImageList.Images.Add(Swatch(null));
            // Every HatchStyle value from 0 to 52 gets an item named after it and a black-on-white
            // swatch.
            for (int i = 0; i <= 52; i++)
            {
                TextureCB.Items.Add(((HatchStyle)i).ToString());
                TextureImageList.Images.Add(Swatch((HatchStyle)i));
            }
            ImageBrushControlPanel.Visible = false;
            // Making every option panel a child here lets ShowToolPanels hide them all before
            // showing one.
            foreach (Control c in new Control[] { DrawShapeControlPanel, AirBrushControlPanel, EraserControlPanel, TextControlPanel, SelectionContrlPanel, FuzzyContrlPanel })
                DynamicPanel.Controls.Add(c);
            VerticalDynamicPanel.Controls.Add(TexturePanel);
            VerticalDynamicPanel.Controls.Add(advTextControlPanel);
            ShowToolPanels(null, null);
            RefreshTextures();
            // RefreshBrushes fills ImageBrushFileInfo, which ShowBrushPanel reads when the shape
            // brush is chosen.
            RefreshBrushes();
        }

        private static Bitmap Swatch(object hatch)
        {
            // A 40 by 40 preview; hatch is typed object so that null selects the plain black
            // swatch. The caller owns the bitmap.
            Bitmap b = new Bitmap(40, 40);
            using (Graphics g = Graphics.FromImage(b))
            using (Brush br = hatch == null ? (Brush)new SolidBrush(Color.Black) : new HatchBrush((HatchStyle)hatch, Color.Black, Color.White))
            {
                g.FillRectangle(br, 0, 0, 40, 40);
            }
            return b;
        }

        /// <summary>
        /// Shows the option panel of a tool in the bar under the main toolbar and its side panel in the tool column.
        /// </summary>
        internal void ShowToolPanels(Control top, Control side)
        {
            // Every panel is hidden first, so at most the given pair stays visible; a null
            // argument leaves that area empty.
            foreach (Control c in DynamicPanel.Controls) c.Visible = false;
            foreach (Control c in VerticalDynamicPanel.Controls) c.Visible = false;
            if (top != null)
            {
                DynamicPanel.Controls.Add(top);
                top.Location = new Point(2, 0);
                top.Visible = true;
            }
            if (side != null)
            {
                VerticalDynamicPanel.Controls.Add(side);
                side.Location = Point.Empty;
                side.Visible = true;
            }
        }

        private void SetPaintTool(ICanvasTool tool, Control top, Control side)
        {
            // Each choice makes a new tool object, and the brush panel is hidden because only the
            // shape brush uses it.
            CurrentTool = tool;
            ShowToolPanels(top, side);
            if (brushPanel != null) brushPanel.Hide();
        }

        private void PaintToolBar_ButtonClick(object sender, System.Windows.Forms.ToolBarButtonClickEventArgs e)
        {
            ToolBarButton b = e.Button;
            // toolBarButton2 is the fill button: its tool gets fillShape, the fill flag and the
            // texture panel at the side, while toolBarButton1 outlines with drawShape. A button
            // not listed here leaves the current tool as it is.
            if (b == toolBarButton1 || b == toolBarButton2) SetPaintTool(new ShapeTool(this, b == toolBarButton2 ? fillShape : drawShape, b == toolBarButton2), DrawShapeControlPanel, b == toolBarButton2 ? TexturePanel : null);
            else if (b == toolBarButton3) SetPaintTool(new PenTool(this, artPen), DrawShapeControlPanel, null);
            else if (b == shapebrushBtn)
            {
                SetPaintTool(new DabTool(this, DabKind.ShapeBrush), null, null);
                // Shown only after SetPaintTool, which hides the brush panel.
                ShowBrushPanel();
            }
            else if (b == airbrushBtn) SetPaintTool(new DabTool(this, DabKind.AirBrush), AirBrushControlPanel, null);
            else if (b == smudge) SetPaintTool(new DabTool(this, DabKind.Smudge), AirBrushControlPanel, null);
            else if (b == BucketFillBt) SetPaintTool(new ClickTool(this, ClickKind.BucketFill), null, TexturePanel);
            else if (b == makeupBt) SetPaintTool(new DabTool(this, DabKind.Makeup), AirBrushControlPanel, null);
            else if (b == drawTxtBtn) SetPaintTool(new ClickTool(this, ClickKind.Text), TextControlPanel, advTextControlPanel);
            else if (b == EraseBt) SetPaintTool(new DabTool(this, DabKind.Eraser), EraserControlPanel, null);
            else if (b == colorPickBt) SetPaintTool(new ClickTool(this, ClickKind.ColorPicker), null, null);
        }

        private void ChooseShape(MenuItem mi, Shape shape, bool fill)
        {
            // Only mi among its sibling menu items stays checked.
            foreach (MenuItem m in mi.Parent.MenuItems) m.Checked = m == mi;
            if (fill) fillShape = shape; else drawShape = shape;
            // The toolbar click is replayed so the new shape becomes the active tool at once.
            PaintToolBar_ButtonClick(PaintToolBar, new ToolBarButtonClickEventArgs(fill ? toolBarButton2 : toolBarButton1));
        }

        private void DrawRectangleMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawRectangleMI, Shape.rectangle, false); }
        private void DrawRoundRectMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawRoundRectMI, Shape.roundrect, false); }
        private void DrawSquareMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawSquareMI, Shape.square, false); }
        private void DrawOvalMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawOvalMI, Shape.oval, false); }
        private void DrawCircleMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawCircleMI, Shape.circle, false); }
        private void DrawFreeMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawFreeMI, Shape.freehand, false); }
        private void DrawLineMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawLineMI, Shape.line, false); }
        private void DrawCurveMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawCurveMI, Shape.curve, false); }
        private void DrawPolygonMI_Click(object sender, System.EventArgs e) { ChooseShape(DrawPolygonMI, Shape.polygon, false); }
        private void FillRectangleMI_Click(object sender, System.EventArgs e) { ChooseShape(FillRectangleMI, Shape.rectangle, true); }
        private void FillRoundRectMI_Click(object sender, System.EventArgs e) { ChooseShape(FillRoundRectMI, Shape.roundrect, true); }
        private void FillSquareMI_Click(object sender, System.EventArgs e) { ChooseShape(FillSquareMI, Shape.square, true); }
        private void FillOvalMI_Click(object sender, System.EventArgs e) { ChooseShape(FillOvalMI, Shape.oval, true); }
        private void FillCircleMI_Click(object sender, System.EventArgs e) { ChooseShape(FillCircleMI, Shape.circle, true); }
        private void FillFreeMI_Click(object sender, System.EventArgs e) { ChooseShape(FillFreeMI, Shape.freehand, true); }
        private void FillPolygonMI_Click(object sender, System.EventArgs e) { ChooseShape(FillPolygonMI, Shape.polygon, true); }

        private void ChoosePen(MenuItem mi, ArtPen pen)
        {
            // Only mi among the pen menu's items stays checked, and the pen tool is then made
            // active with the new style.
            foreach (MenuItem m in drawPenMenu.MenuItems) m.Checked = m == mi;
            artPen = pen;
            PaintToolBar_ButtonClick(PaintToolBar, new ToolBarButtonClickEventArgs(toolBarButton3));
        }

        private void solidPen_Click(object sender, System.EventArgs e) { ChoosePen(solidPen, ArtPen.solidPen); }
        private void dotPen_Click(object sender, System.EventArgs e) { ChoosePen(dotPen, ArtPen.dotPen); }
        private void hollowPen_Click(object sender, System.EventArgs e) { ChoosePen(hollowPen, ArtPen.hollowPen); }
        private void flowerPen_Click(object sender, System.EventArgs e) { ChoosePen(flowerPen, ArtPen.flowerPen); }

        /// <summary>
        /// Takes the number typed in box (within the scroll bar's range, or 1-10000) into value and the bar;
        /// anything else is reported and the box shows value again. An empty box is left for further typing.
        /// </summary>
        private bool ReadSize(TextBox box, System.Windows.Forms.ScrollBar bar, ref int value)
        {
            // With a bar of 1-100, "12" sets value and bar to 12, while "250", "-5" or "1.5" are
            // refused, as NumberStyles.None allows digits only; outer spaces are trimmed first.
            string s = box.Text.Trim();
            // An empty box returns false with value unchanged and no message.
            if (s.Length == 0) return false;
            // Without a bar the range is 1 to 10000.
            int min = bar == null ? 1 : bar.Minimum, max = bar == null ? 10000 : bar.Maximum, v;
            if (!int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out v) || v < min || v > max)
            {
                MessageBox.Show(LanviroSetup.Translate("Please type a whole number from") + " " + min + " - " + max, LanviroSetup.SoftwareTitle);
                // Rewriting the box raises TextChanged again, which reads the old, valid value and
                // stops there.
                box.Text = value.ToString();
                return false;
            }
            value = v;
            // Setting Value raises no Scroll event, so the box is not written back.
            if (bar != null) bar.Value = v;
            return true;
        }

        private static int ItemNumber(ComboBox cb, int old)
        {
            int v;
            // The selected item's text as a whole number; no selection or a non-numeric item
            // returns old.
            return cb.SelectedItem != null && int.TryParse(cb.SelectedItem.ToString(), out v) ? v : old;
        }

        /// <summary>
        /// These gradient settings take effect the next time ToolBrush builds a brush.
        /// </summary>
        private void gradientCheckBox_CheckedChanged(object sender, System.EventArgs e) { LanviroSetup.useGradient = DrawShapeGradientCheck.Checked; }
        private void modeBx_SelectedIndexChanged(object sender, System.EventArgs e) { if (comboBox1.SelectedItem != null) LanviroSetup.gradientMode = comboBox1.SelectedItem.ToString(); }
        private void directionBx_SelectedIndexChanged(object sender, System.EventArgs e) { if (DrawShapeGradientDirectionCB.SelectedItem != null) LanviroSetup.gradientDirection = DrawShapeGradientDirectionCB.SelectedItem.ToString(); }
        /// <summary>
        /// No bar is passed, so the gradient size must be 1 to 10000.
        /// </summary>
        private void gradientRangeBx_TextChanged(object sender, System.EventArgs e) { ReadSize(DrawShapeGradientRegionTextBox, null, ref LanviroSetup.gradientRange); }

        private void penWidthBx_TextChanged(object sender, System.EventArgs e) { ReadSize(AirBrushWidthTextBox, AirBrushWidthBar, ref LanviroSetup.BrushWidth); }
        private void penHeightBx_TextChanged(object sender, System.EventArgs e) { ReadSize(AirBrushHeightTextBox, AirBrushHeightBar, ref LanviroSetup.BrushHeight); }
        private void AirBrushWidthBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) { AirBrushWidthTextBox.Text = e.NewValue.ToString(); }
        private void AirBrushHeightBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) { AirBrushHeightTextBox.Text = e.NewValue.ToString(); }
        /// <summary>
        /// Pressure and spacing keep their old value when the chosen item is not a whole number.
        /// </summary>
        private void PressureBx_SelectedIndexChanged(object sender, System.EventArgs e) { LanviroSetup.Pressure = ItemNumber(AirBrushPressureCB, LanviroSetup.Pressure); }
        private void DistanceBx_SelectedIndexChanged(object sender, System.EventArgs e) { LanviroSetup.Distance = ItemNumber(AirBrushSparseCB, LanviroSetup.Distance); }

        private void EraserWidthBx_TextChanged(object sender, System.EventArgs e) { ReadSize(EraserWidthTextBox, EraserWidthScrollBar, ref eraserWidth); }
        private void EraserHeightBx_TextChanged(object sender, System.EventArgs e) { ReadSize(EraserHeightTextBox, EraserHeightScrollBar, ref eraserHeight); }
        private void EraserWidthScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) { EraserWidthTextBox.Text = e.NewValue.ToString(); }
        private void EraserHeightScrollBar_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e) { EraserHeightTextBox.Text = e.NewValue.ToString(); }
        /// <summary>
        /// Index 1 gives a rectangle and any other index, -1 included, an oval; this writes the
        /// shared LanviroSetup.BrushShape.
        /// </summary>
        private void EraserShapeBx_SelectedIndexChanged(object sender, System.EventArgs e) { LanviroSetup.BrushShape = EraserControlShapeCB.SelectedIndex == 1 ? Shape.rectangle : Shape.oval; }
        private void softEraserCheck_CheckedChanged(object sender, System.EventArgs e) { eraserSoft = EraserControlSoftGroup.Checked; }
        private void EraserPressureBx_SelectedIndexChanged(object sender, System.EventArgs e) { eraserPressure = ItemNumber(comboBox3, eraserPressure); }

        private void fontCBox_SelectedIndexChanged(object sender, System.EventArgs e) { if (fontCBox.SelectedItem != null) textFont = fontCBox.SelectedItem.ToString(); }
        /// <summary>
        /// Sizes from the list are whole numbers; the fallback is the current size cut to an int.
        /// </summary>
        private void fontSizeCBox_SelectedIndexChanged(object sender, System.EventArgs e) { textSize = ItemNumber(fontSizeCBox, (int)textSize); }
        private void Bold_Click(object sender, System.EventArgs e) { ToggleTextStyle(Bold, FontStyle.Bold); }
        private void Italic_Click(object sender, System.EventArgs e) { ToggleTextStyle(Italic, FontStyle.Italic); }
        private void UnderLine_Click(object sender, System.EventArgs e) { ToggleTextStyle(UnderLine, FontStyle.Underline); }
        private void gradientCH_CheckedChanged(object sender, System.EventArgs e) { textGradient = gradientCH.Checked; }

        private void ToggleTextStyle(Button b, FontStyle style)
        {
            // XOR flips only that style: Bold | Italic with Bold pressed again gives Italic. The
            // button is blue while its style is on.
            textStyle ^= style;
            b.BackColor = (textStyle & style) != 0 ? Color.SteelBlue : Color.Empty;
        }

        internal Font TextFont()
        {
            // A new Font on each call; the caller disposes it.
            return new Font(textFont, textSize, textStyle);
        }

        /// <summary>
        /// The paint colour for text, or with the gradient effect a gradient to the other colour over the
        /// gradient size in the chosen direction.
        /// </summary>
        internal Brush TextBrush(RectangleF r)
        {
            if (!textGradient) return new SolidBrush(ToolColor(false));
            int size;
            LinearGradientMode mode;
            // A gradient size that is not a positive whole number falls back to 20, and a
            // direction that is not a LinearGradientMode name falls back to ForwardDiagonal.
            if (!int.TryParse(gradientSize.Text, out size) || size < 1) size = 20;
            if (!Enum.TryParse(gradientDirectionCB.Text, out mode)) mode = LinearGradientMode.ForwardDiagonal;
            // The gradient square starts at r's corner and TileFlipXY mirrors it over the rest, so
            // with size 20 the colours swing back and forth every 20 pixels across the text.
            LinearGradientBrush lb = new LinearGradientBrush(new RectangleF(r.X, r.Y, size, size), ToolColor(false), ToolColor(true), mode);
            lb.WrapMode = WrapMode.TileFlipXY;
            return lb;
        }

        /// <summary>
        /// The active paint colour (primary, or secondary when that is made active), or with other the inactive one.
        /// </summary>
        internal Color ToolColor(bool other)
        {
            // When colorLable is active the other colour is secColorLable's, otherwise
            // colorLable's; without other the result is PaintColor.
            return other ? (ActiveColorLabel == colorLable ? secColorLable : colorLable).BackColor : PaintColor;
        }

        /// <summary>
        /// The brush for a shape with bounds r: with texture and the texture applied, the image texture or the
        /// hatch; else with the gradient on, a gradient from the paint colour to the other one; else the paint colour.
        /// </summary>
        internal Brush ToolBrush(RectangleF r, bool texture)
        {
            Color c = ToolColor(false), c2 = ToolColor(true);
            // Texture applies only when the caller asks and the texture box is on. An image
            // texture wins when chosen and loaded; a hatch draws the paint colour on the other
            // one. Image chosen but none loaded, or Solid brush chosen, falls through to gradient
            // or solid.
            if (texture && LanviroSetup.useTexture)
            {
                if (LanviroSetup.useImageTexture && LanviroSetup.imageTexture != null) return new TextureBrush(LanviroSetup.imageTexture);
                if (!LanviroSetup.useImageTexture && hatchTexture) return new HatchBrush(LanviroSetup.styleTexture, c, c2);
            }
            if (!LanviroSetup.useGradient) return new SolidBrush(c);
            // The radial ellipse is r grown to 1.5 times plus 2 pixels around the same centre: r =
            // (0, 0, 100, 60) gives (-26, -16, 152, 92), so r's corners lie inside it and the
            // whole shape gets colour.
            if (LanviroSetup.gradientDirection == "Radial")
            {
                using (GraphicsPath gp = new GraphicsPath())
                {
                    gp.AddEllipse(r.X - r.Width / 4 - 1, r.Y - r.Height / 4 - 1, r.Width * 1.5f + 2, r.Height * 1.5f + 2);
                    PathGradientBrush pb = new PathGradientBrush(gp);
                    // The colour runs from c at the centre to c2 at the ellipse edge.
                    pb.CenterColor = c;
                    pb.SurroundColors = new Color[] { c2 };
                    return pb;
                }
            }
            int range = LanviroSetup.gradientRange;
            // The gradient spans at most gradientRange pixels each way and at least 1, as
            // LinearGradientBrush refuses a zero-size rectangle; a 200 by 30 shape with range 50
            // uses a 50 by 30 band, tiled four times across with each copy mirrored.
            LinearGradientBrush lb = new LinearGradientBrush(new RectangleF(r.X, r.Y, Math.Max(1, Math.Min(range, r.Width)), Math.Max(1, Math.Min(range, r.Height))), c, c2, LanviroSetup.getGradientDirection());
            lb.WrapMode = WrapMode.TileFlipXY;
            // Double peaks in the middle, so each band runs c, c2, c instead of c to c2.
            if (LanviroSetup.gradientMode == "Double") lb.SetBlendTriangularShape(0.5f);
            return lb;
        }

        internal Pen ToolPen(Brush br)
        {
            // Width is at least 1 pixel even when PenSize is 0 or less; the arrow custom caps
            // replace the plain caps when set. The caller owns the pen.
            Pen pen = new Pen(br, Math.Max(1, LanviroSetup.PenSize));
            pen.DashStyle = LanviroSetup.PaintLineStyle;
            pen.StartCap = LanviroSetup.PaintLineStartCap;
            pen.EndCap = LanviroSetup.PaintLineEndCap;
            if (LanviroSetup.PaintCustomLineStartCap != null) pen.CustomStartCap = LanviroSetup.PaintCustomLineStartCap;
            if (LanviroSetup.PaintCustomLineEndCap != null) pen.CustomEndCap = LanviroSetup.PaintCustomLineEndCap;
            return pen;
        }

        // Textures: solid or hatch (system), or an image from the textures folder.
        private void BrushTextureCheck_CheckedChanged(object sender, System.EventArgs e) { LanviroSetup.useTexture = BrushTextureCheck.Checked; }

        private void TextureCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Item 0, Solid brush, leaves styleTexture as it was; item k selects HatchStyle k - 1.
            hatchTexture = TextureCB.SelectedIndex > 0;
            if (hatchTexture) LanviroSetup.styleTexture = (HatchStyle)(TextureCB.SelectedIndex - 1);
        }

        private void TextureUseSystemCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            // The two boxes are kept opposite: each handler sets the other, whose handler writes
            // the same value back, and setting Checked to its current value raises no further
            // event.
            LanviroSetup.useImageTexture = !TextureUseSystemCheck.Checked;
            TextureUseImageCheck.Checked = LanviroSetup.useImageTexture;
        }

        private void TextureUseImageCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            LanviroSetup.useImageTexture = TextureUseImageCheck.Checked;
            TextureUseSystemCheck.Checked = !LanviroSetup.useImageTexture;
        }

        private void TextureImageBrushCB_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The combo box index matches TextureImageBrushFileInfo as RefreshTextures builds
            // both; an index out of range or an unreadable file leaves the current texture.
            int i = TextureImageBrushCB.SelectedIndex;
            FileInfo[] files = LanviroSetup.TextureImageBrushFileInfo;
            if (i < 0 || files == null || i >= files.Length) return;
            Bitmap b = LoadImage(files[i].FullName);
            if (b != null) LanviroSetup.imageTexture = b;
        }

        private static Bitmap LoadImage(string file)
        {
            // Any failure to read is reported with the path, and null tells the caller to skip the
            // file or use a placeholder.
            try
            {
                return ImageUtil.getBitmapFromFile(file);
            }
            catch (Exception)
            {
                MessageBox.Show(LanviroSetup.Translate("Cannot read the image") + " " + file, LanviroSetup.SoftwareTitle);
                return null;
            }
        }

        private static FileInfo[] ImageFiles(string dir, params string[] exts)
        {
            ArrayList list = new ArrayList();
            // Only files directly in dir count, compared by lower-cased extension, so "A.PNG"
            // matches ".png"; a missing folder gives an empty array.
            if (Directory.Exists(dir))
                foreach (FileInfo f in new DirectoryInfo(dir).GetFiles())
                    if (Array.IndexOf(exts, f.Extension.ToLower()) >= 0) list.Add(f);
            return (FileInfo[])list.ToArray(typeof(FileInfo));
        }

        internal void RefreshTextures()
        {
            // The chosen index, or 0 with nothing chosen, is restored after the rescan, limited to
            // the last file: index 4 of five files becomes 3 when one has gone.
            int keep = Math.Max(0, TextureImageBrushCB.SelectedIndex);
            FileInfo[] files = LanviroSetup.TextureImageBrushFileInfo = ImageFiles(LanviroSetup.TextureDir, ".jpg", ".jpeg", ".png", ".bmp", ".gif");
            TextureImageBrushCB.Items.Clear();
            TextureImageBrushSmallIL.Images.Clear();
            foreach (FileInfo f in files)
            {
                Bitmap b = LoadImage(f.FullName);
                // An unreadable file gets a 1 by 1 placeholder so image positions stay in step
                // with the items.
                TextureImageBrushSmallIL.Images.Add(b != null ? b : new Bitmap(1, 1));
                TextureImageBrushCB.Items.Add(f.Name);
            }
            // The items were cleared, so this selects anew and
            // TextureImageBrushCB_SelectedIndexChanged loads the texture; with no files ToolBrush
            // falls back to gradient or solid.
            if (files.Length > 0) TextureImageBrushCB.SelectedIndex = Math.Min(keep, files.Length - 1);
            else LanviroSetup.imageTexture = null;
        }

        private void RefreshImageTextureBt_Click(object sender, System.EventArgs e) { RefreshTextures(); }

        private void LoadTextureToListBt_Click(object sender, System.EventArgs e) { AskImageFile(AddTextureImage); }

        private static void AskImageFile(Action<string> add)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Image files|*.jpg;*.jpeg;*.png;*.bmp;*.gif";
            // add runs only when the user confirms a file.
            if (ofd.ShowDialog() == DialogResult.OK) add(ofd.FileName);
        }

        /// <summary>
        /// Copies the image into the textures folder and chooses it as the image texture.
        /// </summary>
        internal void AddTextureImage(string file)
        {
            // The image is loaded only to prove it readable and is disposed at once; the file
            // itself is copied, replacing one of the same name.
            Bitmap b = LoadImage(file);
            if (b == null) return;
            b.Dispose();
            Directory.CreateDirectory(LanviroSetup.TextureDir);
            try
            {
                File.Copy(file, LanviroSetup.TextureDir + "\\" + Path.GetFileName(file), true);
            }
            catch (IOException ex)
            {
                // A failed copy is reported, yet the list is still rescanned.
                MessageBox.Show(ex.Message, LanviroSetup.SoftwareTitle);
            }
            RefreshTextures();
            // Selects the copied file by name; if it is not in the folder, FindIndex gives -1 and
            // nothing is selected.
            TextureImageBrushCB.SelectedIndex = Array.FindIndex(LanviroSetup.TextureImageBrushFileInfo, f => f.Name == Path.GetFileName(file));
        }

        private void RemoveTextureImageFileBt_Click(object sender, System.EventArgs e)
        {
            int i = TextureImageBrushCB.SelectedIndex;
            if (i < 0)
                MessageBox.Show(LanviroSetup.Translate("Please choose an image texture first."), LanviroSetup.SoftwareTitle);
            else if (MessageBox.Show(LanviroSetup.Translate("Remove this texture image from the textures folder?") + " " + TextureImageBrushCB.Text, LanviroSetup.SoftwareTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                RemoveTextureImage(i);
        }

        internal void RemoveTextureImage(int i)
        {
            // i indexes TextureImageBrushFileInfo as of the last rescan, which is what the combo
            // box shows.
            File.Delete(LanviroSetup.TextureImageBrushFileInfo[i].FullName);
            RefreshTextures();
        }

        // Shape brush images (*.jpg in the brushes folder): the list beside the canvas and the brush panel.
        internal void RefreshBrushes()
        {
            // Only .jpg files count as brushes, the form AddBrushImage saves in.
            FileInfo[] files = LanviroSetup.ImageBrushFileInfo = ImageFiles(LanviroSetup.BrushDir, ".jpg");
            shapeBrushList.Items.Clear();
            ImageBrushSmallIL.Images.Clear();
            ImageBrushLargeIL.Images.Clear();
            for (int j = 0; j < files.Length; j++)
            {
                Bitmap b = LoadImage(files[j].FullName);
                if (b == null) b = new Bitmap(1, 1);
                // Both image lists get the bitmap at position j, and the list item points at j.
                ImageBrushSmallIL.Images.Add(b);
                ImageBrushLargeIL.Images.Add(b);
                shapeBrushList.Items.Add(new ListViewItem(files[j].Name, j));
            }
            if (brushPanel != null)
            {
                // The panel is rebuilt so it sees the new files, and is shown again only if it was
                // visible.
                bool shown = brushPanel.Visible;
                brushPanel.Dispose();
                brushPanel = null;
                if (shown) ShowBrushPanel();
            }
        }

        internal void ShowBrushPanel()
        {
            // With no brush images the panel is not made and brushPanel may stay null, which
            // callers check.
            if (LanviroSetup.ImageBrushFileInfo.Length == 0)
            {
                MessageBox.Show(LanviroSetup.Translate("There are no brush images (*.jpg) in") + " " + LanviroSetup.BrushDir, LanviroSetup.SoftwareTitle);
                return;
            }
            if (brushPanel == null)
            {
                brushPanel = new BrushPanel(this);
                // As an owned form it stays above the main window.
                brushPanel.Owner = this;
            }
            brushPanel.Show();
        }

        private void shapeBrushList_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (shapeBrushList.SelectedIndices.Count == 0) return;
            ShowBrushPanel();
            // brushPanel is still null when no brush images exist.
            if (brushPanel != null) RefreshShapeBrush(shapeBrushList.SelectedIndices[0]);
        }

        private void ColorOverrideCheckbox_CheckedChanged(object sender, System.EventArgs e) { ImageBrushOriginImage.Checked = !ColorOverrideCheckbox.Checked; }

        /// <summary>
        /// Only this handler refreshes the stamp; the other box just mirrors it.
        /// </summary>
        private void ImageBrushOriginImage_CheckedChanged(object sender, System.EventArgs e)
        {
            ColorOverrideCheckbox.Checked = !ImageBrushOriginImage.Checked;
            if (brushPanel != null) RefreshShapeBrush(-1);
        }

        /// <summary>
        /// Chooses brush i in the brush panel (-1 keeps its choice) and makes the shape brush's stamp there: the brush
        /// in the paint colour, or with "original image" the brush image in its own colours at that size; the Shapes
        /// tab shows the stamp.
        /// </summary>
        internal void RefreshShapeBrush(int i)
        {
            // The panel's list is found by its control name.
            ListView list = (ListView)brushPanel.Controls["shapeBrushList"];
            if (i >= 0) foreach (ListViewItem it in list.Items) it.Selected = it.Index == i;
            // RefreshPreviewImage runs first; with original image, the image it left in the
            // preview box is replaced by the selected brush image resized to its size, and then
            // disposed.
            brushPanel.RefreshPreviewImage();
            PictureBox box = brushPanel.shapeBrushPreviewBox;
            if (ImageBrushOriginImage.Checked && box.Image != null && list.SelectedIndices.Count > 0)
            {
                Image tinted = box.Image;
                // b is disposed once ResizeBitmap has made the new preview.
                using (Bitmap b = (Bitmap)ImageBrushLargeIL.Images[list.SelectedIndices[0]]) box.Image = ImageUtil.ResizeBitmap(b, tinted.Width, tinted.Height, false);
                tinted.Dispose();
            }
            // Both boxes then share one Image; the old one here is disposed only after the swap
            // and only if it is not that shared image.
            Image old = shapeBrushPreviewBox.Image;
            shapeBrushPreviewBox.Image = box.Image;
            if (old != null && old != box.Image) old.Dispose();
        }

        private void ImageBrushRefreshBt_Click(object sender, System.EventArgs e) { RefreshBrushes(); }

        private void addImageBrushBt_Click(object sender, System.EventArgs e) { AskImageFile(AddBrushImage); }

        /// <summary>
        /// Saves the image, flattened on white, as a jpg brush in the brushes folder.
        /// </summary>
        internal void AddBrushImage(string file)
        {
            // Nothing is written when the file cannot be read.
            Bitmap src = LoadImage(file);
            if (src == null) return;
            Directory.CreateDirectory(LanviroSetup.BrushDir);
            // Drawing onto a white 24-bit bitmap turns transparent areas white, as JPEG has no
            // alpha; "leaf.png" is saved as "leaf.jpg", replacing a brush of that name.
            using (Bitmap flat = new Bitmap(src.Width, src.Height, PixelFormat.Format24bppRgb))
            {
                using (Graphics g = Graphics.FromImage(flat))
                {
                    g.Clear(Color.White);
                    g.DrawImage(src, 0, 0, src.Width, src.Height);
                }
                using (FileStream fs = new FileStream(LanviroSetup.BrushDir + "\\" + Path.GetFileNameWithoutExtension(file) + ".jpg", FileMode.Create))
                    flat.Save(fs, ImageFormat.Jpeg);
            }
            src.Dispose();
            RefreshBrushes();
        }

        private void removeImageBrushBt_Click(object sender, System.EventArgs e)
        {
            if (shapeBrushList.SelectedIndices.Count == 0)
                MessageBox.Show(LanviroSetup.Translate("Please choose a brush image first."), LanviroSetup.SoftwareTitle);
            else if (MessageBox.Show(LanviroSetup.Translate("Remove this brush image from the brushes folder?") + " " + shapeBrushList.SelectedItems[0].Text, LanviroSetup.SoftwareTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                RemoveBrushImage(shapeBrushList.SelectedIndices[0]);
        }

        /// <summary>
        /// Deletes the brush file; the last brush stays, as the brush panel needs one.
        /// </summary>
        internal void RemoveBrushImage(int i)
        {
            // With one brush or none, nothing is deleted.
            if (LanviroSetup.ImageBrushFileInfo.Length <= 1)
            {
                MessageBox.Show(LanviroSetup.Translate("The last brush image cannot be removed."), LanviroSetup.SoftwareTitle);
                return;
            }
            File.Delete(LanviroSetup.ImageBrushFileInfo[i].FullName);
            RefreshBrushes();
        }
    }
}

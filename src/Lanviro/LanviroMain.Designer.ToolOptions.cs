using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Resources;

namespace Lanviro
{
	/// <summary>
	/// Project : Lanviro
	/// Classs : LanviroMain
	/// the simple photoshop-like application
	/// </summary>
	public partial class LanviroMain : System.Windows.Forms.Form, IMessageFilter
	{
        #region Designer Code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart4()
		{
			ResourceManager resources = new System.Resources.ResourceManager(typeof(LanviroMain));
			// 
			// comboBox1
			// 
			this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.modeBx_SelectedIndexChanged);
			// 
			// DrawShapeGradientDirectionCB
			// 
			this.DrawShapeGradientDirectionCB.Items.AddRange(new object[] {
																			  "Horizontal",
																			  "Vertical",
																			  "ForwardDiagnal",
																			  "BackwardDiagnal",
																			  "Radial"});
			this.DrawShapeGradientDirectionCB.Location = new System.Drawing.Point(112, 8);
			this.DrawShapeGradientDirectionCB.Name = "DrawShapeGradientDirectionCB";
			this.DrawShapeGradientDirectionCB.Size = new System.Drawing.Size(72, 22);
			this.DrawShapeGradientDirectionCB.TabIndex = 31;
			this.DrawShapeGradientDirectionCB.Text = "Horizontal";
			this.DrawShapeGradientDirectionCB.SelectedIndexChanged += new System.EventHandler(this.directionBx_SelectedIndexChanged);
			// 
			// DrawShapeGradientRegionTextBox
			// 
			this.DrawShapeGradientRegionTextBox.Location = new System.Drawing.Point(72, 8);
			this.DrawShapeGradientRegionTextBox.Name = "DrawShapeGradientRegionTextBox";
			this.DrawShapeGradientRegionTextBox.Size = new System.Drawing.Size(32, 20);
			this.DrawShapeGradientRegionTextBox.TabIndex = 30;
			this.DrawShapeGradientRegionTextBox.Text = "500";

			this.DrawShapeGradientRegionTextBox.TextChanged += new System.EventHandler(this.gradientRangeBx_TextChanged);
			// 
			// AirBrushControlPanel
			// 
			this.AirBrushControlPanel.Controls.Add(this.SparseControlGroup);
			this.AirBrushControlPanel.Controls.Add(this.AirBrushPressureLB);
			this.AirBrushControlPanel.Controls.Add(this.AirBrushPressureCB);
			this.AirBrushControlPanel.Controls.Add(this.AirBrushHeightGroup);
			this.AirBrushControlPanel.Controls.Add(this.AirBrushWidthGroup);
			this.AirBrushControlPanel.Location = new System.Drawing.Point(24, 192);
			this.AirBrushControlPanel.Name = "AirBrushControlPanel";
			this.AirBrushControlPanel.Size = new System.Drawing.Size(328, 32);
			this.AirBrushControlPanel.TabIndex = 39;
			this.AirBrushControlPanel.Visible = false;
			// 
			// SparseControlGroup
			// 
			this.SparseControlGroup.Controls.Add(this.AirBrushSparseCB);
			this.SparseControlGroup.Controls.Add(this.AirBrushSparseTextBox);
			this.SparseControlGroup.Location = new System.Drawing.Point(256, 0);
			this.SparseControlGroup.Name = "SparseControlGroup";
			this.SparseControlGroup.Size = new System.Drawing.Size(64, 32);
			this.SparseControlGroup.TabIndex = 37;
			this.SparseControlGroup.TabStop = false;
			// 
			// AirBrushSparseTextBox
			// 
			this.AirBrushSparseTextBox.ForeColor = System.Drawing.Color.White;
			this.AirBrushSparseTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.AirBrushSparseTextBox.Location = new System.Drawing.Point(8, 0);
			this.AirBrushSparseTextBox.Name = "AirBrushSparseTextBox";
			this.AirBrushSparseTextBox.Size = new System.Drawing.Size(56, 14);
			this.AirBrushSparseTextBox.TabIndex = 36;
			this.AirBrushSparseTextBox.Text = "sparse";
			this.AirBrushSparseTextBox.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// AirBrushPressureLB
			// 
			this.AirBrushPressureLB.ForeColor = System.Drawing.Color.White;
			this.AirBrushPressureLB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.AirBrushPressureLB.Location = new System.Drawing.Point(192, 0);
			this.AirBrushPressureLB.Name = "AirBrushPressureLB";
			this.AirBrushPressureLB.Size = new System.Drawing.Size(56, 14);
			this.AirBrushPressureLB.TabIndex = 34;
			this.AirBrushPressureLB.Text = "pressure";
			this.AirBrushPressureLB.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// AirBrushHeightGroup
			// 
			this.AirBrushHeightGroup.Controls.Add(this.AirBrushHeightTextBox);
			this.AirBrushHeightGroup.Controls.Add(this.AirBrushHeightLB);
			this.AirBrushHeightGroup.Controls.Add(this.AirBrushHeightBar);
			this.AirBrushHeightGroup.Location = new System.Drawing.Point(96, 0);
			this.AirBrushHeightGroup.Name = "AirBrushHeightGroup";
			this.AirBrushHeightGroup.Size = new System.Drawing.Size(88, 32);
			this.AirBrushHeightGroup.TabIndex = 32;
			this.AirBrushHeightGroup.TabStop = false;
			// 
			// AirBrushHeightTextBox
			// 
			this.AirBrushHeightTextBox.Location = new System.Drawing.Point(34, 0);
			this.AirBrushHeightTextBox.Name = "AirBrushHeightTextBox";
			this.AirBrushHeightTextBox.Size = new System.Drawing.Size(28, 20);
			this.AirBrushHeightTextBox.TabIndex = 29;
			this.AirBrushHeightTextBox.Text = "10";
			this.AirBrushHeightTextBox.TextChanged += new System.EventHandler(this.penHeightBx_TextChanged);
			// 
			// AirBrushHeightLB
			// 
			this.AirBrushHeightLB.ForeColor = System.Drawing.Color.White;
			this.AirBrushHeightLB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.AirBrushHeightLB.Location = new System.Drawing.Point(4, 2);
			this.AirBrushHeightLB.Name = "AirBrushHeightLB";
			this.AirBrushHeightLB.Size = new System.Drawing.Size(28, 14);
			this.AirBrushHeightLB.TabIndex = 28;
			this.AirBrushHeightLB.Text = "H:";
			// 
			// AirBrushHeightBar
			// 
			this.AirBrushHeightBar.LargeChange = 5;
			this.AirBrushHeightBar.Location = new System.Drawing.Point(8, 16);
			this.AirBrushHeightBar.Minimum = 1;
			this.AirBrushHeightBar.Name = "AirBrushHeightBar";
			this.AirBrushHeightBar.Size = new System.Drawing.Size(72, 16);
			this.AirBrushHeightBar.TabIndex = 27;
			this.AirBrushHeightBar.Value = 10;
			this.AirBrushHeightBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.AirBrushHeightBar_Scroll);
			// 
			// AirBrushWidthGroup
			// 
			this.AirBrushWidthGroup.Controls.Add(this.AirBrushWidthTextBox);
			this.AirBrushWidthGroup.Controls.Add(this.AirBrushWidthLB);
			this.AirBrushWidthGroup.Controls.Add(this.AirBrushWidthBar);
			this.AirBrushWidthGroup.Location = new System.Drawing.Point(8, 0);
			this.AirBrushWidthGroup.Name = "AirBrushWidthGroup";
			this.AirBrushWidthGroup.Size = new System.Drawing.Size(88, 32);
			this.AirBrushWidthGroup.TabIndex = 31;
			this.AirBrushWidthGroup.TabStop = false;
			// 
			// AirBrushWidthTextBox
			// 
			this.AirBrushWidthTextBox.Location = new System.Drawing.Point(34, 0);
			this.AirBrushWidthTextBox.Name = "AirBrushWidthTextBox";
			this.AirBrushWidthTextBox.Size = new System.Drawing.Size(28, 20);
			this.AirBrushWidthTextBox.TabIndex = 29;
			this.AirBrushWidthTextBox.Text = "10";
			this.AirBrushWidthTextBox.TextChanged += new System.EventHandler(this.penWidthBx_TextChanged);
			// 
			// AirBrushWidthLB
			// 
			this.AirBrushWidthLB.ForeColor = System.Drawing.Color.White;
			this.AirBrushWidthLB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.AirBrushWidthLB.Location = new System.Drawing.Point(4, 2);
			this.AirBrushWidthLB.Name = "AirBrushWidthLB";
			this.AirBrushWidthLB.Size = new System.Drawing.Size(24, 14);
			this.AirBrushWidthLB.TabIndex = 28;
			this.AirBrushWidthLB.Text = "W:";
			// 
			// AirBrushWidthBar
			// 
			this.AirBrushWidthBar.LargeChange = 5;
			this.AirBrushWidthBar.Location = new System.Drawing.Point(8, 16);
			this.AirBrushWidthBar.Minimum = 1;
			this.AirBrushWidthBar.Name = "AirBrushWidthBar";
			this.AirBrushWidthBar.Size = new System.Drawing.Size(72, 16);
			this.AirBrushWidthBar.TabIndex = 27;
			this.AirBrushWidthBar.Value = 10;
			this.AirBrushWidthBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.AirBrushWidthBar_Scroll);
			// 
			// EraserControlPanel
			// 
			this.EraserControlPanel.Controls.Add(this.EraserHeightGroup);
			this.EraserControlPanel.Controls.Add(this.EraserWidthGroup);
			this.EraserControlPanel.Controls.Add(this.groupBox2);
			this.EraserControlPanel.Controls.Add(this.EraserControlShapeCB);
			this.EraserControlPanel.Location = new System.Drawing.Point(24, 248);
			this.EraserControlPanel.Name = "EraserControlPanel";
			this.EraserControlPanel.Size = new System.Drawing.Size(408, 32);
			this.EraserControlPanel.TabIndex = 41;
			this.EraserControlPanel.Visible = false;
			// 
			// EraserHeightGroup
			// 
			this.EraserHeightGroup.Controls.Add(this.EraserHeightTextBox);
			this.EraserHeightGroup.Controls.Add(this.EraserHeightLB);
			this.EraserHeightGroup.Controls.Add(this.EraserHeightScrollBar);
			this.EraserHeightGroup.Location = new System.Drawing.Point(96, 0);
			this.EraserHeightGroup.Name = "EraserHeightGroup";
			this.EraserHeightGroup.Size = new System.Drawing.Size(88, 32);
			this.EraserHeightGroup.TabIndex = 34;
			this.EraserHeightGroup.TabStop = false;
			// 
			// EraserHeightTextBox
			// 
			this.EraserHeightTextBox.Location = new System.Drawing.Point(34, 0);
			this.EraserHeightTextBox.Name = "EraserHeightTextBox";
			this.EraserHeightTextBox.Size = new System.Drawing.Size(28, 20);
			this.EraserHeightTextBox.TabIndex = 29;
			this.EraserHeightTextBox.Text = "10";
			this.EraserHeightTextBox.TextChanged += new System.EventHandler(this.EraserHeightBx_TextChanged);
			// 
			// EraserHeightLB
			// 
			this.EraserHeightLB.ForeColor = System.Drawing.Color.White;
			this.EraserHeightLB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.EraserHeightLB.Location = new System.Drawing.Point(4, 2);
			this.EraserHeightLB.Name = "EraserHeightLB";
			this.EraserHeightLB.Size = new System.Drawing.Size(28, 14);
			this.EraserHeightLB.TabIndex = 28;
			this.EraserHeightLB.Text = "H:";
			// 
			// EraserHeightScrollBar
			// 
			this.EraserHeightScrollBar.LargeChange = 5;
			this.EraserHeightScrollBar.Location = new System.Drawing.Point(8, 16);
			this.EraserHeightScrollBar.Minimum = 1;
			this.EraserHeightScrollBar.Name = "EraserHeightScrollBar";
			this.EraserHeightScrollBar.Size = new System.Drawing.Size(72, 16);
			this.EraserHeightScrollBar.TabIndex = 27;
			this.EraserHeightScrollBar.Value = 10;
			this.EraserHeightScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.EraserHeightScrollBar_Scroll);
			// 
			// EraserWidthGroup
			// 
			this.EraserWidthGroup.Controls.Add(this.EraserWidthTextBox);
			this.EraserWidthGroup.Controls.Add(this.EraserWidthLB);
			this.EraserWidthGroup.Controls.Add(this.EraserWidthScrollBar);
			this.EraserWidthGroup.Location = new System.Drawing.Point(8, 0);
			this.EraserWidthGroup.Name = "EraserWidthGroup";
			this.EraserWidthGroup.Size = new System.Drawing.Size(88, 32);
			this.EraserWidthGroup.TabIndex = 33;
			this.EraserWidthGroup.TabStop = false;
			// 
			// EraserWidthTextBox
			// 
			this.EraserWidthTextBox.Location = new System.Drawing.Point(34, 0);
			this.EraserWidthTextBox.Name = "EraserWidthTextBox";
			this.EraserWidthTextBox.Size = new System.Drawing.Size(28, 20);
			this.EraserWidthTextBox.TabIndex = 29;
			this.EraserWidthTextBox.Text = "10";
			this.EraserWidthTextBox.TextChanged += new System.EventHandler(this.EraserWidthBx_TextChanged);
			// 
			// EraserWidthLB
			// 
			this.EraserWidthLB.ForeColor = System.Drawing.Color.White;
			this.EraserWidthLB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.EraserWidthLB.Location = new System.Drawing.Point(4, 2);
			this.EraserWidthLB.Name = "EraserWidthLB";
			this.EraserWidthLB.Size = new System.Drawing.Size(24, 14);
			this.EraserWidthLB.TabIndex = 28;
			this.EraserWidthLB.Text = "W:";
			// 
			// EraserWidthScrollBar
			// 
			this.EraserWidthScrollBar.LargeChange = 5;
			this.EraserWidthScrollBar.Location = new System.Drawing.Point(8, 16);
			this.EraserWidthScrollBar.Minimum = 1;
			this.EraserWidthScrollBar.Name = "EraserWidthScrollBar";
			this.EraserWidthScrollBar.Size = new System.Drawing.Size(72, 16);
			this.EraserWidthScrollBar.TabIndex = 27;
			this.EraserWidthScrollBar.Value = 10;
			this.EraserWidthScrollBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.EraserWidthScrollBar_Scroll);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.label1);
			this.groupBox2.Controls.Add(this.comboBox3);
			this.groupBox2.Controls.Add(this.EraserControlSoftGroup);
			this.groupBox2.Location = new System.Drawing.Point(272, 0);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(128, 32);
			this.groupBox2.TabIndex = 30;
			this.groupBox2.TabStop = false;
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(60, -1);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(56, 14);
			this.label1.TabIndex = 36;
			this.label1.Text = "pressure";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// EraserControlShapeCB
			// 
			this.EraserControlShapeCB.Items.AddRange(new object[] {
																	  "Oval",
																	  "Rectangle"});
			this.EraserControlShapeCB.Location = new System.Drawing.Point(192, 8);
			this.EraserControlShapeCB.Name = "EraserControlShapeCB";
			this.EraserControlShapeCB.Size = new System.Drawing.Size(64, 22);
			this.EraserControlShapeCB.TabIndex = 32;
			this.EraserControlShapeCB.Text = "Oval";
			this.EraserControlShapeCB.SelectedIndexChanged += new System.EventHandler(this.EraserShapeBx_SelectedIndexChanged);
			// 
			// TexturePanel
			// 
			this.TexturePanel.Controls.Add(this.LoadTextureToListBt);
			this.TexturePanel.Controls.Add(this.RefreshImageTextureBt);
			this.TexturePanel.Controls.Add(this.TextureUseImageCheck);
			this.TexturePanel.Controls.Add(this.TextureUseSystemCheck);
			this.TexturePanel.Controls.Add(this.BrushTextureCheck);
			this.TexturePanel.Controls.Add(this.TextureImageBrushCB);
			this.TexturePanel.Controls.Add(this.TextureCB);
			this.TexturePanel.Controls.Add(this.RemoveTextureImageFileBt);
			this.TexturePanel.Location = new System.Drawing.Point(384, 336);
			this.TexturePanel.Name = "TexturePanel";
			this.TexturePanel.Size = new System.Drawing.Size(104, 152);
			this.TexturePanel.TabIndex = 43;
			this.TexturePanel.Visible = false;
			// 
			// TextControlPanel
			// 
			this.TextControlPanel.Controls.Add(this.label2);
			this.TextControlPanel.Controls.Add(this.label3);
			this.TextControlPanel.Controls.Add(this.fontCBox);
			this.TextControlPanel.Controls.Add(this.UnderLine);
			this.TextControlPanel.Controls.Add(this.Italic);
			this.TextControlPanel.Controls.Add(this.Bold);
			this.TextControlPanel.Controls.Add(this.fontSizeCBox);
			this.TextControlPanel.Controls.Add(this.shadeCH);
			this.TextControlPanel.Location = new System.Drawing.Point(24, 288);
			this.TextControlPanel.Name = "TextControlPanel";
			this.TextControlPanel.Size = new System.Drawing.Size(408, 32);
			this.TextControlPanel.TabIndex = 45;
			this.TextControlPanel.Visible = false;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label2.Location = new System.Drawing.Point(184, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 24);
			this.label2.TabIndex = 19;
			this.label2.Text = "Size";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label3.Location = new System.Drawing.Point(8, 4);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(32, 23);
			this.label3.TabIndex = 18;
			this.label3.Text = "Font";
			// 
			// fontCBox
			// 
			this.fontCBox.BackColor = System.Drawing.SystemColors.Window;
			this.fontCBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fontCBox.ForeColor = System.Drawing.SystemColors.WindowText;
			this.fontCBox.Location = new System.Drawing.Point(40, 4);
			this.fontCBox.Name = "fontCBox";
			this.fontCBox.Size = new System.Drawing.Size(136, 23);
			this.fontCBox.TabIndex = 17;
			this.fontCBox.Text = "fonts";
			this.fontCBox.SelectedIndexChanged += new System.EventHandler(this.fontCBox_SelectedIndexChanged);
			// 
			// UnderLine
			// 
			this.UnderLine.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.UnderLine.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.UnderLine.Location = new System.Drawing.Point(312, 4);
			this.UnderLine.Name = "UnderLine";
			this.UnderLine.Size = new System.Drawing.Size(24, 23);
			this.UnderLine.TabIndex = 16;
			this.UnderLine.Text = "U";
			this.UnderLine.Click += new System.EventHandler(this.UnderLine_Click);
			// 
			// Italic
			// 
			this.Italic.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Italic.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.Italic.Location = new System.Drawing.Point(288, 4);
			this.Italic.Name = "Italic";
			this.Italic.Size = new System.Drawing.Size(24, 23);
			this.Italic.TabIndex = 15;
			this.Italic.Text = "I";
			this.Italic.Click += new System.EventHandler(this.Italic_Click);
			// 
			// Bold
			// 
			this.Bold.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Bold.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.Bold.Location = new System.Drawing.Point(264, 4);
			this.Bold.Name = "Bold";
			this.Bold.Size = new System.Drawing.Size(24, 23);
			this.Bold.TabIndex = 14;
			this.Bold.Text = "B";
			this.Bold.Click += new System.EventHandler(this.Bold_Click);
			// 
			// fontSizeCBox
			// 
			this.fontSizeCBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fontSizeCBox.Items.AddRange(new object[] {
															  "8",
															  "9",
															  "10",
															  "12",
															  "14",
															  "16",
															  "18",
															  "20",
															  "24",
															  "28",
															  "32",
															  "38",
															  "44",
															  "50",
															  "58",
															  "64",
															  "74",
															  "84",
															  "96"});
			this.fontSizeCBox.Location = new System.Drawing.Point(216, 4);
			this.fontSizeCBox.Name = "fontSizeCBox";
			this.fontSizeCBox.Size = new System.Drawing.Size(48, 22);
			this.fontSizeCBox.TabIndex = 13;
			this.fontSizeCBox.Text = "28";
			this.fontSizeCBox.SelectedIndexChanged += new System.EventHandler(this.fontSizeCBox_SelectedIndexChanged);
			// 
			// shadeCH
			// 
			this.shadeCH.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.shadeCH.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.shadeCH.Location = new System.Drawing.Point(344, 2);
			this.shadeCH.Name = "shadeCH";
			this.shadeCH.Size = new System.Drawing.Size(56, 24);
			this.shadeCH.TabIndex = 16;
			this.shadeCH.Text = "shade";
			// 
			// advTextControlPanel
			// 
			this.advTextControlPanel.Controls.Add(this.groupBox1);
			this.advTextControlPanel.Location = new System.Drawing.Point(192, 328);
			this.advTextControlPanel.Name = "advTextControlPanel";
			this.advTextControlPanel.Size = new System.Drawing.Size(120, 104);
			this.advTextControlPanel.TabIndex = 46;
			this.advTextControlPanel.Visible = false;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.gradientSize);
			this.groupBox1.Controls.Add(this.gradientDirectionCB);
			this.groupBox1.Controls.Add(this.gradientCH);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(104, 88);
			this.groupBox1.TabIndex = 15;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Gradient effect";
			// 
			// gradientSize
			// 
			this.gradientSize.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gradientSize.Location = new System.Drawing.Point(48, 40);
			this.gradientSize.Name = "gradientSize";
			this.gradientSize.Size = new System.Drawing.Size(48, 22);
			this.gradientSize.TabIndex = 15;
			this.gradientSize.Text = "20";
			// 
			// gradientDirectionCB
			// 
			this.gradientDirectionCB.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gradientDirectionCB.Items.AddRange(new object[] {
																	 "Horizontal",
																	 "Vertical",
																	 "BackwardDiagonal",
																	 "ForwardDiagonal"});
			this.gradientDirectionCB.Location = new System.Drawing.Point(2, 64);
			this.gradientDirectionCB.Name = "gradientDirectionCB";
			this.gradientDirectionCB.Size = new System.Drawing.Size(96, 22);
			this.gradientDirectionCB.TabIndex = 14;
			this.gradientDirectionCB.Text = "ForwardDiagonal";
			// 
			// gradientCH
			// 
			this.gradientCH.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.gradientCH.Location = new System.Drawing.Point(8, 16);
			this.gradientCH.Name = "gradientCH";
			this.gradientCH.Size = new System.Drawing.Size(72, 16);
			this.gradientCH.TabIndex = 13;
			this.gradientCH.Text = "Gradient";
			this.gradientCH.CheckedChanged += new System.EventHandler(this.gradientCH_CheckedChanged);
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 40);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(32, 16);
			this.label4.TabIndex = 16;
			this.label4.Text = "size";
            // 
            // comboItem1
            // 
            this.comboItem1.Text = "100%";
            // 
            // comboItem2
            // 
            this.comboItem2.Text = "90%";
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "80%";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "70%";
            // 
            // imageThumbPanel
            // 
            this.imageThumbPanel.CanvasColor = System.Drawing.Color.Gray;
            this.imageThumbPanel.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.OfficeXP;
            this.imageThumbPanel.Controls.Add(this.thumbImageItemPanel);
            this.imageThumbPanel.Controls.Add(this.barWindowLayout);
            this.imageThumbPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.imageThumbPanel.Location = new System.Drawing.Point(0, 631);
            this.imageThumbPanel.Name = "imageThumbPanel";
            this.imageThumbPanel.Size = new System.Drawing.Size(847, 72);
            this.imageThumbPanel.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.imageThumbPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.imageThumbPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.imageThumbPanel.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.imageThumbPanel.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.imageThumbPanel.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.imageThumbPanel.Style.GradientAngle = 90;
            this.imageThumbPanel.TabIndex = 0;
            // 
            // thumbImageItemPanel
            // 
            this.thumbImageItemPanel.AccessibleDescription = "bar3 (thumbImageItemPanel)";
            this.thumbImageItemPanel.AccessibleName = "bar3";
            this.thumbImageItemPanel.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.thumbImageItemPanel.CanAutoHide = false;
            this.thumbImageItemPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.thumbImageItemPanel.DockedBorderStyle = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.thumbImageItemPanel.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.thumbImageItemPanel.DockTabAlignment = DevComponents.DotNetBar.eTabStripAlignment.Top;
            this.thumbImageItemPanel.Images = this.thumbImageList;
            this.thumbImageItemPanel.Location = new System.Drawing.Point(28, 0);
            this.thumbImageItemPanel.Name = "thumbImageItemPanel";
            this.thumbImageItemPanel.Size = new System.Drawing.Size(819, 72);
            this.thumbImageItemPanel.Stretch = true;
            this.thumbImageItemPanel.Style = DevComponents.DotNetBar.eDotNetBarStyle.VS2005;
            this.thumbImageItemPanel.TabIndex = 1;
            this.thumbImageItemPanel.TabStop = false;
            this.thumbImageItemPanel.Text = "bar3";
            // 
            // thumbImageList
            // 
            this.thumbImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.thumbImageList.ImageSize = new System.Drawing.Size(60, 60);
            this.thumbImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // barWindowLayout
            // 
            this.barWindowLayout.Dock = System.Windows.Forms.DockStyle.Left;
            this.barWindowLayout.DockOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.barWindowLayout.DockSide = DevComponents.DotNetBar.eDockSide.Bottom;
            this.barWindowLayout.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
                                                                                           this.tileHorizWindowBt,
                                                                                           this.tileVertWindowBt,
                                                                                           this.casecadeWindowBt});
            this.barWindowLayout.Location = new System.Drawing.Point(0, 0);
            this.barWindowLayout.Name = "barWindowLayout";
            this.barWindowLayout.Size = new System.Drawing.Size(28, 72);
            this.barWindowLayout.Stretch = true;
            this.barWindowLayout.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.barWindowLayout.TabIndex = 2;
            this.barWindowLayout.TabStop = false;
            this.barWindowLayout.Text = "bar1";
            // 
            // tileHorizWindowBt
            // 
            this.tileHorizWindowBt.Image = ((System.Drawing.Image)(resources.GetObject("tileHorizWindowBt.Image")));
            this.tileHorizWindowBt.ImagePaddingHorizontal = 8;
            this.tileHorizWindowBt.Name = "tileHorizWindowBt";
            this.tileHorizWindowBt.Text = "tileHorizWindow";
            this.tileHorizWindowBt.Tooltip = "Split the image windows";
            this.tileHorizWindowBt.Click += new System.EventHandler(this.tileHorizWindowBt_Click);
            // 
            // tileVertWindowBt
            // 
            this.tileVertWindowBt.Image = ((System.Drawing.Image)(resources.GetObject("tileVertWindowBt.Image")));
            this.tileVertWindowBt.ImagePaddingHorizontal = 8;
            this.tileVertWindowBt.Name = "tileVertWindowBt";
            this.tileVertWindowBt.Text = "tileVeritalWindow";
            this.tileVertWindowBt.Click += new System.EventHandler(this.tileVertWindowBt_Click);
            // 
            // casecadeWindowBt
            // 
            this.casecadeWindowBt.Image = ((System.Drawing.Image)(resources.GetObject("casecadeWindowBt.Image")));
            this.casecadeWindowBt.ImagePaddingHorizontal = 8;
            this.casecadeWindowBt.Name = "casecadeWindowBt";
            this.casecadeWindowBt.Text = "cascadeWindow";                                 
            this.casecadeWindowBt.Tooltip = "Tile the image windows";
            this.casecadeWindowBt.Click += new System.EventHandler(this.casecadeWindowBt_Click);
            // 
            // ImagesTab
            // 
            this.ImagesTab.Name = "ImagesTab";
            this.ImagesTab.Text = "Images";
            // 
            // buttonItem1
            // 
            this.buttonItem1.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem1.Image")));
            this.buttonItem1.ImagePaddingHorizontal = 8;
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Text = "buttonItem1";
            this.buttonItem1.Tooltip = "Apply current filter";
            // 
            // buttonItem2
            // 
            this.buttonItem2.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem2.Image")));
            this.buttonItem2.ImagePaddingHorizontal = 8;
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Tooltip = "Add filter to current group";
            // 
            // buttonItem3
            // 
            this.buttonItem3.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem3.Image")));
            this.buttonItem3.ImagePaddingHorizontal = 8;
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Text = "buttonItem3";
            this.buttonItem3.Tooltip = "Remove filter from current group";
            // 
            // buttonItem4
            // 
            this.buttonItem4.Image = ((System.Drawing.Image)(resources.GetObject("buttonItem4.Image")));
            this.buttonItem4.ImagePaddingHorizontal = 8;
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Text = "buttonItem4";
            this.buttonItem4.Tooltip = "Filter setup";
            // 
            // FiltersTab
            // 
            this.FiltersTab.Name = "FiltersTab";
            this.FiltersTab.Text = "Photoshop 8bf Filters";
            // 
            // tabControlPanel7
            // 
            this.tabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel7.DockPadding.All = 1;
            this.tabControlPanel7.Location = new System.Drawing.Point(0, 0);
            this.tabControlPanel7.Name = "tabControlPanel7";
            this.tabControlPanel7.Size = new System.Drawing.Size(87, 525);
            // 
            // 
            // 
            this.tabControlPanel7.Style.BackColor1.Color = System.Drawing.Color.White;
            this.tabControlPanel7.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(247)))));
            this.tabControlPanel7.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.tabControlPanel7.Style.BorderColor.Color = System.Drawing.SystemColors.ControlDarkDark;
            this.tabControlPanel7.Style.BorderSide = ((DevComponents.DotNetBar.eBorderSide)(((DevComponents.DotNetBar.eBorderSide.Left | DevComponents.DotNetBar.eBorderSide.Right) 
                | DevComponents.DotNetBar.eBorderSide.Bottom)));
            this.tabControlPanel7.Style.GradientAngle = 180;
            this.tabControlPanel7.TabIndex = 2;
            // 
            // BrushTab
            // 
            this.BrushTab.Name = "BrushTab";
            this.BrushTab.Text = "Brushes";
            // 
            // expandableSplitter2
            // 
            this.expandableSplitter2.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
            this.expandableSplitter2.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.expandableSplitter2.ExpandableControl = VerticalToolBarPanel;
            this.expandableSplitter2.ExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
            this.expandableSplitter2.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.ExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter2.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripDarkColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter2.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.GripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(250)));
            this.expandableSplitter2.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter2.HotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(142)), ((System.Byte)(75)));
            this.expandableSplitter2.HotBackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(207)), ((System.Byte)(139)));
            this.expandableSplitter2.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter2.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter2.HotExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
            this.expandableSplitter2.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter2.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter2.HotGripDarkColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
            this.expandableSplitter2.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter2.HotGripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(250)));
            this.expandableSplitter2.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter2.Location = new System.Drawing.Point(847, 32);
            this.expandableSplitter2.Name = "expandableSplitter2";
            this.expandableSplitter2.Size = new System.Drawing.Size(5, 671);
            this.expandableSplitter2.TabIndex = 53;
	        this.expandableSplitter2.TabStop = false;
            // 
            // expandableSplitter1
            // 
            this.expandableSplitter1.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
            this.expandableSplitter1.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.expandableSplitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandableSplitter1.ExpandableControl = imageThumbPanel;
            this.expandableSplitter1.ExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
            this.expandableSplitter1.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.ExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripDarkColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.GripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(250)));
            this.expandableSplitter1.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.HotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(142)), ((System.Byte)(75)));
            this.expandableSplitter1.HotBackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(207)), ((System.Byte)(139)));
            this.expandableSplitter1.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
            this.expandableSplitter1.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
            this.expandableSplitter1.HotExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
            this.expandableSplitter1.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotExpandLineColor = System.Drawing.SystemColors.ControlText;
            this.expandableSplitter1.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.expandableSplitter1.HotGripDarkColor = System.Drawing.Color.FromArgb(((System.Byte)(124)), ((System.Byte)(124)), ((System.Byte)(148)));
            this.expandableSplitter1.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.expandableSplitter1.HotGripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(243)), ((System.Byte)(244)), ((System.Byte)(250)));
            this.expandableSplitter1.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
            this.expandableSplitter1.Location = new System.Drawing.Point(0, 623);
            this.expandableSplitter1.Name = "expandableSplitter1";
            this.expandableSplitter1.Size = new System.Drawing.Size(847, 8);
            this.expandableSplitter1.TabIndex = 55;
            this.expandableSplitter1.TabStop = false;
            // 
            // LanviroMain
            // 
			this.AllowDrop = true;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = new System.Drawing.Size(952, 725);
			this.Controls.Add(this.expandableSplitter1);
			this.Controls.Add(this.imageThumbPanel);
			this.Controls.Add(this.expandableSplitter2);
			this.Controls.Add(this.advTextControlPanel);
			this.Controls.Add(this.TextControlPanel);
			this.Controls.Add(this.TexturePanel);
			this.Controls.Add(this.EraserControlPanel);
			this.Controls.Add(this.AirBrushControlPanel);
			this.Controls.Add(this.DrawShapeControlPanel);
			this.Controls.Add(this.ImageBrushControlPanel);
			this.Controls.Add(this.ImageBrushPanel);
			this.Controls.Add(this.FuzzyContrlPanel);
			this.Controls.Add(this.SelectionContrlPanel);
			this.Controls.Add(this.noGlobalBt);
			this.Controls.Add(this.VerticalToolBarPanel);
			this.Controls.Add(this.statusBar1);
			this.Controls.Add(this.mainToolbarPanel);
			this.Controls.Add(this.SelectionRegionPanel);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = System.Windows.Forms.ImeMode.On;
			this.IsMdiContainer = true;
			this.Menu = this.mainMenu1;
			this.Name = "LanviroMain";
			this.Text = "Lanviro ";
			this.TransparencyKey = System.Drawing.Color.Transparent;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LanviroMain_Closing);
			this.Load += new System.EventHandler(this.LanviroMain_Load);
			((System.ComponentModel.ISupportInitialize)(this.zoomRatioBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cursorPositionBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ActualSizeBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.selectionSizeBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.locBar)).EndInit();
			this.colorGroup.ResumeLayout(false);
			this.PaletteTBPanel.ResumeLayout(false);
			this.VerticalToolBarPanel.ResumeLayout(false);
			this.expandablePanel1.ResumeLayout(false);
			this.bgPanelPaint.ResumeLayout(false);
			this.expandablePanel4.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.SelectionRegionPanel.ResumeLayout(false);
			this.mainToolbarPanel.ResumeLayout(false);
			this.panelEx1.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.SelectionContrlPanel.ResumeLayout(false);
			this.SelectionControlBtGroup.ResumeLayout(false);
			this.FuzzySelectionControlGroup.ResumeLayout(false);
			this.FuzzyContrlPanel.ResumeLayout(false);
			this.ImageBrushPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tabControlBrushes)).EndInit();
			this.tabControlBrushes.ResumeLayout(false);
			this.tabControlPanel1.ResumeLayout(false);
			this.brushImageUnderPane.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ImageBrushControlPanel.ResumeLayout(false);
			this.DrawShapeControlPanel.ResumeLayout(false);
			this.LineStyleGroup.ResumeLayout(false);
			this.PenSizeGroup.ResumeLayout(false);
			this.GradientGroup.ResumeLayout(false);
			this.AirBrushControlPanel.ResumeLayout(false);
			this.SparseControlGroup.ResumeLayout(false);
			this.AirBrushHeightGroup.ResumeLayout(false);
			this.AirBrushWidthGroup.ResumeLayout(false);
			this.EraserControlPanel.ResumeLayout(false);
			this.EraserHeightGroup.ResumeLayout(false);
			this.EraserWidthGroup.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.TexturePanel.ResumeLayout(false);
			this.TextControlPanel.ResumeLayout(false);
			this.advTextControlPanel.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.imageThumbPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.thumbImageItemPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barWindowLayout)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
    }
}

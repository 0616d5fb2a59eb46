using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.Editors;
using Lanviro.Controls;
using Lanviro.Coloring.Controls;
using Lanviro.Selection;
namespace Lanviro
{
    public partial class LanviroMain
    {
        private void InitializeComponentPart3()
        {
            System.Drawing.Color optionBack = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(72)))), ((int)(((byte)(80)))));
            // 
            // mainToolbarPanel
            // 
            this.mainToolbarPanel.Controls.Add(this.DynamicPanel);
            this.mainToolbarPanel.Controls.Add(this.photoToolBar1);
            this.mainToolbarPanel.Controls.Add(this.systemTransColorLb);
            this.mainToolbarPanel.Controls.Add(this.TransparentColorLb);
            this.mainToolbarPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mainToolbarPanel.Location = new System.Drawing.Point(0, 0);
            this.mainToolbarPanel.Name = "mainToolbarPanel";
            this.mainToolbarPanel.Size = new System.Drawing.Size(848, 66);
            this.mainToolbarPanel.TabIndex = 1;
            this.photoToolBar1.Dock = System.Windows.Forms.DockStyle.None;
            this.photoToolBar1.Size = new System.Drawing.Size(440, 28);
            this.photoToolBar1.Wrappable = false;
            this.systemTransColorLb.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.systemTransColorLb.Location = new System.Drawing.Point(446, 6);
            this.ColorTip.SetToolTip(this.systemTransColorLb, "global transparent color");
            this.TransparentColorLb.Location = new System.Drawing.Point(466, 4);
            this.TransparentColorLb.Size = new System.Drawing.Size(28, 20);
            // 
            // DynamicPanel
            // 
            this.DynamicPanel.BackColor = optionBack;
            this.DynamicPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.DynamicPanel.Location = new System.Drawing.Point(0, 30);
            this.DynamicPanel.Name = "DynamicPanel";
            this.DynamicPanel.Size = new System.Drawing.Size(848, 36);
            this.DynamicPanel.TabIndex = 4;
            // 
            // noGlobalBt
            // 
            this.noGlobalBt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.noGlobalBt.Location = new System.Drawing.Point(498, 4);
            this.noGlobalBt.Name = "noGlobalBt";
            this.noGlobalBt.Size = new System.Drawing.Size(44, 20);
            this.noGlobalBt.TabIndex = 2;
            this.noGlobalBt.Text = "none";
            this.ColorTip.SetToolTip(this.noGlobalBt, "no global transparent color");
            // 
            // SelectionContrlPanel
            // 
            this.SelectionContrlPanel.BackColor = optionBack;
            this.SelectionContrlPanel.Controls.Add(this.SelectionControlBtGroup);
            this.SelectionContrlPanel.Location = new System.Drawing.Point(2, 500);
            this.SelectionContrlPanel.Name = "SelectionContrlPanel";
            this.SelectionContrlPanel.Size = new System.Drawing.Size(240, 36);
            this.SelectionContrlPanel.TabIndex = 5;
            // 
            // SelectionControlBtGroup
            // 
            this.SelectionControlBtGroup.Controls.Add(this.SelectionInvertBt);
            this.SelectionControlBtGroup.Controls.Add(this.SelectionClearBt);
            this.SelectionControlBtGroup.Controls.Add(this.SelectionCombineModeLB);
            this.SelectionControlBtGroup.Controls.Add(this.SelectionModeCB);
            this.SelectionControlBtGroup.Location = new System.Drawing.Point(0, 0);
            this.SelectionControlBtGroup.Name = "SelectionControlBtGroup";
            this.SelectionControlBtGroup.Size = new System.Drawing.Size(240, 36);
            this.SelectionControlBtGroup.TabIndex = 0;
            this.SelectionControlBtGroup.TabStop = false;
            // 
            // SelectionInvertBt
            // 
            this.SelectionInvertBt.BackColor = System.Drawing.SystemColors.Control;
            this.SelectionInvertBt.Location = new System.Drawing.Point(6, 11);
            this.SelectionInvertBt.Name = "SelectionInvertBt";
            this.SelectionInvertBt.Size = new System.Drawing.Size(48, 21);
            this.SelectionInvertBt.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.SelectionInvertBt.TabIndex = 1;
            this.SelectionInvertBt.Text = "Invert";
            this.ColorTip.SetToolTip(this.SelectionInvertBt, "invert the current selection");
            this.SelectionInvertBt.Click += new System.EventHandler(this.SelectionInvertBt_Click);
            // 
            // SelectionClearBt
            // 
            this.SelectionClearBt.BackColor = System.Drawing.SystemColors.Control;
            this.SelectionClearBt.Location = new System.Drawing.Point(56, 11);
            this.SelectionClearBt.Name = "SelectionClearBt";
            this.SelectionClearBt.Size = new System.Drawing.Size(48, 21);
            this.SelectionClearBt.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.SelectionClearBt.TabIndex = 2;
            this.SelectionClearBt.Text = "Clear";
            this.ColorTip.SetToolTip(this.SelectionClearBt, "clear the current selection");
            this.SelectionClearBt.Click += new System.EventHandler(this.SelectionClearBt_Click);
            // 
            // SelectionCombineModeLB
            // 
            this.SelectionCombineModeLB.ForeColor = System.Drawing.Color.White;
            this.SelectionCombineModeLB.Location = new System.Drawing.Point(108, 15);
            this.SelectionCombineModeLB.Name = "SelectionCombineModeLB";
            this.SelectionCombineModeLB.Size = new System.Drawing.Size(42, 14);
            this.SelectionCombineModeLB.TabIndex = 3;
            this.SelectionCombineModeLB.Text = "mode:";
            // 
            // FuzzyContrlPanel
            // 
            this.FuzzyContrlPanel.BackColor = optionBack;
            this.FuzzyContrlPanel.Controls.Add(this.FuzzySelectionControlGroup);
            this.FuzzyContrlPanel.Location = new System.Drawing.Point(244, 30);
            this.FuzzyContrlPanel.Name = "FuzzyContrlPanel";
            this.FuzzyContrlPanel.Size = new System.Drawing.Size(140, 36);
            this.FuzzyContrlPanel.TabIndex = 6;
            this.FuzzyContrlPanel.Visible = true;
            // 
            // FuzzySelectionControlGroup
            // 
            this.FuzzySelectionControlGroup.Controls.Add(this.FuzzySensitiveCB);
            this.FuzzySelectionControlGroup.Controls.Add(this.FuzzySensitiveLB);
            this.FuzzySelectionControlGroup.Location = new System.Drawing.Point(0, 0);
            this.FuzzySelectionControlGroup.Name = "FuzzySelectionControlGroup";
            this.FuzzySelectionControlGroup.Size = new System.Drawing.Size(140, 36);
            this.FuzzySelectionControlGroup.TabIndex = 0;
            this.FuzzySelectionControlGroup.TabStop = false;
            // 
            // FuzzySensitiveLB
            // 
            this.FuzzySensitiveLB.ForeColor = System.Drawing.Color.White;
            this.FuzzySensitiveLB.Location = new System.Drawing.Point(68, 15);
            this.FuzzySensitiveLB.Name = "FuzzySensitiveLB";
            this.FuzzySensitiveLB.Size = new System.Drawing.Size(68, 14);
            this.FuzzySensitiveLB.TabIndex = 1;
            this.FuzzySensitiveLB.Text = "sensitivity";
            // 
            // DrawShapeControlPanel
            // 
            this.DrawShapeControlPanel.BackColor = optionBack;
            this.DrawShapeControlPanel.Controls.Add(this.LineStyleGroup);
            this.DrawShapeControlPanel.Controls.Add(this.PenSizeGroup);
            this.DrawShapeControlPanel.Controls.Add(this.GradientGroup);
            this.DrawShapeControlPanel.Location = new System.Drawing.Point(2, 30);
            this.DrawShapeControlPanel.Name = "DrawShapeControlPanel";
            this.DrawShapeControlPanel.Size = new System.Drawing.Size(580, 36);
            this.DrawShapeControlPanel.TabIndex = 7;
            this.DrawShapeControlPanel.Visible = true;
            // 
            // LineStyleGroup
            // 
            this.LineStyleGroup.Controls.Add(this.LineStyleCB);
            this.LineStyleGroup.Controls.Add(this.LineCapCB);
            this.LineStyleGroup.Location = new System.Drawing.Point(0, 0);
            this.LineStyleGroup.Name = "LineStyleGroup";
            this.LineStyleGroup.Size = new System.Drawing.Size(180, 36);
            this.LineStyleGroup.TabIndex = 0;
            this.LineStyleGroup.TabStop = false;
            // 
            // LineStyleCB
            // 
            this.LineStyleCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineStyleCB.Items.AddRange(new object[] {
                                                             this.comboItem5,
                                                             this.comboItem6,
                                                             this.comboItem7,
                                                             this.comboItem8});
            this.LineStyleCB.Location = new System.Drawing.Point(6, 11);
            this.LineStyleCB.Name = "LineStyleCB";
            this.LineStyleCB.Size = new System.Drawing.Size(80, 21);
            this.LineStyleCB.TabIndex = 0;
            this.ColorTip.SetToolTip(this.LineStyleCB, "line style");
            this.comboItem5.Text = "Solid";
            this.comboItem6.Text = "Dash";
            this.comboItem7.Text = "Dot";
            this.comboItem8.Text = "DashDot";
            this.LineStyleCB.SelectedIndex = 0;
            // 
            // LineCapCB
            // 
            this.LineCapCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LineCapCB.Items.AddRange(new object[] {
                                                           this.noCap,
                                                           this.oneWayArrow,
                                                           this.twoWayArrow});
            this.LineCapCB.Location = new System.Drawing.Point(90, 11);
            this.LineCapCB.Name = "LineCapCB";
            this.LineCapCB.Size = new System.Drawing.Size(84, 21);
            this.LineCapCB.TabIndex = 1;
            this.ColorTip.SetToolTip(this.LineCapCB, "line cap");
            this.noCap.Text = "no cap";
            this.oneWayArrow.Text = "one way arrow";
            this.twoWayArrow.Text = "two way arrow";
            this.LineCapCB.SelectedIndex = 0;
            // 
            // PenSizeGroup
            // 
            this.PenSizeGroup.Controls.Add(this.PenSizeLB);
            this.PenSizeGroup.Controls.Add(this.PenSizeTextBox);
            this.PenSizeGroup.Controls.Add(this.PenSizeBar);
            this.PenSizeGroup.Location = new System.Drawing.Point(184, 0);
            this.PenSizeGroup.Name = "PenSizeGroup";
            this.PenSizeGroup.Size = new System.Drawing.Size(124, 36);
            this.PenSizeGroup.TabIndex = 1;
            this.PenSizeGroup.TabStop = false;
            // 
            // PenSizeLB
            // 
            this.PenSizeLB.ForeColor = System.Drawing.Color.White;
            this.PenSizeLB.Location = new System.Drawing.Point(4, 15);
            this.PenSizeLB.Name = "PenSizeLB";
            this.PenSizeLB.Size = new System.Drawing.Size(28, 14);
            this.PenSizeLB.TabIndex = 0;
            this.PenSizeLB.Text = "pen:";
            // 
            // PenSizeTextBox
            // 
            this.PenSizeTextBox.Location = new System.Drawing.Point(32, 11);
            this.PenSizeTextBox.Name = "PenSizeTextBox";
            this.PenSizeTextBox.Size = new System.Drawing.Size(28, 20);
            this.PenSizeTextBox.TabIndex = 1;
            this.PenSizeTextBox.Text = "2";
            // 
            // PenSizeBar
            // 
            this.PenSizeBar.LargeChange = 1;
            this.PenSizeBar.Location = new System.Drawing.Point(64, 14);
            this.PenSizeBar.Maximum = 50;
            this.PenSizeBar.Minimum = 1;
            this.PenSizeBar.Name = "PenSizeBar";
            this.PenSizeBar.Size = new System.Drawing.Size(56, 16);
            this.PenSizeBar.TabIndex = 2;
            this.PenSizeBar.Value = 2;
            // 
            // GradientGroup
            // 
            this.GradientGroup.Controls.Add(this.DrawShapeGradientCheck);
            this.GradientGroup.Controls.Add(this.DrawShapeGradientRegionTextBox);
            this.GradientGroup.Controls.Add(this.DrawShapeGradientDirectionCB);
            this.GradientGroup.Controls.Add(this.comboBox1);
            this.GradientGroup.Location = new System.Drawing.Point(312, 0);
            this.GradientGroup.Name = "GradientGroup";
            this.GradientGroup.Size = new System.Drawing.Size(264, 36);
            this.GradientGroup.TabIndex = 2;
            this.GradientGroup.TabStop = false;
            // 
            // comboBox1
            // 
            this.comboBox1.Items.AddRange(new object[] {
                                                           "Single",
                                                           "Double"});
            this.comboBox1.Location = new System.Drawing.Point(188, 8);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(68, 22);
            this.comboBox1.TabIndex = 32;
            this.comboBox1.Text = "Single";
            this.ColorTip.SetToolTip(this.comboBox1, "gradient mode");
            // 
            // ImageBrushControlPanel
            // 
            this.ImageBrushControlPanel.BackColor = optionBack;
            this.ImageBrushControlPanel.Controls.Add(this.SizeLB);
            this.ImageBrushControlPanel.Controls.Add(this.sizeBar);
            this.ImageBrushControlPanel.Controls.Add(this.SpeedLB);
            this.ImageBrushControlPanel.Controls.Add(this.speedBar);
            this.ImageBrushControlPanel.Controls.Add(this.BlurLB);
            this.ImageBrushControlPanel.Controls.Add(this.blurBar);
            this.ImageBrushControlPanel.Controls.Add(this.OpacityLB);
            this.ImageBrushControlPanel.Controls.Add(this.opacityBar);
            this.ImageBrushControlPanel.Controls.Add(this.label5);
            this.ImageBrushControlPanel.Controls.Add(this.brushAngleCB);
            this.ImageBrushControlPanel.Controls.Add(this.modeLB);
            this.ImageBrushControlPanel.Controls.Add(this.brushModeCB);
            this.ImageBrushControlPanel.Controls.Add(this.panel5);
            this.ImageBrushControlPanel.Location = new System.Drawing.Point(2, 400);
            this.ImageBrushControlPanel.Name = "ImageBrushControlPanel";
            this.ImageBrushControlPanel.Size = new System.Drawing.Size(624, 36);
            this.ImageBrushControlPanel.TabIndex = 8;
            this.ImageBrushControlPanel.Visible = true;
            this.SizeLB.ForeColor = System.Drawing.Color.White;
            this.SizeLB.Location = new System.Drawing.Point(4, 1);
            this.SizeLB.Name = "SizeLB";
            this.SizeLB.Size = new System.Drawing.Size(64, 14);
            this.SizeLB.Text = "size";
            this.sizeBar.LargeChange = 1;
            this.sizeBar.Location = new System.Drawing.Point(4, 17);
            this.sizeBar.Maximum = 200;
            this.sizeBar.Minimum = 3;
            this.sizeBar.Name = "sizeBar";
            this.sizeBar.Size = new System.Drawing.Size(64, 16);
            this.sizeBar.TabIndex = 0;
            this.sizeBar.Value = 20;
            this.SpeedLB.ForeColor = System.Drawing.Color.White;
            this.SpeedLB.Location = new System.Drawing.Point(72, 1);
            this.SpeedLB.Name = "SpeedLB";
            this.SpeedLB.Size = new System.Drawing.Size(64, 14);
            this.SpeedLB.Text = "speed";
            this.speedBar.LargeChange = 1;
            this.speedBar.Location = new System.Drawing.Point(72, 17);
            this.speedBar.Maximum = 20;
            this.speedBar.Minimum = 1;
            this.speedBar.Name = "speedBar";
            this.speedBar.Size = new System.Drawing.Size(64, 16);
            this.speedBar.TabIndex = 1;
            this.speedBar.Value = 20;
            this.BlurLB.ForeColor = System.Drawing.Color.White;
            this.BlurLB.Location = new System.Drawing.Point(140, 1);
            this.BlurLB.Name = "BlurLB";
            this.BlurLB.Size = new System.Drawing.Size(64, 14);
            this.BlurLB.Text = "blur";
            this.blurBar.LargeChange = 1;
            this.blurBar.Location = new System.Drawing.Point(140, 17);
            this.blurBar.Maximum = 20;
            this.blurBar.Name = "blurBar";
            this.blurBar.Size = new System.Drawing.Size(64, 16);
            this.blurBar.TabIndex = 2;
            this.OpacityLB.ForeColor = System.Drawing.Color.White;
            this.OpacityLB.Location = new System.Drawing.Point(208, 1);
            this.OpacityLB.Name = "OpacityLB";
            this.OpacityLB.Size = new System.Drawing.Size(64, 14);
            this.OpacityLB.Text = "opacity";
            this.opacityBar.LargeChange = 1;
            this.opacityBar.Location = new System.Drawing.Point(208, 17);
            this.opacityBar.Maximum = 255;
            this.opacityBar.Name = "opacityBar";
            this.opacityBar.Size = new System.Drawing.Size(64, 16);
            this.opacityBar.TabIndex = 3;
            this.opacityBar.Value = 255;
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(276, 1);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 13);
            this.label5.Text = "angle";
            this.brushAngleCB.Items.AddRange(new object[] {
                                                              "0",
                                                              "45",
                                                              "90",
                                                              "135",
                                                              "180",
                                                              "225",
                                                              "270",
                                                              "315"});
            this.brushAngleCB.Location = new System.Drawing.Point(276, 14);
            this.brushAngleCB.Name = "brushAngleCB";
            this.brushAngleCB.Size = new System.Drawing.Size(56, 21);
            this.brushAngleCB.TabIndex = 4;
            this.brushAngleCB.Text = "0";
            this.modeLB.ForeColor = System.Drawing.Color.White;
            this.modeLB.Location = new System.Drawing.Point(336, 1);
            this.modeLB.Name = "modeLB";
            this.modeLB.Size = new System.Drawing.Size(80, 13);
            this.modeLB.Text = "mode";
            this.brushModeCB.Items.AddRange(new object[] {
                                                             "Normal"});
            this.brushModeCB.Location = new System.Drawing.Point(336, 14);
            this.brushModeCB.Name = "brushModeCB";
            this.brushModeCB.Size = new System.Drawing.Size(80, 21);
            this.brushModeCB.TabIndex = 5;
            this.brushModeCB.Text = "Normal";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.randomSizeCheck);
            this.panel5.Controls.Add(this.randomFlipCheck);
            this.panel5.Controls.Add(this.randomRotateCheck);
            this.panel5.Controls.Add(this.mixColorCheck);
            this.panel5.Location = new System.Drawing.Point(420, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 32);
            this.panel5.TabIndex = 6;
            this.randomSizeCheck.ForeColor = System.Drawing.Color.White;
            this.randomSizeCheck.Location = new System.Drawing.Point(0, 0);
            this.randomSizeCheck.Name = "randomSizeCheck";
            this.randomSizeCheck.Size = new System.Drawing.Size(96, 16);
            this.randomSizeCheck.TabIndex = 0;
            this.randomSizeCheck.Text = "random size";
            this.randomFlipCheck.ForeColor = System.Drawing.Color.White;
            this.randomFlipCheck.Location = new System.Drawing.Point(0, 16);
            this.randomFlipCheck.Name = "randomFlipCheck";
            this.randomFlipCheck.Size = new System.Drawing.Size(96, 16);
            this.randomFlipCheck.TabIndex = 1;
            this.randomFlipCheck.Text = "random flip";
            this.randomRotateCheck.ForeColor = System.Drawing.Color.White;
            this.randomRotateCheck.Location = new System.Drawing.Point(100, 0);
            this.randomRotateCheck.Name = "randomRotateCheck";
            this.randomRotateCheck.Size = new System.Drawing.Size(100, 16);
            this.randomRotateCheck.TabIndex = 2;
            this.randomRotateCheck.Text = "random rotate";
            this.mixColorCheck.ForeColor = System.Drawing.Color.White;
            this.mixColorCheck.Location = new System.Drawing.Point(100, 16);
            this.mixColorCheck.Name = "mixColorCheck";
            this.mixColorCheck.Size = new System.Drawing.Size(100, 16);
            this.mixColorCheck.TabIndex = 3;
            this.mixColorCheck.Text = "mix color";
            // 
            // SelectionRegionPanel
            // 
            this.SelectionRegionPanel.Controls.Add(this.panelEx1);
            this.SelectionRegionPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.SelectionRegionPanel.Location = new System.Drawing.Point(848, 0);
            this.SelectionRegionPanel.Name = "SelectionRegionPanel";
            this.SelectionRegionPanel.Size = new System.Drawing.Size(104, 703);
            this.SelectionRegionPanel.TabIndex = 0;
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.regionListControlCache);
            this.panelEx1.Controls.Add(this.AddRegionBt);
            this.panelEx1.Controls.Add(this.RemoveRegionBt);
            this.panelEx1.Controls.Add(this.ApplyRegionBt);
            this.panelEx1.Controls.Add(this.PushToCustBt);
            this.panelEx1.Controls.Add(this.PushToCacheBt);
            this.panelEx1.Controls.Add(this.regionListControlCust);
            this.panelEx1.Controls.Add(this.AddCustSelectionBt);
            this.panelEx1.Controls.Add(this.RemoveCustSelectionBt);
            this.panelEx1.Controls.Add(this.ApplyCustSelectionBt);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(104, 703);
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.TabIndex = 0;
            // 
            // VerticalToolBarPanel
            // 
            this.VerticalToolBarPanel.Controls.Add(this.panel3);
            this.VerticalToolBarPanel.Controls.Add(this.expandableSplitter3);
            this.VerticalToolBarPanel.Controls.Add(this.expandablePanel4);
            this.VerticalToolBarPanel.Controls.Add(this.expandableSplitter4);
            this.VerticalToolBarPanel.Controls.Add(this.expandablePanel1);
            this.VerticalToolBarPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.VerticalToolBarPanel.Location = new System.Drawing.Point(740, 66);
            this.VerticalToolBarPanel.Name = "VerticalToolBarPanel";
            this.VerticalToolBarPanel.Size = new System.Drawing.Size(108, 637);
            this.VerticalToolBarPanel.TabIndex = 3;
            // 
            // expandablePanel1
            // 
            this.expandablePanel1.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel1.Controls.Add(this.bgPanelPaint);
            this.expandablePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel1.Location = new System.Drawing.Point(0, 0);
            this.expandablePanel1.Name = "expandablePanel1";
            this.expandablePanel1.Size = new System.Drawing.Size(108, 168);
            this.expandablePanel1.TabIndex = 0;
            this.expandablePanel1.TitleHeight = 20;
            this.expandablePanel1.TitleText = "Paint & Select";
            // 
            // bgPanelPaint
            // 
            this.bgPanelPaint.Controls.Add(this.PaintToolBar);
            this.bgPanelPaint.Controls.Add(this.SelectionTB);
            this.bgPanelPaint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bgPanelPaint.Location = new System.Drawing.Point(0, 20);
            this.bgPanelPaint.Name = "bgPanelPaint";
            this.bgPanelPaint.Size = new System.Drawing.Size(108, 148);
            this.bgPanelPaint.TabIndex = 0;
            // 
            // expandableSplitter4
            // 
            this.expandableSplitter4.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter4.ExpandableControl = this.expandablePanel1;
            this.expandableSplitter4.Location = new System.Drawing.Point(0, 168);
            this.expandableSplitter4.Name = "expandableSplitter4";
            this.expandableSplitter4.Size = new System.Drawing.Size(108, 5);
            this.expandableSplitter4.TabIndex = 1;
            this.expandableSplitter4.TabStop = false;
            // 
            // expandablePanel4
            // 
            this.expandablePanel4.CanvasColor = System.Drawing.SystemColors.Control;
            this.expandablePanel4.Controls.Add(this.PaletteTBPanel);
            this.expandablePanel4.Controls.Add(this.colorGroup);
            this.expandablePanel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandablePanel4.Location = new System.Drawing.Point(0, 173);
            this.expandablePanel4.Name = "expandablePanel4";
            this.expandablePanel4.Size = new System.Drawing.Size(108, 260);
            this.expandablePanel4.TabIndex = 2;
            this.expandablePanel4.TitleHeight = 20;
            this.expandablePanel4.TitleText = "Colors";
            // 
            // colorGroup
            // 
            this.colorGroup.Controls.Add(this.colorLable);
            this.colorGroup.Controls.Add(this.secColorLable);
            this.colorGroup.Controls.Add(this.SwitchColorPB);
            this.colorGroup.Controls.Add(this.activeColorPanelCheck);
            this.colorGroup.Controls.Add(this.colorHexTextBox);
            this.colorGroup.Controls.Add(this.colorBand);
            this.colorGroup.Dock = System.Windows.Forms.DockStyle.Top;
            this.colorGroup.Location = new System.Drawing.Point(0, 20);
            this.colorGroup.Name = "colorGroup";
            this.colorGroup.Size = new System.Drawing.Size(108, 152);
            this.colorGroup.TabIndex = 0;
            this.colorGroup.TabStop = false;
            // 
            // colorHexTextBox
            // 
            this.colorHexTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.colorHexTextBox.Location = new System.Drawing.Point(44, 14);
            this.colorHexTextBox.MaxLength = 7;
            this.colorHexTextBox.Name = "colorHexTextBox";
            this.colorHexTextBox.Size = new System.Drawing.Size(58, 20);
            this.colorHexTextBox.TabIndex = 22;
            this.ColorTip.SetToolTip(this.colorHexTextBox, "hex value of the active color");
            // 
            // PaletteTBPanel
            // 
            this.PaletteTBPanel.Controls.Add(this.PaletteTB);
            this.PaletteTBPanel.Controls.Add(this.colorPaletteControl1);
            this.PaletteTBPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.PaletteTBPanel.Location = new System.Drawing.Point(0, 172);
            this.PaletteTBPanel.Name = "PaletteTBPanel";
            this.PaletteTBPanel.Size = new System.Drawing.Size(108, 88);
            this.PaletteTBPanel.TabIndex = 1;
            this.colorPaletteControl1.Location = new System.Drawing.Point(2, 30);
            // 
            // expandableSplitter3
            // 
            this.expandableSplitter3.Dock = System.Windows.Forms.DockStyle.Top;
            this.expandableSplitter3.ExpandableControl = this.expandablePanel4;
            this.expandableSplitter3.Location = new System.Drawing.Point(0, 433);
            this.expandableSplitter3.Name = "expandableSplitter3";
            this.expandableSplitter3.Size = new System.Drawing.Size(108, 5);
            this.expandableSplitter3.TabIndex = 3;
            this.expandableSplitter3.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.VerticalDynamicPanel);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.TabIndex = 4;
            // 
            // VerticalDynamicPanel
            // 
            this.VerticalDynamicPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VerticalDynamicPanel.Location = new System.Drawing.Point(0, 0);
            this.VerticalDynamicPanel.Name = "VerticalDynamicPanel";
            this.VerticalDynamicPanel.Size = new System.Drawing.Size(108, 199);
            this.VerticalDynamicPanel.TabIndex = 0;
            // 
            // ImageBrushPanel
            // 
            this.ImageBrushPanel.Controls.Add(this.tabControlBrushes);
            this.ImageBrushPanel.Dock = System.Windows.Forms.DockStyle.Right;
            this.ImageBrushPanel.Location = new System.Drawing.Point(610, 66);
            this.ImageBrushPanel.Name = "ImageBrushPanel";
            this.ImageBrushPanel.Size = new System.Drawing.Size(130, 637);
            this.ImageBrushPanel.TabIndex = 9;
            // 
            // tabControlBrushes
            // 
            this.tabControlBrushes.CanReorderTabs = true;
            this.tabControlBrushes.Controls.Add(this.tabControlPanel1);
            this.tabControlBrushes.Controls.Add(this.tabControlPanel7);
            this.tabControlBrushes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlBrushes.Location = new System.Drawing.Point(0, 0);
            this.tabControlBrushes.Name = "tabControlBrushes";
            this.tabControlBrushes.Size = new System.Drawing.Size(130, 637);
            this.tabControlBrushes.TabIndex = 0;
            this.tabControlBrushes.Tabs.Add(this.tabItemMain);
            this.tabControlBrushes.Tabs.Add(this.BrushTab);
            this.tabControlBrushes.Tabs.Add(this.ImagesTab);
            this.tabControlBrushes.Tabs.Add(this.FiltersTab);
            this.tabControlBrushes.SelectedTabIndex = 0;
            this.tabItemMain.AttachedControl = this.tabControlPanel1;
            this.tabItemMain.Name = "tabItemMain";
            this.tabItemMain.Text = "Shapes";
            this.tabItemMain.Tooltip = "shape brushes";
            this.BrushTab.AttachedControl = this.tabControlPanel7;
            this.tabControlPanel7.TabItem = this.BrushTab;
            // 
            // tabControlPanel1
            // 
            this.tabControlPanel1.Controls.Add(this.shapeBrushList);
            this.tabControlPanel1.Controls.Add(this.expandableSplitter5);
            this.tabControlPanel1.Controls.Add(this.brushImageUnderPane);
            this.tabControlPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel1.DockPadding.All = 1;
            this.tabControlPanel1.Location = new System.Drawing.Point(0, 22);
            this.tabControlPanel1.Name = "tabControlPanel1";
            this.tabControlPanel1.Size = new System.Drawing.Size(130, 615);
            this.tabControlPanel1.TabIndex = 1;
            this.tabControlPanel1.TabItem = this.tabItemMain;
            // 
            // shapeBrushList
            // 
            this.shapeBrushList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.shapeBrushList.HideSelection = false;
            this.shapeBrushList.LargeImageList = this.ImageBrushLargeIL;
            this.shapeBrushList.Location = new System.Drawing.Point(1, 1);
            this.shapeBrushList.MultiSelect = false;
            this.shapeBrushList.Name = "shapeBrushList";
            this.shapeBrushList.Size = new System.Drawing.Size(128, 479);
            this.shapeBrushList.SmallImageList = this.ImageBrushSmallIL;
            this.shapeBrushList.TabIndex = 0;
            this.shapeBrushList.View = System.Windows.Forms.View.SmallIcon;
            this.ImageBrushSmallIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImageBrushSmallIL.ImageSize = new System.Drawing.Size(24, 24);
            this.ImageBrushSmallIL.TransparentColor = System.Drawing.Color.Transparent;
            this.ImageBrushLargeIL.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.ImageBrushLargeIL.ImageSize = new System.Drawing.Size(64, 64);
            this.ImageBrushLargeIL.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // expandableSplitter5
            // 
            this.expandableSplitter5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.expandableSplitter5.ExpandableControl = this.brushImageUnderPane;
            this.expandableSplitter5.Location = new System.Drawing.Point(1, 480);
            this.expandableSplitter5.Name = "expandableSplitter5";
            this.expandableSplitter5.Size = new System.Drawing.Size(128, 5);
            this.expandableSplitter5.TabIndex = 1;
            this.expandableSplitter5.TabStop = false;
            // 
            // brushImageUnderPane
            // 
            this.brushImageUnderPane.Controls.Add(this.refreshBt);
            this.brushImageUnderPane.Controls.Add(this.addImageBrushBt);
            this.brushImageUnderPane.Controls.Add(this.removeImageBrushBt);
            this.brushImageUnderPane.Controls.Add(this.shapeBrushPreviewBox);
            this.brushImageUnderPane.Controls.Add(this.ColorOverrideCheckbox);
            this.brushImageUnderPane.Controls.Add(this.ImageBrushOriginImage);
            this.brushImageUnderPane.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.brushImageUnderPane.Location = new System.Drawing.Point(1, 485);
            this.brushImageUnderPane.Name = "brushImageUnderPane";
            this.brushImageUnderPane.Size = new System.Drawing.Size(128, 128);
            this.brushImageUnderPane.TabIndex = 2;
            this.shapeBrushPreviewBox.BackColor = System.Drawing.Color.White;
            this.shapeBrushPreviewBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.shapeBrushPreviewBox.Location = new System.Drawing.Point(4, 18);
            this.shapeBrushPreviewBox.Name = "shapeBrushPreviewBox";
            this.shapeBrushPreviewBox.Size = new System.Drawing.Size(64, 64);
            this.shapeBrushPreviewBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.shapeBrushPreviewBox.TabStop = false;
            this.ColorOverrideCheckbox.Location = new System.Drawing.Point(4, 86);
            this.ColorOverrideCheckbox.Name = "ColorOverrideCheckbox";
            this.ColorOverrideCheckbox.Size = new System.Drawing.Size(120, 18);
            this.ColorOverrideCheckbox.TabIndex = 3;
            this.ColorOverrideCheckbox.Text = "override color";
            this.ColorTip.SetToolTip(this.ColorOverrideCheckbox, "paint the brush shape with the active color");
            this.ImageBrushOriginImage.Location = new System.Drawing.Point(4, 106);
            this.ImageBrushOriginImage.Name = "ImageBrushOriginImage";
            this.ImageBrushOriginImage.Size = new System.Drawing.Size(120, 18);
            this.ImageBrushOriginImage.TabIndex = 4;
            this.ImageBrushOriginImage.Text = "original image";
            this.ColorTip.SetToolTip(this.ImageBrushOriginImage, "paint the brush image as it is");
            // 
            // LayerDockSite
            // 
            this.LayerDockSite.Controls.Add(this.dockLayerWin);
            this.LayerDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.LayerDockSite.Size = new System.Drawing.Size(172, 557);
            this.LayerDockSite.TabIndex = 10;
            // 
            // dockLayerWin
            // 
            this.dockLayerWin.Controls.SetChildIndex(this.ALayerCanvasTab, 0);
            this.dockLayerWin.Controls.Add(this.layerEditToolbarHolder);
            this.dockLayerWin.Controls.Add(this.layerToolTipDesc);
            this.layerControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ALayerCanvasTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layerToolTipDesc.Controls.Add(this.logoPB);
            this.layerToolTipDesc.Controls.Add(this.refreshLayer);
            this.layerToolTipDesc.Controls.Add(this.collapseLayersBt);
            this.layerToolTipDesc.Controls.Add(this.hideLayers);
            this.layerToolTipDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.layerToolTipDesc.Size = new System.Drawing.Size(172, 24);
            this.logoPB.Size = new System.Drawing.Size(100, 20);
            this.refreshLayer.Location = new System.Drawing.Point(110, 4);
            this.ColorTip.SetToolTip(this.refreshLayer, "refresh the layers");
            this.collapseLayersBt.Location = new System.Drawing.Point(110, 4);
            this.hideLayers.Location = new System.Drawing.Point(150, 4);
            this.ColorTip.SetToolTip(this.hideLayers, "hide the layer manager");
            this.layerEditToolbarHolder.Controls.Add(this.layerEditTB);
            this.layerEditToolbarHolder.Dock = System.Windows.Forms.DockStyle.Top;
            this.layerEditToolbarHolder.Size = new System.Drawing.Size(172, 50);
            this.layerEditTB.Name = "layerEditTB";
            this.layerEditTB.ShowToolTips = true;
            this.layerEditTB.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.layerEditTB_ButtonClick);
            // 
            // MainOperationDockSite
            // 
            this.MainOperationDockSite.Controls.Add(this.dockMainOperationWin);
            this.MainOperationDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.MainOperationDockSite.Size = new System.Drawing.Size(438, 50);
            this.MainOperationDockSite.TabIndex = 11;
            this.dockMainOperationWin.Controls.Add(this.panel1);
            this.dockMainOperationWin.Controls.Add(this.paintPerformTB);
            this.dockMainOperationWin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.operationflatTab.Controls.Add(this.createTextFlatPanel);
            this.operationflatTab.Controls.Add(this.drawShapeFlatPanel);
            this.operationflatTab.Controls.Add(this.eraserFlatPanel);
            this.operationflatTab.Controls.Add(this.smudgeFlatPanel);
            this.operationflatTab.Controls.Add(this.colorPickupFlatPanel);
            this.operationflatTab.Dock = System.Windows.Forms.DockStyle.Left;
            this.operationflatTab.Size = new System.Drawing.Size(340, 50);
            this.operationflatTab.Tabs.Add(this.tabItem13);
            this.operationflatTab.Tabs.Add(this.tabItem14);
            this.operationflatTab.Tabs.Add(this.tabItem15);
            this.operationflatTab.Tabs.Add(this.tabItem16);
            this.operationflatTab.Tabs.Add(this.tabItem17);
            this.createTextFlatPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.drawShapeFlatPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.eraserFlatPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.smudgeFlatPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.colorPickupFlatPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.Location = new System.Drawing.Point(342, 2);
            this.pictureBox1.Size = new System.Drawing.Size(2, 46);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.showMergedLayer);
            this.panel1.Controls.Add(this.operationLb);
            this.panel1.Controls.Add(this.opMixRadioXY);
            this.panel1.Controls.Add(this.div2Lbel);
            this.panel1.Controls.Add(this.opMixRadioInstant);
            this.panel1.Controls.Add(this.div1Lbel);
            this.panel1.Controls.Add(this.opMixRadioY);
            this.panel1.Controls.Add(this.div0Lbel);
            this.panel1.Location = new System.Drawing.Point(346, 2);
            this.panel1.Size = new System.Drawing.Size(272, 22);
            this.panel1.TabIndex = 1;
            this.showMergedLayer.Location = new System.Drawing.Point(0, 2);
            this.ColorTip.SetToolTip(this.showMergedLayer, "show the merged layers");
            this.operationLb.Location = new System.Drawing.Point(24, 5);
            this.operationLb.Size = new System.Drawing.Size(80, 15);
            this.opMixRadioXY.Location = new System.Drawing.Point(106, 2);
            this.div2Lbel.Location = new System.Drawing.Point(126, 5);
            this.div2Lbel.Size = new System.Drawing.Size(24, 15);
            this.opMixRadioInstant.Location = new System.Drawing.Point(152, 2);
            this.div1Lbel.Location = new System.Drawing.Point(172, 5);
            this.div1Lbel.Size = new System.Drawing.Size(32, 15);
            this.opMixRadioY.Location = new System.Drawing.Point(206, 2);
            this.div0Lbel.Location = new System.Drawing.Point(226, 5);
            this.div0Lbel.Size = new System.Drawing.Size(40, 15);
            // 
            // paintPerformTB
            // 
            this.paintPerformTB.Controls.Add(this.apply2Lb);
            this.paintPerformTB.Controls.Add(this.opMixRadio1);
            this.paintPerformTB.Controls.Add(this.opMixRadio2);
            this.paintPerformTB.Location = new System.Drawing.Point(346, 26);
            this.paintPerformTB.Size = new System.Drawing.Size(272, 22);
            this.paintPerformTB.TabIndex = 2;
            this.apply2Lb.Location = new System.Drawing.Point(24, 5);
            this.apply2Lb.Size = new System.Drawing.Size(80, 15);
            this.opMixRadio1.Location = new System.Drawing.Point(106, 2);
            this.opMixRadio2.Location = new System.Drawing.Point(152, 2);
            // 
            // ImageCanvasPool
            // 
            this.ImageCanvasPool.Controls.Add(this.ActiveCanvaseTab);
            this.ImageCanvasPool.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ImageCanvasPool.Size = new System.Drawing.Size(438, 24);
            this.ImageCanvasPool.TabIndex = 12;
            this.ActiveCanvaseTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActiveCanvaseTab.Tabs.Add(this.tabItem1);
            this.panel2.Controls.Add(this.flatCanvasPanel);
            // 
            // FlatToolBarDockSite
            // 
            this.FlatToolBarDockSite.Controls.Add(this.explode3);
            this.FlatToolBarDockSite.Controls.Add(this.explode2);
            this.FlatToolBarDockSite.Controls.Add(this.explode1);
            this.FlatToolBarDockSite.Size = new System.Drawing.Size(100, 309);
            this.FlatToolBarDockSite.Visible = false;
            this.explode1.Dock = System.Windows.Forms.DockStyle.Top;
            this.explode2.Dock = System.Windows.Forms.DockStyle.Top;
            this.explode3.Dock = System.Windows.Forms.DockStyle.Top;
            this.flatTB1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatTB2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flatTB3.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // flatDockWinManager
            // 
            this.flatDockWinManager.Controls.Add(this.dockMainFlatTab);
            this.flatDockWinManager.Controls.Add(this.dockingSideFloatWin1);
            this.flatDockWinManager.Controls.Add(this.dockingSideFloatWin2);
            this.flatDockWinManager.Size = new System.Drawing.Size(195, 708);
            this.flatDockWinManager.Visible = false;
            this.dockingSideFloatWin1.Controls.Add(this.alphaBlendingFlatPanel);
            this.dockingSideFloatWin1.Controls.Add(this.shadowFilterPanel);
            this.dockingSideFloatWin1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockingSideFloatWin2.Controls.Add(this.FlatPaintBrushpanel);
            this.dockingSideFloatWin2.Controls.Add(this.colorFillFlatPanel);
            this.dockingSideFloatWin2.Controls.Add(this.brushShapePanel);
            this.dockingSideFloatWin2.Controls.Add(this.autoPanel);
            this.dockingSideFloatWin2.Controls.Add(this.rightClickAreaPanel);
            this.dockingSideFloatWin2.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // MainoperationTab
            // 
            this.MainoperationTab.Controls.Add(this.floatingLayerTab);
            this.MainoperationTab.Controls.Add(this.floatingGadgetTab);
            this.MainoperationTab.Controls.Add(this.dockTabOnlyContainer2);
            this.MainoperationTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainoperationTab.Tabs.Add(this.flaotingLayerTabItem);
            this.MainoperationTab.Tabs.Add(this.floatingGadgetTabItem);
            this.MainoperationTab.Tabs.Add(this.tabItem211);
            this.floatingLayerTab.Controls.Add(this.floatingLayerPnl);
            this.floatingLayerTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.floatingLayerPnl.Controls.Add(this.floatingLayerManager);
            this.floatingLayerPnl.Controls.Add(this.floatingLayerMenu);
            this.floatingLayerPnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.floatingLayerMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.floatingLayerMenu.Size = new System.Drawing.Size(100, 24);
            this.floatingGadgetTab.Controls.Add(this.floatingGadgetPnl);
            this.floatingGadgetTab.Controls.Add(this.floatingGadgetPnlId);
            this.floatingGadgetTab.Controls.Add(this.floatingGadgetPnlId1);
            this.floatingGadgetTab.Controls.Add(this.floatingGadgetPnlId2);
            this.floatingGadgetTab.Controls.Add(this.floatingGadgetPnlId3);
            this.floatingGadgetTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.floatingGadgetPnl.Controls.Add(this.floatingGadgetMenu);
            this.floatingGadgetMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.floatingGadgetMenu.Size = new System.Drawing.Size(100, 24);
            this.dockTabOnlyContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // LanviroMain
            // 
            this.Controls.Add(this.ImageCanvasPool);
            this.Controls.Add(this.MainOperationDockSite);
            this.Controls.Add(this.LayerDockSite);
            this.Controls.Add(this.FlatToolBarDockSite);
            this.Controls.Add(this.flatDockWinManager);
        }
    }
}

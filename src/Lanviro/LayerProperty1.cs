/*
 * Holds the editable settings of a text layer (name, blend mode, text, font and style, gradient,
 * animation delay) on top of the shared layer settings it inherits. Each property only reads and
 * writes its own backing field, with no checks. The attributes group every property under one
 * category with a description, as read by a property grid. The constructor builds an instance from
 * an existing LayerProperty, copying the inherited settings and setting a default name and blend
 * mode.
 */
using System;
using System.Drawing;
using System.ComponentModel;

namespace Lanviro
{
    /// <summary>
    /// Runtime serialization also needs the base type and each field's type to be serializable.
    /// </summary>
    [Serializable]
    [DefaultPropertyAttribute("LayerProperty1")]
    public class LayerProperty1 : LayerProperty
    {
        private string _name;
        /// <summary>
        /// Starts at the enum's zero value, but the constructor replaces it with NORMAL.
        /// </summary>
        private BlendMode _blendMode = 0;
        private string _text;
        private Font _font;
        private FontStyle _fontStyle;
        /// <summary>
        /// The gradient, text, font and delay fields are not set by the constructor, so they stay
        /// false, 0 or null until assigned.
        /// </summary>
        private bool _gradient = false;
        private string _gradientDirection;
        private int _gradientSize = 0;
        private int _animation_delay = 0;

        [DescriptionAttribute("Layer name"),
        CategoryAttribute("General Info")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [CategoryAttribute("General Info"),
        DescriptionAttribute("Blend Mode")]
        public BlendMode Blend_Mode
        {
            get { return _blendMode; }
            set { _blendMode = value; }
        }
        [CategoryAttribute("General Info"),
        DescriptionAttribute("Art Text")]
        public string Art_Text
        {
            get { return _text; }
            set { _text = value; }
        }
        [DescriptionAttribute("Art Font"),
        CategoryAttribute("General Info")]
        public Font Art_Font
        {
            get { return _font; }
            set { _font = value; }
        }
        [CategoryAttribute("General Info"),
        DescriptionAttribute("Font Style")]
        public FontStyle Art_Style
        {
            get { return _fontStyle; }
            set { _fontStyle = value; }
        }
        [CategoryAttribute("General Info"),
        DescriptionAttribute("Gradient Color")]
        public bool Gradient_Color
        {
            get { return _gradient; }
            set { _gradient = value; }
        }
        [DescriptionAttribute("Gradient Direction"),
        CategoryAttribute("General Info")]
        public string Gradient_Direction
        {
            get { return _gradientDirection; }
            set { _gradientDirection = value; }
        }
        [DescriptionAttribute("Gradient Size"),
        CategoryAttribute("General Info")]
        public int Gradient_size
        {
            get { return _gradientSize; }
            set { _gradientSize = value; }
        }
        [DescriptionAttribute("Animation Delay"),
        CategoryAttribute("General Info")]
        public int Animation_Delay
        {
            get { return _animation_delay; }
            set { _animation_delay = value; }
        }

        /// <summary>
        /// Reads ten members from lp, so lp must not be null. The text, font, gradient and delay
        /// settings are not taken from lp.
        /// </summary>
        public LayerProperty1(LayerProperty lp)
        {
            ID = lp.ID;
            Lock = lp.Lock;
            Opacity = lp.Opacity;
            ShowBorder = lp.ShowBorder;
            TPColor = lp.TPColor;
            TPRangeBlue = lp.TPRangeBlue;
            TPRangeGreen = lp.TPRangeGreen;
            TPRangeRed = lp.TPRangeRed;
            Type = lp.Type;
            Hide = lp.Hide;
            // The name is always reset to this default, whatever lp held.
            Name = "layer";
            Blend_Mode = BlendMode.NORMAL;
        }
    }
}

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Lanviro.Flash.SWF;
using Lanviro.Plugin.Photoshop;

namespace Lanviro
{
	//AppContext
	[Serializable()]
	public enum LayerType {Background,Imaging,Text,TextShade,DrawFillShape,Pen,Brush,Smudge,Mask};
	/// <summary>
	/// Values are explicit and skip 17, 18 and 29, so code that stores or switches on the numbers
	/// keeps working; do not renumber.
	/// </summary>
	public enum BlendMode {
		NORMAL = 1,
		OVERLAY = 2,
		HARDLIGHT = 3,
		SOFTLIGHT1 = 4,
		SOFTLIGHT2 = 5,
		SCREEN = 6,
		DARKEN = 7,
		LIGHTEN = 8,
		COLORDODGE1 = 9,
		COLORDODGE2 = 10,
		SOFTDODGE = 11,
		COLORBURN1 = 12,
		COLORBURN2 = 13,
		SOFTBURN = 14,
		REFLECT = 15,
		GLOW = 16,
		MULTIPLY = 19,
		ADDITIVE = 20,
		SUBTRACT = 21,
		DIFFERENCE = 22,
		NEGATION = 23,
		EXCLUSION = 24,
		XOR = 25,
		AND = 26,
		OR = 27,
		STAMP = 28,
		RGB_R1 = 30,
		RGB_G1 = 31,
		RGB_B1 = 32,
		RGB_R2 = 33,
		RGB_G2 = 34,
		RGB_B2 = 35
	}
	/// <summary>
	/// Shape
	/// </summary>
	[Serializable()]
	public enum Shape{square,rectangle,oval,circle,roundrect,polygon,freehand,point,line,dashline,curve,pix,unknown};
	//AppForm
	public enum ResolutionUnit:ushort {dpi=2,dpcm=3};
	//MyOpenFileDialog
	public delegate bool EnumResNameProc(IntPtr hInstance, IntPtr lpType, IntPtr pName, IntPtr param);
	//MyPicFrame
	/// <summary>
	/// 方向指针
	/// </summary>
	[Serializable()]
	public enum MyDirection{SE,NE,SW,NW,E,W,N,S,STILL}
	//InfoPanel
	public enum Coordinator{COOR1,COOR2,COOR3,COOR4};
	//PictureBrushClass
	/// <summary>
	/// 画笔类型
	/// </summary>
	[Serializable()]
	public enum ArtPen {solidPen,dotPen,hollowPen,flowerPen};
	public enum CompareResult{ciCompareOk,ciPixelMismatch,ciSizeMismatch};
	public enum Direction {RIGHT,LEFT,UP,DOWN};
	public enum Move {FORWARD,LEFT,RIGHT};
	public struct FloatPoint
	{
		public double X;
		public double Y;
	}
}
namespace Lanviro.Plugin.Photoshop
{
	/// <summary>
	/// Sequential layout keeps the header before the colour table, matching the unmanaged
	/// bitmap-info block this struct is passed as.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
		public struct BMI 
	{
		public BITMAPINFOHEADER		bi;
		/// <summary>
		/// Fixed at 256 entries so the marshalled struct always carries a full 8-bit palette after
		/// the header, whatever colour depth the header declares.
		/// </summary>
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=256)]
		public RGBQUAD[]					bmiColors;
	}

	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi)]
	public struct FilterColor
		{
			/// <summary>
			/// Char here marshals by CharSet.Ansi, so each channel is a single byte, as the plug-in
			/// reads it; changing the type or charset changes the struct size seen by the plug-in.
			/// </summary>
			public Char red;
			public Char green;
			public Char blue;
			public Char alpha;
		};

	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	public struct ChannelPortProcs {
		/// <summary>
		/// Version and count must come first and in this order, since the native side reads them
		/// before touching the procedure pointers.
		/// </summary>
		public short channelPortProcsVersion;
		public short numChannelPortProcs;
		/// <summary>
		/// Delegates stored here become raw function pointers for native code; the managed delegate
		/// objects must stay referenced while the plug-in can still call them.
		/// </summary>
		[MarshalAsAttribute(UnmanagedType.FunctionPtr)]
		public channel_port_read_pixels_proc_delegate readPixelsProc;
		[MarshalAsAttribute(UnmanagedType.FunctionPtr)]
		public channel_port_write_base_pixels_proc_delegate writeBasePixelsProc;
		[MarshalAsAttribute(UnmanagedType.FunctionPtr)]
		public channel_port_read_port_for_write_port_proc_delegate readPortForWritePortProc;
	};
	/// <summary>
	/// old About Everything for all Adobe projects.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Ansi, Pack=2)]
		public struct AboutRecord 
	{
		/// <summary>display info</summary>
		public IntPtr platformData;	
		public SPBasicSuite sSPBasic;	
		public IntPtr plugInRef;
		/// <summary>
		/// The reserved block pads the record to a fixed size; its length must not change while
		/// plug-ins read this layout.
		/// </summary>
		[MarshalAs (UnmanagedType.ByValArray, SizeConst=244)]
		public char[] reserved;
	};
}
namespace Lanviro
{
	public delegate void HotkeyEventHandler(int HotKeyID);
}
namespace Lanviro.Coloring{
    public enum InterpolationMethod
    {
        /// <summary>
        /// NearestNeighbor is pinned at zero, making it the default for an unset field.
        /// </summary>
        NearestNeighbor = 0,
        Bilinear,
        Bicubic
    }
}
namespace Lanviro.Coloring.Math{
    /// <summary>
    /// Fourier transform direction
    /// </summary>
    public enum FourierDirection{
        /// <summary>
        /// Forward
        /// </summary>
        Forward = 1,
        /// <summary>
        /// Backward
        /// </summary>
        Backward = -1
    }
}
namespace Lanviro.Coloring.Filters{
	/// <summary>
	/// Define the filter interface
	/// </summary>
	public interface IFilter{
		/// <summary>
		/// Defines the implementation of a filter, processing the input image
		/// </summary>
		/// <param name="img"></param>
		/// <returns></returns>
		Bitmap Apply(Bitmap img);
	}
}
namespace Lanviro.Coloring.Controls{
	/// <summary>
	/// Specifies the type of <see cref="HuePicker"/> to draw.
	/// </summary>
	public enum HuePickerType
	{
		/// <summary>Draw value of the hue in the center.</summary>
		Value,

		/// <summary>Draw non hue selected region filled with soft white.</summary>
		Region
	}
	/// <summary>
	/// Specifies the type of <see cref="ColorSlider"/> to draw.
	/// </summary>
	public enum ColorSliderType
	{
		/// <summary>Gradient.</summary>
		Gradient,

		/// <summary>Inner gradient.</summary>
		InnerGradient,

		/// <summary>Outer Gradient.</summary>
		OuterGradient,

		/// <summary>Threshold.</summary>
		Threshold
	}
}
namespace Lanviro.Flash.SWF{
	public enum DeflateStrategy {
			/// <summary>
			/// The default strategy
			/// </summary>
			Default,
			Filtered,
			HuffmanOnly
	};
}

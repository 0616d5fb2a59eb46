/*
 * Declares plain-data structures exchanged with filter plug-ins, with fields laid out in declared
 * order: a Windows bitmap header, the 32-bit coordinate block of the filter record, and the host's
 * buffer callback table.
 */
using System;
using System.Runtime.InteropServices;

namespace Lanviro.Plugin.Photoshop
{
	[StructLayout(LayoutKind.Sequential)]
	public struct BITMAPINFOHEADER
	{
		public uint biSize;
		public int biWidth;
		public int biHeight;
		public ushort biPlanes;
		public ushort biBitCount;
		public uint biCompression;
		public uint biSizeImage;
		public int biXPelsPerMeter;
		public int biYPelsPerMeter;
		public uint biClrUsed;
		public uint biClrImportant;
	}

	/// <summary>
	/// The 32-bit counterparts of the record's 16-bit sizes and rectangles; NewRecord fills the
	/// image, whole and filter sizes.
	/// </summary>
	public struct BigDocumentStruct
	{
		public int PluginUsing32BitCoordinates;
		public VPoint imageSize32;
		public VRect filterRect32;
		public VRect inRect32;
		public VRect outRect32;
		public VRect maskRect32;
		public VPoint floatCoord32;
		public VPoint wholeSize32;
	}

	/// <summary>
	/// Each delegate is marshalled as a native function pointer, in the order the plug-in reads
	/// them.
	/// </summary>
	public struct BufferProcs
	{
		public short bufferProcsVersion;
		public short numBufferProcs;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		public buffer_allocate_proc_delegate allocateProc;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		public buffer_lock_proc_delegate lockProc;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		public buffer_unlock_proc_delegate unlockProc;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		public buffer_free_proc_delegate freeProc;
		[MarshalAs(UnmanagedType.FunctionPtr)]
		public buffer_space_proc_delegate spaceProc;
	}
}

/*
 * Declares managed mirrors of the native structures and callback signatures that a filter plug-in
 * host and a plug-in module exchange through platform invoke. FilterRecord is the central block:
 * it carries image geometry, plane ranges, buffer pointers with their row strides, colors, and
 * slots for host callbacks. It points onward, through IntPtr fields, to tables such as HandleProcs
 * and SPBasicSuite. Every struct is declared field by field in native order, because the marshaler
 * lays fields out one after another and the plug-in reads them by offset.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Lanviro.Utils;

namespace Lanviro.Plugin.Photoshop
{
    #region For Photoshop Plugin Development

    /// <summary>
    /// Field order and types must not change: each field's offset depends on the sizes of all
    /// fields before it, so inserting a single Int16 near the top would shift every later callback
    /// slot and buffer pointer the plug-in reads.
    /// </summary>
    public unsafe struct FilterRecord
    {
        public int serialNumber;
        /// <summary>
        /// Marshaled as a raw function pointer; the delegate object must stay referenced from
        /// managed code for as long as the plug-in may call it, because the native pointer alone
        /// does not keep the delegate from being collected.
        /// </summary>
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public abort_proc_delegate abortProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public progress_proc_delegate progressProc;
        public IntPtr parameters; // Handle (Windows)

        /// <summary>
        /// Whole-image extent, vertical then horizontal; the Int16 fields cap each extent at 32767,
        /// while bigDocumentData near the end of the record is the wider block.
        /// </summary>
        public VPoint16 imageSize;
        public Int16 planes;
        /// <summary>
        /// Rectangle in top, left, bottom, right order, as VRect16 declares it.
        /// </summary>
        public VRect16 filterRect;

        public RGBColor background;
        public RGBColor foreground;

        public Int32 maxSpace;
        public Int32 bufferSpace;

        /// <summary>
        /// inRect with the inLoPlane to inHiPlane range describes the block whose bytes inData
        /// addresses, with inRowBytes as the row stride.
        /// </summary>
        public VRect16 inRect;
        public Int16 inLoPlane, inHiPlane;

        public VRect16 outRect;
        public Int16 outLoPlane, outHiPlane;

        /// <summary>
        /// Raw address in native memory; with row stride inRowBytes, row r of the block begins r *
        /// inRowBytes bytes after it, e.g. row 3 with 1024-byte rows starts at offset 3072.
        /// </summary>
        public IntPtr inData;   // pointer
        public Int32 inRowBytes;

        /// <summary>
        /// Output counterpart of inData, stepped by outRowBytes in the same way.
        /// </summary>
        public IntPtr outData; // pointer
        public Int32 outRowBytes;

        /// <summary>
        /// Flags are single bytes so that each one takes exactly one byte in the native layout.
        /// </summary>
        public Byte isFloating;
        public Byte haveMask;
        public Byte autoMask;

        /// <summary>
        /// The mask buffer follows the same rectangle, pointer and row-stride pattern as the input
        /// and output blocks.
        /// </summary>
        public VRect16 maskRect;
        public IntPtr maskData; // pointer
        public int maskRowBytes;

        public FilterColor backColor, foreColor;

        public uint hostSig;
        /// <summary>
        /// Receives a selector plus an untyped data pointer, so one callback slot can carry several
        /// requests.
        /// </summary>
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public host_proc_delegate hostProc;
        public Int16 imageMode;
        public uint imageHRes;
        public uint imageVRes;
        public VPoint16 floatCoord;
        public VPoint16 wholeSize;
        /// <summary>
        /// Embedded by value rather than through a pointer, so its full size counts toward the
        /// offsets of every field after it.
        /// </summary>
        public PlugInMonitor monitor;

        // New with Photoshop 2.0
        public IntPtr platformData; // handle / IntPtr
        /// <summary>
        /// bufferProcs, resourceProcs and handleProcs hold only the addresses of native callback
        /// tables, such as a HandleProcs layout; the tables themselves live outside this record.
        /// </summary>
        public IntPtr bufferProcs; // pointer
        public IntPtr resourceProcs; // pointer

        /// <summary>
        /// Event and display callbacks are marshaled as function pointers too, with the same
        /// lifetime rule as abortProc.
        /// </summary>
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public process_event_proc_delegate processEvent;

        // Inval/Sync rects
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public display_pixels_proc_delegate displayPixels;

        // Handle suite
        public IntPtr handleProcs; // pointer

        public byte supportsDummyChannels;
        public byte supportsAlternateLayouts;

        /// <summary>
        /// Layout request and filter case share the Int16 width used throughout this part of the
        /// record.
        /// </summary>
        public Int16 wantLayout;
        public Int16 filterCase;
        public Int16 dummyPlaneValue;

        public IntPtr premiereHook;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public advance_state_proc_delegate advanceState;

        public byte supportsAbsolute;
        public byte wantsAbsolute;

        public IntPtr getPropertyObsolete; // pointer
        public byte cannotUndo;
        public byte supportsPadding;

        public Int16 inputPadding;
        public Int16 outputPadding;
        public Int16 maskPadding;
        public char samplingSupport;
        public char reservedByte;
        public int inputRate;
        public int maskRate;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public color_services_proc_delegate colorServices;

        // input/output layout adjstors
        public Int16 inLayerPlanes;
        public Int16 inTransparencyMask;
        public Int16 inLayerMasks;
        public Int16 inInvertedLayerMasks;
        public Int16 inNonLayerPlanes;
        public Int16 outLayerPlanes;
        public Int16 outTransparencyMask;
        public Int16 outLayerMasks;
        public Int16 outInvertedLayerMasks;
        public Int16 outNonLayerPlanes;

        /// <summary>
        /// The abs fields mirror the in and out plane counts above for the absolute buffer.
        /// </summary>
        public Int16 absLayerPlanes;
        public Int16 absTransparencyMask;
        public Int16 absLayerMasks;
        public Int16 absInvertedLayerMasks;
        public Int16 absNonLayerPlanes;

        public Int16 inPreDummyPlanes;
        public Int16 inPostDummyPlanes;
        public Int16 outPreDummyPlanes;
        public Int16 outPostDummyPlanes;

        public Int32 inColumnBytes;
        public Int32 inPlaneBytes;
        public Int32 outColumnBytes;
        public Int32 outPlaneBytes;

        public IntPtr imageServicesProcs; // pointer
        public IntPtr propertyProcs; // pointer

        /// <summary>
        /// Each tile is described by height, width and an origin point, repeated for input,
        /// absolute, output and mask buffers.
        /// </summary>
        public Int16 inTileHeight;      // input tile dimensions
        public Int16 inTileWidth;
        public VPoint16 inTileOrigin;
        public Int16 absTileHeight;     // absolute buffer tile dimensions
        public Int16 absTileWidth;
        public VPoint16 absTileOrigin;
        public Int16 outTileHeight;     // output tile dimensions
        public Int16 outTileWidth;
        public VPoint16 outTileOrigin;
        public Int16 maskTileHeight;    // mask tile dimensions
        public Int16 maskTileWidth;
        public VPoint16 maskTileOrigin;

        public IntPtr descriptorParameters; // pointer
        public IntPtr errorString; // pointer
        public IntPtr channelPortProcs; // pointer
        public IntPtr documentInfo; // pointer

        /// <summary>
        /// Address of an SPBasicSuite table; through its AcquireSuite slot further suites are
        /// requested by name and version.
        /// </summary>
        public IntPtr sSPBasic; // pointer
        public IntPtr plugInRef; // pointer

        public int depth;

        /// <summary>
        /// The profile is passed as an address plus a byte count, so iCCprofileSize must match the
        /// block iCCprofileData points to.
        /// </summary>
        public IntPtr iCCprofileData;  //const void*
        public int iCCprofileSize;
        public int canUseICCProfiles;
        public int hasImageScrap;

        /// <summary>
        /// Embedded by value, holding wider coordinates than the Int16 fields above allow.
        /// </summary>
        public BigDocumentStruct bigDocumentData;

        // remaining fields are reserved for Adobe's internal use
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 46)]
        public char[] reserved;
    }
    #region SPBasic Suite

    /// <summary>
    /// The acquired suite's address is written through the suite pointer; the int return is the
    /// call's result code.
    /// </summary>
    public unsafe delegate int SPBasicAquireSuite_delegate(char* name, int version, IntPtr* suite);

    public unsafe delegate int SPBasicReleaseSuite_delegate(char* name, int version);

    public delegate byte SPBasicIsEqual_delegate(IntPtr token1, IntPtr token2);

    /// <summary>
    /// The new block's address comes back through the block pointer, not through the return value.
    /// </summary>
    public unsafe delegate int SPBasicAllocateBlock_delegate(int sizde, IntPtr* block);

    /// <summary>
    /// Writes the resized block's address through newblock, leaving block as the input address.
    /// </summary>
    public unsafe delegate int SPBasicReallocateBlock_delegate(IntPtr block, int newSize, IntPtr* newblock);

    public delegate int SPBasicFree_delegate(IntPtr block);

    public delegate int SPBasicUndefined_delegate();

    /// <summary>
    /// Native slots bind by position: FreeBlock comes before ReallocateBlock here, unlike the order
    /// of the delegate declarations above, so slots must be matched by position in this struct.
    /// </summary>
    public struct SPBasicSuite {
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public SPBasicAquireSuite_delegate AcquireSuite;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public SPBasicReleaseSuite_delegate ReleaseSuite;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public SPBasicIsEqual_delegate IsEqual;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public SPBasicAllocateBlock_delegate AllocateBlock;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public SPBasicFree_delegate FreeBlock;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public SPBasicReallocateBlock_delegate ReallocateBlock;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public SPBasicUndefined_delegate Undefined;
    }
    #endregion
    //**************** Handle Suite ****************/
    public delegate IntPtr handle_new_proc_delegate(uint size);
    public delegate void handle_dispose_proc_delegate(IntPtr h);
    public delegate int handle_get_size_proc_delegate(IntPtr h);
    public delegate short handle_set_size_proc_delegate(IntPtr h, int newsize);
    public delegate IntPtr handle_lock_proc_delegate(IntPtr h, byte moveHigh);
    public delegate void handle_unlock_proc_delegate(IntPtr h);
    public delegate void handle_recover_space_proc_delegate(int size);
    public delegate void handle_dispose_regular_proc_delegate(IntPtr h);

    /// <summary>
    /// Two Int16 header fields precede eight callback slots in fixed order; reordering the slots
    /// would bind each native call to the wrong delegate.
    /// </summary>
    public struct HandleProcs
    {
        public short handleProcsVersion;
        public short numHandleProcs;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public handle_new_proc_delegate newProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public handle_dispose_proc_delegate disposeProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public handle_get_size_proc_delegate getSizeProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public handle_set_size_proc_delegate setSizeProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public handle_lock_proc_delegate lockProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public handle_unlock_proc_delegate unlockProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public handle_recover_space_proc_delegate recoverSpaceProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public handle_dispose_regular_proc_delegate disposeRegularHandleProc;
    }

    /// <summary>
    /// Pairs a raw block address with its byte size in sequential layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct PspiHandle
    {
        public IntPtr pointer;
        public uint size;
    }

    /// <summary>
    /// Wraps a single window handle in sequential layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
    public struct PlatformData
    {
        public IntPtr hwnd;
    }

    /// <summary>
    /// Entries chain through next, so several masks can hang off one PSPixelMap.
    /// </summary>
    public unsafe struct PSPixelMask
    {
        public PSPixelMask* next;
        public IntPtr maskData;     // handle ptr
        public Int32 rowBytes;
        public Int32 colBytes;
        public Int32 maskDescription;
    }

    // used for exchange transparency overlay draw data with host
    public unsafe struct PSPixelOverlay
    {
        /// <summary>
        /// Overlays chain through next like PSPixelMask; r, g, b and opacity are one byte each, 0
        /// to 255.
        /// </summary>
        public PSPixelOverlay* next;
        public IntPtr data;     // handle ptr
        public Int32 rowBytes;
        public Int32 colBytes;
        public byte r;
        public byte g;
        public byte b;
        public byte opacity;
        public Int32 overlayAlgorithm;
    }

    // passed to the parameters field of the filter record
    public unsafe struct PSPixelMap
    {
        public Int32 version;
        /// <summary>
        /// Uses the int-based VRect, so bounds are not held to the Int16 range of VRect16.
        /// </summary>
        public VRect bounds;
        public Int32 imageMode;
        public Int32 rowBytes;
        public Int32 colBytes;
        /// <summary>
        /// Byte steps from baseAddr between adjacent rows, columns and planes; e.g. with colBytes 3
        /// and planeBytes 1, plane 1 of column 2 in row 0 sits at offset 2*3+1 = 7.
        /// </summary>
        public Int32 planeBytes;
        public IntPtr baseAddr;     // handle
        /// <summary>
        /// mat and masks both point to PSPixelMask chains.
        /// </summary>
        public PSPixelMask* mat; // backward compat with 1.0 et al, fixed in 3.0
        public PSPixelMask* masks;
        public Int32 maskPhaseRow;
        public Int32 maskPhaseCol;
        public PSPixelOverlay* pixelOverlays;
        public uint colorManagementOptions;
    }

    /// <summary>
    /// Blue precedes green and red, the order of the Windows RGBQUAD palette entry, so the fields
    /// must stay in this sequence.
    /// </summary>
    public struct RGBQUAD
    {
        public byte rgbBlue;
        public byte rgbGreen;
        public byte rgbRed;
        public byte rgbReserved;
    }

    /// <summary>
    /// Each channel is 16 bits wide, 0 to 65535, unlike the byte channels of RGBQUAD.
    /// </summary>
    public struct RGBColor
    {
        public UInt16 red;
        public UInt16 green;
        public UInt16 blue;
    }

    /// <summary>
    /// Vertical before horizontal: a point at row 10, column 20 is v = 10, h = 20.
    /// </summary>
    public struct VPoint
    {
        public int v;
        public int h;
    }

    public struct VPoint16
    {
        public Int16 v;
        public Int16 h;
    }

    /// <summary>
    /// Same field order as VRect16 but with int coordinates.
    /// </summary>
    public struct VRect
    {
        public int top, left, bottom, right;
    } // used for BIG rects

    public struct VRect16
    {
        public Int16 top, left;
        public Int16 bottom, right;
    }

    /// <summary>
    /// Ten ints, 40 bytes, stored inline in FilterRecord: gamma, four chromaticity pairs, then
    /// ambient.
    /// </summary>
    public struct PlugInMonitor
    {
        public int gamma;
        public int redX, redY;
        public int greenX, greenY;
        public int blueX, blueY;
        public int whiteX, whiteY;
        public int ambient;
    }

    //**************** Callback procs ****************/
    public delegate void host_proc_delegate(Int16 selector, IntPtr data);
    /// <summary>
    /// Reports progress as done out of total; e.g. done 50 with total 200 is one quarter.
    /// </summary>
    public delegate void progress_proc_delegate(int done, int total);
    public delegate byte abort_proc_delegate();
    public delegate void process_event_proc_delegate(IntPtr evt);
    /// <summary>
    /// Takes a source pixel map and rectangle, a destination row and column, and a native drawing
    /// context.
    /// </summary>
    public unsafe delegate short display_pixels_proc_delegate(PSPixelMap* source, VRect* srcRect,
                int dstRow, int dstCol, IntPtr platformContext);
    public delegate short advance_state_proc_delegate();

    //**************** Resource procs ****************/
    public delegate short resource_count_proc_delegate(uint ofType);
    public delegate IntPtr resource_get_proc_delegate(uint ofType, Int16 index);
    public delegate short resource_add_proc_delegate(uint ofType, IntPtr data);
    public delegate void resource_delete_proc_delegate(uint ofType, Int16 index);

    //**************** Buffer procs ****************/
    /* Initial buffer suite */
    public unsafe delegate short buffer_allocate_proc_delegate(int num,
        IntPtr* ptr);
    /// <summary>
    /// Companion calls for blocks obtained through buffer_allocate_proc_delegate, which writes the
    /// new address through its pointer argument.
    /// </summary>
    public delegate void buffer_free_proc_delegate(IntPtr ptr);
    public delegate IntPtr buffer_lock_proc_delegate(IntPtr ptr, byte moveHigh);
    public delegate void buffer_unlock_proc_delegate(IntPtr ptr);
    public delegate int buffer_space_proc_delegate();

    //**************** Color Services ****************/
    public delegate short color_services_proc_delegate(IntPtr info);

    //**************** Image Services ****************/
    public delegate short image_services_interpolate_all_proc_delegate(IntPtr source, IntPtr destination,
        IntPtr area, IntPtr coords, Int16 method);

    //**************** Property procs ****************/
    public unsafe delegate short property_get_proc_delegate(uint signature, uint key, Int32 index,
        Int32* simpleProperty, IntPtr* complexProperty);
    /// <summary>
    /// Set counterpart of property_get_proc_delegate: values are passed directly instead of through
    /// pointers.
    /// </summary>
    public delegate short property_set_proc_delegate(uint signature, uint key, Int32 index,
        Int32 simpleProperty, IntPtr complexProperty);

    //**************** Channel Port procs ****************/
    public delegate short channel_port_read_pixels_proc_delegate(Int32 port, IntPtr scaling,
                IntPtr writeRect, IntPtr destination, IntPtr wroteRect);
    /// <summary>
    /// Channel-port calls exchange rectangles and pixel buffers as raw addresses.
    /// </summary>
    public delegate short channel_port_read_port_for_write_port_proc_delegate(IntPtr readPort,
                Int32 writePort);
    public delegate short channel_port_write_base_pixels_proc_delegate(Int32 port, IntPtr writeRect,
                IntPtr source);

    /// <summary>
    /// Values follow declaration order from zero: NONE 0, PARAMETERS 1, PREPARE 2, START 3, FINISH
    /// 4; inserting a member shifts every later value.
    /// </summary>
    public enum PS_PHASE : int
    {
        NONE,
        PARAMETERS,
        PREPARE,
        START,
        FINISH,
    }


    #endregion
}

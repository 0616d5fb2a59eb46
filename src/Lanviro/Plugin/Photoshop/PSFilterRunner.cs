/*
 * Loads and runs a Photoshop-style filter plug-in on a bitmap. Load scans the file's resources or
 * sections for a PiPL and keeps the one that describes a filter with an entry point for this
 * process's pointer size. Apply loads the library, and Run copies the image into a BGRA byte
 * array, builds an unmanaged FilterRecord and drives the entry point through the parameters,
 * prepare, start, continue and finish selectors. Between continue calls, AdvanceState hands the
 * plug-in newly allocated buffers for the rectangles it requests and writes each returned output
 * back into the array. All unmanaged memory lives for one Run only and is released by FreeAll.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace Lanviro.Plugin.Photoshop
{
	/// <summary>
	/// The entry point takes a selector, the record pointer, a data pointer it keeps between calls
	/// and a result it sets; Run passes the same data variable to every call.
	/// </summary>
	[UnmanagedFunctionPointer(CallingConvention.Cdecl)]
	public delegate void filter_entry_proc_delegate(short selector, IntPtr filterRecord, ref IntPtr data, ref short result);

	/// <summary>
	/// One 8BF filter plug-in, described by its PiPL (name, category, entry point), and the host that runs it on a bitmap.
	/// </summary>
	public class PSFilterRunner : Lanviro.Coloring.Filters.IFilter
	{
		/// <summary>
		/// Run sends parameters, prepare, start, continue as often as needed, and then finish;
		/// about is never sent.
		/// </summary>
		public const short filterSelectorAbout = 0, filterSelectorParameters = 1, filterSelectorPrepare = 2,
			filterSelectorStart = 3, filterSelectorContinue = 4, filterSelectorFinish = 5;
		/// <summary>
		/// userCanceledErr makes Run return null instead of throwing; AdvanceState returns the
		/// other code when called outside the start phase.
		/// </summary>
		public const short userCanceledErr = -128, errPlugInHostInsufficient = -30900;

		public string Path, Name, Category, EntryPoint;
		public Color ForeColor = Color.Black, BackColor = Color.White;
		public PS_PHASE Phase = PS_PHASE.NONE;

		/// <summary>
		/// Unmanaged blocks owned by one Run: the record, the current input and output buffers, and
		/// the two callback tables. FreeAll releases them and resets them to zero.
		/// </summary>
		private IntPtr fr, inBuf, outBuf, handleProcs, bufferProcs;
		/// <summary>
		/// The working image as 32-bit BGRA rows of stride bytes; plug-in output is written here
		/// and copied into the result at the end.
		/// </summary>
		private byte[] pixels;
		private int width, height, stride, outRowBytes;
		/// <summary>
		/// The output rect and plane range of the latest request, kept so StoreOut can write that
		/// buffer back later.
		/// </summary>
		private VRect16 lastOut;
		private int lastOutLo, lastOutHi;
		/// <summary>
		/// handles maps each handle pointer to its PspiHandle, and buffers maps each buffer pointer
		/// to its size; only pointers found here are freed.
		/// </summary>
		private Hashtable handles = new Hashtable(), buffers = new Hashtable();

		// Every delegate handed to the plug-in is held here while it runs, so the collector can't reclaim it.
		private filter_entry_proc_delegate entry;
		private advance_state_proc_delegate advanceState;
		private abort_proc_delegate abortProc;
		private progress_proc_delegate progressProc;
		private HandleProcs hp;
		private BufferProcs bp;

		#region PiPL
		/// <summary>
		/// Reads the PiPL of a plug-in file: the "PIPL" resources of a Windows .8bf, or the "PiPL" section of a native
		/// library. Returns null when the file holds no filter PiPL with an entry point for this process.
		/// </summary>
		public static PSFilterRunner Load(string path)
		{
			// A file that is neither a PE nor an ELF image yields no blobs and therefore null.
			byte[] b = File.ReadAllBytes(path);
			ArrayList blobs = new ArrayList();
			try
			{
				if (b.Length > 64 && b[0] == 'M' && b[1] == 'Z')
					PEResources(b, blobs);
				else if (b.Length > 64 && I32(b, 0) == 0x464C457F && b[4] == 2)
					ElfSections(b, blobs);
				// Each blob is an (offset, size) pair; the first one that parses as a filter PiPL
				// wins.
				foreach (int[] r in blobs)
				{
					PSFilterRunner p = ParsePiPL(b, r[0], r[1]);
					if (p != null)
					{
						p.Path = path;
						return p;
					}
				}
			}
			catch (IndexOutOfRangeException)
			{
			}
			catch (ArgumentException)
			{
			}
			// Truncated or malformed files reach this point through the index and argument
			// exceptions of the readers, and count as no plug-in.
			return null;
		}

		/// <summary>The plug-in's menu name; throws BadImageFormatException when the file is no filter plug-in.</summary>
		public static string GetCaption(string path)
		{
			PSFilterRunner p = Load(path);
			if (p == null)
				throw new BadImageFormatException(path + " is no Photoshop filter plug-in", path);
			return p.Name;
		}

		/// <summary>
		/// Both readers decode in the machine's byte order at any byte offset.
		/// </summary>
		static int I32(byte[] b, int o) { return BitConverter.ToInt32(b, o); }
		static int U16(byte[] b, int o) { return BitConverter.ToUInt16(b, o); }

		static int Rva(byte[] b, int sec, int n, int rva)
		{
			// Each section header is 40 bytes, with the virtual size at 8, the virtual address at
			// 12, the raw size at 16 and the file offset at 20. An RVA inside a section maps to
			// its file offset, and -1 means no section holds it.
			for (int i = 0; i < n; i++, sec += 40)
			{
				int va = I32(b, sec + 12);
				if (rva >= va && rva < va + System.Math.Max(I32(b, sec + 8), I32(b, sec + 16)))
					return rva - va + I32(b, sec + 20);
			}
			return -1;
		}

		static void PEResources(byte[] b, ArrayList blobs)
		{
			int pe = I32(b, 0x3C);
			if (I32(b, pe) != 0x4550)
				return;
			// The section headers follow the optional header, whose size is read from the file
			// header.
			int n = U16(b, pe + 6), opt = pe + 24, sec = opt + U16(b, pe + 20);
			// The resource directory entry sits at a different offset in the two optional header
			// layouts, which are told apart by the header's first word.
			int rva = I32(b, opt + (U16(b, opt) == 0x20B ? 112 : 96) + 16);
			int root = rva == 0 ? -1 : Rva(b, sec, n, rva);
			if (root < 0)
				return;
			// Walks the three-level resource tree of type, name and language. Only a type whose
			// string name equals PIPL, ignoring case, is followed; numbered types have a
			// non-negative name field and are skipped.
			for (int t = 0; t < U16(b, root + 12) + U16(b, root + 14); t++)
			{
				int te = root + 16 + t * 8, name = I32(b, te);
				// The name field, with its top bit cleared, points to a length-prefixed UTF-16
				// string relative to the resource root.
				if (name >= 0 || !String.Equals(Encoding.Unicode.GetString(b, root + (name & 0x7FFFFFFF) + 2,
					U16(b, root + (name & 0x7FFFFFFF)) * 2), "PIPL", StringComparison.OrdinalIgnoreCase))
					continue;
				// Subdirectory offsets carry the top bit, which is masked off; the leaf data
				// entries at the language level are read unmasked.
				int nd = root + (I32(b, te + 4) & 0x7FFFFFFF);
				for (int i = 0; i < U16(b, nd + 12) + U16(b, nd + 14); i++)
				{
					int ld = root + (I32(b, nd + 16 + i * 8 + 4) & 0x7FFFFFFF);
					for (int l = 0; l < U16(b, ld + 12) + U16(b, ld + 14); l++)
					{
						int de = root + I32(b, ld + 16 + l * 8 + 4);
						// A data entry holds the blob's RVA and size; an RVA outside every section
						// becomes -1, which ParsePiPL rejects.
						blobs.Add(new int[] { Rva(b, sec, n, I32(b, de)), I32(b, de + 4) });
					}
				}
			}
		}

		static void ElfSections(byte[] b, ArrayList blobs)
		{
			// Reads the 64-bit header fields: the section table offset, entry size, entry count
			// and the index of the section name table.
			int sh = I32(b, 0x28), size = U16(b, 0x3A), n = U16(b, 0x3C);
			int names = I32(b, sh + U16(b, 0x3E) * size + 0x18);
			for (int i = 0; i < n; i++)
			{
				int s = sh + i * size;
				// Names are read at most 5 bytes long, so PiPL matches only when its terminator
				// follows. Each match records the section's file offset and size.
				if (CString(b, names + I32(b, s), 5) == "PiPL")
					blobs.Add(new int[] { I32(b, s + 0x18), I32(b, s + 0x20) });
			}
		}

		static string CString(byte[] b, int o, int max)
		{
			int e = o;
			// Stops at a zero byte, at max bytes, or at the end of the array.
			while (e < b.Length && e < o + max && b[e] != 0)
				e++;
			return Encoding.Default.GetString(b, o, e - o);
		}

		static PSFilterRunner ParsePiPL(byte[] b, int o, int size)
		{
			// The blob must start with version 1 and hold the 10-byte header; the property count
			// follows at offset 6.
			if (o < 0 || size < 10 || U16(b, o) != 1)
				return null;
			PSFilterRunner p = new PSFilterRunner();
			bool filter = false;
			string x86 = null, x64 = null;
			int count = I32(b, o + 6), end = o + size;
			// Each property has a 16-byte header with its key at 4 and its data length at 12. The
			// loop stops after count properties or when a header would run past the blob. Name and
			// category are stored as a length byte followed by that many bytes.
			for (int i = 0, q = o + 10; i < count && q + 16 <= end; i++)
			{
				int key = I32(b, q + 4), len = I32(b, q + 12), d = q + 16;
				if (key == 0x6B696E64) // 'kind'
					filter = I32(b, d) == 0x3842464D; // '8BFM'
				else if (key == 0x6E616D65) // 'name'
					p.Name = Encoding.Default.GetString(b, d + 1, b[d]);
				else if (key == 0x63617467) // 'catg'
					p.Category = Encoding.Default.GetString(b, d + 1, b[d]);
				else if (key == 0x77783836) // 'wx86'
					x86 = CString(b, d, len);
				else if (key == 0x38363634) // '8664'
					x64 = CString(b, d, len);
				// Data is padded to a multiple of 4, so a length of 5 moves on by 8.
				q = d + ((len + 3) & ~3);
			}
			// Only the entry point matching this process's pointer size is kept, so a 32-bit-only
			// plug-in yields null in a 64-bit process.
			p.EntryPoint = IntPtr.Size == 8 ? x64 : x86;
			return filter && p.EntryPoint != null ? p : null;
		}
		#endregion

		/// <summary>
		/// Runs the plug-in on a copy of img (its RGB planes; alpha is kept) and returns the copy, or null when the user
		/// cancelled. Throws BadImageFormatException when the library can't be loaded here, ExternalException on a plug-in error.
		/// </summary>
		public Bitmap Apply(Bitmap img)
		{
			IntPtr lib = Kernel32.LoadLibrary(Path);
			if (lib == IntPtr.Zero)
				throw new BadImageFormatException(Path + " can't be loaded on this machine", Path);
			try
			{
				IntPtr proc = Kernel32.GetProcAddress(lib, EntryPoint);
				if (proc == IntPtr.Zero)
					throw new EntryPointNotFoundException(EntryPoint);
				// The delegate is kept in a field, and Run uses it while the library stays loaded.
				entry = (filter_entry_proc_delegate) Marshal.GetDelegateForFunctionPointer(proc, typeof(filter_entry_proc_delegate));
				return Run(img);
			}
			finally
			{
				// The library is freed only after Run returns or throws.
				Kernel32.FreeLibrary(lib);
			}
		}

		private Bitmap Run(Bitmap img)
		{
			width = img.Width;
			height = img.Height;
			// The record's sizes and rects are 16-bit, so each side is limited to 32767.
			if (width > short.MaxValue || height > short.MaxValue)
				throw new ArgumentException("image too large for the filter record");
			Rectangle all = new Rectangle(0, 0, width, height);
			// The clone in a fixed 32-bit ARGB format gives every pixel 4 bytes in BGRA order for
			// the indexing below; img itself is not changed.
			Bitmap dst = img.Clone(all, PixelFormat.Format32bppArgb);
			BitmapData bd = dst.LockBits(all, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
			stride = bd.Stride;
			pixels = new byte[stride * height];
			Marshal.Copy(bd.Scan0, pixels, 0, pixels.Length);
			dst.UnlockBits(bd);

			short result = 0;
			IntPtr data = IntPtr.Zero;
			try
			{
				fr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(FilterRecord)));
				// The record is copied once; after that, both sides read and write it in place by
				// field offset.
				Marshal.StructureToPtr(NewRecord(), fr, false);
				Phase = PS_PHASE.PARAMETERS;
				// Each later selector is sent only while result is still 0.
				entry(filterSelectorParameters, fr, ref data, ref result);
				if (result == 0)
				{
					Phase = PS_PHASE.PREPARE;
					entry(filterSelectorPrepare, fr, ref data, ref result);
				}
				if (result == 0)
				{
					Phase = PS_PHASE.START;
					entry(filterSelectorStart, fr, ref data, ref result);
					// The plug-in requests pixels by writing inRect and outRect into the record;
					// Run keeps advancing and continuing until both are empty or an error occurs.
					while (result == 0 && (!Empty(ReadRect("inRect")) || !Empty(ReadRect("outRect"))))
					{
						result = AdvanceState();
						if (result == 0)
							entry(filterSelectorContinue, fr, ref data, ref result);
					}
					// The last request's output was never stored by a further AdvanceState, so it
					// is written back here.
					StoreOut();
					if (result == 0)
					{
						Phase = PS_PHASE.FINISH;
						entry(filterSelectorFinish, fr, ref data, ref result);
					}
				}
			}
			finally
			{
				Phase = PS_PHASE.NONE;
				// Runs on success, on error and on exception alike.
				FreeAll();
			}
			if (result != 0)
			{
				dst.Dispose();
				if (result == userCanceledErr)
					return null;
				throw new ExternalException(Name + ": the filter failed with error " + result, result);
			}
			// Only on success does the processed array go back into dst.
			bd = dst.LockBits(all, ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
			Marshal.Copy(pixels, 0, bd.Scan0, pixels.Length);
			dst.UnlockBits(bd);
			pixels = null;
			return dst;
		}

		private unsafe FilterRecord NewRecord()
		{
			// The delegates stay in fields for as long as the plug-in may call them.
			advanceState = new advance_state_proc_delegate(AdvanceState);
			abortProc = new abort_proc_delegate(AbortProc);
			progressProc = new progress_proc_delegate(ProgressProc);
			hp = new HandleProcs();
			hp.handleProcsVersion = 1;
			hp.numHandleProcs = 8;
			hp.newProc = new handle_new_proc_delegate(HandleNew);
			hp.disposeProc = new handle_dispose_proc_delegate(HandleDispose);
			hp.getSizeProc = new handle_get_size_proc_delegate(HandleGetSize);
			hp.setSizeProc = new handle_set_size_proc_delegate(HandleSetSize);
			hp.lockProc = new handle_lock_proc_delegate(HandleLock);
			hp.unlockProc = new handle_unlock_proc_delegate(HandleUnlock);
			hp.recoverSpaceProc = new handle_recover_space_proc_delegate(HandleRecoverSpace);
			hp.disposeRegularHandleProc = new handle_dispose_regular_proc_delegate(HandleDispose);
			// The tables are copied into unmanaged memory, and the record points at those copies.
			handleProcs = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(HandleProcs)));
			Marshal.StructureToPtr(hp, handleProcs, false);
			bp = new BufferProcs();
			bp.bufferProcsVersion = 2;
			bp.numBufferProcs = 5;
			bp.allocateProc = new buffer_allocate_proc_delegate(BufferAllocate);
			bp.lockProc = new buffer_lock_proc_delegate(BufferLock);
			bp.unlockProc = new buffer_unlock_proc_delegate(BufferUnlock);
			bp.freeProc = new buffer_free_proc_delegate(BufferFree);
			bp.spaceProc = new buffer_space_proc_delegate(BufferSpace);
			bufferProcs = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(BufferProcs)));
			Marshal.StructureToPtr(bp, bufferProcs, false);

			FilterRecord r = new FilterRecord();
			r.abortProc = abortProc;
			r.progressProc = progressProc;
			// Width and height go into both the 16-bit fields and the 32-bit bigDocumentData.
			r.imageSize.h = r.wholeSize.h = r.filterRect.right = (short) width;
			r.imageSize.v = r.wholeSize.v = r.filterRect.bottom = (short) height;
			r.planes = 3;
			r.background = RGB(BackColor);
			r.foreground = RGB(ForeColor);
			r.backColor = ToFilterColor(BackColor);
			r.foreColor = ToFilterColor(ForeColor);
			// maxSpace and bufferSpace report 64 << 20 bytes.
			r.maxSpace = r.bufferSpace = BufferSpace();
			r.hostSig = 0x4C4E5652; // 'LNVR'
			r.imageMode = 3; // plugInModeRGBColor
			// 72 pixels per inch in 16.16 fixed point.
			r.imageHRes = r.imageVRes = 72 << 16;
			r.bufferProcs = bufferProcs;
			r.handleProcs = handleProcs;
			r.advanceState = advanceState;
			// Input and output are interleaved, one byte per plane and three planes per pixel;
			// Fetch builds each buffer with the plane count actually requested.
			r.inColumnBytes = r.outColumnBytes = 3;
			r.inPlaneBytes = r.outPlaneBytes = 1;
			r.depth = 8;
			r.bigDocumentData.imageSize32.h = r.bigDocumentData.wholeSize32.h = r.bigDocumentData.filterRect32.right = width;
			r.bigDocumentData.imageSize32.v = r.bigDocumentData.wholeSize32.v = r.bigDocumentData.filterRect32.bottom = height;
			r.reserved = new char[46];
			return r;
		}

		static RGBColor RGB(Color c)
		{
			RGBColor r = new RGBColor();
			// Multiplying by 257 maps 0..255 onto 0..65535: 255 becomes 65535 and 128 becomes
			// 32896.
			r.red = (ushort) (c.R * 257);
			r.green = (ushort) (c.G * 257);
			r.blue = (ushort) (c.B * 257);
			return r;
		}

		static FilterColor ToFilterColor(Color c)
		{
			FilterColor f = new FilterColor();
			f.red = (char) c.R;
			f.green = (char) c.G;
			f.blue = (char) c.B;
			f.alpha = (char) c.A;
			return f;
		}

		#region FilterRecord access by field offset
		/// <summary>
		/// Fields are addressed by their marshalled offset inside the unmanaged record, because the
		/// plug-in updates that record directly.
		/// </summary>
		static int Off(string field) { return Marshal.OffsetOf(typeof(FilterRecord), field).ToInt32(); }
		short R16(string field) { return Marshal.ReadInt16(fr, Off(field)); }
		static bool Empty(VRect16 r) { return r.right <= r.left || r.bottom <= r.top; }

		VRect16 ReadRect(string field)
		{
			// A rect is four 16-bit values in top, left, bottom, right order.
			int o = Off(field);
			VRect16 r = new VRect16();
			r.top = Marshal.ReadInt16(fr, o);
			r.left = Marshal.ReadInt16(fr, o + 2);
			r.bottom = Marshal.ReadInt16(fr, o + 4);
			r.right = Marshal.ReadInt16(fr, o + 6);
			return r;
		}
		#endregion

		#region Pixel exchange
		/// <summary>
		/// Planes 0, 1 and 2 map to bytes 2, 1 and 0 of a BGRA pixel; plane 3 and above map to byte
		/// 3.
		/// </summary>
		static int Chan(int plane) { return plane < 3 ? 2 - plane : 3; }
		/// <summary>
		/// Folds a coordinate into 0..max-1, so positions outside the image repeat the nearest
		/// edge.
		/// </summary>
		static int Clamp(int v, int max) { return v < 0 ? 0 : v >= max ? max - 1 : v; }

		// Copies the image part of rect/planes into a new interleaved buffer, repeating edge pixels outside the image.
		IntPtr Fetch(VRect16 rc, int lo, int hi, out int rowBytes)
		{
			int np = hi - lo + 1, w = rc.right - rc.left, h = rc.bottom - rc.top;
			// Rows are w * np bytes with no padding; an empty rect or plane range gives 0 and no
			// buffer.
			rowBytes = Empty(rc) || np <= 0 ? 0 : w * np;
			if (rowBytes == 0)
				return IntPtr.Zero;
			byte[] buf = new byte[rowBytes * h];
			for (int y = 0; y < h; y++)
			{
				// With left -2, both columns before the image read column 0.
				int row = Clamp(rc.top + y, height) * stride;
				for (int x = 0; x < w; x++)
					for (int p = 0; p < np; p++)
						buf[y * rowBytes + x * np + p] = pixels[row + Clamp(rc.left + x, width) * 4 + Chan(lo + p)];
			}
			// Each call allocates a new unmanaged copy; AdvanceState frees the previous one.
			IntPtr ptr = Marshal.AllocHGlobal(buf.Length);
			Marshal.Copy(buf, 0, ptr, buf.Length);
			return ptr;
		}

		// Writes the output buffer of the last request back into the image.
		void StoreOut()
		{
			int np = lastOutHi - lastOutLo + 1, w = lastOut.right - lastOut.left, h = lastOut.bottom - lastOut.top;
			if (outBuf == IntPtr.Zero)
				return;
			byte[] buf = new byte[outRowBytes * h];
			Marshal.Copy(outBuf, buf, 0, buf.Length);
			// Parts of the out rect outside the image are skipped rather than clamped, so repeated
			// edge pixels are not written back.
			for (int y = System.Math.Max(0, -lastOut.top); y < h && lastOut.top + y < height; y++)
				for (int x = System.Math.Max(0, -lastOut.left); x < w && lastOut.left + x < width; x++)
					for (int p = 0; p < np; p++)
						pixels[(lastOut.top + y) * stride + (lastOut.left + x) * 4 + Chan(lastOutLo + p)] = buf[y * outRowBytes + x * np + p];
			// The buffer is freed and cleared, so a second call writes nothing.
			Marshal.FreeHGlobal(outBuf);
			outBuf = IntPtr.Zero;
		}

		/// <summary>
		/// advanceState: stores the previous output, then hands the plug-in the pixels of the inRect and outRect it asks for.
		/// </summary>
		private short AdvanceState()
		{
			// Calls outside the start and continue loop are refused.
			if (Phase != PS_PHASE.START)
				return errPlugInHostInsufficient;
			// The previous output is written back before its buffer is replaced.
			StoreOut();
			if (inBuf != IntPtr.Zero)
				Marshal.FreeHGlobal(inBuf);
			int inRowBytes;
			inBuf = Fetch(ReadRect("inRect"), R16("inLoPlane"), R16("inHiPlane"), out inRowBytes);
			lastOut = ReadRect("outRect");
			lastOutLo = R16("outLoPlane");
			lastOutHi = R16("outHiPlane");
			outBuf = Fetch(lastOut, lastOutLo, lastOutHi, out outRowBytes);
			// The new pointers and row sizes go straight into the unmanaged record for the plug-in
			// to read.
			Marshal.WriteIntPtr(fr, Off("inData"), inBuf);
			Marshal.WriteInt32(fr, Off("inRowBytes"), inRowBytes);
			Marshal.WriteIntPtr(fr, Off("outData"), outBuf);
			Marshal.WriteInt32(fr, Off("outRowBytes"), outRowBytes);
			return 0;
		}
		#endregion

		/// <summary>
		/// Never asks the plug-in to stop; progress reports are ignored.
		/// </summary>
		private byte AbortProc() { return 0; }
		private void ProgressProc(int done, int total) { }

		#region Handle and buffer procs
		private IntPtr HandleNew(uint size)
		{
			// A handle is an unmanaged PspiHandle block whose pointer field holds the data; the
			// plug-in receives the block's address.
			PspiHandle ph = new PspiHandle();
			ph.pointer = Marshal.AllocHGlobal((int) size);
			ph.size = size;
			IntPtr h = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(PspiHandle)));
			Marshal.StructureToPtr(ph, h, false);
			handles[h] = ph;
			return h;
		}

		private void HandleDispose(IntPtr h)
		{
			// Unknown handles are ignored on dispose, report size 0, fail SetSize with -1 and lock
			// to a zero pointer.
			if (!handles.Contains(h))
				return;
			Marshal.FreeHGlobal(((PspiHandle) handles[h]).pointer);
			Marshal.FreeHGlobal(h);
			handles.Remove(h);
		}

		private int HandleGetSize(IntPtr h)
		{
			return handles.Contains(h) ? (int) ((PspiHandle) handles[h]).size : 0;
		}

		private short HandleSetSize(IntPtr h, int newSize)
		{
			if (!handles.Contains(h))
				return -1;
			PspiHandle ph = (PspiHandle) handles[h];
			// The data may move when it is resized, so the new pointer is written back into the
			// unmanaged block and into the table.
			ph.pointer = Marshal.ReAllocHGlobal(ph.pointer, (IntPtr) newSize);
			ph.size = (uint) newSize;
			Marshal.StructureToPtr(ph, h, false);
			handles[h] = ph;
			return 0;
		}

		private IntPtr HandleLock(IntPtr h, byte moveHigh)
		{
			return handles.Contains(h) ? ((PspiHandle) handles[h]).pointer : IntPtr.Zero;
		}

		private void HandleUnlock(IntPtr h) { }
		private void HandleRecoverSpace(int size) { }

		private unsafe short BufferAllocate(int size, IntPtr* ptr)
		{
			*ptr = Marshal.AllocHGlobal(size);
			// The size is recorded so that BufferFree and FreeAll release only buffers this host
			// allocated.
			buffers[*ptr] = size;
			return 0;
		}

		/// <summary>
		/// Buffers are plain unmanaged memory, so lock returns the same pointer and unlock does
		/// nothing.
		/// </summary>
		private IntPtr BufferLock(IntPtr ptr, byte moveHigh) { return ptr; }
		private void BufferUnlock(IntPtr ptr) { }

		private void BufferFree(IntPtr ptr)
		{
			if (buffers.Contains(ptr))
			{
				Marshal.FreeHGlobal(ptr);
				buffers.Remove(ptr);
			}
		}

		private int BufferSpace() { return 64 << 20; }
		#endregion

		private void FreeAll()
		{
			// The keys are copied first because disposing removes entries from the table being
			// walked; handles and buffers the plug-in left allocated are freed here.
			foreach (IntPtr h in new ArrayList(handles.Keys))
				HandleDispose(h);
			foreach (IntPtr b in new ArrayList(buffers.Keys))
				BufferFree(b);
			foreach (IntPtr p in new IntPtr[] { inBuf, outBuf, fr, handleProcs, bufferProcs })
				if (p != IntPtr.Zero)
					Marshal.FreeHGlobal(p);
			// Zeroing the fields keeps a later FreeAll or StoreOut from freeing these blocks
			// again.
			inBuf = outBuf = fr = handleProcs = bufferProcs = IntPtr.Zero;
		}
	}
}

/*
 * Opens a SWF file and reads only its header: it checks the signature, unwraps a compressed body
 * and decodes the frame RECT bit by bit into a pixel width and height. ReadBits keeps a partial
 * byte between calls, so the RECT fields must be read in order. Any failure closes the stream
 * before throwing.
 */
namespace Lanviro.Flash.SWF
{
	using System;
	using System.IO;
	using System.IO.Compression;

	public class SWFHeader
	{
		public int width;
		public int height;
	}

	public class SWFReader
	{
		public SWFHeader swfHeader = new SWFHeader();
		private string path;
		private Stream stream;
		private int bitBuf, bitPos;

		public SWFReader(string path)
		{
			this.path = path;
			stream = new FileStream(path, FileMode.Open, FileAccess.Read);
		}

		// Reads the signature (FWS plain, CWS zlib after byte 8), then the frame RECT in twips.
		public void ReadHeader()
		{
			byte[] b = new byte[8];
			int n = stream.Read(b, 0, 8);
			if(n < 8 || (b[0] != 'F' && b[0] != 'C') || b[1] != 'W' || b[2] != 'S')
			{
				Close();
				System.Windows.Forms.MessageBox.Show(path + " is not a Flash (SWF) file.");
				throw new InvalidDataException(path + " is not a SWF file");
			}
			if(b[0] == 'C')
			{
				// DeflateStream reads raw deflate data, so the two-byte zlib header is skipped
				// first.
				stream.ReadByte();
				stream.ReadByte();
				stream = new DeflateStream(stream, CompressionMode.Decompress);
			}
			int nbits = ReadBits(5, false);
			int xmin = ReadBits(nbits, true), xmax = ReadBits(nbits, true);
			int ymin = ReadBits(nbits, true), ymax = ReadBits(nbits, true);
			// Twips are 1/20 of a pixel: xmin 0 and xmax 11000 give a width of 550.
			swfHeader.width = (xmax - xmin) / 20;
			swfHeader.height = (ymax - ymin) / 20;
		}

		private int ReadBits(int n, bool signed)
		{
			int v = 0;
			for(int i=0; i<n; i++)
			{
				if(bitPos == 0)
				{
					bitBuf = stream.ReadByte();
					if(bitBuf < 0)
					{
						Close();
						throw new EndOfStreamException(path);
					}
					bitPos = 8;
				}
				bitPos--;
				v = (v << 1) | ((bitBuf >> bitPos) & 1);
			}
			// Sign-extends the n-bit field; for n 5, v 31 becomes -1.
			return (signed && n > 0) ? (v << (32-n)) >> (32-n) : v;
		}

		public void Close()
		{
			stream.Close();
		}
	}
}

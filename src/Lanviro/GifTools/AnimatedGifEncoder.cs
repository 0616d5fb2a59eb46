/*
 * Turns bitmaps into a GIF89a animation. Start sets the output stream and drops old frames.
 * SetRepeat, SetDelay and SetTransparent set state that AddFrame and Finish read. AddFrame stores
 * each frame's pixels with the current delay. Finish builds one palette, maps every pixel to an
 * index and LZW-packs each frame into 255-byte sub-blocks in a memory buffer, which is copied to
 * the output stream at the end. A pixel value of 0 means transparent throughout, because AddFrame
 * makes every other pixel fully opaque.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Lanviro.GifTools
{
	/// <summary>
	/// Writes a GIF89a animation. Frames are kept until Finish, which quantizes all of them into one
	/// global colour table (the entry after the colours is the transparent index, set on every frame
	/// so that libgdiplus composites partial frames) and sizes the screen to cover every frame.
	/// </summary>
	public class AnimatedGifEncoder
	{
		private Stream output;
		private MemoryStream buf;
		private int repeat=-1;
		private int delay;
		private Color transparent=Color.Empty;
		private ArrayList frames=new ArrayList();

		public bool Additive;
		/// <summary>Frames are full images whose transparent areas show the background (disposal 2).</summary>
		public bool GlobalTransp;

		private class Frame
		{
			public int[] px;
			public int w,h,delay,disposal;
			public Point loc;
		}

		public void Start(Stream os)
		{
			output=os;
			frames.Clear();
		}

		/// <summary>0 loops forever, n>0 loops n times, -1 writes no loop count.</summary>
		public void SetRepeat(int iter)
		{
			repeat=iter;
		}

		/// <summary>Delay of the following frames in milliseconds.</summary>
		public void SetDelay(int ms)
		{
			// Converts to GIF hundredths of a second, rounding to nearest: 125 ms gives (125+5)/10
			// = 13.
			delay=(ms+5)/10;
		}

		public void SetTransparent(Color c)
		{
			transparent=c;
		}

		/// <summary>Adds a frame at loc; the pixels listed in transpPixels (Points) become transparent.</summary>
		public void AddFrame(Bitmap img,ArrayList transpPixels,Point loc)
		{
			Frame f=new Frame();
			f.w=img.Width;
			f.h=img.Height;
			f.px=ImageUtil.ReadPixels32(img);
			// Forcing alpha to 255 keeps opaque black (0xFF000000) apart from 0, the transparent
			// marker.
			for(int i=0;i<f.px.Length;i++) f.px[i]|=unchecked((int)0xFF000000);
			if(transpPixels!=null)
			{
				foreach(Point p in transpPixels)
				{
					// Points outside the frame are ignored.
					if(p.X>=0&&p.Y>=0&&p.X<f.w&&p.Y<f.h) f.px[p.Y*f.w+p.X]=0;
				}
			}
			f.loc=loc;
			f.delay=delay;
			// Disposal 2 restores the background after the frame is shown; 1 leaves it in place,
			// so the next frame draws over it.
			f.disposal=(GlobalTransp&&!Additive)?2:1;
			frames.Add(f);
		}

		public void Finish()
		{
			int[] palette;
			Octree tree=null;
			if(LanviroSetup.GifOctreeComp)
			{
				// 255 leaves at most, so the palette plus the transparent entry fits in 256
				// indices and one byte per pixel.
				tree=new Octree(255);
				foreach(Frame f in frames)
				{
					foreach(int c in f.px)
					{
						if(c!=0) tree.Add(c);
					}
				}
				palette=tree.MakePalette();
			}
			else
			{
				// fixed 6x7x6 colour cube
				palette=new int[252];
				for(int i=0;i<252;i++)
				{
					// Red and blue take 6 levels (0..5 times 51) and green takes 7 (0..6 times
					// 255/6). Index = red*42 + green*6 + blue.
					palette[i]=((i/42)*51<<16)|((i/6%7)*255/6<<8)|(i%6*51);
				}
			}
			// The transparent index is the first slot after the real colours.
			int transIndex=palette.Length;
			// Smallest table size 2^bits above transIndex. For 252 cube colours, 256 > 252 gives
			// bits 8. For a one-colour palette, bits is 1.
			int bits=1;
			while((1<<bits)<=transIndex) bits++;
			// The logical screen is the union of all frame rectangles measured from the origin.
			int sw=0,sh=0;
			foreach(Frame f in frames)
			{
				sw=Math.Max(sw,f.loc.X+f.w);
				sh=Math.Max(sh,f.loc.Y+f.h);
			}
			buf=new MemoryStream();
			WriteString("GIF89a");
			WriteShort(sw);
			WriteShort(sh);
			// 0x80 sets the global colour table flag. Colour resolution and table size are both
			// stored as bits-1, and the table holds 2^bits entries.
			buf.WriteByte((byte)(0x80|((bits-1)<<4)|(bits-1)));
			buf.WriteByte((byte)transIndex);
			buf.WriteByte(0);
			for(int i=0;i<(1<<bits);i++)
			{
				// Slots past the palette, the transparent index among them, get the transparent
				// colour.
				int c=i<transIndex?palette[i]:transparent.ToArgb();
				buf.WriteByte((byte)(c>>16));
				buf.WriteByte((byte)(c>>8));
				buf.WriteByte((byte)c);
			}
			// NETSCAPE2.0 loop count; without looping an empty application block still marks the file as an animation for libgdiplus
			buf.Write(new byte[]{0x21,0xFF,11},0,3);
			if(repeat>=0)
			{
				WriteString("NETSCAPE2.0");
				buf.WriteByte(3);
				buf.WriteByte(1);
				WriteShort(repeat);
			}
			else
			{
				WriteString("LANVIRO 1.0");
			}
			buf.WriteByte(0);
			foreach(Frame f in frames)
			{
				// Graphic control extension. The low bit turns on transparency, and every frame
				// points at transIndex.
				buf.Write(new byte[]{0x21,0xF9,4,(byte)((f.disposal<<2)|1)},0,4);
				WriteShort(f.delay);
				buf.WriteByte((byte)transIndex);
				buf.WriteByte(0);
				buf.WriteByte(0x2C);
				WriteShort(f.loc.X);
				WriteShort(f.loc.Y);
				WriteShort(f.w);
				WriteShort(f.h);
				buf.WriteByte(0);
				byte[] indices=new byte[f.px.Length];
				for(int i=0;i<indices.Length;i++)
				{
					// Cube mapping rounds each channel to its level. For (255,128,0): red
					// (1275+127)/255 = 5, green (768+127)/255 = 3, blue 0, giving index 5*42 + 3*6
					// = 228, which holds (255,127,0).
					int c=f.px[i];
					if(c==0) indices[i]=(byte)transIndex;
					else if(tree!=null) indices[i]=(byte)tree.Map(c);
					else indices[i]=(byte)((((c>>16)&255)*5+127)/255*42+(((c>>8)&255)*6+127)/255*6+((c&255)*5+127)/255);
				}
				// GIF needs an LZW minimum code size of at least 2.
				WriteLzw(indices,bits<2?2:bits);
			}
			buf.WriteByte(0x3B);
			buf.WriteTo(output);
			output.Flush();
			buf=null;
			frames.Clear();
		}

		private void WriteShort(int v)
		{
			buf.WriteByte((byte)v);
			buf.WriteByte((byte)(v>>8));
		}

		private void WriteString(string s)
		{
			foreach(char c in s) buf.WriteByte((byte)c);
		}

		// LZW with variable code length (GIF89a appendix F), packed LSB first into 255-byte sub-blocks
		private byte[] block=new byte[256];
		private int blockLen,bitBuf,bitCount;

		private void WriteLzw(byte[] data,int minCodeSize)
		{
			buf.WriteByte((byte)minCodeSize);
			// Codes below clear stand for single indices. clear resets the table and eoi ends the
			// data.
			int clear=1<<minCodeSize,eoi=clear+1;
			int next=eoi+1,size=minCodeSize+1;
			Dictionary<int,int> dict=new Dictionary<int,int>();
			blockLen=bitBuf=bitCount=0;
			PutCode(clear,size);
			int prefix=data[0];
			for(int i=1;i<data.Length;i++)
			{
				// prefix is a code below 4096, so shifting it by 8 and adding the next byte gives
				// a unique key for the string.
				int key=(prefix<<8)|data[i];
				int code;
				if(dict.TryGetValue(key,out code))
				{
					prefix=code;
					continue;
				}
				PutCode(prefix,size);
				// Once 4096 codes are used (the 12-bit limit), a clear code is written and the
				// table starts over.
				if(next==4096)
				{
					PutCode(clear,size);
					dict.Clear();
					next=eoi+1;
					size=minCodeSize+1;
				}
				else
				{
					dict[key]=next;
					if(next==(1<<size)) size++;
					next++;
				}
				prefix=data[i];
			}
			PutCode(prefix,size);
			PutCode(eoi,size);
			if(bitCount>0) PutByte(bitBuf);
			if(blockLen>0) FlushBlock();
			buf.WriteByte(0);
		}

		private void PutCode(int code,int size)
		{
			// Codes are packed least significant bit first. Whole bytes move to the block and
			// leftover bits stay in bitBuf.
			bitBuf|=code<<bitCount;
			bitCount+=size;
			while(bitCount>=8)
			{
				PutByte(bitBuf);
				bitBuf>>=8;
				bitCount-=8;
			}
		}

		private void PutByte(int b)
		{
			block[blockLen++]=(byte)b;
			// A GIF data sub-block holds at most 255 bytes after its length byte.
			if(blockLen==255) FlushBlock();
		}

		private void FlushBlock()
		{
			buf.WriteByte((byte)blockLen);
			buf.Write(block,0,blockLen);
			blockLen=0;
		}

		private class Node
		{
			public Node[] ch=new Node[8];
			public bool leaf;
			public long r,g,b;
			public int n,index;
			public Node nextReducible;
		}

		/// <summary>Octree colour quantizer: colours share a node down to the depth the colour limit allows.</summary>
		private class Octree
		{
			private Node root=new Node();
			private Node[] reducible=new Node[8];
			private int leaves,max;

			public Octree(int maxColors)
			{
				max=maxColors;
			}

			public void Add(int c)
			{
				Node node=root;
				// Each level takes one bit of red, green and blue, most significant first. Descent
				// stops early at a node that was merged into a leaf.
				for(int level=0;!node.leaf;level++)
				{
					int i=ChildIndex(c,level);
					if(node.ch[i]==null)
					{
						Node nn=new Node();
						if(level==7)
						{
							nn.leaf=true;
							leaves++;
						}
						else
						{
							// New inner nodes go on their depth's list, so Reduce can find merge
							// candidates deepest first.
							nn.nextReducible=reducible[level+1];
							reducible[level+1]=nn;
						}
						node.ch[i]=nn;
					}
					node=node.ch[i];
				}
				node.r+=(c>>16)&255;
				node.g+=(c>>8)&255;
				node.b+=c&255;
				node.n++;
				while(leaves>max) Reduce();
			}

			private void Reduce()
			{
				int level=7;
				while(reducible[level]==null) level--;
				Node node=reducible[level];
				reducible[level]=node.nextReducible;
				int merged=0;
				for(int i=0;i<8;i++)
				{
					Node c=node.ch[i];
					if(c==null) continue;
					node.r+=c.r;
					node.g+=c.g;
					node.b+=c.b;
					node.n+=c.n;
					merged++;
				}
				node.ch=null;
				node.leaf=true;
				// The merged children are replaced by one new leaf, so the leaf count falls by
				// merged-1.
				leaves-=merged-1;
			}

			public int[] MakePalette()
			{
				ArrayList list=new ArrayList();
				Collect(root,list);
				// With no opaque pixels, a single black entry keeps the palette non-empty.
				if(list.Count==0) list.Add(0);
				return (int[])list.ToArray(typeof(int));
			}

			private void Collect(Node node,ArrayList list)
			{
				if(node.leaf)
				{
					// Leaves get indices in depth-first order, the same order as the palette
					// entries. Map reads these indices back.
					node.index=list.Count;
					list.Add((int)(((node.r/node.n)<<16)|((node.g/node.n)<<8)|(node.b/node.n)));
					return;
				}
				foreach(Node c in node.ch)
				{
					if(c!=null) Collect(c,list);
				}
			}

			public int Map(int c)
			{
				Node node=root;
				for(int level=0;!node.leaf;level++)
				{
					node=node.ch[ChildIndex(c,level)];
				}
				return node.index;
			}

			private static int ChildIndex(int c,int level)
			{
				int shift=7-level;
				// Example: at level 0, a colour with red bit 7 set, green bit 7 clear and blue bit
				// 7 set gives child index 0b101 = 5.
				return (((c>>(16+shift))&1)<<2)|(((c>>(8+shift))&1)<<1)|((c>>shift)&1);
			}
		}
	}
}

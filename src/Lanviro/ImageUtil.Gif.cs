using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;

namespace Lanviro
{
	public static partial class ImageUtil
	{
		/// <summary>
		/// prev and cur have the same size. Returns the part of cur inside the smallest rectangle
		/// holding every pixel that differs from prev, located relative to cur; 1x1 at (0,0) if none differ.
		/// </summary>
		public static LayerImageWrapper ReduceDuplicate(Bitmap prev,Bitmap cur)
		{
			int w=cur.Width,h=cur.Height;
			int[] a=ReadPixels32(prev),b=ReadPixels32(cur);
			int left=w,top=h,right=-1,bottom=-1;
			for(int y=0;y<h;y++)
			{
				for(int x=0;x<w;x++)
				{
					if(a[y*w+x]!=b[y*w+x])
					{
						if(x<left) left=x;
						if(x>right) right=x;
						if(y<top) top=y;
						bottom=y;
					}
				}
			}
			Rectangle rect=right<0?new Rectangle(0,0,1,1):Rectangle.FromLTRB(left,top,right+1,bottom+1);
			return new LayerImageWrapper(cur.Clone(rect,PixelFormat.Format32bppArgb),rect.Location,false);
		}

		/// <summary>
		/// True if a pixel has alpha below 255; transp then lists their positions as Points, else it is null.
		/// </summary>
		public static bool containsTransparentColor(Bitmap bmp,out ArrayList transp)
		{
			int w=bmp.Width;
			int[] px=ReadPixels32(bmp);
			transp=null;
			for(int i=0;i<px.Length;i++)
			{
				if((uint)px[i]<0xFF000000)
				{
					if(transp==null) transp=new ArrayList();
					transp.Add(new Point(i%w,i/w));
				}
			}
			return transp!=null;
		}
	}
}

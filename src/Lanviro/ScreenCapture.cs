using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections;


namespace Lanviro
{
    /// <summary>
    /// A class to take snapshots from the screen.
    /// </summary>
    public class ScreenCapture
	{
        /// <summary>
        /// This matches the EnumWindows callback shape. Returning nonzero keeps the enumeration
        /// going.
        /// </summary>
        public delegate int Callback(int hWnd, int lParam);

		#region cursor capturing
        public static Image CaptureCursor()
        {
            User32.CURSORINFO pci;
            // GetCursorInfo requires cbSize to be set to the structure size before the call.
            pci.cbSize = Marshal.SizeOf(typeof(User32.CURSORINFO));
            User32.GetCursorInfo(out pci);
            Bitmap bmp = new Bitmap(SystemInformation.CursorSize.Width, SystemInformation.CursorSize.Height);
            Graphics g = Graphics.FromImage(bmp);

            User32.DrawIcon(g, 0, 0, pci.hCursor);
            g.Dispose();

            return bmp;
        }
        /// <summary>
        /// Creates an Image object that contains a screen shot of the entire screen,
        /// also including the current cursor.
        /// </summary>
        /// <returns></returns>
        public static Image CaptureScreenWithCursor()
        {
            User32.CURSORINFO pci;
            pci.cbSize = Marshal.SizeOf(typeof(User32.CURSORINFO));
            User32.GetCursorInfo(out pci);

            Image img = CaptureScreen();

			Graphics g = Graphics.FromImage(img);

            // The cursor image is drawn with its hot spot on the pointer.
            User32.ICONINFO ii;
            User32.GetIconInfo(pci.hCursor, out ii);
            Point pt = new Point(pci.ptScreenPos.X - ii.xHotspot, pci.ptScreenPos.Y - ii.yHotspot);
            User32.DrawIcon(g, pt.X, pt.Y, pci.hCursor);

            g.Dispose();

            return img;
        }
        #endregion

		#region Screen Capturing
        /// <summary>
        /// Creates an Image object containing a screen shot of the entire desktop
        /// </summary>
        /// <returns></returns>
        public static Image CaptureScreen()
        {
            IntPtr wH = User32.GetDesktopWindow();

            return CaptureWindow(wH);
        }
        #endregion

        private static Bitmap adjustCapturedImageBrightness(Image img)
		{
			// this sets the color matrix
			float a = 0.3086f;
			float b = 0.6094f;
			float c = 0.082f;
			float scale = 1.0f;
			float offset = -0.0923f;
			float r = offset;
			float g = offset + 0.015f;
			float bl = offset;
			float att0 = 0.0f;
			float att1 = 0.0f;
			float att2 = 0.0f;
			float att3 = 0.0f;
			float att4 = 1.0f;
			float saturation = 1.0f;
			float rw = 1.0f - saturation;
			float brightness = -0.05f;
			float b2 = 0.1f * (1.0f - brightness);

			// With saturation 1, rw is 0, so every a, b and c term vanishes. The matrix then
			// scales each color by 1 + brightness = 0.95, and the last row adds 0.0127 to red and
			// blue and 0.0277 to green. Example: red 200 becomes about 200 × 0.95 + 0.0127 × 255 ≈
			// 193.
			float[][] elements = {
									 new float[] {a * rw + saturation + brightness, -1 * att0 + a * rw,			-1 * att0 + a * rw,				0, 0},
									 new float[] {att0 + b * rw,					1 * b * rw + saturation + brightness,	-1 * att0 + a * rw,				0, 0},
									 new float[] {att0 + c * rw,					att0 + c * rw,							1 * c * rw + saturation + brightness,	0, 0},
									 new float[] {att0 + att1,						att0 + att1,							att0 + att1,							scale, 0},
									 new float[] {r + b2,							g + b2,									bl + b2,								0, 1}
								 };

			ColorMatrix colorMatrix = new ColorMatrix(elements);
			ImageAttributes ia = new ImageAttributes();
			ia.SetColorMatrix (colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
			// apply it to a copy image
			Bitmap temp = new Bitmap(img.Width, img.Height);
			Graphics gr = Graphics.FromImage(temp);
			gr.DrawImage(img, new Rectangle(0,0,temp.Width,temp.Height), 0, 0, temp.Width, temp.Height, GraphicsUnit.Pixel, ia);
			gr.Dispose();

			return temp;
		}

        #region Scroll Window - Capture Window
        /// <summary>
        /// This holds one capture per CaptureActiveWindowScroll(false) call, in order, until
        /// MergeBitmaps clears it. Because it is static, only one scroll session can run at a time
        /// in the process.
        /// </summary>
        static ArrayList tmpBmpArray = new ArrayList();

        /// <summary>
        /// The window that CaptureActiveWindowScroll(false) captures, picked under the cursor on the first call after a merge.
        /// </summary>
        static IntPtr savedHWnd;

        /// <summary>
        /// Compares two captures taken one scroll line apart and returns the height of one scrolled line.
        /// </summary>
        /// <returns>The line height, -1 if no match was found.</returns>
        public static int GetLineHeight(Bitmap bmpHigh, Bitmap bmpLow)
        {
            if (bmpHigh.Width != bmpLow.Width || bmpHigh.Height != bmpLow.Height)
            {
                return -1;
            }

            bool found = false;
            int width = bmpHigh.Width;
            int height = bmpHigh.Height;
            Bitmap part;
            // Offsets run from 1 to maxOffset-1, so with 40 the largest line height that can be
            // detected is 36 once the margin is removed.
            int maxOffset = 40;
            if (height < maxOffset)
            {
                maxOffset = height - 1;
            }
            int margin = 3;
            int sampleHeight = 30;
            // Both captures need at least sampleHeight + margin (33) rows for these strips to fit.
            Bitmap highBottom = bmpHigh.Clone(new Rectangle(0, height - sampleHeight - margin, width, sampleHeight), PixelFormat.Format32bppArgb);
            Bitmap lowTop = bmpLow.Clone(new Rectangle(0, margin, width, sampleHeight), PixelFormat.Format32bppArgb);

            //search the bottom part of the upper image inside the lower image
            int downOffset = 1;
            while (!found && downOffset < maxOffset)
            {
                // If the content moved up by L rows, the strip starting at row height-33 of the
                // upper capture sits at height-33-L in the lower one, and this rectangle reaches
                // it when downOffset equals L+3.
                part = bmpLow.Clone(new Rectangle(0, height - sampleHeight - downOffset, width, sampleHeight), PixelFormat.Format32bppArgb);
                if (ImageUtil.Compare(highBottom, part) == CompareResult.ciCompareOk)
                {
                    found = true;
                }
                else
                {
                    downOffset++;
                }
                part.Dispose();
            }
            highBottom.Dispose();

            if (!found)
            {
                lowTop.Dispose();
                return -1;
            }

            //search the top part of the lower image inside the upper image
            int upOffset = 1;
            found = false;
            while (!found && upOffset < maxOffset)
            {
                // This mirrors the first search. Rows 3 to 32 of the lower capture sit L rows
                // further down in the upper capture, so they match when upOffset equals L+3.
                part = bmpHigh.Clone(new Rectangle(0, upOffset, width, sampleHeight), PixelFormat.Format32bppArgb);
                if (ImageUtil.Compare(lowTop, part) == CompareResult.ciCompareOk)
                {
                    found = true;
                }
                else
                {
                    upOffset++;
                }
                part.Dispose();
            }
            lowTop.Dispose();

            if (!found)
            {
                return -1;
            }

            // Both searches start 3 rows in from the edge, so each offset found is the line height
            // plus the margin. With a 16-pixel line both offsets come out as 19, each drops to 16,
            // and their average is 16.
            downOffset -= margin;
            upOffset -= margin;
            // Integer division rounds down, so estimates of 16 and 17 give 16.
            return (upOffset + downOffset) / 2;
        }

        /// <summary>
        /// Finds the height of the unchanged area at the bottom of two captures (e.g. a horizontal scrollbar).
        /// </summary>
        /// <returns>The height found, 0 if none.</returns>
        public static int getScrollbarSize(Bitmap bmpHigh, Bitmap bmpLow)
        {
            int width = bmpHigh.Width;
            int height = bmpHigh.Height;
            int size = 1;
            bool found = false;

            // This grows a bottom strip one row at a time while both captures agree on it. The
            // first size that differs, minus one, is the count of identical bottom rows. Example:
            // if rows 1 to 17 from the bottom match and row 18 differs, 17 is returned.
            while (!found && size <= 25)
            {
                Bitmap highPart = bmpHigh.Clone(new Rectangle(0, height - size, width, size), PixelFormat.Format32bppArgb);
                Bitmap lowPart = bmpLow.Clone(new Rectangle(0, height - size, width, size), PixelFormat.Format32bppArgb);

                if (ImageUtil.Compare(highPart, lowPart) != CompareResult.ciCompareOk)
                {
                    found = true;
                    size--;
                }
                else
                {
                    size++;
                }
                highPart.Dispose();
                lowPart.Dispose();
            }

            // If the very first row differs the size is 0, and if all 25 rows match the loop ends
            // without found, so 0 is returned as well.
            if (found)
            {
                return size;
            }
            return 0;
        }

        /// <summary>
        /// false appends one capture of the saved window and returns null. true merges everything
        /// captured since the last merge and returns it.
        /// </summary>
        public static Bitmap CaptureActiveWindowScroll(bool finishing)
        {
            //first call if we are going files(scrolling)
            if (finishing)
            {
                return MergeBitmaps();
            }
            else
            {
                // The window is chosen only on the first call of a session. Later calls keep
                // capturing the same handle even after the cursor moves.
                if (tmpBmpArray.Count == 0)
                {
                    Point pt = new Point(System.Windows.Forms.Cursor.Position.X - (System.Windows.Forms.Cursor.Current.Size.Width / 2) + 5, System.Windows.Forms.Cursor.Position.Y - (System.Windows.Forms.Cursor.Current.Size.Height / 2) + 5);
                    User32.POINT cur;
                    cur.X = pt.X;
                    cur.Y = pt.Y;
                    savedHWnd = User32.WindowFromPoint(cur);
                }

                tmpBmpArray.Add(CaptureWindowNoScrollBar(savedHWnd));
                return null;
            }
        }
        /// <summary>
        /// Works with CaptureActiveWindowScroll(bool). 
        /// </summary>
        /// <returns>The Combined result of CaptureActiveWindowScroll() method since last CaptureActiveWindowScroll(true)</returns>
        public static Bitmap MergeBitmaps()
        {
            Bitmap bmpFinal = null;
            Bitmap bmp = null;

            //Since Firstone is the Full image other starting from i=1
            for (int i = 0; i < tmpBmpArray.Count; i++)
            {
                if (i == 0)
                {
                    bmpFinal = (Bitmap)tmpBmpArray[i];
                    bmp = (Bitmap)bmpFinal.Clone();
                }
                else
                {
                    Bitmap tmp = (Bitmap)tmpBmpArray[i];
                    int intersection = bmp.Height;

                    //i.e the last image is less then previous one
                    if (tmp.Height < bmp.Height)
                    {
                        intersection = tmp.Height;
                    }

                    bool exit = false;
                    // The largest overlap is tried first and shrunk one row at a time, so the
                    // first match is the tallest run where the bottom of the previous capture
                    // equals the top of the new one.
                    while (!exit)
                    {
                        //reached zero
                        if (intersection == 0)
                        {
                            exit = true;
                            //no merge happened :(
                        }

                        //continue testing
                        else
                        {
                            Bitmap bmp1 = bmp.Clone(new Rectangle(0, bmp.Height - intersection, bmp.Width, intersection), PixelFormat.Format32bppArgb);
                            Bitmap bmp2 = tmp.Clone(new Rectangle(0, 0, tmp.Width, intersection), PixelFormat.Format32bppArgb);

                            // The quick comparison runs first, and the full comparison only runs
                            // when it passes, because && stops at the first false.
                            if (ImageUtil.QuickCompare(bmp1, bmp2) == CompareResult.ciCompareOk && ImageUtil.Compare(bmp1, bmp2) == CompareResult.ciCompareOk)
                            {
                                //found:), finish it up.
                                exit = true;
                                bmp1.Dispose();
                                bmp2.Dispose();
                            }
                            else
                            {
                                //no match, continue testing:(
                                bmp1.Dispose();
                                bmp2.Dispose();
                                intersection--;
                            }
                        }
                    }

                    // Only the rows of the new capture below the overlap are added. Example: two
                    // 400-row captures that overlap by 100 rows grow the result by 300.
                    Bitmap result = new Bitmap(bmpFinal.Width, bmpFinal.Height + (tmp.Height - intersection));

                    //merging them together :P
                    Graphics g = Graphics.FromImage(result);
                    g.DrawImage(bmpFinal, 0, 0);
                    g.DrawImage(tmp, 0, bmpFinal.Height, new Rectangle(0, intersection, tmp.Width, tmp.Height - intersection), GraphicsUnit.Pixel);
                    g.Dispose();

                    bmpFinal.Dispose();
                    bmp.Dispose();
                    // The next capture is compared with this raw capture, not with the merged
                    // image, since only consecutive captures overlap.
                    bmp = tmp;
                    bmpFinal = result;
                }
            }

            // Emptying the list ends the session, so the next non-finishing call picks a new
            // window. With an empty list the result is null.
            tmpBmpArray.Clear();

            return bmpFinal;
        }
		/// <summary>
        /// Requires IE as Active Window. Smart Capturing, Cheats :) 
		/// Creates an Image object containing a screen shot of the current window,
		/// where scrolling registered. Scrolling continue intill all data is captured,
		/// and capture continue.
		/// </summary>
		/// <returns></returns>
		public static Bitmap CaptureActiveWindowScroll()
		{
			// Example: a 32x32 cursor at (100, 200) gives the point (89, 189). The window under
			// that point is the one that gets scrolled.
			Point pt = new Point(System.Windows.Forms.Cursor.Position.X - (System.Windows.Forms.Cursor.Current.Size.Width / 2) + 5, System.Windows.Forms.Cursor.Position.Y - (System.Windows.Forms.Cursor.Current.Size.Height / 2) + 5);
			User32.POINT cur;
			cur.X = pt.X;
			cur.Y = pt.Y;
			IntPtr wH = User32.WindowFromPoint(cur);

			// A thumb position of 0 in the high word of wParam moves the view to the top before
			// the first capture.
			User32.SendMessage(wH, Message.WM_VSCROLL, (IntPtr)ScrollBar.SB_THUMBPOSITION, 0); // push it to the top
			for (int i = 0; i < 10; i++) //Push it for 10 times
				User32.SendMessage(wH, Message.WM_VSCROLL, (IntPtr)ScrollBar.SB_PAGEUP, 0);
			
			System.Threading.Thread.Sleep(10);

			ArrayList bmpArray = new ArrayList();
			Bitmap bmpHigh = (Bitmap)CaptureWindow(wH);
			// One line down between two captures gives the pair from which the line height is
			// measured.
			User32.SendMessage(wH, Message.WM_VSCROLL, (IntPtr)ScrollBar.SB_LINEDOWN, 0);
			Bitmap bmpLow = (Bitmap)CaptureWindow(wH);

			int lineHeight = 0;
			int scrollBarWidth = 20;

			// If one line down changed nothing, the window does not scroll, and the single capture
			// is the result.
			if (ImageUtil.Compare(bmpHigh, bmpLow) == CompareResult.ciCompareOk)
			{
				bmpArray.Add(bmpHigh);
				bmpLow.Dispose();
			}
			else
			{
				// The right-hand 20 pixels are cut off these captures and every later one, so
				// those columns take no part in any comparison.
				bmpHigh = CropAndDispose(bmpHigh, bmpHigh.Width - scrollBarWidth, bmpHigh.Height);
				bmpLow = CropAndDispose(bmpLow, bmpLow.Width - scrollBarWidth, bmpLow.Height);

				int scrollSize = getScrollbarSize(bmpHigh, bmpLow);
                // Only an identical bottom band 15 to 25 rows tall is cut off. For anything else
                // scrollSize is set to 0, so the later crops subtract nothing.
                if (scrollSize >= 15 && scrollSize <= 25)
				{
					bmpHigh = CropAndDispose(bmpHigh, bmpHigh.Width, bmpHigh.Height - scrollSize);
					bmpLow = CropAndDispose(bmpLow, bmpLow.Width, bmpLow.Height - scrollSize);
				}
                else
                    scrollSize = 0;

				bmpArray.Add(bmpHigh);//ArrayList, containing all captured images.
				lineHeight = GetLineHeight(bmpHigh, bmpLow);
				bmpLow.Dispose();

				//found a good match
				if (lineHeight > 0)
				{
					// This undoes the test scroll, so the first loop step lands back on the line
					// after bmpHigh.
					User32.SendMessage(wH, Message.WM_VSCROLL, (IntPtr)ScrollBar.SB_LINEUP, 0); // push it back up

					Bitmap temp = (Bitmap)bmpHigh.Clone();
					bool exit = false;

					while (!exit)
					{
						User32.SendMessage(wH, Message.WM_VSCROLL, (IntPtr)ScrollBar.SB_LINEDOWN, 0);
						System.Threading.Thread.Sleep(10);
						Bitmap full = (Bitmap)CaptureWindow(wH);
						Bitmap curr = CropAndDispose(full, full.Width - scrollBarWidth, full.Height - scrollSize);

						// When scrolling no longer changes the window, the bottom has been reached
						// and the loop stops.
						if (ImageUtil.Compare(curr, temp) == CompareResult.ciCompareOk)
						{
							//last image reached, break
							exit = true;
							curr.Dispose();
							temp.Dispose();
						}
						else
						{
							temp.Dispose();
							temp = curr;
							// Each step adds only the bottom lineHeight rows, which is the part
							// newly scrolled into view.
							bmpArray.Add(temp.Clone(new Rectangle(0, temp.Height - lineHeight, temp.Width, lineHeight), PixelFormat.Format32bppArgb));
						}
					}
				}
			}

			//Combine them all together
			Bitmap firstOne = (Bitmap)bmpArray[0];
			int width = firstOne.Width;
			// Each strip after the first is lineHeight rows tall. Example: a 500-row first capture
			// plus 30 strips of 16 rows gives 980 rows. When no line height was found the list
			// holds only one capture, so the result is just its height.
			int height = firstOne.Height + (lineHeight * (bmpArray.Count - 1));

			Bitmap bmpResult = new Bitmap(width, height);
			Graphics g = Graphics.FromImage(bmpResult);
			int pos = 0;
			for (int i = 0; i < bmpArray.Count; i++)
			{
				Bitmap bmp = (Bitmap)bmpArray[i];
				g.DrawImage(bmp, new Point(0, pos));
				pos += bmp.Height;
                bmp.Dispose();
			}

			g.Dispose();
			
			// return final image
			return bmpResult;
        }

        /// <summary>
        /// Creates an Image object containing a screen shot of the window under the cursor.
        /// </summary>
        public static Bitmap CaptureActiveWindow()
        {
            Point pt = new Point(System.Windows.Forms.Cursor.Position.X - (System.Windows.Forms.Cursor.Current.Size.Width / 2) + 5, System.Windows.Forms.Cursor.Position.Y - (System.Windows.Forms.Cursor.Current.Size.Height / 2) + 5);
            User32.POINT cur;
            cur.X = pt.X;
            cur.Y = pt.Y;
            IntPtr wH = User32.WindowFromPoint(cur);
            return (Bitmap)CaptureWindow(wH);
        }
          #endregion
        #region Capture Control Text

        public static string CaptureControlText(Point p)
        {
            int targethWnd;
            System.Text.StringBuilder text = new System.Text.StringBuilder(256);
            System.Text.StringBuilder classText = new System.Text.StringBuilder(256);

            User32.POINT cur;
            cur.X = p.X;
            cur.Y = p.Y;
            targethWnd = (int)User32.WindowFromPoint(cur);
            User32.GetClassName(targethWnd, classText, 256);
            // WM_GETTEXT copies at most 255 characters plus the terminating null into the
            // 256-character buffer, so longer text is cut.
            User32.SendMessageGetText(targethWnd, WindowsMessages.WM_GETTEXT, 256, text);

            return text.ToString().Trim();
        }
        public void CaptureControlText()
        {
            int targethWnd;
            int topHWnd;
            int childHWnd;
            int fChildHWnd;
            int deskHWnd;
            System.Text.StringBuilder text = new System.Text.StringBuilder(256);
            //Enumerate windows to find the control at the given position

            //Get the text from the window handle (the first 256 characters)
            //First get the foreground window
            topHWnd = User32.GetForegroundWindow();
            // GetWindowText returns the number of characters copied, so 0 sends WM_GETTEXT
            // instead.
            if (User32.GetWindowText(topHWnd, text, 256) > 0)
            {
                //if the foreground window has text, use it 
                MessageBox.Show("GetForgroundWindow| hWnd: " + topHWnd + " Title: " + text.ToString());
            }
            else
            {
                //otherwise send a message to get the text
                User32.SendMessageGetText(topHWnd, WindowsMessages.WM_GETTEXT, 256, text);
                MessageBox.Show("GetForgroundWindow| hWnd: " + topHWnd + " Title: " + text.ToString());
            }
            deskHWnd = (int)User32.GetDesktopWindow();
            if (User32.GetWindowText(deskHWnd, text, 256) > 0)
            {
                //if the desktop window has text, use it 
                MessageBox.Show("GetDesktopWindow| hWnd: " + deskHWnd + " Title: " + text.ToString());
            }
            else
            {
                //otherwise send a message to get the text
                User32.SendMessageGetText(deskHWnd, WindowsMessages.WM_GETTEXT, 256, text);
                MessageBox.Show("GetDesktopWindow| hWnd: " + deskHWnd + " Title: " + text.ToString());
            }
            User32.POINT curPos;
            curPos.X = 157;
            curPos.Y = 96;
            targethWnd = (int)User32.WindowFromPoint(curPos);
            if (User32.GetWindowText(targethWnd, text, 256) > 0)
            {
                //if the foreground window has text, use it 
                MessageBox.Show("WindowFromPoint(157,96)| hWnd: " + targethWnd + " Title: " + text.ToString());
            }
            else
            {
                //otherwise send a message to get the text
                User32.SendMessageGetText(targethWnd, WindowsMessages.WM_GETTEXT, 256, text);
                MessageBox.Show("WindowFromPoint(157,96)| hWnd: " + targethWnd + " Title: " + text.ToString());
            }


            curPos.X = 20;
            curPos.Y = 20;
            topHWnd = (int)User32.WindowFromPoint(curPos);
            if (User32.GetWindowText(topHWnd, text, 256) > 0)
            {
                //if the foreground window has text, use it 
                MessageBox.Show("WindowFromPoint(20,20)| hWnd: " + topHWnd + " Title: " + text.ToString());
            }
            else
            {
                //otherwise send a message to get the text
                User32.SendMessageGetText(topHWnd, WindowsMessages.WM_GETTEXT, 256, text);
                MessageBox.Show("WindowFromPoint(20,20)| hWnd: " + topHWnd + " Title: " + text.ToString());
            }

            curPos.X = 400;
            curPos.Y = 400;
            // The point is in topHWnd's client coordinates. Here topHWnd is the window at (20,
            // 20), not the foreground window.
            childHWnd = User32.ChildWindowFromPoint(topHWnd, curPos);

            if (User32.GetWindowText(childHWnd, text, 256) > 0)
            {
                //if the foreground window has text, use it 
                MessageBox.Show("ChildWindowFromPoint(Foreground 400,400)| hWnd: " + childHWnd + " Title: " + text.ToString());
            }
            else
            {
                //otherwise send a message to get the text
                User32.SendMessageGetText(childHWnd, WindowsMessages.WM_GETTEXT, 256, text);
                MessageBox.Show("ChildWindowFromPoint(Foreground 400,400)| hWnd: " + childHWnd + " Title: " + text.ToString());
            }
            curPos.X = 5;
            curPos.Y = 5;
            fChildHWnd = User32.ChildWindowFromPoint(topHWnd, curPos);
            if (User32.GetWindowText(fChildHWnd, text, 256) > 0)
            {
                //if the foreground window has text, use it 
                MessageBox.Show("ChildWindowFromPoint(Foreground 5,5)| hWnd: " + fChildHWnd + " Title: " + text.ToString());
            }
            else
            {
                //otherwise send a message to get the text
                User32.SendMessageGetText(fChildHWnd, WindowsMessages.WM_GETTEXT, 256, text);
                MessageBox.Show("ChildWindowFromPoint(Foreground 5,5)| hWnd: " + fChildHWnd + " Title: " + text.ToString());
            }

            Callback myCallBack = new Callback(EnumChildGetValue);
            User32.EnumWindows(myCallBack, 0);
        }
        public int EnumChildGetValue(int hWnd, int lParam)
        {
            if (User32.IsWindowVisible(hWnd))
            {
                System.Text.StringBuilder strText = new System.Text.StringBuilder(256);
                System.Text.StringBuilder strMod = new System.Text.StringBuilder(256);
                User32.GetWindowModuleFileName(hWnd, strMod, 256);
                User32.GetWindowText(hWnd, strText, 256);
                // Only titles of two or more characters are shown.
                if (strText.ToString().Length > 1)
                {
                    MessageBox.Show("hWnd: " + hWnd  + " Title: " + strText.ToString().Trim() + " Module: " + strMod.ToString().Trim());
                }
            }
            // Returning 1 lets EnumWindows continue to the next top-level window.
            return 1;
        }
        public static unsafe int getScrollBarInfo(int hWnd, int lParam)
        {
            User32.SCROLLINFO scrollBarInfo = new User32.SCROLLINFO();
            // Using sizeof on this struct needs the unsafe context the method is declared with.
            scrollBarInfo.cbSize = sizeof(User32.SCROLLINFO);
            scrollBarInfo.fMask = 0x17; // SIF_ALL: range, page, position and track position
            if (User32.GetScrollInfo((IntPtr)hWnd, 1, ref scrollBarInfo))
            {
                MessageBox.Show("max: " + scrollBarInfo.nMax + " min: " + scrollBarInfo.nMin + " pages: " + scrollBarInfo.nPage + " nPos: " + scrollBarInfo.nPos);
            }
            return 0;
        }
        public int EnumControlGetValue(int hWnd, int lParam)
        {
            if (User32.IsWindowVisible(hWnd))
            {
                System.Text.StringBuilder strText = new System.Text.StringBuilder(256);
                System.Text.StringBuilder strMod = new System.Text.StringBuilder(256);
                User32.GetWindowModuleFileName(hWnd, strMod, 256);
                User32.GetWindowText(hWnd, strText, 256);
                if (strText.ToString().Length > 1)
                {
                    MessageBox.Show("hWnd: " + hWnd + " Title: " + strText.ToString().Trim() + " Module: " + strMod.ToString().Trim());
                }
            }
            return 1;
        }
        #endregion

        public static Bitmap CaptureWindowNoScrollBar(IntPtr handle)
        {
            Bitmap bmp = (Bitmap)CaptureWindow(handle);
            int width = bmp.Width;
            int height = bmp.Height;
            int scrollBarSize = Lanviro.LanviroSetup.ScrollBarSize;
            // ScrollBarSize pixels are cut off both the right edge and the bottom edge.
            return CropAndDispose(bmp, width - scrollBarSize, height - scrollBarSize);
        }

        /// <summary>
        /// The top-left width x height of src as a new 32bpp bitmap; src is disposed.
        /// </summary>
        static Bitmap CropAndDispose(Bitmap src, int width, int height)
        {
            Bitmap cropped = src.Clone(new Rectangle(0, 0, width, height), PixelFormat.Format32bppArgb);
            src.Dispose();
            return cropped;
        }


        #region window capturing
        public static Image CaptureWindow(IntPtr handle)
        {
            // get te hDC of the target window
            IntPtr hdcSrc = User32.GetWindowDC(handle);
            // get the size
            User32.RECT windowRect = new User32.RECT();
            // GetWindowDC and GetWindowRect both cover the whole window, frame and title bar
            // included, so the copied area matches the source DC.
            User32.GetWindowRect(handle,ref windowRect);
            int width = windowRect.right - windowRect.left;
            int height = windowRect.bottom - windowRect.top;
            // create a device context we can copy to
            IntPtr hdcDest = GDI32.CreateCompatibleDC(hdcSrc);
            // create a bitmap we can copy it to
            IntPtr hBitmap = GDI32.CreateCompatibleBitmap(hdcSrc,width,height);
            // select the bitmap object
            IntPtr hOld = GDI32.SelectObject(hdcDest,hBitmap);
            // bitblt over
            GDI32.BitBlt(hdcDest,0,0,width, height,hdcSrc,0,0,GDI32.SRCCOPY);
            // restore selection
            GDI32.SelectObject(hdcDest,hOld);
            // clean up 
            GDI32.DeleteDC(hdcDest);
            // hOld has been selected back and the memory DC deleted before the HBITMAP is deleted
            // below, because GDI cannot delete a bitmap that is still selected into a DC.
            User32.ReleaseDC(handle,hdcSrc);

            // get a .NET image object for it
            Image img = System.Drawing.Image.FromHbitmap(hBitmap);
            // free up the Bitmap object
            GDI32.DeleteObject(hBitmap);
            // FromHbitmap makes its own copy of the pixels, so deleting hBitmap just before this
            // does not affect img.
            return img;
        }

        /// <summary>
        /// Captures a screen shot of a specific window,
        /// and saves it to a file
        /// </summary>
        public void CaptureWindowToFile(IntPtr handle,string filename,ImageFormat format)
        {
            Image img = CaptureWindow(handle);
            img.Save(filename,format);
            img.Dispose();
        }

        /// <summary>
        /// Captures a screen shot of the entire desktop,
        /// and saves it to a file
        /// </summary>
        public static void CaptureScreenToFile(string filename,ImageFormat format)
        {
            Image img = CaptureScreen();
            img.Save(filename,format);
            img.Dispose();
        }


        #endregion
    }
}

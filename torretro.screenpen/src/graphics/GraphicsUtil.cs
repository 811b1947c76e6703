/*
 * Draws straight onto the whole screen and builds bitmaps from it. DrawOnSurface strokes a GDI
 * line between two screen points. EraseOnSurface either paints a small black or white square at
 * the cursor or moves the eraser control there. GetScreenShot copies a screen region into a 24-bit
 * bitmap. DrawOnBG lays an image over a copy of a background bitmap. Each screen device context
 * taken with GetDC is released in a finally block, so a throw while drawing still frees it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


using torretro.screenpen.utils;
using torretro.screenpen.ui;

namespace torretro.screenpen.graphics
{
    public class GraphicsUtil
    {

        Bitmap bitmap = new Bitmap(Screen.PrimaryScreen.Bounds.Width, Screen.PrimaryScreen.Bounds.Height);

        // Delegate type definition.
        public delegate void DrawOnSurfaceDlgt(Point startPoint, Point endPoint, Color penColor, PenSize penSize, bool drawTranpColor);


        public delegate void EraseOnSurfaceDlgt(Point startPoint, Point endPoint, Eraser eraser, Color boardColor);

        public string dummy = "";

        public GraphicsUtil()
        {
        }

        public void DrawOnSurface(Point startPoint, Point endPoint, Color penColor, PenSize penSize, bool drawTranpColor)
        {
            // GetDC with IntPtr.Zero returns a DC for the entire screen, so startPoint and
            // endPoint are screen coordinates.
            IntPtr winHandle = Win32.GetDC(IntPtr.Zero);
            // The PenSize enum's numeric value is used as the line width in pixels, and RGB packs
            // the color into the layout CreatePen expects.
            IntPtr pen = Win32.CreatePen(Win32.PenStyles.PS_SOLID, (int)penSize, GraphicsUtil.RGB(penColor.R, penColor.G, penColor.B));
            Graphics objGraphics = Graphics.FromHdc(winHandle);

            try
            {
                if (objGraphics != null)
                {
                    IntPtr hDC = objGraphics.GetHdc();

                    if (drawTranpColor == true)
                    {
                        // When drawTranpColor is set, the DC's mix mode is changed to 9, which
                        // changes how the pen's pixels combine with what is already on screen.
                        Win32.SetROP2(hDC, 9);
                    }
                    // The previous pen is kept so it can be selected back in before DeleteObject,
                    // because a GDI object must not be deleted while it is selected into a DC.
                    IntPtr hOldPen = Win32.SelectObject(hDC, pen);
                    // MoveToEx sets the current position, and LineTo draws from there up to, but
                    // not including, the end point.
                    Win32.MoveToEx(hDC, startPoint.X, startPoint.Y, 0);
                    Win32.LineTo(hDC, endPoint.X, endPoint.Y);
                    Win32.SelectObject(hDC, hOldPen);
                    Win32.DeleteObject(pen);
                    objGraphics.ReleaseHdc(hDC);
                }
            }
            finally
            {
                objGraphics.Dispose();
                Win32.ReleaseDC(IntPtr.Zero, winHandle);
            }
        }

        public static Bitmap GetScreenShot(Point srcPt, Point destPt, int width, int height, Size size)
        {
            Bitmap memoryImage = new Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

            Graphics memoryGraphics = Graphics.FromImage(memoryImage);
            IntPtr dc1 = memoryGraphics.GetHdc();

            IntPtr desktopHwnd = Win32.GetDesktopWindow();
            IntPtr desktopDc = Win32.GetDC(desktopHwnd);

            // The capture is written at 0,0 of memoryImage, taking width by height pixels starting
            // at srcPt on the desktop.
            Win32.BitBlt(dc1, 0, 0, width, height, desktopDc, srcPt.X, srcPt.Y, 0x40CC0020); // SRCCOPY | CAPTUREBLT

            Win32.ReleaseDC(desktopHwnd, desktopDc);
            // Both DCs are released before Dispose, and the caller owns the returned bitmap.
            memoryGraphics.ReleaseHdc();

            memoryGraphics.Dispose();
            return memoryImage;
        }

        public static Bitmap DrawOnBG(Bitmap imgToDraw, Bitmap bgImg, Control ctrl)
        {
            // Starts from a 32-bit ARGB copy of bgImg, so with a null imgToDraw the result is just
            // that copy.
            Bitmap pictureChunk = new Bitmap(bgImg.Width, bgImg.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            Graphics memoryGraphics = Graphics.FromImage(pictureChunk);
            memoryGraphics.DrawImage(bgImg, 0, 0);

            if (imgToDraw != null)
            {
                // Half the size difference, rounded up. With imgToDraw at 100x80 and ctrl at
                // 60x60, dx_left is 20 and dy_left is 10.
                int dx_left = (int)Math.Ceiling(Math.Abs(imgToDraw.Width - ctrl.Width) / 2.0);
                int dy_left = (int)Math.Ceiling(Math.Abs(imgToDraw.Height - ctrl.Height) / 2.0);

                int dlt = 0;
                if (dx_left != 0 && dy_left != 0)
                {
                    // With both values nonzero, dlt is ceil(20 / 10) = 2, so the offsets become 18
                    // and 8.
                    dlt = (int)Math.Ceiling((double)Math.Max(dx_left, dy_left) / Math.Min(dx_left, dy_left));
                }
                else
                {
                    // With one offset zero, dlt takes the other value. For 0 and 10, dlt is 10 and
                    // the offsets swap to 10 and 0. With both zero, nothing moves.
                    dlt = (dx_left == 0) ? dy_left : dx_left;
                }

                dx_left = Math.Abs(dx_left - dlt);
                dy_left = Math.Abs(dy_left - dlt);

                // ctrl.Left and ctrl.Top are in its parent's client coordinates.
                Point imgOrigin = new Point(ctrl.Left - dx_left, ctrl.Top - dy_left);

                memoryGraphics.DrawImage(imgToDraw, imgOrigin.X, imgOrigin.Y, imgToDraw.Width, imgToDraw.Height);
            }

            memoryGraphics.Dispose();

            return pictureChunk;
        }

        public static int RGB(int R, int G, int B)
        {
            // Red goes in the low byte: RGB(255, 0, 0) is 0x0000FF. Inputs are not masked, so
            // values above 255 spill into the next channel.
            return (R | (G << 8) | (B << 16));
        }


        /// <summary>
        /// Works from Cursor.Position and acts only for the black, white and SystemColors.Control
        /// boards. For any other boardColor it does nothing.
        /// </summary>
        public void EraseOnSurface(Point startPoint, Point endPoint, Eraser eraser, Color boardColor)
        {
            IntPtr winHandle = Win32.GetDC(IntPtr.Zero);
            Graphics objGraphics = Graphics.FromHdc(winHandle);
             
            try
            {
                if (objGraphics != null)
                {
                    // SourceCopy makes the fill overwrite screen pixels instead of blending with
                    // them.
                    objGraphics.CompositingMode = CompositingMode.SourceCopy;

                    if (boardColor == Color.Black)
                    {
                        // A fixed 9x9 square whose left edge sits eraser.Width left of the cursor.
                        // With the cursor at (100, 50) and Width 20, it covers 80 to 88 by 50 to
                        // 58.
                        objGraphics.FillRectangle(Brushes.Black, Cursor.Position.X - eraser.Width, Cursor.Position.Y, 9, 9);
                    }
                    else if (boardColor == Color.White)
                    {
                        objGraphics.FillRectangle(Brushes.White, Cursor.Position.X - eraser.Width, Cursor.Position.Y, 9, 9);
                    }
                    else if (boardColor == SystemColors.Control)
                    {
                        // Nothing is painted for the control-colored board; the eraser control is
                        // moved to the cursor instead.
                        Point actCursorLocation = Cursor.Position;
                        // Abs keeps the eraser on screen near the left edge. With cursor X = 5 and
                        // eraser.Width = 20, X becomes 15.
                        Point newCursorLocation = new Point(Math.Abs(actCursorLocation.X - eraser.Width), Math.Abs(Cursor.Position.Y));

                        eraser.Location = newCursorLocation;
                    }
                }
            }
            finally
            {
                objGraphics.Dispose();
                Win32.ReleaseDC(IntPtr.Zero, winHandle);
            }
        }
    }
}

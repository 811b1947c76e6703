using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace torretro.screenpen.utils
{
    /// <summary>
    /// Summary description for Win32.
    /// </summary>
    public class Win32 : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Only the static members are used, and the private constructor stops instances from being
        /// created outside the class.
        /// </summary>
        private Win32()
        {
        }

        /// <summary>
        /// Fills a circle centred on (x, y) straight onto the screen DC. For x = 50, y = 50, radius
        /// = 10 the bounding box is (40,40)-(60,60). The outline uses whatever pen the screen DC
        /// already holds.
        /// </summary>
        public static IntPtr PostRunGDI(int x, int y, int radius)
        {
            IntPtr pScreenDC = Win32.GetDC(IntPtr.Zero);
            IntPtr PaintBrush = Win32.CreateSolidBrush(ColorTranslator.ToWin32(Color.Red));
            // Backup status
            int iSaveDC = Win32.SaveDC(pScreenDC);

            // SelectObject hands back the brush it replaced. That brush must be selected again
            // before DeleteObject, because a GDI brush should not be deleted while a DC still
            // holds it.
            IntPtr PaintOldBrush = Win32.SelectObject(pScreenDC, PaintBrush);

            // Do what we want to do
            Win32.Ellipse(pScreenDC, x - radius, y - radius, x + radius, y + radius);

            // Restore status
            Win32.SelectObject(pScreenDC, PaintOldBrush);
            // RestoreDC takes the number returned by SaveDC and brings back the state saved at
            // that point.
            Win32.RestoreDC(pScreenDC, iSaveDC);
            Win32.DeleteObject(PaintBrush);

            // Every GetDC(IntPtr.Zero) must be paired with ReleaseDC on the same window handle,
            // because screen DCs are a shared system resource.
            Win32.ReleaseDC(IntPtr.Zero, pScreenDC);
            return pScreenDC;
        }

        /// <summary>
        /// Same circle as the three-argument overload, except the brush is the hollow stock brush,
        /// so only the outline is drawn.
        /// </summary>
        public static IntPtr PostRunGDI(int x, int y,int radius, bool gdiDrawing)
        {
            IntPtr pScreenDC = Win32.GetDC(IntPtr.Zero);
            IntPtr PaintBrush = Win32.GetStockObject(Win32.NULL_BRUSH);
            // Backup status
            int iSaveDC = Win32.SaveDC(pScreenDC);

            IntPtr PaintOldBrush = Win32.SelectObject(pScreenDC, PaintBrush);

            // Do what we want to do
            Win32.Ellipse(pScreenDC, x - radius, y - radius, x + radius, y + radius);

            // Restore status
            Win32.SelectObject(pScreenDC, PaintOldBrush);
            Win32.RestoreDC(pScreenDC, iSaveDC);
            Win32.DeleteObject(PaintBrush);

            Win32.ReleaseDC(IntPtr.Zero, pScreenDC);
            return pScreenDC;
        }

        // Used for all drawing
        public static IntPtr PostRunGDI(int x,int y,Image img,bool gdiDrawing)
        {
            
            IntPtr pScreenDC = Win32.GetDC(IntPtr.Zero);
            int ScrnObjType = UtilGDI.GetObjectType(pScreenDC);
            // img must be a Bitmap, or the cast throws InvalidCastException.
            IntPtr hBitmap = ((Bitmap)img).GetHbitmap();
            IntPtr PaintBrush = Win32.CreatePatternBrush(hBitmap);
            // Backup status
            int iSaveDC = Win32.SaveDC(pScreenDC);

            IntPtr PaintOldBrush = Win32.SelectObject(pScreenDC, PaintBrush);

            // Do what we want to do
            Win32.PatBlt(pScreenDC, x - img.Width / 2, y - img.Height / 2, img.Width, img.Height, UtilGDI.PATINVERT);

            // Restore status
            Win32.SelectObject(pScreenDC, PaintOldBrush);
            Win32.RestoreDC(pScreenDC, iSaveDC);
            Win32.DeleteObject(PaintBrush);
            Win32.DeleteObject(hBitmap);

            Win32.ReleaseDC(IntPtr.Zero, pScreenDC);

            return pScreenDC;
        }

        // Used for all drawing
        public static IntPtr PostRunGDI(int x, int y, Image img, bool gdiDrawing,int width,int height)
        {

            // Here (x, y) is the bottom-right corner of the area, not its centre. With x = 100 and
            // width = 20 the area spans columns 80 to 100.
            IntPtr pScreenDC = Win32.GetDC(IntPtr.Zero);
            int ScrnObjType = UtilGDI.GetObjectType(pScreenDC);
            
            IntPtr hBitmap = ((Bitmap)img).GetHbitmap();
            IntPtr PaintBrush = Win32.CreatePatternBrush(hBitmap);
            // Backup status
            int iSaveDC = Win32.SaveDC(pScreenDC);

            IntPtr PaintOldBrush = Win32.SelectObject(pScreenDC, PaintBrush);

            // Do what we want to do
            Win32.PatBlt(pScreenDC, x - width, y - height, width, height, UtilGDI.PATINVERT);

            // Restore status
            Win32.SelectObject(pScreenDC, PaintOldBrush);
            Win32.RestoreDC(pScreenDC, iSaveDC);
            Win32.DeleteObject(PaintBrush);
            Win32.DeleteObject(hBitmap);

            Win32.ReleaseDC(IntPtr.Zero, pScreenDC);

            return pScreenDC;
        }

        /// <summary>
        /// Draws the solid brush XORed over a width×height block whose bottom-right corner is (x,
        /// y). As with the image overload, a second identical call restores the pixels.
        /// </summary>
        public static IntPtr PostRunGDI(int x, int y, int width, int height)
        {

            IntPtr pScreenDC = Win32.GetDC(IntPtr.Zero);
            int ScrnObjType = UtilGDI.GetObjectType(pScreenDC);

            IntPtr PaintBrush = Win32.CreateSolidBrush(ColorTranslator.ToWin32(Color.Red));
            // Backup status
            int iSaveDC = Win32.SaveDC(pScreenDC);

            IntPtr PaintOldBrush = Win32.SelectObject(pScreenDC, PaintBrush);

            // Do what we want to do
            Win32.PatBlt(pScreenDC, x - width, y - height, width, height, UtilGDI.PATINVERT);

            // Restore status
            Win32.SelectObject(pScreenDC, PaintOldBrush);
            Win32.RestoreDC(pScreenDC, iSaveDC);
            Win32.DeleteObject(PaintBrush);

            Win32.ReleaseDC(IntPtr.Zero, pScreenDC);

            return pScreenDC;
        }

        // Draw a rectangle
        public static IntPtr PostRunGDI(int x,int y,int width,int height,bool gdiDrawing)
        {
            IntPtr pScreenDC = Win32.GetDC(IntPtr.Zero);
            IntPtr PaintBrush = Win32.CreateSolidBrush(ColorTranslator.ToWin32(Color.Red));
            // Backup status
            int iSaveDC = Win32.SaveDC(pScreenDC);

            IntPtr PaintOldBrush = Win32.SelectObject(pScreenDC, PaintBrush);

            // Do what we want to do
            Win32.PatBlt(pScreenDC, x , y , width, height, UtilGDI.PATINVERT);

            // Restore status
            Win32.SelectObject(pScreenDC, PaintOldBrush);
            Win32.RestoreDC(pScreenDC, iSaveDC);
            Win32.DeleteObject(PaintBrush);

            Win32.ReleaseDC(IntPtr.Zero, pScreenDC);
            return pScreenDC;
        }

        // Get a DC
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateDC(IntPtr hdcSource);

        // Used to copy a screen  
        [DllImport("gdi32.dll")]
        public static extern int BitBlt(IntPtr hDestDC, int x, int y, int nWidth, int nHeight, IntPtr hSrcDC, int xSrc, int ySrc, int dwRop);


        // Get a DC for the entire screen
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(System.IntPtr ptr);

        // Get the desktop window
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();


        // Release the DC on the desktop
        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(System.IntPtr ptr, System.IntPtr ptr1);

        //Create a pen
        [DllImport("gdi32.dll", EntryPoint = "CreatePen")]
        public static extern IntPtr CreatePen(PenStyles fnPenStyle, int nWidth, int crColor);

        //Move to a PT
        [DllImport("gdi32.dll")]
        public static extern bool MoveToEx(IntPtr hdc,
            int X,
            int Y,
            int lpPoint
            );

        //Draw a line from the current PT to a PT
        [DllImport("gdi32.dll")]
        public static extern bool LineTo(IntPtr hdc,
            int X,
            int Y
            );

        //Select object into the DC
        [DllImport("gdi32.dll", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        //Delete the created object from memory
        [DllImport("gdi32.dll", ExactSpelling = true, PreserveSig = true, SetLastError = true)]
        public static extern bool DeleteObject(IntPtr hObject);

        //Set the raster property
        [DllImport("gdi32.dll")]
        public static extern int SetROP2(IntPtr hdc, int fnDrawMode);

        public enum PenStyles : int
        {
            /// <summary>
            /// Matches the GDI value CreatePen expects for a solid line.
            /// </summary>
            PS_SOLID = 0,
        }

        //Get from the DC,use for the transparent
        [DllImport("gdi32.dll")]
        public static extern int GetDeviceCaps(
         IntPtr hdc, // handle to DC
         int nIndex  // index of capability
        );

        /// <summary>
        /// The returned brush handle belongs to the caller, who must free it with DeleteObject.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr CreatePatternBrush(IntPtr hBitmap);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateSolidBrush(int crColor);
        /// <summary>
        /// Stock objects belong to the system; DeleteObject leaves them alone.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr GetStockObject(int fnObject);
        public const int NULL_BRUSH = 5;
        [DllImport("gdi32.dll")]
        public static extern int SaveDC(IntPtr hdc);
        /// <summary>
        /// A negative nSavedDC counts back from the most recent SaveDC instead of naming a specific
        /// one.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool RestoreDC(
  IntPtr hdc,          // handle to device context
  int nSavedDC     // instance to restore
);
        [DllImport("gdi32.dll")]
        public static extern bool Ellipse(        // handle to device context
  IntPtr hdc,          // handle to device context
  int X1,  // x-coord. of bounding rectangle's upper-left corner
  int Y1,   // y-coord. of bounding rectangle's upper-left corner
  int X2,  // x-coord. of bounding rectangle's lower-right corner
  int Y2   // y-coord. of bounding rectangle's lower-right corner
);

        /// <summary>
        /// SetLastError lets Marshal.GetLastWin32Error report the cause after PatBlt returns false.
        /// </summary>
        [DllImport("GDI32.DLL",SetLastError=true)]
        public static extern bool PatBlt
(
IntPtr hdc, 
int nXLeft, 
int nYLeft,
int nWidth, 
int nHeight,
Int32 dwRop
);
            /// <summary>
        /// Stops the window from painting until it is called again with IntPtr.Zero. Only one window
        /// can be locked at a time.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Frees an icon handle that Bitmap.GetHicon made.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hDC);

        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        /// <summary>
        /// Shows the bitmap selected into hdcSrc as the layered window, at pptDst with the size psize.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool UpdateLayeredWindow(IntPtr hwnd, IntPtr hdcDst, ref WPoint pptDst, ref WSize psize, IntPtr hdcSrc, ref WPoint pptSrc, int crKey, ref BLENDFUNCTION pblend, int dwFlags);

        public const byte AC_SRC_OVER = 0x00;
        public const byte AC_SRC_ALPHA = 0x01;
        public const int ULW_ALPHA = 0x02;

        [StructLayout(LayoutKind.Sequential)]
        public struct WSize
        {
            public int cx;
            public int cy;

            public WSize(int cx, int cy)
            {
                this.cx = cx;
                this.cy = cy;
            }
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct WPoint
        {
            public int x;
            public int y;

            public WPoint(int x, int y)
            {
                this.x = x;
                this.y = y;
            }
        }

        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BLENDFUNCTION
        {
            public byte BlendOp;
            public byte BlendFlags;
            public byte SourceConstantAlpha;
            public byte AlphaFormat;
        }
    }

}

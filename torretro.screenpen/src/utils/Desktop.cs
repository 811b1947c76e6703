using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using torretro.screenpen.graphics;

namespace torretro.screenpen.utils
{
    public class Desktop
    {
        private const int RDW_INVALIDATE = 0x1;
        private const int RDW_ERASE = 0x4;
        private const int RDW_ALLCHILDREN = 0x80;
        private const int RDW_UPDATENOW = 0x100;

        [StructLayout(LayoutKind.Sequential)]
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [DllImport("user32.dll")]
        private static extern bool RedrawWindow(IntPtr hWnd, ref RECT lprcUpdate, IntPtr hrgnUpdate, int flags);

        /// <summary>
        /// Makes every window in the rectangle repaint, which wipes the ink drawn on the screen there.
        /// </summary>
        public static void Refresh(Rectangle area)
        {
            RECT rect = new RECT();
            rect.Left = area.Left;
            rect.Top = area.Top;
            rect.Right = area.Right;
            rect.Bottom = area.Bottom;
            // A null window is the desktop, so all top-level windows repaint.
            RedrawWindow(IntPtr.Zero, ref rect, IntPtr.Zero, RDW_INVALIDATE | RDW_ERASE | RDW_ALLCHILDREN | RDW_UPDATENOW);
        }

        /// <summary>
        /// A new bitmap of the whole primary screen, which the caller disposes.
        /// </summary>
        public static Bitmap GetScreenShot()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            return GraphicsUtil.GetScreenShot(bounds.Location, Point.Empty, bounds.Width, bounds.Height, bounds.Size);
        }
    }
}

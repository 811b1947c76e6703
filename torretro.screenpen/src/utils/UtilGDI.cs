using System;
using System.Runtime.InteropServices;

namespace torretro.screenpen.utils
{
    public class UtilGDI
    {
        /// <summary>
        /// The PatBlt raster operation that XORs the selected brush into the destination.
        /// </summary>
        public const int PATINVERT = 0x005A0049;

        [DllImport("gdi32.dll")]
        public static extern int GetObjectType(IntPtr h);
    }
}

using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace torretro.screenpen.cursor
{
    public class Cursor
    {
        /// <summary>
        /// Gives the control a cursor made from the icon (the pen, marker, eraser, laser and
        /// magnifier cursors).
        /// </summary>
        public static void ChangeCursor(Control control, Icon icon)
        {
            MemoryStream stream = new MemoryStream();
            icon.Save(stream);
            stream.Position = 0;
            control.Cursor = new System.Windows.Forms.Cursor(stream);
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;
using torretro.screenpen.graphics;

namespace torretro.screenpen.ui
{
    /// <summary>
    /// Shows the screen around the pointer twice as large, beside the pointer, and keeps following
    /// it while open. The toolbar closes it (ControlPanel.CallCloseMagnifier).
    /// </summary>
    public partial class Magnifier : Form
    {
        private const int Zoom = 2;

        public Magnifier()
        {
            InitializeComponent();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Point pointer = Cursor.Position;
            int width = ClientSize.Width / Zoom;
            int height = ClientSize.Height / Zoom;
            // Placed clear of the area that it shows, so that it does not show itself.
            Location = new Point(pointer.X + width, pointer.Y + height);
            Image old = pictureBox1.Image;
            pictureBox1.Image = GraphicsUtil.GetScreenShot(new Point(pointer.X - width / 2, pointer.Y - height / 2), Point.Empty, width, height, new Size(width, height));
            if (old != null)
            {
                old.Dispose();
            }
        }
    }
}

using System.Windows.Forms;

namespace torretro.screenpen.graphics
{
    /// <summary>
    /// The eraser window. With no board, EraseOnSurface moves it under the pointer, and the windows
    /// that it uncovers repaint, which wipes the ink there; on a board it takes the board's colour.
    /// </summary>
    public partial class Eraser : Form
    {
        public Eraser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// A popup window (WS_POPUP), so that it keeps its 20 by 20 pixels and takes no focus.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style |= unchecked((int)0x80000000);
                return cp;
            }
        }
    }
}

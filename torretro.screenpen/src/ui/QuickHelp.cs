using System;
using System.Windows.Forms;

namespace torretro.screenpen.ui
{
    /// <summary>
    /// Lists the keyboard shortcuts. OK closes it, whether it was opened with Show or ShowDialog.
    /// </summary>
    public partial class QuickHelp : Form
    {
        public QuickHelp()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

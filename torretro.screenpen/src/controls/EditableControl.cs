using System;
using System.Windows.Forms;

namespace torretro.screenpen.controls
{
    /// <summary>
    /// The body of a sticky note: Controls[0] is the text input and Controls[1] the label that shows
    /// the text once the note loses the focus. A click on the label brings the input back.
    /// </summary>
    public partial class EditableControl : UserControl
    {
        public EditableControl()
        {
            InitializeComponent();
        }

        private void lblNote_Click(object sender, EventArgs e)
        {
            lblNote.Visible = false;
            txtNote.Visible = true;
            txtNote.Focus();
        }
    }
}

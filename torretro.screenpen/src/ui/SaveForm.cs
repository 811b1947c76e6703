using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using torretro.screenpen.application;

namespace torretro.screenpen.ui
{
    /// <summary>
    /// Saves the screenshot that the toolbar has just taken (CtrlPanel.bmp) into
    /// PenSettings.SaveImagePath, in the format that PenSettings.ImageType names.
    /// </summary>
    public partial class SaveForm : Form
    {
        private ControlPanel _ctrlPanel;

        public SaveForm()
        {
            InitializeComponent();
            txtFileName.Text = "screenpen_" + DateTime.Now.ToString("yyyyMMdd_HHmmss");
        }

        public ControlPanel CtrlPanel
        {
            get { return _ctrlPanel; }
            set { _ctrlPanel = value; }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            ImageFormat format = (ImageFormat)new ImageFormatConverter().ConvertFromString(PenSettings.ImageType);
            using (FileStream file = File.Create(Path.Combine(PenSettings.SaveImagePath, txtFileName.Text + "." + PenSettings.ImageType)))
            {
                CtrlPanel.bmp.Save(file, format);
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Saved or not, drawing resumes once the window is gone.
        /// </summary>
        private void SaveForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            CtrlPanel.IsSaveDialogOpen = false;
            CtrlPanel.isDialogOpen = false;
        }
    }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace torretro.screenpen.ui
{
    /// <summary>
    /// Picks a colour from the swatches, or from red, green and blue values. The chosen colour is
    /// lblColor's BackColor; DrawingPad wires btnOK and btnCancel.
    /// </summary>
    public partial class CustomeColorDialog : UserControl
    {
        private static readonly Color[] swatches = {
            Color.FromArgb(255, 0, 0), Color.FromArgb(0, 255, 0), Color.FromArgb(0, 0, 255), Color.FromArgb(255, 255, 0),
            Color.FromArgb(0, 0, 0), Color.FromArgb(255, 255, 255), Color.FromArgb(255, 128, 0), Color.FromArgb(128, 0, 255),
            Color.FromArgb(0, 255, 255), Color.FromArgb(255, 0, 255), Color.FromArgb(128, 0, 0), Color.FromArgb(0, 128, 0),
            Color.FromArgb(0, 0, 128), Color.FromArgb(128, 128, 0), Color.FromArgb(0, 128, 128), Color.FromArgb(128, 0, 128),
            Color.FromArgb(128, 128, 128), Color.FromArgb(192, 192, 192), Color.FromArgb(255, 128, 128), Color.FromArgb(128, 255, 128),
            Color.FromArgb(128, 128, 255), Color.FromArgb(255, 255, 128), Color.FromArgb(128, 64, 0), Color.FromArgb(255, 128, 192)
        };

        public CustomeColorDialog()
        {
            InitializeComponent();
            for (int i = 0; i < swatches.Length; i++)
            {
                Label swatch = new Label();
                swatch.BackColor = swatches[i];
                swatch.BorderStyle = BorderStyle.FixedSingle;
                swatch.Cursor = Cursors.Hand;
                // Six columns on a 44-pixel pitch (36 swatch plus 8 gap); the last swatch, i = 23,
                // lands at (236, 148), clear of lblColor at x = 300.
                swatch.Location = new Point(16 + (i % 6) * 44, 16 + (i / 6) * 44);
                swatch.Size = new Size(36, 36);
                swatch.Click += new EventHandler(swatch_Click);
                Controls.Add(swatch);
            }
        }

        private void swatch_Click(object sender, EventArgs e)
        {
            Color color = ((Label)sender).BackColor;
            // Each assignment raises nudColor_ValueChanged, so lblColor briefly shows mixed
            // colours before settling; an unchanged value raises nothing.
            nudRed.Value = color.R;
            nudGreen.Value = color.G;
            nudBlue.Value = color.B;
        }

        private void nudColor_ValueChanged(object sender, EventArgs e)
        {
            // The casts stay within 0 to 255 because each NumericUpDown has a maximum of 255 and
            // the default minimum of 0.
            lblColor.BackColor = Color.FromArgb((int)nudRed.Value, (int)nudGreen.Value, (int)nudBlue.Value);
        }
    }
}

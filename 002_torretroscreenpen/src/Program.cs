using System;
using System.Windows.Forms;
using torretro.screenpen.ui;

namespace torretro.screenpen
{
    static class Program
    {
        /// <summary>
        /// Runs the toolbar, whose Load shows the drawing pad.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new ControlPanel());
        }
    }
}

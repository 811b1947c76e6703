using System;
using System.Reflection;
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
            bool mono = Type.GetType("Mono.Runtime") != null;
            if (mono)
            {
                // Mono gives its standard cursors no size, Windows the system's cursor size, which
                // the pad's ink is lined up with from its start on.
                typeof(Cursor).GetField("size", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Cursors.Default, SystemInformation.CursorSize);
            }
            ControlPanel panel = new ControlPanel();
            if (mono)
            {
                keepWindowStates(panel);
            }
            Application.Run(panel);
        }

        /// <summary>
        /// Under Mono only, where Mono and the window manager keep window states other than Windows
        /// does. A form created minimized is shown all the same, with its labels stacked in the
        /// order in which they were made (the close button under lblMaxPos): the toolbar is created
        /// in the normal state, and hidden instead while the settings leave it minimized. A hidden
        /// window loses its maximized state: the pad (which owns the toolbar) is maximized again
        /// each time it is shown, once Mono has shown it.
        /// </summary>
        private static void keepWindowStates(ControlPanel panel)
        {
            panel.WindowState = FormWindowState.Normal;
            panel.Shown += delegate
            {
                if (!panel.UINonUI)
                {
                    panel.Hide();
                }
            };
            panel.Load += delegate
            {
                Form pad = panel.Owner;
                pad.VisibleChanged += delegate
                {
                    if (pad.Visible)
                    {
                        pad.BeginInvoke((MethodInvoker)delegate { pad.WindowState = FormWindowState.Maximized; });
                    }
                };
            };
        }
    }
}

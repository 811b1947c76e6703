// Stand-in part of the Windows API stand-in (win32stub.c), which loads this assembly into the
// program: it asks for the X display that Mono's WinForms draws on, and when the first low-level
// hook is set, HookPump hands the captured input to the hook procs on that thread, inside its
// message loop, as Windows calls them.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Win32Stub
{
    public class HookPump : IMessageFilter
    {
        private static Timer timer;

        [DllImport("win32stub")]
        private static extern void DeliverHookEvents(bool inputFirst);

        /// <summary>
        /// Mono's own connection to the X display, so that the stand-in's requests and Mono's reach
        /// the server in the order in which the program makes them.
        /// </summary>
        public static IntPtr Display()
        {
            Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            return (IntPtr)x11.GetField("DisplayHandle", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        /// <summary>
        /// Called through Mono's embedding API by SetWindowsHookEx, on the thread that sets the hook.
        /// </summary>
        public static void Start()
        {
            timer = new Timer();
            timer.Interval = 10;
            timer.Tick += delegate { DeliverHookEvents(false); };
            timer.Start();
            Application.AddMessageFilter(new HookPump());
        }

        /// <summary>
        /// As on Windows, the hooks see an input event before the window that it goes to: the
        /// stand-in waits for the recorded copy of the event before the message goes on.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg >= 0x100 && m.Msg <= 0x20E)
            {
                DeliverHookEvents(true);
            }
            return false;
        }
    }
}

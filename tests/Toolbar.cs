using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using torretro.screenpen.graphics;
using torretro.screenpen.hooks;
using torretro.screenpen.ui;
using torretro.screenpen.utils;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScreenPen.Tests
{
    /// <summary>
    /// The program's toolbar, shown on one UI thread as Program.Main runs it (its Load shows the pad
    /// and reads the settings), with the handlers that a user's clicks, keys and pointer reach.
    /// </summary>
    public sealed class Toolbar
    {
        private static SynchronizationContext ui;

        public ControlPanel Panel;
        public DrawingPad Pad;

        /// <summary>
        /// Runs the test with a new toolbar, then closes every window but the shared eraser.
        /// </summary>
        public static void Run(Action<Toolbar> test)
        {
            OnUi(delegate
            {
                Toolbar toolbar = new Toolbar();
                toolbar.Panel = new ControlPanel();
                toolbar.Panel.Show();
                toolbar.Pad = Field<DrawingPad>(toolbar.Panel, "drwngPad");
                // Only the test's own events reach the pad, not the display's (the test moves the pointer).
                Field<UserActivityHook>(toolbar.Pad, "actHook").Stop();
                try
                {
                    test(toolbar);
                }
                finally
                {
                    // The display's answers to the test's changes reach the windows before they go.
                    Pump(50);
                    ControlPanel.eraser.Owner = null;
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        if (form != ControlPanel.eraser)
                        {
                            form.Dispose();
                        }
                    }
                    Desktop.Refresh(Screen.PrimaryScreen.Bounds);
                    Pump(100);
                }
            });
        }

        public static void OnUi(Action action)
        {
            if (ui == null)
            {
                ManualResetEvent ready = new ManualResetEvent(false);
                Thread thread = new Thread(delegate ()
                {
                    SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                    ui = SynchronizationContext.Current;
                    ready.Set();
                    Application.Run();
                });
                thread.IsBackground = true;
                thread.SetApartmentState(ApartmentState.STA);
                thread.Start();
                ready.WaitOne();
            }
            ExceptionDispatchInfo error = null;
            ui.Send(delegate
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
            }, null);
            if (error != null)
            {
                error.Throw();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null)
                {
                    return (T)field.GetValue(owner);
                }
            }
        }

        /// <summary>
        /// Raises the control's Click, as a click of the user does.
        /// </summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        public void Click(string label)
        {
            Click(Panel.Controls[label]);
        }

        /// <summary>
        /// Presses the keys in turn through the global key hook's handlers, then lets them go.
        /// </summary>
        public void Keys(params Keys[] keys)
        {
            foreach (Keys key in keys)
            {
                Pad.MyKeyDown(this, new KeyEventArgs(key));
            }
            foreach (Keys key in keys.Reverse())
            {
                Pad.MyKeyUp(this, new KeyEventArgs(key));
            }
        }

        /// <summary>
        /// The global mouse hook's events for a left drag through the points, in screen coordinates.
        /// </summary>
        public void Stroke(params Point[] points)
        {
            Mouse(MouseButtons.None, 0, points[0]);
            Mouse(MouseButtons.Left, 1, points[0]);
            foreach (Point point in points.Skip(1))
            {
                Mouse(MouseButtons.None, 0, point);
            }
            Mouse(MouseButtons.Left, 1, points[points.Length - 1]);
        }

        public void Mouse(MouseButtons button, int clicks, Point point)
        {
            Pad.MouseMoved(this, new MouseEventArgs(button, clicks, point.X, point.Y, 0));
        }

        /// <summary>
        /// Where the ink of a pointer position lands: half the pen's width further, half the cursor's
        /// width to the left and below.
        /// </summary>
        public Point Ink(Point pointer)
        {
            int pen = (int)Pad.Pen.Size / 2;
            int cursor = Pad.Cursor.Size.Width / 2;
            return new Point(pointer.X + pen - cursor, pointer.Y + pen + cursor);
        }

        /// <summary>
        /// Whether the screen shows the colour within two pixels of the point.
        /// </summary>
        public static bool Shows(Color color, Point point)
        {
            using (Bitmap shot = GraphicsUtil.GetScreenShot(new Point(point.X - 2, point.Y - 2), Point.Empty, 5, 5, new Size(5, 5)))
            {
                for (int x = 0; x < 5; x++)
                {
                    for (int y = 0; y < 5; y++)
                    {
                        if (shot.GetPixel(x, y).ToArgb() == color.ToArgb())
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().LastOrDefault();
        }
    }
}

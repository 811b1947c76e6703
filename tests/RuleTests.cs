/*
 * Checks the rules under the jobs one branch at a time: colour keys and colour values, image
 * centring, board toggling, size menu texts, straight-line locks, note resizing, the free eraser
 * window, settings parsing and the low-level hook procs. Most tests run inside Toolbar.Run on the
 * shared UI thread. The hook test builds each proc's input in unmanaged memory with HookEvent and
 * Call. The settings tests wrap a run in WithSettings, so that start-up reads the test's XML
 * instead of the usual settings file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml;
using torretro.screenpen.application;
using torretro.screenpen.graphics;
using torretro.screenpen.hooks;
using torretro.screenpen.ui;
using torretro.screenpen.utils;
using Xunit;

namespace ScreenPen.Tests
{
    /// <summary>
    /// The rules, branches and error paths that the jobs rest on.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Opaque red with alpha 255, so ToArgb matches the pixels read from the screen.
        /// </summary>
        private static readonly Color Red = Color.FromArgb(255, 0, 0);

        [Fact]
        public void ColoursBecomeCursorKeysAndColorRefs()
        {
            Toolbar.Run(t =>
            {
                // GetColor turns a colour into the cursor key string, here for pure red.
                Assert.Equal("FFOOOO", t.Panel.GetColor(Color.FromArgb(255, 0, 0)));
                // No cursor has this key, so the pen takes the default cursor.
                Assert.Equal("8OFFOO", t.Panel.GetColor(Color.FromArgb(128, 255, 0)));
            });
            // RGB packs red into the low byte and blue into the third: (255, 0, 0) gives 0x0000FF
            // = 255, and (0, 0, 255) gives 0xFF0000 = 16711680.
            Assert.Equal(255, GraphicsUtil.RGB(255, 0, 0));
            Assert.Equal(16711680, GraphicsUtil.RGB(0, 0, 255));
        }

        [Fact]
        public void DrawOnBGCentresAnImageOverItsControlAsTheCommentSays()
        {
            // Runs on the UI thread with no toolbar, since only the static drawing helper is
            // checked.
            Toolbar.OnUi(delegate
            {
                using (Bitmap image = new Bitmap(120, 90))
                using (Bitmap background = new Bitmap(300, 200))
                using (Label control = new Label())
                {
                    using (Graphics g = Graphics.FromImage(image))
                    {
                        g.Clear(Color.Red);
                    }
                    control.Bounds = new Rectangle(50, 40, 100, 80);
                    using (Bitmap result = GraphicsUtil.DrawOnBG(image, background, control))
                    {
                        // The three pixels fix the red image's top-left corner at (42, 37): that
                        // pixel is red, and its neighbours to the left and above are fully
                        // transparent.
                        Assert.Equal(Red.ToArgb(), result.GetPixel(42, 37).ToArgb());
                        Assert.Equal(0, result.GetPixel(41, 37).A);
                        Assert.Equal(0, result.GetPixel(42, 36).A);
                    }
                }
            });
        }

        [Fact]
        public void ClickingTheShownBoardAgainClearsIt()
        {
            Toolbar.Run(t =>
            {
                // Clicking the board that is already shown removes it and restores the default
                // control colour.
                t.Click("lblWhiteBrd");
                Assert.Equal(DrawingPad.BoardType.WHITE, t.Pad.Board);
                t.Click("lblWhiteBrd");
                Assert.Equal(DrawingPad.BoardType.NONE, t.Pad.Board);
                Assert.Equal(SystemColors.Control, t.Pad.BackColor);
            });
        }

        [Fact]
        public void SizeMenuTextsPickTheSizeAndOthersTheSmallest()
        {
            Toolbar.Run(t =>
            {
                // The sender is the menu text as a string: "20" gives size 5, "5" gives size 2,
                // and "0" falls to the smallest.
                t.Pad.sizeToolStripMenuItem_Click("20", EventArgs.Empty);
                Assert.Equal(PenSize.SIZE5, t.Pad.Pen.Size);
                t.Pad.sizeToolStripMenuItem_Click("5", EventArgs.Empty);
                Assert.Equal(PenSize.SIZE2, t.Pad.Pen.Size);
                t.Pad.sizeToolStripMenuItem_Click("0", EventArgs.Empty);
                Assert.Equal(PenSize.SIZE1, t.Pad.Pen.Size);
            });
        }

        [Fact]
        public void StraightLineLocksHoldForAStrokeAndReleaseOnMouseUp()
        {
            Toolbar.Run(t =>
            {
                t.Click("lblHorizontal");
                t.Stroke(new Point(100, 100), new Point(300, 140));
                // From (100, 100) to (300, 140) the ink stays on row 100, the row of the press.
                Assert.True(Toolbar.Shows(Red, t.Ink(new Point(250, 100))));
                Assert.False(Toolbar.Shows(Red, t.Ink(new Point(250, 140))));
                // The lock still holds for the next stroke.
                t.Stroke(new Point(100, 180), new Point(300, 180));
                Assert.True(Toolbar.Shows(Red, t.Ink(new Point(250, 180))));
                t.Click("lblVertical");
                t.Stroke(new Point(500, 100), new Point(540, 300));
                // From (500, 100) to (540, 300) the ink stays on column 500.
                Assert.True(Toolbar.Shows(Red, t.Ink(new Point(500, 250))));
                Assert.False(Toolbar.Shows(Red, t.Ink(new Point(540, 250))));
                t.Stroke(new Point(580, 100), new Point(580, 300));
                Assert.True(Toolbar.Shows(Red, t.Ink(new Point(580, 250))));
            });
        }

        [Fact]
        public void ANoteResizesFromItsBordersAndMovesFromInside()
        {
            Toolbar.Run(t =>
            {
                // The raised events below use the note's own coordinates; the note starts at (100,
                // 50), 200 by 100.
                Form note = JobTests.Note(t, new Point(100, 50), new Point(300, 150));
                // Grabbed on the left band, the left edge follows the pointer.
                JobTests.Raise(note, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 3, 50, 0));
                JobTests.Raise(note, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -10, 50, 0));
                JobTests.Raise(note, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, -10, 50, 0));
                // Worked example: the left edge moves 10 to the left, to X 90, and the width grows
                // by 10 to 210, so the right edge stays at 300.
                Assert.Equal(new Rectangle(90, 50, 210, 100), note.Bounds);
                // The bottom band resizes the height.
                JobTests.Raise(note, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 95, 0));
                JobTests.Raise(note, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 100, 120, 0));
                JobTests.Raise(note, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 100, 120, 0));
                Assert.Equal(new Rectangle(90, 50, 210, 120), note.Bounds);
                // The inner container stays 26 pixels smaller than the note in each direction: 184
                // by 94.
                Assert.Equal(new Size(210 - 26, 120 - 26), note.Controls[0].Size);
                // Anywhere else drags it.
                JobTests.Raise(note, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 50, 0));
                JobTests.Raise(note, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 110, 60, 0));
                Assert.Equal(new Rectangle(100, 60, 210, 120), note.Bounds);
            });
        }

        [Fact]
        public void WithNoBoardTheEraserWindowFollowsThePointerWhileHeld()
        {
            Toolbar.Run(t =>
            {
                t.Click("lblEraser");
                Cursor.Position = new Point(5, 300);
                // A move and then a left event press the eraser; the next left event releases it
                // and hides the window.
                t.Mouse(MouseButtons.None, 0, Cursor.Position);
                t.Mouse(MouseButtons.Left, 1, Cursor.Position);
                Assert.True(ControlPanel.eraser.Visible);
                // Near the left edge the eraser stays on the screen.
                Assert.Equal(new Point(Math.Abs(5 - ControlPanel.eraser.Width), 300), ControlPanel.eraser.Location);
                t.Mouse(MouseButtons.Left, 1, Cursor.Position);
                Assert.False(ControlPanel.eraser.Visible);
            });
        }

        [Fact]
        public void GetNodeValueIsEmptyForAMissingNode()
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml("<settings><graphics>Yes</graphics></settings>");
            Assert.Equal("Yes", new XMLUtils().getNodeValue(document, "graphics"));
            // A node that is missing gives an empty string, not null.
            Assert.Equal("", new XMLUtils().getNodeValue(document, "imagepath"));
        }

        [Fact]
        public void GraphicsOtherThanYesStartsWithoutTheToolbar()
        {
            WithSettings("<settings><graphics>No</graphics><imagepath></imagepath><imagetype>png</imagetype></settings>", () =>
            {
                Toolbar.Run(t =>
                {
                    Assert.False(t.Panel.UINonUI);
                    Assert.False(t.Pad.graphicsToolStripMenuItem.Checked);
                    Assert.Equal("No", PenSettings.IsUIEnable);
                });
            });
        }

        [Fact]
        public void AMissingImageFolderIsCreated()
        {
            // Neither the folder nor its parent exists, so start-up has to create the whole path.
            string folder = Path.Combine(Path.GetTempPath(), "screenpen-folder-" + Guid.NewGuid(), "images");
            WithSettings("<settings><graphics>Yes</graphics><imagepath>" + folder + "</imagepath><imagetype>png</imagetype></settings>", () =>
            {
                Toolbar.Run(t =>
                {
                    Assert.Equal(folder, PenSettings.SaveImagePath);
                    Assert.True(Directory.Exists(folder));
                });
            });
        }

        /// <summary>
        /// Sequential layout keeps the fields in declared order in memory, as the hook procs read
        /// them; for mouse messages First and Second carry the pointer's X and Y, and for keys
        /// First carries the key code.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct HookEvent
        {
            public int First;
            public int Second;
            public int Third;
            public int Fourth;
            /// <summary>
            /// Pointer-sized, so the struct's size depends on the process; Call measures it with
            /// Marshal.SizeOf.
            /// </summary>
            public IntPtr Extra;
        }

        [Fact]
        public void TheHookTurnsWindowsMessagesIntoClicksAndKeys()
        {
            Toolbar.OnUi(delegate
            {
                using (UserActivityHook hook = new UserActivityHook())
                {
                    MouseEventArgs mouse = null;
                    KeyEventArgs key = null;
                    hook.OnMouseActivity += (s, e) => mouse = e;
                    // The key handler marks the key suppressed, and the proc has to report that
                    // back.
                    hook.KeyDown += (s, e) => { key = e; e.SuppressKeyPress = true; };

                    // The press message gives a left button with one click at (10, 20).
                    Call(hook, "MouseHookProc", 0x201, new HookEvent { First = 10, Second = 20 });
                    Assert.Equal(new object[] { MouseButtons.Left, 1, 10, 20 }, new object[] { mouse.Button, mouse.Clicks, mouse.X, mouse.Y });
                    // The release message also reports a left button with one click, and the move
                    // message reports no button and no clicks.
                    Call(hook, "MouseHookProc", 0x202, new HookEvent { First = 12, Second = 20 });
                    Assert.Equal(new object[] { MouseButtons.Left, 1 }, new object[] { mouse.Button, mouse.Clicks });
                    Call(hook, "MouseHookProc", 0x200, new HookEvent { First = 14, Second = 20 });
                    Assert.Equal(new object[] { MouseButtons.None, 0 }, new object[] { mouse.Button, mouse.Clicks });

                    // The left Control key, which its handler marks handled, goes no further.
                    Assert.Equal((IntPtr)1, Call(hook, "KeyboardHookProc", 0x100, new HookEvent { First = 0xA2, Second = 0x1D }));
                    Assert.Equal(Keys.LControlKey, key.KeyData);
                }
            });
        }

        /// <summary>
        /// Copies the data into unmanaged memory and calls the private proc with code 0, the
        /// message as wParam and the pointer as lParam. It returns the proc's result and frees the
        /// memory even when the proc throws.
        /// </summary>
        private static IntPtr Call(UserActivityHook hook, string proc, int message, HookEvent data)
        {
            IntPtr pointer = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            try
            {
                // false, because the block was just allocated and holds no old structure to free.
                Marshal.StructureToPtr(data, pointer, false);
                return (IntPtr)typeof(UserActivityHook).GetMethod(proc, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(hook, new object[] { 0, (IntPtr)message, pointer });
            }
            finally
            {
                Marshal.FreeHGlobal(pointer);
            }
        }

        /// <summary>
        /// Points ROOTPATH at a temp file holding the XML for the duration of the test. Afterwards
        /// it deletes the file and restores the path even when the test fails, so later tests read
        /// the usual settings.
        /// </summary>
        private static void WithSettings(string xml, Action test)
        {
            string settings = PenSettings.ROOTPATH;
            // GetTempFileName creates an empty file, which the next line overwrites with the XML.
            PenSettings.ROOTPATH = Path.GetTempFileName();
            File.WriteAllText(PenSettings.ROOTPATH, xml);
            try
            {
                test();
            }
            finally
            {
                File.Delete(PenSettings.ROOTPATH);
                PenSettings.ROOTPATH = settings;
            }
        }
    }
}

/*
 * Drives each user job of the screen pen through the Toolbar helper. Every test starts a new
 * toolbar and pad on the shared UI thread and feeds keys, clicks and pointer events to the
 * handlers that the global hooks and the controls call. It then checks pen state, window state or
 * pixels read back from the screen. Ink checks go through Toolbar.Stroke, Ink and Shows, so they
 * pass only when the drawing reaches the display. The static helpers at the end open sticky notes,
 * raise protected handlers by reflection and work the colour palette, and RuleTests reuses Note
 * and Raise.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DravoRa;
using torretro.screenpen.application;
using torretro.screenpen.controls;
using torretro.screenpen.graphics;
using torretro.screenpen.ui;
using Xunit;

namespace ScreenPen.Tests
{
    /// <summary>
    /// One test a job of ../shared/JOBS.md, driven through the handlers that the user's action reaches.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Opaque pure red, since the three-argument FromArgb sets alpha to 255; Shows compares
        /// whole ARGB values, so the alpha must match the screen's as well as the channels.
        /// </summary>
        private static readonly Color Red = Color.FromArgb(255, 0, 0);

        [Fact]
        public void StartShowsTheToolbarBottomRightOverThePadWithARedPen()
        {
            Toolbar.Run(t =>
            {
                Rectangle screen = Screen.PrimaryScreen.Bounds;
                // The toolbar is placed from the primary screen's bottom-right corner; on a 1920
                // by 1080 screen this is (1273, 1040).
                Assert.Equal(new Point(screen.Width - 647, screen.Height - 43 + 3), t.Panel.Location);
                Assert.True(t.Pad.Visible);
                Assert.Same(t.Panel, t.Pad.CtrlPanel);
                // UINonUI follows the graphics setting; RuleTests covers the case where it is
                // false.
                Assert.True(t.Panel.UINonUI);
                Assert.Equal(Red, t.Pad.Pen.Color);
                Assert.Equal(PenSize.SIZE1, t.Pad.Pen.Size);
                // Start-up ensures the image folder named in the settings exists; RuleTests checks
                // that a missing one is created.
                Assert.True(Directory.Exists(PenSettings.SaveImagePath));
            });
        }

        [Fact]
        public void ALeftDragDrawsInkThatFollowsThePointer()
        {
            Toolbar.Run(t =>
            {
                // There is a press at 100, moves through 200 and 300, and a release at 300; no
                // event falls at 250, so red there means the pad joined consecutive points rather
                // than only marking them.
                t.Stroke(new Point(100, 100), new Point(200, 100), new Point(300, 100));
                Assert.True(Toolbar.Shows(Red, t.Ink(new Point(250, 100))));
            });
        }

        [Fact]
        public void SwatchesAndLetterKeysColourTheNextStroke()
        {
            Toolbar.Run(t =>
            {
                // A swatch label sets both the pen colour and the pad's clr key string.
                t.Click("lblGreen");
                Assert.Equal(Color.FromArgb(0, 255, 0), t.Pad.Pen.Color);
                Assert.Equal("OOFFOO", t.Pad.clr);
                // A letter key goes through the key hook's handler just as the swatch click does,
                // and the stroke then shows that the new colour reaches the ink, not just the key.
                t.Keys(Keys.B);
                t.Stroke(new Point(100, 160), new Point(300, 160));
                Assert.Equal("OOOOFF", t.Pad.clr);
                Assert.True(Toolbar.Shows(Color.Blue, t.Ink(new Point(200, 160))));
            });
        }

        [Fact]
        public void SizeLabelsAndDigitKeysSetTheWidthOfTheNextStroke()
        {
            Toolbar.Run(t =>
            {
                // Top-row digits and number-pad digits both select a size, and each later choice
                // replaces the earlier one.
                t.Keys(Keys.D5);
                Assert.Equal(PenSize.SIZE5, t.Pad.Pen.Size);
                t.Keys(Keys.NumPad2);
                Assert.Equal(PenSize.SIZE2, t.Pad.Pen.Size);
                t.Click("lblThick3");
                Assert.Equal(PenSize.SIZE3, t.Pad.Pen.Size);
                t.Stroke(new Point(100, 220), new Point(300, 220));
                Point ink = t.Ink(new Point(200, 220));
                // The probe sits 4 pixels below the ink point and Shows reaches 2 pixels either
                // way, so it passes only if red lies 2 to 6 pixels below it, which needs a stroke
                // wider than one pixel.
                Assert.True(Toolbar.Shows(Red, new Point(ink.X, ink.Y + 4)));
            });
        }

        [Fact]
        public void TheMarkerIsAndedIntoTheScreenAndTheSolidPenCovers()
        {
            Toolbar.Run(t =>
            {
                // Size 3 and then blue give a thick vertical blue bar, which the later horizontal
                // strokes cross at (200, 310).
                t.Keys(Keys.D3, Keys.B);
                t.Stroke(new Point(200, 260), new Point(200, 360));
                // The transparent label switches the pen to marker mode before yellow is chosen.
                t.Click("lblTransparent");
                Assert.Equal(PenMode.MARKER, t.Pad.Pen.Mode);
                t.Keys(Keys.Y);
                t.Stroke(new Point(150, 310), new Point(250, 310));
                Point crossing = t.Ink(new Point(200, 310));
                // Yellow ANDed with blue leaves black.
                Assert.True(Toolbar.Shows(Color.FromArgb(0, 0, 0), crossing));
                // Marker ink is ANDed with what is already on screen, so pure yellow must not show
                // where it crosses the blue.
                Assert.False(Toolbar.Shows(Color.Yellow, crossing));
                // O returns to the solid pen, and the same stroke then paints plain yellow over
                // the blue.
                t.Keys(Keys.O);
                Assert.Equal(PenMode.PEN, t.Pad.Pen.Mode);
                t.Stroke(new Point(150, 310), new Point(250, 310));
                Assert.True(Toolbar.Shows(Color.Yellow, crossing));
            });
        }

        [Fact]
        public void ThePaletteSetsThePenOnOkAndLeavesItOnCancel()
        {
            Toolbar.Run(t =>
            {
                // The palette label opens the custom colour dialog, which Pick finds among the
                // open forms.
                t.Click("lblColorPalet");
                Pick(Color.FromArgb(0, 0, 255), "btnOK");
                // Compared as ARGB integers so that only the channels count, not how each Color
                // value was built.
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), t.Pad.Pen.Color.ToArgb());
                Assert.Equal("OOOOFF", t.Pad.clr);
                // OK closes the palette and clears the panel's dialog flag.
                Assert.False(t.Panel.isDialogOpen);
                // C opens the palette from the keyboard; Cancel then keeps the blue pen and leaves
                // no palette control open.
                t.Keys(Keys.C);
                Pick(Color.FromArgb(255, 255, 0), "btnCancel");
                Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), t.Pad.Pen.Color.ToArgb());
                Assert.Null(Dialog());
            });
        }

        [Fact]
        public void StraightLineModesAndPointToPointJoinsTwoClicks()
        {
            Toolbar.Run(t =>
            {
                // The line modes exclude one another: choosing vertical clears horizontal, and
                // point-to-point clears vertical.
                t.Click("lblHorizontal");
                Assert.True(t.Pad.isHorizontal);
                t.Keys(Keys.LControlKey, Keys.V);
                Assert.True(t.Pad.isVertical);
                Assert.False(t.Pad.isHorizontal);
                t.Keys(Keys.LControlKey, Keys.F);
                Assert.True(t.Pad.isPToP);
                Assert.False(t.Pad.isVertical);
                // A press and a release both arrive as a left event with one click, so the next
                // two events make one click at the start point.
                t.Mouse(MouseButtons.None, 0, new Point(100, 420));
                t.Mouse(MouseButtons.Left, 1, new Point(100, 420));
                t.Mouse(MouseButtons.Left, 1, new Point(100, 420));
                t.Mouse(MouseButtons.None, 0, new Point(300, 420));
                // After only the first click nothing is drawn, even with the pointer already at
                // the end point.
                Assert.False(Toolbar.Shows(Red, t.Ink(new Point(200, 420))));
                // This press and release make the second click, which draws the line.
                t.Mouse(MouseButtons.Left, 1, new Point(300, 420));
                t.Mouse(MouseButtons.Left, 1, new Point(300, 420));
                Assert.True(Toolbar.Shows(Red, t.Ink(new Point(200, 420))));
                // The second click also resets the click counter for the next pair.
                Assert.Equal(0, t.Pad.clkCounter);
            });
        }

        [Fact]
        public void AStickyNoteIsDraggedOutTypedInRecolouredAndErased()
        {
            Toolbar.Run(t =>
            {
                // Note returns the pad's text form, whose bounds are the rectangle dragged from
                // (100, 50) to (300, 150), 200 by 100.
                Form note = Note(t, new Point(100, 50), new Point(300, 150));
                Assert.Equal(new Rectangle(100, 50, 200, 100), note.Bounds);
                Assert.Equal(Color.Yellow, note.BackColor);
                // Finishing the note turns text mode off again.
                Assert.False(t.Panel.IsTextOn);
                // The note's inner container holds the edit box first and the label second;
                // deactivation copies the typed text to the label and shows the label.
                note.Controls[0].Controls[0].Text = "hello";
                Raise(note, "OnDeactivate", EventArgs.Empty);
                Assert.Equal("hello", note.Controls[0].Controls[1].Text);
                Assert.True(note.Controls[0].Controls[1].Visible);
                // Ctrl+R pressed on the note itself turns its background red.
                Raise(note, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.R));
                Assert.Equal(Color.Red, note.BackColor);
                // Once the panel has erased the drawing, a left click on the note disposes it.
                t.Panel.eraseDrawing();
                Raise(note, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 50, 50, 0));
                Assert.True(note.IsDisposed);
            });
        }

        [Fact]
        public void BoardsTurnThePadBlackWhiteOrClear()
        {
            Toolbar.Run(t =>
            {
                // The black board makes the pad fully opaque.
                t.Click("lblBlackBrd");
                Assert.Equal(DrawingPad.BoardType.BLACK, t.Pad.Board);
                Assert.Equal(Color.Black, t.Pad.BackColor);
                Assert.Equal(1.0, t.Pad.Opacity, 2);
                // Ctrl+P switches to the white board, and the shared eraser window takes the same
                // colour.
                t.Keys(Keys.LControlKey, Keys.P);
                Assert.Equal(Color.White, t.Pad.BackColor);
                Assert.Equal(Color.White, ControlPanel.eraser.BackColor);
                // Ctrl+N removes the board, leaving the pad at an opacity of 0.01 so that the
                // screen shows through.
                t.Keys(Keys.LControlKey, Keys.N);
                Assert.Equal(DrawingPad.BoardType.NONE, t.Pad.Board);
                Assert.Equal(0.01, t.Pad.Opacity, 2);
            });
        }

        [Fact]
        public void TheEraserWipesTheInkUnderThePointerOnABoard()
        {
            Toolbar.Run(t =>
            {
                // Ctrl+D shows a board, so the eraser wipes the pad here instead of following the
                // pointer as a window, as it does in RuleTests.
                t.Keys(Keys.LControlKey, Keys.D);
                t.Stroke(new Point(100, 480), new Point(300, 480));
                Point ink = t.Ink(new Point(200, 480));
                Assert.True(Toolbar.Shows(Red, ink));
                t.Keys(Keys.LControlKey, Keys.A);
                Assert.True(t.Panel.IsEraserOn);
                // The eraser fills 9 by 9 pixels one eraser width left of the pointer.
                Point pointer = new Point(ink.X + ControlPanel.eraser.Width - 4, ink.Y - 4);
                Cursor.Position = pointer;
                t.Stroke(pointer, pointer);
                Assert.False(Toolbar.Shows(Red, ink));
            });
        }

        [Fact]
        public void EraseAllWipesTheInkAndClosesTheNotes()
        {
            Toolbar.Run(t =>
            {
                // A note is opened first so that erase-all also has a window to close.
                Note(t, new Point(400, 50), new Point(500, 100));
                t.Stroke(new Point(100, 540), new Point(300, 540));
                Point ink = t.Ink(new Point(200, 540));
                Assert.True(Toolbar.Shows(Red, ink));
                t.Keys(Keys.LControlKey, Keys.E);
                // The message loop is run so the erase reaches the screen before the pixel is
                // read.
                Toolbar.Pump(300);
                Assert.False(Toolbar.Shows(Red, ink));
                // Notes are recognised by their Tag, which must no longer appear on any open form.
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => "StickyNotes".Equals(f.Tag));
            });
        }

        [Fact]
        public void TheLaserLeavesNoInk()
        {
            Toolbar.Run(t =>
            {
                // The laser label toggles, so the second click below turns it off.
                t.Click("lblLaser");
                Assert.True(t.Panel.IsLaserOn);
                t.Stroke(new Point(100, 600), new Point(300, 600));
                // A laser stroke leaves no red at the point where ink would land.
                Assert.False(Toolbar.Shows(Red, t.Ink(new Point(200, 600))));
                t.Click("lblLaser");
                Assert.False(t.Panel.IsLaserOn);
            });
        }

        [Fact]
        public void TheMagnifierShowsTheScreenAndClosesAgain()
        {
            Toolbar.Run(t =>
            {
                // M opens the magnifier, taken as the last open Magnifier form.
                t.Keys(Keys.M);
                Magnifier magnifier = Toolbar.Open<Magnifier>();
                Assert.True(t.Panel.IsMagnifierOn);
                // As on Windows, the press that the hook saw reaches the magnifier, which has the focus.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(magnifier, new object[] { new KeyEventArgs(Keys.M) });
                // After its capture has had time to run, the magnifier is still open and its
                // picture box holds an image.
                Toolbar.Pump(200);
                Assert.False(magnifier.IsDisposed);
                Assert.NotNull(Toolbar.Field<PictureBox>(magnifier, "pictureBox1").Image);
                // The magnifier label closes and disposes the magnifier, and the colour keys work
                // again afterwards.
                t.Click("lblMag");
                Assert.False(t.Panel.IsMagnifierOn);
                Assert.True(magnifier.IsDisposed);
                t.Keys(Keys.G);
                Assert.Equal(Color.FromArgb(0, 255, 0), t.Pad.Pen.Color);
                // A swatch clicked while the magnifier is open closes it and colours the pen.
                t.Keys(Keys.M);
                Assert.True(t.Panel.IsMagnifierOn);
                t.Click("lblBlue");
                Assert.False(t.Panel.IsMagnifierOn);
                Assert.Equal(Color.FromArgb(0, 0, 255), t.Pad.Pen.Color);
            });
        }

        [Fact]
        public void SaveWritesTheScreenToTheImageFolderAndCancelWritesNothing()
        {
            // A new temp folder, so the single-file check at the end counts only this test's
            // output.
            string folder = Path.Combine(Path.GetTempPath(), "screenpen-save-" + Guid.NewGuid());
            Directory.CreateDirectory(folder);
            Toolbar.Run(t =>
            {
                // Set inside Run, after the toolbar's Load has read the settings, so that start-up
                // does not overwrite it.
                PenSettings.SaveImagePath = folder;
                t.Keys(Keys.LControlKey, Keys.S);
                SaveForm save = Toolbar.Open<SaveForm>();
                Toolbar.Field<TextBox>(save, "txtFileName").Text = "shot";
                Toolbar.Click(Toolbar.Field<Button>(save, "btnSave"));
                // The bytes are read first so that no file handle stays open while the image is
                // decoded; the saved image has the primary screen's size.
                using (Image image = Image.FromStream(new MemoryStream(File.ReadAllBytes(Path.Combine(folder, "shot.png")))))
                {
                    Assert.Equal(Screen.PrimaryScreen.Bounds.Size, image.Size);
                }
                // Saving clears the panel's dialog flag.
                Assert.False(t.Panel.isDialogOpen);
                t.Click("lblSave");
                // The save label opens a second dialog, and Cancel writes nothing, so the folder
                // still holds one file.
                Toolbar.Click(Toolbar.Field<Button>(Toolbar.Open<SaveForm>(), "btnCancel"));
                Assert.Single(Directory.GetFiles(folder));
                Assert.False(t.Panel.IsSaveDialogOpen);
            });
        }

        [Fact]
        public void LoadImageFillsThePadOnlyWithNoBoard()
        {
            // A 64 by 48 JPEG, whose size tells it apart from whatever background the pad already
            // has.
            string file = Path.Combine(Path.GetTempPath(), "screenpen-load-" + Guid.NewGuid() + ".jpg");
            using (Bitmap image = new Bitmap(64, 48))
            {
                image.Save(file, ImageFormat.Jpeg);
            }
            Toolbar.Run(t =>
            {
                // Chooses the file in the open dialog, whenever one is open.
                Timer chooser = new Timer();
                // Polls ten times a second; a WinForms timer ticks on the UI thread, so it also
                // runs inside the file dialog's modal loop.
                chooser.Interval = 100;
                chooser.Tick += delegate
                {
                    // The dialog's form is found by its type name, and its file dialog is read
                    // from the form's owner field; the name box is filled and open is clicked.
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                    if (dialog != null)
                    {
                        object fileDialog = Toolbar.Field<object>(dialog, "owner");
                        Toolbar.Field<ComboBox>(fileDialog, "fileNameComboBox").Text = file;
                        Toolbar.Field<Button>(fileDialog, "openSaveButton").PerformClick();
                    }
                };
                chooser.Start();
                // With a board shown, loading does not put the file on the pad.
                t.Keys(Keys.LControlKey, Keys.D);
                t.Keys(Keys.LControlKey, Keys.L);
                Assert.NotEqual(new Size(64, 48), t.Pad.BackgroundImage.Size);
                // Ctrl+N removes the board, and loading then sets the file as the pad's background
                // and makes the pad opaque.
                t.Keys(Keys.LControlKey, Keys.N);
                t.Keys(Keys.LControlKey, Keys.L);
                // Disposed once both loads have run, so the polling stops before the window
                // cleanup.
                chooser.Dispose();
                Assert.Equal(new Size(64, 48), t.Pad.BackgroundImage.Size);
                Assert.Equal(1.0, t.Pad.Opacity, 2);
            });
        }

        [Fact]
        public void QuickHelpOpensFromBothMenusAndOkClosesIt()
        {
            Toolbar.Run(t =>
            {
                // The pad's menu opens quick help and sets the pad's flag.
                Toolbar.Field<ToolStripMenuItem>(t.Pad, "quickHelpToolStripMenuItem").PerformClick();
                QuickHelp help = Toolbar.Open<QuickHelp>();
                Assert.True(t.Pad.isQuickHelpOpen);
                // OK disposes the help window and clears both the pad's and the panel's flags.
                Toolbar.Click(help.Controls["panel1"].Controls["btnOK"]);
                Assert.True(help.IsDisposed);
                Assert.False(t.Pad.isQuickHelpOpen);
                Assert.False(t.Panel.isDialogOpen);
                // The toolbar's own menu opens quick help as well.
                Toolbar.Field<ToolStripMenuItem>(t.Panel, "quickHelpToolStripMenuItem1").PerformClick();
                Assert.NotNull(Toolbar.Open<QuickHelp>());
            });
        }

        [Fact]
        public void TheHideButtonFoldsTheToolbarToAHandleAndBack()
        {
            Toolbar.Run(t =>
            {
                // The starting place is kept to check that unfolding returns the toolbar exactly
                // there.
                Point place = t.Panel.Location;
                // Folding shows a 32 by 43 handle image and moves the toolbar to the right.
                t.Click("lblMinimize");
                Assert.False(t.Panel.isOn);
                Assert.Equal(new Size(32, 43), t.Panel.BackgroundImage.Size);
                Assert.True(t.Panel.Left > place.X);
                t.Click("lblMinimize");
                Assert.True(t.Panel.isOn);
                Assert.Equal(place, t.Panel.Location);
            });
        }

        [Fact]
        public void EscapeHidesAllAltCtrlBringsTheToolbarAndCtrlQThePad()
        {
            Toolbar.Run(t =>
            {
                // Escape hides both the toolbar and the pad.
                t.Keys(Keys.Escape);
                Assert.False(t.Panel.Visible);
                Assert.False(t.Pad.Visible);
                // Alt with Ctrl brings back only the toolbar.
                t.Keys(Keys.LMenu, Keys.LControlKey);
                Assert.True(t.Panel.Visible);
                Assert.False(t.Pad.Visible);
                // Ctrl+Q then shows the pad, kept on top.
                t.Keys(Keys.LControlKey, Keys.Q);
                Assert.True(t.Pad.Visible);
                Assert.True(t.Pad.TopMost);
            });
        }

        [Fact]
        public void TheCloseButtonAndF12WipeTheInkAndClose()
        {
            Toolbar.Run(t =>
            {
                // Ink is drawn first so that the end of the test can check it is wiped.
                t.Stroke(new Point(100, 660), new Point(300, 660));
                Point ink = t.Ink(new Point(200, 660));
                // The close label disposes the toolbar; F12 then reaches the pad's key handler and
                // closes the pad.
                t.Click("lblClose");
                Assert.True(t.Panel.IsDisposed);
                t.Keys(Keys.F12);
                Toolbar.Pump(300);
                Assert.True(t.Pad.IsDisposed);
                Assert.False(Toolbar.Shows(Red, ink));
            });
        }

        [Fact]
        public void ZAxisKeepsItsOrder()
        {
            // Pins the enum's values as 0, 1 and 2 in the order red, blue, green.
            Assert.Equal(new[] { 0, 1, 2 }, new[] { (int)ZAxis.red, (int)ZAxis.blue, (int)ZAxis.green });
        }

        /// <summary>
        /// Ctrl+I, then a drag on the pad from one corner to the other.
        /// </summary>
        internal static Form Note(Toolbar t, Point from, Point to)
        {
            // Text mode must be on before the drag, or the pad makes no note.
            t.Keys(Keys.LControlKey, Keys.I);
            Assert.True(t.Panel.IsTextOn);
            // Press and release are raised directly on the pad in its own coordinates, without the
            // mouse hook.
            Raise(t.Pad, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Raise(t.Pad, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            // The note form's first control is the editable container that the tests reach through
            // Controls[0].
            Assert.IsType<EditableControl>(t.Pad.MyTextControl.Controls[0]);
            return t.Pad.MyTextControl;
        }

        internal static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on the control's runtime type among non-public instance
            // methods, so protected On... handlers are found, and it is called with the single
            // event argument.
            control.GetType().GetMethod(method, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static CustomeColorDialog Dialog()
        {
            // Disposed forms are skipped, and the last match is taken as the most recently opened
            // palette; it returns null when none is open, which the cancel check relies on.
            return Application.OpenForms.Cast<Form>().Where(f => !f.IsDisposed).SelectMany(f => f.Controls.OfType<CustomeColorDialog>()).LastOrDefault();
        }

        /// <summary>
        /// Clicks the palette's swatch of the colour, then the button.
        /// </summary>
        private static void Pick(Color color, string button)
        {
            CustomeColorDialog dialog = Dialog();
            // An empty Name selects the unnamed swatch labels, leaving out named controls that
            // share the colour.
            Toolbar.Click(dialog.Controls.OfType<Label>().First(l => l.BackColor.ToArgb() == color.ToArgb() && l.Name == ""));
            Toolbar.Click(dialog.Controls[button]);
        }
    }
}

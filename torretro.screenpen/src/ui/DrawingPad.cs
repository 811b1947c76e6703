/*
 * Turns a maximized, borderless, top-most form into a drawing surface over the screen. Mouse and
 * key events come from a UserActivityHook and from the form's own events, and both feed the same
 * handlers. MouseMoved turns each pointer move into a segment from lastPos to currentPos and
 * passes it to GraphicsUtil through the draw or erase delegate. Key and menu handlers change the
 * shared Pen, clr and Board state, then ask the ControlPanel to redraw. CtrlPanel must be assigned
 * before Load or any input arrives, because nearly every handler reads it. Sticky notes are owned
 * forms tagged "StickyNotes" that the user can drag, resize, recolour and close.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using torretro.screenpen.hooks;
using torretro.screenpen.cursor;
using torretro.screenpen.graphics;
using torretro.screenpen.utils;
using torretro.screenpen.application;
using torretro.screenpen.controls;

namespace torretro.screenpen.ui
{
    public partial class DrawingPad : Form
    {
        /// <summary>
        /// Each value maps to a back colour and opacity in displayBoard. The key handlers pass
        /// Board.ToString() to checkMenuStatus, which matches the exact names "BLACK", "WHITE" and
        /// "NONE", so renaming a value breaks menu syncing.
        /// </summary>
        public enum BoardType { NONE, WHITE, BLACK };
        bool _drawingEnabled = true;

        private Form pad = new Form();
        /// <summary>
        /// Every stroke reads its colour, size and mode from this one instance. The Pen property
        /// exposes it without a setter, so callers change its members but never replace it.
        /// </summary>
        private torretro.screenpen.graphics.Pen _pen = new torretro.screenpen.graphics.Pen();
        /// <summary>
        /// Colour code for the current pen, handed to CtrlPanel.changeCursor and checkMenuStatus.
        /// The key handlers and ColorCtrlOK_Click keep it in step with Pen.Color. The literals in
        /// this class spell it with the letter O, so any code compared against them must use the
        /// same spelling.
        /// </summary>
        public string clr = "FFOOOO";
        /// <summary>
        /// Shared help form shown modally by mnuQuickHelp_Click. Its Visible flag stops Ctrl
        /// shortcuts and drawing, and it stops DrawingPad_MouseUp from restoring TopMost.
        /// quickHelpToolStripMenuItem_Click creates its own QuickHelp instead and tracks that one
        /// through isQuickHelpOpen.
        /// </summary>
        QuickHelp quickhelp = new QuickHelp();      
        /// <summary>
        /// Assigned to BackgroundImage whenever the black or white board is chosen from a key or a
        /// menu.
        /// </summary>
        private Bitmap removeImg = new Bitmap(Properties.Resources.transparent);
        /// <summary>
        /// Set once in the constructor from CommonUtil.getOSInfo. It is compared against "Windows
        /// XP" to decide whether drawUI runs before each segment and whether the eraser loses
        /// TopMost on mouse up.
        /// </summary>
        private string _OSVER = "";
        private Rectangle rect = new Rectangle();
        /// <summary>
        /// contextMenuStrip1 is the form's right-click menu; its Visible flag is one of the
        /// conditions in DrawingEnabled.
        /// </summary>
        public ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem colorToolStripMenuItem;
        private ToolStripMenuItem lineSizeToolStripMenuItem;
        private ToolStripMenuItem size01ToolStripMenuItem;
        private ToolStripMenuItem size05ToolStripMenuItem;
        private ToolStripMenuItem size10ToolStripMenuItem;
        private ToolStripMenuItem size15ToolStripMenuItem;
        private ToolStripMenuItem size20ToolStripMenuItem;
        private ToolStripMenuItem magnifierToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem boardToolStripMenuItem;
        private ToolStripMenuItem blackToolStripMenuItem1;
        private ToolStripMenuItem whiteToolStripMenuItem1;
        private ToolStripMenuItem noneToolStripMenuItem;
        private ToolStripMenuItem presentationModeToolStripMenuItem;
        private ToolStripMenuItem eraseAllToolStripMenuItem;
        private ToolStripMenuItem eraseToolStripMenuItem;
        public ToolStripMenuItem graphicsToolStripMenuItem;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem mnuRed;
        private ToolStripMenuItem mnuGreen;
        private ToolStripMenuItem mnuBlue;
        private ToolStripMenuItem mnuYellow;
        private ToolStripMenuItem mnuSize1;
        private ToolStripMenuItem mnuSize2;
        private ToolStripMenuItem mnuSize3;
        private ToolStripMenuItem mnuSize4;
        private ToolStripMenuItem mnuSize5;
        private ToolStripMenuItem mnublackBord;
        private ToolStripMenuItem mnuWhiteBoard;
        private ToolStripMenuItem mnuNoBoard;
        private ToolStripMenuItem mnuQuickHelp;
        private ToolStripMenuItem mnuMagnifier;
        private ToolStripMenuItem mnuErase;
        private ToolStripMenuItem mnuEraseAll;
        private ToolStripMenuItem mnuExit;
        private ToolStripMenuItem mnuBlack;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// InitializeComponent sets neither Interval nor Enabled, so the Windows Forms defaults
        /// apply and the timer stays stopped until something starts it.
        /// </summary>
        private Timer timer1;
        private ToolStripMenuItem quickHelpToolStripMenuItem;
        private ToolStripMenuItem lineStyleToolStripMenuItem;
        private ToolStripMenuItem horizontalToolStripMenuItem;
        private ToolStripMenuItem verticalToolStripMenuItem;
        private ToolStripMenuItem pointToPointToolStripMenuItem;
        private ToolStripMenuItem textToolStripMenuItem;
        /// <summary>
        /// Supplies the DrawOnSurface and EraseOnSurface methods that the two delegates below are
        /// bound to.
        /// </summary>
        private GraphicsUtil drwToScrn;
        /// <summary>
        /// Start point of the next segment. It is set to currentPos after every non point-to-point
        /// move, so consecutive segments join up.
        /// </summary>
        private Point lastPos;
        private Point currentPos;
        /// <summary>
        /// Whether a left-button stroke is in progress. MouseMoved flips it, DrawingPad_MouseDown
        /// sets it from the button, and mouse up or Escape clears it. It is also the first term of
        /// DrawingEnabled.
        /// </summary>
        private bool isMouseDown;

        private UserActivityHook actHook;
        /// <summary>
        /// Modifier flags latch to true in MyKeyDown and are cleared in MyKeyUp. They are needed
        /// because the handlers compare e.KeyData against single keys rather than reading modifier
        /// state.
        /// </summary>
        private bool isAltDown;
        private bool isCtrlDown;
        private bool isShiftDown;
        System.Drawing.Drawing2D.GraphicsPath path;

        /// <summary>
        /// Bound in the constructor; called with the segment endpoints, pen colour, pen size and a
        /// marker flag.
        /// </summary>
        private GraphicsUtil.DrawOnSurfaceDlgt dlgDrwOnScrn;

        /// <summary>
        /// Almost every handler dereferences this with no null check, so it must be set before the
        /// form loads or receives any input.
        /// </summary>
        private ControlPanel _ctrlPanel;
        /// <summary>
        /// Starts as NONE, the enum's first value and therefore its default.
        /// </summary>
        private BoardType _board;
        /// <summary>
        /// Half the pen's integer size, used to offset hook coordinates. For example, a size whose
        /// integer value is 5 gives penDiff 2. It is recomputed on each mouse down, so a size
        /// change takes effect from the next stroke.
        /// </summary>
        private int penDiff;
        private int penS;
        /// <summary>
        /// Half the cursor width, which shifts the drawn point away from the raw pointer position.
        /// </summary>
        private int halfCurW = 0;
        private Magnifier magnifier;
        private bool isctrlUp = false;
        private int ctrlUp = 0;
        private GraphicsUtil.EraseOnSurfaceDlgt dlgErsOnScrn;
        /// <summary>
        /// Hold the locked coordinate for vertical and horizontal line modes. Zero means "not yet
        /// captured" and DrawingPad_MouseUp resets both to zero, so a genuine coordinate of 0 is
        /// captured again on the next move.
        /// </summary>
        private int PrevY = 0;
        private int PrevX = 0;
        /// <summary>
        /// True while the colour palette form from MyColorPalette is open. It blocks quick help and
        /// the dialog-closing logic in pad_MouseUp.
        /// </summary>
        public bool isColorDialogOpen = false;
        /// <summary>
        /// Line-mode flags. isPToP makes MouseMoved skip drawing altogether, and the point-to-point
        /// segments are drawn by DrawingPad_MouseDown instead.
        /// </summary>
        public bool isHorizontal = false;
        public bool isVertical = false;
        public bool isPToP = false;
        /// <summary>
        /// Point-to-point click state: 0 waits for the first point and 1 waits for the second.
        /// </summary>
        public int clkCounter = 0;
        private int startX;
        private int startY;
        private int endX;
        private int endY;
        /// <summary>
        /// Note geometry. Drawing_MouseDown and Drawing_MouseUp fill these for a new note, and
        /// myTextControl_MouseMove refills them from the note being moved or resized.
        /// </summary>
        private int textControlHeight;
        private int textControlWidth;
        private int textControlLeft;
        private int textControlTop;
        /// <summary>
        /// Most recent note and its editor. The note event handlers reassign MyTextControl to their
        /// sender, so it follows whichever note was last used, and ColorCtrlOK_Click recolours that
        /// one.
        /// </summary>
        public EditableControl MyTextBox;
        public Form MyTextControl;
        public Form SaveMsgForm;
        /// <summary>
        /// Drag and resize state, set by changetextControlCursor on mouse down and cleared by
        /// myTextControl_MouseUp. resizeDir is "X" or "Y".
        /// </summary>
        private bool drag = false;
        private bool resize = false;
        string resizeDir = "";
        /// <summary>
        /// Point inside the note where the mouse went down. Drag uses it as the grab offset, and
        /// resize uses it to tell a near edge from a far edge.
        /// </summary>
        int positionX = 0;
        int positionY = 0;
        /// <summary>
        /// Width in pixels of the edge band that starts a resize rather than a move.
        /// </summary>
        int resizePosition = 5;
        /// <summary>
        /// Inset of the editor inside its note on every side. For example, a 200x100 note gets a
        /// 174x74 editor placed at (13,13).
        /// </summary>
        int controlBorder = 13;
        public bool isQuickHelpOpen = false;

        PictureBox scrollXLeft = new PictureBox();
        PictureBox scrollXRight = new PictureBox();
        PictureBox scrollYUp = new PictureBox();
        PictureBox scrollYDown = new PictureBox();

        /// <summary>
        /// Either "Pen" or "StickyNotes". It selects which branch the palette's OK and Cancel
        /// handlers take.
        /// </summary>
        string controlToChangeColor = "";
        CustomeColorDialog cdialog = new CustomeColorDialog();

        /// <summary>
        /// InitializeComponent must run first because the hook subscriptions and later steps use
        /// designer-created members. The key handlers are wired here to the hook and also to the
        /// form's key events in InitializeComponent, so they must tolerate being called from either
        /// source.
        /// </summary>
        public DrawingPad()
        {
            InitializeComponent();
            drwToScrn = new GraphicsUtil();
            dlgDrwOnScrn += new GraphicsUtil.DrawOnSurfaceDlgt(drwToScrn.DrawOnSurface);
            dlgErsOnScrn += new GraphicsUtil.EraseOnSurfaceDlgt(drwToScrn.EraseOnSurface);
            actHook = new UserActivityHook();
            actHook.OnMouseActivity += new MouseEventHandler(MouseMoved);
            actHook.KeyDown += new KeyEventHandler(MyKeyDown);
            actHook.KeyPress += new KeyPressEventHandler(MyKeyPress);
            actHook.KeyUp += new KeyEventHandler(MyKeyUp);
            penDiff = (int)Pen.Size / 2;
            penS = (int)Pen.Size;
            halfCurW = this.Cursor.Size.Width / 2;
            // Seeding lastPos with the current pointer keeps the first segment from starting at
            // (0,0).
            lastPos = Control.MousePosition;
            osVer = CommonUtil.getOSInfo();
        }
        /// <summary>
        /// Releases the window-update lock taken in contextMenuStrip_Opening by passing
        /// IntPtr.Zero, so the opened menu can paint.
        /// </summary>
        private void DropDown_Opened(object sender, EventArgs e)
        {
            Win32.LockWindowUpdate(IntPtr.Zero);
        }
        public ControlPanel CtrlPanel
        {

            get { return _ctrlPanel; }
            set { _ctrlPanel = value; }
        }
        public string osVer
        {
            get { return _OSVER; }
            set { _OSVER = value; }
        }
        /// <summary>
        /// Reads CtrlPanel.UINonUI, so CtrlPanel must already be assigned when the form loads. It
        /// gives the submenus the same 0.99 opacity that InitializeComponent sets on
        /// contextMenuStrip1.
        /// </summary>
        private void DrawingPad_Load(object sender, EventArgs e)
        {
            this.TopMost = true;
            graphicsToolStripMenuItem.Checked = CtrlPanel.UINonUI;
            colorToolStripMenuItem.DropDown.Opacity = 0.99;
            lineSizeToolStripMenuItem.DropDown.Opacity = 0.99;
            boardToolStripMenuItem.DropDown.Opacity = 0.99;
        }
        private void pad_MouseMove(object sender, MouseEventArgs e)
        {

            DrawingPad_MouseMove(sender, e);
        }
        /// <summary>
        /// Wired to the form's MouseClick and also called by Drawing_MouseUp. A click on the pad
        /// ends the "dialog open" state only when no magnifier, laser, palette or help window is
        /// active. It then restores the pen cursor unless the eraser is on, and finally runs the
        /// usual mouse-up reset.
        /// </summary>
        private void pad_MouseUp(object sender, MouseEventArgs e)
        {
            if (CtrlPanel.isDialogOpen && !CtrlPanel.IsMagnifierOn && !CtrlPanel.IsLaserOn && !isColorDialogOpen && !isQuickHelpOpen)
            {
                CtrlPanel.isDialogOpen = false;
                if (!CtrlPanel.IsEraserOn)
                {
                    CtrlPanel.changeCursor(clr);
                }
            }
            DrawingPad_MouseUp(sender, e);
        }
        private void pad_MouseDown(object sender, MouseEventArgs e)
        {
            DrawingPad_MouseDown(sender, e);
        }
        /// <summary>
        /// Main stroke loop for hook mouse events. A left-button event with Clicks greater than 0
        /// flips isMouseDown rather than setting it, so it relies on such events arriving in press
        /// and release pairs. Any other button with clicks forces isMouseDown false. On a press it
        /// also runs DrawingPad_MouseDown, unless a dialog is open.
        /// </summary>
        public void MouseMoved(object sender, MouseEventArgs e)
        {
            if (e.Clicks > 0)
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {
                    isMouseDown = !isMouseDown;
                    if (isMouseDown && !CtrlPanel.isDialogOpen)
                    {
                        DrawingPad_MouseDown(sender, e);
                    }

                }
                else { isMouseDown = false; }
            }
            
            // Moves the raw point by the pen and cursor offsets. For example, with penDiff 2 and
            // halfCurW 16, a hook point of (100,100) becomes (86,118).
            int x = e.X + penDiff - halfCurW;
            int y = e.Y + penDiff + halfCurW;

            // In point-to-point mode a move draws nothing and leaves lastPos alone.
            if (!isPToP)
            {
                if (isHorizontal)
                {
                    // The first move of a horizontal stroke captures its y; every later move
                    // reuses it until mouse up resets PrevY.
                    if (PrevY == 0)
                    {
                        PrevY = y;
                    }
                    y = PrevY;
                }

                if (isVertical)
                {
                    if (PrevX == 0)
                    {
                        PrevX = x;
                    }
                    x = PrevX;
                }
                currentPos = new Point(x, y);
                // Moving right pulls x back by penDiff. For example, lastPos.X 86 and x 90 with
                // penDiff 2 gives 88. currentPos is then rebuilt from the adjusted x.
                if (currentPos.X > lastPos.X)
                {
                    x = x - penDiff;
                }
                currentPos = new Point(x, y);

                // DrawingEnabled already includes isMouseDown, so this branch runs only during a
                // stroke with no dialog, magnifier, laser, text mode, visible menu or visible
                // help.
                if (isMouseDown && DrawingEnabled)
                {
                    // Pen segments are drawn only while the pad is top-most and the eraser is off.
                    // Outside Windows XP the control panel is redrawn before each segment.
                    if (TopMost && !CtrlPanel.IsEraserOn)
                    {
                        if (osVer != "Windows XP")
                        {
                            CtrlPanel.drawUI();
                        }
                        dlgDrwOnScrn(lastPos, currentPos, Pen.Color, Pen.Size, Pen.Mode == PenMode.MARKER);
                    }
                    if (CtrlPanel.IsEraserOn)
                    {
                        // The eraser window is shown only during an eraser stroke. It paints with
                        // the form's BackColor, which displayBoard sets from the board type.
                        ControlPanel.eraser.Visible = isMouseDown;      
                        dlgErsOnScrn(lastPos, currentPos, ControlPanel.eraser, this.BackColor);
                    }
                }
                else
                {
                    // Any move without active drawing runs the mouse-up reset. That clears the
                    // axis locks, hides the eraser and may set TopMost back to true.
                    DrawingPad_MouseUp(sender, e);
                }
                lastPos = currentPos;
            }
        }
        /// <summary>
        /// Ignores every key while CtrlPanel.isDialogOpen is true. The modifier flags only latch
        /// on, from the key-down of the modifier itself, and MyKeyUp clears them.
        /// </summary>
        public void MyKeyDown(object sender, KeyEventArgs e)
        {
            if (!CtrlPanel.isDialogOpen)
            {
                if (!isAltDown)
                {
                    // LMenu and RMenu are the left and right Alt keys.
                    isAltDown = (e.KeyData == Keys.LMenu) || (e.KeyData == Keys.RMenu);
                }
                if (!isCtrlDown)
                {
                    isCtrlDown = (e.KeyData == Keys.RControlKey || e.KeyData == Keys.LControlKey);
                }

                if (!isShiftDown) isShiftDown = (e.KeyData == Keys.Shift);
                // Alt+Tab is suppressed. Alt together with a latched Ctrl brings back a minimized
                // control panel.
                if (isAltDown)
                {
                    if (e.KeyData == Keys.Tab)
                    {
                        e.SuppressKeyPress = true;
                    }
                    else if (isCtrlDown)
                    {
                        if (CtrlPanel.IsMinimized)
                        {
                            CtrlPanel.minMax();
                        }
                    }
                }
                // Escape refreshes the primary screen, ends any stroke and drops TopMost before
                // minimizing the panel. Because TopMost is now false, the second Escape case
                // further down cannot run in the same call.
                if (e.KeyCode == Keys.Escape)
                {
                    Desktop.Refresh(Screen.PrimaryScreen.Bounds);
                    Invalidate(true);
                    CtrlPanel.IsMinimized = false;
                    isMouseDown = false;
                    TopMost = false;
                    CtrlPanel.minonEsc();
                }

                if (e.KeyCode == Keys.F12)
                {
                    exitToolStripMenuItem_Click(sender, e);
                }

                // Ctrl shortcuts work only while the pad is top-most and the shared help form is
                // hidden. Each case first clears isCtrlDown, so a combination fires once per Ctrl
                // press. None of these letters appears in the plain-key switch below, so one
                // keystroke never triggers both.
                if (isCtrlDown && TopMost && !quickhelp.Visible)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.S:
                            isctrlUp = isCtrlDown;
                            ctrlUp = 1;
                            isCtrlDown = !isCtrlDown;
                            CtrlPanel.lblSave_Click(sender, e);
                            break;
                        case Keys.L:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            // Loading an image is allowed only with no board showing.
                            if (Board == BoardType.NONE)
                                CtrlPanel.CallLoadImg();
                            break;
                        case Keys.E:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            this.eraseAllToolStripMenuItem_Click(sender, e);
                            break;
                        case Keys.A:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            this.eraseToolStripMenuItem_Click(sender, e);
                            break;
                        case Keys.D:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            // Board switches are skipped when that board is already showing. The
                            // order is redraw the panel, apply colour and opacity, then sync the
                            // menu checks using the enum name.
                            if (Board != BoardType.BLACK)
                            {
                                Board = BoardType.BLACK;
                                CtrlPanel.drawUI();
                                displayBoard();
                                checkMenuStatus(Board.ToString());
                                BackgroundImage = removeImg;
                            }
                            break;
                        case Keys.P:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            if (Board != BoardType.WHITE)
                            {
                                Board = BoardType.WHITE;
                                CtrlPanel.drawUI();
                                displayBoard();
                                checkMenuStatus(Board.ToString());
                                BackgroundImage = removeImg;
                            }
                            break;
                        case Keys.N:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            if (Board != BoardType.NONE)
                            {
                                Board = BoardType.NONE;
                                CtrlPanel.drawUI();
                                displayBoard();
                                checkMenuStatus(Board.ToString());
                                BackgroundImage = removeImg;
                            }
                            break;
                        case Keys.I:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            CtrlPanel.lblText_Click(sender, e);
                            break;
                        case Keys.H:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            CtrlPanel.lblHorizontal_Click(sender, e);
                            isCtrlDown = false;
                            break;
                        case Keys.V:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            CtrlPanel.lblVertical_Click(sender, e);
                            isCtrlDown = false;
                            break;
                        case Keys.F:
                            isctrlUp = isCtrlDown;
                            isCtrlDown = !isCtrlDown;
                            CtrlPanel.lblPToP_Click(sender, e);
                            isCtrlDown = false;
                            break;
                    }
                }
                // Q is not a case in the Ctrl switch, so isCtrlDown is still set here. This check
                // also runs when the pad is not top-most or the help form is visible.
                if (isCtrlDown && e.KeyCode == Keys.Q)
                {
                    presentationModeToolStripMenuItem_Click(sender, e);
                }
                // Plain-key shortcuts need a top-most pad with the magnifier off, and they fire
                // whether or not Ctrl is held.
                if (TopMost && !CtrlPanel.IsMagnifierOn)
                {
                    switch (e.KeyCode)
                    {
                        // Each colour key updates Pen.Color and clr together and refreshes the
                        // cursor and panel. checkMenuStatus has no case for colour codes, so it
                        // leaves the menu checks unchanged.
                        case Keys.R: Pen.Color = Color.Red; clr = "FFOOOO"; CtrlPanel.changeCursor(clr);
                            CtrlPanel.drawUI();
                            checkMenuStatus(clr);
                            break;
                        case Keys.B: Pen.Color = Color.Blue; clr = "OOOOFF"; CtrlPanel.changeCursor(clr);
                            CtrlPanel.drawUI();
                            checkMenuStatus(clr);
                            break;
                        case Keys.G: Pen.Color = Color.FromArgb(0, 255, 0); clr = "OOFFOO"; CtrlPanel.changeCursor(clr);
                            CtrlPanel.drawUI();
                            checkMenuStatus(clr);
                            break;
                        case Keys.K: Pen.Color = Color.Black; clr = "OOOOOO"; CtrlPanel.changeCursor(clr);
                            CtrlPanel.drawUI();
                            checkMenuStatus(clr);
                            break;
                        case Keys.Y: Pen.Color = Color.Yellow; clr = "FFFFOO"; CtrlPanel.changeCursor(clr);
                            CtrlPanel.drawUI();
                            checkMenuStatus(clr);
                            break;
                        case Keys.W: Pen.Color = Color.White; clr = "FFFFFF"; CtrlPanel.changeCursor(clr);
                            CtrlPanel.drawUI();
                            checkMenuStatus(clr);
                            break;
                        // Pen.Size.ToString() gives the enum name, such as "SIZE1", which is the
                        // form checkMenuStatus matches to tick the right size item.
                        case Keys.D1: Pen.Size = PenSize.SIZE1; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.D2: Pen.Size = PenSize.SIZE2; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.D3: Pen.Size = PenSize.SIZE3; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.D4: Pen.Size = PenSize.SIZE4; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.D5: Pen.Size = PenSize.SIZE5; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.NumPad1: Pen.Size = PenSize.SIZE1; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.NumPad2: Pen.Size = PenSize.SIZE2; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.NumPad3: Pen.Size = PenSize.SIZE3; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.NumPad4: Pen.Size = PenSize.SIZE4; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        case Keys.NumPad5: Pen.Size = PenSize.SIZE5; CtrlPanel.drawUI();
                            checkMenuStatus(Pen.Size.ToString());
                            break;
                        // T switches to marker mode and O back to pen mode. The mode decides the
                        // marker flag passed with each segment.
                        case Keys.T: Pen.Mode = PenMode.MARKER; CtrlPanel.changeCursor(clr);
                            break;
                        case Keys.O: Pen.Mode = PenMode.PEN; CtrlPanel.changeCursor(clr);
                            break;
                        case Keys.M: CtrlPanel.lblMag_Click(sender, e);
                            break;
                    }
                    switch (e.KeyCode)
                    {
                        case Keys.Escape:
                            CtrlPanel.IsMinimized = false;
                            TopMost = false;
                            CtrlPanel.minonEsc();
                            break;

                        // The eraser is switched off before the palette opens, so the chosen
                        // colour applies to the pen.
                        case Keys.C:
                            if (CtrlPanel.IsEraserOn)
                            {
                                CtrlPanel.IsEraserOn = !CtrlPanel.IsEraserOn;
                            }
                            CtrlPanel.CallColorPalette();
                            break;

                    }
                }
            }
        }
        public void MyKeyPress(object sender, KeyPressEventArgs e)
        {

        }
        /// <summary>
        /// Any key-up clears isCtrlDown, so after another key is released the next Ctrl combination
        /// needs a fresh Ctrl key-down. The Alt branch also clears the Alt and Shift flags, and it
        /// repeats the Alt+Tab and restore handling from MyKeyDown for the key-up.
        /// </summary>
        public void MyKeyUp(object sender, KeyEventArgs e)
        {
            if (isAltDown)
            {
                if (e.KeyData == Keys.Tab)
                {
                    e.SuppressKeyPress = true;
                }
                else if (isCtrlDown)
                {
                    if (CtrlPanel.IsMinimized)
                    {
                        CtrlPanel.minMax();
                    }
                }
                isAltDown = false;
                isCtrlDown = false;
                isShiftDown = false;
            }
            isCtrlDown = false;
        }
        /// <summary>
        /// Drawing requires all of these: the button is down, the pad is visible, and no magnifier,
        /// laser, dialog, context menu, shared help form or text mode is active. Drawing_MouseUp
        /// calls pad_MouseUp, and addText sets isDialogOpen to stop strokes while a note is placed.
        /// </summary>
        public bool DrawingEnabled
        {
            get
            {
                return isMouseDown
                       && !CtrlPanel.IsMagnifierOn
                       && !CtrlPanel.IsLaserOn && !CtrlPanel.isDialogOpen && !contextMenuStrip1.Visible
                       && !quickhelp.Visible && !CtrlPanel.IsTextOn && this.Visible;
            }
        }
        /// <summary>
        /// Takes the current pen size and cursor width at the start of each stroke. A right or
        /// middle press sets isMouseDown to false here.
        /// </summary>
        private void DrawingPad_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = e.Button == System.Windows.Forms.MouseButtons.Left;
            penDiff = (int)Pen.Size / 2;
            penS = (int)Pen.Size;
            halfCurW = this.Cursor.Size.Width / 2;
            int x = e.X + penDiff - halfCurW;
            int y = e.Y + penDiff + halfCurW;
            currentPos = new Point(x, y);
            Point start;
            Point end;
            Point end2;
            if (DrawingEnabled)
            {
                // The first point-to-point click stores the start and draws a one-pixel segment,
                // from x to x+1, to mark it. For example, a click at (50,60) draws (50,60)-(51,60)
                // and sets clkCounter to 1.
                if (isPToP && clkCounter == 0)
                {
                    startX = x;
                    startY = y;
                    clkCounter = 1;
                    end2 = new Point(startX+1, startY);
                    start = new Point(startX, startY);                 
                    dlgDrwOnScrn(start, end2, Pen.Color, Pen.Size, Pen.Mode == PenMode.MARKER);
                }
                else if (isPToP && clkCounter == 1)
                {
                    endX = x;
                    endY = y;
                    clkCounter = 0;
                    start = new Point(startX, startY);
                    end = new Point(endX, endY);
                    dlgDrwOnScrn(start, end, Pen.Color, Pen.Size, Pen.Mode == PenMode.MARKER);
                }
            }
        }

        /// <summary>
        /// Only a visible pad resets the stroke state and axis locks. TopMost comes back unless a
        /// dialog or the shared help form is up. The eraser is hidden whether the pad is visible or
        /// not.
        /// </summary>
        private void DrawingPad_MouseUp(object sender, MouseEventArgs e)
        {
            if (this.Visible)
            {
                isMouseDown = false;

                PrevX = 0;
                PrevY = 0;
                if (CtrlPanel.IsEraserOn && osVer == "Windows XP")
                {
                    ControlPanel.eraser.TopMost = false;
                }
                if (!CtrlPanel.isDialogOpen && !quickhelp.Visible)
                {
                    this.TopMost = true;
                }
            }
            ControlPanel.eraser.Hide();
        }
        /// <summary>
        /// TopMost follows DrawingEnabled, so the pad stays above other windows only while drawing
        /// is possible.
        /// </summary>
        private void DrawingPad_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.Visible)
            {
                MouseMoved(sender, e);
                TopMost = DrawingEnabled;
            }
        }
        public torretro.screenpen.graphics.Pen Pen
        {
            get { return _pen; }

        }
        public BoardType Board
        {
            get { return _board; }
            set { _board = value; }
        }
        /// <summary>
        /// Black and white boards are fully opaque. NONE restores 0.01 opacity and the system
        /// control colour, which leaves the screen visible through the pad. The eraser copies the
        /// result so erasing paints with the board colour.
        /// </summary>
        public void displayBoard()
        {
            switch (this.Board)
            {
                case BoardType.BLACK: this.BackColor = Color.Black; this.Opacity = 1.00;
                    break;
                case BoardType.WHITE: this.BackColor = Color.White; this.Opacity = 1.00;
                    break;
                case BoardType.NONE: this.BackColor = SystemColors.Control; this.Opacity = 0.01;
                    break;
            }
            ControlPanel.eraser.BackColor = this.BackColor;
        }
        /// <summary>
        /// Shared by the three Background items. ToolStripItem.ToString returns the item's Text, so
        /// the cases match the designer texts "Black Board", "White Board" and "None". Any other
        /// text leaves Board unchanged but still redraws and sets the checks.
        /// </summary>
        public void blackToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            switch (sender.ToString())
            {
                case "Black Board": Board = BoardType.BLACK; BackgroundImage = removeImg;
                    break;
                case "White Board": Board = BoardType.WHITE; BackgroundImage = removeImg;
                    break;
                case "None": Board = BoardType.NONE;
                    break;
            }
            CtrlPanel.drawUI();
            displayBoard();
            UnCheckOtherBoard(sender);
        }
        /// <summary>
        /// String overload used by the second context menu. It applies the board the same way but
        /// leaves the contextMenuStrip1 checks alone.
        /// </summary>
        public void blackToolStripMenuItem1_Click(string board, EventArgs e)
        {
            switch (board)
            {
                case "Black Board": Board = BoardType.BLACK; BackgroundImage = removeImg;
                    break;
                case "White Board": Board = BoardType.WHITE; BackgroundImage = removeImg;
                    break;
                case "None": Board = BoardType.NONE;
                    break;
            }
            CtrlPanel.drawUI();
            displayBoard();
        }
        /// <summary>
        /// Reference comparison checks exactly the item passed and unchecks the rest. Passing
        /// anything else unchecks all three.
        /// </summary>
        void UnCheckOtherBoard(object objChecked)
        {
            blackToolStripMenuItem1.Checked = (blackToolStripMenuItem1 == objChecked);
            whiteToolStripMenuItem1.Checked = (whiteToolStripMenuItem1 == objChecked);
            noneToolStripMenuItem.Checked = (noneToolStripMenuItem == objChecked);
        }
        private void colorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlPanel.lblColorPalet_Click(sender, e);
        }
        /// <summary>
        /// Matches the item Text. The first item reads "2", which matches no case, so it falls to
        /// the default and selects SIZE1.
        /// </summary>
        public void sizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            switch (sender.ToString())
            {
                case "5": Pen.Size = PenSize.SIZE2;
                    break;
                case "10": Pen.Size = PenSize.SIZE3;
                    break;
                case "15": Pen.Size = PenSize.SIZE4;
                    break;
                case "20": Pen.Size = PenSize.SIZE5;
                    break;
                default: Pen.Size = PenSize.SIZE1;
                    break;
            }
            CtrlPanel.drawUI();
            UnCheckOtherSizes(sender);
        }
        /// <summary>
        /// Any string other than "5", "10", "15" or "20" selects SIZE1.
        /// </summary>
        public void sizeToolStripMenuItem_Click(string size, EventArgs e)
        {
            switch (size)
            {
                case "5": Pen.Size = PenSize.SIZE2;
                    break;
                case "10": Pen.Size = PenSize.SIZE3;
                    break;
                case "15": Pen.Size = PenSize.SIZE4;
                    break;
                case "20": Pen.Size = PenSize.SIZE5;
                    break;
                default: Pen.Size = PenSize.SIZE1;
                    break;
            }
            CtrlPanel.drawUI();
        }
        public void UnCheckOtherSizes(object objChecked)
        {
            size01ToolStripMenuItem.Checked = (size01ToolStripMenuItem == objChecked);
            size05ToolStripMenuItem.Checked = (size05ToolStripMenuItem == objChecked);
            size10ToolStripMenuItem.Checked = (size10ToolStripMenuItem == objChecked);
            size15ToolStripMenuItem.Checked = (size15ToolStripMenuItem == objChecked);
            size20ToolStripMenuItem.Checked = (size20ToolStripMenuItem == objChecked);
        }
        public void magnifierToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlPanel.lblMag_Click(sender, e);
        }
        /// <summary>
        /// Re-reads the settings XML at PenSettings.ROOTPATH on every call. XmlDocument.Load throws
        /// if the file is missing or malformed, and nothing here catches it. "Yes" in the graphics
        /// node clears the board and shows the pad on top with the panel redrawn. Any other value
        /// shows the pad and hands over to graphicsToolStripMenuItem_Click.
        /// </summary>
        public void presentationModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XMLUtils xmlUtils = new XMLUtils();
            System.Xml.XmlDocument xmltempDoc = new System.Xml.XmlDocument();
            xmltempDoc.Load(PenSettings.ROOTPATH);
            PenSettings.IsUIEnable = xmlUtils.getNodeValue(xmltempDoc, "graphics");
            if (PenSettings.IsUIEnable == "Yes")
            {
                Board = BoardType.NONE; displayBoard();
                CtrlPanel.IsMinimized = true;
                CtrlPanel.minMax();
                CtrlPanel.drawUI();
                this.Visible = true;
                TopMost = true;
                // Ctrl is treated as released so that later letters are not read as Ctrl
                // shortcuts.
                isctrlUp = isCtrlDown;
                ctrlUp = 1;
                isCtrlDown = false;
                if (CtrlPanel.Visible)
                {
                    graphicsToolStripMenuItem.Checked = true;
                }
            }
            else
            {
                this.Show();
                graphicsToolStripMenuItem_Click(sender, e);
            }
        }
        /// <summary>
        /// Refuses to open while help or the palette is already open. It turns off the eraser and
        /// closes the magnifier first, so the help window gets a normal cursor.
        /// </summary>
        public void quickHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!isQuickHelpOpen && !isColorDialogOpen)
            {
                isQuickHelpOpen = true;
                if (CtrlPanel.IsEraserOn)
                {
                    CtrlPanel.IsEraserOn = !CtrlPanel.IsEraserOn;
                    CtrlPanel.changeCursor(clr);
                }
                if (CtrlPanel.IsMagnifierOn)
                {
                    CtrlPanel.CallCloseMagnifier();
                }
                QuickHelp qhelp = new QuickHelp();
                qhelp.Opacity = 0.99;
                this.AddOwnedForm(qhelp);
                qhelp.TopMost = true;
                // Looks up the OK button by the names "panel1" and "btnOK". If either name is
                // missing in QuickHelp, the indexer returns null and this line throws.
                qhelp.Controls["panel1"].Controls["btnOK"].Click += new System.EventHandler(QuickHelpOK_Click);
                CtrlPanel.isDialogOpen = true;
                // The window-update lock is held only while Show runs and is released straight
                // after it.
                Win32.LockWindowUpdate(qhelp.Handle);
                qhelp.Show();
                Win32.LockWindowUpdate(IntPtr.Zero);
            }
        }
        private void textToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlPanel.lblText_Click(sender, e);
        }
        /// <summary>
        /// Clears both flags so drawing and the shortcuts work again after help is dismissed.
        /// </summary>
        void QuickHelpOK_Click(object sender, EventArgs e)
        {
            CtrlPanel.isDialogOpen = false;
            isQuickHelpOpen = false;
        }
        /// <summary>
        /// Refreshes the screen to remove ink drawn on it, closes the pad, then calls
        /// CommonUtil.stopProcess with "ScreenPen".
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            this.Close();
            CommonUtil.stopProcess("ScreenPen");
        }
        /// <summary>
        /// Erase-all first switches off the eraser, then refreshes the primary screen to drop
        /// strokes drawn on it. It closes every sticky note and invalidates the pad and its
        /// children.
        /// </summary>
        public void eraseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (CtrlPanel.IsEraserOn)
            {
                CtrlPanel.IsEraserOn = !CtrlPanel.IsEraserOn;
                CtrlPanel.changeCursor(clr);
            }
            Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            disposeTextControl();
            Invalidate(true);
        }
        public void graphicsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlPanel.IsMinimized = false;
            graphicsToolStripMenuItem.Checked = false;
            CtrlPanel.minMax();
        }
        /// <summary>
        /// The parameter hides the clr field. It matches PenSize names "SIZE1" to "SIZE5" and
        /// BoardType names, and any other string, such as a colour code, changes nothing.
        /// </summary>
        public void checkMenuStatus(string clr)
        {
            switch (clr)
            {
                case "SIZE1": UnCheckOtherSizes(size01ToolStripMenuItem);
                    break;
                case "SIZE2": UnCheckOtherSizes(size05ToolStripMenuItem);
                    break;
                case "SIZE3": UnCheckOtherSizes(size10ToolStripMenuItem);
                    break;
                case "SIZE4": UnCheckOtherSizes(size15ToolStripMenuItem);
                    break;
                case "SIZE5": UnCheckOtherSizes(size20ToolStripMenuItem);
                    break;
                case "BLACK": UnCheckOtherBoard(blackToolStripMenuItem1);
                    break;
                case "WHITE": UnCheckOtherBoard(whiteToolStripMenuItem1);
                    break;
                case "NONE": UnCheckOtherBoard(noneToolStripMenuItem);
                    break;

            }
        }
        /// <summary>
        /// Wires each second-menu item to a handler that forwards to CtrlPanel or to the string
        /// board overload. timer1_Tick calls it.
        /// </summary>
        public void attachMenuHandlers()
        {
            mnuRed.Click += new System.EventHandler(mnuRed_Click);
            mnuGreen.Click += new System.EventHandler(mnuGreen_Click);
            mnuBlue.Click += new System.EventHandler(mnuBlue_Click);
            mnuYellow.Click += new System.EventHandler(mnuYellow_Click);
            mnuBlack.Click += new System.EventHandler(mnuBlack_Click);
            mnuSize1.Click += new System.EventHandler(mnuSize1_Click);
            mnuSize2.Click += new System.EventHandler(mnuSize2_Click);
            mnuSize3.Click += new System.EventHandler(mnuSize3_Click);
            mnuSize4.Click += new System.EventHandler(mnuSize4_Click);
            mnuSize5.Click += new System.EventHandler(mnuSize5_Click);
            mnublackBord.Click += new System.EventHandler(mnublackBord_Click);
            mnuWhiteBoard.Click += new System.EventHandler(mnuWhiteBoard_Click);
            mnuNoBoard.Click += new System.EventHandler(mnuNoBoard_Click);
            mnuQuickHelp.Click += new System.EventHandler(mnuQuickHelp_Click);
            mnuMagnifier.Click += new System.EventHandler(mnuMagnifier_Click);
            mnuErase.Click += new System.EventHandler(mnuErase_Click);
            mnuEraseAll.Click += new System.EventHandler(mnuEraseAll_Click);
            mnuExit.Click += new System.EventHandler(mnuExit_Click);
        }
        public void eraseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlPanel.eraseDrawing();
        }
        /// <summary>
        /// Passes a colour name that equals the item's Tag in InitializeComponent.
        /// </summary>
        void mnuRed_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.colorToolStripMenuItem_Click("Red", e);
        }

        void mnuErase_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.eraseDrawing();
        }

        void mnuGreen_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.colorToolStripMenuItem_Click("Green", e);
        }

        void mnuBlue_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.colorToolStripMenuItem_Click("Blue", e);
        }

        void mnuYellow_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.colorToolStripMenuItem_Click("Yellow", e);
        }

        void mnuBlack_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.colorToolStripMenuItem_Click("Black", e);
        }

        void mnuSize1_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.sizeToolStripMenuItem_Click("0", e);
        }

        void mnuSize2_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.sizeToolStripMenuItem_Click("5", e);
        }

        void mnuSize3_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.sizeToolStripMenuItem_Click("10", e);
        }

        void mnuSize4_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.sizeToolStripMenuItem_Click("15", e);
        }

        void mnuSize5_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.sizeToolStripMenuItem_Click("20", e);
        }

        /// <summary>
        /// Uses the string overload, so the Background checks in contextMenuStrip1 are not updated.
        /// </summary>
        void mnublackBord_Click(object sender, System.EventArgs e)
        {
            this.blackToolStripMenuItem1_Click("Black Board", e);
        }

        void mnuWhiteBoard_Click(object sender, System.EventArgs e)
        {
            this.blackToolStripMenuItem1_Click("White Board", e);
        }

        void mnuNoBoard_Click(object sender, System.EventArgs e)
        {
            this.blackToolStripMenuItem1_Click("None", e);
        }

        /// <summary>
        /// ShowDialog blocks until help closes, and TopMost is set only after it returns. A form
        /// closed after ShowDialog is hidden rather than disposed, so this shared instance can be
        /// shown again.
        /// </summary>
        void mnuQuickHelp_Click(object sender, System.EventArgs e)
        {
            if (CtrlPanel.IsEraserOn)
            {
                CtrlPanel.IsEraserOn = !CtrlPanel.IsEraserOn;
                CtrlPanel.changeCursor(clr);
            }
            quickhelp.ShowDialog();
            quickhelp.TopMost = true;
        }

        void mnuMagnifier_Click(object sender, System.EventArgs e)
        {
            CtrlPanel.lblMag_Click(sender, e);
        }

        void mnuExit_Click(object sender, System.EventArgs e)
        {
            Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            this.Close();
            CommonUtil.stopProcess("ScreenPen");
        }

        /// <summary>
        /// Unlike eraseAllToolStripMenuItem_Click, this does not close the sticky notes.
        /// </summary>
        void mnuEraseAll_Click(object sender, System.EventArgs e)
        {
            if (CtrlPanel.IsEraserOn)
            {
                CtrlPanel.IsEraserOn = !CtrlPanel.IsEraserOn;
                CtrlPanel.changeCursor(clr);
            }
            Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            Invalidate(true);
        }

        private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlPanel.lblHorizontal_Click(sender, e);
        }

        private void verticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlPanel.lblVertical_Click(sender, e);
        }

        private void pointToPointToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CtrlPanel.lblPToP_Click(sender, e);
        }

        /// <summary>
        /// Starts placing a note. It resets the geometry and marks a dialog open so the drag does
        /// not draw. It then subscribes the rubber-band handlers, which Drawing_MouseUp removes
        /// again.
        /// </summary>
        public void addText()
        {
            textControlHeight = 0;
            textControlWidth = 0;
            textControlLeft = 0;
            textControlTop = 0;
            CtrlPanel.isDialogOpen = true;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(Drawing_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(Drawing_MouseUp);
        }

        /// <summary>
        /// The note spans from the press point to the release point. For example, a press at
        /// (100,80) and release at (300,200) give a 200x120 note at (100,80). Removing with new
        /// delegate instances works because delegates compare equal by target and method.
        /// </summary>
        private void Drawing_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && CtrlPanel.IsTextOn)
            {
                CtrlPanel.isDialogOpen = true;
                textControlWidth = e.X - textControlLeft;
                textControlHeight = e.Y - textControlTop;
                drawTextControl();
                this.MouseDown -= new MouseEventHandler(Drawing_MouseDown);
                this.MouseUp -= new MouseEventHandler(Drawing_MouseUp);
                this.Cursor = Cursors.IBeam;
                pad_MouseUp(sender, e);
                this.TopMost = true;

            }
        }

        /// <summary>
        /// Records the press point. Width and height hold the raw coordinates only until
        /// Drawing_MouseUp replaces them.
        /// </summary>
        private void Drawing_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && CtrlPanel.IsTextOn)
            {
                textControlLeft = e.X;
                textControlTop = e.Y;
                textControlWidth = e.X;
                textControlHeight = e.Y;
            }
        }

        /// <summary>
        /// Builds the note as a borderless, yellow, top-most form owned by the pad. The
        /// "StickyNotes" tag is how disposeTextControl and MyColorPalette's caller identify notes.
        /// KeyPreview lets the note see Ctrl shortcuts before its editor does. Clearing IsTextOn at
        /// the end stops another press from starting a second note.
        /// </summary>
        public void drawTextControl()
        {
            MyTextControl = new Form();
            MyTextBox = new EditableControl();
            MyTextControl.MouseDown += new MouseEventHandler(myTextControl_MouseDown);
            MyTextControl.MouseUp += new MouseEventHandler(myTextControl_MouseUp);
            MyTextControl.MouseMove += new MouseEventHandler(myTextControl_MouseMove);
            MyTextControl.MouseClick += new MouseEventHandler(myTextControl_Click);
            MyTextControl.Deactivate += new EventHandler(myTextControl_Deactivate);
            MyTextControl.MouseLeave += new EventHandler(myTextControl_MouseLeave);
            MyTextControl.KeyDown += new KeyEventHandler(MyTextControl_KeyDown);
            MyTextControl.KeyPreview = true;
            MyTextControl.Tag = "StickyNotes";
            MyTextControl.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            // A zero minimum size lets resizing shrink the note freely.
            MyTextControl.MinimumSize = new Size(0, 0);
            MyTextControl.Location = new Point(textControlLeft, textControlTop);
            MyTextControl.Size = new Size(textControlWidth, textControlHeight);
            MyTextControl.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            MyTextControl.BackColor = System.Drawing.Color.Yellow;
            MyTextControl.TopMost = true;
            this.AddOwnedForm(MyTextControl);
            MyTextControl.ShowInTaskbar = false;

            MyTextBox.Location = new Point(controlBorder, controlBorder);
            MyTextBox.Size = new Size(MyTextControl.Width - (controlBorder * 2),
                MyTextControl.Height - (controlBorder * 2));
            MyTextBox.Visible = true;
            MyTextControl.Controls.Add(MyTextBox);
            MyTextControl.Opacity = 0.99;
            // Showing the note under a window-update lock keeps it from painting until it is fully
            // laid out.
            Win32.LockWindowUpdate(MyTextControl.Handle);
            MyTextControl.Show();
            Win32.LockWindowUpdate(IntPtr.Zero);

            // The editor's children are reached by index: Controls[0] is the editable part and
            // Controls[1] the display label that myTextControl_Deactivate swaps in.
            MyTextBox.Controls[0].GotFocus += new EventHandler(myTextBox_GotFocus);
            MyTextBox.Controls[1].MouseDown += new MouseEventHandler(myTextBox_Label_Down);
            MyTextBox.Controls[0].MouseDown += new MouseEventHandler(myTextBox_Text_Down);
            CtrlPanel.IsTextOn = false;
        }

        /// <summary>
        /// Ctrl plus R, G, B, K, Y or W recolours the note that raised the event. Ctrl+C opens the
        /// palette instead, and isChange stays false so no colour is applied here.
        /// </summary>
        void MyTextControl_KeyDown(object sender, KeyEventArgs e)
        {
            bool isChange = false;
            Color lblColor = new Color();
            if (e.Control)
            {
                switch (e.KeyCode)
                {
                    case Keys.R: isChange = true; lblColor = Color.Red;
                        break;
                    case Keys.G: isChange = true; lblColor = Color.Lime;
                        break;
                    case Keys.B: isChange = true; lblColor = Color.Blue;
                        break;
                    case Keys.K: isChange = true; lblColor = Color.Black;
                        break;
                    case Keys.Y: isChange = true; lblColor = Color.Yellow;
                        break;
                    case Keys.W: isChange = true; lblColor = Color.White;
                        break;
                    case Keys.C: isChange = false; CtrlPanel.CallColorPalette();
                        break;
                }
            }
            if (isChange)
            {
                Form ctrl = (Form)sender;
                ctrl.BackColor = lblColor;
                ctrl.Refresh();
            }
        }

        /// <summary>
        /// Clicking inside a note marks a dialog open so the press does not start a stroke on the
        /// pad.
        /// </summary>
        private void myTextBox_Label_Down(object sender, MouseEventArgs e)
        {
            CtrlPanel.isDialogOpen = true;
        }

        private void myTextBox_Text_Down(object sender, MouseEventArgs e)
        {
            CtrlPanel.isDialogOpen = true;
        }

        /// <summary>
        /// Focus in the editor keeps pad strokes off and shows a text cursor unless the magnifier
        /// is active.
        /// </summary>
        private void myTextBox_GotFocus(object sender, EventArgs e)
        {
            CtrlPanel.isDialogOpen = true;
            if (!CtrlPanel.IsMagnifierOn)
                this.Cursor = Cursors.IBeam;
        }

        private void myTextControl_MouseLeave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// When the note loses activation, the typed text is copied into the label, and the label
        /// is shown in place of the editor. Controls[0] is the editor, the note's only child.
        /// </summary>
        private void myTextControl_Deactivate(object sender, EventArgs e)
        {
            MyTextControl = (Form)sender;
            MyTextControl.Controls[0].Controls[1].Text = MyTextControl.Controls[0].Controls[0].Text;
            MyTextControl.Controls[0].Controls[0].Visible = false;
            MyTextControl.Controls[0].Controls[1].Visible = true;
        }

        /// <summary>
        /// In eraser mode a left click on a note disposes it, which removes the note.
        /// </summary>
        private void myTextControl_Click(object sender, MouseEventArgs e)
        {
            if (CtrlPanel.IsEraserOn && e.Button == MouseButtons.Left)
            {
                MyTextControl = (Form)sender;
                MyTextControl.Dispose();
            }
        }

        /// <summary>
        /// Releases the lock taken on mouse down and ends any drag or resize.
        /// </summary>
        private void myTextControl_MouseUp(object sender, MouseEventArgs e)
        {
            Win32.LockWindowUpdate(IntPtr.Zero);
            MyTextControl = (Form)sender;

            drag = false;
            resize = false;
            resizeDir = "";
        }

        /// <summary>
        /// Locks updates to the note until mouse up, even when a tool blocks editing. With no tool
        /// active it classifies the press as move or resize.
        /// </summary>
        private void myTextControl_MouseDown(object sender, MouseEventArgs e)
        {
            MyTextControl = (Form)sender;

            Win32.LockWindowUpdate(MyTextControl.Handle);
            if (!CtrlPanel.IsEraserOn && !CtrlPanel.IsMagnifierOn && !CtrlPanel.IsLaserOn)
            {
                CtrlPanel.isDialogOpen = true;
                changetextControlCursor(MyTextControl, e);
                this.Cursor = System.Windows.Forms.Cursors.IBeam;
            }
        }

        /// <summary>
        /// GetHicon creates a new icon handle on every move, so it is destroyed once the laser
        /// cursor has been set.
        /// </summary>
        private void myTextControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (CtrlPanel.IsLaserOn)
            {
                Icon ic = Icon.FromHandle(Properties.Resources.laser.GetHicon());
                torretro.screenpen.cursor.Cursor.ChangeCursor(this, ic);
                Win32.DestroyIcon(ic.Handle);
            }
            if (CtrlPanel.IsEraserOn)
            {
                torretro.screenpen.cursor.Cursor.ChangeCursor(this, Properties.Resources.eraser16);
            }
            if (!CtrlPanel.IsEraserOn && !CtrlPanel.IsMagnifierOn && !CtrlPanel.IsLaserOn)
            {
                Form MyTextControl = (Form)sender;

                // Takes a snapshot of the note's current bounds before this move changes them; the
                // resize arithmetic below depends on it.
                textControlWidth = MyTextControl.Width;
                textControlLeft = MyTextControl.Left;
                textControlHeight = MyTextControl.Height;
                textControlTop = MyTextControl.Top;

                CtrlPanel.isDialogOpen = true;

                getResizePoint(MyTextControl, e);
                // Dragging moves the note by the offset from the grab point. For example, grabbed
                // at (40,20) with the mouse now at (45,18) gives Left +5 and Top −2. The form
                // moves with the pointer, so e stays close to the grab point.
                if (drag && e.Button == MouseButtons.Left)
                {
                    MyTextControl.Cursor = Cursors.SizeAll;
                    MyTextControl.Left = MyTextControl.Left + (e.X - positionX);
                    MyTextControl.Top = MyTextControl.Top + (e.Y - positionY);
                    MyTextControl.Refresh();
                    return;
                }
                if (resize && e.Button == MouseButtons.Left)
                {
                    Win32.LockWindowUpdate(MyTextControl.Handle);
                    if (resizeDir.Equals("X"))
                    {
                        // A grab on the left edge moves the left side. For example, width 200 at
                        // left 100 with e.X of −10 gives width 210 at left 90. A right-edge grab
                        // simplifies to width = e.X.
                        if (positionX <= resizePosition)
                        {
                            MyTextControl.Width = textControlWidth - e.X;
                            MyTextControl.Left = textControlLeft + e.X;
                        }
                        else
                        {
                            MyTextControl.Width = (textControlWidth + (e.X - textControlWidth));
                        }
                    }
                    else
                    {
                        // Same rule vertically: a top-edge grab moves Top, and a bottom-edge grab
                        // sets Height to e.Y.
                        if (positionY <= resizePosition)
                        {
                            MyTextControl.Height = textControlHeight - e.Y;
                            MyTextControl.Top = textControlTop + e.Y;
                        }
                        else
                        {
                            MyTextControl.Height = textControlHeight + (e.Y - textControlHeight);
                        }
                    }
                    Win32.LockWindowUpdate(IntPtr.Zero);
                    // Keeps the editor inset by controlBorder on all sides after each resize step.
                    // Any exception from that layout is ignored.
                    try
                    {
                        MyTextControl.Controls[0].Location = new Point(controlBorder, controlBorder);
                        MyTextControl.Controls[0].Size = new Size(MyTextControl.Width - (controlBorder * 2), MyTextControl.Height - (controlBorder * 2));
                        MyTextControl.Controls[0].Refresh();
                    }
                    catch (Exception)
                    {
                    }
                    MyTextControl.Refresh();
                }
            }
        }

        /// <summary>
        /// Hit-tests the press point. With resizePosition 5 and width 200, x in 0–5 or 192–197
        /// starts a horizontal resize. The horizontal test runs first, so corners resize
        /// horizontally. Anywhere else starts a drag with the press point as grab offset.
        /// </summary>
        public void changetextControlCursor(Form MyTextControl, MouseEventArgs e)
        {
            //--------------- X ---------------
            if ((e.X >= 0 && e.X <= resizePosition) || (e.X >= MyTextControl.Width - (resizePosition + 3) && e.X <= MyTextControl.Width - 3))
            {
                if (e.Y >= 0 && e.Y <= MyTextControl.Height - 3)
                {
                    resizeDir = "X";
                    positionX = e.X;
                    MyTextControl.Cursor = Cursors.SizeWE;
                    resize = true;
                    drag = false;
                    return;
                }

            }
            //---------------- Y ----------------
            if ((e.Y >= 0 && e.Y <= resizePosition) || (e.Y >= MyTextControl.Height - (resizePosition + 3) && e.Y <= MyTextControl.Height - 3))
            {
                if (e.X >= 0 && e.X <= MyTextControl.Width - 3)
                {
                    resizeDir = "Y";
                    positionY = e.Y;
                    MyTextControl.Cursor = Cursors.SizeNS;
                    resize = true;
                    drag = false;
                    return;
                }
            }
            //--------------- Move ----------------
            MyTextControl.Cursor = Cursors.SizeAll;
            positionX = e.X;
            positionY = e.Y;
            resize = false;
            drag = true;
        }

        /// <summary>
        /// Uses the same edge bands as changetextControlCursor, but only updates the hover cursor
        /// and changes no drag or resize state.
        /// </summary>
        public void getResizePoint(Form MyTextControl,MouseEventArgs e)
        {
            //--------------- X ---------------
            if ((e.X >= 0 && e.X <= resizePosition) || (e.X >= MyTextControl.Width - (resizePosition + 3) && e.X <= MyTextControl.Width - 3))
            {
                if (e.Y >= 0 && e.Y <= MyTextControl.Height - 3)
                {
                    MyTextControl.Cursor = Cursors.SizeWE;
                    return;
                }

            }
            //---------------- Y ----------------
            if ((e.Y >= 0 && e.Y <= resizePosition) || (e.Y >= MyTextControl.Height - (resizePosition + 3) && e.Y <= MyTextControl.Height - 3))
            {
                if (e.X >= 0 && e.X <= MyTextControl.Width - 3)
                {
                    MyTextControl.Cursor = Cursors.SizeNS;
                    return;
                }
            }
            //---------------- Move ----------------
            MyTextControl.Cursor = Cursors.SizeAll;
        }

        /// <summary>
        /// Walks OpenForms backwards because Close removes forms from the collection. Tag is typed
        /// as object, so == compares references. It matches because the same interned literal was
        /// assigned, and a runtime-built "StickyNotes" string would not match.
        /// </summary>
        public void disposeTextControl()
        {
            FormCollection fc = System.Windows.Forms.Application.OpenForms;
            for (int i =fc.Count-1; i>=0;i--)
            {
                if (fc[i].Tag == "StickyNotes")
                {
                    fc[i].Close();
                }
            }
            
        }

        /// <summary>
        /// Each tick re-runs attachMenuHandlers.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            attachMenuHandlers();
        }

        /// <summary>
        /// Records whether the pen or a note is being recoloured and hosts a new colour dialog in a
        /// borderless, centred, top-most 568x306 form. The local dialog hides the cdialog field.
        /// The OK and Cancel buttons are found by name after Show, so they must be direct children
        /// of the dialog.
        /// </summary>
        public void MyColorPalette(string control)
        {
            controlToChangeColor = control;
            CustomeColorDialog cdialog = new CustomeColorDialog();
            Form frmColor = new Form();
            frmColor.StartPosition = FormStartPosition.CenterScreen;
            frmColor.WindowState = FormWindowState.Normal;
            frmColor.FormBorderStyle = FormBorderStyle.None;
            frmColor.Size = new Size(568, 306);
            frmColor.Controls.Add(cdialog);
            frmColor.Opacity = 0.99;
            frmColor.TopMost = true;
            cdialog.Visible = true;
            this.AddOwnedForm(frmColor);
            CtrlPanel.isDialogOpen = true;
            Win32.LockWindowUpdate(frmColor.Handle);
            frmColor.Show();
            isColorDialogOpen = true;
            Win32.LockWindowUpdate(IntPtr.Zero);

            cdialog.Controls["btnOK"].Click += new System.EventHandler(ColorCtrlOK_Click);
            cdialog.Controls["btnCancel"].Click += new System.EventHandler(ColorCtrlCancel_Click);
        }

        /// <summary>
        /// The button's parent is the dialog and the dialog's parent is the host form. In pen mode
        /// the cursor and panel are restored and the dialog state is cleared. For a note,
        /// CtrlPanel.isDialogOpen is left as it is.
        /// </summary>
        void ColorCtrlCancel_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Form frmColor = (Form)btn.Parent.Parent;
            Win32.LockWindowUpdate(frmColor.Handle);
            frmColor.Dispose();
            this.isColorDialogOpen = false;
            Win32.LockWindowUpdate(IntPtr.Zero);
            if (controlToChangeColor.Equals("Pen"))
            {
                CtrlPanel.changeCursor(clr);
                CtrlPanel.drawUI();
                CtrlPanel.isDialogOpen = false;
            }
            this.TopMost = true;
        }

        void ColorCtrlOK_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Form frmColor = (Form)btn.Parent.Parent;
            // Reads the chosen colour from the dialog's "lblColor". A note gets the colour rebuilt
            // without alpha, so it is opaque. The pen gets the colour unchanged and clr the code
            // from CtrlPanel.GetColor.
            Color temp = frmColor.Controls[0].Controls["lblColor"].BackColor;
            Color tempColor = Color.FromArgb(temp.R, temp.G, temp.B);
            Win32.LockWindowUpdate(frmColor.Handle);
            frmColor.Dispose();
            this.isColorDialogOpen = false;
            Win32.LockWindowUpdate(IntPtr.Zero);
            if (controlToChangeColor.Equals("StickyNotes"))
            {
                MyTextControl.BackColor = tempColor;
            }
            else
            {
                clr = CtrlPanel.GetColor(tempColor);
                Pen.Color = temp;
                CtrlPanel.changeCursor(clr);
                CtrlPanel.drawUI();
                CtrlPanel.isDialogOpen = false;
            }
            this.TopMost = true;
        }

        /// <summary>
        /// Opening and Closing lock window updates to the menu. The lock is released in
        /// DropDown_Opened and contextMenuStrip_Closed respectively.
        /// </summary>
        private void contextMenuStrip_Closing(object sender, ToolStripDropDownClosingEventArgs e)
        {
            Win32.LockWindowUpdate(this.contextMenuStrip1.Handle);
        }

        private void contextMenuStrip_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            Win32.LockWindowUpdate(IntPtr.Zero);
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Win32.LockWindowUpdate(this.contextMenuStrip1.Handle);
        }
    }

}

/*
 * Runs the screen-pen toolbar: a borderless layered window whose picture is built in code and
 * pushed to the screen with UpdateLayeredWindow, plus a tray icon and two context menus. Click
 * handlers on transparent labels switch the tool states (laser, eraser, magnifier, text, and
 * horizontal, vertical or point-to-point lines), mostly keeping them mutually exclusive. They copy
 * line flags, pen colour, size, mode and board into the DrawingPad, pick a cursor through
 * changeCursor, and call drawUI to redraw the highlights. The isDialogOpen flag is shared by all
 * handlers and decides whether a colour click recolours the text box or the pen. Call order
 * matters: changeCursor and drawUI both switch the eraser off, and changeCursor also clears the
 * laser flag, so a flag that must survive is set after them or they are not called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using torretro.screenpen.graphics;

namespace torretro.screenpen.ui {
    /// <summary>
    /// Creates and shows its own DrawingPad and hands it a back-reference through CtrlPanel. This
    /// toolbar, the magnifier and SaveForm are all added as owned forms of that pad.
    /// </summary>
    public class ControlPanel : Form {

        #region create aplha background image
        /// <summary>
        /// Adds 0x80000 (WS_EX_LAYERED) to the window style. UpdateLayeredWindow in createSkin
        /// needs this style, and the form is then painted only through that call.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams {
            get {
                CreateParams cp = base.CreateParams;
                // Uses |= so the base styles are kept and only the layered bit is added.
                cp.ExStyle |= 0x80000;
                return cp;
            }
        }
        /// <summary>
        /// Pushes a 32-bit bitmap with per-pixel alpha to the layered window at the form's current
        /// Left/Top. Set the position before calling, because the window takes the bitmap's size
        /// and the position passed here.
        /// </summary>
        protected void createSkin(System.Drawing.Bitmap bitmap, byte opacity) {
            // The screen DC serves only as the source for a compatible memory DC. It is released
            // in the finally block with the same zero window handle.
            IntPtr screenDc = utils.Win32.GetDC(IntPtr.Zero);
            IntPtr memDc = utils.Win32.CreateCompatibleDC(screenDc);
            // Both handles start at zero so the finally block can tell whether GetHbitmap
            // succeeded before it deselects and deletes.
            IntPtr hBitmap = IntPtr.Zero;
            IntPtr oldBitmap = IntPtr.Zero;
            try {
                // A fully transparent background colour, so pixels with zero alpha stay
                // transparent in the GDI bitmap.
                hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
                oldBitmap = utils.Win32.SelectObject(memDc, hBitmap);

                utils.Win32.WSize size = new utils.Win32.WSize(bitmap.Width, bitmap.Height);
                // The source point is the bitmap's top-left corner, so the whole bitmap is shown
                // with no offset.
                utils.Win32.WPoint pointSource = new utils.Win32.WPoint(0, 0);
                utils.Win32.WPoint topPos = new utils.Win32.WPoint(this.Left, this.Top);

                utils.Win32.BLENDFUNCTION blend = new utils.Win32.BLENDFUNCTION();
                blend.BlendOp = utils.Win32.AC_SRC_OVER;
                blend.BlendFlags = 0;
                // Constant alpha applied on top of each pixel's own alpha; 255 leaves the
                // per-pixel alpha unchanged.
                blend.SourceConstantAlpha = opacity;
                // AC_SRC_ALPHA makes the blend use the bitmap's own alpha channel rather than only
                // the constant alpha.
                blend.AlphaFormat = utils.Win32.AC_SRC_ALPHA;

                // With ULW_ALPHA the blend structure is used and the colour-key argument, passed
                // as 0, plays no part.
                utils.Win32.UpdateLayeredWindow(this.Handle, screenDc, ref topPos, ref size, memDc, ref pointSource, 0, ref blend, utils.Win32.ULW_ALPHA);
            }
            finally {
                // Release and delete run even if UpdateLayeredWindow or GetHbitmap throws, so DCs
                // are not leaked on each redraw.
                utils.Win32.ReleaseDC(IntPtr.Zero, screenDc);
                if (hBitmap != IntPtr.Zero) {
                    // The bitmap must be deselected from the memory DC before DeleteObject,
                    // because GDI does not delete an object that is still selected into a DC.
                    utils.Win32.SelectObject(memDc, oldBitmap);
                    utils.Win32.DeleteObject(hBitmap);
                }
                // The memory DC is deleted last, after its original bitmap has been selected back
                // in.
                utils.Win32.DeleteDC(memDc);
            }
        }
        /// <summary>
        /// Full-opacity overload used by drawUI, lblMinimize_Click and minMax. The bitmap is not
        /// disposed here, so it stays owned by the caller.
        /// </summary>
        public void createSkin(Bitmap bitmap) {
            createSkin(bitmap, 255);
        }
        #endregion

        //To access Pen, to get penSize, penColor etc         
        DrawingPad drwngPad = new DrawingPad();
        /// <summary>
        /// XML helper used with xmlDoc to read single settings nodes by name, such as "imagepath",
        /// "graphics" and "imagetype".
        /// </summary>
        utils.XMLUtils objUtils = new utils.XMLUtils();
        /// <summary>
        /// One XmlDocument is reused for every settings read in this class. Each read reloads it
        /// from PenSettings.ROOTPATH first, so it always reflects the file at that moment.
        /// </summary>
        System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
        /// <summary>
        /// Static, so every ControlPanel shares one eraser.
        /// </summary>
        public static Eraser eraser = new Eraser();
        /// <summary>
        /// Written only by ApplySettings in this class, from the "graphics" setting.
        /// </summary>
        public bool UINonUI = true;
        /// <summary>
        /// True while the full toolbar is shown, false while only the collapsed handle is shown.
        /// </summary>
        public bool isOn = true;


        #region Data members

        /// <summary>
        /// Null until the first magnifier opens. After it closes, the field still holds the
        /// disposed form, which is why lblMag_Click also checks IsDisposed.
        /// </summary>
        private Magnifier magnifier;
        /// <summary>
        /// Backing fields for the tool flags. The properties below only read and write them, so
        /// setting a flag has no side effect and the toolbar changes only when drawUI runs.
        /// </summary>
        private bool _isLaserOn = false;
        private bool _isTextOn = false;
        private bool _isMinimized = false;
        private bool _isMagnifierOn = false;
        private bool _isEraserOn = false;
        private bool _IsSaveDialogOpen = false;
        private bool _isVerticleLine = false;
        private bool _isHorizontalLine = false;
        private bool _isPToP = false;
        Point oldMinimizePos;
        /// <summary>
        /// Created in InitializeComponent. It supplies the hover text for the toolbar labels.
        /// </summary>
        private ToolTip labelsToolTip;
        /// <summary>
        /// Set while a text box, palette, save form or magnifier is active. lblColor_Click reads it
        /// to decide whether a colour goes to the text box or to the pen.
        /// </summary>
        public bool isDialogOpen;
        public bool issaveOnEraser;
        /// <summary>
        /// Replaced by each call to CallSaveImg. Inside drawUI a local variable named bmp hides
        /// this field.
        /// </summary>
        public Bitmap bmp;
        /// <summary>
        /// Primary screen bounds captured once at construction; it does not follow later resolution
        /// changes.
        /// </summary>
        Rectangle workingArea = Screen.PrimaryScreen.Bounds;
        
        #endregion

        #region Constructor and Destructor
        /// <summary>
        /// Only builds the controls. Settings, placement, the drawing pad and the first skin are
        /// all handled later, in ControlPanel_Load.
        /// </summary>
        public ControlPanel() {
            InitializeComponent();
        }
        /// <summary>
        /// Repaints the screen area when the object is finalized, so leftover overlay pixels are
        /// cleared.
        /// </summary>
        ~ControlPanel() {
            // Runs on the finalizer thread, whenever the garbage collector finalizes the form, not
            // at a fixed point in the close sequence.
            utils.Desktop.Refresh(Screen.PrimaryScreen.Bounds);
        }

        #endregion
             
        //delegate for taking the screenshot
        private delegate Bitmap DgSaveImage();

        /// <summary>
        /// method called on closing of magnifier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void magnifier_Disposed(object sender, EventArgs e) {
            // Runs through the Disposed event, so it also fires when CallCloseMagnifier closes the
            // form. The laser is switched off and the pen cursor is restored before the toolbar is
            // redrawn.
            IsMagnifierOn = false;
            if (IsLaserOn) {
                IsLaserOn = false;
            }
            // Picks the pen or marker cursor from the colour key in drwngPad.clr, for example
            // "FFOOOO" for red.
            changeCursor(drwngPad.clr);            
            drawUI();
        }
        
        /// <summary>
        /// Puts the toolbar at the bottom-right of the primary screen's full bounds, 3 pixels lower
        /// than flush. Example: a 43-pixel-high image on a 1080-pixel-high screen gives Top = 1080
        /// - 43 + 3 = 1040.
        /// </summary>
        private void ControlPanel_Load(object sender, EventArgs e) {
            // Runs first, so the form may already be restored from its designer-set Minimized
            // state before it is sized and placed.
            ApplySettings();
            TopMost = true;
            // The window size follows the background image, which the designer sets to the
            // ScreenPen resource.
            Size = this.BackgroundImage.Size;
            this.Top = (workingArea.Height - this.BackgroundImage.Height)+3;
            this.Left = workingArea.Width - this.BackgroundImage.Width;
            // Makes the toolbar an owned form of the drawing pad, so it stays above the
            // full-screen pad.
            drwngPad.AddOwnedForm(this);
            drwngPad.TopMost = true;
            drwngPad.CtrlPanel = this;
            // The pad is shown only after this form is registered as its owned form and as its
            // CtrlPanel.
            drwngPad.Show();
            //for selecting red color pen
            lblColor_Click(lblRed, e);
            // Makes sure the image folder exists before any save. An exception from Load or
            // CreateDirectory is not caught in getSavedImagePath.
            getSavedImagePath();
        }
        /// <summary>
        /// An empty "imagepath" setting falls back to a screenpenImages folder under My Pictures.
        /// Both branches create the folder if it is missing, so afterwards SaveImagePath names an
        /// existing directory.
        /// </summary>
        private void getSavedImagePath() {
            // Reloads the settings file. Any failure here propagates out of ControlPanel_Load.
            xmlDoc.Load(application.PenSettings.ROOTPATH);
            application.PenSettings.SaveImagePath = objUtils.getNodeValue(xmlDoc, "imagepath");            
            if (application.PenSettings.SaveImagePath == "") {
                // The folder name is appended to the My Pictures path with a backslash separator.
                application.PenSettings.SaveImagePath = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures) + "\\screenpenImages";
                if (!System.IO.Directory.Exists(application.PenSettings.SaveImagePath)) {
                    System.IO.Directory.CreateDirectory(application.PenSettings.SaveImagePath);
                }
            }
            else {
                if (!System.IO.Directory.Exists(application.PenSettings.SaveImagePath)) {
                    System.IO.Directory.CreateDirectory(application.PenSettings.SaveImagePath);
                }                
            }
        }
        /// <summary>
        /// The toolbar runs in UI mode only when the "graphics" node is exactly "Yes", compared
        /// case-sensitively. Any error while reading the settings is swallowed, which leaves
        /// UINonUI at its initial true.
        /// </summary>
        private void ApplySettings() {
            try {
                xmlDoc.Load(application.PenSettings.ROOTPATH);
                // The raw string is also stored in PenSettings.IsUIEnable, whatever its value.
                application.PenSettings.IsUIEnable = objUtils.getNodeValue(xmlDoc, "graphics");
                if (application.PenSettings.IsUIEnable == "Yes") {
                    UINonUI = true;
                }
                else {
                    UINonUI = false;
                }
                if (UINonUI == true) {
                    // The designer starts the form minimized; it is restored only in UI mode.
                    WindowState = FormWindowState.Normal;                    
                }
            }
            catch (Exception) {
            }
        }
            
        #region Label Methods     
                                                                 
        /// <summary>
        /// to invoke the magnifier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void lblMag_Click(object sender, EventArgs e) {
            // Ignored while the colour palette or quick help is open.
            if (!drwngPad.isColorDialogOpen && !drwngPad.isQuickHelpOpen) {
                // The magnifier excludes text, the line modes, the laser and the eraser, so all of
                // them are switched off before the toggle. The pad's line flags are cleared as
                // well.
                IsTextOn = false;
                IsPToP = false;
                IsHorizontal = false;
                IsVerticle = false;
                drwngPad.isHorizontal = false;
                drwngPad.isVertical = false;
                drwngPad.isPToP = false;
                if (IsLaserOn) {
                    IsLaserOn = !IsLaserOn;
                }
                if (IsEraserOn) {
                    IsEraserOn = !IsEraserOn;
                }
                // Toggles the magnifier. A closed form is disposed, so IsDisposed also counts as
                // "no magnifier".
                if (magnifier == null || magnifier.IsDisposed) {
                    // The flags are set before Show, so the drawUI call at the end of this method
                    // highlights lblMag.
                    IsMagnifierOn = true;
                    isDialogOpen = true;
                    magnifier = new Magnifier();
                    // Sets the cursor directly rather than through changeCursor, which would also
                    // clear the laser flag.
                    cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.Magnifier);
                    drwngPad.AddOwnedForm(magnifier);
                    // Clears the magnifier flags and redraws whenever the magnifier closes,
                    // including when it is closed from inside itself.
                    magnifier.Disposed += magnifier_Disposed;
                    // Window painting is locked only around Show and is released with IntPtr.Zero;
                    // Win32 lets only one window be locked at a time.
                    utils.Win32.LockWindowUpdate(magnifier.Handle);
                    magnifier.Show();
                    utils.Win32.LockWindowUpdate(IntPtr.Zero);
                }
                else {
                    // Takes the close path when the magnifier is open and not disposed.
                    CallCloseMagnifier();
                    isDialogOpen = false;
                    changeCursor(drwngPad.clr);
                }
                // Runs in both branches, so the lblMag highlight always matches IsMagnifierOn
                // after a click.
                drawUI();                
            }
        }
        /// <summary>
        /// The desktop refresh comes first so overlay drawing is wiped while the windows still
        /// exist. The tray icon is disposed before the process is stopped so it does not stay in
        /// the tray.
        /// </summary>
        private void lblClose_Click(object sender, EventArgs e) {
            utils.Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            Close();
            base.Dispose();            
            notifyIcon1.Dispose();            
            utils.CommonUtil.stopProcess("ScreenPen");
            
        }        
        /// <summary>
        /// to change the color of pen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void lblColor_Click(object sender, EventArgs e) {
            // Picking a colour always ends text mode but leaves isDialogOpen as it is, so an open
            // text box still receives the colour. The exception is when the magnifier was open:
            // CallCloseMagnifier clears isDialogOpen, and the colour then goes to the pen.
            IsTextOn = false;
            if (IsMagnifierOn) {
                CallCloseMagnifier();
            }
            Label l = (Label)sender;            
            // The Tag must be "R,G,B". A label with no Tag makes ToString throw, a missing part
            // makes the array index fail, and a number outside 0 to 255 makes FromArgb throw.
            // Example: "0,255,0" splits into 0, 255 and 0.
            string tag = l.Tag.ToString();
            string[] rgb = tag.Split(',');
            drwngPad.TopMost = true;
            // While a text box or palette is active, the chosen colour goes to the text box
            // background and the pen is left unchanged.
            if (isDialogOpen) {                
                drwngPad.MyTextControl.BackColor = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
                return;
            }
            drwngPad.TopMost = true;
            // The three-argument FromArgb gives an opaque colour, with alpha 255.
            drwngPad.Pen.Color = Color.FromArgb(Convert.ToInt32(rgb[0]), Convert.ToInt32(rgb[1]), Convert.ToInt32(rgb[2]));
            // Stores the colour key that changeCursor switches on. Example: green (0,255,0) is
            // stored as "OOFFOO".
            drwngPad.clr = GetColor(drwngPad.Pen.Color);
            changeCursor(drwngPad.clr);
            drawUI();
            drwngPad.checkMenuStatus(drwngPad.clr);
        }
        private void ControlPanel_VisibleChanged(object sender, EventArgs e) {
            // TopMost follows visibility. It is set while the form is shown and cleared while it
            // is hidden.
            TopMost = Visible;
        }
        protected override void OnClosing(CancelEventArgs e) {
            // Clears overlay pixels before closing starts. Invalidate(true) also marks the child
            // controls for repaint.
            utils.Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            this.Invalidate(true);
            base.OnClosing(e);
        }
        /// <summary>
        /// to set the pen mode
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PenMode_Click(object sender, EventArgs e) {
            isDialogOpen = false;
            drwngPad.TopMost = true;
            IsTextOn = false;
            if (IsMagnifierOn) {
                CallCloseMagnifier();                                
            }
            if (IsEraserOn) {
                IsEraserOn = false;
            }
            Control l = (Control)sender;
            // The Tag integer is cast to PenMode without range checking; lblSolid carries "1" and
            // lblTransparent "2".
            PenMode mode = (PenMode)Convert.ToInt32(l.Tag);           
            // changeCursor then reads the new Mode. MARKER selects a highlighter-style cursor, and
            // any other mode selects the pen cursor.
            drwngPad.Pen.Mode = mode;
            changeCursor(drwngPad.clr);
            drawUI();
        }
        /// <summary>
        /// to change pen size
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PenSize_Click(object sender, EventArgs e) {
            drwngPad.TopMost = true;
            IsTextOn = false;
            isDialogOpen = false;
            Control l = (Control)sender;
            // Tags 2, 5, 10, 15 and 20 are cast to PenSize. An enum cast does not check that the
            // value is defined, and ToString gives the member name, or just the number if no
            // member has that value.
            PenSize size = (PenSize)Convert.ToInt32(l.Tag);            
            // drawUI then highlights the thickness label that belongs to the new size.
            drwngPad.Pen.Size = size;
            changeCursor(drwngPad.clr);
            drawUI();
            // The pad's menu status is keyed by the enum member name that ToString returns.
            drwngPad.checkMenuStatus(size.ToString());
        }
        
        /// <summary>
        /// changes the backgound of the drwaPad
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void Board_Click(object sender, EventArgs e) {
            // Choosing a board ends text and dialog mode, so later colour clicks go to the pen.
            isDialogOpen = false;
            IsTextOn = false;
            Control l = (Control)sender;
            // lblBlackBrd carries "2" and lblWhiteBrd "1". The integer is cast to BoardType.
            DrawingPad.BoardType type = (DrawingPad.BoardType)Convert.ToInt32(l.Tag);
            // Clicking the board that is already active turns boards off; clicking the other board
            // switches to it. Example: with Board set to BLACK, a click on lblBlackBrd sets Board
            // to NONE.
            if (drwngPad.Board == type) {
                drwngPad.Board = DrawingPad.BoardType.NONE;
            }
            else {
                drwngPad.Board = type;
                // A fresh copy of the transparent resource becomes the pad background before
                // displayBoard runs.
                Bitmap bm = new Bitmap(Properties.Resources.transparent);                
                drwngPad.BackgroundImage = bm;
            }
            drawUI();
            drwngPad.displayBoard();            
            drwngPad.checkMenuStatus(drwngPad.Board.ToString());
        }

        /// <summary>
        /// to persist control panel UI besed on the settings
        /// </summary>
        public void drawUI() {
            drwngPad.clkCounter = 0;
            if (IsEraserOn) {
                IsEraserOn = !IsEraserOn;
                changeCursor(drwngPad.clr);
            }
            // Works on a copy so BackgroundImage itself is never drawn on. The copy is disposed
            // straight after the size step, and only the result of DrawOnBG is used from then on.
            Bitmap bmp = new Bitmap(BackgroundImage);
            Bitmap png = null;
            // The pen-size step must come first, because it is the one that creates png from bmp.
            // The board and toggle steps that follow draw onto that result.
            if (drwngPad.Pen.Size == PenSize.SIZE1) {                
                // SIZE1 to SIZE5 map in order to lblThick1 to lblThick5. Each draws its own brush
                // resource over that label's bounds.
                png = GraphicsUtil.DrawOnBG(Properties.Resources.brush_03, bmp, lblThick1);
            }
            else if (drwngPad.Pen.Size == PenSize.SIZE2) {                
                png = GraphicsUtil.DrawOnBG(Properties.Resources.brush_04, bmp, lblThick2);
            }
            else if (drwngPad.Pen.Size == PenSize.SIZE3) {                
                png = GraphicsUtil.DrawOnBG(Properties.Resources.brush_05, bmp, lblThick3);
            }
            else if (drwngPad.Pen.Size == PenSize.SIZE4) {                
                png = GraphicsUtil.DrawOnBG(Properties.Resources.brush_06, bmp, lblThick4);
            }
            else if (drwngPad.Pen.Size == PenSize.SIZE5) {                
                png = GraphicsUtil.DrawOnBG(Properties.Resources.brush_07, bmp, lblThick5);
            }
            bmp.Dispose();
            // At most one board label gets the hover image. For NONE, null is passed for both
            // board labels instead of the hover image.
            if (drwngPad.Board == DrawingPad.BoardType.BLACK) {
                png = GraphicsUtil.DrawOnBG(Properties.Resources.ScreenPen_hover, png, lblBlackBrd);                                
            }
            else if (drwngPad.Board == DrawingPad.BoardType.WHITE) {
                png = GraphicsUtil.DrawOnBG(Properties.Resources.ScreenPen_hover, png, lblWhiteBrd);                
            }
            else if (drwngPad.Board == DrawingPad.BoardType.NONE) {
                png = GraphicsUtil.DrawOnBG(null, png, lblBlackBrd);
                png = GraphicsUtil.DrawOnBG(null, png, lblWhiteBrd);
            }
            // Each toggle step below passes either the hover image or null for its label. On every
            // call each label is therefore drawn in one of two states, whatever it showed before.
            if (IsVerticle) {
                png = GraphicsUtil.DrawOnBG(Properties.Resources.ScreenPen_hover, png, lblVertical);
            }
            else {
                png = GraphicsUtil.DrawOnBG(null, png, lblVertical);
            }
            if (IsHorizontal) {
                png = GraphicsUtil.DrawOnBG(Properties.Resources.ScreenPen_hover, png, lblHorizontal);
            }
            else {
                png = GraphicsUtil.DrawOnBG(null, png, lblHorizontal);
            }
            if (IsPToP) {
                png = GraphicsUtil.DrawOnBG(Properties.Resources.ScreenPen_hover, png, lblPToP);
            }
            else {
                png = GraphicsUtil.DrawOnBG(null, png, lblPToP);
            }
            if (IsMagnifierOn) {
                png = GraphicsUtil.DrawOnBG(Properties.Resources.ScreenPen_hover, png, lblMag);
            }
            else {
                png = GraphicsUtil.DrawOnBG(null, png, lblMag);
            }
            if (IsLaserOn) {
                png = GraphicsUtil.DrawOnBG(Properties.Resources.ScreenPen_hover, png, lblLaser);
            }
            else {
                png = GraphicsUtil.DrawOnBG(null, png, lblLaser);
            }
            if (IsEraserOn) {
                png = GraphicsUtil.DrawOnBG(Properties.Resources.ScreenPen_hover, png, lblEraser);
            }
            else {
                png = GraphicsUtil.DrawOnBG(null, png, lblEraser);
            }
            // The current-colour swatch is a rectangle the size of lblCurrentColor, filled with
            // the pen colour and placed at that label's bounds.
            Bitmap bitImage = new Bitmap(lblCurrentColor.Width, lblCurrentColor.Height);
            Graphics g = Graphics.FromImage(bitImage);
            // SourceCopy writes the pen colour, including its alpha, straight into the swatch
            // instead of blending it.
            g.CompositingMode = CompositingMode.SourceCopy;
            Brush brush = new SolidBrush(drwngPad.Pen.Color);
            Rectangle rect = new Rectangle(0, 0, lblCurrentColor.Width, lblCurrentColor.Height);
            g.FillRectangle(brush, rect);
            png = GraphicsUtil.DrawOnBG(bitImage, png, lblCurrentColor);
            g.Dispose();
            brush.Dispose();
            bitImage.Dispose();
            // Shows the composed image at the current position; createSkin(Bitmap) uses full
            // opacity.
            createSkin(png);
        }

        /// <summary>
        /// to perform the erasing task.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblEraser_Click(object sender, EventArgs e) {            
            drwngPad.TopMost = true;
            // Does not call drawUI, because drawUI would switch the eraser straight back off.
            eraseDrawing();            
        }
        /// <summary>
        /// Toggles the eraser. Turning it on switches off the laser, the magnifier and all line
        /// modes. The pad's line flags are cleared only on the switch-on path.
        /// </summary>
        public void eraseDrawing() {
            // The eraser excludes text and the line modes. These flags are cleared whether the
            // eraser is turning on or off.
            IsTextOn = false;
            isDialogOpen = false;
            IsHorizontal = false;
            IsVerticle = false;
            IsPToP = false;
            if (IsLaserOn) {                
                IsLaserOn = !IsLaserOn;                
            } 
            if (IsMagnifierOn) {
                CallCloseMagnifier();                
            }
            // eraser is static and shared by every ControlPanel. Its Owner is pointed at this
            // panel's pad each time the eraser is switched on.
            if (!IsEraserOn) {
                IsEraserOn = true;                
                eraser.Owner = drwngPad;             
                cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.eraser16);                                                
                drwngPad.isHorizontal = false;
                drwngPad.isVertical = false;
                drwngPad.isPToP = false;                    
            }
            else {
                // Cleared before changeCursor runs, although changeCursor would clear it too.
                IsEraserOn = false;
                changeCursor(drwngPad.clr);                                       
            }
        }

        /// <summary>
        /// to perform the function of laser
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblLaser_Click(object sender, EventArgs e) {                                    
            // The laser excludes text, the line modes, the magnifier and the eraser, and all of
            // them are cleared before the toggle.
            drwngPad.TopMost = true;
            IsTextOn = false;
            isDialogOpen = false;
            IsPToP = false;
            IsHorizontal = false;
            IsVerticle = false;            
            drwngPad.isHorizontal = false;            
            drwngPad.isVertical = false;
            drwngPad.isPToP = false;
            if (IsMagnifierOn) {
                CallCloseMagnifier();
            }
            if (IsEraserOn) {
                IsEraserOn = !IsEraserOn;
            }
            // The laser icon is built from the bitmap each time it is switched on. Switching it
            // off restores the pen cursor through changeCursor, which also clears the flag.
            if (!IsLaserOn) {
               // GetHicon creates a native icon handle that Icon.FromHandle does not take
               // ownership of. DestroyIcon therefore frees that handle once ChangeCursor has used
               // it.
               System.Drawing.Icon ic = System.Drawing.Icon.FromHandle(Properties.Resources.laser.GetHicon());
               cursor.Cursor.ChangeCursor(drwngPad, ic);                
               utils.Win32.DestroyIcon(ic.Handle);
               // Set after ChangeCursor, so nothing on this path clears it again. drawUI below
               // then highlights lblLaser.
               IsLaserOn = true;
            }
            else {
                IsLaserOn = false;
                changeCursor(drwngPad.clr);
            }
            drawUI();             
        }
        #endregion

        #region Properties
        /// <summary>
        /// to set the flag ,true when laser is on
        /// </summary>
        public bool IsLaserOn {
            // A plain flag with no side effects. drawUI reads it for the lblLaser highlight, and
            // every changeCursor call resets it to false.
            set { _isLaserOn = value; }
            get { return _isLaserOn; }
        }
        /// <summary>
        /// In this class only lblText_Click sets it to true. Most other tool handlers clear it.
        /// </summary>
        public bool IsTextOn {
            set { _isTextOn = value; }
            get { return _isTextOn; }
        } 
        /// <summary>
        /// to set the flag when menu is displayed
        /// </summary>
        public bool IsMinimized {
            // True while the toolbar is hidden to the tray. minMax and minonEsc toggle it, and
            // notifyIcon1.Visible follows it.
            set { _isMinimized = value; }
            get { return _isMinimized; }
        }
        /// <summary>
        /// to set the flag when magnifier is on
        /// </summary>
        public bool IsMagnifierOn {
            // Set by lblMag_Click, and cleared by magnifier_Disposed and CallCloseMagnifier.
            // Callers test it before calling CallCloseMagnifier, which needs a non-null magnifier.
            set { _isMagnifierOn = value; }
            get { return _isMagnifierOn; }
        }
        /// <summary>
        /// to set the eraser on
        /// </summary>
        public bool IsEraserOn {
            // Cleared whenever drawUI or changeCursor runs. It therefore stays true only from
            // eraseDrawing until the next redraw or cursor change.
            set { _isEraserOn = value; }
            get { return _isEraserOn; }
        }
        /// <summary>
        /// to set the flag when save dialog box is opened
        /// </summary>
        public bool IsSaveDialogOpen {
            // Set by CallSaveImg. Nothing in this class sets it back to false.
            set { _IsSaveDialogOpen = value; }
            get { return _IsSaveDialogOpen; }
        }
        #endregion                

        #region Label Methods

        /// <summary>
        /// to hide/show the menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblMinimize_Click(object sender, EventArgs e) {
            // isOn is true while the full toolbar is shown. It is flipped only after the new skin
            // is drawn, so it always names the state now on screen.
            if (isOn == true) {
                BackgroundImage = Properties.Resources.green_handle;
                placeRightTB();
            }
            else {
                BackgroundImage = Properties.Resources.ScreenPen;
                // Uses the same placement as ControlPanel_Load: the bottom-right of the full
                // screen bounds, 3 pixels lower than flush.
                Top = workingArea.Height - BackgroundImage.Height +3;
                Left = workingArea.Width - BackgroundImage.Width;
            }
            // The plain image is pushed without the tool highlights that drawUI adds.
            Bitmap pContImage = new Bitmap(BackgroundImage);
            createSkin(pContImage);
            isOn = !isOn;
            TopMost = true;                                                        
        }
        /// <summary>
        /// Parks the collapsed handle near the bottom-right of the working area, which excludes the
        /// taskbar. It uses the form's size from before the handle skin is applied. Example: a
        /// 647×43 window on a 1920×1040 working area gives Top = 1040 - 43/10 = 1036 and Left =
        /// 1920 - 647/20 = 1888, using integer division.
        /// </summary>
        public void placeRightTB() {
            // A local named workingArea hides the field of the same name. This one excludes the
            // taskbar and comes from the screen that holds this form.
            Rectangle workingArea = Screen.GetWorkingArea(this);
            Top = workingArea.Height - Height / 10;
            Left = workingArea.Width - Width / 20;
        }
        /// <summary>
        /// to save the screenshot of the screen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void lblSave_Click(object sender, EventArgs e) {
            TopMost = true;
            IsTextOn = false;
            if (IsEraserOn) {
                IsEraserOn = !IsEraserOn;
                changeCursor(drwngPad.clr);
            }
            if (IsMagnifierOn) {
                CallCloseMagnifier();
                changeCursor(drwngPad.clr);
            }
            // CallSaveImg hides the toolbar while the screenshot is taken, then opens SaveForm.
            CallSaveImg();                       
        }

        /// <summary>
        /// to call the sae dialog box
        /// </summary>
        [STAThread]
        public void CallSaveImg() {
            //if os is windows7 save dialog box does not comes to front
            if (drwngPad.osVer == "Windows XP") {
                // Runs only on an exact match with this string. On any other value the pad keeps
                // TopMost.
                drwngPad.TopMost = false;
            }
            //To ensure multiple saveForm does not opens if user clicks on save button repeatedly
            isDialogOpen = true;
            IsSaveDialogOpen = true;
            // The delegate just wraps SaveImage. It is invoked directly on this thread, not
            // through BeginInvoke.
            DgSaveImage image = new DgSaveImage(SaveImage);
            // Hidden so the toolbar is left out of the screenshot, and shown again right after the
            // capture.
            Hide();            
            // The delegate is invoked synchronously; the screenshot is stored in the public field
            // bmp, and SaveForm receives this panel through CtrlPanel.
            bmp = image();
            Show();                   
            // Reloaded so that a setting changed on disk since the last read is picked up.
            xmlDoc.Load(application.PenSettings.ROOTPATH);            
            // The image type is read fresh from the settings file before SaveForm is created, so
            // the form sees the current value.
            application.PenSettings.ImageType = objUtils.getNodeValue(xmlDoc, "imagetype");
            // SaveForm is not modal. Show returns at once, so changeCursor runs while the form is
            // still open.
            SaveForm sf = new SaveForm();
            sf.CtrlPanel = this;
            drwngPad.AddOwnedForm(sf);
            sf.Show();
            changeCursor(drwngPad.clr);            
        }
        private Bitmap SaveImage() {
            return utils.Desktop.GetScreenShot();
        }
        private void notifyIcon1_MouseDoubleClick(object sender, MouseEventArgs e) {
            // A double-click on the tray icon takes the same path as the Presentation Mode menu
            // item.
            drwngPad.presentationModeToolStripMenuItem_Click(sender, e);
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            // Follows the same steps and order as lblClose_Click, except that base.Dispose is not
            // called.
            utils.Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            notifyIcon1.Dispose();
            Close();
            utils.CommonUtil.stopProcess("ScreenPen");
        }
        #endregion

        #region non UI methods
        /// <summary>
        /// to perform hide/show when ui and non ui is on
        /// </summary>
        public void minMax() {                                    
            // Each call flips between hidden-to-tray and shown. The tray icon is visible exactly
            // when the toolbar is not. Example: IsMinimized going from false to true hides the
            // form and shows notifyIcon1.
            IsMinimized = !IsMinimized;            
            notifyIcon1.Visible = IsMinimized;
            Visible = !IsMinimized;
            if (!IsMinimized) {                
                // Restores the window from Minimized before the skin is pushed.
                WindowState = FormWindowState.Normal;
            }
            // When the toolbar is shown, it always comes back as the full toolbar, even if it was
            // collapsed to the handle before. This is why isOn is reset to true.
            if (Visible) {
                BackgroundImage = Properties.Resources.ScreenPen;
                // Uses the full screen bounds, not the working area, to match ControlPanel_Load.
                // The local hides the field.
                Rectangle workingArea = Screen.PrimaryScreen.Bounds;
                Top = workingArea.Height - BackgroundImage.Height + 3;
                Left = workingArea.Width - BackgroundImage.Width;
                Bitmap pContImage = new Bitmap(BackgroundImage);
                createSkin(pContImage);
                isOn = true;
            }            
        }
        /// <summary>
        /// to change the cursor based on the color and pen mode
        /// </summary>
        /// <param name="clr"></param>
        public void changeCursor(string clr) {
            // Changing the cursor always ends eraser mode. eraseDrawing sets its own cursor with
            // cursor.Cursor.ChangeCursor directly instead of calling this method.
            if (IsEraserOn) {
                IsEraserOn = !IsEraserOn;
            }
            System.Drawing.Icon ic;
            // In marker mode the cursor resources are named by colour key, and any other key falls
            // back to the highlighter cursor.
            if (drwngPad.Pen.Mode == PenMode.MARKER) {                
                switch (clr) {
                    // The keys use the letter O wherever the hex has a zero, as GetColor builds
                    // them. A key written with digit zeros, such as "FF0000", matches no case.
                    case "FFOOOO":  cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.FFOOOO);
                                    break;
                    case "OOFFOO":  cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.OOFFOO);
                                    break;
                    case "OOOOFF":  cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.OOOOFF);
                                    break;
                    case "FFFFOO":  cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.FFFFOO);
                                    break;
                    case "OOOOOO":  cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.OOOOOO);
                                    break;
                    case "FFFFFF":  cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.FFFFFF);
                                    break;
                    default:        
                                    cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.highlighter);
                                    break;
                }
                
            }
            else {
                // A red icon is created first so ic is assigned on every path. The default case
                // keeps this icon, and the handle check below frees it only once.
                ic = System.Drawing.Icon.FromHandle(Properties.Resources.penred.GetHicon());
                // ChangeCursor copies the icon into the cursor, so the handles that GetHicon makes
                // here are destroyed after the switch.
                IntPtr redIcon = ic.Handle;
                switch (clr) {
                    case "FFOOOO":
                        ic = System.Drawing.Icon.FromHandle(Properties.Resources.penred.GetHicon());
                        cursor.Cursor.ChangeCursor(drwngPad, ic);
                        break;
                    case "OOFFOO":
                        ic = System.Drawing.Icon.FromHandle(Properties.Resources.pengreen.GetHicon());
                        cursor.Cursor.ChangeCursor(drwngPad, ic);
                        break;
                    case "OOOOFF":
                        ic = System.Drawing.Icon.FromHandle(Properties.Resources.penblue.GetHicon());
                        cursor.Cursor.ChangeCursor(drwngPad, ic);
                        break;
                    case "FFFFOO":
                        ic = System.Drawing.Icon.FromHandle(Properties.Resources.penyellow.GetHicon());
                        cursor.Cursor.ChangeCursor(drwngPad, ic);
                        break;
                    case "OOOOOO":
                        ic = System.Drawing.Icon.FromHandle(Properties.Resources.penblack.GetHicon());
                        cursor.Cursor.ChangeCursor(drwngPad, ic);
                        break;
                    case "FFFFFF":
                        ic = System.Drawing.Icon.FromHandle(Properties.Resources.penwhite.GetHicon());
                        cursor.Cursor.ChangeCursor(drwngPad, ic);
                        break;
                    default:
                        cursor.Cursor.ChangeCursor(drwngPad, Properties.Resources.pen);
                        break;
                }
                utils.Win32.DestroyIcon(redIcon);
                // Example: for "OOFFOO", ic holds the green icon, whose handle differs from
                // redIcon, so both handles are destroyed. In the default case the two handles are
                // the same and only the first DestroyIcon runs.
                if (ic.Handle != redIcon) {
                    utils.Win32.DestroyIcon(ic.Handle);
                }
            }            
            // Because of this, the laser branch in lblLaser_Click sets its cursor with
            // cursor.Cursor.ChangeCursor directly rather than through changeCursor.
            IsLaserOn = false;            
        }
        /// <summary>
        /// ColorTranslator.ToHtml gives "#RRGGBB" for colours built with FromArgb and drops alpha.
        /// The '#' is stripped and every zero digit becomes the letter O to match the keys in
        /// changeCursor. Example: (255,0,0) gives "#FF0000", then "FFOOOO"; (128,255,0) gives
        /// "8OFFOO", which matches no case and falls to the default cursor.
        /// </summary>
        public string GetColor(System.Drawing.Color color) {
            string hexString = System.Drawing.ColorTranslator.ToHtml(color);
            // Replacing '#' with a space and then trimming removes it because it is the first
            // character of the string.
            hexString = hexString.Replace('#', ' ');                
            hexString = hexString.Trim();        
            hexString = hexString.Replace('0','O');        
            return hexString;
        }        
        /// <summary>
        /// to perform hide and show when esc key is pressed
        /// </summary>
        public void minonEsc() {
            // To hide the ControlPanel and DrawingPad
            IsMinimized = !IsMinimized;
            // Unlike minMax, this also hides the drawing pad and drops its TopMost while
            // minimized. Example: the first Esc hides both forms and shows the tray icon, and the
            // second Esc shows both again.
            notifyIcon1.Visible = IsMinimized;
            drwngPad.Visible = !IsMinimized;
            drwngPad.TopMost = !IsMinimized;
            Visible = !IsMinimized;
            if (IsMinimized == true) {
                //for disposing the text region otherwise next time on openeing the app the older text area is visible at the bottom.
                drwngPad.disposeTextControl();
                utils.Desktop.Refresh(Screen.PrimaryScreen.Bounds);                
            }                
        }
        /// <summary>
        /// to handle the event from context menu item for color
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void colorToolStripMenuItem_Click(object sender, EventArgs e) {            
            // A menu item's ToString returns its Text, so the switch is on "Yellow", "Blue" and
            // the other names. "Red" and any text not listed fall to default and pick red.
            switch (sender.ToString()) {
                case "Yellow":
                    lblColor_Click(lblYellow, e);
                    break;
                case "Blue":
                    lblColor_Click(lblBlue, e);
                    break;
                case "Green":
                    lblColor_Click(lblGreen, e);
                    break;
                case "White":
                    lblColor_Click(lblWhite, e);
                    break;
                case "Black":
                    lblColor_Click(lblBlack, e);
                    break;
                default:
                    lblColor_Click(lblRed, e);
                    break;                                            
            }
            // Redraws even when lblColor_Click returned early through the text-box branch.
            drawUI();
            // Leaves only the clicked item checked. CheckOnClick on its own would leave several
            // items checked at once.
            UnCheckOtherColors(sender);
        }
        /// <summary>
        /// to handle the event from the color palette
        /// </summary>
        /// <param name="color">name of the color identified</param>
        /// <param name="e"></param>
        public void colorToolStripMenuItem_Click(string color, EventArgs e) {
            // The same mapping, applied to a colour name coming from the palette. Unknown names
            // also give red, and the menu check marks are not updated here.
            switch (color) {
                case "Yellow":
                    lblColor_Click(lblYellow, e);
                    break;
                case "Blue":
                    lblColor_Click(lblBlue, e);
                    break;
                case "Green":
                    lblColor_Click(lblGreen, e);
                    break;
                case "White":
                    lblColor_Click(lblWhite, e);
                    break;
                case "Black":
                    lblColor_Click(lblBlack, e);
                    break;
                default:
                    lblColor_Click(lblRed, e);
                    break;
            }
            drawUI();
        }
        
        /// <summary>
        /// Uses reference equality, so only the item passed in stays checked; passing any other
        /// object unchecks all six.
        /// </summary>
        public void UnCheckOtherColors(object objChecked) {
            redToolStripMenuItem.Checked = (redToolStripMenuItem == objChecked);
            yellowToolStripMenuItem.Checked = (yellowToolStripMenuItem == objChecked);
            blueToolStripMenuItem.Checked = (blueToolStripMenuItem == objChecked);
            greenToolStripMenuItem.Checked = (greenToolStripMenuItem == objChecked);        
            whiteToolStripMenuItem.Checked = (whiteToolStripMenuItem == objChecked);
            blackToolStripMenuItem.Checked = (blackToolStripMenuItem == objChecked);        
        }
        /// <summary>
        /// to handle the event from the size context menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void sizeToolStripMenuItem_Click(object sender, EventArgs e) {
            // The pad's handler changes the size. Only the menu check marks are kept here.
            drwngPad.sizeToolStripMenuItem_Click(sender, e);
            UnCheckOtherSizes(sender);
        }
        /// <summary>
        /// Follows the same reference-equality rule as UnCheckOtherColors, applied to the five size
        /// items.
        /// </summary>
        public void UnCheckOtherSizes(object objChecked) {
            size01ToolStripMenuItem.Checked = (size01ToolStripMenuItem == objChecked);
            size05ToolStripMenuItem.Checked = (size05ToolStripMenuItem == objChecked);
            size10ToolStripMenuItem.Checked = (size10ToolStripMenuItem == objChecked);
            size15ToolStripMenuItem.Checked = (size15ToolStripMenuItem == objChecked);
            size20ToolStripMenuItem.Checked = (size20ToolStripMenuItem == objChecked);        
        }
        private void notifyIcon1_MouseMove(object sender, MouseEventArgs e) {
            // The tray tooltip text is set again on every mouse move over the icon.
            notifyIcon1.Text = "Screen Pen! Double click to Open";
        }
        private void exitToolStripMenuItem1_Click(object sender, EventArgs e) {
            utils.Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            Close();            
            utils.CommonUtil.stopProcess("ScreenPen");
        }
        /// <summary>
        /// controls coloe palette invocation
        /// </summary>        
        public void CallColorPalette() {
            // Ignored while a palette or quick help is already open, so repeated clicks do not
            // stack palettes.
            if (!drwngPad.isColorDialogOpen && !drwngPad.isQuickHelpOpen) {
                if (IsMagnifierOn) {
                    CallCloseMagnifier();
                }
                // Set before the palette opens. Nothing in this class clears it.
                drwngPad.isColorDialogOpen = true;
                //if os is windows7 colorpalette dialog box does not comes to front
                if (drwngPad.osVer == "Windows XP") {
                    drwngPad.TopMost = false;
                }
                // When a text box or other dialog is marked open, the palette opens with
                // "StickyNotes". Otherwise it opens with "Pen", and isDialogOpen is set first.
                if (isDialogOpen) {
                    drwngPad.MyColorPalette("StickyNotes");
                }
                else {
                    //To ensure multiple ColorPalettes does not opens if user clicks on ColorPalette repeatedly
                    isDialogOpen = true;
                    drwngPad.MyColorPalette("Pen");
                }
            }
            
        }

        /// <summary>
        /// tp call the load dialog box
        /// </summary>
        public void CallLoadImg() {
            if (IsEraserOn) {
                IsEraserOn = !IsEraserOn;
                changeCursor(drwngPad.clr);
            }
            //if os is windows7 save dialog box does not comes to front
            if (drwngPad.osVer == "Windows XP") {
                drwngPad.TopMost = false;
            }
            //To ensure multiple LoadImg does not opens if user clicks on load button repeatedly
            isDialogOpen = true;
            // ShowDialog blocks until the user picks a file or cancels. On cancel, only the
            // TopMost and isDialogOpen settings below change.
            OpenFileDialog op = new OpenFileDialog();
            // Five description and pattern pairs, one for each extension. The first pair, Jpg, is
            // selected by default.
            op.Filter = "Jpg (*.jpg) |*.jpg|JPEG (*.jpeg) |*.jpeg|Bitmap (*.bmp) |*.bmp|PNG (*.png) | *.png|GIF (*.gif) | *.gif";
            DialogResult res = op.ShowDialog();
            if (res == DialogResult.OK) {
                // Any text box on the pad is removed before the loaded image replaces the
                // background.
                drwngPad.disposeTextControl();
                // GDI+ keeps the file open for as long as a Bitmap built from a path is alive, so
                // the bitmap is built from a copy of the file in memory.
                Bitmap bmpLoadImg = new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes(op.FileName)));
                // Full opacity so the loaded image covers the screen behind the pad.
                drwngPad.Opacity = 1;
                // Stretch scales the image to the pad's size, whatever size the image has.
                drwngPad.BackgroundImageLayout = ImageLayout.Stretch;
                drwngPad.BackgroundImage = bmpLoadImg;
            }
            op.Dispose();
            // Both of these are reset whether or not a file was chosen.
            isDialogOpen = false;
            drwngPad.TopMost = true;
        }
        private void quickHelpToolStripMenuItem_Click(object sender, EventArgs e) {
            // The toolbar's quick help item and the tray's quick help item both forward to this
            // same pad handler.
            drwngPad.quickHelpToolStripMenuItem_Click(sender, e);
        }
        private void magnifierToolStripMenuItem_Click(object sender, EventArgs e) {
            drwngPad.magnifierToolStripMenuItem_Click(sender, e);
        }
        private void presentationModeToolStripMenuItem_Click(object sender, EventArgs e) {
            drwngPad.presentationModeToolStripMenuItem_Click(sender, e);
        }
        private void blackToolStripMenuItem1_Click(object sender, EventArgs e) {
            // The designer wires all three Background items (black, white and none) to this one
            // forwarder.
            drwngPad.blackToolStripMenuItem1_Click(sender, e);
        }
        public void lblColorPalet_Click(object sender, EventArgs e) {
            // Turns the eraser off directly, without changeCursor, so the current cursor stays in
            // place while the palette opens.
            if (IsEraserOn) {
                IsEraserOn = !IsEraserOn;
            }
            IsTextOn = false;
            CallColorPalette();
        }
        private void eraseAllToolStripMenuItem_Click(object sender, EventArgs e) {
            // Forwards the Erase All menu item and its Ctrl+E shortcut to the pad.
            drwngPad.eraseAllToolStripMenuItem_Click(sender, e);
        }
        private void exitToolStripMenuItem1_Click_1(object sender, EventArgs e) {
            utils.Desktop.Refresh(Screen.PrimaryScreen.Bounds);
            Close();            
            utils.CommonUtil.stopProcess("ScreenPen");
        }        
        private void quickHelpToolStripMenuItem1_Click(object sender, EventArgs e) {
            drwngPad.quickHelpToolStripMenuItem_Click(sender, e);
        }
        
        #endregion

        #region attributes for new additions
        /// <summary>
        /// Line-mode flags. In this class only the matching label handlers toggle them, and drawUI
        /// reads them for the highlights.
        /// </summary>
        public bool IsVerticle {
            set { _isVerticleLine = value; }
            get { return _isVerticleLine; }
        }
        public bool IsHorizontal {
            set { _isHorizontalLine = value; }
            get { return _isHorizontalLine; }
        }
        public bool IsPToP {
            set { _isPToP = value; }
            get { return _isPToP; }
        }
        /// <summary>
        /// The horizontal, vertical and point-to-point line modes are mutually exclusive toggles.
        /// Each is mirrored into the pad's matching flag.
        /// </summary>
        public void lblHorizontal_Click(object sender, EventArgs e) {
            if (IsMagnifierOn) {
                CallCloseMagnifier();
            }
            IsVerticle = false;
            IsPToP = false;
            IsTextOn = false;
            isDialogOpen = false;
            // A second click turns the mode off, and the pad's flag follows. Example: IsHorizontal
            // is true, a click makes it false, and drwngPad.isHorizontal becomes false.
            IsHorizontal = !IsHorizontal;
            drwngPad.isHorizontal = IsHorizontal;
            drwngPad.isVertical = false;
            drwngPad.isPToP = false;
            drwngPad.TopMost = true;
            // Runs before drawUI. It clears the eraser and laser flags, so drawUI draws neither of
            // them highlighted.
            changeCursor(drwngPad.clr);
            drawUI();            
        }
        public void lblVertical_Click(object sender, EventArgs e) {
            if (IsMagnifierOn) {
                CallCloseMagnifier();
            }
            IsHorizontal = false;
            IsPToP = false;
            IsTextOn = false;
            isDialogOpen = false;
            IsVerticle = !IsVerticle;
            drwngPad.isVertical = IsVerticle;
            drwngPad.isHorizontal = false;
            drwngPad.isPToP = false;
            drwngPad.TopMost = true;
            changeCursor(drwngPad.clr);
            drawUI();            
        }
        public void lblPToP_Click(object sender, EventArgs e) {
            if (IsMagnifierOn) {
                CallCloseMagnifier();
            }
            IsVerticle = false;
            IsHorizontal = false;
            IsTextOn = false;
            isDialogOpen = false;
            drwngPad.isHorizontal = false;
            drwngPad.isVertical = false;
            IsPToP = !IsPToP;
            drwngPad.isPToP = IsPToP;
            drwngPad.TopMost = true;
            changeCursor(drwngPad.clr);
            drawUI();
        }
        /// <summary>
        /// While text mode is on, isDialogOpen stays true, so colour clicks recolour the text box
        /// instead of the pen.
        /// </summary>
        public void lblText_Click(object sender, EventArgs e) {
            if (IsMagnifierOn) {
                CallCloseMagnifier();
            }
            if (IsEraserOn) {
                IsEraserOn = false;
            }
            IsVerticle = false;
            IsHorizontal = false;
            IsPToP = false;
            drwngPad.isHorizontal = false;
            drwngPad.isVertical = false;
            drwngPad.isPToP = false;
            // The first click turns text mode on and calls addText. The second click only turns it
            // off and restores the pen cursor.
            IsTextOn = !IsTextOn;
            if (IsTextOn) {                
                changeCursor(drwngPad.clr);
                drawUI();
                // Set after changeCursor so the cross cursor replaces the pen cursor.
                drwngPad.Cursor = Cursors.Cross;
                isDialogOpen = true;
                drwngPad.addText();
            }
            else {
                isDialogOpen = false;
                changeCursor(drwngPad.clr);
            }
        }
        /// <summary>
        /// magnifier must be non-null, so callers check IsMagnifierOn first. Closing a form shown
        /// with Show disposes it, which runs magnifier_Disposed and redraws the toolbar before this
        /// method returns.
        /// </summary>
        public void CallCloseMagnifier() {
            // Locks painting of the magnifier window during Close, and releases the lock with
            // IntPtr.Zero, as lblMag_Click does.
            utils.Win32.LockWindowUpdate(magnifier.Handle);
            magnifier.Close();
            utils.Win32.LockWindowUpdate(IntPtr.Zero);
            // Set after Close, although magnifier_Disposed has already cleared IsMagnifierOn
            // during Close.
            IsMagnifierOn = false;        
            isDialogOpen = false;
        }
        #endregion    

        #region Windows Form Designer generated code

        /// <summary>
        /// Holds the tray icon, both context menus and the tooltip, so Dispose releases them
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.Label lblMag;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.Label lblYellow;
        private System.Windows.Forms.Label lblBlack;
        private System.Windows.Forms.Label lblWhite;
        private System.Windows.Forms.Label lblSolid;
        private System.Windows.Forms.Label lblTransparent;
        private System.Windows.Forms.Label lblThick2;
        private System.Windows.Forms.Label lblThick4;
        public System.Windows.Forms.Label lblBlackBrd;
        private System.Windows.Forms.Label lblWhiteBrd;
        private System.Windows.Forms.Label lblMinimize;
        private System.Windows.Forms.Label lblPenMode;
        private System.Windows.Forms.Label lblEraser;
        private System.Windows.Forms.Label lblLaser;
        private System.Windows.Forms.Label lblMaxPos;
        private System.Windows.Forms.Label lblSave;
        /// <summary>
        /// Its menu is contextMenuStrip2. It becomes visible only while minMax or minonEsc keep the
        /// toolbar hidden.
        /// </summary>
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        /// <summary>
        /// The full right-click menu. The form's own ContextMenuStrip is the short menu,
        /// contextMenuStrip2.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem colorsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem redToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yellowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blueToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem greenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lineStyleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem size01ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem size05ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem size10ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem size15ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem size20ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem graphicsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uIModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nonUIModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem boardToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem blackToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem whiteToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem noneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quickHelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem magnifierToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem presentationModeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.Label lblColorPalet;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// drawUI paints the current-colour swatch over this label's bounds.
        /// </summary>
        private System.Windows.Forms.Label lblCurrentColor;
        private System.Windows.Forms.Label lblThick1;
        private System.Windows.Forms.Label lblThick3;
        private System.Windows.Forms.Label lblThick5;
        private System.Windows.Forms.ToolStripMenuItem eraseAllToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem quickHelpToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem1;
        /// <summary>
        /// The line-mode and text labels all carry Tag "1" and the "Solid Pen" tooltip. Their
        /// handlers never read the Tag.
        /// </summary>
        private System.Windows.Forms.Label lblHorizontal;
        private System.Windows.Forms.Label lblVertical;
        private System.Windows.Forms.Label lblPToP;
        private System.Windows.Forms.Label lblText;

        /// <summary>
        /// Disposes components only when disposing is true, that is when called from Dispose and
        /// not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Label Tags are parsed by the click handlers: colour labels hold "R,G,B", while pen mode,
        /// pen size and board labels hold integers that are cast to enums.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlPanel));
            this.lblRed = new System.Windows.Forms.Label();
            this.lblMag = new System.Windows.Forms.Label();
            this.lblClose = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.lblYellow = new System.Windows.Forms.Label();
            this.lblBlack = new System.Windows.Forms.Label();
            this.lblWhite = new System.Windows.Forms.Label();
            this.lblSolid = new System.Windows.Forms.Label();
            this.lblTransparent = new System.Windows.Forms.Label();
            this.lblThick2 = new System.Windows.Forms.Label();
            this.lblThick4 = new System.Windows.Forms.Label();
            this.lblBlackBrd = new System.Windows.Forms.Label();
            this.lblWhiteBrd = new System.Windows.Forms.Label();
            this.lblMinimize = new System.Windows.Forms.Label();
            this.lblPenMode = new System.Windows.Forms.Label();
            this.lblEraser = new System.Windows.Forms.Label();
            this.lblLaser = new System.Windows.Forms.Label();
            this.lblMaxPos = new System.Windows.Forms.Label();
            this.lblSave = new System.Windows.Forms.Label();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.quickHelpToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.redToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yellowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blueToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.greenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size01ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size05ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uIModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nonUIModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.magnifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presentationModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eraseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelsToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblThick1 = new System.Windows.Forms.Label();
            this.lblThick3 = new System.Windows.Forms.Label();
            this.lblThick5 = new System.Windows.Forms.Label();
            this.lblHorizontal = new System.Windows.Forms.Label();
            this.lblVertical = new System.Windows.Forms.Label();
            this.lblPToP = new System.Windows.Forms.Label();
            this.lblText = new System.Windows.Forms.Label();
            this.lblColorPalet = new System.Windows.Forms.Label();
            this.lblCurrentColor = new System.Windows.Forms.Label();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRed
            // 
            this.lblRed.BackColor = System.Drawing.Color.Transparent;
            this.lblRed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblRed.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblRed.Location = new System.Drawing.Point(307, 15);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(15, 11);
            this.lblRed.TabIndex = 0;
            this.lblRed.Tag = "255,0,0";
            this.labelsToolTip.SetToolTip(this.lblRed, "Select Red(R) Pen");
            this.lblRed.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblMag
            // 
            this.lblMag.BackColor = System.Drawing.Color.Transparent;
            this.lblMag.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMag.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMag.Location = new System.Drawing.Point(452, 1);
            this.lblMag.Name = "lblMag";
            this.lblMag.Size = new System.Drawing.Size(29, 38);
            this.lblMag.TabIndex = 1;
            this.labelsToolTip.SetToolTip(this.lblMag, "Magnifier");
            this.lblMag.Click += new System.EventHandler(this.lblMag_Click);
            // 
            // lblClose
            // 
            this.lblClose.BackColor = System.Drawing.Color.Transparent;
            this.lblClose.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClose.Location = new System.Drawing.Point(634, 18);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(11, 14);
            this.lblClose.TabIndex = 2;
            this.labelsToolTip.SetToolTip(this.lblClose, "Close Screen Pen");
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblGreen
            // 
            this.lblGreen.BackColor = System.Drawing.Color.Transparent;
            this.lblGreen.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGreen.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblGreen.Location = new System.Drawing.Point(307, 27);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(14, 11);
            this.lblGreen.TabIndex = 3;
            this.lblGreen.Tag = "0,255,0";
            this.labelsToolTip.SetToolTip(this.lblGreen, "Select Green(G) Pen");
            this.lblGreen.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblBlue
            // 
            this.lblBlue.BackColor = System.Drawing.Color.Transparent;
            this.lblBlue.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBlue.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBlue.Location = new System.Drawing.Point(321, 15);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(17, 11);
            this.lblBlue.TabIndex = 4;
            this.lblBlue.Tag = "0,0,255";
            this.labelsToolTip.SetToolTip(this.lblBlue, "Select Blue(B) Pen");
            this.lblBlue.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblYellow
            // 
            this.lblYellow.BackColor = System.Drawing.Color.Transparent;
            this.lblYellow.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblYellow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblYellow.Location = new System.Drawing.Point(321, 27);
            this.lblYellow.Name = "lblYellow";
            this.lblYellow.Size = new System.Drawing.Size(16, 11);
            this.lblYellow.TabIndex = 5;
            this.lblYellow.Tag = "255,255,0";
            this.labelsToolTip.SetToolTip(this.lblYellow, "Select Yellow(Y) Pen");
            this.lblYellow.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblBlack
            // 
            this.lblBlack.BackColor = System.Drawing.Color.Transparent;
            this.lblBlack.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBlack.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBlack.Location = new System.Drawing.Point(337, 15);
            this.lblBlack.Name = "lblBlack";
            this.lblBlack.Size = new System.Drawing.Size(15, 11);
            this.lblBlack.TabIndex = 6;
            this.lblBlack.Tag = "0,0,0";
            this.labelsToolTip.SetToolTip(this.lblBlack, "Select Black(K) Pen");
            this.lblBlack.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblWhite
            // 
            this.lblWhite.BackColor = System.Drawing.Color.Transparent;
            this.lblWhite.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWhite.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWhite.Location = new System.Drawing.Point(338, 27);
            this.lblWhite.Name = "lblWhite";
            this.lblWhite.Size = new System.Drawing.Size(14, 11);
            this.lblWhite.TabIndex = 7;
            this.lblWhite.Tag = "255,255,255";
            this.labelsToolTip.SetToolTip(this.lblWhite, "Select White(W) Pen");
            this.lblWhite.Click += new System.EventHandler(this.lblColor_Click);
            // 
            // lblSolid
            // 
            this.lblSolid.BackColor = System.Drawing.Color.Transparent;
            this.lblSolid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSolid.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSolid.Location = new System.Drawing.Point(59, 1);
            this.lblSolid.Name = "lblSolid";
            this.lblSolid.Size = new System.Drawing.Size(29, 38);
            this.lblSolid.TabIndex = 8;
            this.lblSolid.Tag = "1";
            this.labelsToolTip.SetToolTip(this.lblSolid, "Solid Pen");
            this.lblSolid.Click += new System.EventHandler(this.PenMode_Click);
            // 
            // lblTransparent
            // 
            this.lblTransparent.BackColor = System.Drawing.Color.Transparent;
            this.lblTransparent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblTransparent.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTransparent.Location = new System.Drawing.Point(27, 1);
            this.lblTransparent.Name = "lblTransparent";
            this.lblTransparent.Size = new System.Drawing.Size(27, 38);
            this.lblTransparent.TabIndex = 9;
            this.lblTransparent.Tag = "2";
            this.labelsToolTip.SetToolTip(this.lblTransparent, "Transparent");
            this.lblTransparent.Click += new System.EventHandler(this.PenMode_Click);
            // 
            // lblThick2
            // 
            this.lblThick2.BackColor = System.Drawing.Color.Transparent;
            this.lblThick2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThick2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThick2.Location = new System.Drawing.Point(239, 12);
            this.lblThick2.Name = "lblThick2";
            this.lblThick2.Size = new System.Drawing.Size(11, 26);
            this.lblThick2.TabIndex = 10;
            this.lblThick2.Tag = "5";
            this.labelsToolTip.SetToolTip(this.lblThick2, "Change Size");
            this.lblThick2.Click += new System.EventHandler(this.PenSize_Click);
            // 
            // lblThick4
            // 
            this.lblThick4.BackColor = System.Drawing.Color.Transparent;
            this.lblThick4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThick4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThick4.Location = new System.Drawing.Point(261, 12);
            this.lblThick4.Name = "lblThick4";
            this.lblThick4.Size = new System.Drawing.Size(15, 26);
            this.lblThick4.TabIndex = 11;
            this.lblThick4.Tag = "15";
            this.labelsToolTip.SetToolTip(this.lblThick4, "Change Size");
            this.lblThick4.Click += new System.EventHandler(this.PenSize_Click);
            // 
            // lblBlackBrd
            // 
            this.lblBlackBrd.BackColor = System.Drawing.Color.Transparent;
            this.lblBlackBrd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblBlackBrd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBlackBrd.Location = new System.Drawing.Point(526, 1);
            this.lblBlackBrd.Name = "lblBlackBrd";
            this.lblBlackBrd.Size = new System.Drawing.Size(29, 38);
            this.lblBlackBrd.TabIndex = 12;
            this.lblBlackBrd.Tag = "2";
            this.labelsToolTip.SetToolTip(this.lblBlackBrd, "Black Board(Ctrl+D)");
            this.lblBlackBrd.Click += new System.EventHandler(this.Board_Click);
            // 
            // lblWhiteBrd
            // 
            this.lblWhiteBrd.BackColor = System.Drawing.Color.Transparent;
            this.lblWhiteBrd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWhiteBrd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblWhiteBrd.Location = new System.Drawing.Point(561, 1);
            this.lblWhiteBrd.Name = "lblWhiteBrd";
            this.lblWhiteBrd.Size = new System.Drawing.Size(29, 38);
            this.lblWhiteBrd.TabIndex = 13;
            this.lblWhiteBrd.Tag = "1";
            this.labelsToolTip.SetToolTip(this.lblWhiteBrd, "White Board(Ctrl+P)");
            this.lblWhiteBrd.Click += new System.EventHandler(this.Board_Click);
            // 
            // lblMinimize
            // 
            this.lblMinimize.BackColor = System.Drawing.Color.Transparent;
            this.lblMinimize.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMinimize.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMinimize.Location = new System.Drawing.Point(6, 12);
            this.lblMinimize.Name = "lblMinimize";
            this.lblMinimize.Size = new System.Drawing.Size(13, 27);
            this.lblMinimize.TabIndex = 14;
            this.labelsToolTip.SetToolTip(this.lblMinimize, "Hide Menu");
            this.lblMinimize.Click += new System.EventHandler(this.lblMinimize_Click);
            // 
            // lblPenMode
            // 
            this.lblPenMode.BackColor = System.Drawing.Color.Transparent;
            this.lblPenMode.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPenMode.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblPenMode.Location = new System.Drawing.Point(25, 8);
            this.lblPenMode.Name = "lblPenMode";
            this.lblPenMode.Size = new System.Drawing.Size(67, 31);
            this.lblPenMode.TabIndex = 15;
            this.lblPenMode.Tag = "";
            this.lblPenMode.Visible = false;
            // 
            // lblEraser
            // 
            this.lblEraser.BackColor = System.Drawing.Color.Transparent;
            this.lblEraser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblEraser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEraser.Location = new System.Drawing.Point(419, 1);
            this.lblEraser.Name = "lblEraser";
            this.lblEraser.Size = new System.Drawing.Size(29, 38);
            this.lblEraser.TabIndex = 16;
            this.labelsToolTip.SetToolTip(this.lblEraser, "Erase");
            this.lblEraser.Click += new System.EventHandler(this.lblEraser_Click);
            // 
            // lblLaser
            // 
            this.lblLaser.BackColor = System.Drawing.Color.Transparent;
            this.lblLaser.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblLaser.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLaser.Location = new System.Drawing.Point(487, 1);
            this.lblLaser.Name = "lblLaser";
            this.lblLaser.Size = new System.Drawing.Size(29, 38);
            this.lblLaser.TabIndex = 17;
            this.labelsToolTip.SetToolTip(this.lblLaser, "Select Laser");
            this.lblLaser.Click += new System.EventHandler(this.lblLaser_Click);
            // 
            // lblMaxPos
            // 
            this.lblMaxPos.BackColor = System.Drawing.Color.Transparent;
            this.lblMaxPos.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMaxPos.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblMaxPos.Location = new System.Drawing.Point(630, 9);
            this.lblMaxPos.Name = "lblMaxPos";
            this.lblMaxPos.Size = new System.Drawing.Size(17, 30);
            this.lblMaxPos.TabIndex = 18;
            // 
            // lblSave
            // 
            this.lblSave.BackColor = System.Drawing.Color.Transparent;
            this.lblSave.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSave.Location = new System.Drawing.Point(598, 1);
            this.lblSave.Name = "lblSave";
            this.lblSave.Size = new System.Drawing.Size(29, 38);
            this.lblSave.TabIndex = 19;
            this.labelsToolTip.SetToolTip(this.lblSave, "Save Image");
            this.lblSave.Click += new System.EventHandler(this.lblSave_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.BalloonTipText = "Screen Pen";
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip2;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "Screen Pen";
            this.notifyIcon1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseMove);
            this.notifyIcon1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDoubleClick);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.quickHelpToolStripMenuItem1,
            this.exitToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(153, 70);
            // 
            // quickHelpToolStripMenuItem1
            // 
            this.quickHelpToolStripMenuItem1.Name = "quickHelpToolStripMenuItem1";
            this.quickHelpToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.quickHelpToolStripMenuItem1.Text = "Quick Help";
            this.quickHelpToolStripMenuItem1.Click += new System.EventHandler(this.quickHelpToolStripMenuItem1_Click);
            // 
            // exitToolStripMenuItem1
            // 
            this.exitToolStripMenuItem1.Name = "exitToolStripMenuItem1";
            this.exitToolStripMenuItem1.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem1.Text = "Exit";
            this.exitToolStripMenuItem1.Click += new System.EventHandler(this.exitToolStripMenuItem1_Click_1);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.DropShadowEnabled = false;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorsToolStripMenuItem,
            this.lineStyleToolStripMenuItem,
            this.graphicsToolStripMenuItem,
            this.boardToolStripMenuItem,
            this.quickHelpToolStripMenuItem,
            this.magnifierToolStripMenuItem,
            this.presentationModeToolStripMenuItem,
            this.eraseAllToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opacity = 0.99D;
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 202);
            // 
            // colorsToolStripMenuItem
            // 
            this.colorsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.redToolStripMenuItem,
            this.yellowToolStripMenuItem,
            this.blueToolStripMenuItem,
            this.greenToolStripMenuItem,
            this.whiteToolStripMenuItem,
            this.blackToolStripMenuItem});
            this.colorsToolStripMenuItem.Name = "colorsToolStripMenuItem";
            this.colorsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.colorsToolStripMenuItem.Text = "Colors";
            // 
            // redToolStripMenuItem
            // 
            this.redToolStripMenuItem.BackColor = System.Drawing.SystemColors.ControlLight;
            this.redToolStripMenuItem.Checked = true;
            this.redToolStripMenuItem.CheckOnClick = true;
            this.redToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.redToolStripMenuItem.Name = "redToolStripMenuItem";
            this.redToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.redToolStripMenuItem.Text = "Red";
            this.redToolStripMenuItem.ToolTipText = "Select Red Pen";
            this.redToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // yellowToolStripMenuItem
            // 
            this.yellowToolStripMenuItem.CheckOnClick = true;
            this.yellowToolStripMenuItem.Name = "yellowToolStripMenuItem";
            this.yellowToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.yellowToolStripMenuItem.Text = "Yellow";
            this.yellowToolStripMenuItem.ToolTipText = "Select Yellow Pen";
            this.yellowToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // blueToolStripMenuItem
            // 
            this.blueToolStripMenuItem.CheckOnClick = true;
            this.blueToolStripMenuItem.Name = "blueToolStripMenuItem";
            this.blueToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.blueToolStripMenuItem.Text = "Blue";
            this.blueToolStripMenuItem.ToolTipText = "Select Blue Pen";
            this.blueToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // greenToolStripMenuItem
            // 
            this.greenToolStripMenuItem.CheckOnClick = true;
            this.greenToolStripMenuItem.Name = "greenToolStripMenuItem";
            this.greenToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.greenToolStripMenuItem.Text = "Green";
            this.greenToolStripMenuItem.ToolTipText = "Select Green Pen";
            this.greenToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // whiteToolStripMenuItem
            // 
            this.whiteToolStripMenuItem.CheckOnClick = true;
            this.whiteToolStripMenuItem.Name = "whiteToolStripMenuItem";
            this.whiteToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.whiteToolStripMenuItem.Text = "White";
            this.whiteToolStripMenuItem.ToolTipText = "Select White Pen";
            this.whiteToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // blackToolStripMenuItem
            // 
            this.blackToolStripMenuItem.CheckOnClick = true;
            this.blackToolStripMenuItem.Name = "blackToolStripMenuItem";
            this.blackToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.blackToolStripMenuItem.Text = "Black";
            this.blackToolStripMenuItem.ToolTipText = "Select Black Pen";
            this.blackToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // lineStyleToolStripMenuItem
            // 
            this.lineStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.size01ToolStripMenuItem,
            this.size05ToolStripMenuItem,
            this.size10ToolStripMenuItem,
            this.size15ToolStripMenuItem,
            this.size20ToolStripMenuItem});
            this.lineStyleToolStripMenuItem.Name = "lineStyleToolStripMenuItem";
            this.lineStyleToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.lineStyleToolStripMenuItem.Text = "Line Style";
            // 
            // size01ToolStripMenuItem
            // 
            this.size01ToolStripMenuItem.Checked = true;
            this.size01ToolStripMenuItem.CheckOnClick = true;
            this.size01ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.size01ToolStripMenuItem.Name = "size01ToolStripMenuItem";
            this.size01ToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.size01ToolStripMenuItem.Text = "1";
            this.size01ToolStripMenuItem.Click += new System.EventHandler(this.sizeToolStripMenuItem_Click);
            // 
            // size05ToolStripMenuItem
            // 
            this.size05ToolStripMenuItem.CheckOnClick = true;
            this.size05ToolStripMenuItem.Name = "size05ToolStripMenuItem";
            this.size05ToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.size05ToolStripMenuItem.Text = "5";
            this.size05ToolStripMenuItem.Click += new System.EventHandler(this.sizeToolStripMenuItem_Click);
            // 
            // size10ToolStripMenuItem
            // 
            this.size10ToolStripMenuItem.CheckOnClick = true;
            this.size10ToolStripMenuItem.Name = "size10ToolStripMenuItem";
            this.size10ToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.size10ToolStripMenuItem.Text = "10";
            this.size10ToolStripMenuItem.Click += new System.EventHandler(this.sizeToolStripMenuItem_Click);
            // 
            // size15ToolStripMenuItem
            // 
            this.size15ToolStripMenuItem.CheckOnClick = true;
            this.size15ToolStripMenuItem.Name = "size15ToolStripMenuItem";
            this.size15ToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.size15ToolStripMenuItem.Text = "15";
            this.size15ToolStripMenuItem.Click += new System.EventHandler(this.sizeToolStripMenuItem_Click);
            // 
            // size20ToolStripMenuItem
            // 
            this.size20ToolStripMenuItem.CheckOnClick = true;
            this.size20ToolStripMenuItem.Name = "size20ToolStripMenuItem";
            this.size20ToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.size20ToolStripMenuItem.Text = "20";
            this.size20ToolStripMenuItem.Click += new System.EventHandler(this.sizeToolStripMenuItem_Click);
            // 
            // graphicsToolStripMenuItem
            // 
            this.graphicsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uIModeToolStripMenuItem,
            this.nonUIModeToolStripMenuItem});
            this.graphicsToolStripMenuItem.Name = "graphicsToolStripMenuItem";
            this.graphicsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.graphicsToolStripMenuItem.Text = "Graphics";
            // 
            // uIModeToolStripMenuItem
            // 
            this.uIModeToolStripMenuItem.Name = "uIModeToolStripMenuItem";
            this.uIModeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
            this.uIModeToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.uIModeToolStripMenuItem.Text = "UI Mode";
            // 
            // nonUIModeToolStripMenuItem
            // 
            this.nonUIModeToolStripMenuItem.Name = "nonUIModeToolStripMenuItem";
            this.nonUIModeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
            this.nonUIModeToolStripMenuItem.Size = new System.Drawing.Size(188, 22);
            this.nonUIModeToolStripMenuItem.Text = "Non UI Mode";
            // 
            // boardToolStripMenuItem
            // 
            this.boardToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.blackToolStripMenuItem1,
            this.whiteToolStripMenuItem1,
            this.noneToolStripMenuItem});
            this.boardToolStripMenuItem.Name = "boardToolStripMenuItem";
            this.boardToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.boardToolStripMenuItem.Text = "Background";
            // 
            // blackToolStripMenuItem1
            // 
            this.blackToolStripMenuItem1.CheckOnClick = true;
            this.blackToolStripMenuItem1.Name = "blackToolStripMenuItem1";
            this.blackToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.blackToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.blackToolStripMenuItem1.Text = "Black Board";
            this.blackToolStripMenuItem1.Click += new System.EventHandler(this.blackToolStripMenuItem1_Click);
            // 
            // whiteToolStripMenuItem1
            // 
            this.whiteToolStripMenuItem1.CheckOnClick = true;
            this.whiteToolStripMenuItem1.Name = "whiteToolStripMenuItem1";
            this.whiteToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.whiteToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.whiteToolStripMenuItem1.Text = "White Board";
            this.whiteToolStripMenuItem1.Click += new System.EventHandler(this.blackToolStripMenuItem1_Click);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Checked = true;
            this.noneToolStripMenuItem.CheckOnClick = true;
            this.noneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.noneToolStripMenuItem.Text = "None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem1_Click);
            // 
            // quickHelpToolStripMenuItem
            // 
            this.quickHelpToolStripMenuItem.Name = "quickHelpToolStripMenuItem";
            this.quickHelpToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.quickHelpToolStripMenuItem.Text = "Quick Help";
            this.quickHelpToolStripMenuItem.Click += new System.EventHandler(this.quickHelpToolStripMenuItem_Click);
            // 
            // magnifierToolStripMenuItem
            // 
            this.magnifierToolStripMenuItem.Name = "magnifierToolStripMenuItem";
            this.magnifierToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.M)));
            this.magnifierToolStripMenuItem.ShowShortcutKeys = false;
            this.magnifierToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.magnifierToolStripMenuItem.Text = "Magnifier";
            this.magnifierToolStripMenuItem.Click += new System.EventHandler(this.magnifierToolStripMenuItem_Click);
            // 
            // presentationModeToolStripMenuItem
            // 
            this.presentationModeToolStripMenuItem.Name = "presentationModeToolStripMenuItem";
            this.presentationModeToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.P)));
            this.presentationModeToolStripMenuItem.ShowShortcutKeys = false;
            this.presentationModeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.presentationModeToolStripMenuItem.Text = "Presentation Mode";
            this.presentationModeToolStripMenuItem.Click += new System.EventHandler(this.presentationModeToolStripMenuItem_Click);
            // 
            // eraseAllToolStripMenuItem
            // 
            this.eraseAllToolStripMenuItem.Name = "eraseAllToolStripMenuItem";
            this.eraseAllToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.eraseAllToolStripMenuItem.ShowShortcutKeys = false;
            this.eraseAllToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.eraseAllToolStripMenuItem.Text = "Erase All";
            this.eraseAllToolStripMenuItem.Click += new System.EventHandler(this.eraseAllToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // lblThick1
            // 
            this.lblThick1.BackColor = System.Drawing.Color.Transparent;
            this.lblThick1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThick1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThick1.Location = new System.Drawing.Point(230, 12);
            this.lblThick1.Name = "lblThick1";
            this.lblThick1.Size = new System.Drawing.Size(9, 26);
            this.lblThick1.TabIndex = 14;
            this.lblThick1.Tag = "2";
            this.labelsToolTip.SetToolTip(this.lblThick1, "Change Size");
            this.lblThick1.Click += new System.EventHandler(this.PenSize_Click);
            // 
            // lblThick3
            // 
            this.lblThick3.BackColor = System.Drawing.Color.Transparent;
            this.lblThick3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThick3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThick3.Location = new System.Drawing.Point(250, 12);
            this.lblThick3.Name = "lblThick3";
            this.lblThick3.Size = new System.Drawing.Size(12, 26);
            this.lblThick3.TabIndex = 22;
            this.lblThick3.Tag = "10";
            this.labelsToolTip.SetToolTip(this.lblThick3, "Change Size");
            this.lblThick3.Click += new System.EventHandler(this.PenSize_Click);
            // 
            // lblThick5
            // 
            this.lblThick5.BackColor = System.Drawing.Color.Transparent;
            this.lblThick5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThick5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblThick5.Location = new System.Drawing.Point(276, 12);
            this.lblThick5.Name = "lblThick5";
            this.lblThick5.Size = new System.Drawing.Size(20, 26);
            this.lblThick5.TabIndex = 23;
            this.lblThick5.Tag = "20";
            this.labelsToolTip.SetToolTip(this.lblThick5, "Change Size");
            this.lblThick5.Click += new System.EventHandler(this.PenSize_Click);
            // 
            // lblHorizontal
            // 
            this.lblHorizontal.BackColor = System.Drawing.Color.Transparent;
            this.lblHorizontal.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblHorizontal.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHorizontal.Location = new System.Drawing.Point(93, 1);
            this.lblHorizontal.Name = "lblHorizontal";
            this.lblHorizontal.Size = new System.Drawing.Size(29, 38);
            this.lblHorizontal.TabIndex = 24;
            this.lblHorizontal.Tag = "1";
            this.labelsToolTip.SetToolTip(this.lblHorizontal, "Solid Pen");
            this.lblHorizontal.Click += new System.EventHandler(this.lblHorizontal_Click);
            // 
            // lblVertical
            // 
            this.lblVertical.BackColor = System.Drawing.Color.Transparent;
            this.lblVertical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVertical.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblVertical.Location = new System.Drawing.Point(126, 1);
            this.lblVertical.Name = "lblVertical";
            this.lblVertical.Size = new System.Drawing.Size(29, 38);
            this.lblVertical.TabIndex = 25;
            this.lblVertical.Tag = "1";
            this.labelsToolTip.SetToolTip(this.lblVertical, "Solid Pen");
            this.lblVertical.Click += new System.EventHandler(this.lblVertical_Click);
            // 
            // lblPToP
            // 
            this.lblPToP.BackColor = System.Drawing.Color.Transparent;
            this.lblPToP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPToP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPToP.Location = new System.Drawing.Point(161, 1);
            this.lblPToP.Name = "lblPToP";
            this.lblPToP.Size = new System.Drawing.Size(29, 38);
            this.lblPToP.TabIndex = 26;
            this.lblPToP.Tag = "1";
            this.labelsToolTip.SetToolTip(this.lblPToP, "Solid Pen");
            this.lblPToP.Click += new System.EventHandler(this.lblPToP_Click);
            // 
            // lblText
            // 
            this.lblText.BackColor = System.Drawing.Color.Transparent;
            this.lblText.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblText.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblText.Location = new System.Drawing.Point(197, 1);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(29, 38);
            this.lblText.TabIndex = 27;
            this.lblText.Tag = "1";
            this.labelsToolTip.SetToolTip(this.lblText, "Solid Pen");
            this.lblText.Click += new System.EventHandler(this.lblText_Click);
            // 
            // lblColorPalet
            // 
            this.lblColorPalet.BackColor = System.Drawing.Color.Transparent;
            this.lblColorPalet.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblColorPalet.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblColorPalet.Location = new System.Drawing.Point(380, 1);
            this.lblColorPalet.Name = "lblColorPalet";
            this.lblColorPalet.Size = new System.Drawing.Size(29, 38);
            this.lblColorPalet.TabIndex = 20;
            this.lblColorPalet.Click += new System.EventHandler(this.lblColorPalet_Click);
            // 
            // lblCurrentColor
            // 
            this.lblCurrentColor.BackColor = System.Drawing.Color.White;
            this.lblCurrentColor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblCurrentColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblCurrentColor.ForeColor = System.Drawing.Color.Black;
            this.lblCurrentColor.Location = new System.Drawing.Point(352, 15);
            this.lblCurrentColor.Name = "lblCurrentColor";
            this.lblCurrentColor.Size = new System.Drawing.Size(17, 23);
            this.lblCurrentColor.TabIndex = 21;
            this.lblCurrentColor.Text = "dwdwdwd";
            // 
            // ControlPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = Properties.Resources.ScreenPen;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(647, 43);
            this.ContextMenuStrip = this.contextMenuStrip2;
            this.ControlBox = false;
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblTransparent);
            this.Controls.Add(this.lblSolid);
            this.Controls.Add(this.lblHorizontal);
            this.Controls.Add(this.lblMag);
            this.Controls.Add(this.lblPenMode);
            this.Controls.Add(this.lblPToP);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblVertical);
            this.Controls.Add(this.lblThick5);
            this.Controls.Add(this.lblMaxPos);
            this.Controls.Add(this.lblCurrentColor);
            this.Controls.Add(this.lblThick1);
            this.Controls.Add(this.lblBlackBrd);
            this.Controls.Add(this.lblColorPalet);
            this.Controls.Add(this.lblThick3);
            this.Controls.Add(this.lblSave);
            this.Controls.Add(this.lblThick4);
            this.Controls.Add(this.lblLaser);
            this.Controls.Add(this.lblWhiteBrd);
            this.Controls.Add(this.lblMinimize);
            this.Controls.Add(this.lblThick2);
            this.Controls.Add(this.lblYellow);
            this.Controls.Add(this.lblBlack);
            this.Controls.Add(this.lblWhite);
            this.Controls.Add(this.lblBlue);
            this.Controls.Add(this.lblGreen);
            this.Controls.Add(this.lblRed);
            this.Controls.Add(this.lblEraser);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.Name = "ControlPanel";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SPCtrlPnl";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Load += new System.EventHandler(this.ControlPanel_Load);
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

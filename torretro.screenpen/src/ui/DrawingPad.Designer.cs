namespace torretro.screenpen.ui
{
    partial class DrawingPad
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineSizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size01ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size05ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size15ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.size20ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.graphicsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.blackToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.whiteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.noneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lineStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pointToPointToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.textToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.magnifierToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.presentationModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eraseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eraseAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuRed = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuGreen = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBlue = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuYellow = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBlack = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSize1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSize2 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSize3 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSize4 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSize5 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnublackBord = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWhiteBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNoBoard = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQuickHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuMagnifier = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuErase = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuEraseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.DropShadowEnabled = false;
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorToolStripMenuItem,
            this.lineSizeToolStripMenuItem,
            this.graphicsToolStripMenuItem,
            this.boardToolStripMenuItem,
            this.lineStyleToolStripMenuItem,
            this.textToolStripMenuItem,
            this.quickHelpToolStripMenuItem,
            this.magnifierToolStripMenuItem,
            this.presentationModeToolStripMenuItem,
            this.eraseToolStripMenuItem,
            this.eraseAllToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opacity = 0.99;
            this.contextMenuStrip1.Size = new System.Drawing.Size(168, 268);
            this.contextMenuStrip1.Opened += new System.EventHandler(this.DropDown_Opened);
            this.contextMenuStrip1.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStrip_Closed);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            this.contextMenuStrip1.Closing += new System.Windows.Forms.ToolStripDropDownClosingEventHandler(this.contextMenuStrip_Closing);
            // 
            // colorToolStripMenuItem
            // 
            this.colorToolStripMenuItem.Name = "colorToolStripMenuItem";
            this.colorToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.colorToolStripMenuItem.Text = "Color";
            this.colorToolStripMenuItem.Click += new System.EventHandler(this.colorToolStripMenuItem_Click);
            // 
            // lineSizeToolStripMenuItem
            // 
            this.lineSizeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.size01ToolStripMenuItem,
            this.size05ToolStripMenuItem,
            this.size10ToolStripMenuItem,
            this.size15ToolStripMenuItem,
            this.size20ToolStripMenuItem});
            this.lineSizeToolStripMenuItem.Name = "lineSizeToolStripMenuItem";
            this.lineSizeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.lineSizeToolStripMenuItem.Text = "Line Size";
            this.lineSizeToolStripMenuItem.Visible = false;
            // 
            // size01ToolStripMenuItem
            // 
            this.size01ToolStripMenuItem.Checked = true;
            this.size01ToolStripMenuItem.CheckOnClick = true;
            this.size01ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.size01ToolStripMenuItem.Name = "size01ToolStripMenuItem";
            this.size01ToolStripMenuItem.Size = new System.Drawing.Size(86, 22);
            this.size01ToolStripMenuItem.Text = "2";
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
            this.graphicsToolStripMenuItem.Name = "graphicsToolStripMenuItem";
            this.graphicsToolStripMenuItem.ShowShortcutKeys = false;
            this.graphicsToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.graphicsToolStripMenuItem.Text = "UI/Non UI Mode";
            this.graphicsToolStripMenuItem.Visible = false;
            this.graphicsToolStripMenuItem.Click += new System.EventHandler(this.graphicsToolStripMenuItem_Click);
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
            this.boardToolStripMenuItem.Visible = false;
            // 
            // blackToolStripMenuItem1
            // 
            this.blackToolStripMenuItem1.CheckOnClick = true;
            this.blackToolStripMenuItem1.Name = "blackToolStripMenuItem1";
            this.blackToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.blackToolStripMenuItem1.Text = "Black Board";
            this.blackToolStripMenuItem1.Click += new System.EventHandler(this.blackToolStripMenuItem1_Click);
            // 
            // whiteToolStripMenuItem1
            // 
            this.whiteToolStripMenuItem1.CheckOnClick = true;
            this.whiteToolStripMenuItem1.Name = "whiteToolStripMenuItem1";
            this.whiteToolStripMenuItem1.Size = new System.Drawing.Size(139, 22);
            this.whiteToolStripMenuItem1.Text = "White Board";
            this.whiteToolStripMenuItem1.Click += new System.EventHandler(this.blackToolStripMenuItem1_Click);
            // 
            // noneToolStripMenuItem
            // 
            this.noneToolStripMenuItem.Checked = true;
            this.noneToolStripMenuItem.CheckOnClick = true;
            this.noneToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
            this.noneToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.noneToolStripMenuItem.Text = "None";
            this.noneToolStripMenuItem.Click += new System.EventHandler(this.blackToolStripMenuItem1_Click);
            // 
            // lineStyleToolStripMenuItem
            // 
            this.lineStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontalToolStripMenuItem,
            this.verticalToolStripMenuItem,
            this.pointToPointToolStripMenuItem});
            this.lineStyleToolStripMenuItem.Name = "lineStyleToolStripMenuItem";
            this.lineStyleToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.lineStyleToolStripMenuItem.Text = "Line Style";
            this.lineStyleToolStripMenuItem.Visible = false;
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.Checked = true;
            this.horizontalToolStripMenuItem.CheckOnClick = true;
            this.horizontalToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.horizontalToolStripMenuItem.Text = "Horizontal";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
            // 
            // verticalToolStripMenuItem
            // 
            this.verticalToolStripMenuItem.CheckOnClick = true;
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.verticalToolStripMenuItem.Text = "Vertical";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.verticalToolStripMenuItem_Click);
            // 
            // pointToPointToolStripMenuItem
            // 
            this.pointToPointToolStripMenuItem.CheckOnClick = true;
            this.pointToPointToolStripMenuItem.Name = "pointToPointToolStripMenuItem";
            this.pointToPointToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.pointToPointToolStripMenuItem.Text = "Point to Point";
            this.pointToPointToolStripMenuItem.Click += new System.EventHandler(this.pointToPointToolStripMenuItem_Click);
            // 
            // textToolStripMenuItem
            // 
            this.textToolStripMenuItem.Name = "textToolStripMenuItem";
            this.textToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.textToolStripMenuItem.Text = "Sticky Note";
            this.textToolStripMenuItem.Click += new System.EventHandler(this.textToolStripMenuItem_Click);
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
            | System.Windows.Forms.Keys.Z)));
            this.presentationModeToolStripMenuItem.ShowShortcutKeys = false;
            this.presentationModeToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.presentationModeToolStripMenuItem.Text = "Presentation Mode";
            this.presentationModeToolStripMenuItem.Visible = false;
            this.presentationModeToolStripMenuItem.Click += new System.EventHandler(this.presentationModeToolStripMenuItem_Click);
            // 
            // eraseToolStripMenuItem
            // 
            this.eraseToolStripMenuItem.Name = "eraseToolStripMenuItem";
            this.eraseToolStripMenuItem.ShowShortcutKeys = false;
            this.eraseToolStripMenuItem.Size = new System.Drawing.Size(167, 22);
            this.eraseToolStripMenuItem.Text = "Erase";
            this.eraseToolStripMenuItem.Click += new System.EventHandler(this.eraseToolStripMenuItem_Click);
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
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.DropShadowEnabled = false;
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuRed,
            this.mnuGreen,
            this.mnuBlue,
            this.mnuYellow,
            this.mnuBlack,
            this.mnuSize1,
            this.mnuSize2,
            this.mnuSize3,
            this.mnuSize4,
            this.mnuSize5,
            this.mnublackBord,
            this.mnuWhiteBoard,
            this.mnuNoBoard,
            this.mnuQuickHelp,
            this.mnuMagnifier,
            this.mnuErase,
            this.mnuEraseAll,
            this.mnuExit});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.contextMenuStrip2.ShowCheckMargin = true;
            this.contextMenuStrip2.ShowImageMargin = false;
            this.contextMenuStrip2.ShowItemToolTips = false;
            this.contextMenuStrip2.Size = new System.Drawing.Size(173, 400);
            // 
            // mnuRed
            // 
            this.mnuRed.Name = "mnuRed";
            this.mnuRed.Size = new System.Drawing.Size(172, 22);
            this.mnuRed.Tag = "Red";
            this.mnuRed.Text = "Red Color";
            this.mnuRed.Click += new System.EventHandler(this.mnuRed_Click);
            // 
            // mnuGreen
            // 
            this.mnuGreen.Name = "mnuGreen";
            this.mnuGreen.Size = new System.Drawing.Size(172, 22);
            this.mnuGreen.Tag = "Green";
            this.mnuGreen.Text = "Green Color";
            this.mnuGreen.Click += new System.EventHandler(this.mnuGreen_Click);
            // 
            // mnuBlue
            // 
            this.mnuBlue.Name = "mnuBlue";
            this.mnuBlue.Size = new System.Drawing.Size(172, 22);
            this.mnuBlue.Tag = "Blue";
            this.mnuBlue.Text = "Blue Color";
            this.mnuBlue.Click += new System.EventHandler(this.mnuBlue_Click);
            // 
            // mnuYellow
            // 
            this.mnuYellow.Name = "mnuYellow";
            this.mnuYellow.Size = new System.Drawing.Size(172, 22);
            this.mnuYellow.Tag = "Yellow";
            this.mnuYellow.Text = "Yellow Color";
            this.mnuYellow.Click += new System.EventHandler(this.mnuYellow_Click);
            // 
            // mnuBlack
            // 
            this.mnuBlack.Name = "mnuBlack";
            this.mnuBlack.Size = new System.Drawing.Size(172, 22);
            this.mnuBlack.Tag = "Black";
            this.mnuBlack.Text = "Black Color";
            this.mnuBlack.Click += new System.EventHandler(this.mnuBlack_Click);
            // 
            // mnuSize1
            // 
            this.mnuSize1.Name = "mnuSize1";
            this.mnuSize1.Size = new System.Drawing.Size(172, 22);
            this.mnuSize1.Tag = "2";
            this.mnuSize1.Text = "Line Size 1";
            this.mnuSize1.Click += new System.EventHandler(this.mnuSize1_Click);
            // 
            // mnuSize2
            // 
            this.mnuSize2.Name = "mnuSize2";
            this.mnuSize2.Size = new System.Drawing.Size(172, 22);
            this.mnuSize2.Tag = "5";
            this.mnuSize2.Text = "Line Size 2";
            this.mnuSize2.Click += new System.EventHandler(this.mnuSize2_Click);
            // 
            // mnuSize3
            // 
            this.mnuSize3.Name = "mnuSize3";
            this.mnuSize3.Size = new System.Drawing.Size(172, 22);
            this.mnuSize3.Tag = "10";
            this.mnuSize3.Text = "Line Size 3";
            this.mnuSize3.Click += new System.EventHandler(this.mnuSize3_Click);
            // 
            // mnuSize4
            // 
            this.mnuSize4.Name = "mnuSize4";
            this.mnuSize4.Size = new System.Drawing.Size(172, 22);
            this.mnuSize4.Tag = "15";
            this.mnuSize4.Text = "Line Size 4";
            this.mnuSize4.Click += new System.EventHandler(this.mnuSize4_Click);
            // 
            // mnuSize5
            // 
            this.mnuSize5.Name = "mnuSize5";
            this.mnuSize5.Size = new System.Drawing.Size(172, 22);
            this.mnuSize5.Tag = "20";
            this.mnuSize5.Text = "Line Size 5";
            this.mnuSize5.Click += new System.EventHandler(this.mnuSize5_Click);
            // 
            // mnublackBord
            // 
            this.mnublackBord.Name = "mnublackBord";
            this.mnublackBord.Size = new System.Drawing.Size(172, 22);
            this.mnublackBord.Tag = "2";
            this.mnublackBord.Text = "Black Background";
            this.mnublackBord.Click += new System.EventHandler(this.mnublackBord_Click);
            // 
            // mnuWhiteBoard
            // 
            this.mnuWhiteBoard.Name = "mnuWhiteBoard";
            this.mnuWhiteBoard.Size = new System.Drawing.Size(172, 22);
            this.mnuWhiteBoard.Tag = "1";
            this.mnuWhiteBoard.Text = "White Background";
            this.mnuWhiteBoard.Click += new System.EventHandler(this.mnuWhiteBoard_Click);
            // 
            // mnuNoBoard
            // 
            this.mnuNoBoard.Name = "mnuNoBoard";
            this.mnuNoBoard.Size = new System.Drawing.Size(172, 22);
            this.mnuNoBoard.Tag = "0";
            this.mnuNoBoard.Text = "No Background";
            this.mnuNoBoard.Click += new System.EventHandler(this.mnuNoBoard_Click);
            // 
            // mnuQuickHelp
            // 
            this.mnuQuickHelp.Name = "mnuQuickHelp";
            this.mnuQuickHelp.Size = new System.Drawing.Size(172, 22);
            this.mnuQuickHelp.Text = "Quick Help";
            this.mnuQuickHelp.Click += new System.EventHandler(this.mnuQuickHelp_Click);
            // 
            // mnuMagnifier
            // 
            this.mnuMagnifier.Name = "mnuMagnifier";
            this.mnuMagnifier.Size = new System.Drawing.Size(172, 22);
            this.mnuMagnifier.Text = "Magnifier";
            this.mnuMagnifier.Click += new System.EventHandler(this.mnuMagnifier_Click);
            // 
            // mnuErase
            // 
            this.mnuErase.Name = "mnuErase";
            this.mnuErase.Size = new System.Drawing.Size(172, 22);
            this.mnuErase.Text = "Erase";
            this.mnuErase.Click += new System.EventHandler(this.mnuErase_Click);
            // 
            // mnuEraseAll
            // 
            this.mnuEraseAll.Name = "mnuEraseAll";
            this.mnuEraseAll.Size = new System.Drawing.Size(172, 22);
            this.mnuEraseAll.Text = "Erase All";
            this.mnuEraseAll.Click += new System.EventHandler(this.mnuEraseAll_Click);
            // 
            // mnuExit
            // 
            this.mnuExit.Name = "mnuExit";
            this.mnuExit.Size = new System.Drawing.Size(172, 22);
            this.mnuExit.Text = "Exit";
            this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // DrawingPad
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(292, 266);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DrawingPad";
            this.Opacity = 0.01;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DrawingPad_Load);
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pad_MouseUp);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MyKeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MyKeyUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyKeyDown);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

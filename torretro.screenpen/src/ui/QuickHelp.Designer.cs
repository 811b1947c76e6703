namespace torretro.screenpen.ui
{
    partial class QuickHelp
    {
        private System.Windows.Forms.Label lblShortcuts;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;

        private void InitializeComponent()
        {
            this.lblShortcuts = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblShortcuts
            // 
            this.lblShortcuts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShortcuts.Font = new System.Drawing.Font("Courier New", 9F);
            this.lblShortcuts.Location = new System.Drawing.Point(0, 0);
            this.lblShortcuts.Name = "lblShortcuts";
            this.lblShortcuts.Padding = new System.Windows.Forms.Padding(8);
            this.lblShortcuts.Size = new System.Drawing.Size(434, 371);
            this.lblShortcuts.TabIndex = 0;
            this.lblShortcuts.Text = "R G B Y K W     pen colour: red, green, blue, yellow,\r\n" +
                "                black, white\r\n" +
                "C               colour palette\r\n" +
                "1 to 5          pen size 2, 5, 10, 15, 20 (also keypad)\r\n" +
                "T / O           transparent marker / solid pen\r\n" +
                "M               magnifier\r\n" +
                "Ctrl+H / V / F  horizontal, vertical, point to point line\r\n" +
                "Ctrl+I          sticky note\r\n" +
                "Ctrl+D / P / N  black board, white board, no board\r\n" +
                "Ctrl+A          eraser\r\n" +
                "Ctrl+E          erase all\r\n" +
                "Ctrl+S          save screenshot\r\n" +
                "Ctrl+L          load image (no board)\r\n" +
                "Ctrl+Q          presentation mode\r\n" +
                "In a sticky note:\r\n" +
                "Ctrl+R G B K Y W  note colour, Ctrl+C palette\r\n" +
                "Esc             hide\r\n" +
                "Alt+Ctrl        show the toolbar again\r\n" +
                "F12             exit";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 371);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(434, 40);
            this.panel1.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(347, 8);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // QuickHelp
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(434, 411);
            this.Controls.Add(this.lblShortcuts);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "QuickHelp";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quick Help";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

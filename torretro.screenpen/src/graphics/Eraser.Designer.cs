namespace torretro.screenpen.graphics
{
    partial class Eraser
    {
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Eraser
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ControlBox = false;
            // The border goes first: a form with a border is held to a minimum size.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ClientSize = new System.Drawing.Size(20, 20);
            this.MinimumSize = new System.Drawing.Size(20, 20);
            this.Name = "Eraser";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);

        }
    }
}

namespace torretro.screenpen.ui
{
    partial class CustomeColorDialog
    {
        private System.Windows.Forms.Label lblColor;
        private System.Windows.Forms.Label lblRed;
        private System.Windows.Forms.Label lblGreen;
        private System.Windows.Forms.Label lblBlue;
        private System.Windows.Forms.NumericUpDown nudRed;
        private System.Windows.Forms.NumericUpDown nudGreen;
        private System.Windows.Forms.NumericUpDown nudBlue;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

        private void InitializeComponent()
        {
            this.lblColor = new System.Windows.Forms.Label();
            this.lblRed = new System.Windows.Forms.Label();
            this.lblGreen = new System.Windows.Forms.Label();
            this.lblBlue = new System.Windows.Forms.Label();
            this.nudRed = new System.Windows.Forms.NumericUpDown();
            this.nudGreen = new System.Windows.Forms.NumericUpDown();
            this.nudBlue = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudRed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGreen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlue)).BeginInit();
            this.SuspendLayout();
            // 
            // lblColor
            // 
            this.lblColor.BackColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.lblColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColor.Location = new System.Drawing.Point(300, 16);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(252, 120);
            this.lblColor.TabIndex = 0;
            // 
            // lblRed
            // 
            this.lblRed.AutoSize = true;
            this.lblRed.Location = new System.Drawing.Point(300, 154);
            this.lblRed.Name = "lblRed";
            this.lblRed.Size = new System.Drawing.Size(27, 13);
            this.lblRed.TabIndex = 1;
            this.lblRed.Text = "Red";
            // 
            // lblGreen
            // 
            this.lblGreen.AutoSize = true;
            this.lblGreen.Location = new System.Drawing.Point(300, 184);
            this.lblGreen.Name = "lblGreen";
            this.lblGreen.Size = new System.Drawing.Size(36, 13);
            this.lblGreen.TabIndex = 3;
            this.lblGreen.Text = "Green";
            // 
            // lblBlue
            // 
            this.lblBlue.AutoSize = true;
            this.lblBlue.Location = new System.Drawing.Point(300, 214);
            this.lblBlue.Name = "lblBlue";
            this.lblBlue.Size = new System.Drawing.Size(28, 13);
            this.lblBlue.TabIndex = 5;
            this.lblBlue.Text = "Blue";
            // 
            // nudRed
            // 
            this.nudRed.Location = new System.Drawing.Point(360, 152);
            this.nudRed.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudRed.Name = "nudRed";
            this.nudRed.Size = new System.Drawing.Size(80, 20);
            this.nudRed.TabIndex = 2;
            this.nudRed.Value = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudRed.ValueChanged += new System.EventHandler(this.nudColor_ValueChanged);
            // 
            // nudGreen
            // 
            this.nudGreen.Location = new System.Drawing.Point(360, 182);
            this.nudGreen.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudGreen.Name = "nudGreen";
            this.nudGreen.Size = new System.Drawing.Size(80, 20);
            this.nudGreen.TabIndex = 4;
            this.nudGreen.ValueChanged += new System.EventHandler(this.nudColor_ValueChanged);
            // 
            // nudBlue
            // 
            this.nudBlue.Location = new System.Drawing.Point(360, 212);
            this.nudBlue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.nudBlue.Name = "nudBlue";
            this.nudBlue.Size = new System.Drawing.Size(80, 20);
            this.nudBlue.TabIndex = 6;
            this.nudBlue.ValueChanged += new System.EventHandler(this.nudColor_ValueChanged);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(396, 266);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(477, 266);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CustomeColorDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblRed);
            this.Controls.Add(this.nudRed);
            this.Controls.Add(this.lblGreen);
            this.Controls.Add(this.nudGreen);
            this.Controls.Add(this.lblBlue);
            this.Controls.Add(this.nudBlue);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Name = "CustomeColorDialog";
            this.Size = new System.Drawing.Size(568, 306);
            ((System.ComponentModel.ISupportInitialize)(this.nudRed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGreen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudBlue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

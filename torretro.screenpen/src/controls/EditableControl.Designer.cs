namespace torretro.screenpen.controls
{
    partial class EditableControl
    {
        private System.Windows.Forms.TextBox txtNote;
        private System.Windows.Forms.Label lblNote;

        private void InitializeComponent()
        {
            this.txtNote = new System.Windows.Forms.TextBox();
            this.lblNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtNote
            // 
            this.txtNote.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNote.Location = new System.Drawing.Point(0, 0);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.Size = new System.Drawing.Size(150, 150);
            this.txtNote.TabIndex = 0;
            // 
            // lblNote
            // 
            this.lblNote.BackColor = System.Drawing.Color.Transparent;
            this.lblNote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNote.Location = new System.Drawing.Point(0, 0);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new System.Drawing.Size(150, 150);
            this.lblNote.TabIndex = 1;
            this.lblNote.Visible = false;
            this.lblNote.Click += new System.EventHandler(this.lblNote_Click);
            // 
            // EditableControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtNote);
            this.Controls.Add(this.lblNote);
            this.Name = "EditableControl";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

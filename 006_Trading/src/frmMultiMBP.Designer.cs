namespace Trading
{
    partial class frmMultiMBP
    {
        private System.ComponentModel.IContainer components = null;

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
            this.splitMBP = new System.Windows.Forms.SplitContainer();
            this.splitMBP.Panel1.SuspendLayout();
            this.splitMBP.Panel2.SuspendLayout();
            this.splitMBP.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitMBP
            // 
            this.splitMBP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMBP.Location = new System.Drawing.Point(0, 0);
            this.splitMBP.Name = "splitMBP";
            this.splitMBP.Size = new System.Drawing.Size(900, 330);
            this.splitMBP.SplitterDistance = 450;
            this.splitMBP.TabIndex = 0;
            // 
            // frmMultiMBP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 330);
            this.Controls.Add(this.splitMBP);
            this.MaximizeBox = false;
            this.Name = "frmMultiMBP";
            this.Text = "Multi MBP";
            this.splitMBP.Panel1.ResumeLayout(false);
            this.splitMBP.Panel2.ResumeLayout(false);
            this.splitMBP.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.SplitContainer splitMBP;
    }
}

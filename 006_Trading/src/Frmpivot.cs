/*
 * Shows a read-only pivot summary: a pivot point, three support and three resistance levels, and a
 * line of security text above them. The caller builds the form, then passes pre-formatted strings
 * to setpivotdetails, which writes them into the value labels beside the fixed captions. No
 * arithmetic happens here. Escape closes the form, because KeyPreview lets the form see keys
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
   public class Frmpivot:Form
    {
        private IContainer components;
        private GroupBox groupBox1;
        private Label lblvalfirstsupport;
        private Label lblvalsecondsupport;
        private GroupBox groupBox2;
        private Label lblvalsecondResistance;
        private Label lblvalfirstResistance;
        private Label lblvalthirdsupport;
        private Label lblvalthirdResistance;
        private GroupBox groupBox3;
        private Label lblvalpivotpointNew;
        private Label lblvalpivotpoint;
        private Label lblvalfirstResistanceVal;
        private Label lblvalsecondResistanceVal;
        private Label lblvalthirdResistanceVal;
        private Label lblvalpivotpointNewVal;
        private Label lblvalthirdsupportVal;
        private Label lblvalsecondsupportVal;
        private Label lblvalfirstsupportVal;
        private Label lblSecurityInfo;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblvalthirdsupportVal = new System.Windows.Forms.Label();
            this.lblvalsecondsupportVal = new System.Windows.Forms.Label();
            this.lblvalfirstsupportVal = new System.Windows.Forms.Label();
            this.lblvalthirdsupport = new System.Windows.Forms.Label();
            this.lblvalsecondsupport = new System.Windows.Forms.Label();
            this.lblvalpivotpoint = new System.Windows.Forms.Label();
            this.lblvalfirstsupport = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblvalfirstResistanceVal = new System.Windows.Forms.Label();
            this.lblvalsecondResistanceVal = new System.Windows.Forms.Label();
            this.lblvalthirdResistanceVal = new System.Windows.Forms.Label();
            this.lblvalthirdResistance = new System.Windows.Forms.Label();
            this.lblvalsecondResistance = new System.Windows.Forms.Label();
            this.lblvalfirstResistance = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblvalpivotpointNewVal = new System.Windows.Forms.Label();
            this.lblvalpivotpointNew = new System.Windows.Forms.Label();
            this.lblSecurityInfo = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();

            this.groupBox1.Controls.Add(this.lblvalthirdsupportVal);
            this.groupBox1.Controls.Add(this.lblvalsecondsupportVal);
            this.groupBox1.Controls.Add(this.lblvalfirstsupportVal);
            this.groupBox1.Controls.Add(this.lblvalthirdsupport);
            this.groupBox1.Controls.Add(this.lblvalsecondsupport);
            this.groupBox1.Controls.Add(this.lblvalpivotpoint);
            this.groupBox1.Controls.Add(this.lblvalfirstsupport);
            this.groupBox1.Location = new System.Drawing.Point(6, 147);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(220, 83);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Support";

            this.lblvalthirdsupportVal.AutoSize = true;
            this.lblvalthirdsupportVal.Location = new System.Drawing.Point(111, 60);
            this.lblvalthirdsupportVal.Name = "lblvalthirdsupportVal";
            this.lblvalthirdsupportVal.Size = new System.Drawing.Size(13, 13);
            this.lblvalthirdsupportVal.TabIndex = 8;
            this.lblvalthirdsupportVal.Text = ": ";

            this.lblvalsecondsupportVal.AutoSize = true;
            this.lblvalsecondsupportVal.Location = new System.Drawing.Point(111, 40);
            this.lblvalsecondsupportVal.Name = "lblvalsecondsupportVal";
            this.lblvalsecondsupportVal.Size = new System.Drawing.Size(13, 13);
            this.lblvalsecondsupportVal.TabIndex = 7;
            this.lblvalsecondsupportVal.Text = ": ";

            this.lblvalfirstsupportVal.AutoSize = true;
            this.lblvalfirstsupportVal.Location = new System.Drawing.Point(111, 20);
            this.lblvalfirstsupportVal.Name = "lblvalfirstsupportVal";
            this.lblvalfirstsupportVal.Size = new System.Drawing.Size(13, 13);
            this.lblvalfirstsupportVal.TabIndex = 6;
            this.lblvalfirstsupportVal.Text = ": ";

            this.lblvalthirdsupport.AutoSize = true;
            this.lblvalthirdsupport.Location = new System.Drawing.Point(14, 60);
            this.lblvalthirdsupport.Name = "lblvalthirdsupport";
            this.lblvalthirdsupport.Size = new System.Drawing.Size(71, 13);
            this.lblvalthirdsupport.TabIndex = 5;
            this.lblvalthirdsupport.Text = "Third Support";

            this.lblvalsecondsupport.AutoSize = true;
            this.lblvalsecondsupport.Location = new System.Drawing.Point(14, 40);
            this.lblvalsecondsupport.Name = "lblvalsecondsupport";
            this.lblvalsecondsupport.Size = new System.Drawing.Size(84, 13);
            this.lblvalsecondsupport.TabIndex = 4;
            this.lblvalsecondsupport.Text = "Second Support";

            this.lblvalpivotpoint.AutoSize = true;
            this.lblvalpivotpoint.Location = new System.Drawing.Point(131, 0);
            this.lblvalpivotpoint.Name = "lblvalpivotpoint";
            this.lblvalpivotpoint.Size = new System.Drawing.Size(67, 13);
            this.lblvalpivotpoint.TabIndex = 1;
            this.lblvalpivotpoint.Text = "Pivot Point : ";
            this.lblvalpivotpoint.Visible = false;

            this.lblvalfirstsupport.AutoSize = true;
            this.lblvalfirstsupport.Location = new System.Drawing.Point(14, 20);
            this.lblvalfirstsupport.Name = "lblvalfirstsupport";
            this.lblvalfirstsupport.Size = new System.Drawing.Size(66, 13);
            this.lblvalfirstsupport.TabIndex = 0;
            this.lblvalfirstsupport.Text = "First Support";

            this.groupBox2.Controls.Add(this.lblvalfirstResistanceVal);
            this.groupBox2.Controls.Add(this.lblvalsecondResistanceVal);
            this.groupBox2.Controls.Add(this.lblvalthirdResistanceVal);
            this.groupBox2.Controls.Add(this.lblvalthirdResistance);
            this.groupBox2.Controls.Add(this.lblvalsecondResistance);
            this.groupBox2.Controls.Add(this.lblvalfirstResistance);
            this.groupBox2.Location = new System.Drawing.Point(6, 24);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 83);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Resistance";

            this.lblvalfirstResistanceVal.AutoSize = true;
            
            this.lblvalfirstResistanceVal.Location = new System.Drawing.Point(111, 60);
            this.lblvalfirstResistanceVal.Name = "lblvalfirstResistanceVal";
            this.lblvalfirstResistanceVal.Size = new System.Drawing.Size(13, 13);
            this.lblvalfirstResistanceVal.TabIndex = 8;
            this.lblvalfirstResistanceVal.Text = ": ";

            this.lblvalsecondResistanceVal.AutoSize = true;
            
            this.lblvalsecondResistanceVal.Location = new System.Drawing.Point(111, 40);
            this.lblvalsecondResistanceVal.Name = "lblvalsecondResistanceVal";
            this.lblvalsecondResistanceVal.Size = new System.Drawing.Size(13, 13);
            this.lblvalsecondResistanceVal.TabIndex = 7;
            this.lblvalsecondResistanceVal.Text = ": ";

            this.lblvalthirdResistanceVal.AutoSize = true;
            
            this.lblvalthirdResistanceVal.Location = new System.Drawing.Point(111, 20);
            this.lblvalthirdResistanceVal.Name = "lblvalthirdResistanceVal";
            this.lblvalthirdResistanceVal.Size = new System.Drawing.Size(13, 13);
            this.lblvalthirdResistanceVal.TabIndex = 6;
            this.lblvalthirdResistanceVal.Text = ": ";

            this.lblvalthirdResistance.AutoSize = true;
            
            this.lblvalthirdResistance.Location = new System.Drawing.Point(14, 20);
            this.lblvalthirdResistance.Name = "lblvalthirdResistance";
            this.lblvalthirdResistance.Size = new System.Drawing.Size(87, 13);
            this.lblvalthirdResistance.TabIndex = 5;
            this.lblvalthirdResistance.Text = "Third Resistance";

            this.lblvalsecondResistance.AutoSize = true;
            
            this.lblvalsecondResistance.Location = new System.Drawing.Point(14, 40);
            this.lblvalsecondResistance.Name = "lblvalsecondResistance";
            this.lblvalsecondResistance.Size = new System.Drawing.Size(100, 13);
            this.lblvalsecondResistance.TabIndex = 4;
            this.lblvalsecondResistance.Text = "Second Resistance";

            this.lblvalfirstResistance.AutoSize = true;
            
            this.lblvalfirstResistance.Location = new System.Drawing.Point(14, 60);
            this.lblvalfirstResistance.Name = "lblvalfirstResistance";
            this.lblvalfirstResistance.Size = new System.Drawing.Size(82, 13);
            this.lblvalfirstResistance.TabIndex = 0;
            this.lblvalfirstResistance.Text = "First Resistance";

            this.groupBox3.Controls.Add(this.lblvalpivotpointNewVal);
            this.groupBox3.Controls.Add(this.lblvalpivotpointNew);
            this.groupBox3.Location = new System.Drawing.Point(6, 107);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(220, 40);
            this.groupBox3.TabIndex = 7;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Pivot";
            // 
            // lblvalpivotpointNewVal
            // 
            this.lblvalpivotpointNewVal.AutoSize = true;
            
            this.lblvalpivotpointNewVal.Location = new System.Drawing.Point(111, 16);
            this.lblvalpivotpointNewVal.Name = "lblvalpivotpointNewVal";
            this.lblvalpivotpointNewVal.Size = new System.Drawing.Size(13, 13);
            this.lblvalpivotpointNewVal.TabIndex = 1;
            this.lblvalpivotpointNewVal.Text = ": ";

            this.lblvalpivotpointNew.AutoSize = true;
            
            this.lblvalpivotpointNew.Location = new System.Drawing.Point(14, 16);
            this.lblvalpivotpointNew.Name = "lblvalpivotpointNew";
            this.lblvalpivotpointNew.Size = new System.Drawing.Size(58, 13);
            this.lblvalpivotpointNew.TabIndex = 0;
            this.lblvalpivotpointNew.Text = "Pivot Point";

            this.lblSecurityInfo.AutoSize = true;
            this.lblSecurityInfo.Location = new System.Drawing.Point(4, 7);
            this.lblSecurityInfo.Name = "lblSecurityInfo";
            this.lblSecurityInfo.Size = new System.Drawing.Size(0, 13);
            this.lblSecurityInfo.TabIndex = 8;
            // 
            // Frmpivot
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(231, 235);
            this.Controls.Add(this.lblSecurityInfo);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frmpivot";
            this.Text = "Pivot";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Frmpivot_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public Frmpivot()
        {
            InitializeComponent();
            this.Icon = System.Drawing.Icon.ExtractAssociatedIcon(Application.ExecutablePath);
        }
        /// <summary>
        /// pivot needs at least eight entries in this order: pivot, S1, S2, R1, R2, S3, R3, then
        /// the security text. A shorter array throws IndexOutOfRangeException partway through,
        /// leaving the earlier labels already updated.
        /// </summary>
        public void setpivotdetails(String[] pivot)
        {
            // Each value follows the designer's ": " text; a later call on the same form replaces it.
            lblvalpivotpointNewVal.Text = ":  " + pivot[0];
            lblvalfirstsupportVal.Text = ":  " + pivot[1];
            lblvalsecondsupportVal.Text = ":  " + pivot[2];
            // Index 3 goes to the label at y=60, beside First Resistance, so resistances read from
            // third down to first.
            lblvalfirstResistanceVal.Text = ":  " + pivot[3];
            lblvalsecondResistanceVal.Text = ":  " + pivot[4];
            lblvalthirdsupportVal.Text = ":  " + pivot[5];
            lblvalthirdResistanceVal.Text = ":  " + pivot[6];
            lblSecurityInfo.Text = pivot[7];

        }
        private void Frmpivot_KeyDown(object sender, KeyEventArgs e)
        {
              if (e.KeyCode == Keys.Escape)
                {
                     this.Close();
                }
        }
       
    }
}

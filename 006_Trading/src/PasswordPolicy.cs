/*
 * Shows a fixed-size dialog that lists password rules as plain text. The constructor builds the
 * controls first. It then joins the numbered rule lines with Environment.NewLine into one string
 * and puts it in the auto-sizing label inside the panel. The dialog closes from the CLOSE button
 * or from Escape, which the form receives first because KeyPreview is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;

namespace Trading
{
    public class PasswordPolicy : Form
    {
        private System.ComponentModel.IContainer components;
        private Label lblLbel1;
        private Panel panel1;
        private Label lblbuild;
        private Label label1;
        private Label lblPasswordPolicy;
        private Button btnOK;

        public PasswordPolicy()
        {
            // InitializeComponent has to run first, because lblPasswordPolicy stays null until it
            // is created there and the assignment at the end would throw.
            InitializeComponent();
            StringBuilder theSB = new StringBuilder();
            theSB.Append("1. Mandatory password change when the customer logs in for the first time and/or each time the password is reset.");
            theSB.Append(Environment.NewLine);
            theSB.Append("2. If the password expiry period is not opted by the client then by default the same will be set to 90 days.");
            theSB.Append(Environment.NewLine);
            theSB.Append("3. Compulsory change of password upon expiry of the selected day period.");
            theSB.Append(Environment.NewLine);
            theSB.Append("4. Login will be blocked on entering an erroneous password on five consecutive occasions.");
            theSB.Append(Environment.NewLine);
            theSB.Append("5. Password should be alphanumeric (preferably with one special character such as ~ ! @ # $ % ^  & * etc.), ");
            theSB.Append(Environment.NewLine);
            // The leading spaces on this line and the later continuation lines line the wrapped
            // text up under its rule, because an AutoSize label does not wrap text on its own.
            theSB.Append("    instead of only being alphabets or numerical.");
            theSB.Append(Environment.NewLine);
            theSB.Append("6. Changed password should not be the same as the last password used.");
            theSB.Append(Environment.NewLine);
            theSB.Append("7. Customer login id and password should not be the same.");
            theSB.Append(Environment.NewLine);
            theSB.Append("8. Password should be of minimum of 8 characters and not more than 13 characters.");
            theSB.Append(Environment.NewLine);
            theSB.Append("9. In case your login is locked or you have forgotten your password, you may click the link 'Forgot / Reset Password' ");
            theSB.Append(Environment.NewLine);
            theSB.Append("    option in the login page from where you have the options to Enable Password/ Generate Password Online & Email me Password. ");
            theSB.Append(Environment.NewLine);
            theSB.Append("    Any of these options can be used for password recovery, for more details click here. In case you require any ");
            theSB.Append(Environment.NewLine);
            theSB.Append("    further clarifications, feel free to call us at our toll free number 1800-000-0000 / 1800-000-0001 (MTNL &amp; BSNL) ");
            theSB.Append(Environment.NewLine);
            // No NewLine is appended after this last piece, so the text ends without a trailing
            // empty line.
            theSB.Append("    or 0000-0000000 (standard rates apply) or write to us in customercare@broker.example");
            // The label is AutoSize, so it grows to fit the joined text and replaces the
            // placeholder text "label2".
            lblPasswordPolicy.Text = theSB.ToString();
        }

        private void PasswordPolicy_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so this runs even when focus is on the CLOSE button.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so the null check keeps this step
            // from throwing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblLbel1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblPasswordPolicy = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblbuild = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblLbel1
            // 
            this.lblLbel1.AutoSize = true;
            this.lblLbel1.BackColor = System.Drawing.Color.Transparent;
            this.lblLbel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLbel1.Location = new System.Drawing.Point(12, 8);
            this.lblLbel1.MinimumSize = new System.Drawing.Size(120, 13);
            this.lblLbel1.Name = "lblLbel1";
            this.lblLbel1.Size = new System.Drawing.Size(120, 13);
            this.lblLbel1.TabIndex = 8;
            this.lblLbel1.Text = "Password Policy";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.lblPasswordPolicy);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblbuild);
            this.panel1.Controls.Add(this.lblLbel1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(678, 232);
            this.panel1.TabIndex = 11;
            // 
            // btnOK
            // 
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOK.Location = new System.Drawing.Point(615, 204);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(58, 22);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "CLOSE";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblPasswordPolicy
            // 
            this.lblPasswordPolicy.AutoSize = true;
            this.lblPasswordPolicy.Location = new System.Drawing.Point(12, 27);
            this.lblPasswordPolicy.Name = "lblPasswordPolicy";
            this.lblPasswordPolicy.Size = new System.Drawing.Size(35, 13);
            this.lblPasswordPolicy.TabIndex = 13;
            this.lblPasswordPolicy.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(22, 88);
            this.label1.MinimumSize = new System.Drawing.Size(87, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 12;
            // 
            // lblbuild
            // 
            this.lblbuild.AutoSize = true;
            this.lblbuild.Location = new System.Drawing.Point(21, 137);
            this.lblbuild.MinimumSize = new System.Drawing.Size(100, 13);
            this.lblbuild.Name = "lblbuild";
            this.lblbuild.Size = new System.Drawing.Size(100, 13);
            this.lblbuild.TabIndex = 11;
            this.lblbuild.Visible = false;
            // 
            // PasswordPolicy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.ClientSize = new System.Drawing.Size(678, 232);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "PasswordPolicy";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Password Policy";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PasswordPolicy_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

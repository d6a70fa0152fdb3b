namespace OneTouch
{
    partial class OneTchRejectMsg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OneTchRejectMsg));
            this.label1 = new System.Windows.Forms.Label();
            this.btnMsgOK = new System.Windows.Forms.Button();
            this.btnMsgCancel = new System.Windows.Forms.Button();
            this.txtRejectOneTchMsg = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Enter  reason for reject ";
            // 
            // btnMsgOK
            // 
            this.btnMsgOK.Location = new System.Drawing.Point(48, 49);
            this.btnMsgOK.Name = "btnMsgOK";
            this.btnMsgOK.Size = new System.Drawing.Size(75, 23);
            this.btnMsgOK.TabIndex = 2;
            this.btnMsgOK.Text = "&OK";
            this.btnMsgOK.UseVisualStyleBackColor = true;
            this.btnMsgOK.Click += new System.EventHandler(this.btnMsgOK_Click);
            // 
            // btnMsgCancel
            // 
            this.btnMsgCancel.Location = new System.Drawing.Point(129, 49);
            this.btnMsgCancel.Name = "btnMsgCancel";
            this.btnMsgCancel.Size = new System.Drawing.Size(75, 23);
            this.btnMsgCancel.TabIndex = 3;
            this.btnMsgCancel.Text = "&Cancel";
            this.btnMsgCancel.UseVisualStyleBackColor = true;
            this.btnMsgCancel.Click += new System.EventHandler(this.btnMsgCancel_Click);
            // 
            // txtRejectOneTchMsg
            // 
            this.txtRejectOneTchMsg.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRejectOneTchMsg.Location = new System.Drawing.Point(12, 21);
            this.txtRejectOneTchMsg.Name = "txtRejectOneTchMsg";
            this.txtRejectOneTchMsg.Size = new System.Drawing.Size(228, 21);
            this.txtRejectOneTchMsg.TabIndex = 1;
            // 
            // OneTchRejectMsg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 80);
            this.Controls.Add(this.txtRejectOneTchMsg);
            this.Controls.Add(this.btnMsgCancel);
            this.Controls.Add(this.btnMsgOK);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OneTchRejectMsg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reject Message ";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OneTchRejectMsg_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMsgOK;
        private System.Windows.Forms.Button btnMsgCancel;
        private System.Windows.Forms.TextBox txtRejectOneTchMsg;
    }
}

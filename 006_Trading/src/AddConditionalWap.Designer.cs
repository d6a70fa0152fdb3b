namespace Trading
{
    partial class AddConditionalWap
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
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblField = new System.Windows.Forms.Label();
            this.cmbField = new System.Windows.Forms.ComboBox();
            this.cmbOperator = new System.Windows.Forms.ComboBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(12, 14);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(90, 13);
            this.lblName.Text = "Workspace Name";
            this.lblName.AutoSize = true;
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(120, 11);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 20);
            this.txtName.Text = "";
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(12, 44);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(90, 13);
            this.lblExchange.Text = "Exchange";
            this.lblExchange.AutoSize = true;
            // 
            // cmbExchange
            // 
            this.cmbExchange.Location = new System.Drawing.Point(120, 41);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(100, 21);
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // lblField
            // 
            this.lblField.Location = new System.Drawing.Point(12, 74);
            this.lblField.Name = "lblField";
            this.lblField.Size = new System.Drawing.Size(90, 13);
            this.lblField.Text = "Condition";
            this.lblField.AutoSize = true;
            // 
            // cmbField
            // 
            this.cmbField.Location = new System.Drawing.Point(120, 71);
            this.cmbField.Name = "cmbField";
            this.cmbField.Size = new System.Drawing.Size(120, 21);
            this.cmbField.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbOperator
            // 
            this.cmbOperator.Location = new System.Drawing.Point(246, 71);
            this.cmbOperator.Name = "cmbOperator";
            this.cmbOperator.Size = new System.Drawing.Size(45, 21);
            this.cmbOperator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(297, 71);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(103, 20);
            this.txtValue.Text = "";
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new System.Drawing.Point(12, 104);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(390, 13);
            this.lblMessage.Text = "";
            this.lblMessage.AutoSize = true;
            // 
            // btnCreate
            // 
            this.btnCreate.Location = new System.Drawing.Point(244, 130);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(75, 23);
            this.btnCreate.Text = "Create";
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(325, 130);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AddConditionalWap
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 190);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.cmbExchange);
            this.Controls.Add(this.lblField);
            this.Controls.Add(this.cmbField);
            this.Controls.Add(this.cmbOperator);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnCreate);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "AddConditionalWap";
            this.Text = "Conditional Workspace";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblField;
        private System.Windows.Forms.ComboBox cmbField;
        private System.Windows.Forms.ComboBox cmbOperator;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnCreate;
        private System.Windows.Forms.Button btnCancel;
    }
}

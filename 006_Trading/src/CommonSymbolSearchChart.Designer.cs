namespace Trading
{
    partial class CommonSymbolSearchChart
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
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.cmbIndexStoke = new System.Windows.Forms.CheckBox();
            this.lblInstType = new System.Windows.Forms.Label();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblStrike = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(12, 14);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(80, 13);
            this.lblExchange.Text = "Exchange";
            this.lblExchange.AutoSize = true;
            // 
            // cmbExchange
            // 
            this.cmbExchange.Location = new System.Drawing.Point(100, 10);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(100, 21);
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // cmbIndexStoke
            // 
            this.cmbIndexStoke.Location = new System.Drawing.Point(214, 12);
            this.cmbIndexStoke.Name = "cmbIndexStoke";
            this.cmbIndexStoke.Size = new System.Drawing.Size(80, 17);
            this.cmbIndexStoke.Text = "Index";
            this.cmbIndexStoke.CheckedChanged += new System.EventHandler(this.cmbIndexStoke_CheckedChanged);
            // 
            // lblInstType
            // 
            this.lblInstType.Location = new System.Drawing.Point(12, 42);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(80, 13);
            this.lblInstType.Text = "Inst. Type";
            this.lblInstType.AutoSize = true;
            // 
            // cmbInstType
            // 
            this.cmbInstType.Location = new System.Drawing.Point(100, 38);
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(100, 21);
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(214, 42);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(50, 13);
            this.lblSymbol.Text = "Symbol";
            this.lblSymbol.AutoSize = true;
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Location = new System.Drawing.Point(270, 38);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(130, 21);
            this.cmbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(12, 70);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(85, 13);
            this.lblSeries.Text = "Series / Expiry";
            this.lblSeries.AutoSize = true;
            // 
            // cmbSeries
            // 
            this.cmbSeries.Location = new System.Drawing.Point(100, 66);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(100, 21);
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            // 
            // lblStrike
            // 
            this.lblStrike.Location = new System.Drawing.Point(214, 70);
            this.lblStrike.Name = "lblStrike";
            this.lblStrike.Size = new System.Drawing.Size(50, 13);
            this.lblStrike.Text = "Strike";
            this.lblStrike.AutoSize = true;
            // 
            // cmbStrike
            // 
            this.cmbStrike.Location = new System.Drawing.Point(270, 66);
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(75, 21);
            this.cmbStrike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // cmbOptType
            // 
            this.cmbOptType.Location = new System.Drawing.Point(350, 66);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(50, 21);
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(244, 104);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(325, 104);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CommonSymbolSearchChart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 170);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.cmbExchange);
            this.Controls.Add(this.cmbIndexStoke);
            this.Controls.Add(this.lblInstType);
            this.Controls.Add(this.cmbInstType);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.cmbSeries);
            this.Controls.Add(this.lblStrike);
            this.Controls.Add(this.cmbStrike);
            this.Controls.Add(this.cmbOptType);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "CommonSymbolSearchChart";
            this.Text = "Symbol Search";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        public System.Windows.Forms.CheckBox cmbIndexStoke;
        private System.Windows.Forms.Label lblInstType;
        private System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblStrike;
        private System.Windows.Forms.ComboBox cmbStrike;
        private System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

namespace Trading
{
    partial class frmAddSymbols
    {private System.Windows.Forms.ComboBox cmbAddSymbol;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ComboBox cmbMarket;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbSeries;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAddSymbols));
            this.cmbAddSymbol = new System.Windows.Forms.ComboBox();
            this.cmbMarket = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cmbAddSymbol
            // 
            this.cmbAddSymbol.DropDownHeight = 144;
            this.cmbAddSymbol.Font = new System.Drawing.Font("Tahoma", 9F);
            this.cmbAddSymbol.FormattingEnabled = true;
            this.cmbAddSymbol.IntegralHeight = false;
            this.cmbAddSymbol.Location = new System.Drawing.Point(89, 22);
            this.cmbAddSymbol.MaxDropDownItems = 5;
            this.cmbAddSymbol.Name = "cmbAddSymbol";
            this.cmbAddSymbol.Size = new System.Drawing.Size(112, 22);
            this.cmbAddSymbol.TabIndex = 0;
            this.cmbAddSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbAddSymbol_SelectionChangeCommitted);
            this.cmbAddSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbAddSymbol_SelectedIndexChanged);
            this.cmbAddSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbAddSymbol_KeyPress);
            this.cmbAddSymbol.TextChanged += new System.EventHandler(this.cmbAddSymbol_TextChanged);
            this.cmbAddSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddSymbol_KeyDown);
            // 
            // cmbMarket
            // 
            this.cmbMarket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMarket.FormattingEnabled = true;
            this.cmbMarket.IntegralHeight = false;
            this.cmbMarket.Location = new System.Drawing.Point(12, 23);
            this.cmbMarket.Name = "cmbMarket";
            this.cmbMarket.Size = new System.Drawing.Size(71, 21);
            this.cmbMarket.Sorted = true;
            this.cmbMarket.TabIndex = 2;
            this.cmbMarket.SelectionChangeCommitted += new System.EventHandler(this.cmbMarket_SelectionChangeCommitted);
            this.cmbMarket.SelectedIndexChanged += new System.EventHandler(this.cmbMarket_SelectedIndexChanged);
            this.cmbMarket.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbMarket_KeyDown);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label1.Location = new System.Drawing.Point(12, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Exchange";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label2.Location = new System.Drawing.Point(90, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Symbol";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.label3.Location = new System.Drawing.Point(207, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(36, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Series";
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.IntegralHeight = false;
            this.cmbSeries.Location = new System.Drawing.Point(207, 22);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(44, 21);
            this.cmbSeries.Sorted = true;
            this.cmbSeries.TabIndex = 1;
            this.cmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddSymbol_KeyDown);
            // 
            // frmAddSymbols
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(260, 69);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbSeries);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbMarket);
            this.Controls.Add(this.cmbAddSymbol);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddSymbols";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add Symbols";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAddSymbols_KeyDown);
            this.Load += new System.EventHandler(this.AddSymbols_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

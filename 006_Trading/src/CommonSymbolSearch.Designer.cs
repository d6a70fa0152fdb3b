namespace Trading
{
    partial class CommonSymbolSearch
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
            this.panelTop = new System.Windows.Forms.Panel();
            this.fgcSymbols = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblIndexFile = new System.Windows.Forms.Label();
            this.txtIndexFile = new System.Windows.Forms.TextBox();
            this.lblSymbolFile = new System.Windows.Forms.Label();
            this.txtSymbolFile = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.txtInterval = new System.Windows.Forms.TextBox();
            this.btnEdit = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcSymbols)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblIndexFile);
            this.panelTop.Controls.Add(this.txtIndexFile);
            this.panelTop.Controls.Add(this.lblSymbolFile);
            this.panelTop.Controls.Add(this.txtSymbolFile);
            this.panelTop.Controls.Add(this.lblInterval);
            this.panelTop.Controls.Add(this.txtInterval);
            this.panelTop.Controls.Add(this.btnEdit);
            this.panelTop.Controls.Add(this.btnSave);
            this.panelTop.Controls.Add(this.btnCancel);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(640, 92);
            // 
            // lblIndexFile
            // 
            this.lblIndexFile.Location = new System.Drawing.Point(8, 10);
            this.lblIndexFile.Name = "lblIndexFile";
            this.lblIndexFile.Size = new System.Drawing.Size(70, 13);
            this.lblIndexFile.Text = "Index file";
            this.lblIndexFile.AutoSize = true;
            // 
            // txtIndexFile
            // 
            this.txtIndexFile.Location = new System.Drawing.Point(84, 7);
            this.txtIndexFile.Name = "txtIndexFile";
            this.txtIndexFile.Size = new System.Drawing.Size(440, 20);
            this.txtIndexFile.Text = "";
            // 
            // lblSymbolFile
            // 
            this.lblSymbolFile.Location = new System.Drawing.Point(8, 36);
            this.lblSymbolFile.Name = "lblSymbolFile";
            this.lblSymbolFile.Size = new System.Drawing.Size(70, 13);
            this.lblSymbolFile.Text = "Symbol file";
            this.lblSymbolFile.AutoSize = true;
            // 
            // txtSymbolFile
            // 
            this.txtSymbolFile.Location = new System.Drawing.Point(84, 33);
            this.txtSymbolFile.Name = "txtSymbolFile";
            this.txtSymbolFile.Size = new System.Drawing.Size(440, 20);
            this.txtSymbolFile.Text = "";
            // 
            // lblInterval
            // 
            this.lblInterval.Location = new System.Drawing.Point(8, 62);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(70, 13);
            this.lblInterval.Text = "Every (sec.)";
            this.lblInterval.AutoSize = true;
            // 
            // txtInterval
            // 
            this.txtInterval.Location = new System.Drawing.Point(84, 59);
            this.txtInterval.Name = "txtInterval";
            this.txtInterval.Size = new System.Drawing.Size(60, 20);
            this.txtInterval.Text = "";
            // 
            // btnEdit
            // 
            this.btnEdit.Location = new System.Drawing.Point(160, 58);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(80, 23);
            this.btnEdit.Text = "Symbols...";
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(472, 58);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.Text = "Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(553, 58);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fgcSymbols
            // 
            this.fgcSymbols.AllowEditing = false;
            this.fgcSymbols.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcSymbols.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcSymbols.Cols = 9;
            this.fgcSymbols.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"Exchange\";Caption:\"Exchange\";Width:70;}\t2{Name:\"Symbol\";Caption:\"Symbol\";Width:100;}\t3{Name:\"Series\";Caption:\"Series\";Width:60;}\t4{Name:\"InstrumentType\";Caption:\"Inst. Type\";Width:70;}\t5{Name:\"ExpDate\";Caption:\"Expiry\";Width:90;}\t6{Name:\"StrikePrice\";Caption:\"Strike\";Width:70;}\t7{Name:\"OptionType\";Caption:\"Opt. Type\";Width:60;}\t8{Name:\"ScripCode\";Caption:\"Scrip Code\";Width:80;}\t";
            this.fgcSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcSymbols.ExtendLastCol = true;
            this.fgcSymbols.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcSymbols.Location = new System.Drawing.Point(0, 92);
            this.fgcSymbols.Name = "fgcSymbols";
            this.fgcSymbols.Rows = 1;
            this.fgcSymbols.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcSymbols.Size = new System.Drawing.Size(640, 288);
            this.fgcSymbols.TabIndex = 1;
            // 
            // CommonSymbolSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 380);
            this.Controls.Add(this.fgcSymbols);
            this.Controls.Add(this.panelTop);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "CommonSymbolSearch";
            this.Text = "Market Data File Settings";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcSymbols)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcSymbols;
        private System.Windows.Forms.Label lblIndexFile;
        private System.Windows.Forms.TextBox txtIndexFile;
        private System.Windows.Forms.Label lblSymbolFile;
        private System.Windows.Forms.TextBox txtSymbolFile;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.TextBox txtInterval;
        private System.Windows.Forms.Button btnEdit;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnCancel;
    }
}

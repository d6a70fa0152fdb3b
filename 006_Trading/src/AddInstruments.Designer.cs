namespace Trading
{
    partial class AddInstruments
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
            this.fgcAddSymbols = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblInstType = new System.Windows.Forms.Label();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblStrike = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.checkBoxIns = new System.Windows.Forms.CheckBox();
            this.lblRows = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAddSymbols)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblExchange);
            this.panelTop.Controls.Add(this.cmbExchange);
            this.panelTop.Controls.Add(this.lblInstType);
            this.panelTop.Controls.Add(this.cmbInstType);
            this.panelTop.Controls.Add(this.lblSymbol);
            this.panelTop.Controls.Add(this.cmbSymbol);
            this.panelTop.Controls.Add(this.lblSeries);
            this.panelTop.Controls.Add(this.cmbSeries);
            this.panelTop.Controls.Add(this.lblStrike);
            this.panelTop.Controls.Add(this.cmbStrike);
            this.panelTop.Controls.Add(this.lblOptType);
            this.panelTop.Controls.Add(this.cmbOptType);
            this.panelTop.Controls.Add(this.btnAdd);
            this.panelTop.Controls.Add(this.btnDelete);
            this.panelTop.Controls.Add(this.checkBoxIns);
            this.panelTop.Controls.Add(this.lblRows);
            this.panelTop.Controls.Add(this.btnOK);
            this.panelTop.Controls.Add(this.btnCancel);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(640, 64);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(8, 8);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(50, 13);
            this.lblExchange.Text = "Exchange";
            this.lblExchange.AutoSize = true;
            // 
            // cmbExchange
            // 
            this.cmbExchange.Location = new System.Drawing.Point(8, 24);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(80, 21);
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // lblInstType
            // 
            this.lblInstType.Location = new System.Drawing.Point(94, 8);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(60, 13);
            this.lblInstType.Text = "Inst. Type";
            this.lblInstType.AutoSize = true;
            // 
            // cmbInstType
            // 
            this.cmbInstType.Location = new System.Drawing.Point(94, 24);
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(75, 21);
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(175, 8);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(40, 13);
            this.lblSymbol.Text = "Symbol";
            this.lblSymbol.AutoSize = true;
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Location = new System.Drawing.Point(175, 24);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(100, 21);
            this.cmbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // lblSeries
            // 
            this.lblSeries.Location = new System.Drawing.Point(281, 8);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(80, 13);
            this.lblSeries.Text = "Series / Expiry";
            this.lblSeries.AutoSize = true;
            // 
            // cmbSeries
            // 
            this.cmbSeries.Location = new System.Drawing.Point(281, 24);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(90, 21);
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            // 
            // lblStrike
            // 
            this.lblStrike.Location = new System.Drawing.Point(377, 8);
            this.lblStrike.Name = "lblStrike";
            this.lblStrike.Size = new System.Drawing.Size(40, 13);
            this.lblStrike.Text = "Strike";
            this.lblStrike.AutoSize = true;
            // 
            // cmbStrike
            // 
            this.cmbStrike.Location = new System.Drawing.Point(377, 24);
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(70, 21);
            this.cmbStrike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblOptType
            // 
            this.lblOptType.Location = new System.Drawing.Point(453, 8);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(30, 13);
            this.lblOptType.Text = "Opt.";
            this.lblOptType.AutoSize = true;
            // 
            // cmbOptType
            // 
            this.cmbOptType.Location = new System.Drawing.Point(453, 24);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(45, 21);
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(504, 23);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(60, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(570, 23);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(60, 23);
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // checkBoxIns
            // 
            this.checkBoxIns.Location = new System.Drawing.Point(8, 46);
            this.checkBoxIns.Name = "checkBoxIns";
            this.checkBoxIns.Size = new System.Drawing.Size(200, 17);
            this.checkBoxIns.Text = "Keep the symbol after Add";
            // 
            // lblRows
            // 
            this.lblRows.Location = new System.Drawing.Point(220, 48);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(200, 13);
            this.lblRows.Text = "";
            this.lblRows.AutoSize = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(484, 46);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(70, 17);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(560, 46);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(70, 17);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // fgcAddSymbols
            // 
            this.fgcAddSymbols.AllowEditing = false;
            this.fgcAddSymbols.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcAddSymbols.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcAddSymbols.Cols = 9;
            this.fgcAddSymbols.ColumnInfo = "9,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"exchange\";Caption:\"Exchange\";Width:70;}\t2{Name:\"symbol\";Caption:\"Symbol\";Width:100;}\t3{Name:\"series\";Caption:\"Series\";Width:60;}\t4{Name:\"instType\";Caption:\"Inst. Type\";Width:70;Visible:False;}\t5{Name:\"expDate\";Caption:\"Expiry\";Width:90;Visible:False;}\t6{Name:\"strike\";Caption:\"Strike\";Width:70;Visible:False;}\t7{Name:\"optType\";Caption:\"Opt. Type\";Width:60;Visible:False;}\t8{Name:\"key\";Caption:\"Key\";Width:40;Visible:False;}\t";
            this.fgcAddSymbols.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcAddSymbols.ExtendLastCol = true;
            this.fgcAddSymbols.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcAddSymbols.Location = new System.Drawing.Point(0, 64);
            this.fgcAddSymbols.Name = "fgcAddSymbols";
            this.fgcAddSymbols.Rows = 1;
            this.fgcAddSymbols.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcAddSymbols.Size = new System.Drawing.Size(640, 336);
            this.fgcAddSymbols.TabIndex = 1;
            // 
            // AddInstruments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.fgcAddSymbols);
            this.Controls.Add(this.panelTop);
            this.Name = "AddInstruments";
            this.Text = "Add Instruments";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAddSymbols)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcAddSymbols;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblInstType;
        private System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblStrike;
        private System.Windows.Forms.ComboBox cmbStrike;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnDelete;
        public System.Windows.Forms.CheckBox checkBoxIns;
        public System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}

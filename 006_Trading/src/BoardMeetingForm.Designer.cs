namespace Trading
{
    partial class BoardMeetingForm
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
            this.fgcBoardMeeting = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblExchange = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.btnView = new System.Windows.Forms.Button();
            this.panelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBoardMeeting)).BeginInit();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.lblExchange);
            this.panelTop.Controls.Add(this.cmbExchange);
            this.panelTop.Controls.Add(this.lblSymbol);
            this.panelTop.Controls.Add(this.txtSymbol);
            this.panelTop.Controls.Add(this.btnView);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(600, 34);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(8, 11);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(50, 13);
            this.lblExchange.Text = "Exchange";
            this.lblExchange.AutoSize = true;
            // 
            // cmbExchange
            // 
            this.cmbExchange.Location = new System.Drawing.Point(64, 7);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(80, 21);
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // lblSymbol
            // 
            this.lblSymbol.Location = new System.Drawing.Point(152, 11);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(40, 13);
            this.lblSymbol.Text = "Symbol";
            this.lblSymbol.AutoSize = true;
            // 
            // txtSymbol
            // 
            this.txtSymbol.Location = new System.Drawing.Point(196, 7);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(100, 20);
            this.txtSymbol.Text = "";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(304, 6);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.Text = "View";
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // fgcBoardMeeting
            // 
            this.fgcBoardMeeting.AllowEditing = false;
            this.fgcBoardMeeting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcBoardMeeting.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcBoardMeeting.Cols = 4;
            this.fgcBoardMeeting.ColumnInfo = "4,1,0,0,0,85,Columns:0{Width:16;}\t1{Name:\"security\";Caption:\"Security\";Width:120;}\t2{Name:\"bmDate\";Caption:\"Meeting Date\";Width:100;}\t3{Name:\"bmPurpose\";Caption:\"Purpose\";Width:340;}\t";
            this.fgcBoardMeeting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcBoardMeeting.ExtendLastCol = true;
            this.fgcBoardMeeting.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcBoardMeeting.Location = new System.Drawing.Point(0, 34);
            this.fgcBoardMeeting.Name = "fgcBoardMeeting";
            this.fgcBoardMeeting.Rows = 1;
            this.fgcBoardMeeting.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcBoardMeeting.Size = new System.Drawing.Size(600, 326);
            this.fgcBoardMeeting.TabIndex = 1;
            // 
            // BoardMeetingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 360);
            this.Controls.Add(this.fgcBoardMeeting);
            this.Controls.Add(this.panelTop);
            this.Name = "BoardMeetingForm";
            this.Text = "Board Meetings";
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBoardMeeting)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelTop;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcBoardMeeting;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Button btnView;
    }
}

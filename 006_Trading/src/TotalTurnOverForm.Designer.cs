namespace Trading
{
    partial class TotalTurnOverForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalTurnOverForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcTotalTurnOver = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tslblTotalTurn = new System.Windows.Forms.ToolStripLabel();
            this.tsTotalTurn = new System.Windows.Forms.ToolStrip();
            this.cntxSaveSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTotalTurnOver)).BeginInit();
            this.tsTotalTurn.SuspendLayout();
            this.cntxSaveSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(540, 35);
            this.panel1.TabIndex = 0;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(358, 6);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 2;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(332, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(27, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(463, 4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(185, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(38, 13);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(223, 6);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(64, 6);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(106, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(3, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(63, 13);
            this.lblExchange.TabIndex = 5;
            this.lblExchange.Text = "Exchange";
            // 
            // fgcTotalTurnOver
            // 
            this.fgcTotalTurnOver.AutoResize = false;
            this.fgcTotalTurnOver.BackColor = System.Drawing.Color.FromArgb(190, 221, 249);
            this.fgcTotalTurnOver.BackColorBkg = System.Drawing.Color.FromArgb(190, 221, 249);
            this.fgcTotalTurnOver.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTotalTurnOver.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcTotalTurnOver.Cols = 5;
            this.fgcTotalTurnOver.ColumnInfo = resources.GetString("fgcTotalTurnOver.ColumnInfo");
            this.fgcTotalTurnOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTotalTurnOver.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcTotalTurnOver.ExtendLastCol = true;
            this.fgcTotalTurnOver.FixedCols = 0;
            this.fgcTotalTurnOver.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTotalTurnOver.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcTotalTurnOver.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcTotalTurnOver.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTotalTurnOver.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcTotalTurnOver.Location = new System.Drawing.Point(0, 35);
            this.fgcTotalTurnOver.Name = "fgcTotalTurnOver";
            this.fgcTotalTurnOver.NodeClosedPicture = null;
            this.fgcTotalTurnOver.NodeOpenPicture = null;
            this.fgcTotalTurnOver.OutlineCol = -1;
            this.fgcTotalTurnOver.Rows = 1;
            this.fgcTotalTurnOver.ShowSort = false;
            this.fgcTotalTurnOver.Size = new System.Drawing.Size(540, 238);
            this.fgcTotalTurnOver.StyleInfo = resources.GetString("fgcTotalTurnOver.StyleInfo");
            this.fgcTotalTurnOver.TabIndex = 4;
            this.fgcTotalTurnOver.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcTotalTurnOver.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tslblTotalTurn
            // 
            this.tslblTotalTurn.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblTotalTurn.Name = "tslblTotalTurn";
            this.tslblTotalTurn.Size = new System.Drawing.Size(102, 22);
            this.tslblTotalTurn.Text = "Total Turn Over";
            // 
            // tsTotalTurn
            // 
            this.tsTotalTurn.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tsTotalTurn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTotalTurn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblTotalTurn});
            this.tsTotalTurn.Location = new System.Drawing.Point(0, 0);
            this.tsTotalTurn.Name = "tsTotalTurn";
            this.tsTotalTurn.Size = new System.Drawing.Size(540, 25);
            this.tsTotalTurn.TabIndex = 7;
            this.tsTotalTurn.Visible = false;
            // 
            // cntxSaveSettings
            // 
            this.cntxSaveSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveSettings.Name = "contextMenuStrip1";
            this.cntxSaveSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMennu_Click);
            // 
            // TotalTurnOverForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(540, 273);
            this.ContextMenuStrip = this.cntxSaveSettings;
            this.Controls.Add(this.fgcTotalTurnOver);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsTotalTurn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TotalTurnOverForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Total Turn Over";
            this.Load += new System.EventHandler(this.TotalTurnOverForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TotalTurnOverForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcTotalTurnOver)).EndInit();
            this.tsTotalTurn.ResumeLayout(false);
            this.tsTotalTurn.PerformLayout();
            this.cntxSaveSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ComboBox cmbExchange;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTotalTurnOver;
        private System.Windows.Forms.ToolStripLabel tslblTotalTurn;
        private System.Windows.Forms.ToolStrip tsTotalTurn;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.ContextMenuStrip cntxSaveSettings;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;
    }
}

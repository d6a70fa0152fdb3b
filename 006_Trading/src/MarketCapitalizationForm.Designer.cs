namespace Trading
{
    partial class MarketCapitalizationForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketCapitalizationForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcMarketCapitalization = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tslblTotalTurn = new System.Windows.Forms.ToolStripLabel();
            this.tsTotalTurn = new System.Windows.Forms.ToolStrip();

            this.cntxSaveSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMarketCapitalization)).BeginInit();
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
            this.panel1.Size = new System.Drawing.Size(699, 34);
            this.panel1.TabIndex = 0;
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(368, 6);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 2;
            this.dateTimePickerTo.Visible = false;
            // 
            // lblTo
            // 
            this.lblTo.Location = new System.Drawing.Point(325, 10);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(36, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            this.lblTo.Visible = false;
            // 
            // btnView
            // 
            this.btnView.Location = new System.Drawing.Point(615, 4);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 3;
            this.btnView.Text = "V&iew";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Location = new System.Drawing.Point(220, 10);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(40, 13);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "Year";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "yyyy";
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(266, 6);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.ShowUpDown = true;
            this.dateTimePickerFrom.Size = new System.Drawing.Size(53, 21);
            this.dateTimePickerFrom.TabIndex = 1;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(82, 6);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(85, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Location = new System.Drawing.Point(12, 10);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(64, 13);
            this.lblExchange.TabIndex = 5;
            this.lblExchange.Text = "Exchange";
            // 
            // fgcMarketCapitalization
            // 
            this.fgcMarketCapitalization.AutoResize = false;
            this.fgcMarketCapitalization.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));

            this.fgcMarketCapitalization.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcMarketCapitalization.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMarketCapitalization.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcMarketCapitalization.Cols = 5;
            this.fgcMarketCapitalization.ColumnInfo = resources.GetString("fgcMarketCapitalization.ColumnInfo");
            this.fgcMarketCapitalization.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcMarketCapitalization.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcMarketCapitalization.ExtendLastCol = true;
            this.fgcMarketCapitalization.FixedCols = 0;
            this.fgcMarketCapitalization.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcMarketCapitalization.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));

            this.fgcMarketCapitalization.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcMarketCapitalization.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcMarketCapitalization.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcMarketCapitalization.Location = new System.Drawing.Point(0, 34);
            this.fgcMarketCapitalization.Name = "fgcMarketCapitalization";
            this.fgcMarketCapitalization.NodeClosedPicture = null;
            this.fgcMarketCapitalization.NodeOpenPicture = null;
            this.fgcMarketCapitalization.OutlineCol = -1;
            this.fgcMarketCapitalization.Rows = 1;
            this.fgcMarketCapitalization.ShowSort = false;


            this.fgcMarketCapitalization.Size = new System.Drawing.Size(699, 239);
            this.fgcMarketCapitalization.StyleInfo = resources.GetString("fgcMarketCapitalization.StyleInfo");
            this.fgcMarketCapitalization.TabIndex = 4;
            this.fgcMarketCapitalization.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcMarketCapitalization.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcMarketCapitalization.WordWrap = true;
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
            this.tsTotalTurn.Size = new System.Drawing.Size(699, 25);
            this.tsTotalTurn.TabIndex = 7;
            this.tsTotalTurn.Visible = false;
            // 
            // cntxSaveSettings
            //             
            this.cntxSaveSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveSettings.Name = "contextMenuStrip1";
            this.cntxSaveSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(saveFormSettingsToolStripMenu_Click);
            // 
            // MarketCapitalizationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(699, 273);
            this.ContextMenuStrip = this.cntxSaveSettings;
            this.Controls.Add(this.fgcMarketCapitalization);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsTotalTurn);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarketCapitalizationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Market Capitalization";
            this.Load += new System.EventHandler(this.MarketCapitalizationForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MarketCapitalizationForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcMarketCapitalization)).EndInit();
            this.tsTotalTurn.ResumeLayout(false);
            this.tsTotalTurn.PerformLayout();
            this.cntxSaveSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();


        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ComboBox cmbExchange;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcMarketCapitalization;
        private System.Windows.Forms.ToolStripLabel tslblTotalTurn;
        private System.Windows.Forms.ToolStrip tsTotalTurn;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.ContextMenuStrip cntxSaveSettings;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;


    }
}

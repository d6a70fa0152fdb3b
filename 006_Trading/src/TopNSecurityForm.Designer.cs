namespace Trading
{
    partial class TopNSecurityForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TopNSecurityForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOption = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcTopNsecurities = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tslblTotalTurn = new System.Windows.Forms.ToolStripLabel();
            this.tsTotalTurn = new System.Windows.Forms.ToolStrip();
            this.cntxSaveSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTopNsecurities)).BeginInit();
            this.tsTotalTurn.SuspendLayout();
            this.cntxSaveSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbOptType);
            this.panel1.Controls.Add(this.lblOption);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Items.AddRange(new object[] {
            resources.GetString("cmbOptType.Items"),
            resources.GetString("cmbOptType.Items1")});
            resources.ApplyResources(this.cmbOptType, "cmbOptType");
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.SelectionChangeCommitted += new System.EventHandler(this.cmbOptType_SelectionChangeCommitted);
            this.cmbOptType.Leave += new System.EventHandler(this.cmbOptType_Leave);
            // 
            // lblOption
            // 
            resources.ApplyResources(this.lblOption, "lblOption");
            this.lblOption.Name = "lblOption";
            // 
            // dateTimePickerTo
            // 
            resources.ApplyResources(this.dateTimePickerTo, "dateTimePickerTo");
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            // 
            // dateTimePickerFrom
            // 
            resources.ApplyResources(this.dateTimePickerFrom, "dateTimePickerFrom");
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FormattingEnabled = true;
            resources.ApplyResources(this.cmbExchange, "cmbExchange");
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            resources.ApplyResources(this.lblExchange, "lblExchange");
            this.lblExchange.Name = "lblExchange";
            // 
            // fgcTopNsecurities
            // 
            this.fgcTopNsecurities.AutoResize = false;
            this.fgcTopNsecurities.BackColor = System.Drawing.Color.FromArgb(190, 221, 249);
            this.fgcTopNsecurities.BackColorBkg = System.Drawing.Color.FromArgb(190, 221, 249);
            this.fgcTopNsecurities.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTopNsecurities.BackColorSel = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.fgcTopNsecurities, "fgcTopNsecurities");
            this.fgcTopNsecurities.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcTopNsecurities.ExtendLastCol = true;
            this.fgcTopNsecurities.FixedCols = 0;
            this.fgcTopNsecurities.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTopNsecurities.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcTopNsecurities.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTopNsecurities.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcTopNsecurities.Name = "fgcTopNsecurities";
            this.fgcTopNsecurities.NodeClosedPicture = null;
            this.fgcTopNsecurities.NodeOpenPicture = null;
            this.fgcTopNsecurities.OutlineCol = -1;
            this.fgcTopNsecurities.Rows = 1;
            this.fgcTopNsecurities.ShowSort = false;
            this.fgcTopNsecurities.StyleInfo = resources.GetString("fgcTopNsecurities.StyleInfo");
            this.fgcTopNsecurities.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcTopNsecurities.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tslblTotalTurn
            // 
            resources.ApplyResources(this.tslblTotalTurn, "tslblTotalTurn");
            this.tslblTotalTurn.Name = "tslblTotalTurn";
            // 
            // tsTotalTurn
            // 
            this.tsTotalTurn.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tsTotalTurn.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsTotalTurn.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblTotalTurn});
            resources.ApplyResources(this.tsTotalTurn, "tsTotalTurn");
            this.tsTotalTurn.Name = "tsTotalTurn";
            // 
            // cntxSaveSettings
            // 
            this.cntxSaveSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveSettings.Name = "contextMenuStrip1";
            resources.ApplyResources(this.cntxSaveSettings, "cntxSaveSettings");
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            resources.ApplyResources(this.saveFormSettingsToolStripMenuItem, "saveFormSettingsToolStripMenuItem");
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMennu_Click);
            // 
            // TopNSecurityForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ContextMenuStrip = this.cntxSaveSettings;
            this.Controls.Add(this.fgcTopNsecurities);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsTotalTurn);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TopNSecurityForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.TopNSecurityForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TopNSecurityForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTopNsecurities)).EndInit();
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
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTopNsecurities;
        private System.Windows.Forms.ToolStripLabel tslblTotalTurn;
        private System.Windows.Forms.ToolStrip tsTotalTurn;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Label lblTo;
        private System.Windows.Forms.ComboBox cmbOptType;
        private System.Windows.Forms.Label lblOption;
        private System.Windows.Forms.ContextMenuStrip cntxSaveSettings;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;
    }
}

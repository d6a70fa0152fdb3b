/*
 * Shows the corporate announcements for one cash-market exchange in a grid, optionally narrowed to
 * a symbol and a date range. The exchange combo lists only exchanges of type "CM", and choosing
 * one fills the symbol combo through LoadSymbol. Requests go out through the WsSummary proxy's
 * async call. Rows arrive only in the completion handler, which appends them to the grid and
 * re-enables the View button that each request disabled. A counter of completed responses lets
 * only the first one set the date pickers to the span of the returned data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Trading.WebRefSummary;
using C1.Win.C1FlexGrid;
namespace Trading
{
    public class CorporateAnnouncementForm : MagicForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblExchange;
        private System.Windows.Forms.Button btnView;
        private System.Windows.Forms.Label lblFrom;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.ToolStripLabel tslblCorpAnnc;
        private DateTimePicker dateTimePickerTo;
        private Label lblTo;
        public Panel panel1;
        private SplitContainer splitContainer1;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcCorporateAnnouncements;
        public ToolStrip tsCorpAnnc;
        private Label label2;
        private ComboBox cmbAddSymbol;
        private ContextMenuStrip cntxSaveFrmSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        /// <summary>
        /// Symbol set by AddSelectedSymbols and appended to the toolstrip caption;
        /// ViewCorporateAnnouncement uses its own local of the same name.
        /// </summary>
        private string strsymbol;
        private string strExchange;

        public WsSummary wss;
        /// <summary>
        /// Last result array received; replaced on each successful completion.
        /// </summary>
        public corperateAnnouncements[] corporateAnnObj = null;
        /// <summary>
        /// Non-null when the form belongs to a workspace, which stops Escape from closing it.
        /// </summary>
        private Workspace pWrkSpc;
        /// <summary>
        /// Number of completion callbacks received, errors included; only the value 1 lets the date
        /// pickers be filled from the results.
        /// </summary>
        private int count;
        /// <summary>
        /// Created lazily on Load, only when no theme is set.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        
        
     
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CorporateAnnouncementForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbAddSymbol = new System.Windows.Forms.ComboBox();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.lblTo = new System.Windows.Forms.Label();
            this.btnView = new System.Windows.Forms.Button();
            this.lblFrom = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.fgcCorporateAnnouncements = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tsCorpAnnc = new System.Windows.Forms.ToolStrip();
            this.tslblCorpAnnc = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcCorporateAnnouncements)).BeginInit();
            this.tsCorpAnnc.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cntxSaveFrmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cmbAddSymbol);
            this.panel1.Controls.Add(this.dateTimePickerTo);
            this.panel1.Controls.Add(this.lblTo);
            this.panel1.Controls.Add(this.btnView);
            this.panel1.Controls.Add(this.lblFrom);
            this.panel1.Controls.Add(this.dateTimePickerFrom);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(885, 25);
            this.panel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(203, 6);
            this.label2.MinimumSize = new System.Drawing.Size(41, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Symbol";
            // 
            // cmbAddSymbol
            // 
            this.cmbAddSymbol.DropDownHeight = 144;
            this.cmbAddSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbAddSymbol.FormattingEnabled = true;
            this.cmbAddSymbol.IntegralHeight = false;
            this.cmbAddSymbol.Location = new System.Drawing.Point(255, 2);
            this.cmbAddSymbol.MaxDropDownItems = 5;
            this.cmbAddSymbol.Name = "cmbAddSymbol";
            this.cmbAddSymbol.Size = new System.Drawing.Size(128, 21);
            this.cmbAddSymbol.TabIndex = 2;
            this.cmbAddSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbAddSymbol_KeyDown);
            this.cmbAddSymbol.TextChanged += new System.EventHandler(this.cmbAddSymbol_TextChanged);
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerTo.Location = new System.Drawing.Point(603, 2);
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            this.dateTimePickerTo.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerTo.TabIndex = 4;
            // 
            // lblTo
            // 
            this.lblTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTo.Location = new System.Drawing.Point(554, 6);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(40, 13);
            this.lblTo.TabIndex = 7;
            this.lblTo.Text = "To";
            // 
            // btnView
            // 
            this.btnView.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnView.Location = new System.Drawing.Point(805, 1);
            this.btnView.Name = "btnView";
            this.btnView.Size = new System.Drawing.Size(75, 23);
            this.btnView.TabIndex = 5;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // lblFrom
            // 
            this.lblFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFrom.Location = new System.Drawing.Point(392, 6);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(58, 13);
            this.lblFrom.TabIndex = 6;
            this.lblFrom.Text = "From";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(459, 2);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(86, 21);
            this.dateTimePickerFrom.TabIndex = 3;
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.Location = new System.Drawing.Point(88, 2);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(106, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(3, 6);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(76, 13);
            this.lblExchange.TabIndex = 5;
            this.lblExchange.Text = "Exchange";
            // 
            // fgcCorporateAnnouncements
            // 
            this.fgcCorporateAnnouncements.AutoResize = false;
            this.fgcCorporateAnnouncements.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCorporateAnnouncements.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcCorporateAnnouncements.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcCorporateAnnouncements.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcCorporateAnnouncements.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcCorporateAnnouncements.Cols = 3;
            this.fgcCorporateAnnouncements.ColumnInfo = resources.GetString("fgcCorporateAnnouncements.ColumnInfo");
            this.fgcCorporateAnnouncements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcCorporateAnnouncements.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcCorporateAnnouncements.ExtendLastCol = true;
            this.fgcCorporateAnnouncements.FixedCols = 0;
            this.fgcCorporateAnnouncements.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcCorporateAnnouncements.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcCorporateAnnouncements.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcCorporateAnnouncements.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcCorporateAnnouncements.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcCorporateAnnouncements.Location = new System.Drawing.Point(0, 0);
            this.fgcCorporateAnnouncements.Name = "fgcCorporateAnnouncements";
            this.fgcCorporateAnnouncements.NodeClosedPicture = null;
            this.fgcCorporateAnnouncements.NodeOpenPicture = null;
            this.fgcCorporateAnnouncements.OutlineCol = -1;
            this.fgcCorporateAnnouncements.Rows = 1;
            this.fgcCorporateAnnouncements.ShowSort = false;
            this.fgcCorporateAnnouncements.Size = new System.Drawing.Size(885, 320);
            this.fgcCorporateAnnouncements.StyleInfo = resources.GetString("fgcCorporateAnnouncements.StyleInfo");
            this.fgcCorporateAnnouncements.TabIndex = 4;
            this.fgcCorporateAnnouncements.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcCorporateAnnouncements.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcCorporateAnnouncements.WordWrap = true;
            this.fgcCorporateAnnouncements.Click += new System.EventHandler(this.fgcCorporateAnnouncements_Click);
            // 
            // tsCorpAnnc
            // 
            this.tsCorpAnnc.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tsCorpAnnc.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsCorpAnnc.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblCorpAnnc});
            this.tsCorpAnnc.Location = new System.Drawing.Point(0, 0);
            this.tsCorpAnnc.Name = "tsCorpAnnc";
            this.tsCorpAnnc.Size = new System.Drawing.Size(885, 25);
            this.tsCorpAnnc.TabIndex = 10;
            this.tsCorpAnnc.Visible = false;
            // 
            // tslblCorpAnnc
            // 
            this.tslblCorpAnnc.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblCorpAnnc.Name = "tslblCorpAnnc";
            this.tslblCorpAnnc.Size = new System.Drawing.Size(173, 22);
            this.tslblCorpAnnc.Text = "Corporate Announcements";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tsCorpAnnc);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fgcCorporateAnnouncements);
            this.splitContainer1.Size = new System.Drawing.Size(885, 349);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.TabIndex = 11;
            // 
            // cntxSaveFrmSettings
            // 
            this.cntxSaveFrmSettings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveFormSettingsToolStripMenuItem});
            this.cntxSaveFrmSettings.Name = "contextMenuStrip1";
            this.cntxSaveFrmSettings.Size = new System.Drawing.Size(179, 26);
            // 
            // saveFormSettingsToolStripMenuItem
            // 
            this.saveFormSettingsToolStripMenuItem.Name = "saveFormSettingsToolStripMenuItem";
            this.saveFormSettingsToolStripMenuItem.Size = new System.Drawing.Size(178, 22);
            this.saveFormSettingsToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveFormSettingsToolStripMenu_Click);
            // 
            // CorporateAnnouncementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(885, 349);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CorporateAnnouncementForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Corporate Announcements";
            this.Load += new System.EventHandler(this.CorporateAnnouncementForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CorporateAnnouncementForm_KeyDown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcCorporateAnnouncements)).EndInit();
            this.tsCorpAnnc.ResumeLayout(false);
            this.tsCorpAnnc.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        public CorporateAnnouncementForm()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            strsymbol = "";
            strExchange = "";
            count = 0;
            try
            {
                // Only cash-market ("CM") exchanges are offered. Setting the selection below
                // raises SelectedIndexChanged, which loads that exchange's symbols.
                foreach (ExchangeHelper exgInfo in MdiTrading.CurrentExchanges.Values)
                {
                    if (exgInfo.SetGetExgType.Equals("CM"))
                    {
                        cmbExchange.Items.Add(exgInfo.SetGetExgName);
                    }
                }


                if (cmbExchange.Items.Contains("NSE"))
                {
                    cmbExchange.SelectedItem = "NSE";
                }
                else
                {
                    // With no CM exchange the list is empty, so index 0 throws and the empty catch
                    // leaves the combo unselected.
                    cmbExchange.SelectedIndex = 0;
                }


            }
            catch { }
            
            
            for (int i = 0; i < fgcCorporateAnnouncements.Cols; i++)
            {

                // Sorting is turned off for every column, so rows keep the order the service
                // returns them in.
                fgcCorporateAnnouncements.ColumnCollection[i].AllowSorting = false;

            }

                wss = new WsSummary();

            // Every request, from View, LoadInitialData or AddSelectedSymbols, reports back
            // through this one handler.
            wss.getCorperateAnnouncementsCompleted += new getCorperateAnnouncementsCompletedEventHandler(wss_getCorperateAnnouncementsCompleted);
            
        }

        void wss_getCorperateAnnouncementsCompleted(object sender, getCorperateAnnouncementsCompletedEventArgs e)
        {
            
            try
            {
               
                // Counted before the error check, so if the first call fails, count is already 1
                // and later successes never set the pickers.
                count = count + 1;
                
                if (e.Error != null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    btnView.Enabled = true;
                    return;
                }
                    corporateAnnObj = e.Result;
               
                DateTime dt1 = DateTime.Today;
                string[] dateTime;
            for (int i = 0; i < corporateAnnObj.Length; i++)
                {
                    // The response can arrive after the form has closed; it stops before touching
                    // the disposed grid.
                    if (this.IsDisposed)
                        return;
                    // Callers reset the grid to its single header row, so AddItem appends and Rows
                    // - 1 is the new row: three results take Rows from 1 to 4, with data in rows 1
                    // to 3.
                    fgcCorporateAnnouncements.AddItem("");
                    fgcCorporateAnnouncements.SetData(fgcCorporateAnnouncements.Rows -1, fgcCorporateAnnouncements.ColumnCollection.IndexOf("security"), corporateAnnObj[i].security.ToString());
                    // Only the text before the first space is parsed, with the current culture,
                    // and the time part is dropped. The grid shows the date as dd-MM-yyyy to match
                    // the pickers.
                    dateTime = corporateAnnObj[i].annDate.Split(' ');
                    dt1 = DateTime.Parse(dateTime[0]);
                              fgcCorporateAnnouncements.SetData(fgcCorporateAnnouncements.Rows -1, fgcCorporateAnnouncements.ColumnCollection.IndexOf("annDate"), dt1.ToString("dd-MM-yyyy"));
                              fgcCorporateAnnouncements.SetData(fgcCorporateAnnouncements.Rows -1, fgcCorporateAnnouncements.ColumnCollection.IndexOf("announcements"), corporateAnnObj[i].announcements.ToString());
                      
                }

            if (count == 1 && corporateAnnObj.Length > 0)
            {

                // The date of the last array element goes into From and the date of the first into
                // To. The pickers then show the span of the first response, for later View
                // requests.
                dateTime = corporateAnnObj[corporateAnnObj.Length - 1].annDate.Split(' ');
                dt1 = DateTime.Parse(dateTime[0]);
                dateTimePickerFrom.Value = dt1;
                dateTime = corporateAnnObj[0].annDate.Split(' ');
                dt1 = DateTime.Parse(dateTime[0]);
                dateTimePickerTo.Value = dt1; 
            }
                btnView.Enabled = true;
                cmbAddSymbol.Focus();
                fgcCorporateAnnouncements.AutoSizeRows();
                
            }
            catch { 

                // On a parse or grid failure, rows already added stay and the button is re-enabled
                // so the user can retry.
                cmbAddSymbol.Focus();
                btnView.Enabled = true;
            }

        }

        private void LoadSymbol()
        {
            // Cleared before the lookup, so an exchange missing from CurrentExchanges leaves an
            // empty symbol list.
            cmbAddSymbol.Items.Clear();
            cmbAddSymbol.Text = "";
            if (cmbExchange.SelectedItem != null)
             {
                ExchangeHelper cmbExchangeHelper;
                String strExgName = cmbExchange.SelectedItem.ToString();

                
                
                
                if (MdiTrading.CurrentExchanges.ContainsKey(strExgName))
                {
                    cmbExchangeHelper = MdiTrading.CurrentExchanges[strExgName];
                }
                else return;
                cmbAddSymbol.Items.Clear();
                
                // The helper fills the combo through the ref parameter.
                cmbExchangeHelper.SetAllSymbols(ref cmbAddSymbol);
                
            }
        }
        public void SetToolStripText()
        {
            tslblCorpAnnc.Text = MdiTrading.resources.GetString("Corporate Announcements :") + strsymbol;
        }
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;

            
        }
        public bool LoadInitialData()
        {

            // Row 0 is the fixed header; resetting to 1 removes all data rows before the new
            // response is appended.
            fgcCorporateAnnouncements.Rows = 1;
            if (cmbExchange.SelectedItem == null)
                return false;
            btnView.Enabled = false;
            // Empty from-date, to-date and symbol arguments ask for announcements on the whole
            // exchange.
            wss.getCorperateAnnouncementsAsync(cmbExchange.SelectedItem.ToString(),"", "", "");
            return true;
        }
        public void LoadToolstrip()
        {
            tsCorpAnnc.Visible = true;

        }
        public override void UnSubscribe()
        {
            tslblCorpAnnc.Text = MdiTrading.resources.GetString("Corporate Announcements :"); 
            fgcCorporateAnnouncements.Rows = 1;

        }
        public void ColumnShow()
        {
            fgcCorporateAnnouncements.set_ColHidden(fgcCorporateAnnouncements.ColumnCollection.IndexOf("security"), false);
        }
        public override void AddSelectedSymbols(SelectedSymbol a_SelSymbol)
        {
            if (a_SelSymbol != null)
            {
                strsymbol = a_SelSymbol.strSymbol;
                strExchange = a_SelSymbol.strExchange;
                cmbExchange.Text = a_SelSymbol.strExchange;
                cmbAddSymbol.Text = a_SelSymbol.strSymbol;
                // An empty symbol sends no request. The caption and the grid are still reset
                // below, and the reset takes place before any response can add rows.
                if (!strsymbol.Equals("")) wss.getCorperateAnnouncementsAsync(strExchange, "", "", strsymbol);
                SetToolStripText();
                fgcCorporateAnnouncements.Rows = 1;
                // A single-symbol view hides the security column, since every row would hold the
                // same value; ColumnShow restores it.
                fgcCorporateAnnouncements.set_ColHidden(fgcCorporateAnnouncements.ColumnCollection.IndexOf("security"), true);
            }
        }
        public override void SetTheme()
        {
            if (!(String.IsNullOrEmpty(MdiTrading.strThemes)))
                
                {
                    // Theme colours are stored as integer ARGB strings and parsed here; the same
                    // steps run on Load.
                    fgcCorporateAnnouncements.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                    fgcCorporateAnnouncements.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                    fgcCorporateAnnouncements.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                    tsCorpAnnc.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                   
                }
        }
        private void btnView_Click(object sender, EventArgs e)
        {
            ViewCorporateAnnouncement();
        }

        public void ViewCorporateAnnouncement()
        {
            if (cmbExchange.SelectedItem == null)
                return;
            // The button stays disabled until the completion handler or its error path re-enables
            // it, which blocks a second concurrent request from View or Enter.
            btnView.Enabled = false;
            fgcCorporateAnnouncements.Rows = 1;
            String 

	    strExg =  cmbExchange.SelectedItem.ToString();
            string strsymbol = "";
         // No selection, the "ALL" entry or an empty text all mean every symbol, sent as "".
         if (cmbAddSymbol.SelectedItem == null || cmbAddSymbol.SelectedItem.ToString() == "ALL" || cmbAddSymbol.Text=="")
            {
                strsymbol = "";
            }
         else
         {
                strsymbol = cmbAddSymbol.SelectedItem.ToString();
         }

         string strFromDateTime, strToDateTime;
         DateTime dtFrom = dateTimePickerFrom.Value;
         // The service receives dates as yyyy-MM-dd, while the pickers display dd-MM-yyyy.
         strFromDateTime = dtFrom.ToString("yyyy-MM-dd");
         strToDateTime = dateTimePickerTo.Value.ToString("yyyy-MM-dd");
        

        

        wss.getCorperateAnnouncementsAsync(strExg,strFromDateTime, strToDateTime, strsymbol);
        fgcCorporateAnnouncements.set_ColHidden(0, false);
        fgcCorporateAnnouncements.AutoSizeRows();
        }

        private void CorporateAnnouncementForm_Load(object sender, EventArgs e)
        {
            fgcCorporateAnnouncements.AutoSizeRows();
            fgcCorporateAnnouncements.WordWrap = true; 
            
            // With no theme chosen, SaveAndRestore3 applies its default colours to the grid and
            // toolstrip.
            if (!(String.IsNullOrEmpty(MdiTrading.strThemes)))
            {
                fgcCorporateAnnouncements.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcCorporateAnnouncements.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcCorporateAnnouncements.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                tsCorpAnnc.BackgroundImage = (Bitmap)Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                
            }
            else
            {
                if (saveandrestre == null)
                    saveandrestre = new SaveAndRestore3();

                saveandrestre.setDefaultColorSetting(fgcCorporateAnnouncements, null, tsCorpAnnc, null);
            }
        }

        private void fgcCorporateAnnouncements_Click(object sender, EventArgs e)
        {
        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key but Escape opens the drop-down, so typing shows the choices at once.
            if ((e.KeyCode != Keys.Escape) && (cmbExchange.Items.Count > 0) && (cmbExchange.DroppedDown == false)) cmbExchange.DroppedDown = true;
        }

        private void CorporateAnnouncementForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so this runs before the focused control's own KeyDown handler.
            if (e.KeyCode == Keys.Escape && pWrkSpc == null)
            {
                Close();
            }

            else if (e.KeyCode == Keys.Enter&&btnView.Enabled)
            {
                // Enter in the symbol combo is left to cmbAddSymbol_KeyDown, which makes the
                // request itself, so one key press cannot send two requests.
                if(cmbAddSymbol.Focused)
                    return;
                ViewCorporateAnnouncement();

            }
        }

        private void cmbAddSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbAddSymbol.Items.Count > 0) && (cmbAddSymbol.DroppedDown == false)) cmbAddSymbol.DroppedDown = true;
            if (e.KeyCode == Keys.Enter)
            {
                    // FindString does a prefix match and returns -1 when nothing matches, so
                    // unmatched text clears the selection and the view then covers all symbols.
                    if (cmbAddSymbol.Text == "") cmbAddSymbol.SelectedIndex = -1;
                    else cmbAddSymbol.SelectedIndex = cmbAddSymbol.FindString(cmbAddSymbol.Text);
                    // Focus moves to the button before the request and then returns to the combo
                    // for the next symbol.
                    btnView.Focus();
                    if (btnView.Enabled)
                        ViewCorporateAnnouncement();
                    cmbAddSymbol.Focus();
              
            }
        }

        private void cmbAddSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;

            // Assigning Text moves the caret, so its position is saved and restored. Re-entry
            // finds the text already upper case and changes nothing.
            int cmbselectstart = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = cmbselectstart;
        }

        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSymbol();
        }

        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Unlike SelectedIndexChanged, this fires only for a user choice, so only then does
            // focus move to the symbol box.
            LoadSymbol();
            cmbAddSymbol.Focus();
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 form = new SaveAndRestore3();
            // Persists this form's current properties through SaveAndRestore3.
            form.formPropertiesSave(this);
        }



    }
}

/*
 * Shows exchange messages in a grid, filtered by venue, symbol and short description chosen in
 * three drop-downs. On load it restores the saved column visibility, order and widths. It then
 * fills the venue list, which cascades into the symbol and short-description lists, and queries
 * the message store. Full reloads (load, Refresh, Enter) cut the grid back to its header row and
 * send a DataTable through FillGrid. Single live messages arrive through UpdateMessages. Both
 * paths reach the grid on the UI thread through BeginInvoke. The context menu chooses columns,
 * saves column settings, exports to Excel and toggles word wrap, which resizes row heights as the
 * grid scrolls.
 */
namespace Trading
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Classic;
    using Logging;

    public class ExchangeMessages : Form
    {
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Default width per column name, taken in the constructor from the designer layout before
        /// Load applies any saved widths; it is handed by ref to the field chooser.
        /// </summary>
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        private IContainer components;
        public C1FlexGridClassic fgcExchageMessages;
        private ContextMenuStrip contextMnuExchangeMessages;
        private ToolStripMenuItem fieldChooserToolStripMenuItem;
        private ToolStripMenuItem SaveColumnSettingsToolStripMenuItem;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        private Panel panel1;
        private ComboBox cmbSymbol;
        private Label label1;
        private Label lblvenue;
        private ComboBox cmbVenue;
        private Button btnRefresh;
        private ComboBox cmbShortDesc;
        private Label label2;
        public ToolStripMenuItem mnuenableWordwrap;
         MdiTrading m_frmMDi;
        private bool isSaved;
        /// <summary>
        /// Filled by LoadCols with column name mapped to a visible flag, in saved order; Load walks
        /// it to hide and reorder columns.
        /// </summary>
        private Dictionary<string, bool> colDetails;
        public bool b_WordWrap;
        /// <summary>
        /// Visible row range recorded by BeforeScroll and used by AfterScroll; these fields only
        /// change while the word-wrap scroll handlers are attached.
        /// </summary>
        private int top;
        private int bottom;
        
        #region Delegation
        /// <summary>
        /// Matches FillData's signature so FillGrid can queue FillData through BeginInvoke.
        /// </summary>
        private delegate void DelFillGrid(DataTable DtExchgMessg);
        #endregion // End Delegation

        #region Delegation

        /// <summary>
        /// Matches UpdateExchangeMessage's parameter list; UpdateMessages builds its argument array
        /// in this same order.
        /// </summary>
        public delegate void UpdateMessage(string Time, string strExchange, string strSymbol, string strType, string strShortDescrp, string strDetDescription, string BMDate);

        #endregion // End Delegation
        

        public ExchangeMessages( MdiTrading frmParent)
        {
            this.InitializeComponent();
            this.m_frmMDi = frmParent;
            this.Icon = this.m_frmMDi.Icon;
            this.saveandrestre = new SaveAndRestore3();
            // Runs after InitializeComponent, so widths come from the designer's column info; a
            // width of -1 (grid default) is recorded as 90, and a repeated column name would make
            // Add throw.
            foreach (Column column in this.fgcExchageMessages.ColumnCollection)
            {
                if (column.Width == -1)
                {
                    this.m_WidthDict.Add(column.Name, 90);
                }
                else
                {
                    this.m_WidthDict.Add(column.Name, column.Width);
                }
            }
        }

        #region Designer generated code

        /// Clean up any resources being used.

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExchangeMessages));
            this.fgcExchageMessages = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuExchangeMessages = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveColumnSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuenableWordwrap = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbShortDesc = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblvenue = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.fgcExchageMessages)).BeginInit();
            this.contextMnuExchangeMessages.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcExchageMessages
            // 
            this.fgcExchageMessages.AutoResize = false;
            this.fgcExchageMessages.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcExchageMessages.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcExchageMessages.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcExchageMessages.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcExchageMessages.Cols = 7;
            this.fgcExchageMessages.ColumnInfo = resources.GetString("fgcExchageMessages.ColumnInfo");
            this.fgcExchageMessages.ContextMenuStrip = this.contextMnuExchangeMessages;
            this.fgcExchageMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcExchageMessages.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.fgcExchageMessages.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcExchageMessages.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcExchageMessages.ExtendLastCol = true;
            this.fgcExchageMessages.FixedCols = 0;
            this.fgcExchageMessages.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcExchageMessages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcExchageMessages.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcExchageMessages.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcExchageMessages.Location = new System.Drawing.Point(0, 41);
            this.fgcExchageMessages.Name = "fgcExchageMessages";
            this.fgcExchageMessages.NodeClosedPicture = null;
            this.fgcExchageMessages.NodeOpenPicture = null;
            this.fgcExchageMessages.OutlineCol = -1;
            this.fgcExchageMessages.Rows = 1;
            this.fgcExchageMessages.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcExchageMessages.ShowSort = false;
            this.fgcExchageMessages.Size = new System.Drawing.Size(406, 225);
            this.fgcExchageMessages.StyleInfo = resources.GetString("fgcExchageMessages.StyleInfo");
            this.fgcExchageMessages.TabIndex = 2;
            this.fgcExchageMessages.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcExchageMessages.WordWrap = true;
            // 
            // contextMnuExchangeMessages
            // 
            this.contextMnuExchangeMessages.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fieldChooserToolStripMenuItem,
            this.SaveColumnSettingsToolStripMenuItem,
            this.exportToExcelToolStripMenuItem,
            this.mnuenableWordwrap});
            this.contextMnuExchangeMessages.Name = "contextMnuTradeSummary";
            this.contextMnuExchangeMessages.Size = new System.Drawing.Size(190, 92);
            // 
            // fieldChooserToolStripMenuItem
            // 
            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);
            // 
            // SaveColumnSettingsToolStripMenuItem
            // 
            this.SaveColumnSettingsToolStripMenuItem.Name = "SaveColumnSettingsToolStripMenuItem";
            this.SaveColumnSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.SaveColumnSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.SaveColumnSettingsToolStripMenuItem.Click += new System.EventHandler(this.SaveColumnSettingsToolStripMenuItem_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuenableWordwrap
            // 
            this.mnuenableWordwrap.Name = "mnuenableWordwrap";
            this.mnuenableWordwrap.Size = new System.Drawing.Size(189, 22);
            this.mnuenableWordwrap.Text = "Enable Wordwrap";
            this.mnuenableWordwrap.Click += new System.EventHandler(this.mnuenableWordwrap_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbShortDesc);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lblvenue);
            this.panel1.Controls.Add(this.cmbVenue);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 41);
            this.panel1.TabIndex = 3;
            // 
            // cmbShortDesc
            // 
            this.cmbShortDesc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShortDesc.FormattingEnabled = true;
            this.cmbShortDesc.Location = new System.Drawing.Point(185, 16);
            this.cmbShortDesc.Name = "cmbShortDesc";
            this.cmbShortDesc.Size = new System.Drawing.Size(150, 21);
            this.cmbShortDesc.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(185, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 13);
            this.label2.TabIndex = 24;
            this.label2.Text = "Short Description";
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRefresh.Location = new System.Drawing.Point(340, 13);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(62, 23);
            this.btnRefresh.TabIndex = 4;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Items.AddRange(new object[] {
            "CASH",
            "INTRADAY"});
            this.cmbSymbol.Location = new System.Drawing.Point(80, 16);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(100, 21);
            this.cmbSymbol.TabIndex = 2;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(80, 1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(45, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Symbol";
            // 
            // lblvenue
            // 
            this.lblvenue.Location = new System.Drawing.Point(5, 1);
            this.lblvenue.Name = "lblvenue";
            this.lblvenue.Size = new System.Drawing.Size(40, 13);
            this.lblvenue.TabIndex = 10;
            this.lblvenue.Text = "Venue";
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(5, 16);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(70, 21);
            this.cmbVenue.TabIndex = 1;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            // 
            // ExchangeMessages
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(406, 266);
            this.ContextMenuStrip = this.contextMnuExchangeMessages;
            this.Controls.Add(this.fgcExchageMessages);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ExchangeMessages";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "";
            this.Text = "Exchange Messages";
            this.Load += new System.EventHandler(this.ExchangeMessages_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ExchangeMessages_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fgcExchageMessages)).EndInit();
            this.contextMnuExchangeMessages.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Can be called from any thread: it queues FillData on the form's UI thread and returns at
        /// once, skipping a form that is already disposed, so rows appear only after the caller's
        /// handler has finished.
        /// </summary>
        public void FillGrid(DataTable DTMessage)
        {
            if (!this.IsDisposed)
            {
                DelFillGrid MyDelFillGrid = new DelFillGrid(FillData);
                object[] pList = { DTMessage };
                BeginInvoke(MyDelFillGrid, pList);
            }
        } // End FillGrid

        /// <summary>
        /// Appends one grid row per DataRow, writing cells by column key, so the keys here must
        /// match the grid's column names. An empty table leaves the grid unchanged. A missing field
        /// throws inside the loop, is logged, and leaves the rows added so far, including the blank
        /// one just added. Example: with only the header (Rows = 1) and two DataRows, SrNo runs 1
        /// then 2 and Rows ends at 3.
        /// </summary>
        public void FillData(DataTable DTMessage)
        {
            try
            {
                if (DTMessage.Rows.Count > 0)
                {
                    // Row 0 is the fixed header, so data starts at row 1. The rows are numbered
                    // from the current count, so rows already in the grid are kept.
                    int SrNo = fgcExchageMessages.Rows;
                    foreach (DataRow dr in DTMessage.Rows)
                    {
                        // AddItem appends an empty row at index Rows-1, which equals SrNo, and
                        // SetData then fills it.
                        fgcExchageMessages.AddItem("");
                        fgcExchageMessages.SetData(SrNo, "time", dr["MESSAGETIME"].ToString());
                        fgcExchageMessages.SetData(SrNo, "message", dr["SHORTDESCRIPTION"].ToString());
                        fgcExchageMessages.SetData(SrNo, "Exchage", dr["VENUECODE"].ToString());
                        fgcExchageMessages.SetData(SrNo, "Symbol", dr["SYMBOL"].ToString());
                        fgcExchageMessages.SetData(SrNo, "MessageType", dr["MESSAGETYPE"].ToString());
                        fgcExchageMessages.SetData(SrNo, "BMDate", dr["BMDATE"].ToString());
                        fgcExchageMessages.SetData(SrNo, "Details", dr["DETAILS"].ToString());
                        SrNo++;
                    }
                }
            }
            catch (Exception exc)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in FillData() in Exchage Messages : " + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the symbol list for the selected venue: "ALL" first, then each SYMBOL from
        /// GetSymbol. After Clear the index is -1, so selecting index 0 ("ALL", always present)
        /// fires cmbSymbol_SelectedIndexChanged, which clears the grid and reloads short
        /// descriptions. A venue change therefore cascades through both lists. The CASH and
        /// INTRADAY items from the designer are removed by the Clear.
        /// </summary>
        public void FillCombo()
        {
            try
            {
                cmbSymbol.Items.Clear();
                cmbSymbol.Items.Add("ALL");
                if (cmbVenue.SelectedItem != null)
                {
                    DataTable dt = MdiTrading.m_FlipBooster.messages.GetSymbol(cmbVenue.SelectedItem.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow drySymbol in dt.Rows)
                        {
                            cmbSymbol.Items.Add(drySymbol["SYMBOL"].ToString());
                        }
                    }
                    if (cmbSymbol.Items.Count > 0)
                    {
                        cmbSymbol.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception exc)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in FillCombo() in Exchage Messages : " + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the short-description list for the chosen venue and symbol, with "ALL" first.
        /// When either combo has no selection, the list holds only "ALL" and nothing is selected.
        /// This combo has no change handler, so picking from it does not clear or reload the grid.
        /// </summary>
        public void LoadShortDescp()
        {
            try
            {
                cmbShortDesc.Items.Clear();
                cmbShortDesc.Items.Add("ALL");
                if (cmbVenue.SelectedItem != null && cmbSymbol.SelectedItem != null)
                {

                    DataTable dt = MdiTrading.m_FlipBooster.messages.GetShortDescription(cmbVenue.SelectedItem.ToString(), cmbSymbol.SelectedItem.ToString());
                    if (dt.Rows.Count > 0)
                    {
                        foreach (DataRow dry in dt.Rows)
                        {
                            cmbShortDesc.Items.Add(dry["SHORTDESCRIPTION"].ToString());
                        }
                    }
                    if (cmbShortDesc.Items.Count > 0)
                    {
                        cmbShortDesc.SelectedIndex = 0;
                    }
                }

            }
            catch (Exception exc)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in LoadShortDescp() in Exchage Messages : " + exc.Message.ToString());
            }
        }
        /// <summary>
        /// Entry point for single live messages from other threads; like FillGrid it queues the
        /// work on the UI thread and skips a disposed form.
        /// </summary>
        public void UpdateMessages(string Time, string strExchange, string strSymbol, string strType, string strShortDescrp, string strDetDescription, string BMDate)
        {
            if (!this.IsDisposed)
            {
                UpdateMessage MyDelUpdMessage = new UpdateMessage(UpdateExchangeMessage);
                object[] pList = { Time, strExchange, strSymbol, strType, strShortDescrp, strDetDescription, BMDate };
                BeginInvoke(MyDelUpdMessage, pList);
            }
        }

        public void UpdateExchangeMessage(string Time, string strExchange, string strSymbol, string strType, string strShortDescrp, string strDetDescription, string BMDate)
        {
            string strVenue, strSymbol1;
            try
            {
                // These reads happen inside the try block, so a combo without a selection is logged.
                strVenue = cmbVenue.SelectedItem.ToString();
                strSymbol1 = cmbSymbol.SelectedItem.ToString();
                // The four clauses amount to (exchange equals venue or venue is "ALL") and (symbol
                // equals selected symbol or symbol is "ALL"), compared case-sensitively. Example:
                // venue NSE with symbol ALL accepts any NSE message and rejects a BSE one. The
                // short-description combo is not consulted here.
                if ((strExchange == strVenue && strSymbol == strSymbol1) || (strVenue == "ALL" && strSymbol1 == "ALL")
                    || (strVenue == "ALL" && strSymbol == strSymbol1 ) || (strExchange == strVenue && strSymbol1 == "ALL"))
                {
                    // The current row count is the index AddItem gives the new row, so the message
                    // lands at the bottom below any existing rows.
                    int rowno = fgcExchageMessages.Rows;
                    fgcExchageMessages.AddItem("");
                    fgcExchageMessages.SetData(rowno, "time", Time);
                    fgcExchageMessages.SetData(rowno, "message", strShortDescrp);
                    fgcExchageMessages.SetData(rowno, "Exchage", strExchange);
                    fgcExchageMessages.SetData(rowno, "Symbol", strSymbol);
                    fgcExchageMessages.SetData(rowno, "MessageType", strType);
                    fgcExchageMessages.SetData(rowno, "BMDate", BMDate);
                    fgcExchageMessages.SetData(rowno, "Details", strDetDescription);
                }

            }
            catch (Exception exc)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in UpdateExchangeMessage() in Exchage Messages : " + exc.Message.ToString());
            }

        }



        /// <summary>
        /// Builds a new SaveAndRestore3 and hands it, the grid and the default width map to
        /// AddRemoveCols.
        /// </summary>
        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveandrestre = new SaveAndRestore3();
            AddRemoveCols fieldchooser = new AddRemoveCols();
            fieldchooser.AddColumnToList(this, ref fgcExchageMessages, ref m_WidthDict, saveandrestre);
        }

        /// <summary>
        /// Writes the grid's current column layout through a new SaveAndRestore3, passing null for
        /// the second grid argument, then closes its file.
        /// </summary>
        private void SaveColumnSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            C1FlexGridClassic cfgDummy = null;
            saveandrestre = new SaveAndRestore3();
            this.saveandrestre.Save(this, fgcExchageMessages, cfgDummy, false, "");
            this.saveandrestre.CloseFile();
        }

        private void ExchangeMessages_Load(object sender, EventArgs e)
        {
            C1FlexGridClassic cfgDummy = new C1FlexGridClassic();
            List<int> width = new List<int>();
            List<string> Subhead = new List<string>();
            string strTheme = "";
            colDetails = new Dictionary<string, bool>();
            fgcExchageMessages.AllowDragging = AllowDraggingEnum.Columns ;

            try
            {
                Subhead.Clear();
                // LoadCols, keyed by the form name, fills colDetails, width and the other ref
                // arguments; if it throws, colDetails stays empty and the designer layout is kept.
                saveandrestre.LoadCols(this.Name, fgcExchageMessages, cfgDummy, ref colDetails, ref width, ref Subhead, false, ref strTheme, "");

            }
            catch (System.Exception f)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Exchange Messages Color restore " + f.Message.ToString());
            }

            try
            {
                int i = 0;
                // Visible columns are moved to the front in saved order, and width is read by
                // visible position, so it needs one entry per visible column. Example: {time:true,
                // Details:false, message:true} moves time to 0 with width[0], hides Details, and
                // moves message to 1 with width[1]. A short width list throws, the error is
                // logged, and the later columns keep their current state.
                foreach (string key in colDetails.Keys)
                {
                    bool check = colDetails[key];
                    int colindex = fgcExchageMessages.get_ColIndex(key);
                    fgcExchageMessages.set_ColHidden(colindex, !check);
                    if (check)
                    {
                        fgcExchageMessages.ColumnCollection.Move(colindex, i);
                        fgcExchageMessages.set_ColWidth(i, width[i]);
                        i++;
                    }
                }
            }
            catch (System.Exception f)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Exchage Messages column restore " + f.Message.ToString());
            }

            cmbVenue.Items.Clear();
            cmbVenue.Items.Add("ALL");
            cmbVenue.Items.Add("NSE");
            cmbVenue.Items.Add("BSE");
            // Selecting index 0 fires cmbVenue_SelectedIndexChanged, which already runs FillCombo.
            // The two calls after it rebuild the lists again, ending with "ALL" selected in each
            // combo.
            cmbVenue.SelectedIndex = 0;
            FillCombo();
            LoadShortDescp();
            // Keeps only the fixed header row 0, removing any rows added while the combos were
            // being filled.
            fgcExchageMessages.Rows = 1;

            // The short-description selection comes from LoadShortDescp, which selects "ALL"
            // whenever venue and symbol both have selections.
            if (cmbVenue.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                DataTable dt = new DataTable();
                dt = MdiTrading.m_FlipBooster.messages.GetExchageMessageFromDB(cmbVenue.SelectedItem.ToString(), cmbSymbol.SelectedItem.ToString(), cmbShortDesc.SelectedItem.ToString());
                this.FillGrid(dt);
            }

        }

        /// <summary>
        /// A symbol change clears the grid and rebuilds short descriptions; no query runs until
        /// Refresh or Enter.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            fgcExchageMessages.Rows = 1;
            LoadShortDescp();
        }

        /// <summary>
        /// A venue change clears the grid and rebuilds symbols, and the symbol change event then
        /// rebuilds short descriptions.
        /// </summary>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            fgcExchageMessages.Rows = 1;
            FillCombo();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The grid is cut to the header row first; FillGrid then appends the query result
                // after this handler returns.
                fgcExchageMessages.Rows = 1;
                if (cmbVenue.SelectedItem != null && cmbSymbol.SelectedItem != null)
                {
                    DataTable dt = new DataTable();
                    dt = MdiTrading.m_FlipBooster.messages.GetExchageMessageFromDB(cmbVenue.SelectedItem.ToString(), cmbSymbol.SelectedItem.ToString(), cmbShortDesc.SelectedItem.ToString());
                    this.FillGrid(dt);
                }
            }
            catch (System.Exception exc)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Exchange Message Refresh click" + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Asks for a target file; a cancel returns without writing. Both exits set the current
        /// directory back to AppPath, since the file dialog can change it. Fixed cells are
        /// included, so the header row becomes the sheet's first row.
        /// </summary>
        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            string fName = "";
            SaveFileDialog SaveFileDialog = new SaveFileDialog();
            SaveFileDialog.AddExtension = true;
            SaveFileDialog.CheckPathExists = true;
            SaveFileDialog.Filter = "Excel Workbooks (*.xls) | *.xls";
            SaveFileDialog.OverwritePrompt = true;
            SaveFileDialog.Title = "Save Excel Formatted Report";
            if (fName.Equals(""))
            {

                if (SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    fName = SaveFileDialog.FileName;
                }
                else
                {
                    Environment.CurrentDirectory = MdiTrading.AppPath;
                    return;
                }
            }
            fgcGrid.SaveExcel(fName, "Sheet1", FileFlags.IncludeFixedCells);
            Environment.CurrentDirectory = MdiTrading.AppPath;
        }

        /// <summary>
        /// KeyPreview is set, so the form sees keys before the focused control. Escape closes the
        /// form. Enter reloads like Refresh, but also requires a short-description selection.
        /// </summary>
        private void ExchangeMessages_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                fgcExchageMessages.Rows = 1;
                if (cmbVenue.SelectedItem != null && cmbSymbol.SelectedItem != null && cmbShortDesc.SelectedItem != null)
                {
                    DataTable dt = new DataTable();
                    dt = MdiTrading.m_FlipBooster.messages.GetExchageMessageFromDB(cmbVenue.SelectedItem.ToString(), cmbSymbol.SelectedItem.ToString(), cmbShortDesc.SelectedItem.ToString());
                    this.FillGrid(dt);
                }
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(this.fgcExchageMessages);
        }

        /// <summary>
        /// The menu's checked state drives WordWrap and the scroll handlers together. Turning it on
        /// sizes all rows, then attaches the handlers so later scrolls resize rows. Turning it off
        /// detaches them and sizes rows back; -= with a new delegate removes the handler because
        /// delegates with the same target and method compare equal. The grid starts with WordWrap
        /// true from the designer, but the menu starts unchecked and the handlers start detached.
        /// </summary>
        private void mnuenableWordwrap_Click(object sender, EventArgs e)
        {
            try
            {
                if (mnuenableWordwrap.Checked)
                {
                    this.mnuenableWordwrap.Checked = false;
                    this.fgcExchageMessages.WordWrap = false;
                    this.fgcExchageMessages.AfterScroll -= new RangeEventHandler(this.fgcExchageMessages_AfterScroll);
                    this.fgcExchageMessages.BeforeScroll -= new RangeEventHandler(this.fgcExchageMessages_BeforeScroll);
                    this.fgcExchageMessages.AutoSizeRows();
                }
                else if (!mnuenableWordwrap.Checked)
                {
                    this.mnuenableWordwrap.Checked = true;
                    this.fgcExchageMessages.WordWrap = true;
                    this.fgcExchageMessages.AutoSizeRows();
                    this.fgcExchageMessages.AfterScroll += new RangeEventHandler(this.fgcExchageMessages_AfterScroll);
                    this.fgcExchageMessages.BeforeScroll += new RangeEventHandler(this.fgcExchageMessages_BeforeScroll);
                }
            }
            catch (System.Exception exc)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Exchange Messages WordWrap enabling" + exc.Message);
            }
        }

        /// <summary>
        /// Records the rows on screen just before the scroll for AfterScroll to use.
        /// </summary>
        private void fgcExchageMessages_BeforeScroll(object sender, RangeEventArgs e)
        {
            this.top = this.fgcExchageMessages.TopRow;
            this.bottom = this.fgcExchageMessages.BottomRow;
        }

        /// <summary>
        /// Resizes rows top through bottom, measured over columns 0 to 3 with one pixel of extra
        /// space; these are the rows recorded before the scroll, and a -1 from the grid skips the
        /// resize.
        /// </summary>
        private void fgcExchageMessages_AfterScroll(object sender, RangeEventArgs e)
        {
            if (top > -1 && bottom > -1)
            {
                this.fgcExchageMessages.AutoSizeRows(this.top, 0, this.bottom, 3, 1, AutoSizeFlags.None);
            }
        }
    }
}

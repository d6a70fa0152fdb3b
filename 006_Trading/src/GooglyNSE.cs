/*
 * A trading window that lists eleven streamed market-data records in a grid, each showing one
 * instrument's NSE and BSE prices and quantities side by side, in either a buy or a sell
 * arrangement. After construction, LoadInitialData takes the NSE and BSE helpers, builds the
 * records and subscribes them in one request. Incoming updates reach UpdateWatch and are written
 * to grid rows on the UI thread by DoUpdate. GetActiveRow turns the selected row into an order
 * record, and Unsubscribe sends the same request again as an unsubscribe. The record dictionary
 * and the grid's hidden Key column must stay in step, because rows are mapped back to records
 * through that key.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;


namespace Trading
{
    public class GooglyNSE : MagicForm
    {

        #region Initialization

        private System.ComponentModel.IContainer components;

        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGoogly;
        private SplitContainer splitContainer1;
        private ToolStrip tsgooglynse;
        private ToolStripLabel lblGooglyBuy;
        private ContextMenuStrip cntxSaveFrmSettings;
        private ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        /// <summary>
        /// Releases the designer's component container (which owns the context menu) before the
        /// base form's own disposal.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GooglyNSE));
            this.fgcGoogly = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tsgooglynse = new System.Windows.Forms.ToolStrip();
            this.lblGooglyBuy = new System.Windows.Forms.ToolStripLabel();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fgcGoogly)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tsgooglynse.SuspendLayout();
            this.cntxSaveFrmSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcGoogly
            // 
            this.fgcGoogly.AllowBigSelection = false;
            this.fgcGoogly.AllowSelection = false;
            this.fgcGoogly.AutoResize = false;
            this.fgcGoogly.BackColor = System.Drawing.Color.Transparent;
            this.fgcGoogly.BackColorAlternate = System.Drawing.Color.Transparent;
            this.fgcGoogly.BackColorBkg = System.Drawing.Color.Transparent;
            this.fgcGoogly.BackColorFixed = System.Drawing.Color.LightSlateGray;
            this.fgcGoogly.BackColorSel = System.Drawing.Color.DodgerBlue;
            this.fgcGoogly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.fgcGoogly.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcGoogly.Cols = 9;
            this.fgcGoogly.ColumnInfo = resources.GetString("fgcGoogly.ColumnInfo");
            this.fgcGoogly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcGoogly.ExtendLastCol = true;
            this.fgcGoogly.FixedCols = 0;
            this.fgcGoogly.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcGoogly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcGoogly.ForeColor = System.Drawing.Color.White;
            this.fgcGoogly.ForeColorFixed = System.Drawing.Color.Black;
            this.fgcGoogly.ForeColorSel = System.Drawing.Color.White;
            this.fgcGoogly.GridColor = System.Drawing.Color.Black;
            this.fgcGoogly.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcGoogly.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridNone;
            this.fgcGoogly.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcGoogly.Location = new System.Drawing.Point(0, 0);
            this.fgcGoogly.Name = "fgcGoogly";
            this.fgcGoogly.NodeClosedPicture = null;
            this.fgcGoogly.NodeOpenPicture = null;
            this.fgcGoogly.OutlineCol = -1;
            this.fgcGoogly.Rows = 1;
            this.fgcGoogly.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcGoogly.Size = new System.Drawing.Size(472, 255);
            this.fgcGoogly.StyleInfo = resources.GetString("fgcGoogly.StyleInfo");
            this.fgcGoogly.TabIndex = 11;
            this.fgcGoogly.TabStop = false;
            this.fgcGoogly.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcGoogly.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tsgooglynse);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackgroundImage = global::Trading.Properties.Resources.googly_bg1;
            this.splitContainer1.Panel2.Controls.Add(this.fgcGoogly);
            this.splitContainer1.Size = new System.Drawing.Size(472, 281);
            this.splitContainer1.SplitterDistance = 25;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // tsgooglynse
            // 
            this.tsgooglynse.BackgroundImage = global::Trading.Properties.Resources.googly;
            this.tsgooglynse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tsgooglynse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tsgooglynse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblGooglyBuy});
            this.tsgooglynse.Location = new System.Drawing.Point(0, 0);
            this.tsgooglynse.Name = "tsgooglynse";
            this.tsgooglynse.Size = new System.Drawing.Size(472, 25);
            this.tsgooglynse.TabIndex = 0;
            this.tsgooglynse.Text = "toolStrip1";
            // 
            // lblGooglyBuy
            // 
            this.lblGooglyBuy.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblGooglyBuy.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblGooglyBuy.Image = global::Trading.Properties.Resources.nse_buy;
            this.lblGooglyBuy.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblGooglyBuy.Name = "lblGooglyBuy";
            this.lblGooglyBuy.Size = new System.Drawing.Size(78, 22);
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
            // GooglyNSE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 281);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.splitContainer1);
            this.Name = "GooglyNSE";
            this.Text = "GooglyNSE";
            ((System.ComponentModel.ISupportInitialize)(this.fgcGoogly)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tsgooglynse.ResumeLayout(false);
            this.tsgooglynse.PerformLayout();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Variable Declaration
        /// <summary>
        /// One request object collects a RecordUpdater per added symbol; it is sent once to
        /// subscribe and later re-sent with its type switched to unsubscribe.
        /// </summary>
        private FEAPI.SubscriptionRequest m_subscriptionRequest = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.subscribe);
        private string ScripCode = "";
        /// <summary>
        /// Static, so it is shared by every instance: odd values give the buy layout and even
        /// values the sell layout, and each successful LoadInitialData advances it, so successive
        /// windows alternate buy, sell, buy.
        /// </summary>
        private static int ISUP = 1;
      
        private Workspace pWrkSpc;

        /// <summary>
        /// Keys run 1..Count with no gaps, because AddSymbol always adds at Count + 1. Each key is
        /// also written into the grid's Key column, and the duplicate scan relies on the contiguous
        /// range.
        /// </summary>
        public Dictionary<int, CiRecord> m_arDispRecords;
        /// <summary>
        /// Scratch field reused while building records; it is passed by ref into CiRecord.Add.
        /// </summary>
        private CiField pField;
        private ExchangeHelper m_ExchangeHelper;
        private ExchangeHelper Bse_ExchangeHelper;

        private delegate void DoUpdateDelegate(CiRecord a_rec);
        private delegate void TimerDelegate(int nIDEvent);
        #endregion

        #region FormLoad
        /// <summary>
        /// Switches the grid to whole-row selection and turns selection back on, which the designer
        /// had disabled.
        /// </summary>
        public GooglyNSE(MdiTrading Mdi)
        {
            InitializeComponent();
            // Form data Init
            this.Icon = MdiTrading.Appl_Ion;
            
            // FlexGrid Init
            fgcGoogly.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            fgcGoogly.AllowSelection = true;
            fgcGoogly.AllowBigSelection = false;

            m_arDispRecords = new Dictionary<int, CiRecord>();
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        /// <summary>
        /// Does nothing unless both NSE and BSE helpers are registered; in that case ISUP is not
        /// advanced either, so the next window keeps the same layout.
        /// </summary>
        public void LoadInitialData()
        {

            if (MdiTrading.CurrentExchanges.ContainsKey("NSE") && MdiTrading.CurrentExchanges.ContainsKey("BSE"))
            {
                m_ExchangeHelper = MdiTrading.CurrentExchanges["NSE"];
                Bse_ExchangeHelper = MdiTrading.CurrentExchanges["BSE"];
            }
            else
            {
                return;
            }
            CreateRic();
            ISUP++;
        }

        /// <summary>
        /// Builds the buy or sell set of records and then subscribes all of them in a single call.
        /// </summary>
        private void CreateRic()
        {
            for (int i = 0; i <= 10; i++)
            {
                // The toolbar image, form Name and column captions are set again on every pass,
                // with the same result each time. The Name set here ("NSEBUY" or "NSESELL") is
                // what GetActiveRow later reads to choose its price mapping.
                if (ISUP % 2 != 0)
                {
                    AddSymbol("1.91.52." + i.ToString());
                    tsgooglynse.BackgroundImage =  global::Trading.Properties.Resources.googly;
                    this.Name = "NSEBUY";
                    lblGooglyBuy.Image = global::Trading.Properties.Resources.nse_buy;
                    lblGooglyBuy.ImageScaling = ToolStripItemImageScaling.None;
                    fgcGoogly.ColumnCollection["11"].Caption = "NSE BSQ";
                    fgcGoogly.ColumnCollection["10"].Caption = "NSE BSP";
                    fgcGoogly.ColumnCollection["90"].Caption = "BSE BBP";
                    fgcGoogly.ColumnCollection["17"].Caption = "BSE BBQ";
                }
                else if (ISUP % 2 == 0 )
                {
                    AddSymbol("1.91.53." + i.ToString());
                    tsgooglynse.BackgroundImage = global::Trading.Properties.Resources.googly_1;
                    this.Name = "NSESELL";
                    lblGooglyBuy.Image = global::Trading.Properties.Resources.nseSell;
                    lblGooglyBuy.ImageScaling = ToolStripItemImageScaling.None;
                    fgcGoogly.ColumnCollection["11"].Caption = "NSE BBQ";
                    fgcGoogly.ColumnCollection["10"].Caption = "NSE BBP";
                    fgcGoogly.ColumnCollection["90"].Caption = "BSE BSP";
                    fgcGoogly.ColumnCollection["17"].Caption = "BSE BSQ";
                }
            }
            // Sent only after the loop, so the request already holds every updater added by
            // AddSymbol.
            MdsRequests.Subscribe(m_subscriptionRequest);
        }

        /// <summary>
        /// Creates a record for a subject, appends a grid row for it and registers an updater on
        /// the shared request. A subject already present is skipped, and any exception is
        /// swallowed.
        /// </summary>
        private void AddSymbol(string Ric)
        {
            try
            {
                CiRecord pRecord;
                CiRecord pTempRecord = new CiRecord();
                pTempRecord.p_RIC = Ric;
                bool IsExist = false;
                // Scans keys 1..Count, which is valid only while the keys stay contiguous.
                for (int ii = 1; ii <= this.m_arDispRecords.Count; ii++)
                {
                    pRecord = this.m_arDispRecords[ii];
                    if (pRecord.p_RIC == pTempRecord.p_RIC)
                    {
                        IsExist = true;
                        break;
                    }
                }
                if (!IsExist)
                {
                    // After the add, Count equals the new key. For example, with 3 existing
                    // records the new one gets key 4 and grid row 4, since row 0 is the header.
                    this.m_arDispRecords.Add(this.m_arDispRecords.Count + 1, pTempRecord);
                    pTempRecord.p_Key = m_arDispRecords.Count;
                    int RowIdx = m_arDispRecords.Count;
                    pTempRecord.p_RowIndex = RowIdx;
                    // Add Fields
                    // Universal field                                                                          
                    pField = new CiField(4);
                    // Registers fids 4, 10, 90, 11, 12 and 17. Fid 4 carries the ISIN that
                    // DoUpdate reads, and fids 10, 90, 11 and 17 are the columns whose captions
                    // CreateRic sets.
                    pTempRecord.Add(4, ref pField, 7);
                    pField = new CiField(10);
                    pTempRecord.Add(10, ref pField, 1);
                    pField = new CiField(90);
                    pTempRecord.Add(90, ref pField, 1);
                    pField = new CiField(11);
                    pTempRecord.Add(11, ref pField, 2);
                    pField = new CiField(12);
                    pTempRecord.Add(12, ref pField, 2);
                    pField = new CiField(17);
                    pTempRecord.Add(17, ref pField, 4);



                    pTempRecord.SetFieldDisplayFormat();
                    pTempRecord.GetArrayList();

                    // The new grid row stores only the key. SetRowIdx then rebuilds every record's
                    // p_RowIndex from the grid.
                    fgcGoogly.AddItem("");
                    fgcGoogly.set_TextMatrix(RowIdx, fgcGoogly.ColumnCollection.IndexOf("Key"), pTempRecord.p_Key.ToString());

                    // Row Index Setting.
                    SetRowIdx();

                    // Links the record to this form, presumably so updates are routed back to
                    // UpdateWatch.
                    pTempRecord.SetDisplayForm(this);

                    RecordUpdater sUp = new RecordUpdater();
                    sUp.SetDisplayRecord(ref pTempRecord);
                    sUp.ListenSubject = pTempRecord.p_RIC;
                    sUp.RemoveSubject = pTempRecord.p_RIC;
                    // Both the listen and remove subjects are the RIC, so the later unsubscribe
                    // removes the same subject.
                    m_subscriptionRequest.Add(sUp);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Walks data rows 1..Rows-1, parses each Key cell and stores that row number in the
        /// matching record. A blank or non-numeric Key throws from Int32.Parse.
        /// </summary>
        public void SetRowIdx()
        {
            for (int idx = 1; idx < fgcGoogly.Rows; idx++)
            {
                string key = fgcGoogly.get_TextMatrix(idx, fgcGoogly.ColumnCollection.IndexOf("Key"));
                int Key = Int32.Parse(key);
                this.m_arDispRecords[Key].p_RowIndex = idx;
            }
            fgcGoogly.Refresh();
        }
        #endregion

        #region UpdateWatch

        /// <summary>
        /// The record goes to DoUpdate at once and, while the form still exists, is queued once
        /// more through BeginInvoke. Exceptions from either path are swallowed.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            
            try
            {
                this.DoUpdate(rec);

                if (!this.IsDisposed)
                {
                    DoUpdateDelegate Del = new DoUpdateDelegate(this.DoUpdate);
                    this.BeginInvoke(Del, new object[] { rec });
                }
            }
            catch
            {

            }
        }
        #endregion
        #region GetScripCode
        /// <summary>
        /// Resolves an ISIN to an NSE scrip code and then to symbol details, returning a new record
        /// with only name, expiry and instrument type filled. The shared ScripCode field keeps the
        /// last code looked up. Failures propagate to the caller, which is DoUpdate's logging
        /// catch.
        /// </summary>
        public CiRecord GetRowScripCodeNSE(string ISINCode)
        {
            CiRecord CiRec = new CiRecord();
            ScripCode = m_ExchangeHelper.GetScripCodeISIN(ISINCode);
            SelectedSymbol SymbolDetails = m_ExchangeHelper.GetSymbolDetails(ScripCode);

            CiRec.p_strName = SymbolDetails.strSymbol;
            CiRec.p_expDate = SymbolDetails.strExpDate;
            CiRec.p_instType = SymbolDetails.strInstType;
            return CiRec;
        }
        public CiRecord GetRowScripCodeBSE(string ISINCode)
        {
            CiRecord CiRec = new CiRecord();
            ScripCode = Bse_ExchangeHelper.GetScripCodeISIN(ISINCode);
            SelectedSymbol SymbolDetails = Bse_ExchangeHelper.GetSymbolDetails(ScripCode);


            CiRec.p_strName = SymbolDetails.strSymbol;
            CiRec.p_expDate = SymbolDetails.strExpDate;
            CiRec.p_instType = SymbolDetails.strInstType;
            return CiRec;
        }
        #endregion



        #region Clear Row When No Updates
        /// <summary>
        /// Blanks cell content, but not styles, across every column from row + 1 to the last row.
        /// For example, row 4 clears rows 5 onward.
        /// </summary>
        public void Clear(int row)
        {

            CellRange FixedCells = fgcGoogly.GetCellRange(row + 1, 0, fgcGoogly.Rows - 1, fgcGoogly.Cols - 1);
            fgcGoogly.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, FixedCells);
        }
        #endregion



        #region DoUpdate
        //Works through delegate function DoUpdate
        public void DoUpdate(CiRecord a_rec)
        {
            try
            {
                string BookRow = "";
                double row;
                IList<CiField> fidList = a_rec.GetArrayList().Values;
                // Calls from another thread are re-queued onto the UI thread. The field list above
                // was already read on the calling thread.
                if (this.InvokeRequired)
                {
                    DoUpdateDelegate Del = new DoUpdateDelegate(this.DoUpdate);

                    this.BeginInvoke(Del, new object[] { a_rec });
                }
                else
                {
                    // The ".0" subject acts as a control record: its fid 11 value is a row number,
                    // and every row below that one is cleared.
                    if (a_rec.p_RIC.EndsWith(".0"))
                    {
                        BookRow = a_rec.GetFieldDataByIndex(11).ToString();
                        // If parsing fails, row stays 0 and the clear starts at row 1.
                        // Convert.ToInt32 rounds a parsed value such as 4.0 to 4.
                        double.TryParse(BookRow, out row);
                        int rw = Convert.ToInt32(row);
                        Clear(rw);                   
                    }
                    else
                    {
                        // Writes go to the row one less than the stored index. For example,
                        // p_RowIndex 3 is written to grid row 2.
                        int sort_idx = a_rec.p_RowIndex - 1;
                        int col_no;
                        CiField fl;
                        string ISIN = "";
                        CiRecord m_CiRec = new CiRecord();
                        CiRecord m_BSECiRec = new CiRecord();
                        for (int j = 0; j < fidList.Count; j++)
                        {
                            fl = fidList[j];
                            col_no = (fgcGoogly).ColumnCollection.IndexOf(fl.p_Fid.ToString());
                            // Only fields marked changed are written. Each one repeats the ISIN,
                            // NSE and BSE lookups and rewrites the name, ISIN and BSE columns
                            // before its own value.
                            if (fl.p_State == 1)
                            {
                                ISIN = a_rec.GetFieldDataByIndex(4).ToString();
                                m_CiRec = GetRowScripCodeNSE(ISIN);
                                m_BSECiRec = GetRowScripCodeBSE(ISIN);                               
                                fgcGoogly.SetData(sort_idx, "35", m_CiRec.p_strName.ToString());
                                fgcGoogly.SetData(sort_idx, "ISIN", ISIN);
                                fgcGoogly.SetData(sort_idx, "BSE", m_BSECiRec.p_strName.ToString());
                                // The column is found by the fid's text, such as "10". Double
                                // values are formatted with the field's precision, and other
                                // values are written unchanged.
                                fgcGoogly.SetData(sort_idx, col_no, fl.p_Data.GetType() == typeof(double) ? ((double)fl.p_Data).ToString(fl.SetGetPrecision) : fl.p_Data);
                                // Clearing the flag stops the same value being written again on
                                // the next update of this record.
                                fl.p_State = 0;
                            }
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " GooglyNSE Update " + ex.ToString());
            }
        }


        #endregion

        #region Proposal Form Close

        /// <summary>
        /// Switches the shared request to unsubscribe and re-sends it, so every updater it holds is
        /// dropped. The request stays in unsubscribe mode afterwards.
        /// </summary>
        public void Unsubscribe()
        {
            m_subscriptionRequest.RequestType = FEAPI.SubscriptionReqType.unsubscribe;
            MdsRequests.Subscribe(m_subscriptionRequest);
        }

        #endregion


        #region Export Custom Order


        /// <summary>
        /// Builds an order record from the selected row. It returns null when there is no
        /// selection, the row's ISIN is empty, or the NSE lookup finds no symbol.
        /// </summary>
        public CiRecord GetActiveRow()
        {
            CiRecord cusTempRecord = new CiRecord();
            string ISIN = "";
            string reutersRecord = "";
            string nse_bid = "";
            string nse_ask = "";
            string bse_bid = "";
            string bse_ask = "";


            string strVenueScripcode = "";
            SelectedSymbol m_selectedSymbol = null;

            // Row 0 is the header, so a positive RowSel is required. The values are then read from
            // the current Row.
            if (fgcGoogly.RowSel > 0)
            {
                ISIN = fgcGoogly.get_TextMatrix(fgcGoogly.Row, fgcGoogly.ColumnCollection.IndexOf("ISIN"));
                if (string.IsNullOrEmpty(ISIN)) return null;

                // Form Name set by CreateRic picks the mapping. Buy reads the NSE value from
                // column "10" and the BSE value from column "90"; sell reads the same two columns
                // into the opposite bid and ask.
                if (Name == "NSEBUY")
                {
                    reutersRecord = "GOOGLY NSE BUY";
                    nse_bid = fgcGoogly.get_TextMatrix(fgcGoogly.Row, fgcGoogly.ColumnCollection.IndexOf("10"));
                    bse_ask = fgcGoogly.get_TextMatrix(fgcGoogly.Row, fgcGoogly.ColumnCollection.IndexOf("90"));
                }
                else
                {
                    reutersRecord = "GOOGLY NSE SELL";
                    nse_ask = fgcGoogly.get_TextMatrix(fgcGoogly.Row, fgcGoogly.ColumnCollection.IndexOf("10"));
                    bse_bid = fgcGoogly.get_TextMatrix(fgcGoogly.Row, fgcGoogly.ColumnCollection.IndexOf("90"));
                }


                // Fids 7 and 9 carry the two prices. In buy mode fid 7 is the NSE value and fid 9
                // the BSE value; in sell mode the BSE value goes to 7 and the NSE value to 9.
                pField = new CiField(7);
                cusTempRecord.Add(7, ref pField, 1);
                pField = new CiField(9);
                cusTempRecord.Add(9, ref pField, 1);
                // Only the NSE helper supplies the symbol details, even for the BSE leg.
                strVenueScripcode = m_ExchangeHelper.GetScripCodeISIN(ISIN);
                if (strVenueScripcode != null)
                {
                    m_selectedSymbol = m_ExchangeHelper.GetSymbolDetails(strVenueScripcode);
                }
                if (m_selectedSymbol == null) return null;

                cusTempRecord.p_strName = m_selectedSymbol.strSymbol;
                cusTempRecord.p_strSeries = m_selectedSymbol.strSeries;
                cusTempRecord.p_Exchange = m_selectedSymbol.strExchange;
                cusTempRecord.p_expDate = m_selectedSymbol.strExpDate;
                cusTempRecord.p_instType = m_selectedSymbol.strInstType;
                cusTempRecord.p_strikePrice = m_selectedSymbol.strStrike;
                cusTempRecord.p_optType = m_selectedSymbol.strOptType;
                cusTempRecord.p_strScripcode = m_selectedSymbol.strVenuScripCode;
                if (reutersRecord == "GOOGLY NSE BUY")
                {
                    cusTempRecord.GetFieldByFid(7).p_Data = nse_bid;
                    cusTempRecord.GetFieldByFid(9).p_Data = bse_ask;
                }
                else
                {
                    cusTempRecord.GetFieldByFid(7).p_Data = bse_bid;
                    cusTempRecord.GetFieldByFid(9).p_Data = nse_ask;
                }
                cusTempRecord.p_strISIN = ISIN;
                return cusTempRecord;
            }
            else { return null; }

        }

        #endregion

        #region contextMenuStrip Function
        /// <summary>
        /// Persists this form's properties through SaveAndRestore3 when chosen from the form's
        /// context menu.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 sr = new SaveAndRestore3();
            sr.formPropertiesSave(this);
        }

        #endregion

    }
}

/*
 * Shows a live grid of eleven market records whose identifiers come from one of two fixed series,
 * plus a helper class that downloads a help file. LoadInitialData needs an NSEFO exchange entry,
 * then builds each record, adds a grid row and a listener to one shared subscription request, and
 * submits it. The static ISUP counter alternates the series and the header images between
 * successive loads. Updates arrive through UpdateWatch and DoUpdate, which write changed fields on
 * the UI thread and clear trailing rows when the suffix-0 record arrives. GetActiveRow turns the
 * selected row into a new record, and Unsubscribe resends the same request as a delete.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Data;


using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using FEAPI;

using System.Drawing;

namespace Trading
{
    internal class HelpFileReader
    {
        public void DownloadHelp()
        {
            string eqtWeb = "http://www.downloads.example/Downloads";
            // The effective base is the configured download centre plus a slash, so the file is
            // fetched from that base plus Flip/FLIP.CHM and saved as AppPath\config\FLIP.CHM.
            eqtWeb = MdiTrading.m_downloadCenter + "/";
            string temp = MdiTrading.AppPath + "\\config\\FLIP.CHM";
            string download = eqtWeb + "Flip/FLIP.CHM";
            SymbolsDload.DownloadFile(download, temp);

        }
        SymbolsDownload SymbolsDload = new SymbolsDownload();
    }
    public class GooglyForm : MagicForm
    {
        #region Declarations

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip tstripGoogly;
        private System.Windows.Forms.SplitContainer splitGoogly;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGoogly;
        private System.Windows.Forms.ToolStripLabel lblTrend;
        private System.Windows.Forms.ContextMenuStrip cntxSaveFrmSettings;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        /// <summary>
        /// Keyed from 1 upward in insertion order; AddSymbol's duplicate scan and SetRowIdx look
        /// keys up directly, so keys must stay contiguous.
        /// </summary>
        public System.Collections.Generic.Dictionary<int, CiRecord> m_arDispRecords;
        private CiField pField;
        private Workspace pWrkSpc;
        private ExchangeHelper m_ExchangeHelper;
        /// <summary>
        /// Ends up false when the setting is missing or not a boolean, because TryParse writes
        /// false on failure.
        /// </summary>
        private bool BlinkTimer;

        /// <summary>
        /// Static, so every GooglyForm shares it: each LoadInitialData increments it, and its
        /// parity picks the identifier series and header images.
        /// </summary>
        private static int ISUP = 1;
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        /// <summary>
        /// Collects one RecordUpdater per new record; CreateRic submits it and Unsubscribe
        /// resubmits the same object as a delete.
        /// </summary>
        private SubscriptionRequest m_subscriptionRequest = new SubscriptionRequest(SubscriptionReqType.CONTRACT_FILE);
        private delegate void TimerDelegate(int nIDEvent);
        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Sets whole-row selection on the grid and creates the record dictionary that AddSymbol
        /// and SetRowIdx depend on.
        /// </summary>
        public GooglyForm(MdiTrading Mdi)
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            fgcGoogly.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            fgcGoogly.AllowSelection = true;
            fgcGoogly.AllowBigSelection = false;
            bool.TryParse(MdiTrading.m_ConnSettingsReader.BlinkTimer, out BlinkTimer);
            m_arDispRecords = new System.Collections.Generic.Dictionary<int, CiRecord>();
        }
        /// <summary>
        /// Builds only the controls; the record dictionary stays null and the grid keeps its
        /// designer settings.
        /// </summary>
        public GooglyForm(bool IsUp)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid starts with only the fixed header row 0, so record rows begin at 1; its columns
        /// come from the ColumnInfo resource and are looked up by the names Key and the field ids.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GooglyForm));
            this.fgcGoogly = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.splitGoogly = new System.Windows.Forms.SplitContainer();
            this.tstripGoogly = new System.Windows.Forms.ToolStrip();
            this.lblTrend = new System.Windows.Forms.ToolStripLabel();
            this.cntxSaveFrmSettings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.saveFormSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.fgcGoogly)).BeginInit();
            this.splitGoogly.Panel1.SuspendLayout();
            this.splitGoogly.Panel2.SuspendLayout();
            this.splitGoogly.SuspendLayout();
            this.tstripGoogly.SuspendLayout();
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
            this.fgcGoogly.Size = new System.Drawing.Size(546, 255);
            this.fgcGoogly.StyleInfo = resources.GetString("fgcGoogly.StyleInfo");
            this.fgcGoogly.TabIndex = 9;
            this.fgcGoogly.TabStop = false;
            this.fgcGoogly.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcGoogly.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcGoogly.Click += new System.EventHandler(this.fgcGoogly_Click);
            // 
            // splitGoogly
            // 
            this.splitGoogly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitGoogly.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitGoogly.IsSplitterFixed = true;
            this.splitGoogly.Location = new System.Drawing.Point(0, 0);
            this.splitGoogly.Name = "splitGoogly";
            this.splitGoogly.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitGoogly.Panel1
            // 
            this.splitGoogly.Panel1.Controls.Add(this.tstripGoogly);
            // 
            // splitGoogly.Panel2
            // 
            this.splitGoogly.Panel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("splitGoogly.Panel2.BackgroundImage")));
            this.splitGoogly.Panel2.Controls.Add(this.fgcGoogly);
            this.splitGoogly.Size = new System.Drawing.Size(546, 281);
            this.splitGoogly.SplitterDistance = 25;
            this.splitGoogly.SplitterWidth = 1;
            this.splitGoogly.TabIndex = 11;
            // 
            // tstripGoogly
            // 
            this.tstripGoogly.BackgroundImage = Trading.Properties.Resources.googly;
            this.tstripGoogly.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.tstripGoogly.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tstripGoogly.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tstripGoogly.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripGoogly.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblTrend});
            this.tstripGoogly.Location = new System.Drawing.Point(0, 0);
            this.tstripGoogly.Name = "tstripGoogly";
            this.tstripGoogly.Size = new System.Drawing.Size(546, 25);
            this.tstripGoogly.TabIndex = 5;
            // 
            // lblTrend
            // 
            this.lblTrend.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblTrend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lblTrend.Image = Trading.Properties.Resources.positive;
            this.lblTrend.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.lblTrend.Name = "lblTrend";
            this.lblTrend.Size = new System.Drawing.Size(94, 22);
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
            // GooglyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(546, 281);
            this.ContextMenuStrip = this.cntxSaveFrmSettings;
            this.Controls.Add(this.splitGoogly);
            this.Name = "GooglyForm";
            this.Text = "GooglyForm";
            ((System.ComponentModel.ISupportInitialize)(this.fgcGoogly)).EndInit();
            this.splitGoogly.Panel1.ResumeLayout(false);
            this.splitGoogly.Panel1.PerformLayout();
            this.splitGoogly.Panel2.ResumeLayout(false);
            this.splitGoogly.ResumeLayout(false);
            this.tstripGoogly.ResumeLayout(false);
            this.tstripGoogly.PerformLayout();
            this.cntxSaveFrmSettings.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        #region Methods

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }
        public void LoadInitialData()
        {
            // Without an NSEFO entry nothing is subscribed and ISUP is not advanced;
            // GetRowScripCode and GetActiveRow need this helper.
            if (MdiTrading.CurrentExchanges.ContainsKey("NSEFO"))
            {
                m_ExchangeHelper = MdiTrading.CurrentExchanges["NSEFO"];
            }
            else
            {
                return;
            }
            CreateRic();
            // The increment follows CreateRic, so the images follow the new parity: the first load
            // uses series 51, then ISUP becomes 2 and shows googly with positive; the next load
            // uses series 50, ISUP becomes 3 and shows googly_1 with negative.
            ISUP++;
            if (ISUP % 2 != 0)
            {

                tstripGoogly.BackgroundImage = Trading.Properties.Resources.googly_1;
                lblTrend.Image = Trading.Properties.Resources.negative;
                lblTrend.ImageScaling = ToolStripItemImageScaling.None;
            }
            else
            {
                tstripGoogly.BackgroundImage = Trading.Properties.Resources.googly;
                lblTrend.Image = Trading.Properties.Resources.positive;
                lblTrend.ImageScaling = ToolStripItemImageScaling.None;
            }
        }


        private void CreateRic()
        {
            for (int i = 0; i < 11; i++)
            {
                if (ISUP % 2 != 0)
                {
                    AddSymbol("1.91.51." + i.ToString());
                }
                else if (ISUP % 2 == 0)
                {
                    AddSymbol("1.91.50." + i.ToString());
                }

            }
            // Sent once after all records are added, so a single request carries every updater.
            MdsRequests.Subscribe(m_subscriptionRequest);
        }

        /// <summary>
        /// Exceptions are swallowed, so a failure part-way leaves whatever steps had already
        /// completed.
        /// </summary>
        private void AddSymbol(string Ric)
        {
            try
            {
                CiRecord rec;
                CiRecord pRec = new CiRecord();
                pRec.p_RIC = Ric;
                bool Found = false;
                // Linear scan over keys 1..Count; a missing key would throw into the empty catch.
                for (int i = 1; i <= m_arDispRecords.Count; i++)
                {
                    rec = m_arDispRecords[i];

                    if (rec.p_RIC == pRec.p_RIC)
                    {
                        Found = true;
                        break;
                    }
                }
                if (!Found)
                {

                    // The new key is Count+1: the third record gets key 3 and, below header row 0,
                    // grid row 3.
                    m_arDispRecords.Add((m_arDispRecords.Count + 1), pRec);
                    pRec.p_Key = m_arDispRecords.Count;
                    int nRow = m_arDispRecords.Count;
                    pRec.p_RowIndex = nRow;
                    // Field ids double as the grid column names that DoUpdate looks up.
                    pField = new CiField(4);
                    pRec.Add(4, ref pField, 7);//Scrip Code

                    pField = new CiField(10);
                    pRec.Add(10, ref pField, 1);//Bid Price

                    pField = new CiField(90);
                    pRec.Add(90, ref pField, 1);//Spot

                    pField = new CiField(11);
                    pRec.Add(11, ref pField, 2);//Bid Quantity

                    pField = new CiField(12);
                    pRec.Add(12, ref pField, 2);//Ask Quantity

                    pField = new CiField(17);
                    pRec.Add(17, ref pField, 4);//Ltp

                    pRec.SetFieldDisplayFormat();


                    pRec.GetArrayList();
                    // The row must exist before the Key cell is written, because SetRowIdx parses
                    // the Key cell of every data row.
                    fgcGoogly.AddItem("");

                    fgcGoogly.set_TextMatrix(nRow, fgcGoogly.ColumnCollection.IndexOf("Key"), pRec.p_Key.ToString());
                    SetRowIdx();
                    pRec.SetDisplayForm(this);
                    RecordUpdater pRecUpdater = new RecordUpdater();
                    pRecUpdater.SetDisplayRecord(ref pRec);
                    pRecUpdater.ListenSubject = pRec.p_RIC;
                    pRecUpdater.RemoveSubject = pRec.p_RIC;
                    m_subscriptionRequest.Add(pRecUpdater);
                }


            }
            catch
            {
            }
        }

        /// <summary>
        /// Resynchronises each record's p_RowIndex from the Key column, starting at row 1 to skip
        /// the header; an empty or non-numeric Key cell makes int.Parse throw.
        /// </summary>
        public void SetRowIdx()
        {
            for (int row = 1; row < fgcGoogly.Rows; row++)
            {
                string nKey = fgcGoogly.get_TextMatrix(row, fgcGoogly.ColumnCollection.IndexOf("Key"));
                int key = int.Parse(nKey);
                m_arDispRecords[key].p_RowIndex = row;
            }
            fgcGoogly.Refresh();
        }

        /// <summary>
        /// DoUpdate marshals itself when off the UI thread, and a second DoUpdate is queued while
        /// the form exists; since fields are written only while flagged with state 1 and then
        /// reset, the later pass rewrites nothing already shown. Exceptions are dropped.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            try
            {
                DoUpdate(rec);
                if (this.IsDisposed == false)
                {
                    DoUpdateDelegate deg = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(deg, new object[] { rec });
                }
            }
            catch { }

        }
        /// <summary>
        /// Clears content of every row after the given one through the last row, all columns; row 4
        /// clears rows 5 to Rows-1.
        /// </summary>
        public void Clear(int row)
        {
            C1.Win.C1FlexGrid.CellRange cr = fgcGoogly.GetCellRange(row + 1, 0, fgcGoogly.Rows - 1, fgcGoogly.Cols - 1);
            fgcGoogly.Clear(C1.Win.C1FlexGrid.ClearFlags.Content, cr);
        }

        public void DoUpdate(CiRecord a_rec)
        {
            try
            {
                // Writes go one row above the record's row index: the record at grid row 2 fills
                // grid row 1.
                int row = a_rec.p_RowIndex - 1;
                int col;
                CiField pField;
                String token = "";
                String strtoken = "";
                double dblvalue;
                CiRecord rec = new CiRecord();
                // Grid calls must run on the UI thread, so an off-thread call is re-queued there
                // and does nothing more itself.
                if (this.InvokeRequired == true)
                {
                    DoUpdateDelegate deg = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(deg, new object[] { a_rec });
                }
                else
                {
                    // The suffix-0 record is never displayed; field 11 gives a row to keep, so 6.4
                    // rounds to 6 and clears rows 7 onward, while an unparsable value gives 0 and
                    // clears every data row.
                    if (a_rec.p_RIC.EndsWith(".0"))
                    {
                        strtoken = a_rec.GetFieldDataByIndex(11).ToString();
                        double.TryParse(strtoken, out dblvalue);
                        int nIndex = Convert.ToInt32(dblvalue);
                        Clear(nIndex);
                        
                        return;
                    }
                    System.Collections.Generic.IList<CiField> pColl = a_rec.GetArrayList().Values;
                    for (int i = 0; i < pColl.Count; i++)
                    {
                        pField = pColl[i];
                        // State 1 marks a field changed since last display; resetting it to 0
                        // after writing stops later passes rewriting it.
                        if (pField.p_State == 1)
                        {

                            // Name, expiry and instrument type are looked up again from the
                            // field-4 scrip code for every changed field and written to columns
                            // 35, 37 and 36.
                            token = a_rec.GetFieldDataByIndex(4).ToString();
                            rec = GetRowScripCode(token);


                            a_rec.p_strName = rec.p_strName;
                            a_rec.p_expDate = rec.p_expDate;
                            a_rec.p_instType = rec.p_instType;
                            fgcGoogly.SetData(row, "35", a_rec.p_strName.ToString());
                            fgcGoogly.SetData(row, "37", a_rec.p_expDate.ToString());
                            fgcGoogly.SetData(row, "36", a_rec.p_instType.ToString());
                            col = fgcGoogly.ColumnCollection.IndexOf(pField.p_Fid.ToString());
                            // Doubles are formatted with the field's precision string; other
                            // values are written as they are.
                            fgcGoogly.SetData(row, col, pField.p_Data.GetType() == typeof(double) ? ((double)pField.p_Data).ToString(pField.SetGetPrecision) : pField.p_Data);
                            pField.p_State = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " GooglyUpdate " + ex.ToString());
            }
        }
        /// <summary>
        /// Changes the shared request's type to DELETE in place and resends it with the same
        /// updaters, so the request keeps that type afterwards.
        /// </summary>
        public void Unsubscribe()
        {
            if (m_subscriptionRequest != null)
            {
                m_subscriptionRequest.RequestType = SubscriptionReqType.DELETE;
                MdsRequests.Subscribe(m_subscriptionRequest);
            }

        }
        private void fgcGoogly_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Builds a throwaway record holding only name, expiry and instrument type, so
        /// LoadInitialData must have set m_ExchangeHelper first.
        /// </summary>
        public CiRecord GetRowScripCode(string scripcode)
        {
            CiRecord pRec = new CiRecord();
            SelectedSymbol currSymbol = m_ExchangeHelper.GetSymbolDetails(scripcode);
            pRec.p_strName = currSymbol.strSymbol;
            pRec.p_expDate = currSymbol.strExpDate;
            pRec.p_instType = currSymbol.strInstType;
            return pRec;
        }

        public CiRecord GetActiveRow()
        {
            CiRecord pRec = new CiRecord();
            string strtoken = "";
            string strBid = "";
            string strSpot = "";
            // RowSel 0 is the header, so only data rows pass; the cells are then read from Row.
            if (fgcGoogly.RowSel > 0)
            {
                strtoken = fgcGoogly.get_TextMatrix(fgcGoogly.Row, fgcGoogly.ColumnCollection.IndexOf("4"));
                if (string.IsNullOrEmpty(strtoken))
                {
                    return null;
                }
                strBid = fgcGoogly.get_TextMatrix(fgcGoogly.Row, fgcGoogly.ColumnCollection.IndexOf("10"));
                strSpot = fgcGoogly.get_TextMatrix(fgcGoogly.Row, fgcGoogly.ColumnCollection.IndexOf("90"));
                pField = new CiField(7);
                pRec.Add(7, ref pField, 1);

                pField = new CiField(9);
                pRec.Add(9, ref pField, 1);

                SelectedSymbol currSymbol = m_ExchangeHelper.GetSymbolDetails(strtoken);
                pRec.p_strName = currSymbol.strSymbol;
                pRec.p_strSeries = currSymbol.strSeries;
                pRec.p_Exchange = currSymbol.strExchange;
                pRec.p_expDate = currSymbol.strExpDate;
                pRec.p_instType = currSymbol.strInstType;
                pRec.p_strikePrice = currSymbol.strStrike;
                pRec.p_optType = currSymbol.strOptType;
                pRec.p_strScripcode = currSymbol.strVenuScripCode;
                // Fields 9 and 7 both receive the bid price; an empty or non-numeric bid cell
                // makes Double.Parse throw to the caller.
                pRec.GetArrayList()[9].p_Data = (object) Double.Parse(strBid);
                pRec.GetArrayList()[7].p_Data = (object)Double.Parse(strBid);
                pRec.p_strSpot = strSpot;
                // This later assignment leaves the grid token, not the venue code, as the scrip
                // code.
                pRec.p_strScripcode = strtoken;
                return pRec;
            }
            return null;
        }

        /// <summary>
        /// Lets SaveAndRestore3 persist this form's settings from the context menu.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 formProperty = new SaveAndRestore3();
            formProperty.formPropertiesSave(this);
        }

    }
}

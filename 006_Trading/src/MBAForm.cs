/*
 * Shows a live depth-and-values view for one selected contract. Combos in the top panel pick the
 * contract: exchange, instrument type, symbol, expiry, strike and option type for "FO" exchanges,
 * or exchange, symbol, series and scrip code otherwise. addSymol checks that choice and passes it
 * to Subscribe, which clears the display, loads intraday positions for the mark-to-market totals,
 * stores the contract in m_record, gets RICs from the exchange helper and swaps the live
 * subscriptions through the record updaters. Feed data arrives through the two UpdateWatch
 * overloads, which move onto the UI thread and do nothing while IsResetContent is set.
 * ResetFAOMBAContent sets that flag and Subscribe clears it. Saved column widths, colours and
 * fonts are loaded on Load and applied as either the custom or the default look.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System.Data.SqlClient;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    public class MBAForm : MagicForm
    {
        /// <summary>
        /// Each RecordUpdater is bound to one record in the constructor through SetDisplayRecord.
        /// Subscribe later hands it the previously subscribed RIC, so the updater can swap the old
        /// subject for the new one.
        /// </summary>
        RecordUpdater m_recUpdate;
        RecordUpdater m_SpotrecUpdate;
        RecordUpdater m_MWrecUpdate;
        /// <summary>
        /// Holds the identity of the subscribed contract (exchange, type, name, expiry, strike,
        /// option type, series). Subscribe compares against it to skip a repeat, and the selection
        /// handlers compare against it to decide whether the shown values are now stale and must be
        /// cleared.
        /// </summary>
        public CiRecord m_record ;
        /// <summary>
        /// Record for the underlying spot price of an "FO" contract. Subscribe sets p_Spot to true
        /// on it, and UpdateWatch then routes only its fid 10 into the depth grid instead of the
        /// values grid.
        /// </summary>
        public CiRecord m_Spotrecord ;
        public CiRecord m_MWrecord;

        /// <summary>
        /// Buffers that ExchangeHelper fills by reference. LoadSymbol, LoadDates and
        /// LoadStrikePrice copy them into the combos.
        /// </summary>
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;

        Workspace pWrkSpc;
        
        /// <summary>
        /// Delegates used with BeginInvoke so that feed callbacks from other threads are replayed
        /// on the UI thread.
        /// </summary>
        private delegate void DoUpdateArrayDelegate(Dictionary<int, ArrayList> a_arrMbpList);
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        private delegate void TimerDelegate();

        /// <summary>
        /// Ranges over the merged rows 6 to 8 of the values grid: captions and values for sector
        /// and subsector, plus the gain/loss and MTM totals that SetCalculation writes.
        /// setCustomFlexGrid and setDefaultFlexGrid rebuild them. In Arabic mode only the sector
        /// and subsector ranges are mirrored, and rngGorL and rngMTM keep the cells they last held.
        /// </summary>
        C1.Win.C1FlexGrid.CellRange rngsector;
        C1.Win.C1FlexGrid.CellRange rngsubsect;
        C1.Win.C1FlexGrid.CellRange rngsectVal;
        C1.Win.C1FlexGrid.CellRange rngsubsectVal;
        C1.Win.C1FlexGrid.CellRange rngValue;
        C1.Win.C1FlexGrid.CellRange rngQty;
        C1.Win.C1FlexGrid.CellRange rngGorL;
        C1.Win.C1FlexGrid.CellRange rngMTM;

        CTimer m_Timer;
        /// <summary>
        /// RICs from the last Subscribe. Each is passed to OnSubscribeUnSubscribe on the next
        /// Subscribe and only then replaced by the new RIC, so the updater always receives the
        /// subject it should release.
        /// </summary>
        string oldRicMbp = "";
        string oldRicWatch = "";
        string oldRicSpot = "";
        /// <summary>
        /// First-level values of fids 6, 7, 8 and 9, as the last depth update gave them.
        /// UpdateWatch stores them, and CheckChangesMBP compares them.
        /// </summary>
        string strBBQ = "";
        string strBBP = "";
        string strBSQ = "";
        string strBSP = "";
        string a_strBBQ = "";
        string a_strBBP = "";
        string a_strBSQ = "";
        string a_strBSP = "";
        string strBWAP = "";
        string strSWAP = "";
        string strBIMPCOST = "";
        string strSIMPCOST = "";

        string strORDBPRICE = "";
        string strSORDPRICE = "";

        /// <summary>
        /// While false, the selection-change handlers never clear the display. It is public and is
        /// set from outside this class.
        /// </summary>
        public bool b_AfterLoad = false;
        bool b_IsMbpInitialData = false;
        
        public bool IsActiveMBPFAO = false;
        /// <summary>
        /// Gate for both UpdateWatch overloads: true from ResetFAOMBAContent until Subscribe
        /// finishes, so values from the previous contract cannot be drawn into the cleared grids.
        /// </summary>
        bool IsResetContent = false;
        
        MdiTrading frmMdi;
        SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Filled by SaveAndRestore3.LoadCols in MBAForm_Load. The colorFont entries are
        /// positional, as setCustomColors reads them: 0 fixed back colour, 1 fixed font, 2 fixed
        /// fore colour, 3 body font, 4 fore colour, 5 back colour, 6 alternate colour, 7 background
        /// colour, 8 grid line style, 13 the flag that picks the custom look.
        /// </summary>
        Dictionary<string, bool> colDetails;
        Color buyRowColor, sellRowColor;
        bool isSaved = false;
        /// <summary>
        /// Widths from LoadCols. Like columnWidth, it holds the depth grid's columns first and then
        /// the values grid's, so the values grid's column i is at index depthColumnCount + i.
        /// </summary>
        List<int> colWidth;
        string s = "";
        List<string> colorFont;
        /// <summary>
        /// Widths from LoadColumnDtls, laid out like colWidth. frmSize holds the saved form width
        /// at index 0 and height at index 1.
        /// </summary>
        List<int> columnWidth;
        List<int> frmSize;
        /// <summary>
        /// Text read back from the saved column details. bool.Parse turns it into isMbpRestre,
        /// which decides whether the saved widths and form size are applied.
        /// </summary>
        string isColWidSet;
        bool isMbpRestre;
        /// <summary>
        /// Caption parts for the current contract. Subscribe sets them from the exchange helper's
        /// symbol data. Each starts as a single space, and each keeps its earlier value when the
        /// symbol data holds null.
        /// </summary>
        string strSector = " ";
        string strSubSector = " ";
        string strindustry = " ";
        public OMSDTOFactory lobjDTOFactory = null;
        ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Format string from ExchangeHelper.GetPrecision, used for every double written to the
        /// grids. LoadInitialData, the exchange combo handler and each row in SetCalculation
        /// overwrite it, so it follows the exchange seen last.
        /// </summary>
        private string nPrecision;
        public bool b_LtradePrice = false;
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        /// <summary>
        /// Intraday position table from the last MTMCalculation. UpdateWatch keeps it so each new
        /// fid 10 value can recompute the MTM totals without asking the server again.
        /// </summary>
        DataTable d_Table;
        SelectedSymbol a_Symbol;

        Color m_BackGroundColor;
        Image m_BackGroundImage;

        MdiTrading frmMdiTrad;

        bool m_ShowMBAForm = false;
        ApplyThemes frmApplyThemes;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label StrikePrice;
        private System.Windows.Forms.Label lblExpDate;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.Label lblInsType;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcMBAFAO;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFaoSymbols;
        private System.Windows.Forms.Label lbl100000;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblLine;
        public System.Windows.Forms.ComboBox cmbStrike;
        public System.Windows.Forms.ComboBox cmbDate;
        public System.Windows.Forms.ComboBox cmbSymbol;
        public System.Windows.Forms.ComboBox cmbInstType;
        public System.Windows.Forms.ComboBox cmbOptType;
        public System.Windows.Forms.ComboBox cmbExchange;
        private System.Windows.Forms.Label lblExchange;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcValues1;
        public System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.ToolStrip tstripMBPAll;
        public System.Windows.Forms.ToolStripLabel tslMBPAll;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ContextMenuStrip mbpContextMnu;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveColumnSettingsToolStripMenuItem;
        private System.Windows.Forms.SplitContainer splitContainer2;
        public System.Windows.Forms.ComboBox cmbScripcode;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.ComboBox cmbNseScripCode;
        public System.Windows.Forms.ComboBox cmbBseSymbol;
        public System.Windows.Forms.ComboBox cmbNseSymbol;
        public System.Windows.Forms.ComboBox cmbBseScripCode;
        private System.Windows.Forms.ToolStripMenuItem saveFormToolStripMenuItem;

        /// <summary>
        /// Builds the contract's depth and values records and the spot record and sets up the
        /// merged value ranges. Exchanges come from MdiTrading.CurrentExchanges, so they must be
        /// loaded before the form is created.
        /// </summary>
        public MBAForm(MdiTrading m_frmMdi)
        {
            // InitializeComponent must run before anything else here, because the lines below use
            // cmbExchange and fgcValues1.
            InitializeComponent();
            frmMdiTrad = m_frmMdi;
            // The exchange list is copied once from the shared dictionary's keys. Exchanges added
            // to it later do not appear in this combo.
            foreach (string key in MdiTrading.CurrentExchanges.Keys)
            {
                cmbExchange.Items.Add(key);
            }
            colDetails = new Dictionary<string, bool>();
            colorFont = new List<string>();
            colWidth = new List<int>();
            a_DateList = new List<string>();
            a_strikeList = new List<string>();
            a_SymList = new List<string>();
            columnWidth = new List<int>();
            frmSize = new List<int>();

            // The depth record takes a fixed list of ten fids, each added under its own number.
            // UpdateWatch(Dictionary) writes depth arrays into fgcMBAFAO columns whose names match
            // these fids.
            m_record = new CiRecord();
            m_record.SetDisplayForm(this);
            CiField FidField;

            FidField = new CiField(6);
            m_record.Add(6, ref FidField, 7);
            FidField = new CiField(7);
            m_record.Add(7, ref FidField, 1);
            FidField = new CiField(8);
            m_record.Add(8, ref FidField, 2);
            FidField = new CiField(9);
            m_record.Add(9, ref FidField, 2);
            FidField = new CiField(90);
            m_record.Add(90, ref FidField, 1);
            FidField = new CiField(91);
            m_record.Add(91, ref FidField, 1);
            FidField = new CiField(92);
            m_record.Add(92, ref FidField, 7);
            FidField = new CiField(93);
            m_record.Add(93, ref FidField, 7);
            FidField = new CiField(103);
            m_record.Add(103, ref FidField, 7);
            FidField = new CiField(104);
            m_record.Add(104, ref FidField, 7);
            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);

            // The contract's own values (the values grid) come on its watch subject, as in the
            // MBP window.
            m_MWrecord = new CiRecord();
            m_MWrecord.SetDisplayForm(this);
            // MdiTrading.WatchFid gives the watch and spot records the same field list, so both
            // records carry the fids that UpdateWatch(CiRecord) maps into cells.
            m_MWrecord.LoadFIDs(MdiTrading.WatchFid);
            m_MWrecUpdate = new RecordUpdater();
            m_MWrecUpdate.SetDisplayRecord(ref m_MWrecord);

            m_Spotrecord = new CiRecord();
            m_Spotrecord.SetDisplayForm(this);
            m_Spotrecord.LoadFIDs(MdiTrading.WatchFid);

            m_SpotrecUpdate = new RecordUpdater();
            m_SpotrecUpdate.SetDisplayRecord(ref m_Spotrecord);

            // These initial ranges assume the left-to-right layout. setCustomFlexGrid and
            // setDefaultFlexGrid build them again once the language direction is known.
            rngsector = fgcValues1.GetCellRange(6, 0, 6, 1);
            rngsubsect = fgcValues1.GetCellRange(7, 0, 7, 1);

            rngsectVal = fgcValues1.GetCellRange(6, 2, 6, 5);
            rngsubsectVal = fgcValues1.GetCellRange(7, 2, 7, 5);

            rngGorL = fgcValues1.GetCellRange(8, 1, 8, 2);
            rngMTM = fgcValues1.GetCellRange(8, 4, 8, 5);

            frmMdi = (MdiTrading)MdiParent;
            a_Symbol = new SelectedSymbol();
            saveandrestre = new SaveAndRestore3();
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        private void setFAOMBPColWidth()
        {
            // Fixed pixel widths for the six depth columns, with no regard to saved settings.
            fgcMBAFAO.ColumnCollection[0].Width = 50;
            fgcMBAFAO.ColumnCollection[1].Width = 60;
            fgcMBAFAO.ColumnCollection[2].Width = 60;
            fgcMBAFAO.ColumnCollection[3].Width = 60;
            fgcMBAFAO.ColumnCollection[4].Width = 60;
            fgcMBAFAO.ColumnCollection[5].Width = 57;
        }

        private void setfgcValClWidth()
        {
            fgcValues1.ColumnCollection[0].Width = 42;
            fgcValues1.ColumnCollection[1].Width = 75;
            fgcValues1.ColumnCollection[2].Width = 43;
            fgcValues1.ColumnCollection[3].Width = 50;
            fgcValues1.ColumnCollection[4].Width = 50;
            fgcValues1.ColumnCollection[5].Width = 50;
        }

        public void setCustomColors()
        {
            bool beqty = false;
            // bool.Parse throws unless colorFont[13] is "True" or "False" (in any letter case).
            // When it is false the saved colours are ignored and the default look is used, with
            // saved widths and size restored.
            beqty = bool.Parse(colorFont[13]);
            if (beqty == false)
            {
                this.setDefaultFlexGrid();
                // Restores the saved widths with the depth grid's widths first. With six depth
                // columns and six value columns, columnWidth needs twelve entries: indices 0 to 5
                // for the depth grid and 6 to 11 for the values grid.
                if (isMbpRestre == true)
                {
                    if (columnWidth.Count != 0)
                    {
                        for (int i = 1; i <= fgcMBAFAO.ColumnCollection.Count; i++)
                        {
                            fgcMBAFAO.set_ColWidth(i - 1, columnWidth[i - 1]);
                        }
                        for (int i = 0; i < fgcValues1.ColumnCollection.Count; i++)
                        {
                            fgcValues1.set_ColWidth(i, columnWidth[fgcMBAFAO.ColumnCollection.Count + i]);
                        }

                        if (frmSize.Count != 0)
                        {
                            this.Size = new Size(frmSize[0], frmSize[1]);
                        }
                    }
                }
                // Cleared so that a later call to setDefaultFlexGrid or setCustomFlexGrid does not
                // apply the saved widths a second time.
                isMbpRestre = false;                
            }
            else
            {
                string[] arythemes = new string[3] { "", "", "" };
                // The saved colours are stored as ARGB integers in text form, so each one goes
                // through int.Parse and Color.FromArgb. Text that is not a number throws here.
                fgcMBAFAO.BackColorFixed = Color.FromArgb(int.Parse(colorFont[0]));
                fgcMBAFAO.ForeColor = Color.FromArgb(int.Parse(colorFont[4]));
                fgcMBAFAO.BackColor = Color.FromArgb(int.Parse(colorFont[5]));
                // buyRowColor and sellRowColor take the plain and alternate row colours. The
                // values grid section below sets them again from the same saved entries.
                buyRowColor = fgcMBAFAO.BackColor;
                fgcMBAFAO.BackColorAlternate = Color.FromArgb(int.Parse(colorFont[6]));
                sellRowColor = fgcMBAFAO.BackColorAlternate;
                fgcMBAFAO.BackColorBkg = Color.FromArgb(int.Parse(colorFont[7]));

                // Only two grid line styles are restored: flat when the saved text matches
                // flexGridFlat, and none for any other text.
                if (colorFont[8] == GridStyleSettings.flexGridFlat.ToString())
                {
                    fgcMBAFAO.GridLinesFixed = GridStyleSettings.flexGridFlat;
                    fgcMBAFAO.GridLines = GridStyleSettings.flexGridFlat;
                }
                else
                {
                    fgcMBAFAO.GridLinesFixed = GridStyleSettings.flexGridNone;
                    fgcMBAFAO.GridLines = GridStyleSettings.flexGridNone;
                }
                string[] strryarray = new string[3] { "", "", "" };
                // The saved font text splits on ':' into name, size, bold flag and italic flag.
                // For example, "Tahoma:8.25:True:False" gives a bold Tahoma at 8.25 points. Bold
                // wins when both flags are "True". If the flags are not exactly "True" or "False",
                // the font stays as it was.
                strryarray = colorFont[1].Split(':');
                
                // Marks that saved settings were applied, so MBAForm_Load goes on to
                // setCustomFlexGrid rather than the default look.
                isSaved = true;

                if (strryarray[2] != null && strryarray[2].Equals("True"))
                    fgcMBAFAO.Styles.Fixed.Font = new Font(strryarray[0], float.Parse(strryarray[1].ToString()), FontStyle.Bold);
                else if (strryarray[3] != null && strryarray[3].Equals("True"))
                    fgcMBAFAO.Styles.Fixed.Font = new Font(strryarray[0], float.Parse(strryarray[1].ToString()), FontStyle.Italic);
                else if (strryarray[2] != null && strryarray[2].Equals("False") && strryarray[3] != null && strryarray[3].Equals("False"))
                    fgcMBAFAO.Styles.Fixed.Font = new Font(strryarray[0], float.Parse(strryarray[1].ToString()), FontStyle.Regular);

                fgcMBAFAO.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(colorFont[2]));


                arythemes = new string[3] { "", "", "" };
                // Same font parsing as for the fixed cells, but applied to the grid body font.
                arythemes = colorFont[3].Split(':');
                if (arythemes[2] != null && arythemes[2].Equals("True"))
                    fgcMBAFAO.Font = new Font(arythemes[0], float.Parse(arythemes[1].ToString()), FontStyle.Bold);
                else if (arythemes[3] != null && arythemes[3].Equals("True"))
                    fgcMBAFAO.Font = new Font(arythemes[0], float.Parse(arythemes[1].ToString()), FontStyle.Italic);
                else if (arythemes[2] != null && arythemes[2].Equals("False") && arythemes[3] != null && arythemes[3].Equals("False"))
                    fgcMBAFAO.Font = new Font(arythemes[0], float.Parse(arythemes[1].ToString()), FontStyle.Regular);

                // The values grid gets the same saved colours, line style and fonts as the depth
                // grid, so both grids always match.
                fgcValues1.BackColorFixed = Color.FromArgb(int.Parse(colorFont[0]));
                fgcValues1.ForeColor = Color.FromArgb(int.Parse(colorFont[4]));
                fgcValues1.BackColor = Color.FromArgb(int.Parse(colorFont[5]));
                buyRowColor = fgcValues1.BackColor;
                fgcValues1.BackColorAlternate = Color.FromArgb(int.Parse(colorFont[6]));
                sellRowColor = fgcValues1.BackColorAlternate;
                fgcValues1.BackColorBkg = Color.FromArgb(int.Parse(colorFont[7]));
                

                if (colorFont[8] == GridStyleSettings.flexGridFlat.ToString())
                {
                    fgcValues1.GridLinesFixed = GridStyleSettings.flexGridFlat;
                    fgcValues1.GridLines = GridStyleSettings.flexGridFlat;
                }
                else
                {
                    fgcValues1.GridLinesFixed = GridStyleSettings.flexGridNone;
                    fgcValues1.GridLines = GridStyleSettings.flexGridNone;
                }

                strryarray = new string[3] { "", "", "" };
                strryarray = colorFont[1].Split(':');

                if (strryarray[2] != null && strryarray[2].Equals("True"))
                    fgcValues1.Styles.Fixed.Font = new Font(strryarray[0], float.Parse(strryarray[1].ToString()), FontStyle.Bold);
                else if (strryarray[3] != null && strryarray[3].Equals("True"))
                    fgcValues1.Styles.Fixed.Font = new Font(strryarray[0], float.Parse(strryarray[1].ToString()), FontStyle.Italic);
                else if (strryarray[2] != null && strryarray[2].Equals("False") && strryarray[3] != null && strryarray[3].Equals("False"))
                    fgcValues1.Styles.Fixed.Font = new Font(strryarray[0], float.Parse(strryarray[1].ToString()), FontStyle.Regular);

                fgcValues1.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(colorFont[2]));


                arythemes = new string[3] { "", "", "" };
                arythemes = colorFont[3].Split(':');
                if (arythemes[2] != null && arythemes[2].Equals("True"))
                    fgcValues1.Font = new Font(arythemes[0], float.Parse(arythemes[1].ToString()), FontStyle.Bold);
                else if (arythemes[3] != null && arythemes[3].Equals("True"))
                    fgcValues1.Font = new Font(arythemes[0], float.Parse(arythemes[1].ToString()), FontStyle.Italic);
                else if (arythemes[2] != null && arythemes[2].Equals("False") && arythemes[3] != null && arythemes[3].Equals("False"))
                    fgcValues1.Font = new Font(arythemes[0], float.Parse(arythemes[1].ToString()), FontStyle.Regular);
            }
        }

        /// <summary>
        /// Opens the form on a symbol chosen elsewhere. A null symbol or an exchange missing from
        /// CurrentExchanges ends the call with nothing changed. Otherwise it subscribes, shows the
        /// identity in the one-row symbol grid, and sets the combos to match.
        /// </summary>
        public void LoadInitialData(SelectedSymbol a_SelectedSymbol)
        {
            if (a_SelectedSymbol != null)
            {

                ExchangeHelper ExgHelper;
                string Exchange, InstType, strSymbol, expDate, strikePrice, optionType,strSeries="";
                Exchange = a_SelectedSymbol.strExchange;
                InstType = a_SelectedSymbol.strInstType;
                strSymbol = a_SelectedSymbol.strSymbol;
                expDate = a_SelectedSymbol.strExpDate;
                strikePrice = a_SelectedSymbol.strStrike;
                optionType = a_SelectedSymbol.strOptType;

                strSeries = a_SelectedSymbol.strSeries;
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                    // The precision is refreshed here because the values of the new contract are
                    // formatted with it.
                    nPrecision = ExgHelper.GetPrecision();
                }
                else
                {
                    return;
                }

                // The scrip code is looked up before subscribing. Only the NSE and BSE scrip code
                // combos display it.
                string strScripCode = ExgHelper.GetScripCode(a_SelectedSymbol);

                // Subscribing comes before the combos are set, so m_record already holds this
                // contract when the combo change handlers compare against it.
                Subscribe(Exchange, InstType, strSymbol, expDate, strikePrice, optionType, strSeries);
                fgcFaoSymbols.SetData(1, "Exg", Exchange);
                fgcFaoSymbols.SetData(1, "symbol", strSymbol);
                fgcFaoSymbols.SetData(1, "instType", InstType);
                fgcFaoSymbols.SetData(1, "expDate", expDate);
                fgcFaoSymbols.SetData(1, "strikePrice", strikePrice);
                fgcFaoSymbols.SetData(1, "optType", optionType);
                cmbExchange.SelectedItem = Exchange;
                // "FO" exchanges use the shared symbol and scrip combos, and the NSE and BSE
                // combos are hidden. Other exchanges show their own symbol and scrip code combos,
                // with series enabled and the derivative fields disabled.
                if (ExgHelper.SetGetExgType.Equals("FO"))
                {
                    cmbScripcode.Enabled = true;
                    cmbScripcode.Visible = true;
                    cmbSymbol.Enabled = true;
                    cmbSymbol.Visible = true;
                    cmbNseSymbol.Enabled = false;
                    cmbNseSymbol.Visible = false;
                    cmbNseScripCode.Enabled = false;
                    cmbNseScripCode.Visible = false;
                    cmbBseSymbol.Enabled = false;
                    cmbBseSymbol.Visible = false;
                    cmbBseScripCode.Enabled = false;
                    cmbBseScripCode.Visible = false;

                    cmbSeries.Items.Clear();
                    addInstrumentType();
                    cmbInstType.SelectedItem = InstType;
                    LoadSymbol();
                    cmbSymbol.SelectedItem = strSymbol;
                    cmbDate.SelectedItem = expDate;
                    cmbInstType.Enabled = true;
                    cmbDate.Enabled = true;
                    cmbSeries.Enabled = false;
                    cmbScripcode.Enabled = false;
                    cmbSymbol.Focus();
                }
                else
                {
                    cmbSeries.Enabled = true;
                    cmbInstType.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                    if (Exchange == "NSE")
                    {
                        cmbNseSymbol.Enabled = true;
                        cmbNseSymbol.Visible = true;
                        cmbNseScripCode.Enabled = true;
                        cmbNseScripCode.Visible = true;
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbSymbol.Enabled = false;
                        cmbSymbol.Visible = false;
                        // The symbol and scrip code lists for NSE or BSE are loaded only the first
                        // time, when the symbol combo is still empty. After that the loaded lists
                        // are reused.
                        if (cmbNseSymbol.Items.Count == 0)
                        {
                            LoadNSESymbol();
                            ExgHelper.SetScripCodeCombo(ref cmbNseScripCode);
                        }
                        cmbNseSymbol.SelectedItem = strSymbol;
                        cmbSeries.SelectedItem = strSeries;
                        cmbNseScripCode.Text = strScripCode;
                        cmbNseSymbol.Focus();
                    }
                    else if (Exchange == "BSE")
                    {
                        cmbBseSymbol.Enabled = true;
                        cmbBseSymbol.Visible = true;
                        cmbBseScripCode.Enabled = true;
                        cmbBseScripCode.Visible = true;
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbSymbol.Enabled = false;
                        cmbSymbol.Visible = false;
                        if (cmbBseSymbol.Items.Count == 0)
                        {
                            LoadBSESybol();
                            ExgHelper.SetScripCodeCombo(ref cmbBseScripCode);
                        }
                        cmbBseSymbol.SelectedItem = strSymbol;
                        cmbSeries.SelectedItem = strSeries;
                        cmbBseScripCode.Text = strScripCode;
                        cmbBseSymbol.Focus();
                    }

                }
            }
        }

        /// <summary>
        /// Opens the form on an existing record, taking the contract identity from the record's
        /// properties. This overload also loads dates and, for options, strikes. It does not
        /// refresh nPrecision.
        /// </summary>
        public void LoadInitialData(CiRecord cRec)
        {
            ExchangeHelper ExgHelper;
            string Exchange, InstType, strSymbol, expDate, strikePrice, optionType,strSeries = "";
            Exchange = cRec.p_Exchange;
            InstType = cRec.p_instType;
            strSymbol = cRec.p_strName;
            expDate = cRec.p_expDate;
            strikePrice = cRec.p_strikePrice;
            optionType = cRec.p_optType;
            strSeries = cRec.p_strSeries;
            // An exchange missing from CurrentExchanges ends the call before subscribing.
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }

            Subscribe(Exchange, InstType, strSymbol, expDate, strikePrice, optionType, strSeries);
            fgcFaoSymbols.SetData(1, "Exg", Exchange);
            fgcFaoSymbols.SetData(1, "symbol", strSymbol);
            fgcFaoSymbols.SetData(1, "instType", InstType);
            fgcFaoSymbols.SetData(1, "expDate", expDate);
            fgcFaoSymbols.SetData(1, "strikePrice", strikePrice);
            fgcFaoSymbols.SetData(1, "optType", optionType);
            cmbExchange.SelectedItem = Exchange;
            if (ExgHelper.SetGetExgType.Equals("FO"))
            {
                addInstrumentType();
                cmbInstType.SelectedItem = InstType;
                LoadSymbol();
                cmbSymbol.SelectedItem = strSymbol;
                LoadDates();
                cmbDate.SelectedItem = expDate;
                cmbInstType.Enabled = true;
                cmbDate.Enabled = true;
                cmbSeries.Enabled = false;
                // Instrument types are classed by prefix. "FUT" disables strike and option type,
                // "OPT" enables and fills them, and any other type also disables the expiry.
                // addSymol then sends empty strings for every disabled field.
                if (InstType.StartsWith("FUT"))
                {
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }
                else if (InstType.StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                    LoadStrikePrice();
                    cmbStrike.SelectedItem = strikePrice;
                    cmbOptType.SelectedItem = optionType;
                }
                else
                {
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }
            }
            else
            {
                cmbSeries.Enabled = true;
                cmbInstType.Enabled = false;
                cmbDate.Enabled = false;
                cmbStrike.Enabled = false;
                cmbOptType.Enabled = false;
                cmbSymbol.SelectedItem = strSymbol;
                cmbSeries.SelectedItem = strSeries;
            }

            cmbSymbol.Focus();
        }

        public void SetFlexText()
        {
            // The position captions (gain/loss, MTM, quantity and value) are written only when the
            // popups setting lacks "HODB". The same check guards the position figures in
            // Subscribe, SetCalculation and ResetFAOMBAContent.
            if (MdiTrading.m_ConnSettingsReader.popups.Contains("HODB") == false)
            {
                fgcValues1.set_TextMatrix(8, fgcValues1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("Gain/LossMBP"));
                fgcValues1.set_TextMatrix(8, fgcValues1.ColumnCollection.IndexOf("3"), MdiTrading.resources.GetString("MTMPos"));
                fgcMBAFAO.set_TextMatrix(7, fgcMBAFAO.ColumnCollection.IndexOf("9"), MdiTrading.resources.GetString("Qty"));
                fgcMBAFAO.set_TextMatrix(7, fgcMBAFAO.ColumnCollection.IndexOf("8"), MdiTrading.resources.GetString("ValueMBP"));
            }
            // Columns are found by name: the values grid names its columns "0" to "5", and the
            // depth grid names its columns by fid. If IndexOf finds no column with that name it
            // returns -1.
            fgcValues1.set_TextMatrix(1, fgcValues1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("LTQ"));
            fgcValues1.set_TextMatrix(2, fgcValues1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("LTT"));
            fgcValues1.set_TextMatrix(3, fgcValues1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("ATP"));
            fgcValues1.set_TextMatrix(4, fgcValues1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("TTQty"));
            fgcValues1.set_TextMatrix(5, fgcValues1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("TTVal"));

            fgcValues1.set_TextMatrix(1, fgcValues1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("Open"));
            fgcValues1.set_TextMatrix(2, fgcValues1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("High"));
            fgcValues1.set_TextMatrix(3, fgcValues1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("Low"));
            fgcValues1.set_TextMatrix(4, fgcValues1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("Close"));
            fgcValues1.set_TextMatrix(5, fgcValues1.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("PrvC Price"));

            fgcValues1.set_TextMatrix(1, fgcValues1.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("%Chg"));
            fgcValues1.set_TextMatrix(2, fgcValues1.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("Net Chg"));
            
            fgcMBAFAO.set_TextMatrix(6, fgcMBAFAO.ColumnCollection.IndexOf("74"), MdiTrading.resources.GetString("TBQty"));
            fgcMBAFAO.set_TextMatrix(6, fgcMBAFAO.ColumnCollection.IndexOf("9"), MdiTrading.resources.GetString("TSQty"));

            fgcMBAFAO.set_TextMatrix(7, fgcMBAFAO.ColumnCollection.IndexOf("74"), MdiTrading.resources.GetString("DPRCeil"));
            fgcMBAFAO.set_TextMatrix(7, fgcMBAFAO.ColumnCollection.IndexOf("6"), MdiTrading.resources.GetString("DPRFloor"));
        }
        /// <summary>
        /// Reloads the saved column details and then builds the merged caption ranges again. The
        /// colour and font dialog calls it when the custom look is chosen, and MBAForm_Load calls
        /// it when saved colours were applied.
        /// </summary>
        public void setCustomFlexGrid()
        {
            isMbpRestre = false;
            columnWidth.Clear();

            // A failed load of column details is ignored. isColWidSet then keeps its earlier
            // value, or leaves the form at its size.
            try
            {
                // frmSize is cleared inside the try, so if the load fails the size list stays
                // empty and the form keeps its size.
                frmSize.Clear();

                saveandrestre.LoadColumnDtls(this.Name, fgcMBAFAO, fgcValues1, ref columnWidth, ref isColWidSet, ref frmSize);
            }
            catch
            { }

            if (isColWidSet != null)
            {
                // bool.Parse accepts only "True" or "False" in any letter case and throws on other
                // text, and this call is outside the try.
                isMbpRestre = bool.Parse(isColWidSet);
            }

            if (isMbpRestre == true)
            {
                if (columnWidth.Count != 0)
                {                    
                    // Saved widths are applied only when the flag says so and the list is not
                    // empty. The list must hold at least as many entries as the two grids have
                    // columns together.
                    for (int i = 1; i <= fgcMBAFAO.ColumnCollection.Count; i++)
                    {
                        fgcMBAFAO.set_ColWidth(i - 1, columnWidth[i - 1]);
                    }
                    for (int i = 0; i < fgcValues1.ColumnCollection.Count; i++)
                    {
                        fgcValues1.set_ColWidth(i, columnWidth[fgcMBAFAO.ColumnCollection.Count + i]);
                    }
                }

                if (frmSize.Count != 0)
                {
                    this.Size = new Size(frmSize[0], frmSize[1]);
                }
            }

            // Cleared so that the saved widths are applied once per restore.
            isMbpRestre = false;
            // With free merging, adjacent cells in rows 6, 7 and 8 that hold the same text are
            // drawn as one cell. Writing a value into a whole range below puts the same text in
            // each of its cells, so the range shows as a single merged field.
            fgcValues1.AllowMerging = AllowMergingEnum.Free;
            fgcMBAFAO.AllowMerging = AllowMergingEnum.Free;

            fgcValues1.set_MergeRow(6, true);
            fgcValues1.set_MergeRow(7, true);
            fgcValues1.set_MergeRow(8, true);
            if (MdiTrading.Arabic == false)
            {
                rngsector = fgcValues1.GetCellRange(6, 0, 6, 1);
                rngsubsect = fgcValues1.GetCellRange(7, 0, 7, 1);
                rngsectVal = fgcValues1.GetCellRange(6, 2, 6, 5);
                rngsubsectVal = fgcValues1.GetCellRange(7, 2, 7, 5);
                rngGorL = fgcValues1.GetCellRange(8, 1, 8, 2);
                rngMTM = fgcValues1.GetCellRange(8, 4, 8, 5);
            }
            else if (MdiTrading.Arabic == true)
            {
                // In Arabic mode the column order is mirrored: the captions take columns 5 and 4,
                // and the values take columns 3 to 0.
                rngsector = fgcValues1.GetCellRange(6, 5, 6, 4);
                rngsubsect = fgcValues1.GetCellRange(7, 5, 7, 4);

                rngsectVal = fgcValues1.GetCellRange(6, 3, 6, 0);
                rngsubsectVal = fgcValues1.GetCellRange(7, 3, 7, 0);
            }

            // The Data setter puts the caption into every cell of the range, and that is what lets
            // free merging join them.
            rngsector.Data = MdiTrading.resources.GetString("Sector");
            rngsubsect.Data = MdiTrading.resources.GetString("Subsector");
            
            rngsector.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngsubsect.StyleNew.TextAlign = TextAlignEnum.LeftCenter;

            rngsectVal.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngsubsectVal.StyleNew.TextAlign = TextAlignEnum.LeftCenter;

            rngGorL.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngMTM.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
        }
        /// <summary>
        /// Restores the default look. Saved size and widths are applied first when the restore flag
        /// is set. Italic, bold and font size are reset in the data cells, but only when a sample
        /// cell shows that style. Then the fixed colours, Tahoma fonts at 8 points, merges,
        /// captions and per-column text colours are set.
        /// </summary>
        public void setDefaultFlexGrid()
        {
            // Unlike setCustomColors, this needs a saved form size before it restores anything.
            // Widths alone are not applied here.
            if (isMbpRestre == true && frmSize.Count != 0)
            {
                this.Size = new Size(frmSize[0], frmSize[1]);
                if (columnWidth.Count != 0)
                {
                    for (int i = 1; i <= fgcMBAFAO.ColumnCollection.Count; i++)
                    {                            
                        fgcMBAFAO.set_ColWidth(i - 1, columnWidth[i - 1]);
                    }
                    for (int i = 0; i < fgcValues1.ColumnCollection.Count; i++)
                    {                            
                        int a = columnWidth[fgcMBAFAO.ColumnCollection.Count + i];
                        fgcValues1.set_ColWidth(i, columnWidth[fgcMBAFAO.ColumnCollection.Count + i]);
                    }
                }
            }
            isMbpRestre = false;
            float fontSizeVal = 8;

            bool isc = false;
            // Row 1 of column "0" is taken as a sample: if it is not italic, the values grid is
            // assumed already plain and the loop below is skipped.
            isc = (bool)fgcValues1.get_Cell(CellPropertySettings.flexcpFontItalic, 1, fgcValues1.ColumnCollection.IndexOf("0"));
            if(isc==true)
            {
                for (int i = 1; i < fgcValues1.Rows; i++)
                {
                    fgcValues1.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcValues1.ColumnCollection.IndexOf("0"), false);
                    fgcValues1.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcValues1.ColumnCollection.IndexOf("2"), false);
                    fgcValues1.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcValues1.ColumnCollection.IndexOf("4"), false);

                    fgcValues1.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcValues1.ColumnCollection.IndexOf("0"), fontSizeVal);
                    fgcValues1.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcValues1.ColumnCollection.IndexOf("2"), fontSizeVal);
                    fgcValues1.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcValues1.ColumnCollection.IndexOf("4"), fontSizeVal);
                }
            }

            isc = false;
            // The depth grid uses row 2 of column "7" as its italic sample and row 2 of column "6"
            // as its bold sample.
            isc = (bool)fgcMBAFAO.get_Cell(CellPropertySettings.flexcpFontItalic, 2, fgcMBAFAO.ColumnCollection.IndexOf("7"));
            if (isc == true)
            {
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, 6, fgcMBAFAO.ColumnCollection.IndexOf("74"), false);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, 6, fgcMBAFAO.ColumnCollection.IndexOf("9"), false);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, 7, fgcMBAFAO.ColumnCollection.IndexOf("74"), false);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, 7, fgcMBAFAO.ColumnCollection.IndexOf("9"), false);


                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, 6, fgcMBAFAO.ColumnCollection.IndexOf("74"), fontSizeVal);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, 6, fgcMBAFAO.ColumnCollection.IndexOf("9"), fontSizeVal);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, 7, fgcMBAFAO.ColumnCollection.IndexOf("74"), fontSizeVal);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, 7, fgcMBAFAO.ColumnCollection.IndexOf("9"), fontSizeVal);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, 8, fgcMBAFAO.ColumnCollection.IndexOf("74"), fontSizeVal);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, 8, fgcMBAFAO.ColumnCollection.IndexOf("9"), fontSizeVal);

                // The loop stops at Rows - 2. With the grid's nine rows, it resets rows 1 to 6.
                for (int i = 1; i < fgcMBAFAO.Rows - 2; i++)
                {
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcMBAFAO.ColumnCollection.IndexOf("74"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcMBAFAO.ColumnCollection.IndexOf("6"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcMBAFAO.ColumnCollection.IndexOf("7"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcMBAFAO.ColumnCollection.IndexOf("9"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcMBAFAO.ColumnCollection.IndexOf("8"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontItalic, i, fgcMBAFAO.ColumnCollection.IndexOf("75"), false);

                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("74"), fontSizeVal);                    
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("6"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("7"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("9"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("8"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("75"), fontSizeVal);
                }
            }

            isc = false;
            isc = (bool)fgcMBAFAO.get_Cell(CellPropertySettings.flexcpFontBold, 2, fgcMBAFAO.ColumnCollection.IndexOf("6"));
            if (isc == true)
            {
                for (int i = 1; i < fgcMBAFAO.Rows - 2; i++)
                {
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontBold, i, fgcMBAFAO.ColumnCollection.IndexOf("74"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontBold, i, fgcMBAFAO.ColumnCollection.IndexOf("6"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontBold, i, fgcMBAFAO.ColumnCollection.IndexOf("7"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontBold, i, fgcMBAFAO.ColumnCollection.IndexOf("9"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontBold, i, fgcMBAFAO.ColumnCollection.IndexOf("8"), false);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontBold, i, fgcMBAFAO.ColumnCollection.IndexOf("75"), false);

                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("74"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("6"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("7"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("9"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("8"), fontSizeVal);
                    fgcMBAFAO.set_Cell(CellPropertySettings.flexcpFontSize, i, fgcMBAFAO.ColumnCollection.IndexOf("75"), fontSizeVal);
                }
            }
            // In row 8 of the values grid, column "3" is made bold and column "4" is not.
            fgcValues1.set_Cell(CellPropertySettings.flexcpFontBold, 8, fgcValues1.ColumnCollection.IndexOf("3"), true);                    
            fgcValues1.set_Cell(CellPropertySettings.flexcpFontBold, 8, fgcValues1.ColumnCollection.IndexOf("4"), false);

            fgcValues1.Styles.Fixed.BackColor = System.Drawing.Color.DarkGray;
            fgcMBAFAO.Styles.Fixed.BackColor = System.Drawing.Color.DarkGray;

            fgcValues1.Styles.Fixed.Font = new System.Drawing.Font("Tahoma",fontSizeVal, System.Drawing.FontStyle.Regular);
            fgcMBAFAO.Styles.Fixed.Font = new System.Drawing.Font("Tahoma", fontSizeVal, System.Drawing.FontStyle.Regular);
            fgcValues1.Font = new System.Drawing.Font("Tahoma", fontSizeVal, System.Drawing.FontStyle.Regular);
            fgcMBAFAO.Font = new System.Drawing.Font("Tahoma", fontSizeVal, System.Drawing.FontStyle.Regular);

            fgcValues1.BackColorBkg = System.Drawing.Color.AliceBlue;
            fgcMBAFAO.BackColorBkg = System.Drawing.Color.AliceBlue;

            fgcValues1.Styles.Fixed.ForeColor = Color.FromArgb(-16777216);
            fgcMBAFAO.Styles.Fixed.ForeColor = Color.FromArgb(-16777216);

            fgcValues1.GridColorFixed = System.Drawing.Color.FromArgb(-8355712);
            fgcMBAFAO.GridColorFixed = System.Drawing.Color.FromArgb(-8355712);
            fgcValues1.GridColor = System.Drawing.Color.FromArgb(-2830136);
            fgcMBAFAO.GridColor = System.Drawing.Color.FromArgb(-2830136);
            fgcValues1.BackColorFixed = System.Drawing.Color.FromArgb(-5658199);
            fgcMBAFAO.BackColorFixed = System.Drawing.Color.FromArgb(-5658199);

            fgcValues1.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
            fgcMBAFAO.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.flexGridFlat;
            fgcValues1.GridColorFixed = System.Drawing.Color.FromArgb(-8355712);
            fgcMBAFAO.GridColorFixed = System.Drawing.Color.FromArgb(-8355712);

            fgcValues1.ForeColor = Color.FromArgb(-16777216);
            fgcMBAFAO.ForeColor = Color.FromArgb(-16777216);
            fgcMBAFAO.BackColorAlternate = Color.FromArgb(-1577224);
            fgcValues1.BackColorAlternate = Color.FromArgb(-1577224);
            fgcMBAFAO.BackColor = Color.FromArgb(-1);
            fgcValues1.BackColor = Color.FromArgb(-1);
            // Merging and the caption ranges are set up again here, as in setCustomFlexGrid,
            // because a reset to defaults must leave rows 6 to 8 merged and labelled.
            fgcValues1.AllowMerging = AllowMergingEnum.Free;
            fgcMBAFAO.AllowMerging = AllowMergingEnum.Free;

            fgcValues1.set_MergeRow(6, true);
            fgcValues1.set_MergeRow(7, true);
            fgcValues1.set_MergeRow(8, true);
            if (MdiTrading.Arabic == false)
            {
                rngsector = fgcValues1.GetCellRange(6, 0, 6, 1);
                rngsubsect = fgcValues1.GetCellRange(7, 0, 7, 1);

                rngsectVal = fgcValues1.GetCellRange(6, 2, 6, 5);
                rngsubsectVal = fgcValues1.GetCellRange(7, 2, 7, 5);

                rngGorL = fgcValues1.GetCellRange(8, 1, 8, 2);
                rngMTM = fgcValues1.GetCellRange(8, 4, 8, 5);
            }
            else if (MdiTrading.Arabic == true)
            {
                rngsector = fgcValues1.GetCellRange(6, 5, 6, 4);
                rngsubsect = fgcValues1.GetCellRange(7, 5, 7, 4);

                rngsectVal = fgcValues1.GetCellRange(6, 3, 6, 0);
                rngsubsectVal = fgcValues1.GetCellRange(7, 3, 7, 0);
            }

            rngsector.Data = MdiTrading.resources.GetString("Sector");
            rngsubsect.Data = MdiTrading.resources.GetString("Subsector");

            rngsector.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngsubsect.StyleNew.TextAlign = TextAlignEnum.LeftCenter;

            rngsectVal.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngsubsectVal.StyleNew.TextAlign = TextAlignEnum.LeftCenter;

            rngGorL.StyleNew.TextAlign = TextAlignEnum.LeftCenter;
            rngMTM.StyleNew.TextAlign = TextAlignEnum.LeftCenter;

            // Fixed text colours per depth column. Columns "6", "90", "92" and "7" are drawn blue,
            // and "8", "91", "93" and "9" red, in rows 1 to Rows - 3.
            for (int i = 1; i < fgcMBAFAO.Rows - 2; i++)
            {
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBAFAO.ColumnCollection.IndexOf("6"), Color.Blue);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBAFAO.ColumnCollection.IndexOf("90"), Color.Blue);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBAFAO.ColumnCollection.IndexOf("92"), Color.Blue);

                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBAFAO.ColumnCollection.IndexOf("7"), Color.Blue);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBAFAO.ColumnCollection.IndexOf("8"), Color.Red);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBAFAO.ColumnCollection.IndexOf("91"), Color.Red);
                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBAFAO.ColumnCollection.IndexOf("93"), Color.Red);

                fgcMBAFAO.set_Cell(CellPropertySettings.flexcpForeColor, i, fgcMBAFAO.ColumnCollection.IndexOf("9"), Color.Red);
            }
        }
        /// <summary>
        /// Fills the NSE symbol combo from the selected exchange's helper and selects the first
        /// item. That selection fires the NSE symbol change handler, which loads series and the
        /// scrip code.
        /// </summary>
        public void LoadNSESymbol()
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper ExgHelper;
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                cmbNseSymbol.Items.Clear();
                ExgHelper.SetAllSymbols(ref cmbNseSymbol);
                // Setting SelectedIndex to 0 needs at least one item. If SetAllSymbols added none,
                // the setter throws.
                cmbNseSymbol.SelectedIndex = 0;
            }
        }
        public void LoadBSESybol()
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper ExgHelper;
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                cmbBseSymbol.Items.Clear();
                ExgHelper.SetAllSymbols(ref cmbBseSymbol);
                cmbBseSymbol.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// The three series loaders differ only in the symbol combo they read. Each needs a
        /// selected exchange and a selected symbol, because ToString is called on both. If no
        /// series is selected afterwards, the first one is picked.
        /// </summary>
        private void LoadSeries()
        {
            ExchangeHelper ExgHelper;
            string Exchange = cmbExchange.SelectedItem.ToString();
            string Symbol = cmbSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }
            ExgHelper.GetSeriesCombo(ref cmbSeries, Symbol);
            // Picking the first series fires cmbSeries_SelectedIndexChanged, which updates the
            // matching scrip code box.
            if (cmbSeries.SelectedIndex < 0 && cmbSeries.Items.Count > 0) cmbSeries.SelectedIndex = 0;
        }

        private void LoadBseSeries()
        {
            ExchangeHelper ExgHelper;
            string Exchange = cmbExchange.SelectedItem.ToString();
            string Symbol = cmbBseSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }
            ExgHelper.GetSeriesCombo(ref cmbSeries, Symbol);
            if (cmbSeries.SelectedIndex < 0 && cmbSeries.Items.Count > 0) cmbSeries.SelectedIndex = 0;
        }

        private void LoadNseSeries()
        {
            ExchangeHelper ExgHelper;
            string Exchange = cmbExchange.SelectedItem.ToString();
            string Symbol = cmbNseSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }
            ExgHelper.GetSeriesCombo(ref cmbSeries, Symbol);
            if (cmbSeries.SelectedIndex < 0 && cmbSeries.Items.Count > 0) cmbSeries.SelectedIndex = 0;
        }
        /// <summary>
        /// Clears the symbol, date and strike combos first, so that no choice from the previous
        /// instrument type remains. It then loads the symbols for the selected type and selects the
        /// first one. That selection fires cmbSymbol_SelectedIndexChanged, and for "FO" exchanges
        /// that loads the dates in turn.
        /// </summary>
        public void LoadSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();
            if (cmbInstType.SelectedItem != null)
            {
                ExchangeHelper ExgHelper;
                // A selected instrument type is assumed to come with a selected exchange, because
                // ToString is called on it without a check.
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                ExgHelper.GetSymbolList((cmbInstType.SelectedItem.ToString()), ref a_SymList);
                foreach (string symbol in a_SymList)
                {
                    cmbSymbol.Items.Add(symbol);
                }

                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fills the expiry combo for the selected symbol and instrument type and selects the first
        /// date. Through cmbDate_SelectedIndexChanged, that selection loads strikes when the type
        /// is an option.
        /// </summary>
        public void LoadDates()
        {
            cmbDate.Items.Clear();
            ExchangeHelper ExgHelper = null;

            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }

                ExgHelper.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);
                foreach (string date in a_DateList)
                {
                    cmbDate.Items.Add(date);
                }
                if (cmbDate.Items.Count > 0)
                {
                    cmbDate.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Enables and fills the strike combo. It needs a selected type, symbol and non-empty
        /// expiry, and otherwise leaves the combo empty but enabled. The first strike is selected
        /// when any exist.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            ExchangeHelper ExgHelper = null;
            List<string> a_optionList = new List<string>();

            if ((cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null) && (cmbDate.SelectedItem != null && cmbDate.SelectedItem.Equals("") == false))
            {
                a_optionList.Clear();
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                ExgHelper.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);
                
                foreach (string strike in a_strikeList)
                {
                    cmbStrike.Items.Add(strike);
                }
                if (cmbStrike.Items.Count > 0)
                {
                    cmbStrike.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Starts the selection cascade again from the instrument type. Every dependent combo is
        /// cleared and then enabled or disabled by the type's prefix, the symbols are reloaded, and
        /// the display is cleared if the type no longer matches the subscribed contract.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbInstType.SelectedItem != null)
            {
                cmbSymbol.SelectedIndex = -1;
                cmbSymbol.Items.Clear();
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                cmbOptType.Items.Clear();
                cmbOptType.Enabled = true;
                cmbStrike.Enabled = true;
                cmbDate.Enabled = true;
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Items.Clear();
                    // The option types are fixed. MTMCalculation later splits each one into a
                    // call/put letter and a style letter: "CE" becomes "C" and "E", and "PA"
                    // becomes "P" and "A".
                    cmbOptType.Items.Add("CE");
                    cmbOptType.Items.Add("PE");
                    cmbOptType.Items.Add("CA");
                    cmbOptType.Items.Add("PA");

                }
                else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbOptType.Enabled = false;
                    cmbStrike.Enabled = false;
                }
                else
                {
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }
                if (cmbInstType.SelectedItem != null)
                {
                    LoadSymbol();
                    // LoadSymbol fires the symbol and date handlers, and an option expiry change
                    // sets cmbOptType to its first item. This line clears that choice again, so
                    // the user must choose the option type.
                    cmbOptType.SelectedIndex = -1;
                }

                // The display is cleared only after the form has loaded and when the committed
                // type differs from the subscribed one. It is not subscribed again until the user
                // confirms through addSymol.
                if (b_AfterLoad == true && m_record.p_instType != cmbInstType.SelectedItem.ToString())
                {
                    ResetFAOMBAContent();
                }
            }
        }

        /// <summary>
        /// For "FO" exchanges a new symbol reloads the expiry dates. For "CM" exchanges it loads
        /// the series and fills the scrip code. Either way the display is cleared when the symbol
        /// no longer matches the subscribed contract.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper ExgHelper;
            string Exchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }

            if(ExgHelper.SetGetExgType.Equals("FO"))
            {
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
                {
                    LoadDates();
                }
            }
            else if (ExgHelper.SetGetExgType.Equals("CM"))
            {
                // The scrip code is derived from the symbol and series pair, so it changes
                // whenever either one changes.
                string strScripCode = "";
                SelectedSymbol a_SelectedSymbol = new SelectedSymbol();
                if (cmbSymbol.SelectedItem != null)
                {
                    a_SelectedSymbol.strSymbol = cmbSymbol.SelectedItem.ToString();
                    // The series must be loaded before it is read; LoadSeries leaves one selected.
                    LoadSeries();
                    a_SelectedSymbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExgHelper.GetScripCode(a_SelectedSymbol);
                    cmbScripcode.Text = strScripCode;
                }
                if (cmbSymbol.SelectedItem != null)
                {
                    LoadSeries();
                }
            }
            
            // The check compares the shared symbol combo only. The NSE and BSE symbol combos have
            // their own handlers that make the same check.
            if (cmbSymbol.SelectedItem != null && b_AfterLoad == true && m_record.p_strName != cmbSymbol.SelectedItem.ToString())
            {
                ResetFAOMBAContent();
            }
        }

        /// <summary>
        /// A new expiry makes any strike invalid, so the strike list is cleared first and, for
        /// options, reloaded. The option type is set to its first entry, so a valid set of options
        /// exists without further input.
        /// </summary>
        private void cmbDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Items.Clear();
            cmbOptType.SelectedIndex = -1;
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                    cmbOptType.SelectedIndex = 0;
                }

                if (b_AfterLoad == true && m_record.p_expDate != cmbDate.SelectedItem.ToString())
                {
                   ResetFAOMBAContent();
                }
            }
        }

        private void cmbStrike_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A strike that differs from the subscribed contract clears the display. The new
            // strike is applied only when addSymol runs.
            if (cmbStrike.SelectedItem != null && b_AfterLoad == true && m_record.p_strikePrice != cmbStrike.SelectedItem.ToString())
            {
                ResetFAOMBAContent();
            }
        }

        /// <summary>
        /// Checks the panel and subscribes to what it describes. Each required combo is checked in
        /// a fixed order, and the first missing choice shows a warning and ends the call. The
        /// chosen values are then written to row 1 of the symbol grid and read back as strings.
        /// </summary>
        public void addSymol()
        {
            ExchangeHelper ExgHelper;
            string Exchange = "", strSymbol = "", InstType = "", expDate = "", strikePrice = "", strOptType = "", strSeries = "";
            if (cmbExchange.SelectedItem != null)
            {
                Exchange = cmbExchange.SelectedItem.ToString();
            }
            else
            {
                return;
            }
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }
            // Each check is tied to the combo's Enabled state. Disabling a combo therefore removes
            // its field from both the check and the subscription, and the field is sent as an
            // empty string.
            if (cmbInstType.Enabled == true && cmbInstType.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message60"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            if (cmbScripcode.Enabled == true && cmbScripcode.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            if (Exchange == "NSE")
            {
                if (cmbNseSymbol.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            if (Exchange == "BSE")
            {
                if (cmbBseSymbol.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            if (ExgHelper.SetGetExgType.Equals("FO"))
            {
                if (cmbSymbol.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            if (cmbDate.Enabled == true && cmbDate.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message63"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            if (cmbStrike.Enabled == true && (cmbStrike.Text == null || cmbStrike.Text == ""))
            {
                MessageBox.Show(MdiTrading.resources.GetString("message64"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            if (cmbOptType.Enabled == true && cmbOptType.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message65"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }

            // The symbol comes from the NSE or BSE combo for those exchanges and from the shared
            // combo for all others. The grid stores the selected item, which ToString then turns
            // back into the symbol text.
            fgcFaoSymbols.SetData(1, "Exg", Exchange);
            if (Exchange == "NSE")
            {
                fgcFaoSymbols.SetData(1, "symbol", cmbNseSymbol.SelectedItem);
            }
            else if (Exchange == "BSE")
            {
                fgcFaoSymbols.SetData(1, "symbol", cmbBseSymbol.SelectedItem);
            }
            else
            {
                fgcFaoSymbols.SetData(1, "symbol", cmbSymbol.SelectedItem);
            }
            strSymbol = fgcFaoSymbols.GetData(1, "symbol").ToString();


            if (cmbInstType.Enabled == true)
            {
                fgcFaoSymbols.SetData(1, "instType", cmbInstType.SelectedItem);
                InstType = fgcFaoSymbols.GetData(1, "instType").ToString();
            }
            else
            {
                InstType = "";
                fgcFaoSymbols.SetData(1, "instType", InstType);
            }
            if (cmbDate.Enabled == true)
            {
                fgcFaoSymbols.SetData(1, "expDate", cmbDate.SelectedItem);
                expDate = fgcFaoSymbols.GetData(1, "expDate").ToString();
            }
            else
            {
                expDate = "";
                fgcFaoSymbols.SetData(1, "expDate", expDate);
            }

            if (cmbStrike.Enabled == true)
            {
                fgcFaoSymbols.SetData(1, "strikePrice", cmbStrike.Text);
                strikePrice = fgcFaoSymbols.GetData(1, "strikePrice").ToString();
            }
            else
            {
                strikePrice = "";
                fgcFaoSymbols.SetData(1, "strikePrice", strikePrice);
            }
            if (cmbOptType.Enabled == true)
            {
                fgcFaoSymbols.SetData(1, "optType", cmbOptType.SelectedItem);
                strOptType = fgcFaoSymbols.GetData(1, "optType").ToString();
            }
            else
            {
                strOptType = "";
                fgcFaoSymbols.SetData(1, "optType", strOptType);
            }
            if (cmbSeries.Enabled == true)
            {
                // When series is enabled, a selected item is required here, because ToString is
                // called on it without a check.
                strSeries = cmbSeries.SelectedItem.ToString();
            }
            else
            {
                strSeries = "";
            }

            // Subscribe ignores a request that matches the current contract exactly, so pressing
            // Return again on the same choice does nothing.
            Subscribe(Exchange, InstType, strSymbol, expDate, strikePrice, strOptType, strSeries);
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            addSymol();
        }

        /// <summary>
        /// Forwards changes for "FO" exchanges to the commit handler, so selections set in code
        /// (LoadInitialData, or the first type picked on an exchange change) cascade the same way
        /// as user choices.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper ExgHelper;
            if (cmbExchange.SelectedItem != null)
            {
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            if (ExgHelper.SetGetExgType.Equals("FO") && cmbInstType.SelectedItem != null)
            {
                cmbInstType_SelectionChangeCommitted(null, null);
            }
        }

        /// <summary>
        /// Selections set in code, such as LoadSymbol picking the first symbol, reach the commit
        /// handler through this event. Null and empty selections are ignored.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbol.SelectedItem != null && cmbSymbol.SelectedItem.Equals("") == false)
            {
                cmbSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// The one place where a contract becomes live. It clears the display, loads positions for
        /// MTM, stores the identity in m_record, sets formats and RICs, finds the underlying spot
        /// for "FO", writes captions and titles, and finally swaps the feed subscriptions. An empty
        /// symbol name does nothing.
        /// </summary>
        public void Subscribe(string Exchange, string InstType, string symbolName, string expDate, string strikePrice, string optionType,string series)
        {
            SelectedSymbol ssymbol = new SelectedSymbol();
            if (symbolName != null && symbolName!= "")
            {
                // An exact match on all seven fields ends the call, so a duplicate request neither
                // clears the display nor subscribes again. Equals is called on each argument, so
                // callers must pass empty strings rather than null. addSymol does this.
                if (symbolName.Equals(m_record.p_strName) && Exchange.Equals(m_record.p_Exchange) && InstType.Equals(m_record.p_instType)
                   && expDate.Equals(m_record.p_expDate) && strikePrice.Equals(m_record.p_strikePrice) && optionType.Equals(m_record.p_optType)
                   && series.Equals(m_record.p_strSeries))
                {
                    return;
                }
                // The display is cleared before the swap. Values of the previous contract vanish,
                // and IsResetContent blocks updates until the end of this method.
                ResetFAOMBAContent();
                if (!MdiTrading.m_ConnSettingsReader.popups.Contains("HODB"))
                {
                    // The position request uses the arguments, so it can run before m_record is
                    // updated.
                    MTMCalculation(Exchange, symbolName, InstType, expDate, strikePrice, optionType);
                }
                m_record.p_Exchange = Exchange;
                m_record.p_instType = InstType;
                m_record.p_strName = symbolName ;
                m_record.p_expDate = expDate;
                m_record.p_strikePrice = strikePrice;
                m_record.p_optType = optionType;
                m_record.p_strSeries = series;
                ssymbol.strExchange = Exchange;
                ssymbol.strInstType = InstType;
                ssymbol.strSymbol = symbolName;
                ssymbol.strExpDate = expDate;
                ssymbol.strStrike = strikePrice;
                ssymbol.strOptType = optionType;
                ssymbol.strSeries = series;
                ExchangeHelper ExgHelper;
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }

                m_record.setVenueDisplayFormat = ExgHelper.SetGetPrecision;
                m_record.SetFieldDisplayFormat();

                // The exchange helper is given the record by reference. The scrip code it leaves
                // in m_record is copied to the watch record before that record's RIC is looked up
                // from it.
                ExgHelper.GetRIC(ref m_record, "MBA");
                m_MWrecord.p_strScripcode = m_record.p_strScripcode;
                ExgHelper.GetRICScripcode(ref m_MWrecord);
             

                string strScripCode = m_record.p_strScripcode;
                // For "FO", the underlying is found in two steps. The contract's row gives an
                // "UnderLyingScripcode", and the NSE helper's row for that code gives the series
                // and security code. If either row is missing, the spot record is given empty
                // strings.
                if (ExgHelper.SetGetExgType.Equals("FO"))
                {
                    string strSeries= "";
                    string spot_Exchange;
                    string UnderLyingScripcode = "";
                    string UnderLyingSymbol = "";
                    spot_Exchange = "NSE";
                    Symbol FAOsymbolStruct = ExgHelper.GetSymbol(symbolName);
                    // If the helper knows no such symbol, the call ends here. m_record has already
                    // been updated, but no subscription is swapped and IsResetContent stays true,
                    // so no updates are drawn.
                    if (FAOsymbolStruct == null)
                        return;
                    if (MdiTrading.CurrentExchanges.ContainsKey(spot_Exchange))
                    {
                        ExchangeHelper SpotExgHelper = MdiTrading.CurrentExchanges[spot_Exchange];
                        DataRow SpotdataRw = ExgHelper.GetEachRow(strScripCode);
                        if (SpotdataRw != null)
                        {
                            UnderLyingScripcode = CommonModule.GetVal(SpotdataRw, "UnderLyingScripcode", SpotdataRw.Table).ToString();
                        }

                        if (UnderLyingScripcode != "")
                        {
                            DataRow UnderLyingSymbolRow = SpotExgHelper.GetEachRow(UnderLyingScripcode);

                            if (UnderLyingSymbolRow != null)
                            {
                                strSeries = CommonModule.GetVal(UnderLyingSymbolRow, "Series", UnderLyingSymbolRow.Table).ToString();
                                UnderLyingSymbol = CommonModule.GetVal(UnderLyingSymbolRow, "SecurityCode", UnderLyingSymbolRow.Table).ToString();
                            }
                        }
                        m_Spotrecord.p_strName = UnderLyingSymbol;
                        m_Spotrecord.p_Exchange = spot_Exchange;
                        m_Spotrecord.p_strScripcode = UnderLyingScripcode;
                        m_Spotrecord.p_strSeries = strSeries;
                        m_Spotrecord.setVenueDisplayFormat = ExgHelper.SetGetPrecision;
                        m_Spotrecord.SetFieldDisplayFormat();
                        // Marks the record as spot, so UpdateWatch writes its fid 10 into the
                        // depth grid instead of the values grid.
                        m_Spotrecord.p_Spot = true;
                        SpotExgHelper.GetRIC(ref m_Spotrecord, "FD"); // sending this jst for getting RIC for subs
                    
                    }

                    string strDateOnly="";
                    if (FAOsymbolStruct.Sector != null)
                        strSector = FAOsymbolStruct.Sector.ToString();
                    if (FAOsymbolStruct.SubSector != null)
                        strSubSector = FAOsymbolStruct.SubSector.ToString();

                    if (expDate.Length >= 7)
                    {
                        strDateOnly = expDate.Substring(2, 3).ToString().ToUpper();
                        strDateOnly = expDate.Substring(5, 2).ToString();
                    }
                    // The caption joins the symbol, the expiry text and then "FUT" for futures, or
                    // strike and option type for options. For example, symbol "ABC", strike "100"
                    // and type "CE" give "ABC", the expiry, a space, then "100CE".
                    strindustry = symbolName + expDate + " ";
                    if (InstType.StartsWith("FUT"))
                    {
                        strindustry += "FUT";
                    }
                    else
                    {
                        strindustry = strindustry + strikePrice + optionType;
                    }
                    s = "Market By Aggregate";
                    this.Text = tslMBPAll.Text = s + " - " + strindustry;
                    
                    // In the "FO" layout, rows 3 to 5 of column "4" take the CONH, CONL and LUTIME
                    // captions. The "LUT" check in UpdateWatch(CiRecord) reads the text written
                    // into row 5 of that column.
                    fgcValues1.set_TextMatrix(3, fgcValues1.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("CONH"));
                    fgcValues1.set_TextMatrix(4, fgcValues1.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("CONL"));
                    fgcValues1.set_TextMatrix(5, fgcValues1.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("LUTIME"));

                    fgcValues1.set_TextMatrix(3, fgcValues1.ColumnCollection.IndexOf("5"), "");
                    fgcValues1.set_TextMatrix(4, fgcValues1.ColumnCollection.IndexOf("5"), "");
                    strindustry = "";

                }
                else
                {
                    // Non-"FO" exchanges look the symbol up by scrip code. The title shows the
                    // full name and the ISIN that the helper returns for exchange, scrip code and
                    // series.
                    Symbol symbolStruct = ExgHelper.GetSymbolByScripCode(strScripCode);
                    if (symbolStruct == null)
                        return;

                    if (symbolStruct.Sector != null)
                        strSector = symbolStruct.Sector.ToString();
                    if (symbolStruct.SubSector != null)
                        strSubSector = symbolStruct.SubSector.ToString();
                    if (symbolStruct.SymbolFullName != null)
                        strindustry = symbolStruct.SymbolFullName.ToString();

                    a_Symbol.strSeries = series;
                    a_Symbol.strSymbol = symbolName;                 
                    string strISIN = "";
                    s = "Market By Aggregate";
                    strISIN = "    ISIN - " + ExgHelper.GetISINScripcode(Exchange, strScripCode, series);
                    this.Text = s + " - " + strindustry + strISIN;
                    
                    fgcValues1.set_TextMatrix(3, fgcValues1.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("52WH"));
                    fgcValues1.set_TextMatrix(4, fgcValues1.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("52WL"));
                    fgcValues1.set_TextMatrix(5, fgcValues1.ColumnCollection.IndexOf("4"), MdiTrading.resources.GetString("Face Value"));
                }
                // This overwrites the toolstrip text set in the "FO" branch with the full
                // identity, including series, so both kinds of exchange end with the same label
                // format.
                tslMBPAll.Text = s + " - " + Exchange + " " + symbolName + " " + series + " " + InstType + " " + expDate + " " + strikePrice + " " + optionType;
                b_IsMbpInitialData = true;
                IsResetContent = false;
                // Only the exchange named "NSEFO" swaps the spot subscription. For other exchanges
                // the spot record was already unsubscribed in ResetFAOMBAContent and stays that
                // way.
                if (ExgHelper.SetGetExgName.Equals("NSEFO"))
                    m_SpotrecUpdate.OnSubscribeUnSubscribe(ref oldRicSpot);
                
                // Each updater gets the previous RIC before the fields below are overwritten with
                // the new ones. Reversing that order would pass the new RIC as the one to drop.
                m_recUpdate.OnSubscribeUnSubscribe(ref oldRicMbp);
                m_MWrecUpdate.OnSubscribeUnSubscribe(ref oldRicWatch);
                oldRicMbp = m_record.p_RIC;
                oldRicWatch = m_MWrecord.p_RIC;
                oldRicSpot = m_Spotrecord.p_RIC;
            }
        }
        /// <summary>
        /// Requests the user's intraday position for the contract and computes the totals from it.
        /// "ALL" and empty values mean no filter. The reply comes from the local cache when
        /// m_bEnableBooster is on. A reply with error code 0 and an "Intraday" table is kept in
        /// d_Table and passed to SetCalculation.
        /// </summary>
        public void MTMCalculation(string Exchange, string Symbol, string InstType, string expDate, string strikePrice, string OptionType)
        {
            try
            {
                d_Table = null;
                OrderInfo OrderInfoStruct = new OrderInfo();
                string strExchange = Exchange;
                string strSymbol = Symbol;
                string strInstType = InstType;
                string strExpDate = expDate;
                string strStrikePrice = strikePrice;
                string strCallPut = OptionType;
                OrderInfoStruct.SetGetOrdering_client_id = "";
                OrderInfoStruct.SetGetExchange = strExchange;
                OrderInfoStruct.SetGetLookup_symbol = strSymbol;
                OrderInfoStruct.SetGetInstType = strInstType;

                // "ALL" and the empty string both become an empty venue filter.
                if (strExchange.Equals("ALL") || strExchange.Equals(""))
                {
                    OrderInfoStruct.SetGetExchange = "";
                }
                else
                {
                    OrderInfoStruct.SetGetExchange = strExchange;
                }
                if (strSymbol.Equals("ALL") || strSymbol.Equals(""))
                {
                    strSymbol = "";
                }
                OrderInfoStruct.SetGetLookup_symbol = strSymbol;
                if (strInstType.Equals("ALL") || strInstType.Equals(""))
                {
                    // Instrument type is sent as null, not empty, when it means every type.
                    OrderInfoStruct.SetGetInstType = null;
                }
                else
                {
                    OrderInfoStruct.SetGetInstType = strInstType;
                }
                if (!strExpDate.Equals(""))
                {
                    // The expiry text is parsed with Convert.ToDateTime and passed on as its date
                    // part in text form. Text that does not parse throws and is caught below.
                    OrderInfoStruct.SetGetExpDate = Convert.ToDateTime(strExpDate.Trim()).Date.ToString();
                }
                if (strStrikePrice.Equals("ALL") || strStrikePrice.Equals(""))
                {
                    OrderInfoStruct.SetGetStrikePrice = "";
                }
                else
                {
                    OrderInfoStruct.SetGetStrikePrice = strStrikePrice;
                }
                if (!strCallPut.Equals(""))
                {
                    // The option type is split into its two letters, for example "CE" into "C" and
                    // "E". A one-letter type makes Substring throw, and the catch below then ends
                    // the calculation.
                    OrderInfoStruct.SetGetCallPut = strCallPut.Substring(0, 1);
                    OrderInfoStruct.SetGetStyle = strCallPut.Substring(1, 1);
                }
                else
                {
                    OrderInfoStruct.SetGetCallPut = null;
                    OrderInfoStruct.SetGetStyle = null;
                }
                lobjDTOFactory = OMSDTOFactory.getInstance();
                UserPositionRequest lobjrequest = lobjDTOFactory.getUserPositionRequest();
                lobjrequest.setUserCode(OrderInfoStruct.SetGetOrdering_client_id);
                lobjrequest.setVenueCode(OrderInfoStruct.SetGetExchange);
                lobjrequest.setSecurityCode(OrderInfoStruct.SetGetLookup_symbol);

                lobjrequest.setEnteringUserCode(MdiTrading.loginID);
                lobjrequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());

                if (OrderInfoStruct.SetGetExchange != null && MdiTrading.CurrentExchanges.ContainsKey(OrderInfoStruct.SetGetExchange))
                {
                    ExchangeHelper ExgHelper = MdiTrading.CurrentExchanges[OrderInfoStruct.SetGetExchange];
                    if (ExgHelper.SetGetExgType.Equals("FO"))
                    {
                        lobjrequest.setInstrumentType(OrderInfoStruct.SetGetInstType);
                        if ((DateTime)OrderInfoStruct.SetGetExpDate != DateTime.MinValue)
                        {
                            lobjrequest.setExpirationDate((DateTime)OrderInfoStruct.SetGetExpDate);
                        }
                        lobjrequest.setStrikePrice((double)OrderInfoStruct.SetGetStrikePrice);
                        lobjrequest.setCallPut(OrderInfoStruct.SetGetCallPut);
                        lobjrequest.setStyle(OrderInfoStruct.SetGetStyle);
                    }
                }
                lobjrequest.setTypeFilter("I");
                lobjrequest.setInitRequest(true);
                lobjrequest.setRowNo(0);
                lobjrequest.setDirection(0);
                lobjrequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

                // With the local cache off the order service answers.
                ReportResponse objResponse = MdiTrading.m_bEnableBooster ? MdiTrading.m_FlipBooster.GetIntraDayPosition(lobjrequest)
                    : (ReportResponse)MdiTrading.ltOMSService.getUserPosition(lobjrequest);

                // Error code 0 means success. Any other code is looked up in ErrCodes for the log
                // message.
                if (objResponse.getDTOHeader().getErrorCode() == 0)
                {
                    if ((objResponse.getDataset().Tables.Contains("Intraday") == true))
                    {
                        d_Table = objResponse.getDataset().Tables["Intraday"];
                        b_LtradePrice = false;
                        SetCalculation(d_Table, "", false);
                    }
                }
                else
                {
                    // Errors are logged only when the form is not part of a workspace.
                    if (pWrkSpc == null)
                    {
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(objResponse.getDTOHeader().getErrorCode()))
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in terminal volume" + MdiTrading.ErrCodes.m_Errorcode[objResponse.getDTOHeader().getErrorCode()].ToString());
                        }
                        else
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in terminal volume");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (pWrkSpc == null)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in MTMcalculation" + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Returns the cell value, or an empty string when the column is absent or the cell is
        /// DBNull. The TryParse calls in SetCalculation therefore yield 0 for missing data, because
        /// double.TryParse sets its output to 0 when it fails.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object dataval = null;
            string notsetval = "";
            if ((OrdDataTable.Columns.Contains(fieldName)) && (rw[fieldName] != System.DBNull.Value))
            {
                dataval = rw[fieldName];
            }
            else
            {
                dataval = notsetval;
            }
            return dataval;
        }

        /// <summary>
        /// Adds up position and mark-to-market figures over every row of the intraday table and
        /// shows the totals. When b_LTPrice is true, LTPrice replaces each row's LastTradePrice, so
        /// UpdateWatch can revalue the kept table with each live price.
        /// </summary>
        public void SetCalculation(DataTable DTable, string LTPrice, bool b_LTPrice)
        {
            double MTMpos = 0;
            double Result = 0;
            double ResultAmt = 0;
            double GainLoss = 0;
            double MarketPrice, buyQty, sellQty, newBuyPrice, newSellPrice, squarepandl, units, lotsize, pricenum, priceden, genNum, genDen, unitFactor;
            double _bQty, _sQty, _nBuyPrice, _nSellPrice, ntBuyQty, TotalSquaredPandL, _bExSPrice, _mtmPosZero, _mtmpos;

            double bConvertedQty, bConvertedVal, sConvertedQty, sConvertedVal, bReceivedQty, sReceivedQty, bReceivedVal, sReceivedVal;
            foreach (DataRow dr in DTable.Rows)
            {
                try
                {
                    MarketPrice = 0;
                    buyQty = 0;
                    sellQty = 0;
                    newBuyPrice = 0;
                    newSellPrice = 0;
                    squarepandl = 0;
                    units = 0;
                    lotsize = 1;
                    pricenum = 1;
                    priceden = 1;
                    genNum = 1;
                    genDen = 1;
                    unitFactor = 1;

                    string strExch;
                    strExch = GetVal(dr, "VenueCode", DTable).ToString();
                    // A row whose venue is missing from CurrentExchanges is skipped whole and adds
                    // nothing to any total. For each row that is kept, nPrecision takes that
                    // venue's format.
                    if (MdiTrading.CurrentExchanges.ContainsKey(strExch))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[strExch];
                        nPrecision = a_ExgHelper.GetPrecision();
                    }
                    else
                    {
                        continue;
                    }

                    bConvertedQty = 0;
                    bConvertedVal = 0;
                    sConvertedQty = 0;
                    sConvertedVal = 0;
                    bReceivedQty = 0;
                    sReceivedQty = 0;
                    bReceivedVal = 0;
                    sReceivedVal = 0;

                    if (b_LTPrice == true)
                    {
                        double.TryParse(LTPrice, out MarketPrice);
                    }
                    else
                    {
                        double.TryParse(GetVal(dr, "LastTradePrice", DTable).ToString(), out MarketPrice);
                    }

                    // Each TryParse resets its target: a missing or non-numeric column gives 0,
                    // even where the variable was set to 1 above.
                    double.TryParse(GetVal(dr, "BoughtQty", DTable).ToString(), out buyQty);
                    double.TryParse(GetVal(dr, "SoldQty", DTable).ToString(), out sellQty);
                    double.TryParse(GetVal(dr, "BuyValNew", DTable).ToString(), out newBuyPrice);
                    double.TryParse(GetVal(dr, "SellValNew", DTable).ToString(), out newSellPrice);
                    double.TryParse(GetVal(dr, "Units", DTable).ToString(), out units);
                    double.TryParse(GetVal(dr, "BookedPandL", DTable).ToString(), out squarepandl);

                    double.TryParse(GetVal(dr, "CONVERTEDBUYQTY", DTable).ToString(), out bConvertedQty);
                    double.TryParse(GetVal(dr, "CONVERTEDBUYVAL", DTable).ToString(), out bConvertedVal);
                    double.TryParse(GetVal(dr, "CONVERTEDSELLQTY", DTable).ToString(), out sConvertedQty);
                    double.TryParse(GetVal(dr, "CONVERTEDSELLVAL", DTable).ToString(), out sConvertedVal);
                    double.TryParse(GetVal(dr, "RECEIVEDBUYQTY", DTable).ToString(), out bReceivedQty);
                    double.TryParse(GetVal(dr, "RECEIVEDSELLQTY", DTable).ToString(), out sReceivedQty);
                    double.TryParse(GetVal(dr, "RECEIVEDBUYVAL", DTable).ToString(), out bReceivedVal);
                    double.TryParse(GetVal(dr, "RECEIVEDSELLVAL", DTable).ToString(), out sReceivedVal);


                    double.TryParse(GetVal(dr, "LOTSIZE", DTable).ToString(), out lotsize);
                    double.TryParse(GetVal(dr, "PRICENUM", DTable).ToString(), out pricenum);
                    double.TryParse(GetVal(dr, "PRICEDEN", DTable).ToString(), out priceden);
                    double.TryParse(GetVal(dr, "GENNUM", DTable).ToString(), out genNum);
                    double.TryParse(GetVal(dr, "GENDEN", DTable).ToString(), out genDen);

                    // A lot size of 0, including a missing one, becomes 1, and the row's Units
                    // then act as the multiplier. For example, a missing LOTSIZE with Units 50
                    // multiplies the open value by 50. With a real lot size, the multiplier stays
                    // 1.
                    if (lotsize == 0)
                    {
                        lotsize = 1;
                        unitFactor = units;
                    }
                    // Zero numerators and denominators become 1, so the division below can never
                    // be by zero and missing factors do not change the value.
                    if (pricenum == 0)
                    {
                        pricenum = 1;
                    }
                    if (priceden == 0)
                    {
                        priceden = 1;
                    }
                    if (genNum == 0)
                    {
                        genNum = 1;
                    }
                    if (genDen == 0)
                    {
                        genDen = 1;
                    }
                    // Quantities and values are adjusted by received minus converted amounts. For
                    // example, BoughtQty 10, RECEIVEDBUYQTY 2 and CONVERTEDBUYQTY 1 give a buy
                    // quantity of 11.
                    _nBuyPrice = newBuyPrice + bReceivedVal - bConvertedVal;
                    _nSellPrice = newSellPrice + sReceivedVal - sConvertedVal;
                    _bQty = buyQty + bReceivedQty - bConvertedQty;
                    _sQty = sellQty + sReceivedQty - sConvertedQty;

                    Result += _bQty - _sQty;
                    ResultAmt += _nBuyPrice - _nSellPrice;

                    ntBuyQty = _bQty - _sQty;
                    TotalSquaredPandL = _nSellPrice - _nBuyPrice;
                    // Open value is net quantity times price times lot size and the other factors.
                    // Example: buy 10 for value 1000, sell 4 for 420, market price 105, all
                    // factors 1. Net quantity is 6 and realised is 420 - 1000 = -580. Open value
                    // is 6 × 105 = 630, so MTM is -580 + 630 = 50.
                    _bExSPrice = ntBuyQty * MarketPrice * lotsize * pricenum * genNum * unitFactor / (priceden * genDen);

                    // A flat position (equal buy and sell quantity) adds 0 to MTM and adds the
                    // server's BookedPandL to gain/loss. An open position adds the same computed
                    // figure to both.
                    if (_bQty == _sQty)
                    {
                        _mtmpos = 0;
                        _mtmPosZero = squarepandl;
                    }
                    else
                    {
                        _mtmpos = TotalSquaredPandL + _bExSPrice;
                        _mtmPosZero = _mtmpos;
                    }

                    MTMpos += _mtmpos;
                    GainLoss += _mtmPosZero;
                }
                catch (Exception)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in set data");
                }
            }
            if (MdiTrading.m_ConnSettingsReader.popups.Contains("HODB") == false)
            {
                // Net quantity and net value go into row 8 of the depth grid, in columns "9" and
                // "8". The totals are formatted with the precision of the last row that was kept.
                fgcMBAFAO.SetData(8, fgcMBAFAO.ColumnCollection.IndexOf("9"), Result.ToString(nPrecision));
                fgcMBAFAO.SetData(8, fgcMBAFAO.ColumnCollection.IndexOf("8"), ResultAmt.ToString(nPrecision));
                rngMTM.Data = MTMpos.ToString(nPrecision);
                rngGorL.Data = GainLoss.ToString(nPrecision);
            }
        }

        /// <summary>
        /// Clears the values shown for the current contract, resets the records, and blocks
        /// further updates until the next Subscribe.
        /// </summary>
        private void ResetFAOMBAContent()
        {
            // Updates reach this form asynchronously, so a call after the form is disposed returns
            // without touching controls.
            if (this.IsDisposed == true)
                return;
            b_IsMbpInitialData = false;
            // Clears rows 1 to Rows - 4, which is rows 1 to 5 of the nine-row depth grid. The
            // lines below then blank chosen columns in rows Rows - 3 and Rows - 2, leaving column
            // "74" and the last row as they are.
            fgcMBAFAO.Clear(ClearFlags.Content, 1, 0, fgcMBAFAO.Rows - 4, fgcMBAFAO.Cols - 1);

            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 2, fgcMBAFAO.ColumnCollection.IndexOf("6"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 2, fgcMBAFAO.ColumnCollection.IndexOf("8"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 3, fgcMBAFAO.ColumnCollection.IndexOf("6"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 3, fgcMBAFAO.ColumnCollection.IndexOf("8"), "");

            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 2, fgcMBAFAO.ColumnCollection.IndexOf("90"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 2, fgcMBAFAO.ColumnCollection.IndexOf("91"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 3, fgcMBAFAO.ColumnCollection.IndexOf("90"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 3, fgcMBAFAO.ColumnCollection.IndexOf("91"), "");

            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 2, fgcMBAFAO.ColumnCollection.IndexOf("92"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 2, fgcMBAFAO.ColumnCollection.IndexOf("93"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 3, fgcMBAFAO.ColumnCollection.IndexOf("92"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 3, fgcMBAFAO.ColumnCollection.IndexOf("93"), "");


            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 2, fgcMBAFAO.ColumnCollection.IndexOf("7"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 2, fgcMBAFAO.ColumnCollection.IndexOf("9"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 3, fgcMBAFAO.ColumnCollection.IndexOf("7"), "");
            fgcMBAFAO.set_TextMatrix(fgcMBAFAO.Rows - 3, fgcMBAFAO.ColumnCollection.IndexOf("9"), "");

            if (MdiTrading.m_ConnSettingsReader.popups.Contains("HODB") == false)
            {
                fgcValues1.set_TextMatrix(8, fgcValues1.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("Gain/LossMBP"));
                fgcValues1.set_TextMatrix(8, fgcValues1.ColumnCollection.IndexOf("3"), MdiTrading.resources.GetString("MTMPos"));
            }
            else
            {
                fgcValues1.set_TextMatrix(8, fgcValues1.ColumnCollection.IndexOf("0"), "");
                fgcValues1.set_TextMatrix(8, fgcValues1.ColumnCollection.IndexOf("3"), "");
            }
            // Rows 1 to Rows - 4 of the value columns "1", "3" and "5" get the placeholder text
            // MdiTrading.strDigits instead of being left blank.
            for (int i = 1; i < fgcValues1.Rows - 3; i++)
            {
                fgcValues1.set_TextMatrix(i, fgcValues1.ColumnCollection.IndexOf("1"), MdiTrading.strDigits);
                fgcValues1.set_TextMatrix(i, fgcValues1.ColumnCollection.IndexOf("3"), MdiTrading.strDigits);
                fgcValues1.set_TextMatrix(i, fgcValues1.ColumnCollection.IndexOf("5"), MdiTrading.strDigits);
            }
            // Removes the price-change arrow that SetIndicatorImage put in row 1 of column "0".
            fgcValues1.SetCellImage(1, fgcValues1.ColumnCollection.IndexOf("0"), null);

            rngMTM.Data = "";
            rngGorL.Data = "";

            // Only records that have a RIC are reset. The spot record is also unsubscribed here,
            // because Subscribe subscribes it again only for "NSEFO".
            if (m_record.p_RIC != null)
            {
                m_record.ResetContent();
            }
            if (m_MWrecord.p_RIC != null)
                m_MWrecord.ResetContent();

            if (m_Spotrecord.p_RIC != null)
            {
                m_SpotrecUpdate.UnSubscribe();
                m_Spotrecord.ResetContent();
            }

            this.Text = "Market By Aggregate";
            // Blocks both UpdateWatch overloads until the next Subscribe finishes.
            IsResetContent = true;
        }
        /// <summary>
        /// Drops the live subscriptions, but only for records that hold a non-empty RIC, and then
        /// clears the display.
        /// </summary>
        public void UnSubscribeMBP()
        {
            // The watch record is unsubscribed but not reset here. ResetFAOMBAContent, called
            // last, resets it when it has a RIC.
            if (m_MWrecord.p_RIC != null && !m_MWrecord.p_RIC.Equals(""))
                m_MWrecUpdate.UnSubscribe();
            if (m_record.p_RIC != null && !m_record.p_RIC.Equals(""))
            {
                m_recUpdate.UnSubscribe();
                m_record.ResetContent();
            }

            if (m_Spotrecord.p_RIC != null && !m_Spotrecord.p_RIC.Equals(""))
            {
                m_SpotrecUpdate.UnSubscribe();
                m_Spotrecord.ResetContent();
            }
            ResetFAOMBAContent();
        }
        /// <summary>
        /// Receives depth arrays keyed by fid. Each array is written down the grid column named by
        /// that fid, one price level per row. Calls from other threads are queued to the UI thread
        /// with BeginInvoke and return at once.
        /// </summary>
        public override void UpdateWatch(Dictionary<int, ArrayList> a_arrMbpList)
        {

            if (this.InvokeRequired)
            {
                DoUpdateArrayDelegate delg = new DoUpdateArrayDelegate(UpdateWatch);
                BeginInvoke(delg, new object[] { a_arrMbpList });
                return;
            }
            if (IsResetContent == true)
                return;

            this.fgcMBAFAO.SuspendLayout();
            foreach (int fid in a_arrMbpList.Keys)
            {
                b_IsMbpInitialData = false;
                ArrayList a_list = a_arrMbpList[fid];
                // A fid with no matching column returns -1 and is ignored, so the feed can send
                // fids this grid does not show.
                int nCol = fgcMBAFAO.ColumnCollection.IndexOf(fid.ToString());
                if (nCol > -1 && this.IsDisposed == false)
                {
                    // Rows 1 to 5 of the column are cleared first, so a shorter array leaves no
                    // old levels below it.
                    fgcMBAFAO.Clear(ClearFlags.Content, 1, nCol, 5, nCol);
                    // Rows are written from 1 up to the smaller of the array length and Rows - 1.
                    // Doubles are formatted with nPrecision, and other values are stored as they
                    // are.
                    for (int i = 1; i < fgcMBAFAO.Rows && i <= a_list.Count; i++)
                    {
                        fgcMBAFAO.SetData(i, nCol, a_list[i - 1].GetType() == typeof(double) ? ((double)a_list[i - 1]).ToString(nPrecision) : a_list[i - 1]);
                    }

                    switch (fid)
                    {
                        // The first-level values of fids 6 to 9 are kept as text for
                        // CheckChangesMBP.
                        case 6:
                            {
                                strBBQ = a_list[0].ToString();
                                break;
                            }
                        case 7:
                            {
                                strBBP = a_list[0].ToString();
                                break;
                            }
                        case 8:
                            {
                                strBSQ = a_list[0].ToString();
                                break;
                            }
                        case 9:
                            {
                                strBSP = a_list[0].ToString();
                                break;
                            }
                    }
                }
            }
            this.fgcMBAFAO.ResumeLayout();
        }

        /// <summary>
        /// Shows an arrow for the change indicator: 'E' the normal arrow, 'U' up, 'D' down. Any
        /// other character leaves the cell's image as it was.
        /// </summary>
        public void SetIndicatorImage(char indicator, C1FlexGridClassic fGrid, int row, string column)
        {
            if (indicator.Equals('E'))
            {
                System.Drawing.Image img = Trading.Properties.Resources.normalarrow;
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), img);
            }
            else if (indicator.Equals('U'))
            {
                System.Drawing.Image img = Trading.Properties.Resources.uparrow;
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), img);
            }
            else if (indicator.Equals('D'))
            {
                System.Drawing.Image img = Trading.Properties.Resources.downarrow1;
                fgcValues1.SetCellImage(1, fgcValues1.ColumnCollection.IndexOf("0"), img);
                fGrid.SetCellImage(row, fGrid.ColumnCollection.IndexOf(column), img);
            }
        }

        public override void UpdateWatch(CiRecord a_rec)
        {
            // The text in row 5, column "4" of the values grid is the caption Subscribe wrote
            // there. Fids 35 and 28 are shown only when that text is exactly "LUT".
            string strAD = ((fgcValues1.GetData(5, fgcValues1.ColumnCollection.IndexOf("4")))).ToString();
            if (this.InvokeRequired)
            {

                DoUpdateDelegate delg = new DoUpdateDelegate(UpdateWatch);
                BeginInvoke(delg, new object[] { a_rec });
                return;
            }
            if (IsResetContent == true)
                return;

            // Walks every field of the record, formats doubles with nPrecision, and puts each fid
            // into a fixed cell. Spot records show only fid 10.
            IList<CiField> field = a_rec.GetArrayList().Values;
            this.fgcValues1.SuspendLayout();
            string Itemp = " ";
            for (int i = 0; i < field.Count; i++)
            {
                CiField cField = field[i];
                cField.p_State = 0;

                string tempVal_temp = "";
                // The formatted text is used for every cell below.
                tempVal_temp = cField.p_Data.GetType() == typeof(double) ? ((double)cField.p_Data).ToString(nPrecision) : cField.p_Data.ToString();

                if (a_rec.p_Spot == true)
                {
                    // A spot record's fid 10 goes to row 8, column "7" of the depth grid, with its
                    // arrow in row 7 of that column.
                    switch (cField.p_Fid)
                    {
                        case 10:
                            {
                                fgcMBAFAO.SetData(8, fgcMBAFAO.ColumnCollection.IndexOf("7"), tempVal_temp);
                                SetIndicatorImage(cField.p_Indicator, fgcMBAFAO, 7, "7");
                                break;
                            }
                    }
                }
                else
                {
                    switch (cField.p_Fid)
                    {
                        // These fids are in the watch field list but are not shown in this form.
                        case 25:
                        case 26:
                        case 27:
                        case 29:
                        case 30:
                        case 31:
                        case 32:
                        case 33:
                        case 34:
                        case 36:
                        case 37:
                        case 38:
                        case 39:
                        case 40:
                        case 41:
                            {
                                break;
                            }

                        case 11:
                            {
                                fgcValues1.SetData(2, fgcValues1.ColumnCollection.IndexOf("5"), tempVal_temp);
                                break;
                            }
                        case 12:
                            {
                                fgcValues1.SetData(1, fgcValues1.ColumnCollection.IndexOf("5"), tempVal_temp);
                                break;
                            }
                        case 13:
                            {
                                fgcValues1.SetData(2, fgcValues1.ColumnCollection.IndexOf("3"), tempVal_temp);
                                break;
                            }
                        case 14:
                            {
                                fgcValues1.SetData(3, fgcValues1.ColumnCollection.IndexOf("3"), tempVal_temp);
                                break;
                            }
                        case 15:
                            {
                                fgcValues1.SetData(1, fgcValues1.ColumnCollection.IndexOf("3"), tempVal_temp);
                                break;
                            }
                        case 16:
                            {
                                fgcValues1.SetData(5, fgcValues1.ColumnCollection.IndexOf("3"), tempVal_temp);
                                break;
                            }
                        case 17:
                            {
                                fgcValues1.SetData(4, fgcValues1.ColumnCollection.IndexOf("1"), tempVal_temp);
                                break;
                            }
                        case 18:
                            {
                                fgcValues1.SetData(3, fgcValues1.ColumnCollection.IndexOf("1"), tempVal_temp);
                                break;
                            }
                        case 19:
                            {
                                fgcValues1.SetData(5, fgcValues1.ColumnCollection.IndexOf("1"), tempVal_temp);
                                break;
                            }
                        case 10:
                            {
                                // Each new fid 10 value revalues the kept position table, so the
                                // MTM totals follow the live price without a new server request.
                                string strLtp = tempVal_temp;
                                if (d_Table != null && !string.IsNullOrEmpty(strLtp))
                                {
                                    SetCalculation(d_Table, strLtp, true);
                                }
                                // The fid 10 text is kept for fid 20, which is built from it. This
                                // depends on fid 10 coming before fid 20 in the record's field
                                // order; if it does not, the text stays a single space.
                                Itemp = tempVal_temp;                                
                                
                                SetIndicatorImage(cField.p_Indicator, fgcValues1, 1, "0");
                                break;
                            }
                        case 20:
                            {
                                // For example, fid 20 "25" after fid 10 "105.50" gives "25 @
                                // 105.50" in row 1 of column "1".
                                Itemp = tempVal_temp + " @ " + Itemp;
                                fgcValues1.set_TextMatrix(1, fgcValues1.ColumnCollection.IndexOf("1"), Itemp);
                                break;
                            }
                        case 21:
                            {
                                fgcValues1.SetData(4, fgcValues1.ColumnCollection.IndexOf("3"), tempVal_temp);
                                break;
                            }
                        case 22:
                            {
                                fgcValues1.SetData(2, fgcValues1.ColumnCollection.IndexOf("1"), tempVal_temp);
                                break;
                            }
                        case 23:
                            {
                                fgcMBAFAO.SetData(6, fgcMBAFAO.ColumnCollection.IndexOf("6"), tempVal_temp);
                                break;
                            }
                        case 24:
                            {
                                fgcMBAFAO.SetData(6, fgcMBAFAO.ColumnCollection.IndexOf("8"), tempVal_temp);
                                break;
                            }
                        case 42:
                            {
                                fgcValues1.SetData(3, fgcValues1.ColumnCollection.IndexOf("5"), tempVal_temp);
                                break;
                            }
                        case 43:
                            {
                                fgcValues1.SetData(4, fgcValues1.ColumnCollection.IndexOf("5"), tempVal_temp);
                                break;
                            }
                        case 72:
                            {
                                fgcMBAFAO.SetData(8, fgcMBAFAO.ColumnCollection.IndexOf("74"), tempVal_temp);
                                break;
                            }
                        case 73:
                            {
                                fgcMBAFAO.SetData(8, fgcMBAFAO.ColumnCollection.IndexOf("6"), tempVal_temp);
                                break;
                            }
                        case 35:
                            {
                                if (strAD.Equals("LUT"))
                                    fgcValues1.SetData(5, fgcValues1.ColumnCollection.IndexOf("5"), tempVal_temp);
                                break;
                            }
                        case 28:
                            {
                                if (strAD.Equals("LUT"))
                                   fgcMBAFAO.SetData(8, fgcMBAFAO.ColumnCollection.IndexOf("75"), tempVal_temp);
                                break;
                            }


                    }
                }

            }
            this.fgcValues1.ResumeLayout();
        }


        /// <summary>
        /// Returns true when any of the four given values differs from the stored first-level
        /// values. The first difference found decides the result.
        /// </summary>
        private bool CheckChangesMBP(string a_strBBQ, string a_strBBP, string a_strBSQ, string a_strBSP)
        {
            bool change = false;
            if (a_strBBQ.Equals(strBBQ) == false)
            {
                change = true;
            }
            else if (a_strBBP.Equals(strBBP) == false)
            {
                change = true;
            }
            else if (a_strBSQ.Equals(strBSQ) == false)
            {
                change = true;
            }
            else if (a_strBSP.Equals(strBSP) == false)
            {
                change = true;
            }
            return change;
        }
        
        private void cmbScripcode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return picks the first item that starts with the typed text (FindString ignores
                // case) and then subscribes. If nothing matches, the index becomes -1, and
                // addSymol warns about the missing scrip code.
                cmbScripcode.SelectedIndex = cmbScripcode.FindString(cmbScripcode.Text);

                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbScripcode.Items.Count > 0 && cmbScripcode.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbScripcode.DroppedDown = true;
                return;
            }
        }
        
        private void cmbScripcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through. Other characters are
            // marked handled and dropped.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        private void cmbSymbol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);

                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbSymbol.Items.Count > 0 && cmbSymbol.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbSymbol.DroppedDown = true;
                return;
            }
        }

        private void cmbDate_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbDate.Items.Count > 0 && cmbDate.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbDate.DroppedDown = true;
                return;
            }
        }

        private void cmbStrike_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbStrike.SelectedIndex = cmbStrike.FindString(cmbStrike.Text);
                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbStrike.Items.Count > 0 && cmbStrike.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbStrike.DroppedDown = true;
                return;
            }
        }

        private void FAOMBAForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Escape does not close the form here; the parent form's closing handler is called
                // for it.
                this.frmMdiTrad.faoMbafrm_FormClosing(sender, null);
            }
        }

        private void cmbOptType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                addSymol();
            }
        }

        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Strikes accept digits, control keys and the decimal point.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
        }

        private void cmbSeries_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbSeries.Items.Count > 0 && cmbSeries.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbSeries.DroppedDown = true;
                return;
            }
        }

        private void cmbInstType_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbInstType.Items.Count > 0 && cmbInstType.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbInstType.DroppedDown = true;
                return;
            }
        }

        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            // Upper-cases the text while keeping the caret where it was, because setting Text
            // would otherwise move it.
            ComboBox tmp2 = (ComboBox)sender;
            int tmp = tmp2.SelectionStart;
            tmp2.Text = tmp2.Text.ToUpper();
            tmp2.SelectionStart = tmp;
        }

        /// <summary>
        /// Fills the instrument type combo with the selected exchange's segments. An unknown
        /// exchange leaves the combo as it was.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper ExgHelper = null;
            string Exchange = null;
            if (cmbExchange.SelectedItem != null)
            {
                Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                    cmbInstType.Items.Clear();
                    foreach (string type in ExgHelper.SetGetSegments)
                    {
                        cmbInstType.Items.Add(type);
                    }
                }
            }

        }

        /// <summary>
        /// Rebuilds the panel for the chosen exchange. "CM" exchanges disable the derivative fields
        /// and show the NSE or BSE symbol and scrip combos. Other exchanges show the shared combos
        /// and reload instrument types. The display is cleared if the exchange no longer matches
        /// the subscribed contract.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper ExgHelper;
            if (cmbExchange.SelectedItem != null)
            {
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                    // The precision changes as soon as the exchange does, before anything is
                    // subscribed.
                    nPrecision = ExgHelper.GetPrecision();
                }
                else
                {
                    return;
                }
                if (ExgHelper.SetGetExgType.Equals("CM"))
                {
                    cmbInstType.SelectedIndex = -1;
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;
                    cmbInstType.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                    cmbSeries.Items.Clear();
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = true;
                    cmbScripcode.Enabled = false;
                    cmbScripcode.Visible = false;
                    cmbSymbol.Enabled = false;
                    cmbSymbol.Visible = false;

                    if (Exchange == "NSE")
                    {
                        cmbNseSymbol.Enabled = true;
                        cmbNseSymbol.Visible = true;
                        cmbNseScripCode.Enabled = true;
                        cmbNseScripCode.Visible = true;
                        if (cmbNseScripCode.Items.Count > 0)
                        {
                            cmbNseScripCode.SelectedIndex = 0;
                        }
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        cmbNseSymbol.Focus();
                    }
                    else if (Exchange == "BSE")
                    {
                        cmbBseSymbol.Enabled = true;
                        cmbBseSymbol.Visible = true;
                        cmbBseScripCode.Enabled = true;
                        cmbBseScripCode.Visible = true;
                        if (cmbBseScripCode.Items.Count > 0)
                        {
                            cmbBseScripCode.SelectedIndex = 0;
                        }
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        cmbBseSymbol.Focus();
                    }
                    // The NSE or BSE lists are loaded only when the symbol combo is still empty,
                    // so returning to an exchange keeps its loaded lists.
                    if (Exchange == "NSE" && cmbNseSymbol.Items.Count == 0)
                    {
                        ExgHelper.SetScripCodeCombo(ref cmbNseScripCode);
                        LoadNSESymbol();
                        LoadNseSeries();
                        cmbNseSymbol.Focus();
                    }
                    else if (Exchange == "BSE" && cmbBseSymbol.Items.Count == 0)
                    {
                        ExgHelper.SetScripCodeCombo(ref cmbBseScripCode);
                        LoadBSESybol();
                        LoadBseSeries();
                        cmbBseSymbol.Focus();
                    }

                    if (Exchange == "NSE")
                    {
                        LoadNSESymbol();
                    }
                    else if (Exchange == "BSE")
                    {
                        LoadBseSeries();
                    }
                    ExgHelper.SetScripCodeCombo(ref cmbScripcode);
                }
                else
                {
                    cmbScripcode.Enabled = true;
                    cmbScripcode.Visible = true;
                    cmbSymbol.Enabled = true;
                    cmbSymbol.Visible = true;
                    cmbNseSymbol.Enabled = false;
                    cmbNseSymbol.Visible = false;
                    cmbNseScripCode.Enabled = false;
                    cmbNseScripCode.Visible = false;
                    cmbBseSymbol.Enabled = false;
                    cmbBseSymbol.Visible = false;
                    cmbBseScripCode.Enabled = false;
                    cmbBseScripCode.Visible = false;
                    cmbInstType.Items.Clear();
                    cmbInstType.Text = "";
                    cmbSymbol.Items.Clear();
                    cmbSymbol.Text = "";
                    cmbDate.Items.Clear(); 
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear(); 
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;
                    cmbInstType.Enabled = true;
                    cmbDate.Enabled = true;
                    addInstrumentType();
                    // Selecting the first segment fires cmbInstType_SelectedIndexChanged, which
                    // loads the symbols. An exchange with no segments makes this setter throw.
                    cmbInstType.SelectedIndex = 0;
                    cmbInstType.Focus();
                    cmbSeries.Items.Clear();
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = false;
                    cmbScripcode.Items.Clear();
                    cmbScripcode.Text = "";
                    cmbScripcode.Enabled = false;

                }
                // Comparing the new exchange with the subscribed one clears the display only on a
                // real change.
                if (b_AfterLoad == true && m_record.p_Exchange != cmbExchange.SelectedItem.ToString())
                {
                    ResetFAOMBAContent();
                }

            }
        }

        private void cmbExchange_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbExchange.Items.Count > 0 && cmbExchange.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbExchange.DroppedDown = true;
                return;
            }
        }

        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDate.SelectedItem != null && cmbDate.SelectedItem.Equals("") == false)
            {
                cmbDate_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// On leaving, the combo selects the first item that starts with the typed text, and the
        /// index becomes -1 when none does. An exact match is then selected, and the caret is moved
        /// to the end.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            ComboBox Cmb = (ComboBox)sender;
            if (Cmb.Items.Count > 0)
            {
                Cmb.SelectedIndex = Cmb.FindString(Cmb.Text);
            }
            if (Cmb.Items.Contains(Cmb.Text))
            {
                Cmb.SelectedItem = Cmb.Text;
                Cmb.SelectionStart = Cmb.Text.Length;
            }
        }


        private void FAOMBAForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every close request is cancelled, so this form instance stays alive and the parent
            // form controls its lifetime.
            e.Cancel = true;
        }

        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            // Typed exchange text counts only when it names a listed exchange and differs from the
            // subscribed one. The change handler is then run as though the user had picked it.
            if (m_record.p_Exchange != cmbExchange.Text && cmbExchange.Items.Contains(cmbExchange.Text))
            {
                cmbExchange.SelectedItem = cmbExchange.Text;
                cmbExchange_SelectionChangeCommitted(null, null);
            }
        }

        private void cmbInstType_Leave(object sender, EventArgs e)
        {
            // This works only once a contract with a non-empty type has been subscribed.
            // p_instType must not be null here.
            if (m_record.p_instType.Equals("") == false && m_record.p_instType != cmbInstType.Text)
            {
                cmbInstType.SelectedItem = cmbInstType.Text;
                cmbInstType_SelectedIndexChanged(null, null);
            }
        }

        private void cmbDate_Leave(object sender, EventArgs e)
        {
            if (m_record.p_expDate.Equals("") == false && m_record.p_expDate != cmbDate.Text)
            {
                cmbDate.SelectedItem = cmbDate.Text;
                cmbDate_SelectedIndexChanged(null, null);
            }
        }
        public void SetFormSize(bool m_Dealer)
        {
            // In dealer mode, row 0 of the depth and symbol grids is hidden and the form is made
            // 15 pixels shorter. Calling it twice with true shrinks the form twice.
            if (m_Dealer == true)
            {

                fgcMBAFAO.set_RowHidden(0, true);
                fgcFaoSymbols.set_RowHidden(0, true);
                this.Height -= 15;
            }
            else
            {
                fgcMBAFAO.set_RowHidden(0, false);
                fgcFaoSymbols.set_RowHidden(0, false);
            }
        }

        private void FAOMBPForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '+' and '-' are always swallowed here.
            if (e.KeyChar == '+' || e.KeyChar == '-')
                e.Handled = true;
            // The form has KeyPreview set, so it sees keys first. Any printable key typed outside
            // the two grids, such as in a combo, clears the display until the next Subscribe.
            if (!char.IsControl(e.KeyChar) && e.KeyChar != '+' && e.KeyChar != '-' && ((fgcMBAFAO.Focused == false && fgcValues1.Focused == false)))
            {
                this.ResetFAOMBAContent();
            }
        }

        public void SetFAOMBPinWsp()
        {
            // In a workspace the selection panel is hidden, the title toolstrip is shown, and the
            // form is made 10 pixels shorter.
            this.Height -= 10;
            panel1.Visible = false;
            tstripMBPAll.Visible = true;
        }

        private void FAOMBAForm_Activated(object sender, EventArgs e)
        {
            // While active, the form registers itself in MdiTrading.faoOrderMBA. The flag flips on
            // every activate and deactivate, so it stays correct only if those events alternate.
            MdiTrading.faoOrderMBA = this;
            IsActiveMBPFAO = !IsActiveMBPFAO;
        }

        private void FAOMBAForm_Deactivate(object sender, EventArgs e)
        {
            MdiTrading.faoOrderMBA = null;
            IsActiveMBPFAO = !IsActiveMBPFAO;
        }

        private void FAOMBAForm_LocationChanged(object sender, EventArgs e)
        {
            // The last position is stored in shared fields, so that MdiTrading can place the next
            // form there.
            MdiTrading.b_MBAPosition = true;
            Point pt = this.Location;
            MdiTrading.m_MBAXPos = pt.X;
            MdiTrading.m_MBAYPos = this.Location.Y;
        }

        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool IspinnedWindow=false;
            ColorFontSettings frmColorFontSettings = new ColorFontSettings(ref fgcMBAFAO, ref  fgcValues1, IspinnedWindow);
            frmColorFontSettings.ColorFontSetFormName(this, true);
            frmColorFontSettings.disableSelFont();
            frmColorFontSettings.ShowDialog();
            int isDefaultClicked = 0;
            if (frmColorFontSettings.IsApply == true)
            {
                isDefaultClicked = frmColorFontSettings.isDefault;
                // The dialog's isDefault value chooses what follows: 1 applies the custom look, 2
                // the default look, and 0 leaves the grids as they are.
                switch (isDefaultClicked)
                {
                    case 0: break;
                    case 1: this.setCustomFlexGrid(); break;
                    case 2: this.setDefaultFlexGrid(); break;

                }
            }
        }

        private void saveColumnSettingsToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            // The depth and values grids are saved together. The file is closed right after, so
            // the save is complete before the menu action ends.
            saveandrestre.setColumnDetails(fgcMBAFAO, fgcValues1, this, true);
            saveandrestre.CloseFile();
        }

        private void cmbStrike_Leave(object sender, EventArgs e)
        {
            // Only selects the typed strike. Unlike the other Leave handlers, it does not run the
            // change handler.
            if (m_record.p_strikePrice.Equals("") == false && m_record.p_strikePrice != cmbStrike.Text)
            {
                cmbStrike.SelectedItem = cmbStrike.Text;
            }
        }

        private void hideCaption(bool b_hide)
        {
            fgcMBAFAO.set_ColHidden(0, b_hide);
            fgcValues1.set_ColHidden(0, b_hide);
        }

        

        /// <summary>
        /// For "CM" exchanges, choosing a scrip code fills the series and symbol text from the
        /// helper's details for that code.
        /// </summary>
        private void cmbScripcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper ExgHelper;
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                if (ExgHelper.SetGetExgType.Equals("CM"))
                {
                    if (cmbScripcode.SelectedItem != null)
                    {
                        SelectedSymbol ssymbol = ExgHelper.GetSymbolDetails(cmbScripcode.SelectedItem.ToString());
                        cmbSeries.Text = ssymbol.strSeries;
                        cmbSymbol.Text = ssymbol.strSymbol;
                    }
                }
            }
        }

        /// <summary>
        /// Works out the scrip code from symbol and series. The shared, BSE and NSE symbol combos
        /// are tried in that order, and the first with a selection is used. A hidden combo that
        /// still holds a selection can therefore win.
        /// </summary>
        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper ExgHelper;
            string strScripCode = "";
            SelectedSymbol a_SelectedSymbol = new SelectedSymbol();
            if (cmbExchange.SelectedItem != null)
            {
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                if (cmbSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    a_SelectedSymbol.strSymbol = cmbSymbol.SelectedItem.ToString();
                    a_SelectedSymbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExgHelper.GetScripCode(a_SelectedSymbol);
                    cmbScripcode.Text = strScripCode;
                }
                else if (cmbBseSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    a_SelectedSymbol.strSymbol = cmbBseSymbol.SelectedItem.ToString();
                    a_SelectedSymbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExgHelper.GetScripCode(a_SelectedSymbol);
                    cmbBseScripCode.Text = strScripCode;
                }
                else if (cmbNseSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    a_SelectedSymbol.strSymbol = cmbNseSymbol.SelectedItem.ToString();
                    a_SelectedSymbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExgHelper.GetScripCode(a_SelectedSymbol);
                    cmbNseScripCode.Text = strScripCode;
                }
            }
        }

        public bool SetGetShowMBAForm
        {
            get { return m_ShowMBAForm; }
            set { m_ShowMBAForm = value; }
        }

        /// <summary>
        /// Same Return and drop-down handling as the shared scrip combo, for the NSE scrip code.
        /// </summary>
        private void cmbNseScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbNseScripCode.SelectedIndex = cmbNseScripCode.FindString(cmbNseScripCode.Text);

                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbNseScripCode.Items.Count > 0 && cmbNseScripCode.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbNseScripCode.DroppedDown = true;
                return;
            }
        }

        private void cmbBseScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbBseScripCode.SelectedIndex = cmbBseScripCode.FindString(cmbBseScripCode.Text);

                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbBseScripCode.Items.Count > 0 && cmbBseScripCode.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbBseScripCode.DroppedDown = true;
                return;
            }
        }

        private void cmbBseScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper ExgHelper;
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                if (ExgHelper.SetGetExgType.Equals("CM"))
                {
                    // A BSE scrip code fills the series and the BSE symbol text.
                    if (cmbBseScripCode.SelectedItem != null)
                    {
                        SelectedSymbol ssymbol = ExgHelper.GetSymbolDetails(cmbBseScripCode.SelectedItem.ToString());
                        cmbSeries.Text = ssymbol.strSeries;
                        cmbBseSymbol.Text = ssymbol.strSymbol;
                    }
                }
            }
        }

        private void cmbNseScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper ExgHelper;
                string Exchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    ExgHelper = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                if (ExgHelper.SetGetExgType.Equals("CM"))
                {
                    if (cmbNseScripCode.SelectedItem != null)
                    {
                        SelectedSymbol ssymbol = ExgHelper.GetSymbolDetails(cmbNseScripCode.SelectedItem.ToString());
                        cmbSeries.Text = ssymbol.strSeries;
                        cmbNseSymbol.Text = ssymbol.strSymbol;
                    }
                }
            }
        }

        private void cmbBseSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbBseSymbol.SelectedIndex = cmbBseSymbol.FindString(cmbBseSymbol.Text);

                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbBseSymbol.Items.Count > 0 && cmbBseSymbol.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbBseSymbol.DroppedDown = true;
                return;
            }
        }

        private void cmbNseSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbNseSymbol.SelectedIndex = cmbNseSymbol.FindString(cmbNseSymbol.Text);

                addSymol();
            }
            else if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6 && cmbNseSymbol.Items.Count > 0 && cmbNseSymbol.DroppedDown == false && e.KeyCode != Keys.Return)
            {
                cmbNseSymbol.DroppedDown = true;
                return;
            }
        }

        /// <summary>
        /// For "CM" exchanges, a new BSE symbol loads its series and scrip code. The display is
        /// cleared when the symbol differs from the subscribed one.
        /// </summary>
        private void cmbBseSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper ExgHelper;

            string Exchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }

            if (ExgHelper.SetGetExgType.Equals("CM"))
            {
                string strScripCode = "";
                SelectedSymbol a_SelectedSymbol = new SelectedSymbol();
                if (cmbBseSymbol.SelectedItem != null)
                {
                    a_SelectedSymbol.strSymbol = cmbBseSymbol.SelectedItem.ToString();
                    LoadBseSeries();
                    // LoadBseSeries must run before the series is read, because it selects a
                    // series when none is selected. With no series at all, SelectedItem stays null
                    // and ToString throws.
                    a_SelectedSymbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExgHelper.GetScripCode(a_SelectedSymbol);
                    cmbBseScripCode.Text = strScripCode;
                }
                if (cmbBseSymbol.SelectedItem != null)
                {
                    LoadBseSeries();
                }
            }
            if (cmbBseSymbol.SelectedItem != null && b_AfterLoad == true && m_record.p_strName != cmbBseSymbol.SelectedItem.ToString())
            {
                ResetFAOMBAContent();
            }
        }

        private void cmbNseSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper ExgHelper;

            string Exchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
            {
                ExgHelper = MdiTrading.CurrentExchanges[Exchange];
            }
            else
            {
                return;
            }

            if (ExgHelper.SetGetExgType.Equals("CM"))
            {

                string strScripCode = "";
                SelectedSymbol a_SelectedSymbol = new SelectedSymbol();
                if (cmbNseSymbol.SelectedItem != null)
                {
                    a_SelectedSymbol.strSymbol = cmbNseSymbol.SelectedItem.ToString();
                    // As in the BSE handler, the series must be loaded before it is read.
                    LoadNseSeries();
                    a_SelectedSymbol.strSeries = cmbSeries.SelectedItem.ToString();
                    strScripCode = ExgHelper.GetScripCode(a_SelectedSymbol);
                    cmbNseScripCode.Text = strScripCode;
                }
                if (cmbNseSymbol.SelectedItem != null)
                {
                    LoadNseSeries();
                }
            }
            if (cmbNseSymbol.SelectedItem != null && b_AfterLoad == true && m_record.p_strName != cmbNseSymbol.SelectedItem.ToString())
            {
                ResetFAOMBAContent();
            }
        }

        /// <summary>
        /// Forwards selections set in code, such as LoadBSESybol picking the first symbol, to the
        /// commit handler.
        /// </summary>
        private void cmbBseSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBseSymbol.SelectedItem != null && cmbBseSymbol.SelectedItem.Equals("") == false)
            {
                cmbBseSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        private void cmbNseSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNseSymbol.SelectedItem != null && cmbNseSymbol.SelectedItem.Equals("") == false)
            {
                cmbNseSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        private void FAOMBAForm_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Fills the grids' captions, restores saved widths, colours and fonts, then applies the
        /// custom or default look. Any failure while restoring is swallowed, and the default look
        /// is used.
        /// </summary>
        private void MBAForm_Load(object sender, EventArgs e)
        {
            // Captions are written first, so the restore steps below work on a filled grid.
            SetFlexText();
            try
            {
                string strdimension = "";

                // Only cascade workspaces pass the workspace name to LoadCols. Other layouts pass
                // an empty name.
                if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    strdimension = pWrkSpc.m_wrkSpcName;
                columnWidth.Clear();
                saveandrestre.LoadColumnDtls(this.Name, fgcMBAFAO, fgcValues1, ref columnWidth, ref isColWidSet, ref frmSize);

                if (isColWidSet != null)
                {
                    isMbpRestre = bool.Parse(isColWidSet);
                }

                colWidth.Clear();
                colorFont.Clear();
                colDetails.Clear();
                string strtemp = "";
                saveandrestre.LoadCols(this.Name, fgcMBAFAO, fgcValues1, ref colDetails, ref colWidth, ref colorFont, true, ref strtemp, strdimension);

                // The widths from LoadCols are applied only when the column details did not ask
                // for a restore. A restore applies the columnWidth values instead, in
                // setCustomFlexGrid or setDefaultFlexGrid.
                if (isMbpRestre == false)
                {
                    if (colWidth.Count != 0)
                    {
                        for (int i = 1; i <= fgcMBAFAO.ColumnCollection.Count; i++)
                        {
                            fgcMBAFAO.set_ColWidth(i - 1, colWidth[i - 1]);
                        }
                        for (int i = 0; i < fgcValues1.ColumnCollection.Count; i++)
                        {
                            fgcValues1.set_ColWidth(i, colWidth[fgcMBAFAO.ColumnCollection.Count + i]);
                        }
                    }
                }

                // A non-empty colour list means settings were saved. setCustomColors reads entries
                // up to index 13, so a shorter list throws and the catch below swallows it.
                if (colorFont.Count != 0)
                {
                    isSaved = true;
                    this.setCustomColors();
                }
            }
            catch
            {

            }
            // isSaved stays true even if setCustomColors failed part way, so the custom grid setup
            // still runs after a partial restore.
            if (isSaved == true)
            {
                this.setCustomFlexGrid();
            }
            else
            {
                this.setDefaultFlexGrid();

                // With a theme selected, its background, alternate and row colours replace the
                // defaults. The theme must exist in DicTeamsettings, and its values must parse as
                // integers.
                if (!string.IsNullOrEmpty(MdiTrading.strThemes))
                {
                    fgcValues1.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                    fgcMBAFAO.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                    fgcValues1.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                    fgcMBAFAO.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                    fgcValues1.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                    fgcMBAFAO.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                }
                else
                {
                    saveandrestre.setDefaultColorSetting(this.fgcMBAFAO, this.fgcValues1, tstripMBPAll, null);
                }
            }

        }

        private void saveFormToolStripMenu_Click(object sender, EventArgs e)
        {
            // A new SaveAndRestore3 is used here rather than the form's shared one, so this save
            // is kept separate from the column settings.
            SaveAndRestore3 saveandrestre = new SaveAndRestore3();
            saveandrestre.formPropertiesSave(this);
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MBAForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbBseSymbol = new System.Windows.Forms.ComboBox();
            this.cmbNseSymbol = new System.Windows.Forms.ComboBox();
            this.cmbBseScripCode = new System.Windows.Forms.ComboBox();
            this.cmbNseScripCode = new System.Windows.Forms.ComboBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.cmbScripcode = new System.Windows.Forms.ComboBox();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.cmbExchange = new System.Windows.Forms.ComboBox();
            this.lblExchange = new System.Windows.Forms.Label();
            this.lblLine = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.lblInsType = new System.Windows.Forms.Label();
            this.fgcFaoSymbols = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.fgcMBAFAO = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lbl100000 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fgcValues1 = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripMBPAll = new System.Windows.Forms.ToolStrip();
            this.tslMBPAll = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.mbpContextMnu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveColumnSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFaoSymbols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBAFAO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcValues1)).BeginInit();
            this.tstripMBPAll.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.mbpContextMnu.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbBseSymbol);
            this.panel1.Controls.Add(this.cmbNseSymbol);
            this.panel1.Controls.Add(this.cmbBseScripCode);
            this.panel1.Controls.Add(this.cmbNseScripCode);
            this.panel1.Controls.Add(this.lblCode);
            this.panel1.Controls.Add(this.cmbScripcode);
            this.panel1.Controls.Add(this.cmbSeries);
            this.panel1.Controls.Add(this.lblSeries);
            this.panel1.Controls.Add(this.cmbExchange);
            this.panel1.Controls.Add(this.lblExchange);
            this.panel1.Controls.Add(this.lblLine);
            this.panel1.Controls.Add(this.cmbStrike);
            this.panel1.Controls.Add(this.cmbDate);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.cmbInstType);
            this.panel1.Controls.Add(this.btnRefresh);
            this.panel1.Controls.Add(this.cmbOptType);
            this.panel1.Controls.Add(this.lblOptType);
            this.panel1.Controls.Add(this.StrikePrice);
            this.panel1.Controls.Add(this.lblExpDate);
            this.panel1.Controls.Add(this.lblSymbol);
            this.panel1.Controls.Add(this.lblInsType);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(698, 38);
            this.panel1.TabIndex = 1;
            // 
            // cmbBseSymbol
            // 
            this.cmbBseSymbol.DropDownHeight = 144;
            this.cmbBseSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbBseSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBseSymbol.FormattingEnabled = true;
            this.cmbBseSymbol.IntegralHeight = false;
            this.cmbBseSymbol.Location = new System.Drawing.Point(243, 13);
            this.cmbBseSymbol.MaxDropDownItems = 5;
            this.cmbBseSymbol.Name = "cmbBseSymbol";
            this.cmbBseSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbBseSymbol.TabIndex = 6;
            this.cmbBseSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbBseSymbol_SelectionChangeCommitted);
            this.cmbBseSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbBseSymbol_SelectedIndexChanged);
            this.cmbBseSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBseSymbol_KeyDown);
            this.cmbBseSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbNseSymbol
            // 
            this.cmbNseSymbol.DropDownHeight = 144;
            this.cmbNseSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbNseSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNseSymbol.FormattingEnabled = true;
            this.cmbNseSymbol.IntegralHeight = false;
            this.cmbNseSymbol.Location = new System.Drawing.Point(243, 13);
            this.cmbNseSymbol.MaxDropDownItems = 5;
            this.cmbNseSymbol.Name = "cmbNseSymbol";
            this.cmbNseSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbNseSymbol.TabIndex = 7;
            this.cmbNseSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbNseSymbol_SelectionChangeCommitted);
            this.cmbNseSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbNseSymbol_SelectedIndexChanged);
            this.cmbNseSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNseSymbol_KeyDown);
            this.cmbNseSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbBseScripCode
            // 
            this.cmbBseScripCode.DropDownHeight = 144;
            this.cmbBseScripCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbBseScripCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbBseScripCode.FormattingEnabled = true;
            this.cmbBseScripCode.IntegralHeight = false;
            this.cmbBseScripCode.Location = new System.Drawing.Point(69, 13);
            this.cmbBseScripCode.MaxDropDownItems = 5;
            this.cmbBseScripCode.Name = "cmbBseScripCode";
            this.cmbBseScripCode.Size = new System.Drawing.Size(95, 21);
            this.cmbBseScripCode.TabIndex = 2;
            this.cmbBseScripCode.SelectedIndexChanged += new System.EventHandler(this.cmbBseScripCode_SelectedIndexChanged);
            this.cmbBseScripCode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbBseScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbBseScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBseScripCode_KeyDown);
            // 
            // cmbNseScripCode
            // 
            this.cmbNseScripCode.DropDownHeight = 144;
            this.cmbNseScripCode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbNseScripCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbNseScripCode.FormattingEnabled = true;
            this.cmbNseScripCode.IntegralHeight = false;
            this.cmbNseScripCode.Location = new System.Drawing.Point(69, 13);
            this.cmbNseScripCode.MaxDropDownItems = 5;
            this.cmbNseScripCode.Name = "cmbNseScripCode";
            this.cmbNseScripCode.Size = new System.Drawing.Size(95, 21);
            this.cmbNseScripCode.TabIndex = 3;
            this.cmbNseScripCode.SelectedIndexChanged += new System.EventHandler(this.cmbNseScripCode_SelectedIndexChanged);
            this.cmbNseScripCode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbNseScripCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbNseScripCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNseScripCode_KeyDown);
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.Location = new System.Drawing.Point(69, -1);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(71, 13);
            this.lblCode.TabIndex = 58;
            this.lblCode.Text = "Scrip.Code";
            // 
            // cmbScripcode
            // 
            this.cmbScripcode.DropDownHeight = 144;
            this.cmbScripcode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbScripcode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbScripcode.FormattingEnabled = true;
            this.cmbScripcode.IntegralHeight = false;
            this.cmbScripcode.Location = new System.Drawing.Point(69, 13);
            this.cmbScripcode.MaxDropDownItems = 5;
            this.cmbScripcode.Name = "cmbScripcode";
            this.cmbScripcode.Size = new System.Drawing.Size(95, 21);
            this.cmbScripcode.TabIndex = 1;
            this.cmbScripcode.SelectedIndexChanged += new System.EventHandler(this.cmbScripcode_SelectedIndexChanged);
            this.cmbScripcode.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbScripcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbScripcode_KeyPress);
            this.cmbScripcode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbScripcode_KeyDown);
            // 
            // cmbSeries
            // 
            this.cmbSeries.DropDownHeight = 144;
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.IntegralHeight = false;
            this.cmbSeries.Location = new System.Drawing.Point(340, 13);
            this.cmbSeries.MaxDropDownItems = 5;
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(40, 21);
            this.cmbSeries.TabIndex = 8;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            this.cmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSeries_KeyDown);
            // 
            // lblSeries
            // 
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.Location = new System.Drawing.Point(340, -1);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(43, 13);
            this.lblSeries.TabIndex = 56;
            this.lblSeries.Text = "Series";
            // 
            // cmbExchange
            // 
            this.cmbExchange.DropDownHeight = 144;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchange.FormattingEnabled = true;
            this.cmbExchange.IntegralHeight = false;
            this.cmbExchange.Location = new System.Drawing.Point(5, 13);
            this.cmbExchange.MaxDropDownItems = 5;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(60, 21);
            this.cmbExchange.TabIndex = 0;
            this.cmbExchange.SelectionChangeCommitted += new System.EventHandler(this.cmbExchange_SelectionChangeCommitted);
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            // 
            // lblExchange
            // 
            this.lblExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExchange.Location = new System.Drawing.Point(5, -1);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Size = new System.Drawing.Size(60, 13);
            this.lblExchange.TabIndex = 54;
            this.lblExchange.Text = "Exchange";
            // 
            // lblLine
            // 
            this.lblLine.BackColor = System.Drawing.Color.Black;
            this.lblLine.Location = new System.Drawing.Point(1, 37);
            this.lblLine.Name = "lblLine";
            this.lblLine.Size = new System.Drawing.Size(712, 3);
            this.lblLine.TabIndex = 52;
            this.lblLine.Visible = false;
            // 
            // cmbStrike
            // 
            this.cmbStrike.DropDownHeight = 144;
            this.cmbStrike.Enabled = false;
            this.cmbStrike.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(463, 13);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(74, 21);
            this.cmbStrike.TabIndex = 11;
            this.cmbStrike.SelectionChangeCommitted += new System.EventHandler(this.cmbStrike_SelectionChangeCommitted);
            this.cmbStrike.Leave += new System.EventHandler(this.cmbStrike_Leave);
            this.cmbStrike.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbStrike_KeyPress);
            this.cmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 144;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(384, 13);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(75, 21);
            this.cmbDate.TabIndex = 9;
            this.cmbDate.SelectionChangeCommitted += new System.EventHandler(this.cmbDate_SelectionChangeCommitted);
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            this.cmbDate.Leave += new System.EventHandler(this.cmbDate_Leave);
            this.cmbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownHeight = 144;
            this.cmbSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(243, 13);
            this.cmbSymbol.MaxDropDownItems = 5;
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbSymbol.TabIndex = 5;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(168, 13);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(71, 21);
            this.cmbInstType.TabIndex = 4;
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // btnRefresh
            // 
            this.btnRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRefresh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRefresh.Location = new System.Drawing.Point(586, 11);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(66, 23);
            this.btnRefresh.TabIndex = 13;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(541, 13);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(40, 21);
            this.cmbOptType.TabIndex = 12;
            this.cmbOptType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbOptType_KeyDown);
            // 
            // lblOptType
            // 
            this.lblOptType.AutoSize = true;
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.Location = new System.Drawing.Point(541, -1);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 10;
            this.lblOptType.Text = "Opt.Type";
            // 
            // StrikePrice
            // 
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.Location = new System.Drawing.Point(463, -1);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(64, 13);
            this.StrikePrice.TabIndex = 8;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.Location = new System.Drawing.Point(384, -1);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(74, 13);
            this.lblExpDate.TabIndex = 6;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.Location = new System.Drawing.Point(243, -1);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(73, 13);
            this.lblSymbol.TabIndex = 4;
            this.lblSymbol.Text = "Symbol";
            // 
            // lblInsType
            // 
            this.lblInsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsType.Location = new System.Drawing.Point(168, -1);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(71, 13);
            this.lblInsType.TabIndex = 2;
            this.lblInsType.Text = "Inst.Type";
            // 
            // fgcFaoSymbols
            // 
            this.fgcFaoSymbols.AutoResize = false;
            this.fgcFaoSymbols.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFaoSymbols.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFaoSymbols.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFaoSymbols.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcFaoSymbols.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcFaoSymbols.Cols = 6;
            this.fgcFaoSymbols.ColumnInfo = resources.GetString("fgcFaoSymbols.ColumnInfo");
            this.fgcFaoSymbols.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcFaoSymbols.ExtendLastCol = true;
            this.fgcFaoSymbols.FixedCols = 0;
            this.fgcFaoSymbols.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcFaoSymbols.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcFaoSymbols.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcFaoSymbols.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcFaoSymbols.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcFaoSymbols.Location = new System.Drawing.Point(0, 56);
            this.fgcFaoSymbols.Name = "fgcFaoSymbols";
            this.fgcFaoSymbols.NodeClosedPicture = null;
            this.fgcFaoSymbols.NodeOpenPicture = null;
            this.fgcFaoSymbols.OutlineCol = -1;
            this.fgcFaoSymbols.Rows = 2;
            this.fgcFaoSymbols.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.fgcFaoSymbols.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcFaoSymbols.ShowSort = false;
            this.fgcFaoSymbols.Size = new System.Drawing.Size(351, 22);
            this.fgcFaoSymbols.StyleInfo = resources.GetString("fgcFaoSymbols.StyleInfo");
            this.fgcFaoSymbols.TabIndex = 7;
            this.fgcFaoSymbols.TabStop = false;
            this.fgcFaoSymbols.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcFaoSymbols.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // fgcMBAFAO
            // 
            this.fgcMBAFAO.AutoResize = false;
            this.fgcMBAFAO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcMBAFAO.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcMBAFAO.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMBAFAO.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcMBAFAO.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcMBAFAO.ColumnInfo = resources.GetString("fgcMBAFAO.ColumnInfo");
            this.fgcMBAFAO.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcMBAFAO.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcMBAFAO.ExtendLastCol = true;
            this.fgcMBAFAO.FixedCols = 0;
            this.fgcMBAFAO.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcMBAFAO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcMBAFAO.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcMBAFAO.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcMBAFAO.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcMBAFAO.Location = new System.Drawing.Point(0, 0);
            this.fgcMBAFAO.Name = "fgcMBAFAO";
            this.fgcMBAFAO.NodeClosedPicture = null;
            this.fgcMBAFAO.NodeOpenPicture = null;
            this.fgcMBAFAO.OutlineCol = -1;
            this.fgcMBAFAO.Rows = 9;
            this.fgcMBAFAO.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcMBAFAO.ShowSort = false;
            this.fgcMBAFAO.Size = new System.Drawing.Size(698, 110);
            this.fgcMBAFAO.StyleInfo = resources.GetString("fgcMBAFAO.StyleInfo");
            this.fgcMBAFAO.TabIndex = 8;
            this.fgcMBAFAO.TabStop = false;
            this.fgcMBAFAO.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcMBAFAO.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // lbl100000
            // 
            this.lbl100000.AutoSize = true;
            this.lbl100000.Location = new System.Drawing.Point(51, 31);
            this.lbl100000.Name = "lbl100000";
            this.lbl100000.Size = new System.Drawing.Size(18, 13);
            this.lbl100000.TabIndex = 4;
            this.lbl100000.Text = "Lp";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(75, 3);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(18, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Lp";
            // 
            // fgcValues1
            // 
            this.fgcValues1.AutoResize = false;
            this.fgcValues1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcValues1.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcValues1.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcValues1.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcValues1.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.fgcValues1.Cols = 6;
            this.fgcValues1.ColumnInfo = resources.GetString("fgcValues1.ColumnInfo");
            this.fgcValues1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcValues1.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcValues1.ExtendLastCol = true;
            this.fgcValues1.FixedCols = 0;
            this.fgcValues1.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcValues1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcValues1.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcValues1.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcValues1.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcValues1.Location = new System.Drawing.Point(0, 0);
            this.fgcValues1.Name = "fgcValues1";
            this.fgcValues1.NodeClosedPicture = null;
            this.fgcValues1.NodeOpenPicture = null;
            this.fgcValues1.OutlineCol = -1;
            this.fgcValues1.Rows = 9;
            this.fgcValues1.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcValues1.ShowSort = false;
            this.fgcValues1.Size = new System.Drawing.Size(96, 100);
            this.fgcValues1.StyleInfo = resources.GetString("fgcValues1.StyleInfo");
            this.fgcValues1.TabIndex = 8;
            this.fgcValues1.TabStop = false;
            this.fgcValues1.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcValues1.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tstripMBPAll
            // 
            this.tstripMBPAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tstripMBPAll.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tstripMBPAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMBPAll});
            this.tstripMBPAll.Location = new System.Drawing.Point(0, 0);
            this.tstripMBPAll.Name = "tstripMBPAll";
            this.tstripMBPAll.Size = new System.Drawing.Size(654, 25);
            this.tstripMBPAll.TabIndex = 57;
            this.tstripMBPAll.Visible = false;
            // 
            // tslMBPAll
            // 
            this.tslMBPAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslMBPAll.Image = global::Trading.Properties.Resources.mbp;
            this.tslMBPAll.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslMBPAll.Name = "tslMBPAll";
            this.tslMBPAll.Size = new System.Drawing.Size(47, 22);
            this.tslMBPAll.Text = "MBP";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 38);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.fgcMBAFAO);
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.fgcValues1);
            this.splitContainer1.Panel2Collapsed = true;
            this.splitContainer1.Size = new System.Drawing.Size(698, 110);
            this.splitContainer1.SplitterDistance = 627;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 58;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Size = new System.Drawing.Size(698, 110);
            this.splitContainer2.SplitterDistance = 332;
            this.splitContainer2.TabIndex = 9;
            // 
            // mbpContextMnu
            // 
            this.mbpContextMnu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.colorFontSettingsToolStripMenuItem,
            this.saveColumnSettingsToolStripMenuItem,
            this.saveFormToolStripMenuItem});
            this.mbpContextMnu.Name = "mbpContextMnu";
            this.mbpContextMnu.Size = new System.Drawing.Size(190, 92);
            this.mbpContextMnu.Text = "Color && Font Settings";
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Color && Font Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // saveColumnSettingsToolStripMenuItem
            // 
            this.saveColumnSettingsToolStripMenuItem.Name = "saveColumnSettingsToolStripMenuItem";
            this.saveColumnSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveColumnSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.saveColumnSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveColumnSettingsToolStripMenuItem_Click_1);
            // 
            // saveFormToolStripMenuItem
            // 
            this.saveFormToolStripMenuItem.Name = "saveFormToolStripMenuItem";
            this.saveFormToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveFormToolStripMenuItem.Text = "Save Form Settings";
            this.saveFormToolStripMenuItem.Click += new System.EventHandler(this.saveFormToolStripMenu_Click);
            // 
            // MBAForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(698, 148);
            this.ContextMenuStrip = this.mbpContextMnu;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.fgcFaoSymbols);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tstripMBPAll);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MBAForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Market By Aggregate";
            this.Deactivate += new System.EventHandler(this.FAOMBAForm_Deactivate);
            this.Load += new System.EventHandler(this.MBAForm_Load);
            this.Activated += new System.EventHandler(this.FAOMBAForm_Activated);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FAOMBAForm_KeyPress);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FAOMBAForm_FormClosing);
            this.LocationChanged += new System.EventHandler(this.FAOMBAForm_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FAOMBAForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFaoSymbols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMBAFAO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fgcValues1)).EndInit();
            this.tstripMBPAll.ResumeLayout(false);
            this.tstripMBPAll.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.mbpContextMnu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

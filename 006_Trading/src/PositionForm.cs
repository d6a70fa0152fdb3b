/*
 * Shows a trading user's positions and margins in several flex grids: stock in hand, intraday, a
 * cash margin grid, a commodity margin grid and a consolidated grid. The constructor builds the
 * record dictionaries, fills the trade-code and exchange combos, locks the user fields for client
 * logins, records each position grid's starting column widths and reads a setting for the
 * stock-in-hand totals. Order-status updates reach Refreshform, possibly from another thread, and
 * are marshalled to the UI thread. When the update belongs to the displayed trade code, a one-shot
 * timer is started, and its tick calls btnSearch_Click(false). setFlexGrid lays out the fixed
 * labels and zero values of the margin grids, and fillposition loads positions for the selected
 * trade code and exchange.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid.Classic;
using System.Threading;

using FEAPI;
#region - using -
using flipBoost;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml.XPath;


#endregion

namespace Trading
{
    public partial class PositionForm : MagicForm
    {
        #region - Variables -
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory = null;
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactoryMail = null;
        Dictionary<string, List<CiRecord>> a_Dictionary = new Dictionary<string, List<CiRecord>>();
        private OrderInfo ordInfo;
        private MdiTrading frmMdi;
        /// <summary>
        /// SetHeader reassigns range1 to range3 on every call, so after setFlexGrid they hold the
        /// ranges of the last grid laid out, the commodity grid.
        /// </summary>
        private CellRange range1, range2, range3, range4, range5, range6;
        

        ExchangeHelper a_ExgHelper = null;
        string DealerLoc = "";
        string strMailId = "";
        public const int defaultRow = 1;
        /// <summary>
        /// These four dictionaries are allocated in the constructor, so they start empty rather
        /// than null for every instance built through it.
        /// </summary>
        public Dictionary<int, CiRecord> m_arIntradayRecords = null;
        public Dictionary<int, MTMFields> m_arIntradayMTMvalues = null;
        public Dictionary<int, CiRecord> m_arStkInHandRecords = null;
        public Dictionary<int, MTMFields> m_arStkInHandMTMvalues = null;
        /// <summary>
        /// The constructor allocates m_arUpdate only; m_arDupeUpdate keeps its null initial value
        /// there.
        /// </summary>
        private List<RecordUpdater> m_arUpdate = null;
        private List<RecordUpdater> m_arDupeUpdate = null;
        private RecordUpdater recUpdate;
        /// <summary>
        /// Starts as true, and the constructor then overwrites it from the ShowTotalInStokeInHand
        /// entry of the MDI form's URL_Dict.
        /// </summary>
        private bool ShowStockInHand = true;

        private bool isSaved;
        private SaveAndRestore3 saveandrestre;
        private FEAPI.SubscriptionRequest m_subscriptionRequest = new FEAPI.SubscriptionRequest(SubscriptionReqType.SR_SYMBOLLIST);
        private FEAPI.SubscriptionRequest m_DupsubscriptionRequest = new FEAPI.SubscriptionRequest(SubscriptionReqType.SR_SYMBOLLIST);
        private Dictionary<String, Boolean> colDetails = null;
        private string nPrecision;

        private bool allowQuery = true;
        /// <summary>
        /// Both width maps are keyed by column name and filled once in the constructor from the
        /// designer layout, with 60 stored in place of a width of -1.
        /// </summary>
        private Dictionary<string, int> m_WidthDictStkInHand = new Dictionary<string, int>();
        private Dictionary<string, int> m_WidthDictIntaday = new Dictionary<string, int>();
        private CTimer m_Timer;
        private System.Windows.Forms.Form intraday = new System.Windows.Forms.Form();
        private System.Windows.Forms.Form stockinhand = new System.Windows.Forms.Form();
        bool allowTabChange = true;
        #region - Square of Change- .
        private System.Windows.Forms.Timer SuspendTimer;
        /// <summary>
        /// Runs as a one-shot timer: Refreshform starts it only while it is stopped, and
        /// refreshtimer_Tick stops it after one refresh.
        /// </summary>
        private System.Windows.Forms.Timer refreshtimer = new System.Windows.Forms.Timer();
        #endregion

        private int rowkey;

        /// <summary>
        /// new Boolean() is false, so the flag starts cleared.
        /// </summary>
        public bool IsActivePosition = new Boolean();
        public int m_PendBoughtQty;
        public int m_PendSoldQty;

        #region - CD1 Lite Merging -
        private OMSMessagingAPI.Messages.Report.Response.ReportResponse userPosResponse;
        #endregion

        ProductExpansion PrdExpan;

        public Dictionary<string, string> expMultValues = new Dictionary<string, string>();

        public bool TradeFocus;

        public bool IntraFocus;

        private C1FlexGridClassic flxGrdFocus;
        public bool m_ClearData;
        private frmExercise ObjExercise;
        private ApplyThemes frmApplyThemes;
        public int section;
        private SmartPlusSquareOff objSquareOff;
        private System.Drawing.Color buyRowColor;
        private System.Drawing.Color sellRowColor;
        #region "private StringBuilders"
        private StringBuilder popCashEqv = new StringBuilder();
        private StringBuilder popPL = new StringBuilder();
        private StringBuilder popDeposite = new StringBuilder();
        private StringBuilder popEquity = new StringBuilder();
        private StringBuilder popMargins = new StringBuilder();
        private StringBuilder popOptionPremium = new StringBuilder();
        private StringBuilder splusMargin = new StringBuilder();
        
        private StringBuilder popCashEqvCom = new StringBuilder();
        private StringBuilder popPLCom = new StringBuilder();
        private StringBuilder popDepositeCom = new StringBuilder();
        #endregion

        private PopUp windowpopup = new PopUp();

        #region - Controls -
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblUserID;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.Label lblVenue;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnBuy;
        private System.Windows.Forms.Button btnSell;
        private System.Windows.Forms.Button btnSqrOff;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Label lblTrdPosition;
        private System.Windows.Forms.Label lblIntra;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.Label lblTotGainorLoss;
        private System.Windows.Forms.Label lblTotGainorLossVal;
        private System.Windows.Forms.Label lblFOMktVal;
        private System.Windows.Forms.Label lblCashMktVal;
        private System.Windows.Forms.Label lblTotalMktVal;
        private System.Windows.Forms.Label lblTotMktValFO;
        private System.Windows.Forms.Label lblTotMktValCash;
        private System.Windows.Forms.Label lblMKT;
        private System.Windows.Forms.Label lblGainLoss;
        private System.Windows.Forms.Label lblGainLossFO;
        private System.Windows.Forms.Label lblGainLossCash;
        private System.Windows.Forms.Label lblGainFO;
        private System.Windows.Forms.Label lblGainCash;
        private System.Windows.Forms.Label lblStock;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ContextMenuStrip contextmnuStkinHand;
        private System.Windows.Forms.ToolStripMenuItem contxtmnuStkinHandfieldChooser;
        private System.Windows.Forms.ToolStripMenuItem contxtmnuStkinHandSaveColumn;
        private System.Windows.Forms.ContextMenuStrip contextmnuIntradayPos;
        private System.Windows.Forms.ToolStripMenuItem contextmnuIntradayFieldChooser;
        private System.Windows.Forms.ToolStripMenuItem contxtmnuInradaySaveColumn;
        private System.Windows.Forms.ToolStripMenuItem contxtmnuExporttoExcelStkinHand;
        private System.Windows.Forms.ToolStripMenuItem contxtmnuExporttoExcelIntraday;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ToolStripMenuItem mnuSendMail;
        private System.Windows.Forms.ToolStripMenuItem mnuSendMails;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label Total;
        private System.Windows.Forms.Label lblTotBuyValue;
        private System.Windows.Forms.Label lblTotBuyVal;
        private System.Windows.Forms.Label lblTotSellVal;
        private System.Windows.Forms.Label lblTotSellValue;
        private System.Windows.Forms.Label lblTotNetVal;
        private System.Windows.Forms.Label lblTotNetValue;
        private System.Windows.Forms.Label lblTradeValue;
        private System.Windows.Forms.Label lblTradeVal;
        private System.Windows.Forms.Label lblmtmval;
        private System.Windows.Forms.Label lblMTM;
        private System.Windows.Forms.Label lblbk;
        private System.Windows.Forms.Label lblBKpl;
        private System.Windows.Forms.Label lblntpl;
        private System.Windows.Forms.Label lblnetpl;
        private System.Windows.Forms.Label lblasteric;
        private System.Windows.Forms.ToolStripMenuItem mnuBTSTReports;
        private System.Windows.Forms.ToolStripMenuItem mnuproductConvertToToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ContextMenuStrip contextMnuPosition;
        private System.Windows.Forms.ToolStripMenuItem mnuDetails;
        public C1FlexGridClassic fgcTradePosition;
        public C1FlexGridClassic fgcIntradayPosition;
        private System.Windows.Forms.ToolStripMenuItem mnuConversionHistory;
        private System.Windows.Forms.ToolStripMenuItem mnuBuyIntra;
        private System.Windows.Forms.ToolStripMenuItem mnuSellintra;
        private System.Windows.Forms.ToolStripMenuItem mnuBuystock;
        private System.Windows.Forms.ToolStripMenuItem mnuSellstock;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.Label lblStatusTooltip;
        private System.Windows.Forms.ToolTip toolTipInfo;
        private System.Windows.Forms.ToolStripMenuItem mnuSqrOff;
        private System.Windows.Forms.CheckBox chkProduct;
        public System.Windows.Forms.ComboBox cmbTradeCode;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel;
        private System.Windows.Forms.ToolStripMenuItem mnuCopyToExcel1;
        private System.Windows.Forms.ToolStripMenuItem mnuExercise;
        private System.Windows.Forms.Label lblNewMTMVAL;
        private System.Windows.Forms.Label lblNewMTM;
        public System.Windows.Forms.ComboBox cmbExchange;
        public System.Windows.Forms.CheckBox chkExpiry;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem saveFormSettingsToolStripMenuItem;
        private System.Windows.Forms.CheckBox cb_rmsflag;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem mnuprevposproductConvertToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnustockConversionHistory;
        private System.Windows.Forms.Panel panel4;
        private C1FlexGridClassic fgconsolidated;
        private C1FlexGridClassic fgcCash;
        private System.Windows.Forms.Label lblEquity;
        private System.Windows.Forms.Label lblCommodity;
        private System.Windows.Forms.Label lblCurrency;
        private System.Windows.Forms.Label lblEquityDerivative;
        private System.Windows.Forms.Label lblICommodity;
        private System.Windows.Forms.Label lblICurrency;
        private System.Windows.Forms.Label lblIEquityDerivative;
        private System.Windows.Forms.Label lblIEquity;
        private C1FlexGridClassic fgcCashNew;
        private System.Windows.Forms.Label lblColorConverted;
        private System.Windows.Forms.Button btnColorConverted;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private C1FlexGridClassic fgcCommodity;
        #endregion

        #endregion

        #region - Contructor -

        public PositionForm(MdiTrading frm)
        {

            // Must run first, because every statement below reads or changes controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            intraday.Name = "Intraday";
            stockinhand.Name = "StockHand";
            fgcCommodity.AllowBigSelection = false;
            fgcCommodity.AllowSelection = true;
            m_arIntradayRecords = new Dictionary<int, CiRecord>();
            m_arIntradayMTMvalues = new Dictionary<int, MTMFields>();
            m_arStkInHandRecords = new Dictionary<int, CiRecord>();
            m_arStkInHandMTMvalues = new Dictionary<int, MTMFields>();
            m_arUpdate = new List<RecordUpdater>();
            // The combo is emptied before GetClientCode receives it by reference, so its list
            // holds only what that call adds.
            cmbTradeCode.Items.Clear();

            MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode);

            btnSqrOff.Enabled = false;
            mnuSqrOff.Enabled = false;

            #region - code for drop down exchangewise -

            // "ALL" is always the first item. The Contains check adds each exchange key once and
            // skips a key equal to an existing item, so a key named "ALL" would not appear twice.
            cmbExchange.Items.Add("ALL");
            foreach (string Exg in MdiTrading.CurrentExchanges.Keys)
            {
                if (!cmbExchange.Items.Contains(Exg))
                {
                    cmbExchange.Items.Add(Exg.ToString());
                }
            }
            // Index 0 selects "ALL", which also gives fillposition and setFlexGrid a non-null
            // SelectedItem to read.
            cmbExchange.SelectedIndex = 0;
            #endregion - code for drop down exchangewise -

            // When UserDetails is null, neither branch runs and both user fields keep their
            // designer state.
            if (MdiTrading.UserDetails != null)
            {
                // A client login sees only its own code: the upper-cased user code goes into both
                // txtUser and the trade-code combo, and both controls are disabled so no other
                // code can be typed.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    this.txtUser.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    this.txtUser.Enabled = false;
                    this.txtUser.BackColor = Color.White;
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    this.cmbTradeCode.Enabled = false;
                }
                else
                {
                    // A dealer gets txtUser prefilled with the dealer location. The caret is then
                    // placed after the last character, so for a location of "MUM" it sits at index
                    // 3 and typing appends to it.
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                    txtUser.Enabled = true;

                    txtUser.Text = DealerLoc;

                    txtUser.Focus();
                    txtUser.Select(DealerLoc.Length, 0);
                }
            }

            this.fgcTradePosition.AllowSelection = true;
            this.fgcIntradayPosition.AllowSelection = true;
            this.fgcIntradayPosition.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            this.fgcTradePosition.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            frmMdi = frm;

            // The setting is in seconds and Interval is in milliseconds, so a setting of 5 gives
            // 5000. A WinForms Timer rejects an interval below 1, so a setting of 0 would throw
            // here.
            refreshtimer.Interval = MdiTrading.m_ConnSettingsReader.SetGetautorereshinterval * 1000;
            // The handler is attached only here, once per form, and the timer is not started. Only
            // Refreshform starts it.
            refreshtimer.Tick +=new EventHandler(refreshtimer_Tick);
            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcCommodity, fgcCashNew, null, null);
            saveandrestre.setDefaultColorSetting(fgcTradePosition, fgcIntradayPosition, null, null);

            // A width of -1 is recorded as 60 so each stored width is a usable pixel value.
            // Dictionary.Add throws on a repeated key, so this loop needs the grid's column names
            // to be distinct.
            foreach (C1.Win.C1FlexGrid.Column col in fgcTradePosition.ColumnCollection)
            {
                if (col.Width == -1)
                {
                    m_WidthDictStkInHand.Add(col.Name, 60);
                }
                else
                {
                    m_WidthDictStkInHand.Add(col.Name, col.Width);
                }
            }

            foreach (C1.Win.C1FlexGrid.Column col in fgcIntradayPosition.ColumnCollection)
            {
                if (col.Width == -1)
                {
                    m_WidthDictIntaday.Add(col.Name, 60);
                }
                else
                {
                    m_WidthDictIntaday.Add(col.Name, col.Width);
                }
            }
            mnuSendMail.Enabled = mnuSendMails.Enabled = false;

            // These labels are all made visible first, and the HideStockinHandCaluction call below
            // runs after these assignments.
            lblbk.Visible = true;
            lblnetpl.Visible = true;
            lblMTM.Visible = true;
            lblBKpl.Visible = true;
            lblntpl.Visible = true;
            lblmtmval.Visible = true;

            // An absent or blank entry leaves the totals shown. A non-blank value goes through
            // Boolean.TryParse, which writes false when parsing fails. So "True" or "true" gives
            // true, but a value such as "yes" gives false.
            if (frm.URL_Dict.ContainsKey("ShowTotalInStokeInHand"))
            {
                if (frm.URL_Dict["ShowTotalInStokeInHand"].ToString().Trim()!= "")
                {
                   Boolean.TryParse(frm.URL_Dict["ShowTotalInStokeInHand"].ToString(), out ShowStockInHand);
                }
                else
                    ShowStockInHand = true;
            }
            else
                ShowStockInHand = true;

            HideStockinHandCaluction(ShowStockInHand);
            
            // Rows 1 and 2 of the consolidated grid are labelled through its column named
            // "Market".
            fgconsolidated.SetData(1, "Market", "CASH");
            fgconsolidated.SetData(2, "Market", "COMMODITY");
            
            // Field initializers run before the constructor body, so gridList already exists here
            // even though it is declared further down. fgcTradePosition is not added to it.
            gridList.Add(fgcIntradayPosition);
            gridList.Add(fgcCommodity);
            gridList.Add(fgcCashNew);
            gridList.Add(fgconsolidated);

            chkExpiry.Checked = MdiTrading.m_ConnSettingsReader.m_PortfolioExpiry;
            
            
        }

        /// <summary>
        /// Stopping after the search means each Start yields one btnSearch_Click(false). Order
        /// updates that arrive while the timer is pending are merged into that single refresh.
        /// </summary>
        private void refreshtimer_Tick(object sender, EventArgs e)
        {
            btnSearch_Click(false);
            refreshtimer.Stop();

        }

        List<C1FlexGridClassic> gridList = new List<C1FlexGridClassic>();
        #endregion
        #region - End Of Day_Disable Send Mail Button -
        /// <summary>
        /// May be called off the UI thread. In that case it re-posts itself with BeginInvoke and
        /// returns without waiting, so the checks below always run on the UI thread.
        /// </summary>
        public void Refreshform(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO orderStatusDTO)
        {
            if (this.InvokeRequired)
            {
                DoRefreshDelegate obj = new DoRefreshDelegate(Refreshform);
                this.BeginInvoke(obj, new object[] { orderStatusDTO });
            }
            else
            {
                // With no trade code entered, an order update never triggers a refresh.
                if ((cmbTradeCode != null) && (cmbTradeCode.Text.Trim() != ""))
                {
                    // For role 60 the update is matched on the entering user code, and for every
                    // other role on the ordering user code. Both are exact, case-sensitive
                    // comparisons with the combo text.
                    if ((MdiTrading.UserDetails.GetRoleID() == 60))
                    {
                        if (cmbTradeCode.Text == orderStatusDTO.getEnteringUserCode())
                        {
                            // Starting only a stopped timer keeps a refresh that is already
                            // pending. For example, three updates for the same code within one
                            // interval produce one search.
                            if (!refreshtimer.Enabled)
                            {
                                refreshtimer.Start();
                            }
                        }
                    }
                    else
                    {
                        if (cmbTradeCode.Text == orderStatusDTO.getOrderingUserCode())
                        {
                            if (!refreshtimer.Enabled)
                            {
                                refreshtimer.Start();
                            }
                        }
                    }
                }
            }
        }

        #endregion
        private void fgcCash_MouseClick(object sender, MouseEventArgs e)
        {

        }

        #region - TradePosition - Market = Cash -

        /// <summary>
        /// For a client login it reapplies the locked user fields and loads that client's position
        /// for the selected exchange. Dealers skip that part, and both roles then get the margin
        /// grid layout.
        /// </summary>
        public void setFlexGrid()
        {
            if (MdiTrading.UserDetails != null && MdiTrading.UserDetails.m_bClient)
            {
                this.txtUser.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                this.txtUser.Enabled = false;
                this.txtUser.BackColor = Color.White;
                cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                this.cmbTradeCode.Enabled = false;
                setUserPosition(cmbTradeCode.Text, cmbExchange.SelectedItem.ToString());
            }
            setNewCashGrid();
        }

        /// <summary>
        /// Writes fixed captions and "0.0" placeholders into both margin grids. Columns 0 and 1
        /// form the available pair (caption, value), and columns 2 and 3 form the used pair.
        /// SetHeader runs last, so its row 0 and row 1 values replace what row 1 received here.
        /// </summary>
        private void setNewCashGrid()
        {
            #region - code for new cashmargins grid -
            // In the cash grid, row 7 and row 9 receive nothing in columns 0 and 1, because the
            // used side has two extra rows: Withdraw, and REMAINING under the TOTAL row.
            this.fgcCashNew.SetData(1, 0, "AVAILABLE");
            this.fgcCashNew.SetData(1, 2, "USED");

            this.fgcCashNew.SetData(2, 0, "Cash");
            this.fgcCashNew.SetData(2, 2, " Equity");

            this.fgcCashNew.SetData(3, 0, "P&L");
            this.fgcCashNew.SetData(3, 2, " Margins");

            this.fgcCashNew.SetData(4, 0, "Deposit");
            this.fgcCashNew.SetData(4, 2, " Options");

            this.fgcCashNew.SetData(5, 0, "Delivery Sold");
            this.fgcCashNew.SetData(5, 2, " Smart Plus");

            this.fgcCashNew.SetData(6, 0, "Collateral");
            this.fgcCashNew.SetData(6, 2, " Brokerage");

            this.fgcCashNew.SetData(7, 2, " Withdraw");

            this.fgcCashNew.SetData(8, 0, "TOTAL");
            this.fgcCashNew.SetData(8, 2, "TOTAL");

            this.fgcCashNew.SetData(9, 2, "REMAINING");

            this.fgcCashNew.SetData(2, 1, "0.0");
            this.fgcCashNew.SetData(2, 3, "0.0");

            this.fgcCashNew.SetData(3, 1, "0.0");
            this.fgcCashNew.SetData(3, 3, "0.0");

            this.fgcCashNew.SetData(4, 1, "0.0");
            this.fgcCashNew.SetData(4, 3, "0.0");

            this.fgcCashNew.SetData(5, 1, "0.0");
            this.fgcCashNew.SetData(5, 3, "0.0");

            this.fgcCashNew.SetData(6, 1, "0.0");
            this.fgcCashNew.SetData(6, 3, "0.0");

            this.fgcCashNew.SetData(7, 3, "0.0");

            this.fgcCashNew.SetData(8, 1, "0.0");
            this.fgcCashNew.SetData(8, 3, "0.0");

            this.fgcCashNew.SetData(9, 3, "0.0");
            #endregion
            #region - code for new commodity margins grid -
            this.fgcCommodity.SetData(1, 0, "AVAILABLE");
            this.fgcCommodity.SetData(1, 2, "USED");

            this.fgcCommodity.SetData(2, 0, "Cash");
            this.fgcCommodity.SetData(2, 2, " Margins");

            this.fgcCommodity.SetData(3, 0, "P&L");
            this.fgcCommodity.SetData(3, 2, " Smart Plus");

            this.fgcCommodity.SetData(4, 0, "Deposit");
            this.fgcCommodity.SetData(4, 2, " Brokerage");

            // In the commodity grid, row 5 on the available side is blanked explicitly, so the
            // available column lists three items (Cash, P&L, Deposit) above its TOTAL row 6.
            this.fgcCommodity.SetData(5, 0, "");
            this.fgcCommodity.SetData(5, 2, " Withdraw");

            this.fgcCommodity.SetData(6, 0, "TOTAL");
            this.fgcCommodity.SetData(6, 2, "TOTAL");

            this.fgcCommodity.SetData(7, 2, "REMAINING");

            this.fgcCommodity.SetData(2, 1, "0.0");
            this.fgcCommodity.SetData(2, 3, "0.0");

            this.fgcCommodity.SetData(3, 1, "0.0");
            this.fgcCommodity.SetData(3, 3, "0.0");

            this.fgcCommodity.SetData(4, 1, "0.0");
            this.fgcCommodity.SetData(4, 3, "0.0");

            this.fgcCommodity.SetData(5, 1, "");
            this.fgcCommodity.SetData(5, 3, "0.0");

            this.fgcCommodity.SetData(6, 1, "0.0");
            this.fgcCommodity.SetData(6, 3, "0.0");

            this.fgcCommodity.SetData(7, 3, "0.0");
            #endregion
             
            SetHeader(fgcCashNew, "CASH MARGIN");
            SetHeader(fgcCommodity, "COMMODITY MARGIN");
        }

        /// <summary>
        /// Expects a grid with at least four columns and two header rows. It turns merging on for
        /// rows 0 and 1 only and turns it off for every column, so identical neighbouring values
        /// merge only across those two rows.
        /// </summary>
        private void SetHeader(C1FlexGridClassic grid, string heading)
        {
            grid.AllowMerging = AllowMergingEnum.Spill;
            grid.set_MergeRow(0, true);
            grid.set_MergeRow(1, true);

            for (int i = 0; i < grid.Cols; i++)
                grid.set_MergeCol(i, false);

            range3 = grid.GetCellRange(1, 2, 1, 3);
            range2 = grid.GetCellRange(1, 0, 1, 1);
            range1 = grid.GetCellRange(0, 0, 0, 3);

            // Assigning Data to a CellRange writes the same value into every cell of the range.
            // Spill merging then shows row 0 columns 0 to 3 as one heading, and row 1 as two
            // merged pairs, AVAILABLE over columns 0 and 1 and USED over columns 2 and 3.
            range1.Data = heading;
            range2.Data = "AVAILABLE";
            range3.Data = "USED";

            range1.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            // The named style is applied to cell (0,0) only, not to the whole merged heading
            // range.
            grid.SetCellStyle(0, 0, "BGColor2");

            range2.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            range3.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
        }
        #endregion

        /// <summary>
        /// The field cleared depends on the login type: clients clear txtUser, and everyone else
        /// clears the trade-code combo.
        /// </summary>
        public void Clearclient()
        {
            if (MdiTrading.UserDetails.m_bClient)
                this.txtUser.Text = "";
            else this.cmbTradeCode.Text = "";
        }

        /// <summary>
        /// Mirrors Clearclient: clients get the code in txtUser, and everyone else in the
        /// trade-code combo.
        /// </summary>
        public void setclient(string clientcode)
        {
            if (MdiTrading.UserDetails.m_bClient)
                this.txtUser.Text = clientcode;
                       else cmbTradeCode.Text = clientcode;
        }


       

        /// <summary>
        /// Loads positions only when a trade code is entered and MdiTrading.m_bAfterload is set.
        /// Otherwise nothing happens. It reads cmbExchange.SelectedItem, which the constructor sets
        /// to "ALL".
        /// </summary>
        public void fillposition()
        {
            if (cmbTradeCode.Text != "" && MdiTrading.m_bAfterload)
                setUserPosition(cmbTradeCode.Text, cmbExchange.SelectedItem.ToString());
        }
    }
}

/*
 * Hosts the partial class behind a trading position screen whose grids show stock-in-hand,
 * intraday, product, cash and consolidated figures for one trade code and exchange. The
 * constructor must run first: it fills the trade-code and exchange combos, locks the inputs to the
 * login for client users, records default column widths and reads the show-totals flag.
 * Order-status events reach Refreshform from any thread, are moved onto the UI thread and start a
 * one-shot timer whose tick reruns the search, so a burst of updates gives a single reload.
 * setFlexGrid lays out the cash grid's debit and credit captions and, for client logins, loads the
 * position at once. Clearclient, setclient and fillposition let other code change the selected
 * client or reload the position from outside.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FEAPI;
using OMSMessagingAPI.Messages;
using C1.Win.C1FlexGrid;
using System.Security.Principal;
using System.ComponentModel.Design;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    public partial class PositionFormOld : MagicForm
    {
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactoryMail;
        private OrderInfo ordInfo;
        private MdiTrading frmMdi;

        private string DealerLoc = "";
        /// <summary>
        /// Header cell span over columns "0" and "1" of the cash grid's top row, built in
        /// setFlexGrid and captioned as the debit heading.
        /// </summary>
        private CellRange range1;
        /// <summary>
        /// Header cell span over columns "2" and "3" of the same top row, captioned as the credit
        /// heading.
        /// </summary>
        private CellRange range2;
        private CellRange range3;
        private CellRange range4;
        private CellRange range5;
        private CellRange range6;
        private string strMailId = "";
        private C1FlexGridClassic flxGrdFocus;
        private ExchangeHelper a_ExgHelper;
        private Dictionary<string, List<CiRecord>> a_Dictionary = new Dictionary<string, List<CiRecord>>();

        public Dictionary<int, CiRecord> m_arIntradayRecords;
        public Dictionary<int, MTMFields> m_arIntradayMTMvalues;
        private bool ShowStockInHand = true;
        public Dictionary<int, CiRecord> m_arStkInHandRecords;
        public Dictionary<int, MTMFields> m_arStkInHandMTMvalues;
        private List<RecordUpdater> m_arUpdate;

        private List<RecordUpdater> m_arDupeUpdate;
        /// <summary>
        /// Both subscription requests start as unsubscribe requests.
        /// </summary>
        private FEAPI.SubscriptionRequest m_subscriptionRequest = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.Unsubscribe);
        private FEAPI.SubscriptionRequest m_DupsubscriptionRequest = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.Unsubscribe);
        private RecordUpdater recUpdate;
        private Boolean isSaved;
        private Boolean allowQuery = true;
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Column name to starting width for fgcTradePosition, filled once in the constructor;
        /// columns with the grid's -1 width are stored as 60.
        /// </summary>
        private Dictionary<string, int> m_WidthDictStkInHand = new Dictionary<string, int>();
        /// <summary>
        /// Same record for fgcIntradayPosition, filled the same way.
        /// </summary>
        private Dictionary<string, int> m_WidthDictIntaday = new Dictionary<string, int>();
        private Form intraday = new Form();
        private Form stockinhand = new Form();
        /// <summary>
        /// One-shot refresh timer: Refreshform starts it and the tick handler stops it after one
        /// search.
        /// </summary>
        private System.Windows.Forms.Timer refreshtimer = new System.Windows.Forms.Timer();
        private Boolean allowTabChange = true;
        private Dictionary<string, bool> colDetails;
        private string nPrecision;
        private CTimer m_Timer;
        private System.Windows.Forms.Timer SuspendTimer;
        private OMSMessagingAPI.Messages.Report.Response.ReportResponse userPosResponse;


        private ProductExpansion PrdExpan;

        private int rowkey;
        public bool IsActivePosition;
        public bool TradeFocus;
        public bool IntraFocus;

        private ApplyThemes frmApplyThemes;

        public int m_PendBoughtQty;
        public int m_PendSoldQty;
        public bool m_ClearData;
        private frmExercise ObjExercise;
        public int section;
        private SmartPlusSquareOff objSquareOff;
        public Dictionary<string, string> expMultValues = new Dictionary<string, string>();
        private Color buyRowColor;

        private Color sellRowColor;

        /// <summary>
        /// The intraday, product, cash and consolidated grids, added in that order at the end of
        /// the constructor.
        /// </summary>
        private List<C1FlexGridClassic> gridList = new List<C1FlexGridClassic>();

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
        private C1FlexGridClassic fgcProductBP;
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
        private System.Windows.Forms.Label lblColorConverted;
        private System.Windows.Forms.Button btnColorConverted;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem colorFontSettingsToolStripMenuItem1;


        public PositionFormOld(MdiTrading frm)
        {
            // Must come first, because every later line reads or changes controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            intraday.Name = "Intraday";
            stockinhand.Name = "StockHand";
            fgcProductBP.AllowBigSelection = false;
            fgcProductBP.AllowSelection = true;
            m_arIntradayRecords = new Dictionary<int, CiRecord>();
            m_arIntradayMTMvalues = new Dictionary<int, MTMFields>();
            m_arStkInHandRecords = new Dictionary<int, CiRecord>();
            m_arStkInHandMTMvalues = new Dictionary<int, MTMFields>();
            m_arUpdate = new List<RecordUpdater>();

            // Sorting is turned off on the cash grid because setFlexGrid writes its captions into
            // fixed row numbers, and sorting would move those rows away from the labels.
            for (int x = 0; x < fgcCash.Cols; x++)
                fgcCash.ColumnCollection[x].AllowSorting = false;

            cmbTradeCode.Items.Clear();
            // The client-code list is filled through the ref parameter. The Clear call before it
            // keeps the list from holding duplicate codes.
            MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode);
            btnSqrOff.Enabled = false;
            mnuSqrOff.Enabled = false;

            // "ALL" is added first so that index 0, chosen just below, is the all-exchanges
            // choice. The Contains check keeps each exchange name in the list once.
            cmbExchange.Items.Add("ALL");
            foreach (string ExchangeName in MdiTrading.CurrentExchanges.Keys)
            {
                if (!cmbExchange.Items.Contains(ExchangeName))
                    cmbExchange.Items.Add(ExchangeName);
            }

            cmbExchange.SelectedIndex = 0;
            // Client logins can only see their own position, so both inputs get the upper-cased
            // user code and are disabled. Other users get the dealer location typed into txtUser,
            // with the caret placed after it.
            if (MdiTrading.UserDetails != null)
            {
                if (MdiTrading.UserDetails.m_bClient)
                {
                    txtUser.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtUser.Enabled = false;
                    txtUser.BackColor = Color.White;
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    cmbTradeCode.Enabled = false;
                }
                else
                {
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                    txtUser.Enabled = true;
                    txtUser.Text = DealerLoc;
                    txtUser.Focus();
                    // Selecting zero characters at DealerLoc.Length puts the caret at the end of
                    // the prefilled text. For example, with a 3-character location the caret lands
                    // at index 3.
                    txtUser.Select(DealerLoc.Length, 0);
                }
            }

            ((Control)fgcCash).MouseClick += new MouseEventHandler(fgcCash_MouseClick);
            fgcTradePosition.AllowSelection = true;
            fgcIntradayPosition.AllowSelection = true;
            fgcIntradayPosition.AllowDragging = AllowDraggingEnum.Columns;
            fgcTradePosition.AllowDragging = AllowDraggingEnum.Columns;

            frmMdi = frm;
            // The setting is in seconds and the timer works in milliseconds, so a setting of 5
            // gives 5000. A setting of 0 gives 0, which the WinForms Timer.Interval setter rejects
            // with an exception.
            refreshtimer.Interval = MdiTrading.m_ConnSettingsReader.SetGetautorereshinterval * 1000;
            refreshtimer.Tick += new EventHandler(refreshtimer_Tick);
            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcProductBP, fgcCash, null, null);
            saveandrestre.setDefaultColorSetting(fgcTradePosition, fgcIntradayPosition, null, null);
            // Columns left at the grid's -1 "default width" are saved as 60; all others keep their
            // pixel width. Dictionary.Add throws if two columns share a name.
            foreach (Column col in fgcTradePosition.ColumnCollection)
            {
                if (col.Width == -1)
                    m_WidthDictStkInHand.Add(col.Name, 60);
                else
                    m_WidthDictStkInHand.Add(col.Name, col.Width);
            }
            foreach (Column col in fgcIntradayPosition.ColumnCollection)
            {
                if (col.Width == -1)
                    m_WidthDictIntaday.Add(col.Name, 60);
                else
                    m_WidthDictIntaday.Add(col.Name, col.Width);
            }
            // Both send-mail menu items start disabled.
            mnuSendMail.Enabled = mnuSendMails.Enabled = false;

            lblbk.Visible = true;
            lblnetpl.Visible = true;
            lblMTM.Visible = true;
            lblBKpl.Visible = true;
            lblntpl.Visible = true;
            lblmtmval.Visible = true;

            // A missing or blank entry leaves the totals shown. A value that bool.TryParse cannot
            // read, such as "yes", sets ShowStockInHand to false, because TryParse writes false
            // when it fails.
            if (frm.URL_Dict.ContainsKey("ShowTotalInStokeInHand"))
            {
                if (frm.URL_Dict["ShowTotalInStokeInHand"].ToString().Trim() != "")
                    bool.TryParse(frm.URL_Dict["ShowTotalInStokeInHand"].ToString(), out ShowStockInHand);
                else
                    ShowStockInHand = true;
            }
            else
                ShowStockInHand = true;
            // Shows or hides the stock-in-hand total labels according to the flag worked out
            // above.
            HideStockinHandCaluction(ShowStockInHand);

            ((C1FlexGridBase)fgconsolidated).SetData(1, "Market", "CASH");
            ((C1FlexGridBase)fgconsolidated).SetData(2, "Market", "COMMODITY");

            // The order here sets the order of gridList.
            gridList.Add(fgcIntradayPosition);
            gridList.Add(fgcProductBP);
            gridList.Add(fgcCash);
            gridList.Add(fgconsolidated);
            // The expiry checkbox starts from the saved portfolio-expiry setting.
            chkExpiry.Checked = MdiTrading.m_ConnSettingsReader.m_PortfolioExpiry;
        }

        /// <summary>
        /// Runs one search with the argument false and then stops the timer. Each Refreshform burst
        /// therefore causes exactly one reload. Because the WinForms timer ticks on the UI thread,
        /// no second tick can fire while the search runs.
        /// </summary>
        private void refreshtimer_Tick(object sender, EventArgs e)
        {
            btnSearch_Click(false);
            refreshtimer.Stop();
        }

        /// <summary>
        /// May be called from a non-UI thread. It only starts the refresh timer, so the reload
        /// itself always happens later in refreshtimer_Tick on the UI thread.
        /// </summary>
        public void Refreshform(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO orderStatusDTO)
        {
            // BeginInvoke queues the same call on the UI thread and returns at once. The second
            // pass then finds InvokeRequired false and runs the checks below.
            if (InvokeRequired)
            {
                DoRefreshDelegate delRefresh = new DoRefreshDelegate(Refreshform);
                this.BeginInvoke(delRefresh, new object[] { orderStatusDTO });
                return;
            }

            // Nothing is refreshed until a trade code has been entered.
            if ((cmbTradeCode != null) && (cmbTradeCode.Text.Trim() != ""))
            {
                // For role 60 the update matches on the entering user's code; for every other role
                // it matches on the ordering user's code. Updates for any other client are
                // ignored.
                if (MdiTrading.UserDetails.GetRoleID() == 60)
                {
                    // Checking Enabled first keeps an already-running countdown from being
                    // restarted. For example, with a 5-second interval, three matching updates
                    // within 2 seconds still give one search, 5 seconds after the first.
                    if ((cmbTradeCode.Text == orderStatusDTO.getEnteringUserCode())
                        && !refreshtimer.Enabled)
                        refreshtimer.Start();
                }
                else
                {
                    if ((cmbTradeCode.Text == orderStatusDTO.getOrderingUserCode())
                        && !refreshtimer.Enabled)
                        refreshtimer.Start();
                }
            }
        }


        private void fgcCash_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// Sets the cash grid's fixed labels. Row 0 is merged into a DEBITS span over columns
        /// "0"–"1" and a CREDITS span over "2"–"3". Rows 1 to 7 hold the debit captions in column
        /// "0" and the credit captions in column "2", looked up by column name.
        /// </summary>
        public void setFlexGrid()
        {
            // Spill lets long captions run into empty cells next to them. Merging row 0 while
            // turning column merging off makes only the top header row join cells.
            fgcCash.AllowMerging = AllowMergingEnum.Spill;
            fgcProductBP.AllowMerging = AllowMergingEnum.RestrictCols;
            fgcCash.set_MergeRow(0, true);

            for (int x = 0; x < fgcCash.Cols; x++)
                fgcCash.set_MergeCol(x, false);

            // GetCellRange takes top row, left column, bottom row and right column, so each range
            // covers two columns of row 0. Assigning Data later sets the caption of the merged
            // span.
            range1 = ((C1FlexGridBase)(fgcCash)).GetCellRange(0, fgcCash.ColumnCollection.IndexOf("0"), 0, fgcCash.ColumnCollection.IndexOf("1"));
            range2 = ((C1FlexGridBase)(fgcCash)).GetCellRange(0, fgcCash.ColumnCollection.IndexOf("2"), 0, fgcCash.ColumnCollection.IndexOf("3"));

            fgcCash.SetData(1, fgcCash.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("CashPurchase"));
            fgcCash.SetData(1, fgcCash.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("CashSales"));
            fgcCash.SetData(2, fgcCash.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("MarginBooked"));
            fgcCash.SetData(2, fgcCash.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("MarginReleased"));
            fgcCash.SetData(3, fgcCash.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("AddMrgBooked"));
            fgcCash.SetData(3, fgcCash.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("AddMrgReleased"));
            fgcCash.SetData(4, fgcCash.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("PremiumBooked"));
            fgcCash.SetData(4, fgcCash.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("PremiumReleased"));
            fgcCash.SetData(5, fgcCash.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("Withdrawal"));
            fgcCash.SetData(5, fgcCash.ColumnCollection.IndexOf("2"), MdiTrading.resources.GetString("Deposited"));
            fgcCash.SetData(6, fgcCash.ColumnCollection.IndexOf("0"), MdiTrading.resources.GetString("SPAN"));
            // Rows 6 and 7 use some literal captions where the other rows use resource strings,
            // and row 7 fills only the debit side.
            fgcCash.SetData(6, fgcCash.ColumnCollection.IndexOf("2"), "Provisional Ledger");
            fgcCash.SetData(7, fgcCash.ColumnCollection.IndexOf("0"), "Commission");
            range1.Data = MdiTrading.resources.GetString("DEBITS");
            range2.Data = MdiTrading.resources.GetString("CREDITS");

            // For client logins this repeats the constructor's locking and loads the position
            // right away. cmbExchange has a selection here because the constructor sets index 0.
            if (MdiTrading.UserDetails != null && MdiTrading.UserDetails.m_bClient)
            {
                txtUser.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                txtUser.Enabled = false;
                txtUser.BackColor = Color.White;
                cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                cmbTradeCode.Enabled = false;
                setUserPosition(cmbTradeCode.Text, cmbExchange.SelectedItem.ToString());
            }


        }

        /// <summary>
        /// Clears the client code on the position form.
        /// </summary>
        public void Clearclient()
        {
            // Clients clear txtUser, while all other users clear the trade-code combo. The combo
            // text therefore only changes for non-client users.
            if (MdiTrading.UserDetails.m_bClient)
            {
                txtUser.Text = "";
            }
            else
            {
                cmbTradeCode.Text = "";
            }
            
        }

        /// <summary>
        /// Routes the code by login type in the same way as Clearclient: txtUser for clients, the
        /// trade-code combo for everyone else.
        /// </summary>
        public void setclient(string clientcode)
        {
            if (MdiTrading.UserDetails.m_bClient)
            {
                txtUser.Text = clientcode;
            }
            else
            {
                cmbTradeCode.Text = clientcode;
            }
           
        }

        public void fillposition()
        {
            // Reloads only when a trade code is present and the MdiTrading after-load flag is set.
            // Calls made before that flag is set do nothing.
            if (cmbTradeCode.Text != "" && MdiTrading.m_bAfterload)
                setUserPosition(cmbTradeCode.Text, cmbExchange.SelectedItem.ToString());
        }
    }
}

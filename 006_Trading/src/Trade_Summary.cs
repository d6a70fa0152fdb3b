/*
 * Shows a trade summary window inside the trading MDI frame, with filter controls in a top panel,
 * a grid of executed trades in the middle and buy/sell totals in a bottom panel. A load can start
 * from the Details button, the Enter key in the filter combos, the filter dialog, the debounced
 * TimerTrd after setActiveRow, or the refresh timer that Refreshform arms when an order status
 * message arrives. Every path ends in GetTradeSummary, which turns m_OrderFilterClass into an
 * OrderInfo, builds a TradeSummaryRequest and sends it to either the booster or the OMS service.
 * SetOrderBookInfo then turns each result row into an OrderInfo, stores it in m_TrdSummaryInfo,
 * writes it to the grid through FillOrderStatusData and passes the running sums to
 * TotalTrdSummary. Row actions such as code correction, trade modify and the order log find their
 * OrderInfo by transaction ID plus leg number, so they only work on rows from the most recent
 * load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Data;
using OMSMessagingAPI.Messages;
using System.Collections;
using Trading;
using Trading.Properties;
using System.Globalization;


namespace Trading
{
    /// <summary>
    /// Form that owns the filters, the result grid and the totals. Its filter state lives in two
    /// places: the visible combos and m_OrderFilterClass. Each load path copies one into the other
    /// before calling GetTradeSummary.
    /// </summary>
    public class Trade_Summary : Form
    {
        /// <summary>
        /// Component container created by InitializeComponent. It holds the context menu and timer1
        /// and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Parent MDI frame, also assigned to MdiParent. It supplies URL_Dict, status bar messages,
        /// the order log viewer, the portfolio shortcut and the code-correction switch.
        /// </summary>
        private MdiTrading frmMdi;
        /// <summary>
        /// Replaced with OMSDTOFactory.getInstance() before every request built in GetTradeSummary
        /// and NextPrevClick.
        /// </summary>
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory = null;
        /// <summary>
        /// Factory used only by mnuSendMail_Click to build the general report request that looks up
        /// the client's mail address.
        /// </summary>
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactoryMail = null;
        /// <summary>
        /// Dealer location prefix read from the connection settings and placed in txtUserID for
        /// non-client users.
        /// </summary>
        private string DealerLoc = "";

        /// <summary>
        /// Request parameters of the last GetTradeSummary call. NextPrevClick reads them so that
        /// paging repeats the same client, venue, symbol, product, side and channel.
        /// ValidateTradeData also replaces this object.
        /// </summary>
        private OrderInfo m_ordStatusInfo;

        /// <summary>
        /// Rows of the current grid keyed by TransID text followed by LegNo text with no separator,
        /// e.g. transaction 1234 leg 1 gives "12341". When two rows produce the same key, the first
        /// one added is kept. The dictionary is cleared before each page is filled.
        /// </summary>
        public Dictionary<string, OrderInfo> m_TrdSummaryInfo = new Dictionary<string, OrderInfo>();

        /// <summary>
        /// Scratch value written by SetVenueWiseRowColor for the row it is colouring.
        /// </summary>
        private string venue;
        /// <summary>
        /// Zero-based index of the page on screen. GetTradeSummary resets it to 0, Next adds one,
        /// and Previous subtracts one after building its request.
        /// </summary>
        private int m_NextCount;
        /// <summary>
        /// Page size taken from SetGetHOQueryRowCount in GetTradeSummary. A result with exactly
        /// this many rows means another page may exist.
        /// </summary>
        private int m_RowCount;
        /// <summary>
        /// Row count and direction sent with each request. It equals m_RowCount after a fresh load
        /// and is negated for a Previous page request.
        /// </summary>
        private int m_Direction;
        /// <summary>
        /// Step of the F8/setActiveRow cycle that widens the filter on each call (symbol, then
        /// exchange, then everything). Closing, Escape and deactivation reset it to 0.
        /// </summary>
        private int DispNo;
        /// <summary>
        /// Mail address taken from the EMAILID column of the last mail lookup. When several rows
        /// are returned, the last row wins.
        /// </summary>
        private string strMailId = "";
        /// <summary>
        /// Public flag that no code in this class reads or writes after initialisation.
        /// </summary>
        public bool b_FormShow = true;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOrderStatus;
        /// <summary>
        /// Last symbol passed to setActiveRow. F8 passes it again to move the cycle one step
        /// further.
        /// </summary>
        private SelectedSymbol b_symbol = null;
        /// <summary>
        /// Flipped on every Activated and Deactivate event, so it stays correct only while those
        /// events alternate.
        /// </summary>
        public bool IsActiveTrdSummary = false;
        /// <summary>
        /// One-shot debounce timer. setActiveRow restarts it with a 300 ms interval, and its tick
        /// stops it and loads once.
        /// </summary>
        private System.Windows.Forms.Timer TimerTrd;
        /// <summary>
        /// Filter values shared by the combos, the filter dialog, setActiveRow and GetTradeSummary.
        /// The filter dialog receives this same instance and edits it in place.
        /// </summary>
        private OrderFilterClass m_OrderFilterClass;
        private Label lblTotBuyValue;
        private Label lblTotSellValue;
        private Label lblNetValue;
        private Label label4;
        private Label label5;
        private Label label7;
        private Button btnDetails;
        private TextBox txtUserID;
        private ComboBox cmbProductType;
        private ComboBox cmbVenue;
        private Label lblTotBuyVal;
        private Label lblTotSellVal;
        private Label lblNetVal;
        private ComboBox cmbSymbol;
        private Label label1;
        private Label lblTotTrdVal;
        private Label lblTotal;
        private CheckBox chkHODB;
        private ComboBox cmbTradeCode;
        private Label lblTotQty;
        
        /// <summary>
        /// Filter dialog created anew on each Filter By click.
        /// </summary>
        private OrderFilterForm m_OrdFilterFrm;
        /// <summary>
        /// Column layout persistence helper. Several menu handlers replace it with a new instance
        /// before use.
        /// </summary>
        private SaveAndRestore3 saveandrestre;
        /// <summary>
        /// Column name to visibility map filled by LoadCols. Its key order sets the visible column
        /// order.
        /// </summary>
        private Dictionary<string, bool> colDetails = null;
        /// <summary>
        /// Colour for buy rows, taken from the saved alternate back colour or a default when no
        /// settings were saved.
        /// </summary>
        private Color buyRowColor;
        private Color sellRowColor;

        /// <summary>
        /// Set when no saved form settings were found at load. While set, the field chooser, the
        /// save action and the colour dialog first push buyRowColor/sellRowColor into the grid.
        /// Confirming the colour dialog clears it.
        /// </summary>
        private bool isSaved;
        private ContextMenuStrip contextMnuTradeSummary;
        private ToolStripMenuItem mnuFilterBy;
        private ToolStripMenuItem fieldChooserToolStripMenuItem;
        private ToolStripMenuItem saveCurrentStatusToolStripMenuItem;
        private ToolStripMenuItem colorFontSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem contextMnuNext;
        private ToolStripMenuItem contextMnuPrevious;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem exportToExcelToolStripMenuItem;
        public Size formSize;
        private Label lblDetails;
        private ToolStripSeparator toolStripSeparator2;
        public Button btnClose;
        private ToolStripMenuItem contextMnuCodeCorrection;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuSendMail;
        /// <summary>
        /// Filter fields copied from the filter object in setItemsInControls. Nothing else in this
        /// class reads them.
        /// </summary>
        private string strExpDate;
        private string strStrike;
        private string strOptType;
        private string strInstType;
        private Label lblTotTrdQtyValue;
        private Label lblTotAvgRateValue;
        private Label lblTotAvgRate;
        private Label label2;
        private ToolTip toolTipPrev;
        private ToolTip toolTipNext;
        private ToolStripMenuItem mnuTradeModify;
        private ApplyThemes frmApplyThemes;
        private Workspace pWrkSpc;
        /// <summary>
        /// Busy flag for OnDetails_Click. While it is true a new load is skipped. It is cleared
        /// after the load when timer1 is not running, or by timer1_Tick after Delay ticks.
        /// </summary>
        public bool TimerStatus = false;
        /// <summary>
        /// One-second timer that is started when a load goes to the HO server. It counts ticks
        /// until TimerStatus may be cleared.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Ticks counted by timer1 since it was last reset.
        /// </summary>
        private int increment = 0;
        /// <summary>
        /// Number of one-second ticks before TimerStatus clears. OnDetails_Click sets it to 3, so
        /// the next load is blocked for about three seconds.
        /// </summary>
        private int Delay = 10;
        private Label lblTotalBuyQty;
        private Label label3;
        private Label label6;
        private Label lblSellQty;
        private Panel panel1;
        private Panel panel2;
        private TextBox txtDealerCode;
        private Label lblDealerCode;
        private ToolStripMenuItem mnuCopyToExcel;
        /// <summary>
        /// Reload timer armed by Refreshform. Its interval is the auto-refresh setting in seconds
        /// times 1000, and its first tick reloads and stops it.
        /// </summary>
        private Timer refreshtimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Last result table from a load. The mail lookup also overwrites it.
        /// </summary>
        private DataTable dtReport;
        private ToolStripMenuItem toolStripMenuItem1;
        /// <summary>
        /// Fallback buy and sell colours used by GetColor for unknown venues and by SetDefaultColor
        /// when no saved colour exists.
        /// </summary>
        public Color defColorBuy = Color.OrangeRed;
        public Color defColorSell = Color.CornflowerBlue;
        /// <summary>
        /// Row colours for each venue and side, read from m_OrderStatusColor in the constructor and
        /// chosen by GetColor.
        /// </summary>
        public Color btnColorNseBuy;
        public Color btnColorNseSell;
        public Color btnColorNsefoBuy;
        public Color btnColorNsefoSell;
        public Color btnColorNsecdBuy;
        public Color btnColorNsecdSell;
        public Color btnColorNsemfBuy;
        public Color btnColorNsemfSell;
        public Color btnColorBseBuy;
        public Color btnColorBseSell;
        public Color btnColorBsefoBuy;
        public Color btnColorBsefoSell;
        public Color btnColorNcdexBuy;
        public Color btnColorNcdexSell;
        public Color btnColorNmceBuy;
        public Color btnColorNmceSell;
        public Color btnColorMcxBuy;
        public Color btnColorMcxSell;
        public Color btnColorMcxsxBuy;
        public Color btnColorMcxsxSell;

        /// <summary>
        /// Delegates that let FillOrderStatusData and Refreshform re-enter themselves on the UI
        /// thread through BeginInvoke.
        /// </summary>
        private delegate void DoStatusUpdateDelegate(OrderInfo Ordinfo, int RowNo, bool b_Createnew);
        private delegate void DoRefreshDelegate(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO orderdto);
        internal Label label8;
        internal DateTimePicker dtpToDate;
        internal Label label9;
        internal DateTimePicker dtpFromDate;
        private Button btnNextPage;
        private Button btnPrevPage;
        /// <summary>
        /// Column name to width map built in the constructor, with 90 used where the grid width is
        /// -1. It is handed to the field chooser.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, int> m_WidthDict = new Dictionary<string,int>();
        /// <summary>
        /// The BSE and NSE symbol combos sit at the same position as cmbSymbol. The venue handlers
        /// keep exactly one of the three visible and enabled, and the load paths read the symbol
        /// from the one matching the venue.
        /// </summary>
        private ComboBox cmbBSESymbol;
        private ComboBox cmbNSESymbol;

        /// <summary>
        /// Disposes the designer container, which includes the context menu and timer1, and then
        /// the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the filter panel is docked at the top, the totals panel at the
        /// bottom, and the grid fills the rest with the context menu attached. txtUserID and
        /// cmbTradeCode share one spot with txtUserID hidden, the three symbol combos overlap, and
        /// the paging buttons, date pickers and dealer code field start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Trade_Summary));
            this.lblTotBuyValue = new System.Windows.Forms.Label();
            this.lblTotSellValue = new System.Windows.Forms.Label();
            this.lblNetValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnDetails = new System.Windows.Forms.Button();
            this.txtUserID = new System.Windows.Forms.TextBox();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.lblTotBuyVal = new System.Windows.Forms.Label();
            this.lblTotSellVal = new System.Windows.Forms.Label();
            this.lblNetVal = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.txtDealerCode = new System.Windows.Forms.TextBox();
            this.lblDealerCode = new System.Windows.Forms.Label();
            this.lblDetails = new System.Windows.Forms.Label();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.cmbBSESymbol = new System.Windows.Forms.ComboBox();
            this.cmbNSESymbol = new System.Windows.Forms.ComboBox();
            this.chkHODB = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblSellQty = new System.Windows.Forms.Label();
            this.lblTotalBuyQty = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTotTrdQtyValue = new System.Windows.Forms.Label();
            this.lblTotQty = new System.Windows.Forms.Label();
            this.lblTotAvgRateValue = new System.Windows.Forms.Label();
            this.lblTotAvgRate = new System.Windows.Forms.Label();
            this.lblTotTrdVal = new System.Windows.Forms.Label();
            this.lblTotal = new System.Windows.Forms.Label();
            this.btnNextPage = new System.Windows.Forms.Button();
            this.btnPrevPage = new System.Windows.Forms.Button();
            this.fgcOrderStatus = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextMnuTradeSummary = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuFilterBy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMnuNext = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMnuPrevious = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.contextMnuCodeCorrection = new System.Windows.Forms.ToolStripMenuItem();
            this.fieldChooserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.colorFontSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSendMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuTradeModify = new System.Windows.Forms.ToolStripMenuItem();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderStatus)).BeginInit();
            this.contextMnuTradeSummary.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTotBuyValue
            // 
            this.lblTotBuyValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotBuyValue.Location = new System.Drawing.Point(38, 7);
            this.lblTotBuyValue.Name = "lblTotBuyValue";
            this.lblTotBuyValue.Size = new System.Drawing.Size(46, 13);
            this.lblTotBuyValue.TabIndex = 1;
            this.lblTotBuyValue.Text = " Buy Val";
            // 
            // lblTotSellValue
            // 
            this.lblTotSellValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotSellValue.Location = new System.Drawing.Point(196, 7);
            this.lblTotSellValue.Name = "lblTotSellValue";
            this.lblTotSellValue.Size = new System.Drawing.Size(43, 15);
            this.lblTotSellValue.TabIndex = 2;
            this.lblTotSellValue.Text = " Sell Val";
            // 
            // lblNetValue
            // 
            this.lblNetValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNetValue.Location = new System.Drawing.Point(356, 7);
            this.lblNetValue.Name = "lblNetValue";
            this.lblNetValue.Size = new System.Drawing.Size(48, 13);
            this.lblNetValue.TabIndex = 3;
            this.lblNetValue.Text = "Net Val";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Client Code";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Location = new System.Drawing.Point(338, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Product Type";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(71, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 10;
            this.label7.Text = "Exchange";
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClose.Location = new System.Drawing.Point(710, 14);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(42, 23);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnDetails
            // 
            this.btnDetails.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDetails.Location = new System.Drawing.Point(657, 14);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(50, 23);
            this.btnDetails.TabIndex = 6;
            this.btnDetails.Text = "&Details";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.OnDetails_Click);
            // 
            // txtUserID
            // 
            this.txtUserID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUserID.Location = new System.Drawing.Point(2, 14);
            this.txtUserID.MaxLength = 15;
            this.txtUserID.Name = "txtUserID";
            this.txtUserID.Size = new System.Drawing.Size(67, 21);
            this.txtUserID.TabIndex = 0;
            this.txtUserID.Visible = false;
            this.txtUserID.TextChanged += new System.EventHandler(this.ClientID_TextChanged);
            this.txtUserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtUserID_KeyDown);
            this.txtUserID.Leave += new System.EventHandler(this.txtUserID_Leave);
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Items.AddRange(new object[] {
            "ALL"});
            this.cmbProductType.Location = new System.Drawing.Point(338, 14);
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(79, 21);
            this.cmbProductType.TabIndex = 4;
            this.cmbProductType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbProductType_KeyDown);
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(71, 14);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(65, 21);
            this.cmbVenue.TabIndex = 1;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            this.cmbVenue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbVenue_KeyDown);
            // 
            // lblTotBuyVal
            // 
            this.lblTotBuyVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotBuyVal.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTotBuyVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotBuyVal.Location = new System.Drawing.Point(85, 7);
            this.lblTotBuyVal.Name = "lblTotBuyVal";
            this.lblTotBuyVal.Size = new System.Drawing.Size(102, 13);
            this.lblTotBuyVal.TabIndex = 17;
            // 
            // lblTotSellVal
            // 
            this.lblTotSellVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotSellVal.ForeColor = System.Drawing.Color.Red;
            this.lblTotSellVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotSellVal.Location = new System.Drawing.Point(241, 7);
            this.lblTotSellVal.Name = "lblTotSellVal";
            this.lblTotSellVal.Size = new System.Drawing.Size(102, 13);
            this.lblTotSellVal.TabIndex = 18;
            // 
            // lblNetVal
            // 
            this.lblNetVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblNetVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblNetVal.Location = new System.Drawing.Point(399, 7);
            this.lblNetVal.Name = "lblNetVal";
            this.lblNetVal.Size = new System.Drawing.Size(87, 13);
            this.lblNetVal.TabIndex = 19;
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Items.AddRange(new object[] {
            "CASH",
            "INTRADAY"});
            this.cmbSymbol.Location = new System.Drawing.Point(138, 14);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(121, 21);
            this.cmbSymbol.TabIndex = 2;
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.Leave += new System.EventHandler(this.OnCombo_Leave);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(138, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(49, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Symbol";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.dtpToDate);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.dtpFromDate);
            this.panel1.Controls.Add(this.txtDealerCode);
            this.panel1.Controls.Add(this.lblDealerCode);
            this.panel1.Controls.Add(this.lblDetails);
            this.panel1.Controls.Add(this.cmbTradeCode);
            this.panel1.Controls.Add(this.btnClose);
            this.panel1.Controls.Add(this.cmbSymbol);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.btnDetails);
            this.panel1.Controls.Add(this.txtUserID);
            this.panel1.Controls.Add(this.cmbVenue);
            this.panel1.Controls.Add(this.cmbProductType);
            this.panel1.Controls.Add(this.cmbBSESymbol);
            this.panel1.Controls.Add(this.cmbNSESymbol);
            this.panel1.Controls.Add(this.chkHODB);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1026, 43);
            this.panel1.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Location = new System.Drawing.Point(500, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 13);
            this.label8.TabIndex = 109;
            this.label8.Text = "To Date";
            this.label8.Visible = false;
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(503, 14);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(81, 21);
            this.dtpToDate.TabIndex = 107;
            this.dtpToDate.Value = new System.DateTime(2011, 1, 13, 0, 0, 0, 0);
            this.dtpToDate.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Location = new System.Drawing.Point(419, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 13);
            this.label9.TabIndex = 108;
            this.label9.Text = "From Date";
            this.label9.Visible = false;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(419, 14);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(83, 21);
            this.dtpFromDate.TabIndex = 106;
            this.dtpFromDate.Value = new System.DateTime(2011, 1, 13, 0, 0, 0, 0);
            this.dtpFromDate.Visible = false;
            // 
            // txtDealerCode
            // 
            this.txtDealerCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDealerCode.Enabled = false;
            this.txtDealerCode.Location = new System.Drawing.Point(261, 14);
            this.txtDealerCode.Name = "txtDealerCode";
            this.txtDealerCode.Size = new System.Drawing.Size(75, 21);
            this.txtDealerCode.TabIndex = 3;
            this.txtDealerCode.Visible = false;
            // 
            // lblDealerCode
            // 
            this.lblDealerCode.AutoSize = true;
            this.lblDealerCode.Enabled = false;
            this.lblDealerCode.Location = new System.Drawing.Point(261, 0);
            this.lblDealerCode.Name = "lblDealerCode";
            this.lblDealerCode.Size = new System.Drawing.Size(63, 13);
            this.lblDealerCode.TabIndex = 49;
            this.lblDealerCode.Text = "DealerCode";
            this.lblDealerCode.Visible = false;
            // 
            // lblDetails
            // 
            this.lblDetails.AutoSize = true;
            this.lblDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDetails.Location = new System.Drawing.Point(440, 22);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(0, 13);
            this.lblDetails.TabIndex = 105;
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(2, 14);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(67, 21);
            this.cmbTradeCode.TabIndex = 0;
            this.cmbTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTradeCode_KeyDown);
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            // 
            // cmbBSESymbol
            // 
            this.cmbBSESymbol.FormattingEnabled = true;
            this.cmbBSESymbol.Items.AddRange(new object[] {
            "CASH",
            "INTRADAY"});
            this.cmbBSESymbol.Location = new System.Drawing.Point(138, 14);
            this.cmbBSESymbol.Name = "cmbBSESymbol";
            this.cmbBSESymbol.Size = new System.Drawing.Size(121, 21);
            this.cmbBSESymbol.TabIndex = 111;
            // 
            // cmbNSESymbol
            // 
            this.cmbNSESymbol.FormattingEnabled = true;
            this.cmbNSESymbol.Items.AddRange(new object[] {
            "CASH",
            "INTRADAY"});
            this.cmbNSESymbol.Location = new System.Drawing.Point(138, 14);
            this.cmbNSESymbol.Name = "cmbNSESymbol";
            this.cmbNSESymbol.Size = new System.Drawing.Size(121, 21);
            this.cmbNSESymbol.TabIndex = 110;
            // 
            // chkHODB
            // 
            this.chkHODB.AutoSize = true;
            this.chkHODB.Location = new System.Drawing.Point(586, 21);
            this.chkHODB.Name = "chkHODB";
            this.chkHODB.Size = new System.Drawing.Size(79, 17);
            this.chkHODB.TabIndex = 5;
            this.chkHODB.Text = "HO Server ";
            this.chkHODB.UseVisualStyleBackColor = true;
            this.chkHODB.CheckedChanged += new System.EventHandler(this.chkHODB_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.lblSellQty);
            this.panel2.Controls.Add(this.lblTotalBuyQty);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.lblTotTrdQtyValue);
            this.panel2.Controls.Add(this.lblTotQty);
            this.panel2.Controls.Add(this.lblTotAvgRateValue);
            this.panel2.Controls.Add(this.lblTotAvgRate);
            this.panel2.Controls.Add(this.lblTotTrdVal);
            this.panel2.Controls.Add(this.lblTotal);
            this.panel2.Controls.Add(this.btnNextPage);
            this.panel2.Controls.Add(this.btnPrevPage);
            this.panel2.Controls.Add(this.lblTotBuyValue);
            this.panel2.Controls.Add(this.lblTotSellValue);
            this.panel2.Controls.Add(this.lblNetVal);
            this.panel2.Controls.Add(this.lblNetValue);
            this.panel2.Controls.Add(this.lblTotSellVal);
            this.panel2.Controls.Add(this.lblTotBuyVal);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 305);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1026, 44);
            this.panel2.TabIndex = 24;
            // 
            // label3
            // 
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Location = new System.Drawing.Point(41, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 13);
            this.label3.TabIndex = 30;
            this.label3.Text = "Buy Qty";
            // 
            // label6
            // 
            this.label6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.Location = new System.Drawing.Point(197, 27);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 15);
            this.label6.TabIndex = 31;
            this.label6.Text = " Sell Qty";
            // 
            // lblSellQty
            // 
            this.lblSellQty.BackColor = System.Drawing.SystemColors.Control;
            this.lblSellQty.ForeColor = System.Drawing.Color.Red;
            this.lblSellQty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSellQty.Location = new System.Drawing.Point(244, 27);
            this.lblSellQty.Name = "lblSellQty";
            this.lblSellQty.Size = new System.Drawing.Size(102, 13);
            this.lblSellQty.TabIndex = 33;
            // 
            // lblTotalBuyQty
            // 
            this.lblTotalBuyQty.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotalBuyQty.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.lblTotalBuyQty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotalBuyQty.Location = new System.Drawing.Point(88, 27);
            this.lblTotalBuyQty.Name = "lblTotalBuyQty";
            this.lblTotalBuyQty.Size = new System.Drawing.Size(102, 13);
            this.lblTotalBuyQty.TabIndex = 32;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Location = new System.Drawing.Point(-1, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 19);
            this.label2.TabIndex = 29;
            this.label2.Text = "Total";
            // 
            // lblTotTrdQtyValue
            // 
            this.lblTotTrdQtyValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotTrdQtyValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotTrdQtyValue.Location = new System.Drawing.Point(678, 7);
            this.lblTotTrdQtyValue.Name = "lblTotTrdQtyValue";
            this.lblTotTrdQtyValue.Size = new System.Drawing.Size(94, 13);
            this.lblTotTrdQtyValue.TabIndex = 25;
            // 
            // lblTotQty
            // 
            this.lblTotQty.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotQty.Location = new System.Drawing.Point(633, 7);
            this.lblTotQty.Name = "lblTotQty";
            this.lblTotQty.Size = new System.Drawing.Size(72, 13);
            this.lblTotQty.TabIndex = 24;
            this.lblTotQty.Text = "Trd Qty";
            // 
            // lblTotAvgRateValue
            // 
            this.lblTotAvgRateValue.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotAvgRateValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotAvgRateValue.Location = new System.Drawing.Point(838, 7);
            this.lblTotAvgRateValue.Name = "lblTotAvgRateValue";
            this.lblTotAvgRateValue.Size = new System.Drawing.Size(74, 13);
            this.lblTotAvgRateValue.TabIndex = 27;
            // 
            // lblTotAvgRate
            // 
            this.lblTotAvgRate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotAvgRate.Location = new System.Drawing.Point(775, 7);
            this.lblTotAvgRate.Name = "lblTotAvgRate";
            this.lblTotAvgRate.Size = new System.Drawing.Size(49, 16);
            this.lblTotAvgRate.TabIndex = 28;
            this.lblTotAvgRate.Text = "AvgRate";
            // 
            // lblTotTrdVal
            // 
            this.lblTotTrdVal.BackColor = System.Drawing.SystemColors.Control;
            this.lblTotTrdVal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotTrdVal.Location = new System.Drawing.Point(526, 7);
            this.lblTotTrdVal.Name = "lblTotTrdVal";
            this.lblTotTrdVal.Size = new System.Drawing.Size(102, 13);
            this.lblTotTrdVal.TabIndex = 23;
            // 
            // lblTotal
            // 
            this.lblTotal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotal.Location = new System.Drawing.Point(485, 7);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(49, 13);
            this.lblTotal.TabIndex = 22;
            this.lblTotal.Text = "Trd Val";
            // 
            // btnNextPage
            // 
            this.btnNextPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNextPage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnNextPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNextPage.Enabled = false;
            this.btnNextPage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNextPage.Image = global::Trading.Properties.Resources.Expand_large;
            this.btnNextPage.Location = new System.Drawing.Point(988, 8);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(16, 12);
            this.btnNextPage.TabIndex = 21;
            this.btnNextPage.Text = " ";
            this.btnNextPage.UseVisualStyleBackColor = false;
            this.btnNextPage.Visible = false;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            this.btnNextPage.MouseHover += new System.EventHandler(this.btnNextPage_MouseHover);
            // 
            // btnPrevPage
            // 
            this.btnPrevPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPrevPage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnPrevPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnPrevPage.Enabled = false;
            this.btnPrevPage.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPrevPage.Image = global::Trading.Properties.Resources.Collapse_large;
            this.btnPrevPage.Location = new System.Drawing.Point(968, 8);
            this.btnPrevPage.Name = "btnPrevPage";
            this.btnPrevPage.Size = new System.Drawing.Size(16, 12);
            this.btnPrevPage.TabIndex = 20;
            this.btnPrevPage.UseVisualStyleBackColor = false;
            this.btnPrevPage.Visible = false;
            this.btnPrevPage.Click += new System.EventHandler(this.btnPrevPage_Click);
            this.btnPrevPage.MouseHover += new System.EventHandler(this.btnPrevPage_MouseHover);
            // 
            // fgcOrderStatus
            // 
            this.fgcOrderStatus.AutoClipboard = true;
            this.fgcOrderStatus.AutoResize = false;
            this.fgcOrderStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOrderStatus.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOrderStatus.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcOrderStatus.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcOrderStatus.Cols = 33;
            this.fgcOrderStatus.ColumnInfo = resources.GetString("fgcOrderStatus.ColumnInfo");
            this.fgcOrderStatus.ContextMenuStrip = this.contextMnuTradeSummary;
            this.fgcOrderStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcOrderStatus.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcOrderStatus.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcOrderStatus.FixedCols = 0;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.fgcOrderStatus)).FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcOrderStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcOrderStatus.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcOrderStatus.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)(this.fgcOrderStatus)).HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcOrderStatus.Location = new System.Drawing.Point(0, 43);
            this.fgcOrderStatus.Name = "fgcOrderStatus";
            this.fgcOrderStatus.NodeClosedPicture = null;
            this.fgcOrderStatus.NodeOpenPicture = null;
            this.fgcOrderStatus.OutlineCol = -1;
            this.fgcOrderStatus.Rows = 1;
            this.fgcOrderStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcOrderStatus.ShowSort = false;
            this.fgcOrderStatus.Size = new System.Drawing.Size(1026, 262);
            this.fgcOrderStatus.StyleInfo = resources.GetString("fgcOrderStatus.StyleInfo");
            this.fgcOrderStatus.TabIndex = 25;
            this.fgcOrderStatus.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcOrderStatus.Click += new System.EventHandler(this.fgcOrderStatus_Click);
            this.fgcOrderStatus.DoubleClick += new System.EventHandler(this.fgcOrderStatus_DoubleClick);
            // 
            // contextMnuTradeSummary
            // 
            this.contextMnuTradeSummary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFilterBy,
            this.toolStripSeparator1,
            this.contextMnuNext,
            this.contextMnuPrevious,
            this.toolStripSeparator2,
            this.contextMnuCodeCorrection,
            this.fieldChooserToolStripMenuItem,
            this.saveCurrentStatusToolStripMenuItem,
            this.colorFontSettingsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.exportToExcelToolStripMenuItem,
            this.mnuCopyToExcel,
            this.toolStripSeparator3,
            this.mnuSendMail,
            this.toolStripSeparator4,
            this.mnuTradeModify});
            this.contextMnuTradeSummary.Name = "contextMnuTradeSummary";
            this.contextMnuTradeSummary.Size = new System.Drawing.Size(190, 292);
            // 
            // mnuFilterBy
            // 
            this.mnuFilterBy.Name = "mnuFilterBy";
            this.mnuFilterBy.Size = new System.Drawing.Size(189, 22);
            this.mnuFilterBy.Text = "Filter By";
            this.mnuFilterBy.Click += new System.EventHandler(this.mnuFilterBy_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(186, 6);
            this.toolStripSeparator1.Click += new System.EventHandler(this.toolStripSeparator1_Click);
            // 
            // contextMnuNext
            // 
            this.contextMnuNext.Enabled = false;
            this.contextMnuNext.Name = "contextMnuNext";
            this.contextMnuNext.Size = new System.Drawing.Size(189, 22);
            this.contextMnuNext.Text = "Next Page";
            this.contextMnuNext.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // contextMnuPrevious
            // 
            this.contextMnuPrevious.Enabled = false;
            this.contextMnuPrevious.Name = "contextMnuPrevious";
            this.contextMnuPrevious.Size = new System.Drawing.Size(189, 22);
            this.contextMnuPrevious.Text = "Previous Page";
            this.contextMnuPrevious.Click += new System.EventHandler(this.btnPrevPage_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(186, 6);
            // 
            // contextMnuCodeCorrection
            // 
            this.contextMnuCodeCorrection.Name = "contextMnuCodeCorrection";
            this.contextMnuCodeCorrection.Size = new System.Drawing.Size(189, 22);
            this.contextMnuCodeCorrection.Text = "Code Correction";
            this.contextMnuCodeCorrection.Visible = false;
            this.contextMnuCodeCorrection.Click += new System.EventHandler(this.codeCorrectionToolStripMenuItem_Click);
            // 
            // fieldChooserToolStripMenuItem
            // 
            this.fieldChooserToolStripMenuItem.Name = "fieldChooserToolStripMenuItem";
            this.fieldChooserToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.fieldChooserToolStripMenuItem.Text = "Field Chooser";
            this.fieldChooserToolStripMenuItem.Click += new System.EventHandler(this.fieldChooserToolStripMenuItem_Click);
            // 
            // saveCurrentStatusToolStripMenuItem
            // 
            this.saveCurrentStatusToolStripMenuItem.Name = "saveCurrentStatusToolStripMenuItem";
            this.saveCurrentStatusToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.saveCurrentStatusToolStripMenuItem.Text = "Color && Font Settings";
            this.saveCurrentStatusToolStripMenuItem.Click += new System.EventHandler(this.colorFontSettingsToolStripMenuItem_Click);
            // 
            // colorFontSettingsToolStripMenuItem
            // 
            this.colorFontSettingsToolStripMenuItem.Name = "colorFontSettingsToolStripMenuItem";
            this.colorFontSettingsToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.colorFontSettingsToolStripMenuItem.Text = "Save Column Settings";
            this.colorFontSettingsToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentStatusToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(189, 22);
            this.toolStripMenuItem1.Text = "Save Form Settings";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.saveFormsettingsToolStripMenu_Click);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(189, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to Excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(189, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(186, 6);
            this.toolStripSeparator3.Visible = false;
            // 
            // mnuSendMail
            // 
            this.mnuSendMail.Name = "mnuSendMail";
            this.mnuSendMail.Size = new System.Drawing.Size(189, 22);
            this.mnuSendMail.Text = "Send Mail";
            this.mnuSendMail.Visible = false;
            this.mnuSendMail.Click += new System.EventHandler(this.mnuSendMail_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(186, 6);
            this.toolStripSeparator4.Visible = false;
            // 
            // mnuTradeModify
            // 
            this.mnuTradeModify.Enabled = false;
            this.mnuTradeModify.Name = "mnuTradeModify";
            this.mnuTradeModify.Size = new System.Drawing.Size(189, 22);
            this.mnuTradeModify.Text = "Trade Modify";
            this.mnuTradeModify.Visible = false;
            this.mnuTradeModify.Click += new System.EventHandler(this.mnuTradeModify_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Trade_Summary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1026, 349);
            this.Controls.Add(this.fgcOrderStatus);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 380);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Trade_Summary";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Trade Summary";
            this.Deactivate += new System.EventHandler(this.OnActivate_DeactivateTrdSummary);
            this.Load += new System.EventHandler(this.Trade_Summary_Load);
            this.Activated += new System.EventHandler(this.OnActivate_DeactivateTrdSummary);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Trade_Summary_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Trade_Summary_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Trade_Summary_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderStatus)).EndInit();
            this.contextMnuTradeSummary.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets up trade code choices, the refresh timer, the HO checkbox, client-specific locks,
        /// default filters, column widths and per-venue row colours. The Load event later fills
        /// products, venues and saved layout.
        /// </summary>
        public Trade_Summary(MdiTrading m_frmMdi)
        {
            // MdiParent is set before InitializeComponent, so the form is attached to the frame
            // before its controls exist.
            this.MdiParent = m_frmMdi;
            InitializeComponent();

            this.Icon = MdiTrading.Appl_Ion;
            cmbTradeCode.Items.Clear();
            cmbTradeCode.Items.Add("ALL");
            // With the booster enabled, the trade code list is pre-filled from the first column of
            // the Result table returned by getTradedIntradayClients, after the leading "ALL".
            if (MdiTrading.m_bEnableBooster)
            {

                OMSMessagingAPI.Messages.Report.Response.ReportResponse tradeRsp = MdiTrading.m_FlipBooster.getTradedIntradayClients();
                DataTable dtResult = tradeRsp.getDataset().Tables["Result"];
                if (dtResult != null)
                {
                    foreach (DataRow dataRow in dtResult.Rows)
                    {
                        cmbTradeCode.Items.Add(dataRow[0]);
                    }
                }
            }
            // Clears the selection so the combo starts with no chosen code.
            cmbTradeCode.SelectedIndex = -1;
            this.frmMdi = m_frmMdi;
            // The setting is in seconds, e.g. a value of 5 gives a 5000 ms interval.
            refreshtimer.Interval = MdiTrading.m_ConnSettingsReader.SetGetautorereshinterval * 1000;
            refreshtimer.Tick += new EventHandler(refreshtimer_Tick);
            this.TimerTrd = new System.Windows.Forms.Timer();

            // When the booster is off, the popup style contains HODB, or the role ID is below 50,
            // the HO checkbox is hidden and forced on, so every load goes to the OMS service.
            // Otherwise it is shown and starts unchecked.
            if (!MdiTrading.m_bEnableBooster || MdiTrading.PopupStyle.Contains("HODB") || Int32.Parse(MdiTrading.UserDetails.SetGetRoleID) < 50)
            {
                chkHODB.Visible = false;
                chkHODB.Checked = true;
            }
            else
            {
                chkHODB.Visible = true;
                chkHODB.Checked = false;
            }

            this.fgcOrderStatus.AllowDragging = AllowDraggingEnum.Columns;
            this.TimerTrd.Tick += new EventHandler(TimerTrd_Tick);
            DispNo = 0;
            if (MdiTrading.UserDetails != null)
            {
                // Client logins are locked to their own user code in both the text box and the
                // trade code combo.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    this.txtUserID.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtUserID.Enabled = false;
                    txtUserID.BackColor = Color.White;
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    cmbTradeCode.Enabled = false;
                }
                else
                {
                    // Other users get the dealer location prefix with the caret placed after it,
                    // so they can type the rest.
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                    this.txtUserID.Enabled = true;
                    this.txtUserID.Text = DealerLoc;
                    this.txtUserID.Focus();
                    this.txtUserID.Select(DealerLoc.Length, 0);
                }

            }

            // Allows sorting on every column, and ShowSort then shows the sort glyph.
            for (int c = 0; c < this.fgcOrderStatus.Cols; c++)
            {
                this.fgcOrderStatus.ColumnCollection[c].AllowSorting = true;
            }
            fgcOrderStatus.ShowSort = true;

            // All filter fields start at "ALL". GetTradeSummary maps "ALL" to an empty or null
            // request value.
            this.m_OrderFilterClass = new OrderFilterClass();
            this.m_OrderFilterClass.SetGetBuySell = "ALL";
            this.m_OrderFilterClass.SetGetPriceCondition = "ALL";
            this.m_OrderFilterClass.SetGetProductType = "ALL";
            this.m_OrderFilterClass.SetGetChannel = "ALL";
            this.m_OrderFilterClass.SetGetClientType = "ALL";

            saveandrestre = new SaveAndRestore3();
            saveandrestre.setDefaultColorSetting(fgcOrderStatus, null, null, null);

            // Records starting widths. A width of -1 means automatic and is stored as 90.
            foreach (C1.Win.C1FlexGrid.Column col in this.fgcOrderStatus.ColumnCollection)
            {
                if (col.Width == -1)
                {
                    m_WidthDict.Add(col.Name, 90);
                }
                else
                {
                    m_WidthDict.Add(col.Name, col.Width);
                }
            }

            formSize = this.Size;
            toolTipPrev = new ToolTip();
            toolTipPrev.SetToolTip(this.btnPrevPage, "Previous Page");
            toolTipNext = new ToolTip();
            toolTipNext.SetToolTip(this.btnNextPage, "Next Page");

            // Code correction is hidden for client logins or when the frame has the feature
            // switched off.
            if (MdiTrading.UserDetails.m_bClient || !m_frmMdi.m_EnableCodeCorrection)
            {
                contextMnuCodeCorrection.Enabled = contextMnuCodeCorrection.Visible = false;
                toolStripSeparator4.Visible = false;
            }

            // Selecting index 0 and then clearing the text leaves the combo blank. OnDetails_Click
            // treats a blank code the same as "ALL".
            if (cmbTradeCode.Items.Count > 0)
            {
                cmbTradeCode.SelectedIndex = 0;
            }
            cmbTradeCode.Text = "";

            // The NSE and BSE symbol lists are loaded once here from their exchange helpers, with
            // "ALL" inserted at the top when missing.
            if (MdiTrading.CurrentExchanges.ContainsKey("BSE"))
            {
                ExchangeHelper exhb = MdiTrading.CurrentExchanges["BSE"];
                exhb.SetAllSymbols(ref cmbBSESymbol);
            }

            if (MdiTrading.CurrentExchanges.ContainsKey("NSE"))
            {
                ExchangeHelper exhn = MdiTrading.CurrentExchanges["NSE"];
                exhn.SetAllSymbols(ref cmbNSESymbol);
            }
            if (!cmbBSESymbol.Items.Contains("ALL"))
            { cmbBSESymbol.Items.Insert(0, "ALL"); }
            if (!cmbNSESymbol.Items.Contains("ALL"))
            { cmbNSESymbol.Items.Insert(0, "ALL"); }
            // Each colour uses the saved ARGB value under the same key in m_OrderStatusColor,
            // falling back to the given default.
            btnColorNseBuy = SetDefaultColor("btnColorNseBuy", defColorBuy);
            btnColorNseSell = SetDefaultColor("btnColorNseSell", defColorSell);
            btnColorNsefoBuy = SetDefaultColor("btnColorNsefoBuy", defColorBuy);
            btnColorNsefoSell = SetDefaultColor("btnColorNsefoSell", defColorSell);
            btnColorNsecdBuy = SetDefaultColor("btnColorNsecdBuy", defColorBuy);
            btnColorNsecdSell = SetDefaultColor("btnColorNsecdSell", defColorSell);
            btnColorNsemfBuy = SetDefaultColor("btnColorNsemfBuy", defColorBuy);
            btnColorNsemfSell = SetDefaultColor("btnColorNsemfSell", defColorSell);
            btnColorBseBuy = SetDefaultColor("btnColorBseBuy", defColorBuy);
            btnColorBseSell = SetDefaultColor("btnColorBseSell", defColorSell);
            btnColorBsefoBuy = SetDefaultColor("btnColorBsefoBuy", defColorBuy);
            btnColorBsefoSell = SetDefaultColor("btnColorBsefoSell", defColorSell);
            btnColorNcdexBuy = SetDefaultColor("btnColorNcdexBuy", defColorBuy);
            btnColorNcdexSell = SetDefaultColor("btnColorNcdexSell", defColorSell);
            btnColorNmceBuy = SetDefaultColor("btnColorNmceBuy", defColorBuy);
            btnColorNmceSell = SetDefaultColor("btnColorNmceSell", defColorSell);
            btnColorMcxBuy = SetDefaultColor("btnColorMcxBuy", this.defColorSell);
            btnColorMcxSell = SetDefaultColor("btnColorMcxSell", this.defColorBuy);
            btnColorMcxsxBuy = SetDefaultColor("btnColorMcxsxBuy", defColorBuy);
            btnColorMcxsxSell = SetDefaultColor("btnColorMcxsxSell", defColorSell);

        }

        /// <summary>
        /// Collapses a burst of order status updates into one reload: the first tick after
        /// Refreshform starts the timer runs the Details action and stops the timer. If TimerStatus
        /// is still set, that reload is skipped.
        /// </summary>
        void refreshtimer_Tick(object sender, EventArgs e)
        {
            OnDetails_Click(null, null);
            refreshtimer.Stop();
        }

        /// <summary>
        /// Called with each incoming order status. It re-enters on the UI thread through
        /// BeginInvoke when needed, then starts refreshtimer if the message passes any one of the
        /// trade code, venue, symbol and dealer tests. A blank or "ALL" filter counts as a pass.
        /// </summary>
        public void Refreshform(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO orderStatusDTO)
        {
            if (this.InvokeRequired)
            {
                DoRefreshDelegate pDelegate = new DoRefreshDelegate(Refreshform);
                this.BeginInvoke(pDelegate, new object[] { orderStatusDTO });
            }
            else
            {
                if (cmbTradeCode.Text != null && cmbTradeCode.Text.Trim() != "" && cmbTradeCode.Text.Trim() != "ALL")
                {
                    // A specific trade code matches when it equals either the entering or the
                    // ordering user code of the message. The Enabled check keeps an already
                    // running countdown from being restarted.
                    if ((cmbTradeCode.Text == orderStatusDTO.getEnteringUserCode() || cmbTradeCode.Text == orderStatusDTO.getOrderingUserCode()) && !refreshtimer.Enabled)
                    {
                        refreshtimer.Start();
                    }

                }
                else
                {
                    if (!refreshtimer.Enabled)
                    {
                        refreshtimer.Start();
                    }

                }
                // The venue test compares the selected venue name with the message's venue code.
                if (cmbVenue.SelectedItem.ToString() != "ALL")
                {
                    if (cmbVenue.SelectedItem.ToString() == orderStatusDTO.getVenueCode())
                    {
                        if (!refreshtimer.Enabled)
                            refreshtimer.Start();
                    }
                }
                else
                {
                    if (!refreshtimer.Enabled)
                        refreshtimer.Start();
                }
                // Convert.ToString returns an empty string for a null selection, which then fails
                // to equal "ALL" and is compared with the security code.
                if (Convert.ToString(cmbSymbol.SelectedItem) != "ALL")
                {
                    if (Convert.ToString(cmbSymbol.SelectedItem) == orderStatusDTO.getSecurityCode())
                    {
                        if (!refreshtimer.Enabled)
                            refreshtimer.Start();
                    }
                }
                else
                {
                    if (!refreshtimer.Enabled)
                        refreshtimer.Start();
                }
                // The dealer code filter is compared only with the entering user code.
                if (txtDealerCode.Text.Trim() != "")
                {
                    if (txtDealerCode.Text.Trim() == orderStatusDTO.getEnteringUserCode())
                    {
                        if (!refreshtimer.Enabled)
                            refreshtimer.Start();
                    }
                }
                else
                {
                    if (!refreshtimer.Enabled)
                        refreshtimer.Start();
                }
            }

        }

        /// <summary>
        /// Handles keys before child controls see them, and returning true marks them as consumed.
        /// F8 replays the last symbol through setActiveRow, Escape closes like the Close button,
        /// and the frame's portfolio shortcut opens positions for the selected row's client and
        /// exchange, or the general position window when the grid has no data rows.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F8)
            {
                setActiveRow(b_symbol);
                return true;
            }
            else if (keyData == (Keys.Escape))
            {
                btnClose_Click(null, null);
                return true;
            }
            else if (keyData == frmMdi.mnuPortfolio.ShortcutKeys)
            {
                if (fgcOrderStatus.Rows > 1)
                {
                    int i = fgcOrderStatus.Row;
                    frmMdi.GetClientPosition(fgcOrderStatus.GetData(i, "clientId").ToString(), fgcOrderStatus.GetData(i, "exchange").ToString(), false);
                }
                else
                {
                    frmMdi.mnuPosition_Click(null, null);
                }

                return true;

            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Fills the venue combo with "ALL" followed by each current exchange not yet listed.
        /// Selecting index 0 raises cmbVenue_SelectedIndexChanged, which resets the symbol controls
        /// to ALL.
        /// </summary>
        public void loadExchange()
        {
            this.cmbVenue.Items.Add("ALL");
            foreach (string exchName in MdiTrading.CurrentExchanges.Keys)
            {
                if (!this.cmbVenue.Items.Contains(exchName))
                {
                    this.cmbVenue.Items.Add(exchName);
                }
            }
            this.cmbVenue.SelectedIndex = 0;
            // Needs FillProductType to have filled the product list first, which Load_Trade_Sumary
            // does before calling this method.
            this.cmbProductType.SelectedIndex = 0;
        }

        private void ClientID_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Resets the F8 cycle. Close goes through Trade_Summary_FormClosing, which outside the
        /// cascade style cancels the close and only hides the form.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            DispNo = 0;
            this.Close();
        }

        /// <summary>
        /// Workspace whose cascade style and name decide where layout settings are loaded from and
        /// saved.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        /// <summary>
        /// Rebuilds the symbol choices for the chosen venue. "ALL" resets every filter through
        /// SelectAllAll and stops. An unknown venue leaves cmbSymbol empty and enabled. NSE and BSE
        /// switch to their pre-filled combos, while other cash venues and FO venues other than
        /// BSEFO load cmbSymbol from their exchange helper.
        /// </summary>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Cleared first, so every exit path leaves no stale symbols from the previous venue.
            this.cmbSymbol.Items.Clear();
            this.cmbSymbol.Enabled = true;
            String strExchng = this.cmbVenue.SelectedItem.ToString();
            if (strExchng == "ALL")
            {
                SelectAllAll(true);
                return;
            }
            ExchangeHelper exchHelper;
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchng))
            {
                exchHelper = MdiTrading.CurrentExchanges[strExchng];

            }
            else
            {
                return;
            }
            if (!exchHelper.SetGetExgType.Equals("FO"))
            {
                if (strExchng == "NSE")
                {
                    this.cmbNSESymbol.Enabled = true;
                    this.cmbNSESymbol.Visible = true;
                    this.cmbNSESymbol.SelectedIndex = 0;
                    this.cmbBSESymbol.Enabled = false;
                    this.cmbBSESymbol.Visible = false;
                    this.cmbSymbol.Enabled = false;
                    this.cmbSymbol.Visible = false;
                }
                else if (strExchng == "BSE")
                {
                    this.cmbBSESymbol.Enabled = true;
                    this.cmbBSESymbol.Visible = true;
                    this.cmbBSESymbol.SelectedIndex = 0;
                    this.cmbNSESymbol.Enabled = false;
                    this.cmbNSESymbol.Visible = false;
                    this.cmbSymbol.Enabled = false;
                    this.cmbSymbol.Visible = false;
                }
                else
                {
                    this.cmbSymbol.Enabled = true;
                    this.cmbSymbol.Visible = true;
                    this.cmbNSESymbol.Enabled = false;
                    this.cmbNSESymbol.Visible = false;
                    this.cmbBSESymbol.Enabled = false;
                    this.cmbBSESymbol.Visible = false;
                    exchHelper.SetAllSymbols(ref cmbSymbol);
                }
            }
            else if (exchHelper.SetGetExgType.Equals("FO") && strExchng != "BSEFO")
            {
                this.cmbSymbol.Enabled = true;
                this.cmbSymbol.Visible = true;
                this.cmbNSESymbol.Enabled = false;
                this.cmbNSESymbol.Visible = false;
                this.cmbBSESymbol.Enabled = false;
                this.cmbBSESymbol.Visible = false;

                exchHelper.SetAllSymbols(ref cmbSymbol);
            }
            // "ALL" is put at index 0 and selected even when cmbSymbol is hidden, so later reads
            // of a hidden combo still give "ALL".
            if (!cmbSymbol.Items.Contains("ALL"))
            { this.cmbSymbol.Items.Insert(0, "ALL"); }
            this.cmbSymbol.SelectedIndex = 0;
        }

        /// <summary>
        /// Escape in the form's key events closes the form and resets the F8 cycle, the same as
        /// btnClose_Click.
        /// </summary>
        private void Trade_Summary_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                DispNo = 0;
                this.Close();
            }

        }


        /// <summary>
        /// Checks access and then runs one load. Role IDs from 20 up to 59 may only query a trade
        /// code listed in the client details and a dealer code that is their own login or also
        /// listed. Every other role passes. The load is skipped while TimerStatus is set.
        /// </summary>
        private void OnDetails_Click(object sender, EventArgs e)
        {
            Boolean isAuthorized = false;
            Boolean isAuthorized2 = true;

            if ((Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) >= 20) && ((Convert.ToInt32(MdiTrading.UserDetails.GetRoleID())) < 60))
            {

                if (cmbTradeCode.Text != null && cmbTradeCode.Text.Trim() != "" && cmbTradeCode.Text.Trim() != "ALL")
                {
                    // Single quotes are doubled for the DataTable filter expression, e.g. O'NEIL
                    // becomes USERCODE='O''NEIL'.
                    DataRow[] dataRowSelect = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + cmbTradeCode.Text.Replace("'", "''") + "'");
                    // The loop only checks whether any row matched and stops at the first one.
                    for (int j = 0; j < dataRowSelect.Length; j++)
                    {
                        DataRow param = dataRowSelect[j];
                        isAuthorized = true;
                        break;
                    }
                }
                else
                {
                    isAuthorized = true;
                }
                if (txtDealerCode.Text != null && txtDealerCode.Text.Trim() != "")
                {
                    isAuthorized2 = false;
                    if (txtDealerCode.Text == MdiTrading.loginID)
                    {
                        isAuthorized2 = true;
                    }
                    else
                    {
                        DataRow[] dataRowSelect1 = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + txtDealerCode.Text.Replace("'", "''") + "'");
                        for (int i = 0; i < dataRowSelect1.Length; i++)
                        {
                            DataRow param1 = dataRowSelect1[i];
                            isAuthorized2 = true;
                            break;
                        }
                    }
                }
                else
                {
                    isAuthorized2 = true;
                }

            }
            else
            {
                isAuthorized = true;
            }
            // Both the trade code check and the dealer code check must pass for a load.
            if (isAuthorized && isAuthorized2!=false)
            {
                // In either trade code case, a load from the HO server starts timer1 with Delay 3.
                // TimerStatus then stays set for three one-second ticks after this call.
                if ((this.cmbTradeCode.Text == "ALL" || this.cmbTradeCode.Text == ""))
                {
                    if (chkHODB.Checked && !TimerStatus)
                    {
                        timer1.Start();
                        Delay = 3;
                    }
                }
                else if ((this.cmbTradeCode.Text != "ALL" || this.cmbTradeCode.Text != ""))
                {
                    if (chkHODB.Checked && !TimerStatus)
                    {
                        timer1.Start();
                        Delay = 3;
                    }
                }
                if (!TimerStatus)
                {
                    // Set before the load, so any call that arrives during or just after it sees
                    // the busy flag and skips.
                    TimerStatus = true;
                    if (cmbTradeCode.Text.Trim() == "ALL" || cmbTradeCode.Text.Trim() == "")
                    {
                        m_OrderFilterClass.SetGetUserCode = "";
                    }
                    else
                    {
                        m_OrderFilterClass.SetGetUserCode = cmbTradeCode.Text;
                    }
                    // The symbol is read from whichever of the three symbol combos belongs to the
                    // chosen venue. "ALL" or blank becomes an empty symbol.
                    if (cmbVenue.Text.Trim() == "NSE")
                    {
                        if (cmbNSESymbol.Text.Trim() == "ALL" || cmbNSESymbol.Text.Trim() == "")
                        {
                            m_OrderFilterClass.SetGetSymbol = "";
                        }
                        else
                        {
                            m_OrderFilterClass.SetGetSymbol = cmbNSESymbol.Text;
                        }
                    }
                    else if (cmbVenue.Text.Trim() == "BSE")
                    {
                        if (cmbBSESymbol.Text.Trim() == "ALL" || cmbBSESymbol.Text.Trim() == "")
                        {
                            m_OrderFilterClass.SetGetSymbol = "";
                        }
                        else
                        {
                            m_OrderFilterClass.SetGetSymbol = cmbBSESymbol.Text;
                        }
                    }
                    else
                    {
                        if (cmbSymbol.Text.Trim() == "ALL" || cmbSymbol.Text.Trim() == "")
                        {
                            m_OrderFilterClass.SetGetSymbol = "";
                        }
                        else
                        {
                            m_OrderFilterClass.SetGetSymbol = cmbSymbol.Text;
                        }
                       
                    }
                    
                    if (cmbVenue.Text.Trim() == "ALL" || cmbVenue.Text.Trim() == "")
                    {
                        m_OrderFilterClass.SetGetExchange = "";
                    }
                    else
                    {
                        m_OrderFilterClass.SetGetExchange = cmbVenue.Text;
                    }
                    
                    if (txtDealerCode.Text.Trim() == "")
                    {
                        m_OrderFilterClass.SetGetDealerCode = "";
                    }
                    else
                    {
                        m_OrderFilterClass.SetGetDealerCode = txtDealerCode.Text;

                    }
                    // "ALL" and blank both become an empty product type, which GetTradeSummary
                    // passes on as empty.
                    if (cmbProductType.Text.Trim() == "" || cmbProductType.Text == "ALL")
                    {
                        m_OrderFilterClass.SetGetProductType = "";
                    }
                    else
                    {
                        m_OrderFilterClass.SetGetProductType = cmbProductType.Text;

                    }
                    // The raw combo text replaces the value chosen above, so "ALL" is passed on as
                    // is. GetTradeSummary treats "ALL" and "" alike.
                    m_OrderFilterClass.SetGetUserCode = cmbTradeCode.Text;
                    GetTradeSummary();
                    // When timer1 was not started (HO unchecked), the busy flag clears right after
                    // the load. Otherwise timer1_Tick clears it.
                    if (!timer1.Enabled)
                    {
                        TimerStatus = false;
                    }
                
                }
            }
            else
            {
                // The message names the dealer code when the dealer check failed, and otherwise
                // the trade code.
                if (!isAuthorized2)
                {
                    MessageBox.Show("You are not authorized to access " + txtDealerCode.Text.Trim(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show("You are not authorized to access " + cmbTradeCode.Text.Trim(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        /// <summary>
        /// Clears the grid, resets the filter, and copies the trade code, venue, venue-specific
        /// symbol and product type into the filter. It returns false with a warning as soon as the
        /// venue, symbol or product combo has no selection.
        /// </summary>
        private bool ValidateTradeData()
        {
            this.fgcOrderStatus.Rows = 1;
            this.m_ordStatusInfo = new OrderInfo();

            this.m_OrderFilterClass.resetValues();

            this.m_ordStatusInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
            this.m_ordStatusInfo.SetGetOrdering_client_id = this.cmbTradeCode.Text;
            m_OrderFilterClass.SetGetUserCode = this.cmbTradeCode.Text;

            if (cmbVenue.SelectedItem != null)
            {
                string venue = cmbVenue.SelectedItem.ToString().ToUpper().Trim();
                m_OrderFilterClass.SetGetExchange = venue;

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message66"), MdiTrading.resources.GetString("message61"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return false;
            }
            // Picks the symbol combo that matches the venue, in the same way as OnDetails_Click.
            if (m_OrderFilterClass.SetGetExchange.Equals("NSE"))
            {
                if (cmbNSESymbol.SelectedItem != null)
                {
                    string symbol1 = cmbNSESymbol.SelectedItem.ToString().ToUpper().Trim();
                    m_OrderFilterClass.SetGetSymbol = symbol1;

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return false;
                }
            }
            else if (m_OrderFilterClass.SetGetExchange.Equals("BSE"))
            {
                if (cmbBSESymbol.SelectedItem != null)
                {
                    string symbol1 = cmbBSESymbol.SelectedItem.ToString().ToUpper().Trim();
                    m_OrderFilterClass.SetGetSymbol = symbol1;

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return false;
                }
            }
            else
            {
                if (cmbSymbol.SelectedItem != null)
                {
                    string symbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();
                    m_OrderFilterClass.SetGetSymbol = symbol;

                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return false;
                }
            }
            if (cmbProductType.SelectedItem != null)
            {
                string ProductType = cmbProductType.SelectedItem.ToString().ToUpper().Trim();
                m_OrderFilterClass.SetGetProductType = ProductType;

            }
            else
            {
                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message277"), MdiTrading.resources.GetString("message61"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds a SelectedSymbol from the selected grid row. When the grid has no data rows or
        /// the current row is the header, it returns an empty object. FO details are filled only
        /// for exchanges known to the frame with type FO.
        /// </summary>
        public SelectedSymbol GetTrdSummarySymbol()
        {
            SelectedSymbol a_Symbol = new SelectedSymbol();
            if (fgcOrderStatus.Rows > 1 && this.fgcOrderStatus.Row > 0)
            {

                a_Symbol.strSymbol = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "symbol").ToString();
                a_Symbol.strSeries = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "Series").ToString();
                a_Symbol.strExchange = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "exchange").ToString();
                a_Symbol.strProductType = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "product").ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(a_Symbol.strExchange))
                {
                    ExchangeHelper exhb = MdiTrading.CurrentExchanges[a_Symbol.strExchange];
                    if (exhb.SetGetExgType.Equals("FO"))
                    {
                        string strCallPut = "";
                        string strStyle = "";

                        a_Symbol.strInstType = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "instType").ToString();
                        a_Symbol.strExpDate = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "expDate").ToString();

                        // Strike, call-put and style cells may be null, and then the strike stays
                        // unset and the other two stay empty.
                        if (fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "strikePrice") != null)
                        {
                            a_Symbol.strStrike = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "strikePrice").ToString();
                        }
                        if (fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "callPut") != null)
                        {
                            strCallPut = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "callPut").ToString();
                        }
                        if (fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "style") != null)
                        {
                            strStyle = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "style").ToString();
                        }
                        // The option type is the trimmed call-put value followed by the trimmed
                        // style, e.g. "X" and "Y" give "XY". GetTradeSummary later splits it back
                        // into its first and second characters.
                        a_Symbol.strOptType = strCallPut.Trim() + strStyle.Trim();
                    }
                }
                a_Symbol.strUserCode = this.fgcOrderStatus.GetData(this.fgcOrderStatus.RowSel, "clientId").ToString();
                
            }
            return a_Symbol;
        }

        /// <summary>
        /// Moves the venue and symbol combos to a market watch row when asked. The venue must be
        /// set first because its change handler clears and reloads cmbSymbol.
        /// </summary>
        public void getActiveRowInWatch(string Exchange, string Symbol, bool isActiveRow)
        {
            if (isActiveRow == true)
            {
                this.cmbVenue.SelectedItem = Exchange;
                this.cmbSymbol.SelectedItem = Symbol;
            }
        }

        /// <summary>
        /// Each call widens the filter one step and schedules a load. With DispNo 0 it uses the
        /// symbol's exchange and symbol, with 1 only the exchange, and with 2 it clears everything
        /// through SelectAllAll. Trace from 0: the first call moves to 1 and loads after 300 ms,
        /// the second moves to 2 and does the same, the third clears everything, moves to 3 and
        /// loads at once, and later calls stay at 3 and reload immediately.
        /// </summary>
        public void setActiveRow(SelectedSymbol a_Symbol)
        {
            // Stored even when null. F8 with a null symbol skips the filter changes and only runs
            // the load scheduling at the end.
            b_symbol = a_Symbol;
            if (a_Symbol != null)
            {
                // An editable trade code takes the row's client code, or blank when the row has
                // none.
                if (cmbTradeCode.Enabled)
                {
                    this.cmbTradeCode.Text = a_Symbol.strUserCode;
                    if (a_Symbol.strUserCode.Equals(""))
                    {
                        this.cmbTradeCode.Text = "";
                    }
                }
                else
                {
                    // For a locked trade code, role 60 and above uses the login's own user code.
                    // The assignment after this if/else then sets the user code from the combo
                    // text in every case.
                    if (MdiTrading.UserDetails.GetRoleID() >= 60)
                    {
                        m_OrderFilterClass.SetGetUserCode = MdiTrading.UserDetails.m_UserCode;
                    }
                    else
                    {
                        m_OrderFilterClass.SetGetUserCode = this.cmbTradeCode.Text;
                    }
                }
                m_OrderFilterClass.SetGetUserCode = this.cmbTradeCode.Text;
                switch (this.DispNo)
                {
                    case 0:
                        // Only an exchange present in the venue list is applied. Otherwise the
                        // filters fall back to ALL.
                        if (this.cmbVenue.Items.Contains(a_Symbol.strExchange))
                        {
                            this.cmbVenue.Text = a_Symbol.strExchange;
                            // The exchange is kept in a local so the FO lookup below can check its
                            // type.
                            string exch = m_OrderFilterClass.SetGetExchange = a_Symbol.strExchange;
                            if (a_Symbol.strExchange.Equals("NSE"))
                            {
                                cmbNSESymbol.Text = a_Symbol.strSymbol;
                                this.cmbNSESymbol.Enabled = true;
                                this.cmbNSESymbol.Visible = true;
                                this.cmbBSESymbol.Enabled = false;
                                this.cmbBSESymbol.Visible = false;
                                this.cmbSymbol.Enabled = false;
                                this.cmbSymbol.Visible = false;
                            }
                            else if (a_Symbol.strExchange.Equals("BSE"))
                            {
                                cmbBSESymbol.Text = a_Symbol.strSymbol;
                                this.cmbNSESymbol.Enabled = false;
                                this.cmbNSESymbol.Visible = false;
                                this.cmbBSESymbol.Enabled = true;
                                this.cmbBSESymbol.Visible = true;
                                this.cmbSymbol.Enabled = false;
                                this.cmbSymbol.Visible = false;
                            }
                            else
                            {
                                cmbSymbol.Text = a_Symbol.strSymbol;
                                this.cmbNSESymbol.Enabled = false;
                                this.cmbNSESymbol.Visible = false;
                                this.cmbBSESymbol.Enabled = false;
                                this.cmbBSESymbol.Visible = false;
                                this.cmbSymbol.Enabled = true;
                                this.cmbSymbol.Visible = true;
                            }
                            m_OrderFilterClass.SetGetSymbol = a_Symbol.strSymbol;

                            ExchangeHelper exh;
                            // FO exchanges also copy instrument type, expiry, strike and option
                            // type so the first request targets the exact contract.
                            if (MdiTrading.CurrentExchanges.ContainsKey(exch))
                            {
                                exh = MdiTrading.CurrentExchanges[exch];
                                if (exh.SetGetExgType.Equals("FO"))
                                {
                                    m_OrderFilterClass.SetGetInstType = a_Symbol.strInstType; ;
                                    m_OrderFilterClass.SetGetExpdate  = a_Symbol.strExpDate;
                                    m_OrderFilterClass.SetGetStrikePrice = a_Symbol.strStrike;
                                    m_OrderFilterClass.SetGetOptType = a_Symbol.strOptType;
                                }
                            }
                        }
                        else
                        {
                            this.cmbVenue.Text = "ALL";
                            this.cmbSymbol.Text = "ALL";
                            this.cmbNSESymbol.Text = "ALL";
                            this.cmbBSESymbol.Text = "ALL";
                            m_OrderFilterClass.SetGetExchange = "ALL";
                            m_OrderFilterClass.SetGetSymbol = "";
                        }
                        DispNo++;
                        break;
                    case 1:
                        if (this.cmbVenue.Items.Contains(a_Symbol.strExchange))
                        {
                            this.cmbVenue.Text = a_Symbol.strExchange;
                            m_OrderFilterClass.SetGetExchange = a_Symbol.strExchange;
                        }
                        // Only the symbol combo that is currently enabled is reset to "ALL".
                        if(cmbSymbol.Enabled)
                            this.cmbSymbol.Text = "ALL";
                        if (cmbNSESymbol.Enabled)
                            this.cmbNSESymbol.Text = "ALL";
                        if (cmbBSESymbol.Enabled)
                            this.cmbBSESymbol.Text = "ALL";
                        m_OrderFilterClass.SetGetSymbol = "";
                        DispNo++;
                        break;
                    case 2:
                        SelectAllAll(false);
                        break;
                    default:
                        this.cmbVenue.Text = "ALL";
                        this.cmbSymbol.Text = "ALL";
                        m_OrderFilterClass.SetGetExchange = "ALL";
                        m_OrderFilterClass.SetGetSymbol = "";
                        break;
                }
                // The product combo changes only when the symbol's product is in its list. The
                // filter takes the product even when it is blank or not listed.
                if (a_Symbol.strProductType != "" && cmbProductType.Items.Contains(a_Symbol.strProductType))
                {
                    cmbProductType.SelectedItem = a_Symbol.strProductType;
                }
                m_OrderFilterClass.SetGetProductType = a_Symbol.strProductType;
            }
            // Below step 3 the load is debounced: every call restarts the 300 ms timer, so a quick
            // run of calls loads only once, after the last one.
            if (DispNo < 3)
            {
                TimerTrd.Stop();
                TimerTrd.Interval = 300;
                TimerTrd.Start();
            }
            else if (DispNo >= 3)
            {
                TimerTrd.Stop();
                this.GetTradeSummary();
            }
            // This runs after the load has been started or scheduled, so these FO and series
            // fields affect the next request, not the one already sent. With no symbol given,
            // the fields are cleared.
            if (a_Symbol != null && !m_OrderFilterClass.SetGetSymbol.Equals("ALL"))
            {
                m_OrderFilterClass.SetGetSeries = a_Symbol.strSeries;
                m_OrderFilterClass.SetGetScripCode = a_Symbol.strVenuScripCode;
                m_OrderFilterClass.SetGetInstType = a_Symbol.strInstType;
                m_OrderFilterClass.SetGetExpdate = a_Symbol.strExpDate;
                m_OrderFilterClass.SetGetStrikePrice = a_Symbol.strStrike;
                m_OrderFilterClass.SetGetOptType = a_Symbol.strOptType;
            }
            else
            {
                m_OrderFilterClass.SetGetSeries = "";
                m_OrderFilterClass.SetGetScripCode = "";
                m_OrderFilterClass.SetGetInstType = "";
                m_OrderFilterClass.SetGetExpdate = "";
                m_OrderFilterClass.SetGetStrikePrice = "";
                m_OrderFilterClass.SetGetOptType = "";
            }
        }

        /// <summary>
        /// Resets venue, symbol and product to ALL and shows cmbSymbol in place of the NSE/BSE
        /// combos. Called from setActiveRow with isFromSearch false, it also moves DispNo to the
        /// final step.
        /// </summary>
        private void SelectAllAll(bool isFromSearch)
        {
            this.cmbVenue.Text = "ALL";
            this.cmbSymbol.Enabled = true;
            this.cmbSymbol.Visible = true;
            this.cmbNSESymbol.Enabled = false;
            this.cmbNSESymbol.Visible = false;
            this.cmbBSESymbol.Enabled = false;
            this.cmbBSESymbol.Visible = false;
            this.cmbSymbol.Text = "ALL";
            this.m_OrderFilterClass.SetGetExchange = "ALL";
            this.m_OrderFilterClass.SetGetSymbol = "";
            this.cmbProductType.Text = "ALL";
            this.m_OrderFilterClass.SetGetProductType = "ALL";

            if (!isFromSearch)
            {
                DispNo++;
            }
        }

        /// <summary>
        /// Stopping first makes the timer fire once per start.
        /// </summary>
        private void TimerTrd_Tick(object sender, EventArgs e)
        {
            this.TimerTrd.Stop();
            this.GetTradeSummary();
        }

        /// <summary>
        /// Empties the totals and the grid when the form is hidden rather than closed.
        /// </summary>
        void ClearAll()
        {
            lblTotAvgRateValue.Text = "";
            lblTotTrdQtyValue.Text = "";
            lblTotalBuyQty.Text = "0";
            lblSellQty.Text = "0";
            lblTotBuyVal.Text = "";
            lblTotSellVal.Text = "";
            lblTotTrdVal.Text = "";
            lblNetVal.Text = "";
            lblDetails.Text = "";
            fgcOrderStatus.Rows = 1;
        }
        
        /// <summary>
        /// Turns the filter into a TradeSummaryRequest, routes it to the booster or the OMS
        /// service, and on success fills the grid and totals. Only the first page is fetched, and
        /// m_NextCount goes back to 0.
        /// </summary>
        private void GetTradeSummary()
        {
            // The date range is checked only when COUNTRY is configured. For example, a From date
            // one day after the To date makes CompareTo return a negative value, and the method
            // stops with a message before sending anything.
            if (this.frmMdi.URL_Dict.ContainsKey("COUNTRY") && this.frmMdi.URL_Dict["COUNTRY"].Trim() != "")
            {
                DateTime dtTo = this.dtpToDate.Value.Date;
                DateTime dtFrom = this.dtpFromDate.Value.Date;
                 if(dtTo.CompareTo(dtFrom.Date)<0)
                 {
                     MessageBox.Show("From date should be less than to date", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                     return;
                 }
            }
            this.m_ordStatusInfo = new OrderInfo();
            lblTotalBuyQty.Text = "0";
            lblSellQty.Text = "0";
            lblTotBuyVal.Text = "";
            lblTotSellVal.Text = "";
            lblTotTrdVal.Text = "";
            lblNetVal.Text = "";
            lblDetails.Text = "";
            // Page size and direction start equal. A setting of 100, for example, asks for 100
            // rows, and a full page later counts as a sign that more rows exist.
            m_Direction = m_RowCount = MdiTrading.m_ConnSettingsReader.SetGetHOQueryRowCount;
            this.EnableDisableNextButton(false);
            this.m_ordStatusInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;

            // A blank or "ALL" client becomes the user's own code for role 60 and above, and an
            // empty code otherwise.
            if (m_OrderFilterClass.SetGetUserCode != null)
            {
                String mstrOrdUserId = m_OrderFilterClass.SetGetUserCode;
                if (mstrOrdUserId.Equals("ALL") || mstrOrdUserId.Equals(""))
                {
                    this.m_ordStatusInfo.SetGetOrdering_client_id = (MdiTrading.UserDetails.GetRoleID() >= 60) ? MdiTrading.UserDetails.m_UserCode : "";

                }
                else
                {
                    this.m_ordStatusInfo.SetGetOrdering_client_id = mstrOrdUserId;
                }
            }
            if (m_OrderFilterClass.SetGetExchange != null)
            {
                String mstrVenue = m_OrderFilterClass.SetGetExchange;
                if (mstrVenue.Equals("ALL") || mstrVenue.Equals(""))
                {
                    this.m_ordStatusInfo.SetGetExchange = "";

                }
                else
                {
                    this.m_ordStatusInfo.SetGetExchange = mstrVenue;
                }
            }
            if (m_OrderFilterClass.SetGetSymbol != null)
            {
                String mstrSymbol = m_OrderFilterClass.SetGetSymbol;
                // "ALL" and blank symbols are both sent as an empty security code.
                if (mstrSymbol.Equals("ALL") || mstrSymbol.Equals(""))
                {
                    mstrSymbol = "";

                }
                this.m_ordStatusInfo.SetGetLookup_symbol = mstrSymbol;
            }
            if (m_OrderFilterClass.SetGetInstType != null)
            {
                String strInstType = m_OrderFilterClass.SetGetInstType.ToUpper().Trim();
                // "ALL" or blank instrument type becomes null rather than empty.
                if (strInstType.Equals("ALL") || strInstType.Equals(""))
                {
                    this.m_ordStatusInfo.SetGetInstType = null;

                }
                else
                {
                    this.m_ordStatusInfo.SetGetInstType = strInstType;
                }
            }
            if (m_OrderFilterClass.SetGetExpdate != null)
            {
                String strExpdate = m_OrderFilterClass.SetGetExpdate.ToUpper().Trim();
                // A non-blank expiry is parsed with Convert.ToDateTime using the current culture,
                // and only its date part is kept as text.
                if (!strExpdate.Equals(""))
                {
                    this.m_ordStatusInfo.SetGetExpDate = Convert.ToDateTime(strExpdate.Trim()).Date.ToString();
                }

            }
            if (m_OrderFilterClass.SetGetStrikePrice != null)
            {
                String strPrice = m_OrderFilterClass.SetGetStrikePrice.ToUpper().Trim();
                if (strPrice.Equals("ALL") || strPrice.Equals(""))
                {
                    this.m_ordStatusInfo.SetGetStrikePrice = "";

                }
                else
                {
                    this.m_ordStatusInfo.SetGetStrikePrice = strPrice;
                }
            }
            if (m_OrderFilterClass.SetGetOptType != null)
            {
                String strOptType = m_OrderFilterClass.SetGetOptType.ToUpper().Trim();
                // A non-blank option type is split into its first character as call-put and its
                // second as style, so it needs at least two characters. Blank sets both to null.
                if (!strOptType.Equals(""))
                {
                    this.m_ordStatusInfo.SetGetCallPut = strOptType.Substring(0, 1);
                    this.m_ordStatusInfo.SetGetStyle = strOptType.Substring(1, 1);
                }
                else
                {
                    this.m_ordStatusInfo.SetGetCallPut = null;
                    this.m_ordStatusInfo.SetGetStyle = null;
                }
            }
            if (m_OrderFilterClass.SetGetProductType != null)
            {
                String strProductType = m_OrderFilterClass.SetGetProductType.ToUpper().Trim();
                // Only "ALL" is mapped to empty here. A blank product type stays blank.
                if (strProductType.Equals("ALL"))
                {
                    strProductType = "";

                }
                this.m_ordStatusInfo.SetGetProduct_type = strProductType;
            }
            if (m_OrderFilterClass.SetGetBuySell != null)
            {
                String strBuySell = m_OrderFilterClass.SetGetBuySell.ToUpper().Trim();
                if (strBuySell.Equals("ALL"))
                {
                    strBuySell = "";

                }
                this.m_ordStatusInfo.SetGetBuy_sell = strBuySell;
            }
            if (m_OrderFilterClass.SetGetChannel != null)
            {
                String strChanel = m_OrderFilterClass.SetGetChannel.ToUpper().Trim();
                if (strChanel.Equals("ALL"))
                {
                    strChanel = "";

                }
                this.m_ordStatusInfo.SetGetChannel = strChanel;
            }
            string lblDetailsText = "";
            // For role 50 and above, non-client users see the chosen client's name beside the
            // filters when a specific client is selected.
            if (!m_OrderFilterClass.SetGetUserCode.Equals("") && !m_OrderFilterClass.SetGetUserCode.Equals("ALL"))
            {
                int rolId = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);
                if (rolId >= 50)
                {
                    if (!MdiTrading.UserDetails.m_bClient)
                    {
                        lblDetailsText = lblDetailsText + "  Client : " + MdiTrading.m_ClientDetails.GetUserName(m_OrderFilterClass.SetGetUserCode);
                    }
                }
            }
            lblDetails.Text = lblDetailsText;
            lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
            // Entering user, client, venue, symbol, side, channel, role and dealer code (in Misc3)
            // are always sent. The date range, dealer type and FO fields are added below only when
            // their conditions hold.
            OMSMessagingAPI.Messages.Report.Request.TradeSummaryRequest ordReq = this.lobjDTOFactory.getTradeSummaryRequest();
            ordReq.setEnteringUserCode(m_ordStatusInfo.SetGetOrdering_User_id.Trim());
            ordReq.setOrderingUserCode(m_ordStatusInfo.SetGetOrdering_client_id.Trim());
            ordReq.setVenueCode(m_ordStatusInfo.SetGetExchange);
            ordReq.setSecurityCode(m_ordStatusInfo.SetGetLookup_symbol);
            ordReq.setBuySell((int)m_ordStatusInfo.SetGetBuy_sell);
            ordReq.setChannel((int)m_ordStatusInfo.SetGetChannel);
            ordReq.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
            ordReq.setMisc3(m_OrderFilterClass.SetGetDealerCode.ToString().Trim());
            // When COUNTRY is SA, Misc2 carries the range as From and To in yyyy-MM-dd joined by
            // "|".
            if (this.frmMdi.URL_Dict.ContainsKey("COUNTRY") && this.frmMdi.URL_Dict["COUNTRY"].Trim() != "" && this.frmMdi.URL_Dict["COUNTRY"].Trim() == "SA")
            {
                ordReq.setMisc2(dtpFromDate.Value.ToString("yyyy-MM-dd") + "|" + dtpToDate.Value.ToString("yyyy-MM-dd"));
            }
            // Dealer type 2 also sends the logged-in user as OtrDealer.
            if (MdiTrading.UserDetails.SetGetDealerType == 2)
            {
                ordReq.setOtrDealer(m_ordStatusInfo.SetGetOrdering_User_id);
            }
            // FO contract fields are sent only for a known FO exchange. The expiry is left out
            // when it equals DateTime.MinValue.
            if (m_ordStatusInfo.SetGetExchange != null && MdiTrading.CurrentExchanges.ContainsKey(m_ordStatusInfo.SetGetExchange))
            {
                ExchangeHelper exchHlpr = MdiTrading.CurrentExchanges[m_ordStatusInfo.SetGetExchange];
                if (exchHlpr.SetGetExgType.Equals("FO"))
                {
                    ordReq.setInstrumentType(m_ordStatusInfo.SetGetInstType);

                    if ((DateTime)m_ordStatusInfo.SetGetExpDate != DateTime.MinValue)
                    {
                        ordReq.setExpirationDate((DateTime?)(DateTime)m_ordStatusInfo.SetGetExpDate);
                    }

                    ordReq.setStrikePrice((double)m_ordStatusInfo.SetGetStrikePrice);
                    ordReq.setCallPut(m_ordStatusInfo.SetGetCallPut);

                    ordReq.setStyle(m_ordStatusInfo.SetGetStyle);
                }
            }
            // A SPREAD selection sends product type 1001 in place of the parsed product.
            if (cmbProductType.SelectedItem != null && cmbProductType.SelectedItem.ToString() == "SPREAD")
            {
                ordReq.setProductType(1001);
            }
            else
            {
                ordReq.setProductType((int)m_ordStatusInfo.SetGetProduct_type);
            }
            ordReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            ordReq.setInitRequest(true);
            ordReq.setDirection(m_Direction);
            // Misc1 is "C" unless the popup style contains TradeSummaryAll, which also picks
            // GetTradeDetails in place of GetTradeSummary on the booster.
            if (!MdiTrading.PopupStyle.Contains("TradeSummaryAll"))
            {
                ordReq.setMisc1("C");
            }
            try
            {
                OMSMessagingAPI.Messages.Report.Response.ReportResponse ltTradeSummary;
                fgcOrderStatus.Rows = 1;
                // With HO unchecked, the booster answers unless the client type is "1" and the
                // role is below 60. Those cases, and every HO-checked load, go to the OMS service.
                if (!this.chkHODB.Checked)
                {
                    if (!ClientDetails.GetClientType(m_ordStatusInfo.SetGetOrdering_client_id).Equals("1") || MdiTrading.UserDetails.GetRoleID() >= 60)
                    {
                        if (MdiTrading.PopupStyle.Contains("TradeSummaryAll"))
                            ltTradeSummary = MdiTrading.m_FlipBooster.GetTradeDetails(ordReq);
                        else
                            ltTradeSummary = MdiTrading.m_FlipBooster.GetTradeSummary(ordReq);
                    }
                    else
                        ltTradeSummary = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getTradeSummary(ordReq);
                }
                else
                    ltTradeSummary = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getTradeSummary(ordReq);
                // Error code 0 means the TrdSum table is present. The dictionary is cleared before
                // SetOrderBookInfo refills it with the new rows.
                if (ltTradeSummary.getDTOHeader().getErrorCode() == 0)
                {
                    DataTable OrdDataTable = ltTradeSummary.getDataset().Tables["TrdSum"];
                    
                    this.m_TrdSummaryInfo.Clear();
                    SetOrderBookInfo(OrdDataTable);
                    dtReport = OrdDataTable;
                    // A page holding exactly m_RowCount rows may have a next page.
                    if (OrdDataTable.Rows.Count == m_RowCount)
                    {
                        EnableDisableNextButton(true);
                    }
                    // Previous is hidden and disabled because a fresh load always shows the first
                    // page.
                    btnPrevPage.Enabled = false;
                    btnPrevPage.Visible = false;
                    contextMnuPrevious.Enabled = false;
                    m_NextCount = 0;
                }
                else if (ltTradeSummary.getDTOHeader().getErrorCode() > 0)
                {
                    // A positive error code goes to the status bar when it is known. Unknown
                    // positive codes show nothing, and negative codes show a message box.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ltTradeSummary.getDTOHeader().getErrorCode()))
                    {
                        frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[ltTradeSummary.getDTOHeader().getErrorCode()],Color.Red);
                    }    
                }
                else
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"),
                        MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                // Focus goes to the first data row, or back to the trade code combo when nothing
                // was returned.
                if (this.fgcOrderStatus.Rows > 1)
                {
                    this.fgcOrderStatus.Focus();
                    this.fgcOrderStatus.Select(1, 1);
                }
                else
                {
                    this.cmbTradeCode.Focus();
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message113"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Gettradesummary() in Trade summary: " + excep.Message.ToString());
            }
        }

        /// <summary>
        /// Fetches a neighbouring page using the OrderInfo saved by the last GetTradeSummary. It
        /// always asks the OMS service, and it leaves out the Misc fields, the date range and the
        /// FO contract fields.
        /// </summary>
        private void NextPrevClick(String m_NextPrev)
        {
            lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
            OMSMessagingAPI.Messages.Report.Request.TradeSummaryRequest ordReq = this.lobjDTOFactory.getTradeSummaryRequest();
            ordReq.setEnteringUserCode(this.m_ordStatusInfo.SetGetOrdering_User_id.Trim());
            ordReq.setOrderingUserCode(this.m_ordStatusInfo.SetGetOrdering_client_id.Trim());
            ordReq.setVenueCode(this.m_ordStatusInfo.SetGetExchange);
            ordReq.setSecurityCode(this.m_ordStatusInfo.SetGetLookup_symbol);
            ordReq.setProductType((int)this.m_ordStatusInfo.SetGetProduct_type);
            ordReq.setBuySell((int)this.m_ordStatusInfo.SetGetBuy_sell);
            ordReq.setChannel((int)this.m_ordStatusInfo.SetGetChannel);
            ordReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            ordReq.setInitRequest(false);
            ordReq.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());

            // Next moves the counter first and then asks for the row after the pages already
            // passed: with 100 rows per page on page 0, the counter becomes 1 and the request
            // starts at row 101.
            if (m_NextPrev.Equals("N"))
            {
                m_NextCount++;
                ordReq.setRowNo((m_NextCount * m_RowCount) + 1);
                ordReq.setDirection(m_Direction);
            }
            else if (m_NextPrev.Equals("P"))
            {
                // Previous builds its start row from the current page before moving back: on page
                // 2 with 100 rows it sends row 201 with direction -100, and the counter becomes 1.
                ordReq.setRowNo((m_NextCount * m_RowCount) + 1);
                ordReq.setDirection(-(m_Direction));
                m_NextCount--;
            }
            try
            {
                OMSMessagingAPI.Messages.Report.Response.ReportResponse ltTradeSummary = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getTradeSummary(ordReq);
                if (ltTradeSummary.getDTOHeader().getErrorCode() == 0)
                {
                    DataTable OrdDataTable = ltTradeSummary.getDataset().Tables["TrdSum"];
                    DataTable TotalDataTable = ltTradeSummary.getDataset().Tables["Total"];
                    fgcOrderStatus.Rows = 1;
                    this.m_TrdSummaryInfo.Clear();
                    SetOrderBookInfo(OrdDataTable);
                    this.EnableDisableNextButton(true);
                    // A short page means there is nothing further in the direction just moved, so
                    // only the control for that direction is hidden and disabled.
                    if (OrdDataTable.Rows.Count < m_RowCount)
                    {
                        if (m_NextPrev.Equals("N"))
                        {
                            btnNextPage.Visible = false;
                            btnNextPage.Enabled = false;
                            contextMnuNext.Enabled = false;
                        }
                        else if (m_NextPrev.Equals("P"))
                        {
                            btnPrevPage.Visible = false;
                            btnPrevPage.Enabled = false;
                            contextMnuPrevious.Enabled = false;
                        }
                    }
                }
                else if (ltTradeSummary.getDTOHeader().getErrorCode() > 0)
                {
                    // On a server error the grid is emptied and paging returns to page 0.
                    this.fgcOrderStatus.DataSource = null;
                    fgcOrderStatus.Rows = 1;
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ltTradeSummary.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[ltTradeSummary.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[ltTradeSummary.getDTOHeader().getErrorCode()]);
                    }
                    else
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                    }
                    this.m_NextCount = 0;
                }
                // Previous is hidden whenever the counter is back at the first page.
                if (this.m_NextCount <= 0)
                {
                    this.btnPrevPage.Visible = false;
                    this.btnPrevPage.Enabled = false;
                    this.contextMnuPrevious.Enabled = false;
                }
            }
            catch (Exception)
            {
                this.fgcOrderStatus.DataSource = null;
                fgcOrderStatus.Rows = 1;
                this.m_NextCount = 0;
                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
            }
        }

        /// <summary>
        /// Checks whether the string data is numeric.
        /// </summary>
        private bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {
            // Parses with the current culture and the given styles. The parsed value is discarded
            // and only success is returned.
            Double result;
            return Double.TryParse(val, NumberStyle,System.Globalization.CultureInfo.CurrentCulture , out result);
        }

        /// <summary>
        /// Formats the data with the given precision when it is numeric.
        /// </summary>
        private string GetPrecisionVal(string nValuePrec, string data)
        {
            double precVal = 0.00;
            string precNum = null;
            if (this.isNumeric(data, System.Globalization.NumberStyles.Float))
            {
                precVal = Double.Parse(data);
                precNum = precVal.ToString(nValuePrec);
            }
            else
                precNum = data;
            return precNum;
        }

        /// <summary>
        /// Converts each result row into an OrderInfo, adds it to the grid and the dictionary, and
        /// adds its executed values to the totals. Rows whose VenueCode is not a current exchange
        /// are skipped entirely, so they appear in neither the grid nor the totals.
        /// </summary>
        private void SetOrderBookInfo(DataTable OrdDataTable)
        {
            double dblTotalBuyValue = 0.00;
            double dblTotalSellValue = 0.00;
            double dblTotalTradedQty = 0.00;
            double dblTotalTradeUnits = 0.00;
            double dblTotalBuyQty = 0.00;
            double dblTotalSellQty = 0.00;

            // Redraw is switched off while rows are added one by one and restored afterwards, so
            // the grid repaints once at the end.
            RedrawSettings redraw = fgcOrderStatus.Redraw;
            fgcOrderStatus.Redraw = RedrawSettings.flexRDNone;
            foreach (DataRow rw in OrdDataTable.Rows)
            {
                double orderLotSize;
                double orderPriceDenomintor;
                double orderPriceNumerator;
                double orderGenDenomintor;
                double orderGenNumerator;
                long qunUnit;

                // Every multiplier starts at 1 so that a missing field leaves the value
                // calculation unchanged.
                orderLotSize = 1; orderPriceNumerator = 1; orderPriceDenomintor = 1; orderGenNumerator = 1; orderGenDenomintor = 1;
                qunUnit = 1;
                if (MdiTrading.CurrentExchanges.ContainsKey(rw["VenueCode"].ToString()))
                {
                    OrderInfo orderInfo = new OrderInfo();

                    orderInfo.SetGetTradeNumber = GetVal(rw, "VENUEEXECUTIONID", OrdDataTable).ToString();
                    orderInfo.SetGetUserName = GetVal(rw, "USERNAME", OrdDataTable).ToString();
                    orderInfo.SetGetCustodianID = GetVal(rw, "CUSTODIANID", OrdDataTable).ToString();
                    orderInfo.SetGetTransID = long.Parse(GetVal(rw, "TransID", OrdDataTable).ToString());
                    orderInfo.SetGetLegNo = int.Parse(GetVal(rw, "LegNo", OrdDataTable).ToString());
                    orderInfo.SetGetOrdering_User_id = GetVal(rw, "EnteringUserCode", OrdDataTable).ToString();
                    orderInfo.SetGetOrdering_client_id = GetVal(rw, "OrderingUserCode", OrdDataTable).ToString();
                    orderInfo.SetGetProduct_type = GetVal(rw, "ProductType", OrdDataTable).ToString();
                    orderInfo.SetGetExchange = GetVal(rw, "VenueCode", OrdDataTable).ToString();
                    orderInfo.SetGetLookup_symbol = GetVal(rw, "SecurityCode", OrdDataTable).ToString();
                    orderInfo.SetGetSegment = GetVal(rw, "Segment", OrdDataTable);
                    orderInfo.SetGetInstType = GetVal(rw, "InstrumentType", OrdDataTable).ToString();
                    orderInfo.SetGetSeries = GetVal(rw, "Series", OrdDataTable).ToString();
                    orderInfo.SetGetStrikePrice = GetVal(rw, "StrikePrice", OrdDataTable).ToString();
                    orderInfo.SetGetUnits = GetVal(rw, "Units", OrdDataTable).ToString();
                    orderInfo.SetGetExpDate = GetVal(rw, "ExpirationDate", OrdDataTable);
                    orderInfo.SetGetCallPut = GetVal(rw, "CallPut", OrdDataTable).ToString();
                    orderInfo.SetGetStyle = GetVal(rw, "Style", OrdDataTable).ToString();
                    orderInfo.SetGetQty = GetVal(rw, "Quantity", OrdDataTable);
                    orderInfo.SetGetDiscQty = GetVal(rw, "DisclosedQuantity", OrdDataTable);
                    orderInfo.SetGetPrice = GetVal(rw, "Price", OrdDataTable).ToString();
                    orderInfo.SetGetScripCode = GetVal(rw, "VenueScripCode", OrdDataTable).ToString();
                    orderInfo.SetGetBuy_sell = GetVal(rw, "BuyorSell", OrdDataTable).ToString();
                    orderInfo.SetGetExecAvgRate = GetVal(rw, "ExecAvgRate", OrdDataTable).ToString();
                    orderInfo.SetGetExecQty = GetVal(rw, "ExecQty", OrdDataTable);
                    orderInfo.SetGetPendingQty = GetVal(rw, "PendingQty", OrdDataTable);
                    orderInfo.SetGetstrOrdStatus = GetVal(rw, "Status", OrdDataTable).ToString();
                    // Accepted, cancelled and rejected rows show no pending quantity whatever the
                    // server sent.
                    if ((int)orderInfo.SetGetstrOrdStatus == (int)OrdStatus.ACCEPTED || (int)orderInfo.SetGetstrOrdStatus == (int)OrdStatus.CANCELLED
                       || (int)orderInfo.SetGetstrOrdStatus == (int)OrdStatus.REJECTED)
                    {
                        orderInfo.SetGetPendingQty = "0";
                    }
                    orderInfo.SetGetOrderReplyTime = GetVal(rw, "OrderReplyTime", OrdDataTable).ToString();
                    orderInfo.SetGetCurrencyCode = GetVal(rw, "CurrencyCode", OrdDataTable).ToString();
                    orderInfo.SetGetChannel = GetVal(rw, "Channel", OrdDataTable).ToString();
                    orderInfo.SetGetTriggerPrice = GetVal(rw, "TriggerPrice", OrdDataTable).ToString();
                    orderInfo.SetGetPrice_cond = GetVal(rw, "PriceCondition", OrdDataTable).ToString();
                    orderInfo.SetGetbIOC = GetVal(rw, "IOC", OrdDataTable).ToString();
                    orderInfo.SetGetOrderID = GetVal(rw, "OrderID", OrdDataTable).ToString();
                    orderInfo.SetGetPhoneNo = GetVal(rw, "PHONENO", OrdDataTable).ToString();

                    // TryParse sets the output to 0 when the field is missing or blank. The zero
                    // checks below then turn 0 back into 1.
                    double.TryParse(GetVal(rw, "LOTSIZE", OrdDataTable).ToString(), out orderLotSize);
                    double.TryParse(GetVal(rw, "PRICENUM", OrdDataTable).ToString(), out orderPriceNumerator);
                    double.TryParse(GetVal(rw, "PRICEDEN", OrdDataTable).ToString(), out orderPriceDenomintor);
                    double.TryParse(GetVal(rw, "GENNUM", OrdDataTable).ToString(), out orderGenNumerator);
                    double.TryParse(GetVal(rw, "GENDEN", OrdDataTable).ToString(), out orderGenDenomintor);
                    orderInfo.SetGetSequenceid = GetVal(rw, "SEQUENCEID", OrdDataTable).ToString();
                    orderInfo.SetGetClient_type = GetVal(rw, "clienttype", OrdDataTable).ToString();

                    // A lot size of 0 becomes 1, and the row's Units becomes the quantity unit.
                    // Otherwise the unit stays 1.
                    if (orderLotSize == 0)
                    {
                        orderLotSize = 1;
                        qunUnit = (long)orderInfo.SetGetUnits;
                    }
                    if (orderPriceNumerator == 0)
                    {
                        orderPriceNumerator = 1;
                    }
                    if (orderPriceDenomintor == 0)
                    {
                        orderPriceDenomintor = 1;
                    }
                    if (orderGenNumerator == 0)
                    {
                        orderGenNumerator = 1;
                    }
                    if (orderGenDenomintor == 0)
                    {
                        orderGenDenomintor = 1;
                    }
                    // Value = rate × quantity × lot × price numerator × general numerator × unit ÷
                    // (price denominator × general denominator). For example, rate 100, quantity
                    // 2, lot 50 and all other factors 1 give 10000.
                    if ((int)orderInfo.SetGetBuy_sell == (int)BuySell.BUY)
                    {
                        dblTotalBuyValue += ((double)orderInfo.SetGetExecAvgRate *
                           (double)orderInfo.SetGetExecQty * orderLotSize *
                           orderPriceNumerator * orderGenNumerator * qunUnit) /
                           (orderPriceDenomintor * orderGenDenomintor);
                        dblTotalBuyQty = dblTotalBuyQty + (double)orderInfo.SetGetExecQty;
                    }
                    else if ((int)orderInfo.SetGetBuy_sell == (int)BuySell.SELL)
                    {
                        dblTotalSellValue += ((double)orderInfo.SetGetExecAvgRate *
                            (double)orderInfo.SetGetExecQty * orderLotSize *
                            orderPriceNumerator * orderGenNumerator * qunUnit) /
                            (orderPriceDenomintor * orderGenDenomintor);
                        dblTotalSellQty = dblTotalSellQty + (double)orderInfo.SetGetExecQty;
                    }
                    // Traded quantity adds raw ExecQty for both sides. Units apply the same
                    // multipliers without the rate, so TotalTrdSummary can divide value by units
                    // to get an average price.
                    dblTotalTradedQty = dblTotalTradedQty + (double)orderInfo.SetGetExecQty;
                    dblTotalTradeUnits += (double)orderInfo.SetGetExecQty * orderLotSize *
                        orderPriceNumerator * orderGenNumerator * qunUnit / (orderPriceDenomintor * orderGenDenomintor);
                    // Same key format that the row actions rebuild from the transNo and legNo
                    // cells.
                    String key = orderInfo.SetGetTransID.ToString().Trim() + orderInfo.SetGetLegNo.ToString().Trim();
                    if (!this.m_TrdSummaryInfo.ContainsKey(key))
                    {
                        this.m_TrdSummaryInfo.Add(key, orderInfo);

                    }
                    // Each row is inserted at grid row 1, so the grid lists rows in the reverse
                    // order of the table.
                    FillOrderStatusData(orderInfo, 1, true);
                }
            }
            fgcOrderStatus.Redraw = redraw;
            TotalTrdSummary(dblTotalBuyValue, dblTotalSellValue, dblTotalTradedQty, dblTotalTradeUnits, dblTotalSellQty, dblTotalBuyQty);
        }

        private void EnableDisableNextButton(bool b_enable)
        {
        }

        /// <summary>
        /// Returns the cell value, or an empty string when the column is missing or holds DBNull.
        /// Callers can therefore call ToString without a null check, and numeric parses of a
        /// missing field see "".
        /// </summary>
        private Object GetVal(System.Data.DataRow rw, String fieldName, DataTable OrdDataTable)
        {
            Object ret = null;
            String f = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)

            {
                ret = rw[fieldName];
            }
            else
            {
                ret = f;
            }
            return ret;
        }

        /// <summary>
        /// Writes one OrderInfo into a grid row, re-entering on the UI thread through BeginInvoke
        /// when needed. With b_Createnew it ignores RowNo, inserts a new row 1 with the "N" icon,
        /// and marks SPREAD orders with their own icon and colour.
        /// </summary>
        private void FillOrderStatusData(OrderInfo Ordinfo, int RowNo, bool b_Createnew)
        {
            String strPrecVal = "0.00";
            ExchangeHelper exhelper = null;
            string strPrecNum = "";
            if (this.InvokeRequired)
            {
                DoStatusUpdateDelegate pDelegate = new DoStatusUpdateDelegate(FillOrderStatusData);
                this.BeginInvoke(pDelegate, new object[] { Ordinfo, RowNo, b_Createnew });
            }
            else
            {
                try
                {
                    if (b_Createnew)
                    {
                        RowNo = 1;
                        this.fgcOrderStatus.AddItem("", RowNo);
                        this.fgcOrderStatus.SetCellImage(RowNo, fgcOrderStatus.ColumnCollection.IndexOf("Icon"), Resources.N);
                        if (Ordinfo.SetGetOrderSubType.ToString () == "SPREAD")
                        {
                            // SetVenueWiseRowColor at the end of the method sets the back colour
                            // of this same cell range again.
                            this.fgcOrderStatus.set_Cell(CellPropertySettings.flexcpBackColor, RowNo, 0, RowNo, this.fgcOrderStatus.Cols - 1, Color.PaleVioletRed);
                            this.fgcOrderStatus.SetCellImage(RowNo, fgcOrderStatus.ColumnCollection.IndexOf("Icon"), Resources.s);
                        }
                    }
                    SelectedSymbol exhmn = new SelectedSymbol();
                    string strExchange = Ordinfo.SetGetExchange;
                    // Precision and contract details come only from a known exchange. Otherwise
                    // prices use "0.00" and the details object stays empty.
                    if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                    {
                        exhelper = MdiTrading.CurrentExchanges[strExchange];
                        strPrecVal = exhelper.GetPrecision();
                        exhmn = exhelper.GetSymbolDetails(Ordinfo.SetGetScripCode);
                    }

                    this.fgcOrderStatus.SetData(RowNo, "TrdNo", Ordinfo.SetGetTradeNumber);
                    this.fgcOrderStatus.SetData(RowNo, "transNo", Ordinfo.SetGetTransID);
                    this.fgcOrderStatus.SetData(RowNo, "legNo", Ordinfo.SetGetLegNo);
                    this.fgcOrderStatus.SetData(RowNo, "status", Ordinfo.SetGetstrOrdStatus);
                    this.fgcOrderStatus.SetData(RowNo, "exchange", strExchange);
                    this.fgcOrderStatus.SetData(RowNo, "price", ((double)Ordinfo.SetGetPrice).ToString(strPrecVal));
                    this.fgcOrderStatus.SetData(RowNo, "orderQty", Ordinfo.SetGetQty);
                    this.fgcOrderStatus.SetData(RowNo, "symbol", Ordinfo.SetGetLookup_symbol);
                    this.fgcOrderStatus.SetData(RowNo, "ordID", Ordinfo.SetGetOrderID);
                    this.fgcOrderStatus.SetData(RowNo, "clientID", Ordinfo.SetGetOrdering_client_id);
                    this.fgcOrderStatus.SetData(RowNo, "ordUserId", Ordinfo.SetGetOrdering_User_id);
                    this.fgcOrderStatus.SetData(RowNo, "product", Ordinfo.SetGetProduct_type.ToString());
                    this.fgcOrderStatus.SetData(RowNo, "priceCond", Ordinfo.SetGetPrice_cond.ToString());
                    this.fgcOrderStatus.SetData(RowNo, "instType", Ordinfo.SetGetInstType);
                    this.fgcOrderStatus.SetData(RowNo, "series", Ordinfo.SetGetSeries);
                    // The strike is written only when positive, so non-option rows leave the cell
                    // blank.
                    if ((double)Ordinfo.SetGetStrikePrice > 0)
                    {
                        this.fgcOrderStatus.SetData(RowNo, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(strPrecVal));
                    }

                    // FO rows with a real expiry show the exchange's own expiry text when the
                    // exchange is known. Otherwise the text is built as a two-digit day, the
                    // MonthType name of the month and the last two digits of the year, e.g. day 7
                    // gives "07" followed by the month name.
                    if (Ordinfo.SetGetSegment.ToString().Equals("FO") && Ordinfo.SetGetExpDate != null &&
                        (DateTime)Ordinfo.SetGetExpDate != DateTime.MinValue)
                    {
                        if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                        {
                            this.fgcOrderStatus.SetData(RowNo, "expDate", exhmn.strExpDate);
                        }
                        else if (Ordinfo.SetGetExpDate != null &&
                        !Ordinfo.SetGetExpDate.Equals(""))
                        {
                            DateTime expDt = (DateTime)Ordinfo.SetGetExpDate;
                            this.fgcOrderStatus.SetData(RowNo, "expDate", expDt.Day.ToString("00") + ((MonthType)expDt.Month).ToString()
                                + expDt.Year.ToString().Substring(2, 2));
                        }
                    }

                    this.fgcOrderStatus.SetData(RowNo, "callPut", Ordinfo.SetGetCallPut);
                    this.fgcOrderStatus.SetData(RowNo, "style", Ordinfo.SetGetStyle);
                    this.fgcOrderStatus.SetData(RowNo, "buySell", Ordinfo.SetGetBuy_sell);

                    strPrecNum = strPrecVal;
                    this.fgcOrderStatus.SetData(RowNo, "execAvgRate", ((double)Ordinfo.SetGetExecAvgRate).ToString(strPrecNum));
                    this.fgcOrderStatus.SetData(RowNo, "execQty", Ordinfo.SetGetExecQty);
                    this.fgcOrderStatus.SetData(RowNo, "PendingQty", Ordinfo.SetGetPendingQty);
                    if (Ordinfo.SetGetOrderReplyTime != null && !Ordinfo.SetGetOrderReplyTime.Equals(""))
                    {

                        // The reply time is parsed with DateTime.Parse and shown down to
                        // milliseconds as dd/MM/yyyy HH:mm:ss:fff.
                        this.fgcOrderStatus.SetData(RowNo, "OrdReplyTime", DateTime.Parse(Ordinfo.SetGetOrderReplyTime).ToString("dd/MM/yyyy HH:mm:ss:fff"));
                    }
                    this.fgcOrderStatus.SetData(RowNo, "Segment", Ordinfo.SetGetSegment);
                    this.fgcOrderStatus.SetData(RowNo, "discQty", Ordinfo.SetGetDiscQty);
                    this.fgcOrderStatus.SetData(RowNo, "custodianid", Ordinfo.SetGetCustodianID);
                    this.fgcOrderStatus.SetData(RowNo, "clientname", Ordinfo.SetGetUserName);
                    this.fgcOrderStatus.SetData(RowNo, "PHONENO", Ordinfo.SetGetPhoneNo);
                    this.fgcOrderStatus.SetData(RowNo, "SEQUENCEID", Ordinfo.SetGetSequenceid);
                    this.fgcOrderStatus.SetData(RowNo, "ClientType", Ordinfo.SetGetClient_type);
                    SetVenueWiseRowColor(fgcOrderStatus, RowNo);
                }
                catch (Exception ex)
                {
                    // A failure anywhere in the row is logged, and the row keeps whatever cells
                    // were already set.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in trade summary in fillorderstatusdata():" + ex.Message);

                }
            }
        }

        /// <summary>
        /// Fills the totals labels. Net is sell minus buy, trade value is their sum, and the
        /// average is the absolute value of trade value divided by units, computed only when some
        /// quantity traded. For example, buy 10000 and sell 12000 give net 2000 and trade value
        /// 22000, and 200 units give an average of 110.
        /// </summary>
        private void TotalTrdSummary(double TotBuyVal, double TotSelVal, double TotalTradedQty, double TotalQtyUnits, double TotSellQty, double TotBuyQty)
        {
            double totNetVal = 0.00;
            double totTrdval = 0.00;
            double totAvgRate = 0.0;
            totNetVal = TotSelVal - TotBuyVal;
            totTrdval = TotBuyVal + TotSelVal;
            if (TotalTradedQty > 0.0)
            {
                totAvgRate = Math.Abs(totTrdval / TotalQtyUnits);
            }

            lblTotBuyVal.Text = TotBuyVal.ToString(MdiTrading.strDecPre);
            lblTotSellVal.Text = TotSelVal.ToString(MdiTrading.strDecPre);
            lblNetVal.Text = totNetVal.ToString(MdiTrading.strDecPre);
            lblTotTrdVal.Text = totTrdval.ToString(MdiTrading.strDecPre);
            lblTotAvgRateValue.Text = totAvgRate.ToString(MdiTrading.strDecPre);
            // Quantities are shown rounded to whole numbers by the "0" format.
            lblTotTrdQtyValue.Text = TotalTradedQty.ToString("0");
            lblSellQty.Text = TotSellQty.ToString("0");
            lblTotalBuyQty.Text = TotBuyQty.ToString("0");
        }

        /// <summary>
        /// Upper-cases typed symbols and puts the caret back where it was, so typing is not pushed
        /// to the start. It acts only while cmbSymbol is the enabled symbol combo.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            if (cmbSymbol.Enabled)
            {
                ComboBox comboBox = (ComboBox)sender;
                var selectionStart = comboBox.SelectionStart;
                comboBox.Text = comboBox.Text.ToUpper();
                comboBox.SelectionStart = selectionStart;
            }

        }

        /// <summary>
        /// When the typed text exactly matches an item, that item is selected, which also raises
        /// cmbSymbol_SelectedIndexChanged.
        /// </summary>
        private void OnCombo_Leave(object sender, EventArgs e)
        {
            if (cmbSymbol.Enabled)
            {
                ComboBox comboBox = (ComboBox)sender;
                if (comboBox.Items.Contains(comboBox.Text))
                {
                    comboBox.SelectedItem = comboBox.Text;
                    comboBox.SelectionStart = comboBox.Text.Length;
                }
            }
        }

        private void txtUserID_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Enter in the hidden user ID box runs the Details action.
        /// </summary>
        private void txtUserID_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnDetails_Click(sender, e);
            }
        }
        /// <summary>
        /// Enter runs the Details action. Any other key except Escape opens the list so the user
        /// can pick from it.
        /// </summary>
        private void cmbVenue_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnDetails_Click(sender, e);
            }
            if (cmbVenue.Items.Count > 0)
            {
                if ((cmbVenue.DroppedDown == false) && (e.KeyCode != Keys.Return) && (e.KeyCode != Keys.Escape))
                {
                    cmbVenue.DroppedDown = true;
                }
            }        
        }

        /// <summary>
        /// Enter first selects the first item starting with the typed text. FindString returns -1
        /// when nothing matches, which clears the selection. Then it runs the Details action.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSymbol.Items.Count > 0)
                {
                    this.cmbSymbol.SelectedIndex = this.cmbSymbol.FindString(cmbSymbol.Text);
                }
                OnDetails_Click(sender, e);
            }

            if (cmbSymbol.Items.Count > 0)
            {
                if ((cmbSymbol.DroppedDown == false) && (e.KeyCode != Keys.Return) && (e.KeyCode != Keys.Escape))
                {
                    cmbSymbol.DroppedDown = true;
                }
            }  
        }

        private void cmbProductType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                OnDetails_Click(sender, e);
            }
        }

        /// <summary>
        /// Both the button and the Previous Page menu item go here.
        /// </summary>
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            NextPrevClick("P");
        }

        /// <summary>
        /// Both the button and the Next Page menu item go here.
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            NextPrevClick("N");
        }

        /// <summary>
        /// On activation the form registers itself with the frame: as the docked summary in the
        /// cascade style and as the main summary otherwise. On deactivation the F8 cycle starts
        /// over.
        /// </summary>
        private void OnActivate_DeactivateTrdSummary(object sender, EventArgs e)
        {
            IsActiveTrdSummary = !IsActiveTrdSummary;
            if (IsActiveTrdSummary)
            {
                if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                {
                    frmMdi.m_trdSummary = this;
                }
                if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    frmMdi.m_DocktrdSummary = this;
                }
            }
            else
            {
                DispNo = 0;
            }
        }

        /// <summary>
        /// Opens the filter dialog on the shared filter object with the channel, status and client
        /// type filters locked. On OK it copies the result into the combos and calls
        /// GetTradeSummary directly, without the role checks and busy flag of OnDetails_Click.
        /// </summary>
        private void mnuFilterBy_Click(object sender, EventArgs e)
        {
            this.m_OrdFilterFrm = new OrderFilterForm(this.m_OrderFilterClass, this.frmMdi);
            m_OrdFilterFrm.cmbChanel.Enabled = false;
            this.m_OrdFilterFrm.cmbStatus.Enabled = false;
            this.m_OrdFilterFrm.cmbClientType.Enabled = false;
            this.m_OrdFilterFrm.ShowDialog();
            if (this.m_OrdFilterFrm.isOk)
            {
                this.m_OrdFilterFrm.gettFilterformData();
                this.setItemsInControls(m_OrderFilterClass);
                this.GetTradeSummary();
            }

        }
        /// <summary>
        /// Copies a filter object into the combos, showing an empty user code as "ALL", and keeps
        /// the FO fields and dealer code.
        /// </summary>
        public void setItemsInControls(OrderFilterClass ordFilObj)
        {
            this.cmbVenue.Text = ordFilObj.SetGetExchange;
            this.cmbSymbol.Text = ordFilObj.SetGetSymbol;
            this.cmbProductType.Text = ordFilObj.SetGetProductType;
            if (ordFilObj.SetGetUserCode != "")
            {
                this.cmbTradeCode.Text = ordFilObj.SetGetUserCode;
            }
            else
            {
                this.cmbTradeCode.Text = "ALL";
            }
            strInstType = ordFilObj.SetGetInstType;
            strExpDate = ordFilObj.SetGetExpdate;
            strStrike = ordFilObj.SetGetStrikePrice;
            strOptType = ordFilObj.SetGetOptType;
            this.txtDealerCode.Text = ordFilObj.SetGetDealerCode;

        }
        /// <summary>
        /// Opens the column chooser on the grid with the width map. When no settings were saved,
        /// the default row colours are applied to the grid first.
        /// </summary>
        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {

            saveandrestre = new SaveAndRestore3();
            AddRemoveCols ac = new AddRemoveCols();
            if (isSaved == true)
            {
                fgcOrderStatus.BackColor = buyRowColor;
                fgcOrderStatus.BackColorAlternate = sellRowColor;
            }
            ac.AddColumnToList(this, ref fgcOrderStatus, ref m_WidthDict, saveandrestre);


        }
        /// <summary>
        /// Rebuilds the product list as "ALL", then each product key from the frame without
        /// duplicates, then "SPREAD", and selects "ALL".
        /// </summary>
        public void FillProductType()
        {
            cmbProductType.Items.Clear();
            if (!cmbProductType.Items.Contains("ALL"))
                cmbProductType.Items.Add("ALL");
            foreach (String prod in MdiTrading.m_Product1.Keys)
            {
                if (!this.cmbProductType.Items.Contains(prod))
                {
                    this.cmbProductType.Items.Add(prod);
                }
            }
            cmbProductType.Items.Add("SPREAD");

            if (cmbProductType.Items.Count == 0)
            {
                if (!MdiTrading.TestExchange.Equals("MCX"))
                {
                    cmbProductType.Items.Add("CASH");
                    cmbProductType.Items.Add("INTRADAY");
                    cmbProductType.Items.Add("BTST");
                    cmbProductType.Items.Add("MTF"); 
                    cmbProductType.Items.Add("FAO");
                    cmbProductType.Items.Add("FAOINTRADAY");
                    cmbProductType.Items.Add("COMMODITY");
                    cmbProductType.Items.Add("COMMINTRADAY");
                }
                else
                {
                    cmbProductType.Items.Add("COMMODITY");
                }
            }
            if (cmbProductType.Items.Count > 0)
            {
                cmbProductType.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Restores the saved layout and then sets up the filter controls. LoadCols fills
        /// visibility, widths, colours and theme for this form name, and for the cascade style also
        /// the workspace name. The second try block applies column order and widths, and the date
        /// pickers are reset last.
        /// </summary>
        public void Load_Trade_Sumary()
        {
            FillProductType();
            String strWrkSpc = "";
            this.contextMnuCodeCorrection.Enabled = false;
            this.mnuSendMail.Enabled = false;
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgc = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            List<int> widthList = new List<int>();
            List<String> formSettingsList = new List<String>();
            colDetails = new Dictionary<string, bool>();
            string theme = "";
            try
            {
                formSettingsList.Clear();
                if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    strWrkSpc = pWrkSpc.m_wrkSpcName;
                // The workspace name is passed only for the cascade style, so other styles share
                // one saved layout per form name.
                saveandrestre.LoadCols(this.Name, fgcOrderStatus, fgc, ref colDetails, ref widthList, ref formSettingsList, false, ref theme, strWrkSpc);
                if (formSettingsList.Count != 0)
                {
                    // formSettingsList holds ARGB integers as text: 0 fixed back, 2 fixed fore, 4
                    // fore, 5 back, 6 alternate, 7 background, 9 selection and 10 focus colour. 1
                    // and 3 hold fonts and 8 holds the grid line style.
                    fgcOrderStatus.BackColorFixed = Color.FromArgb(Int32.Parse(formSettingsList[0]));
                    fgcOrderStatus.ForeColor = Color.FromArgb(Int32.Parse(formSettingsList[4]));
                    fgcOrderStatus.BackColor = Color.FromArgb(Int32.Parse(formSettingsList[5]));
                    fgcOrderStatus.BackColorAlternate = Color.FromArgb(Int32.Parse(formSettingsList[6]));
                    // Buy rows use the saved alternate colour and sell rows the saved back colour.
                    buyRowColor = this.fgcOrderStatus.BackColorAlternate;
                    sellRowColor = this.fgcOrderStatus.BackColor;
                    fgcOrderStatus.BackColorBkg = Color.FromArgb(Int32.Parse(formSettingsList[7]));
                    fgcOrderStatus.BackColorSel = Color.FromArgb(Int32.Parse(formSettingsList[9]));
                    fgcOrderStatus.Styles.Focus.BackColor = Color.FromArgb(Int32.Parse(formSettingsList[10]));
                    if (formSettingsList[8] == GridStyleSettings.flexGridFlat.ToString())
                    {
                        fgcOrderStatus.GridLinesFixed = GridStyleSettings.flexGridFlat;
                        fgcOrderStatus.GridLines = GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        fgcOrderStatus.GridLinesFixed = GridStyleSettings.flexGridNone;
                        fgcOrderStatus.GridLines = GridStyleSettings.flexGridNone;
                    }
                    string[] colFixStyle = new string[3] { "", "", "" };
                    // A font entry reads name:size:bold:italic, e.g. "Tahoma:8.25:True:False"
                    // gives bold Tahoma 8.25. Bold takes precedence over italic. An entry with
                    // fewer than four parts throws and is logged by the catch below.
                    colFixStyle = formSettingsList[1].Split(':');
                    if (colFixStyle[2] != null && colFixStyle[2].Equals("True"))
                    {
                        fgcOrderStatus.Styles.Fixed.Font = new Font(colFixStyle[0], float.Parse(colFixStyle[1].ToString()), FontStyle.Bold);
                    }
                    else if (colFixStyle[3] != null && colFixStyle[3].Equals("True"))
                    {
                        fgcOrderStatus.Styles.Fixed.Font = new Font(colFixStyle[0], float.Parse(colFixStyle[1].ToString()), FontStyle.Italic);
                    }
                    else if (colFixStyle[2] != null && colFixStyle[2].Equals("False") && colFixStyle[3] != null && colFixStyle[3].Equals("False"))
                    {
                        fgcOrderStatus.Styles.Fixed.Font = new Font(colFixStyle[0], float.Parse(colFixStyle[1].ToString()), FontStyle.Regular);
                    }
                    fgcOrderStatus.Styles.Fixed.ForeColor = Color.FromArgb(Int32.Parse(formSettingsList[2]));
                    string[] colStyle = new string[3] { "", "", "" };
                    colStyle = formSettingsList[3].Split(':');
                    if (colStyle[2] != null && colStyle[2].Equals("True"))
                    {
                        fgcOrderStatus.Font = new Font(colStyle[0], float.Parse(colStyle[1].ToString()), FontStyle.Bold);
                    }
                    else if (colStyle[3] != null && colStyle[3].Equals("True"))
                    {
                        fgcOrderStatus.Font = new Font(colStyle[0], float.Parse(colStyle[1].ToString()), FontStyle.Italic);
                    }
                    else if (colStyle[2] != null && colStyle[2].Equals("False"))
                    {
                        fgcOrderStatus.Font = new Font(colStyle[0], float.Parse(colStyle[1].ToString()), FontStyle.Regular);
                    }
                }
                else
                {
                    // Without saved settings the default row colours are remembered for later
                    // dialogs, and a theme returned by LoadCols is applied.
                    isSaved = true;
                    sellRowColor = Color.OrangeRed;
                    buyRowColor = Color.CornflowerBlue;
                    if (!string.IsNullOrEmpty(theme))
                    {
                        if (frmApplyThemes == null)
                            frmApplyThemes = new ApplyThemes(this.frmMdi);
                        frmApplyThemes.SetThemesInForms(this, theme);
                    }
                }
                if (MdiTrading.UserDetails.m_bClient)
                {
                    cmbTradeCode.Text = MdiTrading.loginID;
                }
                // The dealer code filter is offered only to role IDs up to 40 while the HO
                // checkbox is on. chkHODB_CheckedChanged keeps this in step afterwards.
                if ((Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) <= 40) && chkHODB.Checked)
                {
                    txtDealerCode.Enabled = true;
                    lblDealerCode.Enabled = true;
                    txtDealerCode.Visible = true;
                    lblDealerCode.Visible = true;
                }
                // Venues are loaded only once, because a hidden form that is shown again already
                // has them.
                if (cmbVenue.Items.Count <= 1)
                {
                    loadExchange();
                }
                if (!MdiTrading.UserDetails.m_bClient)
                {
                    cmbTradeCode.Focus();
                }
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in trade summary in fillorderstatusdata(): " + exp.Message.ToString());
            }
            try
            {
                int newIndex = 0;
                bool isShow; int currentIndx;
                // Visible columns are moved to positions 0, 1, 2 and so on in colDetails order and
                // sized from widthList at that new position. Hidden columns stay where they are.
                // For example, A shown, B hidden and C shown puts A at 0 with widthList[0] and C
                // at 1 with widthList[1].
                foreach (string key in colDetails.Keys)
                {
                    isShow = colDetails[key];
                    currentIndx = fgcOrderStatus.get_ColIndex(key);
                    fgcOrderStatus.set_ColHidden(currentIndx, !isShow);
                    if (isShow)
                    {
                        fgcOrderStatus.ColumnCollection.Move(currentIndx, newIndex);
                        fgcOrderStatus.set_ColWidth(newIndex, widthList[newIndex]);
                        newIndex++;
                    }
                }
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Trade_Summary_Load() in Trde summary: " + exp.Message.ToString());
            }
            // Both pickers reset to today on every load and are shown only when COUNTRY is SA.
            dtpFromDate.Value = DateTime.Now;
            dtpToDate.Value = DateTime.Now;
            if (this.frmMdi.URL_Dict.ContainsKey("COUNTRY") && this.frmMdi.URL_Dict["COUNTRY"].Trim() != "" && this.frmMdi.URL_Dict["COUNTRY"].Trim() == "SA")
            {
                dtpFromDate.Visible = true;
                dtpToDate.Visible = true;
                label9.Visible = true;
                label8.Visible = true;
            }
        }
        private void Trade_Summary_Load(object sender, EventArgs e)
        {
            Load_Trade_Sumary();
        }

        /// <summary>
        /// Keeps the trade code upper case while preserving the caret position.
        /// </summary>
        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = (ComboBox)sender;
            var selectionStart = comboBox.SelectionStart;
            comboBox.Text = comboBox.Text.ToUpper();
            comboBox.SelectionStart = selectionStart;
        }

        /// <summary>
        /// Enter picks the first code starting with the typed text and runs the Details action.
        /// Other keys except Escape open the list.
        /// </summary>
        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbTradeCode.Items.Count > 0)
                {
                    this.cmbTradeCode.SelectedIndex = this.cmbTradeCode.FindString(cmbTradeCode.Text);
                }
                this.OnDetails_Click(null, null);
            }
            if (cmbTradeCode.Items.Count > 0)
            {
                if ((cmbTradeCode.DroppedDown == false) && (e.KeyCode != Keys.Return) && (e.KeyCode != Keys.Escape))
                {
                    cmbTradeCode.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Saves the current column layout and colours for this form, and for the cascade style
        /// under the workspace name. CloseFile is called after Save.
        /// </summary>
        private void saveCurrentStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgc = null;
            string strWrkSpc = "";
            saveandrestre = new SaveAndRestore3();
            if (isSaved == true)
            {
                fgcOrderStatus.BackColor = buyRowColor;
                fgcOrderStatus.BackColorAlternate = sellRowColor;
            }
            if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                strWrkSpc = pWrkSpc.m_wrkSpcName;
            saveandrestre.Save(this, fgcOrderStatus, fgc, false, strWrkSpc);
            saveandrestre.CloseFile();

        }

        /// <summary>
        /// Opens the colour and font dialog on the grid, seeded with the default row colours when
        /// nothing was saved. Confirming it clears isSaved so those defaults stop being pushed.
        /// </summary>
        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool ordbook = false;
            ColorFontSettings cs = new ColorFontSettings(ref fgcOrderStatus, ordbook);
            if (isSaved == true)
            {
                cs.fontChanges(sellRowColor, buyRowColor);
            }
            cs.ColorFontSetFormName(this, false);
            cs.setLabelName();
            cs.hideBuySell();
            cs.ShowDialog();
            if (cs.isOkClick == true)
            {
                isSaved = false;
            }
        }

        /// <summary>
        /// A double-click on a data row opens the order log. The header row is ignored.
        /// </summary>
        private void fgcOrderStatus_DoubleClick(object sender, EventArgs e)
        {
            if (this.fgcOrderStatus.Row > 0)
            {
                ViewOrdLog();
            }
        }

        /// <summary>
        /// Asks where to save and writes the grid, including its header row, to an .xls file named
        /// after the trade code by default. The working directory is set back to the application
        /// path after the dialog, whether or not the user cancelled.
        /// </summary>
        void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGrid)
        {
            try
            {
                string strFilePath = "";
                SaveFileDialog TradeSummarySavefileDilog = new SaveFileDialog();
                TradeSummarySavefileDilog.AddExtension = true;
                TradeSummarySavefileDilog.CheckPathExists = true;
                TradeSummarySavefileDilog.Filter = "Excel Workbooks (*.xls) | *.xls";
                TradeSummarySavefileDilog.OverwritePrompt = true;
                TradeSummarySavefileDilog.FileName = "Trdsummary" + cmbTradeCode.Text;
                TradeSummarySavefileDilog.Title = "Save Excel Formatted Report";
                // strFilePath starts empty, so the save dialog is always shown.
                if (strFilePath.Equals(""))
                {
                    if (TradeSummarySavefileDilog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        strFilePath = TradeSummarySavefileDilog.FileName;
                    }
                    else
                    {
                        Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }
                fgcGrid.SaveExcel(strFilePath, "Tradesummary", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch (Exception excep)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Exporttoexcel() in Trde summary:: " + excep.Message.ToString());
            }
        }

        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(this.fgcOrderStatus);
        }

        private void toolStripSeparator1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the same text as the tooltip set in the constructor.
        /// </summary>
        private void btnPrevPage_MouseHover(object sender, EventArgs e)
        {
            toolTipPrev.Show("Previous Page", this);
        }

        private void btnNextPage_MouseHover(object sender, EventArgs e)
        {
            toolTipNext.Show("Next Page", this);
        }

        /// <summary>
        /// Opens code correction for the selected row, placed from the form size: x centres the
        /// dialog, and y = (form height − dialog height) × 2 − 20, e.g. 349 and 200 give 278.
        /// Nothing happens when the row is not in the dictionary.
        /// </summary>
        private void codeCorrectionToolStripMenuItem_Click(object sender, EventArgs e)
        {

            CodeCorrection cf = new CodeCorrection();
            int x = (this.Width - cf.Width) / 2;
            int y = (this.Height - cf.Height) * 2 - 20;
            cf.Location = new System.Drawing.Point(x, y);
            int rowIndex = this.fgcOrderStatus.Row;
            string key = (GetTransId(rowIndex) + GetLegNo(rowIndex));
            if (!m_TrdSummaryInfo.ContainsKey(key))
                return;
            OrderInfo ordStatus = m_TrdSummaryInfo[key];
            cf.setCodeCorrection(ordStatus);
            cf.ShowDialog();
        }

        /// <summary>
        /// Returns "" for the header row or an empty grid, so the combined key then matches no
        /// dictionary entry.
        /// </summary>
        string GetTransId(int rowIdx)
        {
            string transId = "";
            if (fgcOrderStatus.Rows > 1 && rowIdx > 0)
            {
                transId = fgcOrderStatus.GetData(rowIdx, "transNo").ToString().Trim();
            }
            return transId;
        }

        string GetLegNo(int rowIdx)
        {
            string transId = "";
            if (fgcOrderStatus.Rows > 1 && rowIdx > 0)
            {
                transId = fgcOrderStatus.GetData(rowIdx, "legNo").ToString().Trim();
            }
            return transId;
        }

        /// <summary>
        /// Updates the context menu for the clicked row. Below role 60, code correction is enabled
        /// only for BSE rows when the frame allows it, and trade modify follows the frame switch.
        /// Role 60 and above disables both. Send Mail needs a data row.
        /// </summary>
        private void fgcOrderStatus_Click(object sender, EventArgs e)
        {
            int rowIndex = this.fgcOrderStatus.Row;
            string key = (GetTransId(rowIndex) + GetLegNo(rowIndex));
            if (!m_TrdSummaryInfo.ContainsKey(key))
                return;
            OrderInfo ordStatus = m_TrdSummaryInfo[key];
            String venue = ordStatus.SetGetExchange.ToString();
            if (MdiTrading.UserDetails.GetRoleID() < 60)
            {
                if (this.fgcOrderStatus.Rows > 1 && this.fgcOrderStatus.Row > 0 && venue == "BSE" && frmMdi.m_EnableCodeCorrection )
                {
                    this.contextMnuCodeCorrection.Enabled = true;
                }
                else
                {
                    this.contextMnuCodeCorrection.Enabled = false;
                }
                if (frmMdi.m_EnableCodeCorrection)
                {
                    this.contextMnuCodeCorrection.Visible = true;
                    this.mnuTradeModify.Visible = true;
                    this.mnuTradeModify.Enabled = true;
                    toolStripSeparator4.Visible = true;
                }
                else
                {
                    this.mnuTradeModify.Visible = false;
                    this.mnuTradeModify.Enabled = false;
                    toolStripSeparator4.Visible = false;
                }
                
            }
            else
            {
                this.contextMnuCodeCorrection.Enabled = false;
                this.mnuTradeModify.Enabled = false;
            }
            if (this.fgcOrderStatus.Rows > 1 && this.fgcOrderStatus.Row > 0)
            {
                this.mnuSendMail.Enabled = true;
            }
            else
            {
                this.mnuSendMail.Enabled = false;
            }
        }

        /// <summary>
        /// Looks up the client's mail address with a general report request and then opens the mail
        /// form with the grid as HTML plus a totals row. Any exception ends the action without a
        /// message.
        /// </summary>
        private void mnuSendMail_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty trade code passes this check. Only "ALL" and null are refused.
                if (this.cmbTradeCode.Text != null && this.cmbTradeCode.Text != "ALL")
                {
                    lobjDTOFactoryMail = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();

                    OMSMessagingAPI.Messages.Report.Request.GeneralMessageRequest generalMessageRequest = lobjDTOFactoryMail.getGeneralMessageRequest();
                    generalMessageRequest.getDTOHeader().setLoginID(MdiTrading.loginID);
                    generalMessageRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    generalMessageRequest.setOrderingUserCode(this.cmbTradeCode.Text);
                    generalMessageRequest.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
                    // Method number 24 is sent to the report topic formed from the OMS number and
                    // ".RPT.REQ".
                    generalMessageRequest.setMethodName(24);
                    OMSMessagingAPI.OMSTopic newtopic = new OMSMessagingAPI.OMSTopic(MdiTrading.m_OMSNO + ".RPT.REQ");
                    OMSMessagingAPI.Messages.Report.Response.ReportResponse generalMessageResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.GeneralReport(generalMessageRequest, newtopic);
                    if (generalMessageResponse.getDTOHeader().getErrorCode() == 0)
                    {
                        this.dtReport = generalMessageResponse.getDataset().Tables["Result"];
                        if (dtReport != null)
                        {
                            foreach (DataRow rw in dtReport.Rows)
                            {
                                // A row whose EMAILID text equals a single NUL character stops the
                                // action with a not-found message. Otherwise each row overwrites
                                // strMailId.
                                if (GetVal(rw, "EMAILID", dtReport).ToString() != '\0'.ToString())
                                {
                                    strMailId = GetVal(rw, "EMAILID", dtReport).ToString();
                                }
                                else
                                {
                                    MessageBox.Show("Mail id is not fount for this client", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                    return;
                                }

                            }
                        }
                        else
                        {
                            MessageBox.Show("Mail id is not fount for this client", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            return;
                        }

                        bool htmlheader = true;
                        int row = fgcOrderStatus.Rows;
                        // The last two grid columns are left out of the HTML table.
                        int col = fgcOrderStatus.ColumnCollection.Count - 2;
                        int fromCol = 0;
                        SendMail frmSendMail = new SendMail();
                        string titile = "Trade Summary";
                        string content = frmSendMail.CreateHtmlPageReport(fgcOrderStatus, row, col, htmlheader, fromCol, titile);
                        // The totals row copies the label texts, so it shows the values from the
                        // last load.
                        content = content + "<tr nowrap=\"nowrap\"><td bgcolor=#3399CC  nowrap=\"nowrap\"><b>Total Buy Value</b></td><td bgcolor=#3399CC align=center nowrap=\"nowrap\"><b>" + lblTotBuyVal.Text + "</b></td><td bgcolor=#3399CC> </td><td bgcolor=#3399CC  nowrap=\"nowrap\"><b>Total Sell Value</b></td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\"><b>" + lblTotSellVal.Text + "</b></td><td bgcolor=#3399CC></td><td bgcolor=#3399CC  nowrap=\"nowrap\"><b>Net Value</b></td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\"><b>" + lblNetVal.Text + "</b></td><td bgcolor=#3399CC> </td><td bgcolor=#3399CC  nowrap=\"nowrap\"><b>Total Trade Value</b></td><td bgcolor=#3399CC  align=center nowrap=\"nowrap\"><b>" + lblTotTrdVal.Text + "</b></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td><td bgcolor=#3399CC ></td></tr>";
                        string subject = "Trade Summary - " + cmbTradeCode.Text;
                        frmSendMail.sendmail(content, strMailId, subject);
                        frmSendMail.BringToFront();
                        frmSendMail.ShowDialog();
                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(generalMessageResponse.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[generalMessageResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    else
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
                else
                {
                    MessageBox.Show("Enter the client id", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Opens the order log for the selected row with a title built from side, client, exchange
        /// and symbol. FO rows add instrument, expiry and, for OPT types, strike and option type,
        /// while other rows add the series.
        /// </summary>
        private void ViewOrdLog()
        {
            string iStyle = "";
            string iCond = "";
            if (fgcOrderStatus.Rows > 1)
            {
                int rowIndex = this.fgcOrderStatus.Row;
                string key = (GetTransId(rowIndex) + GetLegNo(rowIndex));
                if (!m_TrdSummaryInfo.ContainsKey(key))
                    return;
                OrderInfo ordStatus = m_TrdSummaryInfo[key];
                iStyle = ordStatus.SetGetBuy_sell.ToString() + " Order of Client - " + ordStatus.SetGetOrdering_client_id + "   Exchange : " + ordStatus.SetGetExchange + "   Symbol : " + ordStatus.SetGetLookup_symbol;


                if (ordStatus.SetGetSegment.ToString().Equals("FO"))
                {
                    iCond = " - " + ordStatus.SetGetInstType + " ";
                    if (ordStatus.SetGetExpDate != null &&
                        !ordStatus.SetGetExpDate.Equals(""))
                    {
                        // The log title shows the day without zero padding, unlike the grid's
                        // expiry column.
                        DateTime expDt = (DateTime)ordStatus.SetGetExpDate;
                        string strDate = expDt.Day.ToString() + ((MonthType)expDt.Month).ToString()
                              + expDt.Year.ToString().Substring(2, 2);
                        iCond += strDate;
                    }
                    if (ordStatus.SetGetInstType.StartsWith("OPT"))
                    {
                        iCond = iCond + " " + ordStatus.SetGetStrikePrice + " " + ordStatus.SetGetCallPut + ordStatus.SetGetStyle;
                    }
                }
                else
                {
                    iCond = " - " + ordStatus.SetGetSeries;
                }

                iStyle = iStyle + iCond + "   Product : " + ordStatus.SetGetProduct_type.ToString() + "   Status : " + ordStatus.SetGetstrOrdStatus.ToString();
                if (ordStatus.SetGetOrderSubType.ToString().Equals("SMARTPLUS_ORDER"))
                {
                    if (ordStatus.SetGetLegNo == 0)
                    {
                        iStyle = iStyle + iCond + "   Product : " + ordStatus.SetGetProduct_type.ToString() + "   Status : " + ordStatus.SetGetstrOrdStatus.ToString()
                            + "  S+";
                    }
                    else
                    {
                        iStyle = iStyle + iCond + "   Product : " + ordStatus.SetGetProduct_type.ToString() + "   Status : " + ordStatus.SetGetstrOrdStatus.ToString()
                         + "  L" + ordStatus.SetGetLegNo;
                    }

                }
                Boolean fromDealer = false;
                // The log is read from the dealer side when the HO checkbox is on, or when the
                // client type of the last load's client is "1" and the role is below 60. This
                // matches the cases GetTradeSummary sends to the OMS service.
                if (this.chkHODB.Checked == true || ((ClientDetails.GetClientType(m_ordStatusInfo.SetGetOrdering_client_id).Equals("1")) && (MdiTrading.UserDetails.GetRoleID() < 60)))
                {
                    fromDealer = true;
                }
                frmMdi.ViewOrderLogInfo(ordStatus.SetGetTransID, ordStatus.SetGetLegNo, iStyle, ordStatus.SetGetExchange, fromDealer, ordStatus.SetGetProduct_type, ordStatus.SetGetLMuniqueID);
            }


        }

        /// <summary>
        /// Stops any pending debounced load and returns focus to the market watch. Outside the
        /// cascade style the close is cancelled and the form is cleared and hidden, so the same
        /// instance is shown again later.
        /// </summary>
        private void Trade_Summary_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.TimerTrd.Stop();
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
            {
                frmMdi.mnew_trdSummary.Visible = false;
                DispNo = 0;
                this.ClearAll();
                e.Cancel = true;
                this.Visible = false;
            }
        }

        /// <summary>
        /// Opens trade modify for the selected row, positioned the same way as code correction.
        /// </summary>
        private void mnuTradeModify_Click(object sender, EventArgs e)
        {
            int rowIndex = this.fgcOrderStatus.Row;
            string key = (GetTransId(rowIndex) + GetLegNo(rowIndex));
            if (!m_TrdSummaryInfo.ContainsKey(key))
                return;
            OrderInfo ordStatus = m_TrdSummaryInfo[key];
            TradeModify tm = new TradeModify();
            int x = (this.Width - tm.Width) / 2;
            int y = (this.Height - tm.Height) * 2 - 20;
            tm.Location = new System.Drawing.Point(x, y);
            tm.FillTradeDetails(ordStatus);
            tm.ShowDialog();
        }

        /// <summary>
        /// Counts one-second ticks. When the count reaches Delay it clears the busy flag, resets
        /// the count and stops the timer. With Delay 3 the flag clears on the third tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                increment++;
                if (increment >= Delay)
                {
                    TimerStatus = false;
                    increment = 0;
                    timer1.Stop();
                }
            }
            catch (Exception)
            {
                timer1.Stop();
                TimerStatus = false;
                increment = 0;
            }
        }

        /// <summary>
        /// Shows and enables the dealer code filter only for role IDs up to 40 while the HO
        /// checkbox is on, and hides it otherwise.
        /// </summary>
        private void chkHODB_CheckedChanged(object sender, EventArgs e)
        {
            if ((Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) <= 40) && chkHODB.Checked)
            {
                txtDealerCode.Enabled = true;
                lblDealerCode.Enabled = true;
                txtDealerCode.Visible = true;
                lblDealerCode.Visible = true;
            }
            else
            {
                txtDealerCode.Enabled = false;
                lblDealerCode.Enabled = false;
                txtDealerCode.Visible = false;
                lblDealerCode.Visible = false;
            }
        }
        /// <summary>
        /// Copies the grid to Excel through the shared helper.
        /// </summary>
        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref fgcOrderStatus);
        }
        /// <summary>
        /// Only the cascade style actually closes. A form tagged "TradeSummary" clears the frame's
        /// reference, and an untagged one is removed from the workspace's form list.
        /// </summary>
        private void Trade_Summary_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (this.Tag != null)
                {
                    if (this.Tag.ToString() == "TradeSummary")
                    {
                        frmMdi.m_trdSummary = null;
                    }
                }
                else
                {
                    MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
                }
            }
        }

        /// <summary>
        /// When the user picks a different symbol, the instrument type, expiry and series from an
        /// earlier row selection are dropped. Strike and option type are kept.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!cmbSymbol.Enabled)
                return;
            m_OrderFilterClass.SetGetInstType = "";
            m_OrderFilterClass.SetGetExpdate = "";
            m_OrderFilterClass.SetGetSeries = "";
        }

        #region FormSettings

        /// <summary>
        /// Saves the form's own window properties with a new helper instance.
        /// </summary>
        private void saveFormsettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 saveandrestore = new SaveAndRestore3();
            saveandrestore.formPropertiesSave(this);
        }

        #endregion

        #region Red Green Background Fill

        /// <summary>
        /// Colours one whole row by its exchange and buy/sell cells. Errors are logged with the row
        /// index and the row keeps its old colour.
        /// </summary>
        public void SetVenueWiseRowColor(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid, int rowNum)
        {
            try
            {
                venue = "";
                for (int row = rowNum; row <= rowNum; row++)
                {
                    venue = grid.GetData(row, "exchange").ToString();
                    String bs = grid.GetData(row, "buysell").ToString();
                    grid.set_Cell(CellPropertySettings.flexcpBackColor, row, 0, row, grid.Cols - 1, GetColor(venue, bs));
                }
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SetVenueWiseRowColor() in Orderstatus:"
                 + exp.Message + ", Stack Trace:" + exp.StackTrace + ",Row Index:" + rowNum);
            }
        }

        /// <summary>
        /// Reads a saved colour stored as an ARGB integer under the key, or returns the default.
        /// </summary>
        private static Color SetDefaultColor(string key, Color defColor)
        {
            if (MdiTrading.m_ConnSettingsReader.m_OrderStatusColor.ContainsKey(key))
                return Color.FromArgb(System.Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_OrderStatusColor[key]));
            else
                return defColor;
        }

        /// <summary>
        /// Picks the colour for a venue and side. Only the exact text "BUY" counts as a buy, and
        /// any other side gets the sell colour. Venues not listed use the default pair.
        /// </summary>
        Color GetColor(String venue, String buySell)
        {
            switch (venue)
            {
                case "NSE":
                    if (buySell == "BUY")
                        return this.btnColorNseBuy;
                    return this.btnColorNseSell;
                case "NSEFO":
                    if (buySell == "BUY")
                        return this.btnColorNsefoBuy;
                    return this.btnColorNsefoSell;

                case "NSECD":
                    if (buySell == "BUY")
                        return this.btnColorNsecdBuy;
                    return this.btnColorNsecdSell;
                case "NSEMF":
                    if (buySell == "BUY")
                        return this.btnColorNsemfBuy;
                    return this.btnColorNsemfSell;
                case "BSE":
                    if (buySell == "BUY")
                        return this.btnColorBseBuy;
                    return this.btnColorBseSell;
                case "BSEFO":
                    if (buySell == "BUY")
                        return this.btnColorBsefoBuy;
                    return this.btnColorBsefoSell;
                case "NCDEX":
                    if (buySell == "BUY")
                        return this.btnColorNcdexBuy;
                    return this.btnColorNcdexSell;
                case "NMCE":
                    if (buySell == "BUY")
                        return this.btnColorNmceBuy;
                    return this.btnColorNmceSell;
                case "MCX":
                    if (buySell == "BUY")
                        return this.btnColorMcxBuy;
                    return this.btnColorMcxSell;
                case "MCXSX":
                    if (buySell == "BUY")
                        return this.btnColorMcxsxBuy;
                    return this.btnColorMcxsxSell;
            }
            if (buySell == "BUY")
                return this.defColorBuy;
            return this.defColorSell;
        }

        #endregion
    }
}

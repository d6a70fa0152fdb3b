/*
 * Shows a market round-up for one exchange: grids for FII trading, advances and declines, total
 * turnover, mutual funds, bulk deals and block deals, plus line charts of FII net value and total
 * traded value. Data comes from the WsSummary web service as a chain of three asynchronous calls:
 * the analysis call's completion starts the block-deal call, and that completion starts the
 * bulk-deal call. Every call carries the current fetchToken, and a completion whose token is no
 * longer current is dropped, so changing exchange mid-chain discards the old results. Choosing an
 * exchange, and the Load event that replays that handler, resets every grid to its header rows,
 * clears both charts and starts a new chain. Each "More..." button opens one detail form inside
 * the workspace's MDI form and reuses it until it closes, so SetWorkSpace must be called before
 * any of those buttons is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Trading.WebRefSummary;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1Chart;

namespace Trading
{
    public class MarketSummary : Form
    {
        IContainer components;

        private ToolStrip tstripMarketSummary;

        private ToolStripLabel tslMarketSummary;
        private ToolStripComboBox cmbExchange;
        private ToolStripLabel tslExchange;
        private ToolStripButton toolStripButton1;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer3;
        private SplitContainer splitContainer4;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer5;
        private SplitContainer splitContainer6;
        private SplitContainer splitContainer7;
        private SplitContainer splitContainer8;
        private SplitContainer splitContainer9;
        private ToolStrip tstripFIITrading;
        private ToolStripLabel tslFIScreen;
        private ToolStripButton tsbMoreFIITrade;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcFIITrading;
        private ToolStrip tsMutualFund;
        private ToolStripLabel tslMutualFund;
        private ToolStripButton tsbMutualFunds;
        private ToolStrip tsTotalTurnOver;
        private ToolStripLabel tslTotalTurnOver;
        private ToolStripButton tsbMoreTotalTurn;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTotalTurnOver;
        private ToolStrip tstripFIITradeGraph;
        private ToolStrip tsAdvances;
        private ToolStripLabel tslAdvances;
        private ToolStripButton tsbMoreAdvances;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcAdvancesDeclines;
        private ToolStrip tstripBulkDeal;
        private ToolStripLabel tslBulkDeal;
        private ToolStripButton tsbBulkDealMore;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcBulkDeal;
        private ToolStrip tstripBlockDeal;
        private ToolStripLabel tslBlockDeal;
        private ToolStripButton tsbBlockDealMore;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcBlockDeal;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcMutualFund;
        private ToolStrip tstripTotalTurnGraph;
        private ToolStripLabel tslTotalTurnGraph;
        private C1.Win.C1Chart.C1Chart c1Chart1;
        private C1.Win.C1Chart.C1Chart c1Chart2;
        private ToolStripLabel tslFIITradeGraph;
        private ToolStripButton tsbTotalTurnGraphMore;
        private ToolStripButton tsbFIITradeGraphMore;
        /// <summary>
        /// Web service proxy shared by all three requests; it stays null if construction failed in
        /// the constructor, and then no completion handlers are attached.
        /// </summary>
        public WsSummary wss;
        /// <summary>
        /// Latest result arrays, replaced by each successful completion and read by the matching
        /// Fill method; the first four come from one analysis result.
        /// </summary>
        public fiiTrading[] fiiTradeObj;
        public totalTurnOver[] totalTurnObj;
        public advancesDeclines[] advancesObj;
        public mutualFund[] mutFundObj;
        public commonObject cmnObj;
        public blockDeal[] blockDealObj;
        public bulkDeal[] bulkDealObj;

        /// <summary>
        /// One instance per detail form, or null when none is open; each FormClosing handler sets
        /// its field back to null, so the next click creates a fresh form.
        /// </summary>
        public FIITradingForm fiiTrdFrm = null;
        public AdvancesDeclinesForm advDecFrm = null;
        public TotalTurnOverForm totalturnFrm = null;
        public MutualFundForm mutFundFrm = null;
        public BlockDealForm blockDealFrm = null;
        public BulkDealForm bulkDealFrm = null;
        public FIItradeGraphForm fiiTrdGraphFrm = null;
        public TotalTurnOverGraphForm totalTurnGraphFrm = null;

        /// <summary>
        /// Workspace whose m_frmMdi hosts the detail forms; it is set only through SetWorkSpace.
        /// </summary>
        private Workspace pWrkSpc;
        /// <summary>
        /// Set true the first time any request fails and never reset, so at most one error box is
        /// shown for the life of this form.
        /// </summary>
        private bool ErrorMessageShown;
        /// <summary>
        /// Identifies the current request chain; handlers compare by reference, so creating a new
        /// object makes every pending completion stale.
        /// </summary>
        private object fetchToken;

        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds three bands of nested split containers: FII grid, advances grid and turnover grid
		/// on top; FII chart, mutual fund grid and turnover chart in the middle; bulk and block
		/// deals at the bottom. The empty second panels of splitContainer8 and splitContainer9 are
		/// collapsed. Each grid starts with only its header row, except the mutual fund grid, which
		/// has two fixed header rows.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarketSummary));
            this.tstripMarketSummary = new System.Windows.Forms.ToolStrip();
            this.tslMarketSummary = new System.Windows.Forms.ToolStripLabel();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.cmbExchange = new System.Windows.Forms.ToolStripComboBox();
            this.tslExchange = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.fgcFIITrading = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripFIITrading = new System.Windows.Forms.ToolStrip();
            this.tslFIScreen = new System.Windows.Forms.ToolStripLabel();
            this.tsbMoreFIITrade = new System.Windows.Forms.ToolStripButton();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.fgcAdvancesDeclines = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tsAdvances = new System.Windows.Forms.ToolStrip();
            this.tslAdvances = new System.Windows.Forms.ToolStripLabel();
            this.tsbMoreAdvances = new System.Windows.Forms.ToolStripButton();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.fgcTotalTurnOver = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tsTotalTurnOver = new System.Windows.Forms.ToolStrip();
            this.tslTotalTurnOver = new System.Windows.Forms.ToolStripLabel();
            this.tsbMoreTotalTurn = new System.Windows.Forms.ToolStripButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.c1Chart2 = new C1.Win.C1Chart.C1Chart();
            this.tstripFIITradeGraph = new System.Windows.Forms.ToolStrip();
            this.tslFIITradeGraph = new System.Windows.Forms.ToolStripLabel();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.fgcMutualFund = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tsMutualFund = new System.Windows.Forms.ToolStrip();
            this.tslMutualFund = new System.Windows.Forms.ToolStripLabel();
            this.tsbMutualFunds = new System.Windows.Forms.ToolStripButton();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.c1Chart1 = new C1.Win.C1Chart.C1Chart();
            this.tstripTotalTurnGraph = new System.Windows.Forms.ToolStrip();
            this.tslTotalTurnGraph = new System.Windows.Forms.ToolStripLabel();
            this.tsbTotalTurnGraphMore = new System.Windows.Forms.ToolStripButton();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.fgcBulkDeal = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripBulkDeal = new System.Windows.Forms.ToolStrip();
            this.tslBulkDeal = new System.Windows.Forms.ToolStripLabel();
            this.tsbBulkDealMore = new System.Windows.Forms.ToolStripButton();
            this.fgcBlockDeal = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tstripBlockDeal = new System.Windows.Forms.ToolStrip();
            this.tslBlockDeal = new System.Windows.Forms.ToolStripLabel();
            this.tsbBlockDealMore = new System.Windows.Forms.ToolStripButton();
            this.tsbFIITradeGraphMore = new System.Windows.Forms.ToolStripButton();
            this.tstripMarketSummary.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcFIITrading)).BeginInit();
            this.tstripFIITrading.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAdvancesDeclines)).BeginInit();
            this.tsAdvances.SuspendLayout();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTotalTurnOver)).BeginInit();
            this.tsTotalTurnOver.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart2)).BeginInit();
            this.tstripFIITradeGraph.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcMutualFund)).BeginInit();
            this.tsMutualFund.SuspendLayout();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).BeginInit();
            this.tstripTotalTurnGraph.SuspendLayout();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBulkDeal)).BeginInit();
            this.tstripBulkDeal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBlockDeal)).BeginInit();
            this.tstripBlockDeal.SuspendLayout();
            this.SuspendLayout();
            // 
            // tstripMarketSummary
            // 
            this.tstripMarketSummary.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripMarketSummary.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMarketSummary,
            this.toolStripButton1,
            this.cmbExchange,
            this.tslExchange});
            this.tstripMarketSummary.Location = new System.Drawing.Point(0, 0);
            this.tstripMarketSummary.Name = "tstripMarketSummary";
            this.tstripMarketSummary.Size = new System.Drawing.Size(867, 25);
            this.tstripMarketSummary.TabIndex = 6;
            // 
            // tslMarketSummary
            // 
            this.tslMarketSummary.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslMarketSummary.Image = global::Trading.Properties.Resources.mbp;
            this.tslMarketSummary.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslMarketSummary.Name = "tslMarketSummary";
            this.tslMarketSummary.Size = new System.Drawing.Size(127, 22);
            this.tslMarketSummary.Text = "Market RoundUp";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripButton1.Enabled = false;
            this.toolStripButton1.ForeColor = System.Drawing.Color.Transparent;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            // 
            // cmbExchange
            // 
            this.cmbExchange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Size = new System.Drawing.Size(100, 25);
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            // 
            // tslExchange
            // 
            this.tslExchange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tslExchange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslExchange.Name = "tslExchange";
            this.tslExchange.Size = new System.Drawing.Size(63, 22);
            this.tslExchange.Text = "Exchange";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 25);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(867, 539);
            this.splitContainer1.SplitterDistance = 142;
            this.splitContainer1.TabIndex = 7;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.fgcFIITrading);
            this.splitContainer3.Panel1.Controls.Add(this.tstripFIITrading);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(867, 142);
            this.splitContainer3.SplitterDistance = 263;
            this.splitContainer3.TabIndex = 0;
            // 
            // fgcFIITrading
            // 
            this.fgcFIITrading.AutoResize = false;
            this.fgcFIITrading.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFIITrading.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcFIITrading.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcFIITrading.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcFIITrading.Cols = 4;
            this.fgcFIITrading.ColumnInfo = resources.GetString("fgcFIITrading.ColumnInfo");
            this.fgcFIITrading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcFIITrading.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcFIITrading.ExtendLastCol = true;
            this.fgcFIITrading.FixedCols = 0;
            this.fgcFIITrading.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcFIITrading.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcFIITrading.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcFIITrading.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcFIITrading.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcFIITrading.Location = new System.Drawing.Point(0, 25);
            this.fgcFIITrading.Name = "fgcFIITrading";
            this.fgcFIITrading.NodeClosedPicture = null;
            this.fgcFIITrading.NodeOpenPicture = null;
            this.fgcFIITrading.OutlineCol = -1;
            this.fgcFIITrading.Rows = 1;
            this.fgcFIITrading.ShowSort = false;
            this.fgcFIITrading.Size = new System.Drawing.Size(263, 117);
            this.fgcFIITrading.StyleInfo = resources.GetString("fgcFIITrading.StyleInfo");
            this.fgcFIITrading.TabIndex = 11;
            this.fgcFIITrading.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcFIITrading.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tstripFIITrading
            // 
            this.tstripFIITrading.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripFIITrading.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslFIScreen,
            this.tsbMoreFIITrade});
            this.tstripFIITrading.Location = new System.Drawing.Point(0, 0);
            this.tstripFIITrading.Name = "tstripFIITrading";
            this.tstripFIITrading.Size = new System.Drawing.Size(263, 25);
            this.tstripFIITrading.TabIndex = 7;
            // 
            // tslFIScreen
            // 
            this.tslFIScreen.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslFIScreen.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslFIScreen.Name = "tslFIScreen";
            this.tslFIScreen.Size = new System.Drawing.Size(73, 22);
            this.tslFIScreen.Text = "FII Trading";
            // 
            // tsbMoreFIITrade
            // 
            this.tsbMoreFIITrade.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMoreFIITrade.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMoreFIITrade.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsbMoreFIITrade.Image = ((System.Drawing.Image)(resources.GetObject("tsbMoreFIITrade.Image")));
            this.tsbMoreFIITrade.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoreFIITrade.Name = "tsbMoreFIITrade";
            this.tsbMoreFIITrade.Size = new System.Drawing.Size(56, 22);
            this.tsbMoreFIITrade.Text = "More...";
            this.tsbMoreFIITrade.Click += new System.EventHandler(this.tsbMoreFIITrade_Click);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.fgcAdvancesDeclines);
            this.splitContainer4.Panel1.Controls.Add(this.tsAdvances);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer8);
            this.splitContainer4.Size = new System.Drawing.Size(600, 142);
            this.splitContainer4.SplitterDistance = 333;
            this.splitContainer4.TabIndex = 0;
            // 
            // fgcAdvancesDeclines
            // 
            this.fgcAdvancesDeclines.AutoResize = false;
            this.fgcAdvancesDeclines.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcAdvancesDeclines.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcAdvancesDeclines.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcAdvancesDeclines.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcAdvancesDeclines.Cols = 5;
            this.fgcAdvancesDeclines.ColumnInfo = resources.GetString("fgcAdvancesDeclines.ColumnInfo");
            this.fgcAdvancesDeclines.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcAdvancesDeclines.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcAdvancesDeclines.ExtendLastCol = true;
            this.fgcAdvancesDeclines.FixedCols = 0;
            this.fgcAdvancesDeclines.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcAdvancesDeclines.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcAdvancesDeclines.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcAdvancesDeclines.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcAdvancesDeclines.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcAdvancesDeclines.Location = new System.Drawing.Point(0, 25);
            this.fgcAdvancesDeclines.Name = "fgcAdvancesDeclines";
            this.fgcAdvancesDeclines.NodeClosedPicture = null;
            this.fgcAdvancesDeclines.NodeOpenPicture = null;
            this.fgcAdvancesDeclines.OutlineCol = -1;
            this.fgcAdvancesDeclines.Rows = 1;
            this.fgcAdvancesDeclines.ShowSort = false;
            this.fgcAdvancesDeclines.Size = new System.Drawing.Size(333, 117);
            this.fgcAdvancesDeclines.StyleInfo = resources.GetString("fgcAdvancesDeclines.StyleInfo");
            this.fgcAdvancesDeclines.TabIndex = 12;
            this.fgcAdvancesDeclines.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcAdvancesDeclines.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tsAdvances
            // 
            this.tsAdvances.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tsAdvances.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslAdvances,
            this.tsbMoreAdvances});
            this.tsAdvances.Location = new System.Drawing.Point(0, 0);
            this.tsAdvances.Name = "tsAdvances";
            this.tsAdvances.Size = new System.Drawing.Size(333, 25);
            this.tsAdvances.TabIndex = 8;
            // 
            // tslAdvances
            // 
            this.tslAdvances.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslAdvances.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslAdvances.Name = "tslAdvances";
            this.tslAdvances.Size = new System.Drawing.Size(118, 22);
            this.tslAdvances.Text = "Advances Declines";
            // 
            // tsbMoreAdvances
            // 
            this.tsbMoreAdvances.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMoreAdvances.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMoreAdvances.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsbMoreAdvances.Image = ((System.Drawing.Image)(resources.GetObject("tsbMoreAdvances.Image")));
            this.tsbMoreAdvances.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoreAdvances.Name = "tsbMoreAdvances";
            this.tsbMoreAdvances.Size = new System.Drawing.Size(56, 22);
            this.tsbMoreAdvances.Text = "More...";
            this.tsbMoreAdvances.Click += new System.EventHandler(this.tsbMoreAdvances_Click);
            // 
            // splitContainer8
            // 
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.fgcTotalTurnOver);
            this.splitContainer8.Panel1.Controls.Add(this.tsTotalTurnOver);
            this.splitContainer8.Panel2Collapsed = true;
            this.splitContainer8.Size = new System.Drawing.Size(263, 142);
            this.splitContainer8.SplitterDistance = 182;
            this.splitContainer8.TabIndex = 0;
            // 
            // fgcTotalTurnOver
            // 
            this.fgcTotalTurnOver.AutoResize = false;
            this.fgcTotalTurnOver.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTotalTurnOver.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTotalTurnOver.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTotalTurnOver.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcTotalTurnOver.Cols = 4;
            this.fgcTotalTurnOver.ColumnInfo = resources.GetString("fgcTotalTurnOver.ColumnInfo");
            this.fgcTotalTurnOver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcTotalTurnOver.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcTotalTurnOver.ExtendLastCol = true;
            this.fgcTotalTurnOver.FixedCols = 0;
            this.fgcTotalTurnOver.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTotalTurnOver.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcTotalTurnOver.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcTotalTurnOver.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTotalTurnOver.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcTotalTurnOver.Location = new System.Drawing.Point(0, 25);
            this.fgcTotalTurnOver.Name = "fgcTotalTurnOver";
            this.fgcTotalTurnOver.NodeClosedPicture = null;
            this.fgcTotalTurnOver.NodeOpenPicture = null;
            this.fgcTotalTurnOver.OutlineCol = -1;
            this.fgcTotalTurnOver.Rows = 1;
            this.fgcTotalTurnOver.ShowSort = false;
            this.fgcTotalTurnOver.Size = new System.Drawing.Size(263, 117);
            this.fgcTotalTurnOver.StyleInfo = resources.GetString("fgcTotalTurnOver.StyleInfo");
            this.fgcTotalTurnOver.TabIndex = 13;
            this.fgcTotalTurnOver.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcTotalTurnOver.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tsTotalTurnOver
            // 
            this.tsTotalTurnOver.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tsTotalTurnOver.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTotalTurnOver,
            this.tsbMoreTotalTurn});
            this.tsTotalTurnOver.Location = new System.Drawing.Point(0, 0);
            this.tsTotalTurnOver.Name = "tsTotalTurnOver";
            this.tsTotalTurnOver.Size = new System.Drawing.Size(263, 25);
            this.tsTotalTurnOver.TabIndex = 8;
            // 
            // tslTotalTurnOver
            // 
            this.tslTotalTurnOver.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslTotalTurnOver.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslTotalTurnOver.Name = "tslTotalTurnOver";
            this.tslTotalTurnOver.Size = new System.Drawing.Size(94, 22);
            this.tslTotalTurnOver.Text = "TotalTurnOver";
            // 
            // tsbMoreTotalTurn
            // 
            this.tsbMoreTotalTurn.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMoreTotalTurn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMoreTotalTurn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsbMoreTotalTurn.Image = ((System.Drawing.Image)(resources.GetObject("tsbMoreTotalTurn.Image")));
            this.tsbMoreTotalTurn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMoreTotalTurn.Name = "tsbMoreTotalTurn";
            this.tsbMoreTotalTurn.Size = new System.Drawing.Size(56, 22);
            this.tsbMoreTotalTurn.Text = "More...";
            this.tsbMoreTotalTurn.Click += new System.EventHandler(this.tsbMoreTotalTurn_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer5);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer2.Size = new System.Drawing.Size(867, 393);
            this.splitContainer2.SplitterDistance = 197;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.c1Chart2);
            this.splitContainer5.Panel1.Controls.Add(this.tstripFIITradeGraph);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer5.Size = new System.Drawing.Size(867, 197);
            this.splitContainer5.SplitterDistance = 262;
            this.splitContainer5.TabIndex = 0;
            // 
            // c1Chart2
            // 
            this.c1Chart2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart2.Location = new System.Drawing.Point(0, 25);
            this.c1Chart2.Name = "c1Chart2";
            this.c1Chart2.PropBag = resources.GetString("c1Chart2.PropBag");
            this.c1Chart2.Size = new System.Drawing.Size(262, 172);
            this.c1Chart2.TabIndex = 11;
            // 
            // tstripFIITradeGraph
            // 
            this.tstripFIITradeGraph.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripFIITradeGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslFIITradeGraph,
            this.tsbFIITradeGraphMore});
            this.tstripFIITradeGraph.Location = new System.Drawing.Point(0, 0);
            this.tstripFIITradeGraph.Name = "tstripFIITradeGraph";
            this.tstripFIITradeGraph.Size = new System.Drawing.Size(262, 25);
            this.tstripFIITradeGraph.TabIndex = 8;
            // 
            // tslFIITradeGraph
            // 
            this.tslFIITradeGraph.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslFIITradeGraph.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslFIITradeGraph.Name = "tslFIITradeGraph";
            this.tslFIITradeGraph.Size = new System.Drawing.Size(101, 22);
            this.tslFIITradeGraph.Text = "FII Trade Graph";
            // 
            // splitContainer6
            // 
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.fgcMutualFund);
            this.splitContainer6.Panel1.Controls.Add(this.tsMutualFund);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.splitContainer9);
            this.splitContainer6.Size = new System.Drawing.Size(601, 197);
            this.splitContainer6.SplitterDistance = 335;
            this.splitContainer6.TabIndex = 0;
            // 
            // fgcMutualFund
            // 
            this.fgcMutualFund.AutoResize = false;
            this.fgcMutualFund.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcMutualFund.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcMutualFund.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcMutualFund.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcMutualFund.Cols = 7;
            this.fgcMutualFund.ColumnInfo = resources.GetString("fgcMutualFund.ColumnInfo");
            this.fgcMutualFund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcMutualFund.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcMutualFund.ExtendLastCol = true;
            this.fgcMutualFund.FixedCols = 0;
            this.fgcMutualFund.FixedRows = 2;
            this.fgcMutualFund.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcMutualFund.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcMutualFund.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcMutualFund.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcMutualFund.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcMutualFund.Location = new System.Drawing.Point(0, 25);
            this.fgcMutualFund.Name = "fgcMutualFund";
            this.fgcMutualFund.NodeClosedPicture = null;
            this.fgcMutualFund.NodeOpenPicture = null;
            this.fgcMutualFund.OutlineCol = -1;
            this.fgcMutualFund.Rows = 2;
            this.fgcMutualFund.ShowSort = false;
            this.fgcMutualFund.Size = new System.Drawing.Size(335, 172);
            this.fgcMutualFund.StyleInfo = resources.GetString("fgcMutualFund.StyleInfo");
            this.fgcMutualFund.TabIndex = 11;
            this.fgcMutualFund.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcMutualFund.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // tsMutualFund
            // 
            this.tsMutualFund.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tsMutualFund.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslMutualFund,
            this.tsbMutualFunds});
            this.tsMutualFund.Location = new System.Drawing.Point(0, 0);
            this.tsMutualFund.Name = "tsMutualFund";
            this.tsMutualFund.Size = new System.Drawing.Size(335, 25);
            this.tsMutualFund.TabIndex = 10;
            // 
            // tslMutualFund
            // 
            this.tslMutualFund.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslMutualFund.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslMutualFund.Name = "tslMutualFund";
            this.tslMutualFund.Size = new System.Drawing.Size(90, 22);
            this.tslMutualFund.Text = "Mutual Funds";
            // 
            // tsbMutualFunds
            // 
            this.tsbMutualFunds.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbMutualFunds.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbMutualFunds.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsbMutualFunds.Image = ((System.Drawing.Image)(resources.GetObject("tsbMutualFunds.Image")));
            this.tsbMutualFunds.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbMutualFunds.Name = "tsbMutualFunds";
            this.tsbMutualFunds.Size = new System.Drawing.Size(56, 22);
            this.tsbMutualFunds.Text = "More...";
            this.tsbMutualFunds.Click += new System.EventHandler(this.tsbMutualFunds_Click);
            // 
            // splitContainer9
            // 
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Name = "splitContainer9";
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.c1Chart1);
            this.splitContainer9.Panel1.Controls.Add(this.tstripTotalTurnGraph);
            this.splitContainer9.Panel2Collapsed = true;
            this.splitContainer9.Size = new System.Drawing.Size(262, 197);
            this.splitContainer9.SplitterDistance = 86;
            this.splitContainer9.TabIndex = 0;
            // 
            // c1Chart1
            // 
            this.c1Chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1Chart1.Location = new System.Drawing.Point(0, 25);
            this.c1Chart1.Name = "c1Chart1";
            this.c1Chart1.PropBag = resources.GetString("c1Chart1.PropBag");
            this.c1Chart1.Size = new System.Drawing.Size(262, 172);
            this.c1Chart1.TabIndex = 10;
            // 
            // tstripTotalTurnGraph
            // 
            this.tstripTotalTurnGraph.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripTotalTurnGraph.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslTotalTurnGraph,
            this.tsbTotalTurnGraphMore});
            this.tstripTotalTurnGraph.Location = new System.Drawing.Point(0, 0);
            this.tstripTotalTurnGraph.Name = "tstripTotalTurnGraph";
            this.tstripTotalTurnGraph.Size = new System.Drawing.Size(262, 25);
            this.tstripTotalTurnGraph.TabIndex = 9;
            // 
            // tslTotalTurnGraph
            // 
            this.tslTotalTurnGraph.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslTotalTurnGraph.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslTotalTurnGraph.Name = "tslTotalTurnGraph";
            this.tslTotalTurnGraph.Size = new System.Drawing.Size(138, 22);
            this.tslTotalTurnGraph.Text = "Total TurnOver Graph";
            // 
            // tsbTotalTurnGraphMore
            // 
            this.tsbTotalTurnGraphMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbTotalTurnGraphMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbTotalTurnGraphMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsbTotalTurnGraphMore.Image = ((System.Drawing.Image)(resources.GetObject("tsbTotalTurnGraphMore.Image")));
            this.tsbTotalTurnGraphMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbTotalTurnGraphMore.Name = "tsbTotalTurnGraphMore";
            this.tsbTotalTurnGraphMore.Size = new System.Drawing.Size(56, 22);
            this.tsbTotalTurnGraphMore.Text = "More...";
            this.tsbTotalTurnGraphMore.Click += new System.EventHandler(this.tsbTotalTurnGraphMore_Click);
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.fgcBulkDeal);
            this.splitContainer7.Panel1.Controls.Add(this.tstripBulkDeal);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.fgcBlockDeal);
            this.splitContainer7.Panel2.Controls.Add(this.tstripBlockDeal);
            this.splitContainer7.Size = new System.Drawing.Size(867, 192);
            this.splitContainer7.SplitterDistance = 446;
            this.splitContainer7.TabIndex = 0;
            // 
            // fgcBulkDeal
            // 
            this.fgcBulkDeal.AutoResize = false;
            this.fgcBulkDeal.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcBulkDeal.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcBulkDeal.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcBulkDeal.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcBulkDeal.Cols = 8;
            this.fgcBulkDeal.ColumnInfo = resources.GetString("fgcBulkDeal.ColumnInfo");
            this.fgcBulkDeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcBulkDeal.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcBulkDeal.ExtendLastCol = true;
            this.fgcBulkDeal.FixedCols = 0;
            this.fgcBulkDeal.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcBulkDeal.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcBulkDeal.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcBulkDeal.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcBulkDeal.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcBulkDeal.Location = new System.Drawing.Point(0, 25);
            this.fgcBulkDeal.Name = "fgcBulkDeal";
            this.fgcBulkDeal.NodeClosedPicture = null;
            this.fgcBulkDeal.NodeOpenPicture = null;
            this.fgcBulkDeal.OutlineCol = -1;
            this.fgcBulkDeal.Rows = 1;
            this.fgcBulkDeal.ShowSort = false;
            this.fgcBulkDeal.Size = new System.Drawing.Size(446, 167);
            this.fgcBulkDeal.StyleInfo = resources.GetString("fgcBulkDeal.StyleInfo");
            this.fgcBulkDeal.TabIndex = 10;
            this.fgcBulkDeal.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcBulkDeal.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcBulkDeal.WordWrap = true;
            // 
            // tstripBulkDeal
            // 
            this.tstripBulkDeal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripBulkDeal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslBulkDeal,
            this.tsbBulkDealMore});
            this.tstripBulkDeal.Location = new System.Drawing.Point(0, 0);
            this.tstripBulkDeal.Name = "tstripBulkDeal";
            this.tstripBulkDeal.Size = new System.Drawing.Size(446, 25);
            this.tstripBulkDeal.TabIndex = 9;
            // 
            // tslBulkDeal
            // 
            this.tslBulkDeal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslBulkDeal.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslBulkDeal.Name = "tslBulkDeal";
            this.tslBulkDeal.Size = new System.Drawing.Size(63, 22);
            this.tslBulkDeal.Text = "Bulk Deal";
            // 
            // tsbBulkDealMore
            // 
            this.tsbBulkDealMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbBulkDealMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBulkDealMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsbBulkDealMore.Image = ((System.Drawing.Image)(resources.GetObject("tsbBulkDealMore.Image")));
            this.tsbBulkDealMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBulkDealMore.Name = "tsbBulkDealMore";
            this.tsbBulkDealMore.Size = new System.Drawing.Size(56, 22);
            this.tsbBulkDealMore.Text = "More...";
            this.tsbBulkDealMore.Click += new System.EventHandler(this.tsbBulkDealMore_Click);
            // 
            // fgcBlockDeal
            // 
            this.fgcBlockDeal.AutoResize = false;
            this.fgcBlockDeal.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcBlockDeal.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcBlockDeal.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcBlockDeal.BackColorSel = System.Drawing.SystemColors.Window;
            this.fgcBlockDeal.Cols = 7;
            this.fgcBlockDeal.ColumnInfo = resources.GetString("fgcBlockDeal.ColumnInfo");
            this.fgcBlockDeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcBlockDeal.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcBlockDeal.ExtendLastCol = true;
            this.fgcBlockDeal.FixedCols = 0;
            this.fgcBlockDeal.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcBlockDeal.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcBlockDeal.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcBlockDeal.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcBlockDeal.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcBlockDeal.Location = new System.Drawing.Point(0, 25);
            this.fgcBlockDeal.Name = "fgcBlockDeal";
            this.fgcBlockDeal.NodeClosedPicture = null;
            this.fgcBlockDeal.NodeOpenPicture = null;
            this.fgcBlockDeal.OutlineCol = -1;
            this.fgcBlockDeal.Rows = 1;
            this.fgcBlockDeal.ShowSort = false;
            this.fgcBlockDeal.Size = new System.Drawing.Size(417, 167);
            this.fgcBlockDeal.StyleInfo = resources.GetString("fgcBlockDeal.StyleInfo");
            this.fgcBlockDeal.TabIndex = 11;
            this.fgcBlockDeal.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcBlockDeal.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcBlockDeal.WordWrap = true;
            // 
            // tstripBlockDeal
            // 
            this.tstripBlockDeal.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
            this.tstripBlockDeal.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslBlockDeal,
            this.tsbBlockDealMore});
            this.tstripBlockDeal.Location = new System.Drawing.Point(0, 0);
            this.tstripBlockDeal.Name = "tstripBlockDeal";
            this.tstripBlockDeal.Size = new System.Drawing.Size(417, 25);
            this.tstripBlockDeal.TabIndex = 10;
            // 
            // tslBlockDeal
            // 
            this.tslBlockDeal.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslBlockDeal.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tslBlockDeal.Name = "tslBlockDeal";
            this.tslBlockDeal.Size = new System.Drawing.Size(69, 22);
            this.tslBlockDeal.Text = "Block Deal";
            // 
            // tsbBlockDealMore
            // 
            this.tsbBlockDealMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbBlockDealMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbBlockDealMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsbBlockDealMore.Image = ((System.Drawing.Image)(resources.GetObject("tsbBlockDealMore.Image")));
            this.tsbBlockDealMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbBlockDealMore.Name = "tsbBlockDealMore";
            this.tsbBlockDealMore.Size = new System.Drawing.Size(56, 22);
            this.tsbBlockDealMore.Text = "More...";
            this.tsbBlockDealMore.Click += new System.EventHandler(this.tsbBlockDealMore_Click);
            // 
            // tsbFIITradeGraphMore
            // 
            this.tsbFIITradeGraphMore.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.tsbFIITradeGraphMore.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbFIITradeGraphMore.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold);
            this.tsbFIITradeGraphMore.Image = ((System.Drawing.Image)(resources.GetObject("tsbFIITradeGraphMore.Image")));
            this.tsbFIITradeGraphMore.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbFIITradeGraphMore.Name = "tsbFIITradeGraphMore";
            this.tsbFIITradeGraphMore.Size = new System.Drawing.Size(56, 22);
            this.tsbFIITradeGraphMore.Text = "More...";
            this.tsbFIITradeGraphMore.Click += new System.EventHandler(this.tsbFIITradeGraphMore_Click_1);
            // 
            // MarketSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(867, 564);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.tstripMarketSummary);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MarketSummary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Market RoundUp";
            this.Load += new System.EventHandler(this.MarketSummary_Load);
            this.tstripMarketSummary.ResumeLayout(false);
            this.tstripMarketSummary.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcFIITrading)).EndInit();
            this.tstripFIITrading.ResumeLayout(false);
            this.tstripFIITrading.PerformLayout();
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcAdvancesDeclines)).EndInit();
            this.tsAdvances.ResumeLayout(false);
            this.tsAdvances.PerformLayout();
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel1.PerformLayout();
            this.splitContainer8.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcTotalTurnOver)).EndInit();
            this.tsTotalTurnOver.ResumeLayout(false);
            this.tsTotalTurnOver.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel1.PerformLayout();
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart2)).EndInit();
            this.tstripFIITradeGraph.ResumeLayout(false);
            this.tstripFIITradeGraph.PerformLayout();
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel1.PerformLayout();
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcMutualFund)).EndInit();
            this.tsMutualFund.ResumeLayout(false);
            this.tsMutualFund.PerformLayout();
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer9.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1Chart1)).EndInit();
            this.tstripTotalTurnGraph.ResumeLayout(false);
            this.tstripTotalTurnGraph.PerformLayout();
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel1.PerformLayout();
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.Panel2.PerformLayout();
            this.splitContainer7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgcBulkDeal)).EndInit();
            this.tstripBulkDeal.ResumeLayout(false);
            this.tstripBulkDeal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcBlockDeal)).EndInit();
            this.tstripBlockDeal.ResumeLayout(false);
            this.tstripBlockDeal.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        /// <summary>
        /// Fills the exchange list, creates the service proxy and wires its completions, then turns
        /// the form into a docked child with no border so it can be embedded in another container.
        /// </summary>
        public MarketSummary()
        {
            this.InitializeComponent();

            // Selecting an exchange below already fires SelectedIndexChanged, but wss is still
            // null at that point, so the handler's guard skips the fetch; the fetch starts later
            // from Load.
            this.ErrorMessageShown = false;
            try
            {
                foreach (string exchange in MdiTrading.CurrentExchanges.Keys)
                {
                    this.cmbExchange.Items.Add(exchange);
                }
                // "NSE" is preferred when present; otherwise the first exchange is chosen. If
                // there are no exchanges, setting index 0 throws, the empty catch swallows it, and
                // nothing is selected.
                if (this.cmbExchange.Items.Contains("NSE"))
                {
                    this.cmbExchange.SelectedItem = "NSE";
                }
                else
                {
                    this.cmbExchange.SelectedIndex = 0;
                }
            }
            catch { }

            // If the proxy cannot be created, the user is told and Close is called, but the
            // constructor still runs on with wss null.
            try
            {
                wss = new WsSummary();
            }
            catch
            {
                MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                this.Close();
            }
            // Series from the chart designer properties are removed so that nothing shows until
            // real data arrives.
            this.c1Chart2.ChartGroups[0].ChartData.SeriesList.Clear();
            this.c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();

            if (wss != null)
            {
                wss.getBulkDealCompleted += new getBulkDealCompletedEventHandler(wss_getBulkDealCompleted);
                wss.getBlockDealCompleted += new getBlockDealCompletedEventHandler(wss_getBlockDealCompleted);
                wss.getWsAnalysisCompleted += new getWsAnalysisCompletedEventHandler(wss_getWsAnalysisCompleted);
            }

            FillGraph();
            // Free merging with row 0 merge-enabled lets equal neighbouring header cells in the
            // first fixed row show as one spanning cell; setGrid relies on this.
            this.fgcMutualFund.AllowMerging = AllowMergingEnum.Free;
            this.fgcMutualFund.set_MergeRow(0, true);
            setGrid();
            this.TopLevel = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// First link of the chain. It ignores stale completions, starts the block-deal request
        /// with the same token, and then either reports an error or splits the combined result into
        /// the four arrays and fills their grids and charts.
        /// </summary>
        private void wss_getWsAnalysisCompleted(object sender, getWsAnalysisCompletedEventArgs e)
        {
            try
            {
                if (e.UserState != this.fetchToken)
                {
                    return;
                }
                // The next request is started before the error check, so a failed analysis call
                // still lets the block and bulk deals load.
                wss.getBlockDealAsync(this.cmbExchange.SelectedItem.ToString(), "", "", "", e.UserState);

                if (e.Error != null)
                {
                    if (!this.ErrorMessageShown)
                    {
                        this.ErrorMessageShown = true;
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    return;
                }
                // A null result would throw on the next line; the empty catch absorbs it and the
                // four grids keep only their header rows.
                this.cmnObj = e.Result;
                fiiTradeObj = cmnObj.FIITrading;
                totalTurnObj = cmnObj.totalTurnOver;
                advancesObj = cmnObj.advancesDeclines;
                mutFundObj = cmnObj.mutualFund;
                this.FillFIITradeFlex();
                this.FillTotalTurnFlex();
                this.FillAdvancesFlex();
                this.FillMutualFundFlex();
            }
            catch { }
        }

        /// <summary>
        /// Second link: ignores stale tokens, passes the same token on to the bulk-deal request,
        /// then fills the block deal grid if there was no error.
        /// </summary>
        private void wss_getBlockDealCompleted(object sender, getBlockDealCompletedEventArgs e)
        {
            try
            {
                if (e.UserState != this.fetchToken)
                {
                    return;
                }
                wss.getBulkDealAsync(this.cmbExchange.SelectedItem.ToString(), "", "", "", e.UserState);
                if (e.Error != null)
                {
                    if (!ErrorMessageShown)
                    {
                        this.ErrorMessageShown = true;
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    return;
                }
                this.blockDealObj = e.Result;
                this.FillBlockDealFlex();
                // Rows are auto-sized after filling so that long client or security names, wrapped
                // because WordWrap is on, fit their rows.
                this.fgcBlockDeal.AutoSizeRows();
                this.fgcBlockDeal.WordWrap = true;
            }
            catch { }
        }

        /// <summary>
        /// Last link of the chain; it starts no further request. The error box is shown only if no
        /// earlier link has shown one.
        /// </summary>
        private void wss_getBulkDealCompleted(object sender, getBulkDealCompletedEventArgs e)
        {
            try
            {
                if (e.UserState != this.fetchToken)
                {
                    return;
                }
                if (e.Error != null)
                {
                    if (!this.ErrorMessageShown)
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        this.ErrorMessageShown = true;
                    }
                    return;
                }
                this.bulkDealObj = e.Result;
                this.FillBulkDealFlex();
                this.fgcBulkDeal.AutoSizeRows();
                this.fgcBulkDeal.WordWrap = true;
            }
            catch { }
        }

        /// <summary>
        /// Must be called before any "More..." button is clicked, because webserFormShow and the
        /// Arabic layout call both go through pWrkSpc.m_frmMdi.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        /// <summary>
        /// Lays out the two-row mutual fund header. Row 0 holds the merged group titles and row 1
        /// the per-column sub-titles. Under Arabic the column order is mirrored: traded date is
        /// column 6, spanning rows 0 and 1; Equity spans columns 3 to 5; and Debit spans columns 0
        /// to 2. Otherwise traded date is column 0, Equity spans columns 1 to 3, and Debit spans
        /// columns 4 to 6.
        /// </summary>
        public void setGrid()
        {
            CellRange MergeTDate, MergeEquity, MergeDebit;
            if (MdiTrading.Arabic)
            {
                // Column merging is turned off for the column that is not the date column in this
                // layout, so only the traded-date header merges vertically across the two fixed
                // rows.
                this.fgcMutualFund.set_MergeCol(0, false);

                fgcMutualFund.set_MergeCol(6, true);
                MergeTDate = fgcMutualFund.GetCellRange(0, 6, 1, 6);
                MergeEquity = fgcMutualFund.GetCellRange(0, 3, 0, 5);
                MergeDebit = fgcMutualFund.GetCellRange(0, 0, 0, 2);
            }
            else
            {
                this.fgcMutualFund.set_MergeCol(6, false);

                fgcMutualFund.set_MergeCol(0, true);
                MergeTDate = fgcMutualFund.GetCellRange(0, 0, 1, 0);
                MergeEquity = fgcMutualFund.GetCellRange(0, 1, 0, 3);
                MergeDebit = fgcMutualFund.GetCellRange(0, 4, 0, 6);
            }

            // Giving every cell in a range the same text is what lets the merge settings draw it
            // as one spanning header cell.
            MergeTDate.Data = MdiTrading.resources.GetString("TradedDate");
            MergeEquity.Data = MdiTrading.resources.GetString("Equity");
            // Sub-titles are placed by column key rather than by index, so they land correctly in
            // either mirrored layout.
            fgcMutualFund.SetData(1, "salesEquity", MdiTrading.resources.GetString("Sales"));
            fgcMutualFund.SetData(1, "purchaseEquity", MdiTrading.resources.GetString("Purchase"));
            fgcMutualFund.SetData(1, "netEquity", MdiTrading.resources.GetString("Net"));

            MergeDebit.Data = MdiTrading.resources.GetString("Debit");
            fgcMutualFund.SetData(1, "salesDebit", MdiTrading.resources.GetString("Sales"));
            fgcMutualFund.SetData(1, "purchaseDebit", MdiTrading.resources.GetString("Purchase"));
            fgcMutualFund.SetData(1, "netDebit", MdiTrading.resources.GetString("Net"));
        }

        /// <summary>
        /// Does the same reset and fetch as the exchange handler but without its guards, so it
        /// needs a selected exchange and a non-null wss. It always returns true, and the data
        /// arrives later through the completion handlers.
        /// </summary>
        public Boolean LoadInitialData()
        {
            this.fgcFIITrading.Rows = 1;
            this.fgcTotalTurnOver.Rows = 1;
            this.fgcAdvancesDeclines.Rows = 1;
            this.fgcMutualFund.Rows = 2;
            this.fgcBlockDeal.Rows = 1;
            this.fgcBulkDeal.Rows = 1;
            this.tslBulkDeal.Text = MdiTrading.resources.GetString("BulkDealForm.Text");
            this.tslBlockDeal.Text = MdiTrading.resources.GetString("BlockDealForm.Text");
           
            // A new token makes any chain still in flight stale before the new one starts.
            this.fetchToken = new object();
            wss.getWsAnalysisAsync(this.cmbExchange.SelectedItem.ToString(), "", "", "", this.fetchToken);
            ClearGraph();
            return true;
        }

        public void FillGraph()
        {
        }

        public void ClearGraph()
        {
        }

        /// <summary>
        /// Clears the FII chart and draws one navy line of net value per trade date, then appends
        /// one grid row per record. Rows of net-selling days are painted red.
        /// </summary>
        public void FillFIITradeFlex()
        {
            // Clearing before the null or empty check means an empty result leaves the chart empty
            // instead of showing the previous exchange's line.
            this.c1Chart2.ChartGroups[0].ChartData.SeriesList.Clear();
            if (fiiTradeObj != null && fiiTradeObj.Length > 0)
            {
                this.c1Chart2.ChartGroups[0].ChartData.SeriesList.Clear();
                string[] xArray = new string[fiiTradeObj.Length];
                decimal[] yArray = new decimal[fiiTradeObj.Length];

                for (int p=0;p<fiiTradeObj.Length; p++)
                {
                    // Only the text before the first space is parsed, so any time part is dropped.
                    // The chart labels use month-and-day form and the grid uses day-month-year,
                    // both parsed with the current culture.
                    string[] dat = fiiTradeObj[p].tradeDate.Split(' ');
                    string date = System.Convert.ToDateTime(dat[0]).ToString("MMM dd");
                    xArray[p] = date;
                    yArray[p] = System.Convert.ToDecimal(fiiTradeObj[p].netValue);
                }
                ChartDataSeries fiiData = this.c1Chart2.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                fiiData.LineStyle.Color = Color.Navy;
                    
                //  x Axis Data & Y Axis Data
                if (xArray.Length != 0)
                {
                    fiiData.X.CopyDataIn(xArray);
                }
                if (yArray.Length != 0)
                {
                    fiiData.Y.CopyDataIn(yArray);
                }

                this.c1Chart2.ChartArea.Inverted = false;
                this.c1Chart2.ChartGroups[0].ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;

                this.c1Chart2.ChartArea.AxisX.ForeColor = Color.Black;
                this.c1Chart2.ChartArea.AxisY.ForeColor = Color.Black;

                this.c1Chart2.ChartArea.AxisX.Text = "";
                this.c1Chart2.ChartArea.AxisY.Text = "";

                // Grid rows are written at i + 1 because row 0 is the header. This only lines up
                // because callers reset Rows to 1 first; otherwise the appended rows would start
                // later and the data would land in earlier rows.
                for (int i = 0; i < fiiTradeObj.Length; i++)
                {
                    this.fgcFIITrading.AddItem("");

                    string[] dt = fiiTradeObj[i].tradeDate.Split(' ');
                    DateTime tData = DateTime.Parse(dt[0]);
                    tData = tData.Date;
                    this.fgcFIITrading.SetData(i + 1, "tradedDate", tData.ToString("dd-MM-yyyy"));
                    this.fgcFIITrading.SetData(i + 1, "buyValue", fiiTradeObj[i].buyValue);
                    this.fgcFIITrading.SetData(i + 1, "sellValue", fiiTradeObj[i].sellValue);
                    this.fgcFIITrading.SetData(i + 1, "netValue", fiiTradeObj[i].netValue);
                    // A negative net value turns every column of that row red, for example a net
                    // value of -120 on the third record colours row 3.
                    if (fiiTradeObj[i].netValue < 0)
                    {
                        for (int j = 0; j < fgcFIITrading.Cols; j++)
                        {
                            this.fgcFIITrading.set_Cell(CellPropertySettings.ForeColor,i+1,j,Color.Red);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the turnover chart points and the grid rows in a single pass, then adds one navy
        /// series of traded value against month-and-day labels.
        /// </summary>
        public void FillTotalTurnFlex()
        {
            this.c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();
            if (totalTurnObj != null && totalTurnObj.Length > 0)
            {
                this.c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();

                string[] xArray = new string[totalTurnObj.Length];
                decimal[] yArray = new decimal[totalTurnObj.Length];

                for (int p = 0; p < totalTurnObj.Length; p++)
                {
                    string[] dt1 = totalTurnObj[p].tradeDate.Split(' ');
                    string date = System.Convert.ToDateTime(dt1[0]).ToString("MMM dd");

                    xArray[p] = date;
                    yArray[p] = System.Convert.ToDecimal(totalTurnObj[p].tradedValue);

                    this.fgcTotalTurnOver.AddItem("");
                    // The count is stored as text, while quantity and value are stored as their
                    // raw values.
                    this.fgcTotalTurnOver.SetData(p + 1, "noofSecurities", totalTurnObj[p].noOfSecuritiesTraded.ToString());
                    
                    string[] dt = totalTurnObj[p].tradeDate.Split(' ');
                    DateTime tData = DateTime.Parse(dt[0]);
                    tData = tData.Date;
                    this.fgcTotalTurnOver.SetData(p + 1, "tradedDate", tData.ToString("dd-MM-yyyy"));
                    this.fgcTotalTurnOver.SetData(p + 1, "tradedQty", totalTurnObj[p].tradedQuantity);
                    this.fgcTotalTurnOver.SetData(p + 1, "tradedValue", totalTurnObj[p].tradedValue);
                    
                }
                ChartDataSeries totalTurn = this.c1Chart1.ChartGroups[0].ChartData.SeriesList.AddNewSeries();
                totalTurn.LineStyle.Color = Color.Navy;
                    
                //  x Axis Data & Y Axis Data
                if (xArray.Length != 0)
                {
                    totalTurn.X.CopyDataIn(xArray);
                }
                if (yArray.Length != 0)
                {
                    totalTurn.Y.CopyDataIn(yArray);
                }

                this.c1Chart1.ChartArea.Inverted = false;
                this.c1Chart1.ChartGroups[0].ChartType = C1.Win.C1Chart.Chart2DTypeEnum.XYPlot;

                this.c1Chart1.ChartArea.AxisX.ForeColor = Color.Black;
                this.c1Chart1.ChartArea.AxisY.ForeColor = Color.Black;
                this.c1Chart1.ChartArea.AxisX.Text = "";
                this.c1Chart1.ChartArea.AxisY.Text = ""; 
            }
        }

        /// <summary>
        /// Appends one row per record at i + 1 after the header. Unlike the FII and mutual fund
        /// grids, no rows are coloured here.
        /// </summary>
        public void FillAdvancesFlex()
        {
            if (advancesObj != null && advancesObj.Length > 0)
            {
                for (int i = 0; i < advancesObj.Length; i++)
                {
                    this.fgcAdvancesDeclines.AddItem("");

                    this.fgcAdvancesDeclines.SetData(i + 1, "advances", advancesObj[i].advances);
                    this.fgcAdvancesDeclines.SetData(i + 1, "declines", advancesObj[i].declines);
                    string[] dt1 = advancesObj[i].tradeDate.Split(' ');
                    DateTime tData = DateTime.Parse(dt1[0]);
                    this.fgcAdvancesDeclines.SetData(i + 1, "tradedDate", tData.ToString("dd-MM-yyyy"));
                    this.fgcAdvancesDeclines.SetData(i + 1, "unchanged", advancesObj[i].unchanged);
                    this.fgcAdvancesDeclines.SetData(i + 1, "indexChange", advancesObj[i].indexChange);
                }
            }
        }

        /// <summary>
        /// Data rows start at i + 2 because this grid has two fixed header rows, which is also why
        /// callers reset its Rows to 2 rather than 1.
        /// </summary>
        public void FillMutualFundFlex()
        {
            if (mutFundObj != null && mutFundObj.Length > 0)
            {
                for (int i = 0; i < mutFundObj.Length; i++)
                {
                    this.fgcMutualFund.AddItem("");
                    string[] dt = mutFundObj[i].tradeDate.Split(' ');
                    DateTime tData = DateTime.Parse(dt[0]);
                    this.fgcMutualFund.SetData(i + 2, "tradedDate", tData.ToString("dd-MM-yyyy"));
                    this.fgcMutualFund.SetData(i + 2, "salesEquity", mutFundObj[i].equity_Sales);
                    this.fgcMutualFund.SetData(i + 2, "purchaseEquity", mutFundObj[i].equity_Purchase);
                    this.fgcMutualFund.SetData(i + 2, "netEquity", mutFundObj[i].equity_Net);
                    this.fgcMutualFund.SetData(i + 2, "salesDebit", mutFundObj[i].debit_Sales);
                    this.fgcMutualFund.SetData(i + 2, "purchaseDebit", mutFundObj[i].debit_Purchase);
                    this.fgcMutualFund.SetData(i + 2, "netDebit", mutFundObj[i].debit_Net);
                    // A row turns red if either the equity net or the debit net is negative.
                    if (mutFundObj[i].debit_Net < 0 || mutFundObj[i].equity_Net < 0)
                    {
                        for (int j = 0; j < fgcMutualFund.Cols; j++)
                        {
                            this.fgcMutualFund.set_Cell(CellPropertySettings.ForeColor, i+2, j, Color.Red);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Appends one row per block deal after the header and sets the strip label to the deal
        /// date.
        /// </summary>
        public void FillBlockDealFlex()
        {
            if (blockDealObj != null && blockDealObj.Length > 0)
            {
                for (int i = 0; i < blockDealObj.Length; i++)
                {
                    this.fgcBlockDeal.AddItem("");
                    string[] dt = blockDealObj[i].tradeDate.Split(' ');
                    DateTime tData = DateTime.Parse(dt[0]);
                    this.fgcBlockDeal.SetData(i + 1, "tradedDate", tData.ToString("dd-MM-yyyy"));
                    this.fgcBlockDeal.SetData(i + 1, "clientName", blockDealObj[i].clientName.ToString());
                    this.fgcBlockDeal.SetData(i + 1, "qtyTraded", blockDealObj[i].qtyTraded);
                    this.fgcBlockDeal.SetData(i + 1, "tradedPrice", blockDealObj[i].tradedPriceOrWght);
                    this.fgcBlockDeal.SetData(i+ 1, "buySell", blockDealObj[i].buySell.ToString());
                    this.fgcBlockDeal.SetData(i + 1, "security", blockDealObj[i].security.ToString());
                    this.fgcBlockDeal.SetData(i + 1, "securityDesc", blockDealObj[i].securityDesc.ToString());
                    // The label is rewritten on every pass, so it ends up showing the date of the
                    // last record in the array.
                    this.tslBlockDeal.Text = "Block Deal On:"+tData.ToString("dd-MM-yyyy");
                }
            }
        }

        /// <summary>
        /// Works like FillBlockDealFlex, with an added remarks column; here the label prefix comes
        /// from the resource file.
        /// </summary>
        public void FillBulkDealFlex()
        {
            if (bulkDealObj != null && bulkDealObj.Length > 0)
            {
                for (int i = 0; i < bulkDealObj.Length; i++)
                {
                    this.fgcBulkDeal.AddItem("");
                    string[] dt = bulkDealObj[i].tradeDate.Split(' ');
                    DateTime tData = DateTime.Parse(dt[0]);
                    this.fgcBulkDeal.SetData(i + 1, "tradedDate", tData.ToString("dd-MM-yyyy"));
                    this.fgcBulkDeal.SetData(i + 1, "clientName", bulkDealObj[i].clientName.ToString());
                    this.fgcBulkDeal.SetData(i + 1, "qtyTraded", bulkDealObj[i].quantityTraded);
                    this.fgcBulkDeal.SetData(i + 1, "tradedPrice", bulkDealObj[i].tradedPriceOrWeighted);
                    this.fgcBulkDeal.SetData(i + 1, "buySell", bulkDealObj[i].buySell.ToString());
                    this.fgcBulkDeal.SetData(i + 1, "remarks", bulkDealObj[i].remarks.ToString());
                    this.fgcBulkDeal.SetData(i + 1, "security", bulkDealObj[i].security.ToString());
                    this.fgcBulkDeal.SetData(i + 1, "securityDesc", bulkDealObj[i].securityDesc.ToString());
                    // As with block deals, the last record's date is the one left in the label.
                    this.tslBulkDeal.Text = MdiTrading.resources.GetString("BulkDealOn:") + tData.ToString("dd-MM-yyyy");
                }
            }
        }
    /// <summary>
    /// Runs only once wss exists and an exchange is selected. It resets every grid to its header
    /// rows, clears both charts, restores the default strip titles and starts a new request chain
    /// for the chosen exchange.
    /// </summary>
    private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (cmbExchange.SelectedItem != null && cmbExchange.SelectedIndex >-1 && wss!=null)
        {
            // Resetting the row counts is what lets the Fill methods write at fixed offsets such
            // as i + 1 and i + 2.
            this.fgcFIITrading.Rows = 1;
            this.fgcTotalTurnOver.Rows = 1;
            this.fgcAdvancesDeclines.Rows = 1;
            this.fgcMutualFund.Rows = 2;
            this.fgcBlockDeal.Rows = 1;
            this.fgcBulkDeal.Rows = 1;

            this.c1Chart1.ChartGroups[0].ChartData.SeriesList.Clear();
            this.c1Chart2.ChartGroups[0].ChartData.SeriesList.Clear();
            this.tslBulkDeal.Text = MdiTrading.resources.GetString("BulkDealForm.Text");
            this.tslBlockDeal.Text = MdiTrading.resources.GetString("BlockDealForm.Text");
                   
            // Under Arabic the exchange name comes before the resource title; otherwise it follows
            // it.
            if (MdiTrading.Arabic)
            {
                this.tslMarketSummary.Text = cmbExchange.SelectedItem.ToString()+ MdiTrading.resources.GetString("Market Summary -");
            }
            else
            {
                this.tslMarketSummary.Text = MdiTrading.resources.GetString("Market Summary -")+ cmbExchange.SelectedItem.ToString();
            }
            // Replacing the token before the call makes every completion from the previous
            // exchange stale, so a late response cannot overwrite the new one.
            this.fetchToken = new object();
            wss.getWsAnalysisAsync(this.cmbExchange.SelectedItem.ToString(),"", "", "", this.fetchToken);
            ClearGraph();
        }
    }

    /// <summary>
    /// Hosts a detail form as a non-top-level child of the workspace's MDI form, centred in it,
    /// then shows and focuses it.
    /// </summary>
    public void webserFormShow(Form webserForm)
    {
        webserForm.TopLevel = false;
        webserForm.Parent = this.pWrkSpc.m_frmMdi;
        webserForm.BringToFront();
        webserForm.StartPosition = FormStartPosition.Manual; 
        // Centring example: a parent 1000 pixels wide and a child 600 wide give x = (1000 - 600) /
        // 2 - 1 = 199.
        int x = (pWrkSpc.m_frmMdi.Width - webserForm.Width) / 2 - 1;
        int y = (pWrkSpc.m_frmMdi.Height - webserForm.Height) / 2 - 1;
        webserForm.Location = new Point(x, y);
        webserForm.Show();
        webserForm.Focus();
    }

    /// <summary>
    /// Creates the FII detail form on first use, mirrors its layout under Arabic, and hooks
    /// FormClosing so the field is cleared; later clicks just re-show the same instance.
    /// </summary>
    private void tsbMoreFIITrade_Click(object sender, EventArgs e)
    {
        if (this.fiiTrdFrm == null)
        {
            fiiTrdFrm = new FIITradingForm();
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(fiiTrdFrm, true);
            }
            fiiTrdFrm.FormClosing += new FormClosingEventHandler(fiiTrdFrm_FormClosing);
        }
        webserFormShow(fiiTrdFrm);
    }

    /// <summary>
    /// Clearing the field on close makes the next click build a new form instead of showing a
    /// closed one.
    /// </summary>
    private void fiiTrdFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.fiiTrdFrm = null;
    }

    /// <summary>
    /// Same create-once-then-show pattern as the FII button, for the advances and declines form.
    /// </summary>
    private void tsbMoreAdvances_Click(object sender, EventArgs e)
    {
        if (this.advDecFrm == null)
        {
            this.advDecFrm = new AdvancesDeclinesForm();
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(advDecFrm, true);
            }
            advDecFrm.FormClosing += new FormClosingEventHandler(advDecFrm_FormClosing);
        }
        webserFormShow(advDecFrm);
    }

    private void advDecFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.advDecFrm = null;
    }

    /// <summary>
    /// Same create-once-then-show pattern, for the total turnover form.
    /// </summary>
    private void tsbMoreTotalTurn_Click(object sender, EventArgs e)
    {
        if (this.totalturnFrm == null)
        {
            this.totalturnFrm = new TotalTurnOverForm();
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(totalturnFrm, true);
            }
            totalturnFrm.FormClosing += new FormClosingEventHandler(totalturnFrm_FormClosing);
        }
        webserFormShow(totalturnFrm);
    }

    private void totalturnFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.totalturnFrm = null;
    }

    /// <summary>
    /// Same pattern, except that the new mutual fund form's setGrid is called once, right after
    /// creation and any Arabic layout change.
    /// </summary>
    private void tsbMutualFunds_Click(object sender, EventArgs e)
    {
        if (this.mutFundFrm == null)
        {
            this.mutFundFrm = new MutualFundForm();
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(mutFundFrm, true);
            }
            mutFundFrm.setGrid();
            mutFundFrm.FormClosing += new FormClosingEventHandler(mutFundFrm_FormClosing);
        }
        webserFormShow(mutFundFrm);
    }

    private void mutFundFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.mutFundFrm = null;
    }

    /// <summary>
    /// Same create-once-then-show pattern, for the bulk deal form.
    /// </summary>
    private void tsbBulkDealMore_Click(object sender, EventArgs e)
    {
        if (this.bulkDealFrm == null)
        {
            this.bulkDealFrm = new BulkDealForm();
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(bulkDealFrm, true);
            }
            bulkDealFrm.FormClosing += new FormClosingEventHandler(bulkDealFrm_FormClosing);
        }
        webserFormShow(bulkDealFrm);
    }

    private void bulkDealFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.bulkDealFrm = null;
    }

    /// <summary>
    /// Same create-once-then-show pattern, for the block deal form.
    /// </summary>
    private void tsbBlockDealMore_Click(object sender, EventArgs e)
    {
        if (this.blockDealFrm == null)
        {
            this.blockDealFrm = new BlockDealForm();
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(blockDealFrm, true);
            }
            blockDealFrm.FormClosing += new FormClosingEventHandler(blockDealFrm_FormClosing);
        }
        webserFormShow(blockDealFrm);
    }

    private void blockDealFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.blockDealFrm = null;
    }

    /// <summary>
    /// Runs the selection handler for the exchange chosen in the constructor.
    /// </summary>
    private void MarketSummary_Load(object sender, EventArgs e)
    {
        // This call starts the first fetch, because the selection made in the constructor happened
        // while wss was still null and the handler's guard skipped it.
        this.cmbExchange_SelectedIndexChanged(this.cmbExchange, EventArgs.Empty);
    }

    private void tsbFIITradeGraphMore_Click(object sender, EventArgs e)
    {
        if (this.fiiTrdGraphFrm == null)
        {
            this.fiiTrdGraphFrm = new FIItradeGraphForm();
            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(fiiTrdGraphFrm, true);
            }
            fiiTrdGraphFrm.FormClosing += new FormClosingEventHandler(fiiTrdGraphFrm_FormClosing);
        }
        webserFormShow(fiiTrdGraphFrm);
    }

    private void fiiTrdGraphFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.fiiTrdGraphFrm = null;
    }

    private void totalTurnGraphFrm_FormClosing(object sender, FormClosingEventArgs e)
    {
        this.totalTurnGraphFrm = null;
    }

    private void btnZoomInFII_Click(object sender, EventArgs e)
    {
    }

    private void btnZoomOutFII_Click(object sender, EventArgs e)
    {
    }

    private void btnMoveLeftFII_Click(object sender, EventArgs e)
    {
    }

    private void btnMoveRightFII_Click(object sender, EventArgs e)
    {
    }

    private void btnZoomOutTotal_Click(object sender, EventArgs e)
    {
    }

    private void btnZoominTotal_Click(object sender, EventArgs e)
    {
    }

    private void btnMoveLeftTotal_Click(object sender, EventArgs e)
    {
    }

    private void btnMoveRightTotal_Click(object sender, EventArgs e)
    {
    }

    private void hScrollBarFII_Scroll(object sender, ScrollEventArgs e)
    {
    }

    private void hScrollBarTotal_Scroll(object sender, ScrollEventArgs e)
    {
    }

    /// <summary>
    /// Same create-once-then-show pattern, for the total turnover graph form; it is the handler
    /// wired to that strip's "More..." button.
    /// </summary>
    private void tsbTotalTurnGraphMore_Click(object sender, EventArgs e)
    {
        if (this.totalTurnGraphFrm == null)
        {
            totalTurnGraphFrm = new TotalTurnOverGraphForm();

            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(totalTurnGraphFrm, true);
            }
            totalTurnGraphFrm.FormClosing += new FormClosingEventHandler(totalTurnGraphFrm_FormClosing);
        }
        webserFormShow(totalTurnGraphFrm);
    }

    /// <summary>
    /// The FII graph strip's "More..." button is wired to this handler. It shares fiiTrdGraphFrm
    /// and its closing handler, so only one FII graph form exists at a time.
    /// </summary>
    private void tsbFIITradeGraphMore_Click_1(object sender, EventArgs e)
    {
        if (this.fiiTrdGraphFrm == null)
        {
            fiiTrdGraphFrm = new FIItradeGraphForm();

            if (MdiTrading.Arabic)
            {
                pWrkSpc.m_frmMdi.changeFormLayout(fiiTrdGraphFrm, true);
            }
            fiiTrdGraphFrm.FormClosing += new FormClosingEventHandler(fiiTrdGraphFrm_FormClosing);
        }
        webserFormShow(fiiTrdGraphFrm);
    }
    }
}

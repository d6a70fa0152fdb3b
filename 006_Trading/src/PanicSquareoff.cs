/*
 * A Windows Forms dialog that lists intraday positions or open orders from the OMS and then
 * squares off or cancels the rows the user ticks. The filter controls in the top panel feed
 * SendQuery, which sends a user-position request in SquareOff mode or an order-book request in
 * Cancel Pending mode. SendQuery passes the returned DataTable to SetOrderBookInfo, which fills
 * fgcOrderStatus. Submit reads the ticked grid rows back: panicSquareOff sends an opposite market
 * order for each non-zero net position, and for products other than OCO, COVER and TSL it first
 * cancels matching pending orders through CancelOrder, setOrderinfo and sendcancelordertoOMS;
 * CancelAllOrders sends one cancel per ticked open order. cmbVenue is filled only by the public
 * loadExchange, which the constructor does not call. Switching mode and every submit clear the
 * grid, so Pool must be pressed again before the next submit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.ComponentModel;
using Trading;
using System.Xml.Serialization;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using System.Xml.Xsl;
using C1.Win.C1FlexGrid.Classic;

namespace Trading
{
    /// <summary>
    /// Holds the filter controls, the result grid and the submit logic. Both submit paths rebuild
    /// their orders from the grid cells that SetOrderBookInfo wrote, not from the original report
    /// rows.
    /// </summary>
    public class PanicSquareoff : System.Windows.Forms.Form
    {
        #region to create designer components command block

        /// <summary>
        /// Designer container, released in Dispose; it is null when the designer registered no
        /// components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel paneltop;
        private ComboBox cmbSymbol;
        private Label label1;
        private Label label5;
        private Label label7;
        private ComboBox cmbVenue;
        private ComboBox cmbProductType;
        private RadioButton rdbSquareoff;
        private RadioButton rdbCancelPending;
        private Button btnPool;
        private ComboBox cmbTradeCode;
        private Label label4;
        /// <summary>
        /// Result grid. Row 0 is the header and data rows start at 1. The named columns (check,
        /// exchange, product, netqty and the rest) come from the ColumnInfo resource loaded in
        /// InitializeComponent. The field is public, so code outside the form can reach it.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcOrderStatus;
        /// <summary>
        /// Created hidden and never read by the code below; it only sits in the top panel.
        /// </summary>
        private CheckBox chkHODB;
        private GroupBox groupBox1;
       
        private Button btnSubmit;
        /// <summary>
        /// Created disabled and hidden, with an empty click handler.
        /// </summary>
        private Button btnAbort;
        /// <summary>
        /// Ticks or unticks every data row through chkCheckAll_CheckedChanged.
        /// </summary>
        private CheckBox chkCheckAll;
        private Panel panelbottom;

        #endregion
        #region General Declarations
        /// <summary>
        /// Parent window passed to the constructor; this form uses it only to show status-bar
        /// messages through SetStausMessage.
        /// </summary>
        MdiTrading frmMdi;
        /// <summary>
        /// Filter values for the latest query, rebuilt by every SendQuery call and then copied into
        /// the request objects.
        /// </summary>
        OrderInfo m_ordStatusInfo;
        /// <summary>
        /// Exchange code last chosen in cmbVenue, set by cmbVenue_SelectedIndexChanged.
        /// </summary>
        string venue;

        /// <summary>
        /// Message factory, fetched again with getInstance before each request that needs one.
        /// </summary>
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        /// <summary>
        /// Format string for the price column, taken from the row's exchange in SetOrderBookInfo.
        /// It is a field, so a row whose venue is not found keeps the previous row's value.
        /// </summary>
        string nPrecision;
        /// <summary>
        /// Exchange helper for the row being filled. Being a field, it carries over to a later row
        /// whose venue is missing from CurrentExchanges.
        /// </summary>
        ExchangeHelper a_ExgHelper;
        /// <summary>
        /// OMS wrapper used to send orders and cancels, replaced with a new instance at the start
        /// of each submit run.
        /// </summary>
        OMSWrapper m_wrapper;
        /// <summary>
        /// Product-type names mapped to numeric codes, bound to cmbProductType by GetProductType.
        /// </summary>
        Dictionary<string, int> m_ProductType;
        #endregion


        /// <summary>
        /// Releases the designer components before the base form disposes itself; only an explicit
        /// Dispose call (disposing true) touches them.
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
        /// Designer-built layout. The top panel docks above the grid and holds the client,
        /// exchange, symbol and product filters, the mode radios and Pool. The bottom panel docks
        /// below and holds Check All and Submit. The grid fills the space between them and starts
        /// with one row, the header. All event handlers used below are attached here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanicSquareoff));
            this.paneltop = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbSquareoff = new System.Windows.Forms.RadioButton();
            this.rdbCancelPending = new System.Windows.Forms.RadioButton();
            this.chkHODB = new System.Windows.Forms.CheckBox();
            this.btnPool = new System.Windows.Forms.Button();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbVenue = new System.Windows.Forms.ComboBox();
            this.cmbProductType = new System.Windows.Forms.ComboBox();
            this.fgcOrderStatus = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.chkCheckAll = new System.Windows.Forms.CheckBox();
            this.panelbottom = new System.Windows.Forms.Panel();
            this.paneltop.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderStatus)).BeginInit();
            this.panelbottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // paneltop
            // 
            this.paneltop.Controls.Add(this.groupBox1);
            this.paneltop.Controls.Add(this.chkHODB);
            this.paneltop.Controls.Add(this.btnPool);
            this.paneltop.Controls.Add(this.cmbTradeCode);
            this.paneltop.Controls.Add(this.label4);
            this.paneltop.Controls.Add(this.cmbSymbol);
            this.paneltop.Controls.Add(this.label1);
            this.paneltop.Controls.Add(this.label5);
            this.paneltop.Controls.Add(this.label7);
            this.paneltop.Controls.Add(this.cmbVenue);
            this.paneltop.Controls.Add(this.cmbProductType);
            this.paneltop.Dock = System.Windows.Forms.DockStyle.Top;
            this.paneltop.Location = new System.Drawing.Point(0, 0);
            this.paneltop.Name = "paneltop";
            this.paneltop.Size = new System.Drawing.Size(899, 32);
            this.paneltop.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbSquareoff);
            this.groupBox1.Controls.Add(this.rdbCancelPending);
            this.groupBox1.Location = new System.Drawing.Point(625, -4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(191, 32);
            this.groupBox1.TabIndex = 31;
            this.groupBox1.TabStop = false;
            // 
            // rdbSquareoff
            // 
            this.rdbSquareoff.AutoSize = true;
            this.rdbSquareoff.Checked = true;
            this.rdbSquareoff.Location = new System.Drawing.Point(5, 10);
            this.rdbSquareoff.Name = "rdbSquareoff";
            this.rdbSquareoff.Size = new System.Drawing.Size(75, 17);
            this.rdbSquareoff.TabIndex = 5;
            this.rdbSquareoff.TabStop = true;
            this.rdbSquareoff.Text = "SquareOff";
            this.rdbSquareoff.UseVisualStyleBackColor = true;
            this.rdbSquareoff.CheckedChanged += new System.EventHandler(this.rdbChechchanged);
            // 
            // rdbCancelPending
            // 
            this.rdbCancelPending.AutoSize = true;
            this.rdbCancelPending.Location = new System.Drawing.Point(81, 10);
            this.rdbCancelPending.Name = "rdbCancelPending";
            this.rdbCancelPending.Size = new System.Drawing.Size(98, 17);
            this.rdbCancelPending.TabIndex = 6;
            this.rdbCancelPending.Text = "Cancel Pending";
            this.rdbCancelPending.UseVisualStyleBackColor = true;
            this.rdbCancelPending.CheckedChanged += new System.EventHandler(this.rdbChechchanged);
            // 
            // chkHODB
            // 
            this.chkHODB.Location = new System.Drawing.Point(792, 6);
            this.chkHODB.Name = "chkHODB";
            this.chkHODB.Size = new System.Drawing.Size(33, 17);
            this.chkHODB.TabIndex = 7;
            this.chkHODB.Text = "HO Server";
            this.chkHODB.UseVisualStyleBackColor = true;
            this.chkHODB.Visible = false;
            // 
            // btnPool
            // 
            this.btnPool.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPool.Location = new System.Drawing.Point(825, 3);
            this.btnPool.Name = "btnPool";
            this.btnPool.Size = new System.Drawing.Size(62, 23);
            this.btnPool.TabIndex = 8;
            this.btnPool.Text = "&Pool";
            this.btnPool.UseVisualStyleBackColor = true;
            this.btnPool.Click += new System.EventHandler(this.btnPool_Click);
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(69, 4);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(67, 21);
            this.cmbTradeCode.TabIndex = 1;
            this.cmbTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTradeCode_KeyDown);
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(2, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 13);
            this.label4.TabIndex = 30;
            this.label4.Text = "Client Code";
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Items.AddRange(new object[] {
            "CASH",
            "INTRADAY"});
            this.cmbSymbol.Location = new System.Drawing.Point(313, 4);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(114, 21);
            this.cmbSymbol.TabIndex = 3;
            this.cmbSymbol.Leave += new System.EventHandler(this.cmbSymbol_Leave);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(267, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(43, 13);
            this.label1.TabIndex = 28;
            this.label1.Text = "Symbol";
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.SystemColors.Control;
            this.label5.Location = new System.Drawing.Point(430, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 26;
            this.label5.Text = "Product Type";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(139, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(55, 13);
            this.label7.TabIndex = 27;
            this.label7.Text = "Exchange";
            // 
            // cmbVenue
            // 
            this.cmbVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVenue.FormattingEnabled = true;
            this.cmbVenue.Location = new System.Drawing.Point(194, 4);
            this.cmbVenue.Name = "cmbVenue";
            this.cmbVenue.Size = new System.Drawing.Size(71, 21);
            this.cmbVenue.TabIndex = 2;
            this.cmbVenue.SelectedIndexChanged += new System.EventHandler(this.cmbVenue_SelectedIndexChanged);
            this.cmbVenue.Leave += new System.EventHandler(this.cmbVenue_Leave);
            // 
            // cmbProductType
            // 
            this.cmbProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProductType.FormattingEnabled = true;
            this.cmbProductType.Location = new System.Drawing.Point(504, 4);
            this.cmbProductType.Name = "cmbProductType";
            this.cmbProductType.Size = new System.Drawing.Size(108, 21);
            this.cmbProductType.TabIndex = 4;
            // 
            // fgcOrderStatus
            // 
            this.fgcOrderStatus.AutoResize = false;
            this.fgcOrderStatus.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOrderStatus.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(221)))), ((int)(((byte)(249)))));
            this.fgcOrderStatus.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcOrderStatus.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcOrderStatus.Cols = 30;
            this.fgcOrderStatus.ColumnInfo = resources.GetString("fgcOrderStatus.ColumnInfo");
            this.fgcOrderStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcOrderStatus.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.flexEllipsisEnd;
            this.fgcOrderStatus.FixedCols = 0;
            this.fgcOrderStatus.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcOrderStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcOrderStatus.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcOrderStatus.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcOrderStatus.Location = new System.Drawing.Point(0, 32);
            this.fgcOrderStatus.Name = "fgcOrderStatus";
            this.fgcOrderStatus.NodeClosedPicture = null;
            this.fgcOrderStatus.NodeOpenPicture = null;
            this.fgcOrderStatus.OutlineCol = -1;
            this.fgcOrderStatus.Rows = 1;
            this.fgcOrderStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionListBox;
            this.fgcOrderStatus.Size = new System.Drawing.Size(899, 197);
            this.fgcOrderStatus.StyleInfo = resources.GetString("fgcOrderStatus.StyleInfo");
            this.fgcOrderStatus.TabIndex = 28;
            this.fgcOrderStatus.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // btnSubmit
            // 
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSubmit.Location = new System.Drawing.Point(825, 5);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(62, 23);
            this.btnSubmit.TabIndex = 9;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnAbort
            // 
            this.btnAbort.Enabled = false;
            this.btnAbort.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAbort.Location = new System.Drawing.Point(757, 6);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(62, 23);
            this.btnAbort.TabIndex = 10;
            this.btnAbort.Text = "&Abort Submit";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Visible = false;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.AutoSize = true;
            this.chkCheckAll.Location = new System.Drawing.Point(2, 9);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Size = new System.Drawing.Size(69, 17);
            this.chkCheckAll.TabIndex = 11;
            this.chkCheckAll.Text = "Check All";
            this.chkCheckAll.UseVisualStyleBackColor = true;
            this.chkCheckAll.CheckedChanged += new System.EventHandler(this.chkCheckAll_CheckedChanged);
            // 
            // panelbottom
            // 
            this.panelbottom.Controls.Add(this.chkCheckAll);
            this.panelbottom.Controls.Add(this.btnAbort);
            this.panelbottom.Controls.Add(this.btnSubmit);
            this.panelbottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelbottom.Location = new System.Drawing.Point(0, 229);
            this.panelbottom.Name = "panelbottom";
            this.panelbottom.Size = new System.Drawing.Size(899, 34);
            this.panelbottom.TabIndex = 27;
            // 
            // PanicSquareoff
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(899, 263);
            this.Controls.Add(this.fgcOrderStatus);
            this.Controls.Add(this.panelbottom);
            this.Controls.Add(this.paneltop);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PanicSquareoff";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Panic Square Off";
            this.Load += new System.EventHandler(this.PanicSquareoff_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.PanicSquareoff_KeyDown);
            this.paneltop.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgcOrderStatus)).EndInit();
            this.panelbottom.ResumeLayout(false);
            this.panelbottom.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Prepares the grid and product list for the given parent window and fills the client-code
        /// combo according to the logged-in user's role.
        /// </summary>
        public PanicSquareoff(MdiTrading m_frmMdi)
        {
            InitializeComponent();
            // Replaces the resource icon with the application-wide icon.
            this.Icon = MdiTrading.Appl_Ion;
            cmbTradeCode.Items.Clear();
            // Overrides the designer's list-box selection so that a click selects whole rows.
            fgcOrderStatus.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            fgcOrderStatus.AllowSelection = true;
            fgcOrderStatus.AllowEditing = true;
            // Every column except check is made read-only. Ticking rows is then the only edit a
            // user can make to the cells that panicSquareOff and CancelAllOrders later read back
            // as order data.
            for (int k = 0; k < fgcOrderStatus.ColumnCollection.Count; k++)
            {
                if (fgcOrderStatus.ColumnCollection[k].Name != "check")
                {
                    fgcOrderStatus.ColumnCollection[k].AllowEditing = false;
                }

            }
            // Binds the product list, then applies the column set for SquareOff, the radio the
            // designer checks by default.
            GetProductType();
            HideColumns();

            // With the booster enabled, the combo is first filled from the traded-intraday-clients
            // report: ALL for non-client users, then column 0 of each Result row. A null Result
            // table leaves at most the ALL entry.
            if (MdiTrading.m_bEnableBooster)
            {

                OMSMessagingAPI.Messages.Report.Response.ReportResponse reportResponse = MdiTrading.m_FlipBooster.getTradedIntradayClients();
                DataTable dtTemp = reportResponse.getDataset().Tables["Result"];

                if (!MdiTrading.UserDetails.m_bClient)
                {
                    cmbTradeCode.Items.Add("ALL");
                }

                // A missing Result table is skipped instead of enumerated.
                if (dtTemp != null)
                {
                    foreach (DataRow dr in dtTemp.Rows)
                    {
                        cmbTradeCode.Items.Add(dr[0]);
                    }
                }
            }
            // The parent reference is stored only after the booster block, which does not use it.
            frmMdi = m_frmMdi;
            if (MdiTrading.UserDetails != null)
            {
                // Client users can only see their own code: it is upper-cased into the text, and
                // the combo is disabled with a white background.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    cmbTradeCode.Enabled = false;
                    cmbTradeCode.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    // For non-client users the list is rebuilt from scratch. Anything the booster
                    // branch added is discarded and replaced by ALL plus the entries GetClientCode
                    // puts into the combo.
                    cmbTradeCode.Items.Clear();
                    cmbTradeCode.Items.Add("ALL");
                    MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode);
                    // Index 0 is the ALL entry added just before, so by default no client filter
                    // is applied.
                    cmbTradeCode.SelectedIndex = 0;
                }
            }
            cmbTradeCode.Focus();
        }

        /// <summary>
        /// Adds ALL and then each key of CurrentExchanges that is not already listed. Until this
        /// runs, cmbVenue has no entries and SendQuery sends an empty exchange filter.
        /// </summary>
        public void loadExchange()
        {
            cmbVenue.Items.Add("ALL");
            foreach (string venue in MdiTrading.CurrentExchanges.Keys)
            {
                if (!cmbVenue.Items.Contains(venue))
                {
                    cmbVenue.Items.Add(venue);
                }
            }
            // Setting index 0 raises SelectedIndexChanged when the index changes, which runs
            // cmbVenue_SelectedIndexChanged and resets the symbol list.
            cmbVenue.SelectedIndex = 0;
            // Index 0 is ALL, the first entry GetProductType adds, which SendQuery turns into an
            // empty product filter.
            this.cmbProductType.SelectedIndex = 0; // To Show all positions
        }
        /// <summary>
        /// Builds the name-to-code table and binds it to cmbProductType. DisplayMember and
        /// ValueMember are both Key, so the combo shows and returns the product name, for example
        /// INTRADAY. BTST and MTF share code 5. Dictionary keys must be unique, so each name can
        /// appear only once.
        /// </summary>
        private void GetProductType()
        {
            m_ProductType = new Dictionary<string, int>();
            this.cmbProductType.DataBindings.Clear();
            m_ProductType.Add("ALL", 0);
            m_ProductType.Add("INTRADAY", 2);
            m_ProductType.Add("CASH", 1);
            m_ProductType.Add("BTST", 5);
            m_ProductType.Add("MTF", 5);
            m_ProductType.Add("FAO", 7);
            m_ProductType.Add("FAOINTRADAY", 8);
            m_ProductType.Add("COMMODITY", 9);
            m_ProductType.Add("COMMINTRADAY", 10);
            m_ProductType.Add("OCO", 17);
            m_ProductType.Add("COVER", 22);
            m_ProductType.Add("TSL", 18);
            m_ProductType.Add("SMARTPLUS", 15);

            // A BindingSource over the dictionary exposes KeyValuePair items; Key is the property
            // that DisplayMember and ValueMember name.
            this.cmbProductType.DataSource = new BindingSource(m_ProductType, null);
            this.cmbProductType.DisplayMember = "Key";
            this.cmbProductType.ValueMember = "Key";
        }
        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while a combo or the grid has
        /// focus.
        /// </summary>
        private void PanicSquareoff_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Resets cmbSymbol to a single enabled ALL entry, then loads the chosen exchange's
        /// symbols. A venue that is not a key of CurrentExchanges, such as the ALL entry, returns
        /// early and leaves the symbol box on ALL and enabled. A key ending in ALL disables the
        /// box. Exchange types other than CM, MF and FO keep only ALL.
        /// </summary>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Items.Add("ALL");
            cmbSymbol.Enabled = true;
            cmbSymbol.SelectedIndex = 0;
            // Requires a selection, because SelectedItem is null when nothing is selected.
            // cmbVenue_Leave also calls this handler directly.
            venue = cmbVenue.SelectedItem.ToString();

            ExchangeHelper a_Exchange;
            if (MdiTrading.CurrentExchanges.ContainsKey(venue))
            {
                a_Exchange = MdiTrading.CurrentExchanges[venue];
            }
            else
            {
                return;
            }
            // An exchange key ending in ALL leaves the symbol filter fixed at ALL.
            if (venue.EndsWith("ALL"))
            {
                cmbSymbol.Enabled = false;
                return;
            }

            // CM and MF exchanges both request the CM symbol list, and FO exchanges request the FO
            // list.
            if (a_Exchange.SetGetExgType.Equals("CM") || a_Exchange.SetGetExgType.Equals("MF"))
            {
                a_Exchange.GetSymbolList(ref  cmbSymbol, "CM",true);
            }
            else if (a_Exchange.SetGetExgType.Equals("FO"))
            {
                a_Exchange.GetSymbolList(ref cmbSymbol, "FO",true);
            }
            cmbSymbol.SelectedIndex = 0;
        }

        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// If the typed text exactly matches a list item, it is committed as the selection and the
        /// caret moves to the end. Items.Contains compares strings case-sensitively, and
        /// TextChanged has already upper-cased the text. Text that matches no item stays as typed,
        /// and SendQuery still sends it as the symbol filter.
        /// </summary>
        private void cmbSymbol_Leave(object sender, EventArgs e)
        {
            ComboBox cmbSymbol = (ComboBox)sender;
            if (cmbSymbol.Items.Contains(cmbSymbol.Text))
            {
                cmbSymbol.SelectedItem = cmbSymbol.Text;
                cmbSymbol.SelectionStart = cmbSymbol.Text.Length;
            }
        }
        /// <summary>
        /// Assigning Text moves the caret, so its position is saved first and restored afterwards.
        /// For example, typing inf with the caret at 3 leaves INF with the caret still at 3.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbSymbol = (ComboBox)sender;
            int iSelectedPos = cmbSymbol.SelectionStart;
            cmbSymbol.Text = cmbSymbol.Text.ToUpper();
            cmbSymbol.SelectionStart = iSelectedPos;
        }

        /// <summary>
        /// Enter selects the first item that starts with the typed text. FindString ignores case
        /// and returns -1 when nothing matches, which clears the selection. Any other key except
        /// Escape opens the drop-down so the list is visible while typing.
        /// </summary>
        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && cmbTradeCode.Items.Count > 0)
            {
                cmbTradeCode.SelectedIndex = cmbTradeCode.FindString(cmbTradeCode.Text);
            }
            // The drop-down opens only when the list has entries and is not already open.
            if (cmbTradeCode.Items.Count > 0 && !cmbTradeCode.DroppedDown && e.KeyCode != Keys.Return && e.KeyCode != Keys.Escape)
            {
                cmbTradeCode.DroppedDown = true;
            }
        }
        /// <summary>
        /// Applies the same caret-preserving upper-casing as cmbSymbol_TextChanged, so client codes
        /// reach SendQuery in capitals.
        /// </summary>
        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmbS = (ComboBox)sender;
            int iSelectedPos = cmbS.SelectionStart;
            cmbS.Text = cmbS.Text.ToUpper();
            cmbS.SelectionStart = iSelectedPos;
        }

        /// <summary>
        /// cmbVenue is a drop-down list, so its Text is the selected item. Assigning it back and
        /// calling the change handler directly reloads the symbol list even when the index did not
        /// change. The handler ignores its arguments, so null is passed for both.
        /// </summary>
        private void cmbVenue_Leave(object sender, EventArgs e)
        {
            cmbVenue.SelectedItem = cmbVenue.Text;
            cmbVenue_SelectedIndexChanged(null, null);
        }

         
        /// <summary>
        /// Runs the query with the current filters in the currently chosen mode.
        /// </summary>
        private void btnPool_Click(object sender, EventArgs e)
        {
            SendQuery();
        }
        /// <summary>
        /// Rebuilds the grid from the OMS using the filter controls. Each filter that is blank or
        /// ALL is sent as an empty string. Cancel Pending reads the Result table of an open-order
        /// book query, and SquareOff reads the Intraday table of a position query. Any exception
        /// shows message40 and logs the stack trace; rows added before the failure stay in the
        /// grid.
        /// </summary>
        public void SendQuery()
        {
            bool IsPanicOrderPending = false;
            // Setting Rows to 1 keeps only the header, so a failed or empty query leaves an empty
            // list instead of stale rows.
            fgcOrderStatus.Rows = 1; //remove old data 
            try
            {
                m_ordStatusInfo = new OrderInfo(); 
                #region  Database query ordering user id
                // The logged-in user's code is the entering user of the order-book request; the
                // client filter is set separately below.
                m_ordStatusInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                #endregion


                #region Ordering Client id
                // A blank client code or ALL means no client filter.
                if (string.IsNullOrEmpty(cmbTradeCode.Text.Trim()) || cmbTradeCode.Text.Equals("ALL"))
                {
                    m_ordStatusInfo.SetGetOrdering_client_id = "";
                }
                else
                {
                    m_ordStatusInfo.SetGetOrdering_client_id = cmbTradeCode.Text.Trim();
                }
                #endregion

                #region Venue Code
                // cmbVenue is empty until loadExchange runs; its empty text then also means no
                // exchange filter.
                string strVenue = cmbVenue.Text.Trim();
                if ((strVenue.Equals("ALL")) || (strVenue.Equals(String.Empty)))
                {
                    m_ordStatusInfo.SetGetExchange = "";
                }
                else
                {
                    m_ordStatusInfo.SetGetExchange = strVenue;
                }
                #endregion

                #region Symbol 
                // The symbol is passed as typed, even if it matches no list entry.
                string strSymbol = cmbSymbol.Text.Trim();
                if (strSymbol.Equals("ALL") || strSymbol.Equals(""))
                {
                    strSymbol = "";
                }
                m_ordStatusInfo.SetGetLookup_symbol = strSymbol;
                #endregion Symbol

                #region Product Type
                // The product text is the dictionary key chosen in cmbProductType, for example
                // INTRADAY. ALL becomes empty; a blank text is passed through as it is.
                string strProdType = cmbProductType.Text.Trim();
                if (strProdType.Equals("ALL"))
                {
                    m_ordStatusInfo.SetGetProduct_type = "";
                }
                else
                {
                    m_ordStatusInfo.SetGetProduct_type = strProdType;
                }
                #endregion

                // IsPanicOrderPending tells SetOrderBookInfo which column set to fill: order
                // fields here, position fields in the else branch.
                if (rdbCancelPending.Checked) //if  cancelpending button is checked fetch off order book
                {
                    IsPanicOrderPending = true;
                    // Only open orders are requested, because only those can be cancelled.
                    m_ordStatusInfo.SetGetstrOrdStatus = "OPEN";
                    lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();

                    OMSMessagingAPI.Messages.Report.Request.OrderBookRequest orderRequest = lobjDTOFactory.getOrderBookRequest();

                    orderRequest.setEnteringUserCode(m_ordStatusInfo.SetGetOrdering_User_id.Trim());
                    orderRequest.setOrderingUserCode(m_ordStatusInfo.SetGetOrdering_client_id.Trim());
                    orderRequest.setVenueCode(m_ordStatusInfo.SetGetExchange.Trim());
                    orderRequest.setSecurityCode(m_ordStatusInfo.SetGetLookup_symbol);
                    orderRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());

                    // Users whose dealer type is 2 also send their own code as the OtrDealer
                    // field.
                    if (MdiTrading.UserDetails.SetGetDealerType == 2)
                    {
                        orderRequest.setOtrDealer(m_ordStatusInfo.SetGetOrdering_User_id.Trim());
                    }
                    // Derivative fields are added only when the exchange filter names a known FO
                    // exchange. With the ALL filter the exchange is an empty string, which is not
                    // a key, so they are skipped.
                    if ((m_ordStatusInfo.SetGetExchange != null) && (MdiTrading.CurrentExchanges.ContainsKey(m_ordStatusInfo.SetGetExchange)))
                    {
                        ExchangeHelper exchange = MdiTrading.CurrentExchanges[m_ordStatusInfo.SetGetExchange];

                        if (exchange.SetGetExgType.Equals("FO"))
                        {
                            orderRequest.setInstrumentType(m_ordStatusInfo.SetGetInstType);
                            // The expiry is sent only when it is not DateTime.MinValue.
                            if ((DateTime)m_ordStatusInfo.SetGetExpDate != DateTime.MinValue)
                            {
                                orderRequest.setExpirationDate((DateTime)m_ordStatusInfo.SetGetExpDate);
                            }
                            orderRequest.setStrikePrice((double)m_ordStatusInfo.SetGetStrikePrice);
                            orderRequest.setCallPut(m_ordStatusInfo.SetGetCallPut);
                            orderRequest.setStyle(m_ordStatusInfo.SetGetStyle);
                        }

                    }
                    // Channel, product type, order status and side are cast to int from the values
                    // set on m_ordStatusInfo.
                    orderRequest.setChannel((int)m_ordStatusInfo.SetGetChannel);
                    orderRequest.setProductType((int)m_ordStatusInfo.SetGetProduct_type);
                    orderRequest.setOrderStatus((int)m_ordStatusInfo.SetGetstrOrdStatus);
                    orderRequest.setBuySell((int)m_ordStatusInfo.SetGetBuy_sell);
                    orderRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    orderRequest.setInitRequest(true);

                    //----get order book report handler and process--//
                    OMSMessagingAPI.Messages.Report.Response.ReportResponse reportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getOrderBook(orderRequest);
                    // Only error code 0 fills the grid. A negative code matches neither branch and
                    // leaves the grid empty without any message.
                    if (reportResponse.getDTOHeader().getErrorCode() == 0)
                    {
                        DataTable dtTemp = reportResponse.getDataset().Tables["Result"];
                        SetOrderBookInfo(dtTemp, IsPanicOrderPending);
                    }
                    else if (reportResponse.getDTOHeader().getErrorCode() > 0)
                    {
                       
                        fgcOrderStatus.DataSource = null;
                        fgcOrderStatus.Rows = 1;
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(reportResponse.getDTOHeader().getErrorCode()))
                        {
                            // Code 6004, the code SetOrderBookInfo also reports for an empty
                            // table, skips the message box and appears only in the status bar.
                            // Other known codes appear in both places.
                            if (reportResponse.getDTOHeader().getErrorCode() != 6004)
                            {
                                System.Windows.Forms.MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message29"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            }



                            frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()], Color.Red);
                        }
                        else
                        {
                            // An unknown positive code shows, in the status bar, the resource
                            // string whose key is that English sentence.
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));

                        }


                    }

                }
                else //if cancel pending button is not checked fetch off user position
                {
                    // SquareOff mode: positions are fetched instead of orders.
                    IsPanicOrderPending = false;

                    lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();

                    OMSMessagingAPI.Messages.Report.Request.UserPositionRequest positionRequest = lobjDTOFactory.getUserPositionRequest();

                    // The client filter becomes the position request's user code; the logged-in ID
                    // is sent as the entering user.
                    positionRequest.setUserCode(m_ordStatusInfo.SetGetOrdering_client_id);
                    positionRequest.setVenueCode(m_ordStatusInfo.SetGetExchange);
                    positionRequest.setSecurityCode(m_ordStatusInfo.SetGetLookup_symbol);
                    positionRequest.setEnteringUserCode(MdiTrading.loginID);
                    positionRequest.setProductType((int)m_ordStatusInfo.SetGetProduct_type);
                    positionRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());

                    if ((m_ordStatusInfo.SetGetExchange != null) && (MdiTrading.CurrentExchanges.ContainsKey(m_ordStatusInfo.SetGetExchange)))
                    {
                        ExchangeHelper exchange = MdiTrading.CurrentExchanges[m_ordStatusInfo.SetGetExchange];

                        if (exchange.SetGetExgType.Equals("FO"))
                        {
                            positionRequest.setInstrumentType(m_ordStatusInfo.SetGetInstType);
                            if ((DateTime)m_ordStatusInfo.SetGetExpDate != DateTime.MinValue)
                            {
                                positionRequest.setExpirationDate((DateTime)m_ordStatusInfo.SetGetExpDate);
                            }
                            positionRequest.setStrikePrice((double)m_ordStatusInfo.SetGetStrikePrice);
                            positionRequest.setCallPut(m_ordStatusInfo.SetGetCallPut);
                            positionRequest.setStyle(m_ordStatusInfo.SetGetStyle);
                        }
                    }

                    positionRequest.setTypeFilter("I"); //'I' denotes intraday data 
                    positionRequest.setInitRequest(true);
                    positionRequest.setRowNo(0);
                    positionRequest.setDirection(0);

                    positionRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

                    // An empty client filter becomes ALL for the position request, whereas the
                    // order-book request above sends the empty string.
                    if (m_ordStatusInfo.SetGetOrdering_client_id == "")
                    {

                        positionRequest.setUserCode("ALL");
                    }

                    //----get user position report handler and process--//

                    OMSMessagingAPI.Messages.Report.Response.ReportResponse reportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getUserPosition(positionRequest);
                    if (reportResponse.getDTOHeader().getErrorCode() == 0)
                    {
                        // A success without an Intraday table leaves the grid empty without any
                        // message.
                        if (reportResponse.getDataset().Tables.Contains("Intraday"))
                        {
                            DataTable dtOrderBook = reportResponse.getDataset().Tables["Intraday"];
                            SetOrderBookInfo(dtOrderBook, IsPanicOrderPending);
                        }
                    }
                    else if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(reportResponse.getDTOHeader().getErrorCode()))
                    {
                        // Known error codes appear in red in the status bar; unknown ones show
                        // message45 in a box.
                        frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()], Color.Red);

                    }
                    else
                    {

                        System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }

                }

            }
            catch(Exception ex)
            {

                // One handler covers request building, the OMS call and the grid fill.
                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in setUserposition" + ex.StackTrace);

            }

        }
        /// <summary>
        /// Turns report rows into grid rows. When b_status is true the rows come from the order
        /// book, and the grid shows the order's channel, price, side, trans number, status,
        /// segment, time condition and quantity. When false the rows are positions: a signed net
        /// quantity is computed and the closing side and MKT are filled in. Parse errors in the
        /// three fields read first are ignored; any later failure ends the whole fill.
        /// </summary>
        private void SetOrderBookInfo(DataTable OrdDataTable, bool b_status)
        {

            try
            {
                // An empty table shows the text for code 6004 in the status bar. If m_Errorcode
                // lacks that code, the lookup throws into the catch below.
                if (OrdDataTable.Rows.Count == 0)
                {
                    frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[6004], System.Drawing.Color.Red);
                    return;

                }

                foreach (DataRow rw in OrdDataTable.Rows)
                {
                    // Defaults used when a field is blank or fails to convert are PEXE, OCO and
                    // leg 0. When both Status and ProductType are blank, the defaults meet the
                    // skip test below, so such a row is left out in Cancel Pending mode.
                    OMSMessagingAPI.Messages.FieldType.OrderStatusValues status = OMSMessagingAPI.Messages.FieldType.OrderStatusValues.PEXE;
                    OMSMessagingAPI.Messages.FieldType.ProductTypeValue productType = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.OCO;
                    int LegNo = 0;
                    // A failure on Status also skips the LegNo and ProductType conversions, which
                    // then keep their defaults.
                    try
                    {
                        if (!string.IsNullOrEmpty(CommonModule.GetVal(rw, "Status", OrdDataTable).ToString()))
                            status = (OMSMessagingAPI.Messages.FieldType.OrderStatusValues)Convert.ToInt32(CommonModule.GetVal(rw, "Status", OrdDataTable).ToString());

                        if (!string.IsNullOrEmpty(CommonModule.GetVal(rw, "LEGNO", OrdDataTable).ToString()))
                            LegNo = Convert.ToInt32(CommonModule.GetVal(rw, "LEGNO", OrdDataTable).ToString());

                        if (!string.IsNullOrEmpty(CommonModule.GetVal(rw, "ProductType", OrdDataTable).ToString()))
                            productType = (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)Convert.ToInt32(CommonModule.GetVal(rw, "ProductType", OrdDataTable).ToString());

                    }
                    catch
                    {
                    }
                    // The skip applies only in Cancel Pending mode; SquareOff keeps every row for
                    // the net-quantity test below.
                    if (!rdbSquareoff.Checked)
                    {
                        // OCO, cover and TSL legs that are partially filled or not the first leg are skipped
                        if (((productType == OMSMessagingAPI.Messages.FieldType.ProductTypeValue.OCO) || (productType == OMSMessagingAPI.Messages.FieldType.ProductTypeValue.COVER) || (productType == OMSMessagingAPI.Messages.FieldType.ProductTypeValue.TSL)) && ((status == OMSMessagingAPI.Messages.FieldType.OrderStatusValues.PEXE) || (LegNo != 0)))
                        {
                            continue;
                        }
                    }

                    double PendingQty = 0;
                    double LotSize = 0;
                    double OpenBuyQty = 0;
                    double OpenBuyValue = 0;
                    double OpenSellQty = 0;
                    double OpenSellValue = 0;
                    double dblValue = 0;
                    double buyPrice = 0;
                    double sellPrice = 0;
                    double strikePrice = 0;
                    double netqty = 0;
                    double lastRate = 0;
                    double buyvalNew = 0;
                    double SellvalNew = 0;

                    double CONVERTEDBUYQTY = 0;
                    double CONVERTEDBUYVAL = 0;
                    double CONVERTEDSELLQTY = 0;
                    double CONVERTEDSELLVAL = 0;
                    double RECEIVEDBUYQTY = 0;
                    double RECEIVEDSELLQTY = 0;
                    double RECEIVEDBUYVAL = 0;
                    double RECEIVEDSELLVAL = 0;
                    double dblLotSize = 0;
                    // These four factors start at 1, but double.TryParse writes 0 on failure, so
                    // the checks further down restore 1 for blank or bad cells.
                    double dblPriceNumerator = 1;
                    double dblPriceDenominator = 1;
                    double dblGenNumerator = 1;
                    double dblGenDenominator = 1;

                                        
                    // The row count before AddItem is the index of the row about to be added. With
                    // the header and two rows already filled, Rows is 3 and the new row lands at
                    // index 3.
                    int iRow = fgcOrderStatus.Rows;

                    // VenueScripCode is both shown in the grid and used to look up symbol, series,
                    // instrument type, expiry and option type from the exchange helper.
                    string Venue = CommonModule.GetVal(rw, "VenueCode", OrdDataTable).ToString();
                    string venueScripCode = CommonModule.GetVal(rw, "VenueScripCode", OrdDataTable).ToString();


                    // double.TryParse sets its out value to 0 when the text is blank or not a
                    // number, so a missing column counts as zero.
                    double.TryParse(CommonModule.GetVal(rw, "LastTradePrice", OrdDataTable).ToString(), out lastRate);
                    // BoughtQty and SoldQty are read into buyPrice and sellPrice. These hold
                    // quantities, and they feed the open-quantity sums below.
                    double.TryParse(CommonModule.GetVal(rw, "BoughtQty", OrdDataTable).ToString(), out buyPrice);
                    double.TryParse(CommonModule.GetVal(rw, "SoldQty", OrdDataTable).ToString(), out sellPrice);
                    double.TryParse(CommonModule.GetVal(rw, "BuyValNew", OrdDataTable).ToString(), out buyvalNew);
                    double.TryParse(CommonModule.GetVal(rw, "SellValNew", OrdDataTable).ToString(), out SellvalNew);
                    double.TryParse(CommonModule.GetVal(rw, "Units", OrdDataTable).ToString(), out LotSize);
                    double.TryParse(CommonModule.GetVal(rw, "StrikePrice", OrdDataTable).ToString(), out strikePrice);
                    double.TryParse(CommonModule.GetVal(rw, "BookedPandL", OrdDataTable).ToString(), out dblValue);

                    // The converted and received quantities adjust the bought and sold totals. The
                    // two value fields are each written twice, and the RECEIVED reads come last.
                    double.TryParse(CommonModule.GetVal(rw, "CONVERTEDBUYQTY", OrdDataTable).ToString(), out CONVERTEDBUYQTY);
                    double.TryParse(CommonModule.GetVal(rw, "CONVERTEDBUYVAL", OrdDataTable).ToString(), out OpenBuyValue);
                    double.TryParse(CommonModule.GetVal(rw, "CONVERTEDSELLQTY", OrdDataTable).ToString(), out CONVERTEDSELLQTY);
                    double.TryParse(CommonModule.GetVal(rw, "CONVERTEDSELLVAL", OrdDataTable).ToString(), out OpenSellValue);
                    double.TryParse(CommonModule.GetVal(rw, "RECEIVEDBUYQTY", OrdDataTable).ToString(), out RECEIVEDBUYQTY);
                    double.TryParse(CommonModule.GetVal(rw, "RECEIVEDSELLQTY", OrdDataTable).ToString(), out RECEIVEDSELLQTY);
                    double.TryParse(CommonModule.GetVal(rw, "RECEIVEDBUYVAL", OrdDataTable).ToString(), out OpenBuyValue);
                    double.TryParse(CommonModule.GetVal(rw, "RECEIVEDSELLVAL", OrdDataTable).ToString(), out OpenSellValue);
                    double.TryParse(CommonModule.GetVal(rw, "LOTSIZE", OrdDataTable).ToString(), out dblLotSize);
                    double.TryParse(CommonModule.GetVal(rw, "PRICENUM", OrdDataTable).ToString(), out dblPriceNumerator);
                    double.TryParse(CommonModule.GetVal(rw, "PRICEDEN", OrdDataTable).ToString(), out dblPriceDenominator);
                    double.TryParse(CommonModule.GetVal(rw, "GENNUM", OrdDataTable).ToString(), out dblGenNumerator);
                    double.TryParse(CommonModule.GetVal(rw, "GENDEN", OrdDataTable).ToString(), out dblGenDenominator);
                        
                    // A zero here means blank or bad input, so each factor falls back to 1.
                    if (dblLotSize == 0)
                        dblLotSize = 1;
                    if (dblPriceNumerator == 0)
                        dblPriceNumerator = 1;
                    if (dblPriceDenominator == 0)
                        dblPriceDenominator = 1;
                    if (dblGenNumerator == 0)
                        dblGenNumerator = 1;
                    if (dblGenDenominator == 0)
                        dblGenDenominator = 1;

                    // Open quantity per side is bought plus received minus converted. For example,
                    // BoughtQty 100, RECEIVEDBUYQTY 20 and CONVERTEDBUYQTY 30 give 90, while
                    // SoldQty 40 with nothing received or converted gives 40.
                    OpenBuyQty = buyPrice + RECEIVEDBUYQTY - CONVERTEDBUYQTY;
                    OpenSellQty = sellPrice + RECEIVEDSELLQTY - CONVERTEDSELLQTY;

                    // A positive net means a long position and a negative net a short one. The
                    // example above gives 90 - 40 = 50, which the grid shows as a SELL of 50.
                    netqty = OpenBuyQty - OpenSellQty;

                    // The precision string is refreshed only when the row's venue is a known
                    // exchange with a non-null helper.
                    if (MdiTrading.CurrentExchanges.ContainsKey(Venue))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[Venue];
                        if (a_ExgHelper != null)
                        {
                            nPrecision = a_ExgHelper.GetPrecision();
                        }
                        
                    }
                    // This call uses a_ExgHelper even when the venue lookup above failed, so it
                    // gets the previous row's helper. If no helper was ever set, it throws into
                    // the outer catch.
                    SelectedSymbol  a_temp = a_ExgHelper.GetSymbolDetails(venueScripCode);  

                    // SquareOff shows only rows with a non-zero net quantity, because a flat
                    // position has nothing to close. Cancel Pending shows every row that passed
                    // the skip test.
                    if (netqty != 0 || rdbSquareoff.Checked==false)
                    {                                                                     
                        // AddItem appends one empty row at index iRow, and the SetData calls below
                        // fill it by column name.
                        fgcOrderStatus.AddItem("");
                        this.fgcOrderStatus.SetData(iRow, "exchange", Venue);
                        this.fgcOrderStatus.SetData(iRow, "VenueScripCode", venueScripCode);
                        this.fgcOrderStatus.SetData(iRow, "symbol", a_temp.strSymbol);
                        this.fgcOrderStatus.SetData(iRow, "clientID", CommonModule.GetVal(rw, "OrderingUserCode", OrdDataTable).ToString());
                        // A blank ProductType makes Convert.ToInt32 throw here. The whole fill
                        // then stops: rows already added stay and the error is shown and logged.
                        this.fgcOrderStatus.SetData(iRow, "product", (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)(Convert.ToInt32(CommonModule.GetVal(rw, "ProductType", OrdDataTable).ToString())));
                        this.fgcOrderStatus.SetData(iRow, "series", a_temp.strSeries);
                        this.fgcOrderStatus.SetData(iRow, "instType", a_temp.strInstType);
                        this.fgcOrderStatus.SetData(iRow, "callPut", CommonModule.GetVal(rw, "CallPut", OrdDataTable).ToString());
                        this.fgcOrderStatus.SetData(iRow, "style", CommonModule.GetVal(rw, "Style", OrdDataTable).ToString());
                        this.fgcOrderStatus.SetData(iRow, fgcOrderStatus.ColumnCollection.IndexOf("ExpDate"), a_temp.strExpDate.ToUpper());
                        this.fgcOrderStatus.SetData(iRow, "ClientType", CommonModule.GetVal(rw, "CLIENTTYPE", OrdDataTable).ToString());
                        this.fgcOrderStatus.SetData(iRow, "OrderSource", CommonModule.GetVal(rw, "ORDERSOURCE", OrdDataTable).ToString());


                        this.fgcOrderStatus.SetData(iRow, fgcOrderStatus.ColumnCollection.IndexOf("OptType"), a_temp.strOptType);
                        // The strike price is always shown with two decimals, and 0.00 when the
                        // cell was blank.
                        this.fgcOrderStatus.SetData(iRow, "strikePrice", strikePrice.ToString("0.00"));

                        if (b_status)
                        {
                            this.fgcOrderStatus.SetData(iRow, "channel", (OMSMessagingAPI.Messages.FieldType.ChannelValue)Convert.ToInt32(CommonModule.GetVal(rw, "Channel", OrdDataTable).ToString()));
                            // The price uses the exchange's precision string. If nPrecision is
                            // still null, double.ToString falls back to the general format.
                            this.fgcOrderStatus.SetData(iRow, "price", (Convert.ToDouble(CommonModule.GetVal(rw, "Price", OrdDataTable).ToString())).ToString(nPrecision));
                            this.fgcOrderStatus.SetData(iRow, "buySell", (OMSMessagingAPI.Messages.FieldType.BuySellValues)Convert.ToInt32(CommonModule.GetVal(rw, "BuyorSell", OrdDataTable).ToString()));
                            this.fgcOrderStatus.SetData(iRow, "transNO", CommonModule.GetVal(rw, "TransID", OrdDataTable).ToString());
                            this.fgcOrderStatus.SetData(iRow, "status", (OMSMessagingAPI.Messages.FieldType.OrderStatusValues)Convert.ToInt32(CommonModule.GetVal(rw, "Status", OrdDataTable).ToString()));
                            this.fgcOrderStatus.SetData(iRow, "Segment", (OMSMessagingAPI.Messages.FieldType.SegmentValue)Convert.ToInt32(CommonModule.GetVal(rw, "Segment", OrdDataTable)));
                            this.fgcOrderStatus.SetData(iRow, "priceCond", (OMSMessagingAPI.Messages.FieldType.PriceConditionValue)Convert.ToInt32(CommonModule.GetVal(rw, "PriceCondition", OrdDataTable).ToString()));
                            this.fgcOrderStatus.SetData(iRow, "TimeCond", CommonModule.GetVal(rw, "TIFCD", OrdDataTable).ToString());

                            decimal Qty = 0;
                            // The order's QUANTITY goes into the netqty column with no decimals; a
                            // blank cell parses to 0 and shows as 0.
                            decimal.TryParse(CommonModule.GetVal(rw, "QUANTITY", OrdDataTable).ToString(), out Qty);

                            this.fgcOrderStatus.SetData(iRow, "netqty", Qty.ToString("0"));
    
                        }
                        // Position columns: the signed net quantity, order type MKT, and the side
                        // that closes the position. A net of 50 gives SELL, and a net of -50 gives
                        // BUY.
                        if (!b_status)
                        {
                            this.fgcOrderStatus.SetData(iRow, "netqty", netqty);
                            this.fgcOrderStatus.SetData(iRow, "priceCond", "MKT");
                            this.fgcOrderStatus.SetData(iRow, "buySell", netqty > 0 ? "SELL" : "BUY");
                        }

                    }
                                       
                }
  
            }
            catch (Exception erposition)
            {
                // Every failure inside the loop lands here. Processing stops at the failing row,
                // so the user is told that the list holds only the rows already added.
                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus  Query replay updation exception  " + erposition.Message);

            }

        }

        /// <summary>
        /// Dispatches on the current radio button. Rows greater than 1 means at least one data row
        /// below the header; with an empty grid Submit does nothing.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (rdbCancelPending.Checked)
            {
                // The grid always matches the current mode, because switching modes clears it.
                if (fgcOrderStatus.Rows > 1)
                {
                    CancelAllOrders();
                }
               
            }
            else
            {
                if (fgcOrderStatus.Rows > 1)
                {
                    panicSquareOff();
                }
            }
        }
        /// <summary>
        /// Returns true when the server time is at or before the exchange's online start or at or
        /// after its online end. The time table is keyed by the exchange prefix with dots replaced
        /// by spaces and the ends trimmed. For example, a window of 09:15 to 15:30 with server time
        /// 16:00 makes CompareTo(end) positive, so the result is true. Any exception returns false,
        /// so the order is treated as inside the window.
        /// </summary>
        public bool IsInvalidSmartPlusOrder(string m_Exchage)
        {
            try
            {
                string m_Prefix = "";
                // An unknown exchange or prefix throws KeyNotFoundException here, which the catch
                // turns into false.
                m_Prefix = MdiTrading.CurrentExchanges[m_Exchage].SetGetExgPrefix.Replace('.', ' ').Trim();
                OmsTimeStruct m_Time = new OmsTimeStruct();
                m_Time = MdiTrading.m_TimeStructDics[m_Prefix];
                // Both boundaries count as outside: a server time equal to the start or the end
                // returns true.
                return (MdiTrading.M_ServerTime.CompareTo(m_Time.OnlineStartTime) <= 0 || MdiTrading.M_ServerTime.CompareTo(m_Time.OnlineEndTime) >= 0);
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Scans the ticked rows and returns true as soon as one OCO, COVER or TSL row's exchange
        /// is outside its online window, using the same test as the other overload. The product
        /// cell holds the enum value written by SetOrderBookInfo, so ToString gives names such as
        /// OCO. Any exception ends the scan with false, even if a later row would have been outside
        /// its window.
        /// </summary>
        public bool IsInvalidSmartPlusOrder()
        {
            try
            {
                 string m_Exchage = "";
                 string m_Prefix = "";
                 string m_Product = "";
                OmsTimeStruct m_Time = new OmsTimeStruct();
                DateTime m_BOC = new DateTime();
                DateTime m_EOC = new DateTime();
                // Row 0 is the header, so the scan starts at 1.
                for (int i = 1; i < fgcOrderStatus.Rows; i++)
                {
                    if (fgcOrderStatus.GetCellCheck(i, fgcOrderStatus.ColumnCollection.IndexOf("check")) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                    {
                        m_Product = fgcOrderStatus.GetData(i, "product").ToString();
                        // Rows of other products are never time-checked here.
                        if (m_Product == "OCO" || m_Product == "COVER" || m_Product == "TSL")
                        {
                            m_Exchage = fgcOrderStatus.GetData(i, "exchange").ToString();
                            m_Prefix = MdiTrading.CurrentExchanges[m_Exchage].SetGetExgPrefix.Replace('.', ' ').Trim();
                            m_Time = new OmsTimeStruct();
                            m_Time = MdiTrading.m_TimeStructDics[m_Prefix];
                            m_BOC = m_Time.OnlineStartTime;
                            m_EOC = m_Time.OnlineEndTime;
                            if (MdiTrading.M_ServerTime.CompareTo(m_BOC) <= 0 || MdiTrading.M_ServerTime.CompareTo(m_EOC) >= 0)
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            catch
            {
                // A failure anywhere in the scan, including a missing grid cell, is reported as no
                // row outside its window.
                return false;
            }
        }
        /// <summary>
        /// Panic  square off orders
        /// </summary>
        public void panicSquareOff()
        {
            // Counts the ticked rows first, so the prompt can say order or orders and an empty
            // selection stops before any request.
            int checkedcount = 0;
            for (int k = 1; k < fgcOrderStatus.Rows; k++)
            {
                if (fgcOrderStatus.GetCellCheck(k, fgcOrderStatus.ColumnCollection.IndexOf("check")) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                {
                    checkedcount++;
                }
            }
            // With no ticked rows, a TicktheRow message is shown and nothing is sent.
            if (checkedcount == 0)
            {
                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("TicktheRow"), MdiTrading.resources.GetString("PanicSquareOff"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            string message = "";
            if (checkedcount == 1)
            {
                message = "Do you want to square off the order ? ";
            }
            else
            {
                message = "Do you want to square off the orders ? ";
            }
            DialogResult dr = System.Windows.Forms.MessageBox.Show(message, "Panic Square off", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            // This question appears only when a ticked OCO, COVER or TSL row is outside its
            // window. Answering Yes continues, and the loop below then leaves those rows out one
            // by one.
            if (dr == System.Windows.Forms.DialogResult.Yes && IsInvalidSmartPlusOrder())
            {
                message = "Offline Smart Plus orders are not allowed. Some of the Smart Plus orders will be excluded from the selected orders. Do you want to continue ? ";
                if (System.Windows.Forms.MessageBox.Show(message, "Panic Square off", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            // The row count is read once. ClearAll runs only after the loop, so the grid does not
            // change while rows are read.
            int iRows = fgcOrderStatus.Rows;
            // A fresh wrapper sends every order in this run.
            m_wrapper = new OMSWrapper();
            for (int i = 1; i < iRows; i++)
            {
                if (fgcOrderStatus.GetCellCheck(i, fgcOrderStatus.ColumnCollection.IndexOf("check")) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                {
                    int iSelectedRow;
                    iSelectedRow = i;
                    OrderInfo newOrder = new OrderInfo();
                    double dblNetqty = 0;
                    // The product cell holds the ProductTypeValue shown in the grid; its name
                    // text, for example INTRADAY, becomes the order's product type.
                    string prodType = fgcOrderStatus.GetData(iSelectedRow, "product").ToString();
                    // In SquareOff mode the netqty cell holds the signed net position; text that
                    // does not parse leaves 0.
                    if (fgcOrderStatus.GetData(iSelectedRow, "netqty")!= null)
                    {
                        double.TryParse(fgcOrderStatus.GetData(iSelectedRow, "netqty").ToString(), out dblNetqty);
                    }
                    // Rows with a net of 0 are never added in SquareOff mode, so this check only
                    // matters when the netqty cell does not parse.
                    if (dblNetqty != 0)
                    {
                        if (fgcOrderStatus.GetData(iSelectedRow, "clientID") != null)
                            newOrder.SetGetOrdering_client_id = fgcOrderStatus.GetData(iSelectedRow, "clientID").ToString();
                        if (fgcOrderStatus.GetData(iSelectedRow, "product") != null)
                            newOrder.SetGetProduct_type = prodType;
                        // OCO, COVER and TSL square-offs carry SQUAREOFF in Misc3.
                        if ((prodType == "OCO") || (prodType == "COVER") || (prodType == "TSL"))
                        {
                            newOrder.SetGetMisc3 = "SQUAREOFF";
                        }
                        if (fgcOrderStatus.GetData(iSelectedRow, "exchange") != null)
                            newOrder.SetGetExchange = fgcOrderStatus.GetData(iSelectedRow, "exchange").ToString();
                        if (fgcOrderStatus.GetData(iSelectedRow, "VenueScripCode") != null)
                            newOrder.SetGetScripCode = fgcOrderStatus.GetData(iSelectedRow, "VenueScripCode").ToString();
                        if (fgcOrderStatus.GetData(iSelectedRow, "symbol") != null)
                            newOrder.SetGetLookup_symbol = fgcOrderStatus.GetData(iSelectedRow, "symbol").ToString();
                        if (fgcOrderStatus.GetData(iSelectedRow, "series") != null)
                            newOrder.SetGetSeries = fgcOrderStatus.GetData(iSelectedRow, "series").ToString();
                        if (fgcOrderStatus.GetData(iSelectedRow, "instType") != null)
                            newOrder.SetGetInstType = fgcOrderStatus.GetData(iSelectedRow, "instType").ToString();
                        if (fgcOrderStatus.GetData(iSelectedRow, "ExpDate") != null)
                            newOrder.SetGetExpDate = fgcOrderStatus.GetData(iSelectedRow, "ExpDate").ToString();
                        if (fgcOrderStatus.GetData(iSelectedRow, "StrikePrice") != null)
                            newOrder.SetGetStrikePrice = fgcOrderStatus.GetData(iSelectedRow, "StrikePrice").ToString();
                        if (fgcOrderStatus.GetData(iSelectedRow, "OptType") != null)
                            newOrder.SetGetCallPut = fgcOrderStatus.GetData(iSelectedRow, "OptType").ToString();

                        // The quantity is the absolute net position and the side is its opposite:
                        // a net of -30 sends a BUY of 30 at market, and a net of 30 sends a SELL
                        // of 30.
                        newOrder.SetGetQty = Math.Abs(dblNetqty);
                        newOrder.SetGetPrice_cond = OMSMessagingAPI.Messages.FieldType.PriceConditionValue.MKT;
                        newOrder.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        newOrder.SetGetClient_type = "CLI";

                        // MCXSXCM, NSE and BSE rows go out with segment CM; every other exchange
                        // code is sent as FO.
                        if (newOrder.SetGetExchange == "MCXSXCM" || newOrder.SetGetExchange == "NSE" || newOrder.SetGetExchange == "BSE")
                        {
                            newOrder.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                        }
                        else
                        {
                            newOrder.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
                        }
                        newOrder.SetGetTime_cond = OMSMessagingAPI.Messages.FieldType.MarketPhaseValue.DAY;
                        newOrder.SetGetSendOrderType = 1;
                        newOrder.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                        if (dblNetqty > 0)
                            newOrder.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                        else
                            newOrder.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                        // OCO, COVER and TSL rows skip the pre-cancel and are sent only while
                        // their exchange is inside its online window. Outside the window they are
                        // left out without a message.
                        if ((prodType == "OCO") || (prodType == "COVER") || (prodType == "TSL"))
                        {
                            if (!IsInvalidSmartPlusOrder(newOrder.SetGetExchange))
                            {
                                m_wrapper.SendBulkOrders(newOrder);
                            }
                        }
                        else
                        {
                            // Other products first cancel pending orders for the same client,
                            // exchange, scrip and product. The square-off is sent only when
                            // CancelOrder returns 0. That happens when the order-book query
                            // returns a non-zero error code or an empty result, or when the last
                            // cancel it sent returned 0. Any exception returns -1 and the
                            // square-off is not sent.
                            if (CancelOrder(newOrder) == 0)
                            {
                                m_wrapper.SendBulkOrders(newOrder);
                            }
                        }
                    }
                }
            }
            // The grid is emptied after sending, so results are not shown here; Pool must be
            // pressed again to see the new state.
            ClearAll();
        }
        /// <summary>
        /// Both radio buttons share this handler, so one switch runs it twice. Each run sets the
        /// columns from the current radio state and empties the grid, so rows fetched in one mode
        /// are never submitted in the other.
        /// </summary>
        private void rdbChechchanged(object sender, EventArgs e)
        {
            HideColumns();
            ClearAll();
        }

        /// <summary>
        /// Cancels each ticked order-book row. It copies the identifying grid cells into an
        /// OrderInfo and calls OMSWrapper.CancelOrder; OCO, COVER and TSL rows outside their
        /// exchange window are skipped with a result of 0. A positive result shows message124 in a
        /// box and in the status bar, -1 shows the text for code 901, and 0 shows nothing. The grid
        /// is emptied at the end.
        /// </summary>
        public void CancelAllOrders()
        {
            int checkedcount = 0;
            for (int i = 1; i < fgcOrderStatus.Rows; i++)
            {
                if (fgcOrderStatus.GetCellCheck(i, fgcOrderStatus.ColumnCollection.IndexOf("check")) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                {
                    checkedcount++;
                }
            }
            if (checkedcount == 0)
            {
                System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("TicktheRow"), MdiTrading.resources.GetString("PanicSquareOff"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            string message = "";
            if (checkedcount == 1)
            {
                message = "Do you want to cancel the order?";
            }
            else
            {
                message = "Do you want to cancel the orders?";
            }
            DialogResult dr = System.Windows.Forms.MessageBox.Show(message, MdiTrading.resources.GetString("message127"), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            if (dr == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            if (dr == System.Windows.Forms.DialogResult.Yes && IsInvalidSmartPlusOrder())
            {
                message = "Offline Smart Plus orders are not allowed. Some of the Smart Plus orders will be excluded from the selected orders. Do you want to continue ? ";
                if (System.Windows.Forms.MessageBox.Show(message, "Panic Square off", System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Information, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == System.Windows.Forms.DialogResult.No)
                {
                    return;
                }
            }
            // The row count is read once before the loop, as in panicSquareOff.
            int iRows = fgcOrderStatus.Rows;
            m_wrapper = new OMSWrapper();
            for (int i = 1; i < iRows; i++)
            {
                if (fgcOrderStatus.GetCellCheck(i, fgcOrderStatus.ColumnCollection.IndexOf("check")) == C1.Win.C1FlexGrid.CheckEnum.Checked)
                {
                    // Starts at -1, so a result that is never assigned would report the 901 error.
                    int retvalue = -1;
                    int iSelectedRow;
                    iSelectedRow = i;
                    OrderInfo newOrder = new OrderInfo();
                    double dblNetqty = 0;
                    // The order fields come from the grid cells SetOrderBookInfo wrote in Cancel
                    // Pending mode.
                    string prodType = fgcOrderStatus.GetData(iSelectedRow, "product").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "clientID") != null)
                        newOrder.SetGetOrdering_client_id = fgcOrderStatus.GetData(iSelectedRow, "clientID").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "product") != null)
                        newOrder.SetGetProduct_type = prodType;
                    if (fgcOrderStatus.GetData(iSelectedRow, "exchange") != null)
                        newOrder.SetGetExchange = fgcOrderStatus.GetData(iSelectedRow, "exchange").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "VenueScripCode") != null)
                        newOrder.SetGetScripCode = fgcOrderStatus.GetData(iSelectedRow, "VenueScripCode").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "symbol") != null)
                        newOrder.SetGetLookup_symbol = fgcOrderStatus.GetData(iSelectedRow, "symbol").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "series") != null)
                        newOrder.SetGetSeries = fgcOrderStatus.GetData(iSelectedRow, "series").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "instType") != null)
                        newOrder.SetGetInstType = fgcOrderStatus.GetData(iSelectedRow, "instType").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "ExpDate") != null)
                        newOrder.SetGetExpDate = fgcOrderStatus.GetData(iSelectedRow, "ExpDate").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "StrikePrice") != null)
                        newOrder.SetGetStrikePrice = fgcOrderStatus.GetData(iSelectedRow, "StrikePrice").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "OptType") != null)
                        newOrder.SetGetCallPut = fgcOrderStatus.GetData(iSelectedRow, "OptType").ToString();

                    if (fgcOrderStatus.GetData(iSelectedRow, "status") != null)
                        newOrder.SetGetstrOrdStatus = fgcOrderStatus.GetData(iSelectedRow, "status").ToString();
                    if (fgcOrderStatus.GetData(iSelectedRow, "buysell") != null)
                        newOrder.SetGetBuy_sell = fgcOrderStatus.GetData(iSelectedRow, "buysell").ToString();
                    // The trans number is parsed with long.Parse. An exception here leaves the
                    // method before ClearAll, and rows already processed stay cancelled.
                    if (fgcOrderStatus.GetData(iSelectedRow, "transNo") != null)
                        newOrder.SetGetTransID = long.Parse(fgcOrderStatus.GetData(iSelectedRow, "transNo").ToString());
                    if (fgcOrderStatus.GetData(iSelectedRow, "priceCond") != null)
                        newOrder.SetGetPrice_cond = fgcOrderStatus.GetData(iSelectedRow, "priceCond").ToString();

                    newOrder.SetGetQty = Math.Abs(dblNetqty);
                    newOrder.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                    newOrder.SetGetClient_type = "CLI";

                    // In this method only MCXSXCM maps to CM; every other code, NSE and BSE
                    // included, is sent as FO.
                    if (newOrder.SetGetExchange == "MCXSXCM")
                    {
                        newOrder.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                    }
                    else
                    {
                        newOrder.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
                    }
                    newOrder.SetGetTime_cond = OMSMessagingAPI.Messages.FieldType.MarketPhaseValue.DAY;
                    newOrder.SetGetSendOrderType = 1;
                    newOrder.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;

                    if ((prodType == "OCO") || (prodType == "COVER") || (prodType == "TSL"))
                    {
                        // Set to 0 first, so an out-of-window row counts as no error and shows no
                        // message.
                        retvalue = 0;
                        if (!IsInvalidSmartPlusOrder(newOrder.SetGetExchange))
                        {
                            retvalue = m_wrapper.CancelOrder(newOrder);
                        }
                    }
                    else
                    {
                        retvalue = m_wrapper.CancelOrder(newOrder);
                    }
                    // Each row reports on its own, so several failing rows show several message
                    // boxes.
                    if (retvalue > 0)
                    {
                        System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message124"), MdiTrading.resources.GetString("message119"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("message124"));
                    }
                    else if (retvalue == -1)
                    {
                        // The text for code 901 is shown with the message29 caption.
                        System.Windows.Forms.MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[901], MdiTrading.resources.GetString("message29"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
            }
            ClearAll();
        }
        private void btnAbort_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancel Pending shows the order columns (channel, price, trans number, status, segment,
        /// time condition, call/put, style) and hides OptType; SquareOff hides those columns and
        /// shows OptType. It only changes visibility, not cell contents.
        /// </summary>
        private void HideColumns()
        {
            if (rdbCancelPending.Checked)
            {
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("channel"), false);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("price"), false);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("transNO"), false);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("status"), false);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("Segment"), false);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("TimeCond"), false);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("callPut"), false);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("style"), false);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("OptType"), true);
            }
            else
            {
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("channel"), true);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("price"), true);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("transNO"), true);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("status"), true);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("Segment"), true);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("TimeCond"), true);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("callPut"), true);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("style"), true);
                fgcOrderStatus.set_ColHidden(fgcOrderStatus.ColumnCollection.IndexOf("OptType"), false);
            }

        }

        /// <summary>
        /// Applies the box's state to the check cell of every data row, starting below the header.
        /// </summary>
        private void chkCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            for (int k = 1; k < fgcOrderStatus.Rows; k++)
            {
                fgcOrderStatus.SetCellCheck(k, fgcOrderStatus.ColumnCollection.IndexOf("check"), chkCheckAll.Checked?CheckEnum.Checked:CheckEnum.Unchecked);
            }

        }

        /// <summary>
        /// The rows are reset before the box is cleared. Unchecking raises
        /// chkCheckAll_CheckedChanged, whose loop then finds no data rows.
        /// </summary>
        private void ClearAll()
        {
            fgcOrderStatus.Rows = 1;
            chkCheckAll.Checked = false;
        }

        /// <summary>
        /// With a theme name set, the grid's alternate, background and normal colours are read from
        /// that theme's settings. Each colour is stored as the text of a 32-bit ARGB integer, so
        /// int.Parse followed by Color.FromArgb(int) rebuilds it. A theme name missing from
        /// DicTeamsettings throws here.
        /// </summary>
        private void PanicSquareoff_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                this.fgcOrderStatus.BackColorAlternate = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                this.fgcOrderStatus.BackColorBkg = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                this.fgcOrderStatus.BackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
        }
        /// <summary>
        /// Saves this form's properties through SaveAndRestore3.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            #region To save form settings
            SaveAndRestore3 save = new SaveAndRestore3();
            save.formPropertiesSave(this);
            #endregion
        }

        /// <summary>
        /// Queries the order book for the order's client, venue, product type and venue scrip code
        /// with order status 12, then cancels each row returned through setOrderinfo. It returns
        /// setOrderinfo's result when the query succeeds, 0 when the order book answers with any
        /// non-zero error code, and -1 when an exception is caught and logged.
        /// </summary>
        public int CancelOrder(OrderInfo p)
        {
            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.OrderBookRequest orderRequest = lobjDTOFactory.getOrderBookRequest();

                orderRequest.setEnteringUserCode(MdiTrading.loginID);
                orderRequest.setOrderingUserCode(p.SetGetOrdering_client_id);
                orderRequest.setVenueCode(p.SetGetExchange);
                orderRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                orderRequest.setMisc3("");
                orderRequest.setChannel(0);
                orderRequest.setProductType(Convert.ToInt16(p.SetGetProduct_type));
                orderRequest.setOrderStatus(12);
                orderRequest.setBuySell(0);
                orderRequest.setVenueScripCode(p.SetGetScripCode);
                orderRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                orderRequest.setInitRequest(true);
                orderRequest.setDirection(0);
                orderRequest.setMisc2("");
                orderRequest.setMisc1("");
                //get order book report handler and process--//

                OMSMessagingAPI.Messages.Report.Response.ReportResponse reportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getOrderBook(orderRequest);
                // Only error code 0 reads the Result table; a missing table makes setOrderinfo
                // throw internally, which it turns into -1.
                if (reportResponse.getDTOHeader().getErrorCode() == 0)
                {
                    DataTable dtTemp = reportResponse.getDataset().Tables["Result"];
                    return setOrderinfo(dtTemp);

                }
                else
                {
                    // An error reply, including the code used for an empty order book, counts as
                    // nothing to cancel, so panicSquareOff goes on to send the square-off.
                    return 0;
                }
            }
            catch (Exception ex)
            {

                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in CancelOrder() in portfolio:" + ex.Message);
                return -1;
            }
        }
        /// <summary>
        /// Sends one cancel per row and returns the result of the last row only. With no rows, the
        /// result stays 0. An exception, such as a blank TransID or LegNo failing to parse, stops
        /// the remaining rows and returns -1.
        /// </summary>
        public int setOrderinfo(DataTable OrdDataTable)
        {
            // Stays 0 when the table has no rows.
            int ret = 0;
            try
            {
                foreach (DataRow rw in OrdDataTable.Rows)
                {
                    OrderInfo p = new OrderInfo();
                    p.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                    // The local GetVal returns an empty string for missing or DBNull cells, so
                    // these ToString calls never receive null.
                    p.SetGetUserName = GetVal(rw, "USERNAME", OrdDataTable).ToString();
                    p.SetGetTransID = long.Parse(GetVal(rw, "TransID", OrdDataTable).ToString());
                    p.SetGetLegNo = int.Parse(GetVal(rw, "LegNo", OrdDataTable).ToString());
                    p.SetGetOrdering_User_id = GetVal(rw, "EnteringUserCode", OrdDataTable).ToString();
                    p.SetGetOrdering_client_id = GetVal(rw, "OrderingUserCode", OrdDataTable).ToString();
                    p.SetGetProduct_type = GetVal(rw, "ProductType", OrdDataTable).ToString();
                    p.SetGetTradingSession = GetVal(rw, "MARKETPHASE", OrdDataTable).ToString();
                    p.SetGetExchange = GetVal(rw, "VenueCode", OrdDataTable).ToString();
                    p.SetGetLookup_symbol = GetVal(rw, "SecurityCode", OrdDataTable).ToString();
                    // Segment, ExpirationDate, PendingQty, DisclosedQuantity and ExecQty are
                    // passed as the raw cell objects, not as strings, so conversion is left to the
                    // OrderInfo setters.
                    p.SetGetSegment = GetVal(rw, "Segment", OrdDataTable);
                    p.SetGetInstType = GetVal(rw, "InstrumentType", OrdDataTable).ToString();
                    p.SetGetSeries = GetVal(rw, "Series", OrdDataTable).ToString();
                    p.SetGetStrikePrice = GetVal(rw, "StrikePrice", OrdDataTable).ToString();
                    p.SetGetExpDate = GetVal(rw, "ExpirationDate", OrdDataTable);
                    p.SetGetCallPut = GetVal(rw, "CallPut", OrdDataTable).ToString();
                    p.SetGetStyle = GetVal(rw, "Style", OrdDataTable).ToString();
                    p.SetGetQty = GetVal(rw, "PendingQty", OrdDataTable);
                    p.SetGetDiscQty = GetVal(rw, "DisclosedQuantity", OrdDataTable);
                    p.SetGetPrice = GetVal(rw, "Price", OrdDataTable).ToString();
                    p.SetGetBookedPrice = GetVal(rw, "BookedPrice", OrdDataTable).ToString();
                    p.SetGetScripCode = GetVal(rw, "VenueScripCode", OrdDataTable).ToString();
                    p.SetGetBuy_sell = GetVal(rw, "BuyorSell", OrdDataTable).ToString();
                    p.SetGetExecAvgRate = GetVal(rw, "ExecAvgRate", OrdDataTable).ToString();
                    p.SetGetExecQty = GetVal(rw, "ExecQty", OrdDataTable);
                    p.SetGetstrOrdStatus = GetVal(rw, "Status", OrdDataTable).ToString();
                    p.SetGetPendingQty = GetVal(rw, "PendingQty", OrdDataTable);
                    // Executed, cancelled and completed orders have nothing pending, so their
                    // pending quantity is forced to 0.
                    if (((OMSMessagingAPI.Messages.FieldType.OrderStatusValues)p.SetGetstrOrdStatus == OMSMessagingAPI.Messages.FieldType.OrderStatusValues.EXE || (OMSMessagingAPI.Messages.FieldType.OrderStatusValues)p.SetGetstrOrdStatus == OMSMessagingAPI.Messages.FieldType.OrderStatusValues.CAN) || (OMSMessagingAPI.Messages.FieldType.OrderStatusValues)p.SetGetstrOrdStatus == OMSMessagingAPI.Messages.FieldType.OrderStatusValues.COMPLTE)
                    {
                        p.SetGetPendingQty = "0";
                    }

                    p.SetGetReducedQty = GetVal(rw, "ReducedQty", OrdDataTable);
                    p.SetGetOrderReplyTime = GetVal(rw, "OrderReplyTime", OrdDataTable).ToString();
                    p.SetGetCurrencyCode = GetVal(rw, "CurrencyCode", OrdDataTable).ToString();
                    p.SetGetChannel = GetVal(rw, "Channel", OrdDataTable).ToString();
                    p.SetGetTriggerPrice = GetVal(rw, "TriggerPrice", OrdDataTable).ToString();
                    p.SetGetPrice_cond = GetVal(rw, "PriceCondition", OrdDataTable).ToString();
                    p.SetGetbIOC = GetVal(rw, "IOC", OrdDataTable).ToString();
                    p.SetGetOrderID = GetVal(rw, "OrderID", OrdDataTable).ToString();
                    p.SetGetTifdate = GetVal(rw, "TIFDATE", OrdDataTable).ToString();
                    p.SetGetTime_cond = GetVal(rw, "TIFCD", OrdDataTable).ToString();
                    p.SetGetMFQty = GetVal(rw, "MINIMUMFILLQTY", OrdDataTable).ToString();

                    p.SetGetOrderSubType = GetVal(rw, "ORDERSUBTYPE", OrdDataTable).ToString();
                    p.SetGetCustodianID = GetVal(rw, "CUSTODIANID", OrdDataTable).ToString();
                    p.SetGetClient_type = GetVal(rw, "CLIENTTYPE", OrdDataTable).ToString();
                    p.SetGetorder_source = GetVal(rw, "ORDERSOURCE", OrdDataTable).ToString();
                    p.SetGetPurchaseType = GetVal(rw, "PURCHASETYPE", OrdDataTable).ToString();
                    p.SetGetDepositorySettlement = GetVal(rw, "DEPOSITORYSETTLEMENT", OrdDataTable).ToString();
                    p.SetGetDpId = GetVal(rw, "DPID", OrdDataTable).ToString();
                    p.SetGetDPClientCode = GetVal(rw, "DPCLIENTCODE", OrdDataTable).ToString();
                    p.SetGetOrderingUserCode2 = GetVal(rw, "ORDERINGUSERCODE2", OrdDataTable).ToString();
                    p.SetGetOrderingUserCode3 = GetVal(rw, "ORDERINGUSERCODE3", OrdDataTable).ToString();
                    p.SetGetFolioNumber = GetVal(rw, "FOLIONO", OrdDataTable).ToString();
                    p.SetGetMOH = GetVal(rw, "MOH", OrdDataTable).ToString();
                    p.SetGetUserRemarks = GetVal(rw, "REMARKS", OrdDataTable).ToString();
                    p.SetGetSequenceid = GetVal(rw, "SequenceId", OrdDataTable).ToString();

                    int Iss = 0;
                    // DNC uses TryParse, so a blank or bad cell gives 0 instead of an exception.
                    Int32.TryParse(GetVal(rw, "DNC", OrdDataTable).ToString(), out Iss);
                    p.SetGetDNC = Iss;
                    p.SetGetGroupName = GetVal(rw, "Groupid", OrdDataTable).ToString();
                    p.SetGetSendOrderType = 3;
                    p.SetGetSendOrderType = 3;
                    p.SetGetOrder_type = 3;
                    // Each cancel is sent before the next row is read; an exception on a later row
                    // does not undo cancels already sent.
                    ret = sendcancelordertoOMS(p);


                }
                // Only the last row's result is returned.
                return ret;
            }
            catch (Exception er)
            {

                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in setOrderinfo() in portfolio:" + er.Message);
                return -1;
            }
        }
        /// <summary>
        /// Returns the cell value, or an empty string when the table has no such column or the cell
        /// is DBNull. Callers can therefore call ToString without a null check, but a blank value
        /// passed to long.Parse or int.Parse still throws.
        /// </summary>
        private object GetVal(DataRow rw, String fieldName, DataTable OrdDataTable)
        {
            Object rowval = null;
            String strDef = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                rowval = rw[fieldName];
            }
            else
            {
                rowval = strDef;
            }
            return rowval;
        }
        /// <summary>
        /// Copies the order's fields into a fresh OrderInfo, overrides the user, remarks, Misc3 and
        /// order-type fields, and sends it through SendBulkCancelOrders on a new OMSWrapper,
        /// returning that call's result. A caught exception is logged and returns -1.
        /// </summary>
        public int sendcancelordertoOMS(OrderInfo p_OrderInfoDetails)
        {
            try
            {
                OMSWrapper objOMS = new OMSWrapper();
                OrderInfo theOrderInst = new OrderInfo();
                theOrderInst.SetGetSequenceid = p_OrderInfoDetails.SetGetSequenceid;
                theOrderInst.SetGetTransactionPassword = p_OrderInfoDetails.SetGetTransactionPassword;
                theOrderInst.SetGetOrderElaspedTime = p_OrderInfoDetails.SetGetOrderElaspedTime;
                theOrderInst.SetGetUserRemarks = p_OrderInfoDetails.SetGetUserRemarks;
                theOrderInst.SetGetLotSize = p_OrderInfoDetails.SetGetLotSize;
                theOrderInst.SetGetPriceNumerator = p_OrderInfoDetails.SetGetPriceNumerator;
                theOrderInst.SetGetPriceDenominator = p_OrderInfoDetails.SetGetPriceDenominator;
                theOrderInst.SetGetGeneralNumerator = p_OrderInfoDetails.SetGetGeneralNumerator;
                theOrderInst.SetGetGeneralDenominator = p_OrderInfoDetails.SetGetGeneralDenominator;
                theOrderInst.SetGetTradeNumber = p_OrderInfoDetails.SetGetTradeNumber;
                theOrderInst.SetGetFolioNumber = p_OrderInfoDetails.SetGetFolioNumber;
                theOrderInst.SetGetClient2Name = p_OrderInfoDetails.SetGetClient2Name;
                theOrderInst.SetGetClient3Name = p_OrderInfoDetails.SetGetClient3Name;
                theOrderInst.SetGetClient2Pan = p_OrderInfoDetails.SetGetClient2Pan;
                theOrderInst.SetGetClient3Pan = p_OrderInfoDetails.SetGetClient3Pan;
                theOrderInst.SetGetClient2Kyc = p_OrderInfoDetails.SetGetClient2Kyc;
                theOrderInst.SetGetClient3Kyc = p_OrderInfoDetails.SetGetClient3Kyc;
                theOrderInst.SetGetOrderingUserCode3 = p_OrderInfoDetails.SetGetOrderingUserCode3;
                theOrderInst.SetGetOrderingUserCode2 = p_OrderInfoDetails.SetGetOrderingUserCode2;
                theOrderInst.SetGetDpId = p_OrderInfoDetails.SetGetDpId;
                theOrderInst.SetGetDPClientCode = p_OrderInfoDetails.SetGetDPClientCode;

                theOrderInst.SetGetPurchaseType = p_OrderInfoDetails.SetGetPurchaseType;
                theOrderInst.SetGetDprCeil = p_OrderInfoDetails.SetGetDprCeil;
                theOrderInst.SetGetDprFloor = p_OrderInfoDetails.SetGetDprFloor;
                theOrderInst.SetGetProtectionPerc = p_OrderInfoDetails.SetGetProtectionPerc;
                theOrderInst.SetGetLot = p_OrderInfoDetails.SetGetLot;
                theOrderInst.SetGetPhoneNo = p_OrderInfoDetails.SetGetPhoneNo;
                theOrderInst.SetGetUnits = p_OrderInfoDetails.SetGetUnits;
                theOrderInst.SetGetBatchOrdID = p_OrderInfoDetails.SetGetBatchOrdID;
                theOrderInst.SetGetOrdReqPrice = p_OrderInfoDetails.SetGetOrdReqPrice;
                theOrderInst.SetGetOrdReqQty = p_OrderInfoDetails.SetGetOrdReqQty;
                theOrderInst.SetGetFixAccountID = p_OrderInfoDetails.SetGetFixAccountID;
                theOrderInst.SetGetFixType = p_OrderInfoDetails.SetGetFixType;
                theOrderInst.SetGetInternalTransID = p_OrderInfoDetails.SetGetInternalTransID;
                theOrderInst.SetGetExternalTransID = p_OrderInfoDetails.SetGetExternalTransID;
                theOrderInst.SetGetCustodianID = p_OrderInfoDetails.SetGetCustodianID;
                theOrderInst.SetGetUserName = p_OrderInfoDetails.SetGetUserName;
                theOrderInst.SetGetInstType = p_OrderInfoDetails.SetGetInstType;
                theOrderInst.SetGetSeries = p_OrderInfoDetails.SetGetSeries;
                theOrderInst.SetGetCallPut = p_OrderInfoDetails.SetGetCallPut;
                theOrderInst.SetGetbIOC = p_OrderInfoDetails.SetGetbIOC;
                theOrderInst.SetGetAnywhereTrade = p_OrderInfoDetails.SetGetAnywhereTrade;
                theOrderInst.SetGetorder_source = p_OrderInfoDetails.SetGetorder_source;
                theOrderInst.SetGetstrOrdStatus = p_OrderInfoDetails.SetGetstrOrdStatus;
                theOrderInst.SetGetSegment = p_OrderInfoDetails.SetGetSegment;
                theOrderInst.SetGetPrice_cond = p_OrderInfoDetails.SetGetPrice_cond;
                theOrderInst.SetGetProduct_type = p_OrderInfoDetails.SetGetProduct_type;
                theOrderInst.SetGetTradingSession = p_OrderInfoDetails.SetGetTradingSession;
                theOrderInst.SetGetBuy_sell = p_OrderInfoDetails.SetGetBuy_sell;
                theOrderInst.SetGetOrder_type = p_OrderInfoDetails.SetGetOrder_type;
                theOrderInst.SetGetOrderReply_type = p_OrderInfoDetails.SetGetOrderReply_type;
                theOrderInst.SetGetOTOrdReceiverRpl_type = p_OrderInfoDetails.SetGetOTOrdReceiverRpl_type;
                theOrderInst.SetGetStyle = p_OrderInfoDetails.SetGetStyle;
                theOrderInst.SetGetLegNo = p_OrderInfoDetails.SetGetLegNo;
                theOrderInst.SetGetLookup_symbol = p_OrderInfoDetails.SetGetLookup_symbol;
                theOrderInst.SetGetScripCode = p_OrderInfoDetails.SetGetScripCode;
                theOrderInst.SetGetOrdering_client_id = p_OrderInfoDetails.SetGetOrdering_client_id;
                theOrderInst.SetGetClient_type = p_OrderInfoDetails.SetGetClient_type;
                theOrderInst.SetGetTime_cond = p_OrderInfoDetails.SetGetTime_cond;
                theOrderInst.SetGetRemarks = p_OrderInfoDetails.SetGetRemarks;
                theOrderInst.SetGetstrClientName = p_OrderInfoDetails.SetGetstrClientName;
                theOrderInst.SetGetstrInstrId = p_OrderInfoDetails.SetGetstrInstrId;
                theOrderInst.SetGetStrikePrice = p_OrderInfoDetails.SetGetStrikePrice;
                theOrderInst.SetGetOrderID = p_OrderInfoDetails.SetGetOrderID;
                theOrderInst.SetGetExecAvgRate = p_OrderInfoDetails.SetGetExecAvgRate;
                theOrderInst.SetGetExecQty = p_OrderInfoDetails.SetGetExecQty;
                theOrderInst.SetGetLastExecQty = p_OrderInfoDetails.SetGetLastExecQty;
                theOrderInst.SetGetLastExecRate = p_OrderInfoDetails.SetGetLastExecRate;
                theOrderInst.SetGetReducedQty = p_OrderInfoDetails.SetGetReducedQty;
                theOrderInst.SetGetPendingQty = p_OrderInfoDetails.SetGetPendingQty;
                theOrderInst.SetGetOrderReplyTime = p_OrderInfoDetails.SetGetOrderReplyTime;
                theOrderInst.SetGetCurrencyCode = p_OrderInfoDetails.SetGetCurrencyCode;
                theOrderInst.SetGetChannel = p_OrderInfoDetails.SetGetChannel;
                theOrderInst.SetGetQty = p_OrderInfoDetails.SetGetQty;
                theOrderInst.SetGetMFQty = p_OrderInfoDetails.SetGetMFQty;
                theOrderInst.SetGetPrice = p_OrderInfoDetails.SetGetPrice;
                theOrderInst.SetGetBookedPrice = p_OrderInfoDetails.SetGetBookedPrice;
                theOrderInst.SetGetTriggerPrice = p_OrderInfoDetails.SetGetTriggerPrice;
                theOrderInst.SetGetDiscQty = p_OrderInfoDetails.SetGetDiscQty;
                theOrderInst.SetGetTransID = p_OrderInfoDetails.SetGetTransID;
                theOrderInst.SetGetOTOslNo = p_OrderInfoDetails.SetGetOTOslNo;
                theOrderInst.SetGetOTRMsgSlNo = p_OrderInfoDetails.SetGetOTRMsgSlNo;
                theOrderInst.SetGetErrorData = p_OrderInfoDetails.SetGetErrorData;
                theOrderInst.SetGetIsTriggered = p_OrderInfoDetails.SetGetIsTriggered;
                theOrderInst.SetGetIsModifyPending = p_OrderInfoDetails.SetGetIsModifyPending;
                theOrderInst.SetGetVenueErrorMsg = p_OrderInfoDetails.SetGetVenueErrorMsg;

                theOrderInst.SetGetVenueErrorMsg = p_OrderInfoDetails.SetGetVenueErrorMsg;
                theOrderInst.SetGetECErrorMsg = p_OrderInfoDetails.SetGetECErrorMsg;
                theOrderInst.SetGetTifdate = p_OrderInfoDetails.SetGetTifdate;
                theOrderInst.SetGetOpenClose = p_OrderInfoDetails.SetGetOpenClose;
                theOrderInst.SetGetOrderSubType = p_OrderInfoDetails.SetGetOrderSubType;

                theOrderInst.SetGetAppType = p_OrderInfoDetails.SetGetAppType;
                theOrderInst.SetGetOnlineOrderType = p_OrderInfoDetails.SetGetOnlineOrderType;

                theOrderInst.SetGetSendOrderType = p_OrderInfoDetails.SetGetSendOrderType;

                theOrderInst.SetGetCounterClientID = p_OrderInfoDetails.SetGetCounterClientID;
                theOrderInst.SetGetExchange = p_OrderInfoDetails.SetGetExchange;
    
                // The ordering user is replaced by the logged-in user, so the cancel goes out
                // under this session's user even for an order entered by someone else.
                theOrderInst.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                theOrderInst.SetGetOrdering_client_id = theOrderInst.SetGetOrdering_client_id;
                // A fixed remark marks every cancel sent from this form.
                theOrderInst.SetGetRemarks = "Automatic Cansel";
                theOrderInst.SetGetMisc3 = "";
                theOrderInst.SetGetSendOrderType = 3;
                theOrderInst.SetGetSendOrderType = 3;
                theOrderInst.SetGetOrder_type = 3;
                // The wrapper's return value passes unchanged up through setOrderinfo and
                // CancelOrder.
                return objOMS.SendBulkCancelOrders(theOrderInst);
            }
            catch (Exception er)
            {

                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in sendcancelordertoOMS() in portfolio:" + er.Message);
                return -1;
            }
        }
                  
    }
}

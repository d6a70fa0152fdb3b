/*
 * Order-entry window for NSE cash-segment orders that are passed to an OnlineClientOrd object
 * rather than sent from the form itself. The constructor binds the product and price-condition
 * lists, takes the NSE helper from the shared exchange table and loads its symbols. One FillOrder
 * overload primes the form for a new order from a market record; the other primes it from an
 * existing OrderInfo for a modification or batch edit. SubmitOrder checks the dealer's client
 * code, lets ValidateOrder copy the controls into a fresh OrderInfo, shows the optional
 * confirmation and trade-to-trade prompts, then calls OnlineSendNewOrder or OnlineModifyOrder.
 * Closing is cancelled and handed to the MDI parent's handler, and window position and font style
 * are kept through SaveAndRestore3.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Logging;
using Trading;
using OMSMessagingAPI;

namespace OnlineClientReports
{
    /// <summary>
    /// The form has two modes, new order and modification, chosen by m_ModifyOrder. SetControls
    /// switches which controls are visible and editable, and ValidateOrder skips the series check
    /// in modification mode.
    /// </summary>
    public class OnlineOrderNSE : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only in the constructor, and only when an NSE entry exists. ValidateOrder uses it
        /// for the scrip code and LoadTickSize uses it for the price step, so both depend on that
        /// entry having been present when the form was built.
        /// </summary>
        private Trading.ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Background colour last chosen by ColorChange. It keeps its previous value when the
        /// product is neither CASH nor INTRADAY.
        /// </summary>
        private System.Drawing.Color Froecolorlabels;
        /// <summary>
        /// Replaced with a new OrderInfo on every submit or save, so it holds only what
        /// ValidateOrder copied from the controls. FillOrder's modification overload briefly points
        /// it at the incoming order.
        /// </summary>
        private Trading.OrderInfo m_OrdInfo;
        /// <summary>
        /// The order being modified or edited from a batch. Its AppType is copied into the
        /// modification, and CloseWithoutModify saves it back unchanged when a batch edit is
        /// abandoned.
        /// </summary>
        private Trading.OrderInfo m_ModifyOrdInfo;
        private Trading.OMSWrapper m_Order;
        /// <summary>
        /// Executed quantity of the order under modification, carried unchanged into the outgoing
        /// modification.
        /// </summary>
        private double n_ExecQty;
        private Trading.MdiTrading m_frmMdi;
        private Trading.CustomInfo pCustomInfo;
        private Trading.OrderFactory m_ordFactory;
        /// <summary>
        /// Routes new orders and modifications. SubmitOrder treats a return of 0 as success.
        /// </summary>
        public OnlineClientOrd m_OnlineOrd;

        /// <summary>
        /// Backs cmbProduct: the key is the value written into the order and compared by the
        /// handlers, and the value is the text shown.
        /// </summary>
        private Dictionary<string, string> m_ProductType;
        /// <summary>
        /// Backs cmbPriceCond: the keys LMT, MKT and STL drive OnPriceCondSelectedValue_Change and
        /// ValidateOrder, and the values are localised display texts.
        /// </summary>
        private Dictionary<string, string> m_PriceCond;
        /// <summary>
        /// Series the exchange helper reports as trade-to-trade, refreshed by every LoadSeries.
        /// While it is null, both trade-to-trade helpers treat every series as ordinary.
        /// </summary>
        private List<string> TrdTTrd;
        /// <summary>
        /// Default price step for the arrow keys. LoadTickSize overwrites it with the selected
        /// symbol's tick before each step.
        /// </summary>
        private double TICK_SIZE = 0.01;
        /// <summary>
        /// Transaction id of the order being modified. SubmitOrder copies it into the new
        /// OrderInfo.
        /// </summary>
        private long m_TrandId;
        /// <summary>
        /// True only after FillOrder is called for a modification. It locks side, symbol, series,
        /// product and client code, and makes ValidateOrder skip the series check and leave the
        /// series unset.
        /// </summary>
        private bool m_ModifyOrder;
        /// <summary>
        /// Client-code prefix for dealer logins, read from connection settings in the constructor
        /// and empty for client logins. It prefills txtClienttype, sets where the caret lands, and
        /// lets Enter detect a client code that was never typed past the prefix.
        /// </summary>
        private string DealerLoc = "";
        /// <summary>
        /// Set when the form edits an order from a batch. While it is set, closing saves the
        /// original order back instead of dropping it.
        /// </summary>
        private bool b_BatchOrder;

        //easiest way to save forms position and font style
        private SaveAndRestore3 saveNrestre;
        /// <summary>
        /// Filled by LoadFormPosition in the Load handler. A null value means no saved position,
        /// and the form keeps its default location.
        /// </summary>
        private String FormXPos;
        private String FormYPos;
        /// <summary>
        /// Static, so every instance shares one saved position. Each constructor resets it to the
        /// defaults, and saving or loading a position updates it.
        /// </summary>
        public static int xPos;
        public static int yPos;
        private System.Windows.Forms.ToolStrip tsOrderForm;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.Label lblDPRValue;
        private System.Windows.Forms.GroupBox gboxBuySell;
        private System.Windows.Forms.RadioButton rdbtnSell;
        private System.Windows.Forms.RadioButton rdbtnBuy;
        private System.Windows.Forms.Label lblBuySell;
        private System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtTriggerPrice;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtClienttype;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.CheckBox chkIOC;
        private System.Windows.Forms.ComboBox cmbPriceCond;
        private System.Windows.Forms.ComboBox cmbTimeCond;
        private System.Windows.Forms.ComboBox cmbProduct;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtDiscQty;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbClientType;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblTrdTTrd;
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem savePositionToolStripMenuItem;
        private ToolStripMenuItem fontStyleToolStripMenuItem;
        private ToolStripMenuItem regularToolStripMenuItem;
        private ToolStripMenuItem boldToolStripMenuItem;
        private Label label16;
        private RadioButton rdbtnBuyToCover;
        private RadioButton rdbtnShortSell;
        private Label label2;
        private TextBox txtOrderType;

        /// <summary>
        /// The designer setup must run first because the list bindings and the symbol load write
        /// into its controls.
        /// </summary>
        public OnlineOrderNSE(Trading.MdiTrading frmMdi, OnlineClientOrd OnlineOrd)
        {
            InitializeComponent();
            m_frmMdi = frmMdi;
            m_OnlineOrd = OnlineOrd;

            saveNrestre = new SaveAndRestore3();
            m_ordFactory = new Trading.OrderFactory();
            // Both lists are bound before the NSE check, so the product and price-condition combos
            // are filled even when the constructor returns early.
            GetPriceCond();
            GetProductType();

            // Fallback coordinates that the font-style menu handlers pass to SaveAndRestore3 until
            // a position is loaded or saved.
            xPos = 33;
            yPos = 483;

            // Without an NSE entry, nothing below runs: a_ExgHelper stays null, the symbol list
            // stays empty and DealerLoc stays empty.
            if (!MdiTrading.CurrentExchanges.ContainsKey("NSE")) return;

            this.a_ExgHelper = MdiTrading.CurrentExchanges["NSE"];
            LoadSymbols();

            if (MdiTrading.UserDetails!=null)
            {
                // A client login may trade only for itself, so its user code is fixed as the
                // client code and the box is locked. A dealer instead gets the location prefix to
                // type after.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    this.txtClienttype.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    this.txtClienttype.Enabled = false;
                    this.txtClienttype.BackColor = System.Drawing.Color.White;
                }
                else
                {
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                }
            }


        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Beyond placement, it wires the shared handlers: both price boxes use
        /// the same key filters, the series combo reuses the symbol's upper-casing TextChanged
        /// handler, KeyPreview lets OrderNSE_KeyDown see Enter and Escape from any control, and
        /// FormClosing is routed to the close logic.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineOrderNSE));
            this.tsOrderForm = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblDPRValue = new System.Windows.Forms.Label();
            this.gboxBuySell = new System.Windows.Forms.GroupBox();
            this.rdbtnShortSell = new System.Windows.Forms.RadioButton();
            this.rdbtnBuyToCover = new System.Windows.Forms.RadioButton();
            this.rdbtnSell = new System.Windows.Forms.RadioButton();
            this.rdbtnBuy = new System.Windows.Forms.RadioButton();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtClienttype = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.chkIOC = new System.Windows.Forms.CheckBox();
            this.cmbPriceCond = new System.Windows.Forms.ComboBox();
            this.cmbTimeCond = new System.Windows.Forms.ComboBox();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtDiscQty = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbClientType = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblTrdTTrd = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.savePositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label16 = new System.Windows.Forms.Label();
            this.txtOrderType = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tsOrderForm.SuspendLayout();
            this.gboxBuySell.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tsOrderForm
            // 
            this.tsOrderForm.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsOrderForm.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1});
            this.tsOrderForm.Location = new System.Drawing.Point(0, 0);
            this.tsOrderForm.Name = "tsOrderForm";
            this.tsOrderForm.Size = new System.Drawing.Size(919, 25);
            this.tsOrderForm.TabIndex = 34;
            this.tsOrderForm.Text = "toolStrip1";
            this.tsOrderForm.Visible = false;
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripLabel1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(75, 22);
            this.toolStripLabel1.Text = "Order Form";
            // 
            // cmbSeries
            // 
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(354, 15);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(63, 21);
            this.cmbSeries.TabIndex = 4;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            this.cmbSeries.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            this.cmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSeries_KeyDown);
            // 
            // lblDPRValue
            // 
            this.lblDPRValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPRValue.ForeColor = System.Drawing.Color.White;
            this.lblDPRValue.Location = new System.Drawing.Point(384, 59);
            this.lblDPRValue.MinimumSize = new System.Drawing.Size(100, 13);
            this.lblDPRValue.Name = "lblDPRValue";
            this.lblDPRValue.Size = new System.Drawing.Size(100, 13);
            this.lblDPRValue.TabIndex = 113;
            // 
            // gboxBuySell
            // 
            this.gboxBuySell.Controls.Add(this.rdbtnShortSell);
            this.gboxBuySell.Controls.Add(this.rdbtnBuyToCover);
            this.gboxBuySell.Controls.Add(this.rdbtnSell);
            this.gboxBuySell.Controls.Add(this.rdbtnBuy);
            this.gboxBuySell.Controls.Add(this.lblBuySell);
            this.gboxBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gboxBuySell.ForeColor = System.Drawing.Color.White;
            this.gboxBuySell.Location = new System.Drawing.Point(23, -2);
            this.gboxBuySell.Name = "gboxBuySell";
            this.gboxBuySell.Size = new System.Drawing.Size(104, 89);
            this.gboxBuySell.TabIndex = 19;
            this.gboxBuySell.TabStop = false;
            this.gboxBuySell.Text = "Cash";
            // 
            // rdbtnShortSell
            // 
            this.rdbtnShortSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnShortSell.ForeColor = System.Drawing.Color.White;
            this.rdbtnShortSell.Location = new System.Drawing.Point(7, 71);
            this.rdbtnShortSell.Name = "rdbtnShortSell";
            this.rdbtnShortSell.Size = new System.Drawing.Size(88, 15);
            this.rdbtnShortSell.TabIndex = 23;
            this.rdbtnShortSell.Text = "Short Sell";
            this.rdbtnShortSell.UseVisualStyleBackColor = false;
            this.rdbtnShortSell.Click += new System.EventHandler(this.rdbtnBuySell_Click);
            // 
            // rdbtnBuyToCover
            // 
            this.rdbtnBuyToCover.AutoSize = true;
            this.rdbtnBuyToCover.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnBuyToCover.ForeColor = System.Drawing.Color.White;
            this.rdbtnBuyToCover.Location = new System.Drawing.Point(7, 34);
            this.rdbtnBuyToCover.Name = "rdbtnBuyToCover";
            this.rdbtnBuyToCover.Size = new System.Drawing.Size(96, 17);
            this.rdbtnBuyToCover.TabIndex = 21;
            this.rdbtnBuyToCover.Text = "Buy to cover";
            this.rdbtnBuyToCover.UseVisualStyleBackColor = false;
            this.rdbtnBuyToCover.Click += new System.EventHandler(this.rdbtnBuySell_Click);
            // 
            // rdbtnSell
            // 
            this.rdbtnSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnSell.ForeColor = System.Drawing.Color.White;
            this.rdbtnSell.Location = new System.Drawing.Point(7, 54);
            this.rdbtnSell.Name = "rdbtnSell";
            this.rdbtnSell.Size = new System.Drawing.Size(49, 17);
            this.rdbtnSell.TabIndex = 22;
            this.rdbtnSell.Text = "Sell";
            this.rdbtnSell.UseVisualStyleBackColor = false;
            this.rdbtnSell.Click += new System.EventHandler(this.rdbtnBuySell_Click);
            // 
            // rdbtnBuy
            // 
            this.rdbtnBuy.Checked = true;
            this.rdbtnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnBuy.ForeColor = System.Drawing.Color.White;
            this.rdbtnBuy.Location = new System.Drawing.Point(7, 16);
            this.rdbtnBuy.Name = "rdbtnBuy";
            this.rdbtnBuy.Size = new System.Drawing.Size(49, 17);
            this.rdbtnBuy.TabIndex = 20;
            this.rdbtnBuy.TabStop = true;
            this.rdbtnBuy.Text = "Buy";
            this.rdbtnBuy.UseVisualStyleBackColor = false;
            this.rdbtnBuy.Click += new System.EventHandler(this.rdbtnBuySell_Click);
            // 
            // lblBuySell
            // 
            this.lblBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBuySell.ForeColor = System.Drawing.Color.White;
            this.lblBuySell.Location = new System.Drawing.Point(11, 37);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(84, 19);
            this.lblBuySell.TabIndex = 33;
            this.lblBuySell.Text = "BS";
            this.lblBuySell.Visible = false;
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(406, 48);
            this.label17.MinimumSize = new System.Drawing.Size(27, 13);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 13);
            this.label17.TabIndex = 112;
            this.label17.Text = "DPR";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.label1.Location = new System.Drawing.Point(1, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 76);
            this.label1.TabIndex = 82;
            this.label1.Text = "NSE";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTriggerPrice.Location = new System.Drawing.Point(606, 15);
            this.txtTriggerPrice.MaxLength = 10;
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(60, 21);
            this.txtTriggerPrice.TabIndex = 8;
            this.txtTriggerPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtTriggerPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(668, 15);
            this.txtRemarks.MaxLength = 15;
            this.txtRemarks.MinimumSize = new System.Drawing.Size(93, 21);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(93, 21);
            this.txtRemarks.TabIndex = 9;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(668, 1);
            this.label7.MinimumSize = new System.Drawing.Size(48, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 97;
            this.label7.Text = "Remarks";
            // 
            // txtClienttype
            // 
            this.txtClienttype.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClienttype.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClienttype.Location = new System.Drawing.Point(197, 57);
            this.txtClienttype.MaxLength = 20;
            this.txtClienttype.Name = "txtClienttype";
            this.txtClienttype.Size = new System.Drawing.Size(71, 21);
            this.txtClienttype.TabIndex = 12;
            this.txtClienttype.Enter += new System.EventHandler(this.txtClientId_Enter);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(606, 1);
            this.label5.MinimumSize = new System.Drawing.Size(67, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 101;
            this.label5.Text = "Trigger Price";
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(484, 15);
            this.txtQty.MaxLength = 10;
            this.txtQty.MinimumSize = new System.Drawing.Size(59, 21);
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(59, 21);
            this.txtQty.TabIndex = 6;
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // chkIOC
            // 
            this.chkIOC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIOC.ForeColor = System.Drawing.Color.White;
            this.chkIOC.Location = new System.Drawing.Point(341, 61);
            this.chkIOC.Name = "chkIOC";
            this.chkIOC.Size = new System.Drawing.Size(45, 17);
            this.chkIOC.TabIndex = 14;
            this.chkIOC.Text = "IOC";
            this.chkIOC.UseVisualStyleBackColor = false;
            // 
            // cmbPriceCond
            // 
            this.cmbPriceCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPriceCond.FormattingEnabled = true;
            this.cmbPriceCond.Location = new System.Drawing.Point(419, 15);
            this.cmbPriceCond.Name = "cmbPriceCond";
            this.cmbPriceCond.Size = new System.Drawing.Size(63, 21);
            this.cmbPriceCond.TabIndex = 5;
            this.cmbPriceCond.SelectedValueChanged += new System.EventHandler(this.OnPriceCondSelectedValue_Change);
            // 
            // cmbTimeCond
            // 
            this.cmbTimeCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimeCond.FormattingEnabled = true;
            this.cmbTimeCond.Items.AddRange(new object[] {
            "DAY"});
            this.cmbTimeCond.Location = new System.Drawing.Point(763, 15);
            this.cmbTimeCond.Name = "cmbTimeCond";
            this.cmbTimeCond.Size = new System.Drawing.Size(60, 21);
            this.cmbTimeCond.TabIndex = 10;
            this.cmbTimeCond.TabStop = false;
            // 
            // cmbProduct
            // 
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Location = new System.Drawing.Point(194, 15);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(64, 21);
            this.cmbProduct.TabIndex = 2;
            this.cmbProduct.SelectedIndexChanged += new System.EventHandler(this.cmbProduct_SelectedIndexChanged);
            this.cmbProduct.SelectedValueChanged += new System.EventHandler(this.cmbProduct_SelectedValueChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Enabled = false;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(821, 40);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(10, 24);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.OnSave_Click);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(259, 15);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(93, 21);
            this.cmbSymbol.TabIndex = 3;
            this.cmbSymbol.Leave += new System.EventHandler(this.Combo_Leave);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(764, 1);
            this.label15.MinimumSize = new System.Drawing.Size(61, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(61, 13);
            this.label15.TabIndex = 110;
            this.label15.Text = "Time Cond.";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(645, 55);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 24);
            this.btnClose.TabIndex = 17;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(545, 1);
            this.label3.MinimumSize = new System.Drawing.Size(30, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(30, 13);
            this.label3.TabIndex = 93;
            this.label3.Text = "Price";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(583, 55);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(60, 24);
            this.btnClear.TabIndex = 16;
            this.btnClear.Text = "Cl&ear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(484, 1);
            this.label4.MinimumSize = new System.Drawing.Size(25, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 13);
            this.label4.TabIndex = 95;
            this.label4.Text = "Qty";
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(521, 55);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(60, 24);
            this.btnSubmit.TabIndex = 15;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(545, 15);
            this.txtPrice.MaxLength = 10;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(59, 21);
            this.txtPrice.TabIndex = 7;
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(271, 44);
            this.label10.MinimumSize = new System.Drawing.Size(47, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 13);
            this.label10.TabIndex = 102;
            this.label10.Text = "Disc Qty";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(132, 44);
            this.label9.MinimumSize = new System.Drawing.Size(61, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 104;
            this.label9.Text = "Client Type";
            // 
            // txtDiscQty
            // 
            this.txtDiscQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscQty.Location = new System.Drawing.Point(271, 57);
            this.txtDiscQty.MaxLength = 10;
            this.txtDiscQty.Name = "txtDiscQty";
            this.txtDiscQty.Size = new System.Drawing.Size(63, 21);
            this.txtDiscQty.TabIndex = 13;
            this.txtDiscQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(197, 44);
            this.label8.MinimumSize = new System.Drawing.Size(48, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 105;
            this.label8.Text = "Client ID";
            // 
            // cmbClientType
            // 
            this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClientType.FormattingEnabled = true;
            this.cmbClientType.Items.AddRange(new object[] {
            "CLI"});
            this.cmbClientType.Location = new System.Drawing.Point(132, 57);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Size = new System.Drawing.Size(61, 21);
            this.cmbClientType.TabIndex = 11;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(194, 1);
            this.label11.MinimumSize = new System.Drawing.Size(44, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 106;
            this.label11.Text = "Product";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(419, 1);
            this.label14.MinimumSize = new System.Drawing.Size(62, 13);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 13);
            this.label14.TabIndex = 109;
            this.label14.Text = "Price Cond.";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(259, 1);
            this.label12.MinimumSize = new System.Drawing.Size(41, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 13);
            this.label12.TabIndex = 107;
            this.label12.Text = "Symbol";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(354, 1);
            this.label13.MinimumSize = new System.Drawing.Size(36, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(36, 13);
            this.label13.TabIndex = 108;
            this.label13.Text = "Series";
            // 
            // lblTrdTTrd
            // 
            this.lblTrdTTrd.AutoSize = true;
            this.lblTrdTTrd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblTrdTTrd.ForeColor = System.Drawing.Color.White;
            this.lblTrdTTrd.Location = new System.Drawing.Point(368, 42);
            this.lblTrdTTrd.Name = "lblTrdTTrd";
            this.lblTrdTTrd.Size = new System.Drawing.Size(0, 14);
            this.lblTrdTTrd.TabIndex = 114;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.savePositionToolStripMenuItem,
            this.fontStyleToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(150, 48);
            // 
            // savePositionToolStripMenuItem
            // 
            this.savePositionToolStripMenuItem.Name = "savePositionToolStripMenuItem";
            this.savePositionToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.savePositionToolStripMenuItem.Text = "Save Position";
            this.savePositionToolStripMenuItem.Click += new System.EventHandler(this.savePositionToolStripMenuItem_Click_1);
            // 
            // fontStyleToolStripMenuItem
            // 
            this.fontStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regularToolStripMenuItem,
            this.boldToolStripMenuItem});
            this.fontStyleToolStripMenuItem.Name = "fontStyleToolStripMenuItem";
            this.fontStyleToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            this.fontStyleToolStripMenuItem.Text = "FontStyle";
            // 
            // regularToolStripMenuItem
            // 
            this.regularToolStripMenuItem.Name = "regularToolStripMenuItem";
            this.regularToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.regularToolStripMenuItem.Text = "Regular";
            this.regularToolStripMenuItem.Click += new System.EventHandler(this.regularToolStripMenuItem_Click);
            // 
            // boldToolStripMenuItem
            // 
            this.boldToolStripMenuItem.Name = "boldToolStripMenuItem";
            this.boldToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.boldToolStripMenuItem.Text = "Bold";
            this.boldToolStripMenuItem.Click += new System.EventHandler(this.boldToolStripMenuItem_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(132, 1);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(60, 13);
            this.label16.TabIndex = 116;
            this.label16.Text = "Order Type";
            // 
            // txtOrderType
            // 
            this.txtOrderType.Location = new System.Drawing.Point(132, 15);
            this.txtOrderType.Name = "txtOrderType";
            this.txtOrderType.ReadOnly = true;
            this.txtOrderType.Size = new System.Drawing.Size(61, 20);
            this.txtOrderType.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.label2.Location = new System.Drawing.Point(711, 47);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(131, 31);
            this.label2.TabIndex = 118;
            this.label2.Text = "ONLINE";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // OnlineOrderNSE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(826, 90);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOrderType);
            this.Controls.Add(this.lblTrdTTrd);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.gboxBuySell);
            this.Controls.Add(this.cmbSeries);
            this.Controls.Add(this.lblDPRValue);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtTriggerPrice);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.txtClienttype);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkIOC);
            this.Controls.Add(this.cmbTimeCond);
            this.Controls.Add(this.cmbPriceCond);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbProduct);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cmbClientType);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtDiscQty);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tsOrderForm);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineOrderNSE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Online Order NSE";
            this.RightToLeftLayoutChanged += new System.EventHandler(this.On_FormRightToLeft);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderNSE_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderNSE_KeyDown);
            this.Load += new System.EventHandler(this.OrderNSE_Load_1);
            this.tsOrderForm.ResumeLayout(false);
            this.tsOrderForm.PerformLayout();
            this.gboxBuySell.ResumeLayout(false);
            this.gboxBuySell.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Colours the form by product and side, treating Buy to cover as a buy and Short sell as a
        /// sell. For example, INTRADAY with Sell checked gives PaleVioletRed. Quantity receives
        /// focus first so typing can start straight after a side or product change.
        /// </summary>
        private void ColorChange()
        {
            this.txtQty.Focus();
            this.SuspendLayout();
            if (cmbProduct.SelectedValue.ToString().Equals("CASH"))
            {
                if (this.rdbtnBuy.Checked || this.rdbtnBuyToCover.Checked)
                {
                    Froecolorlabels = System.Drawing.Color.Navy;
                }
                else
                {
                    Froecolorlabels = System.Drawing.Color.IndianRed;
                }
            }
            else if (cmbProduct.SelectedValue.ToString().Equals("INTRADAY"))
            {
                if (this.rdbtnBuy.Checked || this.rdbtnBuyToCover.Checked)
                {
                    Froecolorlabels = System.Drawing.Color.SteelBlue;
                }
                else
                {
                    Froecolorlabels = System.Drawing.Color.PaleVioletRed;
                }

            }
            this.BackColor = Froecolorlabels;
            this.ResumeLayout();
        }
       
        private void LoadLabelColor()
        {
        }

        /// <summary>
        /// With KeyPreview on, this handler runs before the focused control's own KeyDown. Enter
        /// therefore submits from anywhere on the form, and Escape closes it.
        /// </summary>
        private void OrderNSE_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Completes a partly typed symbol to the first list entry that starts with it
                // before validation. When nothing matches, the index becomes -1 and the selection
                // is cleared.
                selectSymbol();
                if (MdiTrading.UserDetails!=null)
                {
                    if (MdiTrading.UserDetails.m_bClient)
                    {
                        SubmitOrder();
                    }
                    else
                    {
                        // For a dealer, a client code still equal to the bare DealerLoc prefix
                        // means no client was entered, so focus goes to that box instead of
                        // submitting.
                        if (this.txtClienttype.Text.Equals(DealerLoc))
                        {
                            txtClienttype.Focus();
                        }
                        else
                        {
                            SubmitOrder();
                        }
                    }
                }              
            }
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.btnClose_Click(null, null);
            }
        }

        /// <summary>
        /// Resets the entry fields but keeps symbol, series, product, price condition and side, so
        /// the same instrument can be ordered again at once.
        /// </summary>
        public void ClearAll()
        {
            this.cmbClientType.SelectedIndex = 0;

            this.cmbTimeCond.SelectedIndex = 0;

            this.chkIOC.Checked = false;
            this.txtDiscQty.Text = "";
            this.txtPrice.Text = "";
            this.txtQty.Text = "";
            this.txtRemarks.Text = "";
            this.txtTriggerPrice.Text = "";
            this.lblDPRValue.Text = "";
            // For a dealer, the box is emptied and then refilled by SetCustomerInfo with either
            // the custom client code or DealerLoc. A client's fixed code is never touched.
            if (!MdiTrading.UserDetails.m_bClient)
            {
                this.txtClienttype.Text = "";
                this.SetCustomerInfo();
                this.cmbSymbol.Focus();
            }
            else
            {
                this.SetCustomerInfo();
                this.txtQty.Focus();
            }
        }

        /// <summary>
        /// Checks only the plain Buy or Sell radio. Buy to cover and Short sell are never chosen
        /// from here. The group caption comes from the resource named by the product.
        /// </summary>
        public void SetBuySell(bool m_bBuy, string strProduct)
        {
            if (m_bBuy)
            {
                this.rdbtnBuy.Checked = true;
            }
            else
            {
                this.rdbtnSell.Checked = true;
            }
            this.gboxBuySell.Text = MdiTrading.resources.GetString(strProduct);
            this.ColorChange();
        }

        /// <summary>
        /// A client login with no custom info changes nothing. With custom info, the client code,
        /// product and price condition come from it in upper case. Otherwise a dealer gets
        /// DealerLoc.
        /// </summary>
        public void SetCustomerInfo()
        {
            if (MdiTrading.UserDetails.m_bClient && pCustomInfo==null)
            {
                return;
            }
            if (pCustomInfo != null)
            {
                this.txtClienttype.Text = pCustomInfo.clientCode.ToString().ToUpper();
                // Assigning the bound combos' values raises their change handlers, which recaption
                // and recolour the form and set which price boxes are enabled.
                this.cmbProduct.SelectedValue = pCustomInfo.product.ToUpper();
                this.cmbPriceCond.SelectedValue = pCustomInfo.orderType.ToUpper();
            }
            else
            {
                this.txtClienttype.Text = DealerLoc;
            }
        }

        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo)
        {
            // Any earlier modification state is dropped first so SetControls re-enables the side,
            // symbol and product controls and reapplies the price-condition rules.
            m_ModifyOrder = false;
            SetControls(m_ModifyOrder);
            // Every new order starts on the first price condition, LMT.
            this.cmbPriceCond.SelectedIndex = 0;
            // Stored before ClearAll because ClearAll calls SetCustomerInfo, which reads this
            // field.
            pCustomInfo = pCustInfo;

            this.ClearAll();
            // Custom info, when given, has already set the product through SetCustomerInfo. The
            // caller's product is used only when there is none.
            if (pCustInfo == null)
            {
                cmbProduct.SelectedValue = strProduct;
            }

            this.SetBuySell(m_bBuy, strProduct);
            this.txtQty.Focus();
            if (pRec != null)
            {
                // Setting the text does not select a list item, so the series list is loaded
                // explicitly for that name.
                this.cmbSymbol.Text = pRec.p_strName;
                LoadSeries();
                // Series from the record is selected only when the symbol's series list contains
                // it. Otherwise the combo keeps whatever GetSeriesCombo left.
                if (cmbSeries.Items.Contains(pRec.p_strSeries))
                {
                    cmbSeries.SelectedItem = pRec.p_strSeries;
                }
                if (m_bBuy)//If individual window buy then ask price populates
                {
                    // For a buy, field 9 is tried first and field 7 is the fallback. Each is
                    // formatted with its own precision.
                    if (pRec.GetFieldByFid(9) != null)
                    {
                        this.txtPrice.Text = ((double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                    }
                    else if (pRec.GetFieldByFid(7) != null)
                    {
                        this.txtPrice.Text = ((double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                    }
                }
                else if (pRec.GetFieldByFid(7) != null)//If individual window sell then bid price populates
                {
                    this.txtPrice.Text = ((double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                }
                // The range label is set only when both fields 73 and 72 exist, shown as the two
                // values joined by " -- ".
                if (pRec.GetFieldByFid(73) != null && pRec.GetFieldByFid(72) != null)
                    this.lblDPRValue.Text = pRec.GetFieldByFid(73).p_Data + " -- " + pRec.GetFieldByFid(72).p_Data;
            }
            else
            {
                this.cmbSymbol.Focus();
            }
        }

        /// <summary>
        /// Populates order values from order information class 
        /// </summary>
        /// <param name="b_Modify">modify flag. If true, then its modification screen</param>
        /// <param name="a_OrdInfo">order information</param>
        public void FillOrder(bool b_Modify, OrderInfo a_OrdInfo, bool b_BatchOrd)
        {
            // Clearing first resets the fields before the order's values are written, and the
            // stored id, executed quantity and original order feed SubmitOrder and
            // CloseWithoutModify.
            ClearAll();
            bool m_bBuy = false;
            m_ModifyOrder = b_Modify;
            b_BatchOrder = b_BatchOrd;
            this.m_OrdInfo = a_OrdInfo;
            this.m_TrandId = a_OrdInfo.SetGetTransID;
            this.m_ModifyOrdInfo = a_OrdInfo;
            this.n_ExecQty = (double)a_OrdInfo.SetGetExecQty;

            // BUYTOCOVER counts as a buy and SHORTSELL as a sell for the radio and colour.
            // lblBuySell carries the exact side because the radios are hidden in modification
            // mode. A side matching none of the four leaves the label unchanged and treats the
            // order as a sell.
            if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
            {
                m_bBuy = true;                
                lblBuySell.Text = "BUY";
            }
            else if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("SELL"))
            {
                m_bBuy = false;
                lblBuySell.Text = "SELL";
            }
            else if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUYTOCOVER"))
            {
                m_bBuy = true;
                lblBuySell.Text = "BUYTOCOVER";
            }
            else if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("SHORTSELL"))
            {
                m_bBuy = false;
                lblBuySell.Text = "SHORTSELL";
            }
            // Controls are set before the data so that assigning the price condition inside
            // SetOrdinfoData gets the last word on which price boxes are enabled.
            SetControls(m_ModifyOrder);
            SetBuySell(m_bBuy, a_OrdInfo.SetGetProduct_type.ToString());
            SetOrdinfoData(m_bBuy, a_OrdInfo);
        }

        /// <summary>
        /// b_ctrl sets whether the side radios are enabled, while m_ModifyOrder sets visibility and
        /// the other locks. Both callers pass m_ModifyOrder, so the two agree.
        /// </summary>
        private void SetControls(bool b_ctrl)
        {
            this.rdbtnBuy.Enabled = !b_ctrl;
            this.rdbtnSell.Enabled = !b_ctrl;
            this.rdbtnBuyToCover.Enabled = !b_ctrl;
            this.rdbtnShortSell.Enabled = !b_ctrl;
            this.rdbtnSell.Visible = !m_ModifyOrder;
            this.rdbtnBuy.Visible = !m_ModifyOrder;
            this.rdbtnBuyToCover.Visible = !m_ModifyOrder;
            this.rdbtnShortSell.Visible = !m_ModifyOrder;
            this.lblBuySell.Visible = m_ModifyOrder;
            // Client code is editable only for a dealer entering a new order.
            this.txtClienttype.Enabled = (!m_ModifyOrder && !MdiTrading.UserDetails.m_bClient);
            this.cmbSymbol.Enabled = !m_ModifyOrder;
            this.cmbProduct.Enabled = !m_ModifyOrder;
            this.cmbTimeCond.Enabled = !m_ModifyOrder;
            this.cmbSeries.Enabled = !m_ModifyOrder;
            if (m_ModifyOrder)
            {
                // In modification mode only quantity, price, disclosed quantity, time and price
                // condition stay editable. Time condition is re-enabled here after being disabled
                // above.
                this.txtQty.Enabled = m_ModifyOrder;
                this.txtPrice.Enabled = m_ModifyOrder;
                this.txtDiscQty.Enabled = m_ModifyOrder;
                this.cmbTimeCond.Enabled = m_ModifyOrder;
                this.cmbPriceCond.Enabled = m_ModifyOrder;
            }
            else
            {
                // For a new order, the current price condition is reapplied to reset the price and
                // trigger boxes, for example after leaving a modification that had MKT.
                this.OnPriceCondSelectedValue_Change(null, null);
            }
        }

        /// <summary>
        /// Populates order window with input order details passed in order information class
        /// </summary>
        /// <param name="m_buy">True for buy and false for sale</param>
        /// <param name="a_OrdInfo">Order information values</param>
        private void SetOrdinfoData(bool m_buy, OrderInfo a_OrdInfo)
        {
            // Only Buy or Sell is checked here, following the buy flag worked out by FillOrder.
            if (m_buy)
            {
                this.rdbtnBuy.Checked = true;
            }
            else
            {
                this.rdbtnSell.Checked = true;
            }
            this.cmbProduct.SelectedValue = a_OrdInfo.SetGetProduct_type.ToString();
            this.cmbPriceCond.SelectedValue = a_OrdInfo.SetGetPrice_cond.ToString();
            String color = this.cmbPriceCond.SelectedValue.ToString();
            // The price box is disabled for MKT even though its text is filled in below.
            if (color == "MKT")
            {
                this.txtPrice.Enabled = false;
            }
            this.cmbSymbol.Text = a_OrdInfo.SetGetLookup_symbol;
            this.cmbSeries.Text = a_OrdInfo.SetGetSeries;
            // Quantity starts from the order's pending quantity, not its original size.
            this.txtQty.Text = a_OrdInfo.SetGetPendingQty.ToString();
            // The stored price is printed, parsed and reprinted with two decimals, so 100.5 shows
            // as 100.50.
            this.txtPrice.Text = double.Parse(a_OrdInfo.SetGetPrice.ToString()).ToString("0.00");
            // Trigger price and disclosed quantity are shown only when above zero. Otherwise their
            // boxes stay blank from ClearAll.
            if ((double)a_OrdInfo.SetGetTriggerPrice > 0)
            {
                this.txtTriggerPrice.Text = double.Parse(a_OrdInfo.SetGetTriggerPrice.ToString()).ToString("0.00");
            }

            this.txtClienttype.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();

            bool ioc = false;
            String strIoC = a_OrdInfo.SetGetbIOC.ToString();
            // IOC is ticked only when the stored text equals the Yes value's name.
            if (strIoC.Equals(OMSMessagingAPI.Messages.FieldType.IocValues.Yes.ToString())) ioc = true;
            this.chkIOC.Checked = ioc;

            if (a_OrdInfo.SetGetClient_type != null)
            {
                this.cmbClientType.SelectedItem = a_OrdInfo.SetGetClient_type.ToString();
            }
            if ((double)a_OrdInfo.SetGetDiscQty > 0)
                this.txtDiscQty.Text = a_OrdInfo.SetGetDiscQty.ToString();
            if (a_OrdInfo.SetGetTime_cond != null)
            {
                this.cmbTimeCond.SelectedItem = a_OrdInfo.SetGetTime_cond.ToString();
            }
            if (a_OrdInfo.SetGetRemarks != null)
            {
                this.txtRemarks.Text = a_OrdInfo.SetGetRemarks;
            }
        }

        /// <summary>
        /// Uses its own lookup of the NSE entry rather than the field, so it works whenever the
        /// exchange is present.
        /// </summary>
        public void LoadSymbols()
        {
            if (MdiTrading.CurrentExchanges.ContainsKey("NSE"))
            {
                ExchangeHelper a_ExgHelper = MdiTrading.CurrentExchanges["NSE"];
                a_ExgHelper.SetAllSymbols(ref cmbSymbol);
            }
        }

        /// <summary>
        /// On a new symbol selection, reloads its series, shows its floor and ceiling, and blanks
        /// the price so the previous symbol's price is not reused. Any exception in the lookup is
        /// ignored, leaving the range label as it was.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbSymbol.SelectedItem != null)
            {
                LoadSeries();
                try
                {
                    string strSym = this.cmbSymbol.SelectedItem.ToString();
                    Symbol a_Symbol = MdiTrading.CurrentExchanges["NSE"].GetSymbol(strSym);

                    if (a_Symbol != null)
                    {
                        this.lblDPRValue.Text = a_Symbol.Floor.ToString() + " -- " + a_Symbol.Ceiling.ToString();
                    }
                    this.txtPrice.Text = "";
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Enter resolves the typed text to the first matching list entry and reloads series.
        /// Because of KeyPreview, the form-level Enter handling has already run by then. Any other
        /// key opens the drop-down so matches are visible while typing.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                }
                this.lblTrdTTrd.Text = "";
                LoadSeries();
                return;
            }
            if (e.KeyCode != System.Windows.Forms.Keys.Escape && e.KeyCode != System.Windows.Forms.Keys.Return)
            {
                if ((cmbSymbol.Items.Count > 0) && (!cmbSymbol.DroppedDown))
                {
                    cmbSymbol.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// Shared close path for the button, Escape, a cancelled FormClosing and a successful
        /// modification. It settles any pending batch order, returns focus to the market-watch grid
        /// when one exists, then defers to the MDI parent.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            CloseWithoutModify();
            if ((MdiTrading.m_ActiveWorkSpc != null) && (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null))
                ((Control)MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll).Focus();
            m_frmMdi.m_OnlineOrderNSE_FormClosing(null, null);
        }

        /// <summary>
        /// When a batch order was opened but not submitted, the original order is saved back to the
        /// order factory and the open batch window. The flag is then cleared so this happens once.
        /// </summary>
        private void CloseWithoutModify()
        {
            if (b_BatchOrder)
            {
                m_ordFactory.SaveOrder(m_ModifyOrdInfo);
                ClearAll();
                if (BatchOrder.m_BatchOrd != null)
                {
                    BatchOrder.m_BatchOrd.SaveOrderLoad(m_ModifyOrdInfo);
                }
                b_BatchOrder = false;
            }
        }

        private void btnSubmit_Click(object sender, System.EventArgs e)
        {
            SubmitOrder();
        }

        private void btnClear_Click(object sender, System.EventArgs e)
        {
            ClearAll();
        }

        //Order will be placed here
        public void SubmitOrder()
        {
            // A dealer whose role id is not "15" may submit only for client codes beginning with
            // the first two characters of the dealer's own user code.
            if (MdiTrading.UserDetails != null)
            {
                if (!MdiTrading.UserDetails.m_bClient && !MdiTrading.UserDetails.SetGetRoleID.Equals("15") && !txtClienttype.Text.StartsWith(MdiTrading.UserDetails.m_UserCode.Substring(0, 2)))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("NotValidClient"), MdiTrading.resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }  
            // Modification state is captured before ValidateOrder runs, and m_OrdInfo is replaced
            // with an empty order. Only fields copied later carry over from the original.
            long TransId = this.m_TrandId;
            bool modify = m_ModifyOrder;
            this.m_OrdInfo = new OrderInfo();
            int result = -1;
            try
            {
                if (ValidateOrder(m_OrdInfo))
                {
                    m_Order = new OMSWrapper();
                    // Declining the trade-to-trade prompt ends the submit with nothing sent.
                    if (!SetTradeTTrdMessage(m_OrdInfo.SetGetSeries))
                        return;
                    //ConfirmationMessage
                    if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                    {
                        // The confirmation is built from resource texts. Any side other than BUY,
                        // including SELL and short sell, uses the sell wording, and MKT orders
                        // show no price.
                        String strheading = "";
                        String strMessage = MdiTrading.resources.GetString("message103");
                        if (m_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                        {
                            strMessage += MdiTrading.resources.GetString("message104");
                        }
                        else
                        {
                            strMessage += MdiTrading.resources.GetString("message105");
                        }
                        strMessage = strMessage + m_OrdInfo.SetGetQty.ToString() + " " + m_OrdInfo.SetGetLookup_symbol +
                            MdiTrading.resources.GetString("message106");

                        if (m_OrdInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                            strMessage += MdiTrading.resources.GetString("message107");
                        else
                            strMessage = strMessage + MdiTrading.resources.GetString("message108") + m_OrdInfo.SetGetPrice.ToString() + " ?";

                        if (modify)
                        {
                            strheading = "Modify " + MdiTrading.resources.GetString("message180");
                        }
                        else
                        {
                            strheading = "New " + MdiTrading.resources.GetString("message180");
                        }
                        DialogResult res = MessageBox.Show(strMessage, strheading, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        if (res == DialogResult.No)
                        {
                            return;
                        }
                    }
                    //Modification
                    if (modify)
                    {
                        // Besides the id, the executed quantity and AppType of the original order
                        // are carried into the modification.
                        m_OrdInfo.SetGetTransID = TransId; //imp to link modification with original
                        m_OrdInfo.SetGetExecQty = n_ExecQty;
                        m_OrdInfo.SetGetAppType = m_ModifyOrdInfo.SetGetAppType;
                        result = m_OnlineOrd.OnlineModifyOrder(m_OrdInfo);
                        // A successful modification closes the form through the usual close path.
                        if (result == 0)
                        {
                            this.btnClose_Click(null, null);
                        }
                    }
                    else
                    {
                        //Sending Order  
                        result = m_OnlineOrd.OnlineSendNewOrder(m_OrdInfo);
                    }
                    //Message Display
                    if (result == 0)
                    {
                        // On success, the batch flag is dropped and the fields are cleared for the
                        // next order.
                        b_BatchOrder = false;
                        this.ClearAll();
                    }
                    else if (result == 902)
                    {
                        // Only code 902 is reported here, with its text from the shared error
                        // table shown in a box and on the status bar. Other non-zero results
                        // produce no message from this method.
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[result], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        m_frmMdi.SetStausMessage(result.ToString() + " : " + MdiTrading.ErrCodes.m_Errorcode[result], Color.Red);
                    }
                }
            }
            catch(Exception exp)
            {
                // Any exception during submit is logged with its stack trace and shown as a
                // generic error, and nothing is retried.
                MdiTrading.pLogger.WriteLine(LogType.Error, exp.StackTrace.ToString());
                MessageBox.Show(MdiTrading.resources.GetString("message113"), MdiTrading.resources.GetString(MdiTrading.AppName) + MdiTrading.resources.GetString("message185"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        /// <summary>
        /// Checks run in a fixed if/else chain, so only the first failure is reported, with focus
        /// moved to the offending control. Text that fails to parse counts as 0. Only when every
        /// check passes are the controls copied into newOrdInfo.
        /// </summary>
        public bool ValidateOrder(OrderInfo newOrdInfo)
        {
            double m_price = 0;
            double m_triggerprice = 0;
            long m_qty = 0;
            long m_DiscQty = 0;
            bool bValid = true;
            bool bpriceInvalid = false;
            bool blBuy = false;

            // An LMT price must be above zero unless the LMTtoMKT popup style is on. Other price
            // conditions never fail the price check.
            double.TryParse(this.txtPrice.Text, out m_price);
            string strpriceType = this.cmbPriceCond.SelectedValue.ToString().ToUpper();
            if (strpriceType == "LMT")
            {
                if (MdiTrading.PopupStyle.Contains("LMTtoMKT"))
                {
                    bpriceInvalid = false;
                }
                else if (m_price <= 0)
                {
                    bpriceInvalid = true;
                }
            }
            else
            {
                bpriceInvalid = false;
            }

            double.TryParse(this.txtTriggerPrice.Text, out m_triggerprice);
            long.TryParse(this.txtQty.Text, out m_qty);
            long.TryParse(this.txtDiscQty.Text, out m_DiscQty);
            try
            {
                // Buy and Buy to cover both count as buying for the trigger-price direction checks
                // below.
                if (this.rdbtnBuy.Checked)
                {
                    blBuy = true;
                }
                if (this.rdbtnBuyToCover.Checked)
                {
                    blBuy = true;
                }
                string strMessage = MdiTrading.resources.GetString("message163");


                // Product and price condition must be selected, and symbol must be non-empty.
                // Series is required only for new orders.
                if (cmbProduct.SelectedIndex == -1)
                {
                    cmbProduct.Focus();
                    strMessage += MdiTrading.resources.GetString("message164");
                    bValid = false;
                }
                else
                    if (cmbPriceCond.SelectedIndex == -1)
                {
                    cmbPriceCond.Focus();
                    strMessage += MdiTrading.resources.GetString("message165");
                    bValid = false;
                }
                else
                    if (this.cmbSymbol.Text.Equals(""))
                {
                    this.cmbSymbol.Focus();
                    strMessage += MdiTrading.resources.GetString("message166");
                    bValid = false;
                }
                else
                    if (this.cmbSeries.Text.Equals("") && !m_ModifyOrder)
                {
                    this.cmbSymbol.Focus();
                    strMessage += MdiTrading.resources.GetString("msgSeries");
                    bValid = false;
                }
                else
                    if (m_qty < 1)
                {
                    // Quantity must be at least 1, so empty or non-numeric quantity fails here.
                    txtQty.Focus();
                    strMessage += MdiTrading.resources.GetString("message168");
                    bValid = false;
                }
                else
                    if (this.txtPrice.Enabled && bpriceInvalid)
                {
                    // The price check applies only while the price box is enabled, which is
                    // decided by the price condition.
                    txtPrice.Focus();
                    strMessage += MdiTrading.resources.GetString("message169");
                    bValid = false;
                }
                else
                    if (this.txtTriggerPrice.Enabled && m_triggerprice <= 0)
                {
                    // With the trigger box enabled, which only STL does, the trigger must be
                    // positive. For a buy it may not exceed the price, and for a sell it may not
                    // be below it. For example, a buy at 100 with trigger 101 fails. Both
                    // direction checks are skipped when price is 0.
                    strMessage += MdiTrading.resources.GetString("message170");
                    bValid = false;
                    txtTriggerPrice.Focus();
                }
                else
                    if (this.txtTriggerPrice.Enabled && m_triggerprice > m_price && blBuy && m_price != 0)
                {
                    strMessage += MdiTrading.resources.GetString("message171");
                    bValid = false;
                    txtTriggerPrice.Focus();
                }
                else
                    if (this.txtTriggerPrice.Enabled && m_triggerprice < m_price && !blBuy && m_price != 0)
                {
                    strMessage += MdiTrading.resources.GetString("message172");
                    bValid = false;
                    txtTriggerPrice.Focus();
                }
                else
                    if (this.txtClienttype.Text.Equals(""))
                {
                    this.txtClienttype.Focus();
                    strMessage += MdiTrading.resources.GetString("message54");
                    bValid = false;
                }
                else
                    if (txtDiscQty.Enabled && !txtDiscQty.Text.Equals("") && m_DiscQty < 1)
                {
                    // An entered disclosed quantity must be at least 1, no more than the quantity,
                    // and at least 10% of it. For quantity 500, 40 fails because it is below 50,
                    // while 50 passes.
                    txtDiscQty.Focus();
                    strMessage += MdiTrading.resources.GetString("message174");
                    bValid = false;
                }
                else
                    if (txtDiscQty.Enabled && !txtDiscQty.Text.Equals("") && m_qty < m_DiscQty)
                {
                    txtDiscQty.Focus();
                    strMessage += MdiTrading.resources.GetString("message175");
                    bValid = false;
                }
                else
                    if (txtDiscQty.Enabled && !txtDiscQty.Text.Equals("") && m_DiscQty < (m_qty * 0.1))
                {
                                // The CASH rule below is reached only when every earlier check
                                // passed. Its text replaces the collected message instead of
                                // extending it.
                                txtDiscQty.Focus();
                                strMessage += MdiTrading.resources.GetString("MsgDiscQty");
                                bValid = false;
                            }
                            else
                if (cmbProduct.SelectedValue.ToString().Equals("CASH")) 
                {
                    if (rdbtnBuyToCover.Checked)
                    {
                        // Buy to cover and Short sell are refused for CASH. rdbtnBuySell_Click
                        // normally switches those sides to INTRADAY.
                        strMessage = "Buy To Cover Must Be Margin Order";
                        bValid = false;
                    }
                    else
                    {
                        if (rdbtnShortSell.Checked)
                        {
                            strMessage = "Short Sell Must Be Margin Order";
                            bValid = false;
                        }
                    }
                }
                // Buy and Sell set the side directly. Buy to cover and Short sell then override it
                // with BUY or SELL plus an OpenClose value of 1 or 2.
                if (bValid)
                {
                    newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                    String strsym = this.cmbSymbol.Text.ToString().ToUpper().Trim();
                    String strseries = cmbSeries.Text.ToString().ToUpper().Trim();
                    if (this.rdbtnBuy.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                    }
                    if (this.rdbtnSell.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                    }
                    newOrdInfo.SetGetExchange = "NSE";
                    if (rdbtnBuyToCover.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                        newOrdInfo.SetGetOpenClose = 1;
                    }
                    else if(rdbtnShortSell.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                        newOrdInfo.SetGetOpenClose = 2;
                    }
                    newOrdInfo.SetGetProduct_type = this.cmbProduct.SelectedValue.ToString().ToUpper().Trim();
                    // Quantity, prices and disclosed quantity are passed as the raw box text, not
                    // the parsed numbers checked above.
                    newOrdInfo.SetGetQty = this.txtQty.Text;
                    newOrdInfo.SetGetPrice = this.txtPrice.Text;
                    newOrdInfo.SetGetTriggerPrice = this.txtTriggerPrice.Text;
                    newOrdInfo.SetGetPrice_cond = this.cmbPriceCond.SelectedValue.ToString().ToUpper().Trim();
                    newOrdInfo.SetGetLookup_symbol = strsym;
                    // In modification mode the series is left unset because the series combo is
                    // locked there.
                    if (!m_ModifyOrder)
                    {
                        newOrdInfo.SetGetSeries = strseries;
                    }
                    newOrdInfo.SetGetOrdering_client_id = this.txtClienttype.Text.Trim().ToUpper();
                    // IOC is written as the Boolean's own text.
                    newOrdInfo.SetGetbIOC = this.chkIOC.Checked.ToString();
                    newOrdInfo.SetGetClient_type = this.cmbClientType.SelectedItem.ToString();
                    newOrdInfo.SetGetDiscQty = this.txtDiscQty.Text;
                    newOrdInfo.SetGetTime_cond = this.cmbTimeCond.SelectedItem.ToString().ToUpper().Trim();
                    newOrdInfo.SetGetRemarks = txtRemarks.Text;
                    newOrdInfo.SetGetChannel = "TMOLTRD";
                    newOrdInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                    newOrdInfo.SetGetOnlineOrderType = true;

                    SelectedSymbol a_SelSym = new SelectedSymbol();
                    a_SelSym.strExchange = "NSE";
                    a_SelSym.strSymbol = strsym;
                    a_SelSym.strSeries = strseries;
                    // The scrip code is looked up from exchange, symbol and series through the
                    // helper kept since construction.
                    newOrdInfo.SetGetScripCode = a_ExgHelper.GetScripCode(a_SelSym);
                }
                else
                {
                    MessageBox.Show(strMessage, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in validating OrderNSE");
                bValid = false;
            }
            return bValid;
        }

        /// <summary>
        /// Keystroke filter shared by both price boxes. Only digits, control keys and one decimal
        /// point are accepted, and once the text is longer than 6 characters with no point, only a
        /// point may follow. For example, "1234567" refuses an eighth digit but accepts ".". The
        /// whole text length is counted, not the caret position.
        /// </summary>
        private void CheckPricevalue(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }

            //Only one decimal area
            if (txtBox.Text.Contains(".") && !char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            else                //Validate integer area
                if (txtBox.Text.Length > 6 && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Runs after the key is released and cuts the decimal part to two digits without rounding,
        /// so "12.345" becomes "12.34". The caret then moves to the end.
        /// </summary>
        private void OnPrice_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            if (txtBox.Text.Contains("."))
            {
                //decimal digits validation
                string[] Twodigit = txtBox.Text.Split('.');
                if (Twodigit[1].Length > 2)
                {
                    txtBox.Text = Twodigit[0] + "." + Twodigit[1].Remove(2);
                    txtBox.SelectionStart = txtBox.Text.Length;
                }

            }
        }

        /// <summary>
        /// Up and Down step the price by the selected symbol's tick, read fresh on every key. For
        /// example, with tick 0.05, 100.00 goes to 100.05 on Up. Up stops at 9999999.99, and Down
        /// subtracts only while the price is above zero, so 0.00 stays 0.00. Text that cannot be
        /// parsed raises FormatException and shows the format message.
        /// </summary>
        private void OnPrice_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            try
            {
                if (!(txtBox.Text.Equals("")) && !(txtBox.Text.Equals(".")))
                {
                    LoadTickSize();
                    double dPrice = double.Parse(txtBox.Text.ToString());
                    if (e.KeyCode == System.Windows.Forms.Keys.Up)
                    {
                        if (dPrice < 9999999.99)
                        {
                            dPrice = dPrice + TICK_SIZE;
                            txtBox.Text = dPrice.ToString("0.00");
                            txtBox.SelectionStart = txtBox.TextLength;
                            e.Handled = true;
                        }
                    }
                    else
                        if (e.KeyCode == System.Windows.Forms.Keys.Down)
                    {
                        if (dPrice > 0d)
                        {
                            dPrice = dPrice - TICK_SIZE;
                        }
                        txtBox.Text = dPrice.ToString("0.00");
                        txtBox.SelectionStart = txtBox.TextLength;
                    }
                }
            }
            catch (System.FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtBox.Focus();
            }
        }

        /// <summary>
        /// Leaving a price box rewrites its text with two decimals, so "12.5" becomes "12.50" and
        /// an empty box becomes "0.00". Text that cannot be parsed shows the format message and
        /// keeps focus there.
        /// </summary>
        private void txtPrice_Leave(object sender, System.EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;
            try
            {
                if (!(txtBox.Text.Equals("")))
                {
                    //to format the number to given format
                    double dPrice = double.Parse(txtBox.Text.ToString());
                    txtBox.Text = dPrice.ToString("0.00");
                }
                else
                {
                    txtBox.Text = "0.00";
                }
            }
            catch (System.FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtBox.Focus();
            }           
        }

        /// <summary>
        /// Shared by quantity and disclosed quantity. Only digits and control keys get through, so
        /// neither box can hold a sign or decimal point.
        /// </summary>
        private void CheckQtyvalue(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates like a submit but stores the order through the order factory instead of
        /// sending it, then clears the form and passes the saved order to the batch window if one
        /// is open.
        /// </summary>
        private void OnSave_Click(object sender, System.EventArgs e)
        {
            this.m_OrdInfo = new OrderInfo();
            if (ValidateOrder(m_OrdInfo))
            {
                m_ordFactory.SaveOrder(this.m_OrdInfo);
                ClearAll();
                b_BatchOrder = false;
                m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("message270"));
                if (BatchOrder.m_BatchOrd != null)
                {
                    BatchOrder.m_BatchOrd.SaveOrderLoad(m_OrdInfo);
                }
            }
        }

        /// <summary>
        /// A ticked IOC box disables and empties disclosed quantity.
        /// </summary>
        private void OnIOC_Checked(object sender, System.EventArgs e)
        {
            this.txtDiscQty.Enabled = !chkIOC.Checked;
            this.txtDiscQty.Text = "";
        }

        /// <summary>
        /// Shared by the symbol and series combos. It upper-cases the text in place and puts the
        /// caret back where it was so typing is not disturbed.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, System.EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;
            int curselect = cmbBox.SelectionStart;
            cmbBox.Text = cmbBox.Text.ToUpper();
            cmbBox.SelectionStart = curselect;
        }

        /// <summary>
        /// On leaving the symbol combo, text that exactly matches a list item selects it. That
        /// raises SelectedIndexChanged, which refreshes the series and range.
        /// </summary>
        private void Combo_Leave(object sender, System.EventArgs e)
        {
            ComboBox cmbBox = (ComboBox)sender;

            if (cmbBox.Items.Contains(cmbBox.Text))
            {
                cmbBox.SelectedItem = cmbBox.Text;
                cmbBox.SelectionStart = cmbBox.Text.Length;
            }
        }

        private void cmbClientType_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        private void label9_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Every close request is cancelled and sent through btnClose_Click, so the MDI parent's
        /// handler decides what happens to the window.
        /// </summary>
        private void OrderNSE_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.btnClose_Click(null, null);
        }

        /// <summary>
        /// FindString matches a prefix, so "REL" selects the first entry starting with those
        /// letters. No match sets -1.
        /// </summary>
        private void selectSymbol()
        {
            cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
        }

        /// <summary>
        /// Rebuilds both lists when the layout direction changes, reloading their localised display
        /// texts.
        /// </summary>
        private void On_FormRightToLeft(object sender, EventArgs e)
        {
            GetPriceCond();
            GetProductType();
        }

        /// <summary>
        /// Both keys and display values are the same two product names. Rebinding replaces the
        /// dictionary each time.
        /// </summary>
        private void GetProductType()
        {
            m_ProductType = new Dictionary<string, string>();
            cmbProduct.DataBindings.Clear();
            m_ProductType.Add("CASH", "CASH");
            m_ProductType.Add("INTRADAY", "INTRADAY");
            cmbProduct.DataSource = new BindingSource(m_ProductType, null);
            cmbProduct.DisplayMember = "Value";
            cmbProduct.ValueMember = "Key";
        }

        /// <summary>
        /// Display texts come from resources under the same names as the keys, while selection
        /// logic always compares the keys.
        /// </summary>
        private void GetPriceCond()
        {
            m_PriceCond = new Dictionary<string, string>();
            cmbPriceCond.DataBindings.Clear();
            m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
            m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));
            m_PriceCond.Add("STL", MdiTrading.resources.GetString("STL"));
            cmbPriceCond.DataSource = new BindingSource(m_PriceCond, null);
            cmbPriceCond.DisplayMember = "Value";
            cmbPriceCond.ValueMember = "Key";
        }

        /// <summary>
        /// Uses the typed symbol text, not the selected item. If NSE is absent, neither the series
        /// list nor the trade-to-trade list changes.
        /// </summary>
        private void LoadSeries()
        {
            string exchange = "NSE";
            ExchangeHelper a_ExcgHlpr;
            string symbol = this.cmbSymbol.Text.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
            {
                a_ExcgHlpr = MdiTrading.CurrentExchanges[exchange];
            }
            else
            {
                return;
            }
            a_ExcgHlpr.GetSeriesCombo(ref cmbSeries, symbol);
            TrdTTrd = a_ExcgHlpr.GetTradetoTradeSeries();
        }

        /// <summary>
        /// Tick size is looked up from the typed symbol and series texts, so it follows whatever is
        /// currently in those boxes.
        /// </summary>
        private void LoadTickSize()
        {
            SelectedSymbol selSymbol = new SelectedSymbol();
            selSymbol.strExchange = "NSE";
            selSymbol.strSymbol = this.cmbSymbol.Text;
            selSymbol.strSeries = this.cmbSeries.Text;
            TICK_SIZE = a_ExgHelper.GetTickSize(selSymbol);
        }

        /// <summary>
        /// Marks a series as trade-to-trade on the form. A null list or a series not in it clears
        /// the marker.
        /// </summary>
        private void SetTradeTTrdSeries(string strSeries)
        {
            //these series mean trade to trade settlement
            if (TrdTTrd != null)
            {
                if ((TrdTTrd.Contains(strSeries)))
                {
                    this.lblTrdTTrd.Text = "Trade to trade";
                }
                else
                {
                    this.lblTrdTTrd.Text = "";
                }
            }
            else
            {
                this.lblTrdTTrd.Text = "";
            }
        }

        /// <summary>
        /// Returns false only when the series is trade-to-trade, the MsgTrdtoTrd popup is enabled
        /// in connection settings, and the user answers No. Every other case lets the submit go on.
        /// </summary>
        private bool SetTradeTTrdMessage(string strSeries)
        {
            bool retvalue = false;
            if (TrdTTrd != null)
            {
                if ((TrdTTrd.Contains(strSeries)) &&(MdiTrading.m_ConnSettingsReader.popups.Contains("MsgTrdtoTrd")))
                {
                    if (MessageBox.Show(MdiTrading.resources.GetString("MsgTrdtoTrd") + "\n" + MdiTrading.resources.GetString("Do you want to continue"), MdiTrading.resources.GetString("Flip"), MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.Yes)
                    {
                        retvalue = true;
                    }
                    else
                    {
                        retvalue = false;
                    }
                }
                else
                {
                    retvalue = true;
                }
            }
            else
            {
                retvalue = true;
            }
            return retvalue;
        }

        /// <summary>
        /// The price condition decides which price boxes are enabled, and ValidateOrder checks a
        /// box only while it is enabled. LMT leaves trigger off. MKT turns off and empties both.
        /// STL enables both and keeps any typed text. SetControls also calls this with null
        /// arguments.
        /// </summary>
        private void OnPriceCondSelectedValue_Change(object sender, System.EventArgs e)
        {
            String color = cmbPriceCond.SelectedValue.ToString().ToUpper();
            switch (color)
            {
                case "LMT":
                    this.txtPrice.Enabled = true;
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    break;
                case "MKT":
                    this.txtPrice.Enabled = false;
                    this.txtPrice.Text = "";
                    this.txtTriggerPrice.Enabled = false;
                    this.txtTriggerPrice.Text = "";
                    break;
                case "STL":
                    this.txtPrice.Enabled = true;
                    this.txtTriggerPrice.Enabled = true;
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// Any product other than CASH takes the INTRADAY caption. The form is then recoloured for
        /// the new product.
        /// </summary>
        private void cmbProduct_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbProduct.SelectedValue.ToString().Equals("CASH"))
            {
                this.gboxBuySell.Text = MdiTrading.resources.GetString("CASH");
            }
            else
            {
                this.gboxBuySell.Text = MdiTrading.resources.GetString("INTRADAY");
            }
            ColorChange();
        }

        /// <summary>
        /// Updates the trade-to-trade marker whenever the series selection changes.
        /// </summary>
        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTradeTTrdSeries(this.cmbSeries.Text);
        }

        /// <summary>
        /// Enter completes a partly typed series to the first matching entry and refreshes the
        /// marker. Setting Handled does not stop the form-level Enter handler, which runs first
        /// because of KeyPreview.
        /// </summary>
        private void cmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                if (cmbSeries.Items.Count > 0)
                {
                    cmbSeries.SelectedIndex = cmbSeries.FindString(cmbSeries.Text);
                }
                SetTradeTTrdSeries(cmbSeries.Text);
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Key characters with codes 43 and 45 are discarded so they never reach the symbol text.
        /// </summary>
        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cmbSymbol = (ComboBox)sender;
            if (e.KeyChar.Equals(Convert.ToChar(43)) || e.KeyChar.Equals(Convert.ToChar(45)))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Places the caret just after the dealer prefix so typing extends it. For a client login
        /// the prefix is empty and the caret goes to the start.
        /// </summary>
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            txtClienttype.Select(DealerLoc.Length, 0);
        }

        /// <summary>
        /// Choosing Buy to cover or Short sell forces INTRADAY because ValidateOrder refuses those
        /// sides for CASH. The recolour afterwards covers the case where the product was already
        /// INTRADAY and raised no change.
        /// </summary>
        private void rdbtnBuySell_Click(object sender, EventArgs e)
        {
            RadioButton rdb = (RadioButton)sender;
            if (rdb.Checked)
            {
                if (rdbtnBuyToCover.Checked || rdbtnShortSell.Checked)
                {
                    cmbProduct.SelectedValue = "INTRADAY";
                }
                ColorChange();
            }
        }

        /// <summary>
        /// The saved bold flag is taken from the last control in the form's collection, since each
        /// pass of the loop overwrites it. The current location becomes the shared xPos and yPos
        /// before it is written.
        /// </summary>
        private void savePositionToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            bool bold = false;
            foreach (Control c in this.Controls)
            {
                bold = c.Font.Bold;
            }

            saveNrestre = new SaveAndRestore3();
            Point pt = this.Location;
            xPos = pt.X;
            yPos = this.Location.Y;
            saveNrestre.setFormPosition(this, bold, xPos, yPos, false);
            saveNrestre.CloseFile();
        }

        /// <summary>
        /// Labels keep their own size, and every other direct child becomes Tahoma 8. Controls
        /// inside gboxBuySell keep the fonts set in InitializeComponent. The choice is then written
        /// with the shared coordinates.
        /// </summary>
        private void regularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            float x = 0;
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    x = c.Font.Size;
                    c.Font = new Font("Tahoma", x, FontStyle.Regular);
                }
                else
                c.Font = new Font("Tahoma", 8, FontStyle.Regular);
            }

            saveNrestre = new SaveAndRestore3();            
            saveNrestre.setFormPosition(this, false, xPos, yPos, true); //as it has to get bold value..we r sending true.
            saveNrestre.CloseFile();
            
        }

        /// <summary>
        /// Same pass as the Regular handler but bold. A new SaveAndRestore3 is created and closed
        /// around each write.
        /// </summary>
        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            float x = 0;
            foreach (Control c in this.Controls)
            {
                if (c is Label)
                {
                    x = c.Font.Size;
                    c.Font = new Font("Tahoma", x, FontStyle.Bold);
                }
                else
                    c.Font = new Font("Tahoma", 8, FontStyle.Bold);
            }
            saveNrestre = new SaveAndRestore3();
            saveNrestre.setFormPosition(this, true, xPos, yPos, true);
            saveNrestre.CloseFile();            
        }

        /// <summary>
        /// The order type box always shows "NL". A saved position is applied only when both
        /// coordinates were found, and works because StartPosition is Manual. The saved bold flag
        /// then restyles the form's direct children the same way as the font menu.
        /// </summary>
        private void OrderNSE_Load_1(object sender, EventArgs e)
        {
            bool StyleXLoc = false;
            bool bold = false;
            float x = 0;
            txtQty.Focus();

            txtOrderType.Text = "NL";
            //For restore default setting 
            saveNrestre.LoadFormPosition(this, ref FormXPos, ref FormYPos, ref StyleXLoc, ref bold);

            if ((FormXPos != null) && (FormYPos != null))
            {
                Location = new System.Drawing.Point(int.Parse(FormXPos), int.Parse(FormYPos));
                Point pt = this.Location;
                xPos = pt.X;
                yPos = this.Location.Y;
            }

            if (bold)
            {
                foreach (Control c in this.Controls)
                {
                    if (c is Label)
                    {
                        x = c.Font.Size;
                        c.Font = new Font("Tahoma", x, FontStyle.Bold);
                    }
                    else
                        c.Font = new Font("Tahoma", 8, FontStyle.Bold);
                }
            }
            else
            {
                foreach (Control c in this.Controls)
                {
                    if (c is Label)
                    {
                        x = c.Font.Size;
                        c.Font = new Font("Tahoma", x, FontStyle.Regular);
                    }
                    else
                        c.Font = new Font("Tahoma", 8, FontStyle.Regular);
                }
            }
        }

        /// <summary>
        /// Tab in the client box runs a lookup only when the text is not already a valid trade
        /// code. A picker opens only if matches exist, its third column is hidden, and an empty
        /// choice leaves the text unchanged. Base processing still runs afterwards, so Tab moves
        /// focus as usual.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {//will popup client codes matching the typed prefix.
            if (keyData == Keys.Tab && txtClienttype.Focused == true)
            {
                TradeCodes tc = new TradeCodes();
                if (!tc.validTradeCode(txtClienttype.Text))
                {
                    DataView dv = tc.getTradeCodes(txtClienttype.Text);
                    if (dv.Count > 0)
                    {
                        frmTradeCodes ftc = new frmTradeCodes();
                        ftc.fgcTradeCode.DataSource = dv;
                        ftc.fgcTradeCode.ColumnCollection[2].Visible = false;
                        ftc.ShowDialog();
                        if (!ftc.strTrdCode.Equals(""))
                            txtClienttype.Text = ftc.strTrdCode;
                    }
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}

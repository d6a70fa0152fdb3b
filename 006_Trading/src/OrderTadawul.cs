/*
 * Order-entry window for the TADAWUL exchange, where a client or an office user enters, modifies,
 * saves and sends cash equity orders. The FillOrder overloads prepare the controls, either for a
 * new order (optionally taken from a market watch record) or for an existing OrderInfo being
 * modified or edited in a batch. ValidateOrder then reads the controls into a fresh OrderInfo;
 * SubmitOrder sends it through OMSWrapper, and OnSave_Click stores it as a basket or batch order
 * instead. The symbol and code boxes are bound to two sorted dictionaries filled by the exchange
 * helper. When More Details is checked, the form queries buying power, holdings and the client
 * profile from the OMS service and subscribes to the symbol's quotes, which DoUpdate shows on the
 * UI thread. Fields such as m_ModifyOrder, b_BatchOrder, TICK_SIZE and BP are shared by these
 * handlers, so the order in which the handlers run affects the result.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using System.ComponentModel;
using System.Resources;
using System.Globalization;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;



#endregion
namespace Trading
{
    /// <summary>
    /// Fixed tool window derived from MagicForm. UpdateWatch is overridden so that the market
    /// record set up in StartSubscribe can push quote updates into this form.
    /// </summary>
    public class OrderTadawul : MagicForm
    {
        #region "windows components"
        /// <summary>
        /// Designer container that owns the context menu; Dispose releases it together with the
        /// form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtPartiID;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtOrderType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkAnyWhere;
        private System.Windows.Forms.GroupBox gboxBuySell;
        private System.Windows.Forms.RadioButton rdbtnBuy;
        private System.Windows.Forms.RadioButton rdbtnSell;
        private System.Windows.Forms.ComboBox cmbCode;
        private System.Windows.Forms.Label lblDPRValue;
        private System.Windows.Forms.Label lblCode;
        public System.Windows.Forms.TextBox txtClientId;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.TextBox txtQty;
        private Label label7;
        private ComboBox cmbProduct;
        private System.Windows.Forms.ComboBox cmbTimeCond;
        private System.Windows.Forms.ComboBox cmbSymbol;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.TextBox txtPrice;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cmbClientType;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lblTrdTTrd;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label lblDate;
        private System.Windows.Forms.ComboBox cmbCompany;
        private System.Windows.Forms.Label lblCompany;
        private System.Windows.Forms.CheckBox chbSuspend;
        private System.Windows.Forms.CheckBox chkDetails;
        private System.Windows.Forms.GroupBox gbxdetails;
        private System.Windows.Forms.GroupBox gbxClientVerificationDetails;
        private System.Windows.Forms.GroupBox gbxExchange;
        private System.Windows.Forms.TextBox txtMaxPurchase;
        private System.Windows.Forms.TextBox txtHoldingQuantity;
        private System.Windows.Forms.TextBox txtBuyingPower;
        private System.Windows.Forms.Label lblMaxPurchaseqty;
        private System.Windows.Forms.Label lblHoldingPower;
        private System.Windows.Forms.Label lblBuyPower;
        private System.Windows.Forms.TextBox txtPhoneNo;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblPhoneNo;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblbidQty;
        private System.Windows.Forms.Label lblAskqty;
        private System.Windows.Forms.Label lbllimit;
        private System.Windows.Forms.Label lblaskprice;
        private System.Windows.Forms.Label lblBidPrice;
        private System.Windows.Forms.Label lblLtprice;
        private System.Windows.Forms.Label lblvBidPrice;
        private System.Windows.Forms.Label lblvAskQty;
        private System.Windows.Forms.Label lblvBidQty;
        private System.Windows.Forms.Label lblLastTprice;
        private System.Windows.Forms.Button btnUserPosition;
        private System.Windows.Forms.Button btnUserProfile;
        private System.Windows.Forms.PictureBox imgClientPhoto;
        private Label label10;
        private TextBox txtDiscQty;
        private Label lblMFQty;
        private TextBox txtMFQty;
        private RadioButton rdbtnMF;
        private RadioButton rdbtnAON;
        private GroupBox gpAON;
        private ComboBox cmbSeries;
        private Label lblSeries;
        private Label label14;
        private Label label5;
        private ComboBox cmbPriceCond;
        private GroupBox gbxButton;
        private Label lblExgName;
        private System.Windows.Forms.Panel pnlMore;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem ToolStripsavePosition;
        private ToolStripMenuItem fontStyleToolStripMenuItem;
        private ToolStripMenuItem regularToolStripMenuItem;
        private ToolStripMenuItem boldToolStripMenuItem;
        private Label lblvAskPrice;
        private Label lblLimitUp;
        private Label lblLimitDown;
        private Label lblMarker;
        private Label lblBuySell;
        private Label lblClientName;
        private Label lblOrderValue;
        private Label lblCommissionCost;
        private Label lblNetValue;
        private TextBox txtOrderValue;
        private TextBox txtCommissionCost;
        private TextBox txtNetValue;
        private Label lblChannel;
        private ComboBox cmbChannel;
        public TextBox txtTranPwd;
        private Label lblTranPwd;
        private CheckBox chbBasket;
        private Button btnSearch;
        #endregion
        /// <summary>
        /// Symbol list bound to cmbSymbol. The key is the bound value and the value is the text
        /// shown. LoadSymbols fills it by reference with either Arabic or English names.
        /// </summary>
        private System.Collections.Generic.SortedDictionary<string, string> m_SymbolListDic = new System.Collections.Generic.SortedDictionary<string, string>();
        /// <summary>
        /// Code list bound to cmbCode, which shows the key. Choosing a code copies its value into
        /// cmbSymbol's text.
        /// </summary>
        private System.Collections.Generic.SortedDictionary<string, string> SymbolCodeDic = new System.Collections.Generic.SortedDictionary<string, string>();
        #region "Private declaration"

        /// <summary>
        /// Background colour chosen by ColorChange from the product and the side. It keeps its last
        /// value when the product is neither CASH nor MARGIN.
        /// </summary>
        private System.Drawing.Color Froecolorlabels;
        /// <summary>
        /// Exchange helper for TADAWUL, set in the constructor and again in StartSubscribe. Tick
        /// size, scrip code, security code and Arabic name lookups all go through it, so it must be
        /// set before ValidateOrder or LoadTickSize runs.
        /// </summary>
        private ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Dealer location that office users get as the starting text of the portfolio box. The
        /// form's Enter handler treats a box that holds only this text as not yet filled in.
        /// </summary>
        private String DealerLoc = "";

        private double d_PerRate = 0.0012;
        private double d_FixedRate = 10.2;
        // tick size used for price validation
        private double TICK_SIZE = 0.01;

        private OMSDTOFactory lobjDTOFactory;
        /// <summary>
        /// Order built by the most recent ValidateOrder call and then sent or saved; every submit
        /// or save replaces it with a new instance.
        /// </summary>
        private OrderInfo m_OrdInfo;
        /// <summary>
        /// Original order passed to the modify overload of FillOrder. SubmitOrder copies its app
        /// type, pending quantity and order type into the modification, and CloseWithoutModify
        /// stores it back unchanged as the batch order.
        /// </summary>
        private OrderInfo m_ModifyOrdInfo;

        /// <summary>
        /// Executed quantity of the order being modified. It is parsed once in FillOrder and sent
        /// again with the modify request.
        /// </summary>
        private Double n_ExecQty;

        /// <summary>
        /// Order sender; SubmitOrder creates a new one for each validated order.
        /// </summary>
        private OMSWrapper m_Order;
        /// <summary>
        /// Basket sender, created on each client save and bound to the main form.
        /// </summary>
        private OMSBasketOrderWrapper m_BasketOrder;
        private MdiTrading m_frmMdi;
        private CustomInfo pCustomInfo;
        /// <summary>
        /// Keeps batch orders locally for office users and restores the original on close.
        /// </summary>
        private OrderFactory m_ordFactory;

        /// <summary>
        /// Backing dictionaries for the product, price condition, time condition and channel boxes;
        /// each Get method builds a new one and rebinds its box.
        /// </summary>
        private Dictionary<string, string> m_ProductType;
        private Dictionary<string, string> m_PriceCond;
        private Dictionary<string, string> m_TimeCond;
        private Dictionary<string, string> m_Channel;

        /// <summary>
        /// Series names that count as trade-to-trade. LoadSeries refreshes the list and
        /// SetTradeTTrdSeries reads it; it stays null until a series list has been loaded.
        /// </summary>
        private List<String> TrdTTrd;

        /// <summary>
        /// True while an existing order is being modified. SetControls then locks the identity
        /// fields, and SubmitOrder sends a modify request instead of a new order.
        /// </summary>
        private bool m_ModifyOrder;
        /// <summary>
        /// True when the order came from the batch list. Closing the form then saves the original
        /// order back. A successful submit or a batch save clears the flag.
        /// </summary>
        private bool b_BatchOrder;
        /// <summary>
        /// Saved window position as text, filled by LoadFormPosition and converted with int.Parse
        /// when the form loads.
        /// </summary>
        private String FormXPos;
        private String FormYPos;
        /// <summary>
        /// Profile request created once in the constructor and reused by every fillClientDetail
        /// call.
        /// </summary>
        private UserProfileRequest request;
        private ReportResponse response;
        /// <summary>
        /// Transaction id of the order being modified; SubmitOrder reads it before validation.
        /// </summary>
        private long m_TrandId;

        /// <summary>
        /// Last saved or restored window location. Because the fields are static, every instance of
        /// the form shares them.
        /// </summary>
        public static int xPos;
        public static int yPos;

        /// <summary>
        /// Updater that streams the subscribed record. Stopsubscribe sets it to null, so a later
        /// call skips the unsubscribe.
        /// </summary>
        private RecordUpdater recUpd;
        /// <summary>
        /// Record describing the subscribed symbol; Stopsubscribe unsubscribes only when both this
        /// record and the updater are set.
        /// </summary>
        private CiRecord RecCiRecord;
        private DataSet datatables;
        private OMSDTOFactory factory;
        /// <summary>
        /// Buying power from the last setMoreDetails query. It is reset to 0 at the start of each
        /// query and divided by the reference price in DoUpdate.
        /// </summary>
        private double BP;
        /// <summary>
        /// Public copies of the last submitted client code, symbol, quantity, price and code.
        /// SubmitOrder writes them, and OrderDetails writes them back into the controls.
        /// </summary>
        public string ClientCode;
        public string Symbols;
        public string Quantity;
        public string Price;
        public string Scripcode;
        /// <summary>
        /// Role id of the logged-in user. Role 52 gets only the web channel and must pass a
        /// client-code check before opening the profile or position windows.
        /// </summary>
        private int RoleID;

        #endregion
        /// <summary>
        /// Reads and writes the window position and font settings; a fresh instance is created each
        /// time the position is saved.
        /// </summary>
        SaveAndRestore3 saveNrestre;

        public Dictionary<String, String> SymbolCode;

        /// <summary>
        /// Signature that UpdateWatch uses to move a record update onto the form's UI thread.
        /// </summary>
        private delegate void DoUpdateDelegate(CiRecord a_rec);

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Releases the designer container, and with it the context menu, before the base form's
        /// own cleanup.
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
        /// Creates and wires the controls. Buy and Sell share one CheckedChanged handler. The price
        /// box hooks KeyPress, KeyDown, KeyUp and Leave for its input rules and tick stepping.
        /// KeyPreview lets the form's KeyDown see Enter and Escape before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrderTadawul));
            this.txtPartiID = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtOrderType = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAnyWhere = new System.Windows.Forms.CheckBox();
            this.gboxBuySell = new System.Windows.Forms.GroupBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.rdbtnBuy = new System.Windows.Forms.RadioButton();
            this.rdbtnSell = new System.Windows.Forms.RadioButton();
            this.cmbCode = new System.Windows.Forms.ComboBox();
            this.lblDPRValue = new System.Windows.Forms.Label();
            this.lblCode = new System.Windows.Forms.Label();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbProduct = new System.Windows.Forms.ComboBox();
            this.cmbTimeCond = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cmbClientType = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lblTrdTTrd = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.lblDate = new System.Windows.Forms.Label();
            this.cmbCompany = new System.Windows.Forms.ComboBox();
            this.lblCompany = new System.Windows.Forms.Label();
            this.chbSuspend = new System.Windows.Forms.CheckBox();
            this.chkDetails = new System.Windows.Forms.CheckBox();
            this.gbxdetails = new System.Windows.Forms.GroupBox();
            this.btnUserPosition = new System.Windows.Forms.Button();
            this.txtMaxPurchase = new System.Windows.Forms.TextBox();
            this.txtHoldingQuantity = new System.Windows.Forms.TextBox();
            this.txtBuyingPower = new System.Windows.Forms.TextBox();
            this.lblMaxPurchaseqty = new System.Windows.Forms.Label();
            this.lblHoldingPower = new System.Windows.Forms.Label();
            this.lblBuyPower = new System.Windows.Forms.Label();
            this.gbxClientVerificationDetails = new System.Windows.Forms.GroupBox();
            this.imgClientPhoto = new System.Windows.Forms.PictureBox();
            this.txtPhoneNo = new System.Windows.Forms.TextBox();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtName = new System.Windows.Forms.TextBox();
            this.lblPhoneNo = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.lblName = new System.Windows.Forms.Label();
            this.gbxExchange = new System.Windows.Forms.GroupBox();
            this.lblvAskQty = new System.Windows.Forms.Label();
            this.lblvBidQty = new System.Windows.Forms.Label();
            this.lblLastTprice = new System.Windows.Forms.Label();
            this.lblbidQty = new System.Windows.Forms.Label();
            this.lblAskqty = new System.Windows.Forms.Label();
            this.lblLtprice = new System.Windows.Forms.Label();
            this.lblaskprice = new System.Windows.Forms.Label();
            this.lblBidPrice = new System.Windows.Forms.Label();
            this.lblMarker = new System.Windows.Forms.Label();
            this.lblLimitUp = new System.Windows.Forms.Label();
            this.lblLimitDown = new System.Windows.Forms.Label();
            this.lblvAskPrice = new System.Windows.Forms.Label();
            this.lblvBidPrice = new System.Windows.Forms.Label();
            this.lbllimit = new System.Windows.Forms.Label();
            this.btnUserProfile = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.txtDiscQty = new System.Windows.Forms.TextBox();
            this.lblMFQty = new System.Windows.Forms.Label();
            this.txtMFQty = new System.Windows.Forms.TextBox();
            this.rdbtnMF = new System.Windows.Forms.RadioButton();
            this.rdbtnAON = new System.Windows.Forms.RadioButton();
            this.gpAON = new System.Windows.Forms.GroupBox();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbPriceCond = new System.Windows.Forms.ComboBox();
            this.gbxButton = new System.Windows.Forms.GroupBox();
            this.lblExgName = new System.Windows.Forms.Label();
            this.pnlMore = new System.Windows.Forms.Panel();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripsavePosition = new System.Windows.Forms.ToolStripMenuItem();
            this.fontStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblClientName = new System.Windows.Forms.Label();
            this.lblOrderValue = new System.Windows.Forms.Label();
            this.lblCommissionCost = new System.Windows.Forms.Label();
            this.lblNetValue = new System.Windows.Forms.Label();
            this.txtOrderValue = new System.Windows.Forms.TextBox();
            this.txtCommissionCost = new System.Windows.Forms.TextBox();
            this.txtNetValue = new System.Windows.Forms.TextBox();
            this.lblChannel = new System.Windows.Forms.Label();
            this.cmbChannel = new System.Windows.Forms.ComboBox();
            this.txtTranPwd = new System.Windows.Forms.TextBox();
            this.lblTranPwd = new System.Windows.Forms.Label();
            this.chbBasket = new System.Windows.Forms.CheckBox();
            this.btnSearch = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gboxBuySell.SuspendLayout();
            this.gbxdetails.SuspendLayout();
            this.gbxClientVerificationDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgClientPhoto)).BeginInit();
            this.gbxExchange.SuspendLayout();
            this.gpAON.SuspendLayout();
            this.gbxButton.SuspendLayout();
            this.pnlMore.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtPartiID
            // 
            this.txtPartiID.Enabled = false;
            this.txtPartiID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartiID.Location = new System.Drawing.Point(892, 65);
            this.txtPartiID.Name = "txtPartiID";
            this.txtPartiID.Size = new System.Drawing.Size(35, 21);
            this.txtPartiID.TabIndex = 9;
            this.txtPartiID.TabStop = false;
            this.txtPartiID.Visible = false;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(879, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 13);
            this.label6.TabIndex = 99;
            this.label6.Text = "Participant ID/Custodian";
            this.label6.Visible = false;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(885, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 14);
            this.label2.TabIndex = 91;
            this.label2.Text = "Order Type ";
            this.label2.Visible = false;
            // 
            // txtOrderType
            // 
            this.txtOrderType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderType.Location = new System.Drawing.Point(858, 65);
            this.txtOrderType.Name = "txtOrderType";
            this.txtOrderType.Size = new System.Drawing.Size(28, 21);
            this.txtOrderType.TabIndex = 13;
            this.txtOrderType.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel1.Controls.Add(this.txtOrderType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.txtPartiID);
            this.panel1.Location = new System.Drawing.Point(-2, 72);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(832, 2);
            this.panel1.TabIndex = 117;
            this.panel1.Visible = false;
            // 
            // chkAnyWhere
            // 
            this.chkAnyWhere.AutoSize = true;
            this.chkAnyWhere.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAnyWhere.ForeColor = System.Drawing.Color.White;
            this.chkAnyWhere.Location = new System.Drawing.Point(364, -29);
            this.chkAnyWhere.Name = "chkAnyWhere";
            this.chkAnyWhere.Size = new System.Drawing.Size(49, 17);
            this.chkAnyWhere.TabIndex = 132;
            this.chkAnyWhere.Text = "AWT";
            this.chkAnyWhere.UseVisualStyleBackColor = false;
            this.chkAnyWhere.Visible = false;
            // 
            // gboxBuySell
            // 
            this.gboxBuySell.Controls.Add(this.lblBuySell);
            this.gboxBuySell.Controls.Add(this.rdbtnBuy);
            this.gboxBuySell.Controls.Add(this.rdbtnSell);
            this.gboxBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gboxBuySell.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gboxBuySell.Location = new System.Drawing.Point(3, -1);
            this.gboxBuySell.Name = "gboxBuySell";
            this.gboxBuySell.Size = new System.Drawing.Size(68, 65);
            this.gboxBuySell.TabIndex = 0;
            this.gboxBuySell.TabStop = false;
            this.gboxBuySell.Text = "Cash";
            // 
            // lblBuySell
            // 
            this.lblBuySell.ForeColor = System.Drawing.Color.White;
            this.lblBuySell.Location = new System.Drawing.Point(20, 29);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(46, 14);
            this.lblBuySell.TabIndex = 34;
            this.lblBuySell.Text = "BS";
            // 
            // rdbtnBuy
            // 
            this.rdbtnBuy.Checked = true;
            this.rdbtnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnBuy.ForeColor = System.Drawing.Color.White;
            this.rdbtnBuy.Location = new System.Drawing.Point(13, 17);
            this.rdbtnBuy.Name = "rdbtnBuy";
            this.rdbtnBuy.Size = new System.Drawing.Size(49, 17);
            this.rdbtnBuy.TabIndex = 0;
            this.rdbtnBuy.TabStop = true;
            this.rdbtnBuy.Text = "Buy";
            this.rdbtnBuy.UseVisualStyleBackColor = false;
            this.rdbtnBuy.CheckedChanged += new System.EventHandler(this.rdbtnBuySell_CheckedChanged);
            // 
            // rdbtnSell
            // 
            this.rdbtnSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnSell.ForeColor = System.Drawing.Color.White;
            this.rdbtnSell.Location = new System.Drawing.Point(13, 42);
            this.rdbtnSell.Name = "rdbtnSell";
            this.rdbtnSell.Size = new System.Drawing.Size(49, 15);
            this.rdbtnSell.TabIndex = 1;
            this.rdbtnSell.TabStop = true;
            this.rdbtnSell.Text = "Sell";
            this.rdbtnSell.UseVisualStyleBackColor = false;
            this.rdbtnSell.CheckedChanged += new System.EventHandler(this.rdbtnBuySell_CheckedChanged);
            // 
            // cmbCode
            // 
            this.cmbCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCode.FormattingEnabled = true;
            this.cmbCode.Location = new System.Drawing.Point(163, 13);
            this.cmbCode.Name = "cmbCode";
            this.cmbCode.Size = new System.Drawing.Size(54, 21);
            this.cmbCode.TabIndex = 4;
            this.cmbCode.Leave += new System.EventHandler(this.cmbCode_Leave);
            this.cmbCode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbCode_KeyPress);
            this.cmbCode.SelectedValueChanged += new System.EventHandler(this.cmbCode_SelectedValueChanged_1);
            this.cmbCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbCode_KeyDown);
            // 
            // lblDPRValue
            // 
            this.lblDPRValue.AutoSize = true;
            this.lblDPRValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDPRValue.ForeColor = System.Drawing.Color.White;
            this.lblDPRValue.Location = new System.Drawing.Point(284, 302);
            this.lblDPRValue.Name = "lblDPRValue";
            this.lblDPRValue.Size = new System.Drawing.Size(0, 13);
            this.lblDPRValue.TabIndex = 151;
            this.lblDPRValue.Visible = false;
            // 
            // lblCode
            // 
            this.lblCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCode.ForeColor = System.Drawing.Color.White;
            this.lblCode.Location = new System.Drawing.Point(163, -1);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(57, 13);
            this.lblCode.TabIndex = 137;
            this.lblCode.Text = "Code";
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(74, 13);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(69, 21);
            this.txtClientId.TabIndex = 2;
            this.txtClientId.TextChanged += new System.EventHandler(this.txtClientId_TextChanged);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Enabled = false;
            this.txtRemarks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(80, 294);
            this.txtRemarks.MaxLength = 15;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(93, 21);
            this.txtRemarks.TabIndex = 131;
            this.txtRemarks.Visible = false;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(409, 13);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(67, 21);
            this.txtQty.TabIndex = 7;
            this.txtQty.Leave += new System.EventHandler(this.txtQty_Leave);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(80, 281);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 13);
            this.label7.TabIndex = 140;
            this.label7.Text = "Remarks";
            this.label7.Visible = false;
            // 
            // cmbProduct
            // 
            this.cmbProduct.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProduct.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmbProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbProduct.FormattingEnabled = true;
            this.cmbProduct.Location = new System.Drawing.Point(534, 290);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Size = new System.Drawing.Size(63, 21);
            this.cmbProduct.TabIndex = 119;
            this.cmbProduct.TabStop = false;
            this.cmbProduct.SelectedValueChanged += new System.EventHandler(this.cmbProduct_SelectedValueChanged);
            // 
            // cmbTimeCond
            // 
            this.cmbTimeCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimeCond.FormattingEnabled = true;
            this.cmbTimeCond.Items.AddRange(new object[] {
            "DAY"});
            this.cmbTimeCond.Location = new System.Drawing.Point(548, 13);
            this.cmbTimeCond.Name = "cmbTimeCond";
            this.cmbTimeCond.Size = new System.Drawing.Size(73, 21);
            this.cmbTimeCond.TabIndex = 9;
            this.cmbTimeCond.SelectedValueChanged += new System.EventHandler(this.cmbTimeCond_SelectedValueChanged);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.Location = new System.Drawing.Point(218, 13);
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(114, 21);
            this.cmbSymbol.TabIndex = 5;
            this.cmbSymbol.Leave += new System.EventHandler(this.cmbSymbol_Leave);
            this.cmbSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbol.SelectedValueChanged += new System.EventHandler(this.cmbSymbol_SelectedValueChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(65, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(57, 23);
            this.btnSave.TabIndex = 21;
            this.btnSave.Text = "&Basket";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.OnSave_Click);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.Color.White;
            this.label15.Location = new System.Drawing.Point(548, -1);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 13);
            this.label15.TabIndex = 148;
            this.label15.Text = "Time Cond.";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(477, -1);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 13);
            this.label3.TabIndex = 138;
            this.label3.Text = "Price";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(187, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(57, 23);
            this.btnClose.TabIndex = 23;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(409, -1);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(75, 13);
            this.label4.TabIndex = 139;
            this.label4.Text = "Qty";
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(126, 9);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(57, 23);
            this.btnClear.TabIndex = 22;
            this.btnClear.Text = "Cl&ear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.Control;
            this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(4, 9);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(57, 23);
            this.btnSubmit.TabIndex = 20;
            this.btnSubmit.Text = "Subm&it";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(477, 13);
            this.txtPrice.MaxLength = 10;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(70, 21);
            this.txtPrice.TabIndex = 8;
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(9, 281);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(61, 13);
            this.label9.TabIndex = 143;
            this.label9.Text = "Client Type";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(74, -1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 144;
            this.label8.Text = "Portfolio No";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(562, 254);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 13);
            this.label11.TabIndex = 145;
            this.label11.Text = "Product";
            // 
            // cmbClientType
            // 
            this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClientType.FormattingEnabled = true;
            this.cmbClientType.Items.AddRange(new object[] {
            "CLI"});
            this.cmbClientType.Location = new System.Drawing.Point(9, 294);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Size = new System.Drawing.Size(59, 21);
            this.cmbClientType.TabIndex = 127;
            this.cmbClientType.TabStop = false;
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(218, -1);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 13);
            this.label12.TabIndex = 146;
            this.label12.Text = "Symbol";
            // 
            // lblTrdTTrd
            // 
            this.lblTrdTTrd.AutoSize = true;
            this.lblTrdTTrd.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(177)));
            this.lblTrdTTrd.ForeColor = System.Drawing.Color.White;
            this.lblTrdTTrd.Location = new System.Drawing.Point(264, 282);
            this.lblTrdTTrd.Name = "lblTrdTTrd";
            this.lblTrdTTrd.Size = new System.Drawing.Size(0, 14);
            this.lblTrdTTrd.TabIndex = 154;
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Enabled = false;
            this.dateTimePickerFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(622, 13);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(82, 21);
            this.dateTimePickerFrom.TabIndex = 10;
            // 
            // lblDate
            // 
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(622, -1);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(84, 13);
            this.lblDate.TabIndex = 157;
            this.lblDate.Text = "Date";
            // 
            // cmbCompany
            // 
            this.cmbCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCompany.FormattingEnabled = true;
            this.cmbCompany.Location = new System.Drawing.Point(267, 296);
            this.cmbCompany.Name = "cmbCompany";
            this.cmbCompany.Size = new System.Drawing.Size(158, 21);
            this.cmbCompany.Sorted = true;
            this.cmbCompany.TabIndex = 122;
            this.cmbCompany.TabStop = false;
            this.cmbCompany.SelectionChangeCommitted += new System.EventHandler(this.cmbCompany_SelectionChangeCommitted);
            this.cmbCompany.SelectedIndexChanged += new System.EventHandler(this.cmbCompany_SelectedIndexChanged);
            // 
            // lblCompany
            // 
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCompany.ForeColor = System.Drawing.Color.White;
            this.lblCompany.Location = new System.Drawing.Point(271, 244);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new System.Drawing.Size(52, 13);
            this.lblCompany.TabIndex = 164;
            this.lblCompany.Text = "Company";
            // 
            // chbSuspend
            // 
            this.chbSuspend.BackColor = System.Drawing.Color.Transparent;
            this.chbSuspend.Enabled = false;
            this.chbSuspend.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbSuspend.ForeColor = System.Drawing.Color.White;
            this.chbSuspend.Location = new System.Drawing.Point(74, 36);
            this.chbSuspend.Name = "chbSuspend";
            this.chbSuspend.Size = new System.Drawing.Size(68, 18);
            this.chbSuspend.TabIndex = 13;
            this.chbSuspend.Text = "Suspend";
            this.chbSuspend.UseVisualStyleBackColor = false;
            // 
            // chkDetails
            // 
            this.chkDetails.AutoSize = true;
            this.chkDetails.ForeColor = System.Drawing.Color.Lime;
            this.chkDetails.Location = new System.Drawing.Point(74, 54);
            this.chkDetails.Name = "chkDetails";
            this.chkDetails.Size = new System.Drawing.Size(85, 17);
            this.chkDetails.TabIndex = 14;
            this.chkDetails.Text = "More Details";
            this.chkDetails.UseVisualStyleBackColor = true;
            this.chkDetails.CheckedChanged += new System.EventHandler(this.chkDetails_CheckedChanged);
            // 
            // gbxdetails
            // 
            this.gbxdetails.Controls.Add(this.btnUserPosition);
            this.gbxdetails.Controls.Add(this.txtMaxPurchase);
            this.gbxdetails.Controls.Add(this.txtHoldingQuantity);
            this.gbxdetails.Controls.Add(this.txtBuyingPower);
            this.gbxdetails.Controls.Add(this.lblMaxPurchaseqty);
            this.gbxdetails.Controls.Add(this.lblHoldingPower);
            this.gbxdetails.Controls.Add(this.lblBuyPower);
            this.gbxdetails.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.gbxdetails.Location = new System.Drawing.Point(3, 3);
            this.gbxdetails.Name = "gbxdetails";
            this.gbxdetails.Size = new System.Drawing.Size(199, 121);
            this.gbxdetails.TabIndex = 21;
            this.gbxdetails.TabStop = false;
            this.gbxdetails.Text = "Client Details";
            // 
            // btnUserPosition
            // 
            this.btnUserPosition.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnUserPosition.Location = new System.Drawing.Point(108, 91);
            this.btnUserPosition.Name = "btnUserPosition";
            this.btnUserPosition.Size = new System.Drawing.Size(85, 23);
            this.btnUserPosition.TabIndex = 27;
            this.btnUserPosition.Text = "&User Position";
            this.btnUserPosition.UseVisualStyleBackColor = true;
            this.btnUserPosition.Click += new System.EventHandler(this.btnUserPosition_Click);
            // 
            // txtMaxPurchase
            // 
            this.txtMaxPurchase.BackColor = System.Drawing.SystemColors.Window;
            this.txtMaxPurchase.Location = new System.Drawing.Point(104, 65);
            this.txtMaxPurchase.Name = "txtMaxPurchase";
            this.txtMaxPurchase.ReadOnly = true;
            this.txtMaxPurchase.Size = new System.Drawing.Size(89, 20);
            this.txtMaxPurchase.TabIndex = 26;
            this.txtMaxPurchase.TabStop = false;
            // 
            // txtHoldingQuantity
            // 
            this.txtHoldingQuantity.BackColor = System.Drawing.SystemColors.Window;
            this.txtHoldingQuantity.Location = new System.Drawing.Point(104, 41);
            this.txtHoldingQuantity.Name = "txtHoldingQuantity";
            this.txtHoldingQuantity.ReadOnly = true;
            this.txtHoldingQuantity.Size = new System.Drawing.Size(89, 20);
            this.txtHoldingQuantity.TabIndex = 25;
            this.txtHoldingQuantity.TabStop = false;
            // 
            // txtBuyingPower
            // 
            this.txtBuyingPower.BackColor = System.Drawing.SystemColors.Window;
            this.txtBuyingPower.Location = new System.Drawing.Point(104, 17);
            this.txtBuyingPower.Name = "txtBuyingPower";
            this.txtBuyingPower.ReadOnly = true;
            this.txtBuyingPower.Size = new System.Drawing.Size(89, 20);
            this.txtBuyingPower.TabIndex = 24;
            this.txtBuyingPower.TabStop = false;
            // 
            // lblMaxPurchaseqty
            // 
            this.lblMaxPurchaseqty.Location = new System.Drawing.Point(6, 70);
            this.lblMaxPurchaseqty.Name = "lblMaxPurchaseqty";
            this.lblMaxPurchaseqty.Size = new System.Drawing.Size(106, 13);
            this.lblMaxPurchaseqty.TabIndex = 171;
            this.lblMaxPurchaseqty.Text = "Max.Purchase Qty ";
            // 
            // lblHoldingPower
            // 
            this.lblHoldingPower.Location = new System.Drawing.Point(6, 43);
            this.lblHoldingPower.Name = "lblHoldingPower";
            this.lblHoldingPower.Size = new System.Drawing.Size(106, 13);
            this.lblHoldingPower.TabIndex = 170;
            this.lblHoldingPower.Text = "Holding Quantity";
            // 
            // lblBuyPower
            // 
            this.lblBuyPower.Location = new System.Drawing.Point(6, 20);
            this.lblBuyPower.Name = "lblBuyPower";
            this.lblBuyPower.Size = new System.Drawing.Size(106, 13);
            this.lblBuyPower.TabIndex = 169;
            this.lblBuyPower.Text = "Buying Power";
            // 
            // gbxClientVerificationDetails
            // 
            this.gbxClientVerificationDetails.Controls.Add(this.imgClientPhoto);
            this.gbxClientVerificationDetails.Controls.Add(this.txtPhoneNo);
            this.gbxClientVerificationDetails.Controls.Add(this.txtAddress);
            this.gbxClientVerificationDetails.Controls.Add(this.txtName);
            this.gbxClientVerificationDetails.Controls.Add(this.lblPhoneNo);
            this.gbxClientVerificationDetails.Controls.Add(this.lblAddress);
            this.gbxClientVerificationDetails.Controls.Add(this.lblName);
            this.gbxClientVerificationDetails.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gbxClientVerificationDetails.Location = new System.Drawing.Point(206, 2);
            this.gbxClientVerificationDetails.Name = "gbxClientVerificationDetails";
            this.gbxClientVerificationDetails.Size = new System.Drawing.Size(305, 122);
            this.gbxClientVerificationDetails.TabIndex = 256;
            this.gbxClientVerificationDetails.TabStop = false;
            this.gbxClientVerificationDetails.Text = "Client Verification Details";
            // 
            // imgClientPhoto
            // 
            this.imgClientPhoto.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.imgClientPhoto.BackColor = System.Drawing.Color.LightSteelBlue;
            this.imgClientPhoto.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("imgClientPhoto.BackgroundImage")));
            this.imgClientPhoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.imgClientPhoto.Location = new System.Drawing.Point(198, 16);
            this.imgClientPhoto.Name = "imgClientPhoto";
            this.imgClientPhoto.Size = new System.Drawing.Size(100, 101);
            this.imgClientPhoto.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.imgClientPhoto.TabIndex = 176;
            this.imgClientPhoto.TabStop = false;
            // 
            // txtPhoneNo
            // 
            this.txtPhoneNo.BackColor = System.Drawing.SystemColors.Window;
            this.txtPhoneNo.Location = new System.Drawing.Point(61, 97);
            this.txtPhoneNo.Name = "txtPhoneNo";
            this.txtPhoneNo.ReadOnly = true;
            this.txtPhoneNo.Size = new System.Drawing.Size(133, 20);
            this.txtPhoneNo.TabIndex = 30;
            this.txtPhoneNo.TabStop = false;
            // 
            // txtAddress
            // 
            this.txtAddress.BackColor = System.Drawing.SystemColors.Window;
            this.txtAddress.Location = new System.Drawing.Point(61, 39);
            this.txtAddress.Multiline = true;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.ReadOnly = true;
            this.txtAddress.Size = new System.Drawing.Size(132, 55);
            this.txtAddress.TabIndex = 29;
            this.txtAddress.TabStop = false;
            // 
            // txtName
            // 
            this.txtName.BackColor = System.Drawing.SystemColors.Window;
            this.txtName.Location = new System.Drawing.Point(61, 16);
            this.txtName.Name = "txtName";
            this.txtName.ReadOnly = true;
            this.txtName.Size = new System.Drawing.Size(132, 20);
            this.txtName.TabIndex = 28;
            this.txtName.TabStop = false;
            // 
            // lblPhoneNo
            // 
            this.lblPhoneNo.Location = new System.Drawing.Point(6, 102);
            this.lblPhoneNo.Name = "lblPhoneNo";
            this.lblPhoneNo.Size = new System.Drawing.Size(55, 13);
            this.lblPhoneNo.TabIndex = 172;
            this.lblPhoneNo.Text = "Phone No";
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(6, 37);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(55, 13);
            this.lblAddress.TabIndex = 171;
            this.lblAddress.Text = "Address";
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(6, 19);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(55, 13);
            this.lblName.TabIndex = 170;
            this.lblName.Text = "Name";
            // 
            // gbxExchange
            // 
            this.gbxExchange.Controls.Add(this.lblvAskQty);
            this.gbxExchange.Controls.Add(this.lblvBidQty);
            this.gbxExchange.Controls.Add(this.lblLastTprice);
            this.gbxExchange.Controls.Add(this.lblbidQty);
            this.gbxExchange.Controls.Add(this.lblAskqty);
            this.gbxExchange.Controls.Add(this.lblLtprice);
            this.gbxExchange.Controls.Add(this.lblaskprice);
            this.gbxExchange.Controls.Add(this.lblBidPrice);
            this.gbxExchange.Controls.Add(this.lblMarker);
            this.gbxExchange.Controls.Add(this.lblLimitUp);
            this.gbxExchange.Controls.Add(this.lblLimitDown);
            this.gbxExchange.Controls.Add(this.lblvAskPrice);
            this.gbxExchange.Controls.Add(this.lblvBidPrice);
            this.gbxExchange.Controls.Add(this.lbllimit);
            this.gbxExchange.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gbxExchange.Location = new System.Drawing.Point(520, 4);
            this.gbxExchange.Name = "gbxExchange";
            this.gbxExchange.Size = new System.Drawing.Size(324, 84);
            this.gbxExchange.TabIndex = 168;
            this.gbxExchange.TabStop = false;
            this.gbxExchange.Text = "Exchange";
            // 
            // lblvAskQty
            // 
            this.lblvAskQty.AutoSize = true;
            this.lblvAskQty.ForeColor = System.Drawing.Color.Lime;
            this.lblvAskQty.Location = new System.Drawing.Point(98, 43);
            this.lblvAskQty.Name = "lblvAskQty";
            this.lblvAskQty.Size = new System.Drawing.Size(13, 13);
            this.lblvAskQty.TabIndex = 181;
            this.lblvAskQty.Text = "0";
            // 
            // lblvBidQty
            // 
            this.lblvBidQty.AutoSize = true;
            this.lblvBidQty.ForeColor = System.Drawing.Color.Lime;
            this.lblvBidQty.Location = new System.Drawing.Point(97, 22);
            this.lblvBidQty.Name = "lblvBidQty";
            this.lblvBidQty.Size = new System.Drawing.Size(13, 13);
            this.lblvBidQty.TabIndex = 180;
            this.lblvBidQty.Text = "0";
            // 
            // lblLastTprice
            // 
            this.lblLastTprice.AutoSize = true;
            this.lblLastTprice.ForeColor = System.Drawing.Color.Lime;
            this.lblLastTprice.Location = new System.Drawing.Point(98, 65);
            this.lblLastTprice.Name = "lblLastTprice";
            this.lblLastTprice.Size = new System.Drawing.Size(34, 13);
            this.lblLastTprice.TabIndex = 178;
            this.lblLastTprice.Text = "0.000";
            // 
            // lblbidQty
            // 
            this.lblbidQty.Location = new System.Drawing.Point(7, 22);
            this.lblbidQty.Name = "lblbidQty";
            this.lblbidQty.Size = new System.Drawing.Size(83, 13);
            this.lblbidQty.TabIndex = 177;
            this.lblbidQty.Text = "Bid Quantity";
            // 
            // lblAskqty
            // 
            this.lblAskqty.Location = new System.Drawing.Point(7, 43);
            this.lblAskqty.Name = "lblAskqty";
            this.lblAskqty.Size = new System.Drawing.Size(78, 13);
            this.lblAskqty.TabIndex = 176;
            this.lblAskqty.Text = "Ask Quantity ";
            // 
            // lblLtprice
            // 
            this.lblLtprice.Location = new System.Drawing.Point(7, 65);
            this.lblLtprice.Name = "lblLtprice";
            this.lblLtprice.Size = new System.Drawing.Size(79, 13);
            this.lblLtprice.TabIndex = 172;
            this.lblLtprice.Text = "LT Price     ";
            // 
            // lblaskprice
            // 
            this.lblaskprice.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lblaskprice.Location = new System.Drawing.Point(133, 45);
            this.lblaskprice.Name = "lblaskprice";
            this.lblaskprice.Size = new System.Drawing.Size(76, 13);
            this.lblaskprice.TabIndex = 174;
            this.lblaskprice.Text = "Ask Price   ";
            // 
            // lblBidPrice
            // 
            this.lblBidPrice.Location = new System.Drawing.Point(133, 22);
            this.lblBidPrice.Name = "lblBidPrice";
            this.lblBidPrice.Size = new System.Drawing.Size(76, 13);
            this.lblBidPrice.TabIndex = 173;
            this.lblBidPrice.Text = "Bid Price     ";
            // 
            // lblMarker
            // 
            this.lblMarker.AutoSize = true;
            this.lblMarker.ForeColor = System.Drawing.Color.Lime;
            this.lblMarker.Location = new System.Drawing.Point(265, 65);
            this.lblMarker.Name = "lblMarker";
            this.lblMarker.Size = new System.Drawing.Size(16, 13);
            this.lblMarker.TabIndex = 190;
            this.lblMarker.Text = "---";
            // 
            // lblLimitUp
            // 
            this.lblLimitUp.AutoSize = true;
            this.lblLimitUp.ForeColor = System.Drawing.Color.Lime;
            this.lblLimitUp.Location = new System.Drawing.Point(282, 65);
            this.lblLimitUp.Name = "lblLimitUp";
            this.lblLimitUp.Size = new System.Drawing.Size(34, 13);
            this.lblLimitUp.TabIndex = 189;
            this.lblLimitUp.Text = "0.000";
            // 
            // lblLimitDown
            // 
            this.lblLimitDown.AutoSize = true;
            this.lblLimitDown.ForeColor = System.Drawing.Color.Lime;
            this.lblLimitDown.Location = new System.Drawing.Point(222, 65);
            this.lblLimitDown.Name = "lblLimitDown";
            this.lblLimitDown.Size = new System.Drawing.Size(34, 13);
            this.lblLimitDown.TabIndex = 187;
            this.lblLimitDown.Text = "0.000";
            // 
            // lblvAskPrice
            // 
            this.lblvAskPrice.AutoSize = true;
            this.lblvAskPrice.ForeColor = System.Drawing.Color.Lime;
            this.lblvAskPrice.Location = new System.Drawing.Point(222, 45);
            this.lblvAskPrice.Name = "lblvAskPrice";
            this.lblvAskPrice.Size = new System.Drawing.Size(34, 13);
            this.lblvAskPrice.TabIndex = 186;
            this.lblvAskPrice.Text = "0.000";
            // 
            // lblvBidPrice
            // 
            this.lblvBidPrice.AutoSize = true;
            this.lblvBidPrice.ForeColor = System.Drawing.Color.Lime;
            this.lblvBidPrice.Location = new System.Drawing.Point(222, 22);
            this.lblvBidPrice.Name = "lblvBidPrice";
            this.lblvBidPrice.Size = new System.Drawing.Size(34, 13);
            this.lblvBidPrice.TabIndex = 182;
            this.lblvBidPrice.Text = "0.000";
            // 
            // lbllimit
            // 
            this.lbllimit.Location = new System.Drawing.Point(133, 65);
            this.lbllimit.Name = "lbllimit";
            this.lbllimit.Size = new System.Drawing.Size(87, 13);
            this.lbllimit.TabIndex = 175;
            this.lbllimit.Text = "Lmt Up/Dwn";
            // 
            // btnUserProfile
            // 
            this.btnUserProfile.Location = new System.Drawing.Point(525, 99);
            this.btnUserProfile.Name = "btnUserProfile";
            this.btnUserProfile.Size = new System.Drawing.Size(75, 23);
            this.btnUserProfile.TabIndex = 31;
            this.btnUserProfile.Text = "User &Profile";
            this.btnUserProfile.UseVisualStyleBackColor = true;
            this.btnUserProfile.Click += new System.EventHandler(this.btnUserProfile_Click);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(778, -1);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 13);
            this.label10.TabIndex = 142;
            this.label10.Text = "Disc Qty";
            // 
            // txtDiscQty
            // 
            this.txtDiscQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscQty.Location = new System.Drawing.Point(778, 13);
            this.txtDiscQty.MaxLength = 10;
            this.txtDiscQty.Name = "txtDiscQty";
            this.txtDiscQty.Size = new System.Drawing.Size(64, 21);
            this.txtDiscQty.TabIndex = 12;
            this.txtDiscQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // lblMFQty
            // 
            this.lblMFQty.AutoSize = true;
            this.lblMFQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMFQty.ForeColor = System.Drawing.Color.White;
            this.lblMFQty.Location = new System.Drawing.Point(177, 281);
            this.lblMFQty.Name = "lblMFQty";
            this.lblMFQty.Size = new System.Drawing.Size(42, 13);
            this.lblMFQty.TabIndex = 159;
            this.lblMFQty.Text = "MF Qty";
            // 
            // txtMFQty
            // 
            this.txtMFQty.Enabled = false;
            this.txtMFQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMFQty.Location = new System.Drawing.Point(177, 295);
            this.txtMFQty.MaxLength = 10;
            this.txtMFQty.Name = "txtMFQty";
            this.txtMFQty.Size = new System.Drawing.Size(59, 21);
            this.txtMFQty.TabIndex = 129;
            this.txtMFQty.TabStop = false;
            this.txtMFQty.Visible = false;
            this.txtMFQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            // 
            // rdbtnMF
            // 
            this.rdbtnMF.Enabled = false;
            this.rdbtnMF.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnMF.ForeColor = System.Drawing.Color.White;
            this.rdbtnMF.Location = new System.Drawing.Point(54, 14);
            this.rdbtnMF.Name = "rdbtnMF";
            this.rdbtnMF.Size = new System.Drawing.Size(41, 17);
            this.rdbtnMF.TabIndex = 160;
            this.rdbtnMF.Text = "MF";
            this.rdbtnMF.UseVisualStyleBackColor = false;
            this.rdbtnMF.Visible = false;
            // 
            // rdbtnAON
            // 
            this.rdbtnAON.Checked = true;
            this.rdbtnAON.Enabled = false;
            this.rdbtnAON.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnAON.ForeColor = System.Drawing.Color.White;
            this.rdbtnAON.Location = new System.Drawing.Point(5, 13);
            this.rdbtnAON.Name = "rdbtnAON";
            this.rdbtnAON.Size = new System.Drawing.Size(49, 15);
            this.rdbtnAON.TabIndex = 161;
            this.rdbtnAON.TabStop = true;
            this.rdbtnAON.Text = "AON";
            this.rdbtnAON.UseVisualStyleBackColor = false;
            this.rdbtnAON.Visible = false;
            // 
            // gpAON
            // 
            this.gpAON.Controls.Add(this.rdbtnAON);
            this.gpAON.Controls.Add(this.rdbtnMF);
            this.gpAON.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gpAON.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gpAON.Location = new System.Drawing.Point(73, 283);
            this.gpAON.Name = "gpAON";
            this.gpAON.Size = new System.Drawing.Size(99, 33);
            this.gpAON.TabIndex = 128;
            this.gpAON.TabStop = false;
            // 
            // cmbSeries
            // 
            this.cmbSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(669, 101);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(10, 21);
            this.cmbSeries.TabIndex = 122;
            this.cmbSeries.TabStop = false;
            this.cmbSeries.Visible = false;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.cmbSeries_SelectedIndexChanged);
            this.cmbSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSeries_KeyDown);
            this.cmbSeries.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSeries.ForeColor = System.Drawing.Color.White;
            this.lblSeries.Location = new System.Drawing.Point(661, 104);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Size = new System.Drawing.Size(36, 13);
            this.lblSeries.TabIndex = 153;
            this.lblSeries.Text = "Series";
            this.lblSeries.Visible = false;
            // 
            // label14
            // 
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(333, -1);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(75, 13);
            this.label14.TabIndex = 147;
            this.label14.Text = "Price Cond.";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(467, 254);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 141;
            this.label5.Text = "Trigger Price";
            this.label5.Visible = false;
            // 
            // cmbPriceCond
            // 
            this.cmbPriceCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPriceCond.FormattingEnabled = true;
            this.cmbPriceCond.Location = new System.Drawing.Point(333, 13);
            this.cmbPriceCond.Name = "cmbPriceCond";
            this.cmbPriceCond.Size = new System.Drawing.Size(75, 21);
            this.cmbPriceCond.TabIndex = 6;
            this.cmbPriceCond.SelectedValueChanged += new System.EventHandler(this.cmbPriceCond_SelectedValueChanged);
            // 
            // gbxButton
            // 
            this.gbxButton.Controls.Add(this.btnSubmit);
            this.gbxButton.Controls.Add(this.btnClose);
            this.gbxButton.Controls.Add(this.btnClear);
            this.gbxButton.Controls.Add(this.btnSave);
            this.gbxButton.Location = new System.Drawing.Point(599, 36);
            this.gbxButton.Name = "gbxButton";
            this.gbxButton.Size = new System.Drawing.Size(247, 35);
            this.gbxButton.TabIndex = 18;
            this.gbxButton.TabStop = false;
            // 
            // lblExgName
            // 
            this.lblExgName.AutoSize = true;
            this.lblExgName.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExgName.ForeColor = System.Drawing.Color.Lime;
            this.lblExgName.Location = new System.Drawing.Point(703, 94);
            this.lblExgName.Name = "lblExgName";
            this.lblExgName.Size = new System.Drawing.Size(128, 29);
            this.lblExgName.TabIndex = 177;
            this.lblExgName.Text = "TADAWUL";
            // 
            // pnlMore
            // 
            this.pnlMore.Controls.Add(this.gbxdetails);
            this.pnlMore.Controls.Add(this.lblExgName);
            this.pnlMore.Controls.Add(this.gbxClientVerificationDetails);
            this.pnlMore.Controls.Add(this.gbxExchange);
            this.pnlMore.Controls.Add(this.btnUserProfile);
            this.pnlMore.Controls.Add(this.cmbSeries);
            this.pnlMore.Controls.Add(this.lblSeries);
            this.pnlMore.Location = new System.Drawing.Point(-1, 76);
            this.pnlMore.Name = "pnlMore";
            this.pnlMore.Size = new System.Drawing.Size(847, 128);
            this.pnlMore.TabIndex = 172;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripsavePosition,
            this.fontStyleToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(145, 48);
            // 
            // ToolStripsavePosition
            // 
            this.ToolStripsavePosition.Name = "ToolStripsavePosition";
            this.ToolStripsavePosition.Size = new System.Drawing.Size(144, 22);
            this.ToolStripsavePosition.Text = "Save Position";
            this.ToolStripsavePosition.Click += new System.EventHandler(this.ToolStripsavePosition_Click);
            // 
            // fontStyleToolStripMenuItem
            // 
            this.fontStyleToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.regularToolStripMenuItem,
            this.boldToolStripMenuItem});
            this.fontStyleToolStripMenuItem.Name = "fontStyleToolStripMenuItem";
            this.fontStyleToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            this.fontStyleToolStripMenuItem.Text = "FontStyle";
            // 
            // regularToolStripMenuItem
            // 
            this.regularToolStripMenuItem.Name = "regularToolStripMenuItem";
            this.regularToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.regularToolStripMenuItem.Text = "Regular";
            // 
            // boldToolStripMenuItem
            // 
            this.boldToolStripMenuItem.Name = "boldToolStripMenuItem";
            this.boldToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.boldToolStripMenuItem.Text = "Bold";
            // 
            // lblClientName
            // 
            this.lblClientName.AutoSize = true;
            this.lblClientName.Location = new System.Drawing.Point(213, 46);
            this.lblClientName.Name = "lblClientName";
            this.lblClientName.Size = new System.Drawing.Size(0, 13);
            this.lblClientName.TabIndex = 173;
            this.lblClientName.Visible = false;
            // 
            // lblOrderValue
            // 
            this.lblOrderValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderValue.ForeColor = System.Drawing.Color.White;
            this.lblOrderValue.Location = new System.Drawing.Point(364, 37);
            this.lblOrderValue.Name = "lblOrderValue";
            this.lblOrderValue.Size = new System.Drawing.Size(77, 13);
            this.lblOrderValue.TabIndex = 174;
            this.lblOrderValue.Text = "Order Value";
            // 
            // lblCommissionCost
            // 
            this.lblCommissionCost.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCommissionCost.ForeColor = System.Drawing.Color.White;
            this.lblCommissionCost.Location = new System.Drawing.Point(438, 37);
            this.lblCommissionCost.Name = "lblCommissionCost";
            this.lblCommissionCost.Size = new System.Drawing.Size(87, 13);
            this.lblCommissionCost.TabIndex = 175;
            this.lblCommissionCost.Text = "Commission Cost";
            // 
            // lblNetValue
            // 
            this.lblNetValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNetValue.ForeColor = System.Drawing.Color.White;
            this.lblNetValue.Location = new System.Drawing.Point(517, 37);
            this.lblNetValue.Name = "lblNetValue";
            this.lblNetValue.Size = new System.Drawing.Size(77, 13);
            this.lblNetValue.TabIndex = 176;
            this.lblNetValue.Text = "Net Value";
            // 
            // txtOrderValue
            // 
            this.txtOrderValue.Enabled = false;
            this.txtOrderValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOrderValue.Location = new System.Drawing.Point(364, 50);
            this.txtOrderValue.MaxLength = 10;
            this.txtOrderValue.Name = "txtOrderValue";
            this.txtOrderValue.Size = new System.Drawing.Size(77, 21);
            this.txtOrderValue.TabIndex = 17;
            // 
            // txtCommissionCost
            // 
            this.txtCommissionCost.Enabled = false;
            this.txtCommissionCost.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCommissionCost.Location = new System.Drawing.Point(442, 50);
            this.txtCommissionCost.MaxLength = 10;
            this.txtCommissionCost.Name = "txtCommissionCost";
            this.txtCommissionCost.Size = new System.Drawing.Size(77, 21);
            this.txtCommissionCost.TabIndex = 18;
            // 
            // txtNetValue
            // 
            this.txtNetValue.Enabled = false;
            this.txtNetValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNetValue.Location = new System.Drawing.Point(520, 50);
            this.txtNetValue.MaxLength = 10;
            this.txtNetValue.Name = "txtNetValue";
            this.txtNetValue.Size = new System.Drawing.Size(77, 21);
            this.txtNetValue.TabIndex = 19;
            // 
            // lblChannel
            // 
            this.lblChannel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblChannel.ForeColor = System.Drawing.Color.White;
            this.lblChannel.Location = new System.Drawing.Point(705, -1);
            this.lblChannel.MinimumSize = new System.Drawing.Size(46, 13);
            this.lblChannel.Name = "lblChannel";
            this.lblChannel.Size = new System.Drawing.Size(65, 13);
            this.lblChannel.TabIndex = 181;
            this.lblChannel.Text = "Channel";
            // 
            // cmbChannel
            // 
            this.cmbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannel.DropDownWidth = 90;
            this.cmbChannel.FormattingEnabled = true;
            this.cmbChannel.Location = new System.Drawing.Point(705, 13);
            this.cmbChannel.Name = "cmbChannel";
            this.cmbChannel.Size = new System.Drawing.Size(72, 21);
            this.cmbChannel.TabIndex = 11;
            // 
            // txtTranPwd
            // 
            this.txtTranPwd.Enabled = false;
            this.txtTranPwd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTranPwd.Location = new System.Drawing.Point(272, 50);
            this.txtTranPwd.Name = "txtTranPwd";
            this.txtTranPwd.Size = new System.Drawing.Size(91, 21);
            this.txtTranPwd.TabIndex = 16;
            this.txtTranPwd.UseSystemPasswordChar = true;
            // 
            // lblTranPwd
            // 
            this.lblTranPwd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTranPwd.ForeColor = System.Drawing.Color.White;
            this.lblTranPwd.Location = new System.Drawing.Point(272, 37);
            this.lblTranPwd.Name = "lblTranPwd";
            this.lblTranPwd.Size = new System.Drawing.Size(87, 13);
            this.lblTranPwd.TabIndex = 183;
            this.lblTranPwd.Text = "Transaction Pwd";
            // 
            // chbBasket
            // 
            this.chbBasket.AutoSize = true;
            this.chbBasket.BackColor = System.Drawing.Color.Transparent;
            this.chbBasket.Enabled = false;
            this.chbBasket.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chbBasket.ForeColor = System.Drawing.Color.Lime;
            this.chbBasket.Location = new System.Drawing.Point(139, 37);
            this.chbBasket.Name = "chbBasket";
            this.chbBasket.Size = new System.Drawing.Size(89, 17);
            this.chbBasket.TabIndex = 15;
            this.chbBasket.Text = "Basket Order";
            this.chbBasket.UseVisualStyleBackColor = false;
            this.chbBasket.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearch.Location = new System.Drawing.Point(144, 13);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(18, 21);
            this.btnSearch.TabIndex = 3;
            this.btnSearch.Text = "---";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // OrderTadawul
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(847, 208);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.lblTranPwd);
            this.Controls.Add(this.txtTranPwd);
            this.Controls.Add(this.chbBasket);
            this.Controls.Add(this.txtNetValue);
            this.Controls.Add(this.lblChannel);
            this.Controls.Add(this.txtCommissionCost);
            this.Controls.Add(this.cmbChannel);
            this.Controls.Add(this.txtOrderValue);
            this.Controls.Add(this.lblNetValue);
            this.Controls.Add(this.lblCommissionCost);
            this.Controls.Add(this.lblOrderValue);
            this.Controls.Add(this.lblClientName);
            this.Controls.Add(this.pnlMore);
            this.Controls.Add(this.cmbCompany);
            this.Controls.Add(this.lblCompany);
            this.Controls.Add(this.chkDetails);
            this.Controls.Add(this.chbSuspend);
            this.Controls.Add(this.gpAON);
            this.Controls.Add(this.txtMFQty);
            this.Controls.Add(this.lblMFQty);
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.lblTrdTTrd);
            this.Controls.Add(this.chkAnyWhere);
            this.Controls.Add(this.gboxBuySell);
            this.Controls.Add(this.lblDPRValue);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.cmbCode);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblCode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cmbPriceCond);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cmbProduct);
            this.Controls.Add(this.cmbTimeCond);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtDiscQty);
            this.Controls.Add(this.cmbClientType);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.gbxButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderTadawul";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Order Tadawul";
            this.RightToLeftLayoutChanged += new System.EventHandler(this.On_FormRightToLeft);
            this.Load += new System.EventHandler(this.OrderTadawul_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderTadawul_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderTadawul_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gboxBuySell.ResumeLayout(false);
            this.gbxdetails.ResumeLayout(false);
            this.gbxdetails.PerformLayout();
            this.gbxClientVerificationDetails.ResumeLayout(false);
            this.gbxClientVerificationDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgClientPhoto)).EndInit();
            this.gbxExchange.ResumeLayout(false);
            this.gbxExchange.PerformLayout();
            this.gpAON.ResumeLayout(false);
            this.gbxButton.ResumeLayout(false);
            this.pnlMore.ResumeLayout(false);
            this.pnlMore.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region " Order Constructor"


        /// <summary>
        /// Takes the main trading form, which is kept for status messages and for the profile and
        /// position windows. The price, product and channel lists are bound before the client
        /// branch sets cmbChannel.Text. The LMT time list is loaded up front so the first price
        /// condition already has a matching list.
        /// </summary>
        public OrderTadawul(MdiTrading frmMdi)
        {
            InitializeComponent();
            m_frmMdi = frmMdi;
            factory = OMSDTOFactory.getInstance();
            request = factory.getUserProfileRequest();
            m_ordFactory = new OrderFactory();
            SymbolCode = new Dictionary<string, string>();
            // The role must be read before GetChanel runs, because GetChanel chooses the channel
            // list from it.
            RoleID = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);
            // load DataBind Methods
            GetPriceCond();
            GetProductType();
            GetChanel();
            GetTimeCondition("LMT");
            saveNrestre = new SaveAndRestore3();
            // Without a TADAWUL helper the constructor stops here, so the client defaults, the
            // CASH product and the exchange name label below are not applied.
            if (MdiTrading.CurrentExchanges.ContainsKey("TADAWUL"))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges["TADAWUL"];
            }
            else
            {
                return;
            }


            if (MdiTrading.UserDetails != null)
            {
                // A client trades only their own account. The portfolio box holds their user code
                // and is locked, the channel is fixed to the web entry, and the transaction
                // password box is enabled for ValidateOrder's large-order rule.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    // If login user is a client set Clientcode as logedin user
                    txtClientId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtClientId.Enabled = false;
                    txtClientId.BackColor = Color.White;
                    
                    chkAnyWhere.Visible = false;
                    cmbChannel.Text = "FLIP_THICK_WEB";
                    cmbChannel.Enabled = false;
                    txtTranPwd.Enabled = true;
                    btnSearch.Enabled = false;
                    cmbCode.Focus();

                }
                else
                {
                    // Office users start from the dealer location and choose their own channel.
                    // The password box stays disabled, so ValidateOrder skips the large-order
                    // password rule for them.
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                    cmbChannel.Enabled = true;
                    txtTranPwd.Enabled = false;
                    btnSearch.Enabled = true;
                }
            }
            // default product CASH
            cmbProduct.SelectedValue = "CASH";

            // Set Tadawul Name in Order form
            lblExgName.Text = MdiTrading.resources.GetString("TADAWUL");
            


        }

        /// <summary>
        /// Paints the form background by product and side. A buy keeps the highlight colour, a CASH
        /// sell turns red and a MARGIN sell a paler red. Layout is suspended so the form repaints
        /// once.
        /// </summary>
        private void ColorChange()
        {
            // Every change of side or product also moves focus to the portfolio box.
            txtClientId.Focus();
            this.SuspendLayout();
            if (cmbProduct.SelectedValue.ToString().Equals("CASH"))
            {
                if (rdbtnBuy.Checked)
                {
                    Froecolorlabels = System.Drawing.SystemColors.Highlight;
                }
                else
                {
                    Froecolorlabels = System.Drawing.Color.IndianRed;
                }
            }
            else if (cmbProduct.SelectedValue.ToString().Equals("MARGIN"))
            {
                if (rdbtnBuy.Checked)
                {
                    Froecolorlabels = System.Drawing.SystemColors.Highlight;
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
        /// Resets the entry fields for a new order: first client type and time condition, MF
        /// quantity 1, suspend off, totals and password blank, and the server date in the picker.
        /// It then restores the portfolio number through SetCustomerInfo. Product, side, symbol and
        /// code are left unchanged.
        /// </summary>
        public void ClearAll()
        {
            // Index 0 requires each list to have at least one item. The time list's first entry is
            // DAY when the LMT list is bound and FAK when the MKT list is bound.
            cmbClientType.SelectedIndex = 0;
            cmbTimeCond.SelectedIndex = 0;
            if (chkAnyWhere.Visible)
                chkAnyWhere.Checked = false;

            txtDiscQty.Text = "";
            txtOrderType.Text = "";
            txtPartiID.Text = "";
            txtPrice.Text = "";
            txtQty.Text = "";
            txtRemarks.Text = "";
            txtMFQty.Text = "1";
            
            rdbtnMF.Checked = true;
            txtMFQty.Enabled = true;
            chbSuspend.Checked = false;
            txtOrderValue.Text = "";
            txtCommissionCost.Text = "";
            txtNetValue.Text = "";
            txtTranPwd.Text = "";
           
            // The expiry picker falls back to the server's current time; ValidateOrder rejects any
            // earlier date.
            dateTimePickerFrom.Value = MdiTrading.M_ServerTime;

            if (!MdiTrading.UserDetails.m_bClient)
            {
              
                SetCustomerInfo();
                cmbCode.Focus();
            }
            else
            {
                
                SetCustomerInfo();
                cmbCode.Focus();

               
            }

        }

        /// <summary>
        /// Checking the matching radio button fires rdbtnBuySell_CheckedChanged, which recolours
        /// the form. The localized product name then becomes the group title.
        /// </summary>
        public void SetBuySell(Boolean m_bBuy, String strProduct)
        {
            if (m_bBuy == true)
            {
                rdbtnBuy.Checked = true;
            }
            else
            {
                rdbtnSell.Checked = true;
            }
            // Display Buy Or Sell
            gboxBuySell.Text = MdiTrading.resources.GetString(strProduct);
        }

        /// <summary>
        /// Refills the portfolio, product and price condition from the market watch's custom info
        /// when there is one. Without it, clients keep the user code set in the constructor and
        /// office users get the dealer location in lower case.
        /// </summary>
        public void SetCustomerInfo()
        {
            if (MdiTrading.UserDetails.m_bClient == true && pCustomInfo == null)
            {
                return;
            }
            if (pCustomInfo != null)
            {
                txtClientId.Text = pCustomInfo.clientCode.ToString().ToUpper();
                cmbProduct.SelectedValue = pCustomInfo.product.ToUpper();
                cmbPriceCond.SelectedValue = pCustomInfo.orderType.ToUpper();
                

            }
            else
            {
                
                txtClientId.Text = DealerLoc.ToLower();
            }
        }

        /// <summary>
        /// Prepares the form for a new order, optionally taken from a market watch record. The
        /// controls are unlocked first, then cleared, and the side is set before the symbol is
        /// loaded.
        /// </summary>
        public void FillOrder(Boolean m_bBuy, String strProduct, CiRecord pRec, CustomInfo pCustInfo)
        {
            m_ModifyOrder = false;
            btnSave.Enabled = true;
            SetControls(m_ModifyOrder);
            // Index 0 is LMT in the list built by GetPriceCond. The change re-enables the price
            // box and reloads the LMT time list.
            cmbPriceCond.SelectedIndex = 0;
            this.pCustomInfo = pCustInfo;
            cmbChannel.SelectedIndex = 0;
            ClearAll();
            // Set default Product Type
            if (pCustInfo == null)
            {
                cmbProduct.SelectedValue = "CASH";
            }

            // Display Buy Or Sell
            SetBuySell(m_bBuy, "CASH");
            txtClientId.Focus();
            // sets securitycode and symbol fetched from marketwatch

            if (pRec != null)
            {
                // Selecting the symbol fires cmbSymbol_SelectedValueChanged, which fills the code
                // and blanks the price. That is why the default price is written only after this
                // step.
                cmbSymbol.SelectedValue = pRec.p_strName;
                cmbCode.Text = pRec.p_strScripcode;
                LoadSeries();
                // A buy is priced from field 9 and a sell from field 7, the same fields DoUpdate
                // shows as ask and bid. For example, with bid 25.40 and ask 25.45, a buy starts at
                // 25.45 and a sell at 25.40.
                if (m_bBuy == true && pRec.GetFieldByFid(9) != null)
                {
                    txtPrice.Text = ((Double)pRec.GetFieldByFid(9).p_Data).ToString("0.00");
                }
                else if(pRec.GetFieldByFid(7)!=null)
                {
                    txtPrice.Text = ((Double)pRec.GetFieldByFid(7).p_Data).ToString("0.00");
                }
            }
            else
            {
                cmbCode.Text = "";
                cmbSymbol.Text = "";
                 cmbCode.Focus();
               
               
            }
            if (MdiTrading.UserDetails.m_bClient)
            {
                cmbCode.Focus();
            }

            // The client details and the live quote are refreshed only when the More Details panel
            // is open; otherwise any earlier subscription is dropped.
            if (chkDetails.Checked)
            {
                setMoreDetails();
                fillClientDetail();
                Stopsubscribe();
                StartSubscribe();                
            }
            else
            {
                Stopsubscribe();

            }
         }
		
		
        /// <summary>
        /// Loads an existing order for modification or batch editing. ClearAll runs first, so every
        /// field filled afterwards comes from the order and not from an earlier entry.
        /// </summary>
        public void FillOrder(Boolean b_Modify, OrderInfo a_OrdInfo, Boolean b_BatchOrd)
        {
            ClearAll();
            Boolean m_Buy = false;
            m_ModifyOrder = b_Modify;
            b_BatchOrder = b_BatchOrd;
            // The transaction id and executed quantity are kept here because SubmitOrder adds them
            // back onto the rebuilt order.
            m_TrandId = Convert.ToInt64(a_OrdInfo.SetGetTransID);
            m_ModifyOrdInfo = a_OrdInfo;
            n_ExecQty = Convert.ToDouble(a_OrdInfo.SetGetExecQty);
            cmbProduct.SelectedValue = "CASH";

            // In modify mode this side label replaces the radio buttons. A side other than BUY or
            // SELL leaves m_Buy false, so the form shows a sell.
            if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
            {
                m_Buy = true;
                // Set Buy to FormName
                lblBuySell.Text = MdiTrading.resources.GetString("BUY");
            }
            else if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("SELL"))
            {
                m_Buy = false;
                // Set sell to FormName
                lblBuySell.Text = MdiTrading.resources.GetString("SELL");
            }

            SetControls(m_ModifyOrder);
            // Unlike a new order, which always shows CASH, the group title uses the order's own
            // product type.
            SetBuySell(m_Buy, a_OrdInfo.SetGetProduct_type.ToString());
            SetOrdinfoData(m_Buy, a_OrdInfo);
            if (chkDetails.Checked)
            {

                setMoreDetails();
                fillClientDetail();
                Stopsubscribe();
                StartSubscribe();
            }
            else
            {

               Stopsubscribe();

            }
        }

        /// <summary>
        /// Fills the Common Order Details
        /// </summary>
        /// <param name="m_buy"></param>
        /// <param name="a_OrdInfo"></param>
        private void SetOrdinfoData(Boolean m_buy, OrderInfo a_OrdInfo)
        {
            // By Default we need to select the Modify order as MF.
            // Assuming all Modification should be done in MF Order only.
            txtMFQty.Text = "1";
            // The side is set first so that the background colour matches the order.
            if (m_buy == true)
            {
                rdbtnBuy.Checked = true;
            }
            else
            {
                rdbtnSell.Checked = true;
            }
            // Setting these selected values fires the product and price-condition handlers. For
            // MKT the handler clears the price, which is why the price is written further down.
            cmbProduct.SelectedValue = a_OrdInfo.SetGetProduct_type.ToString();
            cmbPriceCond.SelectedValue = a_OrdInfo.SetGetPrice_cond.ToString();
            cmbSymbol.SelectedValue = a_OrdInfo.SetGetLookup_symbol;
            cmbCode.Text = a_OrdInfo.SetGetScripCode;

            // The series is set as text, so a series missing from the list still shows.
            cmbSeries.Text = a_OrdInfo.SetGetSeries;
            //checking for partial executed qty

            if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
            {
                // A partly executed order (status PEXE) offers only its open remainder. For
                // example, a quantity of 1000 with 400 executed shows 600.
                txtQty.Text = (Convert.ToDouble(a_OrdInfo.SetGetQty) - Convert.ToDouble(a_OrdInfo.SetGetExecQty)).ToString();

            }
            else
            {
                txtQty.Text = a_OrdInfo.SetGetQty.ToString();

            }
            // The price is parsed and shown with two decimals, so 25.5 appears as 25.50.
            txtPrice.Text = Double.Parse(a_OrdInfo.SetGetPrice.ToString()).ToString("0.00");
            txtClientId.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            if (a_OrdInfo.SetGetClient_type != null)
                cmbClientType.SelectedItem = a_OrdInfo.SetGetClient_type.ToString();
            // The disclosed quantity is shown only when it is positive; zero leaves the box empty,
            // as ClearAll set it.
            if (Convert.ToDouble(a_OrdInfo.SetGetDiscQty) > 0)
                txtDiscQty.Text = a_OrdInfo.SetGetDiscQty.ToString();
            if (a_OrdInfo.SetGetTime_cond != null)
                cmbTimeCond.SelectedValue = a_OrdInfo.SetGetTime_cond.ToString();
            if (a_OrdInfo.SetGetRemarks != null)
                txtRemarks.Text = a_OrdInfo.SetGetRemarks;
            bool m_anywhere = false;
            
            // The anywhere flag is matched against the Yes value's name; any other value leaves
            // the box unchecked.
            if (a_OrdInfo.SetGetAnywhereTrade.ToString().Equals(FieldType.AnywhereOrderValue.Yes.ToString()))
                m_anywhere = true;
            chkAnyWhere.Checked = m_anywhere;
           
            if (a_OrdInfo.SetGetChannel != null)
            {
                // Channel keys are numeric ids written as strings, matching the keys built by
                // GetChanel.
                cmbChannel.SelectedValue = ((int)a_OrdInfo.SetGetChannel).ToString();
            }
            
            // An MF quantity equal to the total quantity marks an all-or-none order, with the MF
            // box locked. Any other value is shown as MF with the box unlocked.
            if (Convert.ToDouble(a_OrdInfo.SetGetMFQty) == Convert.ToDouble(a_OrdInfo.SetGetQty))
            {
                rdbtnAON.Checked = true;
                txtMFQty.Enabled = false;

            }
            else
            {
                rdbtnMF.Checked = true;
                txtMFQty.Enabled = true;
            }



            // set the time condition date of the order if it is GTD or GTW or GTM
            DateTime tifTime;
            // Only GTD, GTW and GTM carry an expiry date. A date equal to DateTime.MinValue or
            // MaxValue counts as unset, and the picker keeps the server date from ClearAll.
            if(a_OrdInfo.SetGetTime_cond.ToString().Equals("GTD") || a_OrdInfo.SetGetTime_cond.ToString().Equals("GTW") || a_OrdInfo.SetGetTime_cond.ToString().Equals("GTM"))
            {
                tifTime = (DateTime)a_OrdInfo.SetGetTifdate;
                if (tifTime.CompareTo(DateTime.MinValue) > 0 && tifTime.CompareTo(DateTime.MaxValue) < 0)
                {   
                    dateTimePickerFrom.Value = tifTime;  
                }
            }
            // A market order has no price to edit, so the price box is disabled after it has been
            // filled.
            if ((FieldType.PriceCondValue)a_OrdInfo.SetGetPrice_cond == FieldType.PriceCondValue.PC_MKT)
            {
                txtPrice.Enabled = false;
            }


            bool bSuspend = false;
            // The order is treated as suspended only when its sub-type equals the SUSPEND value's
            // name.
            if (a_OrdInfo.SetGetOrderSubType.ToString().Equals(FieldType.OrderSubTypeValue.SUSPEND.ToString()))
            {
                bSuspend = true;
            }
            chbSuspend.Checked = bSuspend;

        }

        /// <summary>
        /// Sets the Controls 
        /// </summary>
        /// <param name="b_ctrl"></param>
        private void SetControls(Boolean b_ctrl)
        {

            // Callers pass m_ModifyOrder, so the radio buttons follow the same flag as the other
            // controls. In modify mode the side is shown by lblBuySell instead.
            rdbtnBuy.Enabled = !b_ctrl;
            rdbtnSell.Enabled = !b_ctrl;
            rdbtnSell.Visible = !m_ModifyOrder;
            rdbtnBuy.Visible = !m_ModifyOrder;
            lblBuySell.Visible = m_ModifyOrder;


            // Clients cannot edit the portfolio number in either mode.
            txtClientId.Enabled = !m_ModifyOrder && !MdiTrading.UserDetails.m_bClient;
            cmbSymbol.Enabled = !m_ModifyOrder;
            cmbCode.Enabled = !m_ModifyOrder;
            cmbProduct.Enabled = !m_ModifyOrder;
            cmbTimeCond.Enabled = !m_ModifyOrder;
           
             cmbSeries.Enabled = !m_ModifyOrder;
             cmbCompany.Enabled = !m_ModifyOrder;

            cmbPriceCond.Enabled = !m_ModifyOrder;

            // Suspend can never be changed by the user here; it is shown only for new orders.
            chbSuspend.Enabled = false;
            chbSuspend.Visible = !m_ModifyOrder;
            if (MdiTrading.UserDetails.m_bClient)
            {
                cmbChannel.Enabled = false;
                
            }
            else
            {
                cmbChannel.Enabled = true;
            } 
            if (chkAnyWhere.Visible)
                chkAnyWhere.Enabled = !m_ModifyOrder;


            // In modify mode only quantity, price and disclosed quantity stay editable, basket or
            // batch saving is switched off, and the details panel is refreshed. For new orders the
            // price-condition handler instead re-syncs the price box and the time list.
            if (m_ModifyOrder)
            {
                txtQty.Enabled = m_ModifyOrder;
                txtPrice.Enabled = m_ModifyOrder;
                txtDiscQty.Enabled = m_ModifyOrder;
                cmbChannel.Enabled = false;
                
                btnSave.Enabled = !m_ModifyOrder;
                chkDetails_CheckedChanged(null, null);
            }
            else
            {
                cmbPriceCond_SelectedValueChanged(null, null);
            }

        }

        #endregion


        #region "Symbol/Code And Qty/Price Enter Events"
        /// <summary>
        /// Rebinds the symbol and code boxes from the exchange helper, using Arabic names when the
        /// interface is Arabic. The data source is detached first so the dictionaries can be
        /// refilled without the old bindings reacting. The display and value members are set both
        /// before and after binding.
        /// </summary>
        public void LoadSymbols()
        {
            // This local helper hides the field of the same name. A missing TADAWUL exchange
            // leaves both lists as they were.
            ExchangeHelper a_ExgHelper;
            string strExchange = "TADAWUL";
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }
            // Filling the symbol list with corresponding symbol code
           cmbSymbol.DataSource = null;
           cmbSymbol.Items.Clear();
           cmbSymbol.DisplayMember = "Value";
           cmbSymbol.ValueMember = "Key";
           cmbCode.DisplayMember = "Key";
           cmbCode.ValueMember = "Value";

            // Both dictionaries are passed by reference and filled by the helper.
            if (MdiTrading.Arabic)
                a_ExgHelper.setSecurityArabic(ref m_SymbolListDic, ref SymbolCodeDic,false);
            else
                a_ExgHelper.setSecurityEnglish(ref m_SymbolListDic, ref SymbolCodeDic, false);
            
            // A new BindingSource is created over the refilled dictionary for each box, and each
            // box's members are set again afterwards.
            cmbSymbol.DataSource = new BindingSource(m_SymbolListDic, null);
            cmbSymbol.DisplayMember = "Value";
            cmbSymbol.ValueMember = "Key";

            cmbCode.DataSource = new BindingSource(SymbolCodeDic, null);
            cmbCode.DisplayMember = "Key";
            cmbCode.ValueMember = "Value";
            
        }
               
        /// <summary>
        /// Enter selects the first entry that starts with the typed text, loads its series and
        /// submits the order. FindString returns -1 when nothing matches, which clears the
        /// selection, so validation then sees whatever text is left.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                }
                lblTrdTTrd.Text = "";
                LoadSeries();
               
                SubmitOrder();
                return;

            }
            // Any other key opens the drop-down while the list has items, so matching entries can
            // be seen while typing.
            if (!cmbSymbol.DroppedDown)
            {
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.DroppedDown = true;
                }
            }

        }


        /// <summary>
        /// Stops the quote stream, saves a pending batch order back unchanged, returns focus to the
        /// market watch grid, and then lets the main form's closing handler decide what happens to
        /// this window. FormClosing routes here as well, so every close takes this path.
        /// </summary>
        public void btnClose_Click(object sender, EventArgs e)
        {
            //Close the form and remove scripts from client request list.
            Stopsubscribe();
            CloseWithoutModify();

            MdiTrading frmParent = (MdiTrading)MdiParent;

            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            frmParent.OrderfrmTadawul_FormClosing(null, null);
            
           
            
        }
        /// <summary>
        /// Method to save the batch order while closing
        /// </summary>
        private void CloseWithoutModify()
        {
            //Close the form without check modifications                           
            if (b_BatchOrder)
            {
                // For a batch order opened for editing, the original order is stored again, so
                // closing keeps the batch entry as it was; the batch window reloads it when it is
                // open.
                m_OrdInfo = m_ModifyOrdInfo;
                // save the modified batch order into m_orderlist
                m_ordFactory.SaveOrder(m_OrdInfo);
                this.ClearAll();
                if (BatchOrder.m_BatchOrd != null)
                    BatchOrder.m_BatchOrd.SaveOrderLoad(m_OrdInfo);
                b_BatchOrder = false;

            }

        }
        #endregion

        #region "ClearAll Button Clicked"

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearAll();
        }


        #endregion

        /// <summary>
        /// Order form Key Press Event. (i.e. Enter key)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderTadawul_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // With KeyPreview on, this runs before the symbol and code boxes' own KeyDown
                // handlers, which submit by themselves. Returning here avoids a second submit.
                if (cmbSymbol.Focused || cmbCode.Focused)
                {
                    return;
                }
                if (MdiTrading.UserDetails != null)
                {
                    if (MdiTrading.UserDetails.m_bClient)
                    {
                        SubmitOrder();
                    }
                    else
                    {
                        // An office user whose portfolio box still holds only the dealer location
                        // is sent back to that box instead of submitting.
                        if (txtClientId.Text.Equals(DealerLoc))
                        {
                            txtClientId.Focus();
                        }
                        else
                        {
                            SubmitOrder();
                        }
                    }
                }

            }
            // Escape closes the form through the same path as the Close button, and Handled stops
            // the key from going any further.
            if (e.KeyCode == Keys.Escape)
            {
                btnClose_Click(null, null);
                e.Handled = true;
            }
        }
        /// <summary>
        /// Order Controls fill from Popup Setting INI
        /// </summary>
        public void OrderDetails()
        {

            // Each group is copied only when its name appears in the popup style setting and a
            // value was stored by an earlier SubmitOrder. Null values leave the control unchanged.
            if (MdiTrading.PopupStyle.Contains("ClientCode"))
            {
                if (ClientCode != null)
                {
                    txtClientId.Text = ClientCode;
                }
            }
            if (MdiTrading.PopupStyle.Contains("Symbol"))
            {
                if (Symbols != null)
                {
                    cmbSymbol.Text = Symbols;
                }
                if (Scripcode != null)
                {
                    cmbCode.Text = Scripcode;
                }
            }
            if (MdiTrading.PopupStyle.Contains("Quantity"))
            {
                if (Quantity != null)
                {
                    txtQty.Text = Quantity;
                }
            }
            if (MdiTrading.PopupStyle.Contains("Price"))
            {
                if (Price != null)
                {
                    txtPrice.Text = Price;
                }
            }
        }

        #region "Submit Button Clicked"
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitOrder();
        }

        
        /// <summary>
        /// Validates the controls into a new OrderInfo, asks for confirmation when the popup style
        /// contains OrderConfirm, and then sends a new or a modify request. The transaction id and
        /// the modify flag are read first. Any exception ends in a general request-failed message.
        /// </summary>
        public void SubmitOrder()
        {
           //*************Send order to OMS server*************
            long ltranID = m_TrandId;
            Boolean bmodify = m_ModifyOrder;
            // Stored for OrderDetails even when validation then fails.
            ClientCode = txtClientId.Text;
            Quantity = txtQty.Text;
            Symbols = cmbSymbol.Text;
            Price = txtPrice.Text;
            Scripcode = cmbCode.Text;
            m_OrdInfo = new OrderInfo();
            int retValue = -1;
            try
            {
                if (ValidateOrder(m_OrdInfo))
                {
                    m_Order = new OMSWrapper();
                    // The confirmation names the side, quantity and symbol, then either the
                    // market-price wording or the price with two decimals. Arabic uses the
                    // security's Arabic name from the helper.
                    if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                    {
                        String arrSyml = "";
                        arrSyml = a_ExgHelper.GetSecurityCodeArb(m_OrdInfo.SetGetLookup_symbol);
                        String strUserMsg = "";
                        String strTitle = MdiTrading.resources.GetString("msgAreYouSureTo");
                        if (m_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                            strTitle += " " + MdiTrading.resources.GetString("msgBuy");
                        else
                            strTitle += " " + MdiTrading.resources.GetString("msgSell");

                        if (!MdiTrading.Arabic)
                        {
                            strTitle += m_OrdInfo.SetGetQty.ToString() + " " + m_OrdInfo.SetGetLookup_symbol + MdiTrading.resources.GetString("msgAtThe");
                        }
                        else
                        {
                            strTitle += m_OrdInfo.SetGetQty.ToString() + " " + arrSyml + " " + MdiTrading.resources.GetString("msgAtThe");
                        }


                        if (m_OrdInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                        {
                            strTitle += " " + MdiTrading.resources.GetString("msgMarketPrice");
                        }
                        else
                        {
                            strTitle += " " + MdiTrading.resources.GetString("msgPrice") +
                            Convert.ToDouble(m_OrdInfo.SetGetPrice.ToString()).ToString("0.00") + " " + MdiTrading.resources.GetString("msgQuestinMark");
                        }
                        // Order Confirm Message        
                        if (bmodify)
                            strUserMsg = "Modify " + MdiTrading.resources.GetString("msgOrderConformation");
                        else
                            strUserMsg = MdiTrading.resources.GetString("New") + " " + MdiTrading.resources.GetString("msgOrderConformation");
                        DialogResult result = MessageBox.Show(strTitle, strUserMsg,
                             MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        if (result == DialogResult.No)
                        {
                            return;
                        }
                    }

                    // A modification reuses the original order's transaction id, executed and
                    // pending quantity, app type and order type. Everything else comes from the
                    // current controls.
                    if (bmodify)
                    {
                        m_OrdInfo.SetGetTransID = ltranID;
                        m_OrdInfo.SetGetExecQty = n_ExecQty;
                        m_OrdInfo.SetGetAppType = m_ModifyOrdInfo.SetGetAppType;
                        m_OrdInfo.SetGetPendingQty = m_ModifyOrdInfo.SetGetPendingQty;
                        m_OrdInfo.SetGetOrder_type = m_ModifyOrdInfo.SetGetOrder_type;
                        retValue = m_Order.SendModifyOrder(m_OrdInfo);

                        // After a modify, a return of 0 or 2935 closes the form; 0 also clears it
                        // below.
                        if (retValue == 0 || retValue == 2935)
                        {
                            btnClose_Click(null, null);
                        }
                    }
                    else
                    {
                        retValue = m_Order.SendNewOrder(m_OrdInfo);
                    }
                    // Transaction Password Screen INVALID_TRANSACTION_PASSWORD = 2928
                    if (retValue == 0)
                    {
                        // On success the batch flag is cleared so that a later close does not save
                        // the old batch order again, and the entry fields are reset.
                        b_BatchOrder = false;
                        this.ClearAll();
                    }
                    else if (retValue == 2928)
                    {
                        // For an invalid transaction password (2928), only the password is blanked
                        // and focused; every other field is kept for a retry.
                        txtTranPwd.Text = "";
                        txtTranPwd.Focus();

                    }
                }
            }
            catch
            {
                // Any failure while validating or sending shows a single generic failure message
                // with the application name in the title.
                MessageBox.Show(MdiTrading.resources.GetString("msgRequestFailed"), MdiTrading.resources.GetString(MdiTrading.AppName) + MdiTrading.resources.GetString("msgOrder"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }
        #endregion
        /// <summary>
        /// Order Entry validation
        /// </summary>
        /// <returns></returns>
        public Boolean ValidateOrder(OrderInfo newOrdInfo)
        {
            // Both dates are rebuilt from month, day and year and parsed again with the invariant
            // culture, so the comparison ignores the time of day. For example, server time 5 March
            // 14:30 and picker 5 March 09:00 give equal dates, and the date check passes.
            string currdateofType = MdiTrading.M_ServerTime.Month + " " + MdiTrading.M_ServerTime.Day + " " + MdiTrading.M_ServerTime.Year;
            string currdateofFrom = dateTimePickerFrom.Value.Month + " " + dateTimePickerFrom.Value.Day + " " + dateTimePickerFrom.Value.Year;

            DateTime CurrDateOfType = DateTime.ParseExact(currdateofType, "M d yyyy", CultureInfo.InvariantCulture);
            DateTime CurrDateOfFrom = DateTime.ParseExact(currdateofFrom, "M d yyyy", CultureInfo.InvariantCulture);
            
            double d_orderPrice = 0;
            // A price that fails to parse counts as 0 and fails the price rule when the price box
            // is enabled. A disabled box (MKT) also gives 0, whose remainder is 0, so the tick
            // check passes.
            double.TryParse(txtPrice.Text,out d_orderPrice);
            decimal m_orderPrice;
            // The tick size of the selected symbol is loaded before the check below. With no
            // symbol chosen, the last loaded tick (0.01 by default) is kept.
            if (!cmbSymbol.Text.Equals(""))
                LoadTickSize();
            // The tick test uses decimal arithmetic, which avoids binary rounding. For example,
            // with a tick of 0.05, a price of 10.25 leaves remainder 0 and passes, while 10.23
            // leaves 0.03 and is rejected.
            decimal r_tickSize = (decimal)TICK_SIZE;
            m_orderPrice = (decimal)d_orderPrice;
            decimal remainder = m_orderPrice % r_tickSize;
            
            
            
            long l_Qty = 0;
            // Quantities must parse as whole numbers; text that is not an integer becomes 0 and
            // fails the quantity rule.
            long.TryParse(txtQty.Text, out l_Qty);

            long l_DiscQty = 0;
            long.TryParse(txtDiscQty.Text, out l_DiscQty);

            // When the MF box is locked (all-or-none), it copies the total quantity.
            if (!txtMFQty.Enabled)
            {
                txtMFQty.Text = txtQty.Text;
            }
            long l_MFQty=0;
            long.TryParse(txtMFQty.Text, out l_MFQty);
            

            bool bValid = true;

            String strValidation = MdiTrading.resources.GetString("msgPlease");


            // The checks run in this order, and only the first failure is reported. Focus moves to
            // the failing control, and the message starts with the localized please text.
            if (cmbProduct.SelectedIndex == -1)
            {
                cmbProduct.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgSelectProduct");
                bValid = false;
            }
            else if (cmbPriceCond.SelectedIndex == -1)
            {
                cmbPriceCond.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgSelectPriceCondition");
                bValid = false;
            }
            else if (cmbSymbol.Text.Equals(""))
            {
                cmbSymbol.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgSelectSymbol");
                bValid = false;
            }
            else if (l_Qty < 1)
            {
                txtQty.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgEnterQuantityGreaterThanZero");
                bValid = false;
            }
            else if (txtPrice.Enabled && d_orderPrice <= 0)
            {
                txtPrice.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgEnterPriceGreaterThanZero");
                bValid = false;
            }
            else if (remainder != 0)
            {
                txtPrice.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgEnterValidThickSize");
                bValid = false;
            }
            else if (txtClientId.Text.Equals(""))
            {
                txtClientId.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgEnterClientCode");
                bValid = false;
            }
            else if (txtDiscQty.Enabled && !txtDiscQty.Text.Equals("") && l_DiscQty < 1)
            {
                // The disclosed quantity is checked only when the box is enabled (not FOK or FAK)
                // and not empty. It must be at least 1 and no larger than the quantity; for
                // example, quantity 500 with disclosed 600 is rejected.
                txtDiscQty.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgEnterDiscQtyGreaterThanZero");
                bValid = false;
            }
            else if (txtDiscQty.Enabled && !txtDiscQty.Text.Equals("") && l_Qty < l_DiscQty)
            {
                txtDiscQty.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgDicQtyLessThanQty");
                bValid = false;
            }
           
            else if (CurrDateOfFrom.CompareTo(CurrDateOfType) < 0)
            {
                // A picker date earlier than the server's date is rejected, whatever the time
                // condition.
                dateTimePickerFrom.Focus();
                strValidation += " " + MdiTrading.resources.GetString("MsgValiedDate");
                bValid = false;
            }
          
            else if (txtTranPwd.Enabled && txtTranPwd.Text.Equals("") && txtPrice.Enabled && (d_orderPrice * l_Qty) > 1000000)
            {
                // A priced order worth more than 1,000,000 needs the transaction password whenever
                // that box is enabled. For example, 5,000 × 250.00 = 1,250,000 needs it, while
                // 4,000 × 250.00 = 1,000,000 does not.
                txtTranPwd.Focus();
                strValidation += " " + MdiTrading.resources.GetString("msgTransPwd");
                bValid = false;

            }
            if (bValid)
            {
                // From here the controls are copied into the caller's OrderInfo. The symbol sent
                // is the security code looked up from the code box, not the displayed name.
                newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;


                String symCode;
                symCode = a_ExgHelper.GetSecurityCode(cmbCode.Text);

                String a_strSeries;

                a_strSeries = cmbSeries.Text.ToString().ToUpper().Trim();

                // Exactly one radio button is checked, so one of these two assignments sets the
                // side.
                if (rdbtnBuy.Checked)
                {
                    newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                }
                if (rdbtnSell.Checked)
                {
                    newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                }
                
                newOrdInfo.SetGetExchange = "TADAWUL";
                newOrdInfo.SetGetProduct_type = cmbProduct.SelectedValue.ToString().ToUpper().Trim();
                newOrdInfo.SetGetQty = txtQty.Text;
                newOrdInfo.SetGetPrice = txtPrice.Text;
                newOrdInfo.SetGetPrice_cond = cmbPriceCond.SelectedValue.ToString().ToUpper().Trim();
                newOrdInfo.SetGetLookup_symbol = symCode;
                newOrdInfo.SetGetSeries = a_strSeries;
                newOrdInfo.SetGetOrdering_client_id = txtClientId.Text.Trim();
                newOrdInfo.SetGetClient_type = cmbClientType.SelectedItem.ToString();
                newOrdInfo.SetGetParticipant_id = txtPartiID.Text;
                newOrdInfo.SetGetDiscQty = txtDiscQty.Text;
                newOrdInfo.SetGetTime_cond = cmbTimeCond.SelectedValue.ToString().ToUpper().Trim();
                newOrdInfo.SetGetRemarks = txtRemarks.Text;
                // The channel id is sent as a 16-bit number only when a channel is shown; the ids
                // are the keys built by GetChanel.
                if (cmbChannel.Text != null && cmbChannel.Text!="")
                {
                    newOrdInfo.SetGetclientReqMode = Convert.ToInt16(cmbChannel.SelectedValue);
                }
                newOrdInfo.SetGetSegment = FieldType.SegmentValue.CM;

                // The anywhere flag is sent only while its checkbox is visible; a client's form
                // hides it in the constructor.
                if (chkAnyWhere.Visible)
                    newOrdInfo.SetGetAnywhereTrade = chkAnyWhere.Checked.ToString();
                // Taken the date of GTD/GTW/GTM to set as Expiry date for sending order
                 if (cmbTimeCond.SelectedValue.ToString().Equals("GTD") ||
                    cmbTimeCond.SelectedValue.ToString().Equals("GTW") ||
                    cmbTimeCond.SelectedValue.ToString().Equals("GTM"))
                {
                    // Only GTD, GTW and GTM send the picker date as the expiry.
                    newOrdInfo.SetGetTifdate = dateTimePickerFrom.Value;
                }
                 // The MF quantity is always sent as 0, whatever the MF box holds.
                 newOrdInfo.SetGetMFQty = 0; // MF related Data

                // Suspend is sent as the checkbox value in text form when checked, and as 0
                // otherwise.
                if (chbSuspend.Checked)
                {
                    newOrdInfo.SetGetOrderSubType = chbSuspend.Checked.ToString();
                }
                else
                {
                    newOrdInfo.SetGetOrderSubType = 0;

                }
                newOrdInfo.SetGetTransactionPassword = txtTranPwd.Text.Trim();
                SelectedSymbol SelectedSym = new SelectedSymbol();

                SelectedSym.strExchange = "TADAWUL";
                SelectedSym.strSymbol = symCode;
                SelectedSym.strSeries = "EQ";
                // The scrip code is looked up again from the security code with series EQ.
                newOrdInfo.SetGetScripCode = a_ExgHelper.GetScripCode(SelectedSym);

            }
            else
            {
                // On failure the message box shows the collected text, and the caller gets false.
                MessageBox.Show(strValidation, MdiTrading.resources.GetString("msgOrderError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
            return bValid;
        }

        /// <summary>
        /// Key filter for the price box. Digits, control keys and a single decimal point pass.
        /// While there is no point, once the text is 7 characters long only a point is accepted;
        /// for example, after 1234567 the key 8 is dropped but a point is allowed. Digits after the
        /// point are limited by MaxLength and trimmed by OnPrice_KeyUp.
        /// </summary>
        private void CheckPricevalue(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            System.Windows.Forms.TextBox lobjTextBox = (System.Windows.Forms.TextBox)sender;
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                if (e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }
            // only one decimal point
            if ((lobjTextBox.Text.Contains(".")) && !char.IsControl(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;

                }
            }
            // maximum seven digits before the decimal point
            else if ((lobjTextBox.Text.Length > 6) && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }
        /// <summary>
        /// Method to listen the Key press related functionality in Order Form Textbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrice_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox lobjTextBox;
            lobjTextBox = (TextBox)sender;
            if (lobjTextBox.Text.Contains("."))
            {
                // to release 2 decimal places to paste
                string[] str = lobjTextBox.Text.Split('.');
                // Decimals beyond two, whether typed or pasted, are cut off rather than rounded,
                // and the caret moves to the end. For example, 12.3456 becomes 12.34.
                if (str[1].Length > 2)
                {
                    lobjTextBox.Text = str[0] + "." + str[1].Remove(2);
                    lobjTextBox.SelectionStart = lobjTextBox.Text.Length;

                }
            }
        }
        /// <summary>
        /// Increment or Decrement the Price(Textbox) based on "Up" and "Down" key
        /// by the tick size of the selected symbol.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox lobjTxt = (TextBox)sender;
            try
            {
                // Empty text or a lone point is ignored. Other text that does not parse raises
                // FormatException, which the catch below reports.
                if (!(lobjTxt.Text.Equals("") || lobjTxt.Text.Equals(".")))
                {

                    // Load tick Size
                    LoadTickSize();
                    double currentPrice = double.Parse(lobjTxt.Text.ToString());
                    if (e.KeyCode == Keys.Up)
                    {

                        // Up adds one tick of the selected symbol and stops at 9999999.95, just
                        // below an eight-digit whole part. For example, 10.00 with a tick of 0.05
                        // becomes 10.05.
                        if (currentPrice < 9999999.95)
                        {
                            currentPrice = currentPrice + TICK_SIZE;
                            lobjTxt.Text = currentPrice.ToString("0.00");
                            lobjTxt.SelectionStart = lobjTxt.TextLength;
                            e.Handled = true;
                        }

                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down subtracts one tick only while the price is above 0; the text is
                        // reformatted to two decimals either way.
                        if (currentPrice > 0)
                            currentPrice = currentPrice - TICK_SIZE;
                        lobjTxt.Text = currentPrice.ToString("0.00");
                        lobjTxt.SelectionStart = lobjTxt.TextLength;
                    }
                }
            }
            catch (System.FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"),
                    MdiTrading.resources.GetString("msgErrorInValue"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                lobjTxt.Focus();
            }
        }
        /// <summary>
        /// Method to Load Tick-size of the Selected Symbol
        /// </summary>
        private void LoadTickSize()
        {
            // Looks up the tick by the symbol box's text with series EQ and stores it in the
            // shared TICK_SIZE, which ValidateOrder and OnPrice_KeyDown read.
            SelectedSymbol SelectedSym = new SelectedSymbol();

            SelectedSym.strExchange = "TADAWUL";
            SelectedSym.strSymbol = cmbSymbol.Text;
            SelectedSym.strSeries = "EQ";


            TICK_SIZE = a_ExgHelper.GetTickSize(SelectedSym);
        }
        /// <summary>
        /// Event handler to align the Price textbox value when the focus leave
        /// in proper format.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            TextBox lobjTxt = (TextBox)sender;
            try
            {
                // Empty text becomes 0.00 and other text is reformatted to two decimals, then the
                // order value is recalculated. Text that does not parse shows an error and keeps
                // focus in the box.
                if (!lobjTxt.Text.Equals(""))
                {
                    
                    double myNumber = Double.Parse(lobjTxt.Text.ToString());

                    lobjTxt.Text = myNumber.ToString("0.00");
                }
                else
                {
                    lobjTxt.Text = "0.00";
                }
                OrderValue();
            }
            catch (System.FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgErrorInValue"),
                    MdiTrading.resources.GetString("msgError"),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                lobjTxt.Focus();
            }
        }
        // Qty accepts numeric input only
        private void CheckQtyvalue(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {

            System.Windows.Forms.TextBox lobjTextBox = (System.Windows.Forms.TextBox)sender;
            // Shared by the quantity, disclosed and MF boxes. Only digits and control keys pass,
            // so no sign or decimal point can be typed; pasted text is not filtered here.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {

                e.Handled = true;
            }
        }


        /// <summary>
        /// Stores the validated order instead of sending it. Clients save a basket order to the
        /// OMS, and office users save a batch order kept by OrderFactory. The confirmation is built
        /// as in SubmitOrder but with the save wording.
        /// </summary>
        private void OnSave_Click(object sender, EventArgs e)
        {
            m_OrdInfo = new OrderInfo();
            int retValue = -1;
            if (ValidateOrder(m_OrdInfo))
            {
                // Order Save Confirmation                
                if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                {
                    String arrSyml = "";
                    arrSyml = a_ExgHelper.GetSecurityCodeArb(m_OrdInfo.SetGetLookup_symbol);
                    String strUserMsg = "";
                    String strTitle = MdiTrading.resources.GetString("msgAreYouSureToSave");
                    if (m_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                        strTitle += " " + MdiTrading.resources.GetString("msgBuy");
                    else
                        strTitle += " " + MdiTrading.resources.GetString("msgSell");

                    if (!MdiTrading.Arabic)
                    {
                        strTitle += m_OrdInfo.SetGetQty.ToString() + " " + m_OrdInfo.SetGetLookup_symbol + MdiTrading.resources.GetString("msgAtThe");
                    }
                    else
                    {
                        strTitle += m_OrdInfo.SetGetQty.ToString() + " " + arrSyml + " " + MdiTrading.resources.GetString("msgAtThe");
                    }

                    if (m_OrdInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                    {
                        strTitle += " " + MdiTrading.resources.GetString("msgMarketPrice");
                    }
                    else
                    {
                        strTitle += " " + MdiTrading.resources.GetString("msgPrice") +
                        Convert.ToDouble(m_OrdInfo.SetGetPrice.ToString()).ToString("0.00") + " " + MdiTrading.resources.GetString("msgQuestinMark");
                    }
                    strUserMsg = MdiTrading.resources.GetString("msgSaveConformation");
                    DialogResult result = MessageBox.Show(strTitle, strUserMsg,
                         MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    if (result == DialogResult.No)
                    {
                        return;
                    }
                }
                // Nothing is saved when no user details are loaded.
                if (MdiTrading.UserDetails != null)
                {
                    // Clients save basket orders, office users save batch orders
                    if (MdiTrading.UserDetails.m_bClient)
                    {

                        // A return of 0 clears the form and shows success in the status bar. A
                        // positive code clears the form and shows the matching error text, with a
                        // message box for every known code except 6004.
                        m_BasketOrder = new OMSBasketOrderWrapper(m_frmMdi);
                        retValue = m_BasketOrder.SaveBasketOrdertoOMS(m_OrdInfo);
                       
                        if (retValue == 0)
                        {
                            ClearAll();
                            // StatusBar message updated
                            m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("BasketOrdersuccessfullySave"));
                            return;
                        }
                        else if (retValue > 0)
                        {
                            ClearAll();

                            // Show MessageBox and Status bar message
                            if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(retValue))
                            {
                                if (retValue != 6004)
                                {
                                    MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[retValue], MdiTrading.resources.GetString("message29"),
                                          MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                }
                                m_frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[retValue], Color.Red);
                            }
                            else
                            {
                                m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                            }

                            return;
                        }
                    }
                    else
                    {



                        // The batch order is kept locally, and the batch window reloads it when it
                        // is open. The batch flag is cleared so that closing will not save an
                        // edited order's original again.
                        m_ordFactory.SaveOrder(m_OrdInfo);
                        ClearAll();
                        b_BatchOrder = false;
                        // StatusBar message updated
                        m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("msgBatchOrderSaveSuccessfully"));
                        if (BatchOrder.m_BatchOrd != null)
                            BatchOrder.m_BatchOrd.SaveOrderLoad(m_OrdInfo);

                    }
                }
            }
        }

        #region "Text Change Events"
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
        }

        private void cmbCode_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

       
        /// <summary>
        /// Every close is cancelled and routed through btnClose_Click, so the main form's handler
        /// decides what happens to the window next.
        /// </summary>
        private void OrderTadawul_FormClosing(object sender, FormClosingEventArgs e)
        {

            e.Cancel = true;
            btnClose_Click(null, null);

        }
        #endregion

        #region "Selection Index changed Events"
        /// <summary>
        /// Copies the selected code's value into the symbol text when the code list has items;
        /// SelectedValue must not be null at that point.
        /// </summary>
        private void selectSymbol()
        {
            if (cmbCode.Items.Count > 0)
            {

                cmbSymbol.Text = cmbCode.SelectedValue.ToString();
            }

        }

        /// <summary>
        /// When the layout direction changes, the symbol, price, product and channel lists are
        /// rebuilt from the current language setting and resources.
        /// </summary>
        private void On_FormRightToLeft(object sender, EventArgs e)
        {
            LoadSymbols();
            
            // load DataBind Methods
            GetPriceCond();
            GetProductType();
            GetChanel();
            

        }
        /// <summary>
        /// Method to Get The Product Type For Order 
        /// in Dictionary To Bind With ComboBox
        /// "Key" - CASH
        /// "Value" - Product CASH
        /// </summary>
        private void GetProductType()
        {
            // Only CASH is offered. Rebinding fires cmbProduct_SelectedValueChanged, which sets
            // the group title and the colour.
            this.m_ProductType = new Dictionary<string, string>();
            cmbProduct.DataBindings.Clear();
            this.m_ProductType.Add("CASH", MdiTrading.resources.GetString("CASH"));
            cmbProduct.DataSource = new BindingSource(m_ProductType, null);
            cmbProduct.DisplayMember = "Value";
            cmbProduct.ValueMember = "Key";
            cmbProduct.SelectedIndex = 0;

        }

        /// <summary>
        /// Method to Get The PriceType For Order 
        /// in Dictionary To Bind With ComboBox
        /// "Key" - Price Type LMT,MKT
        /// "Value" - Price Type Displayed on GUI  
        /// </summary>
        private void GetPriceCond()
        {
            // Limit and market are the keys sent with the order; the values are the localized
            // names shown.
            this.m_PriceCond = new Dictionary<string, string>();
            cmbPriceCond.DataBindings.Clear();
            this.m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
            this.m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));
            cmbPriceCond.DataSource = new BindingSource(m_PriceCond, null);
            cmbPriceCond.DisplayMember = "Value";
            cmbPriceCond.ValueMember = "Key";

        }

      
        /// <summary>
        /// Method to Get The Channel For Order 
        /// in Dictionary To Bind With ComboBox
        /// "Key" - channel id
        /// "Value" - channel name  
        /// </summary>
        private void GetChanel()
        {
            this.m_Channel = new Dictionary<string, string>();
            cmbChannel.DataBindings.Clear();


            // Office users outside role 52 choose telephone (4) or direct (3). Clients and role 52
            // get only the web channel (2). The keys are the ids later sent with the order.
            if (!MdiTrading.UserDetails.m_bClient && RoleID != 52)
            {
                this.m_Channel.Add("4", "TELEPHONE");
                this.m_Channel.Add("3", "DIRECT");
            }
            else if (MdiTrading.UserDetails.m_bClient || RoleID == 52)
            {
                this.m_Channel.Add("2", "FLIP_THICK_WEB");
            }
           
            cmbChannel.DataSource = new BindingSource(m_Channel, null);
            cmbChannel.DisplayMember = "Value";
            cmbChannel.ValueMember = "Key";

        }

        /// <summary>
        /// Method to Get The Time Condition Type For Order 
        /// in Dictionary To Bind With ComboBox
        /// "Key" - Time condition 
        /// "Value" - TimeCondition Type Displayed on GUI  
        /// </summary>
        private void GetTimeCondition(String strPrice)
        {
            // Limit orders get DAY, GTD, GTW and GTM plus FAK, FOK and OPEN. Any other price
            // condition, such as MKT, gets only FAK, FOK and OPEN. The box is rebound each time,
            // so the earlier selection is lost.
            this.m_TimeCond = new Dictionary<string, string>();
            cmbTimeCond.DataBindings.Clear();
            if (strPrice.Equals("LMT"))
            {
                this.m_TimeCond.Add("DAY", MdiTrading.resources.GetString("TimeDAY"));
                this.m_TimeCond.Add("GTD", MdiTrading.resources.GetString("TimeGTD"));

                this.m_TimeCond.Add("GTW", MdiTrading.resources.GetString("TimeGTW"));
                this.m_TimeCond.Add("GTM", MdiTrading.resources.GetString("TimeGTM"));

            }

            this.m_TimeCond.Add("FAK", MdiTrading.resources.GetString("TimeFAK"));
            this.m_TimeCond.Add("FOK", MdiTrading.resources.GetString("TimeFOK"));
            this.m_TimeCond.Add("OPEN", MdiTrading.resources.GetString("TimeOPEN"));         

            cmbTimeCond.DataSource = new BindingSource(m_TimeCond, null);
            cmbTimeCond.DisplayMember = "Value";
            cmbTimeCond.ValueMember = "Key";


        }

        /// <summary>
        /// Fills the series box for the selected symbol key, or for an empty string when nothing is
        /// selected, and refreshes the trade-to-trade series list.
        /// </summary>
        private void LoadSeries()
        {
            ExchangeHelper a_ExgHelper;
            string strExchange = "TADAWUL";
            string strSymbol ="";
            if (cmbSymbol.SelectedValue!=null)
            {
                strSymbol = cmbSymbol.SelectedValue.ToString();
            }

            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }
            // The series box is passed by reference and filled by the helper.
            a_ExgHelper.GetSeriesCombo(ref cmbSeries, strSymbol);
            TrdTTrd = a_ExgHelper.GetTradetoTradeSeries();
        
        }
        /// <summary>
        /// The label shows "Trade to trade" only when the series is in the list loaded by
        /// LoadSeries; otherwise, or before any list is loaded, it is blank.
        /// </summary>
        private void SetTradeTTrdSeries(String strSeries)
        {
            if (TrdTTrd != null && TrdTTrd.Contains(strSeries))
            {
                lblTrdTTrd.Text = "Trade to trade";
            }
            else
            {
                lblTrdTTrd.Text = "";
            }

        }

        #endregion

        #region "Selected Value Changed"
        /// <summary>
        /// Rebuilds the time list for LMT or MKT and enables, or disables and clears, the price
        /// box. SelectedValue must not be null when this runs.
        /// </summary>
        private void cmbPriceCond_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbPriceCond.SelectedValue.ToString().ToUpper().Equals("LMT"))
            {
                GetTimeCondition("LMT");
                txtPrice.Enabled = true;
            }
            else if (cmbPriceCond.SelectedValue.ToString().ToUpper().Equals("MKT"))
            {
                GetTimeCondition("MKT");
                txtPrice.Enabled = false;
                // set the text box value to empty
                txtPrice.Text = "";
            }
            else if (cmbPriceCond.SelectedValue.ToString().ToUpper().Equals("STL"))
            {
                txtPrice.Enabled = true;
            }
        }

        /// <summary>
        /// Sets the group title from the product key and recolours the form.
        /// </summary>
        private void cmbProduct_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbProduct.SelectedValue.ToString().Equals("CASH"))
            {
                gboxBuySell.Text = MdiTrading.resources.GetString("CASH");
            }
            else
            {
                gboxBuySell.Text = MdiTrading.resources.GetString("MARGIN");
            }
            ColorChange();
        }

        /// <summary>
        /// Updates the trade-to-trade label whenever the series selection changes.
        /// </summary>
        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetTradeTTrdSeries(cmbSeries.Text);
        }

        /// <summary>
        /// Enter selects the first series starting with the typed text, updates the label and marks
        /// the key as handled.
        /// </summary>
        private void cmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (cmbSeries.Items.Count > 0)
                {
                    cmbSeries.SelectedIndex = cmbSeries.FindString(cmbSeries.Text);
                }
             SetTradeTTrdSeries(cmbSeries.Text);
             e.Handled = true;
          }

        }


        #endregion

        /// <summary>
        /// Plus and minus are blocked in the symbol box.
        /// </summary>
        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cbo = (ComboBox)sender;
            if (Object.Equals(e.KeyChar, '+') || Object.Equals(e.KeyChar, '-'))
            {
                e.Handled = true;
            }
        }
        
        /// <summary>
        /// Places the caret just after the dealer location prefix, so the user continues typing the
        /// portfolio number.
        /// </summary>
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            txtClientId.Select(DealerLoc.Length, 0);
        }
        /// <summary>
        /// Both radio buttons share this handler, and only the one becoming checked acts on it, so
        /// each switch recolours once. For new orders, basket or batch saving is enabled again.
        /// </summary>
        private void rdbtnBuySell_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radVal = (RadioButton)sender;
            if (radVal.Checked)
            {
                ColorChange();
                // set default button again after any modification
                if (!m_ModifyOrder)
                {
                    btnSave.Enabled = true;
                }
                
            }
        }
 

        /// <summary>
        /// Only GTD lets the user pick a date; GTW and GTM show their calculated expiry but keep
        /// the picker locked. FOK and FAK disable the disclosed quantity.
        /// </summary>
        private void cmbTimeCond_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cmbTimeCond.SelectedValue != null)
            {
                if (cmbTimeCond.SelectedValue.ToString().Equals("GTD"))
                {
                    dateTimePickerFrom.Enabled = true;
                }
                else
                {
                    dateTimePickerFrom.Enabled = false;
                }

          

                if (cmbTimeCond.SelectedValue.ToString().Equals("FOK") || cmbTimeCond.SelectedValue.ToString().Equals("FAK"))
                {
                    txtDiscQty.Enabled = false;
                }
                else
                {
                    txtDiscQty.Enabled = true;
                }
                // The date is set only after a server time has been received, that is, once it is
                // no longer DateTime.MinValue.
                if (DateTime.MinValue != MdiTrading.M_ServerTime)
                {
                    String timeCond = cmbTimeCond.SelectedValue.ToString();
                    switch (timeCond)
                    {
                       
                        
                        case "GTW":
                            dateTimePickerFrom.Value = setGTWDate();
                            break;

                        case "GTM":
                            dateTimePickerFrom.Value = setGTMDate();
                            break;
                        default:
                            dateTimePickerFrom.Value = MdiTrading.M_ServerTime;
                            break;
                    }
                }
                
            }



        }

        /// <summary>
        /// Method to find GTW Date
        /// </summary>
        /// <returns>Next Wednesday DateTime</returns>
        public DateTime setGTWDate()
        {
            // Returns the next Wednesday from the server date, or the server date itself on a
            // Wednesday, keeping the time of day. For example, Thursday adds 6 days and Saturday
            // adds 4, both landing on the following Wednesday.
            DateTime orderdate = MdiTrading.M_ServerTime;
            if (MdiTrading.M_ServerTime.DayOfWeek == DayOfWeek.Sunday)
            {
                orderdate = MdiTrading.M_ServerTime.AddDays(3);
            }
            if (MdiTrading.M_ServerTime.DayOfWeek == DayOfWeek.Monday)
            {
                orderdate = MdiTrading.M_ServerTime.AddDays(2);
            }
            if (MdiTrading.M_ServerTime.DayOfWeek == DayOfWeek.Tuesday)
            {
                orderdate = MdiTrading.M_ServerTime.AddDays(1);
            }
            if (MdiTrading.M_ServerTime.DayOfWeek == DayOfWeek.Wednesday)
            {
                orderdate = MdiTrading.M_ServerTime.AddDays(0);
            }
            if (MdiTrading.M_ServerTime.DayOfWeek == DayOfWeek.Thursday)
            {
                orderdate = MdiTrading.M_ServerTime.AddDays(6);  
            }
            if (MdiTrading.M_ServerTime.DayOfWeek == DayOfWeek.Friday)
            {
                orderdate = MdiTrading.M_ServerTime.AddDays(5);
            }
            
            if (MdiTrading.M_ServerTime.DayOfWeek == DayOfWeek.Saturday)
            {
                orderdate = MdiTrading.M_ServerTime.AddDays(4);
            }
            
            return orderdate;
        }
        /// <summary>
        /// Method to find GTM Date
        /// </summary>
        /// <returns>End of the Month DateTime</returns>
        public DateTime setGTMDate()
        {
            // Finds the last day of the server's month by trying 31, 30, 29 and then 28 minus the
            // current day, until the month stays the same.
            DateTime orderdate = MdiTrading.M_ServerTime;
            DateTime dt;
            // For example, 10 April plus 21 days is 1 May, so the next try adds 20 and gets 30
            // April.
            dt = MdiTrading.M_ServerTime.AddDays(31 - MdiTrading.M_ServerTime.Day);

            if (dt.Month == MdiTrading.M_ServerTime.Month)
            {
                orderdate = MdiTrading.M_ServerTime.AddDays(31 - MdiTrading.M_ServerTime.Day);
                
                // A month end on Thursday moves back one day and one on Friday moves back two,
                // both to the Wednesday.
                if (orderdate.DayOfWeek == DayOfWeek.Thursday)
                {
                    orderdate = orderdate.AddDays(-1);
                }
                else if (orderdate.DayOfWeek == DayOfWeek.Friday)
                {
                    orderdate = orderdate.AddDays(-2);
                }
            }
            else
            {
                dt = MdiTrading.M_ServerTime.AddDays(30 - MdiTrading.M_ServerTime.Day);

                if (dt.Month == MdiTrading.M_ServerTime.Month)
                {
                   orderdate = MdiTrading.M_ServerTime.AddDays(30 - MdiTrading.M_ServerTime.Day);
                   
                   if (orderdate.DayOfWeek == DayOfWeek.Thursday)
                   {
                       orderdate = orderdate.AddDays(-1);
                   }
                   else if (orderdate.DayOfWeek == DayOfWeek.Friday)
                   {
                       orderdate = orderdate.AddDays(-2);
                   }
                }
                else
                {
                    dt = MdiTrading.M_ServerTime.AddDays(29 - MdiTrading.M_ServerTime.Day);

                    if (dt.Month == MdiTrading.M_ServerTime.Month)
                    {
                       orderdate = MdiTrading.M_ServerTime.AddDays(29 - MdiTrading.M_ServerTime.Day);
                       
                       if (orderdate.DayOfWeek == DayOfWeek.Thursday)
                       {
                           orderdate = orderdate.AddDays(-1);
                       }
                       else if (orderdate.DayOfWeek == DayOfWeek.Friday)
                       {
                           orderdate = orderdate.AddDays(-2);
                       }
                    }
                    else
                    {
                        dt = MdiTrading.M_ServerTime.AddDays(28 - MdiTrading.M_ServerTime.Day);
                        if (dt.Month == MdiTrading.M_ServerTime.Month)//28 days february
                        {
                           orderdate = MdiTrading.M_ServerTime.AddDays(28 - MdiTrading.M_ServerTime.Day);
                           
                           if (orderdate.DayOfWeek == DayOfWeek.Thursday)
                           {
                               orderdate = orderdate.AddDays(-1);
                           }
                           else if (orderdate.DayOfWeek == DayOfWeek.Friday)
                           {
                               orderdate = orderdate.AddDays(-2);
                           }
                        }
                    }
                }
            }

            // The result is never earlier than now. For example, if the month ends on Friday the
            // 31st and today is Thursday the 30th, moving back two days gives the 29th, so today
            // is returned instead.
            if (orderdate.CompareTo(MdiTrading.M_ServerTime) < 0)
            {
                orderdate = MdiTrading.M_ServerTime;
            }
            return orderdate;
        }


        #region " MF and AON  "

        /// <summary>
        /// All-or-none makes the MF quantity equal to the whole quantity and locks the box.
        /// </summary>
        private void rdbtnAON_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbtnAON.Checked)
            {
                
                txtMFQty.Enabled = false;
                txtMFQty.Text = txtQty.Text;
            }
        }

        /// <summary>
        /// MF unlocks the box and starts it at 1.
        /// </summary>
        private void rdbtnMF_CheckedChanged(object sender, EventArgs e)
        {

            if (rdbtnMF.Checked)
            {
                
                txtMFQty.Enabled = true;
                txtMFQty.Text = "1";
            }

        }

        #endregion

        /// <summary>
        /// Enter selects the first code starting with the typed digits and submits immediately.
        /// </summary>
        private void cmbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (cmbCode.Items.Count > 0)
                {
                    cmbCode.SelectedIndex = cmbCode.FindString(cmbCode.Text);
                }
                SubmitOrder();
            }
        }

        // Code accepts numeric input only
        private void cmbCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The code box accepts only digits and control keys.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        private void cmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cmbCompany_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Main Detail Checkbox Check or uncheck Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkDetails_CheckedChanged(object sender, EventArgs e)
        {
            // Checked, it grows the form (taller in Arabic), shows the details panel and clears
            // the old details. Unchecked, it shrinks the form and stops the quote stream. Many
            // handlers call this with null arguments just to refresh the panel for the current
            // client and symbol.
            if (chkDetails.Checked)
            {
                if (MdiTrading.Arabic)
                {
                    this.Height = 242;
                }
                else
                {
                    this.Height = 229;
                }
                pnlMore.Show();
                clearDetails();

                if (!txtClientId.Text.Equals(""))
                {
                    Boolean validParent = false;
                    // Users with roles 20 to 59 may see details only for a client found in the
                    // client details table; a blank code, ALL, and all other roles pass. The code
                    // is quote-doubled for the filter expression.
                    if (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) >= 20 && Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) < 60)
                    {
                        if (txtClientId.Text != null && txtClientId.Text.Trim() != "" && txtClientId.Text.Trim() != "ALL")
                        {
                            DataRow[] rows = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + txtClientId.Text.Replace("'", "''") + "'");
                            // Any matching row is enough, so the loop stops at the first one.
                            for (int i = 0; i < rows.Length; i++)
                            {
                                DataRow dRow = rows[i];
                                validParent = true;
                                break;
                            }
                        }
                        else
                        {
                            validParent = true;
                        }
                    }
                    else
                    {
                        validParent = true;
                    }

                    // set More details
                    if (validParent == true)
                    {
                        // Position and profile are fetched before resubscribing, so BP is already
                        // set when DoUpdate calculates the maximum purchase quantity.
                        setMoreDetails();
                        fillClientDetail();
                        Stopsubscribe();
                        StartSubscribe();
                    }
                    else if (validParent == false)
                    {
                        MessageBox.Show("You are not authorized to access " + txtClientId.Text.Trim(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
            else
            {
                // The collapsed heights keep only the entry row visible.
                if (MdiTrading.Arabic)
                {
                    this.Height = 103;
                }
                else
                {
                    this.Height = 98;
                }
                pnlMore.Hide();
                Stopsubscribe();
            }
        }
        

        /// <summary>
        /// OrderTadawul Form Load Event.
        /// Orderform Related data load functions.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OrderTadawul_Load(object sender, EventArgs e)
        {
       
            
           
            // Symbols are bound when the form loads. The save button reads Basket for clients and
            // Batch for office users.
            LoadSymbols();

            if (MdiTrading.UserDetails.m_bClient)
            {
                btnSave.Text = "&Basket";
            }
            else
            {
                btnSave.Text = "&Batch";
            }





            bool italic = false;
            bool bold = false;
            float fontSize = 0;
            // Restores the saved position and font flags; the position is applied only when both
            // coordinates are present.
            saveNrestre.LoadFormPosition(this, ref FormXPos, ref FormYPos, ref italic, ref bold);

            // Set formPosition XPOS & YPOS
            if ((FormXPos != null) && (FormYPos != null))
            {
                this.Location = new System.Drawing.Point(int.Parse(FormXPos), int.Parse(FormYPos));
                xPos = this.Location.X;
                yPos = this.Location.Y;
            }

            //For FontSetting

            if (bold==true )
            {
                // Bold keeps each label's size and sets every other control to Tahoma 8 bold; the
                // italic flag resets them to regular instead. Only controls placed directly on the
                // form change, not those inside group boxes or panels.
                foreach (Control c in this.Controls)
                {
                    if (c is Label)
                    {
                        fontSize = c.Font.Size;
                        c.Font = new Font("Tahoma", fontSize, FontStyle.Bold);
                    }
                    else
                    {
                        c.Font = new Font("Tahoma", 8, FontStyle.Bold);
                    }
                }
            }

            else   if (italic==true)

            {
                foreach (Control c in this.Controls)
                {
                    if (c is Label)
                    {
                        fontSize = c.Font.Size;
                        c.Font = new Font("Tahoma", fontSize, FontStyle.Regular);
                    }
                    else
                    {
                        c.Font = new Font("Tahoma", 8, FontStyle.Regular);
                    }
                }
            }
            
            // Applies the current More Details state so that the form height matches it.
            chkDetails_CheckedChanged(null, null);
        }

        /// <summary>
        /// Context Menu Strip For Save Button .
        /// Listner For Menu Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripsavePosition_Click(object sender, EventArgs e)
        {
            // The bold flag that gets saved is the last control's, because each pass of the loop
            // overwrites it.
            bool bold = false;
            foreach (Control c in this.Controls)
            {
                bold = c.Font.Bold;

            }
            saveNrestre = new SaveAndRestore3();

            // Saving Position 
            xPos = Location.X;
            yPos = Location.Y;
            // Writes the position and the bold flag, then closes the settings file.
            saveNrestre.setFormPosition(this, bold, xPos, yPos,false);
            saveNrestre.CloseFile();

        }






        /// <summary>
        /// Method to process the Key events (i.e. Enter/Tab)
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override Boolean ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab in the portfolio box runs the client search and moves focus to the code box.
            // Returning true swallows the Tab, so normal focus movement does not also happen.
            if (keyData == Keys.Tab && txtClientId.Focused)
            {
                SearchClient();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }



        /// <summary>
        /// The search result is not used here; focus moves to the code box either way.
        /// </summary>
        private void SearchClient()
        {
            CheckClientID();
            cmbCode.Focus();
        }

        /// <summary>
        /// Looks up the portfolio number in the client table, and one exact match returns true.
        /// With no table loaded, it returns true.
        /// </summary>
        private Boolean CheckClientID()
        {
            if (ClientDetails.ClientDtl != null)
            {
                string clientCode = txtClientId.Text.Replace("'", "''");
                DataRow[] resultRows = ClientDetails.ClientDtl.Select("USERCODE = '" + clientCode + "'");
                if (resultRows.Length == 1)
                {
                    return true;
                }
                else
                {
                    // Otherwise it searches for codes ending with the text, after escaping [, *
                    // and % as the DataTable filter syntax requires. No match returns true, and
                    // any match returns false.
                    resultRows = ClientDetails.ClientDtl.Select("USERCODE LIKE '%" + clientCode.Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]") + "'");
                    if (resultRows.Length < 1)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            else
            {
                return true;
            }
        }
        /// <summary>
        /// Subscribes to live quotes for the chosen code and symbol with series EQ. The helper
        /// resolves the record's RIC, the watch field ids and price precision are loaded, and this
        /// form is set as the display so updates reach UpdateWatch. If no symbol is selected, the
        /// call throws and the error is only logged.
        /// </summary>
        public void StartSubscribe()
        {
            try
            {
                 RecCiRecord = new CiRecord();
                 recUpd = new RecordUpdater();

                RecCiRecord.p_Exchange = "TADAWUL";
                RecCiRecord.p_strScripcode = cmbCode.Text;
                RecCiRecord.p_strSeries = "EQ";
                RecCiRecord.p_strName = cmbSymbol.SelectedValue.ToString();

                // The exchange field is replaced here by the helper for the record's exchange.
                a_ExgHelper = MdiTrading.CurrentExchanges[RecCiRecord.p_Exchange];

                a_ExgHelper.GetRIC(ref RecCiRecord, "FD");
                RecCiRecord.LoadFIDs(MdiTrading.WatchFid);
                RecCiRecord.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
                RecCiRecord.SetFieldDisplayFormat();

                RecCiRecord.SetDisplayForm(this);
                recUpd.ListenSubject = RecCiRecord.p_RIC;
                recUpd.RemoveSubject = RecCiRecord.p_RIC;

                recUpd.SetDisplayRecord(ref RecCiRecord);
                recUpd.Subscribe();
               

            }
            catch (System.Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
            }
        }

        /// <summary>
        /// Called off the UI thread. BeginInvoke queues DoUpdate on the form's thread and returns
        /// without waiting, and disposed forms are skipped.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    DoUpdateDelegate updateDelegate = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(updateDelegate, new object[] { rec });
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Order form data updation error");
            }
        }

        /// <summary>
        /// A non-zero p_State marks a field changed since it was last shown. Each changed value is
        /// written to its label, and its state is cleared.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            try
            {
                CiField ltpField = a_rec.GetFieldByFid(10);
                CiField bidPriceField = a_rec.GetFieldByFid(7);
                CiField askPriceField = a_rec.GetFieldByFid(9);
                CiField bidQtyField = a_rec.GetFieldByFid(6);
                CiField askQtyField = a_rec.GetFieldByFid(8);
                CiField limitDownField = a_rec.GetFieldByFid(73);
                CiField limitUpField = a_rec.GetFieldByFid(72);
                double refPrice = 0;
                if (ltpField.p_State != 0)
                {
                    lblLastTprice.Text = ltpField.p_Data.ToString();
                    ltpField.p_State = 0;
                }
                if (ltpField.p_Data != null)
                {
                    double.TryParse(ltpField.p_Data.ToString(), out refPrice);
                }
                if (bidPriceField.p_State != 0)
                {
                    lblvBidPrice.Text = bidPriceField.p_Data.ToString();
                    bidPriceField.p_State = 0;
                }
                // The reference price is the last traded price, then the bid, then the ask,
                // whichever is first to parse as non-zero.
                if (refPrice == 0 && bidPriceField.p_Data != null)
                {
                    double.TryParse(bidPriceField.p_Data.ToString(), out refPrice);
                }
                if (askPriceField.p_State != 0)
                {
                    lblvAskPrice.Text = askPriceField.p_Data.ToString();
                    askPriceField.p_State = 0;
                }
                if (refPrice == 0 && askPriceField.p_Data != null)
                {
                    double.TryParse(askPriceField.p_Data.ToString(), out refPrice);
                }
                if (bidQtyField.p_State != 0)
                {
                    lblvBidQty.Text = bidQtyField.p_Data.ToString();
                    bidQtyField.p_State = 0;
                }
                if (askQtyField.p_State != 0)
                {
                    lblvAskQty.Text = askQtyField.p_Data.ToString();
                    askQtyField.p_State = 0;
                }
                if (limitDownField.p_State != 0)
                {
                    lblLimitDown.Text = limitDownField.p_Data.ToString();
                    limitDownField.p_State = 0;
                }
                if (limitUpField.p_State != 0)
                {
                    lblLimitUp.Text = limitUpField.p_Data.ToString();
                    limitUpField.p_State = 0;
                }
                // maximum purchase quantity from buying power
                if (BP >= refPrice && refPrice > 0)
                {
                    // The maximum purchase quantity is buying power divided by the reference
                    // price, cut down to a whole number. For example, BP 10,000 at 33.50 gives
                    // 298. When BP is below one share's price, or no price is known, 0 is shown.
                    txtMaxPurchase.Text = ((int)(BP / refPrice)).ToString();
                }
                else
                {
                    txtMaxPurchase.Text = "0";
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Index Error");
            }
        }

        /// <summary>
        /// Unsubscribes only when both the updater and the record exist, forgets the updater and
        /// resets the quote labels. A repeated call finds recUpd null and only resets the labels.
        /// </summary>
        public void Stopsubscribe()
        {
            if (recUpd != null && RecCiRecord != null)
            {
                recUpd.UnSubscribe();
            }
            recUpd = null;
            lblLastTprice.Text = "0.00";
            lblvBidPrice.Text = "0.00";
            lblLimitUp.Text = "0.00";
            lblLimitDown.Text = "0.00";
            lblvBidQty.Text = "0";
            lblvAskQty.Text = "0";
            lblvAskPrice.Text = "0.00";

        }
        
        /// <summary>
        /// A new symbol drops the old quote stream, fills the code from the scrip lookup using the
        /// displayed text with series EQ, and reloads the series. Nothing else happens when the
        /// selection is cleared.
        /// </summary>
        private void cmbSymbol_SelectedValueChanged(object sender, EventArgs e)
        {
            Stopsubscribe();

            string m_Exchange = "TADAWUL";

            if (cmbSymbol.SelectedValue == null)
            {
                return ;
            }
            string m_StrSymbol = cmbSymbol.SelectedValue.ToString();
            // set cmbCode and clear series
            SelectedSymbol SelectedSym = new SelectedSymbol();
            SelectedSym.strSymbol = cmbSymbol.Text.Trim();
            SelectedSym.strSeries = "EQ";
            cmbCode.Text = MdiTrading.CurrentExchanges[m_Exchange].GetScripCode(SelectedSym);
            LoadSeries();

            try
            {
                Symbol a_Symbol = MdiTrading.CurrentExchanges[m_Exchange].GetSymbol(m_StrSymbol);
                if (a_Symbol != null)
                {
                    // The daily range is shown as floor -- ceiling, and the price is blanked.
                    // Lookup errors are ignored.
                    this.lblDPRValue.Text = a_Symbol.Floor.ToString() + " -- " + a_Symbol.Ceiling.ToString();
                }

                txtPrice.Text = "";
            }
            catch
            {
            }


        }

        /// <summary>
        /// A new code drops the quote stream, copies the code's value into the symbol text and
        /// blanks the price.
        /// </summary>
        private void cmbCode_SelectedValueChanged_1(object sender, EventArgs e)
        {
            Stopsubscribe();
            if (cmbCode.SelectedItem == null)
            {
                return;
            }
            cmbSymbol.Text = cmbCode.SelectedValue.ToString();
            txtPrice.Text = "";
        }

        /// <summary>
        /// Text that matches no list entry clears the code; otherwise the first match is selected,
        /// which fills the code. The details panel is then refreshed.
        /// </summary>
        private void cmbSymbol_Leave(object sender, EventArgs e)
        {
            if (cmbSymbol.FindString(cmbSymbol.Text, 0) < 0)
            {
                cmbCode.Text = "";
           }
            else
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text, 0);
           }
            chkDetails_CheckedChanged(null, null);
        }
        /// <summary>
        /// Mirrors cmbSymbol_Leave: an unmatched code clears the symbol, and a match selects the
        /// first entry starting with it.
        /// </summary>
        private void cmbCode_Leave(object sender, EventArgs e)
        {
            if (cmbCode.FindString(cmbCode.Text, 0) < 0)
            {
                cmbSymbol.Text = "";
           }
            else
            {
                cmbCode.SelectedIndex = cmbCode.FindString(cmbCode.Text, 0);
           }


            chkDetails_CheckedChanged(null, null);

        }

        /// <summary>
        /// Gets Buying power and Holding quantity of the client
        /// </summary>
        private void setMoreDetails()
        {
            // BP is reset first, so a failed query leaves 0 for DoUpdate.
            BP = 0;
            if (string.IsNullOrEmpty(txtClientId.Text))
                return;
            try
            {
                OMSGeneralReportRequestDTO requestBP = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                requestBP.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                requestBP.setMethodName(45);
                requestBP.getDTOHeader().setMessageType(83);
                requestBP.setInitRequest(true);
                // The report request is a single string. The database and procedure names end with
                // a group separator (U+001D), then each parameter is its name, a unit separator
                // (U+001F), its value and a record separator (U+001E). Blank parameters are sent
                // as one space, and the strike price as 0.
                string strReport = "defaultDB" + '\u001e' + "FLIP_FE_REPORT_OBRENIX_SPGETUSERNETPOSITION" + '\u001d' +
                                   "p_App" + '\u001f' + " " + '\u001e' +
                                   "p_usercode" + '\u001f' + (txtClientId.Text.Trim() == "" ? " " : txtClientId.Text.Trim()) + '\u001e' +
                                   "p_Venue" + '\u001f' + "TADAWUL" + '\u001e' +
                                   "p_Type" + '\u001f' + "P" + '\u001e' +
                                   "p_Securitycode" + '\u001f' + " " + '\u001e' +
                                   "p_InstrumentType" + '\u001f' + " " + '\u001e' +
                                   "p_ExpirationDate" + '\u001f' + " " + '\u001e' +
                                   "p_CallPut" + '\u001f' + " " + '\u001e' +
                                   "p_Style" + '\u001f' + " " + '\u001e' +
                                   "p_StrikePrice" + '\u001f' + 0 + '\u001e' +
                                   "p_venuescripcode" + '\u001f' + " " + '\u001e';
                requestBP.setGeneralReportStr(strReport);

                ReportResponse ResponseStateBP = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestBP);

                if (ResponseStateBP.getDTOHeader().getErrorCode() == 0)
                {
                    // Buying power comes from the first row of the fifth table and holdings from
                    // the sixth; when a table is missing, its box is left unchanged.
                    if (ResponseStateBP.getDataset().Tables.Count > 4)
                    {
                        BP = double.Parse(ResponseStateBP.getDataset().Tables[4].Rows[0]["BP"].ToString());
                        txtBuyingPower.Text = BP.ToString();
                    }
                    if (ResponseStateBP.getDataset().Tables.Count > 5)
                    {
                        DataRow[] rowsdt1;
                        rowsdt1 = ResponseStateBP.getDataset().Tables[5].Select("VENUESCRIPCODE='" + cmbCode.Text.Replace("'", "''") + "'");
                        // The holding is depository quantity plus intraday buys minus intraday
                        // sells for the selected code. For example, 500 + 200 - 100 = 600. With no
                        // row for the code, 0 is shown.
                        if (rowsdt1.Length > 0)
                            txtHoldingQuantity.Text = (long.Parse(rowsdt1[0]["DPQTY"].ToString()) + long.Parse(rowsdt1[0]["INTRADAYBUY"].ToString()) - long.Parse(rowsdt1[0]["INTRADAYSELL"].ToString())).ToString();
                        else
                            txtHoldingQuantity.Text = "0";
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Order form user position Query replay updation exception " + ex.Message);
            }

        }

        /// <summary>
        /// fill client related details  
        /// </summary>
        private void fillClientDetail()
        {
            // Reuses the request created in the constructor. Language id 2 asks for the Arabic
            // profile and 1 for the English one. The profile is filled only for a zero error code
            // and a UsrDet table; failures are only logged.
            if (string.IsNullOrEmpty(txtClientId.Text))
                return;
            try
            {
                //userprofilerequest object
                request.setUserCode(txtClientId.Text.Trim());
                request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                if (MdiTrading.Arabic == true)
                {
                    request.getDTOHeader().setLanguageID(2);  //arabic client profile key
                }
                else
                {
                    request.getDTOHeader().setLanguageID(1);  //english client profile key
                }
                response = (ReportResponse)MdiTrading.ltOMSService.getUserProfile(request);
                if (response.getErrorCode() == 0)
                {
                    datatables = response.getDataset();
                    if (datatables.Tables.Contains("UsrDet"))
                    {
                        DataTable table = response.getDataset().Tables["UsrDet"];
                        //userprofiles set
                        setClientProfile(table);
                    }

                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Order form Query replay updation exception " + ex.Message);
            }
            
        }

        /// <summary>
        /// user profiles set
        /// </summary>
        /// <param name="table"></param>
        private void setClientProfile(DataTable table)
        {
            // Clears the profile fields, then copies each column that exists in each row, so with
            // several rows the last one wins. The address box ends with the personal address
            // lines, the country and a date-of-birth line in MM-dd-yyyy format.
            imgClientPhoto.Image = null;
            txtPhoneNo.Text = "" ;
            txtAddress.Text = "";
            txtName.Text = "";
           
                string strTemp = "";
                string PhotoData;
  
                foreach (DataRow row in table.Rows)
                {
                   string Address1 = "";
                   string Address2 = "";
                   string City = "";
                   string State = "";
                   string Country = "";
                   string BRAddress1 = "";
                   string BRAddress2 = "";
                   string BRCity = "";
                   string BRState = "";

                   if(table.Columns.Contains("UserName")){ 
                       txtName.Text = row["UserName"].ToString();
                   }
                      if (table.Columns.Contains("DOB") &&( !string.IsNullOrEmpty(row["DOB"].ToString()))){
                    DateTime dt=DateTime.Parse(row["DOB"].ToString());
                     strTemp = dt.ToString("MM-dd-yyyy");

                   } 
                   if (table.Columns.Contains("Address1")) {
                        Address1 = row["Address1"].ToString();
                   }
                   if (table.Columns.Contains("Address2")) {
                        Address2 = row["Address2"].ToString();
                   }
                   if (table.Columns.Contains("City")) {
                        City = row["City"].ToString();
                   }
                   if (table.Columns.Contains("State"))
                   {
                        State = row["State"].ToString();
                   }
                   if (table.Columns.Contains("Country")) {
                        Country = row["Country"].ToString();
                   }
                  if (table.Columns.Contains("BRAddress1"))
                   {
                       BRAddress1 = row["BRAddress1"].ToString();
                  }
            
                   if (table.Columns.Contains("BRAddress2"))
                   {

                        BRAddress2 = row["BRAddress2"].ToString();
                   }
                   BRAddress2 += "\n";
                    if (table.Columns.Contains("BRADDRESS3"))
                   {
                        BRAddress2 += row["BRADDRESS3"].ToString();
                   }
   
                   if (table.Columns.Contains("BRCity"))
                   {
                        BRCity = row["BRCity"].ToString();
                   }
          
                   if (table.Columns.Contains("BRSTATE"))
                   {
                        BRState = row["BRSTATE"].ToString();
                   }
                   txtAddress.Text = BRAddress1
                   + " \n" + BRAddress2 + " \n" + BRCity
                   + " \n" + BRState + "\n";

                   txtAddress.Text = Address1
                   + "\n" + Address2
                   + "\n" + City + " \n" + State + " \n"
                   + Country + "\r\n"
                   + MdiTrading.resources.GetString("DOBirth") + strTemp ;

                    if (table.Columns.Contains("PhoneNo"))
                    {
                        txtPhoneNo.Text = row["PhoneNo"].ToString();
                    }
                     if (table.Columns.Contains("Photo"))
                     {
                         PhotoData = (String)row["Photo"];
                         if(PhotoData!="")
                         {
                              // The photo column holds base64 text that is decoded into image
                              // bytes; an empty string leaves no picture.
                              byte[] bmp = Convert.FromBase64String(PhotoData);//convert base64 binary to an array of bytes
                             imgClientPhoto.Image = Image.FromStream(new System.IO.MemoryStream(bmp));
                         }
         
                    }
                }
          
        }
        /// <summary>
        /// Btn Userprofile click
        /// shows the client profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUserProfile_Click(object sender, EventArgs e)
        {
            
            // Users with role 52 must enter a code that SearchClientCode finds before the main
            // form shows the profile. An empty box shows a warning and moves focus back to it.
            if (!txtClientId.Text.Equals(""))
            {
                if (RoleID == 52 && !(MdiTrading.m_ClientDetails.SearchClientCode(txtClientId.Text.Trim()) ))
                {                   
                                MessageBox.Show(MdiTrading.resources.GetString("msgPleaseEnterValidClientCode"),
                        MdiTrading.resources.GetString("msgWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else 
                { 
                    m_frmMdi.GetClientProfile(txtClientId.Text);
                }
                
            }
            else
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgPleaseEnterClientCode"),
                    MdiTrading.resources.GetString("msgWarning"), MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtClientId.Focus();
            }
        }
        /// <summary>
        /// Same checks as the profile button; the main form then opens the client's TADAWUL
        /// position.
        /// </summary>
        private void btnUserPosition_Click(object sender, EventArgs e)
        {
            if (!txtClientId.Text.Equals(""))
            {
                if (RoleID == 52 && !(MdiTrading.m_ClientDetails.SearchClientCode(txtClientId.Text.Trim())))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("msgPleaseEnterValidClientCode"),
                        MdiTrading.resources.GetString("msgWarning"), MessageBoxButtons.OK,
                        MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                }
                else
                {
                    m_frmMdi.GetClientPosition(txtClientId.Text, "TADAWUL", false);
                }
            }
            else
            {
                MessageBox.Show(MdiTrading.resources.GetString("msgPleaseEnterClientCode"),
                    MdiTrading.resources.GetString("msgWarning"), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txtClientId.Focus();
            }
        }

        /// <summary>
        /// Any edit of the portfolio number stops the quote stream and clears the detail fields
        /// until the next refresh.
        /// </summary>
        private void txtClientId_TextChanged(object sender, EventArgs e)
        {
            Stopsubscribe();
            clearDetails();
        }
        /// <summary>
        /// Clears only the client detail boxes; the photo and the quote labels are left as they
        /// are.
        /// </summary>
        private void clearDetails()
        {
            txtBuyingPower.Clear();
            txtHoldingQuantity.Clear();
            txtMaxPurchase.Clear();
            txtAddress.Clear();
            txtPhoneNo.Clear();
            txtName.Clear();
        }
        private void txtClientId_Leave(object sender, EventArgs e)
        {
            chkDetails_CheckedChanged(null, null);

        }

        /// <summary>
        /// method to set Values For OrderValue/Comissioncost/NetValue
        /// OrderValue+Comissioncost=NetValue
        /// </summary>
        private void OrderValue()
        {
            //Value set
            txtOrderValue.Text = "";
            // The order value is quantity times price, and the commission is added to it to give
            // the net value, all shown with two decimals. For example, 100 × 25.50 gives an order
            // value of 2550.00.
            txtCommissionCost.Text = "";
            txtNetValue.Text = "";
            String Quantity = this.txtQty.Text;
            String Price = this.txtPrice.Text;
            double Rate;
            double.TryParse(Price, out Rate);
            double OValue, NetVal; int Qty;
            // The quantity is parsed as an int, so text that is not an integer gives an order
            // value of 0.
            int.TryParse(Quantity, out Qty);
            OValue = Qty * Rate;
            double CommCost = 0;
            if (MdiTrading.UserDetails.m_bClient)
            {
                 string PerRB = "";
                string ServTDB = "";
                string MinServTDB = "";
                double dperRB = 0;
                double dServTDB = 0; 
                double dMinServTDB = 0;

                double.TryParse(ServTDB, out dServTDB);
                double.TryParse(PerRB, out dperRB);
                double.TryParse(MinServTDB, out dMinServTDB);


                // A positive fixed service charge replaces the percentage. Otherwise the
                // commission is the percentage of the order value, raised to the minimum when it
                // falls below it. The client and office branches follow the same rule.
                if (dServTDB > 0)
                {
                    CommCost = dServTDB; 
                }
                else
                {
                    CommCost = OValue * dperRB / 100;
                    if (CommCost < dMinServTDB)
                    {
                        CommCost = dMinServTDB;
                    }
                }
            }
            else
            {
                string PerRB ="";
                string ServTDB = "";
                string MinServTDB ="";
                double dperRB = 0;
                double dServTDB = 0; 
                double dMinServTDB = 0;

                double.TryParse(ServTDB, out dServTDB);
                double.TryParse(PerRB, out dperRB);
                double.TryParse(MinServTDB, out dMinServTDB);


                if (dServTDB > 0)
                {
                    CommCost = dServTDB;
                }
                else
                {
                    CommCost = OValue * dperRB / 100;
                    if (CommCost < dMinServTDB)
                    {
                        CommCost = dMinServTDB;
                    }
                }
            }
            NetVal = OValue + CommCost;
            this.txtOrderValue.Text = OValue.ToString("0.00");
            this.txtCommissionCost.Text = CommCost.ToString("0.00");
            this.txtNetValue.Text = NetVal.ToString("0.00");
        }


        /// <summary>
        /// set val OrderValue
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtQty_Leave(object sender, EventArgs e)
        {
            // Leaving the quantity box recalculates the order value, commission and net value.
            OrderValue();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Runs the same client search as pressing Tab in the portfolio box.
            SearchClient();
        }

      
    }
}

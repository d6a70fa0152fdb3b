/*
 * Drives an order window that places or edits a main order together with up to two counter legs, a
 * profit leg and a loss leg, for the venue in m_exchange. The constructor fills the combos, sets
 * client details and creates the market-data records. Nearly every loader then goes through
 * a_ExgHelper, which must already be set for the current venue. Venue changes reload either
 * instrument types or symbols, and LoadSymbol, LoadDates and LoadStrikePrice narrow the contract
 * step by step. setOrdInfo fills an existing order's legs into the form, derives the profit and
 * loss differences from the leg prices, locks fields by the main leg's status and then restarts
 * the subscription.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using Trading;
using OMS.Messaging;
using System.Linq;

#endregion

namespace Trading
{
    #region OrderSmartPlus
    public partial class OrderSmartPlus : MagicForm
    {
        /// <summary>
        /// Helper for the exchange named by m_exchange, looked up in MdiTrading.CurrentExchanges by
        /// the constructor, SetVenue and the venue combo handler. The symbol, series, date, strike,
        /// lot and precision lookups all call it without a null check, so they need a venue that
        /// was found.
        /// </summary>
        ExchangeHelper a_ExgHelper;
        #region local variables
        /// <summary>
        /// Filled by reference by a_ExgHelper.GetSymbolList, then copied item by item into
        /// cmbSymbol.
        /// </summary>
        public List<string> a_SymList;
        /// <summary>
        /// Filled by reference by a_ExgHelper.GetDates for the selected symbol and instrument type,
        /// then copied into cmbDate.
        /// </summary>
        public List<string> a_DateList;
        public List<string> a_strikeList;				//-------------------Used to store the strike prices---
        /// <summary>
        /// Keys are checked by SetCustomerInfo when it maps a customer's product name onto an entry
        /// in the product combo.
        /// </summary>
        Dictionary<string, int> m_ProductType;			//-------------------Used to store the PRODUCTS---
        Dictionary<string, string> m_PriceCond;			//-------------------Used to store the Price Conditions---
        OrderInfo newOrdInfo = new OrderInfo();			//------------------- ORDER INTO will filled in this object for new order
        OrderInfo newOrdInfo2 = new OrderInfo();			//------------------- ORDER INTO will filled in this object for new order
        OrderInfo newOrdInfo3 = new OrderInfo();			//------------------- ORDER INTO will filled in this object for new order
        OrderInfo m_OrdInfo = null;					//------------------- To check the new order or existing order
        OrderInfo m_ModifyOrdInfo = null;
        double TICK_SIZE = 0.01;
        double n_ExecQty;                               //------------------- Used to verify whether the quantity is not executed

        OMSWrapper m_Order = null;					//------------------- Wrapper - Which reads the window size of order window, MDI
        MdiTrading m_frmMdi;

        #endregion

        #region Declaration
        /// <summary>
        /// When set, SetCustomerInfo takes the client code, order type and product from it. When
        /// null, a dealer's client id falls back to DealerLoc.
        /// </summary>
        CustomInfo pCustomInfo;	//object of the type custom info
        OrderFactory m_ordFactory = null;				//Object of type order factory instantiate
        long m_TrandId;							//TrandId for the Order
        double m_PendintQty;
        private string DealerLoc = "";
        private bool m_ModifyOrder = false;				//Modify the existing order Enable/Disable
        private bool b_BatchOrder = false;
        string strScripCode = "";
        /// <summary>
        /// Divisor used when Enter is pressed in the quantity box. Zero turns the lot adjustment
        /// off, because the code checks actQty &gt; 0 before it takes the modulus.
        /// </summary>
        long actQty = 0;
        /// <summary>
        /// Replaced by a_ExgHelper.GetPrecision() whenever SetVenue finds the venue.
        /// </summary>
        string nPrecision = "0.00";

        /// <summary>
        /// Set to true at the end of ClearAll and cleared when Escape closes the window.
        /// </summary>
        bool b_QtyLeave = false;						//To check whether the enter key is pressed or not in quantity
        SaveAndRestore3 saveNrestre = null;			//Save and retain the Order window size and position.
        public string batchmodifyID = "";				//Modify the existing order Batch ID
        /// <summary>
        /// Stays at -1 unless the venue transaction-password dictionary has the key "3" when the
        /// constructor runs.
        /// </summary>
        public decimal OrderValue = -1;				//used for two factor authentication
        public string b_productType = "";

        private string FormXPos;					//new form x position
        private string FormYPos;					//new form y position
        /// <summary>
        /// Static, so these values are shared by every instance. Each constructor resets xPos and
        /// yPos to 12 and 469.
        /// </summary>
        public static int xPos = 0;					//order form x position
        public static int yPos = 0;					//order form y position

        public string ClientCode;
        public string SymbolCode;
        public string Quantity;
        public string Price;
        public string LotZize;
        private bool IsBatch;
        private double lastTradePrice;
        private double DPRCeil;
        private double dPRFloor;
        /// <summary>
        /// Held false while setOrdInfo fills the controls. Its finally block sets it back to true
        /// before StartSubscribe runs.
        /// </summary>
        private bool subscribe;
        public bool IsTransationPwdChkd;
        public bool b_modifyorder;
        Dictionary<string, string> m_PriceCondleg;
        Dictionary<string, string> m_PriceCondleg1;
        RecordUpdater m_recUpdate;
        RecordUpdater m_MWrecUpdate;
        RecordUpdater m_SpotrecUpdate;
        public CiRecord m_record;
        public CiRecord m_MWrecord;
        public CiRecord m_Spotrecord;
        private string MktBuyrate;
        private string MktSellrate;
        public Symbol m_Symbols;
        private string strBBP;
        private string strBSP;
        private int decimalpoint = 2;
        public string m_exchange = "NSEFO";
        private string oldRicMbp = "";
        private string oldRicWatch = "";
        private bool isInitialFeed = true;
        /// <summary>
        /// The constructor overwrites this from the DPRCHECKINORDER setting. Only the text TRUE, in
        /// any letter case, turns the check on.
        /// </summary>
        private bool enableDPRCheck = true;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        private ToolStrip tsOrderForm;
        private ToolStripLabel toolStripLabel1;
        private CheckBox chkAnyWhere;
        public ComboBox cmbPriceCond;
        private GroupBox gBoxBuySell;
        private Label lblBuySell;
        private RadioButton rdbtnSell;
        private RadioButton rdbtnBuy;
        private Label lblLot;
        private TextBox txtLot;
        private Label label1;
        private TextBox txtPartiID;
        private TextBox txtClientId;
        private Label lblPartID;
        private TextBox txtQty;
        private Label lblPrice;
        public ComboBox cmbStrike;
        private Label lblQty;
        public ComboBox cmbDate;
        public ComboBox cmbSymbol;
        private Label lblClientType;
        public ComboBox cmbInstType;
        public ComboBox cmbOptType;
        private Label lblOptType;
        private Label lblPriceCond;
        private Label lblClientID;
        private Label StrikePrice;
        private Label lblExpDate;
        private ComboBox cmbClientType;
        private TextBox txtPrice;
        private Label lblSymbol;
        private Button btnSubmit;
        private Button btnClear;
        private Label lblInstType;
        private Button btnClose;
        private Label lblTimeCond;
        private Label lblInsType;
        private TextBox txtTriggerPrice;
        private TextBox txtRemarks;
        private Button btnSave;
        private Label lblRemarks;
        private ComboBox cmbTimeCond;
        private Label lblTrigger;
        private CheckBox chkIOC;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem savePositionToolStripMenuItem;
        private ToolStripMenuItem fontStyleToolStripMenuItem;
        private ToolStripMenuItem regularToolStripMenuItem;
        private ToolStripMenuItem boldToolStripMenuItem;
        private ComboBox cmbProduct;
        private Label label11;
        private CheckBox chkDNC;
        private Label lblVenue;
        private ComboBox cmbVenue;
        private Label label15;
        private Label label2;
        private TextBox txttrigrrateleg1;
        private TextBox txttrgrrateleg2;
        private Label label25;
        private Label label24;
        private Label label7;
        private Label label6;
        private Label label19;
        private Label label18;
        private ComboBox cmbMinLoss;
        private ComboBox cmbMaxProfit;
        private Label label17;
        private ComboBox CmbCountrOrdTyp1;
        private TextBox txtmaxproftval;
        private TextBox txtrateleg2;
        private TextBox txtrateleg1;
        private TextBox txtMinLossval;
        private Label lblOrderType;
        private ComboBox CmbCountrOrdTyp2;
        private ComboBox cmbBuySell;
        private Label lblBSell;
        private ComboBox cmbOrderType;
        private Label lblOrderTypes;
        private Label label3;
        private ComboBox CmbCountrOrdBs1;
        private Label label4;
        private ComboBox CmbCountrOrdBs2;
        public ComboBox cmbSeries;
        private Label lblSeries;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label lblDPRFloor;
        private Label lblDPRCeil;
        private Label lblDPRCeilVal;
        private Label lblDPRFloorVal;
        private Label lblDPRValue;
        private Label lblLine1;
        private Label lblLine2;
        private Label lblLine4;
        private Label lblLine3;
        private Label lblProfitGroup;
        private Label lblLineHead1;
        private Label label5;
        private Label lblLine22;
        private Label lblLine23;
        private Label lblLine24;
        private Label lblLine21;
        private Label lblLossGroup;
        #endregion

        #region Instantiate
        /// <summary>
        /// The steps run in order. The designer controls come first, then the combo contents, then
        /// the default selections, which depend on those contents, then the client fields, and last
        /// the market-data records. If the venue is missing from CurrentExchanges, the constructor
        /// returns early and m_record, m_MWrecord, m_Spotrecord and their updaters are left null.
        /// </summary>
        public OrderSmartPlus(MdiTrading frmMdi, bool modifyorder, string productType, string venue)
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;

            this.chkAnyWhere.Paint += new PaintEventHandler(this.checkBox_Paint);
            this.chkDNC.Paint += new PaintEventHandler(this.checkBox_Paint);

            m_frmMdi = frmMdi;
            // ToUpper makes the match case-insensitive, so "true" or "True" also turns on the DPR
            // check.
            enableDPRCheck = Util.GetUltSetting("DPRCHECKINORDER").ToUpper() == "TRUE";
            m_exchange = venue;

            // The profit and loss combos each get their two items here, so the SelectedIndex = 0
            // calls later in ClearAll are valid.
            GetPriceTypeMaxProft();
            GetPriceTypeMinLoss();
            SetVenue(m_exchange);
            SetClientType();
            GetPriceCond();
            GetProductType(productType);
            // Index 0 must exist here. The time and price condition combos are filled before this
            // line, by the designer and by GetPriceCond.
            cmbTimeCond.SelectedIndex = 0; //setting time condition as DAY
            cmbPriceCond.SelectedIndex = 0; //setting price condition as LMT
            cmbClientType.SelectedIndex = 0; //setting client type as CLI

            // The product list can be empty, and setting SelectedIndex = 0 on an empty combo would
            // throw.
            if (cmbProduct.Items.Count > 0)
            {
                cmbProduct.SelectedIndex = 0;//setting product as CASH
            }
            m_ordFactory = new OrderFactory();
            saveNrestre = new SaveAndRestore3();
            xPos = 12;
            yPos = 469;
            this.chkDNC.Visible = false;

            // A client login gets a fixed, disabled client id equal to the user code. A dealer
            // login keeps the id editable and records its dealer location.
            if (MdiTrading.UserDetails != null)
            {
                if (MdiTrading.UserDetails.m_bClient)
                {
                    this.txtClientId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    // With the CUSTODIAN setting, the participant id comes from
                    // ClientDetails.GetCustodian, which may also change the client type combo
                    // through its ref argument. Otherwise the setting's own value is used as the
                    // participant id.
                    if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                    {
                        this.txtPartiID.Text = ClientDetails.GetCustodian(this.txtClientId.Text.Trim(), m_exchange, ref this.cmbClientType);
                    }
                    else
                    {
                        this.txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
                        this.cmbClientType.Text = ClientDetails.GetClientType(this.txtClientId.Text.Trim(), m_exchange);
                    }
                    this.txtClientId.Enabled = false;
                    this.txtClientId.BackColor = Color.White;
                    this.chkAnyWhere.Visible = false;
                }
                else
                {
                    this.DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                    // The anywhere check box is shown and enabled only when the MDI flag setGetAWT
                    // is on and the model is not MODEL1, compared in upper case.
                    this.chkAnyWhere.Visible = this.chkAnyWhere.Enabled = this.m_frmMdi.setGetAWT && MdiTrading.Model.ToUpper() != "MODEL1";
                }
            }
            a_DateList = new List<string>();
            a_strikeList = new List<string>();
            a_SymList = new List<string>();
            ColorChange();
            // Unlike SetVenue, this returns from the constructor, which skips everything below it.
            if (MdiTrading.CurrentExchanges.ContainsKey(m_exchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[m_exchange];
            else return;

            if (MdiTrading.m_DictionaryVenueTxnPwdOrdervalue.ContainsKey("3"))
                OrderValue = MdiTrading.m_DictionaryVenueTxnPwdOrdervalue["3"];

            // The MBP record loads the MBP field list. The watch and spot records both load the
            // watch field list. Each record is then handed by ref to its own RecordUpdater.
            m_record = new CiRecord();
            m_record.SetDisplayForm(this);
            m_record.LoadFIDs(MdiTrading.MBPFid);

            m_MWrecord = new CiRecord();
            m_MWrecord.SetDisplayForm(this);
            m_MWrecord.LoadFIDs(MdiTrading.WatchFid);

            m_MWrecUpdate = new RecordUpdater();
            m_MWrecUpdate.SetDisplayRecord(ref m_MWrecord);

            m_Spotrecord = new CiRecord();
            m_Spotrecord.SetDisplayForm(this);
            m_Spotrecord.LoadFIDs(MdiTrading.WatchFid);

            m_SpotrecUpdate = new RecordUpdater();
            m_SpotrecUpdate.SetDisplayRecord(ref m_Spotrecord);

            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);

        }
        #endregion
        #region setactivevenue
        /// <summary>
        /// An empty venue keeps the current m_exchange. A venue missing from CurrentExchanges
        /// returns before the precision and the venue list are refreshed. Otherwise the combo is
        /// rebuilt from every known exchange key, and the given venue is selected only when one was
        /// passed.
        /// </summary>
        public void SetVenue(string venue)
        {
            if (!string.IsNullOrEmpty(venue))
            {
                m_exchange = venue;
            }
            if (MdiTrading.CurrentExchanges.ContainsKey(m_exchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[m_exchange];
            else
                return;
            nPrecision = a_ExgHelper.GetPrecision();
            cmbVenue.Items.Clear();
            foreach (string key in MdiTrading.CurrentExchanges.Keys)
                cmbVenue.Items.Add(key);
            // A failure while selecting the venue is only logged with its stack trace, and the
            // rebuilt list is kept.
            try
            {
                if (!string.IsNullOrEmpty(venue))
                {
                    cmbVenue.SelectedText = venue;
                    cmbVenue.SelectedItem = venue;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SetVenue()\n" + ex.StackTrace.ToString());
            }
        }
        #endregion
        #region setneworder
        /// <summary>
        /// Selects b_productType when the product combo contains it, and the first product
        /// otherwise. An empty combo is left as it is.
        /// </summary>
        public void setneworder()
        {
            if (cmbProduct.Items.Count > 0)
            {
                if (cmbProduct.Items.Contains(b_productType))
                {
                    cmbProduct.SelectedItem = b_productType;
                    cmbProduct.SelectedText = b_productType;
                }
                else
                    cmbProduct.SelectedIndex = 0;
            }
        }
        #endregion
        CiRecord m_activeraw;
        bool b_activebuy;
        /// <summary>
        /// set active row from MBP
        /// </summary>
        /// <param name="cirec"> CiRecord</param>
        /// <param name="b_buySell">Buy or Sell</param>
        public void setactiverowric(CiRecord cirec, bool b_buySell)
        {
            m_activeraw = cirec;
            b_activebuy = b_buySell;
        }

        bool m_ShowsmtplsMBPForm;
        public bool SetGetShowSmrtPlusMBPForm
        {
            get
            {
                return m_ShowsmtplsMBPForm;
            }
            set
            {
                m_ShowsmtplsMBPForm = value;
            }
        }

        #region LoadSymbol

        /// <summary>
        /// Futures-and-options exchanges (type "FO") load segments into the instrument combo. Other
        /// exchanges load symbols directly. Either way the first entry is selected when there is
        /// one, and the lot box is then enabled or disabled for the new venue.
        /// </summary>
        private void cmbVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_exchange = cmbVenue.SelectedItem.ToString();
            // Runs before the exchange lookup, so the client name is refreshed even for a venue
            // missing from CurrentExchanges.
            Util.SetClientName(m_exchange, ref cmbProduct, this, ref txtClientId);

            if (!MdiTrading.CurrentExchanges.ContainsKey(m_exchange))
                return;

            a_ExgHelper = MdiTrading.CurrentExchanges[m_exchange];

            if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                LoadInstType();
                if (cmbInstType.Items.Count > 0)
                {
                    cmbInstType.SelectedIndex = 0;
                }
            }
            else
            {
                LoadSymbols();
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
            }
            EnableDisableLot();
        }

        /// <summary>
        /// Rebuilds the instrument type combo from the segments the current exchange helper
        /// reports.
        /// </summary>
        private void LoadInstType()
        {
            cmbInstType.Items.Clear();
            foreach (string s in a_ExgHelper.SetGetSegments)
            {
                cmbInstType.Items.Add(s);
            }
        }
        public void LoadSymbols()
        {
            cmbSymbol.Items.Clear();
            a_ExgHelper.SetAllSymbols(ref cmbSymbol);
        }

        /// <summary>
        /// Loads the Series into the combo box for the Selected Symbol
        /// </summary>
        private void LoadSeries()
        {
            // Fills the series combo through the helper by ref, using the symbol text as typed or
            // selected.
            a_ExgHelper.GetSeriesCombo(ref cmbSeries, cmbSymbol.Text.ToString());
        }

        /// <summary>
        /// Sets the client types for the BROKER or DEALER
        /// </summary>
        private void SetClientType()
        {
            // CLI is always offered. PRO is added only for non-client users.
            cmbClientType.Items.Clear();
            cmbClientType.Items.Add("CLI");
            if (!MdiTrading.UserDetails.m_bClient)
                cmbClientType.Items.Add("PRO");
        }


        /// <summary>
        /// Loads the symbol, depending upon the Exchange and Segment
        /// </summary>
        /// 
        public void LoadSymbol()
        {
            // Clears the date and strike combos as well as the symbol combo, because both depend
            // on the symbol. With no instrument type selected, the symbol combo stays empty.
            cmbSymbol.Items.Clear();
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();
            if (cmbInstType.SelectedItem != null)
            {
                a_ExgHelper.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList, false);
                foreach (string s in a_SymList)
                {
                    cmbSymbol.Items.Add(s);
                }
            }
            // Selects the first symbol, or -1 when the list is empty.
            cmbSymbol.SelectedIndex = cmbSymbol.Items.Count > 0 ? 0 : -1;
        }
        /// <summary>
        /// Loaddates contails the underlying expiry date and load in the expiry date combo box
        /// </summary>
        public void LoadDates()
        {
            cmbDate.Items.Clear();      //cmbDate usedto contains the expiry dates of the options and futures

            // Needs both an instrument type and a symbol. Without them the date combo is left
            // cleared.
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                a_ExgHelper.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);
                foreach (string s in a_DateList)
                {
                    cmbDate.Items.Add(s);
                }
                cmbDate.SelectedIndex = cmbDate.Items.Count > 0 ? 0 : -1;
            }
        }
        /// <summary>
        /// Loads the strike price for the orderwindow
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;		//enabling the combo box
            cmbStrike.Items.Clear();		//Clears the cmbstrike prices added previously
            List<double> temp = new List<double>();	//used contains the strike values

            // Strikes are fetched only when the instrument, symbol and a non-empty expiry date are
            // all selected. Otherwise the combo stays empty but still enabled.
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null && cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
            {
                temp.Clear();
                a_ExgHelper.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);

                foreach (string s in a_strikeList)
                {
                    cmbStrike.Items.Add(s);
                }
            }
            // The strike is always left unselected with empty text, so the user has to pick one.
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Text = "";
        }

        #endregion LoadSymbol

        /// <summary>
        /// Refreshes the quantity/lot focus and the DNC check box from the Buy radio button. No
        /// colours are set here.
        /// </summary>
        private void ColorChange()
        {
            setQtyLotFocus();
            HideOrShowDNC(rdbtnBuy.Checked);
        }

        private void rdbtnBuy_CheckedChanged(object sender, EventArgs e)
        {
            ColorChange();
        }

        private void rdbtnSell_CheckedChanged(object sender, EventArgs e)
        {
            ColorChange();
        }

        /// <summary>
        /// Submits the order when the enter key is pressed
        /// and closes the order window when the escape key is pressed
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        private void OrderSmartPlus_KeyDown(object sender, KeyEventArgs e)
        {
            // On Enter, selectSymbol runs first. The quantity or lot box that has focus then
            // brings the other box into line before the order is submitted.
            if (e.KeyCode == Keys.Return)
            {
                selectSymbol();
                //adjust lot if qty is divisable by lot
                if (txtQty.Focused)
                {
                    long tmpQty;
                    long.TryParse(txtQty.Text.ToString().Trim(), out tmpQty);
                    long tmpLot;
                    long.TryParse(txtLot.Text.ToString().Trim(), out tmpLot);
                    // Lots are rewritten only when the quantity is an exact multiple. With actQty
                    // 50, a quantity of 150 gives 3 lots, and a quantity of 160 leaves the lot
                    // text unchanged.
                    if (actQty > 0 && tmpQty % actQty == 0)
                        txtLot.Text = (tmpQty / actQty).ToString();
                }
                else if (txtLot.Focused)
                {
                    lotLeave(null, null);
                }

                if (MdiTrading.UserDetails != null)
                {
                    // A client always submits. A dealer whose enabled client id still equals the
                    // dealer location is sent back to the client id box instead of submitting.
                    if (MdiTrading.UserDetails.m_bClient)
                        SubmitOrder();
                    else if (txtClientId.Text.Trim().Length > 0 && txtClientId.Text.Trim().Equals(DealerLoc) && txtClientId.Enabled == true)
                        txtClientId.Focus();
                    else
                        SubmitOrder();
                }
            }

            if (e.KeyCode == Keys.Escape)
            {
                // Cleared before closing so the quantity-leave state does not carry over.
                b_QtyLeave = false;
                btnClose_Click(null, null);
                // Marking the key handled keeps Escape from reaching other handlers after the
                // window closes.
                e.Handled = true;
            }
        }

        /// <summary>
        /// To Clear all the fields in the form.
        /// </summary>
        public void ClearAll()
        {
            // The check boxes are cleared only while they are visible. SetCustomerInfo then fills
            // the client back in from pCustomInfo or DealerLoc. For dealers, the client and
            // participant ids are blanked afterwards.
            Util.SetDefaultName(m_exchange, this.cmbProduct.Text, this);
            cmbClientType.Text = "CLI";
            chkIOC.Checked = false;
            if (chkAnyWhere.Visible)
                chkAnyWhere.Checked = false;
            if (chkDNC.Visible)
                chkDNC.Checked = false;
            txtLot.Text = "";
            txtQty.Text = "";
            txtPrice.Text = "";
            cmbTimeCond.SelectedIndex = 0;
            txtMinLossval.Text = "";
            txtrateleg2.Text = "";
            txtmaxproftval.Text = "";
            txtrateleg1.Text = "";
            // Index 0 is the "Price diff -In Value" entry that GetPriceTypeMinLoss and
            // GetPriceTypeMaxProft add.
            cmbMinLoss.SelectedIndex = 0;
            cmbMaxProfit.SelectedIndex = 0;

            txtTriggerPrice.Text = "";
            SetCustomerInfo();
            setQtyLotFocus();
            if (!MdiTrading.UserDetails.m_bClient)
            {
                this.txtPartiID.Text = "";
                this.txtClientId.Text = "";
            }
            b_QtyLeave = true;

        }
        /// <summary>
        /// Sets the Buy Sell Check
        /// </summary>
        /// <param name="m_bBuy"></param>
        public void SetBuySell(bool m_bBuy)
        {
            // The colours are read from the InradayBuy and InradaySell entries as ARGB integers.
            // Convert.ToInt32 throws if an entry is not numeric.
            System.Drawing.Color dBuy = System.Drawing.Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_OrderWindowColor["InradayBuy"]));
            System.Drawing.Color dSell = System.Drawing.Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_OrderWindowColor["InradaySell"]));
            // The counter legs always take the opposite side of the main order. For a Buy order,
            // cmbBuySell is Buy and both counter combos show Sell, the form background takes the
            // buy colour and the leg labels take the sell colour.
            if (m_bBuy == true)
            {
                this.cmbBuySell.SelectedIndex = 0;
                this.cmbBuySell.SelectedValue = "Buy";
                this.CmbCountrOrdBs1.SelectedIndex = 0;
                this.CmbCountrOrdBs1.SelectedValue = "Sell";
                this.CmbCountrOrdBs1.Text = "Sell";
                this.CmbCountrOrdBs2.SelectedIndex = 0;
                this.CmbCountrOrdBs2.SelectedValue = "Sell";
                this.CmbCountrOrdBs2.Text = "Sell";
                SetWindowControlColor(dSell, dBuy);
            }
            else
            {
                this.cmbBuySell.SelectedIndex = 1;
                this.cmbBuySell.SelectedValue = "Sell";
                this.CmbCountrOrdBs1.SelectedIndex = 0;
                this.CmbCountrOrdBs1.SelectedValue = "Buy";
                this.CmbCountrOrdBs1.Text = "Buy";
                this.CmbCountrOrdBs2.SelectedIndex = 0;
                this.CmbCountrOrdBs2.SelectedValue = "Buy";
                this.CmbCountrOrdBs2.Text = "Buy";
                SetWindowControlColor(dBuy, dSell);
            }
            // ChangeProdType runs after the side is set.
            ChangeProdType();
        }

        /// <summary>
        /// Whatever the parameter names say, the first colour goes to the leg group labels and the
        /// second to the form background. SetBuySell passes the opposite side's colour first.
        /// </summary>
        private void SetWindowControlColor(Color buyColor, Color sellColor)
        {
            this.lblProfitGroup.BackColor = buyColor;
            this.lblLossGroup.BackColor = buyColor;
            this.BackColor = sellColor;

            this.lblLineHead1.BackColor = buyColor;
            this.label5.BackColor = buyColor;
            this.label4.BackColor = buyColor;
            this.label7.BackColor = buyColor;
            this.label17.BackColor = buyColor;
            this.label25.BackColor = buyColor;
            this.label15.BackColor = buyColor;
            this.label3.BackColor = buyColor;
            this.lblOrderType.BackColor = buyColor;
            this.label6.BackColor = buyColor;
            this.label24.BackColor = buyColor;
            this.label2.BackColor = buyColor;
        }

        /// <summary>
        /// Sets the price type in cmbMaxProft Dropdown
        /// </summary>
        private void GetPriceTypeMaxProft()
        {
            // Index 0 means a difference in price value and index 1 a difference in percent.
            // FillOrderData relies on these positions.
            cmbMaxProfit.Items.Clear();
            cmbMaxProfit.Items.Add("Price diff -In Value");
            cmbMaxProfit.Items.Add("Price diff -In %");
            cmbMaxProfit.SelectedIndex = 0;
        }

        ///<summary>
        /// Sets the price type in cmbMinLoss Dropdown
        /// </summary>
        private void GetPriceTypeMinLoss()
        {
            cmbMinLoss.Items.Clear();
            cmbMinLoss.Items.Add("Price diff -In Value");
            cmbMinLoss.Items.Add("Price diff -In %");
            cmbMinLoss.SelectedIndex = 0;
        }

        /// <summary>
        /// A client with no pCustomInfo returns at once and keeps the id set by the constructor.
        /// With pCustomInfo, the client, participant, order type and product are copied from it.
        /// Without it, and outside modify mode, a dealer's client id becomes the dealer location.
        /// Util.SetClientName runs on every path except the early return.
        /// </summary>
        public void SetCustomerInfo()
        {
            if (MdiTrading.UserDetails.m_bClient && pCustomInfo == null)
                return;
            if (pCustomInfo != null)
            {
                txtClientId.Text = pCustomInfo.clientCode.ToString().ToUpper();
                if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                {
                    this.txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), m_exchange, ref this.cmbClientType);
                }
                else
                {
                    this.txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
                    this.cmbClientType.Text = ClientDetails.GetClientType(txtClientId.Text.Trim(), m_exchange);
                }
                cmbPriceCond.SelectedValue = pCustomInfo.orderType.ToUpper();
                if (this.cmbProduct.Items.Contains(pCustomInfo.product))
                {
                    cmbProduct.SelectedValue = pCustomInfo.product;
                }
                else if ("INTRADAY" == pCustomInfo.product)
                {
                    if (m_ProductType.ContainsKey("FAOINTRADAY"))
                        cmbProduct.SelectedValue = "FAOINTRADAY";
                    else if (pCustomInfo.product == "CASH" && m_ProductType.ContainsKey("FAO"))
                        cmbProduct.SelectedValue = "FAO";
                }
            }
            else if (!m_ModifyOrder)
            {
                this.txtClientId.Text = this.DealerLoc;
            }
            Util.SetClientName(m_exchange, ref cmbProduct, this, ref txtClientId);
        }

        #region GetMarketLot

        /// <summary>
        /// Calculates the Market Lot
        /// </summary>
        /// <returns>string</returns>
        private string GetMarketLot()
        {
            // Builds the symbol key from the combo texts, relabels the price and quantity
            // captions, and returns the lot size as a string.
            SelectedSymbol sSym = new SelectedSymbol();
            sSym.strExchange = m_exchange;
            sSym.strSymbol = cmbSymbol.Text;
            sSym.strInstType = cmbInstType.Text;
            sSym.strExpDate = cmbDate.Text;

            // Passes an empty scrip code together with an explicit factor, so the captions use the
            // factor exactly as the helper returned it.
            SetPriceQuote("", a_ExgHelper.GetPriceQuoteFactorValue(sSym));
            SetTradingUnit("", a_ExgHelper.GetPriceQuoteFactor(sSym));

            return a_ExgHelper.GetFOLotSize(sSym);
        }
        /// <summary>
        /// Calculates the Market Lot
        /// </summary>
        /// <returns>string</returns>
        private string GetMarketLot(CiRecord a_CiRec)
        {
            // Passes null factors, so SetPriceQuote and SetTradingUnit look the factor up by scrip
            // code.
            SetPriceQuote(a_CiRec.p_strScripcode, null);
            SetTradingUnit(a_CiRec.p_strScripcode, null);

            return a_ExgHelper.GetFOLotSize(a_CiRec);
        }

        /// <summary>
        /// If priceQuote is empty, the parameter scripCode is reused to hold the factor looked up
        /// by code. For a factor "kg" the caption becomes "Price(KG)", and an empty factor leaves
        /// plain "Price".
        /// </summary>
        private void SetPriceQuote(string scripCode, string priceQuote)
        {
            bool isPriceQuoteNull = string.IsNullOrEmpty(priceQuote);
            scripCode = isPriceQuoteNull ? a_ExgHelper.GetPriceQuoteFactorValue(scripCode) : priceQuote;
            lblPrice.Text = string.IsNullOrEmpty(scripCode) ? "Price" : "Price(" + scripCode.ToUpper() + ")";
        }

        /// <summary>
        /// Same pattern for the quantity caption. A unit "kg" gives "Qty(KG)", and an empty unit
        /// gives "Qty".
        /// </summary>
        private void SetTradingUnit(string scripCode, string unit)
        {
            bool isUnitNull = string.IsNullOrEmpty(unit);
            scripCode = isUnitNull ? a_ExgHelper.GetPriceQuoteFactor(scripCode) : unit;
            lblQty.Text = string.IsNullOrEmpty(scripCode) ? "Qty" : "Qty(" + scripCode.ToUpper() + ")";
        }
        #endregion

        OrderInfo ModifyMainleg = new OrderInfo();
        /// <summary>
        /// setting order info in the order interface
        /// </summary>
        /// <param name="ordinfo"></param>
        public void setOrdInfo(OrderInfo OrdInfoleg0, OrderInfo OrdInfoleg1, OrderInfo OrdInfoleg2, List<OrderInfo> EBTLegOrders)
        {
            try
            {
                // Subscription stays off while the controls are filled. The finally block turns it
                // back on and calls StartSubscribe even if filling throws.
                subscribe = false;
                // The main leg is filled first because FillOrderData reads txtPrice as the base
                // price for the profit and loss differences.
                FillOrder(true, OrdInfoleg0, false);

                // OCO or TSL orders carry a profit leg, so the three-leg overload is used.
                // Otherwise only the loss leg is shown.
                if (IsOcoOrTsl())
                {
                    FillOrderData(OrdInfoleg0, OrdInfoleg1, OrdInfoleg2);
                }
                else
                {
                    FillOrderData(OrdInfoleg0, OrdInfoleg2);
                }
                SetControls(true);
                // Runs after SetControls, so the status-based locks override the general control
                // state.
                HandleMainLegStatus(OrdInfoleg0);

            }
            catch (Exception ee)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in setOrdInfo()\n" + ee.StackTrace.ToString());
            }
            finally
            {
                subscribe = true;
                StartSubscribe();
            }
        }

        /// <summary>
        /// Locks only the contract selectors: series, instrument type, expiry, strike and option
        /// type. The symbol and venue combos stay as they were.
        /// </summary>
        public void DisableAllControls()
        {
            cmbSeries.Enabled = false;
            cmbInstType.Enabled = false;
            cmbDate.Enabled = false;
            cmbStrike.Enabled = false;
            cmbOptType.Enabled = false;
        }

        /// <summary>
        /// Each leg's difference from the main price is shown either as a value or as a percent,
        /// rounded to two decimals. With a main price of 100, a profit leg of 105 shows 5 as a
        /// value, or 5 as a percent. A loss leg of 95 shows 5 either way.
        /// </summary>
        public void FillOrderData(OrderInfo a_OrdInfoleg0, OrderInfo a_OrdInfoleg1, OrderInfo a_OrdInfoleg2)
        {
            this.txtrateleg1.Text = a_OrdInfoleg1.SetGetPrice.ToString();

            double o_leg2trateval = 0;
            double.TryParse(a_OrdInfoleg2.SetGetPrice.ToString(), out o_leg2trateval);
            // A loss leg with a price of 0 shows its trigger price instead, so a pure stop leg
            // still gets a rate.
            this.txtrateleg2.Text = (o_leg2trateval == 0) ? a_OrdInfoleg2.SetGetTriggerPrice.ToString() : a_OrdInfoleg2.SetGetPrice.ToString();
            double o_Price;
            double.TryParse(this.txtPrice.Text.Trim(), out o_Price);
            double o_Leg1rate;
            double.TryParse(this.txtrateleg1.Text.Trim(), out o_Leg1rate);
            double o_Leg2rate;
            double.TryParse(this.txtrateleg2.Text.Trim(), out o_Leg2rate);
            double val;
            double o_Val1;

            // PRICE_BY_VALUE selects the value entry (index 0). Any other price type is treated as
            // a percent (index 1).
            if ((a_OrdInfoleg1.SetGetPriceType.ToString() == "PRICE_BY_VALUE"))
            {
                this.cmbMaxProfit.SelectedIndex = 0;
                val = Math.Abs(o_Leg1rate - o_Price);
                val = Math.Round(val, 2);
                this.txtmaxproftval.Text = val.ToString();
            }
            else
            {
                this.cmbMaxProfit.SelectedIndex = 1;
                double difference = Math.Abs(o_Leg1rate - o_Price);
                val = (difference / o_Price) * 100;
                val = Math.Round(val, 2);
                this.txtmaxproftval.Text = val.ToString();
            }
            if ((a_OrdInfoleg2.SetGetPriceType.ToString() == "PRICE_BY_VALUE"))
            {
                this.cmbMinLoss.SelectedIndex = 0;
                o_Val1 = Math.Abs(o_Leg2rate - o_Price);
                o_Val1 = Math.Round(o_Val1, 2);
                this.txtMinLossval.Text = o_Val1.ToString();
            }
            else
            {
                this.cmbMinLoss.SelectedIndex = 1;
                double difference = Math.Abs(o_Leg2rate - o_Price);
                // The percent is the absolute difference divided by the main price. With a main
                // price of 200 and a leg rate of 190, it is 10/200*100 = 5.
                val = (difference / o_Price) * 100;
                o_Val1 = Math.Round(val, 2);
                this.txtMinLossval.Text = o_Val1.ToString();
            }

        }

        /// <summary>
        /// Without a profit leg, the profit rate and value are blanked and the combo is reset to
        /// value. Only the loss difference is derived, with the same price-or-trigger and
        /// value-or-percent rules as the three-leg overload.
        /// </summary>
        public void FillOrderData(OrderInfo a_OrdInfoleg0, OrderInfo a_OrdInfoleg2)
        {
            this.txtrateleg1.Text = "";
            double o_leg2trateval = 0;
            double.TryParse(a_OrdInfoleg2.SetGetPrice.ToString(), out o_leg2trateval);
            this.txtrateleg2.Text = (o_leg2trateval == 0) ? a_OrdInfoleg2.SetGetTriggerPrice.ToString() : a_OrdInfoleg2.SetGetPrice.ToString();
            double o_Price;
            double.TryParse(this.txtPrice.Text.Trim(), out o_Price);
            double o_Leg1rate;
            double.TryParse(this.txtrateleg1.Text.Trim(), out o_Leg1rate);
            double o_Leg2rate;
            double.TryParse(this.txtrateleg2.Text.Trim(), out o_Leg2rate);
            this.cmbMaxProfit.SelectedIndex = 0;
            this.txtmaxproftval.Text = "";
            double val=0;
            double o_Val1=0;
            if ((a_OrdInfoleg2.SetGetPriceType.ToString() == "PRICE_BY_VALUE"))
            {
                this.cmbMinLoss.SelectedIndex = 0;
                val = Math.Abs(o_Leg2rate - o_Price);
                val = Math.Round(val, 2);
                this.txtMinLossval.Text = val.ToString();
            }
            else
            {
                this.cmbMinLoss.SelectedIndex = 1;
                double difference = Math.Abs(o_Leg2rate - o_Price);
                val = (difference / o_Price) * 100;
               o_Val1 = Math.Round(val, 2);
                this.txtMinLossval.Text = o_Val1.ToString();
            }
        }

        /// <summary>
        /// An executed (EXE) main leg locks order type, lot, quantity, price and time condition. A
        /// confirmed (CONF) one unlocks them, with the lot box only on FO exchanges and the price
        /// only for LMT orders. Any other status leaves the controls as they were.
        /// </summary>
        private void HandleMainLegStatus(OrderInfo a_OrdInfoleg0)
        {
            if (a_OrdInfoleg0.SetGetstrOrdStatus.ToString().Equals("EXE"))
            {
                cmbOrderType.Enabled = false;
                txtLot.Enabled = false;
                txtQty.Enabled = false;
                txtPrice.Enabled = false;
                cmbTimeCond.Enabled = false;
            }
            else if (a_OrdInfoleg0.SetGetstrOrdStatus.ToString().Equals("CONF"))
            {
                cmbOrderType.Enabled = true;
                txtLot.Enabled = a_ExgHelper.SetGetExgType.Equals("FO");
                txtQty.Enabled = true;
                // With no order type selected, the price box stays disabled.
                txtPrice.Enabled = cmbOrderType.SelectedItem == null ? false : (cmbOrderType.Text == "LMT");
                cmbTimeCond.Enabled = true;
            }
        }

    }


    #endregion

}

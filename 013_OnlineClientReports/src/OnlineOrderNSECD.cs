/*
 * Runs one order-entry window for the "NSECD" exchange, which places new online orders and
 * modifies existing ones. The instrument type, symbol, expiry and strike combo boxes form a
 * cascade: each selection clears the lists below it and refills them from the shared
 * ExchangeHelper. The market lot for the chosen contract becomes the units-per-lot value that the
 * quantity and lot boxes convert through. FillOrder prepares the form, either for a new order from
 * a market record or for a modify from an existing OrderInfo. SubmitOrder then runs ValidateOrder,
 * which copies the controls into an OrderInfo, and hands the result to OnlineClientOrd for
 * sending. Window position and font style are restored on load and saved from the context menu.
 */
namespace OnlineClientReports
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Trading;
    using System.Globalization;
    using System.Drawing;
    using System.Data;
    using OMSMessagingAPI.Messages;
    using System.ComponentModel;
    using C1.Win.C1FlexGrid;

    /// <summary>
    /// The form holds one order in progress at a time; the fields below carry the modify state, lot
    /// size and layout state that its event handlers share.
    /// </summary>
    public class OnlineOrderNSECD : System.Windows.Forms.Form
    {
               
        /// <summary>
        /// Price step for the Up/Down keys; 0.01 is only the starting value, since LoadTickSize
        /// replaces it from the exchange helper before each step.
        /// </summary>
        private double TICK_SIZE = 0.01;

        /// <summary>
        /// Taken once in the constructor from MdiTrading.CurrentExchanges and left null when
        /// "NSECD" is absent; every symbol, date, strike, lot, tick and scrip code lookup goes
        /// through it.
        /// </summary>
        private Trading.ExchangeHelper a_ExgHelper;

        //List to collect Symbol from a_ExgHelper for data binding
        public List<string> a_SymList;

        //List to collect expiry date from a_ExgHelper for data binding
        public List<string> a_DateList;

        //List to collect strike price from a_ExgHelper for data binding
        public List<string> a_strikeList;

        //Dictionary to Product Type
        private Dictionary<string, string> m_ProductType;

        //Dictionary to Price Condition
        private Dictionary<string, string> m_PriceCond;

        //Variable to store boarder color of the application form according to the Buy/Sell
        private Color Froecolorlabels;

        //Object of OrderInfo
        private OrderInfo m_OrdInfo;

        //Object to pass modified order details
        private OrderInfo m_ModifyOrdInfo;

        //Variable to Store executed quantity of the order
        private double n_ExecQty;

        //Object of OMSWrapper
        private OMSWrapper m_Order;

        //Object of derivative symbol
        private Symbol m_OrdSymbol;

        // Objec to MdiTrading
        private MdiTrading m_frmMdi;

        //Object to Custom Info
        private CustomInfo pCustomInfo;

        //Object to Order Factory
        private OrderFactory m_ordFactory;

        /// <summary>
        /// Transaction id of the order being modified, copied into the replacement OrderInfo by
        /// SubmitOrder.
        /// </summary>
        private long m_TrandId;
        /// <summary>
        /// True while the form edits an existing order: SetControls locks the contract fields and
        /// SubmitOrder sends a modify instead of a new order.
        /// </summary>
        private bool m_ModifyOrder;
        /// <summary>
        /// True when the order came from the batch list; closing then saves it back through
        /// CloseWithoutModify instead of discarding it.
        /// </summary>
        private bool b_BatchOrder;
        /// <summary>
        /// Units per lot for the current contract, parsed from the exchange helper's text. It stays
        /// 0 when that text does not parse, and the quantity/lot conversions then fail or leave
        /// values untouched.
        /// </summary>
        private long actQty;
        /// <summary>
        /// Guards the quantity Leave warning; closing sets it false so no warning appears while the
        /// window goes away.
        /// </summary>
        private bool b_QtyLeave;

        //Object of SaveAndRestore3 Class
        private SaveAndRestore3 saveNrestre;
        /// <summary>
        /// Saved window coordinates as text, filled by LoadFormPosition and parsed in
        /// OrderNSECD_Load.
        /// </summary>
        string FormXPos;
        string FormYPos;

        /// <summary>
        /// Static, so the last position is shared by every instance of this form and reused when
        /// position or font style is saved.
        /// </summary>
        public static int xPos;
        public static int yPos;

        //Variable to Precision
        private string nPrecision;

        //Object to Online Client Order Placement
        public OnlineClientOrd m_OnlineOrd;

        //Dealer location used as default client code
        private string DealerLoc = "";

        //Scrip code of the selected record
        private string strScripCode = "";

        #region "Controls"
        /// <summary>
        /// Toolstrip control of Title of the Order window
        /// </summary>
        private ToolStrip tsOrderForm;
        private ToolStripLabel toolStripLabel1;
        private Panel panel1;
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
        private System.Windows.Forms.Button btnClose;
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
        private Label lblDate;
        private DateTimePicker dateTimePickerFrom;
        private IContainer components;
        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="frmMdi">Instance of the application containter</param>
        /// <param name="OnlineOrd">Instance of the online order</param>
        public OnlineOrderNSECD(MdiTrading frmMdi, OnlineClientOrd OnlineOrd)
        {
            //Initializes Member controles
            InitializeComponent();
            //Set Member variables
            m_frmMdi = frmMdi;
            m_OnlineOrd = OnlineOrd;

            //Set client type values CLI and PRO
            SetClientType();

            //Load price-condition to drop down control
            GetPriceCond();
         
            // Set default values

            //Set default value to Time Condition DAY
            cmbTimeCond.SelectedIndex = 0;
            //Set default Value to Price Condition
            cmbPriceCond.SelectedIndex = 0;
            //Set default Value to Client Type
            cmbClientType.SelectedIndex = 0;

            //Initializes object of OrderFactory set status of the orders
            m_ordFactory = new OrderFactory();

            //Initializes objet of Save And restor
            saveNrestre = new SaveAndRestore3();
            // The validity date picker starts at today, so the past-date check in ValidateOrder
            // passes until the user chooses an earlier day.
            dateTimePickerFrom.Value = DateTime.Today;

            // Default position; OrderNSECD_Load overwrites both values when a saved position
            // exists.
            xPos = 12;
            yPos = 469;

            //For setting client id in textboxes
            if (MdiTrading.UserDetails != null)
            {
                // A client login trades only for itself: its own user code becomes the fixed
                // client code, the custodian is derived from it, and the client code box and the
                // AWT check box are locked or hidden. Dealers instead get the dealer location,
                // which later serves as the default client code.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    txtClientId.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    // When the configured custodian setting is the literal "CUSTODIAN", the
                    // custodian id is looked up per client code through
                    // ClientDetails.GetCustodian, which also receives the client type combo by
                    // reference; otherwise the setting itself is used as the custodian id. The
                    // same rule recurs wherever the client code changes.
                    if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                    {
                        txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), "NSECD", ref cmbClientType);
                    }
                    else
                    {
                        txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
                    }
                    txtClientId.Enabled = false;
                    txtClientId.BackColor = Color.White;
                    chkAnyWhere.Visible = false;
                }
                else
                {
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                }
            }

            a_DateList = new List<string>();
            a_strikeList = new List<string>();
            a_SymList = new List<string>();

            //Funtion to define the color of the boarder based on the Buy/Sell
            ColorChange();

            if (MdiTrading.CurrentExchanges.ContainsKey("NSECD"))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges["NSECD"];
            }
        }

        #region "NSECD related function"

        /// <summary>
        /// CLI is always offered; PRO is added only for users whose role id equals "15", the same
        /// role that SubmitOrder exempts from the client code prefix check.
        /// </summary>
        private void SetClientType()
        {
            cmbClientType.Items.Clear();
            cmbClientType.Items.Add("CLI");
            if (MdiTrading.UserDetails.SetGetRoleID.Equals("15"))
            {
                cmbClientType.Items.Add("PRO");
            }
        }

        /// <summary>
        /// Function to Load Symbol based on the selected Exchange and Instrument type.
        /// </summary>
        public void LoadSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();

            // Symbols are fetched into the shared a_SymList through a ref argument and copied into
            // the combo; nothing is loaded while no instrument type is selected.
            if (cmbInstType.SelectedItem != null)
            {
                //Get symbol list from Exchange helper and add to combo box
                 a_ExgHelper.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
                foreach (String strSym in a_SymList)
                {
                    cmbSymbol.Items.Add(strSym);
                }
            }

            // Selecting index 0 raises cmbSymbol_SelectedIndexChanged, which loads the expiry
            // dates, so filling the symbols also starts the rest of the cascade.
            if (cmbSymbol.Items.Count > 0)
            {
                //Set default value to first index
                cmbSymbol.SelectedIndex = 0;
            }
            else
            {
                cmbSymbol.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Function to Load Expiry date based on the Selected Exchange, Instrument type and Symbol.
        /// </summary>
        public void LoadDates()
        {
            //Clear all values from the combo
            cmbDate.Items.Clear();

            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
               // Dates depend on both symbol and instrument type. Choosing the first date raises
               // cmbDate_SelectedIndexChanged, which loads strikes and the market lot in turn.
               a_ExgHelper.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);

                foreach (String strDate in a_DateList)
                {
                    cmbDate.Items.Add(strDate);
                }

                //Select default value to first index
                if (cmbDate.Items.Count > 0)
                {
                    cmbDate.SelectedIndex = 0;
                }
                else
                {
                    cmbDate.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Function to Load Strike price based on the selected Instrument Type, Symbol
        /// and Expiry date.
        /// </summary>
        public void LoadStrikePrice()
        {
            //Clear all values from the combo
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            List<double> a_numStrikes = new List<double>();

            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null && cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
            {
                a_numStrikes.Clear();
               a_ExgHelper.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);

                foreach (String strStrike in a_strikeList)
                {
                    a_numStrikes.Add(Convert.ToDouble(strStrike));
                }

                // Strikes arrive as strings and are sorted as numbers, so "1050", "95" and "100"
                // appear as 95, 100, 1050 rather than in text order.
                a_numStrikes.Sort();

                foreach (double dblStrike in a_numStrikes)
                {
                    cmbStrike.Items.Add(dblStrike.ToString());
                }
            }
            //Select None
            cmbStrike.SelectedIndex = -1;
            // No strike is preselected, so the user must pick one; ValidateOrder rejects an
            // enabled strike combo with no selection.
            cmbStrike.Text = "";
        }

        #endregion

        #region "NSE related function"

        /// <summary>
        /// Function to geterate Border color for the control.
        /// </summary>
        private void ColorChange()
        {
            //Method to set Focus on Qty ot Lot control 
            setQtyLotFocus();
            // The form's back colour marks the side, navy for buy and indian red for sell, changed
            // with layout suspended. The call above also moves focus to the quantity or lot box.
            this.SuspendLayout();
            if (rdbtnBuy.Checked)
            {
                Froecolorlabels = Color.Navy;
            }
            else
            {
                Froecolorlabels = Color.IndianRed;
            }

            this.BackColor = Froecolorlabels;
            this.ResumeLayout();
        }
        private void LoadLabelColor()
        {
        }

        /// <summary>
        /// Funtion to set the Color of boarder based in the Buy/Sell checked.
        /// </summary>       

		private void rdbtnBuy_CheckedChanged(object sender, System.EventArgs e)
		{
			// Both radio buttons route here, so switching side repaints the form whichever button
			// raised the event.
			ColorChange();
		}

		private void rdbtnSell_CheckedChanged(object sender, System.EventArgs e)
		{
			ColorChange();
		}

        /// <summary>
        /// Function to Add Symbol to the MarketWatch or to submit a order
        /// </summary>        
        private void OrderNSECD_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Enter and Escape reach this handler from any
            // control. On Enter the typed symbol is first matched to a list item and then the
            // order is submitted. A dealer whose client code is still only the editable dealer
            // location is sent to the client code box instead.
            if (e.KeyCode == Keys.Return)
            {
                selectSymbol();
                //Call Submit order function which fills all the values into order info
                if (MdiTrading.UserDetails != null)
                {
                    if (MdiTrading.UserDetails.m_bClient)
                    {
                        SubmitOrder();
                    }
                    else if (txtClientId.Text.Equals(DealerLoc) && txtClientId.Enabled)
                    {
                        txtClientId.Focus();
                    }
                    else
                    {
                        SubmitOrder();
                    }
                }
            }
            // Escape clears b_QtyLeave before closing, so the quantity box's Leave handler, fired
            // as focus moves away, does not raise the lot warning; marking the key handled stops
            // further processing of it.
            if (e.KeyCode == Keys.Escape)
            {
                b_QtyLeave = false;
                btnClose_Click(null, null);
                e.Handled = true;
            }
        }

		/// <summary>
		/// Function to Clear all control on the form.
		/// </summary>
		public void ClearAll()
		{            
            //Set default Value to Client Type
            cmbClientType.SelectedIndex = 0;
            //Set default value to Time Condition DAY
            cmbTimeCond.SelectedIndex = 0;
            chkIOC.Checked = false;
            // The AWT box is reset only when it is visible; the constructor hides it for client
            // logins.
            if (chkAnyWhere.Visible)
            {
                chkAnyWhere.Checked = false;
            }            
            txtQty.Text = "";
            txtLot.Text = "";            
            txtRemarks.Text = "";
            txtTriggerPrice.Text = "";
            // Restores the client code and price condition from the stored CustomInfo, or falls
            // back to the dealer location when there is none.
            SetCustomerInfo();
            setQtyLotFocus();

			// For dealers the custodian is cleared and focus moves to the symbol, overriding the
			// quantity focus set just above; clients keep their fixed custodian.
			if (!MdiTrading.UserDetails.m_bClient)
			{
				txtPartiID.Text = "";
				cmbSymbol.Focus();
            }            
            // Re-arms the quantity Leave check, which closing turns off.
            b_QtyLeave = true;
		}       

        /// <summary>
        /// Function to set Buy Sell button
        /// </summary>
        /// <param name="m_bBuy">Pass Buy/Sell</param>
        public void SetBuySell(bool m_bBuy)
        {
            if (m_bBuy)
            {
                rdbtnBuy.Checked = true;
            }
            else
            {
                rdbtnSell.Checked = true;
            }
        }
  
        /// <summary>
        /// Function to set available information about Customer means client pass this details in the command.
        /// This function will set values into form control.
        /// </summary>       
        public void SetCustomerInfo()
        {            
            // Client logins keep the client code set in the constructor, so nothing here applies
            // to them.
            if (MdiTrading.UserDetails.m_bClient)
            {
                return;
            }
            if (pCustomInfo != null)
            {
                txtClientId.Text = pCustomInfo.clientCode.ToString().ToUpper();
                if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                {
                    txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), "NSECD", ref cmbClientType);
                }
                else
                {
                    txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
                }
                // SelectedValue takes a price condition code such as LMT, MKT or STL, matching the
                // Key member bound in GetPriceCond.
                cmbPriceCond.SelectedValue = pCustomInfo.orderType.ToUpper();
            }
            else
            {
                txtClientId.Text = DealerLoc;
            }
        }

		/// <summary>
		/// Builds a lookup from the current combo texts (exchange, symbol, instrument type, expiry)
		/// and returns the units per lot as text for callers to parse into actQty; the overload
		/// below takes the units straight from a market record.
		/// </summary>
		private string GetMarketLot()
		{
            //  Get Units from exchange helper.
            SelectedSymbol pSelSym = new SelectedSymbol();
            pSelSym.strExchange = "NSECD";
            pSelSym.strSymbol = cmbSymbol.Text;
            pSelSym.strInstType = cmbInstType.Text;
            pSelSym.strExpDate = cmbDate.Text;
            return (a_ExgHelper.GetUnits(pSelSym));
		}

		private string GetMarketLot(CiRecord a_CiRec)
		{
			//  Get Units from exchange helper.
			return (a_ExgHelper.GetUnits(a_CiRec));
		}

		/// <summary>
		/// Function to fill order form for new order.
		/// </summary>
		/// <param name="m_bBuy">Pass Buy/Sell</param>
		/// <param name="pRec">Ci Record</param>
		public void FillOrder(bool m_bBuy, CiRecord pRec, CustomInfo pCustInfo)
		{
            // Modify mode is cleared before SetControls, because SetControls reads m_ModifyOrder
            // to decide which controls to enable.
            b_QtyLeave = true;
			m_ModifyOrder = false;
			pCustomInfo = pCustInfo;

            SetControls(m_ModifyOrder);
			ClearAll();
			SetBuySell(m_bBuy);
			//Set default Value to Price Condition
			cmbPriceCond.SelectedIndex = 0;
			// The combos must be set in this order: each SelectedItem assignment raises the
			// index-changed cascade that reloads the lists below it. The instrument type therefore
			// precedes the symbol, the symbol precedes the date, and the date precedes strike and
			// option type.
			if (pRec != null)
			{
				cmbInstType.SelectedItem = pRec.p_instType;
				cmbSymbol.SelectedItem = pRec.p_strName;
				cmbDate.SelectedItem = pRec.p_expDate;
				if (cmbStrike.Enabled)
				{
					cmbStrike.SelectedItem = pRec.p_strikePrice;
				}
				if (cmbOptType.Enabled)
				{
					cmbOptType.SelectedItem = pRec.p_optType;
				}

				// A buy starts from the record's field with id 9 and a sell from field 7, each
				// formatted with that field's own precision string.
				if (m_bBuy)
				{
					txtPrice.Text = ((double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
				}
				else
				{
					txtPrice.Text = ((double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
				}
				if(pCustomInfo != null)
				{
					// When the customer info asks for a market order, the price box is overwritten
					// with the exchange helper's precision value.
					if(pCustomInfo.orderType.ToUpper() == "MKT")
					{
						txtPrice.Text = a_ExgHelper.GetPrecision().ToString();
					}
				}
				strScripCode = pRec.p_strScripcode;

				// The record's units per lot become both the starting quantity and actQty, with
				// one lot shown; for a lot size of 50 the form opens at quantity 50, lot 1. A
				// record without a positive lot size brings up a warning and the window closes.
				string strlot = GetMarketLot(pRec);

                txtQty.Text = strlot;
                long.TryParse(strlot, out actQty);
                if (actQty > 0)
                {
                    txtLot.Text = "1";
                }
                else if (MessageBox.Show(MdiTrading.resources.GetString("msgInvalidContract"), MdiTrading.resources.GetString("InvalidContract"), MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation).Equals(DialogResult.OK))
                {
                    //  Closing the Order Window.
                    btnClose_Click(null, null);
                }

                setQtyLotFocus();
			}
			
		}

		/// <summary>
		/// Function to fill order form for modify order.
		/// </summary>
		/// <param name="b_Modify">To Modify/NewOrder</param>
		/// <param name="a_OrdInfo">Instance of OrderInfo</param>       
		public void FillOrder(bool b_Modify, OrderInfo a_OrdInfo, bool b_BatchOrd)
		{
            // ClearAll runs first because it resets client type, time condition and other fields,
            // which SetOrdinfoData then overwrites from the existing order.
            ClearAll();
            this.Focus();
            b_QtyLeave = true;
            
			bool m_Buy = false;
			m_ModifyOrder = b_Modify;
			b_BatchOrder = b_BatchOrd;

			m_TrandId = a_OrdInfo.SetGetTransID;
			m_ModifyOrdInfo = a_OrdInfo;
			// The executed quantity and transaction id are kept in fields so SubmitOrder can copy
			// them into the replacement OrderInfo when the modify is sent.
			n_ExecQty = (double)a_OrdInfo.SetGetExecQty;

			// In modify mode the side is shown as a label instead of radio buttons, so the label
			// text follows the order's side.
			if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
			{
				m_Buy = true;
				lblBuySell.Text = MdiTrading.resources.GetString("BUY");
			}
			else if (a_OrdInfo.SetGetBuy_sell.ToString().Equals("SELL"))
			{
				m_Buy = false;
				lblBuySell.Text = MdiTrading.resources.GetString("SELL");
			}

			SetControls(m_ModifyOrder);
			SetBuySell(m_Buy);
			
			SetOrdinfoData(m_Buy, a_OrdInfo);

			// SetControls already disabled strike and option type; disabling them again after
			// SetOrdinfoData keeps them locked once the order's values are filled in.
			if (m_ModifyOrder)
			{
                cmbStrike.Enabled = false;
				cmbOptType.Enabled = false;
            }
            setQtyLotFocus();
		}
        /// <summary>
        /// Function to enable or disable order form controls for a new or modified order.
        /// </summary>
        private void SetControls(bool b_ctrl)
        {
            // Callers pass m_ModifyOrder, so the parameter and the field agree. In modify mode
            // side, contract, client, custodian and client type are locked, and only quantity,
            // lot, price, time condition, price condition and IOC stay editable.
            rdbtnBuy.Enabled = !b_ctrl;
            rdbtnSell.Enabled = !b_ctrl;
            rdbtnBuy.Visible = !m_ModifyOrder;
            rdbtnSell.Visible = !m_ModifyOrder;
            lblBuySell.Visible = m_ModifyOrder;

            txtClientId.Enabled = (!m_ModifyOrder && !MdiTrading.UserDetails.m_bClient);
            cmbInstType.Enabled = !m_ModifyOrder;
            cmbSymbol.Enabled = !m_ModifyOrder;
            cmbDate.Enabled = !m_ModifyOrder;
            cmbStrike.Enabled = !m_ModifyOrder;
            cmbOptType.Enabled = !m_ModifyOrder;
            if (chkAnyWhere.Visible)
            {
                chkAnyWhere.Enabled = !m_ModifyOrder;
            }
            txtPartiID.Enabled = !m_ModifyOrder;
            cmbClientType.Enabled = !m_ModifyOrder;
            cmbTimeCond.Enabled = !m_ModifyOrder;
            // Time condition is disabled in the block above and re-enabled here, so it ends up
            // editable only for a modify.
            if (m_ModifyOrder)
            {
                txtQty.Enabled = m_ModifyOrder;
                txtLot.Enabled = m_ModifyOrder;
                txtPrice.Enabled = m_ModifyOrder;
                cmbTimeCond.Enabled = m_ModifyOrder;
                cmbPriceCond.Enabled = m_ModifyOrder;
                chkIOC.Enabled = m_ModifyOrder;
            }
            else
            {
                // For a new order, calling the price condition handler directly re-applies the
                // price and trigger enablement for the current selection.
                cmbPriceCond_SelectedIndexChanged(null, null);
            }

            // Strike and option type apply only to instrument types starting with "OPT"; every
            // other type leaves them disabled.
            if (cmbInstType.Text != null && !m_ModifyOrder)
            {
                if (cmbInstType.Text.StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                }
                else
                {
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Function to Fill information into order form control.
        /// </summary>
        /// <param name="m_buy">Pass Buy/Sell</param>
        /// <param name="a_OrdInfo">Instance of OrderInfo</param>
        private void SetOrdinfoData(bool m_buy, OrderInfo a_OrdInfo)
        {
            if (m_buy)
            {
                rdbtnBuy.Checked = true;
            }
            else
            {
                rdbtnSell.Checked = true;
            }

            cmbPriceCond.SelectedValue = a_OrdInfo.SetGetPrice_cond.ToString();
            // For a partly executed order (status "PEXE") only the remainder is offered: a
            // quantity of 200 with 50 executed shows 150.
            if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
            {
                txtQty.Text = ((double)a_OrdInfo.SetGetQty - (double)a_OrdInfo.SetGetExecQty).ToString();
            }
            else
            {
                txtQty.Text = a_OrdInfo.SetGetQty.ToString();
            }

            long l_OrgQty;
            long.TryParse(txtQty.Text.ToString().Trim(), out l_OrgQty);
            // The lot comes from integer division by actQty, the lot size last loaded on this
            // form; 150 with a lot size of 50 gives 3. While actQty is zero the lot box keeps the
            // value ClearAll left.
            if (actQty > 0)
            {
                txtLot.Text = (l_OrgQty / actQty).ToString();
            }

            if ((double)a_OrdInfo.SetGetTriggerPrice > 0)
            {
                txtTriggerPrice.Text = a_OrdInfo.SetGetTriggerPrice.ToString();
            }
            txtClientId.Text = (a_OrdInfo.SetGetOrdering_client_id).ToString();
            if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
            {
                txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), "NSECD", ref cmbClientType);
            }
            else
            {
                txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
            }
            
            bool Anywhere = false;
            // The anywhere and IOC flags come back as text, so each is compared with the name of
            // its Yes value.
            if (a_OrdInfo.SetGetAnywhereTrade.ToString().Equals(FieldType.AnywhereOrderValue.Yes.ToString()))
            {
                Anywhere = true;
            }
            chkAnyWhere.Checked = Anywhere;
            if (a_OrdInfo.SetGetClient_type != null)
            {
                cmbClientType.Text = a_OrdInfo.SetGetClient_type.ToString();
            }
            if (a_OrdInfo.SetGetTime_cond != null)
            {
                cmbTimeCond.SelectedItem = a_OrdInfo.SetGetTime_cond.ToString();
            }

            bool b_IOC = false;
            if (a_OrdInfo.SetGetbIOC.ToString().Equals(FieldType.IocValues.Yes.ToString()))
            {
                b_IOC = true;
            }
            chkIOC.Checked = b_IOC;

            if (a_OrdInfo.SetGetRemarks != null)
            {
                txtRemarks.Text = a_OrdInfo.SetGetRemarks.ToString();
            }

            if ((int)a_OrdInfo.SetGetPrice_cond == 1)
            {
                txtPrice.Enabled = false;
            }
            cmbInstType.Text = a_OrdInfo.SetGetInstType;

			cmbSymbol.Text = a_OrdInfo.SetGetLookup_symbol;

			// The expiry is rebuilt as text in the combo's format: the day without padding, the
			// MonthType name for the month number, and the last two digits of the year.
			DateTime expirydate = (DateTime)a_OrdInfo.SetGetExpDate;
			int day = expirydate.Day;
			string month = ((MonthType)expirydate.Month).ToString();
			string year = expirydate.Year.ToString().Substring(2,2);

            string expdate = day.ToString() + month + year;

			cmbDate.Text = expdate;

			if (a_OrdInfo.SetGetStrikePrice != null)
			{
                cmbStrike.Text = a_OrdInfo.SetGetStrikePrice.ToString();
            }
            if (a_OrdInfo.SetGetCallPut != null && a_OrdInfo.SetGetStyle != null)
            {
                // The option type text joins the call/put letter and the style letter, so "C" and
                // "E" give "CE", the reverse of the split made in ValidateOrder.
                cmbOptType.Text = a_OrdInfo.SetGetCallPut.Trim() + a_OrdInfo.SetGetStyle.Trim();
            }

            // The price is always shown with four decimals, the same format the price box's Leave
            // handler produces.
            double dblPrice = double.Parse(a_OrdInfo.SetGetPrice.ToString());
            txtPrice.Text = dblPrice.ToString("0.0000");
        }

		/// <summary>
		/// Function to Enable and Disable and set default values to text fields based
		/// on selected Price Condition
		/// </summary>       
		private void cmbPriceCond_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Relies on the item order bound in GetPriceCond: index 0 LMT, 1 MKT, 2 STL. Limit
			// needs a price only, market needs neither and clears both boxes, and stop-limit needs
			// price and trigger. Any other index, such as -1, leaves the boxes alone.
			switch (cmbPriceCond.SelectedIndex)
			{
                default:
                    return;
				//"LIMIT" Enable price text field
				case 0:
					txtPrice.Enabled = true;
					txtTriggerPrice.Enabled = false;
					txtTriggerPrice.Text = "";
					return;
			//"MARKET" Disable price text field
				case 1:
					txtPrice.Enabled = false;
					txtPrice.Text = "";
					txtTriggerPrice.Enabled = false;
					txtTriggerPrice.Text = "";
					return;
			//"STOP_LIMIT" Enable price and trigger price text field
				case 2:
					txtPrice.Enabled = true;
					txtTriggerPrice.Enabled = true;
					return;
			}
		}

		/// <summary>
		/// Function to close the window.
		/// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            // Batch orders are saved back first. The form is not disposed here; after the market
            // watch grid, when present, gets focus, the parent's m_OnlineOrderNSECD_FormClosing
            // handles the window.
            CloseWithoutModify();
            b_QtyLeave = false;
            MdiTrading frmMdi = (MdiTrading)MdiParent;
            if ((MdiTrading.m_ActiveWorkSpc != null) && (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null))
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            frmMdi.m_OnlineOrderNSECD_FormClosing(null, null);
        }

        /// <summary>
        /// Function to close order window without modifying.
        /// </summary>
        private void CloseWithoutModify()
        {
            // Applies only when the form was opened for a batch order: the order being edited is
            // saved back through OrderFactory and reloaded into the batch order window if it is
            // open, then batch mode ends.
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
			//Call Submit order function which fills all the values into order info
		   SubmitOrder();
		}

		/// <summary>
		/// Function to clear all controls on click.
		/// </summary>
		private void btnClear_Click(object sender, System.EventArgs e)
		{
			//Call Clear function'ClearAll()' 
			ClearAll();
		}
 
		/// <summary>
		/// Function to Fill all values in to the order control.
		/// </summary>
		public void OrderDetails()
		{
			//If Client Code is requested then it will be filled in the control
			if (MdiTrading.PopupStyle.Contains("ClientCode"))
			{
				// Each field is filled only when the popup style setting names it, using values
				// held on MdiTrading.
				txtClientId.Text = MdiTrading.ClientCode;
			}
			//If Symbol is requested then it will be filled in the control
			if (MdiTrading.PopupStyle.Contains("Symbol"))
			{
				cmbSymbol.Text = MdiTrading.Symbol;
			}
			//If Quanity is requested then it will be filled in the control
			if (MdiTrading.PopupStyle.Contains("Quantity"))
			{
				txtQty.Text = MdiTrading.Quantity;
			}
			//If price is requested then it will be filled in the control
			if (MdiTrading.PopupStyle.Contains("Price"))
			{
				txtPrice.Text = MdiTrading.Price;
			}
		}

        /// <summary> 
        /// Funtion to Send an order
        /// </summary>
        public void SubmitOrder()
        {
            // Dealers other than role "15" may trade only client codes that begin with the first
            // two characters of their own user code; for a user code starting "AB", "AB01" is
            // accepted and "CD01" is rejected. Client logins skip this check.
            if (MdiTrading.UserDetails != null)
            {
                if (!MdiTrading.UserDetails.m_bClient)
                {
                    if (!MdiTrading.UserDetails.SetGetRoleID.Equals("15"))
                    {
                        if (!(txtClientId.Text.StartsWith(MdiTrading.UserDetails.m_UserCode.Substring(0, 2))))
                        {
                            MessageBox.Show(MdiTrading.resources.GetString("NotValidClient"), MdiTrading.resources.GetString("message46"),
                                           MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                                           MdiTrading.msgOptions);
                            return;
                        }
                    }
                }
            }
            // m_OrdInfo is replaced on every attempt and filled only by ValidateOrder; when
            // validation fails nothing is sent.
            long l_TranId = m_TrandId;
            bool m_Modify = m_ModifyOrder;
            m_OrdInfo = new OrderInfo();
            try
            {
                if (ValidateOrder(m_OrdInfo))
                {
                    int nResult = -1;

                    //  Initialize OMSWrapper class to send order
                    m_Order = new OMSWrapper();

                    //  Confirmation message to send order.
                    if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                    {
                        // With the OrderConfirm popup style, a Yes/No prompt states side,
                        // quantity, symbol, and either the market text or the price formatted with
                        // nPrecision; its caption starts with New or Modify. Answering No returns
                        // without sending.
                        string tempResource = "";
                        string strConfirmation = MdiTrading.resources.GetString("message103");
                        if (m_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                            strConfirmation += MdiTrading.resources.GetString("message104");
                        else
                            strConfirmation += MdiTrading.resources.GetString("message105");

                        strConfirmation = strConfirmation + (m_OrdInfo.SetGetQty) + " " + m_OrdInfo.SetGetLookup_symbol
                                      + MdiTrading.resources.GetString("message106");
                        if (m_OrdInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                            strConfirmation += MdiTrading.resources.GetString("message107");
                        else
                            strConfirmation = strConfirmation + MdiTrading.resources.GetString("message108")
                                                              + (Convert.ToDouble(m_OrdInfo.SetGetPrice.ToString())).ToString(nPrecision) + " ?";
                        if (m_Modify)
                        {
                            tempResource = "Modify ";
                            tempResource += MdiTrading.resources.GetString("message180");
                        }
                        else
                        {
                            tempResource = "New ";
                            tempResource += MdiTrading.resources.GetString("message180");
                        }

                        DialogResult dLRes = MessageBox.Show(strConfirmation,
                                             tempResource,
                                             MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1,
                                             MdiTrading.msgOptions);
                        if (dLRes == DialogResult.No)
                            return;
                    }

                    //  If true, then send modified order
                    if (m_Modify)
                    {
                        // A modify reuses the original transaction id, executed quantity and
                        // application type, so the request refers to the existing order.
                        m_OrdInfo.SetGetTransID = l_TranId;
                        m_OrdInfo.SetGetExecQty = n_ExecQty;
						m_OrdInfo.SetGetAppType = m_ModifyOrdInfo.SetGetAppType;
						nResult = m_OnlineOrd.OnlineModifyOrder(m_OrdInfo);

                        //  On sucessfully sent, then clear all control and close window.
                        if (nResult == 0)
                        {
                            // A successful modify closes the window here and then also goes
                            // through the shared success handling below.
                            btnClose_Click(null, null);
                        }
                    }
                    else // Send new order
                    {
                        nResult = m_OnlineOrd.OnlineSendNewOrder(m_OrdInfo);
                    }

                    // Result 0 means success on both paths: batch mode ends and the form is
                    // cleared for the next entry. Result 902 is looked up in the error code table
                    // and shown in a dialog and on the status bar; other non-zero results are not
                    // reported here.
                    if (nResult == 0)
                    {
                        b_BatchOrder = false;
                        ClearAll();
                    }
                    else if (nResult == 902)
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[nResult], MdiTrading.resources.GetString("message29"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1,
                                        MdiTrading.msgOptions);
                        m_frmMdi.SetStausMessage(nResult + " : " + MdiTrading.ErrCodes.m_Errorcode[nResult], Color.Red);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during validation or sending is logged with its stack trace and
                // reported with a general message; the form keeps its values.
                MdiTrading.pLogger.WriteLine(Logging.LogType.CATCH, ex.StackTrace.ToString());
                MessageBox.Show(MdiTrading.resources.GetString("message113"),
                            MdiTrading.resources.GetString(MdiTrading.AppName)
                            + MdiTrading.resources.GetString("message114"),
                            MessageBoxButtons.OK, MessageBoxIcon.Error, 
                            MessageBoxDefaultButton.Button1, 
                            MdiTrading.msgOptions);
            }
        }
		/// <summary>
		/// Function to Validate Order fields on control li, txtQty , txtPrice and cmbPriceCond.
		/// </summary>
		/// <param name="newOrdInfo">Instance of OrderInfo</param>
		/// <returns>'true if successfully Orderinfo is fill with valid data'</returns>    
		public bool ValidateOrder(OrderInfo newOrdInfo)
		{
            #region "Local Variables"

            //  Get current server date
			String dtCurTimeStr = MdiTrading.M_ServerTime.Month + " "
				+ MdiTrading.M_ServerTime.Day + " "
				+ MdiTrading.M_ServerTime.Year;

			//  Get selected validity date
			String dtSelectStr = dateTimePickerFrom.Value.Month + " "
				+ dateTimePickerFrom.Value.Day + " "
				+ dateTimePickerFrom.Value.Year;


            DateTime dtFrom = new DateTime();
            DateTime dtCur = new DateTime();

            // Both dates are rebuilt from month, day and year and parsed with the invariant
            // culture, which drops the time of day so the server date and the chosen validity date
            // compare as whole days.
            dtCur = DateTime.ParseExact(dtCurTimeStr, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);
            dtFrom = DateTime.ParseExact(dtSelectStr, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);

            b_QtyLeave = true;
            String strSymbol = "";
            double l_Price = 0;
            double l_TriggerPrice = 0;
            long l_Qty = 0;
            long l_Lot = 0;

            bool ValidOrder = true;
            bool isBuy = false;
            bool isPriceEmpty = false;

            #endregion

            // Only a limit order can be flagged as having no price, when its price is zero or
            // less, and never while the LMTtoMKT popup style is on; stop-limit and market orders
            // leave the flag false.
            double.TryParse(txtPrice.Text, out l_Price);
            switch (cmbPriceCond.SelectedValue.ToString().ToUpper())
            {
                case "LMT":
                    if (MdiTrading.PopupStyle.Contains("LMTtoMKT"))
                    {
                        isPriceEmpty = false;
                    }
                    else
                    {
                        {
                            if (l_Price <= 0)
                            {
                                isPriceEmpty = true;
                            }
                        }
                    }
                    break;
                case "STL":
                    isPriceEmpty = false;
                    break;
            }

            //  Get trigger price from the control.
            double.TryParse(txtTriggerPrice.Text.Trim(), out l_TriggerPrice);
            long.TryParse(txtQty.Text.Trim(), out l_Qty);
            if (rdbtnBuy.Checked == true)
            {
                isBuy = true;
            }
            // The message begins with a common prefix; most failing checks append their own text,
            // while a few replace it entirely.
            string strstring = MdiTrading.resources.GetString("message163");

			// The checks form one else-if chain, so only the first failure is reported and focus
			// moves to that control. A combo passes only when its text equals its selected item,
			// so a partly typed symbol fails.
			if (cmbPriceCond.SelectedIndex == -1)
			{
				cmbPriceCond.Focus();
				strstring = MdiTrading.resources.GetString("message165");
				ValidOrder = false;
			}
			else if (cmbInstType.SelectedIndex == -1 || cmbInstType.SelectedItem == null || !cmbInstType.SelectedItem.Equals(cmbInstType.Text))
			{
				cmbInstType.Focus();
				strstring = MdiTrading.resources.GetString("select an instrument type");
				ValidOrder = false;
			}
			else if (cmbSymbol.SelectedIndex == -1 || cmbSymbol.SelectedItem == null || !cmbSymbol.SelectedItem.Equals(cmbSymbol.Text))
			{
				cmbSymbol.Focus();
				strstring = MdiTrading.resources.GetString("message166");
				ValidOrder = false;
			}
			else if (cmbDate.SelectedIndex == -1 || cmbDate.SelectedItem == null || !cmbDate.SelectedItem.Equals(cmbDate.Text))
			{
				cmbDate.Focus();
				strstring = MdiTrading.resources.GetString("select a date");
				ValidOrder = false;
			}
			else if (cmbStrike.Enabled && (cmbStrike.SelectedIndex == -1 || cmbStrike.SelectedItem == null || !cmbStrike.SelectedItem.Equals(cmbStrike.Text)))
			{
				cmbStrike.Focus();
				strstring = MdiTrading.resources.GetString("select a strike price");
				ValidOrder = false;
			}
			else if (cmbOptType.Enabled && (cmbOptType.SelectedIndex == -1 || cmbOptType.SelectedItem == null || !cmbOptType.SelectedItem.Equals(cmbOptType.Text)))
			{
				cmbOptType.Focus();
				strstring = MdiTrading.resources.GetString("select an option type");
				ValidOrder = false;
			}
			else if (txtQty.Focused && !(txtQtyLeave()))
			{
				// The quantity and lot conversions are rechecked only when the user submits while
				// still in those boxes, because their Leave handlers have not yet run.
				txtQty.Focus();
				strstring = MdiTrading.resources.GetString("msgQtyLot");
				ValidOrder = false;
			}
			else if(txtLot.Focused && !(txtLotLeave()))
			{
				txtLot.Focus();
				strstring = MdiTrading.resources.GetString("msgQtyLot");
				ValidOrder = false;
            }
            else if (txtLot.Focused && long.TryParse(txtLot.Text.Trim(), out l_Lot) && l_Lot < 1)
            {
                txtLot.Focus();
                strstring += MdiTrading.resources.GetString("messageLotzero");
                ValidOrder = false;
            }
			else if (txtQty.Text.Trim().Equals("") || (long.TryParse(txtQty.Text.Trim(), out l_Qty) && l_Qty < 1))
			{
				// An empty quantity or one below 1 fails; text that does not parse as a number is
				// not caught by this check.
				txtQty.Focus();
				strstring += MdiTrading.resources.GetString("message168");
				ValidOrder = false;

            }
            else if (txtPrice.Enabled && isPriceEmpty != false)
            {
                txtPrice.Focus();
                strstring += MdiTrading.resources.GetString("message169");
                ValidOrder = false;
			}
			else if (txtTriggerPrice.Enabled && (l_TriggerPrice <= 0))
			{
				strstring += MdiTrading.resources.GetString("message170");
				ValidOrder = false;
				txtTriggerPrice.Focus();
			}
			else if (txtTriggerPrice.Enabled && (l_TriggerPrice > l_Price) && (isBuy != false) && (l_Price != 0))
			{
				// For a buy the trigger may not exceed the price, and for a sell it may not be
				// below it: with a price of 100, a buy trigger of 101 or a sell trigger of 99 is
				// rejected. A zero price skips both checks.
				strstring += MdiTrading.resources.GetString("message171");
				ValidOrder = false;
				txtTriggerPrice.Focus();
			}
			else if (txtTriggerPrice.Enabled && (l_TriggerPrice < l_Price) && (isBuy != true) && (l_Price != 0))
			{
				strstring += MdiTrading.resources.GetString("message172");
				ValidOrder = false;
				txtTriggerPrice.Focus();
			}
			else if (txtClientId.Text.Equals("") && (txtClientId.Enabled))
			{
				txtClientId.Focus();
				strstring = MdiTrading.resources.GetString("message54");
				ValidOrder = false;
			}
            else if (dtCur.CompareTo(dtFrom) > 0)
            {
                // The validity date is checked even when GTD is not chosen; it defaults to today,
                // so only an earlier date fails.
                dateTimePickerFrom.Focus();
                strstring += MdiTrading.resources.GetString("MsgValiedDate");
                ValidOrder = false;
            }
			// On success every value is copied from the controls into newOrdInfo, mostly as text,
			// with the exchange fixed to "NSECD".
			if (ValidOrder == true)
			{
				newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;

				strSymbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();

				if (rdbtnBuy.Checked == true)
				{
					newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
				}

				if (rdbtnSell.Checked == true)
				{
					newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
				}


				//Fill order info with controls value.
				newOrdInfo.SetGetExchange = "NSECD";
				newOrdInfo.SetGetProduct_type = FieldType.ProductTypeValue.FAO;
				newOrdInfo.SetGetQty = txtQty.Text;
				newOrdInfo.SetGetPrice = txtPrice.Text;
				newOrdInfo.SetGetTriggerPrice = txtTriggerPrice.Text;
				newOrdInfo.SetGetPrice_cond = cmbPriceCond.SelectedValue.ToString().ToUpper().Trim();
				newOrdInfo.SetGetLookup_symbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();

				// A PRO order is sent under MdiTrading.ProClientId instead of the typed client
				// code.
				if(cmbClientType.SelectedItem.ToString() == "PRO")
				{
					newOrdInfo.SetGetOrdering_client_id = MdiTrading.ProClientId;
				}
				else
				{
					newOrdInfo.SetGetOrdering_client_id = txtClientId.Text.Trim();
				}
				newOrdInfo.SetGetbIOC = chkIOC.Checked.ToString();
				newOrdInfo.SetGetClient_type = cmbClientType.SelectedItem.ToString();
				newOrdInfo.SetGetParticipant_id = txtPartiID.Text;
				newOrdInfo.SetGetTime_cond = cmbTimeCond.SelectedItem.ToString().ToUpper().Trim();


				newOrdInfo.SetGetRemarks = txtRemarks.Text;


				newOrdInfo.SetGetChannel = "TMOLTRD";
				newOrdInfo.SetGetSegment = FieldType.SegmentValue.CM;

				newOrdInfo.SetGetOnlineOrderType = true;

				newOrdInfo.SetGetInstType = cmbInstType.SelectedItem.ToString().Trim();


				String symbStr = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();
				String instTypeStr = cmbInstType.SelectedItem.ToString().Trim();
				// The expiry text is parsed with Convert.ToDateTime under the current culture and
				// stored as the date's string form; the raw text is kept separately for the scrip
				// code lookup.
				newOrdInfo.SetGetExpDate = Convert.ToDateTime(cmbDate.SelectedItem.ToString().Trim()).Date.ToString();
				String expdateStr = cmbDate.SelectedItem.ToString().Trim();
				
                // A validity date is attached only while the picker is enabled, which
                // cmbTimeCond_SelectedIndexChanged does for GTD.
                if (dateTimePickerFrom.Enabled)
                {
                    newOrdInfo.SetGetTifdate = dateTimePickerFrom.Value;
                }

				String strikeStr;
				if (cmbStrike.Enabled)
				{
					newOrdInfo.SetGetStrikePrice = cmbStrike.SelectedItem.ToString().Trim();
					strikeStr = cmbStrike.SelectedItem.ToString().Trim();
				}
				else
				{
					newOrdInfo.SetGetStrikePrice = 0;
					strikeStr = "";
				}

				String optTypeStr;
				// The option type is split into its first letter for call/put and its second
				// letter for style, so "PA" becomes "P" and "A". When disabled, strike and option
				// type are sent as zero and null.
				if (cmbOptType.Enabled)
				{
					newOrdInfo.SetGetCallPut = cmbOptType.SelectedItem.ToString().Trim().Substring(0, 1);
					newOrdInfo.SetGetStyle = cmbOptType.SelectedItem.ToString().Trim().Substring(1, 1);
					optTypeStr = cmbOptType.SelectedItem.ToString().Trim();
				}
				else
				{
					newOrdInfo.SetGetCallPut = null;
					newOrdInfo.SetGetStyle = null;
					optTypeStr = "";
				}

                if (chkAnyWhere.Visible)
                {
                    newOrdInfo.SetGetAnywhereTrade = chkAnyWhere.Checked.ToString();
                }

                //get the scrip code
                SelectedSymbol a_SelSym = new SelectedSymbol();
                a_SelSym.strExchange = "NSECD";
                a_SelSym.strSymbol = symbStr;
                a_SelSym.strInstType = instTypeStr;
                a_SelSym.strExpDate = expdateStr;
                a_SelSym.strStrike = strikeStr;
                a_SelSym.strOptType = optTypeStr;

				// The scrip code is looked up from the same symbol, instrument type, expiry,
				// strike and option type strings, with empty strings for the parts that do not
				// apply.
				newOrdInfo.SetGetScripCode = a_ExgHelper.GetScripCode(a_SelSym);
				newOrdInfo.SetGetCustodianID = txtPartiID.Text.Trim().ToUpper();				
			}
			else
			{
				MessageBox.Show(strstring, MdiTrading.resources.GetString("message29"),
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
								MessageBoxDefaultButton.Button1,
								MdiTrading.msgOptions);
            }
            return ValidOrder;
		}

		/// <summary>
		/// Key filter shared by the price and trigger boxes: digits, control keys and a single
		/// decimal point pass. Without a point, once the text holds seven or more characters,
		/// further digits are refused but a point is still accepted.
		/// </summary>
		private void CheckPricevalue(object sender, KeyPressEventArgs e)
		{
			TextBox txtprice = (TextBox)sender;
            
			if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
			{
				if (!e.KeyChar.Equals('.'))
				{
					e.Handled = true;
				}
			}
			if (txtprice.Text.Contains(".") && !Char.IsControl(e.KeyChar))
			{
				if (e.KeyChar.Equals('.'))
				{
					e.Handled = true;
					return;
				}
			}
            else if (txtprice.Text.Length > 6 && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
		}

		/// <summary>
		/// Trims the fractional part to four digits after each key release and moves the caret to
		/// the end; "12.34567" becomes "12.3456".
		/// </summary>
		private void OnPrice_KeyUp(object sender, KeyEventArgs e)
		{
			TextBox txtPrice = (TextBox)sender;

			if (txtPrice.Text.Contains("."))
			{
				string[] strSplit = txtPrice.Text.Split('.');
                if (strSplit[1].Length > 4)
				{
                    txtPrice.Text = strSplit[0] + "." + strSplit[1].Remove(4);
					txtPrice.SelectionStart = txtPrice.Text.Length;
				}
			}
		}

		/// <summary>
		/// Funcion to Increse and Decrese the price value using Up/Down keys
		/// </summary> 
		private void OnPrice_KeyDown(object sender, KeyEventArgs e)
		{
            // Up and Down step the price by the contract's tick size, fetched again on each press;
            // with a tick of 0.05, Up on 100.5 shows "100.5500". An empty box or a lone point is
            // ignored.
            TextBox txtprice = (TextBox)sender;
            try
            {
                if (!object.Equals(txtprice.Text, "") && !object.Equals(txtprice.Text, "."))
                {
                    LoadTickSize();

                    //  Get the token price value
                    double l_tprice = double.Parse(txtprice.Text.ToString());

                    if (e.KeyCode == Keys.Up)
                    {
                        // Up adds a tick only while the price is below 9999999.99, and marks the
                        // key handled so the caret does not move.
                        if (l_tprice < 9999999.99)
                        {
                            l_tprice += TICK_SIZE;
                            //  Set the token price value
                            txtprice.Text = l_tprice.ToString("0.0000");
                            txtprice.SelectionStart = txtprice.TextLength;
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down subtracts a tick only when the price is above zero, and always
                        // rewrites the text in four-decimal form.
                        if (l_tprice > 0)
                        {
                            l_tprice -= TICK_SIZE;
                        }
                        //  Set the token price value
                        txtprice.Text = l_tprice.ToString("0.0000");
                        txtprice.SelectionStart = txtprice.TextLength;
                    }
                }
            }
            catch (FormatException)
            {
                // Text that double.Parse rejects brings up a format message and keeps focus in the
                // box.
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1,
                    MdiTrading.msgOptions);
                txtprice.Focus();
            }
		}
        
		/// <summary>
		/// Function to Refill price textbox on leaving during decimal Validation
		/// </summary>   
		private void txtPrice_Leave(object sender, System.EventArgs e)
		{
			TextBox txtprice = (TextBox)sender;
            try
            {
                // Leaving normalises the text to four decimals; an empty box becomes "0.0000".
                if (!txtprice.Text.Equals(""))
                {
                    double l_Price = double.Parse(txtprice.Text.Trim());

                    txtprice.Text = l_Price.ToString("0.0000");
                }
                else
                {
                    txtprice.Text = "0.0000";
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error,
                    MessageBoxDefaultButton.Button1,
                    MdiTrading.msgOptions);
                txtprice.Focus();
            }
        }
        /// <summary>
        /// Allow text box to accept only numbers(ASCII KEY)for Quantity 
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyPressEventArgs</param>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            // Used by both the quantity and lot boxes: only digits and control keys are accepted.
            TextBox txtqlot = (TextBox)sender;

            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

		/// <summary>
		/// Function to LoadTickSize.
		/// </summary>       
		private void LoadTickSize()
		{
            // The tick lookup uses all six contract parts from the combos' current text, and the
            // result replaces TICK_SIZE for the next step.
            SelectedSymbol pSelSym = new SelectedSymbol();
            pSelSym.strExchange = "NSECD";
            pSelSym.strSymbol = cmbSymbol.Text;
            pSelSym.strInstType = cmbInstType.Text;
            pSelSym.strExpDate = cmbDate.Text;
            pSelSym.strStrike = cmbStrike.Text;
            pSelSym.strOptType = cmbOptType.Text;
            TICK_SIZE = a_ExgHelper.GetTickSize(pSelSym);
            
		}

		/// <summary>
		/// Function to capitalize the symbol text while keeping the cursor position.
		/// </summary>	
		private void cmbSymbol_TextChanged(object sender, System.EventArgs e)
		{
			// Upper-cases typed symbols while keeping the caret where it was; the assignment
			// raises TextChanged again, but the second pass has nothing left to change.
			ComboBox cmbtxtchg = (ComboBox)sender;
			//  Get the position of the cursor
			int start = cmbtxtchg.SelectionStart;

			//  Capitalize the text
			cmbtxtchg.Text = cmbtxtchg.Text.ToUpper();

			//  Set the position of the cursor
			cmbtxtchg.SelectionStart = start;
		}

		/// <summary>
		/// Function to Trigger Event on selecting Instrument type.
		/// </summary>  
		private void cmbInstType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Runs only when the user commits an instrument type. Every dependent list is cleared
			// first, so no stale symbol, date, strike or option type survives.
			cmbSymbol.SelectedIndex = -1;
			cmbSymbol.Items.Clear();
			cmbDate.SelectedIndex = -1;
			cmbDate.Items.Clear();
			cmbStrike.SelectedIndex = -1;
			cmbStrike.Items.Clear();
			cmbOptType.SelectedIndex = -1;
			cmbOptType.Items.Clear();

			// OPTIDX gets CE/PE and every other "OPT" type gets CA/PA; "FUT" types disable strike
			// and option type.
			if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
			{
				cmbStrike.Enabled = true;
				cmbOptType.Enabled = true;
				if (cmbInstType.SelectedItem.ToString() == "OPTIDX")
				{
					cmbOptType.SelectedIndex = -1;
					cmbOptType.Items.Clear();
					cmbOptType.Items.Add("CE");
					cmbOptType.Items.Add("PE");
				}
				else
				{
					cmbOptType.SelectedIndex = -1;
					cmbOptType.Items.Clear();
					cmbOptType.Items.Add("CA");
					cmbOptType.Items.Add("PA");
				}
			}
			else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
			{
				cmbOptType.Enabled = false;
				cmbStrike.Enabled = false;
			}

			// LoadSymbol starts the symbol, date and lot cascade; the option type is then left
			// unselected.
			if (cmbInstType.SelectedItem != null)
			{
				LoadSymbol();
				cmbOptType.SelectedIndex = -1;
			}
		}

		/// <summary>
		/// Function to load Expiry date based on selected Symbol.
		/// </summary>    
		private void cmbSymbol_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Clears dates, strikes and option type before loading dates for the new symbol, and
			// blanks the price because it belonged to the previous contract.
			cmbDate.SelectedIndex = -1;
			cmbDate.Items.Clear();
			cmbStrike.SelectedIndex = -1;
			cmbStrike.Items.Clear();
			cmbOptType.SelectedIndex = -1;
			//  Calling function to load dates.
			if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
			{
				LoadDates();
			}
			txtPrice.Text = "";
		}

		/// <summary>
		/// Function to load Strike price event as a selected date.
		/// </summary>     
		private void cmbDate_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			// Strikes are loaded only for option types. The lot size for the chosen expiry becomes
			// actQty and the quantity resets to one lot, for example 50 with lot 1.
			cmbStrike.SelectedIndex = -1;
			cmbStrike.Items.Clear();
			cmbOptType.SelectedIndex = -1;
			//  Calling function to load strike prices and market lot.
			if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
			{
				if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
				{
					LoadStrikePrice();
				}
				string strlot = GetMarketLot();
				txtQty.Text = strlot;
				long.TryParse(strlot, out actQty);
				txtLot.Text = "1";
			}
			txtPrice.Text = "";
		}

		/// <summary>
		/// Funtion to Trigger ComBo box Drop down when ever needed.
		/// </summary> 
		private void cmbSymbol_KeyDown_1(object sender, KeyEventArgs e)
		{
			// Typing in the symbol box opens its list; Enter instead selects the first item that
			// starts with the typed text, or clears the selection when none matches.
			if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
			{
				if (cmbSymbol.Items.Count > 0 && cmbSymbol.DroppedDown == false)
				{
					cmbSymbol.DroppedDown = true;
                }
            }
            if (e.KeyCode == Keys.Return)
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
            }
		}

		/// <summary>
		/// Funtion to Trigger ComBo box Drop down when ever needed.
		/// </summary> 
		private void cmbDate_KeyDown(object sender, KeyEventArgs e)
		{
			// Any key other than Escape opens the date list when it has items and is closed.
			if (e.KeyCode != Keys.Escape)
			{
				if (cmbDate.Items.Count > 0 && cmbDate.DroppedDown == false)
				{
					cmbDate.DroppedDown = true;
				}
			}
		}

		/// <summary>
		/// Funtion to Trigger ComBo box Drop down when ever needed.
		/// </summary> 
		private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
		{
			// Works like the date box, except that Enter does not open the strike list.
			if (e.KeyCode != Keys.Escape)
			{
				if (cmbStrike.Items.Count > 0 && cmbStrike.DroppedDown == false &&
					e.KeyCode != Keys.Return)
				{
					cmbStrike.DroppedDown = true;
				}
			}
		}

		/// <summary>
		/// Function to load expiry dates when the selected symbol changes.
		/// </summary>       
		private void cmbSymbol_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Programmatic selections, such as LoadSymbol choosing index 0, reach date loading
			// through this handler; a null or empty item is ignored.
			if (cmbSymbol.SelectedItem != null)
			{
				if (!cmbSymbol.SelectedItem.Equals(""))
				{
					cmbSymbol_SelectionChangeCommitted(sender, e);
				}
			}
		}

		/// <summary>
		/// Funtion to Trigger ComBo box Drop down when ever needed.
		/// </summary> 
		private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
			{
				if (cmbInstType.Items.Count > 0 && cmbInstType.DroppedDown == false)
				{
					cmbInstType.DroppedDown = true;
				}
			}
		}

		/// <summary>
		/// Function to load symbols, dates and strike prices for the selected instrument type.
		/// </summary> 
		private void cmbInstType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Runs on every index change, including the one OrderNSECD_Load makes. Unlike the
			// committed-selection handler, it gives CA/PA only to OPTSTK.
			if (cmbInstType.SelectedItem != null)
			{
				if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
				{
					cmbStrike.Enabled = true;
					cmbOptType.Enabled = true;
					if (cmbInstType.SelectedItem.ToString() == "OPTIDX")
					{
						cmbOptType.SelectedIndex = -1;
						cmbOptType.Items.Clear();
						cmbOptType.Items.Add("CE");
						cmbOptType.Items.Add("PE");
					}
					else if (cmbInstType.SelectedItem.ToString() == "OPTSTK")
					{
						cmbOptType.SelectedIndex = -1;
						cmbOptType.Items.Clear();
						cmbOptType.Items.Add("CA");
						cmbOptType.Items.Add("PA");
					}

					// LoadSymbol already sets off the date and strike cascade; the explicit
					// LoadDates and LoadStrikePrice calls then reload both lists for the first
					// symbol and leave the strike unselected.
					LoadSymbol();
					LoadDates();
					LoadStrikePrice();
					cmbOptType.SelectedIndex = -1;
				}
				else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
				{
					// For futures, strike and option type are emptied and disabled, so
					// ValidateOrder skips them and sends a zero strike.
					cmbStrike.Items.Clear();
					cmbStrike.Text = "";
					cmbOptType.Items.Clear();
					cmbOptType.Text = "";
					cmbOptType.Enabled = false;
					cmbStrike.Enabled = false;
					LoadSymbol();
					LoadDates();
				}
				txtPrice.Text = "";
			}
		}


        /// <summary>
        /// Function to load all format information for the form controls.
        /// </summary>       
        private void OrderNSECD_Load(object sender, System.EventArgs e)
        {
            //Object's
            bool bBool = false;
            bool bEachControls = false;

            //Variable to store the font size
            float availSize = 0;

            // Restores the saved position and font preference; bEachControls chooses bold fonts
            // when set and regular fonts otherwise.
            saveNrestre.LoadFormPosition(this, ref FormXPos, ref FormYPos, ref bBool, ref bEachControls);

            // Both coordinates must be present; they are parsed as integers and copied into the
            // static xPos and yPos.
            if (FormXPos != null && FormYPos != null)
            {
                this.Location = new Point(int.Parse(FormXPos), int.Parse(FormYPos));

                //To Assign the last opend position
                xPos = Location.X;
                yPos = Location.Y;
            }
            //To Assign default value to the controls
            if (bEachControls)
            {
                // Labels keep their own size and change only their style; every other control is
                // set to Tahoma 8.
                foreach (System.Windows.Forms.Control ctrl in this.Controls)
                {
                    if (ctrl is System.Windows.Forms.Label)
                    {
                        availSize = ctrl.Font.Size;
                        ctrl.Font = new System.Drawing.Font("Tahoma", availSize, System.Drawing.FontStyle.Bold);
                    }
                    else
                    {
                        ctrl.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold);
                    }
                }
            }
            else
            {
                //To Assign default value to the controls
                foreach (System.Windows.Forms.Control ctrl in this.Controls)
                {
                    if (ctrl is System.Windows.Forms.Label)
                    {
                        availSize = ctrl.Font.Size;
                        ctrl.Font = new System.Drawing.Font("Tahoma", availSize, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        ctrl.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
                    }
                }
            }
            {
				//Call functions to defind border color 
				ColorChange();

				ExchangeHelper exchHelper = null;
				string strExchange = "NSECD";

				// The instrument type list comes from the exchange's segments. Selecting index 0
				// runs cmbInstType_SelectedIndexChanged, which fills symbols, dates, strikes and
				// the lot before the user types anything.
				if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
				{
					exchHelper = MdiTrading.CurrentExchanges[strExchange];
					cmbInstType.Items.Clear();

					foreach (string strSeg in exchHelper.SetGetSegments)
					{
						cmbInstType.Items.Add(strSeg);
					}
				}
				cmbInstType.SelectedIndex = 0;

				cmbPriceCond.Focus();

				b_QtyLeave = true;
			}
        }

        /// <summary>
        /// Mirrors the symbol handler: any non-empty selected date, including one chosen in code,
        /// reloads strikes and the lot through cmbDate_SelectionChangeCommitted.
        /// </summary>
        private void cmbDate_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (cmbDate.SelectedItem != null)
            {
                if (!cmbDate.SelectedItem.Equals(""))
                {
                    cmbDate_SelectionChangeCommitted(sender, e);
                }
            }
        }

		/// <summary>
		/// Batch save: a valid order is stored through OrderFactory instead of being sent, the form
		/// is cleared, and the batch order window, if open, loads the saved order.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			m_OrdInfo = new OrderInfo();

			if (ValidateOrder(m_OrdInfo))
			{
				m_ordFactory.SaveOrder(m_OrdInfo);
				ClearAll();
				b_BatchOrder = false;
				if (BatchOrder.m_BatchOrd != null)
				{
					BatchOrder.m_BatchOrd.SaveOrderLoad(m_OrdInfo);
				}
			}

		}

		/// <summary>
		/// A new option type means a different contract, so the previous price is cleared.
		/// </summary>
		private void cmbOptType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			txtPrice.Text = "";

		}

		/// <summary>
		/// Handles Up/Down in both the quantity and lot boxes. The quantity is first recomputed as
		/// actQty times lots, then one lot is added or removed: with a lot size of 50 and lot 2, Up
		/// gives quantity 150 and lot 3, and Down gives 50 and lot 1.
		/// </summary>
		private void txtLot_KeyDown(object sender, KeyEventArgs e)
		{
			TextBox txtqlot = (TextBox)sender;

			long l_OrgQty;
			long.TryParse(txtQty.Text.ToString(), out l_OrgQty);

			long l_OrgLot;
			long.TryParse(txtLot.Text.ToString(), out l_OrgLot);

			try
			{
				if (!txtqlot.Text.Equals("") && l_OrgLot > 0)
				{
					long.TryParse(txtQty.Text.ToString().Trim(), out l_OrgQty);
					long.TryParse(txtLot.Text.ToString().Trim(), out l_OrgLot);
					l_OrgQty = actQty * l_OrgLot;

					if (e.KeyCode == Keys.Up)
					{
						l_OrgQty = l_OrgQty + actQty;
						l_OrgLot = l_OrgLot + 1;
						txtQty.Text = l_OrgQty.ToString();
						txtLot.Text = l_OrgLot.ToString();
						txtqlot.SelectionStart = txtqlot.TextLength;
						e.Handled = true;
					}
					else if (e.KeyCode == Keys.Down && l_OrgLot > 1)
					{
						// Down stops at one lot, so these keys never take the quantity below a
						// single lot.
						l_OrgQty = l_OrgQty - actQty;
						l_OrgLot = l_OrgLot - 1;
						txtQty.Text = l_OrgQty.ToString();
						txtLot.Text = l_OrgLot.ToString();
						txtqlot.SelectionStart = txtqlot.TextLength;
					}
				}
			}
			catch (FormatException)
			{
				MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"),
					MessageBoxButtons.OK, MessageBoxIcon.Error,
					MessageBoxDefaultButton.Button1,
					MdiTrading.msgOptions);
				txtqlot.Focus();
			}
		}

        private void cmbInstType_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// To handle Quantity entered data and calculate the Lot
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        public void qtyLeave(object sender, System.EventArgs e)
        {
            // Skipped while b_QtyLeave is false, which closing sets, so the warning never appears
            // as the window goes away.
            if (b_QtyLeave)
            {
                bool b_Valid = txtQtyLeave();
                if (!b_Valid)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("msgQtyLot"), MdiTrading.resources.GetString("msgCaptionMsgQtyLot"),
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    txtQty.Focus();
                }
            }
        }
        /// <summary>
        /// To handle Quantity changed data and calculate the Lot
        /// </summary>
        /// <returns>if true calculate the lot</returns>
        public bool txtQtyLeave()
        {
            // Accepts the quantity only as an exact multiple of the lot size and then writes the
            // lot count: 150 with a lot size of 50 gives 3, while 120 fails. A zero lot size
            // always fails; empty or unparsable text counts as zero, which divides evenly and sets
            // the lot to 0.
            long l_OrgQty;
            long.TryParse(txtQty.Text.ToString().Trim(), out l_OrgQty);
            long l_OrisLot;
            long.TryParse(txtLot.Text.ToString().Trim(), out l_OrisLot);

            //  If the Qty is dividable by Lot size, then calculate the Lot
            if (actQty > 0 && ((l_OrgQty % actQty)==0))
            {
                txtLot.Text = (l_OrgQty / actQty).ToString();

                return true;
            }
            return false;
        }

        /// <summary>
        /// To handle lot entered data and calculate the qty
        /// </summary>
        /// <returns>if true calculate the qty</returns>
        public bool txtLotLeave()
        {
            // Recomputes the quantity as lot size times lots, so 3 lots of 50 give 150; unparsable
            // lot text counts as zero and gives a quantity of 0.
            long l_lot =0, l_OrgQty;
            bool isValid;
            try
            {
                long.TryParse(txtLot.Text.ToString().Trim(), out l_lot);
                long.TryParse( txtQty.Text.ToString().Trim(), out l_OrgQty);
                txtQty.Text = (actQty * l_lot).ToString();
                isValid = true;
            }
            catch
            {
                isValid = false;
            }
            return isValid;
        }
        
		/// <summary>
		/// The result of txtLotLeave is not used; leaving the lot box always rewrites the quantity.
		/// </summary>
		public void lotLeave(object sender, EventArgs e)
		{
            txtLotLeave();
		}

		/// <summary>
		/// Every close request is cancelled and routed through btnClose_Click, so batch handling
		/// and the parent's closing logic run instead of a plain close.
		/// </summary>
		private void OrderNSECD_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = true;
			btnClose_Click(null, null);
		}

		/// <summary>
		/// To Trigger to get the Symbol entered by user.
		/// </summary>
		private void selectSymbol()
		{
			// FindString matches the first item that starts with the typed text, ignoring case;
			// with no match the index becomes -1 and validation later rejects the symbol.
			cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
		}

		/// <summary>
		/// A layout direction change rebuilds the price condition list, reloading its display texts
		/// from the resources.
		/// </summary>
		private void On_FormRightToLeft(object sender, System.EventArgs e)
		{
			GetPriceCond();
		}

		/// <summary>
		/// To Translate between resource file values for Price Cond.
		/// </summary>
		private void GetPriceCond()
		{
			// Keys are the codes the order carries (LMT, MKT, STL) and values are the display
			// texts from the resources. With ValueMember set to Key, SelectedValue returns the
			// code that ValidateOrder and SetCustomerInfo use, and
			// cmbPriceCond_SelectedIndexChanged relies on this insertion order.
			m_PriceCond = new Dictionary<string, string>();

			//To remove all the bindings in the combo and clear it
			cmbPriceCond.DataBindings.Clear();

			//To Store the information from resources

			m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
			m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));
			m_PriceCond.Add("STL", MdiTrading.resources.GetString("STL"));

			//Binding Data to price condition combo box
			cmbPriceCond.DataSource = new BindingSource(m_PriceCond, null);
			//Assigning values to combobox
			cmbPriceCond.DisplayMember = "Value";
			cmbPriceCond.ValueMember = "Key";
		}

		/// <summary>
		/// Applies the same enablement as the index handler, keyed on the code instead of the
		/// position; both handlers fire on a change and reach the same state.
		/// </summary>
		private void cmbPriceCond_SelectedValueChanged(object sender, EventArgs e)
		{
			switch (cmbPriceCond.SelectedValue.ToString().ToUpper())
			{
				case "LMT":

					txtPrice.Enabled = true;
					txtTriggerPrice.Enabled = false;
					txtTriggerPrice.Text = "";
					return;
				case "MKT":
					txtPrice.Enabled = false;
					txtPrice.Text = "";
					txtTriggerPrice.Enabled = false;
					txtTriggerPrice.Text = "";
					return;
				case "STL":
					txtPrice.Enabled = true;
					txtTriggerPrice.Enabled = true;
					return;
			}
		}

		/// <summary>
		/// Plus and minus keys are swallowed in the symbol box.
		/// </summary>
		private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
		{
			ComboBox symcmb = (ComboBox)sender;

			if (e.KeyChar.Equals('+') || e.KeyChar.Equals('-'))
				e.Handled = true;

		}

		/// <summary>
		/// Places the caret just after the dealer location prefix; with a two-character location,
		/// typing starts at position 2.
		/// </summary>
		private void txtClientId_Enter(object sender, EventArgs e)
		{
			txtClientId.Select(DealerLoc.Length, 0);
		}

		/// <summary>
		/// Saves the current position with a bold flag read from the controls; the loop keeps
		/// overwriting isBold, so the flag ends up as the last control's setting.
		/// </summary>
		private void savePositionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Boolean isBold = false;
			foreach (Control ctrl in this.Controls)
			{
				isBold = ctrl.Font.Bold;
			}
			saveNrestre = new SaveAndRestore3();
			xPos = Location.X;
			yPos = Location.Y;
			saveNrestre.setFormPosition(this, isBold, xPos, yPos, false);
			saveNrestre.CloseFile();
		}

		/// <summary>
		/// Applies regular fonts with the same label rule as loading and saves the style with the
		/// current static position.
		/// </summary>
		private void regularToolStripMenuItem_Click(object sender, EventArgs e)
		{
			float availSize = 0;
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				if (ctrl is System.Windows.Forms.Label)
				{
					availSize = ctrl.Font.Size;
					ctrl.Font = new System.Drawing.Font("Tahoma", availSize, System.Drawing.FontStyle.Regular);
				}
				else
				{
					ctrl.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Regular);
				}
			}
			saveNrestre = new SaveAndRestore3();
			saveNrestre.setFormPosition(this, false, xPos, yPos, true);
			saveNrestre.CloseFile();
		}

		/// <summary>
		/// Bold counterpart of the regular menu item, saving the bold flag with the current static
		/// position.
		/// </summary>
		private void boldToolStripMenuItem_Click(object sender, EventArgs e)
		{
			float availSize = 0;
			foreach (System.Windows.Forms.Control ctrl in this.Controls)
			{
				if (ctrl is System.Windows.Forms.Label)
				{
					availSize = ctrl.Font.Size;
					ctrl.Font = new System.Drawing.Font("Tahoma", availSize, System.Drawing.FontStyle.Bold);
				}
				else
				{
					ctrl.Font = new System.Drawing.Font("Tahoma", 8, System.Drawing.FontStyle.Bold);
				}
			}
			saveNrestre = new SaveAndRestore3();
			saveNrestre.setFormPosition(this, true, xPos, yPos, true);
			saveNrestre.CloseFile();
		}

		/// <summary>
		/// The FocusLot popup setting decides whether the lot or the quantity box gets focus, with
		/// the caret placed after the existing text.
		/// </summary>
		private void setQtyLotFocus()
		{
			if (MdiTrading.m_ConnSettingsReader.popups.Contains("FocusLot"))
			{
				txtLot.Focus();
				txtLot.SelectionStart = txtLot.TextLength;
			}
			else
			{
				txtQty.Focus();
				txtQty.SelectionStart = txtQty.TextLength;
			}
		}

		/// <summary>
		/// Tab out of the client code box checks the code first. When it is not a valid trade code
		/// and matches exist, a picker dialog lists them with the client type and custodian columns
		/// hidden; a chosen code replaces the text and refills the custodian. The key is always
		/// passed on to the base handler, so focus still moves.
		/// </summary>
		protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
		{
			if ((keyData == Keys.Tab) && txtClientId.Focused)
			{
				//validate trader code and activate msg box
				TradeCodes temp = new TradeCodes();

				if (!temp.validTradeCode(txtClientId.Text))
				{
					DataView result = temp.getTradeCodes(txtClientId.Text);
					if (result.Count > 0)
					{
						frmTradeCodes frmTradeCodes1 = new frmTradeCodes();

						frmTradeCodes1.fgcTradeCode.DataSource = result;
						if(frmTradeCodes1.fgcTradeCode.ColumnCollection.Contains("CLIENTTYPE"))
						{
							frmTradeCodes1.fgcTradeCode.ColumnCollection["CLIENTTYPE"].Visible = false;
						}
						if(frmTradeCodes1.fgcTradeCode.ColumnCollection.Contains("CUSTODIANID"))
						{
							frmTradeCodes1.fgcTradeCode.ColumnCollection["CUSTODIANID"].Visible = false;
						}
						frmTradeCodes1.ShowDialog();

						if (!frmTradeCodes1.strTrdCode.Equals(""))
						{
							txtClientId.Text = frmTradeCodes1.strTrdCode;
							if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
							{
								txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), "NSECD", ref cmbClientType);
							}
							else
							{
								txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
							}
						}

					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Refills the custodian whenever the client code box is left non-empty, using the same
		/// CUSTODIAN rule as elsewhere.
		/// </summary>
		private void txtClientId_Leave(object sender, EventArgs e)
		{
			if (!txtClientId.Text.Equals(""))
			{
				if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
				{
					txtPartiID.Text = ClientDetails.GetCustodian(txtClientId.Text.Trim(), "NSECD", ref cmbClientType);
				}
				else
				{
					txtPartiID.Text = MdiTrading.m_ConnSettingsReader.strCustodian;
				}
			}
		}
		/// <summary>
		/// IOC check box and time condition mirror each other; index 1 of the time list is IOC.
		/// Checking the box selects it, and unchecking while IOC is selected falls back to DAY at
		/// index 0.
		/// </summary>
		private void OnIOC_Checked(object sender, EventArgs e)
		{
			//enable and disable time cond
			if (chkIOC.Checked)
			{
				cmbTimeCond.SelectedIndex = 1;
			}
			else if (cmbTimeCond.SelectedIndex == 1)
			{
				cmbTimeCond.SelectedIndex = 0;
			}
		}

        /// <summary>
        /// Only GTD enables the validity date picker. IOC checks the IOC box and any other choice
        /// unchecks it; OnIOC_Checked then changes the time condition only when IOC is selected, so
        /// the user's choice stands.
        /// </summary>
        private void cmbTimeCond_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbTimeCond.SelectedItem.ToString().Equals("GTD"))
                dateTimePickerFrom.Enabled = true;
            else
                dateTimePickerFrom.Enabled = false;

            if (cmbTimeCond.SelectedItem.ToString().Equals("IOC"))
            {
                chkIOC.Checked = true;
            }
            else
            {
                chkIOC.Checked = false;
            }
        }

        /// <summary>
        /// PRO orders use a fixed client id, so the client code box is cleared and disabled; CLI
        /// re-enables it except while modifying.
        /// </summary>
        private void cmbClientType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbClientType.SelectedItem.ToString() == "PRO")
            {
                txtClientId.Enabled = false;
                txtClientId.Text = "";
            }
            else
            {
                if (!m_ModifyOrder)
                {
                    txtClientId.Enabled = true;
                }
            }
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components container before base disposal.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout and event wiring. The quantity box shares txtLot_KeyDown with the lot
        /// box, price and trigger share the price key and Leave handlers, and KeyPreview lets
        /// OrderNSECD_KeyDown see keys first.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnlineOrderNSECD));
            this.tsOrderForm = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkAnyWhere = new System.Windows.Forms.CheckBox();
            this.cmbPriceCond = new System.Windows.Forms.ComboBox();
            this.gBoxBuySell = new System.Windows.Forms.GroupBox();
            this.lblBuySell = new System.Windows.Forms.Label();
            this.rdbtnSell = new System.Windows.Forms.RadioButton();
            this.rdbtnBuy = new System.Windows.Forms.RadioButton();
            this.lblLot = new System.Windows.Forms.Label();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPartiID = new System.Windows.Forms.TextBox();
            this.txtClientId = new System.Windows.Forms.TextBox();
            this.lblPartID = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblPrice = new System.Windows.Forms.Label();
            this.cmbStrike = new System.Windows.Forms.ComboBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.cmbDate = new System.Windows.Forms.ComboBox();
            this.cmbSymbol = new System.Windows.Forms.ComboBox();
            this.lblClientType = new System.Windows.Forms.Label();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.cmbOptType = new System.Windows.Forms.ComboBox();
            this.lblOptType = new System.Windows.Forms.Label();
            this.lblPriceCond = new System.Windows.Forms.Label();
            this.lblClientID = new System.Windows.Forms.Label();
            this.StrikePrice = new System.Windows.Forms.Label();
            this.lblExpDate = new System.Windows.Forms.Label();
            this.cmbClientType = new System.Windows.Forms.ComboBox();
            this.txtPrice = new System.Windows.Forms.TextBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblInstType = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblTimeCond = new System.Windows.Forms.Label();
            this.lblInsType = new System.Windows.Forms.Label();
            this.txtTriggerPrice = new System.Windows.Forms.TextBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.cmbTimeCond = new System.Windows.Forms.ComboBox();
            this.lblTrigger = new System.Windows.Forms.Label();
            this.chkIOC = new System.Windows.Forms.CheckBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.savePositionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fontStyleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.regularToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.boldToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblDate = new System.Windows.Forms.Label();
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.tsOrderForm.SuspendLayout();
            this.gBoxBuySell.SuspendLayout();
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
            this.tsOrderForm.Size = new System.Drawing.Size(956, 25);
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
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel1.Location = new System.Drawing.Point(0, 101);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(850, 10);
            this.panel1.TabIndex = 94;
            // 
            // chkAnyWhere
            // 
            this.chkAnyWhere.Enabled = false;
            this.chkAnyWhere.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAnyWhere.ForeColor = System.Drawing.Color.White;
            this.chkAnyWhere.Location = new System.Drawing.Point(500, 66);
            this.chkAnyWhere.Name = "chkAnyWhere";
            this.chkAnyWhere.Size = new System.Drawing.Size(49, 16);
            this.chkAnyWhere.TabIndex = 141;
            this.chkAnyWhere.Text = "AWT";
            this.chkAnyWhere.UseVisualStyleBackColor = false;
            this.chkAnyWhere.Visible = false;
            // 
            // cmbPriceCond
            // 
            this.cmbPriceCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPriceCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbPriceCond.FormattingEnabled = true;
            this.cmbPriceCond.Location = new System.Drawing.Point(105, 21);
            this.cmbPriceCond.Name = "cmbPriceCond";
            this.cmbPriceCond.Size = new System.Drawing.Size(59, 21);
            this.cmbPriceCond.TabIndex = 124;
            this.cmbPriceCond.SelectedIndexChanged += new System.EventHandler(this.cmbPriceCond_SelectedIndexChanged);
            this.cmbPriceCond.SelectedValueChanged += new System.EventHandler(this.cmbPriceCond_SelectedValueChanged);
            // 
            // gBoxBuySell
            // 
            this.gBoxBuySell.Controls.Add(this.lblBuySell);
            this.gBoxBuySell.Controls.Add(this.rdbtnSell);
            this.gBoxBuySell.Controls.Add(this.rdbtnBuy);
            this.gBoxBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gBoxBuySell.ForeColor = System.Drawing.Color.White;
            this.gBoxBuySell.Location = new System.Drawing.Point(16, 32);
            this.gBoxBuySell.Name = "gBoxBuySell";
            this.gBoxBuySell.Size = new System.Drawing.Size(79, 53);
            this.gBoxBuySell.TabIndex = 152;
            this.gBoxBuySell.TabStop = false;
            this.gBoxBuySell.Text = "  Cash  ";
            // 
            // lblBuySell
            // 
            this.lblBuySell.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.lblBuySell.Location = new System.Drawing.Point(26, 26);
            this.lblBuySell.Name = "lblBuySell";
            this.lblBuySell.Size = new System.Drawing.Size(47, 13);
            this.lblBuySell.TabIndex = 34;
            this.lblBuySell.Text = "BS";
            this.lblBuySell.Visible = false;
            // 
            // rdbtnSell
            // 
            this.rdbtnSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnSell.ForeColor = System.Drawing.Color.White;
            this.rdbtnSell.Location = new System.Drawing.Point(20, 34);
            this.rdbtnSell.Name = "rdbtnSell";
            this.rdbtnSell.Size = new System.Drawing.Size(53, 17);
            this.rdbtnSell.TabIndex = 32;
            this.rdbtnSell.Text = "Sell";
            this.rdbtnSell.UseVisualStyleBackColor = false;
            this.rdbtnSell.CheckedChanged += new System.EventHandler(this.rdbtnSell_CheckedChanged);
            // 
            // rdbtnBuy
            // 
            this.rdbtnBuy.Checked = true;
            this.rdbtnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbtnBuy.ForeColor = System.Drawing.Color.White;
            this.rdbtnBuy.Location = new System.Drawing.Point(20, 16);
            this.rdbtnBuy.Name = "rdbtnBuy";
            this.rdbtnBuy.Size = new System.Drawing.Size(53, 17);
            this.rdbtnBuy.TabIndex = 31;
            this.rdbtnBuy.TabStop = true;
            this.rdbtnBuy.Text = "Buy";
            this.rdbtnBuy.UseVisualStyleBackColor = false;
            this.rdbtnBuy.CheckedChanged += new System.EventHandler(this.rdbtnBuy_CheckedChanged);
            // 
            // lblLot
            // 
            this.lblLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLot.ForeColor = System.Drawing.Color.White;
            this.lblLot.Location = new System.Drawing.Point(585, 5);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(44, 13);
            this.lblLot.TabIndex = 161;
            this.lblLot.Text = "Lot(s)";
            // 
            // txtLot
            // 
            this.txtLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLot.Location = new System.Drawing.Point(585, 21);
            this.txtLot.MaxLength = 10;
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(44, 21);
            this.txtLot.TabIndex = 132;
            this.txtLot.Leave += new System.EventHandler(this.lotLeave);
            this.txtLot.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            this.txtLot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkTurquoise;
            this.label1.Location = new System.Drawing.Point(4, -1);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(92, 33);
            this.label1.TabIndex = 125;
            this.label1.Text = "NSECD";
            // 
            // txtPartiID
            // 
            this.txtPartiID.BackColor = System.Drawing.SystemColors.Window;
            this.txtPartiID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPartiID.Enabled = false;
            this.txtPartiID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPartiID.Location = new System.Drawing.Point(412, 63);
            this.txtPartiID.Name = "txtPartiID";
            this.txtPartiID.Size = new System.Drawing.Size(68, 21);
            this.txtPartiID.TabIndex = 139;
            // 
            // txtClientId
            // 
            this.txtClientId.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientId.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtClientId.Location = new System.Drawing.Point(704, 21);
            this.txtClientId.Name = "txtClientId";
            this.txtClientId.Size = new System.Drawing.Size(64, 21);
            this.txtClientId.TabIndex = 134;
            this.txtClientId.Enter += new System.EventHandler(this.txtClientId_Enter);
            this.txtClientId.Leave += new System.EventHandler(this.txtClientId_Leave);
            // 
            // lblPartID
            // 
            this.lblPartID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPartID.ForeColor = System.Drawing.Color.White;
            this.lblPartID.Location = new System.Drawing.Point(412, 47);
            this.lblPartID.Name = "lblPartID";
            this.lblPartID.Size = new System.Drawing.Size(86, 13);
            this.lblPartID.TabIndex = 160;
            this.lblPartID.Text = "Custodian ID";
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(527, 21);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.Size = new System.Drawing.Size(54, 21);
            this.txtQty.TabIndex = 131;
            this.txtQty.Leave += new System.EventHandler(this.qtyLeave);
            this.txtQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
            this.txtQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
            // 
            // lblPrice
            // 
            this.lblPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPrice.ForeColor = System.Drawing.Color.White;
            this.lblPrice.Location = new System.Drawing.Point(633, 5);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(59, 13);
            this.lblPrice.TabIndex = 137;
            this.lblPrice.Text = "Price";
            // 
            // cmbStrike
            // 
            this.cmbStrike.DropDownHeight = 144;
            this.cmbStrike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStrike.Enabled = false;
            this.cmbStrike.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbStrike.FormattingEnabled = true;
            this.cmbStrike.IntegralHeight = false;
            this.cmbStrike.Location = new System.Drawing.Point(401, 21);
            this.cmbStrike.MaxDropDownItems = 5;
            this.cmbStrike.Name = "cmbStrike";
            this.cmbStrike.Size = new System.Drawing.Size(63, 21);
            this.cmbStrike.TabIndex = 129;
            this.cmbStrike.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
            // 
            // lblQty
            // 
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.ForeColor = System.Drawing.Color.White;
            this.lblQty.Location = new System.Drawing.Point(527, 5);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(54, 13);
            this.lblQty.TabIndex = 140;
            this.lblQty.Text = "Qty";
            // 
            // cmbDate
            // 
            this.cmbDate.DropDownHeight = 144;
            this.cmbDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDate.FormattingEnabled = true;
            this.cmbDate.IntegralHeight = false;
            this.cmbDate.Location = new System.Drawing.Point(325, 21);
            this.cmbDate.MaxDropDownItems = 5;
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Size = new System.Drawing.Size(72, 21);
            this.cmbDate.TabIndex = 128;
            this.cmbDate.SelectionChangeCommitted += new System.EventHandler(this.cmbDate_SelectionChangeCommitted);
            this.cmbDate.SelectedIndexChanged += new System.EventHandler(this.cmbDate_SelectedIndexChanged);
            this.cmbDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
            // 
            // cmbSymbol
            // 
            this.cmbSymbol.DropDownHeight = 144;
            this.cmbSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbol.FormattingEnabled = true;
            this.cmbSymbol.IntegralHeight = false;
            this.cmbSymbol.Location = new System.Drawing.Point(242, 21);
            this.cmbSymbol.MaxDropDownItems = 5;
            this.cmbSymbol.Name = "cmbSymbol";
            this.cmbSymbol.Size = new System.Drawing.Size(79, 21);
            this.cmbSymbol.TabIndex = 127;
            this.cmbSymbol.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbol_SelectionChangeCommitted);
            this.cmbSymbol.SelectedIndexChanged += new System.EventHandler(this.cmbSymbol_SelectedIndexChanged);
            this.cmbSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
            this.cmbSymbol.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
            this.cmbSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown_1);
            // 
            // lblClientType
            // 
            this.lblClientType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientType.ForeColor = System.Drawing.Color.White;
            this.lblClientType.Location = new System.Drawing.Point(104, 47);
            this.lblClientType.Name = "lblClientType";
            this.lblClientType.Size = new System.Drawing.Size(63, 13);
            this.lblClientType.TabIndex = 147;
            this.lblClientType.Text = "Client Type";
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownHeight = 144;
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(168, 21);
            this.cmbInstType.MaxDropDownItems = 5;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(70, 21);
            this.cmbInstType.TabIndex = 126;
            this.cmbInstType.Leave += new System.EventHandler(this.cmbInstType_Leave);
            this.cmbInstType.SelectionChangeCommitted += new System.EventHandler(this.cmbInstType_SelectionChangeCommitted);
            this.cmbInstType.SelectedIndexChanged += new System.EventHandler(this.cmbInstType_SelectedIndexChanged);
            this.cmbInstType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
            // 
            // cmbOptType
            // 
            this.cmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOptType.Enabled = false;
            this.cmbOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbOptType.FormattingEnabled = true;
            this.cmbOptType.Location = new System.Drawing.Point(468, 21);
            this.cmbOptType.Name = "cmbOptType";
            this.cmbOptType.Size = new System.Drawing.Size(55, 21);
            this.cmbOptType.TabIndex = 130;
            this.cmbOptType.SelectedIndexChanged += new System.EventHandler(this.cmbOptType_SelectedIndexChanged);
            // 
            // lblOptType
            // 
            this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptType.ForeColor = System.Drawing.Color.White;
            this.lblOptType.Location = new System.Drawing.Point(468, 5);
            this.lblOptType.Name = "lblOptType";
            this.lblOptType.Size = new System.Drawing.Size(53, 13);
            this.lblOptType.TabIndex = 158;
            this.lblOptType.Text = "Opt.Type";
            // 
            // lblPriceCond
            // 
            this.lblPriceCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPriceCond.ForeColor = System.Drawing.Color.White;
            this.lblPriceCond.Location = new System.Drawing.Point(105, 5);
            this.lblPriceCond.Name = "lblPriceCond";
            this.lblPriceCond.Size = new System.Drawing.Size(62, 13);
            this.lblPriceCond.TabIndex = 150;
            this.lblPriceCond.Text = "Price Cond.";
            // 
            // lblClientID
            // 
            this.lblClientID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClientID.ForeColor = System.Drawing.Color.White;
            this.lblClientID.Location = new System.Drawing.Point(704, 5);
            this.lblClientID.Name = "lblClientID";
            this.lblClientID.Size = new System.Drawing.Size(68, 13);
            this.lblClientID.TabIndex = 149;
            this.lblClientID.Text = "Client Code";
            // 
            // StrikePrice
            // 
            this.StrikePrice.AutoSize = true;
            this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StrikePrice.ForeColor = System.Drawing.Color.White;
            this.StrikePrice.Location = new System.Drawing.Point(401, 5);
            this.StrikePrice.Name = "StrikePrice";
            this.StrikePrice.Size = new System.Drawing.Size(60, 13);
            this.StrikePrice.TabIndex = 157;
            this.StrikePrice.Text = "Strike Price";
            // 
            // lblExpDate
            // 
            this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblExpDate.ForeColor = System.Drawing.Color.White;
            this.lblExpDate.Location = new System.Drawing.Point(325, 5);
            this.lblExpDate.Name = "lblExpDate";
            this.lblExpDate.Size = new System.Drawing.Size(81, 13);
            this.lblExpDate.TabIndex = 156;
            this.lblExpDate.Text = "Exp.Date";
            // 
            // cmbClientType
            // 
            this.cmbClientType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbClientType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbClientType.FormattingEnabled = true;
            this.cmbClientType.Location = new System.Drawing.Point(105, 63);
            this.cmbClientType.Name = "cmbClientType";
            this.cmbClientType.Size = new System.Drawing.Size(59, 21);
            this.cmbClientType.TabIndex = 136;
            this.cmbClientType.SelectedIndexChanged += new System.EventHandler(this.cmbClientType_SelectedIndexChanged);
            // 
            // txtPrice
            // 
            this.txtPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPrice.Location = new System.Drawing.Point(633, 21);
            this.txtPrice.MaxLength = 10;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Size = new System.Drawing.Size(67, 21);
            this.txtPrice.TabIndex = 133;
            this.txtPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            // 
            // lblSymbol
            // 
            this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSymbol.ForeColor = System.Drawing.Color.White;
            this.lblSymbol.Location = new System.Drawing.Point(242, 5);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Size = new System.Drawing.Size(98, 13);
            this.lblSymbol.TabIndex = 155;
            this.lblSymbol.Text = "Symbol";
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSubmit.Location = new System.Drawing.Point(666, 61);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(55, 24);
            this.btnSubmit.TabIndex = 142;
            this.btnSubmit.Text = "&Submit";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnClear
            // 
            this.btnClear.BackColor = System.Drawing.SystemColors.Control;
            this.btnClear.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClear.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClear.Location = new System.Drawing.Point(722, 60);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(55, 24);
            this.btnClear.TabIndex = 143;
            this.btnClear.Text = "Cl&ear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblInstType
            // 
            this.lblInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInstType.ForeColor = System.Drawing.Color.White;
            this.lblInstType.Location = new System.Drawing.Point(168, 5);
            this.lblInstType.Name = "lblInstType";
            this.lblInstType.Size = new System.Drawing.Size(70, 13);
            this.lblInstType.TabIndex = 153;
            this.lblInstType.Text = "Inst.Type";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.SystemColors.Control;
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnClose.Location = new System.Drawing.Point(778, 61);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(55, 24);
            this.btnClose.TabIndex = 144;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblTimeCond
            // 
            this.lblTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTimeCond.ForeColor = System.Drawing.Color.White;
            this.lblTimeCond.Location = new System.Drawing.Point(169, 47);
            this.lblTimeCond.Name = "lblTimeCond";
            this.lblTimeCond.Size = new System.Drawing.Size(61, 13);
            this.lblTimeCond.TabIndex = 151;
            this.lblTimeCond.Text = "Time Cond.";
            // 
            // lblInsType
            // 
            this.lblInsType.BackColor = System.Drawing.Color.Transparent;
            this.lblInsType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInsType.ForeColor = System.Drawing.Color.White;
            this.lblInsType.Location = new System.Drawing.Point(173, 5);
            this.lblInsType.Name = "lblInsType";
            this.lblInsType.Size = new System.Drawing.Size(54, 13);
            this.lblInsType.TabIndex = 154;
            this.lblInsType.Text = "Inst.Type";
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTriggerPrice.Location = new System.Drawing.Point(772, 21);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Size = new System.Drawing.Size(59, 21);
            this.txtTriggerPrice.TabIndex = 135;
            this.txtTriggerPrice.Leave += new System.EventHandler(this.txtPrice_Leave);
            this.txtTriggerPrice.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
            this.txtTriggerPrice.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
            this.txtTriggerPrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
            // 
            // txtRemarks
            // 
            this.txtRemarks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(327, 63);
            this.txtRemarks.MaxLength = 15;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(81, 21);
            this.txtRemarks.TabIndex = 138;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.SystemColors.Control;
            this.btnSave.Enabled = false;
            this.btnSave.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSave.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.btnSave.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnSave.Location = new System.Drawing.Point(608, 61);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(55, 24);
            this.btnSave.TabIndex = 146;
            this.btnSave.Text = "&Batch Ord";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Visible = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblRemarks
            // 
            this.lblRemarks.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRemarks.ForeColor = System.Drawing.Color.White;
            this.lblRemarks.Location = new System.Drawing.Point(333, 48);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(76, 13);
            this.lblRemarks.TabIndex = 141;
            this.lblRemarks.Text = "Remarks";
            // 
            // cmbTimeCond
            // 
            this.cmbTimeCond.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeCond.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTimeCond.FormattingEnabled = true;
            this.cmbTimeCond.Items.AddRange(new object[] {
            "DAY",
            "IOC",
            "GTD",
            "GTC"});
            this.cmbTimeCond.Location = new System.Drawing.Point(168, 63);
            this.cmbTimeCond.Name = "cmbTimeCond";
            this.cmbTimeCond.Size = new System.Drawing.Size(70, 21);
            this.cmbTimeCond.TabIndex = 137;
            this.cmbTimeCond.SelectedIndexChanged += new System.EventHandler(this.cmbTimeCond_SelectedIndexChanged);
            // 
            // lblTrigger
            // 
            this.lblTrigger.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTrigger.ForeColor = System.Drawing.Color.White;
            this.lblTrigger.Location = new System.Drawing.Point(772, 5);
            this.lblTrigger.Name = "lblTrigger";
            this.lblTrigger.Size = new System.Drawing.Size(59, 13);
            this.lblTrigger.TabIndex = 145;
            this.lblTrigger.Text = "Trigger Price";
            // 
            // chkIOC
            // 
            this.chkIOC.AutoSize = true;
            this.chkIOC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkIOC.ForeColor = System.Drawing.Color.White;
            this.chkIOC.Location = new System.Drawing.Point(555, 66);
            this.chkIOC.Name = "chkIOC";
            this.chkIOC.Size = new System.Drawing.Size(45, 17);
            this.chkIOC.TabIndex = 140;
            this.chkIOC.Text = "IOC";
            this.chkIOC.UseVisualStyleBackColor = false;
            this.chkIOC.Visible = false;
            this.chkIOC.CheckedChanged += new System.EventHandler(this.OnIOC_Checked);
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
            this.savePositionToolStripMenuItem.Click += new System.EventHandler(this.savePositionToolStripMenuItem_Click);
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
            // lblDate
            // 
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.ForeColor = System.Drawing.Color.White;
            this.lblDate.Location = new System.Drawing.Point(244, 48);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(30, 13);
            this.lblDate.TabIndex = 163;
            this.lblDate.Text = "Date";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.CustomFormat = "dd-MM-yyyy";
            this.dateTimePickerFrom.Enabled = false;
            this.dateTimePickerFrom.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerFrom.Location = new System.Drawing.Point(242, 63);
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            this.dateTimePickerFrom.Size = new System.Drawing.Size(81, 21);
            this.dateTimePickerFrom.TabIndex = 162;
            // 
            // OnlineOrderNSECD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Highlight;
            this.ClientSize = new System.Drawing.Size(840, 91);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.lblDate);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.cmbPriceCond);
            this.Controls.Add(this.chkAnyWhere);
            this.Controls.Add(this.gBoxBuySell);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblLot);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.txtPartiID);
            this.Controls.Add(this.txtClientId);
            this.Controls.Add(this.lblPartID);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblPrice);
            this.Controls.Add(this.cmbStrike);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.cmbDate);
            this.Controls.Add(this.cmbSymbol);
            this.Controls.Add(this.lblClientType);
            this.Controls.Add(this.cmbInstType);
            this.Controls.Add(this.cmbOptType);
            this.Controls.Add(this.lblOptType);
            this.Controls.Add(this.lblPriceCond);
            this.Controls.Add(this.lblClientID);
            this.Controls.Add(this.StrikePrice);
            this.Controls.Add(this.lblExpDate);
            this.Controls.Add(this.cmbClientType);
            this.Controls.Add(this.txtPrice);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblInstType);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblTimeCond);
            this.Controls.Add(this.lblInsType);
            this.Controls.Add(this.txtTriggerPrice);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.lblRemarks);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.cmbTimeCond);
            this.Controls.Add(this.lblTrigger);
            this.Controls.Add(this.chkIOC);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tsOrderForm);
            this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OnlineOrderNSECD";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Online Order NSECD";
            this.RightToLeftLayoutChanged += new System.EventHandler(this.On_FormRightToLeft);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OrderNSECD_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderNSECD_KeyDown);
            this.Load += new System.EventHandler(this.OrderNSECD_Load);
            this.tsOrderForm.ResumeLayout(false);
            this.tsOrderForm.PerformLayout();
            this.gBoxBuySell.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

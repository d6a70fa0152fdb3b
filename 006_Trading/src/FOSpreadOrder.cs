/*
 * Builds a two-leg futures-and-options spread order window backed by the NSEFO exchange helper and
 * sends it through OMSWrapper. The form is filled either from a market-watch record for a new
 * order or from an existing OrderInfo for a modify. Each leg's instrument type, symbol, expiry,
 * strike and option-type combos cascade through their change handlers, each selection reloading
 * the lists below it from the ExchangeHelper. Quantity, price and client code are typed on leg 1
 * and copied into leg 2, and the Buy/Sell radio buttons give the two legs opposite sides.
 * ValidateOrder checks the fields in a fixed order and builds both OrderInfo objects, SubmitOrder
 * optionally confirms and sends them, and a zero result closes the window. While the form is open,
 * it holds one live record subscription for leg 1's contract, which is restarted when that
 * contract's selection changes and stopped on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Resources;
namespace Trading
{
     /// <summary>
     /// Order entry form for a spread. It overrides MagicForm.UpdateWatch to receive feed updates
     /// for the record that StartSubscribe registers.
     /// </summary>
     public class FOSpreadOrder : MagicForm
    {
        #region Variables
        
        private ContextMenuStrip contextMenuStrip1;
        public ComboBox cmbStrikeLeg2;
        public ComboBox cmbOptTypeLeg2;
        public ComboBox cmbStrikeLeg1;
        private Label lblBuySell;
        public ComboBox cmbOptTypeLeg1;
        private Label lblOptType;
        private Label  StrikePrice;

        public ComboBox cmbInsttypeLeg2;
        public ComboBox cmbInsttypeLeg1;
        private Label lblInstType1;
        
        private ComboBox cmbBuySellLeg2;
        private ComboBox cmbBuySellLeg1;
               
        private TextBox txtQtyLeg1;
        private TextBox txtQtyLeg2;
        private Label lblQty;

        public ComboBox cmbDateLeg2;
        public ComboBox cmbSymbolLeg2;
       
        private TextBox txtPriceLeg2;

        public ComboBox cmbDateLeg1;
        private Label lblPrice;
        public ComboBox cmbSymbolLeg1;
        private Label lblExpDate;
        private Label lblSymbol;       
      
        private TextBox txtPriceLeg1;
        
        private Label lblLeg2;
        private Label lblLeg1;
       
        private Button btnSubmit;
        private Button btnClear;
        private Button btnClose;
        private GroupBox gBoxBuySell;
        private RadioButton rdbtnSell;
        private RadioButton rdbtnBuy;
        /// <summary>
        /// Price step used by the Up and Down arrow keys in the leg 1 price box. It starts at 0.01,
        /// and LoadTickSize replaces it with leg 1's contract tick before every arrow step.
        /// </summary>
        private double TICK_SIZE = 0.01;
        /// <summary>
        /// Dealer location text, read from connection settings only for non-client users. New
        /// dealer orders start with it in the client box, the Enter key treats a client box holding
        /// only this text as unfinished, and the caret is placed just after it.
        /// </summary>
        private string DealerLoc = "";
        private TextBox txtClientIdLeg1;
        private Label lblClientID;
        private TextBox txtClientIdLeg2;
         /// <summary>
         /// Scrip code of the market-watch record the form was last filled from.
         /// </summary>
         private string strScripCode = "";
        /// <summary>
        /// Format string for strike prices. It starts as "0.00" and each submit overwrites it with
        /// the exchange helper's precision, so later fills format strikes with that value.
        /// </summary>
        private string nPrecision = "0.00";

        /// <summary>
        /// Batch order ID copied from the order being modified, only when the batch window is in
        /// batch-modify mode.
        /// </summary>
        public string batchmodifyID = "";
        string TradeName = "";
        /// <summary>
        /// Exchange written into both legs by ValidateOrder. The confirmation loop in SubmitOrder
        /// reassigns it from each leg, and those legs were given this same value.
        /// </summary>
        string Exchange =  "NSEFO";

        /// <summary>
        /// Persists and restores the window position and bold-font setting; Load reads from it.
        /// </summary>
        private SaveAndRestore3 saveNrestre;
        private string FormXPos;
        private string FormYPos;
        /// <summary>
        /// Static, so every instance shares one last-known position. The constructor resets it to a
        /// default, and Load overwrites it when a saved position exists.
        /// </summary>
        public static int xPos;
        public static int yPos;
        #endregion


        private ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Result lists filled by reference by the exchange helper. Both legs reuse the same three
        /// lists, so their contents reflect whichever leg loaded last.
        /// </summary>
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        
        private OrderInfo m_OrdInfo;
        /// <summary>
        /// The order being modified. SubmitOrder copies several of its fields into leg 1, and
        /// CloseWithoutModify saves it back to the batch when a batch modify is abandoned.
        /// </summary>
        private OrderInfo m_ModifyOrdInfo;
        private OrderInfo m_OrdInfoLeg1;
        private OrderInfo m_OrdInfoLeg2;       
        /// <summary>
        /// Executed quantity of the order being modified, copied into leg 1 when the modify is
        /// sent.
        /// </summary>
        double n_ExecQty;

        
        private OMSWrapper m_Order;
                       
        private MdiTrading m_frmMdi;
        
        private CustomInfo pCustomInfo;
        
        private OrderFactory m_ordFactory;
        
        /// <summary>
        /// Transaction ID of the order being modified; only leg 1 receives it on submit.
        /// </summary>
        private long m_TrandId;
        /// <summary>
        /// True while the form is modifying an existing order. It decides order type, which
        /// controls are enabled, whether client boxes are cleared, and which OMS call sends the
        /// order.
        /// </summary>
        private bool m_ModifyOrder;
        private bool b_BatchOrder;
        
        /// <summary>
        /// Market lot size of the current contract, parsed from the helper's lot text. It is zero
        /// when that text does not parse, and the quantity arrow keys step by this amount.
        /// </summary>
        private long actQty;
        private bool b_QtyLeave;
        /// <summary>
        /// The designer controls must exist before the client boxes are written, so
        /// InitializeComponent runs first.
        /// </summary>
        public FOSpreadOrder(MdiTrading frmMdi)
        {
             InitializeComponent();
             m_frmMdi = frmMdi;
             m_ordFactory = new OrderFactory();           
             saveNrestre = new SaveAndRestore3();
  
            //Changes for position of Order Window
            xPos = 12;
            yPos = 469;

            // Client users trade only for themselves, so both client boxes get their own user
            // code. Dealers instead load DealerLoc, which SetCustomerInfo later places in the
            // boxes.
            if( MdiTrading.UserDetails != null )
                 if( MdiTrading.UserDetails.m_bClient )
                 {
                    txtClientIdLeg1.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtClientIdLeg2.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                 }
                 else
                     DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();

            // The lists are created before the NSEFO check, so they exist even when the
            // constructor returns early.
            a_DateList = new List<string>();
            a_strikeList = new List<string>();
            a_SymList = new List<string>();
            // Without an NSEFO helper the constructor stops here, which skips the colour and side
            // setup and leaves a_ExgHelper null. SubmitOrder tries to resolve the helper again for
            // that case.
            if (MdiTrading.CurrentExchanges.ContainsKey("NSEFO"))
                a_ExgHelper = MdiTrading.CurrentExchanges["NSEFO"];
            else return;
              
             ColorChange();
            setSpread();
        }

        /// <summary>
        /// Restores the saved position and font style, then seeds both instrument-type combos from
        /// the helper's segment list.
        /// </summary>
        private void FOSpreadOrder_Load(object sender, EventArgs e)
        {
            bool bFormState = false;
            bool bBold = false;
            float fontSize = 0f;
            saveNrestre.LoadFormPosition(this, ref FormXPos, ref FormYPos, ref bFormState, ref bBold);

            // The saved coordinates come back as strings and are applied only when both are
            // present; the static xPos and yPos then follow the restored location.
            if ((FormXPos != null) && (FormYPos != null))
            {
                Location = new Point(int.Parse(FormXPos), int.Parse(FormYPos));
                xPos = Location.X;
                yPos = Location.Y;
            }

            FontStyle style = bBold ? FontStyle.Bold : FontStyle.Regular;
            // Only top-level controls are visited. Labels keep their own size and take only the
            // style, while every other control is set to 8-point Tahoma.
            foreach (Control ctrl in this.Controls)
            {
                if (ctrl is Label)
                {
                    fontSize = ctrl.Font.Size;
                    ctrl.Font = new Font("Tahoma", fontSize, style);
                }
                else
                    ctrl.Font = new Font("Tahoma", 8f, style);
            }

            if (MdiTrading.CurrentExchanges.ContainsKey("NSEFO"))
            {
                ExchangeHelper exHelper = MdiTrading.CurrentExchanges["NSEFO"];
                cmbInsttypeLeg1.Items.Clear();
                cmbInsttypeLeg2.Items.Clear();
                foreach (string segment in exHelper.SetGetSegments)
                {
                    cmbInsttypeLeg1.Items.Add(segment);
                    cmbInsttypeLeg2.Items.Add(segment);
                }
            }
            // Selecting the first segment fires the instrument-type SelectedIndexChanged handlers.
            // That starts the symbol, date and strike cascade, so both legs open with a full
            // selection.
            cmbInsttypeLeg1.SelectedIndex = 0;
            cmbInsttypeLeg2.SelectedIndex = 0;
            setQtyLotFocus();
            b_QtyLeave = true;
        }

       /// <summary>
       /// Lot size for leg 1's current instrument type, symbol and expiry as selected in the
       /// combos.
       /// </summary>
       private string GetMarketLot()

       {

           SelectedSymbol pSelSym = new SelectedSymbol();

           pSelSym.strExchange = "NSEFO";
           pSelSym.strSymbol = cmbSymbolLeg1.Text;
           pSelSym.strInstType = cmbInsttypeLeg1.Text;
           pSelSym.strExpDate = cmbDateLeg1.Text;
          

           return a_ExgHelper.GetFOLotSize(pSelSym);

        }

        /// <summary>
        /// Lot size taken directly from a market-watch record, used when the form is filled from
        /// the watch.
        /// </summary>
        private string GetMarketLot(CiRecord a_CiRec)

        {

          return  a_ExgHelper.GetFOLotSize( a_CiRec);

           

        }
       /// <summary>
       /// Scrip codes of the two legs, split on ':' from the spread scrip code. Index 0 goes to leg
       /// 1 and index 1 to leg 2, so ValidateOrder requires at least two parts.
       /// </summary>
       private string[] SpreadScripCode1;
        /// <summary>
        /// The read-only side combos show opposite sides. With Buy checked, leg 1 shows SELL and
        /// leg 2 shows BUY, which is the same mapping ValidateOrder writes into the orders.
        /// </summary>
        private void setSpread()
        {
            cmbBuySellLeg1.Text = rdbtnBuy.Checked ? "SELL" : "BUY";
            cmbBuySellLeg2.Text = rdbtnBuy.Checked ? "BUY" : "SELL";            
        }
        /// <summary>
        /// Reloads leg 1's symbols for the selected instrument type and clears its dates and
        /// strikes, since they depend on the symbol.
        /// </summary>
        public void LoadSymbol()
        {
             cmbSymbolLeg1.Items.Clear();
            cmbDateLeg1.Items.Clear();
            cmbStrikeLeg1.Items.Clear();

            if (cmbInsttypeLeg1.SelectedItem != null)
            {
                a_ExgHelper.GetSymbolList(cmbInsttypeLeg1.SelectedItem.ToString(), ref a_SymList);
                foreach (string strSymbol in a_SymList)
                {                    
                    cmbSymbolLeg1.Items.Add(strSymbol);
                }                
            }

            // Selecting index 0 fires cmbSymbolLeg1_SelectedIndexChanged, which loads the dates.
            // Picking the first date then loads strikes for options, so one call here fills the
            // whole leg.
            if (cmbSymbolLeg1.Items.Count > 0)
                cmbSymbolLeg1.SelectedIndex = 0;
            else cmbSymbolLeg1.SelectedIndex = -1;
        }
        /// <summary>
        /// Leg 2 counterpart of LoadSymbol, with the same cascade through leg 2's symbol and date
        /// handlers.
        /// </summary>
        public void loadSymbolLeg2()
        {
            cmbSymbolLeg2.Items.Clear();
            cmbDateLeg2.Items.Clear();
            cmbStrikeLeg2.Items.Clear();

            if (cmbInsttypeLeg2.SelectedItem != null)
            {
                a_ExgHelper.GetSymbolList(cmbInsttypeLeg2.SelectedItem.ToString(), ref a_SymList);
                foreach (string strSymbol in a_SymList)
                {
                    cmbSymbolLeg2.Items.Add(strSymbol);
                }
            }

            if (cmbSymbolLeg2.Items.Count > 0)
                cmbSymbolLeg2.SelectedIndex = 0;
            else cmbSymbolLeg2.SelectedIndex = -1;
        }

        /// <summary>
        /// Leg 1 dates exist only for an instrument type and symbol pair. When either is missing,
        /// the list stays empty and no index is set.
        /// </summary>
        public void LoadDates()
        {
            cmbDateLeg1.Items.Clear();

            if ((cmbInsttypeLeg1.SelectedItem != null) && (cmbSymbolLeg1.SelectedItem != null))
            {
                a_ExgHelper.GetDates(cmbSymbolLeg1.SelectedItem.ToString(), cmbInsttypeLeg1.SelectedItem.ToString(), ref a_DateList);
                foreach (string strDates in a_DateList)
                {
                    cmbDateLeg1.Items.Add(strDates);
                }

                // Selecting the first date fires cmbDateLeg1_SelectedIndexChanged, which loads
                // strikes for options or restarts the subscription for futures.
                if (cmbDateLeg1.Items.Count > 0)
                    cmbDateLeg1.SelectedIndex = 0;
                else cmbDateLeg1.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Leg 2 counterpart of LoadDates.
        /// </summary>
        public void LoadDatesLeg2()
        {
            cmbDateLeg2.Items.Clear();

            if ((cmbInsttypeLeg2.SelectedItem != null) && (cmbSymbolLeg2.SelectedItem != null))
            {
                a_ExgHelper.GetDates(cmbSymbolLeg2.SelectedItem.ToString(), cmbInsttypeLeg2.SelectedItem.ToString(), ref a_DateList);
                foreach (string strDates in a_DateList)
                {
                    cmbDateLeg2.Items.Add(strDates);
                }

                if (cmbDateLeg2.Items.Count > 0)
                    cmbDateLeg2.SelectedIndex = 0;
                else cmbDateLeg2.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Enables leg 1's strike combo and fills it once instrument type, symbol and a non-empty
        /// date are selected.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrikeLeg1.Enabled = true;
            cmbStrikeLeg1.Items.Clear();
            List<double> strikePriceList = new List<double>(); ;

            if ((cmbInsttypeLeg1.SelectedItem != null) && (cmbSymbolLeg1.SelectedItem != null) && (cmbDateLeg1.SelectedItem != null) && (!cmbDateLeg1.SelectedItem.Equals("")))
            {
                strikePriceList.Clear();
                a_ExgHelper.GetStrikes(cmbSymbolLeg1.SelectedItem.ToString(), cmbInsttypeLeg1.SelectedItem.ToString(), cmbDateLeg1.SelectedItem.ToString(), ref a_strikeList);

                foreach (string strStrike in a_strikeList)
                {                       
                        cmbStrikeLeg1.Items.Add(strStrike);
                }
            }

            // No strike is preselected, so the user must choose one. ValidateOrder rejects an
            // option leg whose strike index is -1.
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Text = "";
            
        }

        /// <summary>
        /// Leg 2 counterpart of LoadStrikePrice; it also leaves no strike selected.
        /// </summary>
        public void LoadStrikePriceLeg2()
        {
            cmbStrikeLeg2.Enabled = true;
            cmbStrikeLeg2.Items.Clear();
            List<double> strikePriceList = new List<double>(); ;

            if ((cmbInsttypeLeg2.SelectedItem != null) && (cmbSymbolLeg2.SelectedItem != null) && (cmbDateLeg2.SelectedItem != null) && (!cmbDateLeg2.SelectedItem.Equals("")))
            {
                strikePriceList.Clear();
                a_ExgHelper.GetStrikes(cmbSymbolLeg2.SelectedItem.ToString(), cmbInsttypeLeg2.SelectedItem.ToString(), cmbDateLeg2.SelectedItem.ToString(), ref a_strikeList);

                foreach (string strStrike in a_strikeList)
                {
                    cmbStrikeLeg2.Items.Add(strStrike);
                }
            }

            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Text = "";

        }

        #region Form Operations

        /// <summary>
        /// Gives the window one background colour for Buy and another for Sell. If neither button
        /// is checked, the colour is left as it was.
        /// </summary>
        public void ColorChange()
        {
            if (rdbtnBuy.Checked)
                this.BackColor = ColorTranslator.FromHtml("#325FA3");
            else if (rdbtnSell.Checked)
                this.BackColor = ColorTranslator.FromHtml("#97496C");
        }

        private void rdbtnBuy_CheckedChanged(object sender, EventArgs e)
        {
            CheckChanged();
        }

        private void rdbtnSell_CheckedChanged(object sender, EventArgs e)
        {
            CheckChanged();
        }

        /// <summary>
        /// Runs for both radio buttons. Because switching the side unchecks one button and checks
        /// the other, this runs twice per switch, repainting, re-mapping leg sides and returning
        /// focus to quantity.
        /// </summary>
        private void CheckChanged()
        {
            ColorChange();
            setSpread();
           
            setQtyLotFocus();
        }

        /// <summary>
        /// The form has KeyPreview on, so this sees Enter and Escape before the focused control
        /// does.
        /// </summary>
        private void OrderFOSpreadOrder_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) && (MdiTrading.UserDetails != null))
            {
                // Client users submit directly. A dealer whose enabled client box still holds only
                // DealerLoc is sent to that box instead of submitting.
                if (MdiTrading.UserDetails.m_bClient)
                    SubmitOrder();
                else if (txtClientIdLeg1.Text.Equals(DealerLoc) && (txtClientIdLeg1.Enabled))
                    txtClientIdLeg1.Focus();
                else 
                    SubmitOrder();
            }

            // Escape closes through the same path as the Close button, and the key is marked
            // handled.
            if (e.KeyCode == Keys.Escape)
            {
                b_QtyLeave = false;
                btnClose_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Method to clear the form data
        /// </summary>
        public void ClearAll()
        {
            // Resets the caption and the quantity and price boxes; clearing leg 1 also clears leg
            // 2 through the TextChanged mirrors.
            this.Text = "FO Spread Order";
            TradeName = string.Empty;
            txtQtyLeg1.Text = string.Empty;
            txtQtyLeg2.Text = string.Empty;
            txtPriceLeg1.Text = string.Empty;
            txtPriceLeg2.Text = string.Empty;

            // Client codes are cleared only for a dealer's new order. SetCustomerInfo then fills
            // them again from the customer info or DealerLoc.
            if ((!m_ModifyOrder) && (!MdiTrading.UserDetails.m_bClient))
            {
                txtClientIdLeg1.Text = string.Empty;
                txtClientIdLeg2.Text = string.Empty;
            }
             SetCustomerInfo();
            b_QtyLeave = true;
           
        }
        /// <summary>
        /// Method to set the side of the order
        /// </summary>
        /// <param name="m_bBuy"></param>
        public void SetBuySell(bool m_bBuy)
        {
            // Setting both buttons raises CheckedChanged on whichever changes, which updates the
            // colour and the leg sides through CheckChanged.
            rdbtnBuy.Checked = m_bBuy;
            rdbtnSell.Checked = !m_bBuy;
        }

        /// <summary>
        /// Method to Set the Client code Information
        /// </summary>
        public void SetCustomerInfo()
        {
            // A client user with no customer info keeps the code set by the constructor.
            if ((MdiTrading.UserDetails.m_bClient) && (pCustomInfo == null))
                return;

            if (pCustomInfo != null)
            {

                  // Customer info takes priority, and its code is uppercased into both legs.
                  txtClientIdLeg1.Text = pCustomInfo.clientCode.ToString().ToUpper();
                  txtClientIdLeg2.Text = pCustomInfo.clientCode.ToString().ToUpper();
                 
            }
            else
            {

                  // In modify mode the existing client code is kept; otherwise a dealer starts
                  // from DealerLoc.
                  if (!m_ModifyOrder)
                {

                      txtClientIdLeg1.Text = DealerLoc;
                      txtClientIdLeg2.Text = DealerLoc;
                }
            }

        }
        #endregion
        #region Fill Orders based on Modify and Buy/Sell
        /// <summary>
        /// Fill form data with respect to data from market watch window
        /// </summary>
        /// <param name="m_bBuy"></param>
        /// <param name="strProduct"></param>
        /// <param name="pRec"></param>
        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo)
        {
            // New-order fill from a market-watch record. It resets the form, sets the side and
            // then selects the record's contract in both legs.
            b_QtyLeave = true; 
             
            m_ModifyOrder = false;
            pCustomInfo = pCustInfo;
            // SetControls runs after m_ModifyOrder is set to false, so the side buttons are
            // enabled and the client box follows the user type.
            SetControls(m_ModifyOrder);
          
            ClearAll();
                        
            SetBuySell(m_bBuy);
            ColorChange();

            if (pRec != null)
            {                
                // The order matters: each SelectedItem assignment fires its handler, which reloads
                // the next list. Instrument type loads symbols, symbol loads dates and date loads
                // strikes, so each next value is already in its list.
                cmbInsttypeLeg1.SelectedItem = pRec.p_instType;
                cmbInsttypeLeg2.SelectedItem = pRec.p_instType;
                cmbSymbolLeg1.SelectedItem = pRec.p_strName;
                cmbSymbolLeg2.SelectedItem = pRec.p_strName;
                // Expiry text is rebuilt in the combo's format: day without a leading zero,
                // abbreviated month and two-digit year.
                cmbDateLeg1.SelectedItem = DateTime.Parse(pRec.p_expDate1).ToString("dMMMyy");
                // Leg 2's date list is replaced by the record's second expiry alone, so that
                // expiry is the only choice for leg 2.
                cmbDateLeg2.Items.Clear();
                cmbDateLeg2.Items.Add(DateTime.Parse(pRec.p_expDate2).ToString("dMMMyy"));
                cmbDateLeg2.SelectedItem = DateTime.Parse(pRec.p_expDate2).ToString("dMMMyy");
                // The record carries both legs' scrip codes joined by ':'.
                SpreadScripCode1 = pRec.p_spreadscripcode.Split(':');
               
                if (pRec.p_instType.StartsWith("OPT"))
                {                   
                    // Strikes are formatted with nPrecision so the text matches the strings in the
                    // strike list.
                    cmbStrikeLeg1.SelectedItem = Convert.ToDouble(pRec.p_strikePrice).ToString(nPrecision);
                    cmbStrikeLeg2.SelectedItem = Convert.ToDouble(pRec.p_strikePrice).ToString(nPrecision);
                }
                if (pRec.p_instType.StartsWith("OPT"))
                {
                    cmbOptTypeLeg1.SelectedItem = pRec.p_optType;
                    cmbOptTypeLeg2.SelectedItem = pRec.p_optType;
                }

                // For a buy, the price comes from field 9, otherwise from field 7, each formatted
                // with that field's own precision. If neither field exists, the price boxes stay
                // empty.
                if (m_bBuy && (pRec.GetFieldByFid(9) != null))
                {
                    txtPriceLeg1.Text = ((double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                    txtPriceLeg2.Text = ((double)pRec.GetFieldByFid(9).p_Data).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                                      
                }
                else if (pRec.GetFieldByFid(7) != null)
                {
                    txtPriceLeg1.Text = ((double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                    txtPriceLeg2.Text = ((double)pRec.GetFieldByFid(7).p_Data).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                }

                // When the customer info asks for a market order, the price boxes are given the
                // helper's precision string instead of a field price.
                if ((pCustomInfo != null) && (pCustomInfo.orderType.ToUpper() == "MKT"))
                {
                    txtPriceLeg1.Text = a_ExgHelper.GetPrecision();
                    txtPriceLeg2.Text = a_ExgHelper.GetPrecision();
                }                  
                
                strScripCode = pRec.p_strScripcode;
                // The quantity starts at one market lot, and the lot counter LotZize is set to 1
                // to match.
                string lotsize = GetMarketLot(pRec);
                txtQtyLeg1.Text = lotsize;
                txtQtyLeg2.Text = lotsize;
                long.TryParse(lotsize, out actQty);
                if (actQty > 0)
                    LotZize = "1";
                else
                {
                    // A lot size that does not parse to a positive number is treated as an invalid
                    // contract. Acknowledging the warning closes the form.
                    if(MessageBox.Show( MdiTrading.resources.GetString("msgInvalidContract"),
                   MdiTrading.resources.GetString("InvalidContract"),
                  MessageBoxButtons.OK, MessageBoxIcon.Warning).Equals(DialogResult.OK) )
                             btnClose_Click(null, null);    
                }
                setQtyLotFocus();

            }
            // The subscription is restarted so the live record follows the contract just selected.
            Stopsubscribe();
            StartSubscribe();
        }
        /// <summary>
        /// Method to fill the order based on Modify and Order message values
        /// </summary>
        public void FillOrder(bool b_Modify, OrderInfo a_OrdInfo,bool b_BatchOrd)
        {
              // Fill for an existing order, used for modifies and batch orders. ClearAll runs
              // before m_ModifyOrder is updated, so it clears client boxes according to the
              // previous mode.
              ClearAll();
              this.Focus();
              b_QtyLeave = true; 
              bool isbuy = false;
              m_ModifyOrder = b_Modify;
              b_BatchOrder = b_BatchOrd;
              m_TrandId = a_OrdInfo.SetGetTransID;
              m_ModifyOrdInfo = a_OrdInfo;
              // Kept so SubmitOrder can send the already-executed quantity with the modify.
              n_ExecQty = (double)a_OrdInfo.SetGetExecQty;
            
              // The side comes from the order's buy/sell value compared as the text BUY; anything
              // else is treated as sell.
              isbuy = a_OrdInfo.SetGetBuy_sell.ToString().Equals("BUY");
              SetControls(m_ModifyOrder);
              SetBuySell(isbuy);

                SetOrdinfoData(isbuy, a_OrdInfo);
                setQtyLotFocus(); 

                // The batch order ID is recorded only when the batch window exists and is in
                // batch-modify mode.
                if (BatchOrder.m_BatchOrd != null)
                {
                    if (BatchOrder.m_BatchOrd.SetGetBatchModify)
                    {
                        if (a_OrdInfo.SetGetBatchOrdID != null)
                            batchmodifyID = a_OrdInfo.SetGetBatchOrdID;
                    }
                }
              // For dealer and sales-dealer roles, the client's trade name is appended to the
              // caption after a wide pad.
              if (m_ModifyOrder )
              {
                  if (ClientDetails.ClientDtl != null)
                  {
                          if (MdiTrading.UserDetails.GetRoleID() == (int)RoleType.Sales_Dealer || MdiTrading.UserDetails.GetRoleID() == (int)RoleType.Dealer)
                          {
                              TradeCodes tradeCodes  = new TradeCodes();
                              TradeName = tradeCodes.GetTradeName(txtClientIdLeg1.Text.Trim());
                              this.Text = "FO Spread Order".PadRight(90) + TradeName;
                          }
                  }               
              }

            Stopsubscribe();
            StartSubscribe();
        }

        #endregion

        #region SetControl based on Modify and Order values

        /// <summary>
        /// Mathod to enable/disable the controls
        /// </summary>
        /// <param name="b_ctrl"></param>
        private void SetControls(bool b_ctrl)
        {
            // In modify mode the side cannot change, and the client box is editable only for a
            // dealer's new order.
            rdbtnBuy.Enabled = !b_ctrl;
            rdbtnSell.Enabled = !b_ctrl;

            txtClientIdLeg1.Enabled = (!m_ModifyOrder) && (!MdiTrading.UserDetails.m_bClient);
            if (m_ModifyOrder)
            {
                txtQtyLeg1.Enabled = m_ModifyOrder;
                txtPriceLeg1.Enabled = m_ModifyOrder;
            }
        }
        /// <summary>
        /// Method to fill the form data with respect to Order and Modify message values
        /// </summary>
        /// <param name="m_buy"></param>
        /// <param name="a_OrdInfo"></param>
        private void SetOrdinfoData(Boolean m_buy, OrderInfo a_OrdInfo)
        {
            long invalidQty;

            // Both legs take the original order's client, instrument type and symbol, so a modify
            // shows the same values on both rows.
            txtClientIdLeg1.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            txtClientIdLeg2.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();
            cmbInsttypeLeg1.Text = a_OrdInfo.SetGetInstType;
            cmbInsttypeLeg2.Text = a_OrdInfo.SetGetInstType;
            cmbSymbolLeg1.Text = a_OrdInfo.SetGetLookup_symbol;
            cmbSymbolLeg2.Text = a_OrdInfo.SetGetLookup_symbol;
            // Same ':'-joined pair as in the market-watch fill; ValidateOrder needs both parts.
            SpreadScripCode1 = (a_OrdInfo.SetGetSpreadScripCode).Split(':');
            DateTime expDate1= (DateTime)a_OrdInfo.SetGetExpDate1;
            // Builds the date text as day, MonthType name and the last two digits of the year. On
            // a drop-down-list combo, assigning Text selects the matching entry.
            string expDate =(expDate1.Day   + ((MonthType)expDate1.Month).ToString() + expDate1.Year.ToString().Substring(2, 2));
            cmbDateLeg1.Text = expDate;
            DateTime expDate2 = (DateTime)a_OrdInfo.SetGetExpDate2;
            string expDate3 = expDate2.Day.ToString() + ((MonthType)expDate2.Month).ToString() + expDate2.Year.ToString().Substring(2, 2);
            cmbDateLeg2.Text = expDate3;
                 

            // Strikes are formatted with nPrecision so they match the strike list entries.
            if (a_OrdInfo.SetGetStrikePrice != null)
            {
                cmbStrikeLeg1.Text = Convert.ToDouble(a_OrdInfo.SetGetStrikePrice).ToString(nPrecision);
                cmbStrikeLeg2.Text = Convert.ToDouble(a_OrdInfo.SetGetStrikePrice).ToString(nPrecision);
           
            }


           
            // Call/put and style are joined back into the combo's form, for example "C" and "E"
            // give "CE". ValidateOrder later splits that text back into its first and second
            // characters.
            if (a_OrdInfo.SetGetCallPut != null && a_OrdInfo.SetGetStyle != null)
            {
                cmbOptTypeLeg1.Text = (a_OrdInfo.SetGetCallPut).Trim() + (a_OrdInfo.SetGetStyle).Trim();
                cmbOptTypeLeg2.Text = (a_OrdInfo.SetGetCallPut).Trim() + (a_OrdInfo.SetGetStyle).Trim();
            }

            // For a partly executed order, only the unexecuted remainder is shown. For example,
            // quantity 200 with 50 executed shows 150.
            if (a_OrdInfo.SetGetstrOrdStatus.ToString().Equals("PEXE"))
            {
                txtQtyLeg1.Text = ((double)a_OrdInfo.SetGetQty - (double)a_OrdInfo.SetGetExecQty).ToString();
                txtQtyLeg2.Text = ((double)a_OrdInfo.SetGetQty - (double)a_OrdInfo.SetGetExecQty).ToString();
            }
            else
            {
                txtQtyLeg1.Text = a_OrdInfo.SetGetQty.ToString();
                txtQtyLeg2.Text = a_OrdInfo.SetGetQty.ToString(); 
            }

            // The lot counter is the quantity divided by leg 1's lot size using integer division.
            // For example, 150 with lot 50 gives 3 and 175 gives 3; a lot size of zero gives 0,
            // which disables the arrow keys.
            long.TryParse(txtQtyLeg1.Text.ToString().Trim(), out invalidQty);
            long.TryParse(GetMarketLot(), out actQty);
            LotZize = (actQty > 0 ? invalidQty / actQty : 0).ToString();
           
            txtPriceLeg1.Text = (a_OrdInfo.SetGetPrice).ToString();
            txtPriceLeg2.Text = (a_OrdInfo.SetGetPrice).ToString();
            
        }
        #endregion

        #region Button "Close"  Click Event

        /// <summary>
        /// Method to closing the window by Close Button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>       
        private void btnClose_Click(object sender, EventArgs e)
        {
            // The subscription is stopped first so no further updates reach the closing form.
            Stopsubscribe();
            CloseWithoutModify();
            MdiTrading frm = (MdiTrading)MdiParent;
            // Focus goes back to the market-watch grid if one exists, otherwise to the grid of a
            // workspace named "Googly".
            if ((MdiTrading.m_ActiveWorkSpc != null) && (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null))
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();

            }
            else if (MdiTrading.m_ActiveWorkSpc != null && (MdiTrading.m_ActiveWorkSpc.GetName().Equals("Googly")))
            {
                if (MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm != null)
                {
                    if (MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
                    {
                       ((GooglyForm)MdiTrading.m_ActiveWorkSpc.m_WrkGooglyForm).fgcGoogly.Focus();
                 
                    }
                }                    
                
            }  
            {
                // Whichever focus branch runs, the MDI parent's closing handler is called
                // afterwards.
                frm.OrderfrmFOSpread_FormClosing(null, null);
            }
                

           
        }

        /// <summary>
        /// Mathod to close the from without modify the form data
        /// </summary>
        private void CloseWithoutModify()
        {
            // Acts only when the form was opened for a batch order. It returns the untouched order
            // to the batch window and clears the batch flags so the next open starts clean.
            if (b_BatchOrder)
            {
                ClearAll();

                if (BatchOrder.m_BatchOrd != null)
                {
                    // With the booster enabled, the batch window re-queries. Otherwise the
                    // original order info is saved through the factory and loaded back into the
                    // batch window.
                    if (MdiTrading.m_bEnableBooster)
                        BatchOrder.m_BatchOrd.SendQuery();
                    else
                    {
                        m_OrdInfo = m_ModifyOrdInfo;
                        
                        m_ordFactory.SaveOrder(m_OrdInfo);
                        BatchOrder.m_BatchOrd.SaveOrderLoad(m_OrdInfo);
                    }
                    BatchOrder.m_BatchOrd.SetGetFlag = false;
                    BatchOrder.m_BatchOrd.SetGetBatchModify = false;
                }
                b_BatchOrder = false;
            }
        }
        #endregion

        #region Button Click Events
        /// <summary>
        /// Button Submit Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitOrder();
        }
        /// <summary>
        /// Button Clear Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearAll();
        }
        #endregion
        
        #region Order Submit Operations
        /// <summary>
        /// Method to submit the order
        /// </summary>
        public void SubmitOrder()
        {
            // Collects both legs, validates, optionally confirms, then sends. Leg 1's client code,
            // quantity, symbol and price are published to MdiTrading statics before validation.
            List<OrderInfo> m_Lst = new List<OrderInfo>();
            m_OrdInfoLeg1 = new OrderInfo();
            m_OrdInfoLeg2 = new OrderInfo();            
            
            int nRet = -1;
            MdiTrading.ClientCode = txtClientIdLeg1.Text;
            MdiTrading.Quantity = txtQtyLeg1.Text;
            MdiTrading.Symbol = cmbSymbolLeg1.Text;
            string alertUser = "";
            MdiTrading.Price = txtPriceLeg1.Text;
            try
            {
                // Covers the case where the constructor found no NSEFO helper. If it is still
                // missing, the submit is abandoned silently.
                if (a_ExgHelper == null)
                {
                    if (MdiTrading.CurrentExchanges.ContainsKey("NSEFO"))
                            a_ExgHelper = MdiTrading.CurrentExchanges["NSEFO"];
                    else return;

                }
                 // The precision is refreshed here, so strike formatting in later fills uses the
                 // exchange's precision.
                 nPrecision = a_ExgHelper.GetPrecision();
                
                
                 // ValidateOrder fills both legs only when every check passes; on failure it has
                 // already shown its message.
                 if (ValidateOrder(ref m_OrdInfoLeg1, ref m_OrdInfoLeg2))
                {
                   m_Order = new OMSWrapper();
                     // A modify carries the original transaction ID, executed and pending
                     // quantities, app type and order source on leg 1 only, since only leg 1 is
                     // sent for a modify.
                     if (m_ModifyOrder)
                     {
                         m_OrdInfoLeg1.SetGetTransID = m_TrandId;
                         m_OrdInfoLeg1.SetGetExecQty = n_ExecQty;
                             m_OrdInfoLeg1.SetGetAppType = m_ModifyOrdInfo.SetGetAppType;

                             m_OrdInfoLeg1.SetGetPendingQty = m_ModifyOrdInfo.SetGetPendingQty;
                         m_OrdInfoLeg1.SetGetorder_source = m_ModifyOrdInfo.SetGetorder_source;
                        }

                    m_Lst.Add(m_OrdInfoLeg1);
                    m_Lst.Add(m_OrdInfoLeg2);

                    // The confirmation is shown only when the popup style setting contains
                    // "OrderConfirm"; answering No abandons the submit with nothing sent.
                    if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                    {
                        string symName = "";
                        string message = " " + MdiTrading.resources.GetString("message103");
                        int i = 0;
                        DialogResult dr;

                        // Each leg adds its side text, quantity and a symbol-type-expiry
                        // description, plus strike and option type for options, then either the
                        // market text or "@price".
                        foreach( OrderInfo oinfo in m_Lst)
                        {
                            Exchange =oinfo.SetGetExchange;
                            if (oinfo.SetGetBuy_sell.ToString().Equals("BUY"))
                                    message += MdiTrading.resources.GetString("message104");
                            else
                                message += MdiTrading.resources.GetString("message105");
                            message += (oinfo.SetGetQty).ToString() + " " +
                                oinfo.SetGetLookup_symbol + "-" + oinfo.SetGetInstType + "-" +((DateTime)oinfo.SetGetExpDate).ToString("ddMMMyy");

                            if (oinfo.SetGetInstType.StartsWith("OPT"))
                            {
                                message = message + "-" + (Convert.ToDouble(oinfo.SetGetStrikePrice)).ToString() + "-" + oinfo.SetGetCallPut + oinfo.SetGetStyle + " ";
                            }

                            if (oinfo.SetGetPrice_cond.ToString().Equals("MKT"))
                                message += MdiTrading.resources.GetString("message107");      //" market";
                            else message = message + "@" + (Convert.ToDouble(oinfo.SetGetPrice.ToString())).ToString();

                            // The joining " and" plus a carriage return goes only between legs:
                            // with two legs it follows the first and not the second.
                            if (m_Lst.Count - 1 > i)
                            {
                                    message += " and";
                                    message += "\r";
                                }

                                i++;
                            }
                            symName = "Spread " + MdiTrading.resources.GetString("message180");
                            message = message + " in " + Exchange;
                            // alertUser is never set in this method, so the question always ends
                            // with " ?".
                            message += alertUser != "" ? " for the user " + alertUser + "?" : " ?";
                              {
                                dr = MessageBox.Show(message, symName, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                if (dr == DialogResult.No)
                                return;
                                }
                        }

                    // A modify sends only leg 1. A new order sends both legs as one multileg
                    // order, with leg 1's time condition and symbol.
                    if (m_ModifyOrder)
                        nRet = m_Order.SendModifyOrder(m_OrdInfoLeg1);
                        else nRet = m_Order.SendMultilegOrder(m_Lst, m_OrdInfoLeg1.SetGetTime_cond.ToString(), cmbSymbolLeg1.Text.Trim());
                                             

                    // Only a zero return closes the form; any other result leaves it open with its
                    // data.
                    if (nRet == 0)
                    {
                        btnClose_Click(null, null);
                    }
                     

                }

            }
            catch (Exception e)
            {
                // Any exception while building or sending is logged, and the form stays open.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, e.ToString());
            }
        }

         
        /// <summary>
        /// Method to validate the form data
        /// </summary>
        /// <returns></returns>
        public Boolean ValidateOrder(ref OrderInfo newOrdInfo, ref OrderInfo newOrdInfo2)
        {
            // Runs the field checks in a fixed order and stops at the first failure, focusing that
            // control and showing one message. On success it writes every order field into both
            // OrderInfo objects.
            string strSymbol, strInstType,  strOptType,strStrike ;
            strStrike = "";
            strOptType = "";
            double nPrice = 0.00;
            double nPrice2 = 0.00;
            long invalidQty = 0;
            long invalidQty2 = 0;
           
                Boolean valid = true;
                // These parses only seed local values; failed parses leave zero, and the real
                // checks follow.
                double.TryParse(txtPriceLeg1.Text, out nPrice);
                double.TryParse(txtPriceLeg2.Text, out nPrice2);
                
                long.TryParse(txtQtyLeg1.Text.Trim(), out invalidQty);
                long.TryParse(txtQtyLeg2.Text.Trim(), out invalidQty2);
                
                try
                {
                    // Default message text. The quantity failures append their message to it,
                    // while every other failure replaces it.
                    String strDisplayMessage = MdiTrading.resources.GetString("message163");
                    if (cmbInsttypeLeg1.Text.Equals(""))
                    {
                        // Instrument type, symbol and expiry are required for both legs. An expiry
                        // must be picked from the list, because index -1 fails even if text is
                        // present.
                        cmbInsttypeLeg1.Focus();
                        strDisplayMessage = "Please select Instruments of first leg";
                        valid = false;
                    }

                    else if (cmbInsttypeLeg2.Text.Equals(""))
                    {
                        cmbInsttypeLeg2.Focus();
                        strDisplayMessage = "Please select Instruments of second leg";
                        valid = false;
                    }
                    else if (cmbSymbolLeg1.Text.Equals(""))
                    {
                        cmbSymbolLeg1.Focus();
                        strDisplayMessage = MdiTrading.resources.GetString("message166");
                                
                        valid = false;
                    }
                    else if (cmbSymbolLeg2.Text.Equals(""))
                    {
                        cmbSymbolLeg2.Focus();
                        strDisplayMessage = MdiTrading.resources.GetString("message166");
                        valid = false;
                    }
                    else if ((cmbDateLeg1.SelectedIndex == -1) || (cmbDateLeg1.Text.Equals("")))
                    {
                        cmbDateLeg1.Focus();
                        strDisplayMessage = "Please select a expiration date of first leg";
                        valid = false;
                    }
                    else if ((cmbDateLeg2.SelectedIndex == -1) || (cmbDateLeg2.Text.Equals("")))
                    {
                        cmbDateLeg2.Focus();
                        strDisplayMessage = "Please select a expiration date of second leg";
                        valid = false;
                    }
                    else if(cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT") && ((cmbStrikeLeg1.SelectedIndex == -1) || (cmbStrikeLeg1.Text.Equals(""))))
                    {
                        // Strike and option type are required only when that leg's instrument type
                        // starts with OPT.
                        cmbStrikeLeg1.Focus();
                        strDisplayMessage = "Please select a strike price of first leg";
                        valid = false;
                    }
                    else if(cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT") && ((cmbStrikeLeg2.SelectedIndex == -1) || (cmbStrikeLeg2.Text.Equals(""))))
                    {
                        cmbStrikeLeg2.Focus();
                        strDisplayMessage = "Please select a strike price of second leg";
                        valid = false;
                    }
                    else if(cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT") && ((cmbOptTypeLeg1.SelectedIndex == -1) || (cmbOptTypeLeg1.Text.Equals(""))))
                    {
                        cmbOptTypeLeg1.Focus();
                        strDisplayMessage = "Please select an option type of first leg";
                        valid = false;
                    }
                    else if(cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT") && ((cmbOptTypeLeg2.SelectedIndex == -1) || (cmbOptTypeLeg2.Text.Equals(""))))
                    {
                        cmbOptTypeLeg2.Focus();
                        strDisplayMessage = "Please select an option type of second leg";
                        valid = false;
                    }
                        else if (txtQtyLeg1.Text.Trim().Equals("") || (long.TryParse(txtQtyLeg1.Text.Trim(), out invalidQty)) && (invalidQty < 1))
                        {
                            // The quantity fails when it is empty or parses to less than one; "0"
                            // fails and "1" passes.
                            txtQtyLeg1.Focus();
                            strDisplayMessage = strDisplayMessage + MdiTrading.resources.GetString("message168");//"Invalid Quantity";
                            valid = false;
                        }
                        else if (txtQtyLeg2.Text.Trim().Equals("") || ((long.TryParse(txtQtyLeg2.Text.Trim(), out invalidQty2)) && (invalidQty2 < 1)))
                        {
                            txtQtyLeg2.Focus();
                            strDisplayMessage = strDisplayMessage + MdiTrading.resources.GetString("message168");//"Invalid Quantity";
                            valid = false;
                        }
                        else if ((txtPriceLeg1.Text == null) || (txtPriceLeg1.Text == ""))
                        {
                            // Only an empty price is rejected, so zero passes.
                            txtPriceLeg1.Focus();
                            strDisplayMessage = "Please enter the price for first leg.(Zero for market order)";
                            valid = false;
                        }
                        else if ((txtPriceLeg2.Text == null) || (txtPriceLeg2.Text == ""))
                        {
                            txtPriceLeg2.Focus();
                            strDisplayMessage = "Please enter the price for second leg.(Zero for market order)";
                            valid = false;
                        }
                            else if (txtClientIdLeg1.Text.Equals("") && (txtClientIdLeg1.Enabled))
                            {
                                // An empty client code is rejected only when the box is enabled,
                                // so modifies and client users skip this check.
                                txtClientIdLeg1.Focus();
                                strDisplayMessage = MdiTrading.resources.GetString("message54");//"Client code cannot be empty.";

                                valid = false;
                            }
                            else if(SpreadScripCode1==null || SpreadScripCode1.Length < 2)
                            {
                                // Both legs need a scrip code from the ':'-split pair, so fewer
                                // than two parts blocks the order.
                                strDisplayMessage = "Spread scrip codes can not be empty.";
                                valid = false;
                            }
                   
                    if (valid)
                    {
                      
                        // Both legs are stamped with the logged-in user code and login ID.
                        newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo2.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                        strSymbol = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();
                        string symbol_leg2 = cmbSymbolLeg2.Text.ToString().ToUpper().Trim();
                        
                        // The legs take opposite sides: Buy checked sends leg 1 as SELL and leg 2
                        // as BUY, and Sell checked reverses both. This matches setSpread's
                        // display.
                        if (rdbtnBuy.Checked)
                        {
                            newOrdInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                            newOrdInfo2.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                        }
                        else if (rdbtnSell.Checked)
                        {
                            newOrdInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                            newOrdInfo2.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                        }
                        newOrdInfo.SetGetLogin_id = MdiTrading.loginID;
                        newOrdInfo2.SetGetLogin_id = MdiTrading.loginID;
                        newOrdInfo.SetGetExchange = Exchange;
                        newOrdInfo2.SetGetExchange = Exchange;
                        newOrdInfo.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAO;
                        newOrdInfo2.SetGetProduct_type = OMSMessagingAPI.Messages.FieldType.ProductTypeValue.FAO;
                        
                        // Quantities are passed as text; leg 2's box mirrors leg 1's, so both
                        // normally carry the same quantity.
                        newOrdInfo.SetGetQty = txtQtyLeg1.Text;
                        newOrdInfo2.SetGetQty = txtQtyLeg2.Text;
                        decimal price = 0;
                         // The typed price goes into the spread-price field; text that does not
                         // parse gives 0.
                         decimal.TryParse(txtPriceLeg1.Text, out price);
                        
                        newOrdInfo.SetGetSpreadPrice = price;
                        decimal price2 = 0;
                        decimal.TryParse(txtPriceLeg2.Text, out price2);
                        newOrdInfo2.SetGetSpreadPrice = price2;
                        // Both legs are sent as limit, day orders of the SPREAD subtype, numbered
                        // 1 and 2.
                        newOrdInfo.SetGetPrice_cond = "LMT";
                        newOrdInfo2.SetGetPrice_cond = "LMT";
                        newOrdInfo.SetGetLookup_symbol = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();
                        newOrdInfo2.SetGetLookup_symbol = cmbSymbolLeg2.Text.ToString().ToUpper().Trim();
                        newOrdInfo.SetGetOrdering_client_id = txtClientIdLeg1.Text.Trim();
                        newOrdInfo2.SetGetOrdering_client_id = txtClientIdLeg2.Text.Trim();
                        // A role ID of 60 or above routes both legs through the dealer channel.
                        // Lower IDs use the terminal's own channel. A role ID that does not parse
                        // throws, and the catch below turns that into a silent false.
                        if (Int32.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                        {
                            newOrdInfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                            newOrdInfo2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_CC;
                        }
                        else
                        {
                            newOrdInfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;
                            newOrdInfo2.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD;

                        }
                        newOrdInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
                        newOrdInfo2.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
                        newOrdInfo.SetGetLegNo = 1;
                        newOrdInfo2.SetGetLegNo = 2;
                        
                       newOrdInfo.SetGetInstType = cmbInsttypeLeg1.Text.Trim();
                       newOrdInfo2.SetGetInstType = cmbInsttypeLeg2.Text.Trim();
                      

    
                         strSymbol = cmbSymbolLeg1.Text.ToString().ToUpper().Trim();
                        string strSymbolleg2 = cmbSymbolLeg2.Text.ToString().ToUpper().Trim();
                        strInstType = cmbInsttypeLeg1.Text.Trim();
                        string strInstTypeLeg2 = cmbInsttypeLeg2.Text.Trim();

                        // The combo's date text is parsed into a date. Text that does not parse
                        // throws, and the catch below returns false without a message.
                        newOrdInfo.SetGetExpDate = Convert.ToDateTime(cmbDateLeg1.Text.ToString().Trim()).Date.ToString();
                        newOrdInfo2.SetGetExpDate = Convert.ToDateTime(cmbDateLeg2.Text.ToString().Trim()).Date.ToString();

                        string strDate = cmbDateLeg1.Text.ToString().Trim();
                        string strDateLeg2 = cmbDateLeg2.Text.ToString().Trim();
                        
                        newOrdInfo.SetGetOrderSubType = OMSMessagingAPI.Messages.FieldType.OrderSubTypeValue.SPREAD;
                        newOrdInfo2.SetGetOrderSubType = OMSMessagingAPI.Messages.FieldType.OrderSubTypeValue.SPREAD;
      

                        // New and modify orders differ only in the order type written here; the
                        // fields are the same in both cases.
                        if (!m_ModifyOrder)
                        {
                            newOrdInfo.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.NEW_ORDER;
                            newOrdInfo2.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.NEW_ORDER;

                        }
                        else
                        {

                            newOrdInfo.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.MODIFY_ORDER;
                            newOrdInfo2.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.MODIFY_ORDER;

                        }

                        // Each leg takes its own part of the split spread scrip code.
                        newOrdInfo.SetGetSpreadScripCode = SpreadScripCode1[0].ToString();
                        newOrdInfo2.SetGetSpreadScripCode = SpreadScripCode1[1].ToString();

                        // Non-option legs send a zero strike and empty call/put and style.
                        if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                        {
                            newOrdInfo.SetGetStrikePrice = cmbStrikeLeg1.Text.ToString().Trim();
                            strStrike = cmbStrikeLeg1.Text.ToString().Trim();
                            
                        }
                        else
                        {
                            newOrdInfo.SetGetStrikePrice = 0;
                            strStrike = "";
                        }
                        if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                        {
                            newOrdInfo2.SetGetStrikePrice = cmbStrikeLeg2.Text.ToString().Trim();
                            string strStrikeLeg2 = cmbStrikeLeg2.Text.ToString().Trim();
                           
                        }
                        else
                        {
                            newOrdInfo2.SetGetStrikePrice = 0;
                           
                        }

                        if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                        {
                            // The option-type text is split by position: its first character is
                            // call/put and its second is style, so "PE" gives "P" and "E".
                            newOrdInfo.SetGetCallPut = cmbOptTypeLeg1.Text.ToString().Trim().Substring(0, 1);
                            newOrdInfo.SetGetStyle = cmbOptTypeLeg1.Text.ToString().Trim().Substring(1, 1);

                            strOptType = cmbOptTypeLeg1.Text.ToString().Trim();
                        }
                        else
                        {
                            newOrdInfo.SetGetCallPut = "";
                            newOrdInfo.SetGetStyle = "";
                            strOptType = "";
                        }

                        if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                        {
                            newOrdInfo2.SetGetCallPut = cmbOptTypeLeg2.Text.ToString().Trim().Substring(0, 1);
                            newOrdInfo2.SetGetStyle = cmbOptTypeLeg2.Text.ToString().Trim().Substring(1, 1);
                            string strOptTypeLeg2 = cmbOptTypeLeg2.Text.ToString().Trim();
                        
                        }
                        else
                        {
                            newOrdInfo2.SetGetCallPut = "";
                            newOrdInfo2.SetGetStyle = "";
                        }

                        newOrdInfo.SetGetTime_cond = "DAY";
                        newOrdInfo2.SetGetTime_cond = "DAY";

                        // The contract scrip code is looked up from leg 1's selection only; leg 2
                        // gets an empty scrip code and relies on its spread scrip code.
                        SelectedSymbol pSelectedSymbol = new SelectedSymbol();
                        pSelectedSymbol.strExchange = Exchange;
                        pSelectedSymbol.strSymbol = strSymbol;
                        pSelectedSymbol.strInstType = strInstType;
                        pSelectedSymbol.strExpDate = strDate;
                        pSelectedSymbol.strStrike = strStrike;
                        pSelectedSymbol.strOptType = strOptType;
                       newOrdInfo.SetGetScripCode = a_ExgHelper.GetScripCode(pSelectedSymbol);
                        newOrdInfo2.SetGetScripCode = string.Empty;
                    }
                    else
                    {
                        // Shown once with the first failing check's message; the invalid control
                        // already has focus.
                        MessageBox.Show(strDisplayMessage, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
                catch
                {
                    // Any exception during checks or field building makes the result false.
                    valid = false;
                }
                return valid;
            

            
        }
        #endregion

        #region txtPrice Control Events

        /// <summary>
        /// Method to check the price value while key press
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckPricevalue(object sender, KeyPressEventArgs e)
        {
            // Key filter for price boxes. It allows digits, control keys, one '.' and one '-', and
            // caps the integer part when neither sign nor point has been typed.
            TextBox txt = (TextBox)sender;


            // Any other printable character is swallowed.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
            {
                e.Handled = true;

            }

            // A second '-' is refused once the text already has one.
            if (txt.Text.Contains("-") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar == '-')
                {
                    e.Handled = true;

                }

            }
            // When the text already has a point, a second '.' is refused and no length cap applies
            // after that.
            if (txt.Text.Contains(".") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                }
            }
            else if (txt.Text.Contains("-") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar == '-')
                {
                    e.Handled = true;
                }
            }
            else if ((txt.Text.Length > 6) && (!Char.IsControl(e.KeyChar)))
            {
                // When the text has no point and no minus and is already 7 characters long, only
                // '.' is accepted. For example, "1234567" then refuses a digit but takes '.'.
                if (e.KeyChar != '.')
                    e.Handled = true;

            }

        }
        /// <summary>
        /// Method to format the number after decimal point
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrice_KeyUp(object sender, KeyEventArgs e)
        {
            // Cuts the decimals to two after each key release by truncating, not rounding:
            // "12.345" becomes "12.34". The caret is moved to the end.
            TextBox txt = (TextBox)sender;
            if (txt.Text.Contains("."))
            {
                string[] parts = txt.Text.Split('.');

                if (parts[1].Length > 2)
                {

                    txt.Text = parts[0] + "." + parts[1].Remove(2);
                    txt.SelectionStart = txt.Text.Length;
                }
            }

        }

        /// <summary>
        /// Method to calculate key up and key down in price control
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down arrows step the leg 1 price by one tick of the current contract.
            TextBox txt = (TextBox)sender;


            try
            {
                // Text that cannot be a number yet, such as empty, "." or "-", is left alone.
                if (!txt.Text.Equals("") && !txt.Text.Equals(".") && !txt.Text.Equals("-"))
                {
                    // The tick size is reloaded on every arrow press, so it follows the contract
                    // currently selected in leg 1.
                    LoadTickSize();


                    double newval = double.Parse(txt.Text.ToString());
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up is applied only below 9999999, and the result is written with two
                        // decimals. For example, 10.00 with tick 0.05 becomes 10.05.
                        if (newval < 9999999)
                        {
                            newval += TICK_SIZE;
                            txt.Text = newval.ToString("0.00");
                            txt.SelectionStart = txt.TextLength;
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down subtracts one tick with no lower limit, so the value can pass below
                        // zero; the key filter also allows a minus sign.
                        newval -= TICK_SIZE;
                        txt.Text = newval.ToString("0.00");
                        txt.SelectionStart = txt.TextLength;
                    }
                }
            }
            catch (System.FormatException)
            {
                // Text such as "1-2" does not parse, so the user is warned and focus stays in the
                // box.
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txt.Focus();
            }
        }
        /// <summary>
        /// Method to format the price value
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            // On leaving the box, the price is normalised to two decimals; "12.5" becomes "12.50"
            // and an empty box becomes "0.00".
            TextBox txt = (TextBox)sender;
            try
            {
                if (!txt.Text.Equals(""))
                {
                    double amount = double.Parse(txt.Text.ToString().Trim());
                    txt.Text = amount.ToString("0.00");
                }
                else
                {
                    txt.Text = "0.00";
                }
            }
            catch (System.FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                txt.Focus();
            }

        }

        #endregion

        #region txtQty Control Events

        /// <summary>
        /// Method to check the Qty controle value while key press
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            // Quantity boxes accept only digits and control keys such as backspace.
            TextBox txt = (TextBox)sender;

            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                e.Handled = true;

            }
        }
        #endregion
        /// <summary>
        /// Method to load the tick size of selected symbol
        /// </summary>
        private void LoadTickSize()
        {
            // Tick size is looked up from all five of leg 1's selections.
            SelectedSymbol pSelSym = new SelectedSymbol();
            pSelSym.strExchange = "NSEFO";
            pSelSym.strSymbol = cmbSymbolLeg1.Text;
            pSelSym.strInstType = cmbInsttypeLeg1.Text;
            pSelSym.strExpDate = cmbDateLeg1.Text;
            pSelSym.strStrike = cmbStrikeLeg1.Text;            
            pSelSym.strOptType = cmbOptTypeLeg1.Text;
            TICK_SIZE = a_ExgHelper.GetTickSize(pSelSym);

                      
        }

        #region Combo Box events

        /// <summary>
        /// Uppercases typed symbols while keeping the caret in place. Assigning the
        /// already-uppercase text again does not change it, so the handler does not keep
        /// re-running.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox a_inst = (ComboBox)sender;
            int nAct = a_inst.SelectionStart;
            a_inst.Text = a_inst.Text.ToUpper();
            a_inst.SelectionStart = nAct;
        }
       /// <summary>
       /// Runs when the user commits an instrument type for leg 1. Every dependent combo is
       /// emptied, and CE/PE are offered only for OPT types before the symbols are reloaded.
       /// </summary>
       private void cmbInstTypeLeg1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbSymbolLeg1.SelectedIndex = -1;
            cmbSymbolLeg1.Items.Clear();
            cmbDateLeg1.SelectedIndex = -1;
            cmbDateLeg1.Items.Clear();
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Items.Clear();
            cmbOptTypeLeg1.SelectedIndex = -1;
            cmbOptTypeLeg1.Items.Clear();
            
            if(cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                cmbOptTypeLeg1.Items.Add("CE");
                cmbOptTypeLeg1.Items.Add("PE");
                
            }
            
            if (cmbInsttypeLeg1.SelectedItem != null)
            {
                LoadSymbol();
                // Loading symbols can populate option types through the cascade, so the selection
                // is cleared again to make the user pick CE or PE.
                cmbOptTypeLeg1.SelectedIndex = -1;
            }


        }

        /// <summary>
        /// Leg 2 counterpart of the instrument-type commit handler.
        /// </summary>
        private void cmbInstTypeLeg2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbSymbolLeg2.SelectedIndex = -1;
            cmbSymbolLeg2.Items.Clear();
            cmbDateLeg2.SelectedIndex = -1;
            cmbDateLeg2.Items.Clear();
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Items.Clear();
            cmbOptTypeLeg2.SelectedIndex = -1;
            cmbOptTypeLeg2.Items.Clear();

            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                cmbOptTypeLeg2.Items.Add("CE");
                cmbOptTypeLeg2.Items.Add("PE");

            }

            if (cmbInsttypeLeg2.SelectedItem != null)
            {
                loadSymbolLeg2();
                cmbOptTypeLeg2.SelectedIndex = -1;
            }


        }
        /// <summary>
        /// A new leg 1 symbol invalidates its dates, strikes and option type. Dates are reloaded,
        /// and the price is cleared because it belonged to the previous contract.
        /// </summary>
        private void cmbSymbolLeg1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbDateLeg1.SelectedIndex = -1;
            cmbDateLeg1.Items.Clear();
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Items.Clear();
            cmbOptTypeLeg1.SelectedIndex = -1;

            if ((cmbInsttypeLeg1.SelectedItem != null) && (cmbSymbolLeg1.SelectedItem != null))
            {
                LoadDates();
            }
            txtPriceLeg1.Text = "";
        }

        /// <summary>
        /// Leg 2 counterpart of the symbol commit handler.
        /// </summary>
        private void cmbSymbolLeg2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbDateLeg2.SelectedIndex = -1;
            cmbDateLeg2.Items.Clear();
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Items.Clear();
            cmbOptTypeLeg2.SelectedIndex = -1;

            if ((cmbInsttypeLeg2.SelectedItem != null) && (cmbSymbolLeg2.SelectedItem != null))
            {
                LoadDatesLeg2();
            }
            txtPriceLeg2.Text = "";
        }
        /// <summary>
        /// A new leg 1 expiry empties the strike list and reloads it only for option types; futures
        /// need no strike.
        /// </summary>
        private void cmbDateLeg1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrikeLeg1.SelectedIndex = -1;
            cmbStrikeLeg1.Items.Clear();
            cmbOptTypeLeg1.SelectedIndex = -1;

            if ((cmbInsttypeLeg1.SelectedItem != null) && (cmbSymbolLeg1.SelectedItem != null))
            {
                if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                }

            }
            txtPriceLeg1.Text = "";
        }

        /// <summary>
        /// Leg 2 counterpart of the date commit handler.
        /// </summary>
        private void cmbDateLeg2_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrikeLeg2.SelectedIndex = -1;
            cmbStrikeLeg2.Items.Clear();
            cmbOptTypeLeg2.SelectedIndex = -1;

            if ((cmbInsttypeLeg2.SelectedItem != null) && (cmbSymbolLeg2.SelectedItem != null))
            {
                if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePriceLeg2();
                }

            }
            txtPriceLeg2.Text = "";
        }
       
        /// <summary>
        /// Any key other than Escape or Enter opens the drop-down when it has items. Enter selects
        /// the first item starting with the typed text, or no item when nothing matches.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (e.KeyCode != Keys.Return) && (((ComboBox)sender).Items.Count > 0)
                && (!((ComboBox)sender).DroppedDown))
            {
                ((ComboBox)sender).DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                ((ComboBox)sender).SelectedIndex = ((ComboBox)sender).FindString(((ComboBox)sender).Text);
            }

        }
        /// <summary>
        /// Opens the date drop-down on any key except Escape when it has entries.
        /// </summary>
        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (((ComboBox)sender).Items.Count > 0)
                && (!((ComboBox)sender).DroppedDown))
            {
                ((ComboBox)sender).DroppedDown = true;
            }
        }


        /// <summary>
        /// Opens the strike drop-down on any key except Escape and Enter when it has entries.
        /// </summary>
        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (((ComboBox)sender).Items.Count > 0)
                && (!((ComboBox)sender).DroppedDown) && ( e.KeyCode != Keys.Return))
            {
                ((ComboBox)sender).DroppedDown = true;
            }

        }

        /// <summary>
        /// Makes programmatic symbol selections, such as LoadSymbol picking index 0, run the same
        /// reload as a user commit; an empty or missing selection is ignored.
        /// </summary>
        private void cmbSymbolLeg1_SelectedIndexChanged(object sender, EventArgs e)
       {
            if (cmbSymbolLeg1.SelectedItem != null && !(cmbSymbolLeg1.SelectedItem.Equals("")))
            {
                cmbSymbolLeg1_SelectionChangeCommitted(sender, e);
            }
        }
        private void cmbSymbolLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbolLeg2.SelectedItem != null && !(cmbSymbolLeg2.SelectedItem.Equals("")))
            {
                cmbSymbolLeg2_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Opens the instrument-type drop-down on any key except Escape and Enter when it has
        /// entries.
        /// </summary>
        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (((ComboBox)sender).Items.Count > 0)
                && (!((ComboBox)sender).DroppedDown) && (e.KeyCode != Keys.Return))
            {
                ((ComboBox)sender).DroppedDown = true;
                
            }
        }
        /// <summary>
        /// Runs for programmatic selections too. For OPT it offers CE/PE and reloads symbols, dates
        /// and strikes; for FUT it clears strike and option type and reloads symbols and dates. Any
        /// other type only clears the price.
        /// </summary>
        private void cmbInstTypeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbInsttypeLeg1.SelectedItem != null)
            {
                if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbOptTypeLeg1.SelectedIndex = -1;
                    cmbOptTypeLeg1.Items.Clear();
                    cmbOptTypeLeg1.Items.Add("CE");
                    cmbOptTypeLeg1.Items.Add("PE");
                    LoadSymbol();
                    LoadDates();
                    LoadStrikePrice();
                    cmbOptTypeLeg1.SelectedIndex = -1;
                }
                else if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbStrikeLeg1.Items.Clear();
                    cmbStrikeLeg1.Text = "";
                    cmbOptTypeLeg1.Items.Clear();
                    cmbOptTypeLeg1.Text = "";
                    LoadSymbol();
                    LoadDates();
                }
                txtPriceLeg1.Text = "";  
            }

        }

        /// <summary>
        /// Leg 2 counterpart of the instrument-type SelectedIndexChanged handler.
        /// </summary>
        private void cmbInstTypeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbInsttypeLeg2.SelectedItem != null)
            {
                if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbOptTypeLeg2.SelectedIndex = -1;
                    cmbOptTypeLeg2.Items.Clear();
                    cmbOptTypeLeg2.Items.Add("CE");
                    cmbOptTypeLeg2.Items.Add("PE");
                    loadSymbolLeg2();
                    LoadDatesLeg2();
                    LoadStrikePriceLeg2();
                    cmbOptTypeLeg2.SelectedIndex = -1;
                }
                else if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbStrikeLeg2.Items.Clear();
                    cmbStrikeLeg2.Text = "";
                    cmbOptTypeLeg2.Items.Clear();
                    cmbOptTypeLeg2.Text = "";
                    loadSymbolLeg2();
                    LoadDatesLeg2();
                }
                txtPriceLeg2.Text = "";
            }

        }
        /// <summary>
        /// Runs the date commit logic for programmatic picks as well. For futures the expiry
        /// completes the contract, so the subscription is restarted here.
        /// </summary>
        private void cmbDateLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDateLeg1.SelectedItem != null && !(cmbDateLeg1.SelectedItem.Equals("")))
            {
                cmbDateLeg1_SelectionChangeCommitted(sender, e);
            }
            // For options, the restart happens instead when the strike or option type changes.
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("FUT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }


        }

        /// <summary>
        /// StartSubscribe reads only leg 1's combos, so a leg 2 date change re-subscribes to leg
        /// 1's contract.
        /// </summary>
        private void cmbDateLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDateLeg2.SelectedItem != null && !(cmbDateLeg2.SelectedItem.Equals("")))
            {
                cmbDateLeg2_SelectionChangeCommitted(sender, e);
            }
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("FUT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }
        /// <summary>
        /// A new option type makes the old price irrelevant. For options, the contract is now
        /// complete enough to re-subscribe.
        /// </summary>
        private void cmbOptTypeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPriceLeg1.Text = "";
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }
        private void cmbOptTypeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtPriceLeg2.Text = "";
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }

        /// <summary>
        /// Strike changes re-subscribe for option legs only; both strike handlers subscribe to leg
        /// 1's contract.
        /// </summary>
        private void cmbStrikeLeg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg1.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }
        private void cmbStrikeLeg2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbInsttypeLeg2.SelectedItem.ToString().StartsWith("OPT"))
            {
                Stopsubscribe();
                StartSubscribe();
            }
        }
        #endregion

        /// <summary>
        /// The close is cancelled so the window is not destroyed here. Closing always goes through
        /// btnClose_Click and then the MDI parent's handler.
        /// </summary>
        private void FOSpreadOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            btnClose_Click(null, null);
        }

        /// <summary>
        /// Plus and minus keys are blocked in the symbol boxes.
        /// </summary>
        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox cb = (ComboBox)sender;
            if (Object.Equals(e.KeyChar, '+') || Object.Equals((e.KeyChar), '-'))
            {
                e.Handled = true;
            }

        }

        /// <summary>
        /// Puts the caret right after the DealerLoc prefix, with nothing selected, when the client
        /// box gets focus.
        /// </summary>
        private void txtClientId_Enter(object sender, EventArgs e)
        {
            txtClientIdLeg1.Select(DealerLoc.Length, 0);
        }
        #region FO spread order Form Methods

        /// <summary>
        /// Focuses leg 1's quantity with its text selected, so typing replaces the lot-based
        /// default.
        /// </summary>
        private void setQtyLotFocus()
        {
            txtQtyLeg1.Focus();
            txtQtyLeg1.SelectAll();
        }
        #endregion

        /// <summary>
        /// Subscribes to live data for leg 1's contract. It builds a record from leg 1's combos,
        /// resolves its RIC, attaches this form for display and subscribes. Callers run
        /// Stopsubscribe first so only one subscription is held.
        /// </summary>
        public void StartSubscribe()
        {
            try
            {
                
                RecCiRecord = new CiRecord();
                
                recUpd = new RecordUpdater();
                RecCiRecord.p_Exchange = "NSEFO";
                // The flag becomes true only after Subscribe returns. If any step throws,
                // Stopsubscribe will not try to unsubscribe.
                subscribe = false;
               RecCiRecord.p_expDate = cmbDateLeg1.Text;
                RecCiRecord.p_instType = cmbInsttypeLeg1.Text;
                RecCiRecord.p_strName = cmbSymbolLeg1.Text;
                RecCiRecord.p_strikePrice = cmbStrikeLeg1.Text;
                RecCiRecord.p_optType = cmbOptTypeLeg1.Text;
               
                // The helper is re-read from CurrentExchanges; a missing NSEFO key throws and is
                // logged below.
                a_ExgHelper = MdiTrading.CurrentExchanges[RecCiRecord.p_Exchange];
                                  
              a_ExgHelper.GetRIC(ref RecCiRecord, "FD");
               
                RecCiRecord.LoadFIDs(MdiTrading.WatchFid);
                RecCiRecord.setVenueDisplayFormat  = a_ExgHelper.SetGetPrecision;
                RecCiRecord.SetFieldDisplayFormat();
                RecCiRecord.SetDisplayForm(this);
                recUpd.ListenSubject = RecCiRecord.p_RIC;
                recUpd.RemoveSubject = RecCiRecord.p_RIC;
                recUpd.SetDisplayRecord(ref RecCiRecord);
                recUpd.Subscribe();
                subscribe = true;

                
            }
            catch(Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, e.ToString());
                
            }
        }
        /// <summary>
        /// Feed updates are posted with BeginInvoke, so DoUpdate runs on the thread that owns the
        /// form whatever thread called this. A disposed form is skipped.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            try
            {
                if (!IsDisposed)
                {
                    DoUpdateDelegate update = new DoUpdateDelegate(DoUpdate);
                    BeginInvoke(update, rec);
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Order form data updation error");
            }


        }
        
        /// <summary>
        /// Keeps only field 10 of the record as lastTradePrice; a missing field throws and is
        /// logged.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
                try
                  {
                        double.TryParse(a_rec.GetFieldByFid(10).p_Data.ToString(),out lastTradePrice);
                  }
                 catch (Exception e)
                 {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Update Data : " + e.ToString());
                 }

         }
        
     /// <summary>
     /// Unsubscribes only when a subscription succeeded, then resets the held price and clears the
     /// record so old data is not shown.
     /// </summary>
     public void Stopsubscribe()
      {
             if (recUpd != null)
            {
            if (subscribe)
            {
                recUpd.UnSubscribe();
                lastTradePrice = 0;

            }
            if (RecCiRecord != null)
                RecCiRecord.ResetContent();


              }
        }

     /// <summary>
     /// Live record for leg 1's contract, replaced on each StartSubscribe.
     /// </summary>
     CiRecord RecCiRecord;
     /// <summary>
     /// True only between a successful Subscribe and the next Stopsubscribe.
     /// </summary>
     private bool subscribe;
    private double lastTradePrice;
     private RecordUpdater recUpd;
     public string ClientCode;
     public string SymbolCode;
     public string Quantity;
    public string Price;
    /// <summary>
    /// Number of lots in leg 1's quantity, kept as text. Within this class it is set only by the
    /// two fill methods and the quantity arrow keys.
    /// </summary>
    public string LotZize;
    private bool IsBatch;
    /// <summary>
    /// Up and Down arrows in the quantity box step it by whole lots, using LotZize as the count and
    /// actQty as the lot size. Nothing happens when the box is empty or the count is not positive.
    /// </summary>
    private void txtLot_KeyDown(object sender, KeyEventArgs e)
    {
        TextBox txt = (TextBox)sender;
        long newLot;
        long.TryParse (txtQtyLeg1.Text.ToString(),out newLot);
        long curLot;
        long.TryParse (LotZize, out curLot);
         try
         {
             if (!txt.Text.Equals("")&&curLot>0)
             {
                 // The quantity is recomputed from the lot count, so digits typed by hand are
                 // replaced by count times lot. For example, lot 50 and count 2 give 100, and Up
                 // then gives 150 with count 3.
                 newLot = actQty *curLot;
                 if (e.KeyCode == Keys.Up)
                 {
                   
                         newLot += actQty;
                         curLot +=1 ;
                     txtQtyLeg1.Text = newLot.ToString();
                     LotZize = curLot.ToString();
                     txt.SelectionStart = txt.TextLength;
                         e.Handled = true;
                     }
                    
                 
                 else if (e.KeyCode == Keys.Down)
                 {
                     // Down never goes below one lot: count 2 and lot 50 go from 100 to 50, and
                     // count 1 stays as it is.
                     if (curLot >1)
                     {
                         newLot -= actQty;
                         curLot -= 1;
                         txtQtyLeg1.Text = newLot.ToString();
                         LotZize = curLot.ToString();
                         txt.SelectionStart = txt.TextLength;
                     }
                 }
             }
         }
         catch (System.FormatException)
         {
             MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
             txt.Focus();
         }
     }
    /// <summary>
    /// Leg 2 quantity always mirrors leg 1; leg 2's box is disabled in the designer.
    /// </summary>
    private void txtQtyLeg1_TextChanged(object sender, EventArgs e)
    {
        txtQtyLeg2.Text = txtQtyLeg1.Text;
    }

    /// <summary>
    /// Leg 2 price mirrors leg 1, including the formatting applied when leg 1 loses focus.
    /// </summary>
    private void txtPriceLeg1_TextChanged(object sender, EventArgs e)
    {
        txtPriceLeg2.Text = txtPriceLeg1.Text;
    }

    /// <summary>
    /// Leg 2 client code mirrors leg 1, so both legs go out for the same client.
    /// </summary>
    private void txtClientIdLeg1_TextChanged(object sender, EventArgs e)
    {
        txtClientIdLeg2.Text = txtClientIdLeg1.Text;
    }

   /// <summary>
   /// When a dealer or sales dealer leaves a non-empty client box, the client's trade name is
   /// looked up and shown after the caption padded to 90 characters.
   /// </summary>
   void txtClientId_Leave(object sender, System.EventArgs e)
        {

             if (!txtClientIdLeg1.Text.Trim().Equals("") && ClientDetails.ClientDtl != null)
                    {
                        if (MdiTrading.UserDetails.GetRoleID() == (int)RoleType.Sales_Dealer || MdiTrading.UserDetails.GetRoleID() == (int)RoleType.Dealer)
                        {
                            TradeCodes tradeCodes = new TradeCodes();
                            TradeName = tradeCodes.GetTradeName(txtClientIdLeg1.Text.Trim());
                            this.Text = "FOSPREAD".PadRight(90) + TradeName;
                        }
                    }     
            
             
        }

    #region Component Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        // Releases the designer's component container, which owns the context menu, before the
        // base form disposes.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    /// 
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FOSpreadOrder));
        this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.cmbStrikeLeg2 = new System.Windows.Forms.ComboBox();
        this.cmbOptTypeLeg2 = new System.Windows.Forms.ComboBox();
        this.cmbStrikeLeg1 = new System.Windows.Forms.ComboBox();
        this.lblBuySell = new System.Windows.Forms.Label();
        this.cmbOptTypeLeg1 = new System.Windows.Forms.ComboBox();
        this.lblOptType = new System.Windows.Forms.Label();
        this.StrikePrice = new System.Windows.Forms.Label();
        this.cmbInsttypeLeg2 = new System.Windows.Forms.ComboBox();
        this.cmbInsttypeLeg1 = new System.Windows.Forms.ComboBox();
        this.lblInstType1 = new System.Windows.Forms.Label();
        this.cmbBuySellLeg2 = new System.Windows.Forms.ComboBox();
        this.cmbBuySellLeg1 = new System.Windows.Forms.ComboBox();
        this.txtQtyLeg1 = new System.Windows.Forms.TextBox();
        this.txtQtyLeg2 = new System.Windows.Forms.TextBox();
        this.lblQty = new System.Windows.Forms.Label();
        this.cmbDateLeg2 = new System.Windows.Forms.ComboBox();
        this.cmbSymbolLeg2 = new System.Windows.Forms.ComboBox();
        this.txtPriceLeg2 = new System.Windows.Forms.TextBox();
        this.cmbDateLeg1 = new System.Windows.Forms.ComboBox();
        this.lblPrice = new System.Windows.Forms.Label();
        this.cmbSymbolLeg1 = new System.Windows.Forms.ComboBox();
        this.lblExpDate = new System.Windows.Forms.Label();
        this.lblSymbol = new System.Windows.Forms.Label();
        this.txtPriceLeg1 = new System.Windows.Forms.TextBox();
        this.lblLeg2 = new System.Windows.Forms.Label();
        this.lblLeg1 = new System.Windows.Forms.Label();
        this.btnSubmit = new System.Windows.Forms.Button();
        this.btnClear = new System.Windows.Forms.Button();
        this.btnClose = new System.Windows.Forms.Button();
        this.gBoxBuySell = new System.Windows.Forms.GroupBox();
        this.rdbtnSell = new System.Windows.Forms.RadioButton();
        this.rdbtnBuy = new System.Windows.Forms.RadioButton();
        this.txtClientIdLeg1 = new System.Windows.Forms.TextBox();
        this.lblClientID = new System.Windows.Forms.Label();
        this.txtClientIdLeg2 = new System.Windows.Forms.TextBox();
        this.gBoxBuySell.SuspendLayout();
        this.SuspendLayout();
        // 
        // contextMenuStrip1
        // 
        this.contextMenuStrip1.Name = "contextMenuStrip1";
        this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
        // 
        // cmbStrikeLeg2
        // 
        this.cmbStrikeLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.cmbStrikeLeg2.DropDownHeight = 144;
        this.cmbStrikeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbStrikeLeg2.Enabled = false;
        this.cmbStrikeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbStrikeLeg2.FormattingEnabled = true;
        this.cmbStrikeLeg2.IntegralHeight = false;
        this.cmbStrikeLeg2.Location = new System.Drawing.Point(461, 39);
        this.cmbStrikeLeg2.MaxDropDownItems = 5;
        this.cmbStrikeLeg2.Name = "cmbStrikeLeg2";
        this.cmbStrikeLeg2.Size = new System.Drawing.Size(63, 21);
        this.cmbStrikeLeg2.TabIndex = 16;
        this.cmbStrikeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbStrikeLeg2_SelectedIndexChanged);
        this.cmbStrikeLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
        // 
        // cmbOptTypeLeg2
        // 
        this.cmbOptTypeLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.cmbOptTypeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbOptTypeLeg2.Enabled = false;
        this.cmbOptTypeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbOptTypeLeg2.FormattingEnabled = true;
        this.cmbOptTypeLeg2.Location = new System.Drawing.Point(528, 39);
        this.cmbOptTypeLeg2.Name = "cmbOptTypeLeg2";
        this.cmbOptTypeLeg2.Size = new System.Drawing.Size(55, 21);
        this.cmbOptTypeLeg2.TabIndex = 17;
        this.cmbOptTypeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbOptTypeLeg2_SelectedIndexChanged);
        // 
        // cmbStrikeLeg1
        // 
        this.cmbStrikeLeg1.BackColor = System.Drawing.SystemColors.Window;
        this.cmbStrikeLeg1.DropDownHeight = 144;
        this.cmbStrikeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbStrikeLeg1.Enabled = false;
        this.cmbStrikeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbStrikeLeg1.FormattingEnabled = true;
        this.cmbStrikeLeg1.IntegralHeight = false;
        this.cmbStrikeLeg1.Location = new System.Drawing.Point(461, 17);
        this.cmbStrikeLeg1.MaxDropDownItems = 5;
        this.cmbStrikeLeg1.Name = "cmbStrikeLeg1";
        this.cmbStrikeLeg1.Size = new System.Drawing.Size(63, 21);
        this.cmbStrikeLeg1.TabIndex = 7;
        this.cmbStrikeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbStrikeLeg1_SelectedIndexChanged);
        this.cmbStrikeLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbStrike_KeyDown);
        // 
        // lblBuySell
        // 
        this.lblBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblBuySell.ForeColor = System.Drawing.Color.White;
        this.lblBuySell.Location = new System.Drawing.Point(97, 3);
        this.lblBuySell.Name = "lblBuySell";
        this.lblBuySell.Size = new System.Drawing.Size(48, 13);
        this.lblBuySell.TabIndex = 228;
        this.lblBuySell.Text = "Buy/Sell";
        // 
        // cmbOptTypeLeg1
        // 
        this.cmbOptTypeLeg1.BackColor = System.Drawing.SystemColors.Window;
        this.cmbOptTypeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbOptTypeLeg1.Enabled = false;
        this.cmbOptTypeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbOptTypeLeg1.FormattingEnabled = true;
        this.cmbOptTypeLeg1.Location = new System.Drawing.Point(528, 17);
        this.cmbOptTypeLeg1.Name = "cmbOptTypeLeg1";
        this.cmbOptTypeLeg1.Size = new System.Drawing.Size(55, 21);
        this.cmbOptTypeLeg1.TabIndex = 8;
        this.cmbOptTypeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbOptTypeLeg1_SelectedIndexChanged);
        // 
        // lblOptType
        // 
        this.lblOptType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblOptType.ForeColor = System.Drawing.Color.White;
        this.lblOptType.Location = new System.Drawing.Point(528, 3);
        this.lblOptType.Name = "lblOptType";
        this.lblOptType.Size = new System.Drawing.Size(53, 13);
        this.lblOptType.TabIndex = 230;
        this.lblOptType.Text = "Opt.Type";
        // 
        // StrikePrice
        // 
        this.StrikePrice.AutoSize = true;
        this.StrikePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.StrikePrice.ForeColor = System.Drawing.Color.White;
        this.StrikePrice.Location = new System.Drawing.Point(461, 3);
        this.StrikePrice.Name = "StrikePrice";
        this.StrikePrice.Size = new System.Drawing.Size(60, 13);
        this.StrikePrice.TabIndex = 229;
        this.StrikePrice.Text = "Strike Price";
        // 
        // cmbInsttypeLeg2
        // 
        this.cmbInsttypeLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.cmbInsttypeLeg2.DropDownHeight = 144;
        this.cmbInsttypeLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbInsttypeLeg2.Enabled = false;
        this.cmbInsttypeLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbInsttypeLeg2.FormattingEnabled = true;
        this.cmbInsttypeLeg2.IntegralHeight = false;
        this.cmbInsttypeLeg2.Location = new System.Drawing.Point(156, 39);
        this.cmbInsttypeLeg2.MaxDropDownItems = 5;
        this.cmbInsttypeLeg2.Name = "cmbInsttypeLeg2";
        this.cmbInsttypeLeg2.Size = new System.Drawing.Size(100, 21);
        this.cmbInsttypeLeg2.TabIndex = 13;
        this.cmbInsttypeLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbInstTypeLeg2_SelectionChangeCommitted);
        this.cmbInsttypeLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbInstTypeLeg2_SelectedIndexChanged);
        this.cmbInsttypeLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
        // 
        // cmbInsttypeLeg1
        // 
        this.cmbInsttypeLeg1.BackColor = System.Drawing.SystemColors.Window;
        this.cmbInsttypeLeg1.DropDownHeight = 144;
        this.cmbInsttypeLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbInsttypeLeg1.Enabled = false;
        this.cmbInsttypeLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbInsttypeLeg1.FormattingEnabled = true;
        this.cmbInsttypeLeg1.IntegralHeight = false;
        this.cmbInsttypeLeg1.Location = new System.Drawing.Point(156, 17);
        this.cmbInsttypeLeg1.MaxDropDownItems = 4;
        this.cmbInsttypeLeg1.Name = "cmbInsttypeLeg1";
        this.cmbInsttypeLeg1.Size = new System.Drawing.Size(100, 21);
        this.cmbInsttypeLeg1.TabIndex = 4;
        this.cmbInsttypeLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbInstTypeLeg1_SelectionChangeCommitted);
        this.cmbInsttypeLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbInstTypeLeg1_SelectedIndexChanged);
        this.cmbInsttypeLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbInstType_KeyDown);
        // 
        // lblInstType1
        // 
        this.lblInstType1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblInstType1.ForeColor = System.Drawing.Color.White;
        this.lblInstType1.Location = new System.Drawing.Point(156, 3);
        this.lblInstType1.Name = "lblInstType1";
        this.lblInstType1.Size = new System.Drawing.Size(70, 13);
        this.lblInstType1.TabIndex = 227;
        this.lblInstType1.Text = "Inst Type";
        // 
        // cmbBuySellLeg2
        // 
        this.cmbBuySellLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.cmbBuySellLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbBuySellLeg2.Enabled = false;
        this.cmbBuySellLeg2.FormattingEnabled = true;
        this.cmbBuySellLeg2.Items.AddRange(new object[] {
            "BUY",
            "SELL"});
        this.cmbBuySellLeg2.Location = new System.Drawing.Point(97, 39);
        this.cmbBuySellLeg2.Name = "cmbBuySellLeg2";
        this.cmbBuySellLeg2.Size = new System.Drawing.Size(55, 21);
        this.cmbBuySellLeg2.TabIndex = 12;
        // 
        // cmbBuySellLeg1
        // 
        this.cmbBuySellLeg1.BackColor = System.Drawing.SystemColors.Window;
        this.cmbBuySellLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbBuySellLeg1.Enabled = false;
        this.cmbBuySellLeg1.FormattingEnabled = true;
        this.cmbBuySellLeg1.Items.AddRange(new object[] {
            "BUY",
            "SELL"});
        this.cmbBuySellLeg1.Location = new System.Drawing.Point(97, 17);
        this.cmbBuySellLeg1.Name = "cmbBuySellLeg1";
        this.cmbBuySellLeg1.Size = new System.Drawing.Size(55, 21);
        this.cmbBuySellLeg1.TabIndex = 3;
        // 
        // txtQtyLeg1
        // 
        this.txtQtyLeg1.BackColor = System.Drawing.Color.White;
        this.txtQtyLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtQtyLeg1.Location = new System.Drawing.Point(587, 17);
        this.txtQtyLeg1.MaxLength = 10;
        this.txtQtyLeg1.Name = "txtQtyLeg1";
        this.txtQtyLeg1.Size = new System.Drawing.Size(54, 21);
        this.txtQtyLeg1.TabIndex = 9;
        this.txtQtyLeg1.TextChanged += new System.EventHandler(this.txtQtyLeg1_TextChanged);
        this.txtQtyLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtLot_KeyDown);
        this.txtQtyLeg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
        // 
        // txtQtyLeg2
        // 
        this.txtQtyLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.txtQtyLeg2.Enabled = false;
        this.txtQtyLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtQtyLeg2.Location = new System.Drawing.Point(587, 39);
        this.txtQtyLeg2.MaxLength = 10;
        this.txtQtyLeg2.Name = "txtQtyLeg2";
        this.txtQtyLeg2.Size = new System.Drawing.Size(54, 21);
        this.txtQtyLeg2.TabIndex = 18;
        this.txtQtyLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckQtyvalue);
        // 
        // lblQty
        // 
        this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblQty.ForeColor = System.Drawing.Color.White;
        this.lblQty.Location = new System.Drawing.Point(587, 3);
        this.lblQty.Name = "lblQty";
        this.lblQty.Size = new System.Drawing.Size(54, 13);
        this.lblQty.TabIndex = 226;
        this.lblQty.Text = "Qty";
        // 
        // cmbDateLeg2
        // 
        this.cmbDateLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.cmbDateLeg2.DropDownHeight = 144;
        this.cmbDateLeg2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbDateLeg2.Enabled = false;
        this.cmbDateLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbDateLeg2.FormattingEnabled = true;
        this.cmbDateLeg2.IntegralHeight = false;
        this.cmbDateLeg2.Location = new System.Drawing.Point(364, 39);
        this.cmbDateLeg2.MaxDropDownItems = 5;
        this.cmbDateLeg2.Name = "cmbDateLeg2";
        this.cmbDateLeg2.Size = new System.Drawing.Size(93, 21);
        this.cmbDateLeg2.TabIndex = 15;
        this.cmbDateLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbDateLeg2_SelectionChangeCommitted);
        this.cmbDateLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbDateLeg2_SelectedIndexChanged);
        this.cmbDateLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
        // 
        // cmbSymbolLeg2
        // 
        this.cmbSymbolLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.cmbSymbolLeg2.DropDownHeight = 144;
        this.cmbSymbolLeg2.Enabled = false;
        this.cmbSymbolLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbSymbolLeg2.FormattingEnabled = true;
        this.cmbSymbolLeg2.IntegralHeight = false;
        this.cmbSymbolLeg2.Location = new System.Drawing.Point(260, 39);
        this.cmbSymbolLeg2.MaxDropDownItems = 5;
        this.cmbSymbolLeg2.Name = "cmbSymbolLeg2";
        this.cmbSymbolLeg2.Size = new System.Drawing.Size(100, 21);
        this.cmbSymbolLeg2.TabIndex = 14;
        this.cmbSymbolLeg2.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbolLeg2_SelectionChangeCommitted);
        this.cmbSymbolLeg2.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolLeg2_SelectedIndexChanged);
        this.cmbSymbolLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
        this.cmbSymbolLeg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
        this.cmbSymbolLeg2.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
        // 
        // txtPriceLeg2
        // 
        this.txtPriceLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.txtPriceLeg2.Enabled = false;
        this.txtPriceLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtPriceLeg2.Location = new System.Drawing.Point(645, 39);
        this.txtPriceLeg2.MaxLength = 10;
        this.txtPriceLeg2.Name = "txtPriceLeg2";
        this.txtPriceLeg2.Size = new System.Drawing.Size(54, 21);
        this.txtPriceLeg2.TabIndex = 19;
        this.txtPriceLeg2.Leave += new System.EventHandler(this.txtPrice_Leave);
        this.txtPriceLeg2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
        this.txtPriceLeg2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
        // 
        // cmbDateLeg1
        // 
        this.cmbDateLeg1.BackColor = System.Drawing.SystemColors.Window;
        this.cmbDateLeg1.DropDownHeight = 144;
        this.cmbDateLeg1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cmbDateLeg1.Enabled = false;
        this.cmbDateLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbDateLeg1.FormattingEnabled = true;
        this.cmbDateLeg1.IntegralHeight = false;
        this.cmbDateLeg1.Location = new System.Drawing.Point(364, 17);
        this.cmbDateLeg1.MaxDropDownItems = 5;
        this.cmbDateLeg1.Name = "cmbDateLeg1";
        this.cmbDateLeg1.Size = new System.Drawing.Size(93, 21);
        this.cmbDateLeg1.TabIndex = 6;
        this.cmbDateLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbDateLeg1_SelectionChangeCommitted);
        this.cmbDateLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbDateLeg1_SelectedIndexChanged);
        this.cmbDateLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbDate_KeyDown);
        // 
        // lblPrice
        // 
        this.lblPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblPrice.ForeColor = System.Drawing.Color.White;
        this.lblPrice.Location = new System.Drawing.Point(645, 3);
        this.lblPrice.Name = "lblPrice";
        this.lblPrice.Size = new System.Drawing.Size(56, 13);
        this.lblPrice.TabIndex = 222;
        this.lblPrice.Text = "Price Diff";
        // 
        // cmbSymbolLeg1
        // 
        this.cmbSymbolLeg1.BackColor = System.Drawing.SystemColors.Window;
        this.cmbSymbolLeg1.DropDownHeight = 144;
        this.cmbSymbolLeg1.Enabled = false;
        this.cmbSymbolLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmbSymbolLeg1.IntegralHeight = false;
        this.cmbSymbolLeg1.Location = new System.Drawing.Point(260, 17);
        this.cmbSymbolLeg1.MaxDropDownItems = 5;
        this.cmbSymbolLeg1.Name = "cmbSymbolLeg1";
        this.cmbSymbolLeg1.Size = new System.Drawing.Size(100, 21);
        this.cmbSymbolLeg1.TabIndex = 5;
        this.cmbSymbolLeg1.SelectionChangeCommitted += new System.EventHandler(this.cmbSymbolLeg1_SelectionChangeCommitted);
        this.cmbSymbolLeg1.SelectedIndexChanged += new System.EventHandler(this.cmbSymbolLeg1_SelectedIndexChanged);
        this.cmbSymbolLeg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cmbSymbol_KeyPress);
        this.cmbSymbolLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbSymbol_KeyDown);
        this.cmbSymbolLeg1.TextChanged += new System.EventHandler(this.cmbSymbol_TextChanged);
        // 
        // lblExpDate
        // 
        this.lblExpDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblExpDate.ForeColor = System.Drawing.Color.White;
        this.lblExpDate.Location = new System.Drawing.Point(364, 3);
        this.lblExpDate.Name = "lblExpDate";
        this.lblExpDate.Size = new System.Drawing.Size(65, 13);
        this.lblExpDate.TabIndex = 224;
        this.lblExpDate.Text = "Exp.Date";
        // 
        // lblSymbol
        // 
        this.lblSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblSymbol.ForeColor = System.Drawing.Color.White;
        this.lblSymbol.Location = new System.Drawing.Point(260, 3);
        this.lblSymbol.Name = "lblSymbol";
        this.lblSymbol.Size = new System.Drawing.Size(49, 13);
        this.lblSymbol.TabIndex = 223;
        this.lblSymbol.Text = "Symbol";
        // 
        // txtPriceLeg1
        // 
        this.txtPriceLeg1.BackColor = System.Drawing.Color.White;
        this.txtPriceLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtPriceLeg1.Location = new System.Drawing.Point(645, 17);
        this.txtPriceLeg1.MaxLength = 10;
        this.txtPriceLeg1.Name = "txtPriceLeg1";
        this.txtPriceLeg1.Size = new System.Drawing.Size(54, 21);
        this.txtPriceLeg1.TabIndex = 10;
        this.txtPriceLeg1.TextChanged += new System.EventHandler(this.txtPriceLeg1_TextChanged);
        this.txtPriceLeg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyDown);
        this.txtPriceLeg1.Leave += new System.EventHandler(this.txtPrice_Leave);
        this.txtPriceLeg1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnPrice_KeyUp);
        this.txtPriceLeg1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckPricevalue);
        // 
        // lblLeg2
        // 
        this.lblLeg2.AutoSize = true;
        this.lblLeg2.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblLeg2.Location = new System.Drawing.Point(77, 43);
        this.lblLeg2.Name = "lblLeg2";
        this.lblLeg2.Size = new System.Drawing.Size(19, 13);
        this.lblLeg2.TabIndex = 203;
        this.lblLeg2.Text = "L2";
        // 
        // lblLeg1
        // 
        this.lblLeg1.AutoSize = true;
        this.lblLeg1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
        this.lblLeg1.Location = new System.Drawing.Point(77, 21);
        this.lblLeg1.Name = "lblLeg1";
        this.lblLeg1.Size = new System.Drawing.Size(19, 13);
        this.lblLeg1.TabIndex = 202;
        this.lblLeg1.Text = "L1";
        // 
        // btnSubmit
        // 
        this.btnSubmit.BackColor = System.Drawing.SystemColors.ButtonFace;
        this.btnSubmit.FlatAppearance.BorderColor = System.Drawing.Color.White;
        this.btnSubmit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
        this.btnSubmit.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnSubmit.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnSubmit.Location = new System.Drawing.Point(601, 62);
        this.btnSubmit.Name = "btnSubmit";
        this.btnSubmit.Size = new System.Drawing.Size(55, 24);
        this.btnSubmit.TabIndex = 21;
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
        this.btnClear.Location = new System.Drawing.Point(656, 62);
        this.btnClear.Name = "btnClear";
        this.btnClear.Size = new System.Drawing.Size(55, 24);
        this.btnClear.TabIndex = 22;
        this.btnClear.Text = "Cl&ear";
        this.btnClear.UseVisualStyleBackColor = true;
        this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
        // 
        // btnClose
        // 
        this.btnClose.BackColor = System.Drawing.SystemColors.Control;
        this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.White;
        this.btnClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
        this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.btnClose.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btnClose.Location = new System.Drawing.Point(711, 62);
        this.btnClose.Name = "btnClose";
        this.btnClose.Size = new System.Drawing.Size(55, 24);
        this.btnClose.TabIndex = 23;
        this.btnClose.Text = "C&lose";
        this.btnClose.UseVisualStyleBackColor = true;
        this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
        // 
        // gBoxBuySell
        // 
        this.gBoxBuySell.Controls.Add(this.rdbtnSell);
        this.gBoxBuySell.Controls.Add(this.rdbtnBuy);
        this.gBoxBuySell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gBoxBuySell.ForeColor = System.Drawing.Color.White;
        this.gBoxBuySell.Location = new System.Drawing.Point(4, 4);
        this.gBoxBuySell.Name = "gBoxBuySell";
        this.gBoxBuySell.Size = new System.Drawing.Size(73, 64);
        this.gBoxBuySell.TabIndex = 0;
        this.gBoxBuySell.TabStop = false;
        this.gBoxBuySell.Text = "Buy/Sell";
        // 
        // rdbtnSell
        // 
        this.rdbtnSell.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rdbtnSell.ForeColor = System.Drawing.Color.White;
        this.rdbtnSell.Location = new System.Drawing.Point(8, 36);
        this.rdbtnSell.Name = "rdbtnSell";
        this.rdbtnSell.Size = new System.Drawing.Size(53, 17);
        this.rdbtnSell.TabIndex = 2;
        this.rdbtnSell.Text = "Sell";
        this.rdbtnSell.UseVisualStyleBackColor = false;
        this.rdbtnSell.CheckedChanged += new System.EventHandler(this.rdbtnSell_CheckedChanged);
        // 
        // rdbtnBuy
        // 
        this.rdbtnBuy.Checked = true;
        this.rdbtnBuy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.rdbtnBuy.ForeColor = System.Drawing.Color.White;
        this.rdbtnBuy.Location = new System.Drawing.Point(8, 16);
        this.rdbtnBuy.Name = "rdbtnBuy";
        this.rdbtnBuy.Size = new System.Drawing.Size(53, 17);
        this.rdbtnBuy.TabIndex = 1;
        this.rdbtnBuy.TabStop = true;
        this.rdbtnBuy.Text = "Buy";
        this.rdbtnBuy.UseVisualStyleBackColor = false;
        this.rdbtnBuy.CheckedChanged += new System.EventHandler(this.rdbtnBuy_CheckedChanged);
        // 
        // txtClientIdLeg1
        // 
        this.txtClientIdLeg1.BackColor = System.Drawing.Color.White;
        this.txtClientIdLeg1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtClientIdLeg1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtClientIdLeg1.Location = new System.Drawing.Point(703, 17);
        this.txtClientIdLeg1.Name = "txtClientIdLeg1";
        this.txtClientIdLeg1.Size = new System.Drawing.Size(62, 21);
        this.txtClientIdLeg1.TabIndex = 11;
        this.txtClientIdLeg1.TextChanged += new System.EventHandler(this.txtClientIdLeg1_TextChanged);
        this.txtClientIdLeg1.Leave += new System.EventHandler(this.txtClientId_Leave);
        this.txtClientIdLeg1.Enter += new System.EventHandler(this.txtClientId_Enter);
        // 
        // lblClientID
        // 
        this.lblClientID.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lblClientID.ForeColor = System.Drawing.Color.White;
        this.lblClientID.Location = new System.Drawing.Point(700, 3);
        this.lblClientID.Name = "lblClientID";
        this.lblClientID.Size = new System.Drawing.Size(68, 13);
        this.lblClientID.TabIndex = 236;
        this.lblClientID.Text = "Client Code";
        // 
        // txtClientIdLeg2
        // 
        this.txtClientIdLeg2.BackColor = System.Drawing.SystemColors.Window;
        this.txtClientIdLeg2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
        this.txtClientIdLeg2.Enabled = false;
        this.txtClientIdLeg2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.txtClientIdLeg2.Location = new System.Drawing.Point(703, 39);
        this.txtClientIdLeg2.Name = "txtClientIdLeg2";
        this.txtClientIdLeg2.Size = new System.Drawing.Size(62, 21);
        this.txtClientIdLeg2.TabIndex = 20;
        // 
        // FOSpreadOrder
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.Highlight;
        this.ClientSize = new System.Drawing.Size(766, 88);
        this.ContextMenuStrip = this.contextMenuStrip1;
        this.Controls.Add(this.txtClientIdLeg2);
        this.Controls.Add(this.txtClientIdLeg1);
        this.Controls.Add(this.lblClientID);
        this.Controls.Add(this.gBoxBuySell);
        this.Controls.Add(this.btnSubmit);
        this.Controls.Add(this.btnClear);
        this.Controls.Add(this.btnClose);
        this.Controls.Add(this.cmbStrikeLeg2);
        this.Controls.Add(this.cmbOptTypeLeg2);
        this.Controls.Add(this.cmbStrikeLeg1);
        this.Controls.Add(this.lblBuySell);
        this.Controls.Add(this.cmbOptTypeLeg1);
        this.Controls.Add(this.lblOptType);
        this.Controls.Add(this.StrikePrice);
        this.Controls.Add(this.cmbInsttypeLeg2);
        this.Controls.Add(this.cmbInsttypeLeg1);
        this.Controls.Add(this.lblInstType1);
        this.Controls.Add(this.cmbBuySellLeg2);
        this.Controls.Add(this.cmbBuySellLeg1);
        this.Controls.Add(this.txtQtyLeg1);
        this.Controls.Add(this.txtQtyLeg2);
        this.Controls.Add(this.lblQty);
        this.Controls.Add(this.cmbDateLeg2);
        this.Controls.Add(this.cmbSymbolLeg2);
        this.Controls.Add(this.txtPriceLeg2);
        this.Controls.Add(this.cmbDateLeg1);
        this.Controls.Add(this.lblPrice);
        this.Controls.Add(this.cmbSymbolLeg1);
        this.Controls.Add(this.lblExpDate);
        this.Controls.Add(this.lblSymbol);
        this.Controls.Add(this.txtPriceLeg1);
        this.Controls.Add(this.lblLeg2);
        this.Controls.Add(this.lblLeg1);
        this.ForeColor = System.Drawing.SystemColors.ActiveCaption;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "FOSpreadOrder";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
        this.Text = "FOSpreadOrder";
        this.Load += new System.EventHandler(this.FOSpreadOrder_Load);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FOSpreadOrder_FormClosing);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OrderFOSpreadOrder_KeyDown);
        this.gBoxBuySell.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion

     


         /// <summary>
         /// Signature used to marshal DoUpdate onto the form's thread from UpdateWatch.
         /// </summary>
         private delegate void DoUpdateDelegate(CiRecord a_rec);
    
         
      
    }
}

/*
 * Runs a fixed-size order-entry window for BSE cash-market orders and sends each order through
 * OnlineClientOrd as either a new order or a modification. The constructor binds the product and
 * price-condition lists and takes the BSE ExchangeHelper from MdiTrading.CurrentExchanges; that
 * helper later supplies series, scrip codes and tick sizes. One FillOrder overload prefills a new
 * order from a market record; the other loads an existing OrderInfo and sets the modify and batch
 * flags, which SubmitOrder and CloseWithoutModify then read, so it must run before those calls for
 * a modify to carry the right transaction id. SubmitOrder asks ValidateOrder to check the controls
 * and fill a fresh OrderInfo before anything is sent. Key handlers restrict what can be typed, and
 * the context menu and Load apply and persist the font style and window position through
 * SaveAndRestore3.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Trading;
using OMSMessagingAPI.Messages;
using C1.Win.C1FlexGrid;

namespace OnlineClientReports
{
    public partial class OnlineOrderBSE : Form
    {
        /// <summary>
        /// Step size for the Up and Down arrow keys in the price boxes; LoadTickSize replaces this
        /// default from the exchange helper on every arrow key press.
        /// </summary>
        double TICK_SIZE = 0.01;
        /// <summary>
        /// Set only when MdiTrading.CurrentExchanges has a "BSE" entry; series, scrip code, symbol
        /// detail and tick size lookups all go through it.
        /// </summary>
        ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Rebuilt on every submit or save and filled by ValidateOrder only when validation passes.
        /// </summary>
        OrderInfo m_OrdInfo;
        /// <summary>
        /// The order handed to the modify overload of FillOrder; SubmitOrder copies its AppType
        /// into a modify request and CloseWithoutModify saves it back to the batch.
        /// </summary>
        OrderInfo m_ModifyOrdInfo;
        OMSWrapper m_Order;
        Color Froecolorlabels;
        /// <summary>
        /// Executed quantity of the order being modified, copied into the modify request by
        /// SubmitOrder.
        /// </summary>
        double n_ExecQty = 0;
        MdiTrading m_frmMdi;
        CustomInfo pCustomInfo;
        OrderFactory m_ordFactory;
        /// <summary>
        /// Form position and font-style store; the menu handlers replace it with a new instance
        /// before each write and close its file afterwards.
        /// </summary>
        SaveAndRestore3 saveNrestre;
        public OnlineClientOrd m_OnlineOrd;
        string FormXPos;
        string FormYPos;
        /// <summary>
        /// Empty for client users; for dealers it holds the location read from connection settings
        /// and serves as the default client id and as the "nothing typed yet" marker checked on
        /// Enter.
        /// </summary>
        String DealerLoc = "";
        /// <summary>
        /// Bound to cmbProduct; the key is the value compared and sent, the value is what is shown.
        /// </summary>
        Dictionary<String, String> m_ProductType;
        /// <summary>
        /// Bound to cmbPriceCond; keys LMT, MKT and STL drive the handlers, values are resource
        /// display texts.
        /// </summary>
        Dictionary<String, String> m_PriceCond;
        /// <summary>
        /// Series that the exchange helper reports as trade-to-trade, refreshed on every LoadSeries
        /// call and checked before sending.
        /// </summary>
        List<string> TrdTTrd;
        /// <summary>
        /// True while an existing order is loaded for modification; it locks the identity fields
        /// and makes SubmitOrder send a modify.
        /// </summary>
        bool m_ModifyOrder;
        /// <summary>
        /// Set when an order is loaded from a batch; while true, closing the window writes the
        /// loaded order back to the batch.
        /// </summary>
        bool b_BatchOrder;
        /// <summary>
        /// Shared by every instance; the defaults 33 and 480 set here are replaced by Load from the
        /// saved position and by "Save Position".
        /// </summary>
        public static int xPos;
        public static int yPos;
        /// <summary>
        /// Transaction id of the order being modified, copied into the modify request.
        /// </summary>
        long m_TrandId;
        /// <summary>
        /// Keys are the entries given to cmbCode and values the entries given to cmbSymbol (see
        /// LoadSymbols); code-to-symbol lookups go through it rather than through list indexes.
        /// </summary>
        public Dictionary<String, String> SymbolCode;

        public OnlineOrderBSE(MdiTrading frmMdi, OnlineClientOrd OnlineOrd)
        {
            // InitializeComponent wires the event handlers, so the price-condition and product
            // lists must be bound next, before anything reads their SelectedValue.
            InitializeComponent();
            this.m_frmMdi = frmMdi;
            this.m_OnlineOrd = OnlineOrd;
            m_ordFactory = new OrderFactory();
            SymbolCode = new Dictionary<String, String>();
            GetPriceCond();
            GetProductType();
            saveNrestre = new SaveAndRestore3();
            OnlineOrderBSE.xPos = 33;
            OnlineOrderBSE.yPos = 480;
            // Without a BSE helper the remaining setup (symbol list, client id defaults) is
            // skipped.
            if (MdiTrading.CurrentExchanges.ContainsKey("BSE"))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges["BSE"];
            }
            else
            {
                return;
            }                             

            // Copies whatever SymbolCode holds at this point into the code and symbol combos.
            LoadSymbols();

            if (MdiTrading.UserDetails != null)
            {
                // A client user may only trade for their own code, so the box is filled with the
                // upper-cased user code and disabled; the white back colour keeps it readable when
                // disabled.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    txtClientID.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtClientID.Enabled = false;
                    txtClientID.BackColor = Color.White;
                }
                else
                {
                    // Dealers get a location prefix that ClearAll and SetCustomerInfo put into the
                    // client id box.
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                }
            }
        }

        /// <summary>
        /// Sets the window colour from product and side: CASH uses navy for buy or buy-to-cover and
        /// IndianRed for sell or short sell; INTRADAY uses SteelBlue or PaleVioletRed. Any other
        /// product keeps the colour chosen last time because Froecolorlabels is a field.
        /// </summary>
        private void ColorChange()
        {
            // Focus goes to the quantity box on every recolour, so changing side or product leaves
            // the cursor there.
            txtQty.Focus();
            this.SuspendLayout();
            // Needs cmbProduct bound to m_ProductType; SelectedValue is the dictionary key such as
            // "CASH".
            if (cmbProduct.SelectedValue.ToString().Equals("CASH"))
            {
                if (rdbtnBuy.Checked || rdbtnBuyToCover.Checked)
                {
                    Froecolorlabels = Color.Navy;
                }
                else
                {
                    Froecolorlabels = Color.IndianRed;
                }
            }
            else if (cmbProduct.SelectedValue.ToString().Equals("INTRADAY"))
            {
                if (rdbtnBuy.Checked || rdbtnBuyToCover.Checked)
                {
                    Froecolorlabels = Color.SteelBlue;
                }
                else
                {
                    Froecolorlabels = Color.PaleVioletRed;
                }
            }
            (this).BackColor = Froecolorlabels;
            (this).ResumeLayout();
        }

        private void LoadLabelColor()
        {

        }

        /// <summary>
        /// Resets only the free-entry fields; symbol, series, code, product and price condition
        /// keep their values. Client type and time condition go back to item 0, the one item each
        /// list is given in InitializeComponent.
        /// </summary>
        public void ClearAll()
        {
                cmbClientType.SelectedIndex = 0;
                cmbTimeCond.SelectedIndex = 0;
                txtDiscQty.Text = "";
                txtPrice.Text = "";
                txtQty.Text = "";
                txtTriggerPrice.Text = "";

                // Dealers get the client id rebuilt by SetCustomerInfo and start again at the
                // symbol; clients keep their fixed id and start at quantity.
                if (!MdiTrading.UserDetails.m_bClient)
                {
                    txtClientID.Text = "";
                    SetCustomerInfo();
                    cmbSymbol.Focus();
                }
                else
                {
                    SetCustomerInfo();
                    txtQty.Focus();
                }
        }

        /// <summary>
        /// Only the plain Buy or Sell radio can be chosen here; buy-to-cover and short sell are
        /// never set by this method. The group box title is looked up in resources with the product
        /// string as key.
        /// </summary>
        public void SetBuySell(bool m_bBuy,string strProduct)
        {
            if (m_bBuy)
            {
                rdbtnBuy.Checked = true;
            }
            else
            {
                rdbtnSell.Checked = true;
            }
            gboxBuySell.Text = MdiTrading.resources.GetString(strProduct);
            ColorChange();
        }

        /// <summary>
        /// Client users without customer info keep their fixed id. With customer info, client code,
        /// product and price condition come from it in upper case; otherwise a dealer's id box gets
        /// the lower-cased DealerLoc.
        /// </summary>
        public void SetCustomerInfo()
        {
            if (MdiTrading.UserDetails.m_bClient && pCustomInfo == null )
            {
                return;
            }

            if (pCustomInfo != null)
            {
                txtClientID.Text = pCustomInfo.clientCode.ToString().ToUpper();
                cmbProduct.SelectedValue = pCustomInfo.product.ToUpper();                
                cmbPriceCond.SelectedValue = pCustomInfo.orderType.ToUpper();                
            }
            else
            {
                txtClientID.Text = DealerLoc.ToLower();
            }
        }

        /// <summary>
        /// Prepares a new order: leaves modify mode, resets controls, takes side and product from
        /// the arguments and, when a market record is given, symbol, series, code and a starting
        /// price from it.
        /// </summary>
        public void FillOrder(bool m_bBuy, string strProduct, CiRecord pRec, CustomInfo pCustInfo)
        {
            try
            {
                m_ModifyOrder = false;
                SetControls(m_ModifyOrder);
                // Selects the first entry of the bound price-condition list, which also runs
                // cmbPriceCond_SelectedValueChanged to set which price boxes are enabled.
                cmbPriceCond.SelectedIndex = 0;
                this.ClearAll();
                                
                // ClearAll above called SetCustomerInfo with the value held before this
                // assignment; the new value is what later SetCustomerInfo calls see.
                this.pCustomInfo = pCustInfo;
                if (pCustInfo == null)
                {

                    // Without customer info the product comes from the caller; with it,
                    // SetCustomerInfo has already set the product.
                    cmbProduct.SelectedValue = strProduct;
                    cmbProduct.Focus();
                }
                SetBuySell(m_bBuy, strProduct);
                txtQty.Focus();
                if (pRec != null)
                {
                    cmbSymbol.Text = pRec.p_strName;
                    // The series list is rebuilt for the symbol just written, so the Contains
                    // check looks at that symbol's series.
                    LoadSeries();
                    if (cmbSeries.Items.Contains(pRec.p_strSeries))
                    {
                        cmbSeries.SelectedItem = pRec.p_strSeries;
                    }
                    cmbCode.Text = pRec.p_strScripcode;
                    // A buy takes its price from field 9 when the record has it; otherwise field 7
                    // is used, each formatted with that field's own precision.
                    if (m_bBuy && pRec.GetFieldByFid(9) != null)
                    {
                        txtPrice.Text = ((double)(pRec.GetFieldByFid(9).p_Data)).ToString(pRec.GetFieldByFid(9).SetGetPrecision);
                    }
                    else if (pRec.GetFieldByFid(7) != null)
                    {
                        txtPrice.Text = ((double)(pRec.GetFieldByFid(7).p_Data)).ToString(pRec.GetFieldByFid(7).SetGetPrecision);
                    }
                }
                else
                {
                    cmbSymbol.Focus();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads an existing order for modification, or for editing a batch entry, and records the
        /// state SubmitOrder and CloseWithoutModify need later.
        /// </summary>
        public void FillOrder(Boolean b_Modify, OrderInfo a_OrdInfo, Boolean b_BatchOrd)
        {
            this.ClearAll();
            bool m_Buy = false;

            m_ModifyOrder = b_Modify;
            b_BatchOrder = b_BatchOrd;
            m_TrandId = a_OrdInfo.SetGetTransID;
            m_ModifyOrdInfo = a_OrdInfo;
            n_ExecQty = (double)a_OrdInfo.SetGetExecQty;
            // BUY and BUYTOCOVER count as buy, SELL and SHORTSELL as sell; the label keeps the
            // exact side because the radios are hidden in modify mode. Any other side text leaves
            // m_Buy false and the label unchanged.
            if (((a_OrdInfo.SetGetBuy_sell).ToString()).Equals("BUY"))
            {
                m_Buy = true;
                lblBuySell.Text = "BUY";
            }
            else if (((a_OrdInfo.SetGetBuy_sell).ToString()).Equals("SELL"))
            {
                m_Buy = false;
                lblBuySell.Text = "SELL";
            }
            else if (((a_OrdInfo.SetGetBuy_sell).ToString()).Equals("BUYTOCOVER"))
            {
                m_Buy = true;
                lblBuySell.Text = "BUYTOCOVER";
            }
            else if (((a_OrdInfo.SetGetBuy_sell).ToString()).Equals("SHORTSELL"))
            {
                m_Buy = false;
                lblBuySell.Text = "SHORTSELL";
            }
            // In modify mode the series combo is disabled and its text is set directly by
            // SetOrdinfoData, so the list is only rebuilt for a non-modify load.
            if (!b_Modify)
            {
                LoadSeries();
            }
            // Controls are filled first and SetControls runs after; in non-modify mode SetControls
            // runs the price-condition handler, which clears the trigger price for LMT and both
            // prices for MKT.
            SetOrdinfoData(m_Buy, a_OrdInfo);
            SetControls(m_ModifyOrder);
            // Runs last, so the plain Buy or Sell radio and the window colour end up matching the
            // loaded order.
            this.SetBuySell(m_Buy, ((a_OrdInfo.SetGetProduct_type).ToString()));
        }

        /// <summary>
        /// Copies an OrderInfo into the controls. The quantity box gets the pending quantity, not
        /// the original quantity, and trigger price and disclosed quantity are only written when
        /// above zero.
        /// </summary>
        void SetOrdinfoData(Boolean m_buy, OrderInfo a_OrdInfo)
        {
            if (m_buy)
            {
                rdbtnBuy.Checked = true;
            }
            else
            {
                rdbtnSell.Checked = true;
            }

            cmbProduct.SelectedValue = ((a_OrdInfo.SetGetProduct_type).ToString());
            cmbPriceCond.SelectedValue = ((a_OrdInfo.SetGetPrice_cond).ToString());
            // MKT orders carry no price, so price and protection are disabled here; in modify mode
            // SetControls does not run the price-condition handler.
            String strPriceCond = cmbPriceCond.SelectedValue.ToString();
            {
                if (strPriceCond == "MKT")
                {
                    txtProtection.Enabled = false;
                    txtPrice.Enabled = false;
                }
            }
            cmbSymbol.Text = (a_OrdInfo.SetGetLookup_symbol);
            cmbCode.Text = (a_OrdInfo.SetGetScripCode);
            cmbSeries.Text = (a_OrdInfo.SetGetSeries);           
            txtQty.Text = ((a_OrdInfo.SetGetPendingQty).ToString());
            // The price is round-tripped through its string form and shown with two decimals, e.g.
            // 250.5 becomes "250.50".
            txtPrice.Text = double.Parse((a_OrdInfo.SetGetPrice).ToString()).ToString("0.00");

            if ((double)a_OrdInfo.SetGetTriggerPrice > 0)
            {
                txtTriggerPrice.Text = double.Parse((a_OrdInfo.SetGetTriggerPrice).ToString()).ToString("0.00");
            }
            
            txtClientID.Text = a_OrdInfo.SetGetOrdering_client_id.ToString();

            if (a_OrdInfo.SetGetClient_type != null)
            {
                cmbClientType.SelectedItem = a_OrdInfo.SetGetClient_type.ToString();
            }
            if ((double)a_OrdInfo.SetGetDiscQty > 0)
            {
                txtDiscQty.Text = (a_OrdInfo.SetGetDiscQty).ToString();
            }
            if (a_OrdInfo.SetGetTime_cond != null)
            {
                cmbTimeCond.SelectedItem = ((a_OrdInfo.SetGetTime_cond).ToString());
            }
            // Remarks, when present, replace the client id just written; ValidateOrder stores the
            // client id text into Remarks, so both normally hold the same value.
            if (a_OrdInfo.SetGetRemarks != null)
            {
                txtClientID.Text = a_OrdInfo.SetGetRemarks; 
            }
        }

        /// <summary>
        /// The argument only drives the radios' Enabled state; visibility and all other controls
        /// read m_ModifyOrder, and both callers pass that field. In modify mode the side label
        /// replaces the radios, identity fields are locked, and quantity, price, disclosed quantity
        /// and time condition stay editable.
        /// </summary>
        private void SetControls(bool b_ctrl)
        {
            rdbtnBuy.Enabled = !b_ctrl;
            rdbtnSell.Enabled = !b_ctrl;
            rdbtnBuyToCover.Enabled = !b_ctrl;
            rdbtnShortSell.Enabled = !b_ctrl;
            rdbtnSell.Visible = !m_ModifyOrder;
            rdbtnBuy.Visible = !m_ModifyOrder;
            rdbtnBuyToCover.Visible = !m_ModifyOrder;
            rdbtnShortSell.Visible = !m_ModifyOrder;
            lblBuySell.Visible = m_ModifyOrder;
           
            txtClientID.Enabled = !m_ModifyOrder && !MdiTrading.UserDetails.m_bClient;
            cmbSymbol.Enabled = !m_ModifyOrder;
            cmbCode.Enabled = !m_ModifyOrder;
            cmbProduct.Enabled = !m_ModifyOrder;
            cmbTimeCond.Enabled = !m_ModifyOrder;
            cmbSeries.Enabled = !m_ModifyOrder;
            cmbPriceCond.Enabled = !m_ModifyOrder;

            if (m_ModifyOrder)
            {
                txtQty.Enabled = m_ModifyOrder;
                txtPrice.Enabled = m_ModifyOrder;
                txtDiscQty.Enabled = m_ModifyOrder;
                // cmbTimeCond was disabled a few lines above for modify mode; this turns it back
                // on.
                cmbTimeCond.Enabled = m_ModifyOrder;
            }
            else
            {
                // Called with null arguments just to apply the enable rules of the current price
                // condition.
                cmbPriceCond_SelectedValueChanged(null, null);
            }
        }

          /// <summary>
          /// Adds each SymbolCode key to cmbCode and its value to cmbSymbol. cmbSymbol is Sorted,
          /// so its item order differs from cmbCode and positions in the two lists do not
          /// correspond.
          /// </summary>
          public void LoadSymbols()
         {
             cmbSymbol.Items.Clear();
             foreach (String keys in SymbolCode.Keys)
             {
                 cmbCode.Items.Add(keys);
                 cmbSymbol.Items.Add(SymbolCode[keys]);
             }
         }

        /// <summary>
        /// Enter selects the first code starting with the typed text (FindString returns -1 and
        /// clears the selection when nothing matches) and then fills symbol and series from the
        /// helper. Any other key except Escape opens the drop-down.
        /// </summary>
        private void cmbCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbCode.Items.Count > 0)
                {
                   cmbCode.SelectedIndex = cmbCode.FindString(cmbCode.Text);
                }
                LoadSelectedSymbol();
            }
            else if ((e.KeyCode != Keys.Escape) && (e.KeyCode != Keys.Return))
            {
                if ((cmbCode.Items.Count > 0) && (!cmbCode.DroppedDown))
                {
                    cmbCode.DroppedDown = true;
                }
            } 
        }

        /// <summary>
        /// Same pattern as the code combo: Enter picks the first symbol starting with the typed
        /// text, clears the trade-to-trade label and rebuilds the series list for it.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSymbol.Items.Count > 0)
                {
                   cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                }
                lblTrdTTrd.Text = "";
                LoadSeries();
            }
            else if ((e.KeyCode != Keys.Escape) && (e.KeyCode != Keys.Return))
            {
                if ((cmbSymbol.Items.Count > 0) && (!cmbSymbol.DroppedDown))
                {
                    cmbSymbol.DroppedDown = true;
                }
            } 
        }

        // close button

        private void btnClose_Click(object sender, EventArgs e)
        {
            // The window is not closed here; after the batch save and refocusing the market watch
            // grid, the MDI parent's closing handler is left to deal with it.
            CloseWithoutModify();
            if ((MdiTrading.m_ActiveWorkSpc != null) && (MdiTrading.m_ActiveWorkSpc.m_frmWatch != null))
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            m_frmMdi.m_OnlineOrderBSE_FormClosing(null, null);    
            
        }

        /// <summary>
        /// Does nothing unless b_BatchOrder is set; SubmitOrder and OnSave_Click clear the flag
        /// after success, so a later close does not save again.
        /// </summary>
        private void CloseWithoutModify()
        {
            // When a batch order is being edited, closing saves the batch order loaded by FillOrder
            // back to the batch, refreshes the batch list and drops the batch flag.
            if (b_BatchOrder)
            {
                this.m_ordFactory.SaveOrder(this.m_ModifyOrdInfo);
                this.ClearAll();
                // The static batch window reference is null when no batch window instance is held,
                // and then no list refresh happens.
                if (BatchOrder.m_BatchOrd != null)
                {
                    BatchOrder.m_BatchOrd.SaveOrderLoad(this.m_ModifyOrdInfo);
                }
                b_BatchOrder = false;
            }
        }        

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearAll();
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            SubmitOrder();
        }

        /// <summary>
        /// Validates, optionally confirms, then sends a new or modify order; success clears the
        /// form, code 902 shows the error table text.
        /// </summary>
        public void SubmitOrder()
        {            
            if (MdiTrading.UserDetails != null)
            {
                // Dealers whose role id is not "15" may only use client ids starting with the
                // first two characters of their user code; with user code "AB123" the client id
                // must start with "AB".
                if (!MdiTrading.UserDetails.m_bClient && !MdiTrading.UserDetails.SetGetRoleID.Equals("15"))
                {
                    if (!txtClientID.Text.StartsWith((MdiTrading.UserDetails.m_UserCode).Substring(0, 2)))
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("NotValidClient"), MdiTrading.resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return;
                    }
                }
            }           
            // Working copies of the modify state used for the rest of this call.
            long newTrandId =  m_TrandId ;
            bool modifyOrder = m_ModifyOrder;
            m_OrdInfo = new OrderInfo();            
            int retCode=-1;

            try
            {
                if (ValidateOrder(m_OrdInfo))
                {
                    m_Order = new OMSWrapper();
                    // The trade-to-trade prompt comes before the order confirmation; declining
                    // either one returns without sending anything.
                    if (!SetTradeTTrdMessage(m_OrdInfo.SetGetSeries))
                    {
                        return;
                    }
                    // The confirmation appears only when PopupStyle contains "OrderConfirm".
                    // Buy-to-cover is stored as BUY by ValidateOrder, so it gets the buy wording;
                    // anything else gets the sell wording.
                    if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                    {
                        String Title = "";
                        String ConfMsg = MdiTrading.resources.GetString("message103");
                        if ((m_OrdInfo.SetGetBuy_sell).ToString().Equals("BUY"))
                        {
                            ConfMsg += MdiTrading.resources.GetString("message104");
                        }
                        else
                        {
                            ConfMsg += MdiTrading.resources.GetString("message105");
                        }
                        DialogResult dlgrslt;
                        ConfMsg = ConfMsg + m_OrdInfo.SetGetQty + " " + m_OrdInfo.SetGetLookup_symbol + MdiTrading.resources.GetString("message106");                        
                        if (((m_OrdInfo.SetGetPrice_cond).ToString()).Equals("MKT"))
                        {
                            ConfMsg += MdiTrading.resources.GetString("message107");
                        }
                        else
                        {
                            ConfMsg = ConfMsg + MdiTrading.resources.GetString("message108") + (m_OrdInfo.SetGetPrice).ToString() + " ?";
                        }
                        if (modifyOrder)
                        {
                            Title = "Modify " + MdiTrading.resources.GetString("message180");
                        }
                        else
                        {
                            Title = "New " + MdiTrading.resources.GetString("message180");
                        }
                        dlgrslt=MessageBox.Show(ConfMsg, Title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        if (dlgrslt == DialogResult.No)
                        {
                            return;
                        }
                    }
                    // A modify carries the loaded transaction id, executed quantity and app type.
                    // On code 0 the close path runs before b_BatchOrder is cleared below, so
                    // CloseWithoutModify still sees the flag set by FillOrder.
                    if (modifyOrder)
                    {
                        m_OrdInfo.SetGetTransID = newTrandId;
                        m_OrdInfo.SetGetExecQty = n_ExecQty;
                        m_OrdInfo.SetGetAppType = m_ModifyOrdInfo.SetGetAppType;
                        retCode = m_OnlineOrd.OnlineModifyOrder(m_OrdInfo);

                        if (retCode == 0)
                        {
                            this.btnClose_Click(null, null);
                        }
                    }
                    else
                    {
                        retCode = m_OnlineOrd.OnlineSendNewOrder(m_OrdInfo);                        
                    }
                     // Only 0 counts as success. Code 902 is shown in a message box and the status
                     // bar; other nonzero codes get no message here.
                     if (retCode == 0)
                     {
                         b_BatchOrder = false;
                         this.ClearAll();                        
                    }
                    else if (retCode == 902)
                     {
                         MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[retCode], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                         m_frmMdi.SetStausMessage(""+retCode+" : "+MdiTrading.ErrCodes.m_Errorcode[retCode], Color.Red);
                     }

                }
            }
            catch (Exception ex)
            {
                // Any exception while validating or sending is logged with its stack trace and
                // reported with one generic message.
                MdiTrading.pLogger.WriteLine(Logging.LogType.TRACE, ex.StackTrace.ToString());
                MessageBox.Show(MdiTrading.resources.GetString("message113"), MdiTrading.resources.GetString(MdiTrading.AppName) + MdiTrading.resources.GetString("message114"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        /// <summary>
        /// Checks the controls in a fixed order and reports only the first failing rule; when all
        /// pass, fills newOrdInfo and returns true. Any exception is logged and gives false.
        /// </summary>
        public bool ValidateOrder(OrderInfo newOrdInfo)
        {   
            double orderPrice = 0;
            double triggerPrice = 0;
            long orderQty = 0;
            long orderDiscQty = 0;
            bool bRetVal = true;
            bool bBuy = false;
            bool b_Zero=false;
            String strErrMsg;

            // TryParse leaves 0 when the text is empty or not a number, so a blank price counts as
            // zero below; the same holds for trigger, quantity and disclosed quantity.
            Double.TryParse(txtPrice.Text, out orderPrice);
            // b_Zero marks a price that is not allowed to be zero. LMT allows zero only when
            // PopupStyle contains "LMTtoMKT"; STL never does; MKT leaves it false.
            switch (cmbPriceCond.SelectedValue.ToString().ToUpper())
            {
                case "LMT":
                    if (MdiTrading.PopupStyle.Contains("LMTtoMKT"))
                    {
                        b_Zero = false;
                    }
                    else
                        if (orderPrice <= 0)
                        {
                            b_Zero = true;
                        }
                        else
                        {
                            b_Zero = false;
                        }
                    break;
                case "STL":
                    if(orderPrice <= 0)
                    {
                         b_Zero = true;
                    }
                    else
                    {
                        b_Zero = false;
                    }
                    break;
            }            
            Double.TryParse(txtTriggerPrice.Text, out triggerPrice);
            Int64.TryParse(txtQty.Text, out orderQty);
            Int64.TryParse(txtDiscQty.Text, out orderDiscQty);

            try
            {
                // Buy and buy-to-cover both count as buys for the trigger-price rules.
                if (rdbtnBuy.Checked)
                {
                    bBuy = true;
                }
                if(rdbtnBuyToCover.Checked)
                {
                    bBuy = true;
                }

                 // Each failing rule appends its text to this resource prefix; the CASH rules
                 // below replace the whole message instead.
                 strErrMsg = MdiTrading.resources.GetString("message163");
                if (cmbProduct.SelectedIndex == -1)
                {
                    cmbProduct.Focus();
                    strErrMsg += MdiTrading.resources.GetString("message164");
                    bRetVal = false;
                }
                else if (cmbPriceCond.SelectedIndex == -1)
                {
                    cmbPriceCond.Focus();
                    strErrMsg += MdiTrading.resources.GetString("message165");
                    bRetVal = false;
                }
                else if (cmbSymbol.Text.Equals(""))
                {
                    cmbSymbol.Focus();
                    strErrMsg += MdiTrading.resources.GetString("message166");
                    bRetVal = false;
                }
                else if (orderQty < 1)
                {
                    strErrMsg += MdiTrading.resources.GetString("message168");
                    bRetVal = false;
                }
                else if (txtPrice.Enabled && b_Zero !=false)
                {
                    // Price is only checked when the box is enabled, which the price-condition
                    // handler decides.
                    txtPrice.Focus();
                    strErrMsg += MdiTrading.resources.GetString("message169");
                    bRetVal = false;
                }
                else if (txtTriggerPrice.Enabled && triggerPrice <= 0)
                {
                    // Trigger price is only checked when its box is enabled, which happens for
                    // STL.
                    strErrMsg += MdiTrading.resources.GetString("message170");
                    bRetVal = false;
                    txtTriggerPrice.Focus();
                }
                else if (txtTriggerPrice.Enabled && triggerPrice > orderPrice && bBuy != false)
                {
                    // Buy stop orders need trigger at or below price and sells at or above it: a
                    // buy with price 100.00 and trigger 101.00 fails here, a sell with price
                    // 100.00 and trigger 99.00 fails in the next branch, equal values pass both.
                    strErrMsg += MdiTrading.resources.GetString("message171");
                    bRetVal = false;
                    txtTriggerPrice.Focus();
                }
                else if (txtTriggerPrice.Enabled && triggerPrice < orderPrice && !bBuy)
                {
                    strErrMsg += MdiTrading.resources.GetString("message172");
                    bRetVal = false;
                    txtTriggerPrice.Focus();
                }
                else if (txtClientID.Text.Equals(""))
                {
                    txtClientID.Focus();
                    strErrMsg += MdiTrading.resources.GetString("message54");
                    bRetVal = false;
                }
                else if (txtDiscQty.Enabled && !txtDiscQty.Text.Equals("") && orderDiscQty < 1)
                {
                    txtDiscQty.Focus();
                    strErrMsg += MdiTrading.resources.GetString("message174");
                    bRetVal = false; 
                }
                else if (txtDiscQty.Enabled && !txtDiscQty.Text.Equals("") && ( orderQty< orderDiscQty ))
                {
                    txtDiscQty.Focus();
                    strErrMsg += MdiTrading.resources.GetString("message175");
                    bRetVal = false;
                }
                else if (txtDiscQty.Enabled && !txtDiscQty.Text.Equals("") && orderDiscQty < orderQty * 0.1)
                {
                    // An entered disclosed quantity must be at least 1, not above the quantity and
                    // at least a tenth of it: with quantity 1000, 50 fails, 100 passes and 1500
                    // fails. An empty box skips all three rules.
                    txtDiscQty.Focus();
                    strErrMsg += MdiTrading.resources.GetString("MsgDiscQty");
                    bRetVal = false;
                }
                else if (cmbProduct.SelectedValue.ToString().Equals("CASH"))
                {
                    // rdbtnBuySell_Click moves these sides to INTRADAY, so this catches the
                    // product being changed back to CASH afterwards.
                    if (rdbtnBuyToCover.Checked)
                    {
                        strErrMsg = "Buy To Cover Must Be Margin Order";
                        bRetVal = false;
                    }
                    else if (rdbtnShortSell.Checked)
                    {
                        strErrMsg = "Short Sell Must Be Margin Order";
                        bRetVal = false;
                    }
                }
                if (bRetVal)
                {
                    //Filling new ordInfo with above values
                    newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                    String symbol = cmbSymbol.Text.ToString().ToUpper().Trim();
                    String series = cmbSeries.Text.ToString().ToUpper().Trim();

                    // Buy-to-cover and short sell are sent as BUY and SELL; they are told apart
                    // only by OpenClose 1 and 2, which no other side sets.
                    if (rdbtnBuy.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                    }
                    if (rdbtnSell.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                    }

                    if (rdbtnBuyToCover.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                        newOrdInfo.SetGetOpenClose = 1;
                     
                    }
                    else if (rdbtnShortSell.Checked)
                    {
                        newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                        newOrdInfo.SetGetOpenClose = 2;
                       
                    }
                    newOrdInfo.SetGetExchange = "BSE";
                    newOrdInfo.SetGetProduct_type = cmbProduct.SelectedValue.ToString().ToUpper().Trim();
                    // Quantity, price, trigger and disclosed quantity go into the order as the raw
                    // box texts, not the parsed numbers.
                    newOrdInfo.SetGetQty = txtQty.Text;
                    newOrdInfo.SetGetPrice = txtPrice.Text;
                    newOrdInfo.SetGetTriggerPrice = txtTriggerPrice.Text;
                    newOrdInfo.SetGetPrice_cond = cmbPriceCond.SelectedValue.ToString().ToUpper().Trim();
                    newOrdInfo.SetGetLookup_symbol = symbol;
                    // Series is set only for new orders; a modify request leaves it as the fresh
                    // OrderInfo holds it.
                    if (! m_ModifyOrder)
                    { newOrdInfo.SetGetSeries = series; }
                    newOrdInfo.SetGetOrdering_client_id = txtClientID.Text.Trim();
                    newOrdInfo.SetGetClient_type = cmbClientType.SelectedItem.ToString();
                    newOrdInfo.SetGetDiscQty = txtDiscQty.Text;
                    newOrdInfo.SetGetTime_cond = cmbTimeCond.SelectedItem.ToString().ToUpper().Trim();
                    // The client id text is also stored as Remarks; SetOrdinfoData reads it back
                    // from there.
                    newOrdInfo.SetGetRemarks = txtClientID.Text;
                    // Fixed channel, cash-market segment and online flag mark every order sent
                    // from this window.
                    newOrdInfo.SetGetChannel = "TMOLTRD";
                    newOrdInfo.SetGetSegment = FieldType.SegmentValue.CM;
                    newOrdInfo.SetGetOnlineOrderType = true; 

                    SelectedSymbol selContract = new SelectedSymbol();
                    selContract.strExchange = "BSE";
                    selContract.strSymbol = symbol;
                    selContract.strSeries = series;
                    
                        // The scrip code is looked up from exchange, symbol and series, not taken
                        // from the code combo.
                        newOrdInfo.SetGetScripCode = a_ExgHelper.GetScripCode(selContract);
                }
                else
                {
                    MessageBox.Show(strErrMsg, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
            }

            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.TRACE, "Error in validating OrderBSE");
                bRetVal = false;
            }

            return bRetVal;
        }

        /// <summary>
        /// KeyPress filter for both price boxes. Digits, control keys and '.' pass; a second '.' is
        /// refused; while there is no '.', text longer than six characters accepts only '.'. After
        /// "1234567" an eighth digit is refused but '.' still goes in.
        /// </summary>
        private void CheckPricevalue(object sender, KeyPressEventArgs e)
        {
            TextBox PriceTextBox = (TextBox)sender;

            if (!((Char.IsDigit(e.KeyChar)) || (Char.IsControl(e.KeyChar))))
            {
                if (!(e.KeyChar).Equals('.'))
                {
                    e.Handled = true;
                }
            }

            if ((PriceTextBox.Text.Contains(".")) && (!Char.IsControl(e.KeyChar)))
            {
                if ((e.KeyChar).Equals('.'))
                {
                    e.Handled = true;
                    return;
                }
            }
            else if ((PriceTextBox.Text.Length > 6) && (!Char.IsControl(e.KeyChar)))
            {
                if (!(e.KeyChar).Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Cuts anything beyond two decimals on key release without rounding: "12.345" becomes
        /// "12.34", and the caret moves to the end.
        /// </summary>
        private void OnPrice_KeyUp(object sender, KeyEventArgs e) //Change Price format
        {
            TextBox PriceTextBox = (TextBox)sender;
            if (PriceTextBox.Text.Contains("."))
            {
                string[] split = PriceTextBox.Text.Split('.');
                if (split[1].Length >2)
                {
                    PriceTextBox.Text = split[0] + "." + split[1].Remove(2);
                    PriceTextBox.SelectionStart = PriceTextBox.Text.Length;
                }
            }
        }

        /// <summary>
        /// Up and Down change the price by the tick size of the current symbol and series, read
        /// again on every key. With tick 0.05, Up on 100.00 gives "100.05".
        /// </summary>
        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox PriceTextBox = (TextBox)sender;
            try
            {
                if (!PriceTextBox.Text.Equals("") && !PriceTextBox.Text.Equals("."))
                {
                    LoadTickSize();
                    double value = double.Parse(PriceTextBox.Text.ToString());
                    if (e.KeyCode == Keys.Up)
                    {
                        // Up stops at 9999999.99 and is marked handled so the caret does not move.
                        if (value < 9999999.99)
                        {
                            value = value + TICK_SIZE;
                            PriceTextBox.Text = (value.ToString("0.00"));
                            PriceTextBox.SelectionStart = PriceTextBox.TextLength;
                            e.Handled = true;
                        }
                    }
                    else if (e.KeyCode == Keys.Down)
                    {
                        // Down only subtracts while the value is above zero, so "0.00" stays
                        // "0.00".
                        if (value > 0)
                        {
                            value -= TICK_SIZE;
                        }
                        PriceTextBox.Text = (value.ToString("0.00"));
                        PriceTextBox.SelectionStart = PriceTextBox.TextLength;
                    }
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"), MdiTrading.resources.GetString("message177"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                PriceTextBox.Focus();
                return;
            }
        }

        /// <summary>
        /// Shared by price and trigger price: leaving the box reformats it to two decimals, and an
        /// empty box becomes "0.00".
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            TextBox PriceTextBox = (TextBox)sender;
            try
            {
                if (!PriceTextBox.Text.Equals(""))
                {
                    double tempDouble = double.Parse(PriceTextBox.Text.ToString());
                    PriceTextBox.Text = (tempDouble.ToString("0.00"));
                }
                else
                {
                    PriceTextBox.Text = "0.00";
                }
            }
            catch (FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message177"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                PriceTextBox.Focus();
                return;
            }
        }

        /// <summary>
        /// Quantity and disclosed quantity accept only digits and control keys such as Backspace.
        /// </summary>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            TextBox QtyTextBox = (TextBox)sender;

            if (!((Char.IsDigit(e.KeyChar)) || (Char.IsControl(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves a validated order to the order store instead of sending it, clears the form,
        /// reports on the status bar and refreshes the batch list when one is held.
        /// </summary>
        private void OnSave_Click(object sender, EventArgs e)
        {
            m_OrdInfo = new OrderInfo();
            if (ValidateOrder(m_OrdInfo))
            {
                m_ordFactory.SaveOrder(m_OrdInfo);
                this.ClearAll();                
                b_BatchOrder = false;
                m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("message270"));
                if (BatchOrder.m_BatchOrd != null)
                {
                    BatchOrder.m_BatchOrd.SaveOrderLoad(this.m_OrdInfo);
                }
            }
        }

        #region Events

        /// <summary>
        /// A chosen symbol sets the code combo to that symbol's InstrId from the BSE entry in
        /// CurrentExchanges and rebuilds the series list.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            String a_Exchange;
            a_Exchange = "BSE";
            if (cmbSymbol.SelectedItem == null )
            return;

            string findValue = cmbSymbol.SelectedItem.ToString();

            cmbCode.SelectedItem = MdiTrading.CurrentExchanges[a_Exchange].GetSymbol(findValue).InstrId;
            LoadSeries();
        }

        /// <summary>
        /// Forces upper case as the user types while keeping the caret where it was.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox currentControl = (ComboBox)sender;
            int CursPos = currentControl.SelectionStart;
            currentControl.Text = currentControl.Text.ToUpper();
            currentControl.SelectionStart = CursPos;
        }

        /// <summary>
        /// Attached to the symbol combo: text exactly equal to an item (case-sensitive) selects it,
        /// and series and scrip code are reloaded either way.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            ComboBox currentControl = (ComboBox)sender;
            if (currentControl.Items.Contains(currentControl.Text))
            {
                currentControl.SelectedItem = currentControl.Text;
                currentControl.SelectionStart = currentControl.Text.Length;
            }
            LoadSeries();
            LoadScripcode();
        }
        /// <summary>
        /// The helper fills cmbSeries in place for the symbol text; the trade-to-trade series list
        /// is refreshed alongside.
        /// </summary>
        private void LoadSeries()
        {
            string strSymbol = cmbSymbol.Text.ToString();
            a_ExgHelper.GetSeriesCombo(ref this.cmbSeries, strSymbol);
            TrdTTrd = a_ExgHelper.GetTradetoTradeSeries();
        }

        /// <summary>
        /// Writes the scrip code for the current symbol and series into the code combo.
        /// </summary>
        private void LoadScripcode()
        {
            SelectedSymbol selContract = new SelectedSymbol();
            selContract.strExchange = "BSE";
            selContract.strSymbol = cmbSymbol.Text;
            selContract.strSeries = cmbSeries.Text;

            String strScripCode = a_ExgHelper.GetScripCode(selContract);
            cmbCode.Text = strScripCode;
        }
      
        /// <summary>
        /// Reverse of LoadScripcode: the first code starting with the typed text is selected, then
        /// symbol and series come from the helper's details for that code.
        /// </summary>
        private void LoadSelectedSymbol()
        {
            if (cmbCode.Items.Count > 0)
            {
                cmbCode.SelectedIndex = cmbCode.FindString(cmbCode.Text);
            }
            SelectedSymbol selContract = a_ExgHelper.GetSymbolDetails(cmbCode.Text);
            cmbSymbol.Text = selContract.strSymbol;
            cmbSeries.Text = selContract.strSeries;
        }
        /// <summary>
        /// Called from the arrow-key handler so the step always matches the symbol and series on
        /// screen.
        /// </summary>
        private void LoadTickSize()
        {

            SelectedSymbol selContract = new SelectedSymbol();
            selContract.strExchange = "BSE";
            selContract.strSymbol = cmbSymbol.Text;
            selContract.strSeries = cmbSeries.Text;

            TICK_SIZE = a_ExgHelper.GetTickSize(selContract);
        }

        private void cmbCode_Leave(object sender, EventArgs e)
        {
            LoadSelectedSymbol();
        }
        /// <summary>
        /// Maps the chosen code to its symbol through SymbolCode; codes not in the dictionary leave
        /// the symbol untouched.
        /// </summary>
        private void cmbCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbCode.SelectedItem == null)
                return;

            if (SymbolCode.ContainsKey(cmbCode.SelectedItem.ToString()))
            {
                cmbSymbol.SelectedItem = SymbolCode[cmbCode.SelectedItem.ToString()];
            }
        }

        /// <summary>
        /// The close is always cancelled and sent through btnClose_Click, so batch saving and the
        /// parent's handling also run when the window's close box is used.
        /// </summary>
        private void OnlineOrderBSE_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            this.btnClose_Click(null, null);
        }

        #endregion

        //Select symbol on key down
        private void selectSymbol()
        {
            // Selects the first symbol starting with the typed text; FindString gives -1 and
            // clears the selection when none does.
            cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
        }
        //To change the language dynamically
        private void On_FormRightToLeft(object sender, EventArgs e)
        {
            // Rebuilding both bound lists reads their display texts from resources again.
            GetPriceCond();
            GetProductType();
        }

        //To get the product types                        
        private void GetProductType()
        {
            // Product keys and display texts are the same literals; "CASH" and "INTRADAY" are what
            // ColorChange, ValidateOrder and the product handler compare against.
            m_ProductType = new Dictionary<string, string>();
            cmbProduct.DataBindings.Clear();
            m_ProductType.Add("CASH", "CASH");
            m_ProductType.Add("INTRADAY", "INTRADAY");
            // A BindingSource over a dictionary yields KeyValuePair items, hence "Value" for
            // display and "Key" for SelectedValue.
            cmbProduct.DataSource = new BindingSource(m_ProductType, null);
            cmbProduct.DisplayMember = "Value";
            cmbProduct.ValueMember = "Key";

        }
        //Get the Price Conditions
        private void GetPriceCond()
        {
            m_PriceCond = new Dictionary<string, string>();
            cmbPriceCond.DataBindings.Clear();
            // Keys stay fixed for the handlers and validation; only the display text is localised.
            m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
            m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));
            m_PriceCond.Add("STL", MdiTrading.resources.GetString("STL"));
            cmbPriceCond.DataSource = new BindingSource(m_PriceCond, null);
            cmbPriceCond.DisplayMember = "Value";
            cmbPriceCond.ValueMember = "Key";
        }
        /// <summary>
        /// Shows "Trade to trade" when the series is in the helper's trade-to-trade list, otherwise
        /// clears the label.
        /// </summary>
        private void SetTradeTTrdSeries(string strSeries)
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
        /// <summary>
        /// Returns false only when the series is trade-to-trade, the "MsgTrdtoTrd" popup is enabled
        /// in connection settings and the user answers No; every other case allows sending.
        /// </summary>
        private bool SetTradeTTrdMessage(string strSeries)
        {
            bool b_Msg = false;
            if (TrdTTrd != null && TrdTTrd.Contains(strSeries))
            {
                if (MdiTrading.m_ConnSettingsReader.popups.Contains("MsgTrdtoTrd"))
                {
                    if (MessageBox.Show(MdiTrading.resources.GetString("MsgTrdtoTrd") + "\n" + MdiTrading.resources.GetString("Do you want to continue"), MdiTrading.resources.GetString("Flip"), MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions) == DialogResult.Yes)
                    {
                        b_Msg = true;
                    }
                    else
                    {
                        b_Msg = false;
                    }
                }
                else
                {
                    b_Msg = true;
                }
            }
            else
            {
                b_Msg = true;
            }
            return b_Msg;
        }
        //To handle price conditions

        private void cmbPriceCond_SelectedValueChanged(object sender, EventArgs e)
        {

            // LMT enables price and clears and disables trigger; MKT clears and disables both
            // prices and enables protection; STL enables both prices. Protection is off for LMT
            // and STL, and any other value changes nothing.
            switch (cmbPriceCond.SelectedValue.ToString().ToUpper())
            {
                case "LMT":
                    txtPrice.Enabled = true;
                    txtTriggerPrice.Enabled = false;
                    txtTriggerPrice.Text = "";
                    txtProtection.Enabled = false;
                    break;
                case "MKT":
                    txtPrice.Enabled = false;
                    txtPrice.Text = "";
                    txtTriggerPrice.Enabled = false;
                    txtTriggerPrice.Text = "";
                    txtProtection.Enabled = true;
                    break;
                case "STL":
                    txtPrice.Enabled = true;
                    txtTriggerPrice.Enabled = true;
                    txtProtection.Enabled = false;
                    break;

            }

        }
        //To make changes on change of product type
        private void cmbProduct_SelectedValueChanged(object sender, EventArgs e)
        {
            // Sets the group title from the CASH or INTRADAY resource text, then recolours for the
            // new product.
            if (cmbProduct.SelectedValue.ToString().Equals("CASH"))
            {
                gboxBuySell.Text = MdiTrading.resources.GetString("CASH");

            }
            else
            {
                gboxBuySell.Text = MdiTrading.resources.GetString("INTRADAY");
            }
            ColorChange();

        }
        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Updates the trade-to-trade label whenever the series changes.
            SetTradeTTrdSeries(cmbSeries.Text);
        }

        private void cmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter picks the first series starting with the typed text, refreshes the label and
            // consumes the key.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSeries.Items.Count > 0)
                {
                    cmbSeries.SelectedIndex = cmbSeries.FindString(cmbSeries.Text);
                }
                SetTradeTTrdSeries(cmbSeries.Text);
                e.Handled = true;

            }
        }

        private void cmbSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            ComboBox currentControl = (ComboBox)sender;
            // Plus and minus are dropped in the symbol combo.
            if (e.KeyChar.Equals('+') || e.KeyChar.Equals('-'))
            {
                e.Handled = true;
            }
        }

        private void txtClientId_Enter(object sender, EventArgs e)
        {
            // Puts the caret just after the dealer location prefix, e.g. after two characters for
            // a two-letter DealerLoc, so typing continues the code.
            txtClientID.Select(DealerLoc.Length, 0);
        }

        /// <summary>
        /// Shared by all four side radios and acts only when the clicked one is checked.
        /// Buy-to-cover and short sell force INTRADAY, whose change handler recolours too, and
        /// ColorChange runs again for the final side.
        /// </summary>
        private void rdbtnBuySell_Click(object sender, EventArgs e)
        {
            RadioButton rdbtnSelected = (RadioButton)sender;
            if (rdbtnSelected.Checked)
            {
                if (rdbtnBuyToCover.Checked || rdbtnShortSell.Checked)
                {
                    cmbProduct.SelectedValue = "INTRADAY";
                }
                ColorChange();
            }

        }

        private void regularToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Labels keep their size with Regular style, every other direct child gets 8-point
            // Regular Tahoma. Radios inside gboxBuySell have their own Font from
            // InitializeComponent, so changing the group box font leaves them as they are.
            float headsize = 0.0f;
            foreach (Control ctrl in Controls)
            {
                if ((ctrl) is Label)
                {
                    headsize = ctrl.Font.Size;
                    ctrl.Font = new Font("Tahoma", headsize, FontStyle.Regular);
                    continue;
                }
                ctrl.Font = new Font("Tahoma", 8, FontStyle.Regular);
            }
            // Stores the Regular choice together with the current shared position.
            saveNrestre = new SaveAndRestore3();
            saveNrestre.setFormPosition(this, false, xPos, yPos, true);
            saveNrestre.CloseFile();
        }
        private void boldToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same as the Regular item but Bold; the true argument stores the bold choice.
            float headsize = 0.0f;
            foreach (Control ctrl in Controls)
            {
                if ((ctrl) is Label)
                {
                    headsize = ctrl.Font.Size;
                    ctrl.Font = new Font("Tahoma", headsize, FontStyle.Bold);
                    continue;
                }
                ctrl.Font = new Font("Tahoma", 8, FontStyle.Bold);
            }
            saveNrestre = new SaveAndRestore3();
            saveNrestre.setFormPosition(this, true, xPos, yPos, true);
            saveNrestre.CloseFile();
        }
        private void savePositionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool Val = false;
            // Val ends as the Bold flag of the last control in the collection; Load and the font
            // menu give every direct child the same style, so it reflects the current choice.
            foreach (Control ctrl in Controls)
            {
                Val = ctrl.Font.Bold;
            }
            saveNrestre = new SaveAndRestore3();
            // The current window position becomes the shared default for every instance and is
            // saved.
            Point p = this.Location;
            OnlineOrderBSE.xPos = p.X;
            OnlineOrderBSE.yPos = this.Location.Y;
            saveNrestre.setFormPosition(this, Val, xPos, yPos, false);
            saveNrestre.CloseFile();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Tab from the client id box with a code that TradeCodes does not accept looks up
            // matching codes; if any exist a picker opens with its third column hidden, and a
            // non-empty choice replaces the text.
            if (keyData == Keys.Tab)
            {
                if (txtClientID.Focused)
                {
                    TradeCodes tradeCodes = new TradeCodes();
                    if (!tradeCodes.validTradeCode(txtClientID.Text))
                    {
                        DataView dv = tradeCodes.getTradeCodes(txtClientID.Text);
                        if (dv.Count > 0)
                        {
                            frmTradeCodes tdcodes = new frmTradeCodes();
                            tdcodes.fgcTradeCode.DataSource = dv;
                            tdcodes.fgcTradeCode.ColumnCollection[2].Visible = false;
                            tdcodes.ShowDialog();
                            if (!tdcodes.strTrdCode.Equals(""))
                            {
                                txtClientID.Text = tdcodes.strTrdCode;
                            }
                        }
                    }
                }
            }
            // Base processing still runs, so Tab moves focus as usual after the lookup.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void OnlineOrderBSE_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets Enter anywhere submit. The symbol is first matched by prefix; a
            // dealer whose client id still equals DealerLoc is sent to the client id box instead
            // of submitting.
            if (e.KeyCode == Keys.Return)
            {
                selectSymbol();
                if (MdiTrading.UserDetails != null)
                {
                    if (MdiTrading.UserDetails.m_bClient)
                    {
                        SubmitOrder();
                    }
                    else
                    {
                        if (txtClientID.Text.Equals(DealerLoc))
                        {
                            txtClientID.Focus();
                        }
                        else
                        {
                            SubmitOrder();
                        }
                    }
                }
            }
            if (e.KeyCode == Keys.Escape)
            {
                // Escape closes through the same path as the Close button.
                this.btnClose_Click(null, null); 

            }
        }

        private void OnlineOrderBSE_Load(object sender, EventArgs e)
        {
            bool IsDefaultForm = false;
            bool isPopUp = false;
            txtProtection.Enabled = false;
            txtQty.Focus();
            // Order type is always shown as "NL" in the read-only box.
            txtOrdertype.Text = "NL";
            // A saved position is applied only when both coordinates come back, and it also
            // becomes the shared default for later windows.
            saveNrestre.LoadFormPosition(this, ref FormXPos, ref FormYPos, ref IsDefaultForm, ref isPopUp);
            if (FormXPos != null && FormYPos != null)
            {

                this.Location = new System.Drawing.Point(Int32.Parse(FormXPos), Int32.Parse(FormYPos));
                Point p = this.Location;
                OnlineOrderBSE.xPos = p.X;
                OnlineOrderBSE.yPos = this.Location.Y;
            }
            // The stored flag picks Bold or Regular for all direct children, with the same rules
            // as the two font menu items.
            if (isPopUp)
            {
                float headsize = 0.0f;
                foreach (Control ctrl in Controls)
                {
                    if ((ctrl) is Label)
                    {
                        headsize = ctrl.Font.Size;
                        ctrl.Font = new Font("Tahoma", headsize, FontStyle.Bold);
                        continue;
                    }
                    ctrl.Font = new Font("Tahoma", 8, FontStyle.Bold);
                }
            }
            else
            {
                float headsize = 0.0f;
                foreach (Control ctrl in Controls)
                {
                    if ((ctrl) is Label)
                    {
                        headsize = ctrl.Font.Size;
                        ctrl.Font = new Font("Tahoma", headsize, FontStyle.Regular);
                        continue;
                    }
                    ctrl.Font = new Font("Tahoma", 8, FontStyle.Regular);
                }
            }
        }

    }
}

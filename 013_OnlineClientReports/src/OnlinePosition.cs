/*
 * Shows one client's trading position: a cash summary grid, a stock-in-hand grid for the CM
 * segment or a derivatives grid for FAO, and a row of totals, all filled from a user-position
 * report request sent through m_OnlinePositionRpt. GetOnlineClientPosition checks the client ID
 * against the logged-in user's role, builds the request from the filter combos, and keeps the
 * query ID, subject and record count that the Next and Prev handlers reuse to fetch further 20-row
 * pages. Entering a position grid stores it in flxGrdFocus, and the Buy, Sell, convert-to-delivery
 * and delivery-log actions read the selected row of that grid. Order actions pass an OrderInfo to
 * the MDI parent's per-exchange order forms, while conversion actions call the OMS service and
 * open modal dialogs. The segment combo switches between the CM and FAO layouts and rebuilds the
 * exchange and instrument lists.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;

namespace OnlineClientReports
{
    /// <summary>
    /// OnlinePosition form
    /// </summary>
    public partial class OnlinePosition : System.Windows.Forms.Form
    {
        #region Private Variables
        /// <summary>
        /// Factory for OMS request objects. GetOnlineClientPosition and the conversion methods
        /// assign it, and the Next and Prev handlers reuse it without assigning it, so they depend
        /// on a query having run first.
        /// </summary>
        public OMSDTOFactory lobjDTOFactory;
        /// <summary>
        /// Order details shared by several methods. GetOnlineClientPosition replaces it with one
        /// holding only the user and client codes, setOrderDetails replaces it with a full order,
        /// and the two conversion methods overwrite its symbol, series, exchange and codes in
        /// place. Those conversion methods therefore need it to be non-null, which holds once a
        /// query or an order action has run.
        /// </summary>
        private Trading.OrderInfo m_ordInfo;
        /// <summary>
        /// Query subject taken from the MultiReport table of the last successful query that
        /// returned an InHand table. The paging handlers do nothing while it is still null.
        /// </summary>
        private string strProxyQrySubject;
        /// <summary>
        /// Query ID from the same MultiReport row; paging requests send it in Misc1.
        /// </summary>
        private string strProxyQryID;
        /// <summary>
        /// Total record count reported by the server for the last query; it is compared with
        /// nStartRows to decide whether Next stays enabled.
        /// </summary>
        private int nProxyQryRows;
        private Trading.MdiTrading frmMdi;
        private Dictionary<string, List<Trading.CiRecord>> a_Dictionary = new Dictionary<string,List<Trading.CiRecord>>();
        /// <summary>
        /// Grid that last received focus, set by the Enter handlers of the trade and FAO grids.
        /// Buy, Sell, square-off and both conversion buttons act on its selected row and do nothing
        /// while it is null.
        /// </summary>
        private C1FlexGridClassic flxGrdFocus;
        /// <summary>
        /// Exchange helper looked up by exchange code in setOrderDetails; it supplies the exchange
        /// type, where "FO" selects the derivative fields, and resolves the scrip code.
        /// </summary>
        private Trading.ExchangeHelper a_ExgHelper;
        /// <summary>
        /// Dealer location read from the connection settings and pre-filled into the client ID box
        /// for users who are not clients.
        /// </summary>
        private string DealerLoc = "";
        /// <summary>
        /// Report service that every position request goes through. The constructor first creates
        /// one and then replaces it with the instance the caller passes in.
        /// </summary>
        public OnlineClientRpts m_OnlinePositionRpt;
        /// <summary>
        /// Page size: the number of rows asked for in each request and the step by which paging
        /// moves nStartRows.
        /// </summary>
        private int nRows =20;
        /// <summary>
        /// 1-based row number of the first record on the current page. Each new query resets it to
        /// 1, and the paging handlers add or subtract nRows.
        /// </summary>
        private int nStartRows =1;
        /// <summary>
        /// Static flag read after the convert-to-delivery dialog closes. It is set to false just
        /// before the dialog opens, so the Submit request is sent only if it becomes true while
        /// that modal dialog is open.
        /// </summary>
        public static bool b_Convert;
        /// <summary>
        /// The single position split-up window. It is created on demand, reused while it stays
        /// open, and nulled by its FormClosing handler.
        /// </summary>
        PositionSplitUp possplitupwsp;
        /// <summary>
        /// Starts at 0 and is set to 1 the first time FAO is chosen; from then on, switching back
        /// to CM clears the grids and totals.
        /// </summary>
        private int flag;
        #endregion

        #region Constructor

        /// <summary>
        /// OnlinePosition Constructor
        /// </summary>
        public OnlinePosition(Trading.MdiTrading frm,OnlineClientRpts OnlineOrdStatus)
        {
            // Must run first, because every line below uses controls that the designer code
            // creates.
            InitializeComponent();
            m_OnlinePositionRpt = new OnlineClientRpts();
            // Sorting is turned off on every cash grid column: setFlexGrid writes captions and
            // SetCash writes values by fixed row number, so a sort would separate each caption
            // from its value.
            for (int i = 0; i < fgcCashPosition.Cols; i++)
            {
                fgcCashPosition.ColumnCollection[i].AllowSorting = false;
            }
            // Adds each exchange known to the MDI parent once, skipping duplicates.
            // PositionForm_Load later replaces this list through InstrType and Product.
            foreach (string strExchange in Trading.MdiTrading.CurrentExchanges.Keys)
            {
                if (!cmbExchange.Items.Contains(strExchange))
                    cmbExchange.Items.Add(strExchange);
            }
            // Selecting index 0 needs at least one exchange in the list.
            cmbExchange.SelectedIndex = 0;
            // A client login has the ID box locked to its own user code in upper case; the white
            // background keeps the disabled box looking like the other fields.
            if (Trading.MdiTrading.UserDetails != null)
            {
                if (Trading.MdiTrading.UserDetails.m_bClient == true)
                {
                    txtUser.Text = Trading.MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtUser.Enabled = false;
                    txtUser.BackColor = Color.White;
                }
                else
                {
                    // A dealer login gets the box pre-filled with the dealer location and the
                    // caret placed right after it, so typed characters are appended. For a
                    // two-character location, Select(2, 0) puts the caret after the second
                    // character.
                    DealerLoc = Trading.MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                    txtUser.Enabled = true;
                    txtUser.Text = DealerLoc;
                    txtUser.Focus();
                    txtUser.Select(DealerLoc.Length, 0);
                }
            }
            // Extra grid options that are not set in the designer: a mouse handler on the cash
            // grid, plus row selection and column dragging on both position grids.
            fgcCashPosition.MouseClick += new MouseEventHandler(fgcCashPosition_MouseClick);
            fgcTradePosition.AllowSelection = true;
            fgcFaoPosition.AllowSelection = true;
            fgcFaoPosition.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            fgcTradePosition.AllowSelection = true;
            fgcTradePosition.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            frmMdi = frm;
            // From here on every position request uses the caller's report object instead of the
            // one created above.
            this.m_OnlinePositionRpt = OnlineOrdStatus;
        

            //Backcolor in Cash Postion
            for (int j = 0; j < fgcCashPosition.Cols; j++)
            {

                // Row 4 of every cash grid column, which setFlexGrid labels Buying Power, Release
                // Margin, Fund For Square Off Pos. and P/L Futures, gets an OldLace background
                // with black text.
                fgcCashPosition.set_Cell(CellPropertySettings.flexcpBackColor, 4, j, Color.OldLace);

                fgcCashPosition.set_Cell(CellPropertySettings.flexcpForeColor, 4, j, Color.Black);
            }
        }

        #endregion

        #region Events

        void PositionForm_Load(object sender, EventArgs e)
        {
            // The MDI parent's key handler is attached in addition to PositionForm_KeyDown, so
            // both handlers receive key presses on this form.
            this.KeyDown += new KeyEventHandler(frmMdi.MdiTrading_KeyDown);
            // Paging, convert and square-off buttons start disabled; a query enables paging and a
            // qualifying row click enables convert.
            btnNextPage.Enabled = false;
            btnPrevPage.Enabled = false;
            btnConverttoDelivery.Enabled = false;
            btnSqrOff.Enabled = false;
            // setFlexGrid writes the captions. InstrType and Product then each clear and refill
            // cmbExchange, so after Product runs the exchange list is ALL, BSE and NSE.
            setFlexGrid();
            InstrType();
            Product();
            cmbExchange.SelectedIndex = 0;
            cmbInstrType.SelectedIndex = 0;
            cmbProduct.SelectedIndex = 0;
            // Setting the segment to index 0 ("CM") raises cmbSegment_SelectedIndexChanged, which
            // shows the CM layout and calls Product again. Because flag is still 0, the fields are
            // not cleared.
            cmbSegment.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the FAO filter lists: the exchange list shrinks to NSEFO and the instrument types
        /// are reset. Selecting NSEFO raises cmbExchange_SelectedIndexChanged, which runs ShowNsefo
        /// before the lines below clear and refill the same instrument list.
        /// </summary>
        public void InstrType()
        {
            cmbExchange.Items.Clear();
            cmbExchange.Items.Add("NSEFO");
            cmbExchange.SelectedIndex = 0;
            cmbInstrType.Items.Clear();
            cmbInstrType.Items.Add("ALL");
            cmbInstrType.Items.Add("FUTIDX");
            cmbInstrType.Items.Add("OPTIDX");
            cmbInstrType.Items.Add("FUTSTK");
            cmbInstrType.Items.Add("OPTSTK");
            cmbInstrType.SelectedIndex = 0;
        }
        /// <summary>
        /// Builds the CM filter lists: exchange ALL, BSE and NSE, and product ALL, Intraday and
        /// Cash, each with the first item selected. The query sends the selected text in upper
        /// case, so Intraday goes out as "INTRADAY".
        /// </summary>
        public void Product()
        {
            cmbExchange.Items.Clear();
            cmbExchange.Items.Add("ALL");    
            cmbExchange.Items.Add("BSE");
            cmbExchange.Items.Add("NSE");
            cmbExchange.SelectedIndex = 0;
            cmbProduct.Items.Clear();
            cmbProduct.Items.Add("ALL");
            cmbProduct.Items.Add("Intraday");
            cmbProduct.Items.Add("Cash");
            cmbProduct.SelectedIndex = 0;
        }
        /// <summary>
        /// Switches to the FAO layout. It hides the totals panel, the product filter and the
        /// square-off and conversion buttons, shows the instrument type filter, and then rebuilds
        /// the lists through InstrType.
        /// </summary>
        public void HidePanPosition()
        {
            cmbExchange.Text = "";
            cmbInstrType.Text = "";
            panPosition.Visible = false;
            cmbProduct.Visible = false;
            lblProduct.Visible = false;
            btnSqrOff.Visible = false;
            btnConverttoDelivery.Visible = false;
            btnConverttoDelvLog.Visible = false;
            cmbInstrType.Visible = true;
            lblInstrType.Visible = true;
            InstrType();
        }
        /// <summary>
        /// Switches to the CM layout, the reverse of HidePanPosition: totals, product filter and
        /// CM-only buttons are shown, the instrument filter is hidden, and Product rebuilds the
        /// lists.
        /// </summary>
        public void ShowPanPosition()
        {
            cmbExchange.Text = "";
            cmbProduct.Text = "";
            panPosition.Visible = true;
            cmbInstrType.Visible = false;
            lblInstrType.Visible = false;
            btnSqrOff.Visible = true;
            btnConverttoDelivery.Visible = true;
            btnConverttoDelvLog.Visible = true;
            cmbProduct.Visible = true;
            lblProduct.Visible = true;
            Product();
        }

        private void fgcCashPosition_MouseClick(object sender, MouseEventArgs e)
        {
            
        }
        /// <summary>
        /// Writes the caption cells of the cash grid. Columns keyed "0", "2", "4" and "6" hold
        /// captions in rows 0 to 4, and SetCash writes the matching values one column to the right
        /// on the same row. For example, "Buying Power" at row 4 of column "0" pairs with the BP
        /// value at row 4 of column "1". Row 0 of column "6" is the FAO heading, so row 0 of column
        /// "7" stays blank.
        /// </summary>
        public void setFlexGrid()
        {
            fgcCashPosition.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols;
            fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("0"), "Initial Buying Power");
            fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("0"), "Booked Amount");
            fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("0"), "Amount Bought");
            fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("0"), "Short Margin Amount");
            fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("0"), "Buying Power");
            fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("2"), "Deposit");
            fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("2"), "Withdrawn");
            fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("2"), "P/L");
            fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("2"), "P/L%");
            fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("2"), "Release Margin");
            fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("4"), "Call Margin%");
            fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("4"), "Square Off Margin%");
            fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("4"), "MTM Threshold%");
            fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("4"), "Fund For Call Margin Pos.");
            fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("4"), "Fund For Square Off Pos.");
         
            fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("6"), "            FAO");
            fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("6"), "Margin Booked");
            fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("6"), "Premum Booked Amount");
            fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("6"), "Premium");
            fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("6"), "P/L Futures");
        
        }

        /// <summary>
        /// Escape closes the form. Return runs the query and marks the key handled so the focused
        /// control does not also process it. KeyPreview is set in the designer, so this handler
        /// sees keys before the controls do.
        /// </summary>
        void PositionForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Return)
            {
                GetOnlineClientPosition();
                e.Handled = true;
            }
        }
        /// <summary>
        /// On any key except Escape, opens the exchange drop-down if it has items and is not
        /// already open.
        /// </summary>
        void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode!=Keys.Escape)
            
                if(cmbExchange.Items.Count > 0)
                    if(!cmbExchange.DroppedDown)
                        cmbExchange.DroppedDown=true;
            
        }
        /// <summary>
        /// Builds an order from the selected row of flxGrid and opens the matching order form. It
        /// needs a data row: Rows &gt; 1 and RowSel &gt; 0, because row 0 is the header. It reads
        /// Exchg, Last and Symbol, then Series for non-FO exchanges or InstrType, ExpDate,
        /// StrikePrc and OptType for FO. A qty above 0 pre-sets the quantity; 0 leaves the quantity
        /// to the order form.
        /// </summary>
        public void setOrderDetails(String buySell, C1FlexGridClassic flxGrid, double qty)
        {
            if (flxGrid.Rows > 1 && flxGrid.RowSel > 0)
            {
                string strExchange = "";
                string strSecCode = "";
                string strStrikePrice = "";
                string strOptType = "";
                string strInstrType = "";
                string strExpDate = "";
                string strSeries = "";
                string strProductType = "";
                strExchange = (flxGrid.GetData(flxGrid.RowSel, "Exchg")).ToString();
                string Last = (flxGrid.GetData(flxGrid.RowSel, "Last")).ToString();
                // The product type comes from the ProductType column when the grid has one.
                // Otherwise it is "CASH" when user details exist, and it stays empty when they do
                // not.
                if (flxGrid.ColumnCollection.Contains("ProductType"))
                {
                    strProductType = (flxGrid.GetData(flxGrid.RowSel, "ProductType")).ToString();
                }
                else if (Trading.MdiTrading.UserDetails != null)
                {
                    strProductType = "CASH";
                }
                // An exchange code not present in CurrentExchanges ends the method quietly,
                // without opening any form or clearing the focus.
                if (Trading.MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = Trading.MdiTrading.CurrentExchanges[strExchange];
                }
                else
                {
                    return;
                }
                Trading.SelectedSymbol selSymbol = new Trading.SelectedSymbol();
                strSecCode = (flxGrid.GetData(flxGrid.RowSel, "Symbol")).ToString();
                m_ordInfo = new Trading.OrderInfo();
                // Non-FO exchanges need the series, both for the symbol used in the scrip lookup
                // and on the order itself. FO exchanges use the instrument fields filled further
                // down.
                if (!a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    strSeries = (flxGrid.GetData(flxGrid.RowSel, "Series")).ToString();
                    selSymbol.strSeries = strSeries;
                    m_ordInfo.SetGetSeries = strSeries;
                }
                selSymbol.strSymbol = strSecCode;
                m_ordInfo.SetGetBuy_sell = buySell;
                m_ordInfo.SetGetOrdering_User_id = Trading.MdiTrading.UserDetails.m_UserCode;
                m_ordInfo.SetGetOrdering_client_id = txtUser.Text.Trim();
                m_ordInfo.SetGetExchange = strExchange;
                m_ordInfo.SetGetLookup_symbol = strSecCode;
                // The scrip code is resolved from the selected symbol, plus the series on non-FO
                // exchanges, through the exchange helper.
                m_ordInfo.SetGetScripCode= a_ExgHelper.GetScripCode(selSymbol);
                // Every order built here is a DAY order with a limit price condition.
                m_ordInfo.SetGetTime_cond = FieldType.MarketPhaseValue.DAY;
                m_ordInfo.SetGetProduct_type = strProductType;
                m_ordInfo.SetGetPrice_cond = FieldType.PriceConditionValue.LMT;
                if (qty > 0)
                    m_ordInfo.SetGetQty = qty;
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    strInstrType = (flxGrid.GetData(flxGrid.RowSel, "InstrType")).ToString();
                    strExpDate = (flxGrid.GetData(flxGrid.RowSel, "ExpDate")).ToString();
                    if (flxGrid.GetData(flxGrid.RowSel, "StrikePrc") != null)
                        strStrikePrice = (flxGrid.GetData(flxGrid.RowSel, "StrikePrc")).ToString();
                    if (flxGrid.GetData(flxGrid.RowSel, "OptType") != null)
                        strOptType = (flxGrid.GetData(flxGrid.RowSel, "OptType")).ToString();
                    m_ordInfo.SetGetInstType = strInstrType;
                    // The expiry text is parsed with the current culture, reduced to its date part
                    // and stored back as a string.
                    m_ordInfo.SetGetExpDate = Convert.ToDateTime(strExpDate.ToUpper().Trim()).Date.ToString();
                    m_ordInfo.SetGetStrikePrice =strStrikePrice;

                    // The option type is split into two one-character codes: "CE" gives CallPut
                    // "C" and Style "E". An empty value or "-", as on futures rows, leaves both
                    // unset.
                    if (!strOptType.Equals("") && !strOptType.Equals("-"))
                    {
                        m_ordInfo.SetGetCallPut = strOptType.Substring(0, 1);
                        m_ordInfo.SetGetStyle = strOptType.Substring(1, 1);
                    }
                }
                
                // Only NSE, BSE and NSEFO have an order form. Any other exchange code builds the
                // order but opens nothing.
                switch (m_ordInfo.SetGetExchange)
                {
                    case "NSE":
                        frmMdi.OrderFormShow(frmMdi.m_OnlineOrderNSE);
                        frmMdi.m_OnlineOrderNSE.FillOrder(false, m_ordInfo, false);
                        break;
                    case "BSE":
                        frmMdi.OrderFormShow(frmMdi.m_OnlineOrderBSE);
                        frmMdi.m_OnlineOrderBSE.FillOrder(false, m_ordInfo, false);
                        break;
                    case "NSEFO":
                        frmMdi.OrderFormShow(frmMdi.m_OnlineOrderNSEFO);
                        frmMdi.m_OnlineOrderNSEFO.FillOrder(false, m_ordInfo, false);
                        break;
                }
                // The focus is cleared, so another Buy or Sell needs the grid to be entered again
                // first.
                flxGrdFocus = null;
            }
        }
        /// <summary>
        /// Buy and Sell pass a quantity of 0, so the order form opens without a pre-set quantity.
        /// </summary>
        void btnBuy_Click(object sender, System.EventArgs e)
        {
            if (flxGrdFocus != null)
            {
                setOrderDetails("BUY", flxGrdFocus, 0);
            }
        }
       
        private void txtUser_MouseClick(object sender, MouseEventArgs e)
        {
               txtUser.Focus();
          
        }
        void btnSell_Click(object sender, System.EventArgs e)
        {
            if (flxGrdFocus != null)
            {
                setOrderDetails("SELL", flxGrdFocus, 0);
            }
        }
        /// <summary>
        /// Returns the field's value, or an empty string when the table has no such column or the
        /// value is DBNull, so callers can call ToString without a null check. Where a number is
        /// expected, that empty string makes double.Parse in SetCash throw.
        /// </summary>
        object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object objFieldVal = null;
            string val = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                objFieldVal = rw[fieldName];
            }
            else
            {
                objFieldVal = val;
            }
            return objFieldVal;
        }

        /// <summary>
        /// Records the trade grid as the target of the action buttons.
        /// </summary>
        private void fgcTradePosition_Enter(object sender, EventArgs e)
        {
            flxGrdFocus = fgcTradePosition;
        }
        /// <summary>
        /// Square-off order for the selected row: it takes the side opposite to the net position,
        /// with the absolute quantity. NetPos -50 gives BUY 50 and +30 gives SELL 30. CASH products
        /// and a zero position return without an order. The cast requires the NetPos cell to hold a
        /// boxed double.
        /// </summary>
        public void setSqrOff(C1FlexGridClassic flxGrid)
        {
            if (flxGrid.Rows > 1 && flxGrid.Row > 0)
            {
                string strBuySell = "";
                string sqrProType = "";
                double strnetpos = 0;
                sqrProType = (flxGrid.GetData(flxGrid.RowSel, "ProductType")).ToString();
                strnetpos = (double)flxGrid.GetData(flxGrid.RowSel, "NetPos");
                if (sqrProType.Trim().Equals("CASH"))
                {
                    return;
                }
                if (strnetpos == 0)
                {
                    return;
                }
                if (strnetpos < 0)
                {
                    strBuySell = "BUY";
                }
                else
                {
                    strBuySell = "SELL";
                }
                strnetpos = Math.Abs(strnetpos);
                setOrderDetails(strBuySell, flxGrid, strnetpos);

            }
        
        }

        /// <summary>
        /// Square-off runs only when the focused grid's Name equals the string tested below.
        /// </summary>
        private void btnSqrOff_Click(object sender, System.EventArgs e)
        {
            if (flxGrdFocus != null)
            {
                if (flxGrdFocus.Name.Equals("fgcIntradayPosition"))
                {
                    setSqrOff(flxGrdFocus);
                }
            }
        }
        public void enableSqrOffBtn(C1FlexGridClassic flxGrid)
        {
            if (flxGrid.Rows > 1 && flxGrid.Row > 0)
            {
                string sqrProType = "";
                double strnetpos = 0;
                sqrProType = (flxGrid.GetData(flxGrid.RowSel, "ProductType")).ToString();
                strnetpos = (double)flxGrid.GetData(flxGrid.RowSel, "NetPos");
            }
        }


        void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Upper-cases the typed text. The caret position is saved and restored, because assigning
        /// Text moves the caret.
        /// </summary>
        void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            int cpos = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = cpos;
        }
        #region REPORT

        /// <summary>
        /// Prev is disabled because a new query always starts again at the first page.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            btnPrevPage.Enabled = false;
            GetOnlineClientPosition();
        }
        /// <summary>
        /// Runs the first-page position query. It clears old results, checks the client ID against
        /// the user's role, sends the request, then fills the stock or FAO grid, the cash summary
        /// and the paging state from the response tables. Validation failures show a message and
        /// return before anything is sent; any exception shows a "no data" message.
        /// </summary>
        private void GetOnlineClientPosition()
        {
            // Nothing is sent until a client ID is entered.
            if (txtUser.Text.Equals("") || txtUser.Text.Equals(null))
            {
                MessageBox.Show("Enter the Client ID", Trading.MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                txtUser.Focus();
                return;
            }
           
            // Old results are cleared before validation, so a rejected client ID leaves no earlier
            // client's data on screen.
            clearFields();
           
            btnNextPage.Enabled = false;
            btnPrevPage.Enabled = false;
            fgcTradePosition.Rows = 1;
            // A fresh OrderInfo holds the user and client codes; the paging handlers later read
            // the user code from it.
            m_ordInfo = new Trading.OrderInfo();
            m_ordInfo.SetGetOrdering_User_id = Trading.MdiTrading.UserDetails.m_UserCode;
            m_ordInfo.SetGetOrdering_client_id = txtUser.Text.Trim();
           
            
            // Filters are sent as upper-case text, so product "Intraday" goes out as "INTRADAY"
            // and an "ALL" choice is sent literally as "ALL".
            string tradeCode = txtUser.Text;
            string segment = cmbSegment.Text.ToUpper();
            string strExchange = cmbExchange.Text.ToUpper();
            string strProduct = cmbProduct.Text.ToUpper();
            string strInstrType = cmbInstrType.Text.ToUpper();
            try
            {

            // Role check, skipped when the role ID is empty. Role 50 or above for a non-client:
            // the client ID must start with the first two characters of the user's own code (user
            // "AB01" may query only IDs starting "AB"), and the client name is then looked up. Any
            // other role except 15: an ID of two or more characters must start with a prefix in
            // m_LocationList. A role ID that is not numeric throws and is reported by the catch
            // below.
            if(Trading.MdiTrading.UserDetails != null)
            {
                if (!Trading.MdiTrading.UserDetails.SetGetRoleID.Equals(""))
				{
				  int userType = Convert.ToInt32(Trading.MdiTrading.UserDetails.SetGetRoleID);
				     if (userType >= 50 && !Trading.MdiTrading.UserDetails.m_bClient)
					  {
						if (!txtUser.Text.StartsWith(Trading.MdiTrading.UserDetails.m_UserCode.Substring(0,2)))
                           {
                            txtClientName.Text ="";
                            txtStatus.Text = "";
                            MessageBox.Show(Trading.MdiTrading.resources.GetString("NotValidClient"), Trading.MdiTrading.resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                            return;
                           }
                        txtClientName.Visible = true;
                        label3.Visible = true;
                        txtClientName.Text = Trading.MdiTrading.m_ClientDetails.GetUserName(txtUser.Text);
					  }
                        else if (userType != 15 && txtUser.Text.Length > 1 &&
						   !Trading.MdiTrading.m_LocationList.Contains(txtUser.Text.Substring(0,2)))
                        {
                            MessageBox.Show(Trading.MdiTrading.resources.GetString("NotValidClient"), Trading.MdiTrading.resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                            return;
                        }
                }
            }
            // Builds the first-page request: type filter "A", InitRequest true, and Direction
            // carrying the page size of 20. Of the three setEnteringUserCode calls, the last one,
            // with the logged-in user's code, leaves its value on the request.
            lobjDTOFactory=OMSDTOFactory.getInstance();
            OMSMessagingAPI.Messages.Report.Request.UserPositionRequest objReportRequest = lobjDTOFactory.getUserPositionRequest(true);
            objReportRequest.setEnteringUserCode(m_ordInfo.SetGetOrdering_User_id);
            objReportRequest.setEnteringUserCode(m_ordInfo.SetGetOrdering_client_id);
            objReportRequest.setTypeFilter("A");
            objReportRequest.setInitRequest(true);
                objReportRequest.setDirection(nRows);
                objReportRequest.setEnteringUserCode(Trading.MdiTrading.UserDetails.m_UserCode);
                objReportRequest.getDTOHeader().setSessionKey(Trading.MdiTrading.OmsSesssionKey);
                // The client ID goes in UserCode, the segment in Misc1, the product in Misc2, the
                // exchange in VenueCode, along with the instrument type. Paging requests use Misc1
                // and Misc2 differently.
                objReportRequest.setUserCode(tradeCode.Trim());
                objReportRequest.setMisc1(segment);
                objReportRequest.setVenueCode(strExchange);
                objReportRequest.setMisc2(strProduct);
                objReportRequest.setInstrumentType(strInstrType);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse oTmpDTO = m_OnlinePositionRpt.OnlineClinetPosition(objReportRequest);
               
                // Error code 0 means success and a positive code means a server error. A negative
                // code matches neither branch and shows nothing.
                if (oTmpDTO.getErrorCode() == 0)
                {
                    // Row 0 of MultiReport holds the paging data. A missing table or row throws,
                    // and the catch reports it as no data.
                    DataRow drMulReport = oTmpDTO.getDataset().Tables["MultiReport"].Rows[0];

                       // Stock rows and paging state are set only when an InHand table is present.
                       // A recordCount of 45 exceeds the page size of 20 and enables Next; 15
                       // leaves it disabled.
                       if (oTmpDTO.getDataset().Tables.Contains("InHand"))
                       {
                         SetStockInHandData(oTmpDTO.getDataset().Tables["InHand"],segment);
                         strProxyQrySubject = drMulReport["query_subject"].ToString();
                         strProxyQryID = drMulReport["query_id"].ToString();
                         nProxyQryRows = Convert.ToInt32(drMulReport["recordCount"].ToString());
                         if (nProxyQryRows > nRows)
                         {
                             btnNextPage.Enabled = true;
                         }
                         nStartRows = 1;
                     }
                       // The cash summary and totals are filled only when a Cash table is present.
                       if (oTmpDTO.getDataset().Tables.Contains("Cash"))
                       {
                           SetCash(oTmpDTO.getDataset().Tables["Cash"]);
                       }
                }
                else if(oTmpDTO.getErrorCode() >0)
                {
                    // Known error codes get a message box and a red status line; unknown codes get
                    // only the generic status text.
                    if (Trading.MdiTrading.ErrCodes.m_Errorcode.ContainsKey(oTmpDTO.getErrorCode()))
                    {
                        txtClientName.Text = "";
                        txtStatus.Text = "";
                        MessageBox.Show("Error " + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Trading.MdiTrading.resources.GetString("Flip"),
                       MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                        frmMdi.SetStausMessage("" + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Color.Red);
                    }
                    else
                    {
                        frmMdi.SetStausMessage(Trading.MdiTrading.resources.GetString("No data corresponding to the query"));
                    }


                

                }

            }

            catch (Exception ex)
            {
                // Any exception, such as a bad role ID, a missing table or a parse failure, is
                // reported as no data, and focus returns to the client ID box.
                MessageBox.Show("No data corresponding to the query", Trading.MdiTrading.resources.GetString("Flip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                frmMdi.SetStausMessage(Trading.MdiTrading.resources.GetString("No data corresponding to the query"));
                txtUser.Focus();
            }
        }
        
        /// <summary>
        /// Set the account position grid.
        /// </summary>

        private void SetStockInHandData(DataTable DTable,String strSegment)
        {
            // Rows = 1 keeps only the header. Each DataTable row is inserted at index 1 and then
            // filled there, so rows A, B, C end up displayed as C, B, A. All values are stored as
            // strings. A segment other than CM or FAO writes nothing.
            if (strSegment == "CM")
            {
                fgcTradePosition.Rows = 1;
				foreach (DataRow rw in DTable.Rows)
				{
                    fgcTradePosition.AddItem("",1);

                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("Product"), GetVal(rw, "PORTFOLIO_ID", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("PosType"), GetVal(rw, "POSITION_TYP", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("Exchg"), GetVal(rw, "VENUECODE", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("Symbol"), GetVal(rw, "LOOKUP_SYMBOL", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("Series"), GetVal(rw, "SECTOR_CD", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("BookedQty"), GetVal(rw, "BOOKED_QTY", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("PositionQty"), GetVal(rw, "POSITION_QTY", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("AvailQty"), GetVal(rw, "AVAILABLE_QTY", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("MarginPct"), GetVal(rw, "MARGIN_PCT", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("Last"), GetVal(rw, "LAST_TRADED_PRICE", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("TotalCost"), GetVal(rw, "COST", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("MarketValue"), GetVal(rw, "MARKET_VALUE", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("AvgPrice"), GetVal(rw, "AVG_PRICE", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("PL"), GetVal(rw, "PL", DTable).ToString());
                    fgcTradePosition.SetData(1, fgcTradePosition.ColumnCollection.IndexOf("PL_PCT"), GetVal(rw, "PL_PCT", DTable).ToString());
                }
            }
            else if (strSegment == "FAO")
            {
                // The FAO grid is filled the same way, with the newest insert on top; Holding
                // shows AVAILABLE_QTY.
                fgcFaoPosition.Rows = 1;

                foreach (DataRow rw in DTable.Rows)
                {
                    fgcFaoPosition.AddItem("",1);
                    
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("Exchg"), GetVal(rw, "VENUECODE", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("InstrType"), GetVal(rw, "INSTR_TYP", DTable).ToString());

                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("Symbol"), GetVal(rw, "LOOKUP_SYMBOL", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("OptType"), GetVal(rw, "OPT_TYPE", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("ExpDate"), GetVal(rw, "EXP_DATE", DTable).ToString());
                    
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("StrikePrc"), GetVal(rw, "STRIKE_PRC", DTable).ToString());

                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("BuyPend"), GetVal(rw, "BUY_PEND", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("SellPend"),GetVal(rw, "SELL_PEND", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("Holding"), GetVal(rw, "AVAILABLE_QTY", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("AvgPrc"), GetVal(rw, "AVG_PRICE", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("TotalCost"), GetVal(rw, "COST", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("Last"), GetVal(rw, "LAST_TRADED_PRICE", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("MktVal"), GetVal(rw, "MARKET_VALUE", DTable).ToString());
                    fgcFaoPosition.SetData(1, fgcFaoPosition.ColumnCollection.IndexOf("PL"), GetVal(rw, "PL", DTable).ToString());
                }
          
            }
        }
        /// <summary>
        /// Writes values into the cash grid's value columns by fixed row number. With several rows
        /// in the table, each one overwrites the same cells and the last row wins. Totals are
        /// parsed and formatted with "N2", so 12345.678 shows as "12,345.68" under a culture that
        /// groups with commas.
        /// </summary>
        private void SetCash(DataTable DTable)
        {
            foreach (DataRow rw in DTable.Rows)
            {
               
                fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("1"), GetVal(rw, "IBP", DTable).ToString());
                fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("1"), GetVal(rw, "BOOKED_AMOUNT", DTable).ToString());
                fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("1"), GetVal(rw, "AMOUNT_BOUGHT", DTable).ToString());
                fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("1"), GetVal(rw, "SM", DTable).ToString());
                fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("1"), GetVal(rw, "BP", DTable).ToString());

                fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("3"), GetVal(rw, "DEPOSIT", DTable).ToString());
                fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("3"), GetVal(rw, "WITHDRAW", DTable).ToString());
                fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("3"), GetVal(rw, "PL", DTable).ToString());
                fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("3"), GetVal(rw, "PL_PCT", DTable).ToString());
                fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("3"), GetVal(rw, "RM", DTable).ToString());

                fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("5"), GetVal(rw, "M2M_CALL_PCT", DTable).ToString());
                fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("5"), GetVal(rw, "M2M_SQOFF_PCT", DTable).ToString());
                fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("5"), GetVal(rw, "MTMThresholdPct", DTable).ToString());
                fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("5"), GetVal(rw, "FundForCallMarginPos", DTable).ToString());
                fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("5"), GetVal(rw, "FundForSquareOffPos", DTable).ToString());

                fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("7"), GetVal(rw, "SPAN_MARGIN", DTable).ToString());
                fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("7"), GetVal(rw, "PREMIUMBOOKED", DTable).ToString());
                fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("7"), GetVal(rw, "PREMIUM_AMOUNT", DTable).ToString());
                fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("7"), GetVal(rw, "FAO_PL", DTable).ToString());




                // double.Parse uses the current culture. A missing total column yields an empty
                // string and a FormatException; when called from GetOnlineClientPosition, that
                // reaches its catch.
                Double costVal = double.Parse(GetVal(rw, "TOTAL_COST", DTable).ToString());
                txtTotalCost.Text = costVal.ToString("N2");
                Double tmktValue = double.Parse(GetVal(rw, "TOTAL_MARKET_VALUE", DTable).ToString());
                txtTotalMarketValue.Text = tmktValue.ToString("N2");
                Double tpl = double.Parse(GetVal(rw, "TOTAL_PL", DTable).ToString());
                txtTotalPL.Text = tpl.ToString("N2");
                Double tplper = double.Parse(GetVal(rw, "TOTAL_PL_PERCENT", DTable).ToString());
                txtTotalPLper.Text = tplper.ToString("N2");
                Double trelmargin = double.Parse(GetVal(rw, "TOTAL_RELEASE_MARGIN", DTable).ToString());
                txtTotalReleaseMargin.Text = trelmargin.ToString("N2");
                // The client name and mark-to-market status also come from the cash row, replacing
                // any name set during the role check.
                txtClientName.Text = GetVal(rw, "CHILDUSER", DTable).ToString();
                txtStatus.Text = GetVal(rw, "MTMStatus", DTable).ToString();
            }
        }

        #endregion

        /// <summary>
        /// FAO clears the screen, sets flag, shows the FAO grid and switches the layout. CM clears
        /// only if FAO was chosen earlier, so the first CM selection during load leaves the freshly
        /// written cash captions alone.
        /// </summary>
        private void cmbSegment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSegment.Text == "FAO")
            {
                clearFields();
                flag = 1;
                fgcTradePosition.Visible = false;
                fgcFaoPosition.Visible = true;
                HidePanPosition();
            }
            else if (cmbSegment.Text == "CM")
            {
                if (flag != 0)
                {
                    clearFields();
                }
                fgcFaoPosition.Visible = false;
                fgcTradePosition.Visible = true;
                ShowPanPosition(); 

            }

        }

        /// <summary>
        /// Refills the instrument types for NCDEX or NSEFO; any other exchange leaves the list as
        /// it is.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.Text == "NCDEX")
            {
                ShowNcdex();
            }
            else if (cmbExchange.Text == "NSEFO")
            {
                ShowNsefo();
               
            }
        }
        /// <summary>
        /// The NCDEX instrument list has only ALL and FUTCOM.
        /// </summary>
        public void ShowNcdex()
        {
                cmbInstrType.Items.Clear();
                cmbInstrType.Items.Add("ALL");
                cmbInstrType.Items.Add("FUTCOM");
                cmbInstrType.SelectedIndex = 0;

        }
        /// <summary>
        /// The NSEFO instrument list is the same as the one InstrType builds.
        /// </summary>
        public void ShowNsefo()
        {
            cmbInstrType.Items.Clear();
            cmbInstrType.Items.Add("ALL");
            cmbInstrType.Items.Add("FUTIDX");
            cmbInstrType.Items.Add("OPTIDX");
            cmbInstrType.Items.Add("FUTSTK");
            cmbInstrType.Items.Add("OPTSTK");
            cmbInstrType.SelectedIndex = 0;

        }
        /// <summary>
        /// Removes all data rows from both position grids, blanks the five totals, and nulls rows 0
        /// to 4 of value columns "1", "3", "5" and "7". Caption columns, client name and status are
        /// not touched.
        /// </summary>
        public void clearFields()
        {
            fgcTradePosition.Rows = 1;
            fgcFaoPosition.Rows = 1;
            fgcFaoPosition.ResetText();
            txtTotalCost.Text = "";
            txtTotalMarketValue.Text = "";
            txtTotalPL.Text = "";
            txtTotalPLper.Text = "";
            txtTotalReleaseMargin.Text = "";
            fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("1"), null);
            fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("1"), null);
            fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("1"), null);
            fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("1"), null);
            fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("1"), null);

            fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("3"), null);
            fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("3"), null);
            fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("3"), null);
            fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("3"), null);
            fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("3"), null);


            fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("5"), null);
            fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("5"), null);
            fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("5"), null);
            fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("5"), null);
            fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("5"), null);

            fgcCashPosition.SetData(0, fgcCashPosition.ColumnCollection.IndexOf("7"), null);
            fgcCashPosition.SetData(1, fgcCashPosition.ColumnCollection.IndexOf("7"), null);
            fgcCashPosition.SetData(2, fgcCashPosition.ColumnCollection.IndexOf("7"), null);
            fgcCashPosition.SetData(3, fgcCashPosition.ColumnCollection.IndexOf("7"), null);
            fgcCashPosition.SetData(4, fgcCashPosition.ColumnCollection.IndexOf("7"), null);
            
        }

        /// <summary>
        /// Fetches the next page of the last query. It needs that query's stored subject, which
        /// also guarantees that lobjDTOFactory and m_ordInfo were set.
        /// </summary>
        private void btnNextPage_Click(object sender, EventArgs e)
        {
            btnPrevPage.Enabled = true;
            if (strProxyQrySubject != null)
            {
                string tradeCode = txtUser.Text;
                string segment = cmbSegment.Text.ToUpper();
                string strExchange = cmbExchange.Text.ToUpper();
                string strProduct = cmbProduct.Text.ToUpper();
                string strInstrType = cmbInstrType.Text.ToUpper();
                // Paging request: InitRequest is false, App is 1, RowNo is the first row wanted,
                // and Misc1/Misc2 carry the stored query ID and subject where the first request
                // sent segment and product.
                OMSMessagingAPI.Messages.Report.Request.UserPositionRequest objReportRequest = lobjDTOFactory.getUserPositionRequest(true);
                objReportRequest.setEnteringUserCode(m_ordInfo.SetGetOrdering_User_id);
                objReportRequest.setUserCode(tradeCode.Trim());
                objReportRequest.setVenueCode(strExchange.Trim());
                objReportRequest.getDTOHeader().setSessionKey(Trading.MdiTrading.OmsSesssionKey);
                objReportRequest.setInitRequest(false);
                objReportRequest.setApp(1);
                // Trace with 45 records: the first Next moves 1 to 21, and 21 + 20 = 41 is not
                // above 45, so Next stays on. The second moves to 41, and 61 > 45 disables Next.
                nStartRows = nStartRows + nRows;
                objReportRequest.setDirection(nRows);
                objReportRequest.setRowNo(nStartRows);
                objReportRequest.setMisc1(strProxyQryID);
                objReportRequest.setMisc2(strProxyQrySubject);
                if(nStartRows + nRows >nProxyQryRows)
                    btnNextPage.Enabled =false;
                // After any Next, nStartRows is at least 21, so Prev is enabled.
                if (nStartRows >= nRows)
                {
                    btnPrevPage.Enabled = true;
                }
                
                 // Only the InHand table is redrawn; the cash summary and totals stay from the
                 // first query.
                 OMSMessagingAPI.Messages.Report.Response.ReportResponse oTmpDTO = m_OnlinePositionRpt.OnlineClinetPosition(objReportRequest);
                if (oTmpDTO.getErrorCode() == 0)
                {
                    if (oTmpDTO.getDataset().Tables.Contains("InHand"))
                    {
                        SetStockInHandData(oTmpDTO.getDataset().Tables["InHand"],segment);
                   
                    }
                    
                    }
                     else if(oTmpDTO.getErrorCode() >0)
                    {
                        if (Trading.MdiTrading.ErrCodes.m_Errorcode.ContainsKey(oTmpDTO.getErrorCode()))
                        {
                         MessageBox.Show("Error " + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Trading.MdiTrading.resources.GetString("Flip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                         frmMdi.SetStausMessage("" + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Color.Red);
                        }
                        else
                    {
                        frmMdi.SetStausMessage(Trading.MdiTrading.resources.GetString("No data corresponding to the query"));
                    }


                

                }
}

            }
                
           

        /// <summary>
        /// Fetches the previous page with the same request shape as Next. Trace with 45 records
        /// from row 41: Prev moves to 21, and 21 &lt; 45 re-enables Next. Another Prev moves to 1
        /// and disables Prev.
        /// </summary>
        private void btnPrevPage_Click(object sender, EventArgs e)
        {
            if (strProxyQrySubject != null)
            {
                string tradeCode = txtUser.Text;
                string segment = cmbSegment.Text.ToUpper();
                string strExchange = cmbExchange.Text.ToUpper();
                string strProduct = cmbProduct.Text.ToUpper();
                string strInstrType = cmbInstrType.Text.ToUpper();
                OMSMessagingAPI.Messages.Report.Request.UserPositionRequest objReportRequest = lobjDTOFactory.getUserPositionRequest(true);
                objReportRequest.setEnteringUserCode(m_ordInfo.SetGetOrdering_User_id);
                objReportRequest.setUserCode(tradeCode.Trim());
                objReportRequest.setVenueCode(strExchange.Trim());
                objReportRequest.getDTOHeader().setSessionKey(Trading.MdiTrading.OmsSesssionKey);

                objReportRequest.setInitRequest(false);
                objReportRequest.setApp(1);
                nStartRows = nStartRows - nRows;
                objReportRequest.setDirection(nRows);
                objReportRequest.setRowNo(nStartRows);
                objReportRequest.setMisc1(strProxyQryID);
                objReportRequest.setMisc2(strProxyQrySubject);
                if (nStartRows <= 1)
                {
                    btnPrevPage.Enabled = false;
                }
               if( nStartRows < nProxyQryRows)
               {
                   btnNextPage.Enabled = true;
                
               }
                

               
                // As with Next, only the stock or FAO grid is refreshed from the InHand table.
                OMSMessagingAPI.Messages.Report.Response.ReportResponse oTmpDTO = m_OnlinePositionRpt.OnlineClinetPosition(objReportRequest);

                if (oTmpDTO.getErrorCode() == 0)
                {
                    if (oTmpDTO.getDataset().Tables.Contains("InHand"))
                    {
                        SetStockInHandData(oTmpDTO.getDataset().Tables["InHand"], segment);
                    
                    }
                    
                    }
                     else if(oTmpDTO.getErrorCode() >0)
                    {
                        if (Trading.MdiTrading.ErrCodes.m_Errorcode.ContainsKey(oTmpDTO.getErrorCode()))
                        {
                         MessageBox.Show("Error " + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Trading.MdiTrading.resources.GetString("Flip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                         frmMdi.SetStausMessage("" + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Color.Red);
                        }
                        else
                    {
                        frmMdi.SetStausMessage(Trading.MdiTrading.resources.GetString("No data corresponding to the query"));
                    }
}

            }
        
        }

        /// <summary>
        /// Runs the two-step delivery conversion on the selected row of the focused grid.
        /// </summary>
        private void btnConverttoDelivery_Click(object sender, EventArgs e)
        {
            if (flxGrdFocus != null)
            {
            SetconverttoDelivery(flxGrdFocus);
            }
        }

        /// <summary>
        /// Two-step conversion. A "Validate" request goes out for the selected symbol, exchange and
        /// series. On success its response fills a ConverttoDelivery dialog, and if b_Convert is
        /// true after the dialog closes, a "Submit" request with the same fields follows. It reads
        /// the Series column, and it writes into m_ordInfo, which must already exist.
        /// </summary>
        public void SetconverttoDelivery(C1FlexGridClassic flxGrid)
        {
            if (flxGrid.Rows > 1 && flxGrid.RowSel > 0)
            {
                string strExchange = "";
                string strSecCode = "";
                string strseries = "";

                Trading.SelectedSymbol selSymbol = new Trading.SelectedSymbol();
                strSecCode = (flxGrid.GetData(flxGrid.RowSel, "Symbol")).ToString();
                selSymbol.strSymbol = strSecCode;
                strExchange = (flxGrid.GetData(flxGrid.RowSel, "Exchg")).ToString();
                strseries=(flxGrid.GetData(flxGrid.RowSel, "Series")).ToString();
                m_ordInfo.SetGetLookup_symbol = strSecCode;
                m_ordInfo.SetGetSeries = strseries;
                m_ordInfo.SetGetExchange = strExchange;
                m_ordInfo.SetGetOrdering_client_id = txtUser.Text.Trim();
                m_ordInfo.SetGetOrdering_User_id=Trading.MdiTrading.UserDetails.m_UserCode;

                lobjDTOFactory = OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.ConvertToDeliveryRequest objReportRequest = lobjDTOFactory.getConvertToDeliveryRequest();
                objReportRequest.getDTOHeader().setSessionKey(Trading.MdiTrading.OmsSesssionKey);
                objReportRequest.getDTOHeader().setLoginID(Trading.MdiTrading.loginID);
                objReportRequest.setEnteringUserCode(m_ordInfo.SetGetOrdering_User_id);
                objReportRequest.setOrderingUserCode(m_ordInfo.SetGetOrdering_client_id);
                objReportRequest.setVenueCode(m_ordInfo.SetGetExchange);
                objReportRequest.setSecurityCode(m_ordInfo.SetGetLookup_symbol);
                objReportRequest.setSeries(m_ordInfo.SetGetSeries);
                objReportRequest.setTypeFilter("Validate");
                // The service response is cast to ReportResponse for error and data access.
                OMSMessagingAPI.Messages.Report.Response.ReportResponse oTmpDTO = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)Trading.MdiTrading.ltOMSService.ConvertToDelivery(objReportRequest);
                    if (oTmpDTO.getErrorCode() == 0)
                    {
                        // Reset before the modal dialog, so only a change made while the dialog is
                        // open can trigger Submit.
                        b_Convert = false;
                        ConverttoDelivery frmconverttodel = new ConverttoDelivery();
                        frmconverttodel.FillConverttoDelivery(oTmpDTO);
                        frmconverttodel.ShowDialog();

                        // The Submit request repeats every field of the Validate request; only the
                        // type filter differs.
                        if (b_Convert == true)
                        {
                            lobjDTOFactory = OMSDTOFactory.getInstance();
                            OMSMessagingAPI.Messages.Report.Request.ConvertToDeliveryRequest objReportRequest1 = lobjDTOFactory.getConvertToDeliveryRequest();
                            objReportRequest1.getDTOHeader().setSessionKey(Trading.MdiTrading.OmsSesssionKey);
                            objReportRequest1.getDTOHeader().setLoginID(Trading.MdiTrading.loginID);
                            objReportRequest1.setEnteringUserCode(m_ordInfo.SetGetOrdering_User_id);
                            objReportRequest1.setOrderingUserCode(m_ordInfo.SetGetOrdering_client_id);
                            objReportRequest1.setVenueCode(m_ordInfo.SetGetExchange);
                            objReportRequest1.setSecurityCode(m_ordInfo.SetGetLookup_symbol);
                            objReportRequest1.setSeries(m_ordInfo.SetGetSeries);
                            objReportRequest1.setTypeFilter("Submit");
                            OMSMessagingAPI.Messages.Report.Response.ReportResponse oTmpDTO1 = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)Trading.MdiTrading.ltOMSService.ConvertToDelivery(objReportRequest1);
                            // Submit errors are handled as in the query: known codes get a message
                            // box and a red status, unknown codes only the status text.
                            if (oTmpDTO1.getErrorCode() == 0)
                            {
                                System.Windows.Forms.MessageBox.Show("Convert to delivery Successfully submit", Trading.MdiTrading.AppName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                                
                            }
                            else if (oTmpDTO1.getErrorCode() > 0)
                            {
                                if (Trading.MdiTrading.ErrCodes.m_Errorcode.ContainsKey(oTmpDTO1.getErrorCode()))
                                {
                                    System.Windows.Forms.MessageBox.Show("Error " + oTmpDTO1.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO1.getErrorCode()], Trading.MdiTrading.resources.GetString("Flip"),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                                    frmMdi.SetStausMessage("" + oTmpDTO1.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO1.getErrorCode()], Color.Red);
                                }
                                else
                                {
                                    frmMdi.SetStausMessage(Trading.MdiTrading.resources.GetString("No data corresponding to the query"));
                                }

                        }
}

                }
                    else if (oTmpDTO.getErrorCode() > 0)
                    {
                        // A Validate error means no dialog is shown and nothing is submitted.
                        if (Trading.MdiTrading.ErrCodes.m_Errorcode.ContainsKey(oTmpDTO.getErrorCode()))
                        {
                        System.Windows.Forms.MessageBox.Show("Error " + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Trading.MdiTrading.resources.GetString("Flip"),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                        frmMdi.SetStausMessage("" + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Color.Red);
                       }
                        else
                        {
                            frmMdi.SetStausMessage(Trading.MdiTrading.resources.GetString("No data corresponding to the query"));
                        }
}
}

            }
        
        /// <summary>
        /// Records the FAO grid as the target of the action buttons.
        /// </summary>
        private void fgcFaoPosition_Enter(object sender, EventArgs e)
        {
            flxGrdFocus = fgcFaoPosition;
        }




        /// <summary>
        /// Clicking the trade grid re-evaluates whether Convert to Delivery applies to the newly
        /// selected row.
        /// </summary>
        private void fgcTradePosition_Click(object sender, EventArgs e)
        {
            if (flxGrdFocus != null)
            {
                setCheckCondition(flxGrdFocus);
            }
          
        }
        /// <summary>
        /// Enables Convert to Delivery only when the selected row's Product is exactly "MARGIN" and
        /// its PosType exactly "Long". The match is case-sensitive, so "Margin" or "LONG" leave it
        /// disabled. The cells are read from flxGrdFocus.
        /// </summary>
        public void setCheckCondition(C1FlexGridClassic flxGrid)
        {
            if (flxGrid.Rows > 1 && flxGrid.RowSel > 0)
            {
            string Proddety;
            string Poszty;
            Proddety = (flxGrdFocus.GetData(flxGrdFocus.RowSel, "Product")).ToString();
            Poszty = (flxGrdFocus.GetData(flxGrdFocus.RowSel, "PosType")).ToString();
            if (Proddety == "MARGIN" && Poszty == "Long")
            {
                btnConverttoDelivery.Enabled = true;
            }
            else
            {

                btnConverttoDelivery.Enabled = false;
            }
        }
        }

        /// <summary>
        /// Shows the conversion log for the selected row of the focused grid.
        /// </summary>
        private void btnConverttoDelvLog_Click(object sender, EventArgs e)
        {
            if (flxGrdFocus != null)
            {
                SetconverttoDelLog(flxGrdFocus);
            }
        }
        /// <summary>
        /// Sends a conversion request with type filter "C2DLog" for the selected symbol, exchange
        /// and series, and on success shows the response in a modal C2DLogReport. Exceptions from
        /// the service call or the dialog are caught and ignored, so a failure shows nothing. Like
        /// SetconverttoDelivery, it writes into an existing m_ordInfo.
        /// </summary>
        public void SetconverttoDelLog(C1FlexGridClassic flxGrid)
        {
            if (flxGrid.Rows > 1 && flxGrid.RowSel > 0)
            {
                string strExchange = "";
                string strSecCode = "";
                string strseries = "";

                Trading.SelectedSymbol selSymbol = new Trading.SelectedSymbol();
                strSecCode = (flxGrid.GetData(flxGrid.RowSel, "Symbol")).ToString();
                selSymbol.strSymbol = strSecCode;
                strExchange = (flxGrid.GetData(flxGrid.RowSel, "Exchg")).ToString();
                strseries=(flxGrid.GetData(flxGrid.RowSel, "Series")).ToString();
                m_ordInfo.SetGetLookup_symbol = strSecCode;
                m_ordInfo.SetGetSeries = strseries;
                m_ordInfo.SetGetExchange = strExchange;
                m_ordInfo.SetGetOrdering_client_id = txtUser.Text.Trim();
                m_ordInfo.SetGetOrdering_User_id=Trading.MdiTrading.UserDetails.m_UserCode;

                lobjDTOFactory = OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.ConvertToDeliveryRequest objReportRequest = lobjDTOFactory.getConvertToDeliveryRequest();
                objReportRequest.getDTOHeader().setSessionKey(Trading.MdiTrading.OmsSesssionKey);
                objReportRequest.getDTOHeader().setLoginID(Trading.MdiTrading.loginID);
                objReportRequest.setEnteringUserCode(m_ordInfo.SetGetOrdering_User_id);
                objReportRequest.setOrderingUserCode(m_ordInfo.SetGetOrdering_client_id);
                objReportRequest.setVenueCode(m_ordInfo.SetGetExchange);
                objReportRequest.setSecurityCode(m_ordInfo.SetGetLookup_symbol);
                objReportRequest.setSeries(m_ordInfo.SetGetSeries);
                objReportRequest.setTypeFilter("C2DLog");
                try
                {
                    OMSMessagingAPI.Messages.Report.Response.ReportResponse oTmpDTO = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)Trading.MdiTrading.ltOMSService.ConvertToDelivery(objReportRequest);
                    if (oTmpDTO.getErrorCode() == 0)
                    {

                        C2DLogReport f2dclog = new C2DLogReport();
                        f2dclog.FillC2DLogReport(oTmpDTO);
                        f2dclog.ShowDialog();
                    }
                    else if (oTmpDTO.getErrorCode() > 0)
                    {
                        if(Trading.MdiTrading.ErrCodes.m_Errorcode.ContainsKey(oTmpDTO.getErrorCode()))
                        {
                        MessageBox.Show("Error " + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Trading.MdiTrading.resources.GetString("Flip"),
                        MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                        frmMdi.SetStausMessage("" + oTmpDTO.getErrorCode() + " : " + Trading.MdiTrading.ErrCodes.m_Errorcode[oTmpDTO.getErrorCode()], Color.Red);
                        }
                        else
                        {
                            frmMdi.SetStausMessage(Trading.MdiTrading.resources.GetString("No data corresponding to the query"));
                        }
                    }
                }
                catch
                {
            }
        }
        }

        private void splitContainer3_SplitterMoved(object sender, SplitterEventArgs e)
        {

        }

        /// <summary>
        /// Opens the position split-up view for the entered client.
        /// </summary>
        private void btnPositionSplitUp_Click(object sender, EventArgs e)
        {
            GetPortfoliosplitUp();
        }

        /// <summary>
        /// Applies the same client ID and role checks as GetOnlineClientPosition, then shows the
        /// split-up window as an MDI child pointed at a page for this client. Any exception in here
        /// is caught and ignored.
        /// </summary>
        public void GetPortfoliosplitUp()
        {
            if (txtUser.Text.Equals("") || txtUser.Text.Equals(null))
            {
                MessageBox.Show("Enter the Client ID", Trading.MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                txtUser.Focus();
                return;
            }

            try
            {
                if(Trading.MdiTrading.UserDetails != null)
            {
                if (!Trading.MdiTrading.UserDetails.SetGetRoleID.Equals(""))
				{
				    int userType = Convert.ToInt32(Trading.MdiTrading.UserDetails.SetGetRoleID);
				     if (userType >= 50 && !Trading.MdiTrading.UserDetails.m_bClient)
					  {
						if (!txtUser.Text.StartsWith(Trading.MdiTrading.UserDetails.m_UserCode.Substring(0,2)))
                           {
                            txtClientName.Text ="";
                            MessageBox.Show(Trading.MdiTrading.resources.GetString("NotValidClient"), Trading.MdiTrading.resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                            return;
                           }
                        txtClientName.Visible = true;
                        label3.Visible = true;
                        txtClientName.Text = Trading.MdiTrading.m_ClientDetails.GetUserName(txtUser.Text);
					  }
                        else if (userType != 15 && txtUser.Text.Length > 1 &&
						   !Trading.MdiTrading.m_LocationList.Contains(txtUser.Text.Substring(0,2)))
                        {
                            MessageBox.Show(Trading.MdiTrading.resources.GetString("NotValidClient"), Trading.MdiTrading.resources.GetString("message46"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, Trading.MdiTrading.msgOptions);
                            return;
                        }
                }
            }
                // One window is reused while it is open; its FormClosing handler nulls the field,
                // so the next click builds a new one.
                if (possplitupwsp == null)
                {
                    possplitupwsp = new PositionSplitUp();
                    possplitupwsp.FormClosing += new FormClosingEventHandler(possplitupwsp_FormClosing);
                }

                // The client ID is passed through Utility.EncryptDecrypt in 'E' mode and sent as
                // the TradeCode query parameter.
                string CCode = Trading.Utility.EncryptDecrypt(txtUser.Text, 'E');
                string baseUrl = "https://portal.example/asppages/portfoliosplitup.asp";
                string Url = baseUrl + "?" + "TradeCode=" + CCode;
                possplitupwsp.SetUrl(Url);
                possplitupwsp.NavigateToPage();
                // The window is attached to the MDI parent before it is brought to front and
                // shown; focus goes back to the client ID box.
                possplitupwsp.MdiParent = frmMdi;
                txtUser.Focus();
                possplitupwsp.BringToFront();
                possplitupwsp.Show();
            }
            catch
            {
            }
        }
           
        /// <summary>
        /// Dropping the reference makes the next split-up request create and wire a new window.
        /// </summary>
        void possplitupwsp_FormClosing(object sender, FormClosingEventArgs e)
        {
            possplitupwsp = null;
        }

        /// <summary>
        /// Releasing Up or Down re-checks convert eligibility, because moving the selection with
        /// the keyboard raises no Click.
        /// </summary>
        private void fgcTradePosition_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                if (flxGrdFocus != null)
                {
                    setCheckCondition(flxGrdFocus);
                }
            }

        }

 

        #endregion
    }
}

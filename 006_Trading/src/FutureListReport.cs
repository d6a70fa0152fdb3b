/*
 * Lists the futures of one exchange and expiry date in a grid and fills each row with margin
 * figures from the order-management service. On load the form fills the client-code box, locks the
 * user fields for client logins, and lists the exchanges of type FO; choosing an exchange loads
 * its expiry dates. Show report (or the Return key) clears the grid, adds one row per symbol for
 * the chosen date, then sends one margin request per row and writes span, additional and total
 * margin and their percentages into that row. The report button reads the exchange helper that
 * LoadDates stores, so dates must be loaded before a report is run. Export saves the grid, header
 * row included, to an Excel file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using Logging;
using C1.Win.C1Chart;
using System.Linq;


namespace Trading
{
    public class FutureListReport : Form
    {
        /// <summary>
        /// Filled by the exchange helper in LoadDates and copied into the expiry-date combo.
        /// </summary>
        public List<String> ADateList = new List<string>();
        /// <summary>
        /// _aExgHelper holds the helper of the exchange last chosen in LoadDates or met in
        /// AddPosition; btnShowList_Click asks it for the symbols of the selected date.
        /// </summary>
        private ExchangeHelper _mExgHelp, _aExgHelper;
        public List<String> ASymList;
        private readonly MdiTrading _frmMdi;
        public ExchangeHelper AExgHelper;
        private ExchangeHelper _nExgHelper;
        public List<String> AStrikeList;
        /// <summary>
        /// Grid column widths by column name, taken once in the Load handler, with 90 in place of
        /// an unset width of -1.
        /// </summary>
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        private long _actQty;
        private string DealerLoc = "";
        private bool b_QtyLeave;
        private OMSWrapper m_Order;
        private SaveAndRestore3 saveandrestre;
        string selectedSymbol = "";
        public Dictionary<string, string> IndexMapping = new Dictionary<string, string>();
        private Dictionary<String, bool> colDetails;

        // DECLARE FACTORY INSTANCE
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        private int currentRow = -1;

        #region Margin Variable Declaration

        CiRecord m_MWrecord = null;
        CiRecord m_record = null;
        RecordUpdater m_MWrecUpdate = null;
        RecordUpdater m_recUpdate = null;
        bool IsGetSpanCall = false;
        decimal cRate = 0;
        decimal doUpdateltp = 0;
        /// <summary>
        /// Read from the application setting in the constructor; true only when that setting is
        /// exactly "YES".
        /// </summary>
        bool showAddMargin = false;
        #endregion

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lblPremReceivable;
        private System.Windows.Forms.Label lblbenefit;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox txtQty;
        private System.Windows.Forms.Label lblLot;
        private System.Windows.Forms.TextBox txtLot;
        private System.Windows.Forms.Label lblQty;
        private System.Windows.Forms.ComboBox cmbSymbolMC;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnCurrentopepostion;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTradePosition;
        private System.Windows.Forms.Button btngetspan;
        private System.Windows.Forms.Label lblTotal;
        private System.Windows.Forms.ComboBox cmbExchangeMC;
        private System.Windows.Forms.Label lblValSpanMargin;
        private System.Windows.Forms.ComboBox cmbInstType;
        private System.Windows.Forms.Label lblValAdditionalMgn;
        private System.Windows.Forms.TextBox txtUser;
        private System.Windows.Forms.ComboBox cmbDateMC;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btngetMargin;
        private System.Windows.Forms.Label lblSpanMargin;
        private System.Windows.Forms.Label lblAdditionalMargin;
        private System.Windows.Forms.ComboBox cmbTradeCode;
        private System.Windows.Forms.Button btnAddPosition;
        private System.Windows.Forms.Button btnShowList;
        private System.Windows.Forms.Label lblLoding;
        private System.Windows.Forms.Button btExport;

        /// <summary>
        /// The MDI parent is kept so that AddPosition can read its product map and the margin code
        /// can post status messages on it.
        /// </summary>
        public FutureListReport(MdiTrading m_frmMdi)
        {
            InitializeComponent();
            Icon = MdiTrading.Appl_Ion;
            _frmMdi = m_frmMdi;
            showAddMargin = Util.GetUltSetting("ShowAdditionalMarginInSpanCalculator") == "YES";
        } 
        #region User Defined Function
        /// <summary>
        /// Fills the exchange combo with the configured exchanges whose helper type is "FO",
        /// leaving out NSEDEBT, null helpers and repeated names.
        /// </summary>
        private void LoadExchange()
        {
            try
            {
                ExchangeHelper m_Exgh = null;
                cmbExchangeMC.Items.Clear();
                foreach (string exg in MdiTrading.CurrentExchanges.Keys)
                {
                    m_Exgh = MdiTrading.CurrentExchanges[exg];
                    if ((m_Exgh != null) && (m_Exgh.SetGetExgType == "FO")
                        && (!cmbExchangeMC.Items.Contains(exg))
                        && (exg != "NSEDEBT"))
                    {
                        cmbExchangeMC.Items.Add(exg);
                    }
                }
                // Selecting the first entry raises SelectedIndexChanged, which loads that
                // exchange's expiry dates, so after load the date combo is already filled.
                if (cmbExchangeMC.Items.Count > 0) cmbExchangeMC.SelectedIndex = 0;
            }
            catch (System.Exception er)
            {
                // Errors are only logged, so a failure can leave the combo empty or partly filled.
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in LoadExchange() in Margin calculator Exception : " + er.Message + " Stacktrace : " + er.StackTrace);
            }
        }

        #endregion

        #region Events Of The Form

        /// <summary>
        /// Runs in this order: client codes, user fields, exchanges (which also load dates through
        /// the selection event), then column widths and sorting.
        /// </summary>
        private void FutureListReport_Load(object sender, EventArgs e)
        {
            try
            {
                foreach (String exg in MdiTrading.CurrentExchanges.Keys)
                {
                    if (MdiTrading.CurrentExchanges.ContainsKey(exg))
                    {
                        _mExgHelp = MdiTrading.CurrentExchanges[exg];
                        _mExgHelp.SetGetExgType.Equals("FO");
                    }
                }
                ASymList = new List<string>();
                ADateList = new List<string>();
                AStrikeList = new List<string>();
                saveandrestre = new SaveAndRestore3();
                cmbTradeCode.Items.Clear();
                // The client-detail store fills the trade-code combo, passed by reference; its
                // text later becomes the user id of every margin request.
                MdiTrading.m_ClientDetails.GetClientCode(ref cmbTradeCode);
                if (MdiTrading.UserDetails != null)
                {
                    // Dealer logins get an editable user box set to the dealer location, with the
                    // caret after that text. Client logins get their own code in both boxes and
                    // cannot change it.
                    if (MdiTrading.UserDetails.m_bClient == false)
                    {
                        DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                        txtUser.Enabled = true;
                        txtUser.Text = DealerLoc;
                        txtUser.Focus();
                        txtUser.Select(DealerLoc.Length, 0);
                    }
                    else
                    {
                        txtUser.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                        txtUser.Enabled = false;
                        txtUser.BackColor = Color.White;
                        cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                        cmbTradeCode.Enabled = false;
                    }
                }
                LoadExchange();

                foreach (C1.Win.C1FlexGrid.Column dr in fgcTradePosition.ColumnCollection)
                {
                    // Dictionary.Add throws on a repeated column name; the catch below then logs
                    // it, and later columns get no width entry and no sorting.
                    m_WidthDict.Add(dr.Name, dr.Width == -1 ? 90 : dr.Width);
                    dr.AllowSorting = true;
                }
               
            }
            catch (Exception EX)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "New Subscription error  " + EX.Message);
            }
        }

        /// <summary>
        /// The form has KeyPreview on, so these keys are seen here whichever control has focus.
        /// </summary>
        private void FutureListReport_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return runs the same path as the Show report button, with null sender and
                // arguments, which that handler does not read.
                btnShowList_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        #region CBO Events

        private void cmbExchangeMC_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape is left alone so that the form's KeyDown handler can close the window;
                // any other key opens the drop-down list when it has items.
                if (e.KeyCode == Keys.Escape) return;

                if (cmbExchangeMC.Items.Count > 0)
                    if (!cmbExchangeMC.DroppedDown)
                        cmbExchangeMC.DroppedDown = true;
            }
            catch (System.Exception er)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in cmbExchange_KeyDown() in Margin calculator Exception : " + er.Message + " Stacktrace : " + er.StackTrace);
            }

        }
        /// <summary>
        /// Each new exchange selection reloads the expiry dates and stores that exchange's helper
        /// for the report button.
        /// </summary>
        private void cmbExchangeMC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                LoadDates();
            }
            catch (System.Exception er)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in cmbExchange_SelectedIndexChanged() in Margin calculator Exception : " + er.Message + " Stacktrace : " + er.StackTrace);
            }
        }
        /// <summary>
        /// Clears the date combo, asks the selected exchange's helper for its dates and selects the
        /// first one, or none when the list is empty.
        /// </summary>
        public void LoadDates()
        {
            try
            {

                this.cmbDateMC.Items.Clear();
                // With no exchange selected, SelectedItem is null and the call throws; the
                // exception is logged and the date combo stays empty.
                String exg = cmbExchangeMC.SelectedItem.ToString();

                // If the exchange is no longer configured, the method returns with the date combo
                // cleared and the helper from the previous selection kept.
                if (MdiTrading.CurrentExchanges.ContainsKey(exg))
                    _aExgHelper = MdiTrading.CurrentExchanges[exg];
                else return;
                // The helper fills ADateList through the reference.
                _aExgHelper.GetDateExchangeWise(ref ADateList);
                foreach (string adate in ADateList)
                {
                    this.cmbDateMC.Items.Add(adate);
                }
                cmbDateMC.SelectedIndex = cmbDateMC.Items.Count > 0 ? 0 : -1;
            }
            catch (System.Exception er)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in LoadDates() in Margin calculator Exception : " + er.Message + " Stacktrace : " + er.StackTrace);
            }
        }


        private void cmbExchangeMC_TextChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox txt = ((ComboBox)sender);
                // Setting Text moves the caret, so its position is saved first and put back after
                // the text is upper-cased.
                int i = txt.SelectionStart;
                txt.Text = txt.Text.ToUpper();
                txt.SelectionStart = i;
            }
            catch { }
        }


        #endregion

        #region btn Events

     
        /// <summary>
        /// Appends one grid row for a symbol, as a bought position that is not marked as a holding.
        /// For instance, an instrument type and an expiry date in lowercase give "InstType" as the
        /// type, a slash and the upper-cased date.
        /// </summary>
        private void AddPosition(SelectedSymbol symbol)
        {
            try
            {
                String IT = "";
                double px; double lotSize = 1;
                // Symbols from an exchange that is not configured add no row; as a side effect the
                // stored exchange helper switches to this symbol's exchange.
                if (MdiTrading.CurrentExchanges.ContainsKey(symbol.strExchange))
                    _aExgHelper = MdiTrading.CurrentExchanges[symbol.strExchange];
                else return;
                double.TryParse(symbol.marketLot, out px);
                // Rows counts the header, so before AddItem it equals the index of the new row:
                // with only the header (Rows = 1) the new row is 1.
                int selectedRow = fgcTradePosition.Rows;
                fgcTradePosition.AddItem("");
                fgcTradePosition.SetData(selectedRow, "Holding", "No");
                if (symbol.strInstType != "")
                {
                    IT = IT + symbol.strInstType;
                    fgcTradePosition.SetData(selectedRow, "InstrumentType", symbol.strInstType);
                }
                if (symbol.strExpDate != "")
                {
                    IT = IT + "/" + (symbol.strExpDate).ToUpper();
                }
                fgcTradePosition.SetData(selectedRow, "VenueCode", symbol.strExchange);
                fgcTradePosition.SetData(selectedRow, fgcTradePosition.ColumnCollection.IndexOf("SecurityName"), symbol.strSymbol);
                fgcTradePosition.SetData(selectedRow, "InstType", IT);
                // Quantity is the symbol's market lot and Lot is always 1, so one lot is sent for
                // each contract.
                fgcTradePosition.SetData(selectedRow, "Quantity", symbol.marketLot);
                fgcTradePosition.SetData(selectedRow, "Lot", lotSize);
                // Product type is FAO when the MDI product map has that key, otherwise CASH.
                fgcTradePosition.SetData(selectedRow, "ProductType", _frmMdi.m_Product.ContainsKey("FAO") ? "FAO" : "CASH");
                fgcTradePosition.SetData(selectedRow, "Scripcode", symbol.strVenuScripCode);
                fgcTradePosition.SetData(selectedRow, "BuySell", "BUY");
                fgcTradePosition.SetData(selectedRow, "ClosingRate", symbol.closingRate);
            }
            catch (System.Exception er)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in AddPosition() in Margin calculator Exception : " + er.Message + " Stacktrace : " + er.StackTrace);
            }
        }
        /// <summary>
        /// Cuts the grid back to its header row, refills it for the selected date and then asks for
        /// margins; any exception is swallowed, and the loading label is hidden in every case.
        /// </summary>
        private void btnShowList_Click(object sender, EventArgs e)
        { 
            try
            {
                lblLoding.Visible = true;
                fgcTradePosition.Rows = 1;

                // With no date selected, the grid stays empty and the finally block still hides
                // the label.
                if (cmbDateMC.SelectedItem == null) return;
                String selectedDate = cmbDateMC.SelectedItem.ToString();
                foreach (SelectedSymbol symbol in _aExgHelper.GetFutureExpiryWiseSymbols(selectedDate))
                {
                    AddPosition(symbol);
                }
                GetMargin();
            }
            catch { }
            finally
            {
                lblLoding.Visible = false;
            }
           
        }
   
        /// <summary>
        /// Sends one margin request for each grid row, each holding that row's single order, so the
        /// figures shown are per contract and not for the whole portfolio.
        /// </summary>
        private void GetMargin()
        {
            List<OrderInfo> listMarginCalc = new List<OrderInfo>();
            try
            {
                // Rows equal to 1 means only the header row is present.
                if (fgcTradePosition.Rows == 1)
                {
                    MessageBox.Show("Please add position for margin calculation", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                int bFlag = 0;

                // Data rows start at 1 because row 0 is the fixed header.
                for (int i = 1; i < fgcTradePosition.Rows; i++)
                {
                    string Holding = fgcTradePosition.GetData(i, "Holding").ToString();
                    OrderInfo order = new OrderInfo();
                    order.SetGetOrdering_User_id = cmbTradeCode.Text.Trim();
                    order.SetGetExchange = fgcTradePosition.GetData(i, "VenueCode").ToString();
                    order.SetGetScripCode = fgcTradePosition.GetData(i, "Scripcode").ToString();
                    order.SetGetInstType = Convert.ToString(fgcTradePosition.GetData(i, "InstrumentType"));
                    order.SetGetBuy_sell = fgcTradePosition.GetData(i, "BuySell").ToString();
                    // For these four exchanges the Lot column is sent as the quantity, so a row
                    // built by AddPosition sends 1; elsewhere the share quantity from the Quantity
                    // column is sent.
                    if (order.SetGetExchange == "NSECD" || order.SetGetExchange == "MCXSX" || order.SetGetExchange == "NCDEX"
                        || order.SetGetExchange == "MCX")
                    {
                        // convert to leg when request for currency and commodity segment both csv can have multiple numeber of leg
                        order.SetGetQty = fgcTradePosition.GetData(i, "Lot").ToString();
                    }
                    else

                        order.SetGetQty = fgcTradePosition.GetData(i, "Quantity").ToString();

                    order.SetGetLookup_symbol = fgcTradePosition.GetData(i, "SecurityName").ToString();
                    order.SetGetProduct_type = fgcTradePosition.GetData(i, "ProductType").ToString();
                    
                    // Only the first character of the CallPut column is sent; rows with no CallPut
                    // value are sent as "X".
                    if (fgcTradePosition.GetData(i, "CallPut") != null)
                    {
                        string opttype = fgcTradePosition.GetData(i, "CallPut").ToString();
                        opttype = opttype.Substring(0, 1);
                        if(!string.IsNullOrEmpty(opttype))
                            order.SetGetCallPut = opttype;
                    }
                    else
                        order.SetGetCallPut = "X";
                    order.SetGetRequsetType = OMSMessagingAPI.Messages.FieldType.FOMarginReqTypeValue.SPAN_AND_ADDMARGIN;
                    
                    // Flag 0 is a new position and flag 1 a holding.
                    if (Holding.Equals("No"))
                    {
                        order.SetGetFlag = 0;
                    }
                    else
                    {
                        order.SetGetFlag = 1;
                        // Once a holding row is met, bFlag stays 1 for that row and every later
                        // row of this pass, and it is sent as the request-level flag.
                        bFlag = 1;
                    }
                    listMarginCalc.Add(order);
                    List<OrderInfo> marginOrders = new List<OrderInfo>();
                    marginOrders.Add(order);

                    double closeRate = 0;
                    // Rows whose closing rate or quantity do not parse keep 0, and the percentage
                    // columns for them are left unset.
                    double.TryParse(fgcTradePosition.GetData(i, "ClosingRate").ToString(), out closeRate);
                    double qty = 0;
                    double.TryParse(fgcTradePosition.GetData(i, "Quantity").ToString(), out qty);
                    GetMarginForSingleSecurity(marginOrders, bFlag, i, closeRate,qty);
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Exception in GetMargin() Exception : " + ex.Message);
            }
        }

        /// <summary>
        /// Builds one margin request with the session header and per-order legs, calls the OMS
        /// service on the calling thread, and writes the result into row rowNum.
        /// </summary>
        public void GetMarginForSingleSecurity(List<OrderInfo> listMarginCalc, int bFlag,int rowNum, double closeRate,double qty)
        {
            // User, venue, product and request type of the request header come from the first
            // order only.
            OrderInfo order = listMarginCalc[0];
            Int32 i32RetVal = -1;
            string format = "0.00";
            double spanMargin = 0;
            double additionalMargin = 0;
            try
            {
                // INITIALIZE OBJECT
                 lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
   
                double AddSpanMargin;
            
                //* create instances of requests and responses by using dto factory *//
                OMSMessagingAPI.Messages.AS.Request.MarginCalculateRequestDTO lMarginRequestDTO = lobjDTOFactory.getMarginCalculateRequestDTO();

                //* create the session header *//
                lMarginRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lMarginRequestDTO.getDTOHeader().setLoginID(MdiTrading.loginID);

                //* Set the required fields *//
                lMarginRequestDTO.setUserCode(order.SetGetOrdering_User_id);
                lMarginRequestDTO.setVenueCode(order.SetGetExchange);
                lMarginRequestDTO.setProductType((int)order.SetGetProduct_type);
                lMarginRequestDTO.setTypeFilter("Y");
                lMarginRequestDTO.setRequestType((int)order.SetGetRequsetType);
                lMarginRequestDTO.setMarginPct(0);
                lMarginRequestDTO.setFlag(bFlag);


                List<OMSMessagingAPI.Messages.Order.RepeatingType> Orders = new List<OMSMessagingAPI.Messages.Order.RepeatingType>();

                // Each order becomes one portfolio leg.
                for (int i = 0; i < listMarginCalc.Count; i++)
                {
                    OrderInfo omsSetOrder = listMarginCalc[i];
                    OMSMessagingAPI.Messages.AS.Request.MarginPortfolio lMarginPortfilio = new OMSMessagingAPI.Messages.AS.Request.MarginPortfolio();
                    lMarginPortfilio.setVenueScripCode(omsSetOrder.SetGetScripCode);
                    lMarginPortfilio.setUserCode(omsSetOrder.SetGetOrdering_User_id);
                    lMarginPortfilio.setVenueCode(omsSetOrder.SetGetExchange);
                    lMarginPortfilio.setInstrumentType(omsSetOrder.SetGetInstType);
                    lMarginPortfilio.setBuySell((int)omsSetOrder.SetGetBuy_sell);
                    // A new position (flag 0) sends its absolute quantity, while a holding sends
                    // quantity 0.
                    if (omsSetOrder.SetGetFlag.Equals(0))
                    {
                        lMarginPortfilio.setQty(Math.Abs((double)omsSetOrder.SetGetQty));
                    }
                    else 
                    {
                        lMarginPortfilio.setQty(0);
                    }
                    lMarginPortfilio.setSecurityCode(omsSetOrder.SetGetLookup_symbol);
                    lMarginPortfilio.setProductType((int)omsSetOrder.SetGetProduct_type);
                    lMarginPortfilio.setCallPut(omsSetOrder.SetGetCallPut);
                    Orders.Add(lMarginPortfilio);
                }


                lMarginRequestDTO.setOrderLegs(Orders);

                // If the service returns some other response type, the cast throws and the catch
                // below shows the generic error message.
                OMSMessagingAPI.Messages.AS.Response.MarginCalculateResponseDTO response = (OMSMessagingAPI.Messages.AS.Response.MarginCalculateResponseDTO)MdiTrading.ltOMSService.GetUserMargin(lMarginRequestDTO);

                if (response != null)
                {

                    // Error code 0 is success; any other code is looked up in the application's
                    // error table.
                    i32RetVal = response.getDTOHeader().getErrorCode();
                    if (i32RetVal == 0)
                    {
                        // Values that do not parse stay at 0, so the row shows 0.00 and not an
                        // error.
                        double.TryParse(response.getSpanMgn().ToString(), out spanMargin);
                        double.TryParse(response.getAddMgn().ToString(), out additionalMargin);
                        // Total margin is span plus additional, e.g. 12000 + 3000 = 15000, written
                        // with two decimals.
                        AddSpanMargin = spanMargin + additionalMargin;

                        fgcTradePosition.SetData(rowNum, "spanMgn",  spanMargin.ToString(format));
                        fgcTradePosition.SetData(rowNum, "additionalMgn",  additionalMargin.ToString(format));
                        fgcTradePosition.SetData(rowNum, "totalMgn",  AddSpanMargin.ToString(format));
                         
                        // Moves the grid selection to the row just filled.
                        fgcTradePosition.Select(rowNum,0 );
                        // Percentages are of closing rate times quantity: with rate 200 and
                        // quantity 500 the value is 100000, so span 12000 shows "12%", additional
                        // 3000 shows "3%" and total "15%", rounded to whole numbers.
                        if (closeRate > 0 && qty > 0)
                        {
                            fgcTradePosition.SetData(rowNum, "SpanPercentage", ((spanMargin * 100) / (closeRate * qty)).ToString("0") + "%");
                            fgcTradePosition.SetData(rowNum, "ExposurePercentage", ((additionalMargin * 100) / (closeRate * qty)).ToString("0") + "%");
                            fgcTradePosition.SetData(rowNum, "TotalPercentage", ((AddSpanMargin * 100) / (closeRate * qty)).ToString("0") + "%");
                        }
                    }
                    else if ((MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode())))
                    {
                        _frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()], Color.Red);
                    }
                    else
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"),
                                                       MessageBoxButtons.OK, MessageBoxIcon.Information,
                                                       MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception during the request shows a message box and is logged with its
                // stack trace.
                MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"),
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                MdiTrading.pLogger.WriteLine(LogType.Error, "Exception in SendMarginCalculatorRequest()" + exp.StackTrace + " ,Message:" + exp.Message);
            }
        }
      
        private void FutureListReport_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Asks for an .xls path, with a default name made of "MarginReport" and today's date as
        /// day-month-year, and saves the grid there.
        /// </summary>
        private void btExport_Click(object sender, EventArgs e)
        {
            String filename = "";
            SaveFileDialog spDlg = new SaveFileDialog();
            spDlg.AddExtension = true;
            spDlg.CheckPathExists = true;
            spDlg.Filter = ("Excel Workbooks (*.xls) | *.xls");
            spDlg.OverwritePrompt = true;
            spDlg.FileName = "MarginReport" + DateTime.Now.ToString("dd-MM-yyyy");
            spDlg.Title = "Save Excel Formatted Report";
            if (filename.Equals(""))
            {
                if (spDlg.ShowDialog() == DialogResult.OK)
                    filename = spDlg.FileName;
                else
                {
                    // The save dialog can change the process's current directory, so it is reset
                    // to the application path on cancel and again after saving.
                    System.Environment.CurrentDirectory = MdiTrading.AppPath;
                    return;
                }
            }
            try
            {
                // IncludeFixedCells also writes the header row; the sheet takes the same dated
                // name as the default file.
                fgcTradePosition.SaveExcel(filename, "MarginReport" + DateTime.Now.ToString("dd-MM-yyyy"), C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Exception in btExport_Click() Exception : " + ex.Message);
                MessageBox.Show(ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                System.Environment.CurrentDirectory = MdiTrading.AppPath;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Disposes the designer container's components, then lets the base Form dispose its
        /// controls.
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
        /// Builds and places every control; the grid's column layout and styles come from the
        /// form's resources. Handlers are attached to the exchange combo (selection, text and key
        /// events), the Show report and Export buttons, and the form's Load, KeyDown and
        /// FormClosing events, with KeyPreview on so that the form sees keys first.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FutureListReport));
            this.label27 = new System.Windows.Forms.Label();
            this.lblPremReceivable = new System.Windows.Forms.Label();
            this.lblbenefit = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txtQty = new System.Windows.Forms.TextBox();
            this.lblLot = new System.Windows.Forms.Label();
            this.txtLot = new System.Windows.Forms.TextBox();
            this.lblQty = new System.Windows.Forms.Label();
            this.cmbSymbolMC = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnCurrentopepostion = new System.Windows.Forms.Button();
            this.fgcTradePosition = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.btngetspan = new System.Windows.Forms.Button();
            this.lblTotal = new System.Windows.Forms.Label();
            this.cmbExchangeMC = new System.Windows.Forms.ComboBox();
            this.lblValSpanMargin = new System.Windows.Forms.Label();
            this.cmbInstType = new System.Windows.Forms.ComboBox();
            this.lblValAdditionalMgn = new System.Windows.Forms.Label();
            this.txtUser = new System.Windows.Forms.TextBox();
            this.cmbDateMC = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btngetMargin = new System.Windows.Forms.Button();
            this.lblSpanMargin = new System.Windows.Forms.Label();
            this.lblAdditionalMargin = new System.Windows.Forms.Label();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.btnAddPosition = new System.Windows.Forms.Button();
            this.btnShowList = new System.Windows.Forms.Button();
            this.lblLoding = new System.Windows.Forms.Label();
            this.btExport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradePosition)).BeginInit();
            this.SuspendLayout();
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label27.ForeColor = System.Drawing.Color.Green;
            this.label27.Location = new System.Drawing.Point(382, 590);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(109, 13);
            this.label27.TabIndex = 296;
            this.label27.Text = "Premium Receivable :";
            // 
            // lblPremReceivable
            // 
            this.lblPremReceivable.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblPremReceivable.ForeColor = System.Drawing.Color.Green;
            this.lblPremReceivable.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPremReceivable.Location = new System.Drawing.Point(490, 590);
            this.lblPremReceivable.Margin = new System.Windows.Forms.Padding(0);
            this.lblPremReceivable.Name = "lblPremReceivable";
            this.lblPremReceivable.Size = new System.Drawing.Size(82, 13);
            this.lblPremReceivable.TabIndex = 297;
            this.lblPremReceivable.Text = "                         ";
            this.lblPremReceivable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblbenefit
            // 
            this.lblbenefit.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblbenefit.ForeColor = System.Drawing.Color.Green;
            this.lblbenefit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblbenefit.Location = new System.Drawing.Point(284, 590);
            this.lblbenefit.Margin = new System.Windows.Forms.Padding(0);
            this.lblbenefit.Name = "lblbenefit";
            this.lblbenefit.Size = new System.Drawing.Size(92, 13);
            this.lblbenefit.TabIndex = 295;
            this.lblbenefit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.ForeColor = System.Drawing.Color.Green;
            this.label25.Location = new System.Drawing.Point(190, 590);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 13);
            this.label25.TabIndex = 294;
            this.label25.Text = "Margin Benefit     :";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(490, 533);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(77, 13);
            this.label24.TabIndex = 293;
            this.label24.Text = "Client Code";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Location = new System.Drawing.Point(462, 3);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(61, 13);
            this.label23.TabIndex = 292;
            this.label23.Text = "Inst.Type";
            this.label23.Visible = false;
            // 
            // txtQty
            // 
            this.txtQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQty.Location = new System.Drawing.Point(79, 550);
            this.txtQty.MaxLength = 10;
            this.txtQty.Name = "txtQty";
            this.txtQty.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(84, 21);
            this.txtQty.TabIndex = 268;
            // 
            // lblLot
            // 
            this.lblLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLot.ForeColor = System.Drawing.Color.Black;
            this.lblLot.Location = new System.Drawing.Point(13, 533);
            this.lblLot.Name = "lblLot";
            this.lblLot.Size = new System.Drawing.Size(44, 13);
            this.lblLot.TabIndex = 277;
            this.lblLot.Text = "Lot(s)";
            // 
            // txtLot
            // 
            this.txtLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtLot.Location = new System.Drawing.Point(12, 550);
            this.txtLot.MaxLength = 10;
            this.txtLot.Name = "txtLot";
            this.txtLot.Size = new System.Drawing.Size(58, 21);
            this.txtLot.TabIndex = 267;
            // 
            // lblQty
            // 
            this.lblQty.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQty.ForeColor = System.Drawing.Color.Black;
            this.lblQty.Location = new System.Drawing.Point(80, 532);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(42, 13);
            this.lblQty.TabIndex = 275;
            this.lblQty.Text = "Qty";
            // 
            // cmbSymbolMC
            // 
            this.cmbSymbolMC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbSymbolMC.FormattingEnabled = true;
            this.cmbSymbolMC.IntegralHeight = false;
            this.cmbSymbolMC.Location = new System.Drawing.Point(556, 19);
            this.cmbSymbolMC.Name = "cmbSymbolMC";
            this.cmbSymbolMC.Size = new System.Drawing.Size(180, 21);
            this.cmbSymbolMC.TabIndex = 262;
            this.cmbSymbolMC.Visible = false;
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Location = new System.Drawing.Point(13, 532);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(44, 13);
            this.label22.TabIndex = 276;
            this.label22.Text = "Lot(s)";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Location = new System.Drawing.Point(78, 4);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 13);
            this.label16.TabIndex = 289;
            this.label16.Text = "Exp.Date";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Location = new System.Drawing.Point(1, 4);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(61, 13);
            this.label17.TabIndex = 286;
            this.label17.Text = "Exchange";
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Location = new System.Drawing.Point(556, 3);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(44, 13);
            this.label14.TabIndex = 288;
            this.label14.Text = "Symbol";
            this.label14.Visible = false;
            // 
            // btnCurrentopepostion
            // 
            this.btnCurrentopepostion.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCurrentopepostion.Location = new System.Drawing.Point(385, 547);
            this.btnCurrentopepostion.Name = "btnCurrentopepostion";
            this.btnCurrentopepostion.Size = new System.Drawing.Size(95, 24);
            this.btnCurrentopepostion.TabIndex = 274;
            this.btnCurrentopepostion.Text = "Current Position";
            this.btnCurrentopepostion.UseVisualStyleBackColor = true;
            // 
            // fgcTradePosition
            // 
            this.fgcTradePosition.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradePosition.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTradePosition.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcTradePosition.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcTradePosition.Cols = 19;
            this.fgcTradePosition.ColumnInfo = resources.GetString("fgcTradePosition.ColumnInfo");
            this.fgcTradePosition.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
            this.fgcTradePosition.ExtendLastCol = true;
            this.fgcTradePosition.FixedCols = 0;
            this.fgcTradePosition.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTradePosition.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcTradePosition.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgcTradePosition.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTradePosition.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcTradePosition.Location = new System.Drawing.Point(3, 47);
            this.fgcTradePosition.Name = "fgcTradePosition";
            this.fgcTradePosition.NodeClosedPicture = null;
            this.fgcTradePosition.NodeOpenPicture = null;
            this.fgcTradePosition.OutlineCol = -1;
            this.fgcTradePosition.Rows = 1;
            this.fgcTradePosition.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.ByRow;
            this.fgcTradePosition.Size = new System.Drawing.Size(746, 469);
            this.fgcTradePosition.StyleInfo = resources.GetString("fgcTradePosition.StyleInfo");
            this.fgcTradePosition.TabIndex = 278;
            this.fgcTradePosition.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.InsetLight;
            this.fgcTradePosition.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // btngetspan
            // 
            this.btngetspan.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btngetspan.Location = new System.Drawing.Point(168, 547);
            this.btngetspan.Name = "btngetspan";
            this.btngetspan.Size = new System.Drawing.Size(82, 24);
            this.btngetspan.TabIndex = 269;
            this.btngetspan.Text = "Get Span";
            this.btngetspan.UseVisualStyleBackColor = true;
            // 
            // lblTotal
            // 
            this.lblTotal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblTotal.ForeColor = System.Drawing.Color.Green;
            this.lblTotal.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTotal.Location = new System.Drawing.Point(78, 590);
            this.lblTotal.Margin = new System.Windows.Forms.Padding(0);
            this.lblTotal.Name = "lblTotal";
            this.lblTotal.Size = new System.Drawing.Size(96, 13);
            this.lblTotal.TabIndex = 284;
            this.lblTotal.Text = "                         ";
            this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbExchangeMC
            // 
            this.cmbExchangeMC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchangeMC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbExchangeMC.FormattingEnabled = true;
            this.cmbExchangeMC.Location = new System.Drawing.Point(3, 20);
            this.cmbExchangeMC.Name = "cmbExchangeMC";
            this.cmbExchangeMC.Size = new System.Drawing.Size(70, 21);
            this.cmbExchangeMC.TabIndex = 260;
            this.cmbExchangeMC.SelectedIndexChanged += new System.EventHandler(this.cmbExchangeMC_SelectedIndexChanged);
            this.cmbExchangeMC.TextChanged += new System.EventHandler(this.cmbExchangeMC_TextChanged);
            this.cmbExchangeMC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchangeMC_KeyDown);
            // 
            // lblValSpanMargin
            // 
            this.lblValSpanMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValSpanMargin.ForeColor = System.Drawing.Color.Black;
            this.lblValSpanMargin.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValSpanMargin.Location = new System.Drawing.Point(78, 608);
            this.lblValSpanMargin.Margin = new System.Windows.Forms.Padding(0);
            this.lblValSpanMargin.Name = "lblValSpanMargin";
            this.lblValSpanMargin.Size = new System.Drawing.Size(96, 13);
            this.lblValSpanMargin.TabIndex = 283;
            this.lblValSpanMargin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbInstType
            // 
            this.cmbInstType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInstType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInstType.FormattingEnabled = true;
            this.cmbInstType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.cmbInstType.IntegralHeight = false;
            this.cmbInstType.Location = new System.Drawing.Point(464, 19);
            this.cmbInstType.MaxDropDownItems = 6;
            this.cmbInstType.Name = "cmbInstType";
            this.cmbInstType.Size = new System.Drawing.Size(86, 21);
            this.cmbInstType.TabIndex = 261;
            this.cmbInstType.Visible = false;
            // 
            // lblValAdditionalMgn
            // 
            this.lblValAdditionalMgn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblValAdditionalMgn.ForeColor = System.Drawing.Color.Black;
            this.lblValAdditionalMgn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblValAdditionalMgn.Location = new System.Drawing.Point(284, 608);
            this.lblValAdditionalMgn.Margin = new System.Windows.Forms.Padding(0);
            this.lblValAdditionalMgn.Name = "lblValAdditionalMgn";
            this.lblValAdditionalMgn.Size = new System.Drawing.Size(92, 13);
            this.lblValAdditionalMgn.TabIndex = 282;
            this.lblValAdditionalMgn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtUser
            // 
            this.txtUser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUser.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUser.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtUser.Location = new System.Drawing.Point(492, 550);
            this.txtUser.Name = "txtUser";
            this.txtUser.Size = new System.Drawing.Size(68, 21);
            this.txtUser.TabIndex = 273;
            this.txtUser.Visible = false;
            // 
            // cmbDateMC
            // 
            this.cmbDateMC.DropDownHeight = 100;
            this.cmbDateMC.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDateMC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbDateMC.FormattingEnabled = true;
            this.cmbDateMC.IntegralHeight = false;
            this.cmbDateMC.Location = new System.Drawing.Point(79, 20);
            this.cmbDateMC.MaxDropDownItems = 4;
            this.cmbDateMC.Name = "cmbDateMC";
            this.cmbDateMC.Size = new System.Drawing.Size(74, 21);
            this.cmbDateMC.TabIndex = 263;
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.ForeColor = System.Drawing.Color.Green;
            this.label18.Location = new System.Drawing.Point(6, 590);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(73, 13);
            this.label18.TabIndex = 281;
            this.label18.Text = "Total Margin :";
            // 
            // btnCancel
            // 
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCancel.Location = new System.Drawing.Point(830, 590);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 23);
            this.btnCancel.TabIndex = 272;
            this.btnCancel.Text = "Clear All";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btngetMargin
            // 
            this.btngetMargin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btngetMargin.Location = new System.Drawing.Point(757, 590);
            this.btngetMargin.Name = "btngetMargin";
            this.btngetMargin.Size = new System.Drawing.Size(67, 23);
            this.btngetMargin.TabIndex = 271;
            this.btngetMargin.Text = "Get Margin";
            this.btngetMargin.UseVisualStyleBackColor = true;
            // 
            // lblSpanMargin
            // 
            this.lblSpanMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSpanMargin.ForeColor = System.Drawing.Color.Black;
            this.lblSpanMargin.Location = new System.Drawing.Point(6, 608);
            this.lblSpanMargin.Name = "lblSpanMargin";
            this.lblSpanMargin.Size = new System.Drawing.Size(77, 13);
            this.lblSpanMargin.TabIndex = 280;
            this.lblSpanMargin.Text = "Span Margin :";
            // 
            // lblAdditionalMargin
            // 
            this.lblAdditionalMargin.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAdditionalMargin.ForeColor = System.Drawing.Color.Black;
            this.lblAdditionalMargin.Location = new System.Drawing.Point(189, 608);
            this.lblAdditionalMargin.Name = "lblAdditionalMargin";
            this.lblAdditionalMargin.Size = new System.Drawing.Size(96, 13);
            this.lblAdditionalMargin.TabIndex = 279;
            this.lblAdditionalMargin.Text = "Additional Margin :";
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbTradeCode.FormattingEnabled = true;
            this.cmbTradeCode.Location = new System.Drawing.Point(492, 549);
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.Size = new System.Drawing.Size(68, 21);
            this.cmbTradeCode.TabIndex = 259;
            // 
            // btnAddPosition
            // 
            this.btnAddPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddPosition.Location = new System.Drawing.Point(259, 547);
            this.btnAddPosition.Name = "btnAddPosition";
            this.btnAddPosition.Size = new System.Drawing.Size(117, 24);
            this.btnAddPosition.TabIndex = 270;
            this.btnAddPosition.Text = "Add As New Position";
            this.btnAddPosition.UseVisualStyleBackColor = true;
            // 
            // btnShowList
            // 
            this.btnShowList.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnShowList.Location = new System.Drawing.Point(159, 19);
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Size = new System.Drawing.Size(75, 23);
            this.btnShowList.TabIndex = 298;
            this.btnShowList.Text = "Show report";
            this.btnShowList.UseVisualStyleBackColor = true;
            this.btnShowList.Click += new System.EventHandler(this.btnShowList_Click);
            // 
            // lblLoding
            // 
            this.lblLoding.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoding.ForeColor = System.Drawing.Color.Black;
            this.lblLoding.Location = new System.Drawing.Point(296, 29);
            this.lblLoding.Name = "lblLoding";
            this.lblLoding.Size = new System.Drawing.Size(162, 15);
            this.lblLoding.TabIndex = 299;
            this.lblLoding.Text = "Loading. Please wait...";
            this.lblLoding.Visible = false;
            // 
            // btExport
            // 
            this.btExport.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btExport.Location = new System.Drawing.Point(240, 19);
            this.btExport.Name = "btExport";
            this.btExport.Size = new System.Drawing.Size(52, 23);
            this.btExport.TabIndex = 300;
            this.btExport.Text = "Export";
            this.btExport.UseVisualStyleBackColor = true;
            this.btExport.Click += new System.EventHandler(this.btExport_Click);
            // 
            // FutureListReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(751, 520);
            this.Controls.Add(this.btExport);
            this.Controls.Add(this.lblLoding);
            this.Controls.Add(this.btnShowList);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.lblPremReceivable);
            this.Controls.Add(this.lblbenefit);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtQty);
            this.Controls.Add(this.lblLot);
            this.Controls.Add(this.txtLot);
            this.Controls.Add(this.lblQty);
            this.Controls.Add(this.cmbSymbolMC);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnCurrentopepostion);
            this.Controls.Add(this.fgcTradePosition);
            this.Controls.Add(this.btngetspan);
            this.Controls.Add(this.lblTotal);
            this.Controls.Add(this.cmbExchangeMC);
            this.Controls.Add(this.lblValSpanMargin);
            this.Controls.Add(this.cmbInstType);
            this.Controls.Add(this.lblValAdditionalMgn);
            this.Controls.Add(this.txtUser);
            this.Controls.Add(this.cmbDateMC);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btngetMargin);
            this.Controls.Add(this.lblSpanMargin);
            this.Controls.Add(this.lblAdditionalMargin);
            this.Controls.Add(this.cmbTradeCode);
            this.Controls.Add(this.btnAddPosition);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FutureListReport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Margin Report";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FutureListReport_FormClosing);
            this.Load += new System.EventHandler(this.FutureListReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FutureListReport_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fgcTradePosition)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

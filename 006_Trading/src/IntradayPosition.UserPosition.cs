/*
 * Loads one user's or all users' intraday or expiry positions into fgcIntradayPosition and keeps
 * the view tied to live quotes and order-status updates. Filter values come from the toolbar
 * combos, from a symbol passed to setActiveRow, or from the integrated search control through
 * SetFilterDetails. setUserPosition turns them into an OrderInfo and then a UserPositionRequest,
 * sends it to either m_FlipBooster or ltOMSService, passes the "Intraday" table to SetIntradayData
 * and subscribes the collected requests. The constructor creates the record dictionaries, update
 * lists and subscription requests, and setUserPosition empties them before each load. Order-status
 * callbacks are moved to the UI thread by Refreshform.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Data.OleDb;
using FEAPI;
using Microsoft.Win32;

using System.IO.Ports;

using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System.Management;
using System.IO.Compression;


namespace Trading
{
    public partial class IntradayPosition : MagicForm
    {
        /// <summary>
        /// Fields get empty strings or new collections before InitializeComponent, and the combo,
        /// grid and label setup runs after it because that setup uses the designer-created
        /// controls.
        /// </summary>
        public IntradayPosition(MdiTrading m_frmMdi)

        {
            strCurrentExg = "";
            strCurrentScrip = "";
            m_ProType = "";
            m_UserCode = "";
            DealerLoc = "";
            allowQuery = true;
            m_WidthDict = new Dictionary<string, int>();
            // Two separate quote subscription requests are kept. setUserPosition clears both
            // before a load, always subscribes the first one afterwards, and subscribes the second
            // one only when it has entries.
            m_subscriptionRequest = new SubscriptionRequest(SubscriptionReqType.Quote);
            m_DupsubscriptionRequest = new SubscriptionRequest(SubscriptionReqType.Quote);

            strMailId = "";
            CurrentSector = "";
            b_FormShow = true;
            savedSelectData = new string[3];
            scrollPoint = new Point(0, 0);
            // Cleared together with the record and MTM dictionaries at the start of every
            // successful authorization pass in setUserPosition.
            positionRowMap = new Dictionary<string, int>();

            InitializeComponent();
            m_OrderFilterClass = new OrderFilterClass();
            // A product type of "ALL" means no product filter, because setUserPosition turns "ALL"
            // or an empty value into an empty product type on the OrderInfo.
            m_OrderFilterClass.SetGetProductType = "ALL";
            m_OrderFilterClassNew = new OrderFilterClass();
            m_OrderFilterClassNew.SetGetProductType = "ALL";


            cmbTradeCode.Items.Clear();
            // Display records are keyed by the integer id held in the hidden "Key" grid column,
            // and GetActiveRow uses that id to find the selected row's record.
            m_arDispRecords = new Dictionary<int, CiRecord>();
            m_arMTMvalues = new Dictionary<int, MTMFields>();
            m_arUpdate = new List<RecordUpdater>();
            m_arRecDupUpdate = new List<RecordUpdater>();
            mnuSendMail.Enabled = false;

            // With the booster enabled, the trade-code list is filled from a booster report:
            // getTradedClients for a role ID of 50, and getTradedIntradayClients for any other
            // role.
            if (MdiTrading.m_bEnableBooster)
            {
                OMSMessagingAPI.Messages.Report.Response.ReportResponse repRes;
                if (MdiTrading.UserDetails.GetRoleID() == 50)
                {
                    string exchCode = "";
                    try
                    {
                        // Builds a quoted, comma-separated exchange list with a trailing comma, so
                        // keys NSE and BSE give "'NSE','BSE',". Any exception during enumeration
                        // resets the list to empty before it is put on pOrderInfo.
                        foreach (KeyValuePair<string, ExchangeHelper> exhelp in MdiTrading.CurrentExchanges)
                        {

                            exchCode = exchCode + "'" + exhelp.Key + "',";
                        }

                    }
                    catch
                    {
                        exchCode = "";
                    }
                    OrderInfo pOrderInfo = new OrderInfo();
                    pOrderInfo.SetGetExchange = exchCode;

                    repRes = MdiTrading.m_FlipBooster.getTradedClients();

                }
                else
                {


                    repRes = MdiTrading.m_FlipBooster.getTradedIntradayClients();
                }
                DataTable repData;
                // The combo is only filled when the report header has error code 0 and a dataset
                // is present. Otherwise it stays empty after the earlier Clear.
                if (repRes.getDTOHeader().getErrorCode() == 0 && repRes.getDataset() != null)
                {
                    repData = repRes.getDataset().Tables["Result"];
                    // Non-client logins get "ALL" at index 0, ahead of the client codes. A client
                    // login gets only the codes returned by the report.
                    if (!MdiTrading.UserDetails.m_bClient)
                    {
                        cmbTradeCode.Items.Add("ALL");
                        cmbTradeCode.SelectedIndex = 0;
                    }
                    if (repData != null)
                    {

                        MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "No of clients from booster: " + repData.Rows.Count);
                        foreach (DataRow drow in repData.Rows)
                        {
                            // The code is read from column 0 of each row, and the Contains check
                            // keeps a code that repeats in the result, or that equals an existing
                            // item, from being listed twice.
                            if (!cmbTradeCode.Items.Contains(drow[0]))
                                cmbTradeCode.Items.Add(drow[0]);
                        }

                    }
                }

            }
            //To load Daily or Expiry
            cmbDaily.Items.Clear();
            // The choice between "Daily" and "Expiry" decides whether setUserPosition sends Misc1
            // "I" or "E". It also decides which service is asked for the positions.
            cmbDaily.Items.Add("Daily");
            cmbDaily.Items.Add("Expiry");
            cmbDaily.SelectedIndex = 0;

            // Selects the first entry only when the list has one. An empty list is left with no
            // selection.
            if (cmbTradeCode.Items.Count > 0)
                cmbTradeCode.SelectedIndex = 0;
            btnSqrOff.Enabled = false;
            mnuSqrOff.Enabled = false;
            fgcIntradayPosition.SelectionMode = SelModeSettings.flexSelectionByRow;
            fgcIntradayPosition.AllowSelection = true;
            fgcIntradayPosition.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Columns;
            userCode = "";
            venueCode = "";
            // The "Key" column stays in the grid but is hidden, because GetActiveRow reads the
            // record id from it.
            if (fgcIntradayPosition.ColumnCollection.Contains("Key"))
                fgcIntradayPosition.set_ColHidden(fgcIntradayPosition.ColumnCollection.IndexOf("Key"), true);

            // chkHODB is shown and unchecked only when the booster is on, PopupStyle lacks "HODB"
            // and the role ID parses to 50 or more. Otherwise it is hidden but checked, which
            // sends every load through ltOMSService. int.Parse throws if the role ID is not
            // numeric.
            if (MdiTrading.m_bEnableBooster && !MdiTrading.PopupStyle.Contains("HODB") && (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 50))
            {
                chkHODB.Visible = true;
                chkHODB.Checked = false;
            }
            else
            {
                chkHODB.Visible = false;
                chkHODB.Checked = true;
            }

            frmMdi = m_frmMdi;
            this.Icon = frmMdi.Icon;
            // A client login is fixed to its own upper-cased code in both inputs, and both inputs
            // are disabled. Other logins get txtUser prefilled with the dealer location, and the
            // caret goes to the end so typing appends: "AB" gives Select(2, 0).
            if (MdiTrading.UserDetails != null)
            {
                if (MdiTrading.UserDetails.m_bClient)
                {
                    txtUser.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    txtUser.Enabled = false;
                    txtUser.BackColor = Color.White;
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    cmbTradeCode.Enabled = false;

                }
                else
                {
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();

                    txtUser.Enabled = true;
                    txtUser.Text = DealerLoc;
                    txtUser.Focus();

                    txtUser.Select(DealerLoc.Length, 0);
                }
            }
            saveandrestre = new SaveAndRestore3();
            // Stores each column's starting width by column name, with a width of -1 stored as 90.
            // Two columns with the same name would make Add throw ArgumentException.
            foreach (C1.Win.C1FlexGrid.Column col in fgcIntradayPosition.ColumnCollection)
            {
                if (col.Width == -1)
                    m_WidthDict.Add(col.Name, 90);
                else
                    m_WidthDict.Add(col.Name, col.Width);
            }

            // The P&L and MTM total labels and their captions start hidden.
            lblNetPandL.Visible = false;
            label5.Visible = false;
            lblTotBookedP_L.Visible = false;
            label2.Visible = false;
            lblTotMTM.Visible = false;
            label4.Visible = false;
            label21.Visible = false;
            label22.Visible = false;
            label23.Visible = false;

            SetIntSearch();
        }

        //Load integrated search if it is enabled
        public void SetIntSearch()
        {
            // With integrated search on, the panel hosting UserCtrlAddInstrument replaces the
            // toolbar search. A new control is created and added only while the current
            // objUserCntrl has no parent, so repeated calls don't stack controls; objUserCntrl
            // must already be non-null for the Parent check.
            if (MdiTrading.EnableIntegratedSearch)
            {

                PnlUCcontainer.Visible = true;
                tstripSymbolSearch.Visible = false;

                if (objUserCntrl.Parent == null)
                {
                    objUserCntrl = new UserCtrlAddInstrument();
                    objUserCntrl.SegmentWise = true;
                    objUserCntrl.exchangelistEnable = true;
                    PnlUCcontainer.Controls.Add(objUserCntrl);

                }
            }
            else
            {
                // Without integrated search, six controls move 103 pixels left to close the gap
                // left by the hidden panel. Every call to this branch shifts them again, so two
                // calls move cmbDaily by 206 pixels.
                PnlUCcontainer.Visible = false;
                tstripSymbolSearch.Visible = true;
                int nSreachbarWidth = 103;
                cmbDaily.Location = new Point(cmbDaily.Location.X - nSreachbarWidth, cmbDaily.Location.Y);
                lblDealerCode.Location = new Point(lblDealerCode.Location.X - nSreachbarWidth, lblDealerCode.Location.Y);
                txtDealerCode.Location = new Point(txtDealerCode.Location.X - nSreachbarWidth, txtDealerCode.Location.Y);
                rb_deliveryOnly.Location = new Point(rb_deliveryOnly.Location.X - nSreachbarWidth, rb_deliveryOnly.Location.Y);

                chkProd.Location = new Point(chkProd.Location.X - nSreachbarWidth, chkProd.Location.Y);
                chkHODB.Location = new Point(chkHODB.Location.X - nSreachbarWidth, chkHODB.Location.Y);


            }
        }
        //for filter by integrated search
        private void SetFilterDetails(ref OrderFilterClass filterDetails)
        {
            // Copies the search control's values into the given filter. The exchange text is
            // stored as typed, even when it lists several exchanges.
            filterDetails.SetGetUserCode = cmbTradeCode.Text;
            filterDetails.SetGetExchange = objUserCntrl.cmbExchangeList.Text;

            // A single exchange picks that exchange's own symbol combo, and any unlisted exchange
            // falls back to cmbSymbol. Several exchanges, such as "NSE,BSE", clear the symbol and
            // contract fields and return early, so InstType and ScripCode keep their previous
            // values.
            string[] exchangelist = objUserCntrl.cmbExchangeList.Text.Split(',');
            if (exchangelist.Length == 1)
            {
                if (exchangelist[0] == "BSE")
                {
                    filterDetails.SetGetSymbol = objUserCntrl.cmbBSESymbol.Text;
                }
                else if (exchangelist[0] == "NSE")
                {
                    filterDetails.SetGetSymbol = objUserCntrl.cmbNSESymbol.Text;
                }
                else if (exchangelist[0] == "NSEMF")
                {
                    filterDetails.SetGetSymbol = objUserCntrl.cmbNSEMFSymbol.Text;
                }
                else if (exchangelist[0] == "TADAWUL")
                {
                    filterDetails.SetGetSymbol = objUserCntrl.cmbTADAWULSymbol.Text;
                }
                else if (exchangelist[0] == "MSM")
                {
                    filterDetails.SetGetSymbol = objUserCntrl.cmbMSMSymbol.Text;
                }
                else if (exchangelist[0] == "MCXSXCM")
                {
                    filterDetails.SetGetSymbol = objUserCntrl.cmbSymbolMCXSXCM.Text;
                }
                else
                    filterDetails.SetGetSymbol = objUserCntrl.cmbSymbol.Text;
            }
            else
            {
                filterDetails.SetGetSymbol = "";
                filterDetails.SetGetSeries = "";
                filterDetails.SetGetExpdate = "";
                filterDetails.SetGetStrikePrice = "";
                filterDetails.SetGetOptType = "";
                return;
            }
            filterDetails.SetGetSeries = objUserCntrl.cmbSeries.Text;
            // An expiry of "", or "ALL" in any case, becomes empty. Any other text is parsed by
            // Convert.ToDateTime in the current culture and stored as the date-only ToString.
            // Unparseable text throws FormatException, which reaches setUserPosition's catch.
            if (objUserCntrl.cmbDate.Text != null)
            {
                string strExpDat = objUserCntrl.cmbDate.Text.ToUpper().Trim();

                if (!strExpDat.Equals("") && !strExpDat.Equals("ALL"))
                    filterDetails.SetGetExpdate = Convert.ToDateTime(objUserCntrl.cmbDate.Text.Trim()).Date.ToString();
                else
                    filterDetails.SetGetExpdate = "";
            }
            filterDetails.SetGetStrikePrice = objUserCntrl.cmbStrike.Text;
            filterDetails.SetGetOptType = objUserCntrl.cmbOptType.Text;
            // The instrument type comes from the segment combo when chkSegment is checked, and
            // from the instrument combo otherwise. "FUTURES" and "OPTIONS" are rewritten to "FUT%"
            // and "OPT%", with a trailing percent sign.
            filterDetails.SetGetInstType = (!objUserCntrl.chkSegment.Checked) ? objUserCntrl.cmbInstType.Text : objUserCntrl.cmbSegment.Text;
            if (filterDetails.SetGetInstType == "FUTURES")
                filterDetails.SetGetInstType = "FUT%";
            if (filterDetails.SetGetInstType == "OPTIONS")
                filterDetails.SetGetInstType = "OPT%";
            filterDetails.SetGetScripCode = objUserCntrl.txtScripCode.Text.Trim();
        }

        public void Refreshform(OMSMessagingAPI.Messages.Order.Response.OrderStatusDTO orderStatusDTO)
        {
            // Can be called from any thread. Off the UI thread, it re-posts itself with
            // BeginInvoke, which does not wait, and the re-posted call then runs
            // UpdateOrderBookInfo on the UI thread.
            if (this.InvokeRequired)
            {
                DoRefreshDelegate del = new DoRefreshDelegate(Refreshform);
                this.BeginInvoke(del, new object[] { orderStatusDTO });
            }
            else
            {
                UpdateOrderBookInfo(orderStatusDTO);
            }
        }

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {

            // F8 on the focused grid opens the trade summary. Returning true marks the key as
            // handled, so base processing does not see it.
            if (keyData == Keys.F8 && fgcIntradayPosition.Focused)
            {
                GetTradeSummary();
                return true;
            }
            // F1 or the keypad Add key opens a buy only when the grid has focus and the buy menu
            // is enabled. F2 or Subtract does the same for sell, and any other key falls through
            // to base.
            if (keyData == Keys.F1 || keyData == Keys.Add)
            {
                if (fgcIntradayPosition.Focused && mnuIntraBuy.Enabled)
                {
                    mnuIntraBuy_Click(null, null);
                    return true;
                }
            }

            if (keyData == Keys.F2 || keyData == Keys.Subtract)
            {
                if (fgcIntradayPosition.Focused && mnuIntraSell.Enabled)
                {
                    mnuIntraSell_Click(null, null);
                    return true;
                }
            }
            if (keyData == Keys.F1 || keyData == Keys.Add)
            {
                if (fgcIntradayPosition.Focused && mnuIntraBuy.Enabled)
                {
                    mnuIntraBuy_Click(null, null);
                    return true;
                }
            }

            if (keyData == Keys.F2 || keyData == Keys.Subtract)
            {
                if (fgcIntradayPosition.Focused && mnuIntraSell.Enabled)
                {
                    mnuIntraSell_Click(null, null);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        public void loadExchange()
        {
            // "ALL" goes in first so that index 0 means no exchange filter. It is added on each
            // call without a Contains check, while exchange keys already in the list are skipped.
            tscmbExchange.Items.Add("ALL");
            foreach (string exch in MdiTrading.CurrentExchanges.Keys)
            {
                if (!tscmbExchange.Items.Contains(exch))
                    tscmbExchange.Items.Add(exch);
            }
            if (tscmbExchange.Items.Count > 0)
                tscmbExchange.SelectedIndex = 0;

        }

        public void LoadExchanges()
        {
            // Reads this form's CurrentExchanges, skips keys already listed, and selects "NSE"
            // when present. Otherwise it selects index 0, which throws ArgumentOutOfRangeException
            // if the list is empty.
            foreach (string exch in CurrentExchanges.Keys)
            {
                if (!tscmbExchange.Items.Contains(exch))
                    tscmbExchange.Items.Add(exch);
            }
            if (tscmbExchange.Items.Contains("NSE"))
            {
                tscmbExchange.SelectedItem = "NSE";
            }
            else
            {
                tscmbExchange.SelectedIndex = 0;
            }
            tscmbExchange.Focus();
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            // A non-null pWrkSpc makes setUserPosition suppress its error message boxes, and
            // InitialSubscribe hands it the loaded symbols. The classic toolbar is hidden in this
            // mode.
            pWrkSpc = aWrkSpc;
            tstripClassic.Visible = false;
        }

        public void setInMenuClick()
        {
            // Shows panel2 and hides the classic toolbar for the menu-opened layout.
            panel2.Visible = true;
            tstripClassic.Visible = false;
        }

        public void InitialSubscribe()
        {
            // Only client logins load anything here: the user's own upper-cased code with an empty
            // venue. The result goes to pWrkSpc.GetSymbols only when non-null, so pWrkSpc must
            // already have been set by SetWorkSpace.
            if (MdiTrading.UserDetails != null)
            {
                if (MdiTrading.UserDetails.m_bClient)
                {
                    userCode = MdiTrading.UserDetails.m_UserCode.ToUpper();

                    DataTable dtbl = setUserPosition(userCode, "");

                    if (dtbl != null)
                    {
                        pWrkSpc.GetSymbols(dtbl);
                    }
                }
            }
        }

        public void setActiveRow(SelectedSymbol a_Symbol)
        {
            // The trimmed, upper-cased user code is shown in both inputs. An empty code while
            // chkHODB is unchecked shows "ALL" in the trade-code combo.
            if (a_Symbol != null)
            {
                userCode = a_Symbol.strUserCode.ToUpper().Trim();

                txtUser.Text = userCode;
                cmbTradeCode.Text = userCode;
                if (userCode.Equals("") && !chkHODB.Checked)
                {
                    cmbTradeCode.Text = "ALL";
                }
                venueCode = "";

                // Each call widens the filter one step and increments DispNo. Case 0 keeps
                // exchange and symbol, plus contract fields for an FO exchange; case 1 keeps only
                // the exchange; cases 2 and up use ALL. A PopupStyle containing
                // "IntradayPositionAll" jumps straight to 2.
                if (MdiTrading.PopupStyle.Contains("IntradayPositionAll"))
                    DispNo = 2;


                switch (DispNo)
                {
                    case 0:
                        if (tscmbExchange.Items.Contains(a_Symbol.strExchange))
                        {
                            tscmbExchange.Text = a_Symbol.strExchange;

                            // The chained assignment writes the exchange to the filter and to
                            // activeExchange in one step, and the FO lookup then uses that local.
                            string activeExchange = m_OrderFilterClass.SetGetExchange = a_Symbol.strExchange;
                            tscmbSymbol.Text = a_Symbol.strSymbol;
                            m_OrderFilterClass.SetGetSymbol = a_Symbol.strSymbol;
                            if (MdiTrading.CurrentExchanges.ContainsKey(activeExchange))
                            {
                                ExchangeHelper exghelp = MdiTrading.CurrentExchanges[activeExchange];
                                if (exghelp.SetGetExgType.Equals("FO"))
                                {
                                    m_OrderFilterClass.SetGetInstType = a_Symbol.strInstType;
                                    m_OrderFilterClass.SetGetExpdate = a_Symbol.strExpDate;
                                    m_OrderFilterClass.SetGetStrikePrice = a_Symbol.strStrike;
                                    m_OrderFilterClass.SetGetOptType = a_Symbol.strOptType;
                                }
                            }
                        }
                        else
                        {
                            // An exchange missing from the combo falls back to ALL for both
                            // exchange and symbol. DispNo still advances.
                            tscmbExchange.Text = "ALL";
                            tscmbSymbol.Text = "ALL";
                            m_OrderFilterClass.SetGetExchange = "ALL";
                            m_OrderFilterClass.SetGetSymbol = "";
                        }

                        DispNo++;
                        break;
                    case 1:
                        if (tscmbExchange.Items.Contains(a_Symbol.strExchange))
                        {
                            tscmbExchange.Text = a_Symbol.strExchange;
                            m_OrderFilterClass.SetGetExchange = a_Symbol.strExchange;
                        }

                        tscmbSymbol.Text = "ALL";
                        m_OrderFilterClass.SetGetSymbol = "";
                        DispNo++;
                        break;
                    case 2:
                        tscmbExchange.Text = "ALL";
                        tscmbSymbol.Text = "ALL";
                        m_OrderFilterClass.SetGetExchange = "ALL";
                        m_OrderFilterClass.SetGetSymbol = "";
                        DispNo++;
                        break;
                    default:
                        tscmbExchange.Text = "ALL";
                        tscmbSymbol.Text = "ALL";
                        m_OrderFilterClass.SetGetExchange = "ALL";
                        m_OrderFilterClass.SetGetSymbol = "";
                        break;
                }

                // The symbol's IsExpiry flag decides which Daily/Expiry entry is shown, and so
                // which position mode the next load uses.
                if (a_Symbol.IsExpiry)
                    cmbDaily.Text = "Expiry";
                else
                    cmbDaily.Text = "Daily";

                // userCode and the filter's user code take the raw strUserCode, not the trimmed
                // upper-cased copy shown in the inputs.
                userCode = a_Symbol.strUserCode;

                m_OrderFilterClass.SetGetUserCode = a_Symbol.strUserCode;
            }

            //for loading the position
            if (DispNo >= 3)
            {
                // Positions load only once DispNo reaches 3. From 0, the first two calls only
                // adjust filters and the third loads with ALL. Under "IntradayPositionAll", the
                // first call goes from 2 to 3 and loads at once.
                if (DispNo >= 3)
                {
                    setUserPosition(userCode, venueCode);
                }
            }

            //For filteration of Integrated search data
            if (a_Symbol != null && !m_OrderFilterClass.SetGetSymbol.Equals("ALL"))
            {
                m_OrderFilterClass.SetGetSeries = a_Symbol.strSeries;
                m_OrderFilterClass.SetGetScripCode = a_Symbol.strVenuScripCode;
                m_OrderFilterClass.SetGetInstType = a_Symbol.strInstType;
                m_OrderFilterClass.SetGetExpdate = a_Symbol.strExpDate;
                m_OrderFilterClass.SetGetStrikePrice = a_Symbol.strStrike;
                m_OrderFilterClass.SetGetOptType = a_Symbol.strOptType;
            }
            else
            {
                m_OrderFilterClass.SetGetSeries = "";
                m_OrderFilterClass.SetGetScripCode = "";
                m_OrderFilterClass.SetGetInstType = "";
                m_OrderFilterClass.SetGetExpdate = "";
                m_OrderFilterClass.SetGetStrikePrice = "";
                m_OrderFilterClass.SetGetOptType = "";
            }
        }

        public DataTable setUserPosition(string userCode, string venueCode)
        {
            // Cuts the grid back to its header row before anything else, including an
            // authorization failure or an early return.
            fgcIntradayPosition.Rows = 1;

            DataTable dt = null;

            try
            {
                bool bChkUsrRoleValidity = false;
                bool bChkDealerRoleValidy = true;
                // A role ID from 20 up to, but not including, 60 is checked. The trade code must
                // appear under USERCODE in the client details, with quotes doubled so O'NEIL
                // becomes 'O''NEIL', though a blank code or "ALL" passes. Any other role skips
                // both checks.
                if ((Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) >= 20) && (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) < 60))
                {
                    if (cmbTradeCode.Text != null && cmbTradeCode.Text.Trim() != "" && cmbTradeCode.Text.Trim() != "ALL")
                    {

                        DataRow[] dRowUser = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + cmbTradeCode.Text.Replace("'", "''") + "'");
                        foreach (DataRow rows in dRowUser)
                        {
                            bChkUsrRoleValidity = true;
                            break;
                        }

                    }
                    else
                        bChkUsrRoleValidity = true;

                    // A dealer code, once entered, passes only if it equals loginID or appears in
                    // the client details. A blank dealer code leaves the check true.
                    if (txtDealerCode.Text != null && txtDealerCode.Text.Trim() != "")
                    {
                        bChkDealerRoleValidy = false;
                        if (txtDealerCode.Text == MdiTrading.loginID)
                        {
                            bChkDealerRoleValidy = true;
                        }
                        else
                        {
                            DataRow[] dRowDealer = MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + txtDealerCode.Text.Replace("'", "''") + "'");
                            foreach (DataRow rows in dRowDealer)
                            {
                                bChkDealerRoleValidy = true;
                                break;
                            }
                        }
                    }
                }
                else
                    bChkUsrRoleValidity = true;
                if (bChkUsrRoleValidity && (bChkDealerRoleValidy != false))
                {
                    // Subscriptions stop and every record, MTM, update and row-map cache is
                    // emptied before the new request, so no rows or quotes from the previous
                    // filter remain.
                    StopSubscribe();
                    m_arDispRecords.Clear();
                    m_subscriptionRequest.Clear();
                    m_DupsubscriptionRequest.Clear();

                    m_arRecDupUpdate.Clear();
                    m_arUpdate.Clear();

                    m_arDispRecords.Clear();
                    m_arMTMvalues.Clear();
                    positionRowMap.Clear();
                    if (MdiTrading.EnableIntegratedSearch)
                    {
                        fgcIntradayPosition.DataSource = null;
                        fgcIntradayPosition.Rows = 1;
                    }

                    lblTotBuyVal.Text = MdiTrading.strDigits;
                    lblTotSellVal.Text = MdiTrading.strDigits;
                    lblNetVal.Text = MdiTrading.strDigits;
                    lblTotTrdVal.Text = MdiTrading.strDigits;
                    lblDetails.Text = "";

                    lblNetPandL.Text = MdiTrading.strDigits;
                    lblNewMtmVal.Text = MdiTrading.strDigits;
                    lblTotBookedP_L.Text = MdiTrading.strDigits;
                    lblTotMTM.Text = MdiTrading.strDigits;

                    OrderInfo pOrderInfo = new OrderInfo();

                    // With chkHODB checked and no trade code, the method shows a status message,
                    // puts "ALL" back and returns null without sending a request. The caches and
                    // subscriptions have already been cleared by then.
                    if (chkHODB.Checked && cmbTradeCode.Text == "")
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("message128"));
                        cmbTradeCode.Text = "ALL";
                        cmbTradeCode.Focus();
                        return null;
                    }
                    // With integrated search on, the filter is rebuilt from the search control.
                    // m_OrderFilterClass then refers to the same object as m_OrderFilterClassNew,
                    // so later changes made through either name affect both.
                    if (MdiTrading.EnableIntegratedSearch)
                    {
                        SetFilterDetails(ref m_OrderFilterClassNew);
                        m_OrderFilterClass = m_OrderFilterClassNew;
                    }
                    #region SET ORDERINFO
                    // Each filter field maps to OrderInfo with "ALL" or an empty value meaning no
                    // filter. Fields that are null on the filter are left unset.
                    if (m_OrderFilterClass.SetGetUserCode != null)
                    {
                        string strOrdCltVal = m_OrderFilterClass.SetGetUserCode;
                        if (strOrdCltVal.Equals("ALL") || strOrdCltVal.Equals(""))
                        {
                            //set userId as All
                            pOrderInfo.SetGetOrdering_client_id = "";                            
                        }
                        else
                        {
                            pOrderInfo.SetGetOrdering_client_id = strOrdCltVal.Trim();                            
                        }
                    }

                    if (m_OrderFilterClass.SetGetExchange != null)
                    {
                        string strExchange = m_OrderFilterClass.SetGetExchange;
                        if (strExchange.Equals("ALL") || strExchange.Equals(""))
                        {
                            pOrderInfo.SetGetExchange = "";
                        }
                        else
                        {
                            pOrderInfo.SetGetExchange = strExchange;
                        }
                    }
                    if (m_OrderFilterClass.SetGetSymbol != null)
                    {
                        string strInstrument;

                        strInstrument = m_OrderFilterClass.SetGetSymbol;

                        if (strInstrument.Equals("ALL") || strInstrument.Equals(""))
                        {
                            strInstrument = "";
                        }
                        pOrderInfo.SetGetLookup_symbol = strInstrument;                    
                    }
                    
                    if (m_OrderFilterClass.SetGetProductType != null)
                    {
                        string strPType;

                        strPType = m_OrderFilterClass.SetGetProductType;

                        if (strPType.Equals("ALL") || strPType.Equals(""))
                        {
                            strPType = "";
                        }
                        pOrderInfo.SetGetProduct_type = strPType; 
                    }

                    if (m_OrderFilterClass.SetGetInstType != null)
                    {
                        string strinstype;

                        strinstype = (m_OrderFilterClass.SetGetInstType).ToUpper().Trim();

                        // Instrument type uses null, not an empty string, when it is unfiltered.
                        if (strinstype.Equals("ALL") || strinstype.Equals(""))
                        {
                            pOrderInfo.SetGetInstType = null;
                        }
                        else
                            pOrderInfo.SetGetInstType = strinstype;
                    }

                    if (m_OrderFilterClass.SetGetExpdate != null)
                    {
                        string strExpdate;

                        strExpdate = (m_OrderFilterClass.SetGetExpdate).ToUpper().Trim();

                        // The expiry is set only when it is non-empty. It is parsed again with
                        // Convert.ToDateTime and stored as a date-only string.
                        if (!strExpdate.Equals(""))
                            pOrderInfo.SetGetExpDate = Convert.ToDateTime(strExpdate.Trim()).Date.ToString();
                    }

                    if (m_OrderFilterClass.SetGetStrikePrice != null)
                    {
                        string strStrikePrice;

                        strStrikePrice = (m_OrderFilterClass.SetGetStrikePrice).ToUpper().Trim();

                        if (strStrikePrice.Equals("ALL") || strStrikePrice.Equals(""))
                        {
                            pOrderInfo.SetGetStrikePrice = "";
                        }
                        else
                            pOrderInfo.SetGetStrikePrice = strStrikePrice;
                    }

                    if (m_OrderFilterClass.SetGetOptType != null)
                    {
                        // The option type is split into two one-character codes: "XY" gives
                        // call/put "X" and style "Y". A one-character value makes Substring(1, 1)
                        // throw ArgumentOutOfRangeException, which the outer catch handles.
                        string strOptType = (m_OrderFilterClass.SetGetOptType).ToUpper().Trim();

                        if (strOptType != "")
                        {
                            pOrderInfo.SetGetCallPut = strOptType.Substring(0, 1);
                            pOrderInfo.SetGetStyle = strOptType.Substring(1, 1);
                        }
                        else
                        {
                            pOrderInfo.SetGetCallPut = null;
                            pOrderInfo.SetGetStyle = null;
                        }

                    }
                #endregion
                    

                    string strDtl = "";

                    if ((!m_OrderFilterClass.SetGetSymbol.Equals("ALL")) && (m_OrderFilterClass.SetGetExchange != null))
                    {
                        if (MdiTrading.CurrentExchanges.ContainsKey(m_OrderFilterClass.SetGetExchange))
                        {
                            ExchangeHelper exhelp = MdiTrading.CurrentExchanges[m_OrderFilterClass.SetGetExchange];
                            if (exhelp.SetGetExgType.Equals("FO"))
                            {
                                strDtl += " - " + m_OrderFilterClass.SetGetInstType + " " + m_OrderFilterClass.SetGetExpdate + " " + m_OrderFilterClass.SetGetStrikePrice
                                    + " " + m_OrderFilterClass.SetGetOptType;
                            }
                        }
                    }
                    strDtl = "";

                    // A user name is shown only when a specific user is chosen and the login is a
                    // non-client with role ID 50 or more. Text longer than 80 characters is cut to
                    // 79 characters, given a four-space prefix and "...", so a 92-character string
                    // becomes 86 characters.
                    if (!m_OrderFilterClass.SetGetUserCode.Equals("") && !m_OrderFilterClass.SetGetUserCode.Equals("ALL"))
                    {
                        int roleid = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);
                        if (roleid >= 50 && !MdiTrading.UserDetails.m_bClient)
                        {
                            strDtl = "  " + MdiTrading.m_ClientDetails.GetUserName(m_OrderFilterClass.SetGetUserCode);
                        }
                    }
                    if (strDtl.Length > 80)
                    {
                        strDtl = "    " + strDtl.Substring(0, 79) + "...";
                    }
                    lblDetails.Text = strDtl;

                    #region UserPositionReq
                    lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();

                    UserPositionRequest intraDayReq = lobjDTOFactory.getUserPositionRequest();

                    // With chkHODB checked and "ALL" chosen, the literal "ALL" is sent. Otherwise
                    // the ordering client id is sent, which is empty when no specific user is
                    // chosen.
                    if (chkHODB.Checked && cmbTradeCode.Text == "ALL")
                        intraDayReq.setUserCode("ALL");
                    else
                        intraDayReq.setUserCode(pOrderInfo.SetGetOrdering_client_id);
                    intraDayReq.setVenueCode(pOrderInfo.SetGetExchange);
                    intraDayReq.setSecurityCode(pOrderInfo.SetGetLookup_symbol);
                    intraDayReq.setEnteringUserCode(MdiTrading.loginID);
                    intraDayReq.setProductType((int)pOrderInfo.SetGetProduct_type);
                    intraDayReq.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                    // Contract fields are added only for an exchange whose type is "FO". The
                    // expiry is sent only when it differs from DateTime.MinValue.
                    if (pOrderInfo.SetGetExchange != null && MdiTrading.CurrentExchanges.ContainsKey(pOrderInfo.SetGetExchange))
                    {
                        ExchangeHelper exhelp = MdiTrading.CurrentExchanges[pOrderInfo.SetGetExchange];
                        if (exhelp.SetGetExgType.Equals("FO"))
                        {
                            intraDayReq.setInstrumentType(pOrderInfo.SetGetInstType);
                            if ((DateTime)pOrderInfo.SetGetExpDate != DateTime.MinValue)
                                intraDayReq.setExpirationDate((DateTime)pOrderInfo.SetGetExpDate);
                            intraDayReq.setStrikePrice((double)pOrderInfo.SetGetStrikePrice);
                            intraDayReq.setCallPut(pOrderInfo.SetGetCallPut);
                            intraDayReq.setStyle(pOrderInfo.SetGetStyle);
                        }
                    }

                    // Type filter "I" is always set. Misc1 is "E" for Expiry and "I" for Daily,
                    // the request asks for the initial page from row 0 in direction 0, Misc3
                    // carries the dealer code, and the session key authenticates the call.
                    intraDayReq.setTypeFilter("I");

                    if (cmbDaily.Text.Equals("Expiry"))
                        intraDayReq.setMisc1("E");
                    else
                        intraDayReq.setMisc1("I");

                    intraDayReq.setInitRequest(true);
                    intraDayReq.setRowNo(0);
                    intraDayReq.setDirection(0);
                    intraDayReq.setMisc3(txtDealerCode.Text.Trim());
                    intraDayReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

                    // With chkProd unchecked, the ProductType column is hidden and Misc2 is "ALL".
                    // With it checked, the column is shown and Misc2 is left unset.
                    if (!chkProd.Checked)
                    {
                        fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = false;
                        intraDayReq.setMisc2("ALL");
                    }
                    else
                        fgcIntradayPosition.ColumnCollection[fgcIntradayPosition.ColumnCollection.IndexOf("ProductType")].Visible = true;

                    OMSMessagingAPI.Messages.Report.Response.ReportResponse intraDayNetPos;

                    // Only a Daily query with chkHODB unchecked can use the booster, and it does
                    // when the client type is not "1" or the role ID is 60 or more. Every other
                    // case, including Expiry or a checked chkHODB, asks
                    // ltOMSService.getUserPosition.
                    if (chkHODB.Checked == false && !cmbDaily.Text.Equals("Expiry"))
                    {
                        if (!(ClientDetails.GetClientType(pOrderInfo.SetGetOrdering_client_id).Equals("1")) || MdiTrading.UserDetails.GetRoleID() >= 60)
                            intraDayNetPos = MdiTrading.m_FlipBooster.GetIntraDayPosition(intraDayReq);
                        else
                            intraDayNetPos = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getUserPosition(intraDayReq);                        
                    }
                    else
                        intraDayNetPos = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getUserPosition(intraDayReq);
                    #endregion
                    
                    // On error code 0, the "Intraday" table goes to SetIntradayData, or a red "No
                    // data found" appears. In both cases the regular request is subscribed, and
                    // the duplicate request and duplicate updaters are subscribed only when
                    // non-empty.
                    if (intraDayNetPos.getDTOHeader().getErrorCode() == 0)
                    {

                        if (intraDayNetPos.getDataset().Tables.Contains("Intraday"))
                        {
                            SetIntradayData(intraDayNetPos.getDataset().Tables["Intraday"]);
                        }
                        else
                        {
                            frmMdi.SetStausMessage("No data found", Color.Red);
                        }
                        //Regular Subscribe
                        Subscribe(m_subscriptionRequest);
                        //For Subscribe instrument
                        if (m_DupsubscriptionRequest.Count() > 0)
                        {
                            Subscribe(m_DupsubscriptionRequest);
                        }
                        if(m_arRecDupUpdate.Count>0)
                            SubscribeDupRec(m_arRecDupUpdate);
                    }
                    else
                    {
                        // Errors are reported only when no workspace is attached. A known error
                        // code shows its mapped text in the status bar, and an unknown one opens a
                        // message box.
                        if (pWrkSpc == null)
                        {
                            if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(intraDayNetPos.getDTOHeader().getErrorCode()))
                            {
                                frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[intraDayNetPos.getDTOHeader().getErrorCode()], Color.Red);
                            }
                            else
                                MessageBox.Show(MdiTrading.resources.GetString("message45"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }
                    }

                }
                else
                {
                    // The message names the dealer code when the dealer check failed, and
                    // otherwise names the trade code.
                    if (bChkDealerRoleValidy == false)
                        MessageBox.Show("You are not authorized to access " + txtDealerCode.Text.Trim(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                        MessageBox.Show("You are not authorized to access " + cmbTradeCode.Text.Trim(), "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
            catch (Exception exp)
            {
                // Exceptions are swallowed. Without a workspace, the user sees a generic message
                // and the stack trace is logged; with one, nothing is shown or logged.
                if (pWrkSpc == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in setUserposition" + exp.StackTrace);
                }
            }
            return dt;
        }

        private bool CheckClient(string strClient)
        {
            // Scans column 0 of ClientDtl for an exact, case-sensitive match and stops at the
            // first hit. No rows means false.
            bool bCheckClient = false;
            foreach (DataRow drow in ClientDetails.ClientDtl.Rows)
            {
                if (drow[0].ToString().Equals(strClient))
                {
                    bCheckClient = true;
                    break;
                }
            }
            return bCheckClient;
        }
        private string GetPrecisionVal(string nValuePrec, string data)
        {
            // Numeric input is parsed as a double and reformatted with nValuePrec as a .NET format
            // string, so "12.5" with "0.00" gives "12.50". Non-numeric input is returned
            // unchanged.
            double MyVal = 0;
            string changeValue = null;
            if (isNumeric(data, System.Globalization.NumberStyles.Float))
            {
                MyVal = double.Parse(data);
                changeValue = MyVal.ToString(nValuePrec);
            }
            else
            {
                changeValue = data;
            }
            return changeValue;
        }

        public CiRecord GetActiveRow()
        {
            int nSID;
            
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic frmSec = this.fgcIntradayPosition;
            Dictionary<int, CiRecord> mrntRecords = m_arDispRecords;

            // RowSel above 0 means a data row below the header is selected. The Key text is then
            // read from the cursor row, and a null result means nothing is selected.
            if (frmSec.RowSel > 0)
            {
                string strSid = frmSec.get_TextMatrix((frmSec).Row, frmSec.ColumnCollection.IndexOf("Key"));
                // get row Identifier.
                nSID = int.Parse(strSid);

                // A blank or non-numeric Key makes int.Parse throw FormatException. An id missing
                // from m_arDispRecords makes the indexer throw KeyNotFoundException.
                CiRecord r1;
                r1 = mrntRecords[nSID];// get row.
                return r1;

            }
            return null;
        }
    }

}

/*
 * Loads a group's order book from the OMS service into the fgcGroupClients grid.
 * GetOrderstatusData reads the form's filter controls through SetFilterDetails into
 * m_OrderFilterClass and copies them into m_ModifyordStatusInfo. It then builds an
 * OrderBookRequest and, when the response error code is zero, passes the "Result" table to
 * SetModifyOrderBookInfo. That method turns each row into an OrderInfo using GetVal and hands it
 * to FillModifyCancelOrderBookInfo, which inserts a grid row and formats prices with the shared
 * nPrecision field. btnGenerate_Click picks new-order or modify mode. Failures are shown in the
 * status bar or logged rather than rethrown.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Net.Sockets;
using C1.Win.C1FlexGrid.Classic;
using C1.Win.C1FlexGrid;
using Trading;
using System.Text;
using System.Text.RegularExpressions;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;


namespace Trading
{
    public partial class GroupOrder : System.Windows.Forms.Form
    {
        #region User Functions

        /// <summary>
        /// Function to get the Order Status Repot
        /// </summary>
        public void GetOrderstatusData()
        {
            // Cutting the grid back to its first row before querying means an empty, failed or
            // throwing query never leaves the previous result on screen.
            fgcGroupClients.Rows = 1;
            // A fresh OrderInfo per call keeps filter values from an earlier query out of this
            // request.
            m_ModifyordStatusInfo = new OrderInfo();
           
            try
            {
                // Must run before the copies below, because they read the values it writes into
                // m_OrderFilterClass from the combo boxes and radio buttons.
                SetFilterDetails(ref m_OrderFilterClass);

                m_ModifyordStatusInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                m_ModifyordStatusInfo.SetGetOrdering_client_id = "";
               
                // Each filter value is copied only when non-null; otherwise the field keeps
                // whatever the new OrderInfo holds after construction.
                if (m_OrderFilterClass.SetGetExchange != null)
                {
                    m_ModifyordStatusInfo.SetGetExchange = m_OrderFilterClass.SetGetExchange.Trim();
                }
                if (m_OrderFilterClass.SetGetSymbol != null)
                {
                    m_ModifyordStatusInfo.SetGetLookup_symbol = m_OrderFilterClass.SetGetSymbol.Trim();
                }
                if (m_OrderFilterClass.SetGetProductType != null)
                {
                    m_ModifyordStatusInfo.SetGetProduct_type = m_OrderFilterClass.SetGetProductType.ToUpper().Trim();
                }
                if (m_OrderFilterClass.SetGetBuySell != null)
                {
                    m_ModifyordStatusInfo.SetGetBuy_sell = m_OrderFilterClass.SetGetBuySell.ToUpper().Trim();
                }
                m_ModifyordStatusInfo.SetGetChannel = "";

                // There is no null check here, unlike the fields above; any exception raised from
                // here down is caught at the end and reported in the status bar.
                m_ModifyordStatusInfo.SetGetstrOrdStatus = m_OrderFilterClass.SetGetOrdStatus.ToUpper();
                // Unboxing SelectedValue to int throws when no group is selected, which ends in
                // the catch block instead of sending a request.
                m_ModifyordStatusInfo.SetGetGroupID = (int)cmbGroup.SelectedValue;

                // The factory is obtained through getInstance and kept in the lobjDTOFactory
                // field; the request object comes from it rather than from a constructor.
                lobjDTOFactory = OMSDTOFactory.getInstance();

                OrderBookRequest lobjOrderBookRequest = lobjDTOFactory.getOrderBookRequest();
                lobjOrderBookRequest.setEnteringUserCode(m_ModifyordStatusInfo.SetGetOrdering_User_id.Trim());
                lobjOrderBookRequest.setOrderingUserCode(m_ModifyordStatusInfo.SetGetOrdering_client_id.Trim());
                lobjOrderBookRequest.setVenueCode(m_ModifyordStatusInfo.SetGetExchange.Trim());
                lobjOrderBookRequest.setSecurityCode(m_ModifyordStatusInfo.SetGetLookup_symbol);
                lobjOrderBookRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                lobjOrderBookRequest.setGroupID(m_ModifyordStatusInfo.SetGetGroupID);

                // For dealer type 2 the logged-in user's code is also sent as the OTR dealer.
                if (MdiTrading.UserDetails.SetGetDealerType == 2)
                {
                    lobjOrderBookRequest.setOtrDealer(m_ModifyordStatusInfo.SetGetOrdering_User_id.Trim());
                }

                // Derivative fields are added only when the exchange is registered in
                // MdiTrading.CurrentExchanges with type "FO". This method never assigns them from
                // the filter, so they carry the values the new OrderInfo had after construction.
                if (m_ModifyordStatusInfo.SetGetExchange != null)
                {
                    if (MdiTrading.CurrentExchanges.ContainsKey(m_ModifyordStatusInfo.SetGetExchange))
                    {
                        a_ExgHelper = MdiTrading.CurrentExchanges[m_ModifyordStatusInfo.SetGetExchange];

                        if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            lobjOrderBookRequest.setInstrumentType(m_ModifyordStatusInfo.SetGetInstType);
                            // DateTime.MinValue marks an empty expiry, so no expiration date is
                            // sent in that case.
                            if ((DateTime)m_ModifyordStatusInfo.SetGetExpDate != DateTime.MinValue)
                            {
                                lobjOrderBookRequest.setExpirationDate((DateTime)m_ModifyordStatusInfo.SetGetExpDate);
                            }
                            lobjOrderBookRequest.setStrikePrice((double)m_ModifyordStatusInfo.SetGetStrikePrice);
                            lobjOrderBookRequest.setCallPut(m_ModifyordStatusInfo.SetGetCallPut);
                            lobjOrderBookRequest.setStyle(m_ModifyordStatusInfo.SetGetStyle);
                        }
                    }
                }

                // Channel, product type, status and buy/sell are converted to int by casting the
                // OrderInfo properties. This relies on those property types supporting the
                // conversion from the strings stored above.
                lobjOrderBookRequest.setChannel((int)m_ModifyordStatusInfo.SetGetChannel);
                lobjOrderBookRequest.setProductType((int)m_ModifyordStatusInfo.SetGetProduct_type);
                lobjOrderBookRequest.setOrderStatus((int)m_ModifyordStatusInfo.SetGetstrOrdStatus);
                lobjOrderBookRequest.setBuySell((int)m_ModifyordStatusInfo.SetGetBuy_sell);
                // The OMS session key from MdiTrading goes in the DTO header of every order book
                // request.
                lobjOrderBookRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                lobjOrderBookRequest.setInitRequest(true);
                lobjOrderBookRequest.setDirection(m_Direction);




                // Only role "15" adds a dealer filter. With the own box checked and a dealer code
                // entered, that code goes in Misc2. With the box checked and no dealer code, the
                // user's own code goes in Misc1. With the box unchecked, the dealer code goes in
                // Misc1. For example, checked with dealer code empty gives Misc1 = the user's
                // code.
                if (MdiTrading.UserDetails.SetGetRoleID.Equals("15"))
                {
                    if (m_OrderFilterClass.SetGetOwnChecked)
                    {
                        if (!string.IsNullOrEmpty(m_OrderFilterClass.SetGetDealerCode))
                        {
                            lobjOrderBookRequest.setMisc2(m_OrderFilterClass.SetGetDealerCode);
                        }
                        else
                        {
                            lobjOrderBookRequest.setMisc1(MdiTrading.UserDetails.m_UserCode);
                        }
                    }
                    else
                        lobjOrderBookRequest.setMisc1(m_OrderFilterClass.SetGetDealerCode);

                }
                // The direct cast throws InvalidCastException if the service returns another
                // response type; the catch block handles it.
                ReportResponse lobjRespose = (ReportResponse)MdiTrading.ltOMSService.getOrderBook(lobjOrderBookRequest);

                DataTable dt;

                // Zero is the only error code treated as success; any other code clears the grid
                // and shows the no-data message.
                if (lobjRespose.getDTOHeader().getErrorCode() == 0)
                {
                    // The rows must be in a table named "Result". If it is absent, dt is null and
                    // the Rows access below throws into the catch.
                    dt = lobjRespose.getDataset().Tables["Result"];
                    if (dt.Rows.Count > 0)
                    {

                        // The grid is reset again and Check All is cleared so that no selection
                        // state carries over to the new rows.
                        fgcGroupClients.Rows = 1;
                        chkCheckAll.Checked = false;
                        SetModifyOrderBookInfo(dt);

                        // The Generate button is enabled only when the modify radio button is
                        // selected.
                        if (fgcGroupClients.Rows > 0 && this.rdGroupModify.Checked)
                        { btnGenerate.Enabled = true; }
                    }
                    else
                    {
                        // An empty result leaves the grid at its first row and only updates the
                        // status bar.
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                    }
                }
                else
                {
                    fgcGroupClients.Rows = 1;
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                }
            }
            catch (Exception ex)
            {
                fgcGroupClients.Rows = 1;
                // The exception message is appended to the localized no-data text, so the user
                // sees why the query failed.
                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query") + ":Error :" + ex.Message);
            }
        }
       
        /// <summary>
        /// Set the order in modification window
        /// </summary>
        /// <param name="OrdDataTable"></param>
        private void SetModifyOrderBookInfo(DataTable OrdDataTable)
        {
            // Each DataRow becomes one OrderInfo and one grid row. FillModifyCancelOrderBookInfo
            // inserts every order at row 1, so the grid shows the table in reverse order: rows A,
            // B, C display as C, B, A.
            OrderInfo d_OrderInfo;
            try
            {
                // The try wraps the whole loop. A row that throws, for example when GROUPID is
                // missing so GetVal returns "" and int.Parse fails, stops the remaining rows from
                // loading, while earlier rows stay in the grid.
                foreach (DataRow dr in OrdDataTable.Rows)
                {

                    d_OrderInfo = new OrderInfo();

                    d_OrderInfo.SetGetGroupID = int.Parse(GetVal(dr, "GROUPID", OrdDataTable).ToString());
                    d_OrderInfo.SetGetGroupName = GetVal(dr, "GROUPNAME", OrdDataTable).ToString();
                    // The login id comes from the current user, not from the returned row.
                    d_OrderInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                    d_OrderInfo.SetGetUserName = GetVal(dr, "USERNAME", OrdDataTable).ToString();

                    // TransID and LegNo are parsed strictly like GROUPID, so a missing or null
                    // value aborts the loop; most other columns only become "".
                    d_OrderInfo.SetGetTransID = long.Parse(GetVal(dr, "TransID", OrdDataTable).ToString());
                    d_OrderInfo.SetGetLegNo = int.Parse(GetVal(dr, "LegNo", OrdDataTable).ToString());
                    d_OrderInfo.SetGetOrdering_User_id = GetVal(dr, "EnteringUserCode", OrdDataTable).ToString();
                    d_OrderInfo.SetGetOrdering_client_id = GetVal(dr, "OrderingUserCode", OrdDataTable).ToString();
                    d_OrderInfo.SetGetProduct_type = GetVal(dr, "ProductType", OrdDataTable).ToString();
                    d_OrderInfo.SetGetTradingSession = GetVal(dr, "MARKETPHASE", OrdDataTable).ToString();
                    d_OrderInfo.SetGetExchange = GetVal(dr, "VenueCode", OrdDataTable).ToString();
                    d_OrderInfo.SetGetLookup_symbol = GetVal(dr, "SecurityCode", OrdDataTable).ToString();
                    // Segment, expiry date and the quantities are passed as raw objects without
                    // ToString, so any conversion happens inside the OrderInfo properties.
                    d_OrderInfo.SetGetSegment = GetVal(dr, "Segment", OrdDataTable);
                    d_OrderInfo.SetGetInstType = GetVal(dr, "InstrumentType", OrdDataTable).ToString();
                    d_OrderInfo.SetGetSeries = GetVal(dr, "Series", OrdDataTable).ToString();
                    d_OrderInfo.SetGetStrikePrice = GetVal(dr, "StrikePrice", OrdDataTable).ToString();
                    d_OrderInfo.SetGetExpDate = GetVal(dr, "ExpirationDate", OrdDataTable);
                    d_OrderInfo.SetGetCallPut = GetVal(dr, "CallPut", OrdDataTable).ToString();
                    d_OrderInfo.SetGetStyle = GetVal(dr, "Style", OrdDataTable).ToString();
                    d_OrderInfo.SetGetQty = GetVal(dr, "Quantity", OrdDataTable);
                    d_OrderInfo.SetGetDiscQty = GetVal(dr, "DisclosedQuantity", OrdDataTable);
                    d_OrderInfo.SetGetPrice = GetVal(dr, "Price", OrdDataTable).ToString();
                    d_OrderInfo.SetGetBookedPrice = GetVal(dr, "BookedPrice", OrdDataTable).ToString();
                    d_OrderInfo.SetGetScripCode = GetVal(dr, "VenueScripCode", OrdDataTable).ToString();
                    d_OrderInfo.SetGetBuy_sell = GetVal(dr, "BuyorSell", OrdDataTable).ToString();
                    d_OrderInfo.SetGetExecAvgRate = GetVal(dr, "ExecAvgRate", OrdDataTable).ToString();
                    d_OrderInfo.SetGetExecQty = GetVal(dr, "ExecQty", OrdDataTable);
                    d_OrderInfo.SetGetstrOrdStatus = GetVal(dr, "Status", OrdDataTable).ToString();
                    d_OrderInfo.SetGetPendingQty = GetVal(dr, "PendingQty", OrdDataTable);
                    // When the status converts to 6, 7 or 9, the pending quantity is forced to "0"
                    // whatever the PendingQty column holds.
                    if ((int)d_OrderInfo.SetGetstrOrdStatus == 6 || (int)d_OrderInfo.SetGetstrOrdStatus == 7 || (int)d_OrderInfo.SetGetstrOrdStatus == 9)
                    {
                        d_OrderInfo.SetGetPendingQty = "0";
                    }
                    d_OrderInfo.SetGetReducedQty = GetVal(dr, "ReducedQty", OrdDataTable);
                    d_OrderInfo.SetGetOrderReplyTime = GetVal(dr, "OrderReplyTime", OrdDataTable).ToString();
                    d_OrderInfo.SetGetCurrencyCode = GetVal(dr, "CurrencyCode", OrdDataTable).ToString();
                    d_OrderInfo.SetGetChannel = GetVal(dr, "Channel", OrdDataTable).ToString();
                    d_OrderInfo.SetGetTriggerPrice = GetVal(dr, "TriggerPrice", OrdDataTable).ToString();
                    d_OrderInfo.SetGetPrice_cond = GetVal(dr, "PriceCondition", OrdDataTable).ToString();
                    d_OrderInfo.SetGetbIOC = GetVal(dr, "IOC", OrdDataTable).ToString();
                    d_OrderInfo.SetGetOrderID = GetVal(dr, "OrderID", OrdDataTable).ToString();
                    d_OrderInfo.SetGetTifdate = GetVal(dr, "TIFDATE", OrdDataTable).ToString();
                    d_OrderInfo.SetGetTime_cond = GetVal(dr, "TIFCD", OrdDataTable).ToString();
                    d_OrderInfo.SetGetMFQty = GetVal(dr, "MINIMUMFILLQTY", OrdDataTable).ToString();

                    d_OrderInfo.SetGetOrderSubType = GetVal(dr, "ORDERSUBTYPE", OrdDataTable).ToString();
                    d_OrderInfo.SetGetCustodianID = GetVal(dr, "CUSTODIANID", OrdDataTable).ToString();
                    d_OrderInfo.SetGetClient_type = GetVal(dr, "CLIENTTYPE", OrdDataTable).ToString();
                    d_OrderInfo.SetGetorder_source = GetVal(dr, "ORDERSOURCE", OrdDataTable).ToString();

                    d_OrderInfo.SetGetPurchaseType = GetVal(dr, "PURCHASETYPE", OrdDataTable).ToString();
                    d_OrderInfo.SetGetDepositorySettlement = GetVal(dr, "DEPOSITORYSETTLEMENT", OrdDataTable).ToString();
                    d_OrderInfo.SetGetDpId = GetVal(dr, "DPID", OrdDataTable).ToString();
                    d_OrderInfo.SetGetDPClientCode = GetVal(dr, "DPCLIENTCODE", OrdDataTable).ToString();

                    d_OrderInfo.SetGetOrderingUserCode2 = GetVal(dr, "ORDERINGUSERCODE2", OrdDataTable).ToString();
                    d_OrderInfo.SetGetOrderingUserCode3 = GetVal(dr, "ORDERINGUSERCODE3", OrdDataTable).ToString();
                    d_OrderInfo.SetGetFolioNumber = GetVal(dr, "FOLIONO", OrdDataTable).ToString();
                    d_OrderInfo.SetGetMOH = GetVal(dr, "MOH", OrdDataTable).ToString();
                    d_OrderInfo.SetGetUserRemarks = GetVal(dr, "REMARKS", OrdDataTable).ToString();
                    d_OrderInfo.SetGetSequenceid = GetVal(dr, "SequenceId", OrdDataTable).ToString();
                    // The row index passed here has no effect, because the callee overwrites it
                    // with 1.
                    FillModifyCancelOrderBookInfo(d_OrderInfo, 1);



                }
            }
            catch (Exception ex)
            {
                // Errors are only logged, so the user sees a partial grid without a status
                // message.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Group Order status  Query replay updation exception  " + ex.Message);
            }
        }

        
        /// <summary>
        /// Gets the values from datarow.
        /// </summary>
        /// <param name="rw">The RW.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns></returns>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            // A value is returned only when the column exists and is not DBNull. Otherwise an
            // empty string is returned, so a table without a "MOH" column yields "" and callers'
            // ToString never meets null.
            object val = null;
            string err = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                val = rw[fieldName];
            }
            else
            {
                val = err;
            }
            return val;
        }

        /// <summary>
        /// Fill of the Modify Order
        /// </summary>
        /// <param name="Ordinfo"></param>
        /// <param name="Row_Idx"></param>
        private void FillModifyCancelOrderBookInfo(OrderInfo Ordinfo, int Row_Idx)
        {
                try
                {
                    ExchangeHelper ExchangeDetails;

                    // nPrecision is a field. When the exchange is not registered, or its helper is
                    // null, it keeps the precision from the previous order or call.
                    if (MdiTrading.CurrentExchanges.ContainsKey(Ordinfo.SetGetExchange.ToString()))
                    {
                        ExchangeDetails = MdiTrading.CurrentExchanges[Ordinfo.SetGetExchange];

                        if (ExchangeDetails != null)
                        {
                            nPrecision = ExchangeDetails.GetPrecision();
                        }
                    }

                    // The parameter is overwritten, so every order is inserted directly below the
                    // first row and pushes earlier orders down.
                    Row_Idx = 1;

                    // The row is added before any cell is filled. An exception further down leaves
                    // a partly filled row in the grid.
                    fgcGroupClients.AddItem("", Row_Idx);

                    
                    // These two columns are addressed by index through ColumnCollection.IndexOf;
                    // the rest use the column-name overload of SetData.
                    fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("groupid"), Ordinfo.SetGetGroupID);
                    fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("groupname"), Ordinfo.SetGetGroupName);
                  

                    fgcGroupClients.SetData(Row_Idx, "transNO", Ordinfo.SetGetTransID);
                    fgcGroupClients.SetData(Row_Idx, "legNo", Ordinfo.SetGetLegNo);
                    fgcGroupClients.SetData(Row_Idx, "status", Ordinfo.SetGetstrOrdStatus);
                    
                    fgcGroupClients.SetData(Row_Idx, "exchange", Ordinfo.SetGetExchange);
                    // Price, trigger price and average rate are converted to double and formatted
                    // with the exchange precision in nPrecision.
                    fgcGroupClients.SetData(Row_Idx, "price", ((double)Ordinfo.SetGetPrice).ToString(nPrecision));
                    fgcGroupClients.SetData(Row_Idx, "orderQty", Ordinfo.SetGetQty);
                    fgcGroupClients.SetData(Row_Idx, "symbol", Ordinfo.SetGetLookup_symbol);
                    fgcGroupClients.SetData(Row_Idx, "ordID", Ordinfo.SetGetOrderID);
                    fgcGroupClients.SetData(Row_Idx, "clientID", Ordinfo.SetGetOrdering_client_id);
                    fgcGroupClients.SetData(Row_Idx, "ordUserId", Ordinfo.SetGetOrdering_User_id);
                    fgcGroupClients.SetData(Row_Idx, "product", Ordinfo.SetGetProduct_type);
                    fgcGroupClients.SetData(Row_Idx, "priceCond", Ordinfo.SetGetPrice_cond);
                    fgcGroupClients.SetData(Row_Idx, "triggerPrice", ((double)Ordinfo.SetGetTriggerPrice).ToString(nPrecision));
                    fgcGroupClients.SetData(Row_Idx, "TradingSession", Ordinfo.SetGetTradingSession);
                    fgcGroupClients.SetData(Row_Idx, "series", Ordinfo.SetGetSeries);
                    fgcGroupClients.SetData(Row_Idx, "custodianid", Ordinfo.SetGetCustodianID);
                    fgcGroupClients.SetData(Row_Idx, "clientname", Ordinfo.SetGetUserName);
                    fgcGroupClients.SetData(Row_Idx, "buySell", Ordinfo.SetGetBuy_sell);
                    fgcGroupClients.SetData(Row_Idx, "execAvgRate", ((double)Ordinfo.SetGetExecAvgRate).ToString(nPrecision));
                    fgcGroupClients.SetData(Row_Idx, "execQty", Ordinfo.SetGetExecQty);
                    fgcGroupClients.SetData(Row_Idx, "PendingQty", Ordinfo.SetGetPendingQty);
                    fgcGroupClients.SetData(Row_Idx, "ReducedQty", Ordinfo.SetGetReducedQty);
                    // The reply time is written only when non-blank. DateTime.Parse uses the
                    // current culture, and the output pattern is day/month/four-digit year
                    // followed by hours:minutes:seconds:milliseconds.
                    if (Ordinfo.SetGetOrderReplyTime != null && !Ordinfo.SetGetOrderReplyTime.Trim().Equals(""))
                    {
                        fgcGroupClients.SetData(Row_Idx, "OrdReplyTime", DateTime.Parse(Ordinfo.SetGetOrderReplyTime).ToString("dd/MM/yyyy HH:mm:ss:fff"));
                    }
                    fgcGroupClients.SetData(Row_Idx, "currCode", Ordinfo.SetGetCurrencyCode);
                    fgcGroupClients.SetData(Row_Idx, "channel", Ordinfo.SetGetChannel);
                    fgcGroupClients.SetData(Row_Idx, "Segment", Ordinfo.SetGetSegment);
                    fgcGroupClients.SetData(Row_Idx, "discQty", Ordinfo.SetGetDiscQty);
                    fgcGroupClients.SetData(Row_Idx, "OrderSubType", Ordinfo.SetGetOrderSubType.ToString());
                    fgcGroupClients.SetData(Row_Idx, "TimeCond", Ordinfo.SetGetTime_cond);
                    fgcGroupClients.SetData(Row_Idx, "SequenceId", Ordinfo.SetGetSequenceid);

                    // Option and future columns are filled only for rows whose Segment text is
                    // exactly "FO"; other segments leave them empty.
                    if (Ordinfo.SetGetSegment.ToString().Equals("FO"))
                    {

                        fgcGroupClients.SetData(Row_Idx, "instType", Ordinfo.SetGetInstType);
                        fgcGroupClients.SetData(Row_Idx, "callPut", Ordinfo.SetGetCallPut);
                        fgcGroupClients.SetData(Row_Idx, "style", Ordinfo.SetGetStyle);

                        // The strike is shown only when positive, so a zero strike leaves the cell
                        // blank.
                        if ((double)Ordinfo.SetGetStrikePrice > 0)
                        {
                            fgcGroupClients.SetData(Row_Idx, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));
                        }
                        if ((DateTime)Ordinfo.SetGetExpDate != DateTime.MinValue && Ordinfo.SetGetExpDate != null && !Ordinfo.SetGetExpDate.Equals(""))
                        {
                            DateTime dtExpDate = (DateTime)Ordinfo.SetGetExpDate;
                            // The expiry is built from the day number, the MonthType enum name for
                            // the month number, and the last two digits of a four-digit year. For
                            // example, day 5 with month 3 gives "5" plus the name MonthType has
                            // for 3, then the two year digits.
                            fgcGroupClients.SetData(Row_Idx, "expDate", dtExpDate.Day.ToString()
                                + ((MonthType)dtExpDate.Month).ToString()
                                + dtExpDate.Year.ToString().Substring(2, 2));
                        }

                        // The TIF date is shown with the same day, month name and year format, and
                        // only inside the FO branch.
                        if (Ordinfo.SetGetTifdate != null && !Ordinfo.SetGetTifdate.Equals("") && (DateTime)Ordinfo.SetGetTifdate != DateTime.MinValue)
                        {
                            DateTime dtTifDte = (DateTime)Ordinfo.SetGetTifdate;
                            fgcGroupClients.SetData(Row_Idx, "TifDate", dtTifDte.Day.ToString()
                                + ((MonthType)dtTifDte.Month).ToString()
                                + dtTifDte.Year.ToString().Substring(2, 2));
                        }

                    }

                    // When the client type is null or empty, "CLI" is shown.
                    if (Ordinfo.SetGetClient_type != null && Ordinfo.SetGetClient_type != "")
                    {
                        fgcGroupClients.SetData(Row_Idx, "ClientType", Ordinfo.SetGetClient_type);
                    }
                    else
                    {
                        fgcGroupClients.SetData(Row_Idx, "ClientType", "CLI");
                    }

                    fgcGroupClients.SetData(Row_Idx, "OrderSource", Ordinfo.SetGetorder_source.ToString());

                    fgcGroupClients.SetData(Row_Idx, "IOC", Ordinfo.SetGetbIOC.ToString());

                    // The DP id and DP client code are joined with a hyphen, and only when a DP id
                    // is present.
                    if (!string.IsNullOrEmpty(Ordinfo.SetGetDpId))
                    {
                        fgcGroupClients.SetData(Row_Idx, "DPID", Ordinfo.SetGetDpId + "-" + Ordinfo.SetGetDPClientCode);
                    }
                    // The purchase type is shown only when it converts to a positive int.
                    if ((int)Ordinfo.SetGetPurchaseType > 0)
                    {
                        fgcGroupClients.SetData(Row_Idx, "PurchaseType", Ordinfo.SetGetPurchaseType.ToString());
                    }

                    // Only "N" maps to PHYSICAL; any other value, including "", shows DEMAT.
                    fgcGroupClients.SetData(Row_Idx, "SettleMode", Ordinfo.SetGetDepositorySettlement.ToString() == "N" ? "PHYSICAL" : "DEMAT");

                    fgcGroupClients.SetData(Row_Idx, "ClientCode2", Ordinfo.SetGetOrderingUserCode2);
                    fgcGroupClients.SetData(Row_Idx, "ClientCode3", Ordinfo.SetGetOrderingUserCode3);
                    fgcGroupClients.SetData(Row_Idx, "FolioNo", Ordinfo.SetGetFolioNumber);
                    fgcGroupClients.SetData(Row_Idx, "Remarks", Ordinfo.SetGetUserRemarks);
                    // The sequence id is written to both the "SequenceId" and "Sequenceid" column
                    // keys.
                    fgcGroupClients.SetData(Row_Idx, "Sequenceid", Ordinfo.SetGetSequenceid);



                }
                catch (Exception ex)
                {
                    // The exception is logged and the partly filled row remains in the grid.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in fill Group order status data  " + ex.Message);
                }    
        }

        /// <summary>
        /// To get product type wise setfilterdetails
        /// </summary>
        private void SetFilterDetails(ref OrderFilterClass FilterDetails)
        {
            // SelectedItem.ToString throws when a combo has no selection; GetOrderstatusData
            // catches that exception.
            FilterDetails.SetGetProductType = cmbProduct.SelectedItem.ToString();
            FilterDetails.SetGetExchange = cmbExchange.SelectedItem.ToString();
            
            
            // The symbol comes from the first enabled combo, checked in the order general, BSE,
            // NSE. When none is enabled, the filter keeps whatever symbol it already held.
            if(cmbSymbol.Enabled)
                FilterDetails.SetGetSymbol = cmbSymbol.Text.ToString();
            else if(cmbBseSymbol.Enabled)
                FilterDetails.SetGetSymbol = cmbBseSymbol.Text.ToString();
            else if(cmbNseSymbol.Enabled)
                FilterDetails.SetGetSymbol = cmbNseSymbol.Text.ToString();
            

            // "All" sends an empty buy/sell value. When no radio button is checked, the previous
            // value stays in the filter object.
            if (GrouprdbtnBuy.Checked == true)
            {
                FilterDetails.SetGetBuySell = "BUY";
            }
            else if (GrouprdbtnSell.Checked == true)
            {
                FilterDetails.SetGetBuySell = "SELL";
            }
            else if (GrouprdbtnAll.Checked == true)
            {
                FilterDetails.SetGetBuySell = "";
            }
        }

        /// <summary>
        /// A missing group selection becomes group id 0 here instead of failing the unboxing.
        /// </summary>
        private void btnGenerate_Click(System.Object sender, System.EventArgs e)
        {
            int GrouId = cmbGroup.SelectedValue != null ? (int)cmbGroup.SelectedValue : 0;

            if (this.rdGroupNew.Checked)
            {
                // In new-order mode the group's clients load only after ValidateData passes, and
                // the first data row is selected only when at least one client row exists.
                if (ValidateData())
                {
                    GetGroupsClients(GrouId);
                    if (fgcGroupClients.Rows > 1)
                    {
                        fgcGroupClients.Select(1, 0);
                    }
                }
            }

            else if (this.rdGroupModify.Checked)
            {
                // In modify mode validation gates only GenerateModifyOrderInfo. The first data row
                // is still selected afterwards whenever the grid already has rows.
                if (ValidateData())
                {
                    GenerateModifyOrderInfo();
                }
                if (fgcGroupClients.Rows > 1)
                { fgcGroupClients.Select(1, 0); }
            }
        }

        #endregion User Functions
    }
}

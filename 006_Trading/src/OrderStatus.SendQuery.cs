/*
 * Builds an order-book query from the order status form's filter controls, sends it, and loads the
 * reply into the order grid. SendQuery moves itself onto the UI thread and resets totals and
 * grids. It then turns the filter into an OrderInfo, where "ALL" or empty values become blank or
 * null, and copies that into an OrderBookRequest. The request goes to the booster, to the standard
 * getOrderBook call, or, when the COUNTRY setting is "SA", out as a delimited general-report
 * string. On success the "Result" table goes to SetOrderBookInfo and the paging state is set from
 * m_RowCount, m_Direction and the returned record count; on an error code or exception the grid is
 * cleared and the status bar is updated. The other methods are helpers: reading cells and
 * formatting numbers, merging two-leg spread rows into one, and building a subtotal tree on the
 * grid.
 */
using System;
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using C1.Win.C1FlexGrid;                                //Grid
using System.Collections;
using System.Timers;
using System.Globalization;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Trading
{
    public partial class OrderStatus : Form
    {
        /// <summary>
        /// Runs one full query cycle and can be called from any thread. The order is reset,
        /// validate, build the filter, send, then load, and each early return leaves the form in
        /// its just-reset state.
        /// </summary>
        private void SendQuery()
        {
            // Off the UI thread, the method posts itself with BeginInvoke and returns at once. The
            // caller does not wait for the query, and every control access below runs on the
            // form's thread.
            if (this.InvokeRequired == true)
            {
                SendQueryDelegate l_delegateq = new SendQueryDelegate(SendQuery);
                this.BeginInvoke(l_delegateq, new object[] { });
                return;
            }
            // Totals are zeroed and both grids are cut back to the header row (Rows = 1) first. A
            // query that is rejected, fails or returns nothing then shows zeros, not the previous
            // result.
            PrecisionVal = 0d;
            Quantity = 0d;
            TotBuyQty = 0d;
            TotSellQty = 0d;
            TotNoQty = 0;
            TotNoSpreadQty = 0;
            lblopenorderscount.Text = "Open Orders : 0";
            lblcompleteorders.Text = "Completed Orders : 0";
            fgcOrderStatus.Rows = 1;
            fgcExecOrderStatus.Rows = 1;
            string l_strOrderSource = "";

            // A null selection and the "-1" entry both mean no source filter and give an empty
            // string. Any other value is trimmed and upper-cased, so " web " becomes "WEB". The
            // result is sent as Misc3 and as P_MISC3.
            if (cmbOrderSource.SelectedValue != null)
            {
                if (cmbOrderSource.SelectedValue.ToString().Trim() != "-1")
                {
                    l_strOrderSource = cmbOrderSource.SelectedValue.ToString().ToUpper().Trim();
                }
                else
                { l_strOrderSource = ""; }
            }
            else
            { l_strOrderSource = ""; }

            //Check if the from date is less than the to date
            if ((frmMdi.URL_Dict.ContainsKey("COUNTRY")) && (frmMdi.URL_Dict["COUNTRY"].Trim() != string.Empty))
            {
                // The range check runs only when a non-blank COUNTRY setting exists and compares
                // dates only, so equal days pass. If To is before From, the method returns before
                // any request is built, after the totals have already been reset.
                if (dtpToDate.Value.Date.CompareTo(dtpFromDate.Value.Date) < 0)
                {
                    MessageBox.Show("From date should be less than to date", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }

            // m_OrderFilterClass is passed by ref here, before any of its fields are read below.
            SetFilterDetails(ref m_OrderFilterClass);
            tslTotalSell.Text = "Tot.Sell Order Qty: 0";
            tslTotalBuy.Text = "Tot.Buy Order Qty: 0";
            tslTotalOrder.Text = "Tot.Number Of Order:0";
            fgcOrderStatus.Rows = 1;
            tslOrdStatus.Text = "";
            // Both fields take the configured page size. m_Direction is sent with the request and
            // is later compared with the returned record count to decide whether Next stays
            // enabled.
            m_Direction = m_RowCount = MdiTrading.m_ConnSettingsReader.SetGetHOQueryRowCount; //Bug id 50211 if doing PREV(OLD DATA) queries from Next(New data), m_RowCount was not set.
            // Next starts disabled and is turned on only when a full page comes back.
            EnableDisableNextButton(false);
            String OrdStatue = "";
            // A new OrderInfo for each query keeps filter values from an earlier query out of this
            // request.
            m_ordStatusInfo = new OrderInfo();
            try
            {
                // Start of try block to Catch Application Level Exceptions

                m_ordStatusInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                // For role "15" with showOrderStyle 1, a client code is required. Without one the
                // method sets a status message, moves focus to the entry box and returns before
                // sending; the finally block still runs.
                if (MdiTrading.UserDetails.SetGetRoleID.Equals("15") && MdiTrading.m_ConnSettingsReader.SetGetshowOrderStyle == 1 && m_OrderFilterClass.SetGetUserCode.Equals(""))
                {
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("EnterClient"));
                    tsTxt.Focus();
                    return;
                }
                m_ordStatusInfo.SetGetOrdering_client_id = m_OrderFilterClass.SetGetUserCode;
                //Multiple exchange implementation
                if (m_OrderFilterClass.SetGetExchange != null)
                {
                    string strExchange = m_OrderFilterClass.SetGetExchange;
                    // "ALL" and empty both become "", meaning no venue restriction.
                    if (strExchange.Equals("ALL") || strExchange.Equals(""))
                    {
                        m_ordStatusInfo.SetGetExchange = "";
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetExchange = strExchange;
                    }
                }
                //Symbol
                if (m_OrderFilterClass.SetGetSymbol != null)
                {
                    string strLookUpSumbol = m_OrderFilterClass.SetGetSymbol;
                    // For an "ALL" or empty symbol, the contract fields that depend on it (series,
                    // scrip code, instrument type, expiry, strike and option type) are blanked on
                    // the filter as well. The checks below then treat them as unset, and no
                    // contract detail goes out with a whole-market query.
                    if (strLookUpSumbol.Equals("ALL") || strLookUpSumbol.Equals(""))
                    {
                        strLookUpSumbol = "";
                        m_OrderFilterClass.SetGetSeries = "";
                        m_OrderFilterClass.SetGetScripCode = "";
                        m_OrderFilterClass.SetGetInstType = "";
                        m_OrderFilterClass.SetGetExpdate = "";
                        m_OrderFilterClass.SetGetStrikePrice = "";
                        m_OrderFilterClass.SetGetOptType = "";
                    }

                    m_ordStatusInfo.SetGetLookup_symbol = strLookUpSumbol;
                }
                m_ordStatusInfo.SetGetMisc2 = l_strOrderSource;

                if (m_OrderFilterClass.SetGetInstType != null)
                {
                    // Unlike exchange and strike, an "ALL" or empty instrument type maps to null
                    // rather than "".
                    string strInstrType = m_OrderFilterClass.SetGetInstType.ToUpper().Trim();
                    if (strInstrType.Equals("ALL") || strInstrType.Equals(""))
                    {
                        m_ordStatusInfo.SetGetInstType = null;
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetInstType = strInstrType;
                    }
                }
                if (m_OrderFilterClass.SetGetExpdate != null)
                {
                    //BugID:46982---- ExpDate is ALL. Authentication is successful but OrderStatus query is not working.
                    string strExpdt = m_OrderFilterClass.SetGetExpdate.ToUpper().Trim();
                    // An expiry is set only when non-empty. It is parsed with Convert.ToDateTime
                    // under the current culture and reduced to its date part; otherwise the field
                    // keeps its default, which is later compared with DateTime.MinValue to decide
                    // whether an expiry is sent.
                    if (!strExpdt.Equals(""))
                    {
                        m_ordStatusInfo.SetGetExpDate = Convert.ToDateTime(strExpdt.Trim()).Date.ToString();
                    }
                }
                if (m_OrderFilterClass.SetGetStrikePrice != null)
                {
                    string strStrikPrice = m_OrderFilterClass.SetGetStrikePrice.ToUpper().Trim();
                    // Strike follows the same "ALL"/empty to "" rule as exchange.
                    if (strStrikPrice.Equals("ALL") || strStrikPrice.Equals(""))
                    {
                        m_ordStatusInfo.SetGetStrikePrice = ""; ;
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetStrikePrice = strStrikPrice;
                    }
                }
                if (m_OrderFilterClass.SetGetOptType != null)
                {
                    string strOptType = m_OrderFilterClass.SetGetOptType.ToUpper().Trim();

                    // The option type must have at least two characters. The first is taken as
                    // call/put and the second as style, so "CE" gives "C" and "E". A one-character
                    // value throws at Substring(1, 1) and ends in the catch block below.
                    if (!strOptType.Equals(""))
                    {
                        m_ordStatusInfo.SetGetCallPut = strOptType.Substring(0, 1);
                        m_ordStatusInfo.SetGetStyle = strOptType.Substring(1, 1);
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetCallPut = null;
                        m_ordStatusInfo.SetGetStyle = null;
                    }
                }
                //Product Type
                if (m_OrderFilterClass.SetGetProductType != null)
                {
                    string strProductType = m_OrderFilterClass.SetGetProductType.ToUpper().Trim();
                    // Only "ALL" is blanked here; an empty value passes through unchanged.
                    if (strProductType.Equals("ALL"))
                    {
                        m_ordStatusInfo.SetGetProduct_type = "";
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetProduct_type = strProductType;
                    }
                }
                //Order Status
                if (m_OrderFilterClass.SetGetOrdStatus != null)
                {
                    // Status is upper-cased but not trimmed. The raw filter value, not this copy,
                    // is what appears in the status-strip summary.
                    OrdStatue = m_OrderFilterClass.SetGetOrdStatus.ToUpper();
                    m_ordStatusInfo.SetGetstrOrdStatus = OrdStatue;
                }
                //Channel
                if (m_OrderFilterClass.SetGetChannel != null)
                {
                    string strChannel = m_OrderFilterClass.SetGetChannel.ToUpper().Trim();
                    if (strChannel.Equals("ALL"))
                    {
                        m_ordStatusInfo.SetGetChannel = "";
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetChannel = strChannel;
                    }
                }
                //Buy Sell
                if (m_OrderFilterClass.SetGetBuySell != null)
                {
                    string strBuySell = m_OrderFilterClass.SetGetBuySell.ToUpper().Trim();
                    if (strBuySell.Equals("ALL"))
                    {
                        m_ordStatusInfo.SetGetBuy_sell = "";
                    }
                    else
                    {
                        m_ordStatusInfo.SetGetBuy_sell = strBuySell;
                    }
                }
                // The request is filled from m_ordStatusInfo. Several of its properties are
                // converted with casts to int, double or DateTime at the set calls below.
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.OrderBookRequest l_orderBookRequest = lobjDTOFactory.getOrderBookRequest();
                l_orderBookRequest.setEnteringUserCode(m_ordStatusInfo.SetGetOrdering_User_id.Trim());
                l_orderBookRequest.setOrderingUserCode(m_ordStatusInfo.SetGetOrdering_client_id.Trim());
                l_orderBookRequest.setVenueCode(m_ordStatusInfo.SetGetExchange.Trim());
                l_orderBookRequest.setSecurityCode(m_ordStatusInfo.SetGetLookup_symbol);
                l_orderBookRequest.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                l_orderBookRequest.setMisc3(m_ordStatusInfo.SetGetMisc2.ToString());

                // For dealer type 2, the entering user's code is also sent as the OTR dealer.
                if (MdiTrading.UserDetails.SetGetDealerType == 2)
                    l_orderBookRequest.setOtrDealer(m_ordStatusInfo.SetGetOrdering_User_id.Trim());

                // Contract fields go out only when the exchange is present in CurrentExchanges and
                // its type is "FO". Within that, the expiry is sent only when it differs from
                // DateTime.MinValue.
                if ((m_ordStatusInfo.SetGetExchange != null) && (MdiTrading.CurrentExchanges.ContainsKey(m_ordStatusInfo.SetGetExchange)))
                {
                    ExchangeHelper currExchange = MdiTrading.CurrentExchanges[m_ordStatusInfo.SetGetExchange];
                    if (currExchange.SetGetExgType.Equals("FO"))
                    {
                        l_orderBookRequest.setInstrumentType(m_ordStatusInfo.SetGetInstType);
                        if ((DateTime)m_ordStatusInfo.SetGetExpDate != DateTime.MinValue)
                        { l_orderBookRequest.setExpirationDate((DateTime)m_ordStatusInfo.SetGetExpDate); }
                        l_orderBookRequest.setStrikePrice((double)m_ordStatusInfo.SetGetStrikePrice);
                        l_orderBookRequest.setCallPut(m_ordStatusInfo.SetGetCallPut);
                        l_orderBookRequest.setStyle(m_ordStatusInfo.SetGetStyle);
                    }
                }
                l_orderBookRequest.setChannel((int)m_ordStatusInfo.SetGetChannel);

                // Choosing SPREAD in cmbProductType overrides the filter's product type with the
                // fixed code 1001.
                if (cmbProductType.SelectedItem != null && cmbProductType.SelectedItem.ToString() == "SPREAD")
                {
                    l_orderBookRequest.setProductType(1001);
                }
                else
                {
                    l_orderBookRequest.setProductType((int)m_ordStatusInfo.SetGetProduct_type);
                }

                l_orderBookRequest.setOrderStatus((int)m_ordStatusInfo.SetGetstrOrdStatus);
                l_orderBookRequest.setBuySell((int)m_ordStatusInfo.SetGetBuy_sell);
                l_orderBookRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                // InitRequest true with the current direction asks for the first page of a new
                // query; Prev is hidden after the reply for the same reason.
                l_orderBookRequest.setInitRequest(true);
                l_orderBookRequest.setDirection(m_Direction);
                string OrderingDealerCode = "";
                string DealerLoginId = "";
                string OrderSource = m_ordStatusInfo.SetGetMisc2.ToString();
                // This block applies only to roles below 50, and Convert.ToInt32 throws into the
                // catch block if the role id is not numeric. With Own checked, a dealer code goes
                // in Misc2 (kept as DealerLoginId); without a dealer code, the user's own code
                // goes in Misc1 (kept as OrderingDealerCode). With Own unchecked, the filter's
                // dealer code goes in Misc1 even when empty. The two locals feed P_MISC1 and
                // P_MISC2 in the SA request.
                if (Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID) < 50)
                {
                    if (m_OrderFilterClass.SetGetOwnChecked)
                    {
                        if (!string.IsNullOrEmpty(m_OrderFilterClass.SetGetDealerCode))
                        {
                            l_orderBookRequest.setMisc2(m_OrderFilterClass.SetGetDealerCode);
                            DealerLoginId = m_OrderFilterClass.SetGetDealerCode;
                        }
                        else
                        {
                            l_orderBookRequest.setMisc1(MdiTrading.UserDetails.m_UserCode);
                            OrderingDealerCode = MdiTrading.UserDetails.m_UserCode;
                        }
                    }
                    else
                    {
                        l_orderBookRequest.setMisc1(m_OrderFilterClass.SetGetDealerCode);
                        OrderingDealerCode = m_OrderFilterClass.SetGetDealerCode;
                    }
                }

                string Info = "";
                // The summary always shows status, exchange and symbol. FO contract details are
                // added only for a specific symbol on an FO exchange. The client is added unless
                // empty or "ALL", and the client's name is added as well for roles 50 and up that
                // are not clients.
                Info = "Status : " + m_OrderFilterClass.SetGetOrdStatus.ToString() + "  Exchange : " + m_OrderFilterClass.SetGetExchange + "  Symbol : " + m_OrderFilterClass.SetGetSymbol;
                if ((!m_OrderFilterClass.SetGetSymbol.Equals("ALL")) && (m_OrderFilterClass.SetGetExchange != null) && MdiTrading.CurrentExchanges.ContainsKey(m_OrderFilterClass.SetGetExchange))
                {
                    ExchangeHelper curExchange = MdiTrading.CurrentExchanges[m_OrderFilterClass.SetGetExchange];
                    if (curExchange.SetGetExgType.Equals("FO"))
                    {
                        Info = Info + " - " + m_OrderFilterClass.SetGetInstType + " " + m_OrderFilterClass.SetGetExpdate + " " + m_OrderFilterClass.SetGetStrikePrice + " " + m_OrderFilterClass.SetGetOptType;
                    }
                }
                if (!m_OrderFilterClass.SetGetUserCode.Equals("") && (!m_OrderFilterClass.SetGetUserCode.Equals("ALL")))
                {
                    Info = Info + "  Client : " + m_OrderFilterClass.SetGetUserCode;
                    if (Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID) >= 50 && !MdiTrading.UserDetails.m_bClient) //code added for bug id 68192 on 21-Jun-2018(added for role 50 and above)
                        Info = Info + "  " + MdiTrading.m_ClientDetails.GetUserName(m_OrderFilterClass.SetGetUserCode);

                }
                // Text longer than 96 characters is cut to its first 95 plus "...", so 120
                // characters show as 98. Exactly 96 characters are shown whole.
                if (Info.Length > 96)
                    tslOrdStatus.Text = Info.Substring(0, 95) + "...";
                else
                    tslOrdStatus.Text = Info;

                OMSMessagingAPI.Messages.Report.Response.ReportResponse reportResponse;


                // The booster is used when tsChkQry is unchecked and either the ordering client's
                // type is not "1" or the role id is 60 or more. Otherwise the OMS service is
                // called: a general report for COUNTRY "SA", or getOrderBook for any other case.
                if (tsChkQry.Checked == false && (!ClientDetails.GetClientType(m_ordStatusInfo.SetGetOrdering_client_id).Equals("1") || MdiTrading.UserDetails.GetRoleID() >= 60))
                {
                    reportResponse = MdiTrading.m_FlipBooster.GetOrderBook(l_orderBookRequest);
                }
                else
                {
                    string data = "";
                    // For "SA", data first holds the picker range as "yyyy-MM-dd|yyyy-MM-dd".
                    if ((frmMdi.URL_Dict.ContainsKey("COUNTRY")) && (frmMdi.URL_Dict["COUNTRY"].Trim() != string.Empty) && frmMdi.URL_Dict["COUNTRY"].Trim() == "SA")
                    { data = dtpFromDate.Value.ToString("yyyy-MM-dd") + "|" + dtpToDate.Value.ToString("yyyy-MM-dd"); }
                    else { data = ""; }

                    if (frmMdi.URL_Dict.ContainsKey("COUNTRY") && frmMdi.URL_Dict["COUNTRY"].Trim() != string.Empty)
                    {
                        if (frmMdi.URL_Dict["COUNTRY"].Trim() == "SA")
                        {
                            // The SA path builds a separate general-report DTO that carries the
                            // same session key and its own method and message type, sent as a
                            // first-page request.
                            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO l_oSAOrderBookRequest = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                            l_oSAOrderBookRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                            l_oSAOrderBookRequest.setMethodName((int)OMSMessagingAPI.Constants.OMSMethodReference.GENERALREPORTREQUESTSASPLUS);
                            l_oSAOrderBookRequest.getDTOHeader().setMessageType((int)OMSMessagingAPI.Constants.OMSMessageType.GENERALREPORTREQUESTSASPLUS);
                            l_oSAOrderBookRequest.setInitRequest(true);
                            // The right side is evaluated before data is reassigned, so P_MISC4
                            // still carries the date range built above, while p_FromDate and
                            // p_ToDate stay blank. The layout is a database name, character 30, a
                            // procedure name and character 29, then name/value pairs written as
                            // name, character 31, value and character 30. Empty values become a
                            // single space (two for the ordering user), so no value sits empty
                            // between separators. p_TiffCD is blanked for "" or "0", and p_GroupID
                            // falls back to 0.
                            data = "defaultDB" + Convert.ToChar(30) + "FLIP_FE_GEN_spORDBook_New" + Convert.ToChar(29) +
                               "p_App" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                               "p_EnteringUsercode" + Convert.ToChar(31) + MdiTrading.loginID + Convert.ToChar(30) +
                                "p_OrderingUsercode" + Convert.ToChar(31) + ((m_ordStatusInfo.SetGetOrdering_client_id == "") ? "  " : m_ordStatusInfo.SetGetOrdering_client_id) + Convert.ToChar(30) +
                                "p_Venuecode" + Convert.ToChar(31) + (((m_ordStatusInfo.SetGetExchange == "") || (m_ordStatusInfo.SetGetExchange == null)) ? " " : (m_ordStatusInfo.SetGetExchange)) + Convert.ToChar(30) +
                                "p_Securitycode" + Convert.ToChar(31) + ((m_ordStatusInfo.SetGetLookup_symbol == "") ? " " : m_ordStatusInfo.SetGetLookup_symbol) + Convert.ToChar(30) +
                                "p_status" + Convert.ToChar(31) + m_ordStatusInfo.SetGetstrOrdStatus + Convert.ToChar(30) +
                                "p_ProductType" + Convert.ToChar(31) + m_ordStatusInfo.SetGetProduct_type + Convert.ToChar(30) +
                                "p_BuySell" + Convert.ToChar(31) + m_ordStatusInfo.SetGetBuy_sell + Convert.ToChar(30) +
                                "p_Channel" + Convert.ToChar(31) + m_ordStatusInfo.SetGetChannel + Convert.ToChar(30) +
                                "p_FromDate" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                "p_ToDate" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                "p_InstrumentType" + Convert.ToChar(31) + ((m_ordStatusInfo.SetGetInstType == "") || (m_ordStatusInfo.SetGetInstType == null) ? " " : m_ordStatusInfo.SetGetInstType) + Convert.ToChar(30) +
                                "p_ExpirationDate" + Convert.ToChar(31) + (((DateTime)m_ordStatusInfo.SetGetExpDate == DateTime.MinValue) ? " " : ((DateTime)m_ordStatusInfo.SetGetExpDate).ToString("yyyy-MM-dd")) + Convert.ToChar(30) +
                                "p_CallPut" + Convert.ToChar(31) + ((m_ordStatusInfo.SetGetCallPut == "") || (m_ordStatusInfo.SetGetCallPut == null) ? " " : m_ordStatusInfo.SetGetCallPut) + Convert.ToChar(30) +
                                "p_Style" + Convert.ToChar(31) + ((m_ordStatusInfo.SetGetStyle == null) || (m_ordStatusInfo.SetGetStyle == "") ? " " : m_ordStatusInfo.SetGetStyle) + Convert.ToChar(30) +
                                "p_StrikePrice" + Convert.ToChar(31) + m_ordStatusInfo.SetGetStrikePrice + Convert.ToChar(30) +
                                "p_venuescripcode" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                "p_TiffCD" + Convert.ToChar(31) + (((m_ordStatusInfo.SetGetTime_cond.ToString() == "") || (m_ordStatusInfo.SetGetTime_cond == null) || (m_ordStatusInfo.SetGetTime_cond.ToString() == "0")) ? " " : m_ordStatusInfo.SetGetTime_cond) + Convert.ToChar(30) +
                                "p_OTReceiver" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                "P_DEALERROLEID" + Convert.ToChar(31) + MdiTrading.UserDetails.SetGetRoleID + Convert.ToChar(30) +
                                "P_MISC1" + Convert.ToChar(31) + ((OrderingDealerCode == "") ? " " : OrderingDealerCode) + Convert.ToChar(30) +
                                "P_MISC2" + Convert.ToChar(31) + ((DealerLoginId == "") ? " " : DealerLoginId) + Convert.ToChar(30) +
                                "P_MISC3" + Convert.ToChar(31) + ((OrderSource == "") ? " " : OrderSource) + Convert.ToChar(30) +
                                "p_GroupID" + Convert.ToChar(31) + ((m_ordStatusInfo.SetGetGroupID.ToString() == "") ? 0 : m_ordStatusInfo.SetGetGroupID) + Convert.ToChar(30) +
                                "p_MSMId" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                "P_MISC4" + Convert.ToChar(31) + ((data == "") ? " " : data) + Convert.ToChar(30) +
                                 "p_MISC5" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                 "p_MISC6" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                 "p_MISC7" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                 "p_MISC8" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                 "p_MISC9" + Convert.ToChar(31) + " " + Convert.ToChar(30) +
                                 "p_MISC10" + Convert.ToChar(31) + " " + Convert.ToChar(30);

                            // A string longer than 1020 characters is split, with the first 1020
                            // in GeneralReportStr and the rest in Misc1, so 1300 characters become
                            // 1020 plus 280. A string of exactly 1020 characters is sent whole.
                            if (data.Length > 1020)
                            {
                                l_oSAOrderBookRequest.setGeneralReportStr(data.Substring(0, 1020));
                                l_oSAOrderBookRequest.setMisc1(data.Substring(1020));
                            }
                            else
                            {
                                l_oSAOrderBookRequest.setGeneralReportStr(data);
                            }
                            // The general-report reply is cast to ReportResponse so both paths
                            // share the result handling below.
                            reportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(l_oSAOrderBookRequest);
                        }
                        else
                        {
                            reportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getOrderBook(l_orderBookRequest);
                        }
                    }
                    else
                    { reportResponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getOrderBook(l_orderBookRequest); }
                }


                // End of Application level Exception catching block
                if (reportResponse.getDTOHeader().getErrorCode() == 0)
                {
                    // On error code 0, the grid and m_OrdBookInfo are cleared before
                    // SetOrderBookInfo loads the "Result" table. b_IsQueryActive is true only
                    // while this success block runs.
                    b_IsQueryActive = true;
                    DataTable OrdDataTable = reportResponse.getDataset().Tables["Result"];
                    fgcOrderStatus.Rows = 1;
                    contextMnuOrderLog.Enabled = false;
                    m_OrdBookInfo.Clear();//clear all values from dictionary
                    SetOrderBookInfo(OrdDataTable);

                    // A full page, with as many rows as m_RowCount while tsChkQry is checked,
                    // reads the total from the "RecordCount" table and enables Next. If that total
                    // equals m_Direction, all rows fit on one page and Next is turned off again.
                    // With a page size of 100, a total of 100 leaves Next off and 250 leaves it
                    // on.
                    if (OrdDataTable.Rows.Count == m_RowCount && tsChkQry.Checked == true) //bug id 62524
                    {
                        OrdCount = reportResponse.getDataset().Tables["RecordCount"];
                        count = Convert.ToInt32(OrdCount.Rows[0][0]);
                        EnableDisableNextButton(true);
                    }
                    if (count == m_Direction)
                    {
                        EnableDisableNextButton(false);
                    }
                    // This is the first page, so Prev is hidden and the next-page counter restarts
                    // at zero.
                    tsbPrev.Enabled = false;
                    tsbPrev.Visible = false;
                    b_IsQueryActive = false;
                    m_NextCount = 0;
                }
                // else block to Catch Applciation Level Exceptions
                else if (reportResponse.getDTOHeader().getErrorCode() > 0)
                {
                    // A positive error code clears the grid. A code found in m_Errorcode is shown
                    // in red on the status bar, with a message box as well unless the code is
                    // 6004; an unknown code gives the generic no-data message. A negative code
                    // reaches neither branch.
                    fgcOrderStatus.DataSource = null;
                    fgcOrderStatus.Rows = 1;
                    contextMnuOrderLog.Enabled = false;
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(reportResponse.getDTOHeader().getErrorCode()))
                    {
                        if (reportResponse.getDTOHeader().getErrorCode() != 6004) //No Records display
                            MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        frmMdi.SetStausMessage(MdiTrading.ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()], Color.Red);
                    }
                    else
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                    }
                }
                // With data loaded, row 1, column 1 is selected and SelectRow_Process runs for it.
                // If b_DefaultOrdStatusFocus is set, focus then goes back to the entry box instead
                // of the grid.
                if (fgcOrderStatus.Rows > 1)
                {
                    fgcOrderStatus.Select(1, 1);
                    fgcOrderStatus.Focus();
                    SelectRow_Process();
                    contextMnuOrderLog.Enabled = true;
                    if (MdiTrading.m_ConnSettingsReader.b_DefaultOrdStatusFocus == true)
                        tsTxt.Focus();
                }
                // The order source selection is cleared after each query, so the next query runs
                // without a source unless one is picked again.
                cmbOrderSource.SelectedIndex = -1;
            }
            catch (Exception ex)
            {
                // Any exception, from parsing, casting or a service call, clears the grid and
                // shows the generic status message. The message and stack trace are logged, and
                // the source selection is reset as on the normal path.
                fgcOrderStatus.DataSource = null;
                fgcOrderStatus.Rows = 1;
                contextMnuOrderLog.Enabled = false;
                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SendQuery() in Orderstatus:" + ex.Message + ", Stack Trace:" + ex.StackTrace);
                cmbOrderSource.SelectedIndex = -1;
            }//End try block to catch general exceptions
            finally { b_IsQueryActive = false; }
        }

        //To get individual value from a DataTable
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            // Returns the cell value, or "" when the column is missing or holds DBNull. Callers
            // can then call ToString without a null check: a table without "TransID" gives "" for
            // it.
            object objValue = null;
            string strDefVal = "";

            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                objValue = rw[fieldName];
            }
            else
            {
                objValue = strDefVal;
            }
            return objValue;
        }

        /// <summary>
        /// Parses with the current culture and the given styles, reporting only success; the parsed
        /// value is discarded.
        /// </summary>
        private bool isNumeric(string val, NumberStyles NumberStyle)
        {
            Double result;
            return Double.TryParse(val, NumberStyle,
                CultureInfo.CurrentCulture, out result);
        }

        /// <summary>
        /// A value accepted as NumberStyles.Float is re-formatted with nValuePrec, so "12.5" with
        /// "0.00" becomes "12.50". Float allows no thousands separator, so in en-US "1,234.5" is
        /// returned unchanged, as is any other text.
        /// </summary>
        private string GetPrecisionVal(string nValuePrec, string data)
        {
            double value = 0;
            string strval = null;

            if (isNumeric(data, NumberStyles.Float))
            {
                // double conversion of the data
                value = double.Parse(data);
                strval = value.ToString(nValuePrec);
            }
            else
            {
                strval = data;
            }
            return strval;
        }

        /// <summary>
        /// Works on a copy with two added expiry columns and loops over the original, so removing
        /// rows from the copy does not disturb the loop. For a TransID seen more than once, the
        /// leg-1 row takes both scrip codes as "A:B" and both expiries, and the leg-2 row is
        /// removed. Later rows with the same TransID then find no leg 2 and change nothing. Any
        /// exception returns null, which callers must handle.
        /// </summary>
        public DataTable SetSpreadOrderBookInfo(DataTable orderDataTable)
        {
            try
            {
                DataTable orderDataTableRef = orderDataTable.Copy();
                orderDataTableRef.Columns.Add("SpreadExpiry1", typeof(string));
                orderDataTableRef.Columns.Add("SpreadExpiry2", typeof(string));
                foreach (DataRow rw in orderDataTable.Rows)
                {
                    //bug id 61756
                    string transId = GetVal(rw, "TransID", orderDataTable).ToString();

                    if (orderDataTable.Select("TransID = '" + transId + "'").Length > 1)
                    {
                        DataRow[] LegNo2 = orderDataTableRef.Select("TransID='" + transId + " 'and LegNo = 2");
                        DataRow[] LegNo1 = orderDataTableRef.Select("TransID='" + transId + " 'and LegNo = 1");
                        if (LegNo2.Length > 0 && LegNo1.Length > 0)
                        {
                            string strspreadScripCode = LegNo1[0]["VenueScripCode"] + ":" + LegNo2[0]["VenueScripCode"];
                            LegNo1[0].BeginEdit();
                            LegNo1[0]["VenueScripCode"] = strspreadScripCode;
                            LegNo1[0]["SpreadExpiry1"] = LegNo1[0]["ExpirationDate"];
                            LegNo1[0]["SpreadExpiry2"] = LegNo2[0]["ExpirationDate"];
                            orderDataTableRef.Rows.Remove(LegNo2[0]);
                            orderDataTableRef.AcceptChanges();
                        }
                    }
                }

                return orderDataTableRef;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Does nothing when the grid holds only its header. Otherwise it builds a sum subtotal at
        /// level 0, grouped on transNO over legNo, and draws a full tree while the tree column is
        /// briefly column 0 for auto-sizing. It then rebuilds the subtotal at level 1 on transNO,
        /// moves the tree to that column and collapses it to level 0. Errors are logged and not
        /// rethrown.
        /// </summary>
        private void SetGridold()
        {
            try
            {
                if (fgcOrderStatus.Rows <= 1) { return; }
                int TransNo = Convert.ToInt32(fgcOrderStatus.ColumnCollection.IndexOf("transNO"));

                int iCol = fgcOrderStatus.ColumnCollection.IndexOf("transNO");
                string strVenue = fgcOrderStatus.ColumnCollection[1].Caption;
                fgcOrderStatus.Subtotal(AggregateEnum.Clear);
                fgcOrderStatus.Subtotal(AggregateEnum.Sum, 0, fgcOrderStatus.ColumnCollection.IndexOf("transNO"), fgcOrderStatus.ColumnCollection.IndexOf("legNo"));
                fgcOrderStatus.AllowMerging = AllowMergingEnum.Nodes;
                fgcOrderStatus.Tree.Column = 0; // as we are setting the multiple typess of Cols for Mergning
                fgcOrderStatus.AutoSizeCol(fgcOrderStatus.Tree.Column);
                fgcOrderStatus.Tree.Show(1);
                fgcOrderStatus.Redraw = C1.Win.C1FlexGrid.Classic.RedrawSettings.flexRDDirect;
                fgcOrderStatus.TreeColor = Color.DarkBlue;
                fgcOrderStatus.Tree.Style = TreeStyleFlags.Complete;
                fgcOrderStatus.Tree.Column = iCol;
                fgcOrderStatus.Subtotal(AggregateEnum.Clear);
                fgcOrderStatus.Subtotal(AggregateEnum.Sum, 1, fgcOrderStatus.ColumnCollection.IndexOf("transNO"), fgcOrderStatus.ColumnCollection.IndexOf("transNO"));
                fgcOrderStatus.Tree.Style = TreeStyleFlags.Complete;
                fgcOrderStatus.Tree.Show(0);
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Orderstatus Grid Setting Error  " + exp.Message);
            }
        }
    }
}

/*
 * Validates the group-order entry form, loads the clients of a chosen group into the
 * fgcGroupClients grid as one order row per client, gathers the form's values for modifying the
 * checked rows, and fills the time-condition list for each exchange. Loading runs
 * GetGroupsClients, which fetches the group's client table, then SetGroupClients, which turns each
 * DataRow plus the current form values into an OrderInfo, then FillGroupClientsData, which inserts
 * that order into the grid. The form fields a_ExgHelper and nPrecision are shared:
 * FillGroupClientsData and GenerateModifyOrderInfo reassign them, and SetGroupClients reads
 * a_ExgHelper to decide whether an order is in the FO segment. ValidateData shows at most one
 * error message and returns whether the form passed.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Data;
using C1.Win.C1FlexGrid;
#endregion 


namespace Trading
{
    public partial class GroupOrder : Form
    {        
        /// <summary>
        /// Checks the order form and returns true only if every applicable rule passes. The checks
        /// in the long else-if chain stop at the first failure, so only one reason is appended to
        /// the message. The two good-till-date checks after the chain run regardless, and they
        /// replace the message instead of appending to it, so a date error hides any earlier error.
        /// Focus ends on the control of the last check that failed.
        /// </summary>
        public bool ValidateData()
        {
            double OrderPrice = 0.0;
            double TriggerPrice = 0.0;
            long Qty = 0;
            long DiscQty = 0;
            bool isDataValid = true;
            // When this flag is true and the price box is enabled, validation fails with
            // message169. Only the LMT case below can set it.
            bool skipPriceCheck = false;

            // Both dates are rebuilt from month, day and year and parsed back, which drops the
            // time of day, so the later comparisons work on whole days only.
            string servdate = MdiTrading.M_ServerTime.Month + " " + MdiTrading.M_ServerTime.Day + " " + MdiTrading.M_ServerTime.Year;
            string fromDate = dateTimePickerFrom.Value.Month + " " + dateTimePickerFrom.Value.Day + " " + dateTimePickerFrom.Value.Year;

            DateTime serverDate = DateTime.ParseExact(servdate, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);
            DateTime selectedDate = DateTime.ParseExact(fromDate, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);
            string m_strDate;
            DateTime m_dtExpiryDate;

            bool BuySell = false;


            // A price that is blank or not a number parses to 0, and the checks below treat 0 as
            // no price.
            double.TryParse(txtPrice.Text.Trim(), out OrderPrice);
            if (cmbPriceCond.Items.Count > 0 && cmbPriceCond.SelectedValue.ToString() != "")
            {
                switch (cmbPriceCond.SelectedValue.ToString().ToUpper())
                {
                    case "LMT":
                        // If PopupStyle contains LMTtoMKT, a limit order may have a zero price.
                        // Otherwise a limit order with a price of 0 or less sets the flag that
                        // rejects it.
                        if (MdiTrading.PopupStyle.Contains("LMTtoMKT"))
                        {
                            skipPriceCheck = false;
                        }
                        else
                        {
                            if (OrderPrice <= 0)
                            {
                                skipPriceCheck = true;
                            }
                        }
                        break;
                    case "STL":
                        skipPriceCheck = false;
                        break;
                }
            }

            // Blank or non-numeric entries become 0 here, so a bad quantity is caught by the Qty <
            // 1 check and a bad trigger price by the trigger checks.
            double.TryParse(txtTriggerPrice.Text.Trim(), out TriggerPrice);
            long.TryParse(txtQty.Text.Trim(), out Qty);
            long.TryParse(txtDiscQty.Text.Trim(), out DiscQty);

            // TICK_SIZE, which the tick-size checks at the end of the chain read, is used after
            // this call with the exchange text.
            LoadTickSize(cmbExchange.Text);
            if (GrouprdbtnBuy.Checked)
            {
                BuySell = true;
            }
            // The message starts with the resource prefix, and the failing check appends its
            // reason.
            string szErrorMessage = MdiTrading.resources.GetString("message163");

            if (cmbExchange.SelectedIndex == -1)
            {
                cmbExchange.Focus();
                szErrorMessage += "select the exchange";
                isDataValid = false;
            }
            else if (cmbProduct.SelectedIndex == -1)
            {
                cmbProduct.Focus();
                szErrorMessage += MdiTrading.resources.GetString("message164");
                isDataValid = false;
            }
            else if (cmbPriceCond.SelectedIndex == -1)
            {
                cmbPriceCond.Focus();
                szErrorMessage += MdiTrading.resources.GetString("message165");
                isDataValid = false;
            }
            else
            {
                // Each enabled picker must have a selection whose item equals the trimmed text in
                // the box, so text typed by hand that matches no list item is rejected.
                if (cmbInstType.Enabled && (cmbInstType.SelectedIndex == -1 || cmbInstType.SelectedItem == null || !cmbInstType.SelectedItem.Equals(cmbInstType.Text.Trim())))
                {
                    cmbInstType.Focus();
                    szErrorMessage += MdiTrading.resources.GetString("select an instrument type");
                    isDataValid = false;
                }
                else if (cmbSymbol.Enabled && (cmbSymbol.SelectedIndex == -1 || cmbSymbol.SelectedItem == null || !cmbSymbol.SelectedItem.Equals(cmbSymbol.Text.Trim())))
                {
                    cmbSymbol.Focus();
                    szErrorMessage += MdiTrading.resources.GetString("message166");
                    isDataValid = false;
                }
                else if (cmbNseSymbol.Enabled && (cmbNseSymbol.SelectedIndex == -1 || cmbNseSymbol.SelectedItem == null || !cmbNseSymbol.SelectedItem.Equals(cmbNseSymbol.Text.Trim())))
                {
                    cmbNseSymbol.Focus();
                    szErrorMessage += MdiTrading.resources.GetString("message166");
                    isDataValid = false;
                }
                else if (cmbBseSymbol.Enabled && (cmbBseSymbol.SelectedIndex == -1 || cmbBseSymbol.SelectedItem == null || !cmbBseSymbol.SelectedItem.Equals(cmbBseSymbol.Text.Trim())))
                {
                    cmbBseSymbol.Focus();
                    szErrorMessage += MdiTrading.resources.GetString("message166");
                    isDataValid = false;
                }
                else if (cmbSeries.Enabled && (cmbSeries.SelectedIndex == -1 || cmbSeries.SelectedItem == null || !cmbSeries.SelectedItem.Equals(cmbSeries.Text)))
                {
                    cmbSymbol.Focus();
                    szErrorMessage += MdiTrading.resources.GetString("msgSeries");
                    isDataValid = false;
                }
                else if (cmbDate.Enabled && (cmbDate.SelectedIndex == -1 || cmbDate.SelectedItem == null || !cmbDate.SelectedItem.Equals(cmbDate.Text.Trim())))
                {
                    cmbDate.Focus();
                    szErrorMessage += MdiTrading.resources.GetString("select a date");
                    isDataValid = false;
                }
                else if (cmbStrike.Enabled && (cmbStrike.SelectedIndex == -1 || cmbStrike.SelectedItem == null || !cmbStrike.SelectedItem.Equals(cmbStrike.Text.Trim())))
                {
                    cmbStrike.Focus();
                    szErrorMessage += MdiTrading.resources.GetString("select a strike price");
                    isDataValid = false;
                }
                else if (cmbOptType.Enabled && (cmbOptType.SelectedIndex == -1 || cmbOptType.SelectedItem == null || !cmbOptType.SelectedItem.Equals(cmbOptType.Text.Trim())))
                {
                    cmbOptType.Focus();
                    szErrorMessage += MdiTrading.resources.GetString("select an option type");
                    isDataValid = false;
                }
                else if (Qty < 1)
                {
                    // TryParse leaves Qty at 0 for blank or non-numeric input, so such input fails
                    // here as well.
                    szErrorMessage += MdiTrading.resources.GetString("message168");
                    txtQty.Focus();
                    isDataValid = false;
                }
                else if (txtPrice.Enabled && skipPriceCheck)
                {
                    // Reached for a limit order priced 0 or less when LMTtoMKT is not allowed.
                    szErrorMessage += MdiTrading.resources.GetString("message169");
                    txtPrice.Focus();
                    isDataValid = false;
                }
                else if (txtTriggerPrice.Enabled && TriggerPrice <= 0)
                {

                    szErrorMessage += MdiTrading.resources.GetString("message170");
                    isDataValid = false;
                    txtTriggerPrice.Focus();
                }
                else if (txtTriggerPrice.Enabled && TriggerPrice > OrderPrice && BuySell && OrderPrice != 0)
                {

                    // For a buy, the trigger may not exceed the order price. For example, price
                    // 100 with trigger 101 fails, and trigger 99 passes. The check is skipped when
                    // the order price is 0.
                    szErrorMessage += MdiTrading.resources.GetString("message171");
                    isDataValid = false;
                    txtTriggerPrice.Focus();
                }
                else if (txtTriggerPrice.Enabled && TriggerPrice < OrderPrice && !BuySell && OrderPrice != 0)
                {

                    // For a sell, the trigger may not be below the order price. For example, price
                    // 100 with trigger 99 fails. The check is skipped when the order price is 0.
                    szErrorMessage += MdiTrading.resources.GetString("message172");
                    isDataValid = false;
                    txtTriggerPrice.Focus();
                }
              
                else if (txtDiscQty.Enabled && !txtDiscQty.Text.Trim().Equals("") && DiscQty < 1)
                {
                    // The disclosed-quantity checks apply only when the box has text. A
                    // non-numeric entry parses to 0 and fails here.
                    szErrorMessage += MdiTrading.resources.GetString("message174");
                    txtDiscQty.Focus();
                    isDataValid = false;
                }
                else if (txtDiscQty.Enabled && !txtDiscQty.Text.Trim().Equals("") && Qty < DiscQty)
                    {
                        // The disclosed quantity may not exceed the total quantity. For example,
                        // Qty 500 with DiscQty 600 fails.
                        szErrorMessage += MdiTrading.resources.GetString("message175");
                        txtDiscQty.Focus();
                        isDataValid = false;
                    }
                    else if (txtDiscQty.Enabled && !txtDiscQty.Text.Trim().Equals("") && DiscQty < (Qty * 0.1))
                    {
                        // The disclosed quantity must be at least 10 percent of the quantity. For
                        // example, Qty 1000 with DiscQty 50 fails because 50 < 100, and DiscQty
                        // 100 passes.
                        szErrorMessage += MdiTrading.resources.GetString("MsgDiscQty");
                        txtDiscQty.Focus();
                        isDataValid = false;

                    }
                
                else if (OrderPrice > 0 && ((decimal)OrderPrice % (decimal)TICK_SIZE) != 0)
                {
                    // The remainder is taken in decimal because a double remainder can be slightly
                    // off for values such as 100.05 with a tick of 0.05. In decimal, 100.05 % 0.05
                    // is exactly 0. A price of 0 skips this check.
                    szErrorMessage += "enter price in multiples of tick size(" + TICK_SIZE + ")";
                    txtPrice.Focus();
                    isDataValid = false;
                }
                else if (txtTriggerPrice.Enabled && TriggerPrice > 0 && ((decimal)TriggerPrice % (decimal)TICK_SIZE) != 0)
                {
                    // Same decimal multiple test as for the price, applied only to a positive
                    // trigger in an enabled box.
                    szErrorMessage += "enter trigger price in multiples of tick size(" + TICK_SIZE + ")";
                    txtTriggerPrice.Focus();
                    isDataValid = false;
                }
            }
            if (dateTimePickerFrom.Enabled && cmbDate.SelectedItem != null)
            {
                // This reads cmbDate whenever the good-till-date picker is enabled, whether or not
                // cmbDate is enabled. It is skipped when no expiry is selected.
                m_dtExpiryDate = Convert.ToDateTime(cmbDate.SelectedItem.ToString().Trim());
                // Convert.ToDateTime parses the expiry item, and the month-day-year rebuild then
                // drops any time part so it compares with selectedDate by day.
                m_strDate = m_dtExpiryDate.Month + " " + m_dtExpiryDate.Day + " " + m_dtExpiryDate.Year;
                m_dtExpiryDate = DateTime.ParseExact(m_strDate, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);
                // The good-till date may fall on the expiry day but not after it. CompareTo
                // returns a positive value only when the picker date is later.
                if (selectedDate.CompareTo(m_dtExpiryDate) > 0)
                {
                    dateTimePickerFrom.Focus();
                    // Assigning here replaces any message built by the chain above, including its
                    // resource prefix.
                    szErrorMessage = "Please enter GTD date less than or equal to expiry date";
                    isDataValid = false;
                }
            }
            if (dateTimePickerFrom.Enabled)
            {
                // The good-till date must be strictly after the server date. A picker date equal
                // to today's server date fails, and the next day passes.
                if (serverDate.CompareTo(selectedDate) >= 0)
                {

                    dateTimePickerFrom.Focus();
                    szErrorMessage = "Please enter GTD date greater than current date";
                    isDataValid = false;
                }
            }
       
            
           
            // The caption and message options come from MdiTrading, and nothing is shown when
            // validation passed.
            if (!isDataValid)
            {
                MessageBox.Show(szErrorMessage, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
            return isDataValid;

        }



        /// <summary>
        /// Rebuilds the client grid for the given group. The table is fetched only when
        /// m_bEnableBooster is set; otherwise it stays empty and only the status message is shown.
        /// Any exception is logged and not rethrown.
        /// </summary>
        public void GetGroupsClients(int GroupId)
        {
            System.Data.DataTable dtClientOrderDetails = new System.Data.DataTable();
            try
            {
                // Rows = 1 keeps only the header row, so old client rows are removed even when the
                // fetch returns nothing.
                fgcGroupClients.Rows = 1;
                chkCheckAll.Checked = false;
                if (MdiTrading.m_bEnableBooster)
                    dtClientOrderDetails = MdiTrading.m_FlipBooster.grouporder.GetClientDetails(GroupId);
                // An empty result, whether from the fetch or because the booster is off, writes a
                // status message instead of rows.
                if (dtClientOrderDetails.Rows.Count > 0)
                {
                    SetGroupClients(dtClientOrderDetails, GroupId);

                }
                else
                {
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No data corresponding to the query"));
                }
               

            }
            catch (Exception)
            {
                // The exception detail is not logged, and the grid is left in whatever state it
                // reached.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in load client under the group:");

            }




        }

        /// <summary>
        /// Builds one OrderInfo per DataRow, combining the row's client code and name with the
        /// current form values, and hands each to FillGroupClientsData. The loop sits inside the
        /// try, so an exception on any row stops the remaining rows and is only logged. This
        /// includes a group id missing from m_GroupDict, an option item shorter than two
        /// characters, or a non-numeric role id.
        /// </summary>
        public void SetGroupClients(System.Data.DataTable DTable, int m_GroupId)
        {
            try
            {
                string _strExchange = "";
                // Indexing the dictionary throws if m_GroupDict has no entry for the id, which
                // ends the method through the catch before any row is added.
                string GroupName = m_GroupDict[m_GroupId];

                foreach (DataRow dr in DTable.Rows)
                {
                    OrderInfo Ordinfo = new OrderInfo();
                    Ordinfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                    Ordinfo.SetGetGroupID = m_GroupId;
                    Ordinfo.SetGetGroupName = GroupName;
                    Ordinfo.SetGetOrdering_client_id = GetVal(dr, "CLIENTCODE", DTable).ToString(); ;
                    Ordinfo.SetGetUserName = GetVal(dr, "CLIENTNAME", DTable).ToString();
                    // The good-till date is copied only when the picker is enabled. Otherwise
                    // SetGetTifdate keeps whatever OrderInfo holds by default.
                    if (dateTimePickerFrom.Enabled)
                    {
                        Ordinfo.SetGetTifdate = dateTimePickerFrom.Value;
                    }

                    // With the CUSTODIAN setting, the custodian and client type are looked up per
                    // client and exchange. GetCustodian may overwrite ctype through the ref
                    // argument, and a blank result falls back to CLI.
                    if (MdiTrading.m_ConnSettingsReader.strCustodian.Equals("CUSTODIAN"))
                    {
                        string ctype = "CLI";
                        Ordinfo.SetGetCustodianID = ClientDetails.GetCustodian(GetVal(dr, "CLIENTCODE", DTable).ToString(), cmbExchange.Text.ToString(), ref ctype);
                        if (ctype.Trim() != "")
                            Ordinfo.SetGetClient_type = ctype;
                        else
                            Ordinfo.SetGetClient_type = "CLI";
                    }
                    else
                    {
                        string ctype = "CLI";
                        // Without that setting, the configured strCustodian value itself becomes
                        // the custodian id, and the client type comes from GetClientType, with CLI
                        // when it is blank.
                        Ordinfo.SetGetCustodianID = MdiTrading.m_ConnSettingsReader.strCustodian;
                        ctype = ClientDetails.GetClientType(GetVal(dr, "CLIENTCODE", DTable).ToString(), cmbExchange.Text.ToString());
                        if (ctype.Trim() != "")
                            Ordinfo.SetGetClient_type = ctype;
                        else
                            Ordinfo.SetGetClient_type = "CLI";

                    }

                    if (GrouprdbtnBuy.Checked)
                    {
                        Ordinfo.SetGetBuy_sell = "BUY";
                    }
                    else
                    {
                        Ordinfo.SetGetBuy_sell = "SELL";
                    }
                    Ordinfo.SetGetProduct_type = cmbProduct.Text.ToString().Trim();
                    _strExchange = cmbExchange.Text.ToString().Trim();
                    Ordinfo.SetGetExchange = _strExchange;
                    // BSE and NSE use their own symbol and scrip-code pickers and the CM segment.
                    // Other exchanges go to the FO branch only if the stored exchange helper
                    // reports type FO.
                    if (_strExchange == "BSE")
                    {
                        Ordinfo.SetGetLookup_symbol = cmbBseSymbol.Text.Trim();
                        Ordinfo.SetGetScripCode = cmbBseScripCode.Text.Trim();
                        Ordinfo.SetGetSeries = cmbSeries.Text.Trim();
                        Ordinfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                    }
                    else if (_strExchange == "NSE")
                    {
                        Ordinfo.SetGetLookup_symbol = cmbNseSymbol.Text.Trim();
                        Ordinfo.SetGetScripCode = cmbNseScripCode.Text.Trim();
                        Ordinfo.SetGetSeries = cmbSeries.Text.Trim();
                        Ordinfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                    }
                    else if (a_ExgHelper != null && a_ExgHelper.SetGetExgType.Equals("FO"))
                    {
                        // a_ExgHelper is the form field reassigned by FillGroupClientsData and
                        // GenerateModifyOrderInfo, so this test reads whichever helper was stored
                        // last. On the first row of a load, that may have been set by an earlier
                        // call.
                        Ordinfo.SetGetLookup_symbol = cmbSymbol.Text.Trim();
                        Ordinfo.SetGetScripCode = cmbScripcode.Text.Trim();
                        Ordinfo.SetGetSeries = "";
                        Ordinfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
                        Ordinfo.SetGetInstType = cmbInstType.SelectedItem.ToString().Trim();
                        // The expiry text is parsed and reduced to its date part before being
                        // stored as a string.
                        Ordinfo.SetGetExpDate = Convert.ToDateTime(cmbDate.SelectedItem.ToString().Trim()).Date.ToString();
                        if (cmbStrike.Enabled)
                        {
                            Ordinfo.SetGetStrikePrice = cmbStrike.SelectedItem.ToString().Trim();
                        }
                        else
                        {
                            Ordinfo.SetGetStrikePrice = 0;
                        }
                        if (cmbOptType.Enabled)
                        {
                            // The option item's first character becomes call/put and its second
                            // becomes style. For example, an item "CA" gives "C" and "A". An item
                            // shorter than two characters throws.
                            Ordinfo.SetGetCallPut = cmbOptType.SelectedItem.ToString().Trim().Substring(0, 1);
                            Ordinfo.SetGetStyle = cmbOptType.SelectedItem.ToString().Trim().Substring(1, 1);
                        }
                        else
                        {
                            Ordinfo.SetGetCallPut = "";
                            Ordinfo.SetGetStyle = "";
                        }
                        Ordinfo.SetGetTradingSession = OMSMessagingAPI.Messages.FieldType.TradingSessionIDValue.CONTINUOUS;
                        Ordinfo.SetGetLot = txtLot.Text.Trim();
                    }

                    else if (_strExchange == "NSEMF")
                    {
                        // NSEMF gets only the CM segment, so symbol, scrip code and series are not
                        // set in this branch.
                        Ordinfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                    }
                                        
                    Ordinfo.SetGetPrice = txtPrice.Text.Trim();
                    Ordinfo.SetGetQty = txtQty.Text.Trim();
                    Ordinfo.SetGetDiscQty = txtDiscQty.Text.Trim();
                    Ordinfo.SetGetTriggerPrice = txtTriggerPrice.Text.Trim();
                    Ordinfo.SetGetTime_cond = cmbTimeCond.Text.Trim();
                    // The IOC flag is stored as the text True or False, derived from the time
                    // condition.
                    Ordinfo.SetGetbIOC = (cmbTimeCond.Text.Trim() == "IOC" ? "True" : "False");
                    Ordinfo.SetGetPrice_cond = cmbPriceCond.Text.Trim();
                    // A role id of 60 or more sends the order on the OMSAPI channel, and a lower
                    // id sends it on WEB. Int32.Parse throws on a non-numeric role id.
                    if (Int32.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                    {
                        Ordinfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.OMSAPI;
                    }
                    else
                    {
                        Ordinfo.SetGetChannel = OMSMessagingAPI.Messages.FieldType.ChannelValue.WEB;
                    }

                    // The row index passed here is ignored, because FillGroupClientsData always
                    // inserts at row 1.
                    FillGroupClientsData(Ordinfo, 1);
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in set group clients");
            }
        }

        /// <summary>
        /// Inserts one grid row for the order, with prices formatted to the exchange's precision.
        /// It returns without adding a row if the order's exchange is not in CurrentExchanges. As a
        /// side effect it stores that exchange's helper in a_ExgHelper and its precision in
        /// nPrecision. Exceptions are logged with their message.
        /// </summary>
        public void FillGroupClientsData(OrderInfo Ordinfo, int Row_Idx)
        {
            try
            {
                string m_exchange = "";
                m_exchange = Ordinfo.SetGetExchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(m_exchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[m_exchange];
                    nPrecision = a_ExgHelper.GetPrecision();
                }
                else
                {
                    return;
                }

                // Each new order is inserted at row 1, just below the header, so after a load the
                // grid lists clients in the reverse order of the DataTable.
                Row_Idx = 1;
                fgcGroupClients.AddItem("", Row_Idx);

                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("groupid"), Ordinfo.SetGetGroupID);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("groupname"), Ordinfo.SetGetGroupName);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("clientid"), Ordinfo.SetGetOrdering_client_id);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("ordUserId"), Ordinfo.SetGetOrdering_User_id);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("clientname"), Ordinfo.SetGetUserName);
                if (GrouprdbtnBuy.Checked)
                {
                    fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("buysell"), "BUY");
                }
                else
                {
                    fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("buysell"), "SELL");
                }
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("product"), Ordinfo.SetGetProduct_type);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("exchange"), Ordinfo.SetGetExchange);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("symbol"), Ordinfo.SetGetLookup_symbol);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("VenueScripCode"), Ordinfo.SetGetScripCode);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("series"), Ordinfo.SetGetSeries);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("priceCond"), Ordinfo.SetGetPrice_cond);
                // Price and trigger price are formatted with nPrecision, the format string taken
                // from the exchange helper above.
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("price"), ((double)Ordinfo.SetGetPrice).ToString(nPrecision));
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("orderQty"), Ordinfo.SetGetQty);
                if (Ordinfo.SetGetSegment.ToString().Equals(OMSMessagingAPI.Messages.FieldType.SegmentValue.FO.ToString()))
                {
                    if (Ordinfo.SetGetExchange == "NSECD" || Ordinfo.SetGetExchange == "NMCE" || Ordinfo.SetGetExchange == "MCX" || Ordinfo.SetGetExchange == "MCXSX")
                    {
                        // For FO orders on NSECD, NMCE, MCX and MCXSX, the orderQty cell written
                        // just above is replaced with the lot value.
                        fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("orderQty"), Ordinfo.SetGetLot);
                    }
                    else
                    {
                        fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("orderQty"), Ordinfo.SetGetQty);
                    }
                }
                else
                {
                    fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("orderQty"), Ordinfo.SetGetQty);
                }
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("DiscQty"), Ordinfo.SetGetDiscQty);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("triggerprice"), ((double)Ordinfo.SetGetTriggerPrice).ToString(nPrecision));
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("TimeCond"), Ordinfo.SetGetTime_cond);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("segment"), Ordinfo.SetGetSegment);
                // These three columns are addressed by name, while the others go through
                // ColumnCollection.IndexOf.
                fgcGroupClients.SetData(Row_Idx, "TradingSession", Ordinfo.SetGetTradingSession);
                fgcGroupClients.SetData(Row_Idx, "channel", Ordinfo.SetGetChannel);
                fgcGroupClients.SetData(Row_Idx, "IOC", Ordinfo.SetGetbIOC);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("ClientType"), Ordinfo.SetGetClient_type);
                fgcGroupClients.SetData(Row_Idx, fgcGroupClients.ColumnCollection.IndexOf("custodianid"), Ordinfo.SetGetCustodianID);
                if (Ordinfo.SetGetSegment.ToString().Equals(OMSMessagingAPI.Messages.FieldType.SegmentValue.FO.ToString()))
                {
                    fgcGroupClients.SetData(Row_Idx, "instType", Ordinfo.SetGetInstType);
                    fgcGroupClients.SetData(Row_Idx, "callPut", Ordinfo.SetGetCallPut);
                    fgcGroupClients.SetData(Row_Idx, "style", Ordinfo.SetGetStyle);
                    fgcGroupClients.SetData(Row_Idx, "Lot", Ordinfo.SetGetLot);
                    if ((double)Ordinfo.SetGetStrikePrice > 0)
                    {
                        fgcGroupClients.SetData(Row_Idx, "strikePrice", ((double)Ordinfo.SetGetStrikePrice).ToString(nPrecision));
                    }
                    if ((System.DateTime)Ordinfo.SetGetExpDate != System.DateTime.MinValue && Ordinfo.SetGetExpDate != null && !Ordinfo.SetGetExpDate.Equals(""))
                    {
                        System.DateTime dtExp = (System.DateTime)Ordinfo.SetGetExpDate;
                        // The expiry is shown as the day number, then the MonthType name for the
                        // month number, then the last two digits of the year.
                        fgcGroupClients.SetData(Row_Idx, "expDate", dtExp.Day.ToString() + ((MonthType)((System.DateTime)Ordinfo.SetGetExpDate).Month).ToString() + ((System.DateTime)Ordinfo.SetGetExpDate).Year.ToString().Substring(2, 2));
                    }

                    // The good-till date is written in the same day, month-name and two-digit-year
                    // form, and only for FO orders.
                    if ((System.DateTime)Ordinfo.SetGetTifdate != System.DateTime.MinValue && Ordinfo.SetGetTifdate != null && !Ordinfo.SetGetTifdate.Equals(""))
                    {
                        System.DateTime dtTif = (System.DateTime)Ordinfo.SetGetTifdate;
                        fgcGroupClients.SetData(Row_Idx, "TifDate", dtTif.Day.ToString() + ((MonthType)((System.DateTime)Ordinfo.SetGetTifdate).Month).ToString() + ((System.DateTime)Ordinfo.SetGetTifdate).Year.ToString().Substring(2, 2));
                    }
                }
            }
            catch (Exception oEx)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Fill Group client data   " + oEx.Message);
            }
        }
        
        /// <summary>
        /// Gathers the form's order values for modifying the checked grid rows and passes them to
        /// FillGenerateModifyOrder. It stops with a message when no row is checked, and it stops
        /// silently when the selected exchange is not in CurrentExchanges. Unlike SetGroupClients,
        /// it sets no client, symbol or side fields.
        /// </summary>
        public void GenerateModifyOrderInfo()
        {
            int m_checkcount = 0;
            // Counting starts at row 1 because row 0 is the grid header.
            for (int bCount = 1; bCount < fgcGroupClients.Rows; bCount++)
            {
                if (fgcGroupClients.GetCellCheck(bCount, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                {
                    m_checkcount = m_checkcount + 1;
                }
            }
            if (m_checkcount == 0)
            {
                MessageBox.Show("Please Check the row", "Group Order", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            // This reassigns the shared a_ExgHelper and nPrecision fields, just as
            // FillGroupClientsData does.
            if (MdiTrading.CurrentExchanges.ContainsKey(cmbExchange.SelectedItem.ToString()))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[cmbExchange.SelectedItem.ToString()];
                nPrecision = a_ExgHelper.GetPrecision();
            }
            else
            {
                return;
            }
            OrderInfo Ordinfo = new OrderInfo();
            Ordinfo.SetGetProduct_type = cmbProduct.SelectedItem.ToString();
            Ordinfo.SetGetExchange = cmbExchange.SelectedItem.ToString();
            // With the picker disabled, the good-till date is set to an empty string instead of a
            // date.
            if (dateTimePickerFrom.Enabled)
            {
                Ordinfo.SetGetTifdate = dateTimePickerFrom.Value;
            }
            else
            {
                Ordinfo.SetGetTifdate = "";
            }
            Ordinfo.SetGetPrice = txtPrice.Text.Trim();
            Ordinfo.SetGetQty = txtQty.Text.Trim();
            Ordinfo.SetGetDiscQty = txtDiscQty.Text.Trim();
            Ordinfo.SetGetTriggerPrice = txtTriggerPrice.Text.Trim();
            Ordinfo.SetGetTime_cond = cmbTimeCond.Text.Trim();
            Ordinfo.SetGetLot = txtLot.Text.Trim();
            Ordinfo.SetGetPrice_cond = cmbPriceCond.Text.Trim();

            // The segment is set only for FO exchanges. For other exchanges, OrderInfo keeps its
            // own default segment.
            if (a_ExgHelper != null && a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                Ordinfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
            }
            FillGenerateModifyOrder(Ordinfo);
        }

        /// <summary>
        /// Refills the time-condition list for the selected exchange and price condition, and
        /// selects the first entry, DAY. With no price condition selected, or with an exchange not
        /// named below, the list is left empty.
        /// </summary>
        private void LoadTimeCondition()
        {
            this.cmbTimeCond.Items.Clear();
            if (cmbPriceCond.SelectedItem != null)
            {

                if (cmbExchange.SelectedItem.ToString() == "NSE" || cmbExchange.SelectedItem.ToString() == "NSECD" || cmbExchange.SelectedItem.ToString() == "NSEFO")
                {
                    cmbTimeCond.Items.Add("DAY");
                    cmbTimeCond.Items.Add("IOC");
                    cmbTimeCond.SelectedIndex = 0;
                }
                else if (cmbExchange.SelectedItem.ToString() == "BSE")
                {
                    cmbTimeCond.Items.Add("DAY");
                    cmbTimeCond.Items.Add("IOC");
                    cmbTimeCond.Items.Add("EOD");
                    
                    cmbTimeCond.SelectedIndex = 0;
                }
                else if (cmbExchange.SelectedItem.ToString() == "NMCE")
                {
                    // For NMCE, a price condition of STL removes IOC from the list. This branch
                    // compares SelectedValue, while the MCX branch compares the selected item's
                    // text.
                    if (cmbPriceCond.SelectedValue.ToString() == "STL")
                    {
                        cmbTimeCond.Items.Add("DAY");
                        cmbTimeCond.Items.Add("GTC");
                        cmbTimeCond.Items.Add("GTD");
                        cmbTimeCond.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbTimeCond.Items.Add("DAY");
                        cmbTimeCond.Items.Add("IOC");
                        cmbTimeCond.Items.Add("GTC");
                        cmbTimeCond.Items.Add("GTD");
                        cmbTimeCond.SelectedIndex = 0;
                    }
                }
                else if (cmbExchange.SelectedItem.ToString() == "NCDEX")
                {
                    cmbTimeCond.Items.Add("DAY");
                    cmbTimeCond.Items.Add("IOC");
                    cmbTimeCond.Items.Add("GTC");
                    cmbTimeCond.Items.Add("GTD");
                    cmbTimeCond.SelectedIndex = 0;
                }
                else if (cmbExchange.SelectedItem.ToString() == "MCX" || cmbExchange.SelectedItem.ToString() == "MCXSX" || cmbExchange.SelectedItem.ToString() == "DGCX")
                {
                    // For MCX, MCXSX and DGCX, STL also leaves out IOC but keeps EOS, GTC and GTD.
                    if (cmbPriceCond.SelectedItem.ToString() == "STL")
                    {
                        cmbTimeCond.Items.Add("DAY");
                        cmbTimeCond.Items.Add("EOS");
                        cmbTimeCond.Items.Add("GTC");
                        cmbTimeCond.Items.Add("GTD");
                        cmbTimeCond.SelectedIndex = 0;
                    }
                    else
                    {
                        cmbTimeCond.Items.Add("DAY");
                        cmbTimeCond.Items.Add("EOS");
                        cmbTimeCond.Items.Add("IOC");
                        cmbTimeCond.Items.Add("GTC");
                        cmbTimeCond.Items.Add("GTD");
                        cmbTimeCond.SelectedIndex = 0;
                    }
                }
            }
        }
    }
}

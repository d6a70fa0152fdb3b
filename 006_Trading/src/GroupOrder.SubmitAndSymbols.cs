/*
 * Manages a grid of client rows for group orders. It can fill the checked rows from one existing
 * order so they can be modified or cancelled. It keeps the select-all box in step with the row
 * check boxes and cuts extra price decimals after an edit. On submit, each checked row becomes an
 * OrderInfo through SetGroupOrderInfo and is sent as a new, modify or cancel request through an
 * OMSWrapper. The radio buttons rdGroupNew, rdGroupModify and rdGroupCancel choose that action,
 * and SetGroupOrderInfo also reads them. The remaining loaders fill the symbol, series, date and
 * strike combo boxes from the ExchangeHelper that MdiTrading.CurrentExchanges holds for the
 * selected exchange.
 */
#region USING DIRECTIVES
using System;
using System.Resources;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Data;
using System.Linq;
using System.Media;



using C1.Win.C1FlexGrid;

#endregion

namespace Trading
{
    using Charts;
    using ChartsData;

    using FLIP;

    public partial class GroupOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// This method Fill the contrls for modification and cancel order
        /// </summary>
        /// <param name="ModifyOrdinfo">OrderInfo</param>
        public void FillGenerateModifyOrder(OrderInfo ModifyOrdinfo)
        {
            // Every row loop starts at 1, which leaves row 0 alone; ClearGroupOrder also keeps one
            // row. Only checked rows are overwritten, and each of them gets the same values from
            // the one order passed in.
            for (int i = 1; i < fgcGroupClients.Rows; i++)
            {
                if (fgcGroupClients.GetCellCheck(i, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                {
                    fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("priceCond"), ModifyOrdinfo.SetGetPrice_cond);
                    // The price is cast to double and formatted with the nPrecision format string,
                    // so the grid shows the form's chosen number of decimals.
                    fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("price"), ((double)ModifyOrdinfo.SetGetPrice).ToString(nPrecision));
                    // This first sets the quantity column from the order's quantity; the lot
                    // branch below may replace it.
                    fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("orderQty"), ModifyOrdinfo.SetGetQty);

                    //Lot calculation
                    if (ModifyOrdinfo.SetGetSegment.ToString().Equals("FO"))
                    {
                        // On these FO exchanges the quantity is entered in lots: both orderQty and
                        // Lot get the lot count. SetGroupOrderInfo reads the Lot cell for the same
                        // exchanges, so the two lists must stay equal. Other FO exchanges and all
                        // CM orders keep the raw quantity.
                        if (ModifyOrdinfo.SetGetExchange == "NSECD" || ModifyOrdinfo.SetGetExchange == "NMCE" || ModifyOrdinfo.SetGetExchange == "MCX" || ModifyOrdinfo.SetGetExchange.Equals("MCXSX"))
                        {
                            fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("orderQty"), ModifyOrdinfo.SetGetLot);
                            fgcGroupClients.SetData(i, "Lot", ModifyOrdinfo.SetGetLot);
                        }
                        else
                        {
                            fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("orderQty"), ModifyOrdinfo.SetGetQty);
                        }
                    }
                    else
                    {
                        fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("orderQty"), ModifyOrdinfo.SetGetQty);
                    }

                    // The disclosed quantity, trigger price (same nPrecision formatting as price)
                    // and time condition are copied as they are.
                    fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("DiscQty"), ModifyOrdinfo.SetGetDiscQty);
                    fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("triggerprice"), ((double)ModifyOrdinfo.SetGetTriggerPrice).ToString(nPrecision));
                    fgcGroupClients.SetData(i, fgcGroupClients.ColumnCollection.IndexOf("TimeCond"), ModifyOrdinfo.SetGetTime_cond);
                    // The date cell is emptied first, so a row keeps no date from an earlier fill
                    // when the order has no date or the branches below write nothing.
                    fgcGroupClients.SetData(i, "tifdate", "");

                    // DateTime.MinValue marks an order with no validity date; in that case the
                    // cell stays empty.
                    if ((DateTime)ModifyOrdinfo.SetGetTifdate != DateTime.MinValue)
                    {
                        // DAY and OPEN time conditions carry no validity date, so the cell is left
                        // blank even if the order holds one.
                        if (ModifyOrdinfo.SetGetTime_cond.ToString() == "DAY" || ModifyOrdinfo.SetGetTime_cond.ToString() == "OPEN")
                        {
                            fgcGroupClients.SetData(i, "TifDate", "");
                        }
                        else if (ModifyOrdinfo.SetGetTifdate != null && !ModifyOrdinfo.SetGetTifdate.Equals(""))
                        {
                            DateTime _sDate = (DateTime)ModifyOrdinfo.SetGetTifdate;
                            // The date is written as the day without zero padding, then the
                            // MonthType name of the month number, then the last two digits of the
                            // four-digit year.
                            fgcGroupClients.SetData(i, "TifDate", _sDate.Day.ToString() + ((MonthType)_sDate.Month).ToString() + _sDate.Year.ToString().Substring(2, 2));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method select all checkboxes in the grid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chkCheckAll_Click(object sender, System.EventArgs e)
        {
            // Sets the check cell of every data row to the new state of the select-all box. With
            // only row 0 present, the loop does nothing.
            for (int i = 1; i < fgcGroupClients.Rows; i++)
            {
                fgcGroupClients.SetData(i, "check", chkCheckAll.Checked);
            }
        }

        /// <summary>
        /// This method select all checkboxes in the grid
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void chkCheckAll_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Applies the same select-all state from the keyboard path, so both Click and KeyPress
            // push the box's Checked value to every row.
            for (int i = 1; i < fgcGroupClients.Rows; i++)
            {
                fgcGroupClients.SetData(i, "check", chkCheckAll.Checked);
            }
        }

        private void fgcGroupClients_AfterEdit(object sender, RowColEventArgs e)
        {
            // After a check cell is edited, the select-all box is ticked only if every row is
            // checked. The first unchecked row stops the scan, and a null cell counts as unchecked
            // because Convert.ToBoolean(null) is false.
            if (e.Col == fgcGroupClients.ColumnCollection.IndexOf("check"))
            {
                bool blnStatus = true;
                for (int i = 1; i < fgcGroupClients.Rows; i++)
                {
                    if (Convert.ToBoolean(fgcGroupClients.GetData(i, "check")) == false)
                    {
                        blnStatus = false;
                        break;
                    }
                }
                chkCheckAll.Checked = blnStatus;
            }
            
            // After a price or trigger price edit, extra decimals are cut, not rounded. NSECD and
            // MCXSX rows keep four places and all other exchanges keep two. For example, 12.3456
            // on another exchange becomes 12.34, and 1.234567 on NSECD becomes 1.2345.
            if (e.Col == fgcGroupClients.ColumnCollection.IndexOf("triggerPrice") || e.Col == fgcGroupClients.ColumnCollection.IndexOf("price"))
            {
                // Only values that contain a decimal point are touched. Split gives the whole part
                // in element 0 and the fraction in element 1.
                if (fgcGroupClients.GetData(e.Row, e.Col).ToString().ToString().Contains("."))
                {
                    string[] str_value = fgcGroupClients.GetData(e.Row, e.Col).ToString().ToString().Split('.');

                    // The exchange is read from the edited row itself, so rows from different
                    // exchanges in one grid each get their own precision.
                    if (fgcGroupClients.GetData(e.Row, "exchange").ToString() != "NSECD"
                        && fgcGroupClients.GetData(e.Row, "exchange").ToString() != "MCXSX")
                    {
                        if (str_value[1].Length > 2)
                        {
                            fgcGroupClients.SetData(e.Row, e.Col, str_value[0] + "." + str_value[1].Remove(2));
                            return;
                        }
                    }
                    else if (fgcGroupClients.GetData(e.Row, "exchange").ToString() == "NSECD"
                    || fgcGroupClients.GetData(e.Row, "exchange").ToString() == "MCXSX")
                    {
                        // The else-if tests the exact opposite of the first condition, so every
                        // exchange goes through one of the two branches.
                        if (str_value[1].Length > 4)
                        {
                            fgcGroupClients.SetData(e.Row, e.Col, str_value[0] + "." + str_value[1].Remove(4));
                        }
                    }
                }
            }
        }

        private void OnSelection_Changed(object sender, EventArgs e)
        {
            // Any selection change re-checks whether the view context menu should be available.
            SelectRow_Process();
        }

        //If Group Option is not New, then allow modification for contextmenu to Group Orders...
        public bool SelectRow_Process()
        {
            //*** Check for the avaiability of the GROUP and checking the option New, Modify & Cancel. True - only for the last two selections ***//
            if (rdGroupModify.Checked || rdGroupCancel.Checked)
            {
                contextMnuView.Enabled = true;
            }
            else
            {
                contextMnuView.Enabled = false;
            }
            // The view context menu is on only in Modify or Cancel mode. The same flag is returned
            // so callers can test it without reading the menu.
            return contextMnuView.Enabled;
        }

        private void btnGroupClear_Click(object sender, System.EventArgs e)
        {
            // Clearing also switches the form back to New mode, and through SelectRow_Process's
            // rule that turns off the view menu on the next check.
            ClearGroupOrder();
            rdGroupNew.Checked = true;
        }

        public void ClearGroupOrder()
        {
            txtPrice.Text = "";
            txtQty.Text = "";
            txtLot.Text = "";
            txtTriggerPrice.Text = "";
            txtDiscQty.Text = "";
            // Setting Rows to 1 drops every client row and keeps row 0. Every loop in this class
            // then runs zero times, and submit reports "No records found".
            fgcGroupClients.Rows = 1;
            // Focus goes to the lot box when lot entry is enabled, otherwise to the quantity box,
            // so the user lands on whichever field is used for quantity.
            if (txtLot.Enabled)
            {
                txtLot.Focus();
            }
            else
            {
                txtQty.Focus();
            }
            chkCheckAll.Checked = false;
            b_QtyLeave = true;
        }

        private void btnGroupSubmit_Click(object sender, System.EventArgs e)
        {
            // Submit needs at least one data row. Nothing is sent unless ValidateGridPriceQty
            // returns true, and a new OMSWrapper is created for each submit.
            if (fgcGroupClients.Rows > 1)
            {
                if (ValidateGridPriceQty())
                {
                    m_Order = new OMSWrapper();
                    if (rdGroupNew.Checked)
                    {
                        // New mode counts the checked rows first. With none checked the user is
                        // told and nothing is sent; otherwise a Yes/No confirmation follows before
                        // any order goes out.
                        int _checkcount = 0;

                        for (int ii = 1; ii < fgcGroupClients.Rows; ii++)
                        {
                            if (fgcGroupClients.GetCellCheck(ii, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                            {
                                _checkcount += 1;
                            }
                        }
                        if (_checkcount == 0)
                        {
                            MessageBox.Show("Please Check the row", "Group Order", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            return;
                        }
                        DialogResult DiaRes = MessageBox.Show("Are you sure you want to send the order?", "Group Order", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        if (DiaRes == DialogResult.No)
                        {
                            return;
                        }

                        for (int i = 1; i < fgcGroupClients.Rows; i++)
                        {

                            if (fgcGroupClients.GetCellCheck(i, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                            {
                                // Each checked row is built and sent on its own, in grid order.
                                // One SendNewOrder call is made per row and its result is not
                                // checked.
                                OrderInfo _ordInfo = SetGroupOrderInfo(i);
                                m_Order.SendNewOrder(_ordInfo);
                            }
                        }
                        // The grid is cleared after sending, so a second click finds no rows and
                        // cannot resend the same orders.
                        ClearGroupOrder();
                    }
                    else if (rdGroupModify.Checked)
                    {
                        // Modify mode counts only checked rows whose Status is PEXE or CONF. If
                        // every checked row has another status, the user gets the same "Please
                        // check the row" prompt as when nothing is checked.
                        int _checkcount = 0;
                        for (int ii = 1; ii < fgcGroupClients.Rows; ii++)
                        {
                            if (fgcGroupClients.GetCellCheck(ii, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                            {
                                if (fgcGroupClients.GetData(ii, "Status").ToString() == "PEXE" || fgcGroupClients.GetData(ii, "Status").ToString() == "CONF")
                                {
                                    _checkcount += 1;
                                }
                            }
                        }
                        if (_checkcount == 0)
                        {
                            MessageBox.Show("Please check the row", "Group Order", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            return;
                        }
                        DialogResult DiaRes = MessageBox.Show("Are you sure you want to modify the order?", "Group Order", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        if (DiaRes == DialogResult.No)
                        {
                            return;
                        }

                        for (int i = 1; i < fgcGroupClients.Rows; i++)
                        {
                            if (fgcGroupClients.GetCellCheck(i, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                            {
                                OrderInfo _ordInfo = SetGroupOrderInfo(i);
                                // Status is tested again on the built OrderInfo, so checked rows
                                // in any other status are skipped without a message while the rest
                                // are modified.
                                if (_ordInfo.SetGetstrOrdStatus.ToString().Equals("PEXE") || _ordInfo.SetGetstrOrdStatus.ToString().Equals("CONF"))
                                {
                                    m_Order.SendModifyOrder(_ordInfo);
                                }
                            }
                        }
                        ClearGroupOrder();
                    }
                    else if (rdGroupCancel.Checked)
                    {
                        // Unlike modify, cancel counts every checked row whatever its status, but
                        // later sends only PEXE or CONF rows. iRet starts at -1 and is replaced by
                        // each CancelOrder result.
                        int iRet = -1;
                        int _checkcount = 0;
                        for (int ii = 1; ii < fgcGroupClients.Rows; ii++)
                        {
                            if (fgcGroupClients.GetCellCheck(ii, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                            {
                                _checkcount += 1;
                            }
                        }
                        if (_checkcount == 0)
                        {
                            MessageBox.Show("Please check the row", "Group Order", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            return;
                        }
                        DialogResult DiaRes = MessageBox.Show("Are you sure you want to cancel the order?", "Group Order", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        if (DiaRes == DialogResult.No)
                        {
                            return;
                        }

                        for (int i = 1; i < fgcGroupClients.Rows; i++)
                        {
                            if (fgcGroupClients.GetCellCheck(i, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                            {
                                OrderInfo _ordInfo = SetGroupOrderInfo(i);
                                if (_ordInfo.SetGetstrOrdStatus.ToString().Equals("PEXE") || _ordInfo.SetGetstrOrdStatus.ToString().Equals("CONF"))
                                {
                                    // CancelOrder's return picks the feedback. Above zero,
                                    // message124 is shown in an error box and on the main status
                                    // bar. -1 shows the text of error code 901. Zero and other
                                    // negative values show nothing. Each row shows its own
                                    // message, so several failures give several boxes.
                                    iRet = m_Order.CancelOrder(_ordInfo);
                                    if (iRet > 0)
                                    {
                                        MessageBox.Show(MdiTrading.resources.GetString("message124"), MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("message124"));
                                    }
                                    else if (iRet == -1)
                                    {
                                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[901], MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                    }
                                }
                            }
                        }
                        // The grid is cleared after the loop, even when some cancels reported
                        // errors.
                        ClearGroupOrder();
                    }
                }
            }
            else
            {
                MessageBox.Show("No records found", "Group Order", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }


        /// <summary>
        /// Prepares Order Info structure
        /// </summary>
        /// <returns></returns>
        public OrderInfo SetGroupOrderInfo(int rowno)
        {
            // Builds one order from grid row rowno plus form-wide values: the logged-in user code,
            // channel, group combo and the instrument combos. Cells read without a null check must
            // hold a value, because ToString is called on them directly.
            OrderInfo ordInfo = null;
            ordInfo = new OrderInfo();
            ordInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
            ordInfo.SetGetOrdering_client_id = fgcGroupClients.GetData(rowno, "clientid").ToString();
            ordInfo.SetGetProduct_type = fgcGroupClients.GetData(rowno, "product").ToString();
            ordInfo.SetGetExchange = fgcGroupClients.GetData(rowno, "exchange").ToString();
             // The segment is FO only when the cell text is exactly "FO"; any other text becomes
             // CM.
             ordInfo.SetGetSegment = (fgcGroupClients.GetData(rowno, "Segment").ToString() == "FO" ? OMSMessagingAPI.Messages.FieldType.SegmentValue.FO : OMSMessagingAPI.Messages.FieldType.SegmentValue.CM);


            //Calculating total qty for fno exchnages
            if (ordInfo.SetGetSegment.ToString().Equals("FO"))
            {
                // Lot-based FO exchanges take the quantity from the Lot cell, matching what
                // FillGenerateModifyOrder writes. All other rows use orderQty.
                if (ordInfo.SetGetExchange == "NSECD" || ordInfo.SetGetExchange == "NMCE" || ordInfo.SetGetExchange == "MCX" || ordInfo.SetGetExchange.Equals("MCXSX"))
                {
                    ordInfo.SetGetQty = fgcGroupClients.GetData(rowno, "Lot").ToString();
                }
                else
                {
                    ordInfo.SetGetQty = fgcGroupClients.GetData(rowno, "orderQty").ToString();
                }
            }
            else
            {
                ordInfo.SetGetQty = fgcGroupClients.GetData(rowno, "orderQty").ToString();
            }
            ordInfo.SetGetLookup_symbol = fgcGroupClients.GetData(rowno, "symbol").ToString();

            ordInfo.SetGetBuy_sell = fgcGroupClients.GetData(rowno, "buysell").ToString();
            // Status, price, trigger price, disclosed quantity, scrip code and date are optional
            // cells. When a cell is null, that field is not assigned.
            if (fgcGroupClients.GetData(rowno, "Status") != null)
            {
                ordInfo.SetGetstrOrdStatus = fgcGroupClients.GetData(rowno, "Status").ToString();
            }
            if (fgcGroupClients.GetData(rowno, "price") != null)
            {
                ordInfo.SetGetPrice = fgcGroupClients.GetData(rowno, "price").ToString();
            }
            if (fgcGroupClients.GetData(rowno, "triggerprice") != null)
            {
                ordInfo.SetGetTriggerPrice = fgcGroupClients.GetData(rowno, "triggerprice").ToString();
            }
            ordInfo.SetGetPrice_cond = fgcGroupClients.GetData(rowno, "priceCond").ToString();
            ordInfo.SetGetTime_cond = fgcGroupClients.GetData(rowno, "TimeCond").ToString();
            if (fgcGroupClients.GetData(rowno, "DiscQty") != null)
            {
                ordInfo.SetGetDiscQty = fgcGroupClients.GetData(rowno, "DiscQty").ToString();
            }
            if (fgcGroupClients.GetData(rowno, "VenueScripCode") != null)
            {
                ordInfo.SetGetScripCode = fgcGroupClients.GetData(rowno, "VenueScripCode").ToString();
            }
            if (fgcGroupClients.GetData(rowno, "tifdate") != null)
            {
                ordInfo.SetGetTifdate = fgcGroupClients.GetData(rowno, "tifdate").ToString();
            }
            ordInfo.SetGetSeries = fgcGroupClients.GetData(rowno, "series").ToString();
            ordInfo.SetGetChannel = MdiTrading.ChannelID;
            // The group ID is first taken from cmbGroup, which must hold an int SelectedValue for
            // the cast. The row's groupid cell then replaces it, so the row's value is the one
            // sent.
            ordInfo.SetGetGroupID = (int)cmbGroup.SelectedValue;

            ordInfo.SetGetClient_type = fgcGroupClients.GetData(rowno, "ClientType").ToString();
            ordInfo.SetGetorder_source = "GROUP";

            ordInfo.SetGetGroupID = Int32.Parse(fgcGroupClients.GetData(rowno, "groupid").ToString());
            ordInfo.SetGetGroupName = fgcGroupClients.GetData(rowno, "groupname").ToString();

            // The IOC cell maps "Yes" to the string "True"; any other text becomes "False".
            ordInfo.SetGetbIOC = fgcGroupClients.GetData(rowno, "IOC").ToString() == "Yes" ? "True" : "False";
            ordInfo.SetGetCustodianID = fgcGroupClients.GetData(rowno, "custodianid").ToString();

            // The transaction number and the executed and pending quantities are read only in
            // Modify or Cancel mode, because only existing orders carry them. Int64.Parse throws
            // if transNO is not numeric.
            if (rdGroupModify.Checked || rdGroupCancel.Checked)
            {
                if (fgcGroupClients.GetData(rowno, "transNO").ToString() != null)
                {
                    ordInfo.SetGetTransID = Int64.Parse(fgcGroupClients.GetData(rowno, "transNO").ToString());
                }
                ordInfo.SetGetExecQty = fgcGroupClients.GetData(rowno, "execQty").ToString();
                ordInfo.SetGetPendingQty = fgcGroupClients.GetData(rowno, "PendingQty").ToString();
            }

            if (cmbDate.Enabled)
            {
                // The expiry text from cmbDate is parsed and reduced to its date part before being
                // stored as a string, which drops any time of day.
                ordInfo.SetGetExpDate = Convert.ToDateTime(cmbDate.SelectedItem.ToString().Trim()).Date.ToString();
            }

            if (cmbStrike.Enabled)
            {
                // The strike is taken from the combo when it is enabled; otherwise it is set to
                // zero.
                ordInfo.SetGetStrikePrice = cmbStrike.SelectedItem.ToString().Trim();
            }
            else
            {
                ordInfo.SetGetStrikePrice = 0;
            }

            if (cmbOptType.Enabled)
            {
                // The option type text gives the call or put flag from its first character and the
                // style from its second, so a selection like "CE" yields "C" and "E". The entry
                // needs at least two characters.
                ordInfo.SetGetCallPut = cmbOptType.SelectedItem.ToString().Trim().Substring(0, 1);
                ordInfo.SetGetStyle = cmbOptType.SelectedItem.ToString().Trim().Substring(1, 1);
            }
            else
            {
                ordInfo.SetGetCallPut = "";
                ordInfo.SetGetStyle = "";
            }

            if (cmbInstType.Enabled)
            {
                // The instrument type is set only when its combo is enabled; otherwise the
                // OrderInfo keeps its own default.
                ordInfo.SetGetInstType = cmbInstType.SelectedItem.ToString().Trim();
            }
            return ordInfo;
        }

        /// <summary>
        /// Loads Symbol values for user selected instrument
        /// </summary>
        public void LoadSymbol()
        {
            // The symbol, date and strike combos are emptied before loading, so a new instrument
            // type never shows symbols, expiries or strikes left from the previous one.
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();

            if (cmbInstType.SelectedItem != null)
            {
                ExchangeHelper exhelper;
                string strExc = cmbExchange.SelectedItem.ToString();
                // An exchange with no entry in CurrentExchanges ends the load with the symbol
                // combo left empty.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExc))
                {
                    exhelper = MdiTrading.CurrentExchanges[strExc];
                }
                else
                {
                    return;
                }

                // GetSymbolList fills the shared a_SymList field by ref, and its contents are
                // copied into the combo. The first symbol is then selected if there is one.
                exhelper.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
                foreach (string symbol in a_SymList)
                {
                    cmbSymbol.Items.Add(symbol);
                }
                if (cmbSymbol.Items.Count > 0) cmbSymbol.SelectedIndex = 0;
            }
        }

        public void LoadNSESymbol()
        {
            // The NSE symbol combo is refilled only when an exchange is selected and has a helper.
            // The helper adds items straight into the combo.
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper exhelper;
                string strExc = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExc))
                {
                    exhelper = MdiTrading.CurrentExchanges[strExc];
                }
                else
                {
                    return;
                }
                cmbNseSymbol.Items.Clear();
                exhelper.SetAllSymbols(ref cmbNseSymbol);
                // Selecting index 0 assumes SetAllSymbols added at least one item.
                cmbNseSymbol.SelectedIndex = 0;
            }
        }


        public void LoadBSESybol()
        {
            // The BSE symbol combo is filled the same way as the NSE one, directly by the
            // exchange's helper, and also assumes at least one item is added.
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper exhelper;
                string strExc = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExc))
                {
                    exhelper = MdiTrading.CurrentExchanges[strExc];
                }
                else
                {
                    return;
                }

                cmbBseSymbol.Items.Clear();
                exhelper.SetAllSymbols(ref cmbBseSymbol);
                cmbBseSymbol.SelectedIndex = 0;
            }
        }


        private void LoadSeries()
        {
            ExchangeHelper exchangehelper;
            string str = cmbExchange.SelectedItem.ToString();
            string sym = "";
            // The symbol is taken from whichever symbol combo is enabled, checked in the order
            // general, BSE, then NSE. If none is enabled, an empty symbol is passed to
            // GetSeriesCombo.
            if (cmbSymbol.Enabled)
                sym = cmbSymbol.SelectedItem.ToString();
            else if (cmbBseSymbol.Enabled)
                sym = cmbBseSymbol.SelectedItem.ToString();
            else if (cmbNseSymbol.Enabled)
                sym = cmbNseSymbol.SelectedItem.ToString();

            if (MdiTrading.CurrentExchanges.ContainsKey(str))
            {
                exchangehelper = MdiTrading.CurrentExchanges[str];
            }
            else
            {
                return;
            }
            // The exchange helper fills cmbSeries itself, by ref, for the chosen symbol.
            exchangehelper.GetSeriesCombo(ref cmbSeries, sym);
        }

        /// <summary>
        /// Loads expiry dates for selected symbol
        /// </summary>
        public void LoadDates()
        {
            // The date combo is cleared first. It is refilled only when both an instrument type
            // and a symbol are selected, so missing selections leave it empty.
            cmbDate.Items.Clear();

            ExchangeHelper exhelper = null;

            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                string strExc = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExc))
                {
                    exhelper = MdiTrading.CurrentExchanges[strExc];
                }
                else
                {
                    return;
                }

                // GetDates fills the shared a_DateList field for the symbol and instrument type.
                // Each entry is added as text and the first expiry is selected when any exist.
                exhelper.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);
                foreach (string expiryDt in a_DateList)
                {
                    cmbDate.Items.Add(expiryDt);
                }
                if (cmbDate.Items.Count > 0)
                {
                    cmbDate.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Loads strike prices for selected expiry date
        /// </summary>

        public void LoadStrikePrice()
        {
            // The strike combo is enabled and emptied every time, even when the selections below
            // are missing and nothing is loaded.
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();

            ExchangeHelper exhelper = null;
            List<string> strikePrice = new List<string>();
            // Strikes load only with an instrument type, a symbol and a non-empty expiry date all
            // selected.
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null && cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
            {

                strikePrice.Clear();

                string strExc = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExc))
                {
                    exhelper = MdiTrading.CurrentExchanges[strExc];
                }
                else
                {
                    return;
                }

                // GetStrikes fills the shared a_strikeList field for the symbol, instrument type
                // and expiry. Each value is copied into the combo, and the first strike is
                // selected when the list is not empty.
                exhelper.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);
                foreach (string optType in a_strikeList)
                {
                    cmbStrike.Items.Add(optType);
                }
                if (cmbStrike.Items.Count > 0) cmbStrike.SelectedIndex = 0;
            }
        }
    }
}

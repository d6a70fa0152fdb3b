/*
 * Validates the SmartPlus order form and turns it into up to three linked orders: a main leg, plus
 * a profit leg and a loss leg that trade the opposite side on triggers. SubmitOrder creates a new
 * OMSWrapper and three new leg objects, then calls ValidateOrder, which checks the inputs and also
 * fills those three shared leg fields. Only when it returns true are the legs confirmed (if the
 * order-confirm popup style is on) and sent as a new or modify request. The profit leg goes out
 * only for the OCO and TSL products. Key and leave handlers on the rate boxes enforce price
 * precision, tick-size multiples and the DPR band while the user edits.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PluginInterface;
using C1.Win.C1FlexGrid;
using OMSMessagingAPI.Messages;


namespace Trading
{
    public partial class OrderSmartPlus : MagicForm
    {
        /// <summary>
        /// Returns true only when every check passes. As a side effect it fills newOrdInfo,
        /// newOrdInfo2 and newOrdInfo3 (main, profit and loss legs), so those objects must exist
        /// before the call, as SubmitOrder ensures. Any exception inside, including a failed
        /// expiry-date or role-id parse, is logged and turns the result to false with no message
        /// box.
        /// </summary>
        public bool ValidateOrder()
        {
            string strmessage = "";
            Int64 nQty = 0, LotSize = 0;
            double dbTriggerRate1 = 0, dbTriggerRate2 = 0, dbLimitRate1 = 0, dbLimitRate2 = 0, dbPrice = 0,dbMaxRange=0,dbMinRange=0;

            bool bValid = true;

            // TryParse leaves 0 on empty or non-numeric text, so such input fails the "greater
            // than zero" checks below instead of throwing.
            Int64.TryParse(txtQty.Text.Trim(), out nQty);
            double.TryParse(txtMinLossval.Text.Trim(), out dbMinRange);
            double.TryParse(txtmaxproftval.Text.Trim(), out dbMaxRange);
            double.TryParse(txttrigrrateleg1.Text.Trim(), out dbTriggerRate1);
            double.TryParse(txttrgrrateleg2.Text.Trim(), out dbTriggerRate2);
            double.TryParse(txtrateleg1.Text.Trim(), out dbLimitRate1);
            double.TryParse(txtrateleg2.Text.Trim(), out dbLimitRate2);
            double.TryParse(txtPrice.Text.Trim(), out dbPrice);
            Int64.TryParse(txtLot.Text.Trim(), out LotSize);

            // Each failure text is appended to this resource prefix, and the message box is shown
            // once, at the end, only if the text is non-empty.
            strmessage = MdiTrading.resources.GetString("message163");

            string strOptType = cmbOptType.Text;
            string strSeries = cmbSeries.Text;
            string strLegScripCode = "";
            string strExchange = cmbVenue.Text;
            string strFDInstType = cmbInstType.Text;
            string strFDSymbol = cmbSymbol.Text;
            string strFDExpDate = cmbDate.Text;
            string strFDStrike = cmbStrike.Text;

            if (bValid)
            {
                // Called before the tick-multiple check further down, which reads TICK_SIZE.
                LoadTickSize();
                try
                {
                    
                    // An exchange code not found in CurrentExchanges ends validation at once with
                    // false and no message.
                    if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                    {
                        this.a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                    }
                    else
                    {
                        return false;
                    }

                    SelectedSymbol objChangedSymbol = new SelectedSymbol();

                    //Get Scripcode
                    objChangedSymbol.strExchange = strExchange;
                    objChangedSymbol.strSymbol = strFDSymbol;
                    objChangedSymbol.strInstType = strFDInstType;
                    objChangedSymbol.strExpDate = strFDExpDate;
                    objChangedSymbol.strStrike = strFDStrike;
                    objChangedSymbol.strOptType = strOptType;
                    objChangedSymbol.strSeries = strSeries;

                    // The scrip code is looked up from the full contract selection and later
                    // copied onto all three legs.
                    strLegScripCode = a_ExgHelper.GetScripCode(objChangedSymbol);
                    // nPrecision and decimalpoint are form fields, so they keep the chosen
                    // exchange's precision after this call.
                    nPrecision = this.a_ExgHelper.GetPrecision();
                    decimalpoint = this.a_ExgHelper.SetGetPrecision;

               


                    // When the offline check fails, the prefix is cleared, so no message box
                    // appears at the end for this failure.
                    if (!m_frmMdi.ValidateOfflineSmartPlusOrder(strExchange))
                    {
                        strmessage = "";
                        bValid = false;
                    }
                    else if ((txtQty.Text.Trim().Equals("")) && (txtQty.Enabled == true))
                    {
                        txtQty.Focus();
                        strmessage += " enter the quantity";
                        bValid = false;
                    }

                    else if ((nQty < 1) && (txtQty.Enabled == true))
                    {
                        txtQty.Focus();
                        strmessage += " enter the quantity greater than 0";
                        bValid = false;
                    }

                    // From here on, each field check is guarded by bValid, so only the first
                    // failing field takes focus and adds a message. The Buy/Sell and order type
                    // null checks further down ignore bValid and can still append after an earlier
                    // failure.
                    if (txtClientId.Text.Equals(""))
                    {
                        if ((txtClientId.Enabled == true) && ((bValid == true)))
                        {
                            txtClientId.Focus();
                            strmessage += " enter the clientcode";
                            bValid = false;
                        }
                    }
                    if (dbPrice <= 0)
                        if ((bValid == true) && Convert.ToString(cmbOrderType.SelectedValue).Equals("LMT"))
                        {
                            txtPrice.Focus();
                            strmessage += "enter rate greater than zero";
                            bValid = false;
                        }
                    // The remainder is taken in decimal so two-decimal rates divide exactly: with
                    // TICK_SIZE 0.05, 100.05 leaves 0 and passes, while 100.03 leaves 0.03 and
                    // fails. Only limit orders are checked.
                    if (dbPrice > 0)
                        if ((((decimal)dbPrice % ((decimal)TICK_SIZE) != 0)) && (bValid == true) && cmbOrderType.SelectedValue.ToString().Equals("LMT"))
                        {
                            txtPrice.Focus();
                            strmessage += "enter rate in multiples of tick size(" + TICK_SIZE + ")";
                            bValid = false;
                        }
                    // The profit-side fields (max-profit value and profit rate) are required only
                    // for OCO and TSL, while the loss-side fields are required for every product.
                    if (txtmaxproftval.Text.Equals(""))
                    {
                        if ((bValid == true) && IsOcoOrTsl())
                        {
                            txtmaxproftval.Focus();
                            strmessage += " enter the price for maximize profit";
                            bValid = false;
                        }
                    }
                    if (txtMinLossval.Text.Equals(""))
                    {
                        if (bValid == true)
                        {
                            txtMinLossval.Focus();
                            strmessage += " enter the price for minimize loss";
                            bValid = false;

                        }
                    }
                    if (dbMaxRange <= 0)
                        if ((bValid == true) && IsOcoOrTsl())
                        {
                            txtmaxproftval.Focus();
                            strmessage += "enter maximize profit price greater than zero";
                            bValid = false;
                        }
                    if (dbMinRange <= 0)
                        if (bValid == true)
                        {
                            txtMinLossval.Focus();
                            strmessage += "enter minimize loss price greater than zero";
                            bValid = false;
                        }
                    if (dbLimitRate1 <= 0)
                        if ((bValid == true) && IsOcoOrTsl())
                        {
                            txtrateleg1.Focus();
                            strmessage += "enter profit rate greater than zero";
                            bValid = false;
                        }
                    if (dbLimitRate2 <= 0)
                        if (bValid == true)
                        {
                            txtrateleg2.Focus();
                            strmessage += "enter loss rate greater than zero";
                            bValid = false;
                        }
                    // Runs only when the DPRCHECKINORDER setting reads TRUE in any letter case.
                    // The else-if chain reports just the first of these that lies outside
                    // dPRFloor..DPRCeil: main rate, profit rate (OCO/TSL only), then loss rate. A
                    // main rate of 0, as with market orders, skips its own test. Values exactly on
                    // a bound pass here.
                    if (Util.GetUltSetting("DPRCHECKINORDER").ToUpper() == "TRUE")
                    {
                        if (bValid)
                        {
                            if (dbPrice > 0 && (dbPrice < dPRFloor || dbPrice > DPRCeil))
                            {
                                if (bValid)
                                {
                                    txtPrice.Focus();
                                    strmessage += "enter rate in the DPR range";
                                    bValid = false;
                                }
                            }
                            else if ((dbLimitRate1 < dPRFloor || dbLimitRate1 > DPRCeil) && IsOcoOrTsl())
                            {
                                if (bValid)
                                {
                                    txtrateleg1.Focus();
                                    strmessage += "enter profit rate in the DPR range";
                                    bValid = false;
                                }
                            }
                            else if (dbLimitRate2 < dPRFloor || dbLimitRate2 > DPRCeil)
                            {
                                if (bValid)
                                {
                                    txtrateleg2.Focus();
                                    strmessage += "enter loss rate in the DPR range";
                                    bValid = false;
                                }
                            }
                        }
                    }


                    if (cmbBuySell.SelectedItem == null)
                    {
                        cmbBuySell.Focus();
                        strmessage += " select a Buy/Sell Type";
                        bValid = false;
                    }
                    if (cmbOrderType.SelectedItem == null)
                    {
                        cmbOrderType.Focus();
                        strmessage += " select OrderType";
                        bValid = false;
                    }
                    if (cmbOrderType.SelectedValue.Equals("LMT"))
                        if (((txtPrice.Text.Equals("")) && ((bValid == true))))
                        {
                            txtPrice.Focus();
                            strmessage += " enter the rate";
                            bValid = false;
                        }
                    // Leg numbering used below: newOrdInfo is leg 0 (main), newOrdInfo2 is leg 1
                    // (profit) and newOrdInfo3 is leg 2 (loss). All three carry the same user,
                    // product, exchange, quantity and client.
                    if (bValid == true)
                    {

                        newOrdInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo2.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo3.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;


                        newOrdInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo2.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                        newOrdInfo3.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;

                        
                        newOrdInfo.SetGetProduct_type = cmbProduct.Text;
                        newOrdInfo2.SetGetProduct_type = cmbProduct.Text;
                        newOrdInfo3.SetGetProduct_type = cmbProduct.Text;

                        // Both exit legs take the side opposite the main leg, so a Buy main order
                        // gets two Sell legs and a Sell main order gets two Buy legs.
                        if (cmbBuySell.SelectedItem.Equals("Buy"))
                        {
                            newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                            newOrdInfo2.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                            newOrdInfo3.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                        }
                        else
                        {
                            newOrdInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                            newOrdInfo2.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                            newOrdInfo3.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                        }

                        newOrdInfo.SetGetExchange = strExchange;
                        newOrdInfo2.SetGetExchange = strExchange;
                        newOrdInfo3.SetGetExchange = strExchange;

                        // For a Buy main order, the profit leg triggers at greater-or-equal (GE)
                        // and the loss leg at less-or-equal (LE). A Sell main order swaps them,
                        // and the main leg has no trigger condition.
                        newOrdInfo.SetGetTrigerCondition = "";
                        if (cmbBuySell.SelectedItem.Equals("Buy"))
                        {
                            newOrdInfo2.SetGetTrigerCondition = "GE";
                            newOrdInfo3.SetGetTrigerCondition = "LE";
                        }
                        else
                        {
                            newOrdInfo2.SetGetTrigerCondition = "LE";
                            newOrdInfo3.SetGetTrigerCondition = "GE";
                        }


                        // Order type codes map to price conditions: STLM maps to MIT, and any
                        // other code, including LMT, falls through to LMT. Each leg reads its own
                        // combo: the main order type, CmbCountrOrdTyp1 for profit and
                        // CmbCountrOrdTyp2 for loss.
                        if (cmbOrderType.SelectedValue.ToString() == "MKT")
                            newOrdInfo.SetGetPrice_cond = FieldType.PriceConditionValue.MKT;
                        else if (cmbOrderType.SelectedValue.Equals("STL"))
                            newOrdInfo.SetGetPrice_cond = FieldType.PriceConditionValue.STL;
                        else if (cmbOrderType.SelectedValue.Equals("STLM"))
                            newOrdInfo.SetGetPrice_cond = FieldType.PriceConditionValue.MIT;
                        else
                            newOrdInfo.SetGetPrice_cond = FieldType.PriceConditionValue.LMT;

                        if (CmbCountrOrdTyp1.SelectedValue.Equals("MKT"))
                            newOrdInfo2.SetGetPrice_cond = FieldType.PriceConditionValue.MKT;
                        else if (CmbCountrOrdTyp1.SelectedValue.Equals("STL"))
                            newOrdInfo2.SetGetPrice_cond = FieldType.PriceConditionValue.STL;
                        else if (CmbCountrOrdTyp1.SelectedValue.Equals("STLM"))
                            newOrdInfo2.SetGetPrice_cond = FieldType.PriceConditionValue.MIT;
                        else
                            newOrdInfo2.SetGetPrice_cond = FieldType.PriceConditionValue.LMT;

                        if (CmbCountrOrdTyp2.SelectedValue.Equals("MKT"))
                            newOrdInfo3.SetGetPrice_cond = FieldType.PriceConditionValue.MKT;
                        else if (CmbCountrOrdTyp2.SelectedValue.Equals("STL"))
                            newOrdInfo3.SetGetPrice_cond = FieldType.PriceConditionValue.STL;
                        else if (CmbCountrOrdTyp2.SelectedValue.Equals("STLM"))
                            newOrdInfo3.SetGetPrice_cond = FieldType.PriceConditionValue.MIT;
                        else
                            newOrdInfo3.SetGetPrice_cond = FieldType.PriceConditionValue.LMT;

                        newOrdInfo.SetGetLegNo = 0;
                        newOrdInfo2.SetGetLegNo = 1;
                        newOrdInfo3.SetGetLegNo = 2;


                        // All legs are sent as non-IOC, using the string "False" rather than a
                        // bool.
                        newOrdInfo.SetGetbIOC = "False";
                        newOrdInfo2.SetGetbIOC = "False";
                        newOrdInfo3.SetGetbIOC = "False";


                        newOrdInfo.SetGetQty = this.txtQty.Text;
                        newOrdInfo2.SetGetQty = this.txtQty.Text;
                        newOrdInfo3.SetGetQty = this.txtQty.Text;

                        // The main leg's pending quantity comes from ModifyMainleg here;
                        // SubmitOrder overwrites it with m_PendintQty when modifying.
                        newOrdInfo.SetGetPendingQty = ModifyMainleg.SetGetPendingQty;
                        // The contract fields below are filled only when the exchange helper
                        // reports type FO.
                        if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            newOrdInfo.SetGetInstType = strFDInstType;
                            newOrdInfo2.SetGetInstType = strFDInstType;
                            newOrdInfo3.SetGetInstType = strFDInstType;

                            newOrdInfo.SetGetLookup_symbol = strFDSymbol;
                            newOrdInfo2.SetGetLookup_symbol = strFDSymbol;
                            newOrdInfo3.SetGetLookup_symbol = strFDSymbol;


                            // Convert.ToDateTime uses the current culture, so the expiry text must
                            // parse in that culture or the catch below ends validation. In that
                            // case the method returns false.
                            newOrdInfo.SetGetExpDate = Convert.ToDateTime(strFDExpDate.ToString().Trim()).Date.ToString();
                            newOrdInfo2.SetGetExpDate = Convert.ToDateTime(strFDExpDate.ToString().Trim()).Date.ToString();
                            newOrdInfo3.SetGetExpDate = Convert.ToDateTime(strFDExpDate.ToString().Trim()).Date.ToString();

                            newOrdInfo.SetGetSegment = FieldType.SegmentValue.FO;
                            newOrdInfo2.SetGetSegment = FieldType.SegmentValue.FO;
                            newOrdInfo3.SetGetSegment = FieldType.SegmentValue.FO;

                                newOrdInfo.SetGetQty = this.txtQty.Text;
                                newOrdInfo2.SetGetQty = this.txtQty.Text;
                                newOrdInfo3.SetGetQty = this.txtQty.Text;

                            // For the two venue codes tested here, the quantity sent is the lot
                            // text instead of the quantity text, replacing the values just set.
                            if (strExchange == "NSECD" || strExchange == "BSECD")
                            {
                                newOrdInfo.SetGetQty = this.txtLot.Text;
                                newOrdInfo2.SetGetQty = this.txtLot.Text;
                                newOrdInfo3.SetGetQty = this.txtLot.Text;
                            }

                            // An empty strike is sent as a boxed integer 0 rather than as text.
                            if (strFDStrike != "")
                            {
                                newOrdInfo.SetGetStrikePrice = strFDStrike.ToString().Trim();
                                newOrdInfo2.SetGetStrikePrice = strFDStrike.ToString().Trim();
                                newOrdInfo3.SetGetStrikePrice = strFDStrike.ToString().Trim();
                            }
                            else
                            {
                                newOrdInfo.SetGetStrikePrice = (object)0;
                                newOrdInfo2.SetGetStrikePrice = (object)0;
                                newOrdInfo3.SetGetStrikePrice = (object)0;
                            }
                            // The option type text is split by position: the first character is
                            // call/put and the second is style, so "CE" yields "C" and "E". A text
                            // shorter than two characters throws in Substring, and the catch then
                            // returns false.
                            if (strOptType != "")
                            {
                                newOrdInfo.SetGetCallPut = strOptType.ToString().Trim().Substring(0, 1);
                                newOrdInfo2.SetGetCallPut = strOptType.ToString().Trim().Substring(0, 1);
                                newOrdInfo3.SetGetCallPut = strOptType.ToString().Trim().Substring(0, 1);

                                newOrdInfo.SetGetStyle = strOptType.ToString().Trim().Substring(1, 1);
                                newOrdInfo2.SetGetStyle = strOptType.ToString().Trim().Substring(1, 1);
                                newOrdInfo3.SetGetStyle = strOptType.ToString().Trim().Substring(1, 1);
                            }
                            else
                            {
                                newOrdInfo.SetGetCallPut = "";
                                newOrdInfo2.SetGetCallPut = "";
                                newOrdInfo3.SetGetCallPut = "";
                                newOrdInfo.SetGetStyle = "";
                                newOrdInfo2.SetGetStyle = "";
                                newOrdInfo3.SetGetStyle = "";
                            }

                            newOrdInfo.SetGetScripCode = strLegScripCode;
                            newOrdInfo2.SetGetScripCode = strLegScripCode;
                            newOrdInfo3.SetGetScripCode = strLegScripCode;
                        }

                        // Symbol and scrip code are set again outside the FO block, so legs on
                        // every exchange type carry them.
                        newOrdInfo.SetGetLookup_symbol = strFDSymbol;
                        newOrdInfo2.SetGetLookup_symbol = strFDSymbol;
                        newOrdInfo3.SetGetLookup_symbol = strFDSymbol;


                        newOrdInfo.SetGetScripCode = strLegScripCode;
                        newOrdInfo2.SetGetScripCode = strLegScripCode;
                        newOrdInfo3.SetGetScripCode = strLegScripCode;


                        // For these two venue codes, the legs get the series text and the CM
                        // segment, which also replaces any segment set above.
                        if (strExchange == "BSE" || strExchange == "NSE")
                        {
                            newOrdInfo.SetGetSeries = strSeries;
                            newOrdInfo2.SetGetSeries = strSeries;
                            newOrdInfo3.SetGetSeries = strSeries;

                            newOrdInfo.SetGetSegment = FieldType.SegmentValue.CM;
                            newOrdInfo2.SetGetSegment = FieldType.SegmentValue.CM;
                            newOrdInfo3.SetGetSegment = FieldType.SegmentValue.CM;
                        }

                        //ULTRON-2193: Ordering client ID same for all legs
                        newOrdInfo.SetGetOrdering_client_id = txtClientId.Text.Trim();
                        newOrdInfo2.SetGetOrdering_client_id = txtClientId.Text.Trim();
                        newOrdInfo3.SetGetOrdering_client_id = txtClientId.Text.Trim();


                        // The profit and loss combos decide whether each exit price is a percent
                        // or a value difference. If the selected text matches neither string, that
                        // leg's price type is left as the new object had it.
                        if ((cmbMaxProfit.SelectedItem.ToString() == "Price diff -In %"))
                        {
                            newOrdInfo2.SetGetPriceType = FieldType.PriceTypeValue.PRICE_BY_PERCENT;
                        }
                        if ((cmbMaxProfit.SelectedItem.ToString() == "Price diff -In Value"))
                        {
                            newOrdInfo2.SetGetPriceType = FieldType.PriceTypeValue.PRICE_BY_VALUE;

                        }

                        if ((cmbMinLoss.SelectedItem.ToString() == "Price diff -In Value"))
                        {
                            newOrdInfo3.SetGetPriceType = FieldType.PriceTypeValue.PRICE_BY_VALUE;

                        }
                        if ((cmbMinLoss.SelectedItem.ToString() == "Price diff -In %"))
                        {
                            newOrdInfo3.SetGetPriceType = FieldType.PriceTypeValue.PRICE_BY_PERCENT;
                        }

                        // The main leg's price is the entered rate. The exit legs carry the
                        // max-profit and min-loss differences as prices and the leg trigger rates
                        // as triggers.
                        newOrdInfo.SetGetPrice = dbPrice;
                        newOrdInfo2.SetGetPrice = dbMaxRange;
                        newOrdInfo3.SetGetPrice = dbMinRange;

                        newOrdInfo2.SetGetTriggerPrice = dbTriggerRate1;
                        newOrdInfo3.SetGetTriggerPrice = dbTriggerRate2;


                        // Role ids of 60 and above go out on the FLIP_CC channel and lower ones on
                        // FLIP_THICK_TRD. A non-numeric role id throws and fails validation
                        // through the catch.
                        if (Int32.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                        {
                            newOrdInfo.SetGetChannel = FieldType.ChannelValue.FLIP_CC;
                            newOrdInfo2.SetGetChannel = FieldType.ChannelValue.FLIP_CC;
                            newOrdInfo3.SetGetChannel = FieldType.ChannelValue.FLIP_CC;
                        }
                        else
                        {
                            newOrdInfo.SetGetChannel = FieldType.ChannelValue.FLIP_THICK_TRD;
                            newOrdInfo2.SetGetChannel = FieldType.ChannelValue.FLIP_THICK_TRD;
                            newOrdInfo3.SetGetChannel = FieldType.ChannelValue.FLIP_THICK_TRD;
                        }

                    }
                    else
                    {
                        // The message is empty only after the offline check cleared it; otherwise
                        // it holds the prefix and the first failure text.
                        if (strmessage != "")
                        {
                            MessageBox.Show(strmessage, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }
                    }
                }
                catch
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in validating SmartPlusOrder");
                    bValid = false;
                }
            }
            else
            {
                MessageBox.Show(strmessage, MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
            return bValid;
        }

        /// <summary>
        /// True for the two products that carry a profit leg. It compares the product text, whereas
        /// GetOderConfirmation maps the product by list index.
        /// </summary>
        private bool IsOcoOrTsl()
        {
            return cmbProduct.Text == "OCO" || cmbProduct.Text == "TSL";
        }
        /// <summary>
        /// Captures the modify state first, then replaces the wrapper and all three leg objects so
        /// that ValidateOrder fills fresh ones. Nothing is sent if validation fails, and any
        /// exception is logged and swallowed.
        /// </summary>
        public void SubmitOrder()
        {
            m_Order = new OMSWrapper();
            long trandid = m_TrandId;
            double pendingqty = m_PendintQty;
            Boolean modifyOrder = m_ModifyOrder;
            newOrdInfo = new OrderInfo();
            newOrdInfo2 = new OrderInfo();
            newOrdInfo3 = new OrderInfo();
            int retVal = -1;

            try
            {



                if (this.ValidateOrder())
                {
                    

                    // With the OrderConfirm popup style on, the user must answer Yes before
                    // anything is sent. The prompt appears only when IsFaoBannedScrip returns true
                    // for the main leg; otherwise the method returns without sending.
                    if (MdiTrading.PopupStyle.Contains("OrderConfirm"))
                    {
                        List<string> oders = GetOderConfirmation(newOrdInfo, newOrdInfo2, newOrdInfo3);
                        string heading = "";
                        if (modifyOrder)
                        {
                            heading = "Modify " + MdiTrading.resources.GetString("message180");
                        }
                        else
                        {
                            heading = "New " + MdiTrading.resources.GetString("message180");
                        }

                        if (m_Order.IsFaoBannedScrip(newOrdInfo))
                        {
                            // The confirmation lists the legs as main, loss, then profit, which
                            // matches list indices 1, 3 and 2.
                            string SrtOut = oders[0] + "\nOrder           :\t" + oders[1];
                            SrtOut = SrtOut + "\nLoss Order   :\t" + oders[3];

                            if (IsOcoOrTsl())
                            {
                                SrtOut = SrtOut + "\nProfit Order :\t" + oders[2];

                            }

                            DialogResult res = MessageBox.Show(SrtOut, heading, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            if (res == DialogResult.No) return;

                        }
                        else
                        {
                            return;
                        }

                    }
                    // Legs are added as main, profit (OCO/TSL only), then loss, so the list holds
                    // two or three entries in that order.
                    List<OrderInfo> orderInfoList = new List<OrderInfo>();
                    if (modifyOrder)
                    {
                        // A modify request carries the original transaction id, the pending
                        // quantity and order type 41, on the main leg only.
                        newOrdInfo.SetGetTransID = trandid;
                        newOrdInfo.SetGetPendingQty = pendingqty;

                        newOrdInfo.SetGetOrder_type = 41;
                        orderInfoList.Add(newOrdInfo);
                        if( IsOcoOrTsl())
                        {
                            orderInfoList.Add(newOrdInfo2);
                        }
                        orderInfoList.Add(newOrdInfo3);
                        
                        retVal = m_Order.sendmodifysmartorder(orderInfoList);
                        // On a successful modify, the form's close handler runs first; the shared
                        // retVal check below then also clears and hides the form.
                        if (retVal == 0)
                        {
                            btnClose_Click(null, null);
                        }
                    }
                    else
                    {
                        orderInfoList.Add(newOrdInfo);
                        if (IsOcoOrTsl())
                        {
                            orderInfoList.Add(newOrdInfo2);
                        }
                        orderInfoList.Add(newOrdInfo3);
                        retVal = m_Order.SendSmartOrder(orderInfoList);

                        // After a new-order send, the entered client, quantity, lot, symbol and
                        // rate are stored in these properties whatever retVal is.
                        ClientCode = txtClientId.Text;
                        Quantity = txtQty.Text;
                        LotZize = txtLot.Text;
                        SymbolCode = cmbSymbol.Text;
                        Price = txtPrice.Text;

                    }

                    // A return of 0 is treated as success: the form is cleared and hidden. Any
                    // other value leaves the inputs as entered.
                    if (retVal == 0)
                    {
                        ClearAll();
                        this.Visible = false;
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.ToString());
            }

        }

        /// <summary>
        /// Builds four lines of confirmation text from the filled legs: index 0 is the question
        /// naming product, exchange and symbol, 1 is the main leg, 2 is the profit leg (empty
        /// unless OCO or TSL) and 3 is the loss leg. The symbol is found by looking up the main
        /// leg's scrip code through a_ExgHelper, so ValidateOrder must have set that code first.
        /// </summary>
        public List<string> GetOderConfirmation(OrderInfo m_OrdInfoLeg1, OrderInfo m_OrdInfoLeg2, OrderInfo m_OrdInfoLeg3)
        {
            
            List<string> lstMsg = new List<string>();
            // Pre-sized to four entries so each slot can be assigned by index even when the profit
            // line stays empty.
            lstMsg.Add(""); lstMsg.Add(""); lstMsg.Add(""); lstMsg.Add("");

            string dbMaxProfit = m_OrdInfoLeg2.SetGetPrice.ToString();
            string dbMinLoss = m_OrdInfoLeg3.SetGetPrice.ToString();
            SelectedSymbol m_TradeSymbol = a_ExgHelper.GetSymbolDetails(m_OrdInfoLeg1.SetGetScripCode);

            string strProductType = "";

            // The product name here depends on list position (0 OCO, 1 COVER, 2 TSL), unlike
            // IsOcoOrTsl, which compares the text.
            switch (cmbProduct.SelectedIndex)
            {
                case 0: strProductType = "OCO";
                    break;
                case 1: strProductType = "COVER";
                    break;
                case 2: strProductType = "TSL";
                    break;
                default: strProductType = "";
                    break;
            }

            string strTemp = MdiTrading.resources.GetString("message103") + " place an " + strProductType + " order in ";
            string strExchange = m_OrdInfoLeg1.SetGetExchange.ToString();
            string strForSymbol = " for ";
            string strSymbol = a_ExgHelper.GetDisplaySymbol(m_TradeSymbol,m_TradeSymbol.strStrike).ToUpper() + "?";

            string strMessage = strTemp + strExchange + strForSymbol + strSymbol;
            lstMsg[0] = strMessage;

            string strLeg11 = m_OrdInfoLeg1.SetGetBuy_sell.ToString() + " ";
            string strLeg12 = m_OrdInfoLeg1.SetGetQty.ToString() + " QTY";
            string strLeg13 = "";
            string strLeg13Value = "";
            string strLeg14 = " for Order Type ";
            string strLeg14Value = "";

            // Only limit main legs show " @ rate"; other order types show just side, quantity and
            // order type.
            if (m_OrdInfoLeg1.SetGetPrice_cond.ToString().Equals("LMT"))
            {
                strLeg13 = " @ ";
                strLeg13Value = m_OrdInfoLeg1.SetGetPrice.ToString()+" ";
            }
            strLeg14Value = m_OrdInfoLeg1.SetGetPrice_cond.ToString();

            string strMessage1 = strLeg11 + strLeg12 + strLeg13 + strLeg13Value + strLeg14 + strLeg14Value;
            lstMsg[1] = strMessage1;
            if (IsOcoOrTsl())
            {
                string strLeg21 = m_OrdInfoLeg2.SetGetBuy_sell.ToString() + " ";
                string strLeg22 = m_OrdInfoLeg2.SetGetQty.ToString() + " QTY";
                String strPriceType;
                // A value price type is shown as "Rs" and anything else as "%", followed by a dot
                // and the difference, so a value difference of 5 reads "Rs.5".
                if (m_OrdInfoLeg2.SetGetPriceType.ToString().Equals("PRICE_BY_VALUE"))
                {
                    strPriceType = "Rs";
                }
                else
                {
                    strPriceType = "%";
                }
                // The sign follows the main leg: a BUY main order marks the profit difference (+)
                // and the loss difference (-), and a sell reverses both.
                string strLeg24 = " @ Price Difference of " + strPriceType + "." + m_OrdInfoLeg2.SetGetPrice + (m_OrdInfoLeg1.SetGetBuy_sell.ToString().Equals("BUY") == true ? " (+)" : " (-)"); ;

                string strMessage2 = strLeg21 + strLeg22 + strLeg24;
                lstMsg[2] = strMessage2;
            }

            string strLeg31 = m_OrdInfoLeg3.SetGetBuy_sell.ToString() + " ";
            string strLeg32 = m_OrdInfoLeg3.SetGetQty.ToString() + " QTY";
            String strPriceType1;
            if (m_OrdInfoLeg3.SetGetPriceType.ToString().Equals("PRICE_BY_VALUE"))
            {
                strPriceType1 = "Rs";
            }
            else
            {
                strPriceType1 = "%";
            }
            string strLeg34 = " @ Price Difference of " + strPriceType1 + "." + m_OrdInfoLeg3.SetGetPrice + (m_OrdInfoLeg1.SetGetBuy_sell.ToString().Equals("BUY") == true ? " (-)" : " (+)");

            string strMessage3 = strLeg31 + strLeg32 + strLeg34;

            lstMsg[3] = strMessage3;

            return lstMsg;
        }
        /// <summary>
        /// After each key release, trims digits typed past the exchange precision. With precision
        /// 2, "12.345" becomes "12.34" and the caret moves to the end; text without a dot is left
        /// alone.
        /// </summary>
        private void OnPrice_KeyUp(object sender, KeyEventArgs e)
        {

            TextBox LimitRate = (TextBox)sender;
            if (LimitRate.Text.Contains("."))
            {

                string[] values = LimitRate.Text.Split('.');
                if (values[1].Length > a_ExgHelper.SetGetPrecision)
                {
                    LimitRate.Text = values[0] + "." + values[1].Remove(a_ExgHelper.SetGetPrecision);
                    LimitRate.SelectionStart = LimitRate.Text.Length;
                }
            }

        }
        /// <summary>
        /// The Up and Down arrows step the rate by TICK_SIZE and rewrite it with two decimals, so
        /// 10.00 with tick 0.05 becomes 10.05 on Up. Up acts only below 9999999.99 and marks the
        /// key handled. Down subtracts only while the value is above 0, but rewrites the text
        /// either way. Empty text or a lone dot is ignored, and other unparsable text shows the
        /// format error and refocuses the box.
        /// </summary>
        private void OnPrice_KeyDown(object sender, KeyEventArgs e)
        {
            TextBox LimitRate = (TextBox)sender;

            try
            {
                if (!LimitRate.Text.Equals("") && !LimitRate.Text.Equals("."))
                {
                    LoadTickSize();
                    double strprice = System.Double.Parse(LimitRate.Text.ToString());

                    if (e.KeyCode == Keys.Up)
                    {
                        if (strprice < 9999999.99)
                        {
                            strprice = strprice + TICK_SIZE;
                            LimitRate.Text = strprice.ToString("0.00");
                            LimitRate.SelectionStart = LimitRate.TextLength;
                            e.Handled = true;
                        }
                    }

                    else if (e.KeyCode == Keys.Down)
                    {

                        if (strprice > 0)
                        {
                            strprice = strprice - TICK_SIZE;
                        }
                        LimitRate.Text = strprice.ToString("0.00");
                        LimitRate.SelectionStart = LimitRate.TextLength;
                    }
                }
            }
            catch (System.FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message178"),
                                    MdiTrading.resources.GetString("message177"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error,
                                    MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                LimitRate.Focus();
            }
        }


        /// <summary>
        /// On leaving the rate box, a tick-size failure shows its message and stops the checks but
        /// keeps the text. A DPR failure shows the message, clears the box and refocuses it.
        /// Otherwise both leg rate boxes are DPR-checked silently: a failing leg has its value and
        /// rate boxes cleared and focus moved, and one combined message names which legs failed.
        /// </summary>
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            TextBox limitRatetxt = txtPrice;

            try
            {
                bool tickValid = IsValidateTickSize(ref txtPrice, false, false);

                if (tickValid == false)
                    return;

                bool isDPRValid = ValidateDPR(ref txtPrice, true);
                if (!isDPRValid)
                {
                    txtPrice.Focus();
                    return;
                }

                // These run before the leg rates are checked, so the DPR checks see whatever they
                // leave in txtrateleg1 and txtrateleg2.
                maxprofitfill();
                minprofitfill();
                bool isLossLegDprValid  = ValidateDPR(ref txtrateleg2, false);
                bool isprofitlegdprvalid = ValidateDPR(ref txtrateleg1, false);

                if (isprofitlegdprvalid && isLossLegDprValid)
                    return;

                else if(!isLossLegDprValid)
                {
                    txtMinLossval.Text = "";
                    txtrateleg2.Text = "";

                    
                    // When only the loss leg failed, focus goes to its value box; when both
                    // failed, focus goes to the profit value box, and the block below sets it
                    // there again.
                    if(isprofitlegdprvalid)
                        txtMinLossval.Focus();
                    else
                        txtmaxproftval.Focus();
                }
                if(!isprofitlegdprvalid)
                {
                    txtmaxproftval.Text = "";
                    txtrateleg1.Text = "";
                    txtmaxproftval.Focus();
                }

                string msg="";
                // Reached only after at least one leg failed, since the both-valid case returned
                // earlier, so one of these messages is always chosen.
                if(!isprofitlegdprvalid && !isLossLegDprValid)
                {
                    msg = "Enter loss & profit leg rate in the DPR range";
                }
                else if(!isprofitlegdprvalid)
                {
                    msg = "Enter profit leg rate in the DPR range";
                }
                else if(!isLossLegDprValid)
                {
                    msg = "Enter loss leg rate in the DPR range";
                }


                if(!string.IsNullOrEmpty(msg))
                {
                    MessageBox.Show(msg,MdiTrading.resources.GetString("message29"),
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                
            }
            catch (System.FormatException)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message177"),
                                     MdiTrading.resources.GetString("message119"),
                                     MessageBoxButtons.OK,
                                     MessageBoxIcon.Error,
                                     MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                limitRatetxt.Focus();
            }
        }

        /// <summary>
        /// Returns true when the DPR check is off, or when the box parses to 0 (empty or
        /// non-numeric). Otherwise a rate at or beyond either bound fails: the box is cleared, and
        /// the message is shown only if showMessage is set. A rate exactly equal to dPRFloor or
        /// DPRCeil fails here.
        /// </summary>
        private bool ValidateDPR(ref TextBox tBox, bool showMessage)
        {
            if (!enableDPRCheck)
                return true;

            double price = 0;
            double.TryParse(tBox.Text.Trim(), out price);

            if (price != 0 && (price >= DPRCeil || price <= dPRFloor))
            {
                string strmessage = "Enter rate in the DPR range";

                if (showMessage)
                {
                    MessageBox.Show(strmessage,
                                    MdiTrading.resources.GetString("message29"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }

                tBox.Text = "";

                return false;
            }

            return true;
        }
        /// <summary>
        /// Calls LoadTickSize, then rejects a positive rate that is not an exact decimal multiple
        /// of TICK_SIZE, always showing the message. clearVal empties the box and setFocus
        /// refocuses it. Zero, empty or unparsable text passes.
        /// </summary>
        private bool IsValidateTickSize(ref TextBox tBox, bool setFocus, bool clearVal)
        {
            LoadTickSize();
            double rate = 0;
            double.TryParse(tBox.Text.Trim(), out rate);
            if ((rate > 0) && (decimal)rate % ((decimal)TICK_SIZE) != 0)
            {
                string strmessage = "Enter rate in multiples of tick size(" + TICK_SIZE + ")";
                MessageBox.Show(strmessage,
                                   MdiTrading.resources.GetString("message29"),
                                   MessageBoxButtons.OK,
                                   MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                if (clearVal)
                    tBox.Text = "";

                if (setFocus)
                    tBox.Focus();
                return false;
            }
            return true;
        }


        /// <summary>
        /// Checks a max-profit or min-loss value box. An empty box passes; otherwise the matching
        /// leg rate must parse above zero. On failure, both the leg rate and the value box are
        /// cleared, a message is shown and focus returns to the value box.
        /// </summary>
        private bool IsProfitLossPriceValid(ref TextBox tBox)
        {
            if (string.IsNullOrEmpty(tBox.Text))
                return true;

            double LegRate = 0;
            // The loss box is recognised by its control name, txtMinLossval; any other box is
            // paired with the profit rate txtrateleg1.
            bool islossTextbox = tBox.Name == "txtMinLossval";
            if (islossTextbox)
                double.TryParse(txtrateleg2.Text.Trim(), out LegRate);
            else
                double.TryParse(txtrateleg1.Text.Trim(), out LegRate);

            if (LegRate <= 0)
            {
                if (islossTextbox)
                    txtrateleg2.Text = "";
                else
                    txtrateleg1.Text = "";

                string msg = islossTextbox ?  "Enter loss rate greater than zero": "Enter profit rate greater than zero"; 

                MessageBox.Show(msg,
                                    MdiTrading.resources.GetString("message29"),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                tBox.Text = "";
                tBox.Focus();

                return false;
            }

            return true;
        }
    }
}

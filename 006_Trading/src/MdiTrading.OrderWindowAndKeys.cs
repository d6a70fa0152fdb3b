/*
 * Opens the right order entry window for a buy or sell request and handles the main form's
 * keyboard shortcuts. SetOrderWindow checks the order service and the network, then takes an
 * instrument record from whichever window has focus. If none is found it falls back to the last
 * record it remembered. It works out the exchange, applies product and permission checks, and then
 * hands the record to a venue-specific order form, the smart-plus form or the spread window.
 * InitializeSmartPlusForm rebuilds the shared smart-plus form for each such order. ProcessCmdKey
 * and MdiTrading_KeyDown turn key combinations into tab switches, watch focus, depth windows and
 * buy/sell requests, and mnuIndex_Click shows or hides an index window that it creates on first
 * use.
 */
using System;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// Represents the MDI parent form for the trading application.
    /// Handles the layout, user interactions, and control of various forms and functionalities.
    /// </summary>
    public partial class MdiTrading : System.Windows.Forms.Form
    {
        /// <summary>
        /// Entry point for order entry: m_bBuy picks the side and strProduct the product. Most
        /// rejections return silently, some set a status message and a few show a message box. The
        /// instrument record is looked up in a fixed order: chart order, MBP form, focused snap
        /// quote, TopRankings workspace, focused intraday position grid, focused position form, and
        /// finally the active workspace row.
        /// </summary>
        public void SetOrderWindow(bool m_bBuy, string strProduct)
        {
            // Set to true only when the record comes from an intraday position grid. The order
            // forms then also receive the position quantity, and the smart-plus form receives
            // OrdInfo.
            bool bIsFormPosiSquare = false;
            // Filled only from position windows. It is passed on to the smart-plus form and to the
            // NSEFO form.
            string strUsercode = "";

            // The OMS status flag is checked before the live connection, so while the service is
            // not ready the user sees the wait message rather than the network error.
            if (!b_OMSStatus)
            {
                MessageBox.Show("Wait for a moment please...", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                return;
            }
            if (!ltOMSService.GetConnectionStatus())
            {
                MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ValidateMenuEnabled can veto this side and product pair before any window lookup
            // happens.
            if (!ValidateMenuEnabled(m_bBuy, strProduct))
            {
                return;
            }

            string strFormExchg = "";
            CiRecord rec = null;
            // Can be negative. Math.Abs is applied before it reaches the NSE and BSE forms and
            // OrdInfo, but the NSEFO, NSECD and MCX forms receive the signed value.
            int iPositionQty = 0;
            CustomInfo custInfo = null;

            // These workspaces never open an order form. The check runs before HideAllOrderForm,
            // so a rejected request here leaves the current order windows untouched.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") ||
                m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;
            }

            // Runs before the record lookup, so every later rejection returns after this call has
            // already run.
            HideAllOrderForm();

            // A pending chart order takes priority over every other source. If it yields no record
            // the method returns at once, without falling back to the remembered record.
            if (objChartOrder != null)
            {
                rec = objChartOrder.getOrderDetails();
                if (rec == null)
                {
                    return;
                }
            }
            else if (faoOrderMBP == null)
            {
                // A snap quote is used only while it holds focus and its record has a non-empty
                // RIC.
                if (m_SnapQuoteFrm != null && m_SnapQuoteFrm.ContainsFocus && m_SnapQuoteFrm.m_record.p_RIC != null && !m_SnapQuoteFrm.m_record.p_RIC.Equals(""))
                {
                    rec = m_SnapQuoteFrm.m_record;
                    strFormExchg = rec.p_Exchange;
                }
                else if (m_ActiveWorkSpc.GetName().StartsWith("TopRankings"))
                {
                    strFormExchg = m_ActiveWorkSpc.m_TopRankExchange;
                }
                else
                {
                    // In non-cascade workspaces the floating intraday grid is read, and in cascade
                    // style the docked one. If the matching instance is null, rec stays null even
                    // though the other grid had focus.
                    if ((m_IntradayPosition != null && m_IntradayPosition.ContainsFocus) ||
                        (m_DockIntradayPosition != null && m_DockIntradayPosition.ContainsFocus))
                    {
                        // The workspace style is compared through its string name, so the exact
                        // text "STYLE_CASCADE" decides which instance is used.
                        if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                        {
                            if (m_IntradayPosition != null)
                            {
                                rec = m_IntradayPosition.GetActiveRow();
                                iPositionQty = m_IntradayPosition.GetQtyFromActiveRow();
                                strUsercode = m_IntradayPosition.GetUsercodeFromActiveRow();
                                bIsFormPosiSquare = true;
                            }
                        }
                        else if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE" && m_DockIntradayPosition != null)
                        {
                            rec = m_DockIntradayPosition.GetActiveRow();
                            iPositionQty = m_DockIntradayPosition.GetQtyFromActiveRow();
                            strUsercode = m_DockIntradayPosition.GetUsercodeFromActiveRow();
                            bIsFormPosiSquare = true;
                        }
                    }
                    else if ((IsOldPositionForm && ((m_PositonfrmOld != null && m_PositonfrmOld.ContainsFocus && m_PositonfrmOld.IsActivePosition) || (m_DockPositionFormOld != null && m_DockPositionFormOld.ContainsFocus && m_DockPositionFormOld.IsActivePosition))) ||
                             ((m_Positonfrm != null && m_Positonfrm.ContainsFocus && m_Positonfrm.IsActivePosition) || (m_DockPositionForm != null && m_DockPositionForm.ContainsFocus && m_DockPositionForm.IsActivePosition)))
                    {
                        // Here the client name becomes strUsercode. bIsFormPosiSquare stays false,
                        // so no position quantity is carried into the order.
                        if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE" && (IsOldPositionForm ? m_PositonfrmOld != null : m_Positonfrm != null))
                        {
                            rec = IsOldPositionForm ? m_PositonfrmOld.GetActiveRow() : m_Positonfrm.GetActiveRow();
                            strUsercode = IsOldPositionForm ? m_PositonfrmOld.GetClientName() : m_Positonfrm.GetClientName();
                        }
                        else if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE" && (IsOldPositionForm ? m_DockPositionFormOld != null : m_DockPositionForm != null))
                        {
                            rec = IsOldPositionForm ? m_DockPositionFormOld.GetActiveRow() : m_DockPositionForm.GetActiveRow();
                            strUsercode = IsOldPositionForm ? m_DockPositionFormOld.GetClientName() : m_DockPositionForm.GetClientName();
                        }
                    }
                    else
                    {
                        // When no special window has focus, the active workspace's selected row is
                        // the source.
                        rec = m_ActiveWorkSpc.GetActiveRow();
                    }

                    if (rec != null)
                    {
                        strFormExchg = rec.p_Exchange;
                    }
                }
            }
            else
            {
                // Inside an MBP form the order is built from the record that form is showing.
                rec = faoOrderMBP.m_MWrecord;
                strFormExchg = rec.p_Exchange;
            }

            // With no record found, the last one used is reused, except for MF orders, which may
            // open without an instrument.
            if ((rec == null) && (!strProduct.Equals("MF")))
            {
                rec = m_OldCirec;
            }

            // The remembered record is overwritten even with null. For example, an MF request that
            // found no record clears it, so the next non-MF request has nothing to fall back on.
            m_OldCirec = rec;

            // The remembered record's exchange always wins over an exchange chosen earlier, such
            // as the TopRankings one.
            if (m_OldCirec != null)
            {
                strFormExchg = m_OldCirec.p_Exchange;
            }


            // The default exchange is used only when nothing set an exchange and the user holds
            // membership of that venue. Otherwise the exchange stays empty and the switch rejects
            // it.
            if (strFormExchg == "" && UserDetails.m_DictionaryVenue.ContainsKey(DefaultExchange))
            {
                strFormExchg = DefaultExchange;
            }


            // The workspace's customer info is passed to every FillOrder call below.
            custInfo = m_ActiveWorkSpc.m_CustomerInfo;

            // MTF is allowed only on NSE and MCXSXCM, and BTST only on NSE, BSE and MCXSXCM. Any
            // other exchange returns with no message.
            if (strProduct.Equals("MTF") && !strFormExchg.Equals("NSE") && !strFormExchg.Equals("MCXSXCM"))
            {
                return;
            }

            if (strProduct.Equals("BTST") && !strFormExchg.Equals("NSE") && !strFormExchg.Equals("BSE") && !strFormExchg.Equals("MCXSXCM"))
            {
                return;
            }

            // MF orders are moved to NSEMF when that exchange is loaded, and the record is
            // cleared. For example, MF pressed on a focused NSE row opens the NSEMF form with no
            // instrument. If NSEMF is not loaded the request is dropped.
            if (strProduct.Equals("MF") && !strFormExchg.Equals("NSEMF"))
            {
                if (!CurrentExchanges.ContainsKey("NSEMF"))
                {
                    return;
                }
                rec = null;
                strFormExchg = "NSEMF";
            }

            // In the Googly workspace, order entry is allowed only while its hosted form is the
            // one named "GooglyForm".
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.GetName().Equals("Googly") && m_ActiveWorkSpc.m_WrkGooglyForm != null
                && !m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
            {
                return;
            }

            // Per-exchange permission codes. "V" blocks all orders: a licensed-venue entry shows a
            // "License exceeded" box, otherwise a view-only status is shown. "B" blocks sells and
            // "S" blocks buys. For example, a sell on an exchange mapped to "B" stops with the
            // no-sell status.
            if (OrdPermissionsExgs.ContainsKey(strFormExchg) && OrdPermissionsExgs[strFormExchg].Equals("V"))
            {
                if (m_ListVenueLicence.Contains(strFormExchg))
                {
                    SetStausMessage("License exceeded");
                    MessageBox.Show("License exceeded", AppName, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
                else
                {
                    SetStausMessage(resources.GetString("View only terminal"));
                    return;
                }
            }

            else if (!m_bBuy && OrdPermissionsExgs.ContainsKey(strFormExchg) && OrdPermissionsExgs[strFormExchg].Equals("B"))
            {
                SetStausMessage(resources.GetString("No sell order permission"));
                return;
            }
            else if (m_bBuy && OrdPermissionsExgs.ContainsKey(strFormExchg) && OrdPermissionsExgs[strFormExchg].Equals("S"))
            {
                SetStausMessage(resources.GetString("No buy order permission"));
                return;
            }

            // Records flagged p_AddBlankRow never open an order form.
            if (rec != null)
            {
                if (rec.p_AddBlankRow)
                {
                    return;
                }
            }
            // "SO" blocks the request here whatever its source, including a position grid.
            if (OrdPermissionsExgs.ContainsKey(strFormExchg) && OrdPermissionsExgs[strFormExchg] == "SO")
            {
                SetStausMessage("SquareOff only terminal");
                return;
            }
            // OrdInfo only ever carries the absolute position quantity. It is passed to the
            // smart-plus form only when the record came from a position grid, and null is passed
            // otherwise.
            OrderInfo OrdInfo = new OrderInfo();
            if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
            {
                if (bIsFormPosiSquare)
                {
                    OrdInfo.SetGetQty = Math.Abs(iPositionQty).ToString();
                }
            }
            // Each case first requires membership of its venue in UserDetails.m_DictionaryVenue.
            // Exchanges with no case, including an empty string, reach default and return.
            switch (strFormExchg)
            {
                //Nse Trade Window
                case "NSE":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("NSE"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    // InitializeSmartPlusForm replaces m_Smartmain, so it must run before
                    // OrderFormShow and FillOrder. Otherwise those calls would act on the old,
                    // disposed instance.
                    if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
                    {
                        InitializeSmartPlusForm(strProduct, "NSE");
                        OrderFormShow(m_Smartmain);
                        m_Smartmain.FillOrder(m_bBuy, strProduct, rec, custInfo, strUsercode, bIsFormPosiSquare ? OrdInfo : null);
                        // The extra order details are shown only to non-client users. The Tadawul
                        // and NSEMF forms call it for everyone.
                        if (!UserDetails.m_bClient)
                        {
                            m_Smartmain.OrderDetails();
                        }
                        break;
                    }

                    OrderFormShow(OrderfrmNSE);
                    // Position quantity is passed as an absolute string, so a grid quantity of -50
                    // becomes "50".
                    if (bIsFormPosiSquare)
                    {
                        OrderfrmNSE.FillOrder(m_bBuy, strProduct, rec, custInfo, Math.Abs(iPositionQty).ToString());
                    }
                    else
                    {
                        OrderfrmNSE.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    }
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmNSE.OrderDetails();
                    }
                    break;

                //BSE Trading
                case "BSE":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("BSE"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    if (strProduct.Equals("MTF"))
                    {
                        return;
                    }
                    if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
                    {
                        InitializeSmartPlusForm(strProduct, "BSE");
                        OrderFormShow(m_Smartmain);
                        m_Smartmain.FillOrder(m_bBuy, strProduct, rec, custInfo, strUsercode, bIsFormPosiSquare ? OrdInfo : null);
                        if (!UserDetails.m_bClient)
                        {
                            m_Smartmain.OrderDetails();
                        }
                        break;
                    }
                    OrderFormShow(OrderfrmBSE);
                    if (bIsFormPosiSquare)
                    {
                        OrderfrmBSE.FillOrder(m_bBuy, strProduct, rec, custInfo, Math.Abs(iPositionQty).ToString());
                    }
                    else
                    {
                        OrderfrmBSE.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    }
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmBSE.OrderDetails();
                    }
                    break;

                //NseFo Trading
                case "NSEFO":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("NSEFO"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    // Spread instruments, for which GetIsSpread returns "Y", go to the spread
                    // window with only side and record, bypassing the product and position
                    // handling.
                    if (CurrentExchanges["NSEFO"].GetIsSpread(rec) == "Y")
                    {
                        setSpreadOrderWindow(m_bBuy, rec);
                        break;
                    }

                    if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
                    {
                        InitializeSmartPlusForm(strProduct, "NSEFO");
                        OrderFormShow(m_Smartmain);
                        m_Smartmain.FillOrder(m_bBuy, strProduct, rec, custInfo, strUsercode, bIsFormPosiSquare ? OrdInfo : null);
                        if (!UserDetails.m_bClient)
                        {
                            m_Smartmain.OrderDetails();
                        }
                        break;
                    }

                    OrderFormShow(OrderfrmNSEFO);
                    if (bIsFormPosiSquare)
                    {
                        // NSEFO receives the signed position quantity and the user code from the
                        // position grid.
                        OrderfrmNSEFO.FillOrder(m_bBuy, strProduct, rec, custInfo, iPositionQty, strUsercode);
                    }
                    else
                    {
                        OrderfrmNSEFO.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    }
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmNSEFO.OrderDetails();
                    }
                    break;

                //BseFo Trading
                case "BSEFO":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("BSEFO"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    // BSEFO has no smart-plus path and never receives a position quantity.
                    OrderFormShow(OrderfrmBSEFO);
                    OrderfrmBSEFO.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmBSEFO.OrderDetails();
                    }
                    break;


                // Ncdex Trading
                case "NCDEX":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("NCDEX"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    // OCO, COVER and TSL keep their names, INTRADAY becomes COMMINTRADAY, and
                    // every other product becomes COMMODITY. The mapping runs before the spread
                    // check, but the spread window does not receive the product.
                    if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
                    {
                        strProduct = strProduct;
                    }
                    else if (strProduct == "INTRADAY")
                    {
                        strProduct = "COMMINTRADAY";
                    }
                    else
                    {
                        strProduct = "COMMODITY";
                    }

                    // The NCDEX helper is fetched from CurrentExchanges by key, which assumes that
                    // exchange is loaded whenever the user is a member.
                    ExchangeHelper objExchNCDEX = CurrentExchanges["NCDEX"];

                    if (objExchNCDEX.GetIsSpread(rec) == "Y")
                    {
                        setSpreadOrderWindow(m_bBuy, rec);
                        break;
                    }

                    if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
                    {
                        InitializeSmartPlusForm(strProduct, "NCDEX");
                        OrderFormShow(m_Smartmain);
                        m_Smartmain.FillOrder(m_bBuy, strProduct, rec, custInfo, strUsercode, bIsFormPosiSquare ? OrdInfo : null);
                        if (!UserDetails.m_bClient)
                        {
                            m_Smartmain.OrderDetails();
                        }
                        break;
                    }

                    OrderFormShow(OrderfrmNCDEX);
                    OrderfrmNCDEX.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmNCDEX.OrderDetails();
                    }
                    break;

                //Nmce Trading
                case "NMCE":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("NMCE"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    // NMCE maps every product except INTRADAY to COMMODITY, including OCO, COVER
                    // and TSL, and has no smart-plus path.
                    if (strProduct == "INTRADAY")
                    {
                        strProduct = "COMMINTRADAY";
                    }
                    else
                    {
                        strProduct = "COMMODITY";
                    }
                    OrderFormShow(OrderfrmNMCE);
                    OrderfrmNMCE.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmNMCE.OrderDetails();
                    }
                    break;

                //Tadawul trading
                case "TADAWUL":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("TADAWUL"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    OrderFormShow(OrderfrmTadawul);
                    OrderfrmTadawul.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    // Tadawul always shows order details, with no client check.
                    OrderfrmTadawul.OrderDetails();
                    break;
                //MSM trading
                case "MSM":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("MSM"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    OrderFormShow(OrderfrmMSM);
                    // The height is set after FillOrder, so 109 is the final height whatever the
                    // fill did.
                    OrderfrmMSM.FillOrder(m_bBuy, strProduct, rec, custInfo, false, "");
                    OrderfrmMSM.Height = 109;
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmMSM.OrderDetails();
                    }
                    break;

                //nsecd trading
                case "NSECD":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("NSECD"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    if (CurrentExchanges["NSECD"].GetIsSpread(rec) == "Y")
                    {
                        setSpreadOrderWindow(m_bBuy, rec);
                        break;
                    }

                    if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
                    {
                        InitializeSmartPlusForm(strProduct, "NSECD");
                        OrderFormShow(m_Smartmain);
                        m_Smartmain.FillOrder(m_bBuy, strProduct, rec, custInfo, strUsercode, bIsFormPosiSquare ? OrdInfo : null);
                        if (!UserDetails.m_bClient)
                        {
                            m_Smartmain.OrderDetails();
                        }
                        break;
                    }


                    OrderFormShow(OrderfrmNSECD);
                    if (bIsFormPosiSquare)
                    {
                        // NSECD receives the signed position quantity but no user code.
                        OrderfrmNSECD.FillOrder(m_bBuy, strProduct, rec, custInfo, iPositionQty);
                    }
                    else
                    {
                        OrderfrmNSECD.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    }
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmNSECD.OrderDetails();
                    }
                    break;
                //Mcx Sx Trading
                case "MCXSX":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("MCXSX"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    OrderFormShow(OrderfrmMCXSX);
                    OrderfrmMCXSX.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmMCXSX.OrderDetails();
                    }
                    break;

                //Mcx Trading
                case "MCX":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("MCX"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    // Same product mapping as NCDEX: smart-plus products are kept, INTRADAY
                    // becomes COMMINTRADAY, and the rest become COMMODITY.
                    if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
                    {
                        strProduct = strProduct;
                    }
                    else if (strProduct == "INTRADAY")
                    {
                        strProduct = "COMMINTRADAY";
                    }
                    else
                    {
                        strProduct = "COMMODITY";
                    }

                    if (CurrentExchanges["MCX"].GetIsSpread(rec) == "Y")
                    {
                        setSpreadOrderWindow(m_bBuy, rec);
                        break;
                    }
                    if (strProduct == "OCO" || strProduct == "COVER" || strProduct == "TSL")
                    {
                        InitializeSmartPlusForm(strProduct, "MCX");
                        OrderFormShow(m_Smartmain);
                        m_Smartmain.FillOrder(m_bBuy, strProduct, rec, custInfo, strUsercode, bIsFormPosiSquare ? OrdInfo : null);
                        if (!UserDetails.m_bClient)
                        {
                            m_Smartmain.OrderDetails();
                        }
                        break;
                    }

                    OrderFormShow(OrderfrmMCX);
                    if (bIsFormPosiSquare)
                    {
                        OrderfrmMCX.FillOrder(m_bBuy, strProduct, rec, custInfo, iPositionQty);
                    }
                    else
                    {
                        OrderfrmMCX.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    }
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmMCX.OrderDetails();
                    }
                    break;

                //Mutual Fund Trading
                case "NSEMF":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("NSEMF"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    OrderFormShow(OrderfrmNSEMF);
                    // The NSEMF form takes no product, and rec is null when the request was
                    // switched over from MF.
                    OrderfrmNSEMF.FillOrder(m_bBuy, rec, custInfo);
                    OrderfrmNSEMF.OrderDetails();
                    break;

                //Dgcx Trading
                case "DGCX":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("DGCX"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    OrderFormShow(OrderfrmDGCX);
                    OrderfrmDGCX.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmDGCX.OrderDetails();
                    }
                    break;

                //Mcx Sx fo Trading
                case "MCXSXFO":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    OrderFormShow(OrderfrmMCXSXFO);
                    OrderfrmMCXSXFO.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmMCXSXFO.OrderDetails();
                    }
                    break;

                //Mcx Sx CM Trading
                case "MCXSXCM":
                    if (!UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM"))
                    {
                        SetStausMessage(resources.GetString("No venue membership"));
                        return;
                    }
                    OrderFormShow(OrderfrmMCXSXCM);
                    OrderfrmMCXSXCM.FillOrder(m_bBuy, strProduct, rec, custInfo);
                    if (!UserDetails.m_bClient)
                    {
                        OrderfrmMCXSXCM.OrderDetails();
                    }

                    break;
                // Unknown exchanges are dropped silently after the earlier windows were hidden.
                default:
                    {
                        return;
                    }
            }


        }

        /// <summary>
        /// Rebuilds the shared smart-plus form for one product type and venue. It closes and
        /// disposes the current instance, so m_Smartmain must be non-null on entry. The closing
        /// handler and the MDI parent are attached again because the new instance starts without
        /// them.
        /// </summary>
        public void InitializeSmartPlusForm(string pType, string venue)
        {
            m_Smartmain.Close();
            m_Smartmain.Dispose();
            m_Smartmain = null;
            m_Smartmain = new OrderSmartPlus(this, false, pType, venue);
            m_Smartmain.FormClosing += new FormClosingEventHandler(m_newSmartmain_FormClosing);
            m_Smartmain.MdiParent = this;
        }
        /// <summary>
        /// Escape in any toolbar combo moves focus to the active workspace's market watch grid.
        /// Returning true consumes the key so the combo never sees it. All other keys go to the
        /// base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                if (tscmbExchange.Focused || tscmbInstType.Focused || tscmbScripCode.Focused || tscmbSymbol.Focused || tscmbExpDate.Focused || tscmbStrike.Focused || tscmbOptType.Focused || tscmbCompany.Focused || tscmbSeries.Focused)
                {
                    if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                    {
                        m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Keyboard shortcuts for the main form. Each branch returns after the first match, so the
        /// order of checks decides which combination wins. Modifier combinations are tested before
        /// the bare F5 and F6 keys.
        /// </summary>
        public void MdiTrading_KeyDown(Object sender, KeyEventArgs e)
        {
            // Alt+1 always selects the first tab. Alt+n for n from 2 to 9 selects tab n-1 only
            // when more than n-1 tabs exist. For example, Alt+3 with two tabs changes nothing, but
            // the key is still treated as handled by the return.
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D1) || (e.KeyCode == Keys.NumPad1))
                {
                    tabWorkspace.SelectedIndex = 0;
                    return;
                }
            }
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D2) || (e.KeyCode == Keys.NumPad2))
                {
                    if (tabWorkspace.Controls.Count > 1)
                    {
                        tabWorkspace.SelectedIndex = 1;
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D3) || (e.KeyCode == Keys.NumPad3))
                {
                    if (tabWorkspace.Controls.Count > 2)
                    {
                        tabWorkspace.SelectedIndex = 2;
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D4) || (e.KeyCode == Keys.NumPad4))
                {
                    if (tabWorkspace.Controls.Count > 3)
                    {
                        tabWorkspace.SelectedIndex = 3;
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D5) || (e.KeyCode == Keys.NumPad5))
                {
                    if (tabWorkspace.Controls.Count > 4)
                    {
                        tabWorkspace.SelectedIndex = 4;
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D6) || (e.KeyCode == Keys.NumPad6))
                {
                    if (tabWorkspace.Controls.Count > 5)
                    {
                        tabWorkspace.SelectedIndex = 5;
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D7) || (e.KeyCode == Keys.NumPad7))
                {
                    if (tabWorkspace.Controls.Count > 6)
                    {
                        tabWorkspace.SelectedIndex = 6;
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D8) || (e.KeyCode == Keys.NumPad8))
                {
                    if (tabWorkspace.Controls.Count > 7)
                    {
                        tabWorkspace.SelectedIndex = 7;
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                if ((e.KeyCode == Keys.D9) || (e.KeyCode == Keys.NumPad9))
                {
                    if (tabWorkspace.Controls.Count > 8)
                    {
                        tabWorkspace.SelectedIndex = 8;
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                // Alt+B, Alt+N and Alt+A all pass the key event to AddSymbolToWatch and then move
                // focus back to the watch grid when one exists.
                if ((e.KeyCode == Keys.B) || (e.KeyCode == Keys.N))
                {
                    m_ActiveWorkSpc.AddSymbolToWatch(e);
                    e.Handled = true;
                    if (m_ActiveWorkSpc.GetWatch() != null)
                    {
                        m_ActiveWorkSpc.GetWatch().fgcMarketAll.Focus();
                    }
                    return;
                }
            }
            if (e.Alt)
            {
                if (e.KeyCode == Keys.A)
                {
                    m_ActiveWorkSpc.AddSymbolToWatch(e);
                    e.Handled = true;
                    if (m_ActiveWorkSpc.GetWatch() != null)
                    {
                        m_ActiveWorkSpc.GetWatch().fgcMarketAll.Focus();
                    }
                    return;
                }
            }
            // Ctrl+F5 sets chkpd before opening the position window. It is tested before the plain
            // F5 checks, which would otherwise also match.
            if (e.Control)
            {
                if (e.KeyCode == Keys.F5)
                {
                    chkpd = true;
                    this.mnuPosition_Click(null, null);
                    e.Handled = true;
                    return;
                }
            }
            // The numeric keypad plus and minus keys raise the buy and sell menu handlers.
            if (e.KeyCode == Keys.Add)
            {
                this.OnMnu_Buy(null, null);
                e.Handled = true;
                return;
            }
            if (e.KeyCode == Keys.Subtract)
            {
                this.OnMnu_Sell(null, null);
                e.Handled = true;
                return;
            }
            // On a TADAWUL or MSM row, F5 opens the Tadawul market-by-order window. For any other
            // row it falls through to the MBP window below.
            if (e.KeyCode == Keys.F5)
            {
                if (m_ActiveWorkSpc.GetActiveRow() != null)
                {
                    if (m_ActiveWorkSpc.GetActiveRow().p_Exchange.Equals("TADAWUL") || m_ActiveWorkSpc.GetActiveRow().p_Exchange.Equals("MSM"))
                    {
                        setMBOFormTadawul(m_ActiveWorkSpc.GetActiveRow());
                        e.Handled = true;
                        return;
                    }
                }
            }
            // Shift+F6 opens the MBA window. It must be tested before the plain F6 check, which
            // ignores modifiers.
            if (e.Shift)
            {
                if (e.KeyCode == Keys.F6)
                {
                    setMBAForm();
                    e.Handled = true;
                    return;
                }
            }
            if ((e.KeyCode == Keys.F5) || (e.KeyCode == Keys.F6))
            {
                setMBPForm();
                e.Handled = true;
                return;
            }
            // Ctrl+E jumps to the exchange combo to start entering a symbol.
            if (e.Control)
            {
                if (e.KeyCode == Keys.E)
                {
                    tscmbExchange.Focus();
                    e.Handled = true;
                    return;
                }
            }
            // Escape from these toolbar combos returns focus to the market watch grid.
            // ProcessCmdKey also handles Company and Series, and usually consumes Escape first.
            if (e.KeyCode == Keys.Escape)
            {
                if (tscmbExchange.Focused || tscmbInstType.Focused || tscmbScripCode.Focused || tscmbSymbol.Focused ||
                    tscmbExpDate.Focused || tscmbStrike.Focused || tscmbOptType.Focused)
                {
                    if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                    {
                        m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                    }
                    return;
                }
            }
            // In the MiniWatch workspace, Ctrl+1, Ctrl+2 and Ctrl+3 focus the first, second and
            // third watch forms in m_wrkSpcForms. Each is cast to Watch, so those slots must hold
            // Watch forms. The method returns here for every MiniWatch key.
            if (m_ActiveWorkSpc.m_wrkSpcName.Equals("MiniWatch"))
            {
                if (e.Control)
                {
                    if ((e.KeyCode == Keys.D1) || (e.KeyCode == Keys.NumPad1))
                    {
                        Watch objWatch1 = (Watch)m_ActiveWorkSpc.m_wrkSpcForms[0];

                        // Only grids with more than one row are focused. A selection on row 0
                        // moves to row 1, and the column toggles: ColSel 1 selects column 0, and
                        // any other ColSel selects column 1.
                        if (objWatch1.fgcMarketAll.Rows > 1)
                        {
                            objWatch1.fgcMarketAll.Focus();
                            objWatch1.SetActiveWatch();
                            if (objWatch1.fgcMarketAll.RowSel == 0)
                            {
                                objWatch1.fgcMarketAll.RowSel = 1;
                            }
                            objWatch1.fgcMarketAll.Select(objWatch1.fgcMarketAll.RowSel, objWatch1.fgcMarketAll.ColSel == 1 ? 0 : 1);
                            e.Handled = true;
                        }
                        return;
                    }
                }
                if (e.Control)
                {
                    if ((e.KeyCode == Keys.D2) || (e.KeyCode == Keys.NumPad2))
                    {
                        Watch objWatch2 = (Watch)m_ActiveWorkSpc.m_wrkSpcForms[1];

                        if (objWatch2.fgcMarketAll.Rows > 1)
                        {
                            objWatch2.SetActiveWatch();
                            objWatch2.fgcMarketAll.Focus();
                            if (objWatch2.fgcMarketAll.RowSel == 0)
                            {
                                objWatch2.fgcMarketAll.RowSel = 1;
                            }
                            objWatch2.fgcMarketAll.Select(objWatch2.fgcMarketAll.RowSel, objWatch2.fgcMarketAll.ColSel == 1 ? 0 : 1);
                            e.Handled = true;
                        }
                        return;
                    }
                }
                if (e.Control)
                {
                    if ((e.KeyCode == Keys.D3) || (e.KeyCode == Keys.NumPad3))
                    {
                        Watch objWatch3 = (Watch)m_ActiveWorkSpc.m_wrkSpcForms[2];

                        if (objWatch3.fgcMarketAll.Rows > 1)
                        {
                            objWatch3.SetActiveWatch();
                            objWatch3.fgcMarketAll.Focus();
                            if (objWatch3.fgcMarketAll.RowSel == 0)
                            {
                                objWatch3.fgcMarketAll.RowSel = 1;
                            }
                            objWatch3.fgcMarketAll.Select(objWatch3.fgcMarketAll.RowSel, objWatch3.fgcMarketAll.ColSel == 1 ? 0 : 1);
                            e.Handled = true;
                        }
                    }
                }
                return;
            }
        }

        /// <summary>
        /// Adds a symbol only in the workspaces named exactly "MultiView" or "Market Map". Other
        /// workspaces ignore the menu item.
        /// </summary>
        private void AddSymbolToMultiView_Click(System.Object sender, System.EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName() == "MultiView")
            {
                m_ActiveWorkSpc.OnMultiView_SymbolAdd();
            }
            else if (m_ActiveWorkSpc.GetName() == "Market Map")
            {
                m_ActiveWorkSpc.OnMultiMarketView_SymbolAdd();
            }

        }

        /// <summary>
        /// Toggles the index window. The check mark flips first and then decides visibility. The
        /// window is built on the first click and later clicks reuse it.
        /// </summary>
        private void mnuIndex_Click(object sender, EventArgs e)
        {
            mnuIndex.Checked = !mnuIndex.Checked;
            if (m_IndexFrm == null)
            {


                m_IndexFrm = new Index(this, true);
                // The Arabic layout is applied before the saved design and columns are loaded.
                if (Arabic == true)
                {
                    changeFormLayout(m_IndexFrm, true);
                }
                m_IndexFrm.SetFormDesign("IndexFrm");
                m_IndexFrm.ShowAllColumns(strExg);
                RecalcLayout(m_IndexFrm);
                m_IndexFrm.FormClosing += new FormClosingEventHandler(IndexWindow_FormClosing);
                // The saved index report is loaded before the initial subscriptions. The stored
                // form properties are loaded last, so they apply after all setup.
                SaveAndRestore3 objIndiceViewSaveNRestore = new SaveAndRestore3();
                objIndiceViewSaveNRestore.LoadIndexViewReport(ref m_arDisReportRec);
                m_IndexFrm.InitialSubscribe();
                m_IndexFrm.CreateLastUpdateLabel();
                m_IndexFrm.LUTSubscribe();
                objIndiceViewSaveNRestore.LoadFormProperties(m_IndexFrm);
            }
            // When the window is shown it also calls RemoveEvents for the current exchange and is
            // brought to the front. When it is hidden it is kept, not closed.
            if (mnuIndex.Checked == true)
            {
                m_IndexFrm.Visible = true;
                m_IndexFrm.RemoveEvents(strExg);
                m_IndexFrm.BringToFront();
            }
            else
            {
                m_IndexFrm.Visible = false;
            }
        }
    }
}

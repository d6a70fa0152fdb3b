/*
 * Opens buy and sell order-entry windows for the trading main form, and hides them again. The menu
 * handlers check the OMS link and then hand off to SetOrderWindow. One overload works out the
 * instrument and exchange from whichever window is active; the other takes them from a record the
 * caller passes in. Both run the same gates in a fixed order (OMS readiness, connection, menu
 * state, workspace type, product-to-exchange rules, the per-exchange permission code, venue
 * membership), then show, fill and detail the exchange's order form. The first overload remembers
 * the last record it used in m_OldCirec for later calls.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Win32;
using System.ComponentModel;

using System.Web.Services.Protocols;
using Charts;
using AutoUpdaterLib;
using System.Data;
using System.Security;
using System.Net.NetworkInformation;
using PluginInterface;
using C1.Win.C1FlexGrid;
using Apache.NMS;
using Apache.NMS.ActiveMQ;
using BWMon;
using OMSMessagingAPI.Services;


namespace Trading {   
    public partial class MdiTrading : System.Windows.Forms.Form {

        /// <summary>
        /// Sell handler for the "CASH" product. While ltOMSService reports no connection it shows
        /// an information box and stops; otherwise it passes sell (false) and "CASH" to the
        /// two-argument SetOrderWindow overload.
        /// </summary>
        void mnuSellCash_Click(object sender, EventArgs e)
        {
            // Testing the connection here means the user gets the message before any order-window
            // logic runs.
            if (!ltOMSService.GetConnectionStatus())
            {
                MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            SetOrderWindow(false, "CASH");
        }

        /// <summary>
        /// on click of the sell margin menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mnuSellMargin_Click(object sender, EventArgs e)
        {
            // Same guard as the cash sell handler. MessageBoxIcon.Asterisk has the same value as
            // Information, so the box looks identical; only the product differs.
            if (!ltOMSService.GetConnectionStatus())
            {
                MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // "INTRADAY" is the product string that the NCDEX, NMCE and MCX cases below rename to
            // "COMMINTRADAY".
            SetOrderWindow(false, "INTRADAY");
        }

        /// <summary>
        /// On click of the buy margin menu item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void mnuBuyMargin_Click(object sender, EventArgs e)
        {
            // Buy intraday guard. The refusal is shown as an error box titled "Error", not the
            // "Info" box used by the sell handlers.
            if (!ltOMSService.GetConnectionStatus())
            {
                MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // true selects buy. The permission checks treat the sides differently: code "S" blocks
            // buys and code "B" blocks sells.
            SetOrderWindow(true, "INTRADAY");
        }

        /// <summary>
        /// Method used to show the respective order window based on the chart or MBP order
        /// </summary>
        /// <param name="m_bBuy"></param>
        /// <param name="strProduct"></param>
        public void SetOrderWindow(bool m_bBuy, string strProduct, string qty, string price,string venue)
        {
            // The OMS-ready flag is tested before the live connection. While it is false the user
            // only sees a wait message, shown with msgOptions passed as the MessageBoxOptions
            // argument.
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
            // ValidateMenuEnabled receives both the side and the product, so a menu entry disabled
            // for that pair ends the call here with no further message.
            if (!(ValidateMenuEnabled(m_bBuy, strProduct)))
            {
                return;
            }

            // strExg starts empty so the DefaultExchange fallback below can tell that no source
            // supplied an exchange. objrec and custDetails stay null unless a branch fills them.
            String strExg = "";           
            CiRecord objrec = null;
            CustomInfo custDetails = null;

            // No order window opens from the start page, customer care or technical analysis
            // workspaces. StartsWith also matches workspace names that have a suffix after these
            // words.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;                
            }
            
            // The record comes from the first source that applies: an open chart order, then the
            // FAO market-by-price window, then a focused snapshot quote, a TopRankings workspace,
            // a focused intraday position grid, or finally the active workspace row. The chart
            // branch leaves strExg empty; it is filled from the same record once that record is
            // stored in m_OldCirec below.
            if (objChartOrder != null)
            {
                //Chart Window buy/sell order
                objrec = objChartOrder.getOrderDetails();
                // A chart without a symbol gives no record and ends the request, so the m_OldCirec
                // fallback used by the other sources is skipped.
                if (objrec == null)
                {// when the active form is chart form and chart symbol is null
                    return;
                }
            }
            else if (faoOrderMBP == null)
            {
                // The snapshot quote wins only while it holds focus and has a non-empty RIC, so an
                // empty snapshot window does not hide the workspace row.
                if (m_SnapQuoteFrm != null && m_SnapQuoteFrm.ContainsFocus && m_SnapQuoteFrm.m_record.p_RIC != null && !m_SnapQuoteFrm.m_record.p_RIC.Equals(""))
                {
                    objrec = m_SnapQuoteFrm.m_record;
                    strExg = objrec.p_Exchange;
                }
                else if (m_ActiveWorkSpc.GetName().StartsWith("TopRankings"))
                {
                    // TopRankings supplies an exchange but no record. objrec then falls back to
                    // m_OldCirec, and if a record is remembered, its exchange replaces this one.
                    // Example: TopRankings on "BSE" with a remembered "NSE" record opens the NSE
                    // form for that record.
                    strExg = m_ActiveWorkSpc.m_TopRankExchange;
                }
                else
                {
                    // && binds tighter than ||, so this reads as (floating grid focused and
                    // active) or (docked grid focused and active).
                    if ((m_IntradayPosition != null) && (m_IntradayPosition.ContainsFocus) && (m_IntradayPosition.IsActiveIntraDay == true) || (m_DockIntradayPosition != null) && (m_DockIntradayPosition.ContainsFocus) && (m_DockIntradayPosition.IsActiveIntraDay))
                    {
                        // The grid is picked by workspace layout, not by which grid has focus: a
                        // non-cascade layout reads m_IntradayPosition and cascade reads
                        // m_DockIntradayPosition. If the grid picked is null, objrec stays null
                        // and the m_OldCirec fallback applies.
                        if ((m_ActiveWorkSpc.m_wrkSpcStyle).ToString() != "STYLE_CASCADE")
                        {
                            if (m_IntradayPosition != null)
                            {
                                objrec = m_IntradayPosition.GetActiveRow();
                            }
                        }
                        else
                        {
                            if ((m_ActiveWorkSpc.m_wrkSpcStyle).ToString() == "STYLE_CASCADE" && m_DockIntradayPosition != null)
                            {
                                objrec = m_DockIntradayPosition.GetActiveRow();
                            }
                        }
                    }
                    else
                    {
                        // Default source is the active workspace's selected row. The null check
                        // below covers a workspace that returns no row.
                        objrec = m_ActiveWorkSpc.GetActiveRow();                       
                    }
                    // A record found here sets the exchange. Without one, strExg stays empty for
                    // the fallbacks below.
                    if (objrec != null)
                    {
                        strExg = objrec.p_Exchange;
                    }

                }
            }
            else
            {//FAO MBP Window buy/sell order
                // The FAO MBP window supplies its market-watch record directly, and p_Exchange is
                // read at once, so this branch needs m_MWrecord to be non-null.
                objrec = faoOrderMBP.m_MWrecord;
                strExg = objrec.p_Exchange;
            }
            // With no record, the last one used is reused, except for "MF", which has to open
            // without an instrument.
            if (objrec == null && !(strProduct.Equals("MF")))
            {
                objrec = m_OldCirec;
            }
            // m_OldCirec is overwritten on every call that reaches this line, even if a later
            // check rejects the order; for "MF" with no record it is cleared to null. A non-null
            // remembered record's exchange then takes precedence over any exchange found earlier.
            m_OldCirec = objrec;
            if (m_OldCirec != null)
            {
                strExg = m_OldCirec.p_Exchange;
            }
            // DefaultExchange is used only when nothing supplied an exchange and the user holds
            // membership for that venue. Otherwise strExg stays "" and no switch case below
            // matches.
            if (strExg == "" && UserDetails.m_DictionaryVenue.ContainsKey(DefaultExchange))
            {
                strExg = DefaultExchange;
            }

            // Customer info always comes from the active workspace, whichever window supplied the
            // record.
            custDetails = m_ActiveWorkSpc.m_CustomerInfo;


            //Checks for disabled product
            if (strProduct.Equals("MTF") && (!strExg.Equals("NSE") && !strExg.Equals("MCXSXCM")))
            {
                return;
            }
            if (strProduct.Equals("BTST") && (!strExg.Equals("NSE") && !strExg.Equals("BSE") && !strExg.Equals("MCXSXCM")))
            {
                return;
            }
            // A mutual-fund request on another exchange is redirected to "NSEMF" with no record
            // when "NSEMF" is in CurrentExchanges, and dropped otherwise. Example: "MF" from an
            // "NSE" row opens an empty NSEMF form.
            if (strProduct.Equals("MF") && !strExg.Equals("NSEMF"))
            {
                if (!CurrentExchanges.ContainsKey("NSEMF"))
                    return;
                objrec = null;
                strExg = "NSEMF";
            }
            // In the Googly workspace, orders open only when its hosted form is the one named
            // "GooglyForm".
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.GetName().Equals("Googly") && m_ActiveWorkSpc.m_WrkGooglyForm != null && !m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
            {
                return;
            }

            // A non-empty venue argument replaces the derived exchange before the permission checks.
            if (venue != "")
                strExg = venue;

            // OrdPermissionsExgs holds one code per exchange; an exchange with no entry has no
            // limits. "V" blocks both sides. If the exchange is also in m_ListVenueLicence, this
            // is reported as "License exceeded" in a message box as well as on the status line.
            if (OrdPermissionsExgs.ContainsKey(strExg) && OrdPermissionsExgs[strExg].Equals("V"))
            {
                if (m_ListVenueLicence.Contains(strExg))
                {
                    SetStausMessage("License exceeded");
                    MessageBox.Show("License exceeded", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    SetStausMessage(resources.GetString("View only terminal"));
                }
                return;
            }
            // Code "B" permits buys only, so a sell stops here.
            if (!m_bBuy && OrdPermissionsExgs.ContainsKey(strExg) && OrdPermissionsExgs[strExg].Equals("B"))
            {
                SetStausMessage(resources.GetString("No sell order permission"));
                return;
            }
            // Code "S" permits sells only, so a buy stops here.
            if (m_bBuy && OrdPermissionsExgs.ContainsKey(strExg) && OrdPermissionsExgs[strExg].Equals("S"))
            {
                SetStausMessage(resources.GetString("No buy order permission"));
                return;
            }


                // A grid's blank placeholder row carries no instrument, so no order window opens
                // for it.
                if (objrec != null && objrec.p_AddBlankRow)
                {
                    return;
                }





                // "SO" marks a square-off-only terminal. This check comes after the blank-row
                // test, so a blank row returns with no message even on such a terminal.
                if (OrdPermissionsExgs.ContainsKey(strExg) && OrdPermissionsExgs[strExg] == "SO")
                {
                    SetStausMessage("SquareOff only terminal");
                    return;
                }

                // A non-empty venue argument overrides the exchange worked out above. The same
                // override was applied before the permission checks, so they ran against this
                // venue. A null venue is not equal to "" and would also replace
                // strExg, which leaves no case to match.
                if (venue != "")
                    strExg = venue;

                // There is no default case: an exchange outside this list, including "", ends the
                // call with no window and no message.
                switch (strExg)
                {
                    // Every case has the same shape. The user must hold membership for the venue
                    // in UserDetails.m_DictionaryVenue. OrderFormShow then brings up that
                    // exchange's form, and FillOrder loads side, product, record, customer,
                    // quantity and price.
                    case "NSE":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NSE")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmNSE);
                            OrderfrmNSE.FillOrder(m_bBuy, strProduct, objrec, custDetails,qty,price);


                            // With UserDetails.m_bClient true the OrderDetails call is skipped, so
                            // client logins get the filled form only.
                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNSE.OrderDetails();
                            }
                        }
                        break;

                    case "BSE":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("BSE")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            // "MTF" is refused for BSE even after the product checks above. It can
                            // reach this point when a "BSE" venue argument replaced a derived
                            // "NSE" that had passed the MTF rule.
                            if (strProduct.Equals("MTF")) { return; }
                            OrderFormShow(OrderfrmBSE);
                            OrderfrmBSE.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty,price);


                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmBSE.OrderDetails();
                            }
                        }
                        break;

                    case "NSEFO":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NSEFO")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmNSEFO);
                            OrderfrmNSEFO.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNSEFO.OrderDetails();
                            }
                        }
                        break;

                    case "BSEFO":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("BSEFO")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmBSEFO);
                            OrderfrmBSEFO.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);


                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmBSEFO.OrderDetails();
                            }
                        }
                        break;

                    case "NCDEX":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NCDEX")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            // These venues use their own product names. "INTRADAY" becomes
                            // "COMMINTRADAY", and every other product, "CASH" included, becomes
                            // "COMMODITY". Reassigning the parameter affects only this call.
                            if (strProduct == "INTRADAY")
                            {
                                strProduct = "COMMINTRADAY";
                            }
                            else
                            {
                                strProduct = "COMMODITY";
                            }
                            OrderFormShow(OrderfrmNCDEX);
                            OrderfrmNCDEX.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNCDEX.OrderDetails();
                            }
                        }
                        break;

                    case "NMCE":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NMCE")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            // Same product renaming as the NCDEX case.
                            if (strProduct == "INTRADAY")
                            {
                                strProduct = "COMMINTRADAY";
                            }
                            else
                            {
                                strProduct = "COMMODITY";
                            }
                            OrderFormShow(OrderfrmNMCE);
                            OrderfrmNMCE.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNMCE.OrderDetails();
                            }
                        }
                        break;
                    case "TADAWUL":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("TADAWUL")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmTadawul);
                            // The Tadawul form takes no quantity or price, and OrderDetails runs
                            // for client users too.
                            OrderfrmTadawul.FillOrder(m_bBuy, strProduct, objrec, custDetails);
                            OrderfrmTadawul.OrderDetails();
                        }
                        break;

                    case "MSM":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MSM")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmMSM);
                            // The MSM form gets false and "" in place of quantity and price, so
                            // values supplied by the caller are not passed on.
                            OrderfrmMSM.FillOrder(m_bBuy, strProduct, objrec, custDetails, false, "");

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMSM.OrderDetails();
                            }
                        }
                        break;

                    case "NSECD":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NSECD")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmNSECD);
                            OrderfrmNSECD.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);


                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNSECD.OrderDetails();
                            }
                        }
                        break;

                    case "MCXSX":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MCXSX")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmMCXSX);
                            OrderfrmMCXSX.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);


                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMCXSX.OrderDetails();
                            }
                        }
                        break;

                    case "MCX":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MCX")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            // Same commodity product renaming as NCDEX and NMCE.
                            if (strProduct == "INTRADAY")
                                strProduct = "COMMINTRADAY";
                            else
                                strProduct = "COMMODITY";

                            OrderFormShow(OrderfrmMCX);
                            OrderfrmMCX.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMCX.OrderDetails();
                            }
                        }
                        break;

                    case "NSEMF":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NSEMF")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmNSEMF);
                            // The mutual-fund form receives no product, quantity or price; objrec
                            // is null when the "MF" redirection above applied. OrderDetails runs
                            // for every user type.
                            OrderfrmNSEMF.FillOrder(m_bBuy, objrec, custDetails);
                            OrderfrmNSEMF.OrderDetails();
                        }
                        break;

                    case "DGCX":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("DGCX")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmDGCX);
                            // The DGCX fill takes no quantity or price.
                            OrderfrmDGCX.FillOrder(m_bBuy, strProduct, objrec, custDetails);
                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmDGCX.OrderDetails();
                            }
                        }
                        break;

                    case "MCXSXFO":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmMCXSXFO);
                            OrderfrmMCXSXFO.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMCXSXFO.OrderDetails();
                            }
                        }
                        break;

                    case "MCXSXCM":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmMCXSXCM);
                            OrderfrmMCXSXCM.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);
                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMCXSXCM.OrderDetails();
                            }
                        }
                        break;

                }
        }

        /// <summary>
        /// Method used to show the respective order window based on RIC
        /// </summary>
        /// <param name="m_bBuy"></param>
        /// <param name="strProduct"></param>
        public void SetOrderWindow(bool m_bBuy, string strProduct, string qty, string price, CiRecord objrec)
        {
            // Same gates and exchange switch as the venue overload, but instrument and exchange
            // come from the caller's record. No window focus is inspected, and m_OldCirec is
            // neither read nor updated.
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
            if (!(ValidateMenuEnabled(m_bBuy, strProduct)))
            {
                return;
            }

            String strExg = "";
            CustomInfo custDetails = null;


                // The exchange comes from m_strExchange, not the p_Exchange property the other
                // overload reads. It is read before the workspace check, so objrec must be
                // non-null on entry.
                strExg = objrec.m_strExchange;

            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care")
                || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;
            }

            // Same fallback: DefaultExchange only when the record has no exchange and the user
            // holds that venue's membership.
            if (strExg == "" && UserDetails.m_DictionaryVenue.ContainsKey(DefaultExchange))
            {
                strExg = DefaultExchange;
            }
            custDetails = m_ActiveWorkSpc.m_CustomerInfo;

            // Same product limits. This overload takes no venue argument, so they test the
            // exchange that is actually switched on.
            if (strProduct.Equals("MTF") && (!strExg.Equals("NSE") && !strExg.Equals("MCXSXCM")))
            {
                return;
            }
            if (strProduct.Equals("BTST") && (!strExg.Equals("NSE") && !strExg.Equals("BSE") && !strExg.Equals("MCXSXCM")))
            {
                return;
            }
            // The "MF" redirection discards the caller's record as well, so the mutual-fund form
            // opens empty.
            if (strProduct.Equals("MF") && !strExg.Equals("NSEMF"))
            {
                if (!CurrentExchanges.ContainsKey("NSEMF"))
                    return;
                objrec = null;
                strExg = "NSEMF";
            }

            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.GetName().Equals("Googly") && m_ActiveWorkSpc.m_WrkGooglyForm != null && !m_ActiveWorkSpc.m_WrkGooglyForm.Name.Equals("GooglyForm"))
            {
                return;
            }

            // Permission codes are checked in the same order as in the venue overload: "V", then
            // "B" for sells, then "S" for buys.
            if (OrdPermissionsExgs.ContainsKey(strExg) && OrdPermissionsExgs[strExg].Equals("V"))
            {
                if (m_ListVenueLicence.Contains(strExg))
                {
                    SetStausMessage("License exceeded");
                    MessageBox.Show("License exceeded", AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    SetStausMessage(resources.GetString("View only terminal"));
                }
                return;

            }
            if (!m_bBuy && OrdPermissionsExgs.ContainsKey(strExg) && OrdPermissionsExgs[strExg].Equals("B"))
            {
                SetStausMessage(resources.GetString("No sell order permission"));
                return;
            }
            if (m_bBuy && OrdPermissionsExgs.ContainsKey(strExg) && OrdPermissionsExgs[strExg].Equals("S"))
            {
                SetStausMessage(resources.GetString("No buy order permission"));
                return;
            }
            
                // Blank placeholder rows are refused before the square-off-only check, as above.
                if (objrec != null && objrec.p_AddBlankRow)
                {
                    return;
                }

                if (OrdPermissionsExgs.ContainsKey(strExg) && OrdPermissionsExgs[strExg] == "SO")
                {
                    SetStausMessage("SquareOff only terminal");
                    return;
                }

                // No default case here either: an unlisted or empty exchange returns with no
                // window and no message.
                switch (strExg)
                {
                    case "NSE":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NSE")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmNSE);
                            OrderfrmNSE.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);


                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNSE.OrderDetails();
                            }
                        }
                        break;

                    case "BSE":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("BSE")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            if (strProduct.Equals("MTF")) { return; }
                            OrderFormShow(OrderfrmBSE);
                            OrderfrmBSE.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);


                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmBSE.OrderDetails();
                            }
                        }
                        break;

                    case "NSEFO":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NSEFO")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmNSEFO);
                            OrderfrmNSEFO.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNSEFO.OrderDetails();
                            }
                        }
                        break;

                    case "BSEFO":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("BSEFO")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmBSEFO);
                            OrderfrmBSEFO.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);


                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmBSEFO.OrderDetails();
                            }
                        }
                        break;

                    case "NCDEX":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NCDEX")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            // Commodity product renaming: "INTRADAY" to "COMMINTRADAY", anything
                            // else to "COMMODITY".
                            if (strProduct == "INTRADAY")
                            {
                                strProduct = "COMMINTRADAY";
                            }
                            else
                            {
                                strProduct = "COMMODITY";
                            }
                            OrderFormShow(OrderfrmNCDEX);
                            OrderfrmNCDEX.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNCDEX.OrderDetails();
                            }
                        }
                        break;

                    case "NMCE":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NMCE")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            if (strProduct == "INTRADAY")
                            {
                                strProduct = "COMMINTRADAY";
                            }
                            else
                            {
                                strProduct = "COMMODITY";
                            }
                            OrderFormShow(OrderfrmNMCE);
                            OrderfrmNMCE.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNMCE.OrderDetails();
                            }
                        }
                        break;
                    case "TADAWUL":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("TADAWUL")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmTadawul);
                            // No quantity or price for Tadawul, and OrderDetails runs regardless
                            // of m_bClient.
                            OrderfrmTadawul.FillOrder(m_bBuy, strProduct, objrec, custDetails);
                            OrderfrmTadawul.OrderDetails();
                        }
                        break;

                    case "MSM":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MSM")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmMSM);
                            // MSM receives false and "" instead of the qty and price arguments.
                            OrderfrmMSM.FillOrder(m_bBuy, strProduct, objrec, custDetails, false, "");

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMSM.OrderDetails();
                            }
                        }
                        break;

                    case "NSECD":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NSECD")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmNSECD);
                            OrderfrmNSECD.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);
                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmNSECD.OrderDetails();
                            }
                        }
                        break;

                    case "MCXSX":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MCXSX")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmMCXSX);
                            OrderfrmMCXSX.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);


                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMCXSX.OrderDetails();
                            }
                        }
                        break;

                    case "MCX":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MCX")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            if (strProduct == "INTRADAY")
                                strProduct = "COMMINTRADAY";
                            else
                                strProduct = "COMMODITY";

                            OrderFormShow(OrderfrmMCX);
                            OrderfrmMCX.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMCX.OrderDetails();
                            }
                        }
                        break;

                    case "NSEMF":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("NSEMF")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmNSEMF);
                            // The mutual-fund form gets no product, quantity or price, and always
                            // calls OrderDetails.
                            OrderfrmNSEMF.FillOrder(m_bBuy, objrec, custDetails);
                            OrderfrmNSEMF.OrderDetails();
                        }
                        break;

                    case "DGCX":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("DGCX")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmDGCX);
                            // The DGCX fill passes no quantity or price.
                            OrderfrmDGCX.FillOrder(m_bBuy, strProduct, objrec, custDetails);
                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmDGCX.OrderDetails();
                            }
                        }
                        break;

                    case "MCXSXFO":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmMCXSXFO);

                            OrderfrmMCXSXFO.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMCXSXFO.OrderDetails();
                            }
                        }
                        break;

                    case "MCXSXCM":
                        if (!(UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM")))
                        {
                            SetStausMessage(resources.GetString("No venue membership"));
                            return;
                        }
                        else
                        {
                            OrderFormShow(OrderfrmMCXSXCM);

                            OrderfrmMCXSXCM.FillOrder(m_bBuy, strProduct, objrec, custDetails, qty, price);

                            if (!UserDetails.m_bClient)
                            {
                                OrderfrmMCXSXCM.OrderDetails();
                            }
                        }
                        break;

                }
            
        }

        /// <summary>
        /// Sets Visible to false on each order form that has been created, skipping null ones. The
        /// form objects are kept, not closed or disposed, so their contents remain for the next
        /// time they are shown. It also covers the NCDEX spread form and m_Smartmain, which neither
        /// SetOrderWindow overload opens.
        /// </summary>
        public void HideAllOrderForm()
        {
            if (OrderfrmNCDEXSpread != null)
            {
                OrderfrmNCDEXSpread.Visible = false;
            }
            if (m_Smartmain != null)
            {
                m_Smartmain.Visible = false;
            }
            if (OrderfrmNSE != null)
            {
                OrderfrmNSE.Visible = false;
            }
            if ((OrderfrmBSE != null))
            {
                OrderfrmBSE.Visible = false;
            }
            if ((OrderfrmNSEFO != null))
            {
                OrderfrmNSEFO.Visible = false;
            }
            if ((OrderfrmBSEFO != null))
            {
                OrderfrmBSEFO.Visible = false;
            }
            if ((OrderfrmNCDEX != null))
            {
                OrderfrmNCDEX.Visible = false;
            }
            if ((OrderfrmNMCE != null))
            {
                OrderfrmNMCE.Visible = false;
            }
            if ((OrderfrmTadawul != null))
            {
                OrderfrmTadawul.Visible = false;
            }
            if ((OrderfrmNSECD != null))
            {
                OrderfrmNSECD.Visible = false;
            }
            if ((OrderfrmMCXSX != null))
            {
                OrderfrmMCXSX.Visible = false;
            }
            if ((OrderfrmMCX != null))
            {
                OrderfrmMCX.Visible = false;
            }
            if ((OrderfrmNSEMF != null))
            {
                OrderfrmNSEMF.Visible = false;
            }
            if ((OrderfrmDGCX != null))
            {
                OrderfrmDGCX.Visible = false;
            }
            if (OrderfrmMCXSXFO != null)
            {
                OrderfrmMCXSXFO.Visible = false;
            }
            if (OrderfrmMCXSXCM != null)
            {
                OrderfrmMCXSXCM.Visible = false;
            }
        }
    }
}

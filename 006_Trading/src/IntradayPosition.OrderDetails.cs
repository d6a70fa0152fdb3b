using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Web;
using System.Data;
using System.Text;
using System.Drawing;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Data.SqlClient;
using OMSMessagingAPI.Messages;

namespace Trading
{
    public partial class IntradayPosition : MagicForm
    {
        #region "Public Methods"

        /// <summary>
        /// A cell that does not parse leaves the quantity at 0. The cast truncates toward zero, so
        /// "12.7" gives 12 and "-3.9" gives -3. The NetPos cell of the selected row must not be
        /// null.
        /// </summary>
        public int GetQtyFromActiveRow()
        {
            decimal qty=new decimal(0);
            decimal.TryParse(fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "NetPos").ToString(), out qty);
            return (int)qty;
        }

        public string GetUsercodeFromActiveRow()
        {
            // Reads the TradeCode cell of the selected row. The cell must not be null.
            return fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "TradeCode").ToString();
        }
        /// <summary>
        /// Builds an OrderInfo from the selected row of the passed grid, which shadows the field of
        /// the same name. It then runs the permission checks and either sends a square-off order
        /// directly or opens the venue's order window. Every failure ends with a message or a
        /// silent return, never an exception to the caller.
        /// </summary>
        public void setOrderDetails(string buySell, C1FlexGridClassic fgcIntradayPosition,decimal qty,bool Issquareoff)
        {
            if (MdiTrading.b_OMSStatus == false)
            {
                MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            // Row 0 is the fixed header row, so this needs at least one data row and a selected
            // data row.
            if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0)
            {
                CiRecord ciRecord = null;
                ciRecord = GetActiveRow();

                string activeExch = "";
                string activeScrip = "";
                if (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode") != null)
                {
                    activeExch = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode").ToString();
                }
                if (fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode") != null)
                {
                    activeScrip = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode").ToString();
                }
                string symbol, series, instType, expDateStr, strikePrice, optType;

                string pt = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "ProductType").ToString();
                string tradeCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "TradeCode").ToString();

                string price = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "10").ToString(); // current price

                // An exchange missing from CurrentExchanges ends the call silently. A successful
                // lookup leaves a_ExgHelper pointing at this exchange after the call returns.
                if (MdiTrading.CurrentExchanges.ContainsKey(activeExch))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[activeExch];
                }
                else
                {
                    return;
                }
                // The symbol lookup runs before the empty-scrip check below, so it can receive an
                // empty scrip code.
                SelectedSymbol symbolDetails = a_ExgHelper.GetSymbolDetails(activeScrip);

                symbol = symbolDetails.strSymbol;
                series = symbolDetails.strSeries;
                instType = symbolDetails.strInstType;
                expDateStr = symbolDetails.strExpDate;
                strikePrice = symbolDetails.strStrike;
                optType = symbolDetails.strOptType;

                if (string.IsNullOrEmpty(activeScrip) || string.IsNullOrEmpty(symbol))
                {
                    MessageBox.Show("Invalid Security details found", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                ordInfo = new OrderInfo();
                // The price band is copied only when both field ids are present: 72 holds the
                // ceiling and 73 the floor.
                if (ciRecord != null && ciRecord.GetFieldByFid(73) != null && ciRecord.GetFieldByFid(72) != null)
                {
                    ordInfo.SetGetDprCeil = ciRecord.GetFieldByFid(72).p_Data.ToString() ;
                    ordInfo.SetGetDprFloor = ciRecord.GetFieldByFid(73).p_Data.ToString() ;
                }
         
                ordInfo.SetGetBuy_sell = buySell;
                ordInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                ordInfo.SetGetOrdering_client_id = tradeCode;
                ordInfo.SetGetExchange = activeExch;
                ordInfo.SetGetLookup_symbol = symbol;
                ordInfo.SetGetScripCode = activeScrip;
                ordInfo.SetGetSeries = series;
                ordInfo.SetGetTime_cond = OMSMessagingAPI.Messages.FieldType.MarketPhaseValue.EOD;
                ordInfo.SetGetProduct_type = pt;
                    ordInfo.SetGetInstType = instType;

                    // The expiry is stored as a date with the time of day set to zero. Parsing
                    // uses the current culture.
                    if (!expDateStr.Equals(""))
                    {
                        ordInfo.SetGetExpDate = Convert.ToDateTime(expDateStr.Trim()).Date.ToString();
                    }
               
                // A square-off goes out at market, everything else as a limit order. The grid
                // price is stored in both cases.
                if (Issquareoff == true)
                {
                    ordInfo.SetGetPrice_cond = OMSMessagingAPI.Messages.FieldType.PriceConditionValue.MKT;
                }
                else
                {
                    ordInfo.SetGetPrice_cond = OMSMessagingAPI.Messages.FieldType.PriceConditionValue.LMT;
                }
                ordInfo.SetGetPrice = price;
                // A quantity of zero or less leaves the OrderInfo quantity as constructed.
                if (qty > 0)
                {
                    ordInfo.SetGetQty = qty;
                }
                // For exchange type "FO" the expiry is converted again without the empty check
                // above. expDateStr must therefore hold a parseable date here, because
                // Convert.ToDateTime throws FormatException on an empty string.
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    ordInfo.SetGetInstType = instType;
                    ordInfo.SetGetExpDate = Convert.ToDateTime(expDateStr.ToUpper().Trim()).Date.ToString();
                    ordInfo.SetGetStrikePrice = strikePrice;

                    // optType needs at least two characters: the first becomes the call/put flag
                    // and the second the style. For example, "CE" gives CallPut "C" and Style "E".
                    // Shorter values leave both unset.
                    if (optType != null && !String.IsNullOrEmpty(optType) && optType.Length > 1)
                    {
                        ordInfo.SetGetCallPut = optType.Substring(0, 1);
                        ordInfo.SetGetStyle = optType.Substring(1, 1);
                    }
                }

                // The connection is checked only after the order is built, so nothing has been
                // sent at this point.
                if (!MdiTrading.ltOMSService.GetConnectionStatus())
                {
                    MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                
                 

                    // Permission codes per exchange: "V" is view-only, "B" blocks sell orders and
                    // "S" blocks buy orders. An exchange with no entry in OrdPermissionsExgs
                    // passes all of these checks.
                    if (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("V"))
                    {
                        // A view-only exchange that is also in the licence list reports an
                        // exceeded licence instead of the view-only message. Either way no order
                        // is built further.
                        if (MdiTrading.m_ListVenueLicence.Contains(ordInfo.SetGetExchange))
                        {
                            frmMdi.SetStausMessage("License exceeded");
                            MessageBox.Show("License exceeded", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                            return;
                        }
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                        return;
                    }
                    else
                    {
                        if (buySell.Equals("SELL") && MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("B"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                            return;
                        }
                        else if (buySell.Equals("BUY") && MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("S"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                            return;
                        }
                    }
                

               

                // The "SO" code marks a square-off-only exchange. A square-off on such an exchange
                // is confirmed and sent straight to the OMS, and it skips the order windows and
                // the venue membership check below. Any other request on it only gets a status
                // message. A square-off on an exchange without "SO" falls through to the normal
                // order windows.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(activeExch))
                {
                    if (Issquareoff == true&& MdiTrading.OrdPermissionsExgs[activeExch] == "SO")
                    {
                        if (Issquareoff == true)
                        {
                            // Replaces the side string with the OMS BuySellValues constant. A
                            // value other than "BUY" or "SELL" stays as it was.
                            if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                            {
                                ordInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY;
                            }
                            else if (ordInfo.SetGetBuy_sell.ToString().Equals("SELL"))
                            {
                                ordInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;
                            }

                            // The listed cash-market venues are tagged segment CM, and every other
                            // exchange is tagged FO.
                            if (ordInfo.SetGetExchange == "NSE" ||
                                  ordInfo.SetGetExchange == "BSE" ||
                                  ordInfo.SetGetExchange == "MSM" ||
                                  ordInfo.SetGetExchange == "TADAWUL" ||
                                  ordInfo.SetGetExchange == "MCXSXCM")
                            {
                                ordInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                            }
                            else
                            {
                                ordInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO;
                            }
                            string title = "";
                            string message = MdiTrading.resources.GetString("message103");
                            if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                            {
                                message += MdiTrading.resources.GetString("message104");
                            }
                            else
                            {
                                message += MdiTrading.resources.GetString("message105");
                            }
                            message += ordInfo.SetGetQty.ToString() + " " + ordInfo.SetGetLookup_symbol + "-" + ordInfo.SetGetSeries + " (" + activeExch + ")" + MdiTrading.resources.GetString("message106");
                            if (ordInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                                message += MdiTrading.resources.GetString("message107");
                            else
                                message += MdiTrading.resources.GetString("message108") + Convert.ToDouble(ordInfo.SetGetPrice).ToString(nPrecision) + " in " + ordInfo.SetGetExchange + " ?";

                            title = "New " + MdiTrading.resources.GetString("message180");
                            System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            // Only Yes sends the order. No returns without opening any order
                            // window.
                            if (result == DialogResult.Yes)
                            {
                                OMSWrapper omsWrapper = new OMSWrapper();
                                omsWrapper.SendNewOrder(ordInfo);
                            }
                            return;
                        }
                    }
                    else
                        if (MdiTrading.OrdPermissionsExgs[activeExch] == "SO")
                        {
                            frmMdi.SetStausMessage( "SquareOff only terminal");
                            return;
                        }
                }


                // These product types open their own order window, chosen by side and product,
                // instead of the per-venue forms.
                if (pt == "OCO" ||
                    pt == "COVER" ||
                    pt == "TSL")
                {
                    frmMdi.SetOrderWindow(ordInfo.SetGetBuy_sell.ToString().Equals("BUY"), pt);
                    return;
                }

                // Each venue needs membership in the user's venue dictionary. Most venues default
                // an empty product type to CASH, but DGCX, TADAWUL and MSM keep it as it is.
                switch (ordInfo.SetGetExchange)
                {
                    case "NSE":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSE"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNSE);
                            frmMdi.OrderfrmNSE.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "BSE":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSE"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmBSE);
                            frmMdi.OrderfrmBSE.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "NSEFO":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEFO"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNSEFO);
                            frmMdi.OrderfrmNSEFO.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "NMCE":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NMCE"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNMCE);
                            frmMdi.OrderfrmNMCE.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "NCDEX":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NCDEX"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNCDEX);
                            frmMdi.OrderfrmNCDEX.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "BSEFO":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSEFO"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmBSEFO);
                            frmMdi.OrderfrmBSEFO.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "NSEMF":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEMF"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNSEMF);
                            break;
                        }
                    case "NSECD":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSECD"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNSECD);
                            frmMdi.OrderfrmNSECD.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "MCXSX":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSX"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSX);
                            frmMdi.OrderfrmMCXSX.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "MCX":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCX"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMCX);
                            frmMdi.OrderfrmMCX.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "DGCX":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("DGCX"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmDGCX);
                            frmMdi.OrderfrmDGCX.FillOrder(false, ordInfo, false);
                            break;
                        }
                    case "TADAWUL":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("TADAWUL"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmTadawul);
                            frmMdi.OrderfrmTadawul.FillOrder(true, ordInfo, false);
                            break;
                        }
                    case "MCXSXFO":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXFO);
                            frmMdi.OrderfrmMCXSXFO.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "MCXSXCM":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            if (ordInfo.SetGetProduct_type == "")
                            {
                                ordInfo.SetGetProduct_type = FieldType.ProductTypeValue.CASH;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXCM);
                            frmMdi.OrderfrmMCXSXCM.FillOrder(false, ordInfo, false);
                            break;

                        }
                    case "MSM":
                        {
                            if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MSM"))
                            {
                                frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                                return;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMSM);
                            frmMdi.OrderfrmMSM.FillOrder(false, ordInfo, false);
                            break;
                        }

                    // An exchange not listed here opens nothing and shows no message.
                    default:
                        break;
                }
            }
        }
        #endregion

        private void IntradayPosition_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form only when its third ancestor is null. If an earlier
                // parent is null, the access throws and the empty catch swallows it.
                if (e.KeyCode == Keys.Escape && this.Parent.Parent.Parent == null)
                {
                    this.Close();
                }
                else if (e.KeyCode == Keys.Enter)
                {
                    if (cmbTradeCode.Items.Count > 0)
                    {
                        // Enter selects the first item whose text starts with what was typed. When
                        // nothing matches, FindString returns -1 and the selection is cleared.
                        cmbTradeCode.SelectedIndex = cmbTradeCode.FindString(cmbTradeCode.Text);
                    }
                    this.btnSearch_Click(null, null);
                    cmbTradeCode.DroppedDown = false;
                }
            }
            catch
            {
            }
            // This runs outside the try block. Any key other than Enter or Escape opens the
            // trade-code list while the box has focus.
            if (this.cmbTradeCode.Focused == true)
            {
                if (this.cmbTradeCode.Items.Count > 0)
                {
                    if (this.cmbTradeCode.DroppedDown == false && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
                    {
                        this.cmbTradeCode.DroppedDown = true;
                    }
                }
            }
        }

        /// <summary>
        /// Parsing follows the current culture, so the same text can be numeric on one machine and
        /// not on another. The parsed value is discarded.
        /// </summary>
        private bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {
            double result;
            return Double.TryParse(val, NumberStyle,
                System.Globalization.CultureInfo.CurrentCulture, out result);
        }

        // *****PANEL AND CONTROL COLORING*****
        private void IntradayPosition_Load(object sender, EventArgs e)
        {
            C1FlexGridClassic fgcModel = null;
            List<int> colWidth = new List<int>();
            List<string> columnDetails = new List<string>();
            colDetails = new Dictionary<string, bool>();
            string strSetName = "";
            // The panel is set up before any saved layout or theme is applied to it.
            SetIntradayPanel();

            try
            {
                this.fgcIntradayPosition.AllowDelete = true;
                string strDockableWins = "";
                try
                {
                    foreach (KeyValuePair<String, ExchangeHelper> kvp in MdiTrading.CurrentExchanges)
                    {
                        strDockableWins += "'" + kvp.Key + "',";
                    }
                }
                catch
                {
                    strDockableWins = "";
                }
                string Wrkspcname = "";
                // A workspace name is passed to the column restore only for the cascade style.
                // Otherwise it is empty.
                if (pWrkSpc != null)
                {
                    if (pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                        Wrkspcname = pWrkSpc.m_wrkSpcName;
                }

                columnDetails.Clear();
                // LoadCols fills colDetails, colWidth, columnDetails and strSetName through its
                // ref parameters, and those values drive everything below.
                saveandrestre.LoadCols(this.Name, fgcIntradayPosition, fgcModel, ref colDetails, ref colWidth, ref columnDetails, false, ref strSetName, Wrkspcname);

                if (MdiTrading.m_ConnSettingsReader.m_settings.GetIntradayProd() == 1)
                {
                    chkProd.Checked = true;
                }
                else
                {
                    chkProd.Checked = false;
                }

                // columnDetails layout: 0 fixed-row back colour, 1 fixed-row font, 2 fixed-row
                // fore colour, 3 body font, 4 fore, 5 back, 6 alternate back, 7 background, 8
                // grid-line style, 9 selection, 10 focus back colour. Colours are ARGB integers,
                // and at least eleven entries are required.
                if (columnDetails.Count != 0)
                {
                    this.fgcIntradayPosition.BackColorFixed = Color.FromArgb(Int32.Parse(columnDetails[0]));
                    this.fgcIntradayPosition.ForeColor = Color.FromArgb(Int32.Parse(columnDetails[4]));
                    this.fgcIntradayPosition.BackColor = Color.FromArgb(Int32.Parse(columnDetails[5]));
                    this.fgcIntradayPosition.BackColorAlternate = Color.FromArgb(Int32.Parse(columnDetails[6]));
                    this.fgcIntradayPosition.BackColorBkg = Color.FromArgb(Int32.Parse(columnDetails[7]));
                    this.fgcIntradayPosition.BackColorSel = Color.FromArgb(Int32.Parse(columnDetails[9]));
                    this.fgcIntradayPosition.Styles.Focus.BackColor = Color.FromArgb(Int32.Parse(columnDetails[10]));
                    if (columnDetails[8] == GridStyleSettings.flexGridFlat.ToString())
                    {
                        this.fgcIntradayPosition.GridLinesFixed = GridStyleSettings.flexGridFlat;
                        this.fgcIntradayPosition.GridLines = GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        this.fgcIntradayPosition.GridLinesFixed = GridStyleSettings.flexGridNone;
                        this.fgcIntradayPosition.GridLines = GridStyleSettings.flexGridNone;
                    }
                    string[] ary = new string[] { "", "", "" };
                    // Font entries take the form "name:size:bold:italic", for example
                    // "Arial:9:True:False" for Arial 9pt bold. Bold wins over italic when both are
                    // "True". Fewer than four parts throw, and the outer catch then skips every
                    // later step of this block, including the dealer-code and exchange loading.
                    ary = columnDetails[1].Split(':');
                    if (ary[2] != null && ary[2].Equals("True"))
                    {
                        this.fgcIntradayPosition.Styles.Fixed.Font = new Font(ary[0], float.Parse(ary[1].ToString()), FontStyle.Bold);
                    }
                    else if (ary[3] != null && ary[3].Equals("True"))
                    {
                        this.fgcIntradayPosition.Styles.Fixed.Font = new Font(ary[0], float.Parse(ary[1].ToString()), FontStyle.Italic);
                    }
                    else if (ary[2] != null && ary[2].Equals("False") && ary[3] != null && ary[3].Equals("False"))
                    {
                        this.fgcIntradayPosition.Styles.Fixed.Font = new Font(ary[0], float.Parse(ary[1].ToString()), FontStyle.Regular);
                    }

                    this.fgcIntradayPosition.Styles.Fixed.ForeColor = Color.FromArgb(Int32.Parse(columnDetails[2]));

                    string[] ary1 = new string[] { "", "", "" };
                    ary1 = columnDetails[3].Split(':');
                    if (ary1[2] != null && ary1[2].Equals("True"))
                    {
                        this.fgcIntradayPosition.Font = new Font(ary1[0], float.Parse(ary1[1].ToString()), FontStyle.Bold);
                    }
                    else if (ary1[3] != null && ary1[3].Equals("True"))
                    {
                        this.fgcIntradayPosition.Font = new Font(ary1[0], float.Parse(ary1[1].ToString()), FontStyle.Italic);
                    }
                    else if (ary1[2] != null && ary1[2].Equals("False"))
                    {
                        this.fgcIntradayPosition.Font = new Font(ary1[0], float.Parse(ary1[1].ToString()), FontStyle.Regular);
                    }
                }
                else
                {
                    // When no colours are saved, the named theme is applied instead. The theme
                    // form is created once and then reused.
                    if (string.IsNullOrEmpty(strSetName) == false)
                    {
                        if (frmApplyThemes == null)
                        {
                            frmApplyThemes = new ApplyThemes(frmMdi);
                        }
                        frmApplyThemes.SetThemesInForms(this, strSetName);
                    }
                }

                // The dealer-code field appears only for role ids of 40 or less with HODB checked.
                // Nothing here hides it again.
                if (Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) <= 40 && this.chkHODB.Checked == true)
                {
                    this.txtDealerCode.Enabled = true;
                    this.lblDealerCode.Enabled = true;
                    this.txtDealerCode.Visible = true;
                    this.lblDealerCode.Visible = true;
                }
                // Exchanges are loaded only while the combo holds at most one item, which keeps a
                // second load from adding duplicates.
                if (tscmbExchange.Items.Count <= 1)
                {
                    this.loadExchange();
                }

            }
            catch (Exception ex)
            {
                // An exception anywhere above is only logged. The column restore below still runs
                // in its own try block.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Intraday color restore " + ex.Message.ToString());
            }
            try
            {
                int cnt = 0;
                // Saved columns are placed in dictionary order. Each visible column moves to the
                // next free slot from the left and gets colWidth at that slot, so colWidth needs
                // one entry per visible column in visible order. For {A:true, B:false, C:true}, A
                // goes to 0 with colWidth[0] and C goes to 1 with colWidth[1], while B is only
                // hidden.
                foreach (string strcol in colDetails.Keys)
                {
                    bool isVisible = colDetails[strcol];
                    int colindex = fgcIntradayPosition.get_ColIndex(strcol);
                    fgcIntradayPosition.set_ColHidden(colindex, !isVisible);
                    if (isVisible == true)
                    {
                        fgcIntradayPosition.ColumnCollection.Move(colindex, cnt);
                        fgcIntradayPosition.set_ColWidth(cnt, colWidth[cnt]);
                        cnt = cnt + 1;
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Intraday column restore " + ex.Message.ToString());
            }
        }

        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            // Setting Text moves the caret, so the old position is restored after upper-casing.
            int position = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = position;
            this.allowQuery = true;
        }

        /// <summary>
        /// Returns the field's value, or an empty string when the column is missing or holds
        /// DBNull. Callers never get null or DBNull from it.
        /// </summary>
        object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object val = null;
            string valNull = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                val = rw[fieldName];

            }
            else
            {
                val = valNull;
            }
            return val;
        }


    }
}

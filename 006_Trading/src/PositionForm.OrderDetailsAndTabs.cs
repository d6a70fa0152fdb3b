/*
 * Turns the selected row of a position grid into an order and switches the sub-tabs of the two
 * position views. The Buy and Sell buttons pass the grid that last received focus to
 * setOrderDetails. That grid is held in flxGrdFocus, which only the grids' Enter handlers set.
 * setOrderDetails reads venue and scrip code from the row and fills the shared ordInfo field from
 * the exchange helper's symbol details. It then applies permission checks and either sends a
 * confirmed square-off order directly or opens the matching exchange order form pre-filled.
 * handleTab marks the chosen tab label blue, blocks further queries through a two-second
 * SuspendTimer, clears the grid and reloads positions for that tab.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text;
using System.Resources;
using System.Globalization;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using System.Web.Services.Protocols;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;
using OMSMessagingAPI;

namespace Trading
{
    /// <summary>
    /// Trading.PositionForm
    /// </summary>
    public partial class PositionForm : MagicForm
    {
        /// <summary>
        /// Does nothing until a position grid has been entered, because only the grids' Enter
        /// handlers set flxGrdFocus. Passing a quantity of 0 leaves the order's quantity unset.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            if (flxGrdFocus != null)
                setOrderDetails("BUY", flxGrdFocus,0,false);
        }
        /// <summary>
        /// Builds ordInfo from the grid's selected row and routes it either to a direct send or to
        /// an order form. Rows includes the header row, so the check below needs at least one data
        /// row and a selection below the header. The method returns early, with or without a
        /// message, when: the OMS status is down; the venue is unknown; the symbol is invalid; the
        /// network is disconnected; or a permission blocks the side.
        /// </summary>
        public void setOrderDetails(string buySell, C1FlexGridClassic flxGrid,decimal qty,bool Issquareoff)
        {            
        
            if (flxGrid.Rows > 1 && flxGrid.RowSel > 0)
            {
                // Orders are refused while the OMS status flag is false, and the user is asked to
                // wait and retry.
                if(MdiTrading.b_OMSStatus==false)
                {
                    MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                CiRecord crSub = null;
                // crSub may be null. It is used only to copy fields 72 and 73 into ordInfo further
                // down.
                crSub = GetActiveRow();
                string exchange = "";
                string symbol = "";
                string series;
                string producttype = "";
                string scripcode = "";
                
                string instType, expDate, strike, callPut;
                string productType = "";

                // The venue and scrip code fall back to empty strings when their cells are null.
                // An empty scrip code is rejected after the symbol lookup.
                if (flxGrid.GetData(flxGrid.RowSel, "VenueCode") != null)
                {
                    exchange = flxGrid.GetData(flxGrid.RowSel, "VenueCode").ToString();
                }
                if (flxGrid.GetData(flxGrid.RowSel, "VenueScripCode") != null)
                {
                    scripcode = flxGrid.GetData(flxGrid.RowSel, "VenueScripCode").ToString();
                }                         
                // The price cell, in the column keyed "10", is read without a null check, so the
                // selected row is expected to carry a price.
                String price = flxGrid.GetData(flxGrid.RowSel, "10").ToString();
                // The product type comes from the grid when it has a ProductType column. Otherwise
                // it becomes "CASH" if UserDetails is set, and stays empty if not.
                if (flxGrid.ColumnCollection.Contains("ProductType"))
                {                  
                    productType = flxGrid.GetData(flxGrid.RowSel, "ProductType").ToString();
                }  
                else if (MdiTrading.UserDetails != null)
                {                    
                    productType = "CASH";
                }              

                // a_ExgHelper is a form-level field that is overwritten with this venue's helper.
                // A venue missing from CurrentExchanges ends the method with no message.
                if (MdiTrading.CurrentExchanges.ContainsKey(exchange))
                {

                    a_ExgHelper = MdiTrading.CurrentExchanges[exchange];
                }
                else
                    return;

                // The helper resolves the scrip code into symbol, series, instrument type, expiry,
                // strike and option type, which are copied into locals for the order.
                SelectedSymbol selectedsymbol = a_ExgHelper.GetSymbolDetails(scripcode);

                symbol = selectedsymbol.strSymbol;
                series = selectedsymbol.strSeries;
                instType =selectedsymbol.strInstType;
                expDate = selectedsymbol.strExpDate;
                strike = selectedsymbol.strStrike;
                callPut=selectedsymbol.strOptType;
               
                // This check runs after the lookup so that an empty symbol returned by the helper
                // is also caught. In either case no order is built.
                if (string.IsNullOrEmpty(scripcode) || string.IsNullOrEmpty(symbol))
                {
                    MessageBox.Show("Invalid Security details found", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                // ordInfo is a shared field that is replaced on every call. The order forms and
                // the square-off send below both receive this fresh instance.
                ordInfo = new OrderInfo();
                if(crSub!=null)
                {
                    // Both fields must be present before either is copied. Field 72 fills the
                    // ceiling and field 73 fills the floor.
                    if(crSub.GetFieldByFid(73)!=null &&crSub.GetFieldByFid(72) != null)
                    {
                        ordInfo.SetGetDprCeil  = crSub.GetFieldByFid(72).p_Data.ToString();
                        ordInfo.SetGetDprFloor = crSub.GetFieldByFid(73).p_Data.ToString();
                    }                    
                }
                
                ordInfo.SetGetBuy_sell = buySell;
                ordInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                ordInfo.SetGetOrdering_client_id = cmbTradeCode.Text.Trim();
                ordInfo.SetGetExchange = exchange;
                ordInfo.SetGetLookup_symbol = symbol;
                ordInfo.SetGetScripCode = scripcode;
                ordInfo.SetGetSeries = series;
                // The time condition is always DAY. The grid price is copied for both price
                // conditions, even for the market order used on square-off.
                ordInfo.SetGetTime_cond = FieldType.MarketPhaseValue.DAY;
                ordInfo.SetGetProduct_type = productType;

                if (Issquareoff)
                {
                    ordInfo.SetGetPrice_cond = FieldType.PriceConditionValue.MKT;
                }
                else 
                {
                    ordInfo.SetGetPrice_cond = FieldType.PriceConditionValue.LMT;
                }
                
                ordInfo.SetGetPrice = price;
                // The Buy and Sell buttons pass 0, so the quantity is left to OrderInfo's own
                // default and the order form.
                if (qty > 0)
                {
                    ordInfo.SetGetQty = qty;
                }
                // For an FO helper, expiry is parsed with Convert.ToDateTime after upper-casing
                // and trimming, cut to the date and turned back into a string. The first character
                // of a non-empty option type goes to CallPut and the second to Style, so it needs
                // at least two characters.
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    ordInfo.SetGetInstType = instType;
                    ordInfo.SetGetExpDate = Convert.ToDateTime(expDate.ToUpper().Trim()).Date.ToString();
                    ordInfo.SetGetStrikePrice = strike;
                    if (!callPut.Equals(""))
                    {
                        ordInfo.SetGetCallPut = callPut.Substring(0, 1);
                        ordInfo.SetGetStyle = callPut.Substring(1, 1);
                    }
                }
                // An MF helper marks the order for depository settlement with "Y".
                if (a_ExgHelper.SetGetExgType.Equals("MF"))
                {
                    ordInfo.SetGetDepositorySettlement = "Y";
                }

                // The connection is checked after ordInfo is filled but before any permission
                // check, send or form display.
                if (MdiTrading.ltOMSService.GetConnectionStatus() == false)
                {
                    MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Permission codes are checked per exchange. "V" is view-only and never lets an
                // order through, "B" stops a SELL and "S" stops a BUY. An exchange with no entry
                // skips all of these checks.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange))
                {
                    if (MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("V"))
                    {
                        // With a "V" permission, a venue listed in m_ListVenueLicence gets both a
                        // status message and a dialog. Any other venue gets only the view-only
                        // status message.
                        if (MdiTrading.m_ListVenueLicence.Contains(ordInfo.SetGetExchange))
                        {
                            frmMdi.SetStausMessage("License exceeded");
                            MessageBox.Show("License exceeded", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                            return;
                        }
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                        return;
                    }
                    if (buySell.Equals("SELL") && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("B"))
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                        return;
                    }

                    if (buySell.Equals("BUY") && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("S"))
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                        return;
                    }
                }

              

                // Direct square-off path, taken only when Issquareoff is true and the venue
                // permission is "SO". The side is rewritten with the BuySellValues constant that
                // matches its text. A segment is chosen, and a confirmation prompt is built from
                // resource strings.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(exchange))
                {
                    if (Issquareoff)
                    {
                        if (MdiTrading.OrdPermissionsExgs[exchange] == "SO")
                        {
                            if (Issquareoff)
                            {
                                if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                                {
                                    ordInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                                }
                                else if (ordInfo.SetGetBuy_sell.ToString().Equals("SELL"))
                                {
                                    ordInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                                }

                                // NSE, BSE, MSM, TADAWUL and MCXSXCM get the CM segment, and every
                                // other venue gets FO.
                                if (ordInfo.SetGetExchange == "NSE" || ordInfo.SetGetExchange == "BSE" || ordInfo.SetGetExchange == "MSM" || ordInfo.SetGetExchange == "TADAWUL" || ordInfo.SetGetExchange == "MCXSXCM")
                                {
                                    ordInfo.SetGetSegment = FieldType.SegmentValue.CM;
                                }
                                else
                                {
                                    ordInfo.SetGetSegment = FieldType.SegmentValue.FO;
                                }

                                string caption = "";
                                string message = ""; ;
                                message = MdiTrading.resources.GetString("message103");

                                if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                                    message += MdiTrading.resources.GetString("message104");
                                else
                                    message += MdiTrading.resources.GetString("message105");

                                // The order text joins quantity, symbol, series and venue. For
                                // example, quantity 10, symbol ABC, series EQ on NSE gives "10
                                // ABC-EQ (NSE)" between the resource strings.
                                message += ordInfo.SetGetQty.ToString() + " " + ordInfo.SetGetLookup_symbol +
                                    "-" + ordInfo.SetGetSeries + " (" + exchange + ")" + MdiTrading.resources.GetString("message106");
                                // A market order shows no price. A limit order shows the grid
                                // price parsed as a double and formatted with nPrecision, followed
                                // by the venue.
                                if (ordInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                                    message += MdiTrading.resources.GetString("message107");
                                else
                                    message += MdiTrading.resources.GetString("message108") + Convert.ToDouble(ordInfo.SetGetPrice.ToString()).ToString(nPrecision) + " in " + ordInfo.SetGetExchange + " ?";

                                caption = "New " + MdiTrading.resources.GetString("message180");
                                DialogResult iReturn = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                                // The order goes to the OMS only on Yes, through a new OMSWrapper.
                                if (iReturn == DialogResult.Yes)
                                {

                                    OMSWrapper objOMSWrapper = new OMSWrapper();
                                    objOMSWrapper.SendNewOrder(ordInfo);
                                }
                                // Both answers return here, so a square-off never opens an order
                                // form.
                                return;
                            }
                        }
                    }
                }

                // An "SO" venue that reaches this point is not squaring off, so the order is
                // blocked with a status message.
                if(MdiTrading.OrdPermissionsExgs.ContainsKey(exchange))
                {
                    if (MdiTrading.OrdPermissionsExgs[exchange] == "SO")
                    {
                        frmMdi.SetStausMessage("SquareOff only terminal");
                        return;
                    }
                }

                // OCO, COVER and TSL product types open the general order window with the buy flag
                // and product type. This happens before the venue membership check below.
                if (new string[] { "OCO", "COVER", "TSL" }.Contains(productType))
                {
                    frmMdi.SetOrderWindow(buySell.Equals("BUY"), productType);
                    return;
                }

                // Each venue needs an entry in UserDetails.m_DictionaryVenue; without one, the
                // status bar shows "No venue membership" and the method returns. When the product
                // type reads as 0 it gets a default: 2 for NSE, BSE and MCXSXCM; 7 for NSEFO,
                // BSEFO, NSECD, MCXSX and MCXSXFO; 9 for NMCE, NCDEX and MCX; 1 for NSEMF and
                // DGCX. A venue not listed falls through with no form shown.
                switch (ordInfo.SetGetExchange)
                {
                    case "NSE":                       
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSE"))
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                        {
                            ordInfo.SetGetProduct_type = 2;
                        }
                        // The venue's form is brought up through OrderFormShow and then filled
                        // from ordInfo. Every other case follows the same two steps.
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSE);
                        frmMdi.OrderfrmNSE.FillOrder(false,ordInfo, false);
                        break;

                    case "BSE":                        
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSE"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 2;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmBSE);
                            frmMdi.OrderfrmBSE.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }                        
                        break;

                    case "NSEFO":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEFO"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 7;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNSEFO);
                            frmMdi.OrderfrmNSEFO.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }                        break;

                    case "NMCE":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NMCE"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 9;
                            }

                            frmMdi.OrderFormShow(frmMdi.OrderfrmNMCE);
                            frmMdi.OrderfrmNMCE.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }
                        break;

                    case "NCDEX":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NCDEX"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 9;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNCDEX);
                            frmMdi.OrderfrmNCDEX.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }                        
                        break;

                    case "BSEFO":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSEFO"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 7;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmBSEFO);
                            frmMdi.OrderfrmBSEFO.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }                        break;

                    case "NSECD":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSECD"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 7;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNSECD);
                            frmMdi.OrderfrmNSECD.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }                        
                        break;

                    case "MCXSX":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSX"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 7;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSX);
                            frmMdi.OrderfrmMCXSX.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership")); 
                        return ; }                        
                        break;

                    case "MCX":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCX"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 9;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMCX);
                            frmMdi.OrderfrmMCX.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership")); 
                        return ; }
                        
                        break;    
                
                    case "NSEMF":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEMF"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 1;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmNSEMF);
                            frmMdi.OrderfrmNSEMF.FillOrder(false,ordInfo, false);
                        }
                        else
                        { 
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return ; }
                        break;
                    case "DGCX":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("DGCX"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 1;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmDGCX);
                            frmMdi.OrderfrmDGCX.FillOrder(false,ordInfo, false);
                        }
                        else
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        break;

                    case "MCXSXFO":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 7;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXFO);
                            frmMdi.OrderfrmMCXSXFO.FillOrder(false,ordInfo, false);
                        }
                        else 
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }                        break;

                    case "MCXSXCM":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM"))
                        {
                            if ((int)ordInfo.SetGetProduct_type == 0)
                            {
                                ordInfo.SetGetProduct_type = 2;
                            }
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXCM);
                            frmMdi.OrderfrmMCXSXCM.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }                        break;

                    // MSM is the only venue that sets no default product type.
                    case "MSM":
                        if (MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MSM"))
                        {
                            frmMdi.OrderFormShow(frmMdi.OrderfrmMSM);
                            frmMdi.OrderfrmMSM.FillOrder(false,ordInfo, false);
                        }
                        else
                        { frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                        return ; }                        break;
                }                
                
                // Focus is cleared only when the switch completes, and every early return keeps
                // it. After clearing, Buy and Sell do nothing until a grid's Enter handler runs
                // again.
                flxGrdFocus = null;
            }
        }

        private void txtUser_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicking the user box moves input focus into it.
            txtUser.Focus();
        }
        
        private void btnSell_Click(object sender, EventArgs e)
        {
            // Works like the Buy button, with the SELL side and no preset quantity.
            if (flxGrdFocus != null)
                setOrderDetails("SELL", flxGrdFocus,0,false);
        }

        /// <summary>
        /// Returns the Value of the Field
        /// </summary>
        /// <param name="rw">Current Row</param>
        /// <param name="fieldName">Field Name</param>
        /// <param name="OrdDataTable">Grid Tabl</param>
        /// <returns></returns>
        private object GetVal(System.Data.DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            // Returns the cell value, or an empty string when the table lacks the column or the
            // cell is DBNull. The column check runs first, so a missing column is never indexed.
            object retValue = null;
            string strDefault = "";            
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                retValue = rw[fieldName];
            }
            else
            {
                retValue = strDefault;
            }

            return retValue;
        }   
        

        private void fgcIntradayPosition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on an intraday data row passes only the venue code and security name
            // to the main window's order status view. The second argument is an empty string.
            if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.RowSel > 0)
            {
                SelectedSymbol mSymbol = new SelectedSymbol();

                mSymbol.strExchange = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode").ToString();
                mSymbol.strSymbol = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "SecurityName").ToString();
                frmMdi.orderStatusClick(mSymbol, "");
            }
        }

        private void fgcTradePosition_Enter(object sender, EventArgs e)
        {
        
                // Entering this grid makes it the target of the Buy and Sell buttons.
                flxGrdFocus = fgcTradePosition;
        
        }

        /// <summary>
        /// Entering the unsettled grid leaves flxGrdFocus unchanged, so Buy and Sell keep using
        /// whichever position grid was entered last.
        /// </summary>
        private void fgcUnsettled_Enter(object sender, EventArgs e)
        {
           
        }

        private void fgcIntradayPosition_Enter(object sender, EventArgs e)
        {
           
                // Entering this grid makes it the target of the Buy and Sell buttons.
                flxGrdFocus = fgcIntradayPosition;          

        }
        private bool isNumeric(string val, NumberStyles NumberStyle)
        {
            Double result;
            // Parses under the current culture with the given style and discards the parsed value,
            // returning only whether parsing succeeded.
            return Double.TryParse(val, NumberStyle,System.Globalization.CultureInfo.CurrentCulture, out result);
        }

        string GetPrecisionVal(string nValuePrec,string data)
        {
            double d=0;
            string str = null;
            // Numeric text is parsed and re-formatted with the given format string. For example,
            // "12.5" with "0.00" becomes "12.50". Text that is not numeric is returned unchanged.
            if (isNumeric(data, System.Globalization.NumberStyles.Float))
            {
                d = double.Parse(data);

                str =d.ToString(nValuePrec);

            }
            else
            {
                str = data;
            }
            return str;
        }

        private void lblStock_Click(object sender, EventArgs e)
        {
            // The five labels from lblStock to lblCommodity switch the stock-in-hand view, so they
            // pass true.
            handleTab("lblStock", true);
        }

        private void lblEquity_Click(object sender, EventArgs e)
        {
            handleTab("lblEquity", true);
        }

        private void lblEquityDerivative_Click(object sender, EventArgs e)
        {
            handleTab("lblEquityDerivative", true);
        }

        private void lblCurrency_Click(object sender, EventArgs e)
        {
            handleTab("lblCurrency", true);
        }

        private void lblCommodity_Click(object sender, EventArgs e)
        {
            handleTab("lblCommodity", true);
        }

        private void lblIntra_Click(object sender, EventArgs e)
        {
            // lblIntra and the four lblI labels switch the intraday view, so they pass false.
            handleTab("lblIntra", false);
        }

        private void lblIEquity_Click(object sender, EventArgs e)
        {
            handleTab("lblIEquity", false);
        }

        private void lblIEquityDerivative_Click(object sender, EventArgs e)
        {
            handleTab("lblIEquityDerivative", false);
        }

        private void lblICurrency_Click(object sender, EventArgs e)
        {
            handleTab("lblICurrency", false);
        }

        private void lblICommodity_Click(object sender, EventArgs e)
        {
            handleTab("lblICommodity", false);
        }

        private string selectedTab(bool isStockInHand)
        {
            // The selected tab is the first label, in this fixed order, whose colour is blue. If
            // none is blue, lblStock counts as selected here and lblIntra in the intraday group.
            if (isStockInHand)
            {
                if (lblStock.ForeColor == System.Drawing.Color.Blue)
                    return "lblStock";
                if (lblEquity.ForeColor == System.Drawing.Color.Blue)
                    return "lblEquity";
                if (lblEquityDerivative.ForeColor == System.Drawing.Color.Blue)
                    return "lblEquityDerivative";
                if (lblCurrency.ForeColor == System.Drawing.Color.Blue)
                    return "lblCurrency";
                if (lblCommodity.ForeColor == System.Drawing.Color.Blue)
                    return "lblCommodity";

                return "lblStock";
            }
            else
            {
                if (lblIntra.ForeColor == System.Drawing.Color.Blue)
                    return "lblIntra";
                if (lblIEquity.ForeColor == System.Drawing.Color.Blue)
                    return "lblIEquity";
                if (lblIEquityDerivative.ForeColor == System.Drawing.Color.Blue)
                    return "lblIEquityDerivative";
                if (lblICurrency.ForeColor == System.Drawing.Color.Blue)
                    return "lblICurrency";
                if (lblICommodity.ForeColor == System.Drawing.Color.Blue)
                    return "lblICommodity";

                return "lblIntra";

            }
        }

        private void selectTab(string lbl, bool isStockInHand)
        {
            if (isStockInHand)
            {
                // Colours only the label whose Name matches lbl blue and all others in the group
                // black. An unknown name turns the whole group black, and selectedTab then reports
                // the group's default.
                lblStock.ForeColor = lblStock.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                lblEquity.ForeColor = lblEquity.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                lblEquityDerivative.ForeColor = lblEquityDerivative.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                lblCurrency.ForeColor = lblCurrency.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                lblCommodity.ForeColor = lblCommodity.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
            }
            else
            {
                lblIntra.ForeColor = lblIntra.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                lblIEquity.ForeColor = lblIEquity.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                lblIEquityDerivative.ForeColor = lblIEquityDerivative.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                lblICurrency.ForeColor = lblICurrency.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;
                lblICommodity.ForeColor = lblICommodity.Name == lbl ? System.Drawing.Color.Blue : System.Drawing.Color.Black;

            }

        }

        private bool selectNewTab(string lbl, bool isStockInHand, bool forceChange)
        {
            // forceChange repaints the labels even when lbl is already selected, but the method
            // still returns false in that case. handleTab passes false.
            bool changed = (lbl != selectedTab(isStockInHand));

            if (changed || forceChange)
            {
                selectTab(lbl, isStockInHand);
            }
            return changed;
        }
        private void handleTab(string lbl, bool isStockInHand)
        {


            // Tab changes are ignored while either flag is off. allowQuery is cleared below, so
            // clicks within the suspend period are dropped.
            if (!allowTabChange || !allowQuery)
                return;
            bool b_changed = selectNewTab(lbl, isStockInHand, false);

            if (!b_changed)
                return;

            // The previous timer is disposed before a new one is created, so only the newest
            // SuspendTimer ticks. Its Tick handler fires after 2000 ms.
            if (SuspendTimer != null)
                SuspendTimer.Dispose();

            SuspendTimer = new System.Windows.Forms.Timer();
            SuspendTimer.Enabled = true;
            SuspendTimer.Interval = 2000;
            SuspendTimer.Start();
            SuspendTimer.Tick += new EventHandler(SuspendTimer_Tick);
            // allowQuery is cleared before validation, so the label colour, the cleared grid and
            // the suspension all remain even when a check below returns early.
            allowQuery = false;

            if (isStockInHand)
            {
                // Setting Rows to 1 leaves only the header row until setUserPositionForTab reloads
                // the grid.
                fgcTradePosition.DataSource = null;
                fgcTradePosition.Rows = 1;
            }
            else
            {
                fgcIntradayPosition.DataSource = null;
                fgcIntradayPosition.Rows = 1;
            }

            if (string.IsNullOrEmpty(cmbTradeCode.Text.Trim()))
            {
                // A missing trade code is logged with the stack trace. The dialog appears only
                // while the form is visible, and focus then moves to the trade code box.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Warning, "check point handleTab " + lbl + " \n" + System.Environment.StackTrace);

                if(this.Visible)
                MessageBox.Show(MdiTrading.resources.GetString("message128"), MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                cmbTradeCode.Focus();
                return;
            }

            if (cmbExchange.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message80"), MdiTrading.resources.GetString("message129"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }

            // RoleID is parsed with Convert.ToInt32, so it has to be numeric text. The client name
            // is filled only for role 50 or above on a non-client user whose typed code is in the
            // list.
            if (MdiTrading.UserDetails != null && MdiTrading.UserDetails.SetGetRoleID.Equals("") == false)
            {
                Int32 ntemp = Convert.ToInt32(MdiTrading.UserDetails.SetGetRoleID);

                if ((ntemp >= 50 && MdiTrading.UserDetails.m_bClient == false)
                    && cmbTradeCode.Items.Contains(cmbTradeCode.Text))
                {
                    txtName.Text = MdiTrading.m_ClientDetails.GetUserName(cmbTradeCode.Text);
                }
            }

         
                // Reloads only the grid for the chosen view, using the trade code and the selected
                // exchange's text.
                setUserPositionForTab(cmbTradeCode.Text.ToString(), cmbExchange.SelectedItem.ToString(), isStockInHand);

            // Menu state depends on both grids, including the one that was not reloaded. Mail
            // items need a data row in either grid and a mail option equal to the text "True".
            // Product conversion follows the intraday grid, and BTST reports follow the trade
            // position grid.
            if (((fgcIntradayPosition.Rows > 1) || (fgcTradePosition.Rows > 1)) && frmMdi.setGetMailSentOption.Equals("True"))
            {
                mnuSendMails.Enabled = mnuSendMail.Enabled = true;
            }
            else { mnuSendMails.Enabled = mnuSendMail.Enabled = false; }

            if(fgcIntradayPosition.Rows > 1)
            {
                mnuproductConvertToToolStripMenuItem.Enabled = true;
            }
            else { mnuproductConvertToToolStripMenuItem.Enabled = false; }


            if (fgcTradePosition.Rows > 1)
            {
                mnuBTSTReports.Enabled = true;
            }
            else { mnuBTSTReports.Enabled = false; }
        }

    }


}

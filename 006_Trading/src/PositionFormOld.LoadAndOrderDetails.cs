/*
 * Loads the position window and turns a selected position row into an order. On load, the form
 * restores grid layouts, applies theme colors to the cash and product grids and sets the
 * product-field visibility. It then applies each grid's saved colors and fonts through
 * RestoreColorCustomization. The Buy and Sell buttons pass flxGrdFocus, which the trade and
 * intraday grids' Enter events set, to setOrderDetails. That method reads the selected row,
 * resolves symbol details through the venue's exchange helper and fills the ordInfo field. It then
 * checks the connection and the per-venue permissions, and either sends a confirmed square-off
 * directly or opens the venue's order form. The label click handlers and selectedTab track which
 * position tab is active through the labels' blue fore color.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;

namespace Trading
{
    public partial class PositionFormOld : MagicForm
    {
        /// <summary>
        /// Order matters here: layouts are restored first, then the theme colors for fgcCash and
        /// fgcProductBP, then the product checkbox and setFlexGrid, and the saved per-grid
        /// customizations last. Where a grid has saved colors, they replace the theme colors set a
        /// few lines earlier.
        /// </summary>
        private void PositionFormOld_Load(Object sender, EventArgs e)
        {
            cmbTradeCode.Focus();
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(frmMdi.MdiTrading_KeyDown);
            RestoreFlexSettings(fgcIntradayPosition);
            RestoreFlexSettings(fgcTradePosition);
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                // Theme entries hold colors as integer text, and Int32.Parse plus FromArgb turns
                // them into ARGB colors; for example "-1" becomes opaque white. A theme name
                // missing from DicTeamsettings throws KeyNotFoundException, and Load has no
                // handler around it.
                fgcCash.BackColorAlternate = fgcProductBP.BackColorAlternate = System.Drawing.Color.FromArgb(System.Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                fgcCash.BackColorBkg = fgcProductBP.BackColorBkg = System.Drawing.Color.FromArgb(System.Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                fgcCash.BackColor = fgcProductBP.BackColor = System.Drawing.Color.FromArgb(System.Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
            }
            // The checkbox starts checked only when the connection settings' position-product
            // value is 1 and MdiTrading.chkpd is false. In the first branch fieldvisible runs
            // after Checked is set to true, but in the else branch it runs before Checked is
            // cleared, so it sees the checkbox's earlier state.
            if (MdiTrading.m_ConnSettingsReader.m_settings.GetPostionProd().Equals(1) && MdiTrading.chkpd == false)
            {
                chkProduct.Checked = true;
                fieldvisible();
            }
            else
            {
                fieldvisible();
                chkProduct.Checked = false;
            }
            setFlexGrid();
            RestoreColorCustomization(this.fgcTradePosition);
            RestoreColorCustomization(this.fgcIntradayPosition);
            RestoreColorCustomization(this.fgcProductBP);
            RestoreColorCustomization(this.fgcCash);
            RestoreColorCustomization(this.fgconsolidated);
        }

        /// <summary>
        /// Applies one grid's saved look from the positional RestoreColor list: 0 fixed back color,
        /// 1 fixed font, 2 fixed fore color, 3 normal font, 4 fore color, 5 back color, 6 alternate
        /// back color, 7 background, 8 grid-line style, 9 selection color, 10 focus back color. An
        /// empty list takes the defaults branch instead. Any exception, such as a bad number or a
        /// list that is too short, is caught with nothing done, so settings applied before the
        /// failure stay in place.
        /// </summary>
        private void RestoreColorCustomization(C1FlexGridClassic grid)
        {
            List<string> RestoreColor = new List<string>();
            C1FlexGridClassic tempFG = new C1FlexGridClassic();
            List<int> rowColor = new List<int>();
            // colDetails is a form field that is replaced on every call, so after Load it holds
            // only what the last call (for fgconsolidated) left in it.
            colDetails = new Dictionary<string, bool>();
            string themes = "";
            string strSetFont = "";
            try
            {
                RestoreColor.Clear();
                // The lists and themes go to LoadCols by ref. RestoreColor decides which branch
                // runs below, and themes is only read in the defaults branch.
                saveandrestre.LoadCols(this.Name, grid, tempFG, ref colDetails, ref rowColor, ref RestoreColor, false, ref themes, strSetFont);
                if (RestoreColor.Count != 0)
                {
                    grid.BackColorFixed = System.Drawing.Color.FromArgb(System.Int32.Parse(RestoreColor[0]));
                    grid.ForeColor = System.Drawing.Color.FromArgb(System.Int32.Parse(RestoreColor[4]));
                    grid.BackColor = System.Drawing.Color.FromArgb(System.Int32.Parse(RestoreColor[5]));
                    grid.BackColorAlternate = System.Drawing.Color.FromArgb(System.Int32.Parse(RestoreColor[6]));
                    // buyRowColor and sellRowColor are form fields overwritten by every call, in
                    // either branch. After Load they come from the fgconsolidated call unless that
                    // call throws before reaching them.
                    buyRowColor = grid.BackColorAlternate;
                    sellRowColor = grid.BackColor;
                    grid.BackColorBkg = System.Drawing.Color.FromArgb(System.Int32.Parse(RestoreColor[7]));
                    grid.BackColorSel = System.Drawing.Color.FromArgb(System.Int32.Parse(RestoreColor[9]));
                    grid.Styles.Focus.BackColor = System.Drawing.Color.FromArgb(System.Int32.Parse(RestoreColor[10]));
                    // Only the exact text of flexGridFlat gives flat lines. Any other stored value
                    // turns grid lines off for both fixed and scrollable cells.
                    if (RestoreColor[8] == GridStyleSettings.flexGridFlat.ToString())
                    {
                        grid.GridLinesFixed = GridStyleSettings.flexGridFlat;
                        grid.GridLines = GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        grid.GridLinesFixed = GridStyleSettings.flexGridNone;
                        grid.GridLines = GridStyleSettings.flexGridNone;
                    }
                    // Fonts are stored as colon-separated parts: name, size, bold flag, italic
                    // flag. For example, "Arial:9:True:False" gives bold 9-point Arial. Bold wins
                    // when both flags are "True", and if neither flag matches a branch the font is
                    // left unchanged. Split replaces the initial array, so text with fewer parts
                    // throws when a missing index is read, and the catch ends the restore for this
                    // grid.
                    string[] fixedFont = {"", "", ""};
                    fixedFont = RestoreColor[1].Split(':');
                    if (fixedFont[2] != null && fixedFont[2].Equals("True"))
                    {
                        grid.Styles.Fixed.Font = new System.Drawing.Font(fixedFont[0], float.Parse(fixedFont[1].ToString()), System.Drawing.FontStyle.Bold);
                    }
                    else if (fixedFont[3] != null && fixedFont[3].Equals("True"))
                    {
                        grid.Styles.Fixed.Font = new System.Drawing.Font(fixedFont[0], float.Parse(fixedFont[1].ToString()), System.Drawing.FontStyle.Italic);
                    }
                    else if ((fixedFont[2] != null && fixedFont[2].Equals("False")) && (fixedFont[3] != null && fixedFont[3].Equals("False")))
                    {
                        grid.Styles.Fixed.Font = new System.Drawing.Font(fixedFont[0], float.Parse(fixedFont[1].ToString()), System.Drawing.FontStyle.Regular);
                    }
                    grid.Styles.Fixed.ForeColor = System.Drawing.Color.FromArgb(System.Int32.Parse(RestoreColor[2]));
                    string[] normalFont = {"", "", ""};
                    // Same format as the fixed font, but the regular style here checks only that
                    // the bold flag is "False". So "Tahoma:8:False:x" still gives regular 8-point
                    // Tahoma, while the fixed font would be left as it was.
                    normalFont = RestoreColor[3].Split(':');
                    if (normalFont[2] != null && normalFont[2].Equals("True"))
                    {
                        grid.Font = new System.Drawing.Font(normalFont[0], float.Parse(normalFont[1].ToString()), System.Drawing.FontStyle.Bold);
                    }
                    else if (normalFont[3] != null && normalFont[3].Equals("True"))
                    {
                        grid.Font = new System.Drawing.Font(normalFont[0], float.Parse(normalFont[1].ToString()), System.Drawing.FontStyle.Italic);
                    }
                    else if ((normalFont[2] != null && normalFont[2].Equals("False")))
                    {
                        grid.Font = new System.Drawing.Font(normalFont[0], float.Parse(normalFont[1].ToString()), System.Drawing.FontStyle.Regular);
                    }
                }
                else
                {
                    // No saved settings: isSaved is set, the buy and sell row colors fall back to
                    // CornflowerBlue and OrangeRed, and a theme name returned by LoadCols is
                    // applied to the whole form.
                    isSaved = true;
                    sellRowColor = System.Drawing.Color.OrangeRed;
                    buyRowColor = System.Drawing.Color.CornflowerBlue;
                    if (!string.IsNullOrEmpty(themes))
                    {
                        // ApplyThemes is created on first need and reused by every later call.
                        if (frmApplyThemes == null)
                            frmApplyThemes = new ApplyThemes(frmMdi);
                        frmApplyThemes.SetThemesInForms(this, themes);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks the grid and record dictionary from the focus flags, with TradeFocus taking
        /// priority: the trade grid maps to m_arStkInHandRecords and the intraday grid to
        /// m_arIntradayRecords. The "Key" cell of the current row is parsed to an int, stored in
        /// the rowkey field and used to index the dictionary. It returns null when neither flag is
        /// set or no data row is selected.
        /// </summary>
        public CiRecord GetActiveRow()
        {
            CiRecord clsCiRecord = null;
            C1FlexGridClassic grid;
            Dictionary<int, CiRecord> dicRecords;
            if (TradeFocus)
            {
                grid = fgcTradePosition;
                dicRecords = m_arStkInHandRecords;
            }
            else if (IntraFocus)
            {
                grid = fgcIntradayPosition;
                dicRecords = m_arIntradayRecords;
            }
            else
                return null;
            if (grid.RowSel > 0)
            {
                // The guard checks RowSel but the cell is read from grid.Row. An empty Key cell
                // makes Convert.ToInt32 throw FormatException, and a key absent from the
                // dictionary throws KeyNotFoundException.
                String str = Convert.ToString(grid.get_TextMatrix(grid.Row, grid.ColumnCollection.IndexOf("Key")));
                rowkey = Convert.ToInt32(str);
                return dicRecords[rowkey];
            }
            return null;
        }

        public string GetClientName()
        {
            return cmbTradeCode.Text;
        }

        /// <summary>
        /// buySell is "BUY" or "SELL". qty is applied only when positive. Issquareoff switches to a
        /// market price and, under an "SO" permission, sends the order directly after a Yes/No
        /// prompt. Every failed check ends with a message box or a status-bar message and builds no
        /// further state. An order is either sent through OMSWrapper or handed to a venue order
        /// form via FillOrder.
        /// </summary>
        public void setOrderDetails(string buySell, C1FlexGridClassic flxGrid, decimal qty,bool Issquareoff)
        {
            // Row 0 is never treated as a position, so at least one row after it must exist and be
            // selected.
            if ((flxGrid.Rows > 1) && (flxGrid.RowSel > 0))
            {
                // Until MdiTrading.b_OMSStatus is true, the user is only asked to wait and nothing
                // is built.
                if (!MdiTrading.b_OMSStatus)
                {
                    MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                CiRecord ciRecord = null;
                // GetActiveRow chooses its grid from TradeFocus and IntraFocus, not from flxGrid.
                // The record it returns is used only for the two DPR fields below.
                ciRecord = GetActiveRow();
                string strExchange = "";
                string symbol = "", strSeries = "", strInstType = "", strExpDate = "", strStrike = "", strOptType = "";
                string strScripCode = "";
                string productType = "";
                if (flxGrid.GetData(flxGrid.RowSel, "VenueCode") != null)
                    strExchange = flxGrid.GetData(flxGrid.RowSel, "VenueCode").ToString();
                if (flxGrid.GetData(flxGrid.RowSel, "VenueScripCode") != null)
                    strScripCode = flxGrid.GetData(flxGrid.RowSel, "VenueScripCode").ToString();
                // Price comes from the column keyed "10". Unlike the two reads above, it is not
                // null-checked, so an empty cell throws here.
                string price = flxGrid.GetData(flxGrid.RowSel, "10").ToString();
                // Grids without a ProductType column get "CASH" when user details are loaded;
                // otherwise the product type stays empty.
                if (flxGrid.ColumnCollection.Contains("ProductType"))
                    productType = flxGrid.GetData(flxGrid.RowSel, "ProductType").ToString();
                else if (MdiTrading.UserDetails != null)
                    productType = "CASH";
                // A venue code with no entry in MdiTrading.CurrentExchanges ends the call
                // silently. The helper found here is kept in a_ExgHelper and decides the FO and MF
                // branches below.
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                else
                    return;
                // Symbol, series and the derivative fields come from the exchange helper keyed by
                // scrip code, not from the grid. The check below rejects an empty scrip code or
                // symbol.
                SelectedSymbol objSel = a_ExgHelper.GetSymbolDetails(strScripCode);

                symbol = objSel.strSymbol;
                strSeries = objSel.strSeries;
                strInstType = objSel.strInstType;
                strExpDate = objSel.strExpDate;
                strStrike = objSel.strStrike;
                strOptType = objSel.strOptType;


                if (string.IsNullOrEmpty(strScripCode) || string.IsNullOrEmpty(symbol))
                {
                    MessageBox.Show("Invalid Security details found", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                // ordInfo is a form field replaced on each call, so an order form receives the
                // instance built by this call.
                ordInfo = new OrderInfo();
                // Field 72 becomes the DPR ceiling and field 73 the floor. Both are set only when
                // the record and both fields exist.
                if (ciRecord != null && ciRecord.GetFieldByFid(73) != null && ciRecord.GetFieldByFid(72) != null)
                {
                    ordInfo.SetGetDprCeil = (ciRecord.GetFieldByFid(72)).p_Data.ToString();
                    ordInfo.SetGetDprFloor = (ciRecord.GetFieldByFid(73)).p_Data.ToString();
                }
                ordInfo.SetGetBuy_sell = buySell;
                ordInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                ordInfo.SetGetOrdering_client_id = cmbTradeCode.Text.Trim();
                ordInfo.SetGetExchange = strExchange;
                ordInfo.SetGetLookup_symbol = symbol;
                ordInfo.SetGetScripCode = strScripCode;
                ordInfo.SetGetSeries = strSeries;
                ordInfo.SetGetTime_cond = OMSMessagingAPI.Messages.FieldType.MarketPhaseValue.OPEN;
                ordInfo.SetGetProduct_type = productType;
                // Square-off orders go at market (MKT) and others as limit (LMT). The grid price
                // is stored either way.
                if (Issquareoff == true)
                {
                    ordInfo.SetGetPrice_cond = OMSMessagingAPI.Messages.FieldType.PriceConditionValue.MKT;
                }
                else
                {
                    ordInfo.SetGetPrice_cond = OMSMessagingAPI.Messages.FieldType.PriceConditionValue.LMT;
                }
                ordInfo.SetGetPrice = price;
                // With qty 0, as the Buy and Sell buttons pass, the quantity on ordInfo is left
                // untouched.
                if (qty > 0)
                {
                    ordInfo.SetGetQty = qty;
                }
                // For FO helpers, the expiry is parsed with Convert.ToDateTime in the current
                // culture and reduced to its date. The option type's first character becomes the
                // call/put value and its second the style, so "AB" gives "A" and "B". A
                // one-character option type throws at the second Substring.
                if ((a_ExgHelper.SetGetExgType).Equals("FO"))
                {
                    ordInfo.SetGetInstType = strInstType;
                    ordInfo.SetGetExpDate = Convert.ToDateTime(strExpDate.ToUpper().Trim()).Date.ToString();
                    ordInfo.SetGetStrikePrice = strStrike;
                    if (!strOptType.Equals(""))
                    {
                        ordInfo.SetGetCallPut = strOptType.Substring(0, 1);
                        ordInfo.SetGetStyle = strOptType.Substring(1, 1);
                    }
                }
                if ((a_ExgHelper.SetGetExgType).Equals("MF"))
                {
                   ordInfo.SetGetDepositorySettlement = "Y";
                }
                
                // The connection is checked only after ordInfo is built, but before anything is
                // sent or any form is shown.
                if (MdiTrading.ltOMSService.GetConnectionStatus().Equals(false))
                {
                    MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // A "V" permission always ends here. It shows "License exceeded" when the venue is
                // listed in m_ListVenueLicence, and otherwise puts the view-only message in the
                // status bar.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("V"))
                {
                    if (MdiTrading.m_ListVenueLicence.Contains(ordInfo.SetGetExchange))
                    {
                        frmMdi.SetStausMessage("License exceeded");
                        MessageBox.Show("License exceeded", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                    return;
                }
                // A SELL blocked by "B" and a BUY blocked by "S" show these resource messages,
                // which are used as they stand.
                if (buySell.Equals("SELL") && MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("B"))
                {
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                    return;
                }
                if (buySell.Equals("BUY") && MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("S"))
                {
                    frmMdi.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                    return;
                }
                // The direct-send path runs only for a square-off on a venue whose permission is
                // exactly "SO". Every other combination falls through to the checks below.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(strExchange))
                {
                    if ((MdiTrading.OrdPermissionsExgs[strExchange] == "SO") && Issquareoff == true)
                    {
                        if (Issquareoff == true)
                        {
                            // The side is reassigned as the BuySellValues member that matches its
                            // current text.
                            if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                            { ordInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.BUY; }
                            else if (ordInfo.SetGetBuy_sell.ToString().Equals("SELL"))
                            { ordInfo.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL; }

                            // Only the five listed venue codes get the CM segment; every other
                            // venue is marked FO.
                            if (ordInfo.SetGetExchange == "NSE" || ordInfo.SetGetExchange == "BSE" || ordInfo.SetGetExchange == "MSM" || ordInfo.SetGetExchange == "TADAWUL" || ordInfo.SetGetExchange == "MCXSXCM")
                            {
                                ordInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
                            }
                            else { ordInfo.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.FO; }

                            string str = "";
                            // The prompt is assembled from resource strings around the quantity,
                            // symbol, series and venue. For a limit order the price is formatted
                            // with nPrecision, so if nPrecision were "0.00", a price of "101.5"
                            // would read "101.50".
                            string strQuest = MdiTrading.resources.GetString("message103");
                            if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                            {
                                strQuest += MdiTrading.resources.GetString("message104");
                            }
                            else
                            {
                                strQuest += MdiTrading.resources.GetString("message105");
                            }
                            strQuest += ordInfo.SetGetQty + " " + ordInfo.SetGetLookup_symbol + "-" + ordInfo.SetGetSeries + " (" + strExchange + ")" + MdiTrading.resources.GetString("message106");
                            if (ordInfo.SetGetPrice_cond.ToString().Equals("MKT"))

                                strQuest += MdiTrading.resources.GetString("message107");
                            else
                                strQuest = strQuest + MdiTrading.resources.GetString("message108") + Convert.ToDouble(ordInfo.SetGetPrice.ToString()).ToString(nPrecision) + " in " + ordInfo.SetGetExchange + " ?";
                            str = "New " + MdiTrading.resources.GetString("message180");
                            DialogResult result = MessageBox.Show(strQuest, str, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                            if (result == DialogResult.Yes)
                            {
                                OMSWrapper objOMSWrapper = new OMSWrapper();
                                objOMSWrapper.SendNewOrder(ordInfo);
                            }
                            // The method returns whether the user answers Yes or No, so a
                            // square-off never reaches the order forms.
                            return;
                        }
                    }
                }
                // Reaching this with "SO" means the order is not a square-off, so it is refused
                // with a status message.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(strExchange) && (MdiTrading.OrdPermissionsExgs[strExchange] == "SO"))
                {
                    frmMdi.SetStausMessage("SquareOff only terminal");
                    return;
                }
                // OCO, COVER and TSL rows skip the venue forms. frmMdi.SetOrderWindow receives the
                // side as a bool that is true for BUY.
                if (productType.Equals("OCO") || productType.Equals("COVER") || productType.Equals("TSL"))
                {
                    frmMdi.SetOrderWindow(buySell.Equals("BUY"), productType);
                    return;
                }
                // Each venue case checks membership in UserDetails.m_DictionaryVenue and replaces
                // a product type whose numeric value is 0 with that venue's default. It then shows
                // the venue's order form and fills it with ordInfo. MSM sets no default. An
                // exchange matching no case opens nothing and falls through to clearing
                // flxGrdFocus.
                switch (ordInfo.SetGetExchange)
                {
                    case "NSE":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSE"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_CM_DELIVERY;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSE);
                        frmMdi.OrderfrmNSE.FillOrder(false, ordInfo, false); break;
                    case "BSE":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSE"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.BSE_CM_DELIVERY;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmBSE);
                        frmMdi.OrderfrmBSE.FillOrder(false, ordInfo, false); break;
                    case "NSEFO":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEFO"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_FO_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSEFO);
                        frmMdi.OrderfrmNSEFO.FillOrder(false, ordInfo, false); break;
                    case "NMCE":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NMCE"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NMCE_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNMCE);
                        frmMdi.OrderfrmNMCE.FillOrder(false, ordInfo, false); break;
                    case "NCDEX":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NCDEX"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NMCE_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNCDEX);
                        frmMdi.OrderfrmNCDEX.FillOrder(false, ordInfo, false); break;
                    case "BSEFO":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("BSEFO"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_FO_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmBSEFO);
                        frmMdi.OrderfrmBSEFO.FillOrder(false, ordInfo, false); break;
                    case "NSECD":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSECD"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_FO_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSECD);
                        frmMdi.OrderfrmNSECD.FillOrder(false, ordInfo, false); break;
                    case "MCXSX":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSX"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_FO_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSX);
                        frmMdi.OrderfrmMCXSX.FillOrder(false, ordInfo, false); break;
                    case "MCX":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCX"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NMCE_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMCX);
                        frmMdi.OrderfrmMCX.FillOrder(false, ordInfo, false); break;
                    case "NSEMF":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("NSEMF"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_CD_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmNSEMF);
                        frmMdi.OrderfrmNSEMF.FillOrder(false, ordInfo, false); break;
                    case "DGCX":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("DGCX"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_CD_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmDGCX);
                        frmMdi.OrderfrmDGCX.FillOrder(false, ordInfo, false); break;

                    case "MCXSXFO":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXFO"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_FO_NORMAL;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXFO);
                        frmMdi.OrderfrmMCXSXFO.FillOrder(false, ordInfo, false); break;
                    case "MCXSXCM":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MCXSXCM"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        if ((int)ordInfo.SetGetProduct_type == 0)
                            ordInfo.SetGetProduct_type = ProductType.NSE_CM_DELIVERY;
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMCXSXCM);
                        frmMdi.OrderfrmMCXSXCM.FillOrder(false, ordInfo, false); 
                        break;
                    case "MSM":
                        if (!MdiTrading.UserDetails.m_DictionaryVenue.ContainsKey("MSM"))
                        {
                            frmMdi.SetStausMessage(MdiTrading.resources.GetString("No venue membership"));
                            return;
                        }
                        frmMdi.OrderFormShow(frmMdi.OrderfrmMSM);
                        frmMdi.OrderfrmMSM.FillOrder(false, ordInfo, false); break;
                }
                // Reached only after the switch, so any early return leaves the target grid set.
                // Once cleared, Buy and Sell do nothing until a position grid is entered again.
                flxGrdFocus = null;
            }
        }

        /// <summary>
        /// The buttons pass qty 0 and no square-off flag, so they never take the direct-send path
        /// and always use a limit price.
        /// </summary>
        private void btnBuy_Click(object sender, EventArgs e)
        {
            if (flxGrdFocus != null)
                setOrderDetails("BUY", flxGrdFocus, 0,false);
        }

        private void txtUser_MouseClick(object sender, MouseEventArgs e)
        {
            // A click on txtUser moves keyboard focus to it.
            txtUser.Focus();
        }

        private void btnSell_Click(object sender, EventArgs e)
        {
            if (flxGrdFocus != null)
                setOrderDetails("SELL", flxGrdFocus, 0, false);
        }

        /// <summary>
        /// Returns the row's value, or an empty string when the table lacks the column or the value
        /// is DBNull, so callers never receive DBNull. Checking Columns.Contains first keeps a
        /// missing column from throwing on the indexer.
        /// </summary>
        private System.Object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            System.Object obj = null;
            string str = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                obj = rw[fieldName];
            }
            else
                obj = str;

            return obj;
        }
        /// <summary>
        /// A double-click on an intraday data row passes the venue code and security name to
        /// frmMdi.orderStatusClick with an empty second argument. An empty cell in either column
        /// throws on ToString.
        /// </summary>
        private void fgcIntradayPosition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.RowSel > 0)
            {
                SelectedSymbol strSelectedSymbol = new SelectedSymbol();
                strSelectedSymbol.strExchange = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode").ToString();
                strSelectedSymbol.strSymbol = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "SecurityName").ToString();
                frmMdi.orderStatusClick(strSelectedSymbol, "");
            }
        }

        /// <summary>
        /// The Enter events of the trade and intraday grids set the grid that Buy and Sell act on.
        /// </summary>
        private void fgcTradePosition_Enter(object sender, EventArgs e)
        {
            flxGrdFocus = fgcTradePosition;
        }

        /// <summary>
        /// Entering this grid does nothing, so the previously entered position grid stays the
        /// Buy/Sell target.
        /// </summary>
        private void fgcUnsettled_Enter(object sender, EventArgs e)
        {
        }
        private void fgcIntradayPosition_Enter(object sender, EventArgs e)
        {
            flxGrdFocus = fgcIntradayPosition;
        }


        /// <summary>
        /// Parses in the current culture with the given style. With NumberStyles.Float, thousands
        /// separators are not allowed, so in an en-US culture "1,234.5" is not numeric.
        /// </summary>
        private bool isNumeric(string val, System.Globalization.NumberStyles NumberStyle)
        {
            Double result;
            return Double.TryParse(val, NumberStyle,
                System.Globalization.CultureInfo.CurrentCulture, out result);

        }
        /// <summary>
        /// Numeric text is reformatted with nValuePrec, so ("0.00", "3.14159") gives "3.14".
        /// Anything that does not parse is returned unchanged, and a null data value comes back as
        /// null.
        /// </summary>
        private string GetPrecisionVal(string nValuePrec, string data)
        {
            double doubleVal = 0.0;
            string pVal = null;
            if (isNumeric(data, System.Globalization.NumberStyles.Float))
            {
                doubleVal = double.Parse(data);
                pVal = doubleVal.ToString(nValuePrec);
            }
            else
                pVal = data;
            return pVal;
        }

        /// <summary>
        /// The five handlers up to lblCommodity pass true for the stock-in-hand tabs, and the five
        /// I-prefixed handlers pass false for the intraday tabs.
        /// </summary>
        private void lblStock_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// The active tab is the first label, in fixed order, whose ForeColor equals Color.Blue. If
        /// none matches, the first label of the group is returned. Color equality also compares the
        /// named-color state, so a label colored with FromArgb to the same ARGB value does not
        /// count as blue.
        /// </summary>
        private string selectedTab(bool isStockInHand)
        {
            if (isStockInHand)
            {
                if (lblStock.ForeColor == System.Drawing.Color.Blue)
                    return "lblStock";
                else if (lblEquity.ForeColor == System.Drawing.Color.Blue)
                    return "lblEquity";
                else if (lblEquityDerivative.ForeColor == System.Drawing.Color.Blue)
                    return "lblEquityDerivative";
                else if (lblCurrency.ForeColor == System.Drawing.Color.Blue)
                    return "lblCurrency";
                else if (lblCommodity.ForeColor == System.Drawing.Color.Blue)
                    return "lblCommodity";
                else
                    return "lblStock";
            }
            else
            {
                // The intraday labels follow the same rule, with lblIntra as the fallback.
                if (lblIntra.ForeColor == System.Drawing.Color.Blue)
                    return "lblIntra";
                else if (lblIEquity.ForeColor == System.Drawing.Color.Blue)
                    return "lblIEquity";
                else if (lblIEquityDerivative.ForeColor == System.Drawing.Color.Blue)
                    return "lblIEquityDerivative";
                else if (lblICurrency.ForeColor == System.Drawing.Color.Blue)
                    return "lblICurrency";
                else if (lblICommodity.ForeColor == System.Drawing.Color.Blue)
                    return "lblICommodity";
                else
                    return "lblIntra";

            }
        }
    }
}

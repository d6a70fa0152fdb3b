/*
 * Part of the position window: it builds and sends square-off orders for the selected grid row,
 * enables the square-off controls, and handles the trade-code combo, closing, column layout and
 * Excel export. SendSqureOffOrder reads venue, scrip and price from the chosen grid row and looks
 * up symbol details through the venue helper it stores in a_ExgHelper. It then fills the ordInfo
 * field, checks connection and venue permissions, and asks for confirmation before handing the
 * order to OMSWrapper. RestoreFlexSettings reads layout saved through the shared saveandrestre
 * object, which the field-chooser and save-column handlers also replace.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;

namespace Trading
{
    partial class PositionFormOld
    {
        /// <summary>
        /// Sends a market, day-validity square-off order for the selected row of flxGrid, with a
        /// confirmation prompt first. buySell is expected to be "BUY" or "SELL", and qty is applied
        /// only when positive. Each failed check ends the method early, either with a message box
        /// or a status-bar message, and nothing is sent.
        /// </summary>
        public void SendSqureOffOrder(string buySell, C1FlexGridClassic flxGrid, decimal qty)
        {
            // Needs at least one row after row 0 and a selection past row 0; otherwise the method
            // does nothing.
            if (flxGrid.Rows > 1 && flxGrid.RowSel > 0)
            {
                // While the OMS status flag is false, the user is asked to wait and no order is
                // built.
                if (!MdiTrading.b_OMSStatus)
                {
                    MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                CiRecord currentMarketWatchRecord = null;
                // The active row may be null; the price-band fields below are filled only when a
                // record is found.
                currentMarketWatchRecord = GetActiveRow();
                string sExg = "";
                string sSym = "";
                string sSer = "";
                string sSecCode = "";
                string sInstype, sExpDate, sStrike, sOptType;
                string sProdType = "";
                if (flxGrid.GetData(flxGrid.RowSel, "VenueCode") != null)
                {
                    sExg = flxGrid.GetData(flxGrid.RowSel, "VenueCode").ToString();
                }
                if (flxGrid.GetData(flxGrid.RowSel, "VenueScripCode") != null)
                {
                    sSecCode = flxGrid.GetData(flxGrid.RowSel, "VenueScripCode").ToString();
                }
                // The price column is read without a null check, unlike the venue and scrip
                // columns.
                string sPrice = flxGrid.GetData(flxGrid.RowSel, "10").ToString();
                // Grids without a ProductType column default to CASH, but only when user details
                // are loaded; otherwise the product type stays empty.
                if (flxGrid.ColumnCollection.Contains("ProductType"))
                {
                    sProdType = flxGrid.GetData(flxGrid.RowSel, "ProductType").ToString();
                }
                else if (MdiTrading.UserDetails != null)
                {
                    sProdType = "CASH";
                }
                if (MdiTrading.CurrentExchanges.ContainsKey(sExg))
                {
                    // Stored in the shared a_ExgHelper field, and the venue type checks further
                    // down read it from there.
                    a_ExgHelper = MdiTrading.CurrentExchanges[sExg];
                }
                else
                {
                    MessageBox.Show("No venue permission", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                // Symbol, series and derivative fields all come from the venue helper, keyed by
                // the scrip code taken from the grid.
                SelectedSymbol symbolInfo = a_ExgHelper.GetSymbolDetails(sSecCode);
                sSym = symbolInfo.strSymbol;
                sSer = symbolInfo.strSeries;
                sInstype = symbolInfo.strInstType;
                sExpDate = symbolInfo.strExpDate;
                sStrike = symbolInfo.strStrike;
                sOptType = symbolInfo.strOptType;

                // Checked after the lookup, so an empty scrip code or an unresolved symbol stops
                // here before any order object is built.
                if (string.IsNullOrEmpty(sSecCode) || string.IsNullOrEmpty(sSym))
                {
                    MessageBox.Show("Invalid Security details found", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                ordInfo = new OrderInfo();
                if (currentMarketWatchRecord != null)
                {
                    // Both FID 72 and FID 73 must be present; if either is missing, neither the
                    // ceiling nor the floor is set.
                    if (currentMarketWatchRecord.GetFieldByFid(73) != null && currentMarketWatchRecord.GetFieldByFid(72) != null)
                    {
                        ordInfo.SetGetDprCeil = currentMarketWatchRecord.GetFieldByFid(72).p_Data.ToString();
                        ordInfo.SetGetDprFloor = currentMarketWatchRecord.GetFieldByFid(73).p_Data.ToString();
                    }
                }

                ordInfo.SetGetBuy_sell = buySell;
                ordInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                ordInfo.SetGetOrdering_client_id = cmbTradeCode.Text.Trim();

                ordInfo.SetGetExchange = sExg;

                ordInfo.SetGetLookup_symbol = sSym;
                ordInfo.SetGetScripCode = sSecCode;
                ordInfo.SetGetSeries = sSer;
                ordInfo.SetGetTime_cond = FieldType.MarketPhaseValue.DAY;
                ordInfo.SetGetProduct_type = sProdType;

                ordInfo.SetGetPrice_cond = FieldType.PriceConditionValue.MKT;
                ordInfo.SetGetPrice = sPrice;
                // With a zero or negative qty, SetGetQty keeps whatever the new OrderInfo starts
                // with.
                if (qty > 0)
                {
                    ordInfo.SetGetQty = qty;
                }
                // For "FO" venues the expiry is parsed as a date and reduced to its date part. The
                // option type string gives the call/put flag from its first character and the
                // style from its second, so it needs at least two characters when it is not empty.
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    ordInfo.SetGetInstType = sInstype;
                    ordInfo.SetGetExpDate = Convert.ToDateTime(sExpDate.ToUpper().Trim()).Date.ToString();
                    ordInfo.SetGetStrikePrice = sStrike;
                    if (!sOptType.Equals(""))
                    {
                        ordInfo.SetGetCallPut = sOptType.Substring(0, 1);
                        ordInfo.SetGetStyle = sOptType.Substring(1, 1);
                    }
                }
                // Venues of type "MF" are marked for depository settlement.
                if (a_ExgHelper.SetGetExgType.Equals("MF"))
                {
                    ordInfo.SetGetDepositorySettlement = "Y";
                }
                // The connection is checked only after the order is filled, so a disconnected
                // session leaves ordInfo populated but unsent.
                if (!MdiTrading.ltOMSService.GetConnectionStatus())
                {
                    MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                // Permission code "V" blocks every order. A venue listed in m_ListVenueLicence
                // gets a "License exceeded" message and box; any other gets only a view-only
                // status message.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange] == "V")
                {
                    if (MdiTrading.m_ListVenueLicence.Contains(ordInfo.SetGetExchange))
                    {
                        frmMdi.SetStausMessage("License exceeded");
                        MessageBox.Show("License exceeded", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                        return;
                    }
                    else
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("View only terminal"));
                        return;
                    }
                }

                // "B" blocks sells and "S" blocks buys. For example, a SELL on a venue mapped to
                // "B" stops here, while a BUY on that venue goes on.
                if (buySell.Equals("SELL"))
                {
                    if (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange] == "B")
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No sell order permission"));
                        return;
                    }
                }
                else if (buySell.Equals("BUY"))
                {
                    if (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange] == "S")
                    {
                        frmMdi.SetStausMessage(MdiTrading.resources.GetString("No buy order permission"));
                        return;
                    }
                }

                // A venue missing from OrdPermissionsExgs skips every permission check above and
                // ends in the "No permission" status message in the else branch.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(sExg))
                {
                    // Replaces the plain "BUY"/"SELL" text with the FieldType values, and later
                    // steps compare against those through ToString.
                    if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                    {
                        ordInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                    }
                    else if (ordInfo.SetGetBuy_sell.ToString().Equals("SELL"))
                    {
                        ordInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                    }
                    // The listed venue codes are sent as the CM segment, and every other venue as
                    // FO.
                    if (ordInfo.SetGetExchange == "NSE" || ordInfo.SetGetExchange == "BSE" || ordInfo.SetGetExchange == "MSM" || ordInfo.SetGetExchange == "TADAWUL" || ordInfo.SetGetExchange == "MCXSXCM")
                    {
                        ordInfo.SetGetSegment = FieldType.SegmentValue.CM;
                    }
                    else
                    {
                        ordInfo.SetGetSegment = FieldType.SegmentValue.FO;
                    }
                    // Tags the order as a square-off in Misc3.
                    ordInfo.SetGetMisc3 = "SQUAREOFF";
                    string caption = "";
                    // The prompt is built from resource strings. Example: a BUY of 100 of a symbol
                    // with series EQ on NSE gives message103 + message104 + "100 ABC-EQ (NSE)" +
                    // message106, followed by the market or limit suffix.
                    string messageboxmessage = MdiTrading.resources.GetString("message103");
                    if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                    {
                        messageboxmessage = messageboxmessage + MdiTrading.resources.GetString("message104");
                    }
                    else
                    {
                        messageboxmessage = messageboxmessage + MdiTrading.resources.GetString("message105");
                    }
                    messageboxmessage = messageboxmessage + ordInfo.SetGetQty.ToString() + " " + ordInfo.SetGetLookup_symbol + "-" + ordInfo.SetGetSeries + " (" + sExg + ")" + MdiTrading.resources.GetString("message106");
                    // Market orders get message107. Any other price condition appends the price,
                    // formatted with nPrecision, and the exchange code.
                    if (ordInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                    {
                        messageboxmessage = messageboxmessage + MdiTrading.resources.GetString("message107");
                    }
                    else
                    {
                        messageboxmessage = messageboxmessage + MdiTrading.resources.GetString("message108") + Convert.ToDouble(ordInfo.SetGetPrice.ToString()).ToString(nPrecision) + " in " + ordInfo.SetGetExchange + " ?";
                    }
                    caption = "Square Off " + MdiTrading.resources.GetString("message180");
                    // Only a Yes answer sends the order, each time through a new OMSWrapper; No
                    // leaves ordInfo built but unsent.
                    DialogResult retValue = MessageBox.Show(messageboxmessage, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    if (retValue == DialogResult.Yes)
                    {
                        OMSWrapper OMSData = new OMSWrapper();
                        OMSData.SendNewOrder(ordInfo);
                    }
                }
                else
                {
                    frmMdi.SetStausMessage("No permission to place order in this venue");
                }
            }
        }

        /// <summary>
        /// Turns the square-off button and menu item on or off for the selected row. When the grid
        /// has no data row selected, both keep their current state.
        /// </summary>
        public void enableSqrOffBtn(C1FlexGridClassic flxGrid)
        {
            if (flxGrid.Rows > 1 && flxGrid.Row > 0)
            {
                string prodType = "";
                decimal netPos = 0, pendingBoughtQty = 0, pendingSoldQty = 0;
                // Assumes the grid has ProductType, NetPos, PendingBoughtQty and PendingSoldQty
                // columns.
                prodType = flxGrid.GetData(flxGrid.RowSel, "ProductType").ToString();

                // A value that does not parse leaves the quantity at 0, and a 0 counts as having
                // nothing to square off.
                decimal.TryParse(flxGrid.GetData(flxGrid.RowSel, "NetPos").ToString(), out netPos);
                decimal.TryParse(flxGrid.GetData(flxGrid.RowSel, "PendingBoughtQty").ToString(), out pendingBoughtQty);
                decimal.TryParse(flxGrid.GetData(flxGrid.RowSel, "PendingSoldQty").ToString(), out pendingSoldQty);
                // Enabled when the row is INTRADAY, or SetOnlineactive reads "TRUE", and the net
                // position is non-zero. It is also enabled for OCO, COVER or TSL rows with any
                // pending bought or sold quantity. Example: a DELIVERY row with net 50 and online
                // inactive is disabled, while a COVER row with net 0 and pending sold 10 is
                // enabled.
                if (((prodType.Trim().Equals("INTRADAY") || frmMdi.SetOnlineactive.ToString().ToUpper().Equals("TRUE")) && netPos != 0) || ((prodType.Trim().Equals("OCO") || prodType.Trim().Equals("COVER") || prodType.Trim().Equals("TSL")) && (pendingBoughtQty != 0 || pendingSoldQty != 0)))
                {
                    btnSqrOff.Enabled = true;
                    mnuSqrOff.Enabled = true;
                }
                else
                {
                    btnSqrOff.Enabled = false;
                    mnuSqrOff.Enabled = false;
                }
            }
        }

        private void fgcIntradayPosition_Click(object sender, EventArgs e)
        {
            enableSqrOffBtn(fgcIntradayPosition);
            // Also records section 2 when the intraday grid is clicked.
            section = 2;
        }

        private void fgcIntradayPosition_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Up and Down keys move the selection, so only those refresh the button state.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                enableSqrOffBtn(fgcIntradayPosition);
            }
        }


        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Escape or Return opens the drop-down list, if it has items. It
            // also clears m_ClearData, so the next TextChanged calls clearData.
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
            {
                if (cmbTradeCode.Items.Count > 0 && !cmbTradeCode.DroppedDown)
                {
                    cmbTradeCode.DroppedDown = true;
                }
                m_ClearData = false;
            }

        }
        /// <summary>
        /// Forces the trade code to upper case. The caret position is saved and put back, because
        /// assigning Text moves it.
        /// </summary>
        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            System.Windows.Forms.ComboBox ctrlComboBox = (System.Windows.Forms.ComboBox)sender;
            int iCursorPosn = ctrlComboBox.SelectionStart;
            ctrlComboBox.Text = ctrlComboBox.Text.ToUpper();
            ctrlComboBox.SelectionStart = iCursorPosn;
            // Flags that a new query is allowed. The data shown is cleared unless m_ClearData is
            // set.
            allowQuery = true;
            if (!m_ClearData)
            {
                clearData();
            }
        }

        /// <summary>
        /// In cascade workspaces, a form tagged "Potfolio" only drops the main form's reference to
        /// itself. An untagged form removes itself from the workspace list and stops its
        /// subscription. In other layouts, the main form's registered instance is stopped and
        /// released.
        /// </summary>
        private void PositionFormOld_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (Tag != null)
                {
                    if (Tag.ToString() == "Potfolio")
                    {
                        frmMdi.m_PositonfrmOld = null;
                    }
                }
                else
                {
                    MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
                    StopSubscribe();
                }
            }
            else
            {
                if (frmMdi.m_PositonfrmOld != null)
                {
                    frmMdi.m_PositonfrmOld.StopSubscribe();
                    frmMdi.m_PositonfrmOld = null;
                }

            }
            // Afterwards, focus returns to the market-watch grid when the active workspace has
            // one.
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
        private void On_StkinHand_FieldChooser_Click(object sender, EventArgs e)
        {
            // Each call replaces the shared saveandrestre object. RestoreFlexSettings later reads
            // from that same object.
            saveandrestre = new SaveAndRestore3();
            AddRemoveCols objaddremfields = new AddRemoveCols();
            // The grid and its width dictionary are passed by ref, so AddRemoveCols can change the
            // columns shown and the stored widths.
            objaddremfields.AddColumnDetailsToList(stockinhand.Name, this, ref fgcTradePosition, ref m_WidthDictStkInHand, saveandrestre);
        }
        private void On_StkinHandSaveColumn_Click(object sender, EventArgs e)
        {
            string strTabName = "";
            C1FlexGridClassic fgcDetail = null;
            saveandrestre = new SaveAndRestore3();
            // Saves the stock-in-hand grid's column layout under the stockinhand tab name, with no
            // detail grid and an empty tab label. The file is closed right after saving.
            saveandrestre.SavePos(stockinhand.Name, this, fgcTradePosition, fgcDetail, false, strTabName);
            saveandrestre.CloseFile();
        }

        private void On_Inraday_FieldChooser_Click(object sender, EventArgs e)
        {
            saveandrestre = new SaveAndRestore3();
            AddRemoveCols objaddremfields = new AddRemoveCols();
            objaddremfields.AddColumnDetailsToList(intraday.Name, this, ref fgcIntradayPosition, ref m_WidthDictIntaday, saveandrestre);
        }
        private void On_Intraday_SaveColumn_Click(object sender, EventArgs e)
        {
            string strTabName = "";
            C1FlexGridClassic fgcDetail = null;
            saveandrestre = new SaveAndRestore3();
            SaveAndRestore3 objsave = new SaveAndRestore3();
            // Same save flow as the stock-in-hand grid, keyed by the intraday tab name.
            saveandrestre.SavePos(intraday.Name, this, fgcIntradayPosition, fgcDetail, false, strTabName);
            saveandrestre.CloseFile();
        }

        /// <summary>
        /// Applies saved colours, fonts, size, column visibility, order and widths to a position
        /// grid through the current saveandrestre object. Colours and columns sit in separate try
        /// blocks, so a failure in one is logged and the other still runs.
        /// </summary>
        private void RestoreFlexSettings(C1FlexGridClassic fgcPosition)
        {
            C1FlexGridClassic fgcDetail = null;
            List<int> width = new List<int>();
            List<string> colors = new List<string>();
            colDetails = new Dictionary<string, bool>();
            string themeColors = "";
            string strTabName = "";
            try
            {
                colors.Clear();
                // The stock-in-hand grid first loads under its tab name. If that gives no widths
                // and no colours, it loads again under the form's name. Every other grid loads
                // under the intraday tab name.
                if (fgcPosition.Name == "fgcTradePosition")
                {
                    saveandrestre.LoadCols(stockinhand.Name, fgcPosition, fgcDetail, ref colDetails, ref width, ref colors, false, ref themeColors, strTabName);
                    if (width.Count == 0 && colors.Count == 0)
                    {
                        saveandrestre.LoadCols(this.Name, fgcPosition, fgcDetail, ref colDetails, ref width, ref colors, false, ref themeColors, strTabName);
                    }
                }
                else
                {
                    saveandrestre.LoadCols(intraday.Name, fgcPosition, fgcDetail, ref colDetails, ref width, ref colors, false, ref themeColors, strTabName);
                }
                // The colour list is read by position and needs at least 13 entries. Indexes 0,
                // 4–7, 9 and 10 are ARGB integers for grid parts, 11 and 12 are the form width and
                // height, 8 is the grid-line style name, and 1 and 3 are font specs.
                if (colors.Count != 0)
                {
                    fgcPosition.BackColorFixed = Color.FromArgb(int.Parse(colors[0]));
                    fgcPosition.ForeColor = Color.FromArgb(int.Parse(colors[4]));//fore color => fixed header fore color
                    fgcPosition.BackColor = Color.FromArgb(int.Parse(colors[5]));// back color => background of rows fore color
                    fgcPosition.BackColorAlternate = Color.FromArgb(int.Parse(colors[6]));// alternate backcolor => alternate rows background color
                    fgcPosition.BackColorBkg = Color.FromArgb(int.Parse(colors[7]));// Back Ground Color => Back color of row when no rows available
                    fgcPosition.BackColorSel = Color.FromArgb(int.Parse(colors[9]));// Back Color Select => Back Color of rows which is selected.
                    fgcPosition.Styles.Focus.BackColor = Color.FromArgb(int.Parse(colors[10]));
                    this.Size = new System.Drawing.Size(int.Parse(colors[11]), int.Parse(colors[12]));
                    // Only the flexGridFlat name turns grid lines on; any other stored value gives
                    // no lines.
                    if (colors[8] == GridStyleSettings.flexGridFlat.ToString())
                    {
                        fgcPosition.GridLinesFixed = GridStyleSettings.flexGridFlat;
                        fgcPosition.GridLines = GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        fgcPosition.GridLinesFixed = GridStyleSettings.flexGridNone;
                        fgcPosition.GridLines = GridStyleSettings.flexGridNone;
                    }

                    string[] fheaderfont = new string[3] { "", "", "" };
                    // The font spec is colon-separated: name, size, bold flag, italic flag. The
                    // flags are compared with "True" or "False". Bold takes priority over italic,
                    // and when no branch matches, the header font is left as it is.
                    fheaderfont = colors[1].Split(':'); //fixed header font
                    if ((fheaderfont[2] != null) && fheaderfont[2].Equals(true.ToString()))
                    {
                        fgcPosition.Styles.Fixed.Font = new Font(fheaderfont[0], float.Parse(fheaderfont[1].ToString()), System.Drawing.FontStyle.Bold);
                    }
                    else if (fheaderfont[3] != null && fheaderfont[3].Equals(true.ToString()))
                    {
                        fgcPosition.Styles.Fixed.Font = new Font(fheaderfont[0], float.Parse(fheaderfont[1].ToString()), System.Drawing.FontStyle.Italic);
                    }
                    else if (fheaderfont[2] != null && fheaderfont[2].Equals(false.ToString()) && fheaderfont[3] != null && fheaderfont[3].Equals(false.ToString()))
                    {
                        fgcPosition.Styles.Fixed.Font = new Font(fheaderfont[0], float.Parse(fheaderfont[1].ToString()), System.Drawing.FontStyle.Regular);
                    }
                    fgcPosition.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(colors[2]));// fixed header font fore color


                    string[] fgridfont = new string[3] { "", "", "" };
                    // Parsed the same way as the header font. The regular branch here checks only
                    // the bold flag, because the italic flag was tested just before it.
                    fgridfont = colors[3].Split(':');   //grid font
                    if ((fgridfont[2] != null) && fgridfont[2].Equals(true.ToString()))
                    {
                        fgcPosition.Font = new Font(fgridfont[0], float.Parse(fgridfont[1].ToString()), System.Drawing.FontStyle.Bold);
                    }
                    else if (fgridfont[3] != null && fgridfont[3].Equals(true.ToString()))
                    {
                        fgcPosition.Font = new Font(fgridfont[0], float.Parse(fgridfont[1].ToString()), System.Drawing.FontStyle.Italic);
                    }
                    else if (fgridfont[2] != null && fgridfont[2].Equals(false.ToString()))
                    {
                        fgcPosition.Font = new Font(fgridfont[0], float.Parse(fgridfont[1].ToString()), System.Drawing.FontStyle.Regular);
                    }
                }
                else if (!string.IsNullOrEmpty(themeColors))
                {
                    if(frmApplyThemes == null)
                    {
                        frmApplyThemes = new ApplyThemes(frmMdi);
                    }
                    frmApplyThemes.SetThemesInForms(this, themeColors);
                }

            }
            catch (Exception exc)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, fgcPosition.Name + "color restore " + exc.Message.ToString());
            }

            try
            {
                int GridIndex = 0;
                // Columns are placed in the dictionary's key order. Each visible column moves to
                // the next free position from 0 and takes width[position]; hidden ones are hidden
                // where they stand. Example: A visible, B hidden, C visible puts A at 0 with
                // width[0] and C at 1 with width[1].
                foreach (string colName in colDetails.Keys)
                {
                    bool visible = colDetails[colName];
                    int colIndex = fgcPosition.get_ColIndex(colName);
                    fgcPosition.set_ColHidden(colIndex, !visible);
                    if (visible)
                    {
                        fgcPosition.ColumnCollection.Move(colIndex, GridIndex);
                        fgcPosition.set_ColWidth(GridIndex, width[GridIndex]);
                        GridIndex++;
                    }
                }
            }
            catch (Exception exc)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, fgcPosition.Name + "column restore " + exc.StackTrace);
            }

        }
        /// <summary>
        /// Writes the four grids as separate sheets of one .xls file, with the fixed header cells
        /// included.
        /// </summary>
        private void ExporttoExcel(C1FlexGridClassic fgcGrid, C1FlexGridClassic fgcGrid0, C1FlexGridClassic fgcGrid1, C1FlexGridClassic fgcGrid2)
        {
            string strPath = "";
            SaveFileDialog dialogSave = new SaveFileDialog();
            dialogSave.AddExtension = true;
            dialogSave.CheckPathExists = true;

            dialogSave.Filter = "Excel Workbooks (*.xls) | *.xls";
            dialogSave.OverwritePrompt = true;
            dialogSave.FileName = "Portfolio" + cmbTradeCode.Text;
            dialogSave.Title = "Save Excel Formatted Report";
            // strPath starts empty, so the save dialog is always shown.
            if (strPath.Equals(""))
            {
                if (dialogSave.ShowDialog() == DialogResult.OK)
                {
                    strPath = dialogSave.FileName;
                }
                else
                {
                    // The current directory is reset to the application path on both cancel and
                    // success, because the dialog can change it.
                    Environment.CurrentDirectory = MdiTrading.AppPath;
                    return;
                }
            }


            // Each SaveExcel call targets the same path, with its own sheet name.
            fgcGrid.SaveExcel(strPath, "BuyingPowerDet", FileFlags.IncludeFixedCells);
            fgcGrid0.SaveExcel(strPath, "Cashposition", FileFlags.IncludeFixedCells);
            fgcGrid1.SaveExcel(strPath, "Stockinhand", FileFlags.IncludeFixedCells);
            fgcGrid2.SaveExcel(strPath, "Intradayposition", FileFlags.IncludeFixedCells);
            Environment.CurrentDirectory = MdiTrading.AppPath;
        }
        private void exportToExcel_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcProductBP, fgcCash, fgcTradePosition, fgcIntradayPosition);
        }

        private void PositionFormOld_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Swallows '+' and '-' key presses so the form's controls never receive them.
            if (Equals(e.KeyChar, '+') || Equals(e.KeyChar, '-'))
            {
                e.Handled = true;
            }
        }

    }
}

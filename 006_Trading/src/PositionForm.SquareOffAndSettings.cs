/*
 * Lets the user square off the selected position row, keeps the square-off toolbar button and menu
 * item in step with that row, and handles the trade-code combo box, form closing, grid column
 * layouts and Excel export for the position form. A square-off reads venue and scrip codes from
 * the grid and resolves the venue helper through MdiTrading.CurrentExchanges. It then fills the
 * shared ordInfo field with a market DAY order, checks the connection and the venue permission
 * codes, asks for confirmation and sends through a new OMSWrapper. Column layouts pass through the
 * saveandrestre field: the field-chooser and save handlers create it. RestoreFlexSettings only
 * reads it, so it has to be assigned before that method runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Security.Cryptography;
using System.Drawing.Imaging;
using System.Resources;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using AutoUpdaterLib;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace Trading
{
    public partial class PositionForm : MagicForm
    {
         /// <summary>
         /// The order always carries the text SQUAREOFF in Misc3 and its side is given by buySell,
         /// which is compared against "BUY" and "SELL". A qty of zero or less leaves the order
         /// quantity unset.
         /// </summary>
         public void SendSqureOffOrder(string buySell, C1FlexGridClassic flxGrid, decimal qty)
        {
            // Row 0 is the fixed header row, so this needs at least one data row with a data row
            // selected; otherwise the call does nothing and shows no message.
            if (flxGrid.Rows > 1 && flxGrid.RowSel > 0)
            {
                 // Runs before any grid data is read, so nothing is built while the order service
                 // status flag is down.
                 if (!MdiTrading.b_OMSStatus)
                {
                    MessageBox.Show("Wait for a moment please...", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;

                }
                // May be null; it is used only for the price-band fields further down.
                CiRecord a_updaterec = null;
                a_updaterec = GetActiveRow();
                string Exg = "";
                string Symbol = "";
                string Series;
                string ProdID = "";
                string InstType;
                string ExpDate;
                string Strike;
                string OptType;
                string Product = "";
                // Venue and scrip codes stay empty when their cells are null; an empty scrip code
                // is rejected after the symbol lookup.
                if (flxGrid.GetData(flxGrid.RowSel,"VenueCode") !=null)
                {
                Exg = flxGrid.GetData(flxGrid.RowSel,"VenueCode").ToString();
                 }
                 if (flxGrid.GetData(flxGrid.RowSel,"VenueScripCode") !=null)
                {
                ProdID = flxGrid.GetData(flxGrid.RowSel,"VenueScripCode").ToString();
                 }
             
                // The cell in the column keyed "10" becomes the order price string, even though
                // the order is sent at market.
                String Price = flxGrid.GetData(flxGrid.RowSel,"10").ToString();
                // Grids without a ProductType column send "CASH" when user details are loaded;
                // otherwise the product stays empty.
                if (flxGrid.ColumnCollection.Contains("ProductType"))
                {
                    Product = flxGrid.GetData(flxGrid.RowSel,"ProductType").ToString();
                }
                else if (MdiTrading.UserDetails != null)
                {
                    Product = "CASH";
                }
                if (MdiTrading.CurrentExchanges.ContainsKey(Exg))
                {
                    // a_ExgHelper is a form-level field, so this call replaces whichever venue
                    // helper was stored there before.
                    a_ExgHelper = MdiTrading.CurrentExchanges[Exg];
                }

                else
                {
                    MessageBox.Show("No venue permission", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                SelectedSymbol selectedSym = a_ExgHelper.GetSymbolDetails(ProdID);
                Symbol = selectedSym.strSymbol;
                Series = selectedSym.strSeries;
                InstType = selectedSym.strInstType;
                ExpDate = selectedSym.strExpDate;
                Strike = selectedSym.strStrike;
                OptType = selectedSym.strOptType;
                // Checked after the lookup because the symbol comes from the venue helper, not
                // from the grid.
                if (string.IsNullOrEmpty(ProdID) || string.IsNullOrEmpty(Symbol))
                {
                    MessageBox.Show("Invalid Security details found", MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }

                // A fresh OrderInfo goes into the shared field on each call, so nothing from an
                // earlier square-off carries over.
                ordInfo = new OrderInfo();
                // Both band fields must be present: field 72 becomes the ceiling and field 73 the
                // floor.
                if (a_updaterec != null && a_updaterec.GetFieldByFid(73) != null && a_updaterec.GetFieldByFid(72) != null)
                {
                    ordInfo.SetGetDprCeil = a_updaterec.GetFieldByFid(72).p_Data.ToString();
                    ordInfo.SetGetDprFloor = a_updaterec.GetFieldByFid(73).p_Data.ToString();
                }
                ordInfo.SetGetBuy_sell = buySell;
                ordInfo.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                // The client code comes from the trade-code combo box, trimmed, and not from the
                // grid row.
                ordInfo.SetGetOrdering_client_id = cmbTradeCode.Text.Trim();
                ordInfo.SetGetExchange = Exg;
                ordInfo.SetGetLookup_symbol = Symbol;
                ordInfo.SetGetScripCode = ProdID;
                ordInfo.SetGetSeries = Series;
       
                // Square-offs are always DAY orders at market price.
                ordInfo.SetGetTime_cond = FieldType.MarketPhaseValue.DAY;
                ordInfo.SetGetProduct_type = Product;
                ordInfo.SetGetPrice_cond =  FieldType.PriceConditionValue.MKT;
                ordInfo.SetGetPrice = Price;
                if (qty > 0)
                    ordInfo.SetGetQty = qty;
                // The extra contract fields are set only for FO venues. The expiry text is parsed
                // with Convert.ToDateTime, and its date part is formatted back to text.
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    ordInfo.SetGetInstType = InstType;
                    ordInfo.SetGetExpDate = Convert.ToDateTime(ExpDate.ToUpper().Trim()).Date.ToString();
                    ordInfo.SetGetStrikePrice = Strike;
                    // The first character of the option type is sent as call/put and the second as
                    // style, so "CA" gives "C" and "A"; an empty option type skips both fields.
                    if (!(OptType.Equals("")))
                    {
                        ordInfo.SetGetCallPut = OptType.Substring(0, 1);
                        ordInfo.SetGetStyle = OptType.Substring(1, 1);
                    }
                }
                // MF venues also set depository settlement to "Y".
                if (a_ExgHelper.SetGetExgType.Equals("MF"))
                    ordInfo.SetGetDepositorySettlement = "Y";

                // The shared OMS service connection is checked only after the order is built, just
                // before the permission checks.
                if (!MdiTrading.ltOMSService.GetConnectionStatus())
                {
                    MessageBox.Show("Your network is disconnected.Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                //Validate Permissions
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(ordInfo.SetGetExchange) && MdiTrading.OrdPermissionsExgs[ordInfo.SetGetExchange].Equals("V"))
                {
                    // A "V" permission code blocks the order. A venue in the licence list gets a
                    // message box and a status message; any other venue gets only a status
                    // message.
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

                // A "B" entry for the venue blocks SELL square-offs and an "S" entry blocks BUY
                // square-offs, each with the message text used here.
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

                // The venue needs some entry in the permission map; codes "V", "B" (for sells) and
                // "S" (for buys) have already returned above.
                if (MdiTrading.OrdPermissionsExgs.ContainsKey(Exg))
                {
                    // Turns the plain text side into the FieldType constants that the rest of the
                    // order uses.
                    if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                        ordInfo.SetGetBuy_sell = FieldType.BuySellValues.BUY;
                    else if (ordInfo.SetGetBuy_sell.ToString().Equals("SELL"))
                        ordInfo.SetGetBuy_sell = FieldType.BuySellValues.SELL;
                    // The listed cash venues get the CM segment and every other venue gets FO.
                    if (ordInfo.SetGetExchange == "NSE" || ordInfo.SetGetExchange == "BSE" || ordInfo.SetGetExchange == "MSM" || ordInfo.SetGetExchange == "TADAWUL" || ordInfo.SetGetExchange == "MCXSXCM")
                        ordInfo.SetGetSegment = FieldType.SegmentValue.CM;
                    else
                        ordInfo.SetGetSegment = FieldType.SegmentValue.FO;
                    ordInfo.SetGetMisc3 = "SQUAREOFF";

                    string strConfirm = "";
                    // The confirmation text is built from resource strings plus quantity, symbol,
                    // series and venue; for example, qty 10 of ABC-EQ on NSE adds "10 ABC-EQ
                    // (NSE)".
                    string summary = MdiTrading.resources.GetString("message103");
                    if (ordInfo.SetGetBuy_sell.ToString().Equals("BUY"))
                        summary += MdiTrading.resources.GetString("message104");
                    else
                        summary += MdiTrading.resources.GetString("message105");
                    summary += ordInfo.SetGetQty.ToString() + " " + ordInfo.SetGetLookup_symbol + "-" + ordInfo.SetGetSeries + " (" + Exg + ")" + MdiTrading.resources.GetString("message106");
                    if (ordInfo.SetGetPrice_cond.ToString().Equals("MKT"))
                        summary += MdiTrading.resources.GetString("message107");
                    else
                        summary += MdiTrading.resources.GetString("message108") + Convert.ToDouble(ordInfo.SetGetPrice.ToString()).ToString(nPrecision)+ " in " + ordInfo.SetGetExchange+ " ?";

                    strConfirm ="Square Off " + MdiTrading.resources.GetString("message180");
                    // Only Yes sends the order; No leaves the built ordInfo unsent.
                    DialogResult orderConformationResult = System.Windows.Forms.MessageBox.Show(summary, strConfirm, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    if (orderConformationResult == DialogResult.Yes)
                    {
                        // The send goes through a new OMSWrapper instance, not the shared
                        // MdiTrading.ltOMSService used for the connection check.
                        OMSWrapper ltOMSService = new OMSWrapper();
                        ltOMSService.SendNewOrder(ordInfo);
                    }

                }
                else
                {
                    frmMdi.SetStausMessage("No permission to place order in this venue");
                    return;
                }

            }
        }
        /// <summary>
        /// Enables or disables both the toolbar button and the menu item together. With one data
        /// row or fewer, both keep their previous state.
        /// </summary>
        public void enableSqrOffBtn(C1FlexGridClassic flxGrid)
        {
            if (flxGrid.Rows > 1 && flxGrid.Row > 0)
            {
                String Product = "";
                decimal qty = 0;
                decimal PendingBuyqty = 0;
                decimal PendingSellqty = 0;
                Product = flxGrid.GetData(flxGrid.RowSel, "ProductType").ToString();
                // TryParse leaves the quantity at 0 when the cell text is not a number, and a zero
                // quantity counts as no position.
                decimal.TryParse(flxGrid.GetData(flxGrid.RowSel, "NetPos").ToString(), out qty);
                decimal.TryParse(flxGrid.GetData(flxGrid.RowSel, "PendingBoughtQty").ToString(), out PendingBuyqty);
                decimal.TryParse(flxGrid.GetData(flxGrid.RowSel, "PendingSoldQty").ToString(), out PendingSellqty);
                // Because && binds tighter than ||, there are two routes. One is INTRADAY or
                // online mode with a nonzero net position; the other is OCO, COVER or TSL with a
                // nonzero pending quantity. For example, OCO with NetPos 0 and PendingBoughtQty 3
                // enables; DELIVERY with NetPos 5 while offline disables.
                if ((Product.Trim().Equals("INTRADAY") || frmMdi.SetOnlineactive.ToString().ToUpper().Equals("TRUE")) && qty != 0 || (Product.Trim().Equals("OCO") || Product.Trim().Equals("COVER") || Product.Trim().Equals("TSL")) && (PendingBuyqty != 0 || PendingSellqty != 0))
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

        /// <summary>
        /// A click refreshes the square-off controls for the intraday grid.
        /// </summary>
        private void fgcIntradayPosition_Click(object sender, EventArgs e)
        {
            enableSqrOffBtn(fgcIntradayPosition);
            section = 2;
        }

        /// <summary>
        /// Runs on KeyUp so the selection has already moved when only the arrow keys re-evaluate
        /// the row.
        /// </summary>
        private void fgcIntradayPosition_KeyUp(object sender, KeyEventArgs e)
        {
             if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                enableSqrOffBtn(fgcIntradayPosition);
            }
        }

        /// <summary>
        /// Any key except Escape or Enter opens a non-empty list. It also clears m_ClearData, so
        /// the next text change clears the shown data.
        /// </summary>
        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            if(e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
            {
                if (cmbTradeCode.Items.Count > 0 && !cmbTradeCode.DroppedDown)
                {
                    cmbTradeCode.DroppedDown = true;
                }
                m_ClearData = false;
            }
        }

        /// <summary>
        /// The caret position is saved before the text is upper-cased and put back after, so typing
        /// continues where it was.
        /// </summary>
        private void cmbTradeCode_TextChanged(object sender, System.EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            int cursorPosition = cmb.SelectionStart;
            cmb.Text = cmb.Text.ToUpper();
            cmb.SelectionStart = cursorPosition;
            allowQuery = true;
            // Loaded data is cleared on a text change only while m_ClearData is false, which
            // typing in the combo box sets.
            if (!m_ClearData)
            {
                clearData();
            }

        }

        /// <summary>
        /// Cascade workspaces split on Tag. A null Tag removes the form from the workspace list and
        /// stops its subscription. A Tag of "Potfolio" only drops the main window's reference, and
        /// any other Tag does nothing. Other workspace styles stop and drop whichever form the main
        /// window holds.
        /// </summary>
        private void PositionForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (Tag != null)
                {
                    if (Tag.ToString() == "Potfolio")
                    { frmMdi.m_Positonfrm = null; }
                }
                else
                {
                    MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
                    StopSubscribe();
                }
            }
            else
            {
                if (frmMdi.m_Positonfrm != null)
                {
                    frmMdi.m_Positonfrm.StopSubscribe();
                    frmMdi.m_Positonfrm = null;
                }
            }
            // Focus goes back to the market watch grid when the active workspace has one.
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
        
        /// <summary>
        /// Opens the column chooser for the stock-in-hand grid, passing the grid and its width
        /// dictionary by reference under stockinhand.Name. The new SaveAndRestore3 stays in the
        /// field for later restores.
        /// </summary>
        private void On_StkinHand_FieldChooser_Click(object sender, EventArgs e)
        {
            saveandrestre = new SaveAndRestore3();
            AddRemoveCols addremcols = new AddRemoveCols();
            addremcols.AddColumnDetailsToList(stockinhand.Name, this, ref fgcTradePosition, ref m_WidthDictStkInHand, saveandrestre);
        }

        /// <summary>
        /// Saves the stock-in-hand column layout under stockinhand.Name, with no second grid and an
        /// empty settings file name. The file is closed right after saving.
        /// </summary>
        private void On_StkinHandSaveColumn_Click(object sender, EventArgs e)
        {
            string settingsFilename = "";
            C1FlexGridClassic fgrid = null;
            saveandrestre = new SaveAndRestore3();
            saveandrestre.SavePos(stockinhand.Name, this, fgcTradePosition, fgrid, false, settingsFilename);
            saveandrestre.CloseFile();
        }

        /// <summary>
        /// Same column chooser, keyed by intraday.Name and using the intraday width dictionary.
        /// </summary>
        private void On_Inraday_FieldChooser_Click(object sender, EventArgs e)
        {
            saveandrestre = new SaveAndRestore3();
            AddRemoveCols addremcols = new AddRemoveCols();
            addremcols.AddColumnDetailsToList(intraday.Name, this, ref fgcIntradayPosition, ref m_WidthDictIntaday, saveandrestre);
        }

        /// <summary>
        /// Saves the intraday column layout under intraday.Name, then closes the file.
        /// </summary>
        private void On_Intraday_SaveColumn_Click(object sender, EventArgs e)
        {
            string settingsFilename = "";
            C1FlexGridClassic fgrid = null;
            saveandrestre = new SaveAndRestore3();
            new SaveAndRestore3();
            saveandrestre.SavePos(intraday.Name, this, fgcIntradayPosition, fgrid, false, settingsFilename);
            saveandrestre.CloseFile();

        }
        /// <summary>Header clicks sort the grid (the Designer's ExplorerBar setting), also after a saved layout is applied.</summary>
        private void ColumnSort(ref C1FlexGridClassic grid)
        {
            grid.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.SortShow;
        }

        /// <summary>
        /// Reads the saved layout through the saveandrestre field. Colours, fonts and form size are
        /// applied in one try block and columns in another, so a failure in the first still lets
        /// columns be restored.
        /// </summary>
        private void RestoreFlexSettings(C1FlexGridClassic fgcPosition)
        {
            C1FlexGridClassic fgrid = null;
            List<int> ColWidth = new List<int>();
            List<string> lstColor = new List<string>();
            colDetails = new Dictionary<string, bool>();
            string tmpThemeForm = "";
            string themeid = "";
            try
            {
                lstColor.Clear();
                // The trade-position grid first tries its own key and falls back to the form's
                // name when that load returns no widths and no colours.
                if (fgcPosition.Name == "fgcTradePosition")
                {
                    saveandrestre.LoadCols(stockinhand.Name, fgcPosition, fgrid, ref colDetails, ref ColWidth, ref lstColor, false, ref tmpThemeForm, themeid);

                    //If not found then reading from parent file
                    if (ColWidth.Count == 0 && lstColor.Count == 0)
                    {
                        saveandrestre.LoadCols(this.Name, fgcPosition, fgrid, ref colDetails, ref ColWidth, ref lstColor, false, ref tmpThemeForm, themeid);
                    }
                    
                }
                else
                {
                saveandrestre.LoadCols(intraday.Name, fgcPosition, fgrid, ref colDetails, ref ColWidth, ref lstColor, false, ref tmpThemeForm, themeid);
                }
                // The colour list is read by position: 0 header back colour, 1 header font, 2
                // header fore colour, 3 grid font, 4 to 7 row and background colours, 8 grid
                // lines, 9 and 10 selection and focus, 11 and 12 form width and height. A list
                // shorter than 13 entries throws, is logged, and skips the rest of this block.
                if (lstColor.Count != 0)
                {
                    //Setting color for top row
                    fgcPosition.BackColorFixed = Color.FromArgb(int.Parse(lstColor[0]));
                    //Setting color for first column
                    fgcPosition.Styles.Fixed.ForeColor = Color.FromArgb(int.Parse(lstColor[2]));
                    //Setting color for odd rows
                    fgcPosition.ForeColor = Color.FromArgb(int.Parse(lstColor[4]));
                    //BackColor for odd rows
                    fgcPosition.BackColor = Color.FromArgb(int.Parse(lstColor[5]));
                    //Even rows color
                    fgcPosition.BackColorAlternate = Color.FromArgb(int.Parse(lstColor[6]));
                    //Background for the rest part of the grid
                    fgcPosition.BackColorBkg = Color.FromArgb(int.Parse(lstColor[7]));
                    //Color for the row while selecting
                    fgcPosition.BackColorSel = Color.FromArgb(int.Parse(lstColor[9]));
                    //Color for the focus row
                    fgcPosition.Styles.Focus.BackColor = Color.FromArgb(int.Parse(lstColor[10]));
                    //Restoring Form size
                    this.Size = new Size(int.Parse(lstColor[11]), int.Parse(lstColor[12]));
                    //Setting grid lines vertical ,horizontal or None
                    if (lstColor[8] == GridStyleSettings.flexGridFlat.ToString())
                    {
                        fgcPosition.GridLinesFixed = GridStyleSettings.flexGridFlat;
                        fgcPosition.GridLines = GridStyleSettings.flexGridFlat;
                    }
                    else
                    {
                        fgcPosition.GridLinesFixed = GridStyleSettings.flexGridNone;
                        fgcPosition.GridLines = GridStyleSettings.flexGridNone;
                    }

                    string[] headerFont = new string[] { "", "", "" };
                    // A font entry reads name:size:bold:italic. Bold wins over italic, and regular
                    // needs both flags "False"; "Arial:9:False:True" gives a 9-point italic Arial
                    // header.
                    headerFont = lstColor[1].Split(new char[] { ':' });
                    //Setting Header style
                    if (headerFont[2] != null && headerFont[2].Equals("True"))
                    {
                        fgcPosition.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Bold);
                    }
                    else if (headerFont[3] != null && headerFont[3].Equals("True"))
                    {
                        fgcPosition.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Italic);
                    }
                    else if (headerFont[2] != null && headerFont[2].Equals("False") && headerFont[3] != null && headerFont[3].Equals("False"))
                    {
                        fgcPosition.Styles.Fixed.Font = new Font(headerFont[0], float.Parse(headerFont[1].ToString()), FontStyle.Regular);
                    }
                    string[] gridFont = new string[] { "", "", "" };
                    // The grid font has the same format, but the regular branch checks only the
                    // bold flag after italic has been ruled out.
                    gridFont = lstColor[3].Split(new char[] { ':' });
                    //Setting Grid Font Style
                    if (gridFont[2] != null && gridFont[2].Equals("True"))
                    {
                        fgcPosition.Font = new Font(gridFont[0], float.Parse(gridFont[1].ToString()), FontStyle.Bold);
                    }
                    else if (gridFont[3] != null && gridFont[3].Equals("True"))
                    {
                        fgcPosition.Font = new Font(gridFont[0], float.Parse(gridFont[1].ToString()), FontStyle.Italic);
                    }
                    else if (gridFont[2] != null && gridFont[2].Equals("False"))
                    {
                        fgcPosition.Font = new Font(gridFont[0], float.Parse(gridFont[1].ToString()), FontStyle.Regular);
                    }
                    // Sorting on header clicks is turned on again after the saved layout is
                    // applied.
                    ColumnSort(ref fgcPosition);
                }
                else if (!string.IsNullOrEmpty(tmpThemeForm))
                {
                    if (frmApplyThemes == null)
                    {
                        frmApplyThemes = new ApplyThemes(frmMdi);
                    }
                    frmApplyThemes.SetThemesInForms(this, tmpThemeForm);
                }
                else
                {
                    // With nothing saved, only header sorting is enabled.
                    ColumnSort(ref fgcPosition);
                }
            }//Error catcher for block to  try
            catch (System.Exception Ex)
            {
                MdiTrading.pLogger.LogStringD(9001, Logging.LogType.Error, MdiTrading.pLogger.LogLevel, fgcPosition.Name + "color restore " + Ex.Message.ToString());
            }
            //Restoring Columns and Width
            try
            {
                int i = 0;
                // Saved columns are walked in dictionary order. Hidden ones stay in place, and
                // each visible one moves to the next position i and takes ColWidth[i]. {A:true,
                // B:false, C:true} with widths [80, 60] puts A at 0 with width 80, hides B, and
                // puts C at 1 with width 60.
                foreach (string ss in colDetails.Keys)
                {
                    bool bbInside = colDetails[ss];
                    int colId = fgcPosition.get_ColIndex(ss);
                    fgcPosition.set_ColHidden(colId, !bbInside);
                    if (bbInside)
                    {
                        fgcPosition.ColumnCollection.Move(colId, i);
                        fgcPosition.set_ColWidth(i, ColWidth[i]);
                        i++;
                    }
                }
            } //Error catcher for block to  try
            catch (System.Exception Ex)
            {
                // A width list shorter than the visible columns throws here, is logged, and leaves
                // the remaining columns as they were.
                MdiTrading.pLogger.LogStringD(9001, Logging.LogType.Error, MdiTrading.pLogger.LogLevel, fgcPosition.Name + "column restore " + Ex.StackTrace);
            }
        }
        //Added on 09-Apr-13 for  Export To Excel
        private void ExporttoExcel(C1FlexGridClassic fgcGrid, C1FlexGridClassic fgcGrid0, C1FlexGridClassic fgcGrid1, C1FlexGridClassic fgcGrid2)
        {
            string strPersistFilename = "";

            SaveFileDialog saveDialog = new SaveFileDialog();

            saveDialog.AddExtension = true;
            saveDialog.CheckPathExists = true;
            saveDialog.Filter = "Excel Workbooks (*.xls) | *.xls";
            saveDialog.OverwritePrompt = true;
            saveDialog.FileName = "Portfolio" + cmbTradeCode.Text;
            saveDialog.Title = "Save Excel Formatted Report";

            if (strPersistFilename.Equals(""))
            {
                if (saveDialog.ShowDialog() == DialogResult.OK)
                {
                    strPersistFilename = saveDialog.FileName;
                }
                else
                {
                    // The application path is set back as the current directory on both cancel and
                    // success, because the file dialog can change it.
                    Environment.CurrentDirectory = MdiTrading.AppPath;
                    return;
                }
            }
            //save the specifc grid details in excel
            fgcGrid.SaveExcel(strPersistFilename, "BuyingPowerDet", FileFlags.IncludeFixedCells);
            fgcGrid0.SaveExcel(strPersistFilename, "Cashposition", FileFlags.IncludeFixedCells);
            fgcGrid1.SaveExcel(strPersistFilename, "Stockinhand", FileFlags.IncludeFixedCells);
            fgcGrid2.SaveExcel(strPersistFilename, "Intradayposition", FileFlags.IncludeFixedCells);
            Environment.CurrentDirectory = MdiTrading.AppPath;
        }

        /// <summary>
        /// Argument order sets the sheets: commodity grid to BuyingPowerDet, cash to Cashposition,
        /// trade positions to Stockinhand, intraday to Intradayposition.
        /// </summary>
        private void exportToExcel_Click(object sender, System.EventArgs e)
        {
            ExporttoExcel(fgcCommodity, fgcCashNew, fgcTradePosition, fgcIntradayPosition);
        }

        private void PositionForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '+' and '-' are marked handled, so they take no further part in key processing.
            if (e.KeyChar == '+' || e.KeyChar == '-')
            {
                e.Handled = true;
            }
        }
    }
}

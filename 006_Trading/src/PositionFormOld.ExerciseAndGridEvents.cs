/*
 * Turns the selected row of a position grid into an OrderInfo and hands it to an exercise/delivery
 * window or a product conversion dialog. A right-click on the intraday grid decides whether the
 * exercise menu item is enabled and what it reads. The click on that item then fills and opens a
 * single frmExercise kept in the ObjExercise field, and that field is cleared in the window's
 * FormClosing handler so the next click builds a fresh window. Other handlers toggle the summary
 * labels, show a ledger tooltip, open color/font settings, save form settings and release
 * components on dispose.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using C1.Win.C1FlexGrid;


namespace Trading
{
public partial class PositionFormOld : MagicForm 
{
        #region Private Methods

        #region Mouse Click Events
        /// <summary>
        /// Copies the selected intraday row into a new OrderInfo and opens the exercise window. It
        /// does nothing when the grid holds only its header row or no data row is selected, and it
        /// shows a message and stops when the trade code box is blank.
        /// </summary>
        private void mnuExercise_Click(object sender, EventArgs e)
        {
            // Rows includes the header row, so a count of 1 means there are no data rows.
            if (fgcIntradayPosition.Rows > 1)
            {
                if (fgcIntradayPosition.Row > 0)
                {
                    OrderInfo OrdObj = new OrderInfo();
                    int row = fgcIntradayPosition.Row;
                    int Boughty, Sold;
                    // A quantity that fails to parse leaves its out value at zero. SetGetExchange
                    // takes each quantity string in passing, and the VenueCode step below replaces
                    // it when that cell is not null.
                    int.TryParse(OrdObj.SetGetExchange = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "BoughtQty").ToString(), out Boughty);
                    int.TryParse(OrdObj.SetGetExchange = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "SoldQty").ToString(), out Sold);
                    if (cmbTradeCode.Text.Trim() == "")
                    {
                        MessageBox.Show("Please enter the usercode", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        return;
                    }
                    else
                    {
                        if (cmbTradeCode.Text.Trim() != "")
                        {
                            OrdObj.SetGetOrdering_client_id = cmbTradeCode.Text.Trim();
                        }
                    }
                    if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "SecurityName") != null)
                    {
                        OrdObj.SetGetLookup_symbol = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "SecurityName").ToString();
                    }
                    string[] strInst;
                    if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "InstType") != null)
                    {
                        // InstType is split on '/' and its parts fill instrument type, expiry,
                        // strike and style in that order. A value such as "a/b/c" sets the first
                        // three and leaves the style unset.
                        strInst = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "InstType").ToString().Split('/');
                        if (strInst.Length >= 1)
                        {
                            OrdObj.SetGetInstType = strInst[0];
                        }
                        if (strInst.Length >= 2)
                        {
                            OrdObj.SetGetExpDate = strInst[1];
                        }
                        if (strInst.Length >= 3)
                        {
                            OrdObj.SetGetStrikePrice = strInst[2];
                        }
                        if (strInst.Length >= 4)
                        {
                            OrdObj.SetGetStyle = strInst[3];
                        }
                        
                    }
                    if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "NetPos") != null)
                    {
                        // The net position text is passed as the quantity unchanged, sign
                        // included.
                        OrdObj.SetGetQty = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "NetPos").ToString();
                    }
                    if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueCode") != null)
                    {
                        OrdObj.SetGetExchange = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueCode").ToString();
                    }
                    // Bought 10 and sold 4 gives BUY. Equal counts such as 5 and 5, or two
                    // unparsed zeros, fall to SELL.
                    if (Boughty > Sold)
                    {
                        OrdObj.SetGetBuy_sell = "BUY";
                    }
                    else
                    {
                        OrdObj.SetGetBuy_sell = "SELL";
                    }
                    if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueScripCode") != null)
                    {
                        OrdObj.SetGetScripCode = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueScripCode").ToString();
                    }
                    if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "ProductType") != null)
                    {
                        OrdObj.SetGetProduct_type = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "ProductType").ToString();
                    }
                    // Only one exercise window exists at a time. If it is already open it is just
                    // brought to the front and is not refilled from the newly selected row.
                    if (ObjExercise == null)
                    {
                        ObjExercise = new frmExercise(frmMdi);
                                                    // Layout is recalculated before the window is filled
                                                    // and shown.
                                                    frmMdi.RecalcLayout(ObjExercise);

                        ObjExercise.FillData(OrdObj);
                        ObjExercise.MdiParent = frmMdi;
                        ObjExercise.Icon = this.Icon;
                        ObjExercise.MaximizeBox = false;
                        ObjExercise.MinimizeBox = false;
                        // The closing handler sets ObjExercise back to null. Without it the field
                        // would keep the closed form, and later clicks would only call
                        // BringToFront on it.
                        ObjExercise.FormClosing += new FormClosingEventHandler(ObjExercise_FormClosing);
                        // The title is "Exercise" for instruments whose type starts with "OPT" and
                        // "Delivery" otherwise, the same rule MouseDown uses for the menu text.
                        if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "InstType").ToString().StartsWith("OPT"))
                            ObjExercise.Text = "Exercise";
                        else
                            ObjExercise.Text = "Delivery";
                        ObjExercise.Show();
                    }
                    else
                    {
                        ObjExercise.BringToFront();
                    }
                }
            }
        }
        #endregion Mouse Click Events

        /// <summary>
        /// Sets the visibility of every market-value and gain/loss label for cash and FO together.
        /// Passing true shows them and false hides them.
        /// </summary>
        private void HideStockinHandCaluction(bool b_hide)
        {
            lblMKT.Visible = b_hide;
            lblTotal.Visible = b_hide;
            lblTotalMktVal.Visible = b_hide;
            lblCashMktVal.Visible = b_hide;
            lblTotMktValCash.Visible = b_hide;
            lblFOMktVal.Visible = b_hide;
            lblTotMktValFO.Visible = b_hide;
            lblGainLoss.Visible = b_hide;
            lblTotGainorLoss.Visible = b_hide;
            lblTotGainorLossVal.Visible = b_hide;
            lblGainCash.Visible = b_hide;
            lblGainLossCash.Visible = b_hide;
            lblGainFO.Visible = b_hide;
            lblGainLossFO.Visible = b_hide;
        }
        /// <summary>
        /// Releases the reference so that mnuExercise_Click creates a new exercise window next
        /// time.
        /// </summary>
        void ObjExercise_FormClosing(object sender, FormClosingEventArgs e)
        {
            ObjExercise = null;
        }

        /// <summary>
        /// On a right-click, decides whether the exercise item is enabled for the selected row. The
        /// item starts disabled. It is enabled only for a positive net position on an exchange
        /// whose type is "FO", and only when that exchange is BSEFO with an "OPT" instrument, or
        /// DGCX with any instrument.
        /// </summary>
        private void fgcIntradayPosition_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0)
                {
                        mnuExercise.Enabled = false;
                        // Looking up the exchange also stores its helper in the a_ExgHelper field.
                        // An unknown exchange code returns early with the item still disabled.
                        string strExchCode = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueCode").ToString();

                        if (MdiTrading.CurrentExchanges.ContainsKey(strExchCode))
                        {
                            a_ExgHelper = MdiTrading.CurrentExchanges[strExchCode];
                        }
                        else
                        {
                            return;
                        }
                        decimal decNetPos = 0;
                        if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "NetPos") != null)
                        {
                            // A missing or unparseable NetPos leaves decNetPos at 0, which keeps
                            // the item disabled. A short position such as -2 is disabled as well.
                            decimal.TryParse(fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "NetPos").ToString(), out decNetPos);
                        }
                        if (a_ExgHelper.SetGetExgType == "FO" && decNetPos > 0)
                       {

                            if ((strExchCode == "BSEFO"  || strExchCode == "DGCX")  )
                            {
                                // && binds tighter than ||, so this reads as (BSEFO and OPT
                                // instrument) or DGCX.
                                if (strExchCode == "BSEFO" && fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "InstType").ToString().StartsWith("OPT") || strExchCode=="DGCX" )
                                {
                                    mnuExercise.Enabled = true;
                                    // A DGCX row whose type does not start with "OPT" gets the
                                    // text "Delivery".
                                    if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "InstType").ToString().StartsWith("OPT"))
                                        mnuExercise.Text = "Exercise";
                                    else
                                        mnuExercise.Text = "Delivery";
                                }
                                else
                                {
                                    mnuExercise.Enabled = false;
                                }
                            }
                            else
                            {
                                mnuExercise.Enabled = false;
                            }
                        }
                        else
                        {
                            mnuExercise.Enabled = false;
                        }
                }
                else
                {
                    mnuExercise.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Saves the form's properties through a new SaveAndRestore3. The handler below does the
        /// same for its own menu event.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 SaveandRestoreObj = new SaveAndRestore3();
            SaveandRestoreObj.formPropertiesSave(this);
        }
        private void saveFormSettingsToolStripMenu_Clicked(object sender, EventArgs e)
        {
            SaveAndRestore3 SaveandRestoreObj = new SaveAndRestore3();
            SaveandRestoreObj.formPropertiesSave(this);
        }

        private void fgcProductBP_Click(object sender, EventArgs e)
        {
        }
        #endregion Private Methods

        private void fgcTradePosition_Click(object sender, EventArgs e)
        {
            // Sets the shared section field to 1 whenever the trade position grid is clicked.
            section = 1;
        }
        /// <summary>
        /// Opens the product conversion dialog for the trade position row at RowSel. Any exception
        /// from reading cells or opening the dialog is caught and written to the error log with its
        /// stack trace.
        /// </summary>
        private void mnuprevposproductConvertToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OrderInfo OrdObj = new OrderInfo();
            int pnW_Row = fgcTradePosition.RowSel;
            try
            {
                if (fgcTradePosition.Rows > 1)
            {
                string transactionType;
                double intLot, intNetQty;
                double.TryParse(fgcTradePosition.GetData(pnW_Row, "AvailableNetQty").ToString(), out intNetQty);
                double.TryParse(fgcTradePosition.GetData(pnW_Row, "NetPosLot").ToString(), out intLot);
                // The sign of AvailableNetQty picks the side. For example, -30 gives "Sell" with
                // quantity 30 after Math.Abs. Zero gives "Buy", but then nothing opens because of
                // the check below.
                if (intNetQty < 0)
                {
                    transactionType = "Sell";
                }
                else
                {
                    transactionType = "Buy";
                }
                intNetQty = Math.Abs(intNetQty);

                if (intNetQty > 0)
                {
                    OrdObj.SetGetOrdering_User_id = cmbTradeCode.Text;
                    OrdObj.SetGetScripCode = fgcTradePosition.GetData(pnW_Row, "VenueScripCode").ToString();
                    OrdObj.SetGetExchange = fgcTradePosition.GetData(pnW_Row, "VenueCode").ToString();
                    OrdObj.SetGetLookup_symbol = fgcTradePosition.GetData(pnW_Row, "SecurityName").ToString();
                    OrdObj.SetGetSeries = fgcTradePosition.GetData(pnW_Row, "Series").ToString();
                    // The order keeps the signed quantity text, while filldata receives the
                    // absolute value and the side separately.
                    OrdObj.SetGetQty = fgcTradePosition.GetData(pnW_Row, "AvailableNetQty").ToString();
                    OrdObj.SetGetLot = fgcTradePosition.GetData(pnW_Row, "NetPosLot").ToString();
                    OrdObj.SetGetProduct_type = fgcTradePosition.GetData(pnW_Row, "ProductType").ToString();
                    ProductConversion ProdConvfm = new ProductConversion(frmMdi, this);
                    ProdConvfm.filldata(OrdObj, intNetQty, transactionType, intLot);
                    ProdConvfm.BringToFront();
                    // The dialog is modal, so this handler waits until it closes.
                    ProdConvfm.ShowDialog();

                };

            }
        }
            catch (Exception ex)
        {
            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Productconversion"+ex.StackTrace);
        }
        }

        /// <summary>
        /// Opens the same ProductConversion dialog in history mode for the selected row's user,
        /// exchange and symbol. It passes a zero quantity, an empty side and a zero lot, loads the
        /// conversion reports, collapses the left panel and shrinks the height to 250 before
        /// showing it modally.
        /// </summary>
        private void mnustockConversionHistory_Click(object sender, EventArgs e)
        {
            OrderInfo OrdObj = new OrderInfo();
            int pnW_Row = fgcTradePosition.RowSel;
            // Returns unless RowSel points at a data row inside the grid, so row 0 (the header)
            // and out-of-range selections are ignored.
            if (fgcTradePosition.Rows <= 1 || pnW_Row < 1 || pnW_Row >= fgcTradePosition.Rows)
            {
                return;
            }
            OrdObj.SetGetOrdering_User_id = cmbTradeCode.Text;
            OrdObj.SetGetExchange = fgcTradePosition.GetData(pnW_Row, "VenueCode").ToString();
            OrdObj.SetGetLookup_symbol = fgcTradePosition.GetData(pnW_Row, "SecurityName").ToString();
            ProductConversion ProdConvfm = new ProductConversion(frmMdi,this);
            ProdConvfm.filldata(OrdObj, 0, "", 0);
            ProdConvfm.ConversionReports();
            ProdConvfm.splitContainer1.Panel1Collapsed = true;
            ProdConvfm.Height = 250;
            ProdConvfm.Text = "Conversion History";
            ProdConvfm.BringToFront();
            ProdConvfm.ShowDialog();
        }

        private void fgcCash_Click_1(object sender, EventArgs e)
        {
        
            // Only the cell at column 2, row 6 sets the ledger tooltip. Clicking any other cell
            // leaves whichever tooltip text was set last on fgcCash.
            if (fgcCash.Col == 2 && fgcCash.Row == 6)
            {
                string text1 = "* Provisional Ledger gives you the present net ledger balance after considering the transactions executed today.\n\n* The balance arrived here is an approximate calculation and may change after the final posting " +
                    "is done. Please check \n  the ledger balance at the end of the day to know the exact figure.\n\n*Provisional ledger will account all transactions irrespective of the product used i.e. " +
                    "debited / credited with 100%.  \n (Except for MTF trades where only 50% will be considered). \n\n*Pending orders placed in Futures segment will also get deducted in this report.\n\n" +
                    "* 'Avoid Intraday' option will give you the ledger balance without considering the trades done in product 'Intraday'.\n\n";

                toolTipInfo.SetToolTip(fgcCash, text1);
            }
        }

        private void fgcCash_MouseHover(object sender, EventArgs e)
        {
            if (fgcCash.Col == 2)
            {
            }
        }

        private void fgcCash_CellButtonClick(object sender, RowColEventArgs e)
        {
            if (e.Col == 2)
            {
            }
        }

        /// <summary>
        /// This item and the next both open color and font settings for the trade position grid.
        /// </summary>
        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorCustomization(fgcTradePosition);
        }

        private void colorFontSettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ColorCustomization(fgcTradePosition);
        }
        /// <summary>
        /// Builds a ColorFontSettings dialog for the grid passed by ref, with label mode off and
        /// the form's gridList. It sets the form name and position-form label names before showing
        /// it modally.
        /// </summary>
        private void ColorCustomization(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid)
        {
            bool islabel = false;
            ColorFontSettings objd_OutContainer = new ColorFontSettings(ref grid, islabel, gridList);
            objd_OutContainer.ColorFontSetFormName(this, false);
            objd_OutContainer.setLabelNameForPositionForm();
            objd_OutContainer.ShowDialog();
        }

        /// <summary>
        /// When disposing, releases the designer components container and then lets the base form
        /// dispose itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

/*
 * Handles the context-menu and mouse events of the position form's grids. A right-click on the
 * intraday position grid decides whether the exercise/delivery menu item is enabled. Choosing that
 * item copies the selected row into an OrderInfo and opens one exercise child window, which is
 * kept in ObjExercise until it closes. The trade position grid's menu items open the product
 * conversion dialog, or its history view, for the selected row. Other handlers save form settings,
 * open the colour/font dialog, show a popup on double-click and dispose designer components.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using System.Xml.Serialization;

using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;

using Trading;

#endregion

namespace Trading
{
    public partial class PositionForm : MagicForm
    {
        private void mnuExercise_Click(object sender, EventArgs e)
        {
            // Row 0 is the header, so this needs at least one data row and a selected data row;
            // otherwise the click does nothing.
            if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0)
            {
                OrderInfo fillObj = new OrderInfo();

                // Both quantities stay 0 if the cell text does not parse, because TryParse writes
                // 0 on failure.
                int bQty = 0;
                int sQty = 0;

                Int32.TryParse((fillObj.SetGetExchange = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "BoughtQty").ToString()), out bQty);
                Int32.TryParse((fillObj.SetGetExchange = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "SoldQty").ToString()), out sQty);

                // The user code is required before any window opens; a blank or whitespace-only
                // entry stops here with a message.
                if (cmbTradeCode.Text.Trim() == "")
                {
                    MessageBox.Show("Please enter the usercode", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                if (cmbTradeCode.Text.Trim() != "")
                    fillObj.SetGetOrdering_client_id = cmbTradeCode.Text.Trim();

                if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "SecurityName") != null)
                    fillObj.SetGetLookup_symbol = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "SecurityName").ToString();

                string[] instDetails;

                // The InstType cell holds slash-separated parts in a fixed order: type, expiry,
                // strike, style. For example, "OPTSTK/X/100" sets type OPTSTK, expiry X and strike
                // 100, and leaves Style unset because there are only three parts.
                if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "InstType") != null)
                {
                    var str = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "InstType").ToString();
                    instDetails = str.Split('/');
                    if (instDetails.Length >= 1)
                        fillObj.SetGetInstType = instDetails[0];
                    if (instDetails.Length >= 2)
                        fillObj.SetGetExpDate = instDetails[1];
                    if (instDetails.Length >= 3)
                        fillObj.SetGetStrikePrice = instDetails[2];
                    if (instDetails.Length >= 4)
                        fillObj.SetGetStyle = instDetails[3];
                }

                if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "NetPos") != null)
                    fillObj.SetGetQty = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "NetPos").ToString();

                if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueCode") != null)
                    fillObj.SetGetExchange = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueCode").ToString();
                // Side comes from the bought and sold totals: 120 bought and 50 sold gives BUY. A
                // tie, including 0 and 0, gives SELL.
                if (bQty > sQty)
                    fillObj.SetGetBuy_sell = "BUY";
                else
                    fillObj.SetGetBuy_sell = "SELL";

                if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueScripCode") != null)
                    fillObj.SetGetScripCode = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueScripCode").ToString();

                if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "ProductType") != null)
                    fillObj.SetGetProduct_type = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "ProductType").ToString();

                // Only one exercise window exists at a time. A second click while it is open just
                // brings it forward and does not refill it with the newly selected row.
                if (ObjExercise == null)
                {
                    ObjExercise = new frmExercise(frmMdi);
                    frmMdi.RecalcLayout(ObjExercise);
                    ObjExercise.FillData(fillObj);
                    ObjExercise.MdiParent = frmMdi;
                    ObjExercise.Icon = this.Icon;
                    ObjExercise.MaximizeBox = false;

                    ObjExercise.MinimizeBox = false;
                    // The closing handler clears ObjExercise, so the next menu click builds a
                    // fresh window instead of reusing a closed one.
                    ObjExercise.FormClosing += new FormClosingEventHandler(ObjExercise_FormClosing);
                    // The title follows the instrument: a type starting with "OPT" is an option
                    // exercise, and anything else is a delivery.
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
        /// <summary>
        /// Sets the Visible flag of all fourteen market-value and gain/loss labels to the argument,
        /// so passing true shows them and false hides them.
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

        private void ObjExercise_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.ObjExercise = null;
        }
        /// <summary>
        /// Runs on a right-click before the context menu appears, and sets mnuExercise for the
        /// selected row. It starts disabled and is enabled only when every condition below holds.
        /// </summary>
        private void fgcIntradayPosition_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {


                if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0)
                {
                    mnuExercise.Enabled = false;
                    string sVenueCode = fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "VenueCode").ToString();
                    // An unknown venue returns with the item still disabled. A known one is stored
                    // in the a_ExgHelper field for the exchange-type check.
                    if (MdiTrading.CurrentExchanges.ContainsKey(sVenueCode))
                        a_ExgHelper = MdiTrading.CurrentExchanges[sVenueCode];
                    else
                        return;
                    Decimal dqty = new Decimal();
                    if (fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "NetPos") != null)
                        Decimal.TryParse(fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "NetPos").ToString(), out dqty);

                    // Only long positions on an FO-type exchange qualify. A NetPos of -5, or an
                    // unparsable NetPos that stays 0, keeps the item disabled.
                    if (a_ExgHelper.SetGetExgType == "FO" && dqty > 0)
                    {
                        if (sVenueCode == "BSEFO" || sVenueCode == "DGCX")
                        {
                            // BSEFO qualifies only for option rows, while DGCX qualifies for any
                            // instrument. So BSEFO "OPTIDX" with NetPos 50 shows "Exercise", and
                            // DGCX "FUTCOM" with NetPos 10 shows "Delivery".
                            if ((sVenueCode == "BSEFO" && fgcIntradayPosition.GetData(fgcIntradayPosition.Row, "InstType").ToString().StartsWith("OPT")) || sVenueCode == "DGCX")
                            {
                                mnuExercise.Enabled = true;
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
                            mnuExercise.Enabled = false;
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

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 svrstr = new SaveAndRestore3();
            svrstr.formPropertiesSave(this);
        }
        private void saveFormSettingsToolStripMenu_Clicked(object sender, EventArgs e)
        {
            SaveAndRestore3 svrstr = new SaveAndRestore3();
            svrstr.formPropertiesSave(this);
        }

        private void fgcProductBP_Click(object sender, EventArgs e)
        {
        }

        private void fgcTradePosition_Click(object sender, EventArgs e)
        {
            section = 1;
        }

        private void mnuprevposproductConvertToToolStripMenuItem_Click(object sender, EventArgs e)
        {

            OrderInfo tmpO = new OrderInfo();
            // Uses the selection anchor row of the trade position grid. Any exception while
            // reading cells or opening the dialog is caught and logged below.
            int row = fgcTradePosition.RowSel;
            try
            {
                if (fgcTradePosition.Rows > 1)
                {
                    string BuySell;
                    double dNetQty, dNetqty2;

                    Double.TryParse(this.fgcTradePosition.GetData(row, "AvailableNetQty").ToString(), out dNetqty2);
                    Double.TryParse(this.fgcTradePosition.GetData(row, "NetPosLot").ToString(), out dNetQty);


                    // The sign of AvailableNetQty picks the side, and its absolute value is the
                    // convertible amount. For example, -300 becomes "Sell" with 300, and a zero
                    // quantity opens no dialog.
                    if (dNetqty2 < 0)
                        BuySell = "Sell";
                    else
                        BuySell = "Buy";
                    dNetqty2 = Math.Abs(dNetqty2);
                    if (dNetqty2 > 0)
                    {
                        tmpO.SetGetOrdering_User_id = cmbTradeCode.Text;
                        tmpO.SetGetScripCode = this.fgcTradePosition.GetData(row, "VenueScripCode").ToString();
                        tmpO.SetGetExchange = this.fgcTradePosition.GetData(row, "VenueCode").ToString();
                        tmpO.SetGetLookup_symbol = this.fgcTradePosition.GetData(row, "SecurityName").ToString();
                        tmpO.SetGetSeries = this.fgcTradePosition.GetData(row, "Series").ToString();
                        tmpO.SetGetQty = this.fgcTradePosition.GetData(row, "AvailableNetQty").ToString();
                        tmpO.SetGetLot = this.fgcTradePosition.GetData(row, "NetPosLot").ToString();
                        tmpO.SetGetProduct_type = this.fgcTradePosition.GetData(row, "ProductType").ToString();

                        ProductConversion frmproduct = new ProductConversion(frmMdi, this);
                        // The dialog receives the absolute available quantity, the side, and the
                        // signed lot count read from NetPosLot.
                        frmproduct.filldata(tmpO, dNetqty2, BuySell,dNetQty);
                        frmproduct.BringToFront();
                        frmproduct.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged; the user sees no message.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Productconversion" + ex.StackTrace);
            }

        }

        private void mnustockConversionHistory_Click(object sender, EventArgs e)
        {

            OrderInfo tmpO = new OrderInfo();
            int row = fgcTradePosition.RowSel;
            // Unlike the conversion handler, this one checks that the selected row is a data row
            // inside the grid and that the venue and symbol cells are present before reading them.
            if (fgcTradePosition.Rows <= 1 || row < 1 || row >= fgcTradePosition.Rows || this.fgcTradePosition.GetData(row, "VenueCode") == null || this.fgcTradePosition.GetData(row, "SecurityName") == null)
                return;
            tmpO.SetGetOrdering_User_id = cmbTradeCode.Text;
            tmpO.SetGetExchange = this.fgcTradePosition.GetData(row, "VenueCode").ToString();
            tmpO.SetGetLookup_symbol = this.fgcTradePosition.GetData(row, "SecurityName").ToString();

            ProductConversion frmProdConvHist = new ProductConversion(frmMdi, this);
            // History needs only user, exchange and symbol, so quantity, side and lot are passed
            // as 0 and empty.
            frmProdConvHist.filldata(tmpO, 0, "",0);

            // The report is loaded first, then the entry panel is collapsed and the window shrunk,
            // so only the history part of the conversion form is shown modally.
            frmProdConvHist.ConversionReports();
            frmProdConvHist.splitContainer1.Panel1Collapsed = true;
            frmProdConvHist.Height = 250;
            frmProdConvHist.Text = "Conversion History";
            frmProdConvHist.BringToFront();
            frmProdConvHist.ShowDialog();
        }

        private void fgcCash_Click_1(object sender, EventArgs e)
        {
        }

        private void fgcCash_MouseHover(object sender, EventArgs e)
        {
        }
        private void fgcCashNew_CellButtonClick(object sender, RowColEventArgs e)
        {
        }

        private void fgcCashNew_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            // The cast assumes the event is wired only to C1FlexGridClassic controls. Any other
            // sender throws InvalidCastException.
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic ls_grid = (C1.Win.C1FlexGrid.Classic.C1FlexGridClassic)sender;

            // The grid's trimmed Text and the flag true are passed to PopupMenu. The commodity
            // grid handler differs only in passing false.
            this.PopupMenu(ls_grid.Text.Trim(), ls_grid, true);
        }
        //To hide windows popup
        private void fgcCashNew_MouseLeave(object sender, EventArgs e)
        {
            windowpopup.Hide();
        }

        private void fgcCashNew_MouseHoverCell(object sender, EventArgs e)
        {

        }

        private void fgcCashNew_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {

        }

        /// <summary>
        /// Both colour/font menu items customise the trade position grid, whichever grid's menu was
        /// used.
        /// </summary>
        private void colorFontSettingsToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ColorCustomization(fgcTradePosition);
        }
        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ColorCustomization(fgcTradePosition);
        }

        private void ColorCustomization(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid)
        {
            bool a_isdefaultclv = false;
            // The grid is passed by reference together with gridList, and the default-settings
            // flag is fixed at false.
            Trading.ColorFontSettings clrfnt = new Trading.ColorFontSettings(ref grid, a_isdefaultclv, gridList);
            clrfnt.ColorFontSetFormName(this, false);
            clrfnt.setLabelNameForPositionForm();
            clrfnt.ShowDialog();
        }
        private void fgcCommodity_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic ls_grid = (C1.Win.C1FlexGrid.Classic.C1FlexGridClassic)sender;

            this.PopupMenu(ls_grid.Text.Trim(), ls_grid, false);
        }
        /// <summary>
        /// Designer components are released only on an explicit dispose (disposing true). The base
        /// form is disposed in every case.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

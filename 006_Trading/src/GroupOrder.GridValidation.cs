/*
 * Checks the group order grid before an order is sent and handles several of the form's control
 * events. ValidateGridPriceQty goes through each checked client row. For FO exchanges it first
 * fills the Lot column. It then tests price and trigger price against TICK_SIZE, which
 * LoadTickSize sets, and against the row's buy or sell side. It stops at the first bad row. The
 * remaining handlers save the form layout, limit a quantity box to digits, turn on a server-dated
 * picker for GTD orders, and rebuild the scrip code when the strike or option type changes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Trading
{
    public partial class GroupOrder : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only if every checked row passes. On the first failure it shows a warning,
        /// selects the cell at fault and returns false. For FO exchanges, Lot values written to
        /// earlier rows are kept even when a later row fails.
        /// </summary>
        private bool ValidateGridPriceQty()
        {
            // The loop starts at 1, so row 0 of the grid is never checked.
            for (int iCount = 1; iCount < fgcGroupClients.Rows; iCount++)
            {
                if (fgcGroupClients.GetCellCheck(iCount, fgcGroupClients.ColumnCollection.IndexOf("check")) == CheckEnum.Checked)
                {
                    long iQty;
                    if (a_ExgHelper.SetGetExgType.Equals("FO"))
                    {
                        LoadTickSize(a_ExgHelper.SetGetExgName.Trim());
                        Int64.TryParse(fgcGroupClients.GetData(iCount, "orderQty").ToString(), out iQty);
                        // In group cancel mode each row keeps its own orderQty as its Lot.
                        // Otherwise the single txtLot value is written to every checked row.
                        if (rdGroupCancel.Checked)
                        {
                            fgcGroupClients.SetData(iCount, fgcGroupClients.ColumnCollection.IndexOf("Lot"), fgcGroupClients.GetData(iCount, "orderQty").ToString());
                        }
                        else
                        {
                            fgcGroupClients.SetData(iCount, fgcGroupClients.ColumnCollection.IndexOf("Lot"), txtLot.Text.Trim());
                        }
                    }
                    bool blnBuySell = false;
                    decimal decTriggerPrice = Convert.ToDecimal(fgcGroupClients.GetData(iCount, "triggerPrice"));
                    // TICK_SIZE must be loaded before the modulo checks below. It is reloaded for
                    // each row, whatever the exchange type.
                    LoadTickSize(a_ExgHelper.SetGetExgName.Trim());
                    blnBuySell = fgcGroupClients.GetData(iCount, "buysell").ToString() == "BUY" ? true : false;
                    decimal decPrice = Convert.ToDecimal(fgcGroupClients.GetData(iCount, "price"));
                    // A zero price skips this test. With a tick of 0.05, a price of 100.10 leaves
                    // remainder 0 and passes, while 100.12 leaves 0.02 and is rejected. Decimal
                    // arithmetic keeps these remainders exact.
                    if (decPrice > 0 && decPrice % Convert.ToDecimal(TICK_SIZE) != 0)
                    {
                        MessageBox.Show("Please enter price in multiples of tick size(" + TICK_SIZE + ")", "Order Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fgcGroupClients.Select(iCount, fgcGroupClients.ColumnCollection.IndexOf("price"), true);
                        return false;
                    }

                    // Rows with STL need a positive trigger price. The message names the tick size
                    // even though only the sign is checked here.
                    if (fgcGroupClients.GetData(iCount, "priceCond").ToString() == "STL" && decTriggerPrice <= 0)
                    {
                        MessageBox.Show("Please enter trigger price in multiples of tick size(" + TICK_SIZE + ")", "Order Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fgcGroupClients.Select(iCount, fgcGroupClients.ColumnCollection.IndexOf("triggerPrice"), true);
                        return false;
                    }

                    if (fgcGroupClients.GetData(iCount, "priceCond").ToString() == "STL" && decTriggerPrice > 0 &&
                        decTriggerPrice % Convert.ToDecimal(TICK_SIZE) != 0)
                    {
                        MessageBox.Show("Please enter trigger price in multiples of tick size(" + TICK_SIZE + ")",
                            "Order Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fgcGroupClients.Select(iCount, fgcGroupClients.ColumnCollection.IndexOf("triggerPrice"), true);
                        return false;
                    }

                    // This check applies only while the form's trigger price box is enabled, not
                    // per row. For a buy with a nonzero price, a trigger above the price is
                    // rejected: price 100 with trigger 101 fails.
                    if (txtTriggerPrice.Enabled && decTriggerPrice > decPrice)
                    {
                        if (blnBuySell && decPrice != 0)
                        {
                            MessageBox.Show("Please enter trigger price less than or equal to Price", "Order Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            fgcGroupClients.Select(iCount, fgcGroupClients.ColumnCollection.IndexOf("triggerPrice"), true);
                            return false;
                        }
                    }
                    // This is the sell-side mirror of the check above. Price 100 with trigger 99
                    // fails, and a zero price skips it.
                    if (txtTriggerPrice.Enabled && decTriggerPrice < decPrice && !blnBuySell && decPrice != 0)
                    {
                        MessageBox.Show("Please enter trigger price greater than or equal to Price", "Order Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fgcGroupClients.Select(iCount, fgcGroupClients.ColumnCollection.IndexOf("triggerPrice"), true);
                        return false;
                    }
                }
            }

            return true;
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Passes the whole form to formPropertiesSave so its current settings are stored.
            SaveAndRestore3 obj = new SaveAndRestore3();
            obj.formPropertiesSave(this);
        }

        private void discqty_keypress(object sender, KeyPressEventArgs e)
        {
            TextBox textDiscQty = (TextBox)sender;
            // Control keys such as backspace still get through. Setting Handled drops every other
            // non-digit key before it reaches the box.
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void Timecond_selectedIndexchanged(object sender, EventArgs e)
        {
            if (cmbTimeCond.SelectedItem.ToString() == "GTD")
            {
                // Formatting month, day and year and parsing them back with "M d yyyy" gives the
                // server date at midnight, with the time of day removed.
                string sdate = (MdiTrading.M_ServerTime.Month + " " + MdiTrading.M_ServerTime.Day + " " +
                    MdiTrading.M_ServerTime.Year);

                DateTime dt = DateTime.ParseExact(sdate, "M d yyyy", System.Globalization.CultureInfo.InvariantCulture);
                dateTimePickerFrom.Enabled = true;
                dateTimePickerFrom.Value = dt;
            }
            else
            {
                dateTimePickerFrom.Enabled = false;
            }
        }

        /// <summary>
        /// Builds a SelectedSymbol from the current combo selections and shows the scrip code the
        /// exchange helper returns for it. Strike and option type are sent as empty strings while
        /// their combos are disabled. Any exception, such as a combo with no selection, is logged
        /// with its stack trace and leaves cmbScripcode unchanged.
        /// </summary>
        private void RelaodData()
        {
            try
            {
                SelectedSymbol l_SlctdScrpInfo = new SelectedSymbol();
                String s_symbol, s_symbology, s_expirydate, s_strikeprice;
                string s_optiontype = "";
                s_symbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();
                s_symbology = cmbInstType.SelectedItem.ToString().Trim();
                s_expirydate = cmbDate.SelectedItem.ToString().Trim();
                s_strikeprice = cmbStrike.Enabled ? cmbStrike.SelectedItem.ToString().Trim() : "";
                s_optiontype = cmbOptType.Enabled ? cmbOptType.SelectedItem.ToString().Trim() : "";

                l_SlctdScrpInfo.strExchange = cmbExchange.SelectedItem.ToString();
                l_SlctdScrpInfo.strSymbol = s_symbol;
                l_SlctdScrpInfo.strInstType = s_symbology;
                l_SlctdScrpInfo.strExpDate = s_expirydate;
                l_SlctdScrpInfo.strStrike = s_strikeprice;
                l_SlctdScrpInfo.strOptType = s_optiontype;
               
                cmbScripcode.Text = a_ExgHelper.GetScripCode(l_SlctdScrpInfo);
            } 
            catch (Exception l_Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "cmbStrike_SelectedIndexChanged " + l_Ex.StackTrace.ToString());
            }                     
        }

        /// <summary>
        /// A new strike selects a different contract, so the scrip code is looked up again.
        /// </summary>
        private void cmbStrike_SelectedIndexChanged(object sender, EventArgs e)
        {
            RelaodData();
        }

        /// <summary>
        /// The option type is part of the contract key, so this runs the same rebuild as the strike
        /// handler.
        /// </summary>
        private void cmbOptType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RelaodData();
        }
              
    }
}

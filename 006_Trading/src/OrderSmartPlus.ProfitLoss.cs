/*
 * Drives the smart-plus order form's reactions to user input. It fills and validates the two
 * counter legs, resizes the form per product and filters keystrokes in the entry boxes. Price,
 * direction or rule-combo changes feed maxprofitfill and minprofitfill, which derive txtrateleg1
 * and txtrateleg2 from txtPrice. Each fill checks the 0.1% minimum gap in validateProfit and
 * truncates to the tick size from LoadTickSize. The TextChanged handlers mirror each leg into its
 * trigger box. Leaving a value box re-runs the fill, then the tick-size and DPR checks, and clears
 * the leg on any failure.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Trading
{
    public partial class OrderSmartPlus : MagicForm
    {
        #region For setting combobox values


        /// <summary>
        /// Selects strProduct in cmbProduct when m_ProductType has that key. Otherwise it falls
        /// back to the first listed item, or to no selection (-1) when the combo is empty. Since
        /// GetProductType can narrow the list to one product, the fallback then selects that single
        /// product.
        /// </summary>
        private void setProductType(string strProduct)
        {
            switch (strProduct)
            {
                case "OCO":
                    strProduct = "OCO";
                    break;
                case "COVER":
                    strProduct = "COVER";
                    break;
                case "TSL":
                    strProduct = "TSL";
                    break;
                case "GTD":
                    strProduct = "GTD";
                    break;
                case "EBT":
                    strProduct = "EBT";
                    break;
            }
            if (m_ProductType.ContainsKey(strProduct))
            {
                cmbProduct.SelectedValue = strProduct;
            }
            else if (cmbProduct.Items.Count > 0)
            {
                cmbProduct.SelectedIndex = 0;
            }
            else
            {
                cmbProduct.SelectedIndex = -1;
            }
        }


        /// <summary>
        /// The DNC box is shown and enabled together from the MDI form's per-side flag:
        /// setGetBuyDNC for a buy, setGetSellDNC for a sell. Whenever it ends up visible it is
        /// reset to unchecked, so a switch of side never carries an earlier tick across.
        /// </summary>
        private void HideOrShowDNC(Boolean m_bBuy)
        {

            if (m_bBuy)
            {
                chkDNC.Visible = chkDNC.Enabled = m_frmMdi.setGetBuyDNC;

            }
            else
            {
                chkDNC.Visible = chkDNC.Enabled = m_frmMdi.setGetSellDNC;

            }
            if (chkDNC.Visible)
                chkDNC.Checked = false;
        }

        #endregion

        #region Changing the controls used for default order type  and Cover order type

        /// <summary>
        /// Checking whther check box is enabled and such a way changing design as per functionality
        /// </summary>
        private void checkBox_Paint(object sender, PaintEventArgs e)
        {
            // The text of a disabled check box is redrawn in white on top of the default
            // rendering. It is offset 17 pixels right so it clears the box glyph. Enabled boxes
            // are left to the standard paint.
            CheckBox c = sender as CheckBox;

            if (!c.Enabled)
            {
                Rectangle rc = c.ClientRectangle;
                e.Graphics.DrawString(c.Text, c.Font, Brushes.White, rc.X + 17, rc.Y + 1);
            }
        }
        /// <summary>
        /// Form-wide shortcuts: Escape closes the form and Enter submits the order, whichever
        /// control has focus. Returning true stops the key from reaching that control; any other
        /// key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            if (keyData == Keys.Enter)
            {
                SubmitOrder();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void cmbProduct_SelectedValueChanged(object sender, EventArgs e)
        {

        }
        private void txtClientId_TextChanged(object sender, System.EventArgs e)
        {
            // Re-runs the client-name lookup on every keystroke, passing the exchange, the product
            // combo and the client box by reference.
            Trading.Util.SetClientName(this.m_exchange, ref this.cmbProduct, this, ref this.txtClientId);
        }
        private void ChangeProdType()
        {
           

        }

        private void cmbProduct_SelectedIndexChanged(object sender, EventArgs e)
        {
            // An empty product text skips both the relayout and the client-name refresh.
            if (!string.IsNullOrEmpty(cmbProduct.Text))
            {
                switch (cmbProduct.Text)
                {
                    // OCO, TSL, GTD and EBT share the tall layout, with buttons at y 185 and a
                    // form height of 240. Any other product text leaves the current layout
                    // untouched.
                    case "OCO":
                        this.btnSubmit.Location = new Point(463, 185);
                        this.btnClear.Location = new Point(539, 185);
                        this.Height = 240;

                        break;
                    // COVER uses the short layout: buttons move up to y 122 and the form shrinks
                    // to 177. The form is 63 pixels shorter than the other products.
                    case "COVER":
                        this.btnSubmit.Location = new Point(463, 122);
                        this.btnClear.Location = new Point(539, 122);
                        this.Height = 177;

                        break;
                    case "TSL":
                        this.btnSubmit.Location = new Point(463, 185);
                        this.btnClear.Location = new Point(539, 185);
                        this.Height = 240;
                        break;
                    case "GTD":
                        this.btnSubmit.Location = new Point(463, 185);
                        this.btnClear.Location = new Point(539, 185);
                        this.Height = 240;

                        break;
                    case "EBT":
                        this.btnSubmit.Location = new Point(463, 185);
                        this.btnClear.Location = new Point(539, 185);
                        this.Height = 240;
                        break;
                }
                
                 // The client name is refreshed after the layout change, because the lookup takes
                 // the product combo as an input.
                 Trading.Util.SetClientName(this.m_exchange, ref this.cmbProduct, this, ref this.txtClientId); 
 
            }
        }

        #endregion

        #region To Fill Profit/Loss For Max and Min Profit

        private void cmbBuySell_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SetBuySell gets true only for the exact text "Buy"; any other text counts as
                // sell.
                SetBuySell(this.cmbBuySell.Text.Equals("Buy"));

                // For a market order the price shows the opposite side's rate: a buy takes
                // MktSellrate and a sell takes MktBuyrate. If SelectedValue is null, ToString
                // throws and the empty catch below ends the handler quietly.
                if (cmbOrderType.SelectedValue.ToString().Equals("MKT"))
                {
                    if (cmbBuySell.SelectedItem.Equals("Buy"))
                        txtPrice.Text = MktSellrate;
                    else
                        txtPrice.Text = MktBuyrate;
                }
                // Both legs are recomputed because a change of direction flips the sign of each
                // offset. For example, a max-profit leg above the price on a buy falls below it on
                // a sell.
                maxprofitfill();
                minprofitfill();

            }
            catch
            {
            }
        }
        private void maxprofitfill()
        {
            // Any parse failure, such as an empty value box or no selection, ends the fill
            // silently and clears the leg text.
            try
            {

                // Normalises the price text to the nPrecision format before any leg math, so the
                // leg arithmetic parses the formatted value. An empty price box is set to
                // nPrecision itself.
                if (!txtPrice.Text.Equals(""))
                {
                    double TempStrpric = double.Parse(txtPrice.Text.ToString());
                    txtPrice.Text = TempStrpric.ToString(nPrecision);
                }
                else
                {
                    txtPrice.Text = nPrecision;
                }
                float temp = 0;
                // Buy with a percentage rule puts the profit leg above the price. For example,
                // price 100 and value 2 give 100 + 100 * 2 / 100 = 102.
                if (cmbBuySell.SelectedItem.Equals("Buy") && !txtPrice.Text.Trim().Equals("") && cmbMaxProfit.SelectedItem.ToString().Equals("Price diff -In %"))
                {
                    temp = float.Parse(this.txtPrice.Text) + (float.Parse(txtPrice.Text) * float.Parse(txtmaxproftval.Text) / 100);
                    txtrateleg1.Text = temp.ToString(nPrecision);
                }
                else if (cmbBuySell.SelectedItem.Equals("Buy") && !txtPrice.Text.Trim().Equals("") && cmbMaxProfit.SelectedItem.ToString().Equals("Price diff -In Value"))
                {
                    // Buy with a value rule adds the value directly, so price 100 and value 1.5
                    // give 101.5.
                    temp = float.Parse(this.txtPrice.Text) + (float.Parse(txtmaxproftval.Text));
                    txtrateleg1.Text = temp.ToString(nPrecision);
                }
                else if (cmbBuySell.SelectedItem.Equals("Sell") && !txtPrice.Text.Trim().Equals("") && cmbMaxProfit.SelectedItem.ToString().Equals("Price diff -In %"))
                {
                    // Sell with a percentage rule puts the profit leg below the price: price 100
                    // and value 2 give 98.
                    temp = float.Parse(this.txtPrice.Text) - (float.Parse(txtPrice.Text) * float.Parse(txtmaxproftval.Text) / 100);
                    txtrateleg1.Text = temp.ToString(nPrecision);
                }
                else if (cmbBuySell.SelectedItem.Equals("Sell") && !txtPrice.Text.Trim().Equals("") && cmbMaxProfit.SelectedItem.ToString().Equals("Price diff -In Value"))
                {
                    // Sell with a value rule subtracts the value, so price 100 and value 1.5 give
                    // 98.5.
                    temp = float.Parse(this.txtPrice.Text) - (float.Parse(txtmaxproftval.Text));
                    txtrateleg1.Text = temp.ToString(nPrecision);
                }

                // The gap check runs on the untruncated leg. If it clears the boxes, the
                // decimal.Parse below throws on the empty leg text and the catch leaves the leg
                // blank.
                validateProfit(true, temp);


                TICK_SIZE = 0.01;
                // LoadTickSize overwrites TICK_SIZE with the contract's tick size taken from the
                // exchange helper.
                LoadTickSize();

                decimal dTRLeg1 = decimal.Parse(txtrateleg1.Text.ToString());
                decimal dTickSize = decimal.Parse(TICK_SIZE.ToString());

                // The remainder modulo the tick is subtracted, so the leg is truncated down to a
                // tick multiple rather than rounded. For example, 101.237 with a tick of 0.05
                // gives a remainder of 0.037 and a leg of 101.2.
                decimal remainder1 = dTRLeg1 % dTickSize;
                decimal dDiff = dTRLeg1 - remainder1;                           // Truncating whole no instead of rounding

                this.txtrateleg1.Text = dDiff.ToString(nPrecision);
            }
            catch
            {
                txtrateleg1.Text = "";
            }
        }

        /// <summary>
        /// Mirror of maxprofitfill for the stop-loss leg (txtrateleg2), with the offsets reversed.
        /// A buy's loss leg lies below the price and a sell's lies above it. Parse failures are
        /// swallowed without clearing the leg.
        /// </summary>
        private void minprofitfill()
        {
            try
            {

                if (!txtPrice.Text.Equals(""))
                {
                    double TempStrpric = double.Parse(txtPrice.Text.ToString());
                    txtPrice.Text = TempStrpric.ToString(nPrecision);
                }
                else
                {
                    txtPrice.Text = nPrecision;
                }
                float temp = 0;

                if (cmbBuySell.SelectedItem.Equals("Buy") && !txtPrice.Text.Trim().Equals("") && cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In %"))
                {
                    // Buy with a percentage rule: price 100 and value 2 give a loss leg of 100 - 2
                    // = 98.
                    temp = float.Parse(this.txtPrice.Text) - (float.Parse(txtPrice.Text) * float.Parse(txtMinLossval.Text) / 100);
                    txtrateleg2.Text = temp.ToString(nPrecision);
                }
                else if (cmbBuySell.SelectedItem.Equals("Buy") && !txtPrice.Text.Trim().Equals("") && cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In Value"))
                {
                    temp = float.Parse(this.txtPrice.Text) - (float.Parse(txtMinLossval.Text));
                    txtrateleg2.Text = temp.ToString(nPrecision);
                }
                if (cmbBuySell.SelectedItem.Equals("Sell") && !txtPrice.Text.Trim().Equals("") && cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In %"))
                {
                    // Sell with a percentage rule: price 100 and value 2 give a loss leg of 102.
                    temp = float.Parse(this.txtPrice.Text) + (float.Parse(txtPrice.Text) * float.Parse(txtMinLossval.Text) / 100);
                    txtrateleg2.Text = temp.ToString(nPrecision);
                }
                else if (cmbBuySell.SelectedItem.Equals("Sell") && !txtPrice.Text.Trim().Equals("") && cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In Value"))
                {
                    temp = float.Parse(this.txtPrice.Text) + (float.Parse(txtMinLossval.Text));
                    txtrateleg2.Text = temp.ToString(nPrecision);

                }

                // The same 0.1% gap check as the profit leg, run with isFirstLeg false so it
                // clears txtMinLossval and txtrateleg2 instead.
                validateProfit(false, temp);


                TICK_SIZE = 0.01;
                LoadTickSize();

                decimal dTRLeg1 = decimal.Parse(txtrateleg2.Text.ToString());
                decimal dTickSize = decimal.Parse(TICK_SIZE.ToString());

                // Truncates down to a tick multiple. For example, 98.37 with a tick of 0.05
                // becomes 98.35.
                decimal remainder1 = dTRLeg1 % dTickSize;
                decimal dDiff = dTRLeg1 - remainder1;                       // Truncating whole no instead of rounding

                this.txtrateleg2.Text = dDiff.ToString(nPrecision);
            }

            catch
            {

            }
        }

        /// <summary>
        /// Checks that the derived leg temp lies at least 0.1% away from the main price. The gap is
        /// measured as an absolute percentage of txtPrice. A price that does not parse throws out
        /// to the calling fill's catch, and a price of zero gives a division by zero in the
        /// percentage.
        /// </summary>
        private void validateProfit(bool isFirstLeg, float temp)
        {
            float refPrice = float.Parse(txtPrice.Text);
            float finalPercentage = isFirstLeg ? Math.Abs(((temp - refPrice) * 100) / refPrice)
                : Math.Abs(((refPrice - temp) * 100) / refPrice);
            // A leg box that is empty is not checked, so no warning appears before a leg has been
            // derived.
            bool validate = isFirstLeg ? (!txtrateleg1.Text.Trim().Equals(""))
                : (!txtrateleg2.Text.Trim().Equals(""));

            if (!txtPrice.Text.Trim().Equals(""))
            {
                // For example, price 100 and leg 100.05 give a gap of 0.05%. That is at or under
                // 0.1, so the warning path is entered.
                if (validate && Math.Abs(finalPercentage) <= 0.1)
                {
                    float maxProfit = 0;
                    float.TryParse(txtmaxproftval.Text, out maxProfit);
                    float minLoss = 0;
                    float.TryParse(txtMinLossval.Text, out minLoss);
                    // The gap may equal the minimum when the entered value for that leg is exactly
                    // 0.1. A value of 0.1 with a 0.1% gap on the max-profit leg returns without a
                    // warning. The test reads only the box value, not whether the rule is percent
                    // or value.
                    if ((maxProfit != 0 && isFirstLeg == true && maxProfit == 0.1f)
                        || (minLoss != 0 && isFirstLeg == false && minLoss == 0.1f))
                    {
                        return;
                    }
                    MessageBox.Show("Price difference should be minimum 0.1% of Main Leg Price", "Smart Plus",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    // On a rejected gap, only the offending leg's value and rate are cleared, and
                    // focus goes back to its value box for re-entry.
                    if (isFirstLeg)
                    {
                        txtmaxproftval.Text = "";
                        txtrateleg1.Text = "";
                        txtmaxproftval.Focus();
                    }
                    else
                    {
                        txtMinLossval.Text = "";
                        txtrateleg2.Text = "";
                        txtMinLossval.Focus();
                    }
                }
            }
        }
        private void cmbMaxProfit_SelectedIndexChanged(object sender, EventArgs e)
        {

            // A switch between percent and value rules recomputes the profit leg from the value
            // already entered.
            maxprofitfill();

        }
        private void cmbMinLoss_SelectedIndexChanged(object sender, EventArgs e)
        {

            minprofitfill();
        }
        #endregion

        #region To Validate Max and Min Profit values with Ticksize, Validate DPR, Decimal place validation
        private void txtmaxproftval_Leave(object sender, EventArgs e)
        {
            // Validation order on leaving the box: recompute the leg, then the profit/loss price
            // check, then the tick size, then the DPR band. A failed price check returns without
            // clearing anything here.
            maxprofitfill();
            bool bval1 = false;
            bool DPRValid = false;
            DPRValid = IsProfitLossPriceValid(ref txtmaxproftval);
            if (!DPRValid) return;
            // A value rule checks the entered offset itself against the tick size. A percentage
            // rule checks the derived leg price, since the percent figure need not be a tick
            // multiple.
            if (cmbMaxProfit.SelectedItem.ToString().Equals("Price diff -In Value"))
            {
                bval1 = this.IsValidateTickSize(ref this.txtmaxproftval, false, false);
            }
            else
            {
                bval1 = this.IsValidateTickSize(ref this.txtrateleg1, false, false);
            }

            if (!bval1)
            {
                txtrateleg1.Text = "";
                txtmaxproftval.Text = "";
                this.txtmaxproftval.Focus();
            }
            else
            {
                // The DPR check is applied to the final leg price. A failure there clears the leg
                // and the value and returns focus, just as a failed tick check does.
                bool bval2 = ValidateDPR(ref this.txtrateleg1, true);

                if (!bval2)
                {
                    txtrateleg1.Text = "";
                    txtmaxproftval.Text = "";
                    this.txtmaxproftval.Focus();
                }
            }
        }
        /// <summary>
        /// Drops any decimal digits beyond the exchange precision after each key. For example, with
        /// precision 2 the text "12.3456" becomes "12.34", and the caret goes to the end so typing
        /// continues there.
        /// </summary>
        private void txtmaxproftval_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox aTextBox = (TextBox)sender;
            if (aTextBox.Text.Contains("."))
            {
                string[] tempStrQty = aTextBox.Text.Split('.');

                if (tempStrQty[1].Length > a_ExgHelper.SetGetPrecision)
                {
                    aTextBox.Text = tempStrQty[0] + "." + tempStrQty[1].Remove(a_ExgHelper.SetGetPrecision);
                    aTextBox.SelectionStart = aTextBox.Text.Length;
                }
            }
        }
        private void txtmaxproftval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Profit values use the price keystroke rules.
            CheckPricevalue(sender, e);
        }
        private void txtMinLossval_Leave(object sender, EventArgs e)
        {
            // Same sequence as txtmaxproftval_Leave, applied to the loss value and the second leg.
            minprofitfill();
            bool bval1 = false;
            bool DPRValid = false;
            DPRValid = IsProfitLossPriceValid(ref txtMinLossval);
            if (!DPRValid) return;
            // A value rule validates the entered offset against the tick size, and a percent rule
            // validates the derived txtrateleg2.
            if (cmbMinLoss.SelectedItem.ToString().Equals("Price diff -In Value"))
            {
                bval1 = this.IsValidateTickSize(ref this.txtMinLossval, false, false);
            }
            else
            {
                bval1 = this.IsValidateTickSize(ref this.txtrateleg2, false, false);
            }
            if (!bval1)
            {
                this.txtrateleg2.Text = "";
                this.txtMinLossval.Text = "";
                this.txtMinLossval.Focus();
            }
            else
            {
                bool bval2 = ValidateDPR(ref this.txtrateleg2, true);
                if (!bval2)
                {
                    txtrateleg2.Text = "";
                    txtMinLossval.Text = "";
                    this.txtMinLossval.Focus();
                }
            }
        }
        /// <summary>
        /// Same decimal trimming as txtmaxproftval_KeyUp, using the exchange precision.
        /// </summary>
        private void txtMinLossval_KeyUp(object sender, KeyEventArgs e)
        {
            TextBox aTextBox = (TextBox)sender;
            if (aTextBox.Text.Contains("."))
            {
                string[] tempStrQty = aTextBox.Text.Split('.');
                if (tempStrQty[1].Length > a_ExgHelper.SetGetPrecision)
                {
                    aTextBox.Text = tempStrQty[0] + "." + tempStrQty[1].Remove(a_ExgHelper.SetGetPrecision);
                    aTextBox.SelectionStart = aTextBox.Text.Length;
                }
            }
        }
        private void txtMinLossval_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Loss values go through CheckQtyvalue, whose rules match CheckPricevalue.
            CheckQtyvalue(sender, e);
        }
        /// <summary>
        /// Key filter: digits, control keys and a single '.' pass. Setting Handled drops every
        /// other character. Before a dot exists, non-control keys other than '.' are blocked once
        /// the text is 7 characters long, so the whole part tops out at 7 digits. After the dot
        /// this filter sets no length limit; the KeyUp handlers trim the decimals.
        /// </summary>
        private void CheckPricevalue(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                }
                else
                    e.Handled = true;
            }

            // A second '.' is dropped when the text already has one.
            if (tb.Text.Contains(".") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            else
                if (tb.Text.Length > 6 && !Char.IsControl(e.KeyChar))
                {
                    if (!e.KeyChar.Equals('.'))
                    {
                        e.Handled = true;
                    }
                }

        }
        /// <summary>
        /// Same key rules as CheckPricevalue: digits, control keys, one '.', and at most 7
        /// characters before the dot.
        /// </summary>
        private void CheckQtyvalue(object sender, KeyPressEventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                }
                else
                    e.Handled = true;
            }

            if (tb.Text.Contains(".") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
            else
                if (tb.Text.Length > 6 && !Char.IsControl(e.KeyChar))
                {
                    if (!e.KeyChar.Equals('.'))
                    {
                        e.Handled = true;
                    }
                }

        }
        #endregion

        #region to set same value in trigger price
        private void txtrateleg1_TextChanged(object sender, System.EventArgs e)
        {
            // Every change of leg 1, including clearing it, is copied to its trigger box, so the
            // two always hold the same text.
            txttrigrrateleg1.Text = txtrateleg1.Text;
        }
        #endregion

        #region to set same value in trigger price
        private void txtrateleg2_TextChanged(object sender, System.EventArgs e)
        {
            // Leg 2's trigger box follows txtrateleg2 on every change, as leg 1's does.
            txttrgrrateleg2.Text = txtrateleg2.Text;
        }
        #endregion
        #region Get Order Type and Setting price textbox selector
        private void cmbOrderType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The key is compared upper-cased. STL and STLM match no case here, so they leave the
            // price box as it was.
            switch (this.cmbOrderType.SelectedValue.ToString().ToUpper())
            {
                case "LMT":
                    {
                        // A limit order reopens the price box and resets it to nPrecision, so any
                        // market rate shown earlier is replaced.
                        txtPrice.Enabled = true;
                        txtPrice.Text = nPrecision;
                        break;
                    }

                case "MKT":
                    {
                        // A market order locks the price box and shows the opposite side's rate,
                        // as in cmbBuySell_SelectedIndexChanged.
                        txtPrice.Enabled = false;
                        txtPrice.Text = cmbBuySell.SelectedItem.Equals("Buy") ? MktSellrate : MktBuyrate;
                        break;
                    }


            }
        }
        #endregion

        #region Validation for Numeric and Alpha numeric textboxes
        private void txtClientId_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox aTextBox = (TextBox)sender;

            // Client ids accept only letters, digits and control keys such as Backspace.
            // Char.IsLetter also admits non-ASCII letters.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && !Char.IsLetter(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        #endregion

        #region Lists, enabling and quote
        /// <summary>Order types of the main and counter legs: SubmitOrder reads the key (SelectedValue); the value is shown.</summary>
        private void GetPriceCond()
        {
            // STLM is shown as a literal, while the other three display texts come from the MDI
            // form's resources.
            m_PriceCond = new Dictionary<string, string>();
            m_PriceCond.Add("LMT", MdiTrading.resources.GetString("LMT"));
            m_PriceCond.Add("MKT", MdiTrading.resources.GetString("MKT"));
            m_PriceCond.Add("STL", MdiTrading.resources.GetString("STL"));
            m_PriceCond.Add("STLM", "STLM");
            // Each counter-leg combo is bound to its own copy holding the same four entries.
            m_PriceCondleg = new Dictionary<string, string>(m_PriceCond);
            m_PriceCondleg1 = new Dictionary<string, string>(m_PriceCond);
            BindList(cmbOrderType, m_PriceCond, "Value");
            BindList(CmbCountrOrdTyp1, m_PriceCondleg, "Value");
            BindList(CmbCountrOrdTyp2, m_PriceCondleg1, "Value");
        }

        /// <summary>
        /// The smart-plus products with their order server codes (as OrderInfo codes them); a form
        /// opened for one of them lists only that one, so the constructor's index 0 selects it.
        /// </summary>
        private void GetProductType(string productType)
        {
            m_ProductType = new Dictionary<string, int>();
            m_ProductType.Add("OCO", 17);
            m_ProductType.Add("COVER", 22);
            m_ProductType.Add("TSL", 18);
            // The null-coalesce keeps ContainsKey from throwing on a null product. A null or
            // unknown product keeps all three entries.
            if (m_ProductType.ContainsKey(productType ?? ""))
                m_ProductType = new Dictionary<string, int> { { productType, m_ProductType[productType] } };
            BindList(cmbProduct, m_ProductType, "Key");
        }

        /// <summary>
        /// ValueMember is always the dictionary key, so SelectedValue returns codes such as "LMT"
        /// or "OCO". The display argument picks whether the key or the value is shown.
        /// </summary>
        private static void BindList(ComboBox combo, object list, string display)
        {
            combo.DisplayMember = display;
            combo.ValueMember = "Key";
            combo.DataSource = new BindingSource(list, null);
        }

        private void EnableStrikeOptType(bool bEnable)
        {
            cmbStrike.Enabled = cmbOptType.Enabled = bEnable;
        }

        private void EnableInstTyprExpDate(bool bEnable)
        {
            cmbInstType.Enabled = cmbDate.Enabled = bEnable;
        }

        private void EnableSeries(bool bEnable)
        {
            cmbSeries.Enabled = bEnable;
        }

        private void ClearDPR()
        {
            // Zeroes the stored DPR band and blanks both labels together, so what is shown matches
            // what is stored.
            DPRCeil = dPRFloor = 0;
            lblDPRCeilVal.Text = lblDPRFloorVal.Text = "";
        }

        /// <summary>Lot entry goes first for derivatives, quantity otherwise.</summary>
        private void setQtyLotFocus()
        {
            // The lot box wins only for the "FO" exchange type and only while it is enabled; a
            // missing exchange helper falls back to quantity. SelectAll lets the next keystroke
            // replace the old figure.
            TextBox box = (a_ExgHelper != null && a_ExgHelper.SetGetExgType.Equals("FO") && txtLot.Enabled) ? txtLot : txtQty;
            box.Focus();
            box.SelectAll();
        }

        /// <summary>Enter takes the symbol typed in the box as the selected one.</summary>
        private void selectSymbol()
        {
            // Runs only when the symbol box has items and no selection yet. FindStringExact
            // returns -1 when the typed text matches no item, which leaves the combo unselected.
            if (cmbSymbol.Items.Count > 0 && cmbSymbol.SelectedIndex < 0)
                cmbSymbol.SelectedIndex = cmbSymbol.FindStringExact(cmbSymbol.Text);
        }

        /// <summary>The quantity is the lots times the market lot (actQty).</summary>
        private void lotLeave(object sender, EventArgs e)
        {
            // For example, a market lot of 50 and 3 lots give a quantity of 150. Unparsable, zero
            // or negative lots, or an unknown market lot, leave the quantity as it was.
            long lots;
            long.TryParse(txtLot.Text.Trim(), out lots);
            if (actQty > 0 && lots > 0)
                txtQty.Text = (actQty * lots).ToString();
        }

        private void LoadTickSize()
        {
            // The tick size is looked up from the contract described by the combo texts on screen.
            // It should be called after the symbol and its details are selected.
            SelectedSymbol sym = new SelectedSymbol();
            sym.strExchange = m_exchange;
            sym.strSymbol = cmbSymbol.Text;
            sym.strSeries = cmbSeries.Text;
            sym.strInstType = cmbInstType.Text;
            sym.strExpDate = cmbDate.Text;
            sym.strStrike = cmbStrike.Text;
            sym.strOptType = cmbOptType.Text;
            TICK_SIZE = a_ExgHelper.GetTickSize(sym);
        }

        /// <summary>Subscribes the quote of the contract on screen, dropping the previous one; held off while subscribe is false.</summary>
        public void StartSubscribe()
        {
            // Skips the work while subscribe is false, while there is no exchange helper or
            // record, or while no symbol is entered.
            if (!subscribe || a_ExgHelper == null || m_record == null || cmbSymbol.Text.Trim().Equals(""))
                return;
            try
            {
                m_record.p_Exchange = m_exchange;
                m_record.p_strScripcode = strScripCode;
                m_record.p_strName = cmbSymbol.Text;
                m_record.p_strSeries = cmbSeries.Text;
                m_record.p_instType = cmbInstType.Text;
                m_record.p_expDate = cmbDate.Text;
                m_record.p_strikePrice = cmbStrike.Text;
                m_record.p_optType = cmbOptType.Text;
                // GetRIC resolves the contract held in m_record to a RIC. An empty result, or the
                // RIC already tracked, ends the call here, so reselecting the same contract does
                // nothing.
                a_ExgHelper.GetRIC(ref m_record, "FD");
                if (string.IsNullOrEmpty(m_record.p_RIC) || m_record.p_RIC == oldRicMbp)
                    return;
                // The previous RIC is passed by reference with false, then oldRicMbp takes the new
                // RIC so the next change compares against it.
                m_recUpdate.OnSubscribeUnSubscribe(ref oldRicMbp, false);
                oldRicMbp = m_record.p_RIC;
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so a quote problem never interrupts
                // editing the order.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in StartSubscribe() in OrderSmartPlus: " + ex.Message);
            }
        }

        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadSymbol();
            // Symbols are reloaded for the new instrument type. Strike and option type are enabled
            // only for instrument types starting with "OPT".
            EnableStrikeOptType(cmbInstType.Text.StartsWith("OPT"));
        }

        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Derivative exchanges load expiry dates next and others load series, after which the
            // quote is resubscribed for the new symbol.
            if (a_ExgHelper != null && a_ExgHelper.SetGetExgType.Equals("FO"))
                LoadDates();
            else if (a_ExgHelper != null)
                LoadSeries();
            StartSubscribe();
        }

        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbStrike.Enabled)
                LoadStrikePrice();
            // The market lot feeds lotLeave. A lot text that does not parse sets actQty to 0, and
            // lot-to-quantity conversion then stops.
            long.TryParse(GetMarketLot(), out actQty);
            StartSubscribe();
        }

        private void OnContract_Changed(object sender, EventArgs e)
        {
            StartSubscribe();
        }
        #endregion

        /// <summary>
        /// Releases the designer components before the base form disposes its own resources.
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

/*
 * Holds the GeneralSettings members that InitializeComponent wires to events, plus the exchange
 * colour helpers. ExchangeColorButtons is the one table that maps each exchange code to its symbol
 * font colour button and trade-to-trade colour button. SetExchangeButtonColor, SetEchangeColor and
 * btnRestoreDefault all walk that table and read or write the colours on the ExchangeHelper
 * entries in MdiTrading.AllExchanges. Other colour buttons keep their pick only in the button's
 * BackColor. The rest are small input filters, restore-default buttons and list moves for the
 * trade download fields.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The handlers InitializeComponent wires and the exchange colour helpers the other parts call,
    /// which no other part of GeneralSettings declares.
    /// </summary>
    public partial class GeneralSettings
    {
        /// <summary>Each exchange's symbol font colour button and trade-to-trade colour button.</summary>
        private Dictionary<string, Button[]> ExchangeColorButtons()
        {
            // Builds a new table on each call, with 15 exchanges. In each pair, index 0 must stay
            // the font colour button and index 1 the trade-to-trade button, because every caller
            // reads them by those positions.
            return new Dictionary<string, Button[]>
            {
                { "NSE", new[] { btn_NSEFontColor, btnNseTTT } }, { "BSE", new[] { btnBseFontColor, btnBseTTT } },
                { "NSEFO", new[] { btnNsefoFontColor, btnNsefoTTT } }, { "NCDEX", new[] { btnNcdexFontColor, btnNcdexTTT } },
                { "NMCE", new[] { btnNmceFontColor, btnNmceTTT } }, { "NSECD", new[] { btnNsecdFontColor, btnNsecdTTT } },
                { "NSEMF", new[] { btnNsemfFontColor, btnNsemfTTT } }, { "MCXSX", new[] { btnMcxsxFontColor, btnMcxsxTTT } },
                { "MCX", new[] { btnMcxFontColor, btnMcxTTT } }, { "BSEFO", new[] { btnBsefoFontColor, btnBsefoTTT } },
                { "DGCX", new[] { btnDgcxFontColor, btnDgcxTTT } }, { "TADAWUL", new[] { btnTadawulFontColor, btnTadawulTTT } },
                { "MSM", new[] { btnMSMFontColor, btnMSMTTT } }, { "MCXSXCM", new[] { btnMCXSXCMfontcolor, btnMCXSXCMTTT } },
                { "MCXSXFO", new[] { btnMCXSXFOFontColor, btnMCXSXFOTTT } },
            };
        }

        /// <summary>Shows each loaded exchange's saved symbol and trade-to-trade colours on its buttons.</summary>
        private void SetExchangeButtonColor()
        {
            foreach (KeyValuePair<string, Button[]> pair in ExchangeColorButtons())
            {
                // Exchanges not loaded in AllExchanges keep their buttons' current colours.
                if (!MdiTrading.AllExchanges.ContainsKey(pair.Key))
                    continue;
                ExchangeHelper exchHelper = MdiTrading.AllExchanges[pair.Key];
                // The colour is stored as the decimal text of Color.ToArgb, so int.Parse reads it
                // back. For example, Color.Red is saved as "-65536" and restored to red. An empty
                // string means no custom colour and leaves the button alone.
                if (!string.IsNullOrEmpty(exchHelper.SetExchangeColor))
                    pair.Value[0].BackColor = Color.FromArgb(int.Parse(exchHelper.SetExchangeColor));
                if (!string.IsNullOrEmpty(exchHelper.SetTradetoTradeColor))
                    pair.Value[1].BackColor = Color.FromArgb(int.Parse(exchHelper.SetTradetoTradeColor));
            }
        }

        /// <summary>
        /// The symbol font colour of the button's exchange, stored as ARGB text like the
        /// trade-to-trade colour; the pick is dropped for an exchange that is not loaded.
        /// </summary>
        private void SetEchangeColor(object sender)
        {
            foreach (KeyValuePair<string, Button[]> pair in ExchangeColorButtons())
            {
                // Only font buttons (index 0) are matched here, so a trade-to-trade button passed
                // as sender does nothing.
                if (pair.Value[0] != sender)
                    continue;
                if (m_colorDlg.ShowDialog() == DialogResult.OK && MdiTrading.AllExchanges.ContainsKey(pair.Key))
                {
                    ExchangeHelper exchHelper = MdiTrading.AllExchanges[pair.Key];
                    // changed is raised only after loading and only when the new ARGB text
                    // differs. This keeps values set during startup, or the same colour picked
                    // again, from counting as an edit.
                    if (MdiTrading.m_bAfterload && exchHelper.SetExchangeColor != m_colorDlg.Color.ToArgb().ToString())
                        changed = true;
                    exchHelper.SetExchangeColor = m_colorDlg.Color.ToArgb().ToString();
                    pair.Value[0].BackColor = m_colorDlg.Color;
                }
                // Returns after the matching button whether or not the dialog was accepted, since
                // each button appears once in the table.
                return;
            }
        }

        /// <summary>Clears every exchange's symbol and trade-to-trade colour, so the watch uses its defaults.</summary>
        private void btnRestoreDefault_Click(object sender, EventArgs e)
        {
            foreach (KeyValuePair<string, Button[]> pair in ExchangeColorButtons())
            {
                if (MdiTrading.AllExchanges.ContainsKey(pair.Key))
                {
                    MdiTrading.AllExchanges[pair.Key].SetExchangeColor = "";
                    MdiTrading.AllExchanges[pair.Key].SetTradetoTradeColor = "";
                }
                // The buttons are reset even for exchanges that are not loaded, and changed is set
                // unconditionally below.
                pair.Value[0].BackColor = pair.Value[1].BackColor = SystemColors.Control;
            }
            changed = true;
        }

        private void gboxIndia_Enter(object sender, EventArgs e)
        {
        }

        private void PickColor(Button button)
        {
            // Uses clrdlg, not m_colorDlg, and does not set changed. The pick stays only on the
            // button's BackColor.
            if (this.clrdlg.ShowDialog() == DialogResult.OK)
                button.BackColor = this.clrdlg.Color;
        }

        private void btnColorNseBuy_Click(object sender, EventArgs e) { PickColor(btnColorNseBuy); }
        private void btnColorNseSell_Click(object sender, EventArgs e) { PickColor(btnColorNseSell); }
        private void btnColorNsefoBuy_Click(object sender, EventArgs e) { PickColor(btnColorNsefoBuy); }
        private void btnColorNsefoSell_Click(object sender, EventArgs e) { PickColor(btnColorNsefoSell); }
        private void btnColorNsecdBuy_Click(object sender, EventArgs e) { PickColor(btnColorNsecdBuy); }
        private void btnColorNsecdSell_Click(object sender, EventArgs e) { PickColor(btnColorNsecdSell); }
        private void btnColorNsemfBuy_Click(object sender, EventArgs e) { PickColor(btnColorNsemfBuy); }
        private void btnColorNsemfSell_Click(object sender, EventArgs e) { PickColor(btnColorNsemfSell); }
        private void btnColorBseBuy_Click(object sender, EventArgs e) { PickColor(btnColorBseBuy); }
        private void btnColorBseSell_Click(object sender, EventArgs e) { PickColor(btnColorBseSell); }
        private void btnColorBsefoBuy_Click(object sender, EventArgs e) { PickColor(btnColorBsefoBuy); }
        private void btnColorBsefoSell_Click(object sender, EventArgs e) { PickColor(btnColorBsefoSell); }
        private void btnColorNcdexBuy_Click(object sender, EventArgs e) { PickColor(btnColorNcdexBuy); }
        private void btnColorNcdexSell_Click(object sender, EventArgs e) { PickColor(btnColorNcdexSell); }
        private void btnColorNmceBuy_Click(object sender, EventArgs e) { PickColor(btnColorNmceBuy); }
        private void btnColorNmceSell_Click(object sender, EventArgs e) { PickColor(btnColorNmceSell); }
        private void btnColorMcxBuy_Click(object sender, EventArgs e) { PickColor(btnColorMcxBuy); }
        private void btnColorMcxSell_Click(object sender, EventArgs e) { PickColor(btnColorMcxSell); }
        private void btnColorMcxsxBuy_Click(object sender, EventArgs e) { PickColor(btnColorMcxsxBuy); }
        private void btnColorMcxsxSell_Click(object sender, EventArgs e) { PickColor(btnColorMcxsxSell); }
        private void btnCashBuy_Click(object sender, EventArgs e) { PickColor(btnCashBuy); }
        private void btnCashSell_Click(object sender, EventArgs e) { PickColor(btnCashSell); }
        private void btnIntradayBuy_Click(object sender, EventArgs e) { PickColor(btnIntradayBuy); }
        private void btnIntradaySell_Click(object sender, EventArgs e) { PickColor(btnIntradaySell); }
        private void btnUPDOWNClick(object sender, EventArgs e) { PickColor((Button)sender); }

        /// <summary>The order status colours go back to blue for buy and red for sell on every exchange.</summary>
        private void btnRestoreDefaultOrderStatusColor_Click(object sender, EventArgs e)
        {
            // Resets the 10 per-exchange buy buttons and the 10 sell buttons listed here. The cash
            // and intraday buttons are not touched.
            foreach (Button buy in new[] { btnColorNseBuy, btnColorNsefoBuy, btnColorNsecdBuy, btnColorNsemfBuy, btnColorBseBuy, btnColorBsefoBuy, btnColorNcdexBuy, btnColorNmceBuy, btnColorMcxBuy, btnColorMcxsxBuy })
                buy.BackColor = Color.Blue;
            foreach (Button sell in new[] { btnColorNseSell, btnColorNsefoSell, btnColorNsecdSell, btnColorNsemfSell, btnColorBseSell, btnColorBsefoSell, btnColorNcdexSell, btnColorNmceSell, btnColorMcxSell, btnColorMcxsxSell })
                sell.BackColor = Color.Red;
        }

        private void btnRestoreDefaultMsgArea_Click(object sender, EventArgs e)
        {
            defaultcolorsetting();
        }

        private void btnRestoreDefaultMarketWatch_Click(object sender, EventArgs e)
        {
            // The stored up/down colour map is cleared before DefaultMarketColor runs, so no saved
            // entry remains alongside the defaults.
            m_ConnectionSettings.m_MktUpDownColor.Clear();
            DefaultMarketColor();
        }

        private void btnOrderWindowRestore_Click(object sender, EventArgs e)
        {
            // The order window colours are cleared the same way before DefaultOrderWindowColor
            // runs.
            m_ConnectionSettings.m_OrderWindowColor.Clear();
            DefaultOrderWindowColor();
        }

        /// <summary>The up and down colours apply only when ticks are shown by font colour.</summary>
        private void MarketWatchColor_CheckedChanged(object sender, EventArgs e)
        {
            // Both buttons follow rdbForeColor, so choosing the other display mode disables them.
            btnUP.Enabled = btnDown.Enabled = rdbForeColor.Checked;
        }

        /// <summary>The MTM interval box shows the saved interval of the chosen mode, in ticks or seconds.</summary>
        private void rdbByTime_CheckedChanged(object sender, EventArgs e)
        {
            lblUnit.Text = rdbByTick.Checked ? "Ticks" : "Sec";
            // Loads the saved interval of the chosen mode, so text typed into the box is replaced
            // when the mode is switched.
            txtMTMInterval.Text = (rdbByTick.Checked ? MdiTrading.m_ConnSettingsReader.m_settings.GetTickInterval() : MdiTrading.m_ConnSettingsReader.m_settings.GetTimeInterval()).ToString();
        }

        private void cb_startsquareoff_CheckedChanged(object sender, EventArgs e)
        {
            // Writes the global flag straight away, when the box is ticked, not when settings are
            // saved.
            MdiTrading.startautosquareoff = cb_startsquareoff.Checked;
            groupBox20.Enabled = cb_startsquareoff.Checked;
        }

        /// <summary>Like IPCheckedChanged: the primary/secondary MDS choice is read when saving and testing.</summary>
        private void rdbprimarymds_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void rdbSecondarymds_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>A leased line's transaction server address must be an absolute http or https URL.</summary>
        private void btnValidate_Click(object sender, EventArgs e)
        {
            // Checks the secondary transaction server address when rdbSecondary is chosen,
            // otherwise the primary one.
            string url = (rdbSecondary.Checked ? txtSecondaryTrans.Text : tXtTranServer.Text).Trim();
            Uri uri;
            // The address must be absolute with an http or https scheme. A bare host name fails
            // because it is not absolute, and other schemes fail the scheme check.
            bool valid = Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
            MessageBox.Show(valid ? "Valid URL" : "Invalid URL: " + url, "Validate", MessageBoxButtons.OK, valid ? MessageBoxIcon.Information : MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
        }

        /// <summary>Digits and control keys only, like the other numeric boxes.</summary>
        private void DigitsOnly(KeyPressEventArgs e)
        {
            // Control keys pass so that backspace still works. Any other non-digit key is
            // swallowed.
            if (!(char.IsDigit(e.KeyChar) || char.IsControl(e.KeyChar)))
                e.Handled = true;
        }

        private void secondaryserverport_keypress(object sender, KeyPressEventArgs e) { DigitsOnly(e); }
        private void secondaryudpport_keypress(object sender, KeyPressEventArgs e) { DigitsOnly(e); }
        private void txtRowCount_KeyPress(object sender, KeyPressEventArgs e) { DigitsOnly(e); }
        private void txtMTMInterval_KeyPress(object sender, KeyPressEventArgs e) { DigitsOnly(e); }
        private void txtautorefresh_KeyPress(object sender, KeyPressEventArgs e) { DigitsOnly(e); }

        /// <summary>The margin violation percentage takes digits and one decimal point.</summary>
        private void txtSqurOff_KeyDown(object sender, KeyPressEventArgs e)
        {
            // A '.' is let through only when the text has none yet. A second '.' then falls to
            // DigitsOnly and is rejected, so "12.5" cannot take another point.
            if (e.KeyChar == '.' && !txtMarginvoilationpct.Text.Contains("."))
                return;
            DigitsOnly(e);
        }

        /// <summary>A percentage above 100 is cut back to 100.</summary>
        private void txtSqurOff_KeyUp(object sender, KeyEventArgs e)
        {
            decimal pct;
            // Runs on key up, after the key has changed the text. For example, typing "150" is
            // replaced with "100", while text that does not parse is left as typed.
            if (decimal.TryParse(txtMarginvoilationpct.Text, out pct) && pct > 100)
                txtMarginvoilationpct.Text = "100";
        }

        private void pnlPlugin_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>Moves the chosen trade download fields from the available list to the selected list.</summary>
        private void btnadd_Click(object sender, EventArgs e)
        {
            MoveItems(listBoxdefaultfields, listBoxSelectedfileds);
        }

        private void btndelete_Click(object sender, EventArgs e)
        {
            MoveItems(listBoxSelectedfileds, listBoxdefaultfields);
        }

        private static void MoveItems(ListBox from, ListBox to)
        {
            // The selected items are copied first, because removing them from Items while looping
            // over SelectedItems would change the collection being looped over.
            List<object> items = new List<object>();
            foreach (object item in from.SelectedItems)
                items.Add(item);
            foreach (object item in items)
            {
                from.Items.Remove(item);
                // Items are appended to the end of the target list in their selection order, not
                // put back in their old place.
                to.Items.Add(item);
            }
        }
    }
}

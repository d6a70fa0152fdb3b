/*
 * Drives the instrument-picking combo boxes of the group order form, plus a few menu and grid
 * handlers. Choosing an exchange looks up its ExchangeHelper in MdiTrading.CurrentExchanges and
 * switches the form between a "CM" layout (NSE or BSE symbol and scrip code combos plus series)
 * and a layout for other exchange types (instrument type, symbol, expiry, strike, option type).
 * Each pick then cascades into the next: instrument type loads symbols, symbol loads dates, date
 * loads strikes, and each step asks the helper to resolve a scrip code from the selection. The
 * fields a_ExgHelper and actQty (the market lot) are shared across handlers, so the exchange and
 * date must be committed before the quantity and lot handlers give meaningful results.
 */
namespace Trading
{
    using C1.Win.C1FlexGrid.Classic;
    using System;
    using System.Data;
    using System.Resources;
    using System.Windows.Forms;

    public partial class GroupOrder : Form
    {
        /// <summary>
        /// Called when the user commits an exchange. It stores the matching helper and its
        /// precision in the fields a_ExgHelper and nPrecision, which the date, lot and quantity
        /// handlers read later. It then shows or hides combos for the exchange type, fills the
        /// lists it needs on first use, and finally sets the disclosed quantity, focus and
        /// price-condition state.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                // The form is cleared before the lookup, so an exchange missing from
                // CurrentExchanges still leaves the form empty when the method returns.
                ClearGroupOrder();
                string strExchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                    nPrecision = a_ExgHelper.GetPrecision();
                }
                else return;

                // The cash-market layout hides the generic symbol and scrip code combos and the
                // expiry, strike and option controls. It shows the series combo and one
                // exchange-specific pair of symbol and scrip code combos.
                if (a_ExgHelper.SetGetExgType.Equals("CM"))
                {
                    txtQty.Enabled = true;
                    cmbInstType.SelectedIndex = -1;
                    cmbOptType.SelectedIndex = -1;
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbSeries.Text = "";
                    cmbInstType.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbDate.Visible = false;
                    lblExpDate.Visible = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                    txtLot.Enabled = false;
                    cmbSeries.Enabled = true;
                    cmbSeries.Visible = true;
                    label13.Visible = true;
                    cmbScripcode.Enabled = false;
                    cmbScripcode.Visible = false;
                    cmbSymbol.Enabled = false;
                    cmbSymbol.Visible = false;
                    // For NSE, choosing the first scrip code raises
                    // cmbNseScripCode_SelectedIndexChanged, which fills the series and symbol text
                    // from that code. The series list is reloaded only if the symbol list already
                    // has items from an earlier visit.
                    if (strExchange == "NSE")
                    {
                        cmbNseSymbol.Enabled = true;
                        cmbNseSymbol.Visible = true;
                        cmbNseScripCode.Visible = true;
                        if (cmbNseScripCode.Items.Count > 0) cmbNseScripCode.SelectedIndex = 0;
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        GetProductType("NSE");
                        if (cmbNseSymbol.Items.Count > 0)
                        {
                            LoadSeries();
                            if (cmbSeries.Items.Count > 0)
                                cmbSeries.SelectedIndex = 0;
                        }
                    }
                    else if (strExchange == "BSE")
                    {
                        cmbBseSymbol.Enabled = true;
                        cmbBseSymbol.Visible = true;
                        cmbBseScripCode.Visible = true;
                        if (cmbBseScripCode.Items.Count > 0) cmbBseScripCode.SelectedIndex = 0;
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        GetProductType("BSE");
                        // This is the same as the NSE branch, but it uses the BSE combos.
                        if (cmbBseSymbol.Items.Count > 0)
                        {
                            LoadSeries();
                            if (cmbSeries.Items.Count > 0)
                                cmbSeries.SelectedIndex = 0;
                        }
                    }
                    // Lists are filled only the first time, when the symbol combo is still empty.
                    // On that first pass the series loading above was skipped because the symbol
                    // list was empty.
                    if (strExchange == "NSE" && cmbNseSymbol.Items.Count == 0)
                    {
                        a_ExgHelper.SetScripCodeCombo(ref cmbNseScripCode);
                        LoadNSESymbol();
                    }
                    else if (strExchange == "BSE" && cmbBseSymbol.Items.Count == 0)
                    {
                        a_ExgHelper.SetScripCodeCombo(ref cmbBseScripCode);
                        LoadBSESybol();
                    }
                }
                else
                {
                    // This branch runs for any exchange type other than "CM". The generic scrip
                    // code list is filled from the helper only once and is kept on later visits.
                    // Selecting its first item raises cmbScripcode_SelectedIndexChanged, which
                    // does nothing for these exchange types.
                    cmbScripcode.Visible = true;
                    cmbSymbol.Enabled = true;
                    cmbSymbol.Visible = true;
                    if (cmbScripcode.Items.Count == 0)
                        a_ExgHelper.SetScripCodeCombo(ref cmbScripcode);
                    if (cmbScripcode.Items.Count > 0)
                        cmbScripcode.SelectedIndex = 0;
                    cmbNseSymbol.Enabled = false;
                    cmbNseSymbol.Visible = false;
                    cmbNseScripCode.Enabled = false;
                    cmbNseScripCode.Visible = false;
                    cmbBseSymbol.Enabled = false;
                    cmbBseSymbol.Visible = false;
                    cmbBseScripCode.Enabled = false;
                    cmbBseScripCode.Visible = false;
                    cmbInstType.Items.Clear();
                    cmbInstType.Text = "";
                    cmbSymbol.Items.Clear();
                    cmbSymbol.Text = "";
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;
                    cmbInstType.Enabled = true;
                    cmbDate.Enabled = true;
                    cmbDate.Visible = true;
                    lblExpDate.Visible = true;
                    // Selecting index 0 right after refilling the instrument types raises
                    // cmbInstType_SelectedIndexChanged. For "FO" exchanges this runs the commit
                    // handler, which loads the symbols for the first instrument type.
                    addInstrumentType();
                    cmbInstType.SelectedIndex = 0;
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = false;
                    cmbSeries.Visible = false;
                    label13.Visible = false;
                    cmbScripcode.Enabled = false;
                    // The product types are looked up by the exchange text, trimmed and
                    // upper-cased.
                    GetProductType(cmbExchange.Text.Trim().ToUpper());
                }

                // The six listed exchanges enable disclosed quantity and the three named next
                // disable it. Any other exchange name leaves txtDiscQty as it was before.
                if (cmbExchange.SelectedItem.ToString() == "NSE" || cmbExchange.SelectedItem.ToString() == "BSE" ||
                    cmbExchange.SelectedItem.ToString() == "NCDEX" || cmbExchange.SelectedItem.ToString() == "MCX" || cmbExchange.SelectedItem.ToString() == "DGCX" || cmbExchange.SelectedItem.ToString() == "MCXSX")
                    txtDiscQty.Enabled = true;
                else if (cmbExchange.SelectedItem.ToString() == "NMCE" ||
                    cmbExchange.SelectedItem.ToString() == "NSEFO" || cmbExchange.SelectedItem.ToString() == "NSECD") txtDiscQty.Enabled = false;

                // setQtyLotFocus acts only for "FO" exchanges, and it reads the a_ExgHelper field
                // that was just set above.
                setQtyLotFocus();
                GetPriceCond();
            }
        }

        /// <summary>
        /// Refills cmbInstType with the exchange's segments from SetGetSegments. The local
        /// a_ExgHelper hides the field, so the shared helper is left unchanged. If no exchange is
        /// selected or the name is unknown, the old list is kept because Clear runs only inside the
        /// found branch.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper a_ExgHelper = null;
            String strExchange = null;
            if (cmbExchange.SelectedItem != null)
            {
                strExchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                    cmbInstType.Items.Clear();

                    foreach (String a_sType in a_ExgHelper.SetGetSegments)
                    {
                        cmbInstType.Items.Add(a_sType);
                    }
                }
            }
        }

        private void cmbExchange_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Typing any key other than Escape or Return opens the drop-down, but only if the list has
        /// items and is not already open. The other KeyDown handlers in this file follow the same
        /// pattern.
        /// </summary>
        private void cmbScripcode_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbScripcode.Items.Count > 0) && !cmbScripcode.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbScripcode.DroppedDown = true;
            }
        }

        /// <summary>
        /// Only digits and control characters such as Backspace reach the scrip code box; every
        /// other key is swallowed.
        /// </summary>
        private void cmbScripcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// This is a shared Leave handler that works on whichever combo raised it; the local name
        /// hides the cmbScripcode field. FindString matches the typed text as a prefix and returns
        /// -1 when nothing matches. For example, with items "500010" and "500020", typing "5000"
        /// selects "500010". An exact match is then selected again and the caret is placed at the
        /// end of the text.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            ComboBox cmbScripcode = (ComboBox)sender;
            if ((cmbScripcode.Items.Count > 0))
                cmbScripcode.SelectedIndex = cmbScripcode.FindString(cmbScripcode.Text);

            if (cmbScripcode.Items.Contains(cmbScripcode.Text))
            {
                cmbScripcode.SelectedItem = cmbScripcode.Text;
                cmbScripcode.SelectionStart = cmbScripcode.Text.Length;
            }
        }

        /// <summary>
        /// For cash-market exchanges only, the chosen scrip code is turned back into its symbol and
        /// series through GetSymbolDetails. Those values are written into the text of the generic
        /// symbol and series combos.
        /// </summary>
        private void cmbScripcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem == null)
                return;
            ExchangeHelper a_ExgHelper;
            string strExchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else return;
            if (a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                if (cmbScripcode.SelectedItem != null)
                {
                    SelectedSymbol a_objSelScrip = a_ExgHelper.GetSymbolDetails(cmbScripcode.SelectedItem.ToString());
                    cmbSeries.Text = a_objSelScrip.strSeries;
                    cmbSymbol.Text = a_objSelScrip.strSymbol;
                }
            }
        }

        private void cmbNseScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbNseScripCode.Items.Count > 0) && !cmbNseScripCode.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbNseScripCode.DroppedDown = true;
            }
        }

        private void cmbBseScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbBseScripCode.Items.Count > 0) && !cmbBseScripCode.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbBseScripCode.DroppedDown = true;
            }
        }

        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbInstType.Items.Count > 0) && !cmbInstType.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbInstType.DroppedDown = true;
            }
        }

        /// <summary>
        /// Leaving the box tries to select the typed text. It then reruns the index-changed logic
        /// directly, so the symbol, date and strike lists are rebuilt even when the index did not
        /// change.
        /// </summary>
        private void cmbInstType_Leave(object sender, EventArgs e)
        {
            cmbInstType.SelectedItem = cmbInstType.Text;
            cmbInstType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Index changes cascade only for "FO" exchanges, and only when an instrument type is
        /// selected; "CM" and other types stop here.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            if (cmbExchange.SelectedItem != null)
            {
                string strExchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                }
                else return;
                if (a_ExgHelper.SetGetExgType.Equals("FO"))
                {
                    if (cmbInstType.SelectedItem != null)
                    {
                        this.cmbInstType_SelectionChangeCommitted(null, null);
                    }

                }
            }
        }

        /// <summary>
        /// Resets every dependent combo and then enables controls by instrument type prefix. A type
        /// starting with "OPT" gets expiry, strike and CE/PE option types. A type starting with
        /// "FUT" gets expiry only. Any other type gets none of the three. For example, "FUTSTK"
        /// leaves strike and option type disabled with an empty option list. Symbols are then
        /// reloaded for the new type.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbInstType.SelectedItem != null)
            {
                cmbSymbol.SelectedIndex = -1;
                cmbSymbol.Items.Clear();
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                cmbOptType.Items.Clear();
                cmbOptType.Enabled = true;
                cmbStrike.Enabled = true;
                cmbDate.Enabled = true;
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    cmbStrike.Enabled = true;
                    cmbOptType.Enabled = true;
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Items.Clear();
                    cmbOptType.Items.Add("CE");
                    cmbOptType.Items.Add("PE");
                }
                else if (cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    cmbOptType.Enabled = false;
                    cmbStrike.Enabled = false;
                }
                else
                {
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;
                }
                if (cmbInstType.SelectedItem != null)
                {
                    LoadSymbol();
                    cmbOptType.SelectedIndex = -1;
                }
            }
        }

        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbSymbol.Items.Count > 0) && !cmbSymbol.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbSymbol.DroppedDown = true;
            }
        }

        /// <summary>
        /// Selections of an empty-string item are ignored; any other selection is handled as a
        /// committed choice.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbSymbol.SelectedItem != null && !cmbSymbol.SelectedItem.Equals(""))
            {
                cmbSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// This handler writes the shared a_ExgHelper field and acts only for "FO" exchanges. After
        /// LoadDates it reads cmbDate.SelectedItem, so it relies on LoadDates leaving an expiry
        /// selected. Strike and option type are read only when their combos are enabled; otherwise
        /// they go to the helper as empty strings, as happens for futures. The resolved code is
        /// written into the generic scrip code text.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string strExchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else return;
            if (a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                SelectedSymbol a_objScrip = new SelectedSymbol();
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
                {
                    LoadDates();
                    String strSymbol = "", strInstType = "", strExpDate = "", strOptType = "", strStrike = "";
                    strSymbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();
                    strInstType = cmbInstType.SelectedItem.ToString().Trim();
                    strExpDate = cmbDate.SelectedItem.ToString().Trim();
                    if (cmbStrike.Enabled)
                        strStrike = cmbStrike.SelectedItem.ToString().Trim();
                    else
                        strStrike = "";
                    if (cmbOptType.Enabled)
                        strOptType = cmbOptType.SelectedItem.ToString().Trim();
                    else
                        strOptType = "";
                    a_objScrip.strExchange = strExchange;
                    a_objScrip.strSymbol = strSymbol;
                    a_objScrip.strInstType = strInstType;
                    a_objScrip.strExpDate = strExpDate;
                    a_objScrip.strStrike = strStrike;
                    a_objScrip.strOptType = strOptType;
                    cmbScripcode.Text = a_ExgHelper.GetScripCode(a_objScrip);
                }
            }
        }

        /// <summary>
        /// This is the same drop-down-on-key behaviour as above, for the NSE symbol combo.
        /// </summary>
        private void cmbNseSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbNseSymbol.Items.Count > 0) && !cmbNseSymbol.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbNseSymbol.DroppedDown = true;
            }
        }

        /// <summary>
        /// The NSE symbol combo forwards every non-empty selection to its commit handler.
        /// </summary>
        private void cmbNseSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbNseSymbol.SelectedItem != null && !cmbNseSymbol.SelectedItem.Equals(""))
            {
                cmbNseSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// For a cash-market NSE symbol, the series list is reloaded and the first selected series,
        /// if any, is paired with the symbol. The pair is then resolved to a scrip code that is
        /// written into the NSE scrip code text. If no series is selected, the helper gets the
        /// symbol with the series left unset.
        /// </summary>
        private void cmbNseSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            string strExchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else return;
            if (a_ExgHelper != null && a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                String scripcode = "";
                SelectedSymbol a_objScrip = new SelectedSymbol();
                if (cmbNseSymbol.SelectedItem != null)
                {
                    a_objScrip.strSymbol = cmbNseSymbol.SelectedItem.ToString();
                    LoadSeries();
                    if (cmbSeries.Items.Count > 0 && cmbSeries.SelectedItem != null)
                        a_objScrip.strSeries = cmbSeries.SelectedItem.ToString();
                    scripcode = a_ExgHelper.GetScripCode(a_objScrip);
                    cmbNseScripCode.Text = scripcode;
                }
            }
        }

        private void cmbBseSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbBseSymbol.Items.Count > 0) && !cmbBseSymbol.DroppedDown
                && (e.KeyCode != Keys.Return))
            {
                cmbBseSymbol.DroppedDown = true;
            }
        }

        /// <summary>
        /// The BSE symbol combo forwards every non-empty selection to its commit handler, mirroring
        /// the NSE combo.
        /// </summary>
        private void cmbBseSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbBseSymbol.SelectedItem != null && !cmbBseSymbol.SelectedItem.Equals(""))
            {
                cmbBseSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// This mirrors the NSE handler, but writes the resolved scrip code into the BSE scrip code
        /// combo.
        /// </summary>
        private void cmbBseSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            string strExchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else return;
            if (a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                String scripcode = "";
                SelectedSymbol a_objScrip = new SelectedSymbol();
                if (cmbBseSymbol.SelectedItem != null)
                {
                    a_objScrip.strSymbol = cmbBseSymbol.SelectedItem.ToString();
                    LoadSeries();
                    // For BSE the series is read after LoadSeries when one is selected.
                    if (cmbSeries.SelectedItem != null)
                        a_objScrip.strSeries = cmbSeries.SelectedItem.ToString();
                    scripcode = a_ExgHelper.GetScripCode(a_objScrip);
                    cmbBseScripCode.Text = scripcode;
                }
            }
        }

        private void cmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbSeries.Items.Count > 0) && !cmbSeries.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbSeries.DroppedDown = true;
            }
        }

        /// <summary>
        /// A series change builds a symbol and series pair from the first symbol combo that has a
        /// selection, checked in the order generic, NSE, BSE. The scrip code goes back into the
        /// matching scrip code combo. If no symbol combo has a selection, nothing is resolved. This
        /// handler does not check the exchange type.
        /// </summary>
        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper a_ExgHelper;
            string scripcode = "";
            SelectedSymbol a_objScrip = new SelectedSymbol();
            if (cmbExchange.SelectedItem != null)
            {
                string strExchange = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                }
                else return;
                if (cmbSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    a_objScrip.strSymbol = cmbSymbol.SelectedItem.ToString();
                    a_objScrip.strSeries = cmbSeries.SelectedItem.ToString();
                    scripcode = a_ExgHelper.GetScripCode(a_objScrip);
                    cmbScripcode.Text = scripcode;
                }
                else if (cmbNseSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    a_objScrip.strSymbol = cmbNseSymbol.SelectedItem.ToString();
                    a_objScrip.strSeries = cmbSeries.SelectedItem.ToString();
                    scripcode = a_ExgHelper.GetScripCode(a_objScrip);
                    cmbNseScripCode.Text = scripcode;
                }
                else if (cmbBseSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    a_objScrip.strSymbol = cmbBseSymbol.SelectedItem.ToString();
                    a_objScrip.strSeries = cmbSeries.SelectedItem.ToString();
                    scripcode = a_ExgHelper.GetScripCode(a_objScrip);
                    cmbBseScripCode.Text = scripcode;
                }
            }
        }

        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbDate.Items.Count > 0) && !cmbDate.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbDate.DroppedDown = true;
            }
        }

        /// <summary>
        /// Leaving the box tries to select the typed expiry and then reruns the date cascade, so
        /// strikes and the market lot are refreshed.
        /// </summary>
        private void cmbDate_Leave(object sender, EventArgs e)
        {
            cmbDate.SelectedItem = cmbDate.Text;
            cmbDate_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Empty-string selections are skipped, as in the symbol combos.
        /// </summary>
        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals(""))
            {
                cmbDate_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Every date commit clears the strikes, and the price box is cleared even when no
        /// instrument type or symbol is selected. For options, strikes are loaded and index 0 of
        /// the option type list is selected, which is "CE" as added by the instrument-type handler.
        /// The scrip code is resolved through the a_ExgHelper field, so that field must already
        /// have been set by the exchange or symbol handler.
        /// </summary>
        private void cmbDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Items.Clear();
            cmbOptType.SelectedIndex = -1;
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                    cmbOptType.SelectedIndex = 0;
                }
                SelectedSymbol a_objScrip = new SelectedSymbol();
                String strSymbol = "", strInstType = "", strExpDate = "", strOptType = "", strStrike = "";
                strSymbol = cmbSymbol.SelectedItem.ToString().ToUpper().Trim();
                strInstType = cmbInstType.SelectedItem.ToString().Trim();
                strExpDate = cmbDate.SelectedItem.ToString().Trim();
                if (cmbStrike.Enabled)
                    strStrike = cmbStrike.SelectedItem.ToString().Trim();
                else
                    strStrike = "";
                if (cmbOptType.Enabled)
                    strOptType = cmbOptType.SelectedItem.ToString().Trim();
                else
                    strOptType = "";
                a_objScrip.strExchange = cmbExchange.SelectedItem.ToString();
                a_objScrip.strSymbol = strSymbol;
                a_objScrip.strInstType = strInstType;
                a_objScrip.strExpDate = strExpDate;
                a_objScrip.strStrike = strStrike;
                a_objScrip.strOptType = strOptType;
                cmbScripcode.Text = a_ExgHelper.GetScripCode(a_objScrip);
                // The market lot becomes both the quantity text and actQty, and the lot count
                // resets to 1. For example, a lot size of "50" gives qty 50, actQty 50 and lot 1.
                // If the text does not parse, TryParse leaves actQty at 0.
                string MarketLot = GetMarketLot();
                txtQty.Text = MarketLot;
                long.TryParse(MarketLot, out actQty);
                txtLot.Text = "1";
            }
            txtPrice.Text = "";
        }

        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (cmbStrike.Items.Count > 0) && !cmbStrike.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbStrike.DroppedDown = true;
            }
        }

        /// <summary>
        /// Strike entry accepts digits, control keys and the decimal point.
        /// </summary>
        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// For cash-market exchanges, a BSE scrip code is turned back into its series and BSE
        /// symbol text.
        /// </summary>
        private void cmbBseScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem == null)
                return;
            ExchangeHelper a_ExgHelper;
            string strExchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else return;
            if (a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                if (cmbBseScripCode.SelectedItem != null)
                {
                    SelectedSymbol a_objSelScrip = a_ExgHelper.GetSymbolDetails(cmbBseScripCode.SelectedItem.ToString());
                    cmbSeries.Text = a_objSelScrip.strSeries;
                    cmbBseSymbol.Text = a_objSelScrip.strSymbol;
                }
            }
        }

        /// <summary>
        /// For cash-market exchanges, an NSE scrip code is turned back into its series and NSE
        /// symbol text.
        /// </summary>
        private void cmbNseScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem == null)
                return;
            ExchangeHelper a_ExgHelper;
            string strExchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else return;
            if (a_ExgHelper.SetGetExgType.Equals("CM"))
            {
                if (cmbNseScripCode.SelectedItem != null)
                {
                    SelectedSymbol a_objSelScrip = a_ExgHelper.GetSymbolDetails(cmbNseScripCode.SelectedItem.ToString());
                    cmbSeries.Text = a_objSelScrip.strSeries;
                    cmbNseSymbol.Text = a_objSelScrip.strSymbol;
                }
            }
        }

        /// <summary>
        /// Each time, a new SaveAndRestore3 is stored in the saveandrestre field before the column
        /// chooser runs. Afterwards the "check" column is forced visible and moved to position 0,
        /// whatever the chooser did.
        /// </summary>
        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddRemoveCols a_control = new AddRemoveCols();
            saveandrestre = new SaveAndRestore3();
            a_control.AddColumnToList(this, ref this.fgcGroupClients, ref m_WidthDict, saveandrestre);
            fgcGroupClients.ColumnCollection["check"].Visible = true;
            fgcGroupClients.ColumnCollection["check"].Move(0);
        }

        /// <summary>
        /// The dialog starts from the stored sell and buy row colours only while isSaved is true.
        /// Clicking OK clears isSaved, so later saves stop reapplying those stored colours.
        /// </summary>
        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Boolean isarbitraryOrder = false;
            ColorFontSettings a_control = new ColorFontSettings(ref fgcGroupClients, isarbitraryOrder);
            if (isSaved)
            {
                a_control.fontChanges(sellRowColor, buyRowColor);
            }
            a_control.ColorFontSetFormName(this, false);
            a_control.setLabelName();
            a_control.ShowDialog();
            if (a_control.isOkClick)
                isSaved = false;
        }

        /// <summary>
        /// While isSaved is true, the stored buy and sell colours are put back on the grid as
        /// normal and alternate row back colours before saving, so they are what gets written. The
        /// file is closed right after Save, and a new SaveAndRestore3 is created for each save.
        /// </summary>
        private void saveColumnSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            C1FlexGridClassic grdClassic = null;
            String saveFormName = "";
            saveandrestre = new SaveAndRestore3();

            if (isSaved)
            {
                fgcGroupClients.BackColor = buyRowColor;
                fgcGroupClients.BackColorAlternate = sellRowColor;
            }
            saveandrestre.Save(this, fgcGroupClients, grdClassic, false, saveFormName);
            saveandrestre.CloseFile();
        }

        /// <summary>
        /// This works like the other KeyDown handlers, except that F5 and F6 also leave the
        /// exchange drop-down closed.
        /// </summary>
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode != Keys.Escape) && (e.KeyCode != Keys.F5) && (e.KeyCode != Keys.F6) && (cmbExchange.Items.Count > 0) && !cmbExchange.DroppedDown && (e.KeyCode != Keys.Return))
            {
                cmbExchange.DroppedDown = true;
            }
        }

        /// <summary>
        /// Upper-cases whatever combo raised the event and puts the caret back where it was. On the
        /// nested call the text is already upper case, so the assignment does not change it again.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox tbx = (ComboBox)sender;
            int selStart = tbx.SelectionStart;
            tbx.Text = tbx.Text.ToUpper();
            tbx.SelectionStart = selStart;
        }

        /// <summary>
        /// Acts as a radio group. Every item in the View drop-down is unchecked and the clicked one
        /// is checked. Its text becomes the order-status filter and the order data is reloaded.
        /// Each drop-down item must be a ToolStripMenuItem because the loop casts every one of
        /// them.
        /// </summary>
        private void contextMnuALL_Click(object sender, EventArgs e)
        {
            foreach (ToolStripMenuItem item_loopVariable in this.contextMnuView.DropDownItems)
            {
                ToolStripMenuItem item = item_loopVariable;
                item.Checked = false;
            }
            ((ToolStripMenuItem)sender).Checked = true;
            m_OrderFilterClass.SetGetOrdStatus = ((ToolStripMenuItem)sender).Text;
            GetOrderstatusData();
        }

        /// <summary>
        /// Looks up the futures and options lot size from the displayed texts of exchange, symbol,
        /// instrument type and expiry. Strike and option type are not used. It also updates the
        /// shared a_ExgHelper field. An unknown exchange returns "", which the date handler then
        /// parses as an actQty of 0.
        /// </summary>
        private String GetMarketLot()
        {
            string strExchange = cmbExchange.Text.Trim();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                SelectedSymbol a_objScrip = new SelectedSymbol();
                a_objScrip.strExchange = cmbExchange.Text.Trim();
                a_objScrip.strSymbol = cmbSymbol.Text.ToString();
                a_objScrip.strInstType = cmbInstType.Text.ToString();
                a_objScrip.strExpDate = cmbDate.Text.ToString();
                return a_ExgHelper.GetFOLotSize(a_objScrip);
            }
            else
                return "";
        }

        /// <summary>
        /// For "FO" exchanges, the Up and Down arrows step the lot count by one and set quantity to
        /// actQty times the new lot. For example, with actQty 50 and lot 3, Up gives 200 and 4, and
        /// Down gives 100 and 2. Down does nothing at lot 1, so the lot count never drops below 1.
        /// A lot of 0 or text that does not parse disables stepping. The current quantity text is
        /// ignored and rebuilt from actQty.
        /// </summary>
        private void txtLot_KeyDown(object sender, KeyEventArgs e)
        {
            if (a_ExgHelper != null && a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                TextBox tb = (TextBox)sender;
                long TMarketLot;
                long.TryParse(txtQty.Text.ToString(), out TMarketLot);
                long TQtyByMarketLot;
                long.TryParse(txtLot.Text.ToString(), out TQtyByMarketLot);
                try
                {
                    if (!tb.Text.Equals("") && TQtyByMarketLot > 0)
                    {
                        long.TryParse(txtQty.Text.ToString().Trim(), out TMarketLot);
                        long.TryParse(txtLot.Text.ToString().Trim(), out TQtyByMarketLot);
                        TMarketLot = actQty * TQtyByMarketLot;
                        if (e.KeyCode == Keys.Up)
                        {
                            TMarketLot += actQty;
                            TQtyByMarketLot++;
                            txtQty.Text = TMarketLot.ToString();
                            txtLot.Text = TQtyByMarketLot.ToString();
                            tb.SelectionStart = tb.TextLength;
                            e.Handled = true;
                        }
                        else if ((e.KeyCode == Keys.Down) && TQtyByMarketLot > 1)
                        {
                            TMarketLot -= actQty;
                            TQtyByMarketLot--;
                            txtQty.Text = TMarketLot.ToString();
                            txtLot.Text = TQtyByMarketLot.ToString();
                            tb.SelectionStart = tb.TextLength;
                        }
                    }
                }
                catch (FormatException)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message178"),
                                    MdiTrading.resources.GetString("message177"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1,
                                    MdiTrading.msgOptions);
                    tb.Focus();
                }
            }
        }

        /// <summary>
        /// The check runs only for "FO" exchanges and while the b_QtyLeave flag is set. A quantity
        /// that is not a whole number of market lots shows a warning and sends focus back to the
        /// quantity box.
        /// </summary>
        public void qtyLeave(object sender, EventArgs e)
        {
            if (a_ExgHelper != null && a_ExgHelper.SetGetExgType.Equals("FO") && a_ExgHelper.SetGetExgType.Equals("FO") && b_QtyLeave)
            {
                bool result = txtQtyLeave();
                if (!result)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("msgQtyLot"),
                                  MdiTrading.resources.GetString("msgCaptionMsgQtyLot"),
                                  MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtQty.Focus();
                }
            }
        }

        /// <summary>
        /// Accepts the quantity only when actQty is positive and divides it exactly, then writes
        /// the lot count. For example, with actQty 50, a quantity of 150 sets lot "3" and returns
        /// true. A quantity of 160 returns false and leaves the lot unchanged. Empty or unparsable
        /// text counts as 0, which divides evenly and sets lot "0".
        /// </summary>
        public bool txtQtyLeave()
        {
            long TotalQty, QtyByLot;
            long.TryParse(txtQty.Text.ToString().Trim(), out TotalQty);
            long.TryParse(txtLot.Text.ToString().Trim(), out QtyByLot);

            if ((actQty > 0) && (TotalQty % actQty == 0))
            {
                txtLot.Text = (TotalQty / actQty).ToString();
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// For "FO" exchanges, the popups setting decides which box gets focus and which boxes stay
        /// editable. The names are tested in order and the first match wins. "FocusonLot" locks
        /// quantity and "FocusonQty" locks lot. Only the two lot options call Focus; the others and
        /// the default just select the text.
        /// </summary>
        private void setQtyLotFocus()
        {
            if (a_ExgHelper != null && a_ExgHelper.SetGetExgType.Equals("FO"))
            {
                if (MdiTrading.m_ConnSettingsReader.popups.Contains("FocusLot"))
                {
                    txtLot.Focus();
                    txtLot.SelectAll();
                    txtLot.Enabled = true;
                    txtQty.Enabled = true;
                }
                else if (MdiTrading.m_ConnSettingsReader.popups.Contains("FocusonLot"))
                {
                    txtLot.Focus();
                    txtLot.SelectAll();
                    txtLot.Enabled = true;
                    txtQty.Enabled = false;
                }
                else if (MdiTrading.m_ConnSettingsReader.popups.Contains("FocusonQty"))
                {
                    txtQty.SelectAll();
                    txtQty.Enabled = true;
                    txtLot.Enabled = false;
                }
                else if (MdiTrading.m_ConnSettingsReader.popups.Contains("FocusQty"))
                {
                    txtQty.SelectAll();
                    txtLot.Enabled = true;
                    txtQty.Enabled = true;
                }
                else
                {
                    txtLot.SelectAll();
                    txtLot.Enabled = true;
                    txtQty.Enabled = true;
                }
            }
        }

        /// <summary>
        /// SelectAll runs last, so the whole lot text ends up selected and typing replaces it.
        /// </summary>
        private void txtLot_Enter(object sender, EventArgs e)
        {
            txtLot.SelectionStart = txtQty.TextLength;
            txtLot.SelectAll();
        }

        /// <summary>
        /// The Leave event discards the result, so the lot box never blocks leaving.
        /// </summary>
        private void lotLeave(object sender, EventArgs e)
        {
            txtLotLeave();
        }

        /// <summary>
        /// Rebuilds quantity from the lot count, for example actQty 75 and lot 2 give 150.
        /// Unparsable lot text counts as 0 and sets quantity to "0". The flag becomes false only if
        /// the try block throws.
        /// </summary>
        public bool txtLotLeave()
        {
            long TotalQty, QtyByLot;
            bool flg = true;
            try
            {
                long.TryParse(txtLot.Text.ToString().Trim(), out QtyByLot);
                long.TryParse(txtQty.Text.ToString().Trim(), out TotalQty);

                txtQty.Text = (actQty * QtyByLot).ToString();
            }
            catch
            {
                flg = false;
            }
            return flg;
        }

        /// <summary>
        /// Blocks editing of price cells in rows whose price condition is "MKT". Trigger price
        /// cells can be edited only when the condition is "STL". For example, a "LMT" row allows
        /// price but not trigger price.
        /// </summary>
        private void fgcGroupClients_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (e.Col == fgcGroupClients.ColumnCollection.IndexOf("price"))
            {
                if (fgcGroupClients.GetData(e.Row, fgcGroupClients.ColumnCollection.IndexOf("priceCond")).ToString() == "MKT")
                {
                    e.Cancel = true;
                }
            }
            else if (e.Col == fgcGroupClients.ColumnCollection.IndexOf("triggerPrice"))
            {
                if (fgcGroupClients.GetData(e.Row, fgcGroupClients.ColumnCollection.IndexOf("priceCond")).ToString() != "STL")
                {
                    e.Cancel = true;
                }
            }
        }
    }
}

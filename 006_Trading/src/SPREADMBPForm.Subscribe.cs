/*
 * Drives the spread market-by-price window, turning the user's exchange, symbol, instrument,
 * expiry, strike and option choices into live price subscriptions. The combo box handlers clear
 * and reload the dependent lists as choices change, and reset the display once the form has loaded
 * and the pick no longer matches the subscribed record. addSymol checks the picks, stages them in
 * row 1 of fgcFaoSymbols and hands them to Subscribe. Subscribe fills the first-leg, second-leg,
 * watch and spot records, builds the combined spread key and swaps the old subscriptions for the
 * new ones. MTMCalculation fetches intraday positions for the same instrument.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Apache.NMS;
using Apache.NMS.ActiveMQ;
using System.Management;
using OMSMessagingAPI.Messages.Order.Response;


namespace Trading
{
    public partial class SPREADMBPForm : MagicForm
    {
        // Methods

        #region Helper_Methods

        // Selection Changed events

        private void cmbSymbol_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            // Resolves the helper for the chosen exchange; an exchange not in
            // MdiTrading.CurrentExchanges ends the handler with nothing cleared or reloaded.
            ExchangeHelper e_Exchange;
            String strExchange = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                e_Exchange = MdiTrading.CurrentExchanges[strExchange];
            }
            else
            {
                return;
            }

            // Derivative exchanges clear the dependent expiry, strike and option-type lists so
            // that values from the previous symbol cannot be combined with the new one.
            if (e_Exchange.SetGetExgType.Equals("FO"))
            {
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                // Dates are loaded only once both an instrument type and a symbol are chosen,
                // because the expiry list depends on both.
                if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
                    LoadDates();
            }
            else if (e_Exchange.SetGetExgType.Equals("CM"))
            {
                // Cash-market exchanges have no expiry or strike; the scrip code comes from symbol
                // plus series and is shown in cmbScripcode.
                String strSecCode = "";
                SelectedSymbol a_RIC = new SelectedSymbol();

                if (cmbSymbol.SelectedItem != null)
                {
                    a_RIC.strSymbol = cmbSymbol.SelectedItem.ToString();
                    // LoadSeries must run before cmbSeries.SelectedItem is read, because the
                    // series list depends on the symbol just chosen.
                    LoadSeries();
                    a_RIC.strSeries = cmbSeries.SelectedItem.ToString();
                    strSecCode = e_Exchange.GetScripCode(a_RIC);
                    cmbScripcode.Text = strSecCode;
                }
                if (cmbSymbol.SelectedItem != null)
                    LoadSeries();

            }

            // b_AfterLoad keeps the form's own start-up selections from clearing content; after
            // load, any symbol that differs from the subscribed m_record name clears the
            // market-by-price display.
            if (cmbSymbol.SelectedItem != null && b_AfterLoad && (m_record.p_strName != cmbSymbol.SelectedItem.ToString()))
            {

                ResetFAOMBPContent();
            }
        }

        /// <summary>
        /// Changing expiry invalidates the strike and option type, so both are cleared before
        /// anything is reloaded.
        /// </summary>
        private void cmbDate_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            cmbStrike.SelectedIndex = -1;
            cmbStrike.Items.Clear();
            cmbOptType.SelectedIndex = -1;

            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                // Only option instruments (type text starting "OPT") have strikes; the first
                // option type is then picked so the selection is complete.
                if (cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                    cmbOptType.SelectedIndex = 0;
                }

                // Resets the display only after load and only when the new expiry differs from the
                // one currently subscribed.
                if (b_AfterLoad && (m_record.p_expDate != cmbDate.SelectedItem.ToString()))
                {
                    ResetFAOMBPContent();
                }
            }
        }

        private void cmbStrike_SelectionChangeCommitted(object sender, System.EventArgs e)
        {

            // A strike that differs from the subscribed record's strike clears the shown depth so
            // stale prices are not shown against the new pick.
            if (cmbStrike.SelectedItem != null && b_AfterLoad && (m_record.p_strikePrice != cmbStrike.SelectedItem.ToString()))
            {
                ResetFAOMBPContent();
            }
        }
        #endregion

        #region Upper_methods_file

        /// <summary>
        /// OpenWatch
        /// </summary>
        public void addSymol()
        {
            // Any exception while collecting fields or subscribing is caught and dropped, so a
            // failure leaves no message and the previous subscription stays as it was.
            try
            {
                ExchangeHelper e_Exchange;

                // get the fields
                String strExchange = "", strscripcode = "", strInstrument = "", strExpDate = "", strStrikePrice = "", strOptionType = "", strSeries = "", strExpdate2 = "";
                // Without a chosen exchange, or with one that has no helper, nothing is checked
                // and nothing is subscribed.
                if (cmbExchange.SelectedItem != null)
                {
                    strExchange = cmbExchange.SelectedItem.ToString();
                }
                else
                {
                    return;
                }
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    e_Exchange = MdiTrading.CurrentExchanges[strExchange];
                }
                else
                {
                    return;
                }

                // Checks run in a fixed order and only the first failing one shows a warning; a
                // failed check ends the method without subscribing. Exchange-specific symbol boxes
                // are checked only for their own exchange.
                if (cmbInstType.Enabled && cmbInstType.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message60"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if ((cmbScripcode.Enabled && cmbScripcode.SelectedItem == null))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if ((strExchange == "NSE" && cmbNseSymbol.SelectedItem == null))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if ((strExchange == "BSE" && cmbBseSymbol.SelectedItem == null))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if ((strExchange == "MCXSXCM" && cmbMCXSXCMSymbol.SelectedItem == null))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if ((strExchange == "TADAWUL" && cmbTadawulsymbol.SelectedItem == null))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if (e_Exchange.SetGetExgType.Equals("FO") && cmbSymbol.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if (cmbDate.Enabled && cmbDate.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message63"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if (cmbStrike.Enabled && string.IsNullOrEmpty(cmbStrike.Text))
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message64"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else if (cmbOptType.Enabled && cmbOptType.SelectedItem == null)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message65"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else
                {

                    ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "Exg", strExchange);
                    // Each named cash exchange has its own symbol combo; any other exchange takes
                    // the shared cmbSymbol.
                    if (strExchange == "NSE") ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "symbol", cmbNseSymbol.SelectedItem);
                    else if (strExchange == "BSE") ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "symbol", cmbBseSymbol.SelectedItem);
                    else if (strExchange == "MCXSXCM") ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "symbol", cmbMCXSXCMSymbol.SelectedItem);
                    else if (strExchange == "TADAWUL") ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "symbol", cmbTadawulsymbol.SelectedItem);
                    else
                        ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "symbol", cmbSymbol.SelectedItem);

                    // Values are read back from grid row 1 rather than from the combos, so the
                    // grid row and the subscription request hold the same text.
                    strscripcode = ((C1FlexGridBase)fgcFaoSymbols).GetData(1, "symbol").ToString();

                    // A disabled field becomes an empty string both in the grid and in the
                    // request, which Subscribe and MTMCalculation treat as "not applicable".
                    if (cmbInstType.Enabled)
                    {
                        ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "instType", cmbInstType.SelectedItem);
                        strInstrument = ((C1FlexGridBase)fgcFaoSymbols).GetData(1, "instType").ToString();
                    }
                    else
                    {
                        strInstrument = ""; ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "instType", strInstrument);
                    }
                    if (cmbDate.Enabled)
                    {
                        ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "expDate", cmbDate.SelectedItem);
                        strExpDate = ((C1FlexGridBase)fgcFaoSymbols).GetData(1, "expDate").ToString();
                    }
                    else
                    {
                        strExpDate = ""; ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "expDate", strExpDate);
                    }
                    if (cmbStrike.Enabled)
                    {
                        ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "strikePrice", cmbStrike.Text);
                        strStrikePrice = ((C1FlexGridBase)fgcFaoSymbols).GetData(1, "strikePrice").ToString();
                    }
                    else
                    {
                        strStrikePrice = ""; ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "strikePrice", strStrikePrice);
                    }
                    if (cmbOptType.Enabled)
                    {
                        ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "optType", cmbOptType.SelectedItem);
                        strOptionType = ((C1FlexGridBase)fgcFaoSymbols).GetData(1, "optType").ToString();
                    }
                    else
                    {
                        strOptionType = ""; ((C1FlexGridBase)fgcFaoSymbols).SetData(1, "optType", strOptionType);
                    }
                    // Series is taken only when its combo is enabled; it is not written into the
                    // grid row.
                    if (cmbSeries.Enabled)
                    {
                        strSeries = cmbSeries.SelectedItem.ToString();
                    }
                    else
                    {
                        strSeries = "";
                    }
                    // The second leg's expiry is always read from cmbDate2, whether or not the
                    // date fields are enabled; with no second date chosen the call throws and the
                    // empty catch drops it, so no subscription is sent.
                    strExpdate2 = cmbDate2.SelectedItem.ToString();
                    Subscribe(strExchange, strInstrument, strscripcode, strExpDate, strStrikePrice, strOptionType, strSeries, strExpdate2);

                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Refresh simply re-runs the full check and subscribe path with the current selections.
        /// </summary>
        public void btnRefresh_Click(object sender, System.EventArgs e)
        {

            addSymol();
        }

        #endregion

        #region Combobox_Indexchanged_Events

        private void cmbInstType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ExchangeHelper e_Exchange;
            // Resolves the exchange helper the same way as the symbol handler; a missing selection
            // or unknown exchange ends the handler.
            if (cmbExchange.SelectedItem != null)
            {
                String strExchange = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    e_Exchange = MdiTrading.CurrentExchanges[strExchange];
                }
                else
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // For derivative exchanges the second-leg lists are reloaded before the commit handler
            // runs, so both legs follow the new instrument type; the handler is called with null
            // sender and arguments.
            if (e_Exchange.SetGetExgType.Equals("FO") && cmbInstType.SelectedItem != null)
            {
                Loadleg2datas();
                cmbInstType_SelectionChangeCommitted(null, null);
            }

        }

        private void cmbSymbol_SelectedIndexChanged(object sender, System.EventArgs e)
        {

            // An empty-string item is skipped, so placeholder entries do not trigger reloading or
            // reset.
            if (cmbSymbol.SelectedItem != null && (!cmbSymbol.SelectedItem.Equals("")))
            {
                cmbSymbol_SelectionChangeCommitted(sender, e);
                // Runs after the commit handler, so the second-leg lists are rebuilt from the
                // symbol and lists the first leg has just loaded.
                Loadleg2datas();

            }
        }

        #endregion

        /// <summary>
        /// used to get the RIC code and other details
        /// and to set the RIC to market by price form
        /// </summary>
        public void
            Subscribe(String Exchange, String InstType, String symbolName,
            String expDate, String strikePrice, String optionType, String series,
            String expDate2)
        {
            String strExchange = Exchange;
            String strSymbol = symbolName;
            String strInstType = InstType;
            String strExpdate = expDate;
            string strStrikePrice = strikePrice;
            String strOptType = optionType;
            String tempScripcode = "";
            String RIC = "";

            SelectedSymbol a_RIC = new SelectedSymbol();
            ExchangeHelper e_Exchange;
            ExchangeHelper f_Exchange;

            // An empty or null symbol does nothing at all: no reset, no records changed and no
            // subscription switched.
            if (symbolName != null && symbolName != "")
            {
                // Clears the display before any lookup, so even when a later step returns early
                // the old content is no longer shown.
                ResetFAOMBPContent();
                // MTM Calculation Begin

                if (!MdiTrading.m_ConnSettingsReader.popups.Contains("HODB"))
                {
                    // Position figures are fetched for the first leg only, and not at all when the
                    // configured popups include "HODB".
                    MTMCalculation(strExchange, strSymbol, strInstType, strExpdate, strStrikePrice, strOptType);
                }

                // MTM End

                // Symbol Properties Begin

                m_record.p_Exchange = Exchange;
                // The first-leg record keeps every field the user chose; its RIC is later extended
                // with the second leg's scrip code.
                m_record.p_instType = InstType;
                m_record.p_strName = symbolName;
                m_record.p_expDate = expDate;
                m_record.p_strikePrice = strikePrice;
                m_record.p_optType = optionType;
                m_record.p_strSeries = series;


                // The second leg copies the first leg except for expiry, which comes from
                // expDate2, so the two legs differ only by contract month.
                m_recordleg2.p_Exchange = Exchange;
                m_recordleg2.p_instType = InstType;
                m_recordleg2.p_strName = symbolName;
                m_recordleg2.p_expDate = expDate2;
                m_recordleg2.p_strikePrice = strikePrice;
                m_recordleg2.p_optType = optionType;
                m_recordleg2.p_strSeries = series;


                // The watch record uses the first-leg fields and is marked as not spot, so its
                // "FD" lookup resolves the derivative rather than the underlying.
                m_MWrecord.p_Exchange = Exchange;
                m_MWrecord.p_instType = InstType;
                m_MWrecord.p_strName = symbolName;
                m_MWrecord.p_expDate = expDate;
                m_MWrecord.p_strikePrice = strikePrice;
                m_MWrecord.p_optType = optionType;
                m_MWrecord.p_strSeries = series;
                m_MWrecord.p_Spot = false;

                a_RIC.strExchange = Exchange;
                a_RIC.strInstType = InstType;
                a_RIC.strSymbol = symbolName;
                a_RIC.strExpDate = expDate;
                a_RIC.strStrike = strikePrice;
                a_RIC.strOptType = optionType;
                a_RIC.strSeries = series;


                // Records are already filled and the display reset before this check, so an
                // unknown exchange leaves them changed but unsubscribed.
                if (MdiTrading.CurrentExchanges.ContainsKey(Exchange))
                {
                    e_Exchange = MdiTrading.CurrentExchanges[Exchange];
                }
                else
                {
                    return;
                }
                // The symbol's DecimalLocator sets how many decimal places the first-leg and watch
                // records show.
                Symbol s_Exch1 = e_Exchange.GetSymbol(symbolName);
                int decimalplace = 0;

                String strdecimalLocator = s_Exch1.DecimalLocator.ToString();

                for (int iCount = 0; iCount < (strdecimalLocator.Length - 1); iCount++)
                {
                     char chacterr = strdecimalLocator[1];
                     if (chacterr.ToString() == "0")
                         decimalplace += 1;
                }

                m_record.setVenueDisplayFormat = decimalplace;
                m_record.SetFieldDisplayFormat();

                m_MWrecord.setVenueDisplayFormat = decimalplace;
                m_MWrecord.SetFieldDisplayFormat();


               // Each GetRIC call fills the record's key fields in place through ref; the first
               // leg and the second leg use "MB" while the watch record uses "FD".
               e_Exchange.GetRIC(ref m_record ,"MB");
               e_Exchange.GetRIC(ref m_recordleg2, "MB");
               e_Exchange.GetRIC(ref m_MWrecord,"FD"); 

               // The first leg's scrip code is kept before its RIC is changed; it is the key for
               // the underlying lookup and symbol details below.
               tempScripcode = m_record.p_strScripcode;

               RIC = m_record.p_RIC;
               // The spread key is the first leg's RIC followed directly by the second leg's scrip
               // code; for instance a RIC "A" and a scrip code "B" give "AB".
               m_record.p_RIC = RIC + m_recordleg2.p_strScripcode;


                RIC = m_MWrecord.p_RIC;
                // The watch key gets the same second-leg suffix, so the watch and depth
                // subscriptions refer to the same spread.
                m_MWrecord.p_RIC = RIC + m_recordleg2.p_strScripcode;
               

                // Derivatives look up the underlying on the matching cash exchange; any other
                // derivative exchange name falls back to "NSE".
                if (e_Exchange.SetGetExgType.Equals("FO"))
                {
                    string sSeries = "";
                    string sSpotExchng = "NSE";
                    if (e_Exchange.SetGetExgName.Equals("NSEFO"))
                    {
                        sSpotExchng = "NSE";
                    }
                    else if (e_Exchange.SetGetExgName.Equals("BSEFO"))
                    {
                        sSpotExchng = "BSE";
                    }
                    else if (e_Exchange.SetGetExgName.Equals("MCXSXFO"))
                    {
                        sSpotExchng = "MCXSXCM";
                    }
                    string strspotScripcode = "";
                    string strspotsymbol = "";

                    string strUnderlyingScripcode = "";

                    // A symbol the exchange does not know ends Subscribe here, before the spot
                    // record is filled and before any subscription is switched.
                    Symbol s_Exch = e_Exchange.GetSymbol(symbolName);

                    if (s_Exch == null)
                        return;
                    if (MdiTrading.CurrentExchanges.ContainsKey(sSpotExchng))
                    {
                        f_Exchange = MdiTrading.CurrentExchanges[sSpotExchng];
                        // The underlying scrip code comes from the first leg's row; a missing row
                        // or column leaves it empty and the spot record keeps empty name and
                        // series.
                        DataRow drTemp = e_Exchange.GetEachRow(tempScripcode);
                        if (drTemp != null)
                        {
                            strUnderlyingScripcode = GetVal(drTemp, "UnderLyingScripcode", drTemp.Table).ToString();
                            
                        }

                        if (strUnderlyingScripcode != "")
                        {

                            // The underlying is looked up on the cash exchange, not the derivative
                            // one, to get its series and security code.
                            DataRow drCom = f_Exchange.GetEachRow(strUnderlyingScripcode);
                            if (drCom != null)
                            { 
                                sSeries = GetVal(drCom, "Series", drCom.Table).ToString();
                                strspotsymbol = GetVal(drCom, "SecurityCode", drCom.Table).ToString();
                            }
                        }
                        m_Spotrecord.p_strName = strspotsymbol;
                        m_Spotrecord.p_Exchange = sSpotExchng;
                        m_Spotrecord.p_strScripcode = strUnderlyingScripcode;
                        m_Spotrecord.p_strSeries = sSeries;
                        // The spot record is formatted with the derivative exchange's precision,
                        // not the decimal count worked out above.
                        m_Spotrecord.setVenueDisplayFormat = e_Exchange.SetGetPrecision;
                        m_Spotrecord.SetFieldDisplayFormat();
                        m_Spotrecord.p_Spot = true;

                        // The spot key is resolved on the cash exchange with "FD", the same kind
                        // as the watch record.
                        f_Exchange.GetRIC(ref m_Spotrecord, "FD");

                    }

                    // Sector fields keep their previous values when the symbol has none, because
                    // they are only assigned when non-null.
                    if (s_Exch.Sector != null)
                    {
                        strSector = s_Exch.Sector.ToString();
                    }
                    if (s_Exch.SubSector != null)
                    {
                        strSubSector = s_Exch.SubSector.ToString();
                    }


                    // Expiry text must be at least seven characters here or Substring throws; on
                    // the addSymol path that exception is swallowed.
                    string sDate = expDate.Substring(2, 3).ToString().ToUpper();
                    string sYear = expDate.Substring(5, 2).ToString();
                    // Title text is symbol, expiry and a space, then "FUT" for futures or strike
                    // plus option type for options.
                    strindustry = symbolName + expDate + " ";
                    if (InstType.StartsWith("FUT"))
                    {

                        strindustry += "FUT";
                    }
               
                    else
                    {
                        strindustry += strikePrice + optionType;
                    }
                    // Sector and sub-sector are shown in the range cells only when the test
                    // segment is not "FO".
                    if (!(MdiTrading.TestSegment.Equals("FO")))
                    {
                        rngsectVal.Data = strSector;
                        rngsubsectVal.Data = strSubSector;
                    }

                    // The window title uses the built instrument text; the status strip text set
                    // here is replaced further down.
                    s = "Spread Market By Price";
                    this.Text = tslMBPAll.Text = s + " - " + strindustry;

                    // Derivatives label column "4" rows 3 to 5 with contract high, contract low
                    // and last update time resources.
                    fgcValues[3, fgcValues.ColumnCollection.IndexOf("4")] = MdiTrading.resources.GetString("CONH");
                    fgcValues[4, fgcValues.ColumnCollection.IndexOf("4")] = MdiTrading.resources.GetString("CONL");
                    fgcValues[5, fgcValues.ColumnCollection.IndexOf("4")] = MdiTrading.resources.GetString("LUTIME");


                    fgcMBPFAO[7, fgcMBPFAO.ColumnCollection.IndexOf("75")] = "OpenInterest";
                    // The spot label appears only for NSEFO and BSEFO, the same exchanges whose
                    // spot subscription is switched later; other exchanges blank both rows of
                    // column "7".
                    if ((e_Exchange.SetGetExgName.Equals("NSEFO") || e_Exchange.SetGetExgName.Equals("BSEFO")))
                    {

                        fgcMBPFAO[7, fgcMBPFAO.ColumnCollection.IndexOf("7")] = "Spot";
                    }
                    else
                    {
                        fgcMBPFAO[7, fgcMBPFAO.ColumnCollection.IndexOf("7")] = "";
                        fgcMBPFAO[8, fgcMBPFAO.ColumnCollection.IndexOf("7")] = "";
                    }



                    // The value cells for the cash-only figures are blanked so numbers from an
                    // earlier cash symbol do not show under the contract labels.
                    fgcValues[3, fgcValues.ColumnCollection.IndexOf("5")] = "";
                    fgcValues[4, fgcValues.ColumnCollection.IndexOf("5")] = "";

                    // The instrument text is cleared once used, so it does not carry into a later
                    // call.
                    strindustry = "";

                }
                else
                {
                    // Cash symbols are found by the scrip code GetRIC returned rather than by
                    // name, since the same name can exist in more than one series.
                    Symbol s_Exch = e_Exchange.GetSymbolByScripCode(tempScripcode);

                    if (s_Exch == null)
                        return;
                    if (s_Exch.Sector != null)
                    {
                        strSector = s_Exch.Sector.ToString();
                    }
                    if (s_Exch.SubSector != null)
                    {
                        strSubSector = s_Exch.SubSector.ToString();
                    }
                    // The full symbol name becomes the title text; when it is null the title keeps
                    // whatever value the field already held.
                    if (s_Exch.SymbolFullName != null)
                    {
                        strindustry = s_Exch.SymbolFullName.ToString();
                    }
                    if (!(MdiTrading.TestSegment.Equals("FO")))
                    {
                        rngsectVal.Data = strSector;
                        rngsubsectVal.Data = strSubSector;
                    }

                    // Symbol and series are kept in a_Symbol for later use by the form.
                    a_Symbol.strSeries = series;
                    a_Symbol.strSymbol = symbolName;

                    s = "Spread Market By Price";
                    // The ISIN is looked up from exchange, scrip code and series and added to the
                    // title after the full name.
                    string name = "    ISIN - " + e_Exchange.GetISINScripcode(Exchange, tempScripcode, series);
                    this.Text = s + " - " + strindustry + name;

                    // Cash symbols show 52-week high, 52-week low, face value and last update time
                    // labels in place of the contract labels.
                    fgcValues[3, fgcValues.ColumnCollection.IndexOf("4")] = MdiTrading.resources.GetString("52WH");
                    fgcValues[4, fgcValues.ColumnCollection.IndexOf("4")] = MdiTrading.resources.GetString("52WL");
                    fgcValues[5, fgcValues.ColumnCollection.IndexOf("4")] = MdiTrading.resources.GetString("Face Value");
                    fgcValues[6, fgcValues.ColumnCollection.IndexOf("4")] = "LUT";

                    // Spot and open-interest cells do not apply to cash symbols, so both rows of
                    // columns "7" and "75" are blanked.
                    fgcMBPFAO[7, fgcMBPFAO.ColumnCollection.IndexOf("7")] = "";
                    fgcMBPFAO[8, fgcMBPFAO.ColumnCollection.IndexOf("7")] = "";
                    fgcMBPFAO[7, fgcMBPFAO.ColumnCollection.IndexOf("75")] = "";
                    fgcMBPFAO[8, fgcMBPFAO.ColumnCollection.IndexOf("75")] = "";


                    // Each figure is written only when present; a null figure leaves its cell as
                    // it was.
                    if (s_Exch.m_52WeekHigh != null)
                    {
                        fgcValues[3, fgcValues.ColumnCollection.IndexOf("5")] = s_Exch.m_52WeekHigh;
                    }
                    if (s_Exch.m_52WeekLow != null)
                    {
                        fgcValues[4, fgcValues.ColumnCollection.IndexOf("5")] = s_Exch.m_52WeekLow;
                    }
                    if (s_Exch.Facevalue != null)
                    {
                        fgcValues[5, fgcValues.ColumnCollection.IndexOf("5")] = s_Exch.Facevalue;
                    }
                }

                // Rebuilds the status strip from the raw inputs for both branches, replacing the
                // text set in the derivative branch.
                tslMBPAll.Text = s + " - " + Exchange + " " + symbolName + " " + series + " " +
                    InstType + " " + expDate + " " + strikePrice + " " + optionType;

                // The flag is cleared here, after the early returns, only when the full
                // subscription path is reached.
                IsResetContent = false;
                // Spot subscription is switched only for NSEFO and BSEFO; other exchanges leave
                // the spot updater untouched.
                if (e_Exchange.SetGetExgName.Equals("NSEFO") || e_Exchange.SetGetExgName.Equals("BSEFO"))
                {
                    m_SpotrecUpdate.OnSubscribeUnSubscribe(ref oldRicSpot);

                }
                // Each updater receives the previously stored key by ref, so it works with the key
                // from the last Subscribe before the fields below take the new keys.
                m_recUpdate.OnSubscribeUnSubscribe(ref oldRicMbp);
                m_MWrecUpdate.OnSubscribeUnSubscribe(ref oldRicWatch);

                // All three keys are stored even when the spot updater was not called, so the next
                // spot switch receives this call's spot key.
                oldRicSpot = m_Spotrecord.p_RIC;
                oldRicMbp = m_record.p_RIC;
                oldRicWatch = m_MWrecord.p_RIC;

            }

        }

        /// <summary>
        /// Asks the order system for the user's intraday positions in one instrument and passes the
        /// returned table to SetCalculation; errors are only logged.
        /// </summary>
        public void MTMCalculation(String Exchange, String Symbol,
            String InstType, String expDate, String strikePrice, String OptionType)
        {
            try
            {
                // Cleared first so that a failed request or a response without an intraday table
                // leaves no position table from the previous symbol.
                d_Table = null;
                OrderInfo l_info = new OrderInfo();
                String strExchange = Exchange;
                String strSymbol = Symbol;
                String strInstType = InstType;
                String strexpDate = expDate;
                string strstrikePrice = strikePrice;
                String strOptType = OptionType;
                l_info.SetGetOrdering_client_id = "";
                l_info.SetGetExchange = strExchange;
                l_info.SetGetLookup_symbol = strSymbol;
                l_info.SetGetInstType = strInstType;

                // "ALL" and empty both mean no filter, so the exchange, symbol and strike become
                // empty and the instrument type becomes null.
                if (strExchange.Equals("ALL") || strExchange.Equals(""))
                {
                    l_info.SetGetExchange = "";
                }
                else
                {
                    l_info.SetGetExchange = strExchange;
                }

                if (strSymbol.Equals("ALL") || strSymbol.Equals(""))
                {
                    strSymbol = "";
                }
                l_info.SetGetLookup_symbol = strSymbol;
                if (strInstType.Equals("ALL") || strInstType.Equals(""))
                {
                    l_info.SetGetInstType = null;
                }
                else
                {
                    l_info.SetGetInstType = strInstType;
                }
                // An empty expiry leaves the expiry unset; any other text must parse as a date or
                // Convert throws into the catch below.
                if (strexpDate != "")
                {
                    l_info.SetGetExpDate = Convert.ToDateTime(strexpDate.Trim()).Date.ToString();
                }
                if (strstrikePrice.Equals("ALL") || strstrikePrice.Equals(""))
                {
                    l_info.SetGetStrikePrice = "";
                }
                else
                {
                    l_info.SetGetStrikePrice = strstrikePrice;
                }
                // Option type text is split by position: the first character is call or put and
                // the second is style, so it needs at least two characters, and shorter text
                // throws into the catch.
                if (!strOptType.Equals(""))
                {
                    l_info.SetGetCallPut = strOptType.Substring(0, 1);
                    l_info.SetGetStyle = strOptType.Substring(1, 1);
                }
                else
                {
                    l_info.SetGetCallPut = null;
                    l_info.SetGetStyle = null;
                }
                // The request is built from the shared DTO factory and carries the login, role and
                // session key of the current user.
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();

                OMSMessagingAPI.Messages.Report.Response.ReportResponse lobjUserPositionResponse;
                OMSMessagingAPI.Messages.Report.Request.UserPositionRequest l_UserPosition = lobjDTOFactory.getUserPositionRequest();
                l_UserPosition.setUserCode(l_info.SetGetOrdering_client_id);
                l_UserPosition.setVenueCode(l_info.SetGetExchange);
                l_UserPosition.setSecurityCode(l_info.SetGetLookup_symbol);
                l_UserPosition.setEnteringUserCode(MdiTrading.loginID);
                l_UserPosition.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
                ExchangeHelper e_Exchange;
                // Instrument, expiry, strike, call/put and style are sent only for derivative
                // exchanges; cash exchanges filter by venue and security code alone.
                if (l_info.SetGetExchange != null && MdiTrading.CurrentExchanges.ContainsKey(l_info.SetGetExchange))
                {
                    e_Exchange = MdiTrading.CurrentExchanges[l_info.SetGetExchange];
                    if (e_Exchange.SetGetExgType.Equals("FO"))
                    {
                        l_UserPosition.setInstrumentType(l_info.SetGetInstType);
                        if ((DateTime)l_info.SetGetExpDate != DateTime.MinValue)
                        {
                            l_UserPosition.setExpirationDate((DateTime)l_info.SetGetExpDate);
                        }
                        l_UserPosition.setStrikePrice((double)l_info.SetGetStrikePrice);
                        l_UserPosition.setCallPut(l_info.SetGetCallPut);
                        l_UserPosition.setStyle(l_info.SetGetStyle);
                    }
                }
                // !, O, I , blank
                l_UserPosition.setTypeFilter("I");
                // true - first time, false - Unallocted next
                l_UserPosition.setInitRequest(true);

                // record number from which the datatable has to be fetched
                l_UserPosition.setRowNo(0);
                // 0 - download, 1 - next , 2 - prev
                l_UserPosition.setDirection(0);


                // The session key must be set on the header or the order system has no session to
                // match the request to.
                l_UserPosition.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);

                // This call blocks the UI thread until the order system answers (the order service
                // while the local cache is off).
                lobjUserPositionResponse = MdiTrading.m_bEnableBooster ? MdiTrading.m_FlipBooster.GetIntraDayPosition(l_UserPosition)
                    : (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.getUserPosition(l_UserPosition);

                // Error code 0 means success; only then is the "Intraday" table read, and a
                // response without it leaves d_Table null.
                if (lobjUserPositionResponse.getDTOHeader().getErrorCode() == 0)
                {
                    if (lobjUserPositionResponse.getDataset().Tables.Contains("Intraday"))
                    {
                        d_Table = lobjUserPositionResponse.getDataset().Tables["Intraday"];
                        b_LtradePrice = false;
                        // The table is handed on with an empty filter and false flag; d_Table
                        // keeps a reference to it for the form.
                        SetCalculation(d_Table, "", false);

                    }
                }
                else
                {
                    // Errors are logged only when pWrkSpc is null; a known code adds its text from
                    // the error code table.
                    if (pWrkSpc == null)
                    {
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(lobjUserPositionResponse.getDTOHeader().getErrorCode()))
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in terminal volume" + MdiTrading.ErrCodes.m_Errorcode[lobjUserPositionResponse.getDTOHeader().getErrorCode()].ToString());
                        }
                        else
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in terminal volume");
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                // Any exception, including bad date or option-type text, is logged with its stack
                // trace only when pWrkSpc is null, and never reaches the caller.
                if (pWrkSpc == null)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in MTMcalculation" + exc.StackTrace);
                }
            }
        }

        /// <summary>
        /// Reads a column from a row; a missing column or DBNull gives an empty string, never null,
        /// so callers can call ToString on the result.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object val = null;
            string empty = "";
            // The table is passed separately so that a missing column is checked first and does
            // not make the indexer throw.
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != System.DBNull.Value)
            {
                val = rw[fieldName];
            }
            else
            {
                val = empty;
            }
            return val;
        }

    }
}

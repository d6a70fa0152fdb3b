/*
 * Keeps three parallel lists of records, updaters and panels, which AddTickerObject grows
 * together, one entry per instrument. StartSubscribe binds each updater to its record's RIC and
 * sends one tick-by-tick subscription covering all of them, and Unsubscribe sends one unsubscribe
 * request for every updater. AddSymbols lets the user edit the instruments, then tears the lists
 * down and rebuilds them. Price updates reach UpdateWatch, which finds the panel by the name
 * PanelName builds and sets its price. TickerFormShow must run before any instrument is added,
 * because panels are placed on the host panel it stores.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Trading
{
    /// <summary>
    /// The spot ticker strip (the main window's SpotTicker panel): a fixed row of instruments, each
    /// a SpotPanel with its last price and an up/down arrow. Record i, updater i and panel i refer
    /// to the same instrument, as in TickerForm.
    /// </summary>
    public class SpotTicker : MagicForm
    {
        public bool bVisible = false;
        private MdiTrading frmMdi;
        private Panel MdiPanel;
        /// <summary>
        /// Index i of m_arUpdate must match index i of m_arRecords, since StartSubscribe pairs them
        /// by position.
        /// </summary>
        private List<RecordUpdater> m_arUpdate = new List<RecordUpdater>();
        private ArrayList m_arRecords = new ArrayList();
        private List<SpotPanel> SpotPanels = new List<SpotPanel>();

        /// <summary>Hosts the strip in the main window's panel; must come before instruments are added.</summary>
        public void TickerFormShow(MdiTrading frm, ref Panel a_GB)
        {
            frmMdi = frm;
            MdiPanel = a_GB;
        }

        public ArrayList SaveTickerSybols()
        {
            // Returns the live list itself, so a caller that changes it changes the ticker's
            // records.
            return m_arRecords;
        }

        /// <summary>
        /// For FO exchanges, futures (an instrument type starting with "FUT") give
        /// symbol.exchange.instType.expiry, and options add .strike.optType; other exchanges give
        /// symbol.exchange.series, e.g. ABC.X.EQ. UpdateWatch compares panel names with this
        /// string, so both callers must pass the same record fields.
        /// </summary>
        private static string PanelName(string strSymName, string strExch, string strInstType, string strExpDate, string strStrike, string strOpt, string strSeries, string exgType)
        {
            if (exgType.Equals("FO"))
                return strInstType.StartsWith("FUT") ? strSymName + "." + strExch + "." + strInstType + "." + strExpDate
                    : strSymName + "." + strExch + "." + strInstType + "." + strExpDate + "." + strStrike + "." + strOpt;
            return strSymName + "." + strExch + "." + strSeries;
        }

        /// <summary>The instrument's record, updater and panel; nothing when the exchange or scrip code is unknown.</summary>
        public void AddTickerObject(SelectedSymbol a_symbol)
        {
            // An exchange missing from CurrentExchanges is skipped silently, with no record,
            // updater or panel added.
            if (!MdiTrading.CurrentExchanges.ContainsKey(a_symbol.strExchange))
                return;
            ExchangeHelper exchange = MdiTrading.CurrentExchanges[a_symbol.strExchange];
            CiRecord l_rec = new CiRecord();
            l_rec.p_strName = a_symbol.strSymbol;
            l_rec.p_Exchange = a_symbol.strExchange;
            l_rec.p_instType = a_symbol.strInstType;
            l_rec.p_expDate = a_symbol.strExpDate;
            l_rec.p_strikePrice = a_symbol.strStrike;
            l_rec.p_optType = a_symbol.strOptType;
            l_rec.p_strSeries = a_symbol.strSeries;
            exchange.GetRIC(ref l_rec, "FD");
            // When GetRIC leaves the scrip code empty, the instrument is not resolved and nothing
            // is added, which keeps the three lists aligned.
            if (l_rec.p_strScripcode.Equals(""))
                return;
            m_arRecords.Add(l_rec);
            l_rec.SetDisplayForm(this);
            CiField p_Sender = new CiField(10);
            // Adds field 10 to the record; UpdateWatch reads this field as the last traded price.
            l_rec.Add(10, ref p_Sender, 1);
            RecordUpdater l_Updater = new RecordUpdater();
            l_Updater.SetDisplayRecord(ref l_rec);
            m_arUpdate.Add(l_Updater);
            l_rec.setVenueDisplayFormat = exchange.SetGetPrecision;
            l_rec.SetFieldDisplayFormat();

            SpotPanel p = new SpotPanel();
            // The first panel starts 5 px inside the host's display area, and each later one 15 px
            // after the previous panel's right edge. For example, with a display left of 0 and a
            // 100 px panel, the second panel starts at 5 + 100 + 15 = 120.
            int left = SpotPanels.Count == 0 ? MdiPanel.DisplayRectangle.Left + 5 : SpotPanels[SpotPanels.Count - 1].Right + 15;
            p.setInitVal(PanelName(a_symbol.strSymbol, a_symbol.strExchange, a_symbol.strInstType, a_symbol.strExpDate, a_symbol.strStrike, a_symbol.strOptType, a_symbol.strSeries, exchange.SetGetExgType), left);
            MdiPanel.Controls.Add(p);
            SpotPanels.Add(p);
        }

        public void StartSubscribe()
        {
            FEAPI.SubscriptionRequest l_sr = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.SUBSCRIBE_TICK_BY_TICK);
            for (int i = 0; i < m_arRecords.Count; i++)
            {
                CiRecord l_rec = (CiRecord)m_arRecords[i];
                // The subjects are set from the RIC at subscribe time, after GetRIC has filled it
                // in AddTickerObject.
                m_arUpdate[i].ListenSubject = l_rec.p_RIC;
                m_arUpdate[i].RemoveSubject = l_rec.p_RIC;
                l_sr.Add(m_arUpdate[i]);
            }
            MdsRequests.Subscribe(l_sr);
        }

        public void Unsubscribe()
        {
            FEAPI.SubscriptionRequest l_sr = new FEAPI.SubscriptionRequest(FEAPI.SubscriptionReqType.UNSUBSCRIBE);
            foreach (RecordUpdater updater in m_arUpdate)
                l_sr.Add(updater);
            MdsRequests.Subscribe(l_sr);
        }

        /// <summary>Edits the strip's instruments (up to 10) and subscribes the new list.</summary>
        public void AddSymbols()
        {
            List<SelectedSymbol> l_Symbols = new List<SelectedSymbol>();
            List<int> l_Deleted = new List<int>();
            AddInstruments l_frmAdd = new AddInstruments(10);
            if (MdiTrading.Arabic)
                frmMdi.changeFormLayout(l_frmAdd, true);
            l_frmAdd.checkBoxIns.Visible = false;
            // Copies the current records into selections so the dialog opens with the present
            // list; the same list is read back as the new instruments after OK.
            foreach (CiRecord rec in m_arRecords)
            {
                SelectedSymbol s = new SelectedSymbol();
                s.strSymbol = rec.p_strName;
                s.strExchange = rec.p_Exchange;
                s.strInstType = rec.p_instType;
                s.strExpDate = rec.p_expDate;
                s.strStrike = rec.p_strikePrice;
                s.strOptType = rec.p_optType;
                s.strSeries = rec.p_strSeries;
                l_Symbols.Add(s);
            }
            l_frmAdd.SetWatchInAddSymbol(ref l_Symbols, ref l_Deleted);
            l_frmAdd.LoadInstrumentsFromPanel();
            l_frmAdd.ShowDialog();
            // On cancel nothing changes and the existing subscriptions stay active.
            if (!l_frmAdd.isOkClick)
                return;
            MdiTrading.changed = true;
            if (m_arUpdate.Count > 0)
                Unsubscribe();
            foreach (SpotPanel p in SpotPanels)
                MdiPanel.Controls.Remove(p);
            SpotPanels.Clear();
            m_arRecords.Clear();
            m_arUpdate.Clear();
            foreach (SelectedSymbol s in l_Symbols)
                AddTickerObject(s);
            StartSubscribe();
        }

        public override void UpdateWatch(CiRecord a_rec)
        {
            CiField LTP_Fld = a_rec.GetFieldByFid(10);
            // Acts only when the price field has state 1, and resets it to 0 so the same tick is
            // not applied twice.
            if (LTP_Fld == null || LTP_Fld.p_State != 1 || !MdiTrading.CurrentExchanges.ContainsKey(a_rec.p_Exchange))
                return;
            LTP_Fld.p_State = 0;
            string l_Name = PanelName(a_rec.p_strName, a_rec.p_Exchange, a_rec.p_instType, a_rec.p_expDate, a_rec.p_strikePrice, a_rec.p_optType, a_rec.p_strSeries,
                MdiTrading.CurrentExchanges[a_rec.p_Exchange].SetGetExgType);
            foreach (SpotPanel pnl in SpotPanels)
            {
                if (pnl.Name.Equals(l_Name))
                {
                    if (LTP_Fld.p_ShowIndicator)
                        pnl.setPrice(((double)LTP_Fld.p_Data).ToString(LTP_Fld.SetGetPrecision), LTP_Fld.p_Indicator);
                    // Panel names identify one instrument each, so the search stops at the first
                    // match.
                    break;
                }
            }
        }
    }
}

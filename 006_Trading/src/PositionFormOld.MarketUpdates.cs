using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Trading;
using C1.Win.C1FlexGrid;
using System.Timers;


namespace Trading
{
    public partial class PositionFormOld:MagicForm
    {
        public CiRecord GetMarketRatefrmMDS(SelectedSymbol a_Symbol, string strExchange,string strScripcode)
        {
            CiRecord a_rec = new CiRecord();

            CiField fld = new CiField(10);
            a_rec.Add(10, ref fld, 1);
            fld = new CiField(72);
            a_rec.Add(72, ref fld, 1);
            fld = new CiField(73);
            a_rec.Add(73, ref fld, 1);
            fld = new CiField(7);
            a_rec.Add(7, ref fld, 1);
            fld = new CiField(9);
            a_rec.Add(9, ref fld, 1);
            CiField fld12 = new CiField(12);
            a_rec.Add(12, ref fld12, 2);
            fld = new CiField(21);
            a_rec.Add(21, ref fld, 1);

            a_rec.p_strName = a_Symbol.strSymbol;
            a_rec.p_Exchange = strExchange;
            a_rec.p_strScripcode = a_Symbol.strVenuScripCode;
            a_rec.p_instType = a_Symbol.strInstType;

            // An unknown exchange yields null. As a side effect, the shared a_ExgHelper field is
            // left pointing at this exchange for later callers.
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
            {
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            }
            else
                return null;

            // The subscription keys below read p_RIC, so this lookup has to run before them.
            a_ExgHelper.GetRICScripcode(ref a_rec);
            a_rec.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
            
            a_rec.SetFieldDisplayFormat();
            a_rec.SetDisplayForm(this);
            

            // With an empty scripcode the record is still returned but nothing is subscribed for
            // it.
            if (!a_rec.p_strScripcode.Equals(""))
            {
                recUpdate = new RecordUpdater();
                recUpdate.ListenSubject = a_rec.p_RIC;
                recUpdate.RemoveSubject = a_rec.p_RIC;
                recUpdate.SetDisplayRecord(ref a_rec);

                // The first record for a RIC joins the main batch request and the second joins the
                // duplicate batch. Every further one goes to m_arUpdate, which is subscribed per
                // record rather than as a batch.
                if (!m_subscriptionRequest.ContainsKey(a_rec.p_RIC))
                {
                    m_subscriptionRequest.RequestType = FEAPI.SubscriptionReqType.Subscribe;

                    recUpdate.ListenSubject = a_rec.p_RIC;
                    recUpdate.RemoveSubject = a_rec.p_RIC;
                    m_subscriptionRequest.Add(recUpdate);
                }
                else if (!m_DupsubscriptionRequest.ContainsKey(a_rec.p_RIC))
                {
                    m_DupsubscriptionRequest.RequestType = FEAPI.SubscriptionReqType.Subscribe;

                    recUpdate.ListenSubject = a_rec.p_RIC;
                    recUpdate.RemoveSubject = a_rec.p_RIC;
                    m_DupsubscriptionRequest.Add(recUpdate);
                }
                else
                    m_arUpdate.Add(recUpdate);
            }

            return a_rec;
        }

        /// <summary>
        /// With no usable selection an empty SelectedSymbol is returned. null comes back only when
        /// the selected row's venue is not a known exchange.
        /// </summary>
        public SelectedSymbol GetIntraDaySymbol(string a_Formname)
        {
            SelectedSymbol a_symbol = new SelectedSymbol();

            // When the trade code box has focus on the order status form, the request covers all
            // exchanges for that user code.
            if (a_Formname == "OrderStatus" && cmbTradeCode.Focused == true)
            {
                a_symbol.strExchange = "ALL";
                a_symbol.strUserCode = cmbTradeCode.Text;               
            }
            else
            {
                if ((fgcTradePosition.Focused == true))
                {
                    if ((fgcTradePosition.Rows > 1) && (fgcTradePosition.Row > 0))
                    {
                        string strVenueScripCode = fgcTradePosition.GetData(fgcTradePosition.RowSel, "VenueScripCode").ToString();
                        string strVenueCode = fgcTradePosition.GetData(fgcTradePosition.RowSel, "VenueCode").ToString();

                        if (MdiTrading.CurrentExchanges.ContainsKey(strVenueCode))
                        {
                            a_ExgHelper = MdiTrading.CurrentExchanges[strVenueCode];
                        }
                        else
                            return null;

                        a_symbol = a_ExgHelper.GetSymbolDetails(strVenueScripCode);

                        a_symbol.strUserCode = cmbTradeCode.Text;
                    }
                }
                else
                {
                    if ((fgcIntradayPosition.Rows > 1) && (fgcIntradayPosition.Row > 0))
                    {
                        string strVenueScripCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode").ToString();
                        string strVenueCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode").ToString();
                        string strProductType = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "ProductType").ToString();

                        // These casts unbox, so the cells must hold boxed ints or an
                        // InvalidCastException is thrown.
                        m_PendBoughtQty= (int)fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "PendingBoughtQty");
                        m_PendSoldQty = (int)fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "PendingSoldQty");

                        if (MdiTrading.CurrentExchanges.ContainsKey(strVenueCode))
                        {
                            a_ExgHelper = MdiTrading.CurrentExchanges[strVenueCode];
                        }
                        else
                            return null;

                        a_symbol = a_ExgHelper.GetSymbolDetails(strVenueScripCode);

                        a_symbol.strUserCode = cmbTradeCode.Text;
                        a_symbol.strProductType = strProductType;
                    }
                }
            }
         
               return a_symbol;
        }

        /// <summary>
        /// The subscribe calls run later on the UI thread. This method returns before any of them
        /// complete.
        /// </summary>
        public void SubscribeDupeSymbols(List<RecordUpdater> DupeList)
        {
            SubscribeDupeSymbolsThread cDel = new SubscribeDupeSymbolsThread(SubscribeDupe);
            this.BeginInvoke(cDel, new object[]{ DupeList });
        }
        
        public void SubscribeDupe(List<RecordUpdater> DupeList)
        {           
            foreach (RecordUpdater rec in DupeList)
            {
                rec.Subscribe();
            }
        }

        public void StopDupeSubscribe(List<RecordUpdater> DupSymbolList)
        {
            foreach (RecordUpdater a_Symbol in DupSymbolList)
            {
                a_Symbol.UnSubscribe();
            }
        }

        /// <summary>
        /// Unsubscribing reuses MdsRequests.Subscribe with the request type switched to
        /// Unsubscribe. Records beyond the two batches are stopped one by one.
        /// </summary>
        public void StopSubscribe()
        {
            try
            {
                if (m_subscriptionRequest.Count() > 0)
                {
                    m_subscriptionRequest.RequestType = FEAPI.SubscriptionReqType.Unsubscribe;
                    MdsRequests.Subscribe(m_subscriptionRequest);
                }
                if (m_DupsubscriptionRequest.Count() > 0)
                {
                    m_DupsubscriptionRequest.RequestType = FEAPI.SubscriptionReqType.Unsubscribe;
                    MdsRequests.Subscribe(m_DupsubscriptionRequest);
                }
                if (m_arUpdate.Count > 0)
                {
                    StopDupeSubscribe(m_arUpdate);
                }
                // All record and MTM dictionaries are emptied together, so pending timer ticks and
                // updates find no matching keys.
                m_subscriptionRequest.Clear();
                m_DupsubscriptionRequest.Clear();
                m_arUpdate.Clear();
                m_arIntradayRecords.Clear();
                m_arIntradayMTMvalues.Clear();
                m_arStkInHandRecords.Clear();
                m_arStkInHandMTMvalues.Clear();
            }
            catch { }
        }

        /// <summary>
        /// Feed callbacks are marshalled onto the UI thread with BeginInvoke, which returns without
        /// waiting for DoUpdate.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            try
            {

                if (this.IsDisposed == false)
                {
                    DoUpdateDelegate cDel = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(cDel, new object[] { rec });
                }
            }
            catch { }
        }

        public void DoUpdate(CiRecord a_rec)
        {
            int nRow = a_rec.p_RowIndex;
            int nCol10 = 0; 
            int nCol12 = 0;
            int dUpdKey = a_rec.p_Key;

            // nPrecision stays null when the row's venue is unknown. decimal.ToString(null) then
            // falls back to general formatting.
            this.nPrecision = null;
            try
            {
                CiField fld10 = a_rec.GetFieldByFid(10);
                decimal market = 0;

                if (!string.IsNullOrEmpty(a_rec.GetFieldByFid(10).p_Data.ToString()))
                {
                    Decimal.TryParse(a_rec.GetFieldByFid(10).p_Data.ToString(), out market);
                }

                // Field 10 is used only when it parses to a positive number. Otherwise field 21 is
                // used if it has any text. If neither applies, fld10 still points at field 10 and
                // the zero check below drops the update.
                if (!string.IsNullOrEmpty(a_rec.GetFieldByFid(10).p_Data.ToString()) && market > 0)
                {
                    fld10 = a_rec.GetFieldByFid(10);
                }
                else if (!string.IsNullOrEmpty(a_rec.GetFieldByFid(21).p_Data.ToString()))
                {
                    fld10 = a_rec.GetFieldByFid(21);
                }

                decimal.TryParse(fld10.p_Data.ToString(), out market);

                // A price of zero or one that cannot be parsed leaves the method here. This also
                // skips the indicator timer at the end, so no blink is scheduled for this update.
                if (market == 0)
                    return;

                CiField fld12 = a_rec.GetFieldByFid(12);

                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgrd;
                MTMFields m_mptValues;

                // p_ShowAlert routes the update to the stock-in-hand grid when true and the
                // intraday grid when false. A p_Key missing from the matching MTM dictionary
                // throws, is logged below, and the timer section still runs.
                if (a_rec.p_ShowAlert == true)
                {
                    fgrd = this.fgcTradePosition;
                    m_mptValues = m_arStkInHandMTMvalues[dUpdKey];
                }
                else
                {
                    fgrd = this.fgcIntradayPosition;
                    m_mptValues = m_arIntradayMTMvalues[dUpdKey];
                }

                string strExchange = fgrd.GetData(nRow, "VenueCode").ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
                    this.nPrecision = a_ExgHelper.GetPrecision();
                }
                
                nCol10 = fgrd.ColumnCollection.IndexOf("10");
                nCol12 = fgrd.ColumnCollection.IndexOf("12");

                // Only an ACTIVE price field is processed. It is set INACTIVE at the end, so a
                // repeat callback for the same field state does no work.
                if (fld10.p_State == (int)CiField.FIELD_STATE.ACTIVE)
                {
                    decimal mtmVal = 0;
                    decimal curMTM, curNtpl, brokPAndL, netPos, netVal, boughtQty, soldQty;
                    decimal units, avgRate, strike, openAvgRate;
                    decimal gainLoss;
                    decimal closingrate = 0;
                    Decimal.TryParse(lblmtmval.Text, out curMTM);
                    Decimal.TryParse(lblntpl.Text, out curNtpl);
                    brokPAndL = m_mptValues.m_BookedPandL;
                    netPos = m_mptValues.m_netpos;
                    netVal = m_mptValues.m_netval;
                    boughtQty = m_mptValues.m_boughtQty;
                    soldQty = m_mptValues.m_soldQty;
                    units = m_mptValues.m_units;
                    avgRate = m_mptValues.m_AvgRate;
                    strike = m_mptValues.m_strike;
                    openAvgRate = m_mptValues.m_OpenAvg;

                    // mtmVal keeps the sign of netPos. The grid's MktVal column shows its absolute
                    // value.
                    mtmVal = (netPos * market * units);

                    decimal netPoin = 0;

                    // A flat position (bought equals sold) reports only booked P&L. Otherwise
                    // netPoin is the full open P&L. For example, with netPos 10, market 105,
                    // openAvg 100, units 1 and booked 20: gainLoss is 10*5*1-20 = 30 and netPoin
                    // is 50.
                    if (boughtQty == soldQty)
                    {
                        gainLoss = 0;
                        netPoin = brokPAndL;
                    }
                    else
                    {
                        gainLoss = ((netPos * (market - openAvgRate)) * units) - brokPAndL;
                        netPoin = gainLoss + brokPAndL;
                    }

                    if (a_rec.p_ShowAlert == false)
                    {
                        decimal tempMtm = 0, tempNetPandL = 0;
                        Decimal.TryParse(fgcIntradayPosition.get_TextMatrix(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("MTM")), out tempMtm);
                        Decimal.TryParse(fgcIntradayPosition.get_TextMatrix(nRow, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL")), out tempNetPandL);
                        fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("MTM"), gainLoss.ToString(a_rec.GetDisplayformat()));
                        fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("NetPandL"), netPoin.ToString(a_rec.GetDisplayformat()));
                        fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("NEWMTM"), netPoin.ToString(a_rec.GetDisplayformat()));

                        // Running totals are kept by difference. Each label absorbs only this
                        // row's change: new row value minus the value the grid held before this
                        // update. For example, a label of 500 with the row's old MTM at 120 and
                        // new MTM at 150 becomes 530. The old cell values must be read before the
                        // SetData calls above overwrite them.
                        curMTM = curMTM + (gainLoss - tempMtm);
                        curNtpl = curNtpl + (netPoin - tempNetPandL);

                        this.SetValue_Color(curMTM, ref this.lblmtmval);
                        this.SetValue_Color(curNtpl, ref this.lblntpl);

                        this.SetValue_Color(curNtpl, ref this.lblNewMTMVAL);
                    }
                    else
                    {
                        decimal curGainOrLoss = 0, totGainOrLoss = 0, prevGainLossVal = 0;
                        decimal expiryAvgRate = 0, dailyAvgRate = 0, contractvgRate = 0;
                        decimal dailynetQty = 0;
                        
                        Decimal.TryParse(fgrd.get_TextMatrix(nRow, fgrd.ColumnCollection.IndexOf("ClosingRate")), out closingrate);

                        Decimal.TryParse(fgrd.GetData(nRow, fgrd.ColumnCollection.IndexOf("GainOrLoss")).ToString(), out prevGainLossVal);
                        Decimal.TryParse(lblTotGainorLossVal.Text, out totGainOrLoss);

                        curGainOrLoss = ((market - avgRate) * netPos) * units;
                        fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("GainOrLoss"), curGainOrLoss.ToString(nPrecision));

                        decimal tempMktvalue = 0;
                        Decimal.TryParse(fgrd.GetData(nRow, fgrd.ColumnCollection.IndexOf("MktVal")).ToString(), out tempMktvalue);
                        decimal mVal = 0;
                        Decimal.TryParse(lblTotalMktVal.Text, out mVal);
                        mVal = mVal + Math.Abs(mtmVal) - Math.Abs(tempMktvalue);
                        lblTotalMktVal.Text = mVal.ToString(MdiTrading.strDecPre);

                        decimal bookedPL = 0;
                        Decimal.TryParse(fgrd.GetData(nRow, fgrd.ColumnCollection.IndexOf("BookedPL")).ToString(), out bookedPL);

                        if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            decimal m2m = 0, dtyDailyPL = 0, contGain = 0;
                            decimal prevM2m = 0, prevDtyDailyPL = 0, prevContGain = 0;

                            expiryAvgRate = m_mptValues.m_ExpiryAvgRate;
                            dailyAvgRate = m_mptValues.m_DailyAvgRate;
                            contractvgRate = m_mptValues.m_ContractvgRate;
                            dailynetQty = m_mptValues.m_DailyNetQty;

                            Decimal.TryParse(fgrd.GetData(nRow, fgrd.ColumnCollection.IndexOf("DailyProfit")).ToString(), out prevM2m);
                            Decimal.TryParse(fgrd.GetData(nRow, fgrd.ColumnCollection.IndexOf("DailyGainLoss")).ToString(), out prevDtyDailyPL);
                            Decimal.TryParse(fgrd.GetData(nRow, fgrd.ColumnCollection.IndexOf("ContGainLoss")).ToString(), out prevContGain);

                            m2m = (market - expiryAvgRate) * netPos * units;
                            dtyDailyPL = (market - dailyAvgRate) * dailynetQty * units;
                            contGain = (market - contractvgRate) * netPos * units;

                            fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("DailyProfit"), m2m.ToString(nPrecision));
                            fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("DailyGainLoss"), dtyDailyPL.ToString(nPrecision));
                            fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("ContGainLoss"), contGain.ToString(nPrecision));
                            // NetPL for FO rows always uses the expiry-based m2m, whatever the
                            // gain/loss setting.
                            fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("NetPL"), (m2m + bookedPL).ToString(nPrecision));

                            decimal mtkvalueFO = 0;
                            Decimal.TryParse(lblTotMktValFO.Text, out mtkvalueFO);
                            mtkvalueFO = mtkvalueFO + Math.Abs(mtmVal) - Math.Abs(tempMktvalue);
                            lblTotMktValFO.Text = mtkvalueFO.ToString(MdiTrading.strDecPre);

                            decimal GainLossFO = 0;
                            Decimal.TryParse(lblGainLossFO.Text, out GainLossFO);


                            // The FO gain/loss setting picks which of the four measures feeds
                            // lblGainLossFO and the overall total. "N" uses avg-rate gain, "C"
                            // contract, "E" expiry and "D" daily. Any other value leaves both
                            // unchanged for this row.
                            if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("N"))
                            {
                                GainLossFO = GainLossFO + (curGainOrLoss - prevGainLossVal);
                                totGainOrLoss = totGainOrLoss + (curGainOrLoss - prevGainLossVal);
                                lblGainLossFO.Text = GainLossFO.ToString(MdiTrading.strDecPre);
                            }
                            else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("C"))
                            {
                                GainLossFO = GainLossFO + (contGain - prevContGain);
                                totGainOrLoss = totGainOrLoss + (contGain - prevContGain);
                                lblGainLossFO.Text = GainLossFO.ToString(MdiTrading.strDecPre);
                            }
                            else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("E"))
                            {
                                GainLossFO = GainLossFO + (m2m - prevM2m);
                                totGainOrLoss = totGainOrLoss + (m2m - prevM2m);
                                lblGainLossFO.Text = GainLossFO.ToString(MdiTrading.strDecPre);
                            }
                            else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("D"))
                            {
                                GainLossFO = GainLossFO + (dtyDailyPL - prevDtyDailyPL);
                                totGainOrLoss = totGainOrLoss + (dtyDailyPL - prevDtyDailyPL);
                                lblGainLossFO.Text = GainLossFO.ToString(MdiTrading.strDecPre);
                            }
                        }
                        else
                        {
                            fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("NetPL"), (curGainOrLoss + bookedPL).ToString(nPrecision));
                            decimal mtkvalueCash = 0;
                            Decimal.TryParse(lblTotMktValCash.Text, out mtkvalueCash);
                            mtkvalueCash = mtkvalueCash + mtmVal - tempMktvalue;
                            lblTotMktValCash.Text = mtkvalueCash.ToString(MdiTrading.strDecPre);

                            decimal GainLossCash = 0;
                            Decimal.TryParse(lblGainLossCash.Text, out GainLossCash);
                            GainLossCash = GainLossCash + (curGainOrLoss - prevGainLossVal);
                            totGainOrLoss = totGainOrLoss + (curGainOrLoss - prevGainLossVal);
                            lblGainLossCash.Text = GainLossCash.ToString(MdiTrading.strDecPre);

                        }

                        // The cutoff is -1, not 0, so a total between -1 and 0 (say -0.5) still
                        // shows blue.
                        if (totGainOrLoss > -1)
                        {
                            this.lblTotGainorLossVal.ForeColor = System.Drawing.Color.Blue;
                        }
                        else
                        {
                            this.lblTotGainorLossVal.ForeColor = System.Drawing.Color.Red;
                        }
                        this.lblTotGainorLossVal.Text = totGainOrLoss.ToString(MdiTrading.strDecPre);
                    }

                    // MktVal is written only after every read of the old cell value above. The
                    // market value totals depend on that ordering.
                    fgrd.SetData(nRow, fgrd.ColumnCollection.IndexOf("MktVal"), Math.Abs(mtmVal).ToString(nPrecision));
                    // Double data is formatted with the field's own precision as the format
                    // string. Any other type is stored as is.
                    fgrd.SetData(nRow, nCol10, fld10.p_Data.GetType() == typeof(Double) ? ((Double)fld10.p_Data).ToString(fld10.SetGetPrecision.ToString()) : fld10.p_Data);
                    fgrd.SetData(nRow, nCol12, fld12.p_Data.GetType() == typeof(Double) ? ((Double)fld12.p_Data).ToString(fld12.SetGetPrecision.ToString()) : fld12.p_Data);

                    if (fld10.p_ShowIndicator == true && this.Visible == true && fgrd.get_ColHidden(nCol10) == false)
                    {
                        CellColorBlink(nRow, fgrd.ColumnCollection.IndexOf("10"), fld10.p_Indicator,ref fgrd);
                    }

                    fld10.p_State = (int)CiField.FIELD_STATE.INACTIVE;
                }

            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Position MTM doupdate " + Ex.Message);
            }

            // About 2 seconds after a visible update, a timer keyed by p_Key fires and clears the
            // up/down image set by CellColorBlink. Each update replaces m_Timer with a new timer.
            if (this.Visible == true)
            {
                try
                {
                    this.m_Timer = new CTimer(a_rec.p_Key, 2000);
                    if (a_rec.p_ShowAlert == true)
                    { m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(OnStkInHandTimer); }
                    else
                    { m_Timer.Elapsed += new System.Timers.ElapsedEventHandler(OnIntradayTimer); }

                    m_Timer.Start();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message151")+ ex.Message);
                }
            }
        }

        private void RowIdxSet_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            SetRowIdx(sender, m_arIntradayRecords);
        }
        private void fgcTradePosition_AfterSort(object sender, C1.Win.C1FlexGrid.SortColEventArgs e)
        {
            SetRowIdx(sender, m_arStkInHandRecords);
        }
        /// <summary>
        /// Sorting moves rows, and DoUpdate writes by p_RowIndex, so every record's row index is
        /// rebuilt here. Row 0 is the header. Each Key cell must parse as an int present in the
        /// dictionary, or this throws.
        /// </summary>
        public void SetRowIdx(object sender, Dictionary<int, CiRecord> m_arRecords)
        {
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgrd = (C1.Win.C1FlexGrid.Classic.C1FlexGridClassic)sender;
            for (int nRow = 1; nRow < fgrd.Rows; nRow++)
            {
                string tskey = fgrd.get_TextMatrix(nRow, fgrd.ColumnCollection.IndexOf("Key"));
                int key = int.Parse(tskey);

                m_arRecords[key].p_RowIndex = nRow;
            }
            fgrd.Refresh();
        }

        /// <summary>
        /// System.Timers events arrive on a worker thread, so the grid work is posted back to the
        /// UI thread.
        /// </summary>
        public void OnStkInHandTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                CTimer tmr = (CTimer)sender;
                tmr.Stop();

                // A closed window has no handle left to post to.
                if (this.IsHandleCreated)
                {
                    TimerDelegate cDel = new TimerDelegate(OnTickTimer);
                    this.BeginInvoke(cDel, new object[] { tmr.nTimerID , m_arStkInHandRecords});
                    tmr.Dispose();
                }
            }
            catch (Exception Ex) { MessageBox.Show(MdiTrading.resources.GetString("message152") + Ex.Message); }
        }

        public void OnIntradayTimer(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                CTimer tmr = (CTimer)sender;
                tmr.Stop();

                // A closed window has no handle left to post to.
                if (this.IsHandleCreated)
                {
                    TimerDelegate cDel = new TimerDelegate(OnTickTimer);
                    this.BeginInvoke(cDel, new object[] { tmr.nTimerID, m_arIntradayRecords });
                    tmr.Dispose();
                }
            }
            catch (Exception Ex) { MessageBox.Show(MdiTrading.resources.GetString("message152")+ Ex.Message); }
        }

        /// <summary>
        /// Records removed by StopSubscribe no longer match, so late ticks after a stop do nothing.
        /// </summary>
        public void OnTickTimer(int nIDEvent, Dictionary<int, CiRecord> m_arRecords)
        {
            if (m_arRecords.ContainsKey(nIDEvent))
            {
                CiRecord m_rec = m_arRecords[nIDEvent];
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgrd;
                
                int nRow = m_rec.p_RowIndex;
                int nCol = 0;
                CiField fld = m_rec.GetFieldByFid(10);

                if (m_rec.p_ShowAlert == true)
                    fgrd = fgcTradePosition;
                else
                    fgrd = fgcIntradayPosition;

                nCol = fgrd.ColumnCollection.IndexOf(fld.p_Fid.ToString());

                if (fld.p_ShowIndicator == true && fgcIntradayPosition.get_ColHidden(nCol) == false)
                {
                    Image imgBlink = null;

                    // Removing the image and switching to TextOnly restores the plain price text
                    // in the cell.
                    CellRange cellrange = fgrd.GetCellRange(nRow, nCol, nRow, nCol);
                    cellrange.Image = imgBlink;
                    cellrange.StyleNew.Display = DisplayEnum.TextOnly;
                }

            }
        }

        /// <summary>
        /// 'E' leaves the cell as it is. 'U' and 'D' show an up or down image, and any other
        /// indicator sets no image.
        /// </summary>
        public void CellColorBlink(int a_rowNo, int a_colNo, char indicator,ref C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcClassic)
        {
            Image imgIndicator = null;

            if (indicator.Equals('E'))
                return;
            else if (indicator.Equals('U'))
                imgIndicator = Properties.Resources.Up_blue;
            else if (indicator.Equals('D'))
                imgIndicator = Properties.Resources.Down_red;

            CellRange cr;

            cr = fgcClassic.GetCellRange(a_rowNo, a_colNo, a_rowNo, a_colNo);
            cr.Image = imgIndicator;
            cr.StyleNew.Display = DisplayEnum.ImageOnly;
            cr.StyleNew.ImageAlign = ImageAlignEnum.Tile;
        }

        private void btnSqrOff_Click(object sender, EventArgs e)
        {
            try
            {
                // Square-off is offered only from the intraday grid.
                if (flxGrdFocus != null && flxGrdFocus.Name.Equals("fgcIntradayPosition"))
                {
                    setSqrOff(flxGrdFocus);
                }
            }
            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in btnSqrOff_Click " + Ex.Message.ToString());
            }
        }

        public void setSqrOff(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxGrid)
        {
            if ((flxGrid.Rows > 1) && (flxGrid.Row > 0))
            {
                string prdType = "";
                string buySell = "";
                decimal quantity = 0;

                prdType = flxGrid.GetData(flxGrid.RowSel, "ProductType").ToString();

                // The unbox requires NetPos to hold a boxed decimal.
                quantity = (decimal)flxGrid.GetData(flxGrid.RowSel, "NetPos");

                // A zero net position is squared off only for OCO, COVER and TSL products. Those
                // go to their own window even with a quantity of 0.
                if (quantity == 0 && prdType != "OCO" && prdType != "COVER" && prdType != "TSL")
                    return;

                // A short (negative) position is closed by buying and a long one by selling. The
                // quantity passed on is always non-negative.
                if (quantity < 0)
                { buySell = "BUY"; }
                else
                { buySell = "SELL"; }

                quantity = System.Math.Abs(quantity);
                if (prdType == "OCO" || prdType == "COVER" || prdType == "TSL")
                {
                    ShowSplusSquareOff(buySell, flxGrid, quantity);
                }
                else
                {
                    setOrderDetails(buySell, flxGrid, quantity, true);
                }
            }
        }

        public void ShowSplusSquareOff(string buySell, C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flxGrid, decimal qty)
        {
            // The Key column of the selected row must be an int present in m_arIntradayRecords.
            CiRecord pTrecord = m_arIntradayRecords[int.Parse(flxGrid.get_TextMatrix(flxGrid.RowSel, flxGrid.ColumnCollection.IndexOf("Key")))];
            
            // Only one square-off window is kept. An open one is closed before the new one is
            // created for the selected record.
            if (objSquareOff == null)
            {
                objSquareOff = new SmartPlusSquareOff(this, frmMdi, flxGrid, cmbTradeCode.Text, pTrecord);
                objSquareOff.FormClosed += new FormClosedEventHandler(objSquareOff_FormClosed);
                objSquareOff.MdiParent = frmMdi;
                objSquareOff.Show();
            }
            else
            {
                objSquareOff.Close();

                objSquareOff = new SmartPlusSquareOff(this, frmMdi, flxGrid, cmbTradeCode.Text, pTrecord);
                objSquareOff.FormClosed += new FormClosedEventHandler(objSquareOff_FormClosed);
                objSquareOff.MdiParent = frmMdi;
                objSquareOff.Show();
            }
        }
    }
}

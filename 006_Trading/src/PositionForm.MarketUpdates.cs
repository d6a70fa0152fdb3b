/*
 * Subscribes position rows to market data, turns each price update into row and total profit
 * figures, and handles the square-off action for the intraday grid. GetMarketRatefrmMDS builds a
 * CiRecord of quote fields, resolves its RIC through the venue's exchange helper, and queues a
 * RecordUpdater in one of three places depending on how many times that RIC has already been
 * queued. Updates arrive through UpdateWatch and are posted with BeginInvoke to DoUpdate. DoUpdate
 * picks the stock-in-hand or intraday grid by p_ShowAlert and moves each summary label by the
 * difference between a row's new and old cell values, so each label must equal the sum of its
 * cells. After each update, a 2000 ms timer clears the up/down arrow from the cell. StopSubscribe
 * unsubscribes and empties the shared collections, and SetRowIdx re-links records to rows after a
 * sort.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using FEAPI;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Timers;
using System.Management;
using System.Threading;

namespace Trading
{
    public partial class PositionForm : MagicForm
    {
        /* NAME        : GetMarketRatefrmMDS
         * DESCRIPTION : This function is used to Send requests to subscribe the Market Data
         */

        #region GetMarketRatefrmMDS
        public CiRecord GetMarketRatefrmMDS(SelectedSymbol a_Symbol, string strExchange, string strScripcode)
        {
            // Each requested field is keyed by its fid, and the trailing comments name them; the
            // last-traded field passes 2 as the third argument where all the others pass 1.
            CiRecord a_mdsRec = new CiRecord();

            CiField fidBid = new CiField(10);
            a_mdsRec.Add(10, ref fidBid, 1);	//10->BidPrice

            CiField fidAsk = new CiField(72);
            a_mdsRec.Add(72, ref fidAsk, 1);	//72->AskPrice

            CiField fidAvgPrice = new CiField(73);
            a_mdsRec.Add(73, ref fidAvgPrice, 1);	//73->AvgPrice

            CiField fidHigh = new CiField(7);
            a_mdsRec.Add(7, ref fidHigh, 1);	//7->High

            CiField fidLow = new CiField(9);
            a_mdsRec.Add(9, ref fidLow, 1);	 //9->Low

            CiField fidLastTrdPrice = new CiField(12);
            a_mdsRec.Add(12, ref fidLastTrdPrice, 2);	//12->LastTrdPrice
             
            CiField fidClosingPrice = new CiField(21);
            a_mdsRec.Add(21, ref fidClosingPrice, 1);	//21->ClosingPrice

            // The scrip code is taken from the symbol's strVenuScripCode, not from the
            // strScripcode argument.
            a_mdsRec.p_strName = a_Symbol.strSymbol;
            a_mdsRec.p_Exchange = strExchange;
            a_mdsRec.p_strScripcode = a_Symbol.strVenuScripCode;

            a_mdsRec.p_instType = a_Symbol.strInstType;

            // a_ExgHelper is a form field shared with DoUpdate and the other methods, and it is
            // overwritten here; an exchange missing from MdiTrading.CurrentExchanges returns null
            // before anything is queued, so callers must handle null.
            if (MdiTrading.CurrentExchanges.ContainsKey(strExchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[strExchange];
            else
                return null;

            // The record is passed by ref to the helper before its p_RIC is read below as the
            // subscription subject.
            a_ExgHelper.GetRICScripcode(ref a_mdsRec);

            // Display precision comes from the venue helper, and the field formats are set from it
            // before the form is attached to the record.
            a_mdsRec.setVenueDisplayFormat = a_ExgHelper.SetGetPrecision;
            a_mdsRec.SetFieldDisplayFormat();
            a_mdsRec.SetDisplayForm(this);

            // With an empty scrip code the record is still returned but nothing is queued for it,
            // so it gets no updates.
            if (!a_mdsRec.p_strScripcode.Equals(""))
            {
                
                // recUpdate is a field replaced on every call; the updater listens to and removes
                // the same RIC subject.
                recUpdate = new RecordUpdater();
                recUpdate.ListenSubject = a_mdsRec.p_RIC;
                recUpdate.RemoveSubject = a_mdsRec.p_RIC;
                recUpdate.SetDisplayRecord(ref a_mdsRec);

                // The first record for a RIC goes into m_subscriptionRequest, and the second goes
                // into m_DupsubscriptionRequest. A third or later one goes into m_arUpdate, whose
                // updaters are stopped one by one through StopDupeSubscribe. For example, a symbol
                // shown in both grids fills the first two places.
                if (!(m_subscriptionRequest.ContainsKey(a_mdsRec.p_RIC)))
                {
                    // RequestType is set back to Subscribe on every add because StopSubscribe
                    // switches the same request object to UnSubscribe.
                    m_subscriptionRequest.RequestType = SubscriptionReqType.Subscribe;
                    recUpdate.ListenSubject = a_mdsRec.p_RIC;
                    recUpdate.RemoveSubject = a_mdsRec.p_RIC;
                    m_subscriptionRequest.Add(recUpdate);

                }
                else if (!(m_DupsubscriptionRequest.ContainsKey(a_mdsRec.p_RIC)))
                {
                    m_DupsubscriptionRequest.RequestType = SubscriptionReqType.Subscribe;
                    recUpdate.ListenSubject = a_mdsRec.p_RIC;
                    recUpdate.RemoveSubject = a_mdsRec.p_RIC;
                    m_DupsubscriptionRequest.Add(recUpdate);
                }
                else
                {
                    //Added to handle duplicate symbols only
                    m_arUpdate.Add(recUpdate);
                }
            }

            // The record is returned even when no subscription was queued for it.
            return a_mdsRec;
        }
        #endregion

        #region GetIntraDaySymbol
        /// <summary>
        /// Returns the symbol for the control that has focus: the trade-code combo on the
        /// OrderStatus form gives exchange "ALL", and otherwise the selected row of the trade grid
        /// or the intraday grid is used. If no data row is selected, an empty SelectedSymbol comes
        /// back; an unknown venue gives null.
        /// </summary>
        public SelectedSymbol GetIntraDaySymbol(string a_Formname)
        {
            SelectedSymbol m_SelSymbol = new SelectedSymbol();
            string strVenuScripCode, strVenue;
            if ((a_Formname == "OrderStatus") && (cmbTradeCode.Focused))
            {
                m_SelSymbol.strExchange = "ALL";
                m_SelSymbol.strUserCode = cmbTradeCode.Text;
            }
            else if (fgcTradePosition.Focused)
            {
                // Rows > 1 means at least one data row exists below header row 0, and Row > 0
                // means a data row is current; the values themselves are read from RowSel.
                if ((fgcTradePosition.Rows > 1) && (fgcTradePosition.Row > 0))
                {
                    strVenuScripCode = fgcTradePosition.GetData(fgcTradePosition.RowSel, "VenueScripCode").ToString();
                    strVenue = fgcTradePosition.GetData(fgcTradePosition.RowSel, "VenueCode").ToString();

                    if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                        a_ExgHelper = MdiTrading.CurrentExchanges[strVenue];
                    else
                        return null;

                    m_SelSymbol = a_ExgHelper.GetSymbolDetails(strVenuScripCode);
                    m_SelSymbol.strUserCode = cmbTradeCode.Text;
                }
            }
            else
            {
                if ((fgcIntradayPosition.Rows > 1) && (fgcIntradayPosition.Row > 0))
                {
                    strVenuScripCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode").ToString();
                    strVenue = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode").ToString();
                    String strProductype = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "ProductType").ToString();
                    // Only the intraday branch records pending bought and sold quantities in form
                    // fields; the casts require these cells to hold boxed Int32 values.
                    m_PendBoughtQty = (System.Int32)fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "PendingBoughtQty");
                    m_PendSoldQty = (System.Int32)fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "PendingSoldQty");

                    if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                        a_ExgHelper = MdiTrading.CurrentExchanges[strVenue];
                    else
                        return null;

                    m_SelSymbol = a_ExgHelper.GetSymbolDetails(strVenuScripCode);
                    m_SelSymbol.strUserCode = cmbTradeCode.Text;
                    // The product type is filled in only for intraday rows.
                    m_SelSymbol.strProductType = strProductype;
                }
            }
            return m_SelSymbol;
        }
        #endregion

        #region SubscribeDupeSymbols
        //Added to handle duplicate symbols only
        public void SubscribeDupeSymbols(List<RecordUpdater> DupeList)
        {
            // The subscribe loop is queued on the form's UI thread, and this call returns without
            // waiting for it.
            SubscribeDupeSymbolsThread SubDupSymbol = new SubscribeDupeSymbolsThread(SubscribeDupe);
            this.BeginInvoke(SubDupSymbol, DupeList);
        }
       
        public void SubscribeDupe(List<RecordUpdater> DupeList)
        {
            // Each updater subscribes individually, unlike the two batched requests that go
            // through MdsRequests.
            foreach (RecordUpdater recUp in DupeList)
            {
                recUp.Subscribe();
            }

 
        }
        /// <summary>
        /// Unsubscribes each updater on the calling thread, without marshalling.
        /// </summary>
        public void StopDupeSubscribe(List<RecordUpdater> DupSymbolList)
        {
            foreach (RecordUpdater recUp in DupSymbolList)
            {
                recUp.UnSubscribe();
            }
        }
        #endregion

        #region StopSubscribe

        /// <summary>
        /// Unsubscribes in a fixed order: the two batched requests are sent first, then the
        /// individual updaters are stopped, and only then are all collections cleared. The next
        /// GetMarketRatefrmMDS therefore starts again at the first tier. Requests with no entries
        /// are not sent.
        /// </summary>
        public void StopSubscribe()
        {
            try
            {
                if (m_subscriptionRequest.Count() > 0)
                {
                    // The same request object is reused with RequestType switched, and
                    // MdsRequests.Subscribe receives it in that state.
                    m_subscriptionRequest.RequestType = SubscriptionReqType.UnSubscribe;
                    MdsRequests.Subscribe(m_subscriptionRequest);
                }

                if (m_DupsubscriptionRequest.Count() > 0)
                {
                    m_DupsubscriptionRequest.RequestType = SubscriptionReqType.UnSubscribe;
                    MdsRequests.Subscribe(m_DupsubscriptionRequest);
                }

                                
                //Added to handle duplicate symbol only
                if (m_arUpdate.Count > 0)
                {
                    StopDupeSubscribe(m_arUpdate);
                }

                // After the record and MTM dictionaries are cleared, a late update for an old key
                // throws KeyNotFound in DoUpdate, where it is caught and logged. A late blink
                // timer for an old key finds no entry in OnTickTimer and does nothing.
                m_subscriptionRequest.Clear();
                m_DupsubscriptionRequest.Clear();
                m_arUpdate.Clear();
                m_arIntradayRecords.Clear();
                m_arIntradayMTMvalues.Clear();
                m_arStkInHandRecords.Clear();
                m_arStkInHandMTMvalues.Clear();
            }
            catch
            {

            }
        }


        #endregion StopSubscribe

        /// <summary>
        /// Posts the update to the form's UI thread with BeginInvoke so that grids and labels are
        /// changed only there; once the form is disposed, nothing is posted.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {

            try
            {
                if (!this.IsDisposed)
                {
                    DoUpdateDelegate doUpd = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(doUpd, rec);
                }
            }
            catch
            {
            }
        }

        #region DoUpdate
        //Added for Smart+ MTM update in Net P&L
        public void DoUpdate(CiRecord a_rec)
        {
            // p_RowIndex gives the grid row and p_Key gives the entry in the MTM dictionary.
            // nPrecision is reset, so if the venue is unknown, the ToString(nPrecision) calls get
            // null and use the default format.
            int rowIndex = a_rec.p_RowIndex;
            MTMFields a_MTMFalues;
            C1FlexGridClassic fgcLocal;
            int FidIndex;
            int NetLTPIndex;
            int nColKey = a_rec.p_Key;
            decimal Bid = 0;
            decimal Ask = 0;
            decimal LTP, strike;
            nPrecision = null;
            try
            {
                // The price used in every formula is fid 10 if it parses above zero, otherwise fid
                // 21 if that is non-empty, and otherwise fid 10 as it stands. For example, a bid
                // of "0" with a close of "245.5" gives LTP 245.5. A price of zero returns before
                // any grid change and before the blink timer is started.
                CiField fld = a_rec.GetFieldByFid(10);
                CiField LTPfld;

                decimal bidFld = 0;
                if (!string.IsNullOrEmpty(a_rec.GetFieldByFid(10).p_Data.ToString()))
                    Decimal.TryParse(a_rec.GetFieldByFid(10).p_Data.ToString(), out bidFld);

                if (!string.IsNullOrEmpty(a_rec.GetFieldByFid(10).p_Data.ToString()) && (bidFld > 0))
                    fld = a_rec.GetFieldByFid(10);
                else if (!string.IsNullOrEmpty(a_rec.GetFieldByFid(21).p_Data.ToString()))
                    fld = a_rec.GetFieldByFid(21);

                Decimal.TryParse(fld.p_Data.ToString(), out LTP);
                if (LTP == 0) return;

                // Fid 12 is only copied into its display column and takes no part in the
                // calculations.
                LTPfld = a_rec.GetFieldByFid(12);
                // p_ShowAlert selects both the grid and the dictionary of MTM inputs, which is
                // indexed by the record key.
                if (a_rec.p_ShowAlert)   //Stk in hand
                {
                    fgcLocal = fgcTradePosition;
                    //Location of datafields and columns in mds/Grid
                    a_MTMFalues = m_arStkInHandMTMvalues[nColKey];
                }
                else                        //Intraday
                {
                    fgcLocal = fgcIntradayPosition;
                    a_MTMFalues = m_arIntradayMTMvalues[nColKey];
                }

                string strVenue = fgcLocal.GetData(rowIndex, "VenueCode").ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(strVenue))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[strVenue];
                    nPrecision = a_ExgHelper.GetPrecision();
                }

                // Grid columns are named by fid strings, so column "10" shows the chosen price
                // field and column "12" shows fid 12.
                FidIndex = fgcLocal.ColumnCollection.IndexOf("10");
                NetLTPIndex = fgcLocal.ColumnCollection.IndexOf("12");



                // p_State 1 marks unprocessed data, and it is reset to 0 at the end, so a repeat
                // call for the same state changes nothing.
                if (fld.p_State == 1)
                {

                    decimal NewMKtVal = 0;

                    // Bid and Ask here are reused to hold the running totals parsed from lblmtmval
                    // and lblntpl, not quotes.
                    Decimal.TryParse(lblmtmval.Text, out Bid);
                    Decimal.TryParse(lblntpl.Text, out Ask);

                    decimal BookedPandL = a_MTMFalues.m_BookedPandL;
                    decimal netpos = a_MTMFalues.m_netpos;
                    decimal netval = a_MTMFalues.m_netval;
                    decimal boughtQty = a_MTMFalues.m_boughtQty;
                    decimal soldQty = a_MTMFalues.m_soldQty;
                    decimal units = a_MTMFalues.m_units;
                    decimal AvgRate = a_MTMFalues.m_AvgRate;
                    strike = a_MTMFalues.m_strike;
                    decimal OpenAvg = a_MTMFalues.m_OpenAvg;

                    // Signed market value. For example, netpos -10 × LTP 250 × units 1 gives
                    // -2500; the grid and totals use its absolute value.
                    NewMKtVal = netpos * LTP * units;
                    decimal NewMTMval = 0;
                    decimal NetPandL = 0;
                    // Equal bought and sold quantities give zero MTM, and net P&L equals booked
                    // P&L. Otherwise, with OpenAvg 100, LTP 105, netpos 10, units 1 and booked 20,
                    // MTM = 5×10−20 = 30 and NetPandL = 50.
                    if (boughtQty == soldQty)
                    {
                        NewMTMval = new decimal(0);
                        NetPandL = BookedPandL;
                    }
                    else
                    {
                        NewMTMval = (LTP - OpenAvg) * netpos * units - BookedPandL;
                        NetPandL = NewMTMval + BookedPandL;
                    }

                    // For intraday rows, the old MTM and NetPandL cells are read before they are
                    // overwritten. The labels then move by the delta: for example, a total of 500
                    // with an old MTM of 30 and a new MTM of 45 becomes 515.
                    if (!a_rec.p_ShowAlert)
                    {
                        decimal OldMTM = 0;
                        decimal NewOldPandL = 0;
                        Decimal.TryParse(fgcIntradayPosition.get_TextMatrix(rowIndex,fgcIntradayPosition.ColumnCollection.IndexOf("MTM")), out OldMTM);
                        Decimal.TryParse(fgcIntradayPosition.get_TextMatrix(rowIndex, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL")), out NewOldPandL);

                        fgcLocal.SetData(rowIndex, fgcLocal.ColumnCollection.IndexOf("MTM"), NewMTMval.ToString(a_rec.GetDisplayformat()));
                        fgcLocal.SetData(rowIndex, fgcLocal.ColumnCollection.IndexOf("NetPandL"), NetPandL.ToString(a_rec.GetDisplayformat()));
                        // The NEWMTM column and lblNewMTMVAL show the same net P&L figures as
                        // NetPandL and lblntpl.
                        fgcLocal.SetData(rowIndex, fgcLocal.ColumnCollection.IndexOf("NEWMTM"), NetPandL.ToString(a_rec.GetDisplayformat()));

                        Bid = Bid + (NewMTMval - OldMTM);
                        Ask = Ask + (NetPandL - NewOldPandL);
                        SetValue_Color(Bid, ref lblmtmval);
                        SetValue_Color(Ask, ref lblntpl);
                        SetValue_Color(Ask, ref lblNewMTMVAL);
                    }
                    else
                    {
                        // For stock-in-hand rows, the expiry, daily and contract averages and the
                        // daily net quantity feed the FO figures below.
                        decimal ExpiryAvg = 0;
                        decimal DailyAvg = 0;
                        decimal ContractAvg = 0;
                        decimal DailyNetQty = 0;
                        
                        ExpiryAvg = a_MTMFalues.m_ExpiryAvgRate;
                        DailyAvg = a_MTMFalues.m_DailyAvgRate;
                        ContractAvg = a_MTMFalues.m_ContractvgRate;
                        DailyNetQty = a_MTMFalues.m_DailyNetQty;

                        decimal GainLoss = 0;
                        decimal OldGainLoss;
                        decimal oldBidVal, ClosingRate;

                        Decimal.TryParse(fgcTradePosition.get_TextMatrix(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("ClosingRate")), out ClosingRate);
                        // The old gain/loss cell and the overall total label are read before the
                        // new value is written, so that the total can be moved by the difference.
                        Decimal.TryParse(fgcTradePosition.GetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("GainOrLoss")).ToString(), out OldGainLoss);
                        Decimal.TryParse(lblTotGainorLossVal.Text, out oldBidVal);

                        // For example, AvgRate 240, LTP 250, netpos −10 and units 1 give GainLoss
                        // −100; the GainOrLoss cell is written with it whatever the venue type is.
                        GainLoss = (LTP - AvgRate) * netpos * units;
                        fgcLocal.SetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("GainOrLoss"), GainLoss.ToString(nPrecision));

                        decimal oldMKtVal, oldBidMktVal;
                        Decimal.TryParse(fgcLocal.GetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("MktVal")).ToString(), out oldMKtVal);
                        Decimal.TryParse(lblTotalMktVal.Text, out oldBidMktVal);

                        // The total moves by the change in absolute market value. The old MktVal
                        // cell is read here, before it is overwritten with the absolute new value
                        // further down, so this order is required.
                        oldBidMktVal = oldBidMktVal + (Math.Abs(NewMKtVal) - Math.Abs(oldMKtVal));
                        lblTotalMktVal.Text = oldBidMktVal.ToString(MdiTrading.strDecPre);


                        decimal BookedNetVal = 0;
                        // The booked P&L cell is added to the row's unrealised figure to form
                        // NetPL.
                        Decimal.TryParse(fgcLocal.GetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("BookedPL")).ToString(), out BookedNetVal);

                        //Gain-Loss calculation for FO Position
                        if (a_ExgHelper.SetGetExgType.Equals("FO"))
                        {
                            decimal DailyGainLoss;
                            decimal ContGainLoss;
                            decimal DailyProfit, OldDailProfit, oldDail;
                            decimal OldContGainLoss;


                            DailyProfit = (LTP - ExpiryAvg) * netpos * units;
                            Decimal.TryParse(fgcTradePosition.GetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("DailyProfit")).ToString(), out OldDailProfit);
                            Decimal.TryParse(fgcTradePosition.GetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("DailyGainLoss")).ToString(), out oldDail);
                            Decimal.TryParse(fgcTradePosition.GetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("ContGainLoss")).ToString(), out OldContGainLoss);

                            DailyGainLoss = (LTP - DailyAvg) * DailyNetQty * units;
                            ContGainLoss = (LTP - ContractAvg) * netpos * units;
                            fgcTradePosition.SetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("DailyProfit"), DailyProfit.ToString(nPrecision));
                            fgcTradePosition.SetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("DailyGainLoss"), DailyGainLoss.ToString(nPrecision));
                            fgcTradePosition.SetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("ContGainLoss"), ContGainLoss.ToString(nPrecision));
                            fgcTradePosition.SetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("NetPL"), (DailyProfit + BookedNetVal).ToString(nPrecision));

                            decimal oldFoMktVal;

                            // The FO market-value label moves by the same absolute delta as the
                            // overall total.
                            Decimal.TryParse(lblTotMktValFO.Text, out oldFoMktVal);

                            oldFoMktVal = oldFoMktVal + (Math.Abs(NewMKtVal) - Math.Abs(oldMKtVal));

                            lblTotMktValFO.Text = oldFoMktVal.ToString(MdiTrading.strDecPre);

                            decimal oldFoGainLoss;
                            Decimal.TryParse(lblGainLossFO.Text, out oldFoGainLoss);

                            // The strFOGainLoss setting picks which figure's change feeds both the
                            // FO label and the overall total. N uses GainLoss, C uses
                            // ContGainLoss, E uses DailyProfit and D uses DailyGainLoss; any other
                            // value leaves both unchanged.
                            if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("N"))
                            {
                                oldFoGainLoss = oldFoGainLoss + (GainLoss - OldGainLoss);
                                oldBidVal = oldBidVal + (GainLoss - OldGainLoss);
                                lblGainLossFO.Text = oldFoGainLoss.ToString(MdiTrading.strDecPre);
                            }
                            else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("C"))
                            {
                                oldFoGainLoss = oldFoGainLoss + (ContGainLoss - OldContGainLoss);
                                oldBidVal = oldBidVal + (ContGainLoss - OldContGainLoss);
                                lblGainLossFO.Text = oldFoGainLoss.ToString(MdiTrading.strDecPre);
                            }
                            else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("E"))
                            {
                                oldFoGainLoss = oldFoGainLoss + (DailyProfit - OldDailProfit);
                                oldBidVal = oldBidVal + (DailyProfit - OldDailProfit);
                                lblGainLossFO.Text = oldFoGainLoss.ToString(MdiTrading.strDecPre);
                            }
                            else if (MdiTrading.m_ConnSettingsReader.strFOGainLoss.Equals("D"))
                            {
                                oldFoGainLoss = oldFoGainLoss + (DailyGainLoss - oldDail);
                                oldBidVal = oldBidVal + (DailyGainLoss - oldDail);
                                lblGainLossFO.Text = oldFoGainLoss.ToString(MdiTrading.strDecPre);
                            }
                            
                        }
                        else
                        {
                            // For non-FO venues, NetPL is GainLoss plus booked P&L, and the cash
                            // labels take the deltas.
                            fgcTradePosition.SetData(rowIndex, fgcTradePosition.ColumnCollection.IndexOf("NetPL"), (GainLoss + BookedNetVal).ToString(nPrecision));

                            decimal cashMarketVal;

                            Decimal.TryParse(lblTotMktValCash.Text, out cashMarketVal);
                            // The cash total adds the change in absolute market value, matching
                            // the grid cell below, which stores the absolute value.
                            cashMarketVal = cashMarketVal + (Math.Abs(NewMKtVal) - Math.Abs(oldMKtVal));
                            
                            lblTotMktValCash.Text = cashMarketVal.ToString(MdiTrading.strDecPre);

                            decimal oldGainLoss;
                            // The cash gain/loss label and the overall total both move by the
                            // change in GainLoss.
                            Decimal.TryParse(lblGainLossCash.Text, out oldGainLoss);
                            oldGainLoss = oldGainLoss + (GainLoss - OldGainLoss);
                            oldBidVal = oldBidVal + (GainLoss - OldGainLoss);
                            lblGainLossCash.Text = oldGainLoss.ToString(MdiTrading.strDecPre);
                        }
                        if (oldBidVal > (-1))
                            lblTotGainorLossVal.ForeColor = Color.Blue;
                        else
                            lblTotGainorLossVal.ForeColor = Color.Red;

                        // The overall total is written after its colour is set from the
                        // accumulated value.
                        lblTotGainorLossVal.Text = oldBidVal.ToString(MdiTrading.strDecPre);
                    }

                    // Cells are written only after all totals are computed, because the totals
                    // depend on the old cell values. Double field data is formatted with the
                    // field's own precision, and other types are stored unchanged.
                    fgcLocal.SetData(rowIndex, fgcLocal.ColumnCollection.IndexOf("MktVal"), Math.Abs(NewMKtVal).ToString(nPrecision));
                    fgcLocal.SetData(rowIndex, FidIndex, fld.p_Data.GetType() == typeof(double) ? (((double)fld.p_Data).ToString(fld.SetGetPrecision)) : fld.p_Data);
                    fgcLocal.SetData(rowIndex, NetLTPIndex, LTPfld.p_Data.GetType() == typeof(double) ? (((double)LTPfld.p_Data).ToString(LTPfld.SetGetPrecision)) : LTPfld.p_Data);

                    // Update LTP Cell Indicator Color
                    if (fld.p_ShowIndicator && this.Visible && !fgcLocal.get_ColHidden(FidIndex))
                    {

                        CellColorBlink(rowIndex, fgcLocal.ColumnCollection.IndexOf("10"), fld.p_Indicator,ref fgcLocal);
                    }
                    fld.p_State = 0;
                }
                
            }
            catch (System.Exception exp)
            {
                // An exception is logged here, and the blink timer below is still set up.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Position MTM doupdate " + exp.Message);
            }



            // CELL Blinking
            if (this.Visible)
            {

                // Each visible update creates a new CTimer keyed by the record key, and the
                // m_Timer field is replaced. The grid type decides which handler clears the arrow.
                try
                {
                    //clear the blink indicator after 2000 ms
                    m_Timer = new CTimer(a_rec.p_Key, 2000);

                    if (a_rec.p_ShowAlert)
                    {
                        m_Timer.Elapsed += new ElapsedEventHandler(OnStkInHandTimer);
                    }
                    else
                    {
                        m_Timer.Elapsed += new ElapsedEventHandler(OnIntradayTimer);
                    }
                    m_Timer.Start();
                }
                catch (Exception exp)
                {
                    MessageBox.Show((MdiTrading.resources.GetString("message151")) + exp.Message);
                }
            }
        }

        //Position Sorting
        private void RowIdxSet_AfterSort(object sender, SortColEventArgs e)
        {
            // Sorting moves rows, so each record's p_RowIndex is rebuilt; otherwise DoUpdate would
            // write to the wrong rows.
            SetRowIdx(sender, m_arIntradayRecords);
        }

        private void fgcTradePosition_AfterSort(object sender, SortColEventArgs e)
        {
            SetRowIdx(sender, m_arStkInHandRecords);
        }

        public void SetRowIdx(object sender, Dictionary<int, CiRecord> m_arRecords)
        {
            C1FlexGridClassic fgcLocal = (C1FlexGridClassic)sender;
            // Starts at row 1 to skip the header. Every data row needs a numeric Key present in
            // the dictionary, or int.Parse or the indexer throws.
            for (int RowCnt = 1; RowCnt < fgcLocal.Rows; RowCnt++)
            {
                string keyIdx = fgcLocal.get_TextMatrix(RowCnt, fgcLocal.ColumnCollection.IndexOf("Key"));
                int nKeyVal = int.Parse(keyIdx);
                m_arRecords[nKeyVal].p_RowIndex = RowCnt;
            }
            fgcLocal.Refresh();
        }

        //Blink Timer handling
        
        public void OnStkInHandTimer(object sender, ElapsedEventArgs e)
        {

            // The timer is stopped so that it acts once, and the arrow is cleared on the UI thread
            // with the timer's id and the stock-in-hand records; the timer is disposed only while
            // the form still exists.
            try
            {
                CTimer m_Timer = (CTimer)sender;
                m_Timer.Stop();
                if (!this.IsDisposed)
                {
                    TimerDelegate doUpd = new TimerDelegate(OnTickTimer);
                    this.BeginInvoke(doUpd, m_Timer.nTimerID, m_arStkInHandRecords);
                    m_Timer.Dispose();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show((MdiTrading.resources.GetString("message152")) + exp.Message);
            }
        }

        public void OnIntradayTimer(object sender, ElapsedEventArgs e)
        {

            // Same as the stock-in-hand handler, but the intraday records are passed instead.
            try
            {
                CTimer m_Timer = (CTimer)sender;
                m_Timer.Stop();
                if (!this.IsDisposed)
                {
                    TimerDelegate doUpd = new TimerDelegate(OnTickTimer);
                    this.BeginInvoke(doUpd, m_Timer.nTimerID, m_arIntradayRecords);
                    m_Timer.Dispose();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show((MdiTrading.resources.GetString("message152")) + exp.Message);
            }
        }

         /// <summary>
         /// Uses the record's current row and its fid 10 column to remove the arrow image and
         /// switch the cell back to text only; an id no longer in the dictionary is ignored.
         /// </summary>
         public void OnTickTimer(int nIDEvent, Dictionary<int, CiRecord> m_arRecords)
        {
            if (m_arRecords.ContainsKey(nIDEvent))
            {
                CiRecord a_Mdsrec = m_arRecords[nIDEvent];

                C1FlexGridClassic fgcTemp;
                int RowIdx = a_Mdsrec.p_RowIndex;
                int cindx = 0;
                CiField a_fld = a_Mdsrec.GetFieldByFid(10);

                if (a_Mdsrec.p_ShowAlert)
                    fgcTemp = fgcTradePosition;
                else
                    fgcTemp = fgcIntradayPosition;

                cindx = fgcTemp.ColumnCollection.IndexOf(a_fld.p_Fid.ToString());
                if (a_fld.p_ShowIndicator && !fgcIntradayPosition.get_ColHidden(cindx))
                {
                    Image imBlank = null;
                    CellRange cr = fgcTemp.GetCellRange(RowIdx, cindx, RowIdx, cindx);
                    cr.Image = imBlank;
                    cr.StyleNew.Display = DisplayEnum.TextOnly;
                }
            }
        }

        /// <summary>
        /// 'E' leaves the cell as it is, 'U' shows the up image and 'D' shows the down image. The
        /// cell shows only the image, centred, until OnTickTimer resets it.
        /// </summary>
        public void CellColorBlink(int a_rowNo, int a_colNo, char indicator,ref C1FlexGridClassic fgcClassic)
        {
            Image imBlank = null;
            if (indicator.Equals('E'))
                return;
            else if (indicator.Equals('U'))
                imBlank = Properties.Resources.Up_blue;
            else if (indicator.Equals('D'))
                imBlank = Properties.Resources.Down_red;

            CellRange cr = fgcClassic.GetCellRange(a_rowNo, a_colNo, a_rowNo, a_colNo);

            cr.Image = imBlank;
            cr.StyleNew.Display = DisplayEnum.ImageOnly;
            cr.StyleNew.ImageAlign = ImageAlignEnum.CenterCenter;
        }
        #endregion DoUpdate

        #region Square-Off

        /// <summary>
        /// Square-off acts only when the focused grid is the intraday grid; errors are logged.
        /// </summary>
        private void btnSqrOff_Click(object sender, EventArgs e)
        {
            try
            {
                if ((flxGrdFocus != null) && (flxGrdFocus.Name.Equals("fgcIntradayPosition")))
                {
                    setSqrOff(flxGrdFocus);
                }

            }
            catch (Exception err)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in btnSqrOff_Click " + err.Message.ToString());
            }
        }

        /// <summary>
        /// The order direction is opposite to the net position, and the quantity is its absolute
        /// value: NetPos −25 gives BUY 25. A flat row returns unless its product type is OCO, COVER
        /// or TSL, which still open the square-off form with SELL and quantity 0. The NetPos cell
        /// must hold a boxed decimal.
        /// </summary>
        public void setSqrOff(C1FlexGridClassic flxGrid)
        {
            string BuySell = "", productType = "";
            decimal NetPos = 0;
            if ((flxGrid.Rows > 1) && (flxGrid.Row > 0))
            {
                productType = flxGrid.GetData(flxGrid.RowSel, "ProductType").ToString();
                NetPos = (decimal)flxGrid.GetData(flxGrid.RowSel, "NetPos");

                if ((NetPos == 0) && !(productType == "OCO") && !(productType == "COVER") && !(productType == "TSL"))
                    return;
                else if (NetPos < 0)
                    BuySell = "BUY";
                else
                    BuySell = "SELL";

                NetPos = Math.Abs(NetPos);

                if ((productType == "OCO") || (productType == "COVER") || (productType == "TSL"))
                {
                    ShowSplusSquareOff(BuySell, flxGrid, NetPos);
                }
                else
                {
                    // Other product types go to the regular order-entry path through
                    // setOrderDetails.
                    setOrderDetails(BuySell, flxGrid, NetPos, true);
                }
            }
        }


        /// <summary>
        /// Only one square-off form is kept in objSquareOff; an existing one is closed before a new
        /// one is created for the selected row and shown as an MDI child.
        /// </summary>
        public void ShowSplusSquareOff(string buySell, C1FlexGridClassic flxGrid, decimal qty)
        {
            // The record is looked up by the selected row's hidden "Key" column, so it stays
            // correct after a sort.
            CiRecord record = m_arIntradayRecords[int.Parse(flxGrid.get_TextMatrix(flxGrid.RowSel, flxGrid.ColumnCollection.IndexOf("Key")))];

            if (objSquareOff == null)
            {
                objSquareOff = new SmartPlusSquareOff(this, frmMdi, flxGrid, cmbTradeCode.Text, record);
                objSquareOff.FormClosed +=new FormClosedEventHandler(objSquareOff_FormClosed);
                objSquareOff.MdiParent = frmMdi;
                objSquareOff.Show();
            }
            else
            {
                objSquareOff.Close();
                objSquareOff = new SmartPlusSquareOff(this, frmMdi, flxGrid, cmbTradeCode.Text, record);
                objSquareOff.FormClosed += new FormClosedEventHandler(objSquareOff_FormClosed);
                objSquareOff.MdiParent = frmMdi;
                objSquareOff.Show();
            }
        }
        #endregion
    }
}

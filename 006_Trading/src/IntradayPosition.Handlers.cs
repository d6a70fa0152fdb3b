using System;
using System.Windows.Forms;
using System.Timers;
using System.Web.Services.Protocols;
using System.Net.NetworkInformation;
using System.Data.OleDb;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Threading;
using Microsoft.VisualBasic;
using System.Drawing.Printing;
using C1.Win.C1Command;
using System.Net.Mail;
using System.Text;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using System.Data;


namespace Trading
{
    public partial class IntradayPosition : MagicForm
    {
        #region UPDATE BLOCK

        /// <summary>
        /// Recomputes one row's MTM, market value and net P&amp;L from a tick and adjusts the
        /// footer totals by that row's change. Any exception, including a missing field or MTM
        /// entry, is logged and not raised.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            int row = a_rec.p_RowIndex;
            int colpos, colltp;
            int key = a_rec.p_Key;

            decimal ltp = 0;
            decimal mktVal = 0, newMTM = 0;
            decimal LTP = 0;
            CiField a_fields;
            CiField b_fields;
            try
            {
                // Field 10 is the preferred price; field 21 replaces it when field 10 is absent,
                // empty, unparsable or zero.
                a_fields = a_rec.GetFieldByFid(10);
                if (a_fields != null && !string.IsNullOrEmpty(a_fields.p_Data.ToString()))
                {
                    decimal.TryParse(a_fields.p_Data.ToString(), out LTP);
                }
                if (LTP == 0 || a_fields == null)
                {
                    a_fields = a_rec.GetFieldByFid(21);
                }

                b_fields = a_rec.GetFieldByFid(12);

                // Grid columns carrying tick values are named by field id, so "10" holds the price
                // and "12" the second field.
                colpos = fgcIntradayPosition.ColumnCollection.IndexOf("10");
                colltp = fgcIntradayPosition.ColumnCollection.IndexOf("12");

                // State 1 marks a changed field; other states still restart the blink timer below
                // but leave values and totals untouched.
                if (a_fields.p_State == 1)
                {
                    decimal oldMTM, oldNetPandL;
                    decimal totMTMvalue, totNetPandL = 0;

                    decimal.TryParse(lblTotMTM.Text, out totMTMvalue);
                    decimal.TryParse(lblNetPandL.Text, out totNetPandL);

                    // The row's old MTM and net P&L must be read before the SetData calls below
                    // overwrite them, because the totals move by new minus old.
                    decimal.TryParse(fgcIntradayPosition.get_TextMatrix(row, fgcIntradayPosition.ColumnCollection.IndexOf("MTM")), out oldMTM);
                    decimal.TryParse(fgcIntradayPosition.get_TextMatrix(row, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL")), out oldNetPandL);


                    decimal.TryParse(a_fields.p_Data.ToString(), out ltp);
                    // The key must already be in m_arMTMvalues; otherwise the lookup throws and
                    // the update is only logged.
                    MTMFields valobj = m_arMTMvalues[key];
                    decimal BookedPandL = Convert.ToDecimal(valobj.m_BookedPandL);
                    decimal netpos = Convert.ToDecimal(valobj.m_netpos);
                    decimal netval = Convert.ToDecimal(valobj.m_netval);
                    decimal boughtQty = Convert.ToDecimal(valobj.m_boughtQty);
                    decimal soldQty = Convert.ToDecimal(valobj.m_soldQty);
                    decimal units = Convert.ToDecimal(valobj.m_units);
                    decimal Open_Avg = Convert.ToDecimal(valobj.m_OpenAvg);
                    decimal strike = Convert.ToDecimal(valobj.m_strike);

                    // Example: netpos 100, ltp 250.5, units 1 give a market value of 25050.
                    mktVal = netpos * ltp * units;
                    decimal newMTMNetPandL=0;

                    // Equal bought and sold quantities mean a flat position: no open MTM, and net
                    // P&L is the booked amount alone.
                    if (boughtQty == soldQty)
                    {
                        newMTM = 0;
                        newMTMNetPandL = BookedPandL;
                    }
                    else
                    {
                        // Booked P&L is subtracted here and added back below, so net P&L is netpos
                        // * (ltp - Open_Avg) * units. Example: netpos 10, ltp 105, Open_Avg 100,
                        // units 1, booked 20 give MTM 30 and net P&L 50.
                        newMTM = (netpos * (ltp - Open_Avg) * units)-BookedPandL;
                        newMTMNetPandL = newMTM + BookedPandL;
                    }
                    fgcIntradayPosition.SetData(row, fgcIntradayPosition.ColumnCollection.IndexOf("MTM"), newMTM.ToString(a_rec.GetDisplayformat()));
                    fgcIntradayPosition.SetData(row, fgcIntradayPosition.ColumnCollection.IndexOf("MktValue"), mktVal.ToString(a_rec.GetDisplayformat()));
                    fgcIntradayPosition.SetData(row, fgcIntradayPosition.ColumnCollection.IndexOf("NetPandL"), newMTMNetPandL.ToString(a_rec.GetDisplayformat()));
                    // NEWMTM shows the same value as NetPandL.
                    fgcIntradayPosition.SetData(row, fgcIntradayPosition.ColumnCollection.IndexOf("NEWMTM"), newMTMNetPandL.ToString(a_rec.GetDisplayformat()));
                    // Double values are formatted with the field's precision; other types are
                    // stored as received.
                    fgcIntradayPosition.SetData(row, colpos, a_fields.p_Data.GetType() == typeof(double) ? ((double)a_fields.p_Data).ToString((a_fields.SetGetPrecision)) : a_fields.p_Data);
                    fgcIntradayPosition.SetData(row, colltp, b_fields.p_Data.GetType() == typeof(double) ? ((double)b_fields.p_Data).ToString(b_fields.SetGetPrecision) : b_fields.p_Data);
                    if (a_fields.p_ShowIndicator && Visible && !fgcIntradayPosition.get_ColHidden(colpos))
                    {
                        CellColorBlink(row, fgcIntradayPosition.ColumnCollection.IndexOf("10"), a_fields.p_Indicator);
                    }

                    // Resetting the state keeps a repeated call for the same tick from adding its
                    // change to the totals twice.
                    a_fields.p_State = 0; //set state change to nochange
                    // Footer totals are running sums kept only in the label text; a label that
                    // fails to parse restarts from zero.
                    totMTMvalue = totMTMvalue + newMTM - oldMTM;
                    totNetPandL = totNetPandL + newMTMNetPandL - oldNetPandL;

                    SetValue_Color(totMTMvalue, ref lblTotMTM);
                    SetValue_Color(totNetPandL, ref lblNetPandL);
                    SetValue_Color(totNetPandL, ref lblNewMtmVal);
                }

                if (Visible)
                {
                    try
                    {
                        // Each visible update starts a fresh 2-second timer keyed by the record;
                        // the field keeps only the latest, and earlier timers stop themselves when
                        // they fire.
                        m_Timer = new CTimer(a_rec.p_Key, 2000);
                        m_Timer.Elapsed += new ElapsedEventHandler(OnTimer);
                        m_Timer.Start();
                    }
                    catch (Exception ee)
                    {
                        MessageBox.Show((MdiTrading.resources.GetString("message151")) + ee.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in intraday MTM Update:" + ex.Message);
            }
        }
        

        /// <summary>
        /// Sorting moves rows, so every record's row index and the position map must be rebuilt, or
        /// later updates would land on the wrong row.
        /// </summary>
        private void RowIdxSet_AfterSort(object sender, SortColEventArgs e)
        {
            SetRowIdx();
        }

        public void SetRowIdx()
        {
            // Row 0 is the header. Each Key cell must hold an integer present in m_arDispRecords,
            // or int.Parse or the lookup throws.
            for (int row = 1; row < fgcIntradayPosition.Rows; row++)
            {
                string value = fgcIntradayPosition.get_TextMatrix(row, fgcIntradayPosition.ColumnCollection.IndexOf("Key"));
                int currentKey = int.Parse(value);
                m_arDispRecords[currentKey].p_RowIndex = row;
                
                positionRowMap[GetPositionKey(row)] = row;
            }
            fgcIntradayPosition.Refresh();
        }

        /// <summary>
        /// Example: trade code "T1", venue "NSE", scrip "500" give "T1NSE500"; the parts are joined
        /// with no separator, trade code first, then venue, then scrip.
        /// </summary>
        private string GetPositionKey(int row)
        {
            string tc = fgcIntradayPosition.get_TextMatrix(row, fgcIntradayPosition.ColumnCollection.IndexOf("TradeCode"));
            string scripCode = fgcIntradayPosition.get_TextMatrix(row, fgcIntradayPosition.ColumnCollection.IndexOf("VenueScripCode"));
            string exchange = fgcIntradayPosition.get_TextMatrix(row, fgcIntradayPosition.ColumnCollection.IndexOf("VenueCode"));
            return tc + exchange + scripCode;
        }

        private void SetKeyEmpty()
        {
            for (int row = 1; row < fgcIntradayPosition.Rows; row++)
            {
                fgcIntradayPosition.SetData(row, fgcIntradayPosition.ColumnCollection.IndexOf("Key"), 0);
            }
        }
        
        #endregion

        /// <summary>
        /// System.Timers raises Elapsed on a pool thread, so the cell reset is posted to the UI
        /// thread with BeginInvoke. Stopping the sender makes each timer fire once.
        /// </summary>
        public void OnTimer(object sender, ElapsedEventArgs e)
        {
            try
            {
                CTimer _s = (CTimer)sender;
                _s.Stop();
                // A closed window has no handle left to post to.
                if (this.IsHandleCreated)
                {
                    TimerDelegate del = new TimerDelegate(OnTickTimer);
                    this.BeginInvoke(del, new object[] { _s.nTimerID });
                    _s.Dispose();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show((MdiTrading.resources.GetString("message152")) + exp.Message);
            }
        }
        /// <summary>
        /// Removes the arrow set by CellColorBlink. The record may be gone, or its row removed,
        /// since the timer started, hence both checks.
        /// </summary>
        public void OnTickTimer(int nIDEvent)
        {
            if (m_arDispRecords.ContainsKey(nIDEvent))
            {
                CiRecord a_rec = m_arDispRecords[nIDEvent];

                int a_row = a_rec.p_RowIndex;
                int a_col = 0;


                if (a_row >= fgcIntradayPosition.Rows)
                {
                    return;
                }
                CiField a_fields = a_rec.GetFieldByFid(10);
                a_col = fgcIntradayPosition.ColumnCollection.IndexOf(a_fields.p_Fid.ToString());
                if (a_fields.p_ShowIndicator && !fgcIntradayPosition.get_ColHidden(a_col))
                {
                    System.Drawing.Image t_Image = null;
                    CellRange t_Range = fgcIntradayPosition.GetCellRange(a_row, a_col, a_row, a_col);
                    t_Range.Image = t_Image;
                    t_Range.StyleNew.Display = DisplayEnum.TextOnly;
                }
            }
        }

        /// <summary>
        /// 'E' leaves the cell as is; 'U' and 'D' show a right-aligned arrow in place of the text
        /// until OnTickTimer restores the text.
        /// </summary>
        public void CellColorBlink(int a_rowNo, int a_colNo, char indicator)
        {
            System.Drawing.Image t_Image = null;
            if (indicator.Equals('E'))
            {
                return;
            }
            if (indicator.Equals('U'))
            {
                t_Image = Trading.Properties.Resources.Up_blue;
            }
            else if (indicator.Equals('D'))
            {
                t_Image = Trading.Properties.Resources.Down_red;
            }

            CellRange t_Range = fgcIntradayPosition.GetCellRange(a_rowNo, a_colNo, a_rowNo, a_colNo);
            t_Range.Image = t_Image;
            t_Range.StyleNew.Display = DisplayEnum.ImageOnly;
            t_Range.StyleNew.ImageAlign = ImageAlignEnum.RightCenter;
        }

  		private void IntradayPosition_FormClosing(object sender, FormClosingEventArgs e)
		{
			strCurrentExg = "";
			strCurrentScrip = "";
			StopSubscribe();
		}

		private void SaveSelection()
		{
            try
            {
                // Row 0 is the header and a negative value means no selection; either leaves the
                // saved selection unchanged.
                if (fgcIntradayPosition.RowSel <= 0) return;
                savedSelectData[0] = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "TradeCode").ToString();
                savedSelectData[1] = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode").ToString();
                savedSelectData[2] = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode").ToString();
                SaveScrollPosition();
            }
            catch (Exception exp)
            {
                Console.WriteLine(exp);
                // Errors are printed and rethrown, so btnSearch_Click stops before clearing the
                // grid.
                throw;
            }
		}

	

	   
        /// <summary>
        /// Decides whether an order passes the filter currently typed in the toolbar controls, not
        /// the stored m_OrderFilterClass. An empty or "ALL" value disables that criterion.
        /// </summary>
        public bool AllowUpdate(OrderInfo orderInfo)
        {
            #region INIT VALUES

            OrderFilterClass orderFilter = new OrderFilterClass();
            orderFilter.SetGetUserCode = cmbTradeCode.Text.Trim();
            orderFilter.SetGetExchange = venueCode;

            orderFilter.SetGetSymbol = tscmbSymbol.Text.Trim() == "ALL" ? "" : tscmbSymbol.Text;
            // This replaces the venueCode assigned above, so the exchange combo's text decides.
            orderFilter.SetGetExchange = tscmbExchange.Text.Trim() == "ALL" ? "" : tscmbExchange.Text;
            orderFilter.SetGetInstType = tscmbInstType.Text.Trim() == "ALL" ? "" : tscmbInstType.Text;
            orderFilter.SetGetScripCode = tscmbScripCode.Text.Trim() == "ALL" ? "" : tscmbScripCode.Text;
            orderFilter.SetGetSeries = tscmbSeries.Text.Trim() == "ALL" ? "" : tscmbSeries.Text;
            orderFilter.SetGetExpdate = tscmbExpDate.Text.Trim() == "ALL" ? "" : tscmbExpDate.Text;
            orderFilter.SetGetStrikePrice = tscmbStrike.Text.Trim() == "ALL" ? "" : tscmbStrike.Text;
            orderFilter.SetGetOptType = tscmbOptType.Text.Trim() == "ALL" ? "" : tscmbOptType.Text;
            orderFilter.SetGetDealerCode = txtDealerCode.Text.Trim();

            #endregion

            if (IsNotNullOrAll(orderFilter.SetGetUserCode))
            {
                if (orderFilter.SetGetUserCode != orderInfo.SetGetOrdering_client_id)
                {
                    return false;
                }
            }

            // Symbol, series, instrument type, expiry, strike and option type are checked only
            // when an exchange is chosen; scrip code and dealer code are never compared here.
            if (IsNotNullOrAll(orderFilter.SetGetExchange))
            {
                if (orderFilter.SetGetExchange != orderInfo.SetGetExchange)
                {
                    return false;
                }
                if (IsNotNullOrAll(orderFilter.SetGetSymbol))
                {
                    if (orderFilter.SetGetSymbol != orderInfo.SetGetLookup_symbol)
                    {
                        return false;
                    }
                }

                // NSE and BSE match on series alone; other exchanges match on instrument type and
                // then its contract fields.
                if (orderFilter.SetGetExchange == "NSE" || orderFilter.SetGetExchange == "BSE")
                {
                    if (IsNotNullOrAll(orderFilter.SetGetSeries))
                    {
                        if (orderFilter.SetGetSeries != orderInfo.SetGetSeries)
                        {
                            return false;
                        }
                    }
                }
                else if (IsNotNullOrAll(orderFilter.SetGetInstType))
                {
                    if (orderFilter.SetGetInstType != orderInfo.SetGetInstType)
                    {
                        return false;
                    }
                    if (orderFilter.SetGetInstType.StartsWith("FUT"))
                    {
                        if (IsNotNullOrAll(orderFilter.SetGetExpdate))
                        {
                            // For futures the filter text is upper-cased before comparing with the
                            // order's expiry in upper-case ddMMMyy; the option branch compares it
                            // as typed.
                            if (orderFilter.SetGetExpdate.ToUpper() != GetFormattedDate(orderInfo.SetGetExpDate))
                            {
                                return false;
                            }
                        }
                    }
                    else
                    {
                        if (IsNotNullOrAll(orderFilter.SetGetExpdate))
                        {
                            if (orderFilter.SetGetExpdate != GetFormattedDate(orderInfo.SetGetExpDate))
                            {
                                return false;
                            }
                        }
                        // Unparsable strikes become 0. Both sides are compared at four decimals,
                        // so "100" matches 100.00.
                        double strikeval = 0f;
                        double strikeval1 = 0f;
                        double.TryParse(orderFilter.SetGetStrikePrice, out strikeval);
                        double.TryParse(orderInfo.SetGetStrikePrice.ToString(), out strikeval1);

                        if (IsNotNullOrAll(orderFilter.SetGetStrikePrice))
                        {
                            if (strikeval.ToString("0.0000") != strikeval1.ToString("0.0000"))
                            {
                                return false;
                            }
                        }
                        if (IsNotNullOrAll(orderFilter.SetGetOptType))
                        {
                            // The order's call/put code gets "E" appended, so "C" matches a filter
                            // of "CE".
                            if (orderFilter.SetGetOptType != (orderInfo.SetGetCallPut + "E"))
                            {
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// An unparsable date formats as DateTime.MinValue; a null date throws.
        /// </summary>
        private string GetFormattedDate(object date)
        {
            DateTime jdt = new DateTime();
            DateTime.TryParse(date.ToString(), out jdt);
            return jdt.ToString("ddMMMyy").ToUpper();
        }

        private bool IsNotNullOrAll(string text)
        {
            return (!string.IsNullOrEmpty(text) && text != "ALL");
        }

        /// <summary>
        /// The selection is saved before the grid is cleared. After a query, further searches are
        /// ignored for 3 seconds until SuspendTimer_Tick sets allowQuery again; userClicked is set
        /// even then, so activating the window repeats the search.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            userClicked = true;
            SaveSelection();

            if (!allowQuery)
            {
                return;
            }


            //REMOVE if current refreshing
            if (SuspendTimer != null)
            {
                SuspendTimer.Dispose();
            }

            //variable declarations
            string trdr_id1 = "";

            //assigning or initialising variable with default 
            fgcIntradayPosition.Rows = 1;
            lblTotBuyVal.Text = MdiTrading.strDigits;
            lblTotSellVal.Text = MdiTrading.strDigits;
            lblNetVal.Text = MdiTrading.strDigits;
            lblTotTrdVal.Text = MdiTrading.strDigits;
            lblTotNetPos.Text = "0";
            lblTotBoughtQnty.Text = "0";
            lblTotSoldQnty.Text = "0";
            // SelectedItem must not be null here, or ToString throws.
            venueCode = tscmbExchange.SelectedItem.ToString().Equals("ALL") ? "" : tscmbExchange.SelectedItem.ToString();
            trdr_id1 = cmbTradeCode.Text.Equals("ALL") ? "" : cmbTradeCode.Text.Trim();

            m_OrderFilterClass.SetGetUserCode = cmbTradeCode.Text.Trim();
            m_OrderFilterClass.SetGetExchange = venueCode;

            m_OrderFilterClass.SetGetSymbol = tscmbSymbol.Text.Trim() == "ALL" ? "" : tscmbSymbol.Text;
            m_OrderFilterClass.SetGetExchange = tscmbExchange.Text.Trim() == "ALL" ? "" : tscmbExchange.Text;
            m_OrderFilterClass.SetGetInstType = tscmbInstType.Text.Trim() == "ALL" ? "" : tscmbInstType.Text;
            m_OrderFilterClass.SetGetScripCode = tscmbScripCode.Text.Trim() == "ALL" ? "" : tscmbScripCode.Text;
            m_OrderFilterClass.SetGetSeries = tscmbSeries.Text.Trim() == "ALL" ? "" : tscmbSeries.Text;
            m_OrderFilterClass.SetGetExpdate = tscmbExpDate.Text.Trim() == "ALL" ? "" : tscmbExpDate.Text;
            m_OrderFilterClass.SetGetStrikePrice = tscmbStrike.Text.Trim() == "ALL" ? "" : tscmbStrike.Text;
            m_OrderFilterClass.SetGetOptType = tscmbOptType.Text.Trim() == "ALL" ? "" : tscmbOptType.Text;
            m_OrderFilterClass.SetGetDealerCode = txtDealerCode.Text.Trim();

            SuspendTimer = new System.Windows.Forms.Timer();
            SuspendTimer.Enabled = true;
            SuspendTimer.Interval = 3000;
            SuspendTimer.Start();
            SuspendTimer.Tick += new EventHandler(SuspendTimer_Tick);
            allowQuery = false;
            setUserPosition(trdr_id1, venueCode);

            //Enabling send mail option for user having fgcIntradayPosition.Rows > 1
            if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0 && frmMdi.setGetMailSentOption.Equals("True"))
            {
                // Mail is enabled only with rows, a current row, and the option string exactly
                // "True".
                mnuSendMail.Enabled = true;
            }
            else
            {
                mnuSendMail.Enabled = false;
            }
            if (fgcIntradayPosition.Rows > 1)
            {
                this.fgcIntradayPosition.Focus();
            }
        }

        /// <summary>
        /// A one-shot timer: it disposes itself and reopens searching.
        /// </summary>
        private void SuspendTimer_Tick(object sender, EventArgs e)
        {
            System.Windows.Forms.Timer tm = (System.Windows.Forms.Timer)sender;
            tm.Dispose();
            allowQuery = true;
            SuspendTimer = null;
        }

        private void txtUser_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.btnSearch_Click(null, null);
            }
        }

        private void btnBuy_Click(object sender, System.EventArgs e)
        {
            setOrderDetails("BUY", fgcIntradayPosition, 0, false);
        }

        private void btnSell_Click(object sender, System.EventArgs e)
        {
            setOrderDetails("SELL", fgcIntradayPosition, 0, false);
        }
        private void fgcIntradayPosition_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            GetTradeSummary();
        }

        /// <summary>
        /// Sends an order on the opposite side for the absolute net quantity. Example: NetPos -50
        /// gives BUY 50; zero sends nothing. The NetPos cell must hold a boxed decimal, or the cast
        /// throws.
        /// </summary>
        public void setSqrOff(C1FlexGridClassic fgcIntradayPosition)
        {
            if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0)
            {
                string strActside = "";
                string strprotype = "";
                decimal netqnty = 0;
                strprotype = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "ProductType").ToString();
                netqnty = (decimal)fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "NetPos");
                if (netqnty == 0)
                {
                    return;
                }
                else if (netqnty < 0)
                {
                    strActside = "BUY";
                }
                else
                {
                    strActside = "SELL";
                }
                netqnty = Math.Abs(netqnty);
                setOrderDetails(strActside, fgcIntradayPosition, netqnty, true);
            }
        }

        private void btnSqrOff_Click(object sender, System.EventArgs e)
        {
            setSqrOff(fgcIntradayPosition);
        }


		/// <summary>
		/// Square-off needs a non-zero net position and either an INTRADAY product or online mode
		/// active. With no rows or no current row the buttons keep their state.
		/// </summary>
		public void enableSqrOffBtn(C1FlexGridClassic fgcIntradayPosition)
		{
			if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0)
			{
                string strprotype = "";
                decimal netqnty = 0;
                strprotype = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "ProductType").ToString();
                netqnty = (decimal)fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "NetPos");
                if (strprotype.Trim().Equals("INTRADAY") || frmMdi.SetOnlineactive.ToString().ToUpper().Equals("TRUE"))
                {
                    if (netqnty != 0)
                    {
                        btnSqrOff.Enabled = true;
                        mnuSqrOff.Enabled = true;
                        return;
                    }
                }
                btnSqrOff.Enabled = false;
                mnuSqrOff.Enabled = false;				
			}
		}

		private void fgcIntradayPosition_Click(object sender, EventArgs e)
		{
			enableSqrOffBtn(fgcIntradayPosition);
		}

		private void fgcIntradayPosition_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
				enableSqrOffBtn(fgcIntradayPosition);
		}

		private void GetTradeSummary()
		{
			if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.RowSel > 0)
			{
                SelectedSymbol selectedSymbol = new SelectedSymbol();
				string strScripCode, exgCode;

				strScripCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode").ToString();
				exgCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode").ToString();
                // An exchange missing from CurrentExchanges opens no summary. a_ExgHelper is a
                // shared field overwritten here.
                if (MdiTrading.CurrentExchanges.ContainsKey(exgCode))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[exgCode];
                }
                else
                {
                    return;
                }
                selectedSymbol = a_ExgHelper.GetSymbolDetails(strScripCode);
                selectedSymbol.strProductType = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "ProductType").ToString().Trim();
                selectedSymbol.strUserCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "TradeCode").ToString().Trim();

               frmMdi.OnTradeSummary(selectedSymbol);
			}
		}

		/// <summary>
		/// Returns an empty SelectedSymbol when no row is current, but null when the row's exchange
		/// is unknown; callers must handle both.
		/// </summary>
		public SelectedSymbol GetIntraDaySymbol()
		{
            SelectedSymbol selectedSymbol = new SelectedSymbol();
			if (fgcIntradayPosition.Rows > 1 && fgcIntradayPosition.Row > 0)
			{
                string strScripCode, productType, exgCode;
				strScripCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueScripCode").ToString();
				exgCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "VenueCode").ToString();
				productType = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "ProductType").ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(exgCode))
                {
                    a_ExgHelper = MdiTrading.CurrentExchanges[exgCode];
                }
                else
                {
                    return null;
                }
                selectedSymbol = a_ExgHelper.GetSymbolDetails(strScripCode);
				selectedSymbol.strUserCode = fgcIntradayPosition.GetData(fgcIntradayPosition.RowSel, "TradeCode").ToString();
				selectedSymbol.strProductType = productType;
			}
            return selectedSymbol;
        }

		private void fgcIntradayPosition_Enter(object sender, EventArgs e)
		{

		}

		private void IntradayPosition_Leave(object sender, EventArgs e)
		{
		}

		private void IntradayPosition_Deactivate(object sender, EventArgs e)
		{
			IsActiveIntraDay = false;
		}

        private void IntradayPosition_Activate(object sender, EventArgs e)
        {
            // After the first user search, each activation repeats it, subject to the 3-second
            // wait.
            if (userClicked)
            {
                btnSearch_Click(null, null);
            }

            IsActiveIntraDay = true;
            if (IsActiveIntraDay)
            {
                // A cascade workspace registers this form as the docked instance, any other style
                // as the main one.
                if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                {
                    frmMdi.m_IntradayPosition = this;
                }
                if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    frmMdi.m_DockIntradayPosition = this;
                }
            }
        }
        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {

        }
        private void fieldChooserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            saveandrestre = new SaveAndRestore3();
            AddRemoveCols GridNametoSetIndex = new AddRemoveCols();
            GridNametoSetIndex.AddColumnToList(this, ref fgcIntradayPosition, ref m_WidthDict, saveandrestre);
        }

        private void saveCurrentStatusToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string wrkSpcLevelName = "";
            C1FlexGridClassic secondGrid = null;
            saveandrestre = new SaveAndRestore3();
            // The workspace name is passed only for cascade style.
            if (pWrkSpc != null && pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                wrkSpcLevelName = pWrkSpc.m_wrkSpcName;
            }
            saveandrestre.Save(this, fgcIntradayPosition, secondGrid, false, wrkSpcLevelName);
            saveandrestre.CloseFile();
        }

        private void colorFontSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool isPanel = false;
            ColorFontSettings clr = new ColorFontSettings(ref fgcIntradayPosition, isPanel);
            clr.ColorFontSetFormName(this, false);
            clr.ShowDialog();
        }
        private void colorFontSettingsToolStripMenuItem_Panel_Click(object sender, EventArgs e)
        {
            FontDialog fntDlg = new FontDialog();
            fntDlg.ScriptsOnly = true;
            fntDlg.ShowEffects = false;
            if (fntDlg.ShowDialog() == DialogResult.OK)
            {
                saveandrestre = new SaveAndRestore3();
                panelTotal.Font = fntDlg.Font;
                saveandrestre.setPanelDtls(panelTotal);
                saveandrestre.CloseFile();
            }
        }
        private void SetIntradayPanel()
        {
            string name = null;
            float size = 0;
            bool bold = false;
            bool italic = false;
            saveandrestre = new SaveAndRestore3();
            saveandrestre.LoadPanelFont(ref name, ref size, ref bold, ref italic);

            try
            {
                // Bold wins when both bold and italic are stored. A null name or a failing Font
                // constructor leaves the current font.
                if (name != null && bold.Equals(bool.Parse("True")))
                {
                    panelTotal.Font = new Font(name, size, FontStyle.Bold);
                }
                else if (name != null && italic.Equals(bool.Parse("True")))
                {
                    panelTotal.Font = new Font(name, size, FontStyle.Italic);
                }
                else if (name != null && bold.Equals(bool.Parse("False")) && italic.Equals(bool.Parse("False")))
                {
                    panelTotal.Font = new Font(name, size, FontStyle.Regular);
                }
            }
            catch
            {
            }
        }

        //********************** EXPORT TO EXCEL STARTS**************************
        private void ExporttoExcel(C1FlexGridClassic fgcGrid)
        {
            string fPath = "";
            SaveFileDialog svDlg = new SaveFileDialog();
            svDlg.AddExtension = true;
            svDlg.CheckPathExists = true;
            svDlg.Filter = "Excel Workbooks (*.xls) | *.xls";
            svDlg.OverwritePrompt = true;
            svDlg.FileName = "Intraday" + cmbTradeCode.Text;
            svDlg.Title = "Save Excel Formatted Report";
            if (fPath.Equals(""))
            {
                if (svDlg.ShowDialog() == DialogResult.OK)
                {
                    fPath = svDlg.FileName;
                }
                else
                {
                    // The save dialog can change the process's current directory, so it is
                    // restored to the application path after both cancel and save.
                    System.Environment.CurrentDirectory = MdiTrading.AppPath;
                    return;
                }
            }
            fgcGrid.SaveExcel(fPath, "Intradayposition", FileFlags.IncludeFixedCells);
            System.Environment.CurrentDirectory = MdiTrading.AppPath;
        }
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcIntradayPosition);
        }

        private void mnuFilterBy_Click(object sender, EventArgs e)
        {
            m_OrdFilterFrm = new OrderFilterForm(m_OrderFilterClass, frmMdi);
            m_OrdFilterFrm.cmbChanel.Enabled = false;
            m_OrdFilterFrm.cmbStatus.Enabled = false;
            m_OrdFilterFrm.cmbClientType.Enabled = false;
            m_OrdFilterFrm.cmbBuySell.Enabled = false;

            m_OrdFilterFrm.ShowDialog();

            if (m_OrdFilterFrm.isOk)
            {
                // Only exchange, symbol, trade code and dealer code are copied back to the
                // controls; the reload passes empty trader and venue arguments.
                m_OrdFilterFrm.gettFilterformData();
                setItemsInControls(m_OrderFilterClass);
                setUserPosition("", "");
            }
        }

        public void setItemsInControls(OrderFilterClass ordFilObj)
        {
            tscmbExchange.Text = ordFilObj.SetGetExchange;
            tscmbSymbol.Text = ordFilObj.SetGetSymbol;
            cmbTradeCode.Text = ordFilObj.SetGetUserCode;
            txtDealerCode.Text = ordFilObj.SetGetDealerCode;
        }

    }
}

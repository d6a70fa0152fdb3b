/*
 * Pushes live quote changes from a record into its market-watch grid row and adds newly selected
 * symbols to that grid. DoUpdate writes each changed field (state 1), or every field on a record's
 * first pass, then resets the field states and the initial flag so later ticks only rewrite fields
 * that change again. Up/down indicators are shown as cell images or foreground colours; the images
 * are cleared either straight away by OnTickWithoutTimer or 2 seconds later by a CTimer, whose
 * Elapsed handler marshals OnTickTimer onto the form's thread. The same pass also keeps the
 * heatmap dictionaries (keyed by RIC) up to date and raises price-alert popups. AddSelectedSymbols
 * checks for a duplicate RIC, stores the new record in m_arDispRecords under key Count+1, inserts
 * and fills a grid row, and then subscribes a RecordUpdater for it.
 */
#region USING DIRECTIVES

using System;
using System.Resources;
using System.Windows;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.IO;
using System.Xml.XPath;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using Excel = Microsoft.Office.Interop.Excel;

#endregion

namespace Trading
{
    public partial class Watch : MagicForm
    {   
        public void DoUpdate(Trading.CiRecord a_rec)
        {
            // Every cell write in this method targets the row index stored on the record when
            // AddSelectedSymbols inserted it.
            int nRow = a_rec.p_RowIndex;
            int nColIndex = 0;            
            nColIndex = 0;

            // Spread value is calculated for every record that carries an instrument type

            IList<CiField> arrList = a_rec.GetArrayList().Values;

            if (!string.IsNullOrEmpty(a_rec.p_instType))
            {
                // The FID 10 and FID 90 fields are kept in form-level fields and are the two
                // inputs to the Spread column.
                TTPrice = a_rec.GetFieldByFid(10);
                SpotPrice = a_rec.GetFieldByFid(90);
                double ExpValue = 0.0;
                // A record without a strike adds nothing to the spread; a non-numeric strike makes
                // Double.Parse throw.
                if (string.IsNullOrEmpty(a_rec.p_strikePrice))
                {
                    ExpValue = 0.0;
                }
                else
                {
                    ExpValue = Double.Parse(a_rec.p_strikePrice);
                }

                // The spread is recomputed only when at least one of the two prices changed since
                // the last pass. It is skipped while either price is still zero, so a half-loaded
                // quote never shows a spread.
                if (TTPrice.p_State == 1 || SpotPrice.p_State == 1)
                {
                    if (!((double)TTPrice.p_Data == 0) && (!((double)SpotPrice.p_Data == 0)))
                    {
                        // Each cell gets its own named style, keyed as RIC.column. An existing
                        // style is reused, so repeated ticks do not keep adding styles.
                        int a_column = fgcMarketAll.ColumnCollection.IndexOf("Spread");                        
                        C1.Win.C1FlexGrid.CellStyle cs = fgcMarketAll.GetCellStyle(nRow, a_column);
                        if (cs == null)
                        {
                            string key = a_rec.p_RIC + "." + a_column.ToString();
                            cs = fgcMarketAll.Styles.Add(key);
                        }
                        cs.Format = SpotPrice.SetGetPrecision;
                        fgcMarketAll.SetCellStyle(nRow, a_column, cs);
                        // Spread is the FID 10 price minus the FID 90 price plus the strike. For
                        // example, 105.50 - 100.00 + 2 gives 7.50, shown with the FID 90 field's
                        // precision format.
                        fgcMarketAll.SetData(nRow, a_column, (double)TTPrice.p_Data - (double)SpotPrice.p_Data + ExpValue);
                    }
                }
            }

            // Without the blink timer, images left on this row by the previous tick are cleared
            // before the new values and indicators are drawn. This call passes the row index as
            // the lookup key.
            if (BlinkTimer == false)
            {
                OnTickWithoutTimer(nRow);
            }

            for (int i = 0; i < arrList.Count; i++)
            {
                CiField a_field = arrList[i];
                // Only fields flagged as changed are redrawn, except on the record's first pass,
                // when all fields are written so the row starts out complete.
                if (a_field.p_State == 1 || a_rec.isInitial == true)
                {                    
                    nColIndex = fgcMarketAll.ColumnCollection.IndexOf(a_field.p_Fid.ToString());

                    // A field with no grid column gets -1 from IndexOf and is skipped; column 0 is
                    // skipped as well.
                    if (nColIndex < 1)
                    {
                        continue;
                    }
                    CellStyle cs = fgcMarketAll.GetCellStyle(nRow, nColIndex);
                    if (cs == null)
                    {
                        string key = a_rec.p_RIC + "." + nColIndex.ToString();
                        cs = fgcMarketAll.Styles.Add(key);
                    }
                    cs.Format = a_field.SetGetPrecision;
                    fgcMarketAll.SetCellStyle(nRow, nColIndex, cs);
                    // Numeric fields are written as text formatted with the field's precision
                    // string. With "0.00", 12.3456 becomes "12.35". Other fields are stored as
                    // they are.
                    fgcMarketAll.SetData(nRow,nColIndex, (a_field.setGetCheckNumeric == 1) ? ((double)a_field.p_Data).ToString(a_field.SetGetPrecision) : (a_field.p_Data));

                    // The heatmap bookkeeping sits in an empty catch, so a missing panel for this
                    // RIC or a bad value cannot stop the grid update or the alert check below.
                    try
                    {
                        //Heatmap Settings
                        if (arrList[i].p_Fid == 10)
                        {
                            decimal ltp = new decimal(0);
                            // The last price goes through the same formatted string as the grid
                            // cell, so the heatmap holds the rounded value; if TryParse fails, ltp
                            // stays 0.
                            decimal.TryParse(((double)a_field.p_Data).ToString(a_field.SetGetPrecision), out ltp);
                            heatmapltp[a_rec.p_RIC] = ltp;
                            // The heatmap label is stored as name, exchange and the literal 1,
                            // joined by '|'.
                            heatmapname[a_rec.p_RIC] = a_rec.p_strName + "|" + a_rec.p_Exchange + "|" + "1";
                            if (arrList[i].p_ShowIndicator == true)
                            {
                                // The RIC's heatmap panel blinks with the field's indicator, and a
                                // 2-second CTimer built on that panel is handed to OnTimerHeat.
                                heatmapblink(dictheatmapPanels[a_rec.p_RIC], arrList[i].p_Indicator.ToString(), a_rec.p_RIC);
                                try
                                {
                                    CTimer tmr = new CTimer(dictheatmapPanels[a_rec.p_RIC], 2000);
                                    tmr.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerHeat);
                                    tmr.Start();
                                }
                                catch { }
                            }
                        }
                        if (arrList[i].p_Fid == 12)
                        {
                            decimal per = new decimal(0);
                            // The FID 12 value picks the side of the heatmap. For example, -1.25
                            // is added to or updated in minusvalues and removed from
                            // positivevalues, so a RIC is in at most one of the two. An exact 0
                            // matches neither branch and leaves both dictionaries unchanged.
                            decimal.TryParse(((double)a_field.p_Data).ToString(a_field.SetGetPrecision), out per);
                            heatmapvalues[a_rec.p_RIC] = per;
                            if (per < 0)
                            {
                                if (minusvalues.ContainsKey(a_rec.p_RIC))
                                {
                                    minusvalues[a_rec.p_RIC] = per;
                                }
                                else
                                {
                                    minusvalues.Add(a_rec.p_RIC, per);
                                }
                                if (positivevalues.ContainsKey(a_rec.p_RIC))
                                {
                                    positivevalues.Remove(a_rec.p_RIC);
                                }
                            }
                            if (per > 0)
                            {
                                if (positivevalues.ContainsKey(a_rec.p_RIC))
                                {
                                    positivevalues[a_rec.p_RIC] = per;
                                }
                                else
                                {
                                    positivevalues.Add(a_rec.p_RIC, per);
                                }
                                if (minusvalues.ContainsKey(a_rec.p_RIC))
                                {
                                    minusvalues.Remove(a_rec.p_RIC);
                                }
                            }
                            // Recolouring and reordering happens only while the heatmap view is
                            // on; the dictionaries are kept current either way.
                            if (heatmap == true)
                            {
                                changecolorandreorganize();
                            }
                        }
                    }
                    catch { }

                    // Indicators are drawn only while the form is visible. Hidden columns get no
                    // blink, but the FID 10 arrow next to the symbol is still set.
                    if (a_field.p_ShowIndicator == true && Visible == true)
                    {
                        if (!(fgcMarketAll.get_ColHidden(nColIndex)))
                        {
                            // The connection setting chooses between an up/down image in the cell
                            // and a change of the cell's text colour.
                            if (MdiTrading.m_ConnSettingsReader.b_ForeColor == false)
                            {
                                CellColorBlink(nRow, nColIndex, a_field.p_Indicator);
                            }
                            else
                            {
                                ForeColorBlink(nRow, nColIndex, a_field.p_Indicator);
                            }
                        }

                        if (a_field.p_Fid == 10)
                        {
                            SetIndicatorImage(nRow, a_field.p_Indicator);
                        }
                    }


                    // Resetting the state marks the field as drawn, so the next tick skips it
                    // unless new data sets it to 1 again.
                    arrList[i].p_State = 0;
                }

                //Alert
                if (MdiTrading.DicAlert.ContainsKey(a_rec.p_strScripcode))
                    MdiTrading.DicAlert[a_rec.p_strScripcode].AlertCheck(a_rec, arrList[i]);
            }

            // Clearing the flag after the loop means only this first pass writes unchanged fields.
            a_rec.isInitial = false;

            // Both flags set means a triggered alert has not been shown yet. StopAlert is cleared
            // at once so the popup and icon refresh happen only once per trigger.
            if ((a_rec.p_SetAlert) && (a_rec.p_StopAlert))
            {
                MsgStruct msg = new MsgStruct();
                a_rec.p_StopAlert = false;
                fgcMarketAll.SetCellImage(a_rec.p_RowIndex, fgcMarketAll.ColumnCollection.IndexOf("Alert"), SetIconAlertResearchDesk(a_rec));

                if (MdiTrading.PopupStyle.Contains("Alert"))
                {
                    //PopUp will open based on Alert                    
                    string AlertText = "";
                    // Alert fields 10, 7 and 9 pick the price label; any other field leaves the
                    // text starting with the record name.
                    switch (a_rec.p_AlertField)
                    {
                        case 10: AlertText = " " + MdiTrading.resources.GetString("LT Price of") + " "; break;
                        case 7: AlertText = " " + MdiTrading.resources.GetString("BB Price of") + " "; break;
                        case 9: AlertText = " " + MdiTrading.resources.GetString("BS Price of") + " "; break;
                    }
                    AlertText += a_rec.p_strName;
                    // Conditions E, G and L add the comparison wording; an unknown code adds none.
                    switch (a_rec.p_Alert)
                    {
                        case "E": AlertText += " " + MdiTrading.resources.GetString("is Equal To") + " "; break;
                        case "G": AlertText += " " + MdiTrading.resources.GetString("is Greater Than") + " "; break;
                        case "L": AlertText += " " + MdiTrading.resources.GetString("is Less Than") + " "; break;
                    }
                    // The threshold is always shown with two decimals, so 250 appears as "250.00".
                    // The value of record field 22 follows it and is also stored as the alert
                    // time.
                    AlertText += a_rec.p_AlertValue.ToString("0.00") + " - " + a_rec.GetFieldDataByIndex(22);
                    msg.Msg = AlertText;
                    msg.MsgTitle = MdiTrading.resources.GetString("Alert");
                    a_rec.p_AlertTime = a_rec.GetFieldDataByIndex(22);
                    pWrkSpc.m_frmMdi.ShowPopUpNotify(msg);
                }
            }

            // The delayed clear applies only in image mode. Each update starts a 2-second CTimer
            // tagged with the record key, and OnTimer later removes this tick's images.
            if ((this.Visible == true && BlinkTimer == true) && MdiTrading.m_ConnSettingsReader.b_ForeColor == false)
            {
                try
                {
                    CTimer tmr = new CTimer(a_rec.p_Key, 2000);
                    tmr.Elapsed += new System.Timers.ElapsedEventHandler(OnTimer);
                    tmr.Start();
                }
                catch (Exception e)
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message151") + e.Message );
                }
            }
        }

        /// <summary>
        /// Runs when a CTimer started by DoUpdate elapses. It stops the timer so it fires once,
        /// then queues OnTickTimer with the timer's ID (the record key) through BeginInvoke,
        /// because grid cells must be changed on the form's own thread. The form is checked as not
        /// disposed before BeginInvoke is called.
        /// </summary>
        public void OnTimer(Object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                CTimer tmr = (CTimer)sender;
                tmr.Stop();
                if (IsDisposed == false)
                {
                    TimerDelegate d = new TimerDelegate(OnTickTimer);
                    this.BeginInvoke(d, new object[] { tmr.nTimerID });
                    tmr.Dispose();
                }
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message152")  + ex.Message);
            }
        
        }

        /// <summary>
        /// Looks up the record by its key and removes the image from every visible
        /// indicator-flagged field column of its row. Keys that were not found, for example after a
        /// record was removed, are ignored.
        /// </summary>
        public void OnTickTimer(Int32 nIDEvent)
        {
            if (m_arDispRecords.ContainsKey(nIDEvent))
            {
                CiRecord a_rec = m_arDispRecords[nIDEvent];
                int rowIndex = a_rec.p_RowIndex;                
                int a_ColIndex = 0;
                CiField a_Field;
                IList<CiField> arrList = a_rec.GetArrayList().Values;
                for (int i = 0; i < arrList.Count; i++)
                {
                    a_Field = arrList[i];
                    a_ColIndex = fgcMarketAll.ColumnCollection.IndexOf(a_Field.p_Fid.ToString());

                    // Fields with no column return -1 and are skipped before get_ColHidden is
                    // asked about them.
                    if ((a_Field.p_ShowIndicator == true) && a_ColIndex >= 0 && !(fgcMarketAll.get_ColHidden(a_ColIndex)))
                    {
                        Image a_UpDownImage = null;
                        C1.Win.C1FlexGrid.CellRange a_cr = fgcMarketAll.GetCellRange(rowIndex, a_ColIndex, rowIndex, a_ColIndex);
                        a_cr.Image = a_UpDownImage;
                    }
                }
            }
        }

        /// <summary>
        /// Clears images on the whole row, from column 1 to the last column, by assigning rngImg to
        /// the range. The Alert and corporate icons are read first and written back afterwards, so
        /// only the blink images are lost.
        /// </summary>
        public void OnTickWithoutTimer(Int32 nIDEvent)
        {
            if (m_arDispRecords.ContainsKey(nIDEvent))
            {
                Img1 = fgcMarketAll.GetCellImage(nIDEvent, fgcMarketAll.ColumnCollection.IndexOf("Alert"));
                Img2 = fgcMarketAll.GetCellImage(nIDEvent, fgcMarketAll.ColumnCollection.IndexOf("corporate"));

                C1.Win.C1FlexGrid.CellRange rng = fgcMarketAll.GetCellRange(nIDEvent, 1, nIDEvent, (fgcMarketAll.ColumnCollection.Count - 1));
                rng.Image = rngImg;

                fgcMarketAll.SetCellImage(nIDEvent, fgcMarketAll.ColumnCollection.IndexOf("Alert"), Img1);
                fgcMarketAll.SetCellImage(nIDEvent, fgcMarketAll.ColumnCollection.IndexOf("corporate"), Img2);
            }
        }

        /// <summary>
        /// Shows an up or down image at the right of the cell, taken from the classic or the newer
        /// image set. 'E' leaves the cell as it is, and 'Z' also clears its text. Any other
        /// character falls through with a null image, which removes the current one.
        /// </summary>
        public void CellColorBlink(int a_rowNo, int a_colNo, char indicator)
        {
            Image a_UpDownImage = null;
            if (indicator.Equals('E') || indicator.Equals('Z'))
            {
                if (indicator.Equals('Z'))
                {
                    fgcMarketAll.set_TextMatrix(a_rowNo, a_colNo, null);
                }
                return;
            }
            else if (indicator.Equals('U'))
            {
                if (b_isClassic == true)
                    a_UpDownImage = Trading.Properties.Resources.Up_ClassicBlue;
                else
                    a_UpDownImage = Trading.Properties.Resources.Up_blue;
            }
            else if (indicator.Equals('D'))
            {
                if (b_isClassic == true)
                    a_UpDownImage = Trading.Properties.Resources.Down_ClassicRed;
                else
                    a_UpDownImage = Trading.Properties.Resources.Down_red;
            }
            C1.Win.C1FlexGrid.CellRange a_cr = fgcMarketAll.GetCellRange(a_rowNo, a_colNo, a_rowNo, a_colNo);
            a_cr.Image = a_UpDownImage;
            // Graphical display with right-centre alignment places the arrow next to the value
            // instead of replacing it.
            a_cr.StyleNew.Display = C1.Win.C1FlexGrid.DisplayEnum.Graphical;
            a_cr.StyleNew.ImageAlign = C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter;
        }

        /// <summary>
        /// Colour-mode counterpart of CellColorBlink. 'Z' resets the text to black and 'E' changes
        /// nothing. Up and down colours come from settings stored as ARGB integers; for example,
        /// -65536 gives opaque red. Unknown characters leave the colour as it is.
        /// </summary>
        public void ForeColorBlink(int a_rowNo, int a_colNo, char indicator)
        {            
            if (indicator.Equals('E') || indicator.Equals('Z'))
            {
                if (indicator.Equals('Z'))
                {
                    fgcMarketAll.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a_rowNo, a_colNo, Color.Black);
                }
                return;
            }
            else if (indicator.Equals('U'))
            {
                fgcMarketAll.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a_rowNo, a_colNo, 
                    Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MktUpDownColor["MarketUp"])));
            }
            else if (indicator.Equals('D'))
            {
                fgcMarketAll.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, a_rowNo, a_colNo,
                    Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MktUpDownColor["MarketDown"])));
            }
        }

        /// <summary>
        /// Puts a trend arrow on the DisplaySymbol cell for FID 10 indicators E, U and D. Any other
        /// character, including 'Z', keeps the previous arrow.
        /// </summary>
        public void SetIndicatorImage(int a_rowNo, char indicator)
        {           
            if (indicator.Equals('E'))
            {
                System.Drawing.Image a_UpDownImage = Trading.Properties.Resources.normalarrow;
                fgcMarketAll.SetCellImage(a_rowNo, fgcMarketAll.ColumnCollection.IndexOf("DisplaySymbol"), a_UpDownImage);
            }
            else if (indicator.Equals('U'))
            {
                System.Drawing.Image a_UpDownImage = Trading.Properties.Resources.uparrow;
                fgcMarketAll.SetCellImage(a_rowNo, fgcMarketAll.ColumnCollection.IndexOf("DisplaySymbol"), a_UpDownImage);
            }
            else if (indicator.Equals('D'))
            {

                System.Drawing.Image a_UpDownImage = Trading.Properties.Resources.downarrow1;
                fgcMarketAll.SetCellImage(a_rowNo, fgcMarketAll.ColumnCollection.IndexOf("DisplaySymbol"), a_UpDownImage);
            }
        }

        private void btnAddSymbol_Click(object sender, EventArgs e)
        {
            // When the CM-exchange flag is set, the picker opens for "NSE"; otherwise the
            // instrument picker is used.
            if (MdiTrading.m_bCMExchange == true)
            {
                AddSymbols("NSE");
                return;
            }
            AddInstruments();
        }

        public override void AddSelectedSymbols(SelectedSymbol a_Symbol)
        {
            string a_ScripCode = "";
        
            // Both the application-wide and the form-level changed flags are set before any
            // validation, so even a rejected symbol marks the watch as modified.
            MdiTrading.changed = true;
            IsChanged = true;
            System.Drawing.Image _sound = Trading.Properties.Resources.sound;

            CiRecord a_DispRecord;

            // The exchange must appear in both the current and the full exchange lists; otherwise
            // the symbol is dropped silently. Both helpers stay in form fields for later use.
            if (MdiTrading.CurrentExchanges.ContainsKey(a_Symbol.strExchange))
                a_ExgHelper = MdiTrading.CurrentExchanges[a_Symbol.strExchange];
            else
                return;

            if (MdiTrading.AllExchanges.ContainsKey(a_Symbol.strExchange))
                a_ExgHelperAll = MdiTrading.AllExchanges[a_Symbol.strExchange];
            else
                return;

            CiRecord a_rec = new CiRecord(a_Symbol.strSymbol);
            a_rec.p_Exchange = a_Symbol.strExchange;
            a_rec.p_instType = a_Symbol.strInstType;
            a_rec.p_expDate = a_Symbol.strExpDate;
            a_rec.p_strikePrice = a_Symbol.strStrike;
            a_rec.p_optType = a_Symbol.strOptType;
            a_rec.p_strSeries = a_Symbol.strSeries;
            a_rec.p_isSpread = a_ExgHelper.GetIsSpread(a_rec);
            a_ScripCode = a_ExgHelper.GetScripCode(a_Symbol);
            // GetRIC fills in the record's RIC and scrip code from the fields set above. An empty
            // scrip code means the lookup failed, and nothing is added.
            a_ExgHelper.GetRIC(ref a_rec, "FD");

            if (a_rec.p_strScripcode.Equals(""))
                return;

            bool blShowComment = false;
            blShowComment = ExchangeHelper.ShowComment(a_rec.p_Exchange, a_ScripCode);

            a_rec.p_SetComments = blShowComment;
        
            
            // check whether the selected symbol already exists in list
            // if so display the instrument in foreground and return            
            bool blidentfy = false;
            // Records are keyed from 1 to Count, so they are walked by key. A record with the same
            // RIC is focused and selected instead of being added twice.
            for (int i = 1; i <= m_arDispRecords.Count; i++)
            {                
                a_DispRecord = m_arDispRecords[i];
                if (a_DispRecord != null)
                {
                    if (a_DispRecord.p_RIC == a_rec.p_RIC)
                    {
                        blidentfy = true;
                        fgcMarketAll.Focus();
                        fgcMarketAll.Select(a_DispRecord.p_RowIndex, 0);
                        break;
                    }
                }
            }            
            // The row limit only blocks genuinely new symbols; selecting a duplicate still just
            // refocuses it.
            if ((m_arDispRecords.Count >= Max_Rows) && (blidentfy == false))
            {
                MessageBox.Show(MdiTrading.resources.GetString("message20") + " " + Max_Rows + " " + MdiTrading.resources.GetString("rows are allowed"), MdiTrading.resources.GetString("message33"),
                      MessageBoxButtons.OK, MessageBoxIcon.Warning,
                      MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }

            if (blidentfy == false)
            {
                // Using Count+1 as the key keeps the keys contiguous, which the scan above and
                // p_Key rely on; p_Key is set equal to this key just below.
                m_arDispRecords.Add(m_arDispRecords.Count + 1, a_rec);
                // FO exchanges reveal the FAO columns once per form, unless a custom market-watch
                // layout is active.
                if (a_ExgHelper.SetGetExgType.Equals("FO") && ((b_FaoColumnsView == false) && (pWrkSpc.m_bCustomMF == false)))
                {                  

                    ShowFAOColumns(a_ExgHelper.SetGetExgName);
                    b_FaoColumnsView = true;
                }  
                a_rec.p_Key = m_arDispRecords.Count;
                int nRow;
                
                // Insert Row Index
                if (fgcMarketAll.Row > 0 && fgcMarketAll.Rows > 1)
                {
                    nRow = fgcMarketAll.Row + 1;
                }
                else
                {
                    nRow = m_arDispRecords.Count;
                }

                a_rec.p_RowIndex = nRow;
                // LoadFIDs creates the record's fields from the configured watch FID list, and the
                // loop near the end copies those fields into the grid.
                a_rec.LoadFIDs(MdiTrading.WatchFid);
                string symbolName = a_rec.p_strName;
                Symbol symbol = a_ExgHelper.GetSymbol(symbolName);
                int decimalvalue = 0;
                string decimalLocater = symbol.DecimalLocator.ToString();
                for (int l = 0; l < decimalLocater.Length - 1; l++)
                {
                    if (decimalLocater[1].ToString() == "0")
                    {
                        decimalvalue++;
                    }
                }
                a_rec.setVenueDisplayFormat = decimalvalue;
                a_rec.SetFieldDisplayFormat();

                string ScripType = CommonModule.GetScripType(a_ExgHelper.GetScripType(a_rec.p_strScripcode));

                SortedList<Int32, CiField> mlist = a_rec.GetArrayList();
                // The empty row must exist before any set_TextMatrix call on nRow.
                fgcMarketAll.AddItem("", nRow);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), a_rec.p_strName);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("Series"), a_rec.p_strSeries);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("Key"), a_rec.p_Key.ToString());
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("RIC"), a_rec.p_RIC);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("Exchange"), a_rec.p_Exchange.ToString());
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("instType"), a_rec.p_instType);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("ScripType"), ScripType);
                // An empty expiry is written as null so the cell shows blank.
                if (a_rec.p_expDate == "")
                {
                    fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("expDate"), null);
                }
                else
                {
                    fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("expDate"), a_rec.p_expDate);
                }
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("strike"), a_rec.p_strikePrice);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("optType"), a_rec.p_optType);
                fgcMarketAll.SetCellImage(nRow, fgcMarketAll.ColumnCollection.IndexOf("corporate"), setCorpIcon(a_rec));
                fgcMarketAll.SetCellImage(nRow, fgcMarketAll.ColumnCollection.IndexOf("Alert"), SetIconAlertResearchDesk(a_rec));
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("Pivot"), a_rec.p_Pivot);
                if (!string.IsNullOrEmpty(a_rec.p_Margin))
                {
                    fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("Margin"), Convert.ToDouble(a_rec.p_Margin).ToString("0.00"));
                }
                if (!string.IsNullOrEmpty(a_rec.p_AppSpan))
                {
                    fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("AprxSpanMargin"), Convert.ToDouble(a_rec.p_AppSpan).ToString("0.00"));
                }
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("MarketType"), "Normal");
                // The returned array is read at positions 0 to 3 for the trade symbol, display
                // symbol, Arabic name and English name.
                string[] SymbolSecurityArray = a_ExgHelper.GetSymbolInfo(a_rec);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("TradeSymbol"), SymbolSecurityArray[0]);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("DisplaySymbol"), SymbolSecurityArray[1]);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("SymbolNameInArabic"), SymbolSecurityArray[2]);
                fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("SymbolNameInEnglish"), SymbolSecurityArray[3]);
                
                // Colour settings hold ARGB integers as strings. The exchange colour is applied to
                // the symbol cell, and a trade-to-trade series colours the Series cell. If
                // OverrideExchangeColor is "TRUE" in any case, the trade-to-trade colour also
                // replaces the exchange colour on the symbol cell.
                if (a_ExgHelperAll != null)
                {
                    if (!string.IsNullOrEmpty(a_ExgHelperAll.SetExchangeColor))
                    {
                        fgcMarketAll.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, nRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), nRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), Color.FromArgb(int.Parse(a_ExgHelper.SetExchangeColor)));
                    }
                    if (!string.IsNullOrEmpty(a_rec.p_strSeries))
                    {
                        TrdTTrd = a_ExgHelper.GetTradetoTradeSeries();
                        if (TrdTTrd != null && TrdTTrd.Contains(a_rec.p_strSeries))
                        {
                            if (!string.IsNullOrEmpty(a_ExgHelperAll.SetTradetoTradeColor))
                            {
                                fgcMarketAll.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, nRow, fgcMarketAll.ColumnCollection.IndexOf("Series"), nRow, fgcMarketAll.ColumnCollection.IndexOf("Series"), Color.FromArgb(int.Parse(a_ExgHelper.SetTradetoTradeColor)));
                                if (MdiTrading.m_ConnSettingsReader.OverrideExchangeColor.ToUpper().Equals("TRUE"))
                                {
                                    fgcMarketAll.set_Cell(C1.Win.C1FlexGrid.Classic.CellPropertySettings.flexcpForeColor, nRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), nRow, fgcMarketAll.ColumnCollection.IndexOf("symbolMarketAll"), Color.FromArgb(int.Parse(a_ExgHelper.SetTradetoTradeColor)));
                                }
                            }
                        }
                    }
                }

                if (a_ExgHelper != null)
                {
                    DataRow r = a_ExgHelper.GetEachRow(a_rec.p_strScripcode);

                    // Outside INDIA only the Arabic name is copied. For INDIA, the fund fields Nav
                    // and Navdate go into the columns named "92" and "37".
                    if (!(MdiTrading.m_ConnSettingsReader.strCountry.Equals("INDIA")))
                    {
                        if (r != null)
                        {
                            fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("SymbolNameARB"), CommonModule.GetVal(r, "SymbolNameARB", r.Table).ToString());
                        }
                    }
                    else
                    {
                        if (r != null)
                        {
                            fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("CompanyName"), CommonModule.GetVal(r, "SecurityName", r.Table).ToString());
                            fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("Amccode"), CommonModule.GetVal(r, "Amccode", r.Table).ToString());
                            fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("92"), CommonModule.GetVal(r, "Nav", r.Table).ToString());
                            fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("37"), CommonModule.GetVal(r, "Navdate", r.Table).ToString());
                            fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("CategoryCode"), CommonModule.GetVal(r, "CATEGORYCODE", r.Table).ToString());
                        }
                    }
                    if (r != null)
                    {
                        fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("CompanyName"), CommonModule.GetVal(r, "SecurityName", r.Table).ToString());
                        fgcMarketAll.set_TextMatrix(nRow, fgcMarketAll.ColumnCollection.IndexOf("ISIN"), CommonModule.GetVal(r, "ISIN", r.Table).ToString());
                    }
                }

                
                // For NSEMF, FIDs 37 and 92 are skipped so the live field values do not overwrite
                // the Nav and Navdate just copied from the exchange row.
                foreach (int fids in mlist.Keys)
                {
                    if (a_rec.p_Exchange == "NSEMF")
                    {
                        switch (fids)
                        {
                            case 37:
                                continue;
                            case 92:
                                continue;
                        }
                    }
                    int fidIndex = fgcMarketAll.ColumnCollection.IndexOf(fids.ToString());
                    // Only FIDs whose column exists past column 0 are filled; IndexOf returns -1
                    // for the rest.
                    if (fidIndex < fgcMarketAll.Cols && fidIndex > 0)
                    {
                        fgcMarketAll.SetData(nRow, fidIndex, mlist[fids].p_Data);
                    }
                }
                // The record is linked to this form and handed to a new RecordUpdater. The heatmap
                // entry is created before Subscribe is called, and m_arUpdate keeps the updater
                // for the life of the row.
                SetRowIdx();                                                
                a_rec.SetDisplayForm(this);
                RecordUpdater a_rupd = new RecordUpdater();
                a_rupd.SetDisplayRecord(ref a_rec);
                createheatmap(a_rec);
                a_rupd.Subscribe();
                m_arUpdate.Add(a_rupd);
                // Focus goes to the heatmap panel while heatmap mode is on, and to the grid
                // otherwise; the new row is selected either way.
                if (heatmap == true)
                {
                    flp.Focus();
                }
                else
                {
                    fgcMarketAll.Focus();
                }
                fgcMarketAll.Select(nRow, 0);
            }
        }
        /// <summary>
        /// Removes every heatmap entry for the record's RIC and disposes its panel. If the RIC has
        /// no panel, the panel lookup fails and the empty catch also skips the positive and
        /// negative clean-up after it.
        /// </summary>
        private void removeheatmap(CiRecord rec)
        {
            try
            {
                heatmapvalues.Remove(rec.p_RIC);
                heatmapltp.Remove(rec.p_RIC);
                heatmapFODetails.Remove(rec.p_RIC);
                heatmapname.Remove(rec.p_RIC);
                heatmapcolor.Remove(rec.p_RIC);
                Panel p = dictheatmapPanels[rec.p_RIC];
                dictheatmapPanels.Remove(rec.p_RIC);
                heatmapPanels.Remove(p);
                p.Dispose();
                p = null;
                if (positivevalues.ContainsKey(rec.p_RIC))
                {
                    positivevalues.Remove(rec.p_RIC);
                }
                if (minusvalues.ContainsKey(rec.p_RIC))
                {
                    minusvalues.Remove(rec.p_RIC);
                }
            }
            catch { }
        }
    }
}

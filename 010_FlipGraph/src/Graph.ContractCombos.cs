/*
 * Builds an end-of-day price chart in the StockChartX control and drives the cascade of
 * contract-selection combo boxes that picks what to chart. Each handler looks up the
 * ExchangeHelper stored in MdiTrading.CurrentExchanges under the selected exchange text, and
 * returns early if that key is absent. A "CM" exchange uses the symbol, series and scrip-code
 * combos. Other exchanges use instrument type, then symbol, then expiry date, then strike and
 * option type, and the symbol and date cascades only run when the type is "FO". Every selection
 * handler clears the combos below it before refilling them, so a change higher up never leaves
 * stale dates or strikes behind. Return in most combos calls showChart, while other keys open the
 * dropdown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Trading;
using AxSTOCKCHARTXLib;
using STOCKCHARTXLib;

namespace FlipGraph
{
    public partial class Graph : MagicForm
    {
        #region END OF DAY
        /// <summary>
        /// Rebuilds the chart for a date range: checks the pickers, clears old series, lays out
        /// benchmark, symbol and volume panels, then starts the asynchronous EOD request. On any
        /// exception it shows message74 and re-enables btnRefresh.
        /// </summary>
        private void EndOfDayDisplay()
        {
            try
            {
                     //Earlier when we open the chart from the option watch,
                     //it is retaining the previous data. So first clear the
                     //earlier stock chart data and make ready to load the new
                     //stockchart data.
                    ncount = 0;
                    m_stockchart.RemoveAllSeries();
                    isZoom = false;

                    // Per-load fields are reset here, before the range check, so a rejected range
                    // still leaves them zeroed and the chart empty.
                    updateCount = 0;
                    serverError = false;
               
                    // The range is rejected when from is not strictly earlier than to, or when to
                    // is in the future. Two pickers set to the same instant fail the >= test, and
                    // the comparison includes time of day.
                    if(fromdateTimePicker.Value >= todateTimePicker.Value || todateTimePicker.Value > DateTime.Now)
                    {
				              System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message74"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions); 
                              return;
                    }
                    // Both bounds go to getScripEODAsync as yyyy-MM-dd strings, so any time part
                    // of the picker values is dropped here.
                    to = todateTimePicker.Value.ToString("yyyy-MM-dd");
                    from = fromdateTimePicker.Value.ToString("yyyy-MM-dd");

                    // Three panels are created in order, and their indices are kept in pu
                    // (benchmark), pl (symbol OHLC) and pv (volume) for the layout calls below.
                    pu = m_stockchart.AddChartPanel();

                    m_stockchart.AddSeries(m_Index + "-Bench mark.open", STOCKCHARTXLib.SeriesType.csLine, pu);
                    m_stockchart.AddSeries(m_Index + "-Bench mark.high", STOCKCHARTXLib.SeriesType.csLine, pu);
                    m_stockchart.AddSeries(m_Index + "-Bench mark.low", STOCKCHARTXLib.SeriesType.csLine, pu);
                    m_stockchart.AddSeries(m_Index + "-Bench mark.close", STOCKCHARTXLib.SeriesType.csLine, pu);
                    m_stockchart.set_SeriesColor(m_Index + ".close", ColorTranslator.ToOle(Color.Black));

                    //We use panel index for upcoming operations.
                    pl = m_stockchart.AddChartPanel();
                    
                    //Add some symbols to each panel.
                    //AddSeries receives 3 parameters: Symbol String, Series Type and Panel Index where the symbol is added
                    m_stockchart.AddSeries(m_stockchart.Symbol + ".open", STOCKCHARTXLib.SeriesType.csLine, pl);
                    m_stockchart.AddSeries(m_stockchart.Symbol + ".high", STOCKCHARTXLib.SeriesType.csLine, pl);
                    m_stockchart.AddSeries(m_stockchart.Symbol + ".low", STOCKCHARTXLib.SeriesType.csLine, pl);
                    m_stockchart.AddSeries(m_stockchart.Symbol + ".close", STOCKCHARTXLib.SeriesType.csLine, pl);


                    


                    // Volume is drawn as points in its own panel, with weight 5 so each point
                    // stays visible.
                    pv = m_stockchart.AddChartPanel(); // add a chart panel for Volume
                    m_stockchart.AddSeries(m_stockchart.Symbol + ".volume", STOCKCHARTXLib.SeriesType.csPoint, pv); // add some data to that panel

                    m_stockchart.set_SeriesColor(m_stockchart.Symbol + ".volume", ColorTranslator.ToOle(Color.Blue)); // make everything blue
                    m_stockchart.set_SeriesColor(m_stockchart.Symbol + ".close", ColorTranslator.ToOle(Color.Black));
                    m_stockchart.set_SeriesWeight(m_stockchart.Symbol + ".volume", 5); // change the weight of the series. 1 pixel normally.
                    // PanelY1 takes pixels, so the fraction is scaled by the control height: a
                    // 500-pixel chart puts the volume panel's top at 350.
                    m_stockchart.set_PanelY1(pv, (int)(m_stockchart.Height * .7)); // make the volume panel's main area go to 70% of the control height

                        

                     // With the benchmark on, the symbol panel starts at 30% of the height (150 of
                     // 500), leaving the top band for the benchmark panel. With it off, the panel
                     // starts at 0 and the benchmark close series is hidden.
                     if(chbBenchMark.Checked)
                     {
                        m_stockchart.set_PanelY1(pl, (int)(m_stockchart.Height * .3));
                        m_stockchart.set_SeriesVisible(m_Index + "-Bench mark.close", true);                                                                            
                     }
                     else
                     {
                        m_stockchart.set_PanelY1(pl, (int)(m_stockchart.Height * .0));
                        m_stockchart.set_SeriesVisible(m_Index + "-Bench mark.close", false);                                                                            
                     }
 			
                    //Call the Update method at the end to make the StockChart update its display with any new settings.
                    m_stockchart.Update();


            // The request is asynchronous, so this method does not wait for data. It uses the
            // m_Exchange and m_Symbol fields, not the combo values.
            websum.getScripEODAsync(m_Exchange, from, to, m_Symbol);  
            technicalAnalysisToolStripMenuItem.Visible = true;
            technicalAnalysisToolStripMenuItem1.Visible = true;
            addedIndicatorsToolStripMenuItem.Visible = true;

            // Puts the menus into historical mode: real-time X labels and the real-time menu items
            // are turned off, and the analysis and styling items are shown.
            m_stockchart.RealTimeXLabels = false;
            realTimeModeToolStripMenuItem.Enabled = false;
            realTimeModeToolStripMenuItem1.Enabled = false;
            upTickColorToolStripMenuItem.Enabled = true;
            downTickColorToolStripMenuItem.Enabled = true;
            stylesToolStripMenuItem.Visible = true;
            priceStyleToolStripMenuItem.Visible = true;
            tironeLevelsToolStripMenuItem.Visible = true;
            tironeLevelsToolStripMenuItem1.Visible = true;
            quadrantLinesToolStripMenuItem.Visible = true;
            quadrantLinesToolStripMenuItem1.Visible = true;
            raffRegressionToolStripMenuItem.Visible = true;
            raffRegressionToolStripMenuItem1.Visible = true;
            errorChannelsToolStripMenuItem.Visible = true;
            errorChannelsToolStripMenuItem1.Visible = true;
            priceStyleToolStripMenuItem1.Visible = true;
            priceStyleToolStripMenuItem.Visible = true;
            m_stockchart.RightDrawingSpacePixels = 0; 




                                
            }
            
            catch
            {
		 // Same message as the range check, so the user cannot tell a bad range from a failure.
		 // btnRefresh is re-enabled only on this path.
		 System.Windows.Forms.MessageBox.Show(MdiTrading.resources.GetString("message74"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error); 
                btnRefresh.Enabled = true;
            }

        }
        #endregion END OF DAY
       
        #region INITIALIZE CHART VALUES

        /// <summary>
        /// Sets the chart's initial look (colours, grids, titles, scale) and ticks the menu items
        /// that mirror those settings, so menus and control start in agreement.
        /// </summary>
        private void InsertTestData()
        {
            //
            // Graphics settings
            //

            m_stockchart.HorizontalSeparatorColor = Color.Black;
            m_stockchart.DisplayTitles = true;
            // YScaleMinTick sets the smallest step of the Y scale to 0.10.
            m_stockchart.YScaleMinTick = .10;
            m_stockchart.ScaleAlignment = STOCKCHARTXLib.OrientationType.csLeft;
            displayTitlesToolStripMenuItem.Checked = true;

            m_stockchart.UpColor = Color.CornflowerBlue;
            m_stockchart.DownColor = Color.Tomato;
            m_stockchart.DisplayInfoText = true;
            m_stockchart.ChartBackColor = Color.Wheat;
            m_stockchart.ChartForeColor = Color.Black;
            m_stockchart.HorizontalSeparators = true;
            panelSeparatorsToolStripMenuItem.Checked = true;

            m_stockchart.DisplayTitleBorder = false;
           
            m_stockchart.ShowRecordsForXLabels = false;
            m_stockchart.XGrid = true;
            showXGridToolStripMenuItem.Checked = true;
            m_stockchart.YGrid = true;
            showYGridToolStripMenuItem.Checked = true;
            // The chained assignment runs right to left, giving all three price fields the same
            // value.
            d_LTPrice = d_Index = d_Under = -987654321.00;
            
            m_stockchart.VolumePostfixLetter = "Lacs"; 
            m_stockchart.BackGradientBottom = Color.LightCyan;
            m_stockchart.BackGradientTop = Color.LemonChiffon;

            //We need to call the Update method to let the control refresh its display with any new changes.
            m_stockchart.Update();

        }
        #endregion INITIALIZE CHART VALUES


        #region combo varibles and event handlers
        /// <summary>
        /// Refills cmbSymbol for a cash-market exchange and selects the first entry. Items are
        /// cleared only after the key is found, so a missing key leaves the previous list in place.
        /// </summary>
        public void LoadCMSymbol()
        {
            if (cmbExchange.SelectedItem != null)
            {
                string key = cmbExchange.SelectedItem.ToString();
                
                ExchangeHelper exgHelp;
                if (MdiTrading.CurrentExchanges.ContainsKey(key))
                    exgHelp = MdiTrading.CurrentExchanges[key];
                else return;
                cmbSymbol.Items.Clear();

                exgHelp.SetAllSymbols(ref this.cmbSymbol);
                cmbSymbol.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Expects both cmbExchange and cmbSymbol to have a selection, since it calls ToString on
        /// them without a check. GetSeriesCombo fills cmbSeries for the symbol, and the first
        /// series is chosen only when nothing is selected yet.
        /// </summary>
        private void LoadSeries()
        {
            ExchangeHelper exgHelp;
            string key = cmbExchange.SelectedItem.ToString();
            string sym = cmbSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(key))
                exgHelp = MdiTrading.CurrentExchanges[key];
            else return;

            exgHelp.GetSeriesCombo(ref cmbSeries,sym);
            if (cmbSeries.SelectedIndex < 0 && cmbSeries.Items.Count > 0) cmbSeries.SelectedIndex = 0;
        }

        /// <summary>
        /// The symbol, date and strike lists are cleared before the instrument-type check, so with
        /// no type selected they stay empty. Symbols come back through the a_SymList field and are
        /// copied in, then the first is selected.
        /// </summary>
        public void LoadSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();

            if (this.cmbInstType.SelectedItem != null ) 
            {
                string key = cmbExchange.SelectedItem.ToString();
                ExchangeHelper exgHelp;
                if (MdiTrading.CurrentExchanges.ContainsKey(key))
                    exgHelp = MdiTrading.CurrentExchanges[key];
                else return; 
                exgHelp.GetSymbolList(this.cmbInstType.SelectedItem.ToString(), ref this.a_SymList);
                foreach (string syml in a_SymList)
                {
                    cmbSymbol.Items.Add(syml);
                }
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
                if (cmbSymbol.Items.Count > 0)
                {
                    this.cmbSymbol.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Needs both an instrument type and a symbol. Expiry dates come back through a_DateList
        /// for that pair, and the first date is selected so the strike step has a date to work
        /// from.
        /// </summary>
        public void LoadDates()
        {
            cmbDate.Items.Clear();
            
            if (this.cmbInstType.SelectedItem != null && this.cmbSymbol.SelectedItem != null)
            {
                string key = cmbExchange.SelectedItem.ToString();
                ExchangeHelper exgHelp;
                if (MdiTrading.CurrentExchanges.ContainsKey(key))
                    exgHelp = MdiTrading.CurrentExchanges[key];
                else return; 
                exgHelp.GetDates(this.cmbSymbol.SelectedItem.ToString(), this.cmbInstType.SelectedItem.ToString(), ref this.a_DateList);
                foreach (string date in a_DateList)
                {
                    this.cmbDate.Items.Add(date);
                }
                if (this.cmbDate.Items.Count > 0)
                {
                    this.cmbDate.SelectedIndex = 0;
                }
            }

        }
        /// <summary>
        /// Strikes arrive as strings and are converted to double and sorted numerically, so "950"
        /// comes before "1000" (string order would put "1000" first). They are written back with
        /// double.ToString, so "950.00" shows as "950". cmbStrike is enabled and cleared before the
        /// exchange lookup.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            string key = cmbExchange.SelectedItem.ToString();
             ExchangeHelper exgHelp;
             if (MdiTrading.CurrentExchanges.ContainsKey(key))
                 exgHelp = MdiTrading.CurrentExchanges[key];
             else return;
            List<double> d_Strike = new List<double>();
            // A blank date is treated like no date, so no strike lookup is done and the strike
            // list stays empty.
            if (
                cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null
                && cmbDate.SelectedItem != null && !cmbDate.SelectedItem.Equals("")
                )
            {
                d_Strike.Clear();
                exgHelp.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);
                foreach (string strike in a_strikeList)
                {
                    d_Strike.Add(Convert.ToDouble(strike));
                }
                d_Strike.Sort();
                foreach (double strike in d_Strike)
                {
                    cmbStrike.Items.Add(strike.ToString());
                }
                if (cmbStrike.Items.Count > 0)
                {
                    cmbStrike.SelectedIndex = 0;
                }
            }
        }
        /// <summary>
        /// Resets symbol, date, strike and option type, then enables fields by the type's prefix.
        /// "OPT" enables strike and option type and fills the four option codes. "FUT" keeps only
        /// dates. Any other type disables date, strike and option type. The symbol list is then
        /// reloaded.
        /// </summary>
        private void cmbInstType_SelectionChangeCommitted(object sender, EventArgs e)
        {
               
            if (cmbInstType.SelectedItem != null)
            {
                this.cmbSymbol.SelectedIndex = -1;
                this.cmbSymbol.Items.Clear();
                this.cmbDate.SelectedIndex = -1;
                this.cmbDate.Items.Clear();
                this.cmbStrike.SelectedIndex = -1;
                this.cmbStrike.Items.Clear();
                this.cmbOptType.SelectedIndex = -1;
                this.cmbOptType.Items.Clear();
                this.cmbOptType.Enabled = true;
                this.cmbStrike.Enabled = true;
                this.cmbDate.Enabled = true;

                if (this.cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    this.cmbStrike.Enabled = true;
                    this.cmbOptType.Enabled = true;
                    this.cmbOptType.SelectedIndex = -1;
                    this.cmbOptType.Items.Clear();
                    this.cmbOptType.Items.Add("CE");
                    this.cmbOptType.Items.Add("PE");
                    this.cmbOptType.Items.Add("CA");
                    this.cmbOptType.Items.Add("PA");
                }
                else if (this.cmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    this.cmbOptType.Enabled = false;
                    this.cmbStrike.Enabled = false;
                }
                else
                {
                    this.cmbDate.Enabled = false;
                    this.cmbStrike.Enabled = false;
                    this.cmbOptType.Enabled = false;
                }

                if (cmbInstType.SelectedItem != null)
                {
                    LoadSymbol();
                    this.cmbOptType.SelectedIndex = -1;
                }
            }
            
        }
        /// <summary>
        /// What happens depends on the exchange type. "FO" clears date, strike and option type and
        /// reloads dates. "CM" resolves the scrip code from symbol and series into
        /// cmbScripcode.Text. Any other type changes nothing.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper exgHelp;

            string exchKey = cmbExchange.SelectedItem.ToString();
            string scripCode = "";
            SelectedSymbol symbol = new SelectedSymbol();
            if (MdiTrading.CurrentExchanges.ContainsKey(exchKey))
                exgHelp = MdiTrading.CurrentExchanges[exchKey];
            else return;
            if (exgHelp.SetGetExgType.Equals("FO"))
            {
                this.cmbDate.SelectedIndex = -1;
                this.cmbDate.Items.Clear();
                this.cmbStrike.SelectedIndex = -1;
                this.cmbStrike.Items.Clear();
                this.cmbOptType.SelectedIndex = -1;


                if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
                {
                    LoadDates();
                }
            }
            else if (exgHelp.SetGetExgType.Equals("CM"))
            {

                if (cmbSymbol.SelectedItem != null)
                {
                    symbol.strSymbol = cmbSymbol.SelectedItem.ToString();
                    LoadSeries();
                     // LoadSeries leaves a series selected (the first when none was).
                     symbol.strSeries = this.cmbSeries.SelectedItem.ToString();
                    // GetScripCode takes both symbol and series, so the series must already be
                    // chosen before this lookup.
                    scripCode = exgHelp.GetScripCode(symbol);
                    cmbScripcode.Text = scripCode;
                }

                if (cmbSymbol.SelectedItem != null)
                {
                    LoadSeries();
                }
               
            }


        }
        /// <summary>
        /// Strikes are always cleared, but they are reloaded only for "OPT" types. Futures have no
        /// strike, so their strike list stays empty.
        /// </summary>
        private void cmbDate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.cmbStrike.SelectedIndex = -1;
            this.cmbStrike.Items.Clear();
            this.cmbOptType.SelectedIndex = -1;
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                if (this.cmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {
                    LoadStrikePrice();
                }
            }
        }
        /// <summary>
        /// For "FO" exchanges it forwards to the commit handler with null arguments, so a selection
        /// set in code (such as SelectedIndex = 0 in the exchange handler) rebuilds the lower
        /// combos like a user choice. Other exchange types are ignored.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper exgHelp;
            if (cmbExchange.SelectedItem != null)
            {
                string key = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(key))
                    exgHelp = MdiTrading.CurrentExchanges[key];
                else return;
            }
            else return;

            if (exgHelp.SetGetExgType.Equals("FO") && cmbInstType.SelectedItem != null)
            {
                cmbInstType_SelectionChangeCommitted(null, null);
            }
            
        }
        /// <summary>
        /// Forwards only a real, non-blank selection. This lets the automatic first-symbol pick in
        /// LoadSymbol or LoadCMSymbol cascade on to dates or scrip code.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {

            if (cmbSymbol.SelectedItem != null && !cmbSymbol.SelectedItem.Equals(""))
                cmbSymbol_SelectionChangeCommitted(sender, e);
        }

        /// <summary>
        /// On Return, the typed text is matched by prefix (FindString is case-insensitive and gives
        /// -1 when nothing matches), and the chart is drawn if a symbol is selected. Every other
        /// key except Escape, F5 and F6 opens the list when it has items.
        /// </summary>
        private void cmbScripcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbScripcode.SelectedIndex = cmbScripcode.FindString(cmbScripcode.Text);
                if (cmbSymbol.SelectedItem != null)
                    showChart();
            }

            if (!(e.KeyCode == Keys.Escape || e.KeyCode == Keys.F5 || e.KeyCode == Keys.F6))
            {
                if (cmbScripcode.Items.Count > 0 && !cmbScripcode.DroppedDown)
                    if (e.KeyCode != Keys.Return)
                        cmbScripcode.DroppedDown = true;
            }
        }

        /// <summary>
        /// Only digits and control keys such as Backspace reach the scrip-code box. Setting Handled
        /// swallows everything else.
        /// </summary>
        private void cmbScripcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
                e.Handled = true;

        }

        /// <summary>
        /// Unlike the other Return handlers, this one calls showChart without checking for a
        /// selected symbol, then refreshes the chart control.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                showChart();
                m_stockchart.Refresh();
            }

            if (!(e.KeyCode == Keys.Escape || e.KeyCode == Keys.F5 || e.KeyCode == Keys.F6))
            {
                if (cmbSymbol.Items.Count > 0 && !cmbSymbol.DroppedDown)
                    if (e.KeyCode != Keys.Return)
                        cmbSymbol.DroppedDown = true;
            }
        }

        /// <summary>
        /// Return draws the chart when a symbol is selected. The date text is not matched against
        /// the list first, unlike the symbol and strike boxes.
        /// </summary>
        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSymbol.SelectedItem != null)
                    showChart();
            }

            if (!(e.KeyCode == Keys.Escape || e.KeyCode == Keys.F5 || e.KeyCode == Keys.F6))
            {
                if (cmbDate.Items.Count > 0 && !cmbDate.DroppedDown)
                    if (e.KeyCode != Keys.Return)
                        cmbDate.DroppedDown = true;
            }
        }

        /// <summary>
        /// Return selects the first strike whose text starts with what was typed before drawing. A
        /// typed "95" with items "950" and "955" picks "950".
        /// </summary>
        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                cmbStrike.SelectedIndex = cmbStrike.FindString(cmbStrike.Text);
                if (cmbSymbol.SelectedItem != null)
                    showChart();
            }

            if (!(e.KeyCode == Keys.Escape || e.KeyCode == Keys.F5 || e.KeyCode == Keys.F6))
            {
                if (cmbStrike.Items.Count > 0 && !cmbStrike.DroppedDown)
                    if (e.KeyCode != Keys.Return)
                        cmbStrike.DroppedDown = true;
            }
        }

        /// <summary>
        /// Besides digits and control keys, '.' is allowed so that fractional strikes such as 102.5
        /// can be typed.
        /// </summary>
        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar) && !e.KeyChar.Equals('.'))
                e.Handled = true;

        }

        private void cmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSymbol.SelectedItem != "")
                    showChart();
            }

            if (!(e.KeyCode == Keys.Escape || e.KeyCode == Keys.F5 || e.KeyCode == Keys.F6))
            {
                if (cmbSeries.Items.Count > 0 && !cmbSeries.DroppedDown)
                    if (e.KeyCode != Keys.Return)
                    {
                        cmbSeries.DroppedDown = true;
                    }
            }
        }

        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSymbol.SelectedItem != null)
                    showChart();
            }

            if (!(e.KeyCode == Keys.Escape || e.KeyCode == Keys.F5 || e.KeyCode == Keys.F6))
            {
                if (cmbInstType.Items.Count > 0 && !cmbInstType.DroppedDown)
                    if (e.KeyCode != Keys.Return)
                    {
                        cmbInstType.DroppedDown = true;
                    }

            }
        }

        /// <summary>
        /// Setting Text moves the caret, so its position is saved and restored to keep typing in
        /// place while the text is upper-cased.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            int curpos = combo.SelectionStart;
            combo.Text = combo.Text.ToUpper();
            combo.SelectionStart = curpos;
        }

        /// <summary>
        /// Fills cmbInstType from the exchange's segment list. The list is left untouched when no
        /// exchange is selected or the key is unknown.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper exgHelp=null;
            string key=null;

            if (cmbExchange.SelectedItem != null)
            {
                key = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(key))
                {
                    exgHelp = MdiTrading.CurrentExchanges[key];

                    this.cmbInstType.Items.Clear();
                    foreach (string segmentitem in exgHelp.SetGetSegments)
                    {
                        cmbInstType.Items.Add(segmentitem);
                    }
                }
            }
        }

        /// <summary>
        /// "CM" exchanges disable the derivative fields and turn on series and scrip code. All
        /// others do the reverse and fill instrument types. In both paths the dependent combos are
        /// cleared first, so no items from the previous exchange survive.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper exgHelp;
            if (cmbExchange.SelectedItem != null)
            {
                string key = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(key))
                    exgHelp = MdiTrading.CurrentExchanges[key];
                else return;
                if (exgHelp.SetGetExgType.Equals("CM"))
                {
                    // indexhelp is replaced only when the dictionary has an entry for this
                    // exchange, otherwise the previous value is kept.
                    if (ExchangeHelper.IndexHelpDictionary.ContainsKey(key))
                    {
                        indexhelp = ExchangeHelper.IndexHelpDictionary[key];
                    }

                    cmbInstType.SelectedIndex = -1;
                    cmbSymbol.Items.Clear();
                    cmbSymbol.Text = "";
                    cmbDate.Items.Clear();
                    cmbDate.Text = "";
                    cmbStrike.Items.Clear();
                    cmbStrike.Text = "";
                    cmbOptType.SelectedIndex = -1;
                    cmbInstType.Enabled = false;
                    cmbDate.Enabled = false;
                    cmbStrike.Enabled = false;
                    cmbOptType.Enabled = false;

                    cmbSeries.Items.Clear();
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = true;

                    cmbScripcode.Items.Clear();
                    cmbScripcode.Text = "";
                    cmbScripcode.Enabled = true;
                    
                    // The scrip-code list is filled before the symbols are loaded, so the
                    // scrip-code lookup run by the first symbol pick has a list to work against.
                    exgHelp.SetScripCodeCombo(ref cmbScripcode);
                    LoadCMSymbol();
                    cmbSymbol.Focus();

                }
                else
                {
                    //Clear Symbol related and enable the fields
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

                    addInstrumentType();
                    // Selecting the first type raises SelectedIndexChanged, which runs the
                    // instrument-type cascade for "FO" exchanges.
                    cmbInstType.SelectedIndex = 0;
                    cmbInstType.Focus();

                    cmbSeries.Items.Clear();
                    cmbSeries.Text = "";
                    cmbSeries.Enabled = false;

                    cmbScripcode.Items.Clear();
                    cmbScripcode.Text = "";
                    cmbScripcode.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Cash market only: a chosen scrip code is turned back into its symbol and series through
        /// GetSymbolDetails. The values are written as combo text, not as selected items.
        /// </summary>
        private void cmbScripcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper exgHelp;

            if (cmbExchange.SelectedItem != null)
            {
                string key = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(key))
                    exgHelp = MdiTrading.CurrentExchanges[key];
                else return;

                if (exgHelp.SetGetExgType.Equals("CM"))
                {
                    if (cmbScripcode.SelectedItem != null)
                    {
                        SelectedSymbol symbol = exgHelp.GetSymbolDetails(cmbScripcode.SelectedItem.ToString());
                        cmbSeries.Text = symbol.strSeries;
                        cmbSymbol.Text = symbol.strSymbol;
                    }
                }

            }

        }

        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (cmbSymbol.SelectedItem != null)
                    showChart();
            }

            if (!(e.KeyCode == Keys.Escape || e.KeyCode == Keys.F5 || e.KeyCode == Keys.F6))
            {
                if (cmbExchange.Items.Count > 0 && !cmbExchange.DroppedDown)
                    if (e.KeyCode != Keys.Return)
                        cmbExchange.DroppedDown = true;
            }
        }
        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbDate.SelectedItem != null && !this.cmbDate.SelectedItem.Equals(""))
            {
                this.cmbDate_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// When focus leaves, typed text is matched by prefix: typing "AB" with item "ABCD" selects
        /// "ABCD". No match sets the index to -1. An exact item match is then selected with the
        /// caret moved to the end.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            ComboBox combo = (ComboBox)sender;
            if (combo.Items.Count > 0)
                combo.SelectedIndex = combo.FindString(combo.Text);

            if (combo.Items.Contains(combo.Text))
            {
                combo.SelectedItem = combo.Text;
                combo.SelectionStart = combo.Text.Length;
            }

        }

        /// <summary>
        /// The exchange cascade is re-run only when the typed exchange differs from
        /// m_record.p_Exchange and is one of the listed items, so leaving the box unchanged does
        /// not clear the other combos.
        /// </summary>
        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            if (m_record.p_Exchange != cmbExchange.Text && cmbExchange.Items.Contains(cmbExchange.Text))
            {
                cmbExchange.SelectedItem = cmbExchange.Text;
                cmbExchange_SelectionChangeCommitted(null, null);
            }
        }

        /// <summary>
        /// Acts only when m_record holds a non-empty instrument type that differs from the text. It
        /// then calls the index-changed handler directly, which cascades only for "FO" exchanges.
        /// </summary>
        private void cmbInstType_Leave(object sender, EventArgs e)
        {
            if (!m_record.p_instType.Equals("") && m_record.p_instType != cmbInstType.Text)
            {
                cmbInstType.SelectedItem = cmbInstType.Text;
                cmbInstType_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Same rule for the expiry: with a recorded non-empty date that differs from the text, the
        /// date handler runs again, reloading strikes for option types.
        /// </summary>
        private void cmbDate_Leave(object sender, EventArgs e)
        {
            if (!m_record.p_expDate.Equals("") && m_record.p_expDate != cmbDate.Text)
            {
                cmbDate.SelectedItem = cmbDate.Text;
                cmbDate_SelectedIndexChanged(null, null);
            }
        }
        #endregion combo varibles and event handlers

        /// <summary>
        /// Refresh redraws from the current combo selections through showChart.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
                showChart();
        }
    }

}

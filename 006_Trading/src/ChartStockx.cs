/*
 * Shows one instrument's price as a line chart in a StockChartX control and lets the user choose
 * that instrument through linked exchange, instrument-type, symbol, expiry, strike and option-type
 * combo boxes. Two CiRecord objects drive the chart. m_Initialrecord, through
 * m_InitialrecUpdate.RequestReply, asks for a batch of value/time pairs, which the field-list
 * DoUpdate plots. m_record, through m_recUpdate.Subscribe, brings single live updates, which the
 * record DoUpdate appends. Both UpdateWatch overrides hand their data to the form's thread with
 * BeginInvoke. Live points are dropped until b_InitialData is set, either by the batch arriving or
 * by a 30-second timer started in Subscribe. Selections are checked in addSymol and reach
 * Subscribe through AddSymboltoChart or AddSelectedSymbols, while combo changes made after load
 * call UnSubscribe when they differ from the charted record.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;

namespace Trading
{
    public partial class ChartStockx : MagicForm
    {
        #region ======members========
        
        /// <summary>
        /// Index of the chart panel returned by AddChartPanel. InsertTestData and Initialize both
        /// put the series "line" on it, and Initialize replaces it after RemoveAllSeries.
        /// </summary>
        private int pl;
        /// <summary>
        /// Julian date computed in drawGraph from the parsed time, just before each AppendValue
        /// call.
        /// </summary>
        private double jdate;
        /// <summary>
        /// Last value plotted; both DoUpdate overloads overwrite it before calling drawGraph.
        /// </summary>
        private double d_LTPrice;
        /// <summary>
        /// Parsed time of the newest point, held only so drawGraph can pass its year, month, day,
        /// hour, minute and second to ToJulianDate.
        /// </summary>
        private DateTime date1;
        /// <summary>
        /// Workspace given through SetWorkSpace. Its m_wrkSpcStyle decides whether the selector
        /// panel shows, whether saved data is replayed and whether Escape closes the form.
        /// Chart_Load, InitialSubscribe, addSymol and Chart_KeyDown read it without a null check,
        /// so SetWorkSpace has to run before the form loads.
        /// </summary>
        Workspace pWrkSpc;
        /// <summary>
        /// One-shot fallback timer created in Subscribe. Its first tick stops it and sets
        /// b_InitialData, so live points start being drawn even if no initial batch has arrived.
        /// </summary>
        private System.Windows.Forms.Timer myTimer;
        /// <summary>
        /// True when the chart follows an index. The selector panel is then hidden and the tool
        /// strip carries the exchange/index menu. ExchangeHelper.GetRIC and instrument type "IX"
        /// are used, and a click on the chart does not make it the workspace's symbol chart.
        /// </summary>
        public bool m_bIndexChart = false;
        /// <summary>
        /// Updater bound to m_record for the live subscription; Subscribe, Resubscribe and
        /// UnSubscribe all act through it.
        /// </summary>
        private RecordUpdater m_recUpdate;
        /// <summary>
        /// Updater bound to m_Initialrecord; Subscribe calls its RequestReply to ask for the
        /// initial batch of chart values.
        /// </summary>
        private RecordUpdater m_InitialrecUpdate;
        /// <summary>
        /// RIC of the current live subscription. It is set after each Subscribe that produced a
        /// non-empty RIC, so the next Subscribe can tell whether the instrument changed.
        /// </summary>
        private string OldRic;
        /// <summary>
        /// Chart RIC from the previous initial request; the next Subscribe passes it to
        /// RequestReply before storing the new one.
        /// </summary>
        private string OldChartRic;
        private ToolStripSeparator tsSep;
        private IndexHelper indexHelp;
        /// <summary>
        /// Format string from the exchange's GetPrecision. LoadInitialData uses it to turn a saved
        /// strike into the exact text of an item in the strike list.
        /// </summary>
        string nPrecision;
        /// <summary>
        /// Live record whose descriptors (exchange, name, series, type, expiry, strike, option
        /// type) describe the charted instrument. The combo handlers compare against it to decide
        /// whether to UnSubscribe.
        /// </summary>
        public CiRecord m_record;
        /// <summary>
        /// Record used for the initial request; AddSymboltoChart and AddSelectedSymbols copy the
        /// same descriptors into it as into m_record.
        /// </summary>
        public CiRecord m_Initialrecord;
        /// <summary>
        /// Gate for live points in the record DoUpdate. Subscribe clears it, and it is set again by
        /// the timer tick or by the initial batch arriving.
        /// </summary>
        private bool b_InitialData;
        /// <summary>
        /// Menu of exchanges, each with a submenu of its indices, built by SetIndexContextMenu and
        /// opened from the chart-name label.
        /// </summary>
        private ContextMenuStrip contextExgIndex = new ContextMenuStrip();
        /// <summary>
        /// These three lists are filled by reference through the exchange helper's GetSymbolList,
        /// GetDates and GetStrikes, then copied item by item into the matching combo box.
        /// </summary>
        public List<string> a_SymList;
        public List<string> a_DateList;
        public List<string> a_strikeList;
        /// <summary>
        /// Set at the end of Subscribe and cleared by UnSubscribe. While it is false,
        /// AddSymboltoChart and AddSelectedSymbols subscribe again even when the instrument is
        /// unchanged.
        /// </summary>
        public bool IsSubscribed = false;
        /// <summary>
        /// Set at the end of InitialSubscribe. Until then the combo handlers never call
        /// UnSubscribe, so selections made in code while restoring do not drop the subscription.
        /// </summary>
        public bool b_AfterLoad = false;
        /// <summary>
        /// Saved record given through SetSavedCirec and replayed by InitialSubscribe;
        /// InitialSubscribe treats an empty p_RIC as no saved instrument.
        /// </summary>
        public CiRecord m_lstSavedCiRecord;
        #endregion =====members=======
        public bool b_FormIndexShow = true;
        public bool b_FormSymbolShow = true;

        /// <summary>
        /// Signatures used with BeginInvoke: the first carries the value and time field lists of an
        /// initial batch, the second one live record.
        /// </summary>
        private delegate void DoInitialUpdateDelegate(FEAPI.Common.Field a_fldVal, FEAPI.Common.Field a_fldTime);
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        public delegate void SubscribeDelegate();

        /// <summary>
        /// Configures the chart and its series before any record exists. Each record then gets
        /// fields 22 and 10 and is bound to its own updater. m_lstSavedCiRecord starts as a fresh
        /// record, so InitialSubscribe can read its p_RIC even when SetSavedCirec is never called.
        /// </summary>
        public ChartStockx()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            InsertTestData();
            m_Initialrecord = new CiRecord();
            m_record = new CiRecord();
            m_Initialrecord.SetDisplayForm(this);
            m_record.SetDisplayForm(this);
            CiField m_fid22Val = new CiField(22);
            // The record DoUpdate later reads field 22 as the time text and field 10 as the
            // numeric value of each live point.
            m_Initialrecord.Add(22, ref m_fid22Val, 7);
            CiField m_fid10 = new CiField(10);
            m_Initialrecord.Add(10, ref m_fid10, 1);
            b_InitialData = false;
            CiField m_fid22 = new CiField(22);
            m_record.Add(22, ref m_fid22, 7);
            CiField m_fid10_2 = new CiField(10);
            m_record.Add(10, ref m_fid10_2, 1);
            m_recUpdate = new RecordUpdater();
            m_recUpdate.SetDisplayRecord(ref m_record);
            m_InitialrecUpdate = new RecordUpdater();
            m_InitialrecUpdate.SetDisplayRecord(ref m_Initialrecord);
            foreach (string exgName in MdiTrading.CurrentExchanges.Keys)
            {
                // The exchange named NSEMF is never offered in the selector, though it stays in
                // CurrentExchanges.
                if (!exgName.Equals("NSEMF"))
                {
                    cmbExchange.Items.Add(exgName);
                }
            }
            m_lstSavedCiRecord = new CiRecord();
        }

        /// <summary>
        /// Returns null until an exchange has been set on the live record, so callers can tell an
        /// empty chart from a charted one.
        /// </summary>
        public CiRecord GetActiveRow()
        {
            if (m_record.p_Exchange.Equals(""))
                return null;
            return m_record;
        }

        /// <summary>
        /// Replays the saved instrument once the form is set up, then sets b_AfterLoad. An index
        /// chart needs an "NSE" entry in IndexHelpDictionary. With no saved RIC it charts the first
        /// NSE index key; otherwise it re-adds the saved index only if that exchange still lists
        /// it. A symbol chart replays the saved record only in cascade style.
        /// </summary>
        public void InitialSubscribe()
        {
            if (m_bIndexChart)
            {
                int i = 0;
                if (ExchangeHelper.IndexHelpDictionary.ContainsKey("NSE"))
                {
                    if (m_lstSavedCiRecord.p_RIC.Equals(""))
                    {
                        foreach (string key in ExchangeHelper.IndexHelpDictionary["NSE"].IndexAndSubject.Keys)
                        {
                            i++;
                            // The counter makes the loop stop at the first key; no later key is
                            // visited.
                            if (i == 1)
                            {
                                SelectedSymbol sym = new SelectedSymbol();
                                // Any doubled ampersand in the key is collapsed and the name
                                // upper-cased before AddSelectedSymbols compares it with
                                // m_record.p_strName.
                                sym.strSymbol = key.Replace("&&", "&").ToUpper();
                                sym.strExchange = "NSE";
                                AddSelectedSymbols(sym);
                                // The saved field now refers to the same object as the live
                                // record, since CiRecord is a class; later changes to m_record
                                // show through it.
                                m_lstSavedCiRecord = m_record;
                                break;
                            }
                        }
                    }
                    else
                    {
                        SelectedSymbol selectedSymbol = new SelectedSymbol();
                        selectedSymbol.strExchange = m_lstSavedCiRecord.p_Exchange;
                        selectedSymbol.strSymbol = m_lstSavedCiRecord.p_strName;
                        if (ExchangeHelper.IndexHelpDictionary.ContainsKey(m_lstSavedCiRecord.p_Exchange))
                        {
                            if (ExchangeHelper.IndexHelpDictionary[m_lstSavedCiRecord.p_Exchange].IndexAndSubject.ContainsKey(m_lstSavedCiRecord.p_strName))
                            {
                                AddSelectedSymbols(selectedSymbol);
                            }
                            // Whether or not the saved index is still listed, the saved field is
                            // pointed at the live record once its exchange is known.
                            m_lstSavedCiRecord = m_record;
                        }
                    }
                }
                // Index charts also get the exchange/index menu as the tool strip's context menu.
                this.toolStrip2.ContextMenuStrip = contextExgIndex;
            }
            else
            {
                // In other workspace styles the saved symbol is not replayed here and the chart
                // stays empty.
                if (pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                {
                    LoadInitialData(m_lstSavedCiRecord);
                    // LoadInitialData already calls AddSymboltoChart, whose guard makes this
                    // second call subscribe only when the RIC differs or IsSubscribed is false.
                    AddSymboltoChart(m_lstSavedCiRecord);
                }
                this.toolStrip2.ContextMenuStrip = null;
            }
            b_AfterLoad = true;
        }

        public void StartInitialSubscribe()
        {
        }

        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        #region Form events      

        /// <summary>
        /// Applies the user's toolbar image and alternate background colour, then picks the layout.
        /// The selector panel shows only for symbol charts in cascade style; otherwise the index
        /// menu is built and the panel hidden.
        /// </summary>
        private void Chart_Load(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(MdiTrading.strImage))
                this.toolStrip2.BackgroundImage = (Bitmap)Trading.Properties.Resources.ResourceManager.GetObject(MdiTrading.strImage);

            if (!string.IsNullOrEmpty(MdiTrading.strBackColorAlternate))
            {
                // The stored colour is an integer ARGB value in text form; int.Parse throws
                // FormatException on other text, and this handler does not catch it.
                this.m_stockchart1.BackGradientTop = Color.FromArgb(int.Parse(MdiTrading.strBackColorAlternate));
                this.m_stockchart1.BackGradientBottom = Color.FromArgb(int.Parse(MdiTrading.strBackColorAlternate));
                this.m_stockchart1.ChartBackColor = Color.FromArgb(int.Parse(MdiTrading.strBackColorAlternate));
            }

            if ((pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE") && (!m_bIndexChart))
            {
                this.panel1.Visible = true;
            }
            else
            {
                SetIndexContextMenu();
                this.panel1.Visible = false;
            }

        }

        /// <summary>
        /// Sets the chart's look: real-time X labels, info text, white and light-steel-blue
        /// gradients and a 0.01 minimum Y tick. It then creates panel pl with the dark-blue series
        /// "line" that drawGraph appends to. Errors are written to the log twice and not rethrown.
        /// </summary>
        private void InsertTestData()
        {
            try
            {
                m_stockchart1.RealTimeXLabels = true;
                m_stockchart1.DisplayInfoText = true;
                m_stockchart1.ScaleAlignment = 1;
                m_stockchart1.ChartBackColor = Color.White;
                m_stockchart1.ChartForeColor = Color.Black;
                m_stockchart1.BackGradientTop = Color.LightSteelBlue;
                m_stockchart1.BackGradientBottom = Color.White;
                m_stockchart1.ValueViewGradientTop = Color.White;
                m_stockchart1.ValueViewGradientBottom = Color.LightSteelBlue;
                m_stockchart1.YScaleMinTick = 0.01;
                pl = m_stockchart1.AddChartPanel();
                m_stockchart1.AddSeries("line", STOCKCHARTXLib.SeriesType.stLine, pl);
                m_stockchart1.set_SeriesColor("line", ColorTranslator.ToOle(Color.DarkBlue));
                m_stockchart1.Update();
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Chart : " + ex.StackTrace);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Chart : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// Starts or switches both data streams for the instrument described in m_record and
        /// m_Initialrecord. It returns at once for an unknown exchange. Otherwise it starts the
        /// fallback timer, clears the chart, resolves the chart RIC and requests the initial batch,
        /// then resolves the live RIC and subscribes. Finally it rebuilds the title and sets
        /// IsSubscribed.
        /// </summary>
        public void Subscribe()
        {
            string m_strInsTyp = "";
            ExchangeHelper curExchange;
            string exgName = m_record.p_Exchange;
            if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
            {
                curExchange = MdiTrading.CurrentExchanges[exgName];
            }
            else
            {
                return;
            }
            myTimer = new System.Windows.Forms.Timer();
            myTimer.Tick += new EventHandler(myTimer_Tick);
            // 30000 ms gives the initial batch 30 seconds to arrive before live points are drawn
            // anyway.
            myTimer.Interval = 30000; // 1000 = 1sec
            myTimer.Start();
            // Cleared so live updates are ignored until the new initial batch is drawn or the
            // timer fires.
            b_InitialData = false;
            //Initialization of chart
            Initialize();
            // "IX" for index charts and "FD" otherwise. It goes to GetChartRIC, and to GetRIC only
            // for symbol charts, since index charts use the static ExchangeHelper.GetRIC.
            if (m_bIndexChart)
            {
                m_strInsTyp = "IX";
            }
            else
            {
                m_strInsTyp = "FD";
            }
            // Both RICs are known only after an earlier Subscribe; this is the switching path,
            // which sends the previous chart RIC to RequestReply.
            if (OldRic != null && OldChartRic != null)
            {
                curExchange.GetChartRIC(ref m_Initialrecord, m_strInsTyp);
                m_InitialrecUpdate.RequestReply(OldChartRic);
                OldChartRic = m_Initialrecord.p_RIC;
                if (m_bIndexChart) ExchangeHelper.GetRIC(ref m_record);
                else curExchange.GetRIC(ref m_record, m_strInsTyp);
                // A changed live RIC goes through OnSubscribeUnSubscribe with the previous RIC. An
                // unchanged one is subscribed again only if UnSubscribe ran in between.
                if (!OldRic.Equals(m_record.p_RIC))
                {
                    m_recUpdate.OnSubscribeUnSubscribe(ref OldRic);
                }
                else if (!IsSubscribed)
                {
                    m_recUpdate.Subscribe();
                }
            }
            else
            {
                // First subscription: the initial request gets an empty previous chart RIC, and
                // the live record is subscribed directly.
                curExchange.GetChartRIC(ref m_Initialrecord, m_strInsTyp);
                m_InitialrecUpdate.RequestReply("");
                OldChartRic = m_Initialrecord.p_RIC;
                if (m_bIndexChart) ExchangeHelper.GetRIC(ref m_record);
                else curExchange.GetRIC(ref m_record, m_strInsTyp);
                m_recUpdate.Subscribe();
            }
            // An empty live RIC leaves OldRic at the last non-empty one.
            if (!m_record.p_RIC.Equals(""))
                OldRic = m_record.p_RIC;
            //TextTool Chart name
            SetToolStripText();
            IsSubscribed = true;
        }

        /// <summary>
        /// Subscribes the live record again, without a new initial request, when a symbol name is
        /// set. The label uses the short "name - exchange" form rather than SetToolStripText's.
        /// </summary>
        public override void Resubscribe()
        {
            if (m_recUpdate != null && !(m_record.p_strName.Equals("")))
            {
                m_recUpdate.Subscribe();
                tslblChartName.Text = m_record.p_strName + " - " + m_record.p_Exchange;
            }
        }

        /// <summary>
        /// Builds the title label from m_record. Ampersands are doubled because tool-strip text
        /// treats a single &amp; as a mnemonic marker, so "A&amp;B" must be written "A&amp;&amp;B".
        /// In Arabic mode the doubled name is looked up as a resource key and the other descriptors
        /// come first. Otherwise the order is exchange, name, instrument type, expiry, strike,
        /// option type; an equity with empty descriptors gives "NSE - A&amp;&amp;B" plus four
        /// trailing spaces.
        /// </summary>
        public void SetToolStripText()
        {
            tslblChartName.Name = m_record.p_strName.Replace("&", "&&");
            if (Trading.MdiTrading.Arabic == true)
            {
                tslblChartName.Text = m_record.p_optType + " " + m_record.p_strikePrice + " " + m_record.p_expDate + " " + m_record.p_instType + " " +
                    MdiTrading.resources.GetString(tslblChartName.Name) + " - " + m_record.p_Exchange;
                return;
            }
            tslblChartName.Text = m_record.p_Exchange + " - " + m_record.p_strName.Replace("&", "&&")
                + " " + m_record.p_instType
                + " " + m_record.p_expDate + " " + m_record.p_strikePrice
                + " " + m_record.p_optType;

        }

        /// <summary>
        /// Fires once, 30 seconds after Subscribe: stopping the timer keeps it from firing again,
        /// and the flag lets the record DoUpdate draw.
        /// </summary>
        private void myTimer_Tick(object sender, EventArgs e)
        {
            myTimer.Stop();
            b_InitialData = true;
        }

        /// <summary>
        /// Does nothing unless a live RIC is set. Otherwise it stops the live subscription, resets
        /// both records, clears the chart and the label. With IsSubscribed false, the next
        /// AddSymboltoChart or AddSelectedSymbols call subscribes even for the same instrument.
        /// </summary>
        public override void UnSubscribe()
        {
            if (m_record.p_RIC != null && !(m_record.p_RIC.Equals("")))
            {
                m_recUpdate.UnSubscribe();
                IsSubscribed = false;
                m_record.ResetContent();
                m_Initialrecord.ResetContent();
                Initialize();
                tslblChartName.Text = "";
            }
        }

        /// <summary>
        /// Entry point for live updates: queues the record DoUpdate on the form's thread with
        /// BeginInvoke and returns at once. A disposed form is skipped. Any exception from
        /// BeginInvoke is swallowed, including the one raised when the window handle does not exist
        /// yet.
        /// </summary>
        public override void UpdateWatch(CiRecord rec)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    DoUpdateDelegate m_del = new DoUpdateDelegate(DoUpdate);
                    this.BeginInvoke(m_del, new object[] { rec });
                }
            }
            catch { }
        }

        /// <summary>
        /// Plots one live point when both fields exist and at least one has p_State 1. Both states
        /// are reset to 0 first, so a later update that changes neither field adds no duplicate
        /// point. A null or zero value in field 10 adds nothing. Exceptions are logged with their
        /// source, not rethrown.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            try
            {
                if (b_InitialData && !this.IsDisposed)
                {
                    CiField m_fid22 = a_rec.GetFieldByFid(22);
                    CiField m_fid10 = a_rec.GetFieldByFid(10);
                    if (m_fid22 != null && m_fid10 != null)
                    {

                        if ((m_fid22.p_State == 1) || (m_fid10.p_State == 1))
                        {
                            m_fid22.p_State = 0;
                            m_fid10.p_State = 0;
                            if (m_fid10.p_Data != null)
                            {
                                // The value must be a boxed double for this cast; any other boxed
                                // type throws and is logged.
                                d_LTPrice = (double)m_fid10.p_Data;
                                if (d_LTPrice != 0)
                                {
                                    // If field 22's text holds a space, its second space-separated
                                    // token replaces it: "A B" becomes "B" and is written back
                                    // into the field. A blank second token, as in "A  B" with two
                                    // spaces, leaves the text unchanged.
                                    string[] str = m_fid22.p_Data.ToString().Split(' ');
                                    if (str.Length > 1)
                                    {
                                        if (str[1].Trim() != "")
                                        {
                                            m_fid22.p_Data = str[1];
                                        }
                                    }
                                    drawGraph(m_fid22.p_Data.ToString(), d_LTPrice);
                                    // The control is redrawn after each live point.
                                    m_stockchart1.Update();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in chart updation" + e.Source.ToString());
            }
        }

        /// <summary>
        /// Entry point for the initial batch: the value list and the trade-time list are passed, on
        /// the form's thread, to the field-list DoUpdate.
        /// </summary>
        public override void UpdateWatch(FEAPI.Common.Field a_fldValist, FEAPI.Common.Field a_fldTrdTime, CiRecord a_Rec)
        {
            if (!this.IsDisposed)
            {
                DoInitialUpdateDelegate m_del = new DoInitialUpdateDelegate(DoUpdate);
                this.BeginInvoke(m_del, new object[] { a_fldValist, a_fldTrdTime });
            }
        }

        /// <summary>
        /// Draws the whole initial batch, pairing values and times by position. The loop ends when
        /// either list runs out, so 5 values and 4 times give 4 points. Receiving the batch stops
        /// the fallback timer and opens the gate for live points at once. A value that is not a
        /// boxed double ends the batch with a logged error; points already appended stay.
        /// </summary>
        public void DoUpdate(FEAPI.Common.Field a_fldValist, FEAPI.Common.Field a_fldTrdTime)
        {
            try
            {
                myTimer.Stop();
                b_InitialData = true;
                IEnumerator val = a_fldValist.GetEnumerator();
                IEnumerator trTime = a_fldTrdTime.GetEnumerator();
                while (val.MoveNext() && trTime.MoveNext())
                {
                    d_LTPrice= (double)val.Current;
                    drawGraph(trTime.Current.ToString(), d_LTPrice);
                }
                // A single redraw after the whole batch.
                m_stockchart1.Update();
            }
            catch (Exception) 
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in chart initial updation");
            }
        }

        /// <summary>
        /// Copies a_rec's descriptors into both records and calls Subscribe, but only when a_rec's
        /// RIC differs from the live one or nothing is subscribed. An unknown exchange leaves
        /// everything unchanged. a_rec's RIC is only compared, not copied; Subscribe resolves both
        /// RICs again from the descriptors.
        /// </summary>
        public void AddSymboltoChart(CiRecord a_rec)
        {
            if (!m_record.p_RIC.Equals(a_rec.p_RIC) || !IsSubscribed)
            {
                ExchangeHelper curExchange;
                string exgName = a_rec.p_Exchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                m_record.p_Exchange = exgName;
                m_record.p_strName = a_rec.p_strName;
                m_record.p_strSeries = a_rec.p_strSeries;
                m_record.p_instType = a_rec.p_instType;
                m_record.p_expDate = a_rec.p_expDate;
                m_record.p_strikePrice = a_rec.p_strikePrice;
                m_record.p_optType = a_rec.p_optType;
                m_Initialrecord.p_Exchange = exgName;
                m_Initialrecord.p_strName = a_rec.p_strName;
                m_Initialrecord.p_strSeries = a_rec.p_strSeries;
                m_Initialrecord.p_instType = a_rec.p_instType;
                m_Initialrecord.p_expDate = a_rec.p_expDate;
                m_Initialrecord.p_strikePrice = a_rec.p_strikePrice;
                m_Initialrecord.p_optType = a_rec.p_optType;
                Subscribe();
            }
        }

        /// <summary>
        /// Switches the chart to a given selection; it overrides a base-class method and is also
        /// called from the index menu and InitialSubscribe. A null selection or empty symbol
        /// unsubscribes, and an unknown exchange is ignored. It switches when name or exchange
        /// differ, the current name is empty, or nothing is subscribed; both records then get every
        /// descriptor before Subscribe. Exceptions are swallowed.
        /// </summary>
        public override void AddSelectedSymbols(SelectedSymbol a_Symbol)
        {
            try
            {
                if (a_Symbol == null)
                {
                    UnSubscribe();
                    return;
                }
                string strSymbol = a_Symbol.strSymbol;
                string exgName = a_Symbol.strExchange;
                if (strSymbol.Equals(""))
                {
                    UnSubscribe();
                    return;
                }
                ExchangeHelper curExchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                if (!m_record.p_strName.Equals(strSymbol) || !m_record.p_Exchange.Equals(exgName) || m_record.p_strName.Equals("") || !IsSubscribed)
                {

                    m_record.p_Exchange = a_Symbol.strExchange;
                    m_record.p_strName = a_Symbol.strSymbol;
                    m_record.p_strSeries = a_Symbol.strSeries;
                    m_record.p_instType = a_Symbol.strInstType;
                    m_record.p_expDate = a_Symbol.strExpDate;
                    m_record.p_strikePrice = a_Symbol.strStrike;
                    m_record.p_optType = a_Symbol.strOptType;

                    m_Initialrecord.p_Exchange = a_Symbol.strExchange;
                    m_Initialrecord.p_strName = a_Symbol.strSymbol;
                    m_Initialrecord.p_strSeries = a_Symbol.strSeries;
                    m_Initialrecord.p_instType = a_Symbol.strInstType;
                    m_Initialrecord.p_expDate = a_Symbol.strExpDate;
                    m_Initialrecord.p_strikePrice = a_Symbol.strStrike;
                    m_Initialrecord.p_optType = a_Symbol.strOptType;

                    Subscribe();
                    CiRecord temp = new CiRecord();
                    temp.p_Exchange = m_record.p_Exchange;
                    temp.p_strName = m_record.p_strName;
                    temp.p_RIC = m_record.p_RIC;
                }
            }
            catch { }
        }

        /// <summary>
        /// Sets the theme of the form.
        /// </summary>
        public override void SetTheme()
        {
            // The active theme's entry in MdiTrading.DicTeamsettings holds the toolbar image
            // resource name and a background colour stored as integer ARGB text. That colour goes
            // to the top gradient, the lower value-view gradient and the chart background.
            if (!string.IsNullOrEmpty(MdiTrading.strThemes))
            {
                this.toolStrip2.BackgroundImage = (System.Drawing.Bitmap)Trading.Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                this.m_stockchart1.BackGradientTop = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                this.m_stockchart1.ValueViewGradientBottom = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                this.m_stockchart1.ChartBackColor = Color.FromArgb(int.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
            }
        }

        /// <summary>
        /// Takes text of the form "SYMBOL.EXCHANGE". For example, " a&amp;&amp;b . NSE" splits on
        /// '.', trims, collapses "&amp;&amp;" and upper-cases, giving symbol "A&amp;B" and exchange
        /// "NSE". Only the first two parts are used, so "a.b.NSE" reads exchange "b". Text without
        /// a dot throws inside the try and is ignored. A new instrument gets empty derivative
        /// descriptors and is subscribed on m_record.
        /// </summary>
        public override void AddSymbolsToWatch(string symbolName)
        {
            string strSymbol = "";
            string exgName = "";
            try
            {
                if ((symbolName != null) && (!(symbolName.Equals(""))))
                {
                    string[] strSymbolSplit = symbolName.Split('.');
                    strSymbol = strSymbolSplit[0].Trim().Replace("&&", "&").ToUpper();
                    exgName = strSymbolSplit[1].Trim();
                }
                ExchangeHelper curExchange;
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                if (!m_record.p_strName.Equals(strSymbol) || !m_record.p_Exchange.Equals(exgName) || m_record.p_strName.Equals(""))
                {

                    if (!strSymbol.Equals(""))
                    {
                        m_record.p_strName = strSymbol;
                        m_record.p_Exchange = exgName;
                        m_record.p_instType = "";
                        m_record.p_expDate = "";
                        m_record.p_strikePrice = "";
                        m_record.p_optType = "";
                        string temp = m_record.p_RIC;
                        Subscribe();
                        return;
                    }
                    else if (strSymbol.Equals("") && m_record.p_RIC != null)
                        UnSubscribe();
                }
            }
            catch { }
        }

        /// <summary>
        /// Empties the chart by removing every series, then adds a fresh panel and the "line"
        /// series that drawGraph fills. Subscribe and UnSubscribe call it so each instrument starts
        /// on a blank chart.
        /// </summary>
        public void Initialize()
        {
            try
            {
                m_stockchart1.RemoveAllSeries();
                pl = m_stockchart1.AddChartPanel();
                m_stockchart1.AddSeries("line", STOCKCHARTXLib.SeriesType.stLine, pl);
                m_stockchart1.set_SeriesColor("line", ColorTranslator.ToOle(Color.DarkBlue));
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Chart Initialize: " + ex.StackTrace);
                // consume the exception
            }
        }

        /// <summary>
        /// Turns a time string into a julian date and appends it with the value to the "line"
        /// series. Empty text is ignored. Text longer than 18 characters loses its first 11 and
        /// last 6 characters; a 27-character string keeps characters 11 to 20, ten in all. Shorter
        /// text is parsed whole with DateTime.Parse under the current culture. Text it rejects adds
        /// no point and raises nothing.
        /// </summary>
        public void drawGraph(string date, double value)
        {
            try
            {
                if (date.Length == 0)
                {
                    return;
                }
                if (date.Length > 18)
                {
                    date = date.Remove(0, 11);
                    date = date.Remove(date.Length - 6);
                }
                date1 = DateTime.Parse(date);
                jdate = m_stockchart1.ToJulianDate(
                    date1.Year,
                    date1.Month,
                    date1.Day,
                    date1.Hour,
                    date1.Minute,
                    date1.Second);
                m_stockchart1.AppendValue("line", jdate, value);
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the index menu from ExchangeHelper.IndexHelpDictionary: one top item per
        /// exchange, named after it, with one child per index key. Clearing first keeps repeated
        /// loads from duplicating entries. Child names double each ampersand so it displays;
        /// tsEachIndex_Click collapses them again.
        /// </summary>
        public void SetIndexContextMenu()
        {
            string Indexname = "";
            contextExgIndex.Items.Clear();
            foreach (string ExgName in ExchangeHelper.IndexHelpDictionary.Keys)
            {
                ToolStripMenuItem exch = new ToolStripMenuItem();
                exch.Name = ExgName;
                exch.Text = ExgName;
                foreach (string indexSymbol in ExchangeHelper.IndexHelpDictionary[ExgName].IndexAndSubject.Keys)
                {
                    ToolStripMenuItem each_index = new ToolStripMenuItem();
                    Indexname = indexSymbol;
                    if (indexSymbol.Contains("&"))
                    {
                        Indexname = indexSymbol.Replace("&", "&&");
                    }
                    each_index.Name = Indexname;
                    each_index.Text = Indexname;
                    each_index.Click += new EventHandler(tsEachIndex_Click);
                    exch.DropDown.Items.Add(each_index);
                }
                contextExgIndex.Items.Add(exch);
            }
        }

        /// <summary>
        /// Maps a clicked index item back to a selection. The symbol is the item name with
        /// "&amp;&amp;" collapsed and upper-cased, the exchange is the parent item's name, and
        /// AddSelectedSymbols charts it.
        /// </summary>
        private void tsEachIndex_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem tsmiItem = (ToolStripMenuItem)sender;
            SelectedSymbol selectedSymbol = new SelectedSymbol();
            selectedSymbol.strSymbol = tsmiItem.Name.Replace("&&", "&").ToUpper();
            selectedSymbol.strExchange = tsmiItem.OwnerItem.Name;
            AddSelectedSymbols(selectedSymbol);
        }

        private void contextMnuIndex_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
        }

        /// <summary>
        /// Opens the index menu at a point half the label's width and height from the tool strip's
        /// corner, whatever the chart type.
        /// </summary>
        private void tslblChartName_Click(object sender, EventArgs e)
        {
            Point origin = new Point((tslblChartName.Width / 2), (tslblChartName.Height / 2));
            this.contextExgIndex.Show(toolStrip2, origin);
        }

        /// <summary>
        /// The hand cursor appears only on index charts; MouseLeave restores the default cursor for
        /// them.
        /// </summary>
        private void tslblChartName_MouseHover(object sender, EventArgs e)
        {
            if (m_bIndexChart)
                this.Cursor = Cursors.Hand;

        }

        private void tslblChartName_MouseLeave(object sender, EventArgs e)
        {
            if (m_bIndexChart)
                this.Cursor = Cursors.Default;
        }
        #endregion

        #region OnLButtondown for SetActiveWatch
        /// <summary>
        /// A left click on the chart makes this form the workspace's current symbol chart through
        /// SetActiveWatch.
        /// </summary>
        private void m_stockchart1_OnLButtonDown(object sender, EventArgs e)
        {
            SetActiveWatch();

        }

        /// <summary>
        /// Only symbol charts take the workspace's m_frmSymbolChartsto slot; index charts never
        /// replace it.
        /// </summary>
        public void SetActiveWatch()
        {
            if (!m_bIndexChart)
                MdiTrading.m_ActiveWorkSpc.m_frmSymbolChartsto = this;
        }
        #endregion

        #region Change - 1

        #region Exchange Combobox KeyEvents
        /// <summary>
        /// Any key except Escape, F5, F6 and Enter opens a non-empty list, so typing drops it down;
        /// the other combo KeyDown handlers use the same rule.
        /// </summary>
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbExchange.Items.Count > 0 && !cmbExchange.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbExchange.DroppedDown = true;
        }

        /// <summary>
        /// If focus leaves showing an exchange other than the charted one, that text is selected
        /// and the commit handler is run by hand. Setting SelectedItem in code does not raise
        /// SelectionChangeCommitted. After load, a selected exchange that differs from the live one
        /// drops the subscription.
        /// </summary>
        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            if (this.m_record.p_Exchange != this.cmbExchange.Text)
                if (this.cmbExchange.Items.Contains(this.cmbExchange.Text))
                {
                    cmbExchange.SelectedItem = cmbExchange.Text;
                    cmbExchange_SelectionChangeCommitted(null, null);
                }
            if ((b_AfterLoad) && (cmbExchange.SelectedItem != null) && (m_record.p_Exchange != cmbExchange.SelectedItem.ToString()))
                UnSubscribe();
        }
        #endregion
        #region Scripcode ComboBox

        /// <summary>
        /// Enter selects the first item starting with the typed text, since FindString is a
        /// case-insensitive prefix match, then submits through addSymol. With no match the index
        /// becomes -1, which clears the selection, and addSymol warns instead of charting.
        /// </summary>
        private void cmbScripcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbScripcode.SelectedIndex = cmbScripcode.FindString(cmbScripcode.Text);
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbScripcode.Items.Count > 0 && !cmbScripcode.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbScripcode.DroppedDown = true;
        }
        /// <summary>
        /// Only digits and control keys such as Backspace reach the scrip-code boxes; every other
        /// character is discarded.
        /// </summary>
        private void cmbScripcode_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar)))
                e.Handled = true;
        }

        /// <summary>
        /// On leaving a scrip-code box, selects the first prefix match of the typed text, or
        /// nothing if no item matches. A match replaces the text with the full item, so the
        /// exact-match check re-selects it and puts the caret at the end.
        /// </summary>
        private void Combo_Leave(object sender, EventArgs e)
        {
            ComboBox cmb = (ComboBox)sender;
            if (cmb.Items.Count > 0) cmb.SelectedIndex = cmb.FindString(cmb.Text);
            if (cmb.Items.Contains(cmb.Text))
            {
                cmb.SelectedItem = cmb.Text;
                cmb.SelectionStart = cmb.Text.Length;
            }
        }

        /// <summary>
        /// For a CM exchange, the chosen scrip code is resolved through GetSymbolDetails, and its
        /// series and symbol are copied into the series and generic symbol boxes. Other exchange
        /// types are ignored.
        /// </summary>
        private void cmbScripcode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper curExchange;
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                if (curExchange.SetGetExgType.Equals("CM"))
                {
                    if (cmbScripcode.SelectedItem != null)
                    {
                        SelectedSymbol selectedSymbol = curExchange.GetSymbolDetails(cmbScripcode.SelectedItem.ToString());
                        cmbSeries.Text = selectedSymbol.strSeries;
                        cmbSymbol.Text = selectedSymbol.strSymbol;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// In cascade style the form is removed from the active workspace's form list. Focus then
        /// returns to the watch form's market grid when a watch form exists. This reads
        /// MdiTrading.m_ActiveWorkSpc, not pWrkSpc.
        /// </summary>
        private void Chart_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
            }
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                System.Windows.Forms.Control activeCtrl = MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll;
                activeCtrl.Focus();
            }
        }

        /// <summary>
        /// Checks the selector panel and charts the result. Checks run in a fixed order: instrument
        /// type, generic scrip code, NSE symbol, BSE symbol, FO symbol, expiry, strike text, option
        /// type. Only the first failure is reported, as a resource-string warning. Disabled boxes
        /// are skipped and give empty descriptors. The chart RIC is resolved into a new record,
        /// which is charted only for cascade symbol charts.
        /// </summary>
        public void addSymol()
        {
            ExchangeHelper curExchange;
            string exgName = ""; string symbol = ""; string insType = ""; string expdate = ""; 
            string strikePrice = ""; string optType = ""; string series = "";
            if (cmbExchange.SelectedItem != null)
            {
                exgName = cmbExchange.SelectedItem.ToString();
            }
            else
            {
                return;
            }
            if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
            {
                curExchange = MdiTrading.CurrentExchanges[exgName];
            }
            else
            {
                return;
            }
            if (cmbInstType.Enabled && cmbInstType.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message60"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            else if (cmbScripcode.Enabled && cmbScripcode.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            else if (exgName == "NSE" && cmbNseSymbol.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"),MessageBoxButtons.OK, MessageBoxIcon.Warning,MessageBoxDefaultButton.Button1,MdiTrading.msgOptions);
                return;
            }
            else if (exgName == "BSE" && cmbBseSymbol.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            else if (curExchange.SetGetExgType.Equals("FO") && cmbSymbol.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message62"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            else if (cmbDate.Enabled && cmbDate.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message63"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            else if (cmbStrike.Enabled && (cmbStrike.Text == null || cmbStrike.Text == ""))
            {
                MessageBox.Show(MdiTrading.resources.GetString("message64"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            else if (cmbOptType.Enabled && cmbOptType.SelectedItem == null)
            {
                MessageBox.Show(MdiTrading.resources.GetString("message65"), MdiTrading.resources.GetString("message61"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            // NSE and BSE read their own symbol boxes; every other exchange uses the generic box.
            if (exgName == "NSE")
            {
                symbol = cmbNseSymbol.SelectedItem.ToString();
            }
            else if (exgName == "BSE")
            {
                symbol = cmbBseSymbol.SelectedItem.ToString();
            }
            else
            {
                symbol = cmbSymbol.SelectedItem.ToString();
            }
            if (cmbInstType.Enabled)
            {
                insType = cmbInstType.SelectedItem.ToString();
            }
            else
            {
                insType = "";
            }
            if (cmbDate.Enabled)
            {
                expdate = cmbDate.SelectedItem.ToString();
            }
            else
            {
                expdate = "";
            }
            if (cmbStrike.Enabled)
            {
                strikePrice = cmbStrike.Text.Trim().ToString();
            }
            else
            {
                strikePrice = "";
            }
            if (cmbOptType.Enabled)
            {
                optType = cmbOptType.SelectedItem.ToString();
            }
            else
            {
                optType = "";
            }
            if (cmbSeries.Enabled)
            {
                series = cmbSeries.SelectedItem.ToString();
            }
            else
            {
                series = "";
            }

            SelectedSymbol selectedSymbol = new SelectedSymbol();
            selectedSymbol.strExchange = exgName;
            selectedSymbol.strInstType = insType;
            selectedSymbol.strSymbol = symbol;
            selectedSymbol.strExpDate = expdate;
            selectedSymbol.strStrike = strikePrice;
            selectedSymbol.strOptType = optType;
            selectedSymbol.strSeries = series;
            // This local hides the m_record field; the live record changes only inside
            // AddSymboltoChart.
            CiRecord m_record = new CiRecord(selectedSymbol.strSymbol);
            m_record.p_Exchange = selectedSymbol.strExchange;
            m_record.p_instType = selectedSymbol.strInstType;
            m_record.p_expDate = selectedSymbol.strExpDate;
            m_record.p_strikePrice = selectedSymbol.strStrike;
            m_record.p_optType = selectedSymbol.strOptType;
            m_record.p_strSeries = selectedSymbol.strSeries;
            string m_strInsTyp;
            if (m_bIndexChart)
            {
                m_strInsTyp = "IX";
            }
            else
            {
                m_strInsTyp = "FD";
            }
            // The RIC filled in here is what AddSymboltoChart compares with the live RIC to decide
            // whether to subscribe.
            curExchange.GetChartRIC(ref m_record, m_strInsTyp);
            if (pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE" && !m_bIndexChart)
            {
                AddSymboltoChart(m_record);
            }
        }

        /// <summary>
        /// Sets up the selector for the chosen exchange and caches its precision. For a CM exchange
        /// the derivative boxes are cleared and disabled, series is enabled, and the NSE or BSE
        /// symbol and scrip pair replaces the generic one. Other types show the generic boxes and
        /// load the instrument types. Selecting the first type then cascades, for FO exchanges,
        /// into symbols, expiries and strikes.
        /// </summary>
        private void cmbExchange_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper curExchange;
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                    nPrecision = curExchange.GetPrecision();
                }
                else
                {
                    return;
                }
                if (curExchange.SetGetExgType.Equals("CM"))
                {
                    cmbInstType.SelectedIndex = -1;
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
                    cmbScripcode.Enabled = false;
                    cmbScripcode.Visible = false;
                    cmbSymbol.Enabled = false;
                    cmbSymbol.Visible = false;
                    if (exgName == "NSE")
                    {
                        cmbNseSymbol.Enabled = true;
                        cmbNseSymbol.Visible = true;
                        cmbNseScripCode.Enabled = true;
                        cmbNseScripCode.Visible = true;
                        // Selecting the first scrip code fires its SelectedIndexChanged handler,
                        // which fills the series and symbol from that code.
                        if (cmbNseScripCode.Items.Count > 0)
                        {
                            cmbNseScripCode.SelectedIndex = 0;
                        }
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        cmbNseSymbol.Focus();
                    }
                    else if (exgName == "BSE")
                    {
                        cmbBseSymbol.Enabled = true;
                        cmbBseSymbol.Visible = true;
                        cmbBseScripCode.Enabled = true;
                        cmbBseScripCode.Visible = true;
                        if (cmbBseScripCode.Items.Count > 0)
                        {
                            cmbBseScripCode.SelectedIndex = 0;
                        }
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        cmbBseSymbol.Focus();
                    }
                    // The exchange's lists are loaded only while its symbol box is empty, so a
                    // later switch back keeps them.
                    if (exgName == "NSE" && cmbNseSymbol.Items.Count == 0)
                    {
                        curExchange.SetScripCodeCombo(ref cmbNseScripCode);
                        LoadNSESymbol();
                        LoadNseSeries();
                        cmbNseSymbol.Focus();
                    }
                    else if (exgName == "BSE" && cmbBseSymbol.Items.Count == 0)
                    {
                        curExchange.SetScripCodeCombo(ref cmbBseScripCode);
                        LoadBSESybol();
                        LoadBseSeries();
                        cmbBseSymbol.Focus();
                    }
                    // NSE symbols are reloaded on every commit, repeating the load above on first
                    // use, while BSE reloads only the series of its current symbol.
                    if (exgName == "NSE")
                    {
                        LoadNSESymbol();
                    }
                    else if (exgName == "BSE")
                    {
                        LoadBseSeries();
                    }
                    // The hidden generic scrip-code box is filled as well.
                    curExchange.SetScripCodeCombo(ref cmbScripcode);
                }
                else
                {
                    cmbScripcode.Enabled = true;
                    cmbScripcode.Visible = true;
                    cmbSymbol.Enabled = true;
                    cmbSymbol.Visible = true;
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
                    addInstrumentType();
                    // Expects the exchange to list at least one segment, since index 0 is set
                    // unconditionally.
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
        /// Refills the NSE symbol box from the exchange's full symbol list and selects the first.
        /// That selection, through SelectedIndexChanged, loads its series and scrip code. Expects
        /// at least one symbol, since index 0 is set unconditionally.
        /// </summary>
        public void LoadNSESymbol()
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper curExchange;
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                cmbNseSymbol.Items.Clear();
                curExchange.SetAllSymbols(ref cmbNseSymbol);
                cmbNseSymbol.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// BSE counterpart of LoadNSESymbol: refills the BSE symbol box and selects the first
        /// entry, which fires the BSE symbol handlers; it too expects a non-empty list.
        /// </summary>
        public void LoadBSESybol()
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper curExchange;
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                cmbBseSymbol.Items.Clear();
                curExchange.SetAllSymbols(ref cmbBseSymbol);
                cmbBseSymbol.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills cmbSeries with the series of the selected NSE symbol and selects the first. It
        /// reads both selections without null checks, so an exchange and an NSE symbol must be
        /// selected.
        /// </summary>
        private void LoadNseSeries()
        {
            ExchangeHelper curExchange;
            string exgName = cmbExchange.SelectedItem.ToString();
            string symbol = cmbNseSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
            {
                curExchange = MdiTrading.CurrentExchanges[exgName];
            }
            else
            {
                return;
            }
            curExchange.GetSeriesCombo(ref cmbSeries, symbol);
            if (cmbSeries.Items.Count > 0) cmbSeries.SelectedIndex = 0;
        }

        /// <summary>
        /// Same as LoadNseSeries for the BSE symbol, but it leaves the series unselected;
        /// cmbBseSymbol_SelectionChangeCommitted picks the first itself.
        /// </summary>
        private void LoadBseSeries()
        {
            ExchangeHelper curExchange;
            string exgName = cmbExchange.SelectedItem.ToString();
            string symbol = cmbBseSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
            {
                curExchange = MdiTrading.CurrentExchanges[exgName];
            }
            else
            {
                return;
            }
            curExchange.GetSeriesCombo(ref cmbSeries, symbol);
        }

        /// <summary>
        /// Replaces the instrument-type list with the selected exchange's segments. With no
        /// exchange selected, or one missing from CurrentExchanges, the list is left as it was.
        /// </summary>
        public void addInstrumentType()
        {
            ExchangeHelper curExchange = null;
            string exgName = null;
            if (cmbExchange.SelectedItem != null)
            {
                exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                    cmbInstType.Items.Clear();
                    foreach (string s in curExchange.SetGetSegments)
                    {
                        cmbInstType.Items.Add(s);
                    }
                }
            }
        }
        #region BSE ScripCode Combobox
        /// <summary>
        /// Same Enter and drop-down handling as the generic scrip-code box, applied to the BSE
        /// scrip-code box.
        /// </summary>
        private void cmbBseScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbBseScripCode.SelectedIndex = cmbBseScripCode.FindString(cmbBseScripCode.Text);
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbBseScripCode.Items.Count > 0 && !cmbBseScripCode.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbBseScripCode.DroppedDown = true;
        }

        /// <summary>
        /// BSE counterpart of cmbScripcode_SelectedIndexChanged: a chosen code fills the series and
        /// BSE symbol boxes, but only for CM exchanges.
        /// </summary>
        private void cmbBseScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper curExchange;
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                if (curExchange.SetGetExgType.Equals("CM"))
                {
                    if (cmbBseScripCode.SelectedItem != null)
                    {
                        SelectedSymbol selectedSymbol = curExchange.GetSymbolDetails(cmbBseScripCode.SelectedItem.ToString());
                        cmbSeries.Text = selectedSymbol.strSeries;
                        cmbBseSymbol.Text = selectedSymbol.strSymbol;
                    }
                }
            }
        }
        #endregion
        #region NSE ScripCode Combobox
        /// <summary>
        /// NSE counterpart of cmbScripcode_SelectedIndexChanged: a chosen code fills the series and
        /// NSE symbol boxes, but only for CM exchanges.
        /// </summary>
        private void cmbNseScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbExchange.SelectedItem != null)
            {
                ExchangeHelper curExchange;
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                if (curExchange.SetGetExgType.Equals("CM"))
                {
                    if (cmbNseScripCode.SelectedItem != null)
                    {
                        SelectedSymbol selectedSymbol = curExchange.GetSymbolDetails(cmbNseScripCode.SelectedItem.ToString());
                        cmbSeries.Text = selectedSymbol.strSeries;
                        cmbNseSymbol.Text = selectedSymbol.strSymbol;
                    }
                }
            }
        }

        /// <summary>
        /// Same Enter and drop-down handling as the generic scrip-code box, applied to the NSE
        /// scrip-code box.
        /// </summary>
        private void cmbNseScripCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbNseScripCode.SelectedIndex = cmbNseScripCode.FindString(cmbNseScripCode.Text);
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbNseScripCode.Items.Count > 0 && !cmbNseScripCode.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbNseScripCode.DroppedDown = true;
        }
        #endregion

        private void cmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbInstType.Items.Count > 0 && !cmbInstType.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbInstType.DroppedDown = true;
        }

        /// <summary>
        /// If an instrument type is charted and the box shows another, it is re-selected by text
        /// and the change handler run, which for FO exchanges rebuilds the boxes below it.
        /// </summary>
        private void cmbInstType_Leave(object sender, EventArgs e)
        {
            if ( this.m_record.p_instType != "" && this.m_record.p_instType != this.cmbInstType.Text)
            { 
                cmbInstType.SelectedItem = cmbInstType.Text; 
                cmbInstType_SelectedIndexChanged(null, null);
            }
        }

        /// <summary>
        /// Passes index changes, including ones made in code, to the commit handler, but only for
        /// FO exchanges and a non-null selection. LoadInitialData's selection of a saved type
        /// therefore also fills the symbol list.
        /// </summary>
        private void cmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper curExchange;
            if (cmbExchange.SelectedItem != null)
            {
                string exgName = cmbExchange.SelectedItem.ToString();

                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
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
            if (curExchange.SetGetExgType.Equals("FO"))
            {
                if (cmbInstType.SelectedItem != null)
                    cmbInstType_SelectionChangeCommitted(null, null);
            }
        }

        /// <summary>
        /// Resets and refills every box below the instrument type. A type starting with OPT enables
        /// strike and option type and offers CE, PE, CA and PA. One starting with FUT keeps only
        /// the expiry, and any other type disables expiry, strike and option type. After the symbol
        /// reload, once loaded, a type that differs from the charted one unsubscribes.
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
                    cmbOptType.Items.Add("CA");
                    cmbOptType.Items.Add("PA");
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
                    // Loading symbols cascades through the date handler, which selects the first
                    // option type; this clears that choice again.
                    cmbOptType.SelectedIndex = -1;
                }
                if ((b_AfterLoad) && (m_record.p_instType != cmbInstType.SelectedItem.ToString()))
                    UnSubscribe();
            }
        }

        /// <summary>
        /// Enter prefix-matches the typed symbol and submits; other keys open the list as in the
        /// other combo boxes.
        /// </summary>
        private void cmbSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbSymbol.SelectedIndex = cmbSymbol.FindString(cmbSymbol.Text);
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbSymbol.Items.Count > 0 && !cmbSymbol.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbSymbol.DroppedDown = true;
        }

        /// <summary>
        /// Clears the symbol, date and strike lists and refills symbols for the selected type
        /// through GetSymbolList. Selecting the first symbol cascades into expiries. It reads
        /// cmbExchange.SelectedItem without a null check, so an exchange must be selected.
        /// </summary>
        public void LoadSymbol()
        {
            cmbSymbol.Items.Clear();
            cmbSymbol.Text = "";
            cmbDate.Items.Clear();
            cmbStrike.Items.Clear();
            if (cmbInstType.SelectedItem != null)
            {
                ExchangeHelper curExchange;
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                curExchange.GetSymbolList(cmbInstType.SelectedItem.ToString(), ref a_SymList);
                foreach (string s in a_SymList)
                {
                    cmbSymbol.Items.Add(s);
                }
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Any non-empty selection change, including one made in code, is handled as a commit; the
        /// BSE, NSE and date boxes follow the same pattern.
        /// </summary>
        private void cmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cmbSymbol.SelectedItem != null) && (!(cmbSymbol.SelectedItem.Equals(""))))
            {
                cmbSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// For FO exchanges, clears expiry, strike and option type and reloads expiries. For CM
        /// exchanges, loads the symbol's series and looks up the scrip code for symbol plus
        /// selected series. It then loads the series again and, after load, unsubscribes if the
        /// symbol differs from the charted one. An exchange must be selected.
        /// </summary>
        private void cmbSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper curExchange;
            string exgName = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
            {
                curExchange = MdiTrading.CurrentExchanges[exgName];
            }
            else
            {
                return;
            }
            if (curExchange.SetGetExgType.Equals("FO"))
            {
                cmbDate.SelectedIndex = -1;
                cmbDate.Items.Clear();
                cmbStrike.SelectedIndex = -1;
                cmbStrike.Items.Clear();
                cmbOptType.SelectedIndex = -1;
                if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
                    LoadDates();
            }
            else if (curExchange.SetGetExgType.Equals("CM"))
            {
                string scripCode = "";
                SelectedSymbol tempSymbols = new SelectedSymbol();
                if (cmbSymbol.SelectedItem != null)
                {
                    tempSymbols.strSymbol = cmbSymbol.SelectedItem.ToString();
                    LoadSeries();
                    tempSymbols.strSeries = cmbSeries.SelectedItem.ToString();
                    scripCode = curExchange.GetScripCode(tempSymbols);
                    cmbScripcode.Text = scripCode;
                }
                if (cmbSymbol.SelectedItem != null)
                {
                    LoadSeries();
                }
                if ((cmbSymbol.SelectedItem != null) && (b_AfterLoad) && (m_record.p_strName != cmbSymbol.SelectedItem.ToString()))
                    UnSubscribe();
            }
        }

        /// <summary>
        /// Forces upper case while typing and puts the caret back where it was. Typing "a" after
        /// "AB" gives "ABA" with the caret still at 3. The three symbol boxes share this handler.
        /// </summary>
        private void cmbSymbol_TextChanged(object sender, EventArgs e)
        {
            ComboBox comboBox = ((ComboBox)sender);
            int index = comboBox.SelectionStart;
            comboBox.Text = comboBox.Text.ToUpper();
            comboBox.SelectionStart = index;
        }

        /// <summary>
        /// Enter prefix-matches the typed BSE symbol and submits; other keys open the list.
        /// </summary>
        private void cmbBseSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbBseSymbol.SelectedIndex = cmbBseSymbol.FindString(cmbBseSymbol.Text);
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbBseSymbol.Items.Count > 0 && !cmbBseSymbol.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbBseSymbol.DroppedDown = true;
        }

        private void cmbBseSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cmbBseSymbol.SelectedItem != null) && (!(cmbBseSymbol.SelectedItem.Equals(""))))
            {
                cmbBseSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// For CM exchanges, loads the BSE symbol's series and selects the first if none is
        /// selected. It looks up the scrip code for symbol and series, using an empty series when
        /// the list is empty, writes it to the BSE scrip-code box and reloads the series. The
        /// unsubscribe check sits outside the CM branch and runs for any exchange type after load.
        /// </summary>
        private void cmbBseSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper curExchange;
            string exgName = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
            {
                curExchange = MdiTrading.CurrentExchanges[exgName];
            }
            else
            {
                return;
            }
            if (curExchange.SetGetExgType.Equals("CM"))
            {
                string scripCode = "";
                SelectedSymbol tempSymbols = new SelectedSymbol();
                if (cmbBseSymbol.SelectedItem != null)
                {
                    tempSymbols.strSymbol = cmbBseSymbol.SelectedItem.ToString();
                    LoadBseSeries();
                    if (cmbSeries.SelectedItem == null && cmbSeries.Items.Count > 0) cmbSeries.SelectedIndex = 0;
                    tempSymbols.strSeries = cmbSeries.SelectedItem != null ? cmbSeries.SelectedItem.ToString() : "";
                    scripCode = curExchange.GetScripCode(tempSymbols);
                    cmbBseScripCode.Text = scripCode;
                }
                if (cmbBseSymbol.SelectedItem != null)
                {
                    LoadBseSeries();
                }
            }
            if ((b_AfterLoad) && (m_record.p_strName != cmbBseSymbol.SelectedItem.ToString()))
                UnSubscribe();
        }

        /// <summary>
        /// Enter prefix-matches the typed NSE symbol and submits; other keys open the list.
        /// </summary>
        private void cmbNseSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbNseSymbol.SelectedIndex = cmbNseSymbol.FindString(cmbNseSymbol.Text);
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbNseSymbol.Items.Count > 0 && !cmbNseSymbol.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbNseSymbol.DroppedDown = true;
        }

        private void cmbNseSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cmbNseSymbol.SelectedItem != null) && (!(cmbNseSymbol.SelectedItem.Equals(""))))
            {
                cmbNseSymbol_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// For CM exchanges, loads the NSE symbol's series and selects the first, looks up the
        /// scrip code for that pair and writes it to the NSE scrip-code box. The series used is
        /// written back to the series box. After load, a symbol that differs from the charted one
        /// unsubscribes.
        /// </summary>
        private void cmbNseSymbol_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ExchangeHelper curExchange;
            string exgName = cmbExchange.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
            {
                curExchange = MdiTrading.CurrentExchanges[exgName];
            }
            else
            {
                return;
            }
            if (curExchange.SetGetExgType.Equals("CM"))
            {
                string scripCode = "";
                SelectedSymbol tempSymbols = new SelectedSymbol();
                if (cmbNseSymbol.SelectedItem != null)
                {
                    tempSymbols.strSymbol = cmbNseSymbol.SelectedItem.ToString();
                    LoadNseSeries();
                    tempSymbols.strSeries = cmbSeries.SelectedItem.ToString();
                    scripCode = curExchange.GetScripCode(tempSymbols);
                    cmbNseScripCode.Text = scripCode;
                    cmbSeries.Text = tempSymbols.strSeries;
                }
            }
            if ((cmbNseSymbol.SelectedItem != null) && (b_AfterLoad) && (m_record.p_strName != cmbNseSymbol.SelectedItem.ToString()))
                UnSubscribe();
        }

        /// <summary>
        /// Enter submits directly; the series box is a drop-down list, so there is no typed text to
        /// match.
        /// </summary>
        private void cmbSeries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbSeries.Items.Count > 0 && !cmbSeries.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbSeries.DroppedDown = true;
        }

        /// <summary>
        /// Recomputes the scrip code for the new series. The first of the generic, BSE and NSE
        /// symbol boxes that has a selection wins, judged by selection rather than visibility, and
        /// the code goes to that box's scrip-code partner.
        /// </summary>
        private void cmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            ExchangeHelper curExchange = null;
            string scripCode = "";
            SelectedSymbol tempSymbols = new SelectedSymbol();
            if (cmbExchange.SelectedItem != null)
            {
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                else
                {
                    return;
                }
                if (cmbSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    tempSymbols.strSymbol = cmbSymbol.SelectedItem.ToString();
                    tempSymbols.strSeries = cmbSeries.SelectedItem.ToString();
                    scripCode = curExchange.GetScripCode(tempSymbols);
                    cmbScripcode.Text = scripCode;
                }
                else if (cmbBseSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    tempSymbols.strSymbol = cmbBseSymbol.SelectedItem.ToString();
                    tempSymbols.strSeries = cmbSeries.SelectedItem.ToString();
                    scripCode = curExchange.GetScripCode(tempSymbols);
                    cmbBseScripCode.Text = scripCode;
                }
                else if (cmbNseSymbol.SelectedItem != null && cmbSeries.SelectedItem != null)
                {
                    tempSymbols.strSymbol = cmbNseSymbol.SelectedItem.ToString();
                    tempSymbols.strSeries = cmbSeries.SelectedItem.ToString();
                    scripCode = curExchange.GetScripCode(tempSymbols);
                    cmbNseScripCode.Text = scripCode;
                }
            }
        }

        /// <summary>
        /// Refills expiries for the selected symbol and type through GetDates and selects the
        /// first; the date handlers then load strikes for option types. It expects the selected
        /// exchange to be in CurrentExchanges.
        /// </summary>
        public void LoadDates()
        {
            cmbDate.Items.Clear();
            ExchangeHelper curExchange = null;
            if (cmbInstType.SelectedItem != null && cmbSymbol.SelectedItem != null)
            {
                string exgName = cmbExchange.SelectedItem.ToString();
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                }
                curExchange.GetDates(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), ref a_DateList);
                foreach (string s in a_DateList)
                {
                    cmbDate.Items.Add(s);
                }
                if (cmbDate.Items.Count > 0)
                {
                    cmbDate.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Fills cmbSeries for the generic symbol without selecting an entry; callers pick the
        /// series afterwards.
        /// </summary>
        private void LoadSeries()
        {
            ExchangeHelper curExchange;
            string exgName = cmbExchange.SelectedItem.ToString();
            string symbol = cmbSymbol.SelectedItem.ToString();
            if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
            {
                curExchange = MdiTrading.CurrentExchanges[exgName];
            }
            else
            {
                return;
            }
            curExchange.GetSeriesCombo(ref cmbSeries, symbol);
        }

        /// <summary>
        /// Enter submits the current selection; other keys open the expiry list.
        /// </summary>
        private void cmbDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbDate.Items.Count > 0 && !cmbDate.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbDate.DroppedDown = true;
        }

        /// <summary>
        /// If an expiry is charted and the box shows another, it is re-selected by text and the
        /// change handler run.
        /// </summary>
        private void cmbDate_Leave(object sender, EventArgs e)
        {
            if ((this.m_record.p_expDate != "") && (this.m_record.p_expDate != this.cmbDate.Text))
            { 
                cmbDate.SelectedItem = cmbDate.Text; 
                cmbDate_SelectedIndexChanged(null, null);
            }
        }

        private void cmbDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((cmbDate.SelectedItem != null) && (!(cmbDate.SelectedItem.Equals(""))))
            {
                cmbDate_SelectionChangeCommitted(sender, e);
            }
        }

        /// <summary>
        /// Clears strikes and option type. For option types it loads strikes for the new expiry and
        /// selects the first option type, CE in the list built by the instrument handler. After
        /// load, a symbol that differs from the charted one unsubscribes.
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
            }
            if ((cmbSymbol.SelectedItem != null) && (b_AfterLoad) && (m_record.p_strName != cmbSymbol.SelectedItem.ToString()))
                UnSubscribe();
        }

        /// <summary>
        /// Enter prefix-matches the typed strike against the list and submits; other keys open the
        /// list.
        /// </summary>
        private void cmbStrike_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                cmbStrike.SelectedIndex = cmbStrike.FindString(cmbStrike.Text);
                addSymol();
                return;
            }
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.F5 && e.KeyCode != Keys.F6)
                if (cmbStrike.Items.Count > 0 && !cmbStrike.DroppedDown && e.KeyCode != Keys.Enter)
                    cmbStrike.DroppedDown = true;
        }

        /// <summary>
        /// Allows digits, control keys and the decimal point, so a strike such as 1520.5 can be
        /// typed.
        /// </summary>
        private void cmbStrike_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar)))
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
        }

        /// <summary>
        /// If a strike is charted and the box shows another, tries to select the typed text as a
        /// list item.
        /// </summary>
        private void cmbStrike_Leave(object sender, EventArgs e)
        {
            if ((this.m_record.p_strikePrice != "") && (this.m_record.p_strikePrice != this.cmbStrike.Text))
                this.cmbStrike.SelectedItem = this.cmbStrike.Text;
        }

        /// <summary>
        /// Enter submits; unlike the other boxes, this one never opens its list on other keys.
        /// </summary>
        private void cmbOptType_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                addSymol();
            }
        }

        /// <summary>
        /// Enables the strike box and refills it from GetStrikes for the selected symbol, type and
        /// expiry, then selects the first strike. If any of type, symbol or a non-empty expiry is
        /// missing, it returns with the list empty.
        /// </summary>
        public void LoadStrikePrice()
        {
            cmbStrike.Enabled = true;
            cmbStrike.Items.Clear();
            ExchangeHelper curExchange = null;
            if (cmbInstType.SelectedItem != null)
            {
                if (cmbSymbol.SelectedItem != null)
                {
                    if (cmbDate.SelectedItem != null && (!cmbDate.SelectedItem.Equals("")))
                    {
                        string exgName = cmbExchange.SelectedItem.ToString();
                        if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                        {
                            curExchange = MdiTrading.CurrentExchanges[exgName];
                        }
                        else
                        {
                            return;
                        }
                        curExchange.GetStrikes(cmbSymbol.SelectedItem.ToString(), cmbInstType.SelectedItem.ToString(), cmbDate.SelectedItem.ToString(), ref a_strikeList);
                        foreach (string s in a_strikeList)
                        {
                            cmbStrike.Items.Add(s);
                        }
                        if (cmbStrike.Items.Count > 0)
                        {
                            cmbStrike.SelectedIndex = 0;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The Refresh button submits the current selection, as Enter does.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            addSymol();
        }

        /// <summary>
        /// Restores a saved instrument: it subscribes first through AddSymboltoChart, then rebuilds
        /// the selector to match. SelectionChangeCommitted does not fire for selections made in
        /// code, so this method shows, hides and fills the boxes itself. Null input does nothing,
        /// and an unknown exchange returns before subscribing.
        /// </summary>
        public void LoadInitialData(CiRecord a_rec)
        {
            if (a_rec != null)
            {
                ExchangeHelper curExchange;
                string exgName = "";
                string insType = ""; string symbol = ""; string expdate = ""; string strikePrice = ""; string optType = "";
                exgName = a_rec.p_Exchange;
                insType = a_rec.p_instType;
                symbol = a_rec.p_strName;
                expdate = a_rec.p_expDate;
                strikePrice = a_rec.p_strikePrice;
                optType = a_rec.p_optType;
                string series = a_rec.p_strSeries;
                if (MdiTrading.CurrentExchanges.ContainsKey(exgName))
                {
                    curExchange = MdiTrading.CurrentExchanges[exgName];
                    nPrecision = curExchange.GetPrecision();
                }
                else
                {
                    return;
                }
                string scripCode = curExchange.GetScripCode(a_rec);
                AddSymboltoChart(a_rec);
                cmbExchange.SelectedItem = exgName;
                // FO path: follows the type, symbol and expiry chain, then for option types the
                // strike and option type, selecting the saved value at each step.
                if (curExchange.SetGetExgType.Equals("FO"))
                {
                    cmbScripcode.Enabled = true;
                    cmbScripcode.Visible = true;
                    cmbSymbol.Enabled = true;
                    cmbSymbol.Visible = true;
                    cmbNseSymbol.Enabled = false;
                    cmbNseSymbol.Visible = false;
                    cmbNseScripCode.Enabled = false;
                    cmbNseScripCode.Visible = false;
                    cmbBseSymbol.Enabled = false;
                    cmbBseSymbol.Visible = false;
                    cmbBseScripCode.Enabled = false;
                    cmbBseScripCode.Visible = false;
                    addInstrumentType();
                    // This selection also fires cmbInstType_SelectedIndexChanged, which already
                    // reloads symbols for FO exchanges; the calls below reload them once more
                    // before picking the saved values.
                    cmbInstType.SelectedItem = insType;
                    LoadSymbol();
                    cmbSymbol.SelectedItem = symbol;
                    LoadDates();
                    cmbDate.SelectedItem = expdate;
                    cmbInstType.Enabled = true;
                    cmbDate.Enabled = true;
                    cmbSeries.Enabled = false;
                    cmbSeries.SelectedIndex = -1;
                    cmbScripcode.Enabled = false;
                    if (insType.StartsWith("FUT"))
                    {
                        cmbStrike.Enabled = false;
                        cmbOptType.Enabled = false;
                    }
                    else if (insType.StartsWith("OPT"))
                    {
                        cmbStrike.Enabled = true;
                        cmbOptType.Enabled = true;
                        LoadStrikePrice();

                        // The saved strike is reformatted with the exchange precision so it
                        // matches a list item exactly; with a precision of "0.00", for instance,
                        // "1500" becomes "1500.00".
                        cmbStrike.SelectedItem = Convert.ToDouble(strikePrice).ToString(nPrecision);
                        cmbOptType.SelectedItem = optType;
                    }
                    else
                    {
                        cmbDate.Enabled = false;
                        cmbStrike.Enabled = false;
                        cmbOptType.Enabled = false;
                    }
                    cmbSymbol.Focus();
                }
                else
                {
                    cmbSeries.Enabled = true;
                    cmbInstType.SelectedIndex = -1;
                    cmbInstType.Text = "";
                    cmbInstType.Enabled = false;
                    cmbDate.SelectedIndex = -1;
                    cmbDate.Text = "";
                    cmbDate.Enabled = false;
                    cmbStrike.SelectedIndex = -1;
                    cmbStrike.Text = "";
                    cmbStrike.Enabled = false;
                    cmbOptType.SelectedIndex = -1;
                    cmbOptType.Enabled = false;
                    cmbOptType.Text = "";
                    if (exgName == "NSE")
                    {
                        cmbNseSymbol.Enabled = true;
                        cmbNseSymbol.Visible = true;
                        cmbNseScripCode.Enabled = true;
                        cmbNseScripCode.Visible = true;
                        cmbBseSymbol.Enabled = false;
                        cmbBseSymbol.Visible = false;
                        cmbBseScripCode.Enabled = false;
                        cmbBseScripCode.Visible = false;
                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbSymbol.Enabled = false;
                        cmbSymbol.Visible = false;
                        // The symbol and scrip-code lists are loaded only while empty, the same
                        // rule as cmbExchange_SelectionChangeCommitted.
                        if (cmbNseSymbol.Items.Count == 0)
                        {
                            LoadNSESymbol();
                            curExchange.SetScripCodeCombo(ref cmbNseScripCode);
                            if (cmbNseScripCode.Items.Count > 0)
                            {
                                cmbNseScripCode.SelectedIndex = 0;
                            }
                        }
                        cmbNseSymbol.SelectedItem = symbol;
                        cmbNseScripCode.Text = scripCode;
                        cmbNseSymbol.Focus();
                    }
                    else if (exgName == "BSE")
                    {
                        cmbBseSymbol.Enabled = true;
                        cmbBseSymbol.Visible = true;
                        cmbBseScripCode.Enabled = true;
                        cmbBseScripCode.Visible = true;
                        cmbNseSymbol.Enabled = false;
                        cmbNseSymbol.Visible = false;
                        cmbNseScripCode.Enabled = false;
                        cmbNseScripCode.Visible = false;
                        cmbScripcode.Enabled = false;
                        cmbScripcode.Visible = false;
                        cmbSymbol.Enabled = false;
                        cmbSymbol.Visible = false;

                        if (cmbBseSymbol.Items.Count == 0)
                        {
                            LoadBSESybol();
                            curExchange.SetScripCodeCombo(ref cmbBseScripCode);
                            if (cmbBseScripCode.Items.Count > 0)
                            {
                                cmbBseScripCode.SelectedIndex = 0;
                            }
                            if (cmbSeries.Items.Count > 0)
                            {
                                cmbSeries.SelectedIndex = 0;
                            }
                        }
                        cmbBseSymbol.SelectedItem = symbol;
                        cmbSeries.Text = series;
                        cmbBseScripCode.Text = scripCode;
                        cmbBseSymbol.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Stores the record that InitialSubscribe replays; nothing saved is restored unless this
        /// runs first.
        /// </summary>
        public void SetSavedCirec(CiRecord lst_CiRec)
        {
            m_lstSavedCiRecord = lst_CiRec;
        }
        #region symbol change events
        /// <summary>
        /// After load, choosing a strike other than the charted one unsubscribes.
        /// </summary>
        private void cmbStrike_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if ((cmbStrike.SelectedItem != null) && (b_AfterLoad) && (m_record.p_strikePrice != cmbStrike.SelectedItem.ToString()))
                UnSubscribe();
        }
        /// <summary>
        /// Drops the live subscription, resets both records and clears the chart before the form
        /// closes; FormClosed then updates the workspace.
        /// </summary>
        private void Chart_FormClosing(object sender, FormClosingEventArgs e)
        {
            UnSubscribe();
        }
#endregion
        #endregion

        /// <summary>
        /// Escape closes the form only in cascade style. KeyPreview, set in the designer, lets the
        /// form see keys before the focused combo box.
        /// </summary>
        private void Chart_KeyDown(object sender, KeyEventArgs e)
        {
            if (pWrkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Saves this form's properties through SaveAndRestore3.formPropertiesSave.
        /// </summary>
        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 snr = new SaveAndRestore3();
            snr.formPropertiesSave(this);
        }
    }
}

/*
 * Charts one security, and optionally a benchmark index, in a stock chart control, in either
 * end-of-day or intraday mode. showChart, which InitialSubscribe also calls, sets the chart symbol
 * and then runs IntraDayDisplay or EndOfDayDisplay depending on the intraday check box. In
 * end-of-day mode the summary web service answers asynchronously into websum_getScripEODCompleted,
 * which counts replies in ncount, chains the benchmark request after the first reply, stores the
 * arrays in scrip and indexMove and has DrawEOD merge them by date into the chart series. In
 * intraday mode the form unsubscribes every record, rebuilds the chart panels, fills the records'
 * exchange details and RICs, and gets the day's history either through RequestReply on the initial
 * records or over HTTP in GetIntradayGraph. Live records are subscribed last, and GetIntradayGraph
 * hands its lists to DoUpdate through BeginInvoke.
 */
namespace FlipGraph
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Net;
    using System.Resources;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Trading;
    using Trading.WebRefSummary;
    using Logging;

    /// <summary>
    /// Graph Window form.
    /// </summary>
    public partial class Graph : MagicForm
    {

        #region UI Controls Members

        /// <summary>
        /// Counts end-of-day replies since the last reset. IntraDayDisplay sets it back to zero,
        /// and the completion handler reads 1 as the security and 2 as the benchmark.
        /// </summary>
        public int ncount = 0;

        #endregion

        #region Added Indicator Members

        private string indexric = "";

        #endregion

        #region Member Variables

        private System.ComponentModel.IContainer components = null;
        private int clickCount = 0;
        private int zoomNo = 0;
        private int lineitems = 0;
        private int priceStyle = 0;
        /// <summary>
        /// Set to false each time IntraDayDisplay starts and to true by myTimer_Tick one second
        /// later.
        /// </summary>
        private bool b_InitialData = false;
        #endregion

        #region public member variables

        /// <summary>
        /// Base address for the intraday HTTP feed requests in GetIntradayGraph. The constructor
        /// takes MdiTrading.GRAPHFEEDURL when it is not empty and falls back to a fixed default
        /// otherwise.
        /// </summary>
        public string url = "";
        private string test="";
        private int  count = 0;
        private int countr = 0;
        /// <summary>
        /// Trade values and trade times parsed from the intraday feed, kept in matching order so
        /// index k of one list pairs with index k of the other.
        /// </summary>
        private ArrayList a_fldValist = new ArrayList();
        private ArrayList a_fldTrdTime = new ArrayList();
        
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the Graph class.
        /// </summary>
        public Graph()
        {
            try
            {
                this.InitializeComponent();
                // The feed address is read only once, here, so a later change to GRAPHFEEDURL
                // reaches only forms created after it.
                url = MdiTrading.GRAPHFEEDURL != "" ? MdiTrading.GRAPHFEEDURL : "http://chartserver.example";

                try
                {
                    // If the web service proxy cannot be built, the user is told, but construction
                    // carries on with the rest of the setup.
                    websum = new WsSummary();
                }
                catch
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message27"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }

                symbolMessage = new SortedList<string, string>();
                this.f = new InputBox();

                foreach (string exchange in MdiTrading.CurrentExchanges.Keys)
                {
                    this.cmbExchange.Items.Add(exchange);
                }
                // This needs at least one current exchange. With an empty list, setting index 0
                // throws, and the outer catch logs it and skips the rest of the setup.
                this.cmbExchange.SelectedIndex = 0;
                // Runs the exchange selection handler by hand so the controls that depend on the
                // first exchange are filled as if the user had picked it.
                this.cmbExchange_SelectionChangeCommitted(null, null);

                this.cmbIndex.Items.Clear();
                this.cmbIndexExg.Items.Clear();
                foreach (string str in ExchangeHelper.IndexHelpDictionary.Keys)
                {
                    // Offers only index exchanges that are also current exchanges, and adds each
                    // one once even if the dictionary walk meets it again.
                    if (((!this.cmbIndexExg.Items.Contains(str)) && MdiTrading.CurrentExchanges.ContainsKey(str)))
                    {
                        this.cmbIndexExg.Items.Add(str);
                    }
                }
                this.cmbIndex.SelectedIndex = -1;

                this.timeSpan = new TimeSpan(183, 0, 0, 0);
                // Moves the start picker back 183 days from its current value. An initial value of
                // 1 June, for example, gives a start near 30 November of the year before, which
                // becomes the default end-of-day range.
                fromdateTimePicker.Value = fromdateTimePicker.Value.Subtract(timeSpan);

                this.m_stockchart.EnumIndicators();
                this.m_stockchart.EnumPriceStyles();

                a_DateList = new List<string>();
                a_strikeList = new List<string>();
                a_SymList = new List<string>();

                // instatntiate the m_record 
                m_record = new CiRecord();

                // the RIC code
                CiField ricCodeField = new CiField(22);
                // the LTP
                CiField ltpField = new CiField(10);

                // Four of the record and updater pairs come in live and initial versions: scrip
                // and index each get one for Subscribe and one for the RequestReply history
                // request in IntraDayDisplay. The underlying record has one updater only. Every
                // record keys on field 22 at position 0 and shows field 10 at position 1.
                this.m_recUpdater = new RecordUpdater();

                this.m_record.SetDisplayForm(this);
                this.m_record.Add(22, ref ricCodeField, 0);				// add feedcode as the key
                this.m_record.Add(10, ref ltpField, 1);					// add LTP as the field to show
                this.m_recUpdater.SetDisplayRecord(ref m_record);

                this.m_InitialRecord = new CiRecord();
                CiField ricCodeiField = new CiField(22);
                CiField ltpiField = new CiField(10);
                this.m_InitialRecUpdater = new RecordUpdater();
                this.m_InitialRecord.SetDisplayForm(this);
                this.m_InitialRecord.Add(22, ref ricCodeiField, 0);				// add feedcode as the key
                this.m_InitialRecord.Add(10, ref ltpiField, 1);					// add LTP as the field to show
                this.m_InitialRecUpdater.SetDisplayRecord(ref m_InitialRecord);

                // instatntiate the m_indexRecord 
                m_indexRecord = new CiRecord();
                m_indexRecord.SetDisplayForm(this);

                CiField Index = new CiField(10);
                m_indexRecord.Add(10, ref Index, 1);					// add LTP as the field to show
                CiField IndRicCode = new CiField(22);
                m_indexRecord.Add(22, ref IndRicCode, 0);

                this.m_recIndexUpdater = new RecordUpdater();
                this.m_recIndexUpdater.SetDisplayRecord(ref m_indexRecord);

                this.m_InitialIndexRecord = new CiRecord();

                CiField indInitRicCode = new CiField(22);
                CiField indInitial = new CiField(10);
                this.m_InitialIndexRecUpdater = new RecordUpdater();
                this.m_InitialIndexRecord.SetDisplayForm(this);
                this.m_InitialIndexRecord.Add(22, ref indInitRicCode, 0);
                this.m_InitialIndexRecord.Add(10, ref indInitial, 1);
                this.m_InitialIndexRecUpdater = new RecordUpdater();
                // SetDisplayRecord binds the updater to this record by reference, so later changes
                // to m_InitialIndexRecord's name, exchange and RIC are what the updater works
                // with.
                this.m_InitialIndexRecUpdater.SetDisplayRecord(ref m_InitialIndexRecord);

                // instatntiate the m_underlying 
                m_underlying = new CiRecord();
                m_underlying.SetDisplayForm(this);
                CiField underLying = new CiField(10);
                m_underlying.Add(10, ref underLying, 1);					// add LTP as the field to show
                CiField underLyingRicCode = new CiField(22);
                m_underlying.Add(22, ref underLyingRicCode, 0);
                this.m_underUpdater = new RecordUpdater();
                this.m_underUpdater.SetDisplayRecord(ref m_underlying);
               
                // Delegate posted with BeginInvoke at the end of GetIntradayGraph, so DoUpdate
                // runs through the form's message queue and not inside the fetch.
                d = new DoUpdateDelegate(DoUpdate);
                // Every asynchronous end-of-day reply, for both the security and the benchmark,
                // comes back through this one handler.
                websum.getScripEODCompleted += new getScripEODCompletedEventHandler(websum_getScripEODCompleted);

                this.InsertTestData();
                m_stockchart_OnLButtonDown(null, null);
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged. A failure anywhere above leaves every later step
                // of the setup undone.
                MdiTrading.pLogger.WriteLine(LogType.Error, " Error in Graph Initialization : " + ex.StackTrace);
            }
        }

        #endregion

        #region Public methods & DataMembers

        /// <summary>
        /// Keeps a reference to the workspace passed in; nothing here copies it.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            pWrkSpc = aWrkSpc;
        }

        #endregion

        #region secheduled like EOD data
        /// <summary>
        /// Get Complete Event of summasy Web Service
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void websum_getScripEODCompleted(object sender, getScripEODCompletedEventArgs e)
        {
            try
            {
                double j = -987654321;
               
                // Rebuilds the date range as yyyy-MM-dd from the pickers so the chained benchmark
                // request below covers the same period as the security request.
                to = todateTimePicker.Value.ToString("yyyy-MM-dd");
                from = fromdateTimePicker.Value.ToString("yyyy-MM-dd");
               
                double julian;
              

                // ncount counts the completions seen since EndOfDayDisplay last reset it to zero:
                // 1 means the security's reply and 2 the benchmark's.
                ncount++;

                // The benchmark request is sent as soon as the first reply arrives, before its
                // error is checked, so a failed security request still leads to a benchmark
                // request. Its reply comes back here with ncount at 2.
                if (ncount == 1 && this.chbBenchMark.Checked)
                {
                    websum.getScripEODAsync(m_IndexExg, from, to, m_Index);
                }
               
                // plot blank values when the request failed
                if (e.Error != null)
                {
                    // A failed reply clears only the array that belongs to it, picked by the reply
                    // count. It then appends one placeholder point to each security and benchmark
                    // series at a fixed julian date and redraws, so the chart still updates.
                    if (ncount == 1)
                        scrip = null;
                    else
                        indexMove = null;
                    julian = m_stockchart.ToJulianDate(2000, 1, 1, 0, 0, 0);
                    m_stockchart.AppendValue(m_stockchart.Symbol + ".open", julian, j);
                    m_stockchart.AppendValue(m_stockchart.Symbol + ".high", julian, j);
                    m_stockchart.AppendValue(m_stockchart.Symbol + ".low", julian, j);
                    m_stockchart.AppendValue(m_stockchart.Symbol + ".close", julian, j);
                    m_stockchart.AppendValue(m_stockchart.Symbol + ".volume", julian, j);

                    m_stockchart.AppendValue(m_Index + "-Bench mark.open", julian, j);
                    m_stockchart.AppendValue(m_Index + "-Bench mark.high", julian, j);
                    m_stockchart.AppendValue(m_Index + "-Bench mark.low", julian, j);
                    m_stockchart.AppendValue(m_Index + "-Bench mark.close", julian, j);

                    m_stockchart.Update();
                    return;
                }

                // after result is obtained
                if (ncount == 2)
                {
                    indexMove = e.Result;
                    DrawEOD();
                }
                else
                {
                    scrip = e.Result;

                    indexMove = e.Result;
                    DrawEOD();
                }
            }
            catch 
            {
            }
        }

        #endregion

        /// <summary>
        /// Redraws the end-of-day chart from scrip and indexMove. Either array may be null, and
        /// each is expected in ascending tranDate order. Every step appends one point to all nine
        /// series at 10:00 on that day, using the placeholder j for whichever side has no row on
        /// that date.
        /// </summary>
        public void DrawEOD()
        {
            try
            {
                double j = -987654321;
                double open, high, low, close, volume;
                double openind, highind, lowind, closeind;
                DateTime dt;
                double julian;
                int o = 0;
                int im = 0;
                scripEOD sc;
                scripEOD scIndex;

                open = j;
                high = j;
                low = j;
                close = j;
                volume = j;
                openind = j;
                highind = j;
                lowind = j;
                closeind = j;
               
                // Each call rebuilds the series from the two arrays, so calling it again with the
                // same arrays gives the same chart.
                m_stockchart.ClearAllSeries();
                if (scrip != null && indexMove != null)
                {
                    // Merge step over the two date-ordered arrays. Each pass moves past the
                    // earlier date, or past both when the dates are equal. With security dates 1,
                    // 2, 4 and benchmark dates 2, 3, 4, the passes give 1 with only the security,
                    // 2 with both, 3 with only the benchmark, then 4 with both. The loop stops as
                    // soon as one array runs out.
                    while (o != scrip.Length && im != indexMove.Length)
                    {
                        sc = scrip[o];
                        scIndex = indexMove[im];
                        // The dates are parsed for the less-than test, but the equality test below
                        // compares the raw tranDate strings.
                        if (DateTime.Parse(sc.tranDate) < DateTime.Parse(scIndex.tranDate))
                        {
                            dt = DateTime.Parse(sc.tranDate);
                            julian = m_stockchart.ToJulianDate(dt.Year, dt.Month, dt.Day, 10, 0, 0);
                            open = (double)sc.openingRate;
                            high = (double)sc.high;
                            low = (double)sc.low;
                            close = (double)sc.closingRate;
                            volume = (double)sc.volume;
                         
                            o++;
                        }
                        else if (sc.tranDate == scIndex.tranDate)
                        {
                            dt = DateTime.Parse(sc.tranDate);
                            julian = m_stockchart.ToJulianDate(dt.Year, dt.Month, dt.Day, 10, 0, 0);
                            open = (double)sc.openingRate;
                            high = (double)sc.high;
                            low = (double)sc.low;
                            close = (double)sc.closingRate;
                            volume = (double)sc.volume;
                           
                            o++;
                            openind = (double)scIndex.openingRate;
                            highind = (double)scIndex.high;
                            lowind = (double)scIndex.low;
                            closeind = (double)scIndex.closingRate;
                         
                            im++;
                        }
                        else
                        {
                            dt = DateTime.Parse(scIndex.tranDate);
                            julian = m_stockchart.ToJulianDate(dt.Year, dt.Month, dt.Day, 10, 0, 0);
                            openind = (double)scIndex.openingRate;
                            highind = (double)scIndex.high;
                            lowind = (double)scIndex.low;
                            closeind = (double)scIndex.closingRate;
                          
                            im++;
                        }
                        m_stockchart.AppendValue(m_Index + "-Bench mark.open", julian, openind);
                        m_stockchart.AppendValue(m_Index + "-Bench mark.high", julian, highind);
                        m_stockchart.AppendValue(m_Index + "-Bench mark.low", julian, lowind);
                        m_stockchart.AppendValue(m_Index + "-Bench mark.close", julian, closeind);
                        
                        m_stockchart.AppendValue(m_stockchart.Symbol + ".open", julian, open);
                        m_stockchart.AppendValue(m_stockchart.Symbol + ".high", julian,high);
                        m_stockchart.AppendValue(m_stockchart.Symbol + ".low", julian, low);
                        m_stockchart.AppendValue(m_stockchart.Symbol + ".close", julian, close);
                        // Volume is plotted in units of 100000, so 2,500,000 becomes 25. The
                        // placeholder passes through unscaled so it stays recognisable.
                        m_stockchart.AppendValue(m_stockchart.Symbol + ".volume", julian, volume == j ? j : volume / 100000);

                        // Resets both sides to the placeholder after each point so a value is
                        // never carried forward into a later date where that side has no row.
                        open = j;
                        high = j;
                        low = j;
                        close = j;
                        volume = j;
                      
                        openind = j;
                        highind = j;
                        lowind = j;
                        closeind = j;
                    }
                }

                // Drains the benchmark rows left after the merge, or the whole benchmark when
                // there is no security array. The security series get the placeholder values that
                // the merge loop reset.
                if (scrip == null || o == scrip.Length)
                {
                    if (indexMove != null)
                    {
                        while (im < indexMove.Length)
                        {
                            scIndex = indexMove[im];
                            dt = DateTime.Parse(scIndex.tranDate);
                            julian = m_stockchart.ToJulianDate(dt.Year, dt.Month, dt.Day, 10, 0, 0);
                            openind = (double)scIndex.openingRate;
                            highind = (double)scIndex.high;
                            lowind = (double)scIndex.low;
                            closeind = (double)scIndex.closingRate;
                          
                            im++;
                            m_stockchart.AppendValue(m_Index + "-Bench mark.open", julian, openind);
                            m_stockchart.AppendValue(m_Index + "-Bench mark.high", julian, highind);
                            m_stockchart.AppendValue(m_Index + "-Bench mark.low", julian, lowind);
                            m_stockchart.AppendValue(m_Index + "-Bench mark.close", julian, closeind);
                            
                            // The volume here is the placeholder itself, not divided by 100000.
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".open", julian, open);
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".high", julian, high);
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".low", julian, low);
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".close", julian, close);
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".volume", julian, volume == j ? j : volume / 100000);

                          
                        }
                    }
                }

                // Drains the security rows left after the merge, or all of them when there is no
                // benchmark. The benchmark series get placeholders here. If both arrays are used
                // up, both tail loops are skipped.
                if (indexMove == null || im == indexMove.Length)
                {
                    if (scrip != null)
                    {
                        while (o < scrip.Length)
                        {
                            sc = scrip[o];
                            dt = DateTime.Parse(sc.tranDate);
                            julian = m_stockchart.ToJulianDate(dt.Year, dt.Month, dt.Day, 10, 0, 0);
                            open = (double)sc.openingRate;
                            high = (double)sc.high;
                            low = (double)sc.low;
                            close = (double)sc.closingRate;
                            volume = (double)sc.volume;
                          
                            o++;
                            m_stockchart.AppendValue(m_Index + "-Bench mark.open", julian, openind);
                            m_stockchart.AppendValue(m_Index + "-Bench mark.high", julian, highind);
                            m_stockchart.AppendValue(m_Index + "-Bench mark.low", julian, lowind);
                            m_stockchart.AppendValue(m_Index + "-Bench mark.close", julian, closeind);
                            
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".open", julian, open);
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".high", julian, high);
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".low", julian, low);
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".close", julian, close);
                            // Unlike the other volume appends, this one divides without testing
                            // for the placeholder, because every value here comes from a real
                            // security row.
                            m_stockchart.AppendValue(m_stockchart.Symbol + ".volume", julian, volume / 100000);

                          
                        }
                    }
                }

                // If both arrays are null, the series were only cleared, so this redraw shows an
                // empty chart.
                m_stockchart.Update();
            }
            catch{ }
        }

        #region Daily Chart Displaying Methods and Data Members

        /// <summary>
        /// Entry point for drawing. It disables Refresh while it works, updates the symbol through
        /// addSymol, copies it to the chart, and then chooses intraday or end-of-day mode from the
        /// check box.
        /// </summary>
        private void showChart()
        {
            this.btnRefresh.Enabled = false;
            if (this.cmbExchange.SelectedItem == null)
            {
                // No exchange is selected, so the user is told and the method returns before any
                // chart work.
                MessageBox.Show(MdiTrading.resources.GetString("message80"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return;
            }
            this.addSymol();
            this.m_stockchart.Symbol = m_Symbol;
            if (m_intraDay.Checked)
                this.IntraDayDisplay();
            else
                this.EndOfDayDisplay();
            this.btnRefresh.Enabled = true;
        }
        #endregion

        #region public FlipGraph Methods

        /// <summary>
        /// Public way to load the chart; it runs the same path as showChart.
        /// </summary>
        public void InitialSubscribe()
        {
            this.showChart();
        }

        /// <summary>
        /// Returns the live scrip record only while this form or one of its child controls has
        /// focus, and null otherwise, so callers must handle null.
        /// </summary>
        public CiRecord GetActiveRow()
        {
            if (this.ContainsFocus)
                return m_record;
            else
                return null;
        }
        #endregion
        
        #region Intrady data Display

        // request HTTP for previous data
        private void GetIntradayGraph(CiRecord a_RecScrip, CiRecord a_RecIndx)
        {
            try
            {
                // The RIC is split on dots. The venue is part 1 and the symbol is part 3, so a RIC
                // A.B.C.D sends venue B and symbol D. A RIC with fewer than four parts throws, the
                // catch logs it, and DoUpdate is never queued.
                StrRic = a_RecScrip.p_RIC;
                Strric = StrRic.Split('.');
                VenueID = Strric[1];
                symbID = Strric[3];
                if (a_RecScrip.m_recordType == "Scrip")
                {
                    a_fldValist.Clear();
                    a_fldTrdTime.Clear();
                    string urlScrip = "";
                    urlScrip = url+ "/GetFeed?cmd=fulintrd&venueID=" + VenueID + "&symbID=" + symbID;
                    HttpWebRequest webRequestScrip;
                    webRequestScrip = (HttpWebRequest)WebRequest.Create(urlScrip);
                    webRequestScrip.Method = "GET";
                    webRequestScrip.ContentLength = 0;
                    webRequestScrip.ContentType = "application/x-www-form-urlencoded;charset=\"utf-8\"";
                    webRequestScrip.Timeout = 60000;
                    string webResponseStringScrip;
                    using (HttpWebResponse webResponseScrip = (HttpWebResponse)webRequestScrip.GetResponse())
                    {
                        Stream webResponseStreamScrip = webResponseScrip.GetResponseStream();
                        // The whole reply: the day's trades run past one read of the stream.
                        webResponseStringScrip = new StreamReader(webResponseStreamScrip, Encoding.ASCII).ReadToEnd();
                    }
                    // The reply is a series of time;value records, each followed by '|'. The text
                    // after the last '|' is skipped, so 09:15;101.5|09:16;101.7| gives two
                    // entries. A record without a ';' throws on index 1 and ends the whole fetch
                    // in the catch.
                    string[] getStringScrip = webResponseStringScrip.Split('|');
                        
                    for (int i = 0; i < getStringScrip.Length-1; i++)
                    {
                        string[] StrAccessScrip = getStringScrip[i].Split(';');
                        a_fldValist.Add(StrAccessScrip[1]);
                        a_fldTrdTime.Add(StrAccessScrip[0]);
                            
                    }
                    // price and pricetime refer to these two lists (not copies); the index branch
                    // below reads into lists of its own.
                    price = a_fldValist;
                    pricetime = a_fldTrdTime;

                }
                if (a_RecIndx.m_recordType == "Index" && this.chbBenchMark.Checked )
                {
                    // New lists, so price and pricetime set just above keep the scrip's values.
                    a_fldValist = new ArrayList();
                    a_fldTrdTime = new ArrayList();
                    StrIndxRic = a_RecIndx.p_RIC;
                    StrricIndx = StrIndxRic.Split('.');
                    // Index requests use the fixed venue "Index", with parts 1 to 3 of the index
                    // RIC joined back together with dots as the symbol ID.
                    SymbIDIndx = StrricIndx[1] + "." + StrricIndx[2] + "." + StrricIndx[3];
                    string urlIndex = "";
                    urlIndex = url + "/GetFeed?cmd=fulintrd&venueID=Index&symbID=" + SymbIDIndx;
                    HttpWebRequest webRequestIndex;
                    webRequestIndex = (HttpWebRequest)WebRequest.Create(urlIndex);
                    webRequestIndex.Method = "GET";
                    webRequestIndex.ContentLength = 0;
                    webRequestIndex.ContentType = "application/x-www-form-urlencoded;charset=\"utf-8\"";
                    webRequestIndex.Timeout = 60000;
                    string webResponseStringIndex;
                    using (HttpWebResponse webResponseIndex = (HttpWebResponse)webRequestIndex.GetResponse())
                    {
                        Stream webResponseStreamIndex = webResponseIndex.GetResponseStream();
                        webResponseStringIndex = new StreamReader(webResponseStreamIndex, Encoding.ASCII).ReadToEnd();
                    }
                    string[] getStringIndex = webResponseStringIndex.Split('|');
                       
                    for (int i = 0; i < getStringIndex.Length-1; i++)
                    {
                        string[] StrAccessIndex = getStringIndex[i].Split(';');
                        a_fldValist.Add(StrAccessIndex[1]);
                        a_fldTrdTime.Add(StrAccessIndex[0]);
                    }
                    index = a_fldValist;
                    indextime = a_fldTrdTime;
                    
                }
                else
                {
                    // Without an index fetch, under and underTime point at whatever lists
                    // a_fldValist and a_fldTrdTime hold now. After the scrip branch those are the
                    // same list objects that price and pricetime point at.
                    under = a_fldValist;
                    underTime = a_fldTrdTime;
                }
                // Reached only if both fetches succeed. DoUpdate then reads price, index and under
                // as they were set above.
                this.BeginInvoke(d);

            }
            catch (System.Exception ex)
            {
                MdiTrading.pLogger.WriteLine(LogType.Error, "Error in Webservice" + ex.ToString());
            }


        }
        // Display intraday graph
        private void IntraDayDisplay()
        {
            try
            {
                // refresh intraday graph
                this.ncount = 0;

                // Menu items that the intraday chart does not use are hidden, and the real-time
                // mode items are turned on in their place.
                this.tironeLevelsToolStripMenuItem.Visible = false;
                this.tironeLevelsToolStripMenuItem1.Visible = false;
                this.quadrantLinesToolStripMenuItem.Visible = false;
                this.quadrantLinesToolStripMenuItem1.Visible = false;
                this.raffRegressionToolStripMenuItem.Visible = false;
                this.raffRegressionToolStripMenuItem1.Visible = false;
                this.errorChannelsToolStripMenuItem.Visible = false;
                this.errorChannelsToolStripMenuItem1.Visible = false;
                this.addedIndicatorsToolStripMenuItem.Visible = false;
                this.downTickColorToolStripMenuItem.Enabled = false;
                this.upTickColorToolStripMenuItem.Enabled = false;

                realTimeModeToolStripMenuItem.Enabled =  true;
                realTimeModeToolStripMenuItem1.Enabled = true;
                this.stylesToolStripMenuItem.Visible = false;
                
                // Length checks are turned off before RemoveAllSeries. Values are appended to each
                // intraday series separately, so their lengths can differ.
                m_stockchart.IgnoreSeriesLengthErrors = true;
                m_stockchart.RemoveAllSeries();
                this.pv = this.pl = pu = -1;
                // initialize data related to underlying
                under = null;
                price = null;
                index = null;
                // Starts the last price values for the underlying, the security and the index at
                // the same placeholder that DrawEOD uses.
                d_Under = d_LTPrice = d_Index = -987654321;

                // unsubscribe
                m_InitialRecUpdater.UnSubscribe();
                m_InitialRecord.ResetContent();
                this.m_recUpdater.UnSubscribe();
                this.m_record.ResetContent();
                m_InitialIndexRecUpdater.UnSubscribe();
                m_InitialIndexRecord.ResetContent();
                this.m_recIndexUpdater.UnSubscribe();
                this.m_indexRecord.ResetContent();
               
                this.m_underUpdater.UnSubscribe();
                // add bench mark
                pv = m_stockchart.AddChartPanel();
                m_stockchart.AddSeries(this.m_Index+"-Bench mark", STOCKCHARTXLib.SeriesType.scCandleSeries, pv);
                m_stockchart.set_SeriesColor(this.m_Index+"-Bench mark", ColorTranslator.ToOle(Color.Red));
                m_stockchart.set_SeriesWeight(this.m_Index+"-Bench mark", 2);
                
                //Index scrip intialize
                this.m_indexRecord.m_recordType = "Index";
                this.m_indexRecord.p_Exchange = this.m_IndexExg;
                this.m_indexRecord.p_strName = this.m_Index;
                m_InitialIndexRecord.m_recordType = "Index";
                m_InitialIndexRecord.p_Exchange = this.m_IndexExg;
                m_InitialIndexRecord.p_strName = this.m_Index;

                // scrip intialize
                pl = m_stockchart.AddChartPanel();
                m_stockchart.AddSeries("Last Traded Price---" + m_stockchart.Symbol, STOCKCHARTXLib.SeriesType.scCandleSeries, pl);
                m_stockchart.set_SeriesColor("Last Traded Price---" + m_stockchart.Symbol, ColorTranslator.ToOle(Color.Blue));
                m_stockchart.set_SeriesWeight("Last Traded Price---" + m_stockchart.Symbol, 2);
                if (this.chbBenchMark.Checked)
                {
                    // With the benchmark shown, the price panel starts 30 percent of the way down
                    // the control, at 150 pixels for a height of 500, and the benchmark panel
                    // stays visible above it. Without the benchmark, the price panel starts at
                    // pixel 1 and the benchmark series is hidden.
                    m_stockchart.set_PanelY1(pl, (int)(this.m_stockchart.Height * 0.3));
                    m_stockchart.set_SeriesVisible(this.m_Index + "-Bench mark", true);
                }
                else 
                {
                    m_stockchart.set_PanelY1(pl, 1);
                    m_stockchart.set_SeriesVisible(this.m_Index + "-Bench mark", false);
                }
                m_stockchart.RightDrawingSpacePixels = 100;
                m_stockchart.RealTimeXLabels = true;
                realTimeModeToolStripMenuItem.Checked = true;
                realTimeModeToolStripMenuItem1.Checked = true;
                m_stockchart.Update();

                //scrip intialize
                this.m_record.p_strName = this.m_Symbol;
                this.m_record.p_strSeries = this.m_Series;
                this.m_record.m_recordType = "Scrip";
                this.m_record.p_Exchange = this.m_Exchange;
                m_InitialRecord.p_strName = this.m_Symbol;
                m_InitialRecord.p_strSeries = this.m_Series;
                m_InitialRecord.m_recordType = "Scrip";
                m_InitialRecord.p_Exchange = this.m_Exchange;

                ExchangeHelper pe;
                // An exchange that is no longer current ends the method here, after the panels are
                // built but before the timer, the RIC lookup and the subscriptions.
                if (MdiTrading.CurrentExchanges.ContainsKey(this.m_Exchange))
                    pe = MdiTrading.CurrentExchanges[this.m_Exchange];
                else
                    return;

                // helpful for FO
                if (pe.SetGetExgType.Equals("FO"))
                {
                    m_record.p_expDate = this.m_ExpDate;
                    m_record.p_instType = this.m_InstType;
                    m_record.p_strikePrice = this.m_Strike;
                    m_record.p_optType = this.m_OptType;
                    m_InitialRecord.p_expDate = this.m_ExpDate;
                    m_InitialRecord.p_instType = this.m_InstType;
                    m_InitialRecord.p_strikePrice = this.m_Strike;
                    m_InitialRecord.p_optType = this.m_OptType;
                   
                    // add underlying if not in that exchnage
                    if (m_InstType != "OPTIDX" && m_InstType != "FUTIDX")
                    {
                        pu = m_stockchart.AddChartPanel();
                        m_stockchart.AddSeries("Underlying Last Traded Price---" + m_stockchart.Symbol, STOCKCHARTXLib.SeriesType.scCandleSeries, pu);
                        if (this.chbBenchMark.Checked)
                            m_stockchart.set_PanelY1(pu, (int)(this.m_stockchart.Height * 0.7));
                        else
                            m_stockchart.set_PanelY1(pu, (int)(this.m_stockchart.Height * 0.6));
                        m_stockchart.set_SeriesColor("Underlying Last Traded Price---" + m_stockchart.Symbol, ColorTranslator.ToOle(Color.Black));
                        m_stockchart.set_SeriesWeight("Underlying Last Traded Price---" + m_stockchart.Symbol, 2);
                        m_stockchart.Update();
                    }
                }

                // One-shot timer: its first tick stops it and sets b_InitialData, so the flag
                // turns true about one second after this point. Each call creates a new timer.
                myTimer = new System.Windows.Forms.Timer();
                myTimer.Tick += new EventHandler(myTimer_Tick);
                myTimer.Interval = 1000;
                myTimer.Start();

                b_InitialData = false;

                // to is the server time to whole seconds and from is midnight of the same server
                // day. A server time of 14:35:12.480 gives 14:35:12 and 00:00:00.
                to = Convert.ToDateTime(MdiTrading.m_ServerTime.ToString("dd-MMM-yyyy HH:mm:ss")).ToString();
                from = Convert.ToDateTime(Convert.ToDateTime(MdiTrading.m_ServerTime.ToString("dd-MMM-yyyy"))).ToString();
                // The initial records get their RIC from GetChartRIC before the live scrip record
                // gets its RIC from GetRIC. The index records are handled the same way below, but
                // only when the index exchange is current.
                pe.GetChartRIC(ref m_InitialRecord, "FD");

                // get ric after all initialization
                pe.GetRIC(ref m_record, "FD");

                // add index
                if (MdiTrading.CurrentExchanges.ContainsKey(this.m_IndexExg))
                {
                    ExchangeHelper pe1 = MdiTrading.CurrentExchanges[this.m_IndexExg];
                    pe1.GetChartRIC(ref this.m_InitialIndexRecord, "IX");

                    ExchangeHelper.GetRIC(ref m_indexRecord);
                }

                // intraday graph data
                if (m_InitialDataFromMDS)
                {
                    m_InitialRecUpdater.RequestReply("");
                    m_InitialIndexRecUpdater.RequestReply("");
                }
                else
                {
                    GetIntradayGraph(m_record, m_indexRecord);
                }

                // subscribe
                this.m_recUpdater.Subscribe();
                this.m_recIndexUpdater.Subscribe();
            }
            catch
            {
                // Any failure above ends the method without subscribing and turns Refresh back on
                // so the user can try again.
                btnRefresh.Enabled = true;
            }
        }
        #endregion

        /// <summary>
        /// Stops the timer on its first tick and sets b_InitialData, making the intraday timer a
        /// one-second delay.
        /// </summary>
        private void myTimer_Tick(object sender, EventArgs e)
        {

            myTimer.Stop();
            this.b_InitialData = true;

        }

    }
}

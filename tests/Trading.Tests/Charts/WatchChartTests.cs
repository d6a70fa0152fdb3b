extern alias MarketWebService;
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using Trading.Tests.Forms;
using Trading.Tests.Orders;
using Xunit;

namespace Trading.Tests.Charts
{
    /// <summary>The charts a watch row opens, over the program session of the order tests (its symbol lists are the download centre's).</summary>
    [Collection("OMS transporter")]
    public class WatchChartTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public WatchChartTests(ProgramSession session) { this.session = session; }

        /// <summary>Keeps what is posted to it until Run runs it on the calling thread.</summary>
        private class Posts : SynchronizationContext
        {
            private readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(() => d(state));

            public void Run()
            {
                Thread.Sleep(10);
                while (posted.TryDequeue(out Action a)) a();
            }
        }

        /// <summary>A window whose symbol a chart symbol changes: it keeps the symbol handed to it.</summary>
        private class SymbolWindow : Form, ChartsData.IChangeSymbol
        {
            public ChartsData.ChartSymbol Symbol;
            public Form Frame => this;
            public void SetSymbol(ChartsData.ChartSymbol sym) { Symbol = sym; }
        }

        /// <summary>Runs the action, picking the NSE symbol in the charts' symbol search it opens and pressing OK.</summary>
        private static void PickInSymbolSearch(string symbol, Action action)
        {
            using (System.Windows.Forms.Timer picker = new System.Windows.Forms.Timer { Interval = 200 })
            {
                picker.Tick += (s, e) =>
                {
                    foreach (CommonSymbolSearchChart search in Application.OpenForms.OfType<CommonSymbolSearchChart>().Where(f => f.Modal).ToArray())
                    {
                        TheProgram.Field<ComboBox>(search, "cmbSymbol").SelectedItem = symbol;
                        TheProgram.Field<Button>(search, "btnOK").PerformClick();
                    }
                };
                picker.Start();
                action();
            }
        }

        // A chart symbol's Change Symbol hands the symbol picked in the symbol search to its window.
        [Fact]
        public void ChartSymbolsChangeSymbolHandsThePickToItsWindow()
        {
            using (SymbolWindow window = new SymbolWindow())
            {
                PickInSymbolSearch("INFY", () => new FlipChartSymbol(1, 1, 2885, "RELIANCE EQ - NSE", "", session.Mdi).ChangeSymbol(window));
                Assert.EndsWith("INFY EQ - NSE", window.Symbol.DisplayName());
            }
        }

        // The tick chart of a watch row (its Tick Chart) changes, by its symbol button, to the symbol picked, whose ticks it
        // then asks for.
        [Fact]
        public void TickChartsSymbolButtonChangesItToThePick()
        {
            string ticks = MdiTrading.INTRADAYTICKCHARTURL;
            MdiTrading.INTRADAYTICKCHARTURL = "http://127.0.0.1:1/ticks?cmd=T,{0},{1}.{2},{3}";
            TicksChartFrame frame = TicksChartFrame.frame;
            try
            {
                session.Mdi.SetTickGraphDetails(ProgramSession.Row("NSE", "2885"));
                PickInSymbolSearch("INFY", () => TheProgram.Call(frame, "symbol_Click", null, EventArgs.Empty));
                ChartsData.ChartSymbol sym = TheProgram.Field<ChartsData.ChartSymbol>(frame, "sym");
                Assert.EndsWith("INFY EQ - NSE", sym.DisplayName());
                Assert.Equal("http://127.0.0.1:1/ticks?cmd=T,1,1.1594,0", sym.TicksURL(0));
            }
            finally
            {
                frame.Close();
                MdiTrading.INTRADAYTICKCHARTURL = ticks;
            }
        }

        // Ctrl+G on a watch row opens a chart window set to the row's symbol.
        [Fact]
        public void CtrlGOpensAChartOfTheRowsSymbol()
        {
            SynchronizationContext context = SynchronizationContext.Current;
            Watch watch = new Watch(session.Mdi);
            watch.SetWorkSpace(MdiTrading.m_ActiveWorkSpc);
            MdiTrading.m_ActiveWorkSpc.m_frmWatch = watch;
            watch.AddSelectedSymbols(MdiTrading.CurrentExchanges["NSE"].GetSymbolDetails("2885"));
            watch.fgcMarketAll.Select(1, 0);
            bool popOut = MdiTrading.m_ConnSettingsReader.b_ShowGraphInPopOutwindow;
            try
            {
                typeof(Watch).GetMethod("fgcMarketAll_KeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(watch, new object[] { null, new KeyEventArgs(Keys.Control | Keys.G) });
                Assert.True(MdiTrading.frmGrph.Visible);
                Assert.StartsWith("NSE - RELIANCE", TheProgram.Field<ToolStripLabel>(MdiTrading.frmGrph, "tslblChartName").Text);
            }
            finally
            {
                MdiTrading.frmGrph?.Close();
                MdiTrading.m_ConnSettingsReader.b_ShowGraphInPopOutwindow = popOut;
                MdiTrading.m_ActiveWorkSpc.m_frmWatch = null;
                watch.Dispose();
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        // The graph (the watch's Advanced Graph when EXCLUDENEWGRPH is set) takes a cash symbol with its series and, on
        // Refresh in end-of-day mode, draws the web service's daily bars of it; with Include Bench Mark ticked the second
        // reply is the index's daily bars, drawn as the benchmark.
        [Fact]
        public void GraphDrawsACashSymbolsDailyBars()
        {
            MarketWebService::MarketWebService.Server server = FormsTests.StartWebService();
            SynchronizationContext context = SynchronizationContext.Current;
            ExchangeHelper.IndexHelpDictionary["NSE"] = new IndexHelper { m_Exchange = "NSE", IndexAndSubject = { { "NIFTY", "NSE.0.1" } } };
            FlipGraph.Graph graph = new FlipGraph.Graph();
            try
            {
                TheProgram.Field<ComboBox>(graph, "cmbSymbol").SelectedItem = "RELIANCE";
                Assert.Equal("EQ", TheProgram.Field<ComboBox>(graph, "cmbSeries").SelectedItem);
                Assert.Equal("2885", TheProgram.Field<ComboBox>(graph, "cmbScripcode").Text);
                TheProgram.Field<CheckBox>(graph, "chbBenchMark").Checked = true;
                TheProgram.Field<RadioButton>(graph, "m_endofDay").Checked = true;
                // Its replies are run here from a queue: making it set the WinForms context, whose posts this thread does not
                // run (the session's windows were made on a thread that has ended).
                Posts posts = new Posts();
                SynchronizationContext.SetSynchronizationContext(posts);
                TheProgram.Call(graph, "btnRefresh_Click", null, EventArgs.Empty);
                AxStockChartX chart = TheProgram.Field<AxStockChartX>(graph, "m_stockchart");
                for (DateTime end = DateTime.Now.AddSeconds(10); graph.ncount < 2 && DateTime.Now < end; posts.Run()) ;
                Assert.Equal(2462.35, chart.GetMaxValue("RELIANCE.close"));
                Assert.Equal(2415.20, chart.GetMinValue("RELIANCE.low"));
                Assert.Equal(9790.25, chart.GetMaxValue("NIFTY-Bench mark.close"));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
                ExchangeHelper.IndexHelpDictionary.Remove("NSE");
                graph.Dispose();
                server.Stop();
            }
        }

        // In the daily bars, a date the benchmark has and the symbol has not (between its dates or after them) gets no volume
        // point, as it gets no price: the chart's no-value marker, not that marker scaled to a volume of about -9876.5.
        [Fact]
        public void GraphsDailyBarsDrawNoVolumeOnABenchmarkDateTheSymbolLacks()
        {
            MarketWebService::MarketWebService.Server server = FormsTests.StartWebService();
            FlipGraph.Graph graph = new FlipGraph.Graph();
            try
            {
                Func<string, decimal, decimal, WebRefSummary.scripEOD> bar = (date, close, volume) => new WebRefSummary.scripEOD
                    { tranDate = date, openingRate = close, high = close, low = close, closingRate = close, volume = volume };
                AxStockChartX chart = TheProgram.Field<AxStockChartX>(graph, "m_stockchart");
                chart.Symbol = "RELIANCE";
                chart.AddSeries("RELIANCE.volume", STOCKCHARTXLib.SeriesType.csPoint, chart.AddChartPanel());
                typeof(FlipGraph.Graph).GetField("scrip", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(graph,
                    new[] { bar("2026-12-09", 2420, 5000000), bar("2026-12-11", 2462.35m, 4890120) });
                typeof(FlipGraph.Graph).GetField("indexMove", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(graph,
                    new[] { bar("2026-12-09", 9700, 0), bar("2026-12-10", 9771.80m, 0), bar("2026-12-11", 9790.25m, 0), bar("2026-12-14", 9800, 0) });
                graph.DrawEOD();
                Assert.Equal(new[] { 50, -987654321, 48.9012, -987654321 }, Enumerable.Range(1, 4).Select(r => chart.GetValue("RELIANCE.volume", r)));
            }
            finally
            {
                graph.Dispose();
                server.Stop();
            }
        }

        // Ticking Include Bench Mark enables the index pickers with the first exchange and its first index chosen;
        // unticking disables them.
        [Fact]
        public void GraphsBenchMarkTickEnablesTheIndexPickers()
        {
            ExchangeHelper.IndexHelpDictionary["NSE"] = new IndexHelper { m_Exchange = "NSE", IndexAndSubject = { { "NIFTY", "NSE.0.1" } } };
            FlipGraph.Graph graph = new FlipGraph.Graph();
            try
            {
                ComboBox exchange = TheProgram.Field<ComboBox>(graph, "cmbIndexExg"), index = TheProgram.Field<ComboBox>(graph, "cmbIndex");
                TheProgram.Field<CheckBox>(graph, "chbBenchMark").Checked = true;
                Assert.True(exchange.Enabled && index.Enabled);
                Assert.Equal(0, exchange.SelectedIndex);
                Assert.NotEqual("", index.Text);
                TheProgram.Field<CheckBox>(graph, "chbBenchMark").Checked = false;
                Assert.False(exchange.Enabled || index.Enabled);
            }
            finally
            {
                ExchangeHelper.IndexHelpDictionary.Remove("NSE");
                graph.Dispose();
            }
        }

        // The graph's Intra Day reads the web service's GetFeed at the company setting GRAPHFEEDURL and draws the
        // symbol's trades of the day and its benchmark's.
        [Fact]
        public void GraphDrawsTheIntradayFeedOfTheSymbolAndItsBenchmark()
        {
            MarketDataServer.Server prices = Servers.MarketWebServiceTests.Prices();
            MarketWebService::MarketWebService.Server server = FormsTests.StartWebService("127.0.0.1:" + prices.Port);
            MdiTrading.GRAPHFEEDURL = MdiTrading.m_MIWebService.TrimEnd('/');
            // The benchmark as the download centre's Index_File.txt gives it.
            ExchangeHelper.IndexHelpDictionary["NSE"] = new IndexHelper { m_Exchange = "NSE", IndexAndSubject = { { "NIFTY", "NSE.0.1" } } };
            FlipGraph.Graph graph = new FlipGraph.Graph();
            try
            {
                TheProgram.Field<ComboBox>(graph, "cmbSymbol").SelectedItem = "RELIANCE";
                TheProgram.Field<ComboBox>(graph, "cmbIndexExg").SelectedItem = "NSE";
                TheProgram.Field<ComboBox>(graph, "cmbIndex").SelectedItem = "NIFTY";
                TheProgram.Field<CheckBox>(graph, "chbBenchMark").Checked = true;
                TheProgram.Field<RadioButton>(graph, "m_intraDay").Checked = true;
                Assert.NotEqual(IntPtr.Zero, graph.Handle);
                // The first ask starts the feed; the second has its trades since.
                TheProgram.Call(graph, "btnRefresh_Click", null, EventArgs.Empty);
                Application.DoEvents();
                Thread.Sleep(500);
                TheProgram.Call(graph, "btnRefresh_Click", null, EventArgs.Empty);
                Application.DoEvents();
                AxStockChartX chart = TheProgram.Field<AxStockChartX>(graph, "m_stockchart");
                Assert.NotEqual(0, chart.GetValue("Last Traded Price---RELIANCE", 2));
                Assert.InRange(chart.GetMaxValue("Last Traded Price---RELIANCE"), 2400, 2500);
                Assert.InRange(chart.GetMinValue("NIFTY-Bench mark"), 9000, 11000);
            }
            finally
            {
                MdiTrading.GRAPHFEEDURL = "";
                ExchangeHelper.IndexHelpDictionary.Remove("NSE");
                graph.Dispose();
                server.Stop();
                prices.Stop();
            }
        }
    }
}

extern alias MarketWebService;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Runtime.Serialization;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using Xunit;
using Xunit.Abstractions;

namespace Trading.Tests.Forms
{
    /// <summary>The program's forms made and shown under Xvfb as the main window makes them.</summary>
    [Collection("WinForms")]
    public class FormsTests
    {
        private readonly ITestOutputHelper output;

        public FormsTests(ITestOutputHelper output) { this.output = output; }

        private static bool IsResourceFault(Exception e)
        {
            for (; e != null; e = e.InnerException)
                if (e is MissingManifestResourceException || e is MissingSatelliteAssemblyException
                    || (e.StackTrace ?? "").Contains("InitializeComponent") || (e.StackTrace ?? "").Contains("ApplyResources"))
                    return true;
            return false;
        }

        private static string Where(Exception e) =>
            e.GetType().Name + " at " + ((e.StackTrace ?? "").Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.StartsWith("at Trading.") || l.StartsWith("at FlipGraph.") || l.StartsWith("at OneTouch.")) ?? "?");

        // The web service stand-in on a free port, set as the program's market info web service (its prices from marketData).
        internal static MarketWebService::MarketWebService.Server StartWebService(string marketData = null)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            MarketWebService::MarketWebService.Server server = new MarketWebService::MarketWebService.Server(url, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "ws"), marketData);
            server.Start();
            MdiTrading.m_MIWebService = url;
            return server;
        }

        private static bool Made(Form form)
        {
            try { return form.Controls.Count > 0; } catch (Exception) { return false; }
        }

        private static bool Readable(FieldInfo f)
        {
            try { f.GetValue(null); return true; } catch (Exception) { return false; }
        }

        // Each form through its own constructor (the one with fewest parameters; the main window for a MdiTrading
        // parameter), then shown. A fault in InitializeComponent or in reading a resource fails the test; a form whose
        // constructor or Load needs what a login or a server gives (user files, FIDs, exchanges, web service) is listed.
        [Fact]
        public void EveryFormIsCreatedAndShownWithItsResources()
        {
            MdiTrading mdi = TheProgram.Mdi;
            Dictionary<FieldInfo, object> statics = typeof(MdiTrading).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
                .SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                .Where(f => !f.IsLiteral && !f.IsInitOnly && Readable(f)).ToDictionary(f => f, f => f.GetValue(null));
            // The market summary screens read the web service at the address the login's settings give.
            MarketWebService::MarketWebService.Server server = StartWebService();
            List<string> faults = new List<string>(), needMore = new List<string>(), boxes = new List<string>();
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 500 };
            closer.Tick += (s, e) =>
            {
                foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    boxes.Add(m.Text);
                    m.Close();
                }
            };
            closer.Start();
            Exception loadFault = null;
            ThreadExceptionEventHandler onLoad = (s, e) => loadFault = e.Exception;
            Application.ThreadException += onLoad;
            foreach (Type t in typeof(MdiTrading).Assembly.GetTypes().Where(t => typeof(Form).IsAssignableFrom(t) && !t.IsAbstract && t != typeof(MdiTrading)).OrderBy(t => t.FullName))
            {
                ConstructorInfo ctor = t.GetConstructors().OrderBy(c => c.GetParameters().Length).FirstOrDefault();
                if (ctor == null) continue;
                object[] args = ctor.GetParameters().Select(p => p.ParameterType == typeof(MdiTrading) ? mdi : p.ParameterType == typeof(string) ? ""
                    : p.ParameterType.IsValueType ? Activator.CreateInstance(p.ParameterType) : null).ToArray();
                Form form = (Form)FormatterServices.GetUninitializedObject(t);
                boxes.Clear();
                loadFault = null;
                Action<Exception> record = inner =>
                {
                    if (IsResourceFault(inner)) faults.Add(t.FullName + ": " + inner);
                    else needMore.Add(t.FullName + ": " + Where(inner) + (Made(form) ? "" : " (no controls made)"));
                };
                try
                {
                    ctor.Invoke(form, args);
                    // The test connection screen's caller (the settings screen) fills its addresses before showing it.
                    if (form is TestConnectionForm test) test.m_trans = test.m_market = test.m_down = "";
                    form.Show();
                    Application.DoEvents();
                    // Its threads (one sets the web service address) end before the walk restores the statics.
                    if (form is TestConnectionForm) Array.ForEach(TheProgram.Field<Thread[]>(form, "TestConnThreads"), th => th.Join());
                    if (loadFault != null) record(loadFault);
                }
                catch (Exception e)
                {
                    record(e is TargetInvocationException ? e.InnerException : e);
                }
                if (boxes.Count > 0) needMore.Add(t.FullName + ": message box " + string.Join(", ", boxes));
                try { form.Dispose(); } catch (Exception) { }
            }
            closer.Dispose();
            Application.ThreadException -= onLoad;
            // The walk leaves the program's statics as it found them (the test connection screen sets the web service
            // address, the admin message screen makes the one transporter with no broker address).
            foreach (KeyValuePair<FieldInfo, object> saved in statics) saved.Key.SetValue(null, saved.Value);
            server.Stop();
            needMore.ForEach(output.WriteLine);
            Assert.Empty(faults);
        }

        // The order book's grid (layout from OrderStatus.resx) has a column for every name OrderStatus reads.
        [Fact]
        public void OrderBookGridResolvesTheNamesOrderStatusReads()
        {
            OrderStatus book = new OrderStatus(TheProgram.Mdi);
            C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(book, "fgcOrderStatus");
            string[] names = { "ClientCode2", "ClientCode3", "ClientType", "CounterClientCode", "DPID", "FolioNo", "GroupID", "Ioc", "LMUniqueID", "OMS",
                "ORDERROUTE", "OrderSource", "OrderSubType", "PendingQty", "PurchaseType", "ReducedQty", "Remarks", "Segment", "SequenceId", "SettleMode",
                "TifDate", "TimeCond", "TradingSession", "Type", "buySell", "callPut", "channel", "chkSelect", "clientID", "clientname", "currCode",
                "custodianid", "daysordates", "discQty", "exchange", "execAvgRate", "execQty", "expDate", "frequency", "instType", "legNo",
                "monthcombination", "ordID", "ordUserId", "orderQty", "periodicity", "price", "priceCond", "product", "series", "spreadexpiry1",
                "spreadexpiry2", "spreadscripcodes", "status", "strikePrice", "style", "symbol", "transNO", "triggerPrice" };
            int[] indices = names.Select(n => grid.ColumnCollection.IndexOf(n)).ToArray();
            Assert.DoesNotContain(-1, indices);
            Assert.Equal(names.Length, indices.Distinct().Count());
            for (int i = 0; i < names.Length; i++)
                Assert.Equal(names[i], grid.ColumnCollection[indices[i]].Name, StringComparer.OrdinalIgnoreCase);
            book.Dispose();
        }

        // The Time and Sales menu opens its screen (its constructor keeps each column's width under the column's name).
        [Fact]
        public void TimeAndSalesMenuOpensItsScreen()
        {
            MdiTrading mdi = TheProgram.Mdi;
            FIDHelper fids = MdiTrading.TSFid;
            MdiTrading.TSFid = (FIDHelper)typeof(MdiTrading).GetMethod("LoadFid", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            MdiTrading.m_ActiveWorkSpc = new Workspace(mdi, "Start Page", WorkSpaceStyle.STYLE_CASCADE);
            try
            {
                TheProgram.Call(mdi, "mnuTimeandsalesAll_Click_1", mdi, EventArgs.Empty);
                Assert.Contains(mdi.objTimeSales, mdi.MdiChildren);
                Assert.Equal(9, TheProgram.Field<Dictionary<string, int>>(mdi.objTimeSales, "m_WidthDict").Count);
                mdi.objTimeSales.Close();
            }
            finally
            {
                MdiTrading.TSFid = fids;
                MdiTrading.m_ActiveWorkSpc = null;
            }
        }

        // Black-Scholes of a one-year at-the-money option (100, 20% volatility, 5% rate): call 10.4506, put 5.5735.
        [Fact]
        public void OptionCalculatorPricesTheCallAndPut()
        {
            OptionCalculator calc = new OptionCalculator(TheProgram.Mdi);
            calc.Show();
            TheProgram.Field<TextBox>(calc, "txtSpot").Text = "100";
            TheProgram.Field<TextBox>(calc, "txtStrike").Text = "100";
            TheProgram.Field<TextBox>(calc, "txtDays").Text = "365";
            TheProgram.Field<TextBox>(calc, "txtVolatility").Text = "20";
            TheProgram.Field<TextBox>(calc, "txtRate").Text = "5";
            TheProgram.Field<TextBox>(calc, "txtDividend").Text = "0";
            TheProgram.Field<Button>(calc, "btnCalculate").PerformClick();
            C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(calc, "fgcResult");
            Assert.Equal("Price", grid.GetData(1, 1));
            Assert.Equal(10.4506, Convert.ToDouble(grid.GetData(1, 2)), 3);
            Assert.Equal(5.5735, Convert.ToDouble(grid.GetData(1, 3)), 3);
            Assert.Equal("10.4506", grid.get_TextMatrix(1, 2));
            calc.Close();
        }

        // The About menu's dialog names the program and the libraries' versions (read while it is open).
        [Fact]
        public void AboutBoxNamesTheProgramAndItsLibraries()
        {
            MdiTrading mdi = TheProgram.Mdi;
            string product = null, oms = null;
            System.Windows.Forms.Timer reader = new System.Windows.Forms.Timer { Interval = 200 };
            reader.Tick += (s, e) =>
            {
                foreach (AboutBoxForm about in Application.OpenForms.OfType<AboutBoxForm>().ToArray())
                {
                    product = TheProgram.Field<Label>(about, "lblProduct").Text;
                    oms = TheProgram.Field<Label>(about, "lblOMS").Text;
                    about.Close();
                }
            };
            reader.Start();
            TheProgram.Call(mdi, "mnuAbout_Click", mdi, EventArgs.Empty);
            reader.Dispose();
            Assert.Equal("Flip", product);
            Assert.Equal("OMSMessagingAPI : " + typeof(OMSMessagingAPI.Services.OMSServices).Assembly.GetName().Version, oms);
        }

        // The asset screen's "Hide column head" menu hides the grid's header row and a second click shows it.
        [Fact]
        public void AssetMenuHidesAndShowsTheGridHeader()
        {
            MdiTrading mdi = TheProgram.Mdi;
            Asset asset = new Asset();
            C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(asset, "fgcAsset");
            ToolStripMenuItem hide = TheProgram.Field<ToolStripMenuItem>(asset, "mnuHideColumnHead");
            hide.PerformClick();
            Assert.True(grid.get_RowHidden(0));
            Assert.True(MdiTrading.b_ShowAssetColHead);
            hide.PerformClick();
            Assert.False(grid.get_RowHidden(0));
            asset.Dispose();
        }
    
        // The Holiday Calendar menu opens the screen, which fills its grid from the web service stand-in
        // (the exchange's holidays of the server year, each value in the column of its name); a sort on the filled grid
        // reorders the rows.
        [Fact]
        public void HolidayCalendarListsTheExchangesHolidaysFromTheWebService()
        {
            MdiTrading mdi = TheProgram.Mdi;
            string saved = MdiTrading.m_MIWebService;
            MarketWebService::MarketWebService.Server server = StartWebService();
            try
            {
                MdiTrading.m_ServerTime = new DateTime(2026, 12, 13);
                MdiTrading.CurrentExchanges["NSE"] = null;
                TheProgram.Call(mdi, "holidayCalendarToolStripMenuItem_Click", mdi, EventArgs.Empty);
                HolidayCalendar screen = TheProgram.Field<HolidayCalendar>(mdi, "holidaycalendar");
                C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(screen, "fgcHoliday");
                Assert.Same(mdi, screen.Parent);
                Assert.Equal(5, grid.Rows);
                Assert.Equal("26-01-2026", grid.get_TextMatrix(1, 1));
                Assert.Equal("Monday", grid.get_TextMatrix(1, 2));
                Assert.Equal("Republic Day", grid.get_TextMatrix(1, 3));
                Assert.Equal("Christmas", grid.get_TextMatrix(4, grid.ColumnCollection.IndexOf("description")));
                grid.Sort(C1.Win.C1FlexGrid.SortFlags.Ascending, grid.ColumnCollection.IndexOf("description"));
                Assert.Equal(new[] { "Christmas", "Independence Day", "Mahatma Gandhi Jayanti", "Republic Day" }, Enumerable.Range(1, 4).Select(r => grid.get_TextMatrix(r, 3)));
                Assert.Equal("25-12-2026", grid.get_TextMatrix(1, 1));
                screen.Close();
            }
            finally
            {
                MdiTrading.CurrentExchanges.Remove("NSE");
                MdiTrading.m_MIWebService = saved;
                server.Stop();
            }
        }
    
        // The System Information menu fills the dialog's grid with the machine's facts (read here while the dialog
        // is open, then closed).
        [Fact]
        public void SystemInformationListsTheMachinesFacts()
        {
            MdiTrading mdi = TheProgram.Mdi;
            List<string> rows = new List<string>();
            System.Windows.Forms.Timer reader = new System.Windows.Forms.Timer { Interval = 200 };
            reader.Tick += (s, e) =>
            {
                foreach (SystemInformation dialog in Application.OpenForms.OfType<SystemInformation>().ToArray())
                {
                    C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(dialog, "fgcSystemInfo");
                    for (int r = 1; r < grid.Rows; r++)
                        rows.Add(grid.get_TextMatrix(r, grid.ColumnCollection.IndexOf("item")) + "=" + grid.get_TextMatrix(r, grid.ColumnCollection.IndexOf("value")));
                    dialog.Close();
                }
            };
            reader.Start();
            TheProgram.Call(mdi, "systemInformationToolStripMenuItem_Click_1", mdi, EventArgs.Empty);
            reader.Dispose();
            Assert.Contains("Machine Name=" + Environment.MachineName, rows);
            Assert.Contains("Processors=" + Environment.ProcessorCount, rows);
            Assert.Contains(rows, r => r.StartsWith("Disk /="));
        }
    
        // The comments screen's BeforeEdit handler lets only the new note's comments cell be edited; the typed
        // note lands in the "comments" column.
        [Fact]
        public void CommentsGridEditsOnlyTheNewNote()
        {
            // The colour schemes as the program's start loads them: the screen's Load colours its grid by the one in force.
            MdiTrading.AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
            if (MdiTrading.DicTeamsettings.Count == 0)
                new ThemesSettings().LoadThemessettings();
            frmComments comments = new frmComments();
            comments.Show();
            C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(comments, "fgcComments");
            grid.StartEditing(1, grid.ColumnCollection.IndexOf("time"));
            Assert.Empty(grid.Controls.OfType<TextBox>());
            grid.StartEditing(1, grid.ColumnCollection.IndexOf("comments"));
            grid.Controls.OfType<TextBox>().Single().Text = "Results due";
            grid.FinishEditing();
            Assert.Equal("Results due", grid.GetData(1, "comments"));
            Assert.Equal("Results due", grid.get_TextMatrix(1, 0));
            comments.Close();
        }

        // Delete on the comments screen with the selection from the new note's row down to a stored note deletes nothing.
        [Fact]
        public void CommentsDeleteFromTheNewNotesRowDeletesNothing()
        {
            using (frmComments comments = new frmComments())
            using (System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 200 })
            {
                C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(comments, "fgcComments");
                grid.AddItem("");
                grid.SetData(2, "serialNo", "7");
                grid.Select(1, 0, 2, 0);
                yes.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) m.DialogResult = DialogResult.Yes; };
                yes.Start();
                TheProgram.Call(comments, "mnuDelete_Click", null, EventArgs.Empty);
                Assert.Equal(3, grid.Rows);
            }
        }
    }
}

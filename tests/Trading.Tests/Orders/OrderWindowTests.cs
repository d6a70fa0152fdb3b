using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Trading;
using Xunit;

namespace Trading.Tests.Orders
{
    /// <summary>
    /// The program as LoginForm and LoadAll join it, against the order server stand-in behind RvDaemon: the terminal's
    /// settings point at this machine's daemon, the symbol lists are the download centre's test lists, and the market
    /// data server is a small FEAPI peer whose last price is 100 for every subject.
    /// </summary>
    public class ProgramSession : IDisposable
    {
        public readonly RvDaemon.Daemon Daemon = new RvDaemon.Daemon(0);
        private readonly TcpListener mds = new TcpListener(IPAddress.Loopback, 0);
        public readonly OmsServer.Store Store;
        private readonly OmsServer.Server server;
        private readonly string data = Path.Combine(Path.GetTempPath(), "oms" + Guid.NewGuid().ToString("N"));
        public MdiTrading Mdi;

        public ProgramSession()
        {
            Directory.CreateDirectory(data);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), "oms_*.txt"))
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            mds.Start();
            new Thread(ServeMarket) { IsBackground = true }.Start();
            Store = new OmsServer.Store(data, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"));
            server = new OmsServer.Server("tcp:127.0.0.1:" + Daemon.Port, new[] { "OMS.AS.REQ", "OMS.ORD.NEW", "OMS.ORD.CNCL", "OMS.RPT.REQ", "OMS.RECT.REQ", "OMS.PRODCONV.REQ", "OMS.RSK.REQ", "OMS.ORD.GENERAL", "OMS.ORD.OFFLINE", "RMS.RPT.REQ" },
                Store, new OmsServer.Prices("127.0.0.1", ((IPEndPoint)mds.LocalEndpoint).Port), "OMS.LOGIN.{0}", "OMS.SESSION.{0}", "OMS.ORD.OFFLINE");
            // It publishes on the broker the program's broker screens subscribe (the RMS log, the order message log).
            server.ConnectBroker("tcp://127.0.0.1:" + Messaging.MessageTransporterTests.Broker.Value);

            // The program's windows are made on a thread of their own that then ends, so what the program posts to its
            // main window from other threads (the order server's rejections in message boxes) is never shown here.
            Exception failed = null;
            Thread ui = new Thread(() => { try { Start(); } catch (Exception e) { failed = e; } });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            ui.Join();
            if (failed != null)
                throw failed;
        }

        private void Start()
        {
            Mdi = new MdiTrading();
            // The settings' order server is this test's daemon (the connection settings screen edits the same table), over
            // Rendezvous: the shipped settings (ActiveMq) reach it over the default daemon.
            Connection conn = MdiTrading.m_ConnSettingsReader;
            ServerType settings = conn.m_ServerSettings[conn.ActiveConnType];
            settings.m_transip = settings.m_SecondaryTransIP = "tcp:127.0.0.1:" + Daemon.Port;
            conn.m_ServerSettings[conn.ActiveConnType] = settings;
            conn.m_MessagingService = "Rv";
            MdiTrading.ltOMSService = null;
            // As doLogin: the exchanges of Exchanges.xml.
            conn.ReadAllExchanges(ref MdiTrading.AllExglist);
            foreach (string exg in MdiTrading.AllExglist)
                if (!MdiTrading.AllExchanges.ContainsKey(exg))
                    MdiTrading.AllExchanges.Add(exg, new ExchangeHelper());
            conn.ReadExchangesDetails(ref MdiTrading.AllExchanges);
            Assert.Null(Login("TRADER1", "demo123"));
            // As LoadAll: order threads, the terminal's exchanges, their symbol lists (the test lists are in config\,
            // so nothing is downloaded), the order windows and the active workspace.
            OMSWrapper.SetOrderThreads(Mdi);
            Call("GetVenue");
            Mdi.loadfidEvents = new ManualResetEvent(false);
            Call("CreateLoadFid");
            // Reports from the order server, not the local cache (Settings.xml without LocalDB).
            MdiTrading.m_bEnableBooster = false;
            foreach (string exg in MdiTrading.CurrentExchanges.Keys)
                if (!conn.SymbollistDownloadblock.Contains(exg))
                    conn.SymbollistDownloadblock.Add(exg);
            Call("backgroundWorker1_DoWork", null, null);
            Call("CreateShowErrorMessage");
            // The general settings it builds give a new Settings.xml its order window colours (the SmartPlus window's).
            new GeneralSettings(Mdi).InstEnable();
            Mdi.CreateOrderScreens();
            Mdi.Show();
            MdiTrading.m_ActiveWorkSpc = new Workspace(Mdi, "Professional", WorkSpaceStyle.STYLE_SPLITTER);
        }

        public string Login(string user, string password) => new LoginForm(Mdi).Login(user, password);

        private object Call(string method, params object[] args) =>
            typeof(MdiTrading).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Mdi, args);

        /// <summary>A watch row of a contract of the exchange's symbol list, as the symbol search makes it.</summary>
        public static CiRecord Row(string exg, string scripCode)
        {
            SelectedSymbol s = MdiTrading.CurrentExchanges[exg].GetSymbolDetails(scripCode);
            CiRecord rec = new CiRecord();
            rec.p_Exchange = rec.m_strExchange = exg;
            rec.p_strName = s.strSymbol;
            rec.p_strSeries = s.strSeries;
            rec.p_instType = s.strInstType;
            rec.p_expDate = s.strExpDate;
            rec.p_strikePrice = s.strStrike;
            rec.p_optType = s.strOptType;
            MdiTrading.CurrentExchanges[exg].GetRIC(ref rec, "FD");
            return rec;
        }

        private void ServeMarket()
        {
            try
            {
                while (true)
                {
                    TcpClient peer = mds.AcceptTcpClient();
                    new Thread(() =>
                    {
                        try
                        {
                            StreamReader r = new StreamReader(peer.GetStream());
                            StreamWriter w = new StreamWriter(peer.GetStream()) { AutoFlush = true, NewLine = "\n" };
                            string line;
                            while ((line = r.ReadLine()) != null)
                            {
                                if (line.StartsWith("LOGIN")) w.WriteLine("LOGIN 0 M1");
                                else if (line.StartsWith("SUB ")) w.WriteLine("UPD " + line.Substring(4) + " 76=" + line.Substring(4) + "|10=100|19=1.5");
                            }
                        }
                        catch (Exception) { }
                    }) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            try { MdiTrading.ltOMSService.unsubscribeFromService(); } catch (Exception) { }
            MdiTrading.ltOMSService = null;
            // Other tests find no terminal exchanges or workspace, as before the session.
            MdiTrading.CurrentExchanges.Clear();
            MdiTrading.m_ActiveWorkSpc = null;
            server.Stop();
            mds.Stop();
            Daemon.Stop();
            Directory.Delete(data, true);
        }
    }

    [Collection("OMS transporter")]
    public class OrderWindowTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public OrderWindowTests(ProgramSession session) { this.session = session; }

        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        // The order the stand-in received last, once it is in its store.
        private OmsServer.Order Received(int before)
        {
            for (int i = 0; i < 100 && session.Store.Orders.Count <= before; i++)
                Thread.Sleep(50);
            lock (session.Store) return session.Store.Orders.Last();
        }

        // NSE and NSE F&O windows whose messages the test reads instead of a message box.
        private class CaughtNSE : OrderNSE
        {
            public readonly List<string> Shown = new List<string>();
            public CaughtNSE(MdiTrading frmMdi) : base(frmMdi) { }
            protected override DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Shown.Add(text);
                return DialogResult.OK;
            }
        }

        private class CaughtNSEFO : OrderNSEFO
        {
            public readonly List<string> Shown = new List<string>();
            public CaughtNSEFO(MdiTrading frmMdi) : base(frmMdi) { }
            protected override DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
            {
                Shown.Add(text);
                return DialogResult.OK;
            }
        }

        [Fact]
        public void BuyFromAnNseWatchRowOpensTheNseWindowWithTheContract()
        {
            session.Mdi.SetOrderWindow(true, "CASH", "", "", ProgramSession.Row("NSE", "2885"));

            ExchangeOrderForm form = session.Mdi.OrderfrmNSE;
            Assert.True(form.Visible);
            Assert.Equal("RELIANCE", Find<ComboBox>(form, "cmbSymbol").Text);
            Assert.Equal("EQ", Find<ComboBox>(form, "cmbSeries").Text);
            Assert.Equal("CASH", Find<ComboBox>(form, "cmbProduct").SelectedValue);
            Assert.True(Find<RadioButton>(form, "rdbtnBuy").Checked);
            Assert.Equal("TRADER1", Find<TextBox>(form, "txtClientId").Text);
        }

        [Fact]
        public void SellFromAnNseFoWatchRowFillsTheContractAndOneLot()
        {
            session.Mdi.SetOrderWindow(false, "CASH", "", "", ProgramSession.Row("NSEFO", "35001"));

            ExchangeOrderForm form = session.Mdi.OrderfrmNSEFO;
            Assert.True(form.Visible);
            Assert.Equal(new[] { "FUTIDX", "NIFTY", "31DEC26" }, new[] { "cmbInstType", "cmbSymbol", "cmbDate" }.Select(c => Find<ComboBox>(form, c).Text));
            Assert.Equal("FAO", Find<ComboBox>(form, "cmbProduct").SelectedValue);
            Assert.True(Find<RadioButton>(form, "rdbtnSell").Checked);
            Assert.Equal("50", Find<TextBox>(form, "txtQty").Text);
            Assert.Equal("1", Find<TextBox>(form, "txtLot").Text);
        }

        [Fact]
        public void AnEmptyQuantityIsRefusedWithTheWindowsMessage()
        {
            CaughtNSE form = new CaughtNSE(session.Mdi);
            int before = session.Store.Orders.Count;
            form.FillOrder(true, "CASH", ProgramSession.Row("NSE", "2885"), null);
            Find<TextBox>(form, "txtPrice").Text = "2450.50";

            form.SubmitOrder();

            Assert.Equal(new[] { "Please enter a quantity greater than zero." }, form.Shown);
            Assert.Equal(before, session.Store.Orders.Count);
        }

        // A stop-loss order with no trigger price is refused with a sentence that starts "Please ".
        [Fact]
        public void AStopLossWithoutATriggerIsRefusedWithASentence()
        {
            CaughtNSE form = new CaughtNSE(session.Mdi);
            form.FillOrder(true, "CASH", ProgramSession.Row("NSE", "2885"), null, "10", "2450.50");
            Find<ComboBox>(form, "cmbPriceCond").SelectedValue = "STL";

            form.SubmitOrder();

            Assert.Equal(new[] { "Please enter a trigger price greater than zero" }, form.Shown);
        }

        // No message key of the coded kinds (message<N>, msg..., Node<N>, conn_..., <Form>.Text, camel-case
        // words) reads as its own name in the program's resource.
        [Fact]
        public void CodedMessageKeysHaveTexts()
        {
            System.Text.RegularExpressions.Regex coded = new System.Text.RegularExpressions.Regex(
                @"^(message\w+|[mM]sg\w+|Node\d+|conn_\w+|MDS_VERSION_MISMATCH|\w+\.Text|\S*[a-z][A-Z]\S*)$");
            List<string> asKeys = MdiTrading.resources.GetResourceSet(System.Globalization.CultureInfo.InvariantCulture, true, true)
                .Cast<System.Collections.DictionaryEntry>().Where(e => e.Value is string && coded.IsMatch((string)e.Key) && e.Key.Equals(e.Value))
                .Select(e => (string)e.Key).ToList();
            Assert.Empty(asKeys);
        }

        [Fact]
        public void AnF_OQuantityOfPartLotsIsRefused()
        {
            CaughtNSEFO form = new CaughtNSEFO(session.Mdi);
            int before = session.Store.Orders.Count;
            form.FillOrder(true, "FAO", ProgramSession.Row("NSEFO", "35001"), null, "75", "22150");
            Find<TextBox>(form, "txtTranPwd").Text = "demo123";

            form.SubmitOrder();

            Assert.Equal(new[] { MdiTrading.resources.GetString("msgQtyLot") }, form.Shown);
            Assert.Equal(before, session.Store.Orders.Count);
        }

        // An order opened in the online F&O window for a contract other than the one it shows keeps its quantity,
        // counted in lots of its own contract (RELIANCE futures: 250 a lot; the window opens on BANKNIFTY's 15).
        [Fact]
        public void OnlineNseFoWindowKeepsTheQuantityAndLotsOfTheOrdersContract()
        {
            OnlineClientReports.OnlineOrderNSEFO form = new OnlineClientReports.OnlineOrderNSEFO(session.Mdi, null);
            form.Show();
            OrderInfo order = new OrderInfo();
            order.SetGetBuy_sell = "BUY";
            order.SetGetPrice_cond = "LMT";
            order.SetGetPrice = 2462.3;
            order.SetGetPendingQty = 500;
            order.SetGetbIOC = "No";
            order.SetGetOrdering_client_id = "TRADER1";
            order.SetGetInstType = "FUTSTK";
            order.SetGetLookup_symbol = "RELIANCE";
            order.SetGetExpDate = new DateTime(2026, 12, 31).ToString();

            form.FillOrder(true, order, false);

            Assert.Equal(new[] { "FUTSTK", "RELIANCE", "31DEC26" }, new[] { "cmbInstType", "cmbSymbol", "cmbDate" }.Select(c => Find<ComboBox>(form, c).Text));
            Assert.Equal(new[] { "500", "2" }, new[] { Find<TextBox>(form, "txtQty").Text, Find<TextBox>(form, "txtLot").Text });
        }

        // A watch row whose prices have not come yet opens in the online F&O window with its contract and one lot.
        [Fact]
        public void OnlineNseFoWindowTakesARowWithoutItsPricesYet()
        {
            OnlineClientReports.OnlineOrderNSEFO form = new OnlineClientReports.OnlineOrderNSEFO(session.Mdi, null);
            form.Show();

            form.FillOrder(true, ProgramSession.Row("NSEFO", "35004"), null);

            Assert.Equal(new[] { "FUTSTK", "RELIANCE", "31DEC26" }, new[] { "cmbInstType", "cmbSymbol", "cmbDate" }.Select(c => Find<ComboBox>(form, c).Text));
            Assert.Equal(new[] { "250", "1" }, new[] { Find<TextBox>(form, "txtQty").Text, Find<TextBox>(form, "txtLot").Text });
        }

        [Fact]
        public void NseWindowSendsTheNewOrderWithItsFields()
        {
            session.Mdi.SetOrderWindow(true, "CASH", "10", "2450.50", ProgramSession.Row("NSE", "2885"));
            ExchangeOrderForm form = session.Mdi.OrderfrmNSE;
            Find<TextBox>(form, "txtTranPwd").Text = "demo123";
            int before = session.Store.Orders.Count;

            form.SubmitOrder();

            OmsServer.Order order = Received(before);
            Assert.Equal(new[] { "NSE", "2885", "RELIANCE", "EQ", "10", "2450.5", "1", "TRADER1", "TRADER1" },
                new[] { "VenueCode", "VenueScripCode", "SecurityCode", "Series", "Qty", "Price", "BuySell", "EnteringUserCode", "OrderingUserCode" }.Select(order.S));
            Assert.Equal((int)OMSMessagingAPI.Messages.FieldType.ProductTypeValue.CASH, order.I("ProductType"));
            Assert.Equal((int)OMSMessagingAPI.Messages.FieldType.PriceConditionValue.LMT, order.I("PriceCondition"));
            Assert.Equal("", Find<TextBox>(form, "txtQty").Text);
        }

        // A batch order opened in its window and sent stays out of the batch when the window closes.
        [Fact]
        public void ASentBatchOrderIsNotPutBackInTheBatch()
        {
            CaughtNSE form = new CaughtNSE(session.Mdi);
            form.FillOrder(true, "CASH", ProgramSession.Row("NSE", "2885"), null, "10", "2450.50");
            Find<TextBox>(form, "txtTranPwd").Text = "demo123";
            OrderInfo batch = new OrderInfo();
            Assert.True(form.ValidateOrder(batch));
            form.FillOrder(false, batch, true);
            Find<TextBox>(form, "txtTranPwd").Text = "demo123";
            int before = session.Store.Orders.Count;

            form.SubmitOrder();
            Received(before);
            form.btnClose_Click(null, null);

            Assert.DoesNotContain(batch, OrderFactory.m_arrSaveOrders);
        }

        [Fact]
        public void NseFoWindowSendsTheContractOfTheRow()
        {
            session.Mdi.SetOrderWindow(false, "CASH", "100", "22150", ProgramSession.Row("NSEFO", "35001"));
            ExchangeOrderForm form = session.Mdi.OrderfrmNSEFO;
            Find<TextBox>(form, "txtTranPwd").Text = "demo123";
            int before = session.Store.Orders.Count;

            form.SubmitOrder();

            OmsServer.Order order = Received(before);
            Assert.Equal(new[] { "NSEFO", "35001", "NIFTY", "FUTIDX", "100", "22150", "2" },
                new[] { "VenueCode", "VenueScripCode", "SecurityCode", "InstrumentType", "Qty", "Price", "BuySell" }.Select(order.S));
            Assert.Equal(new DateTime(2026, 12, 31), Convert.ToDateTime(order.Fields["ExpirationDate"]).Date);
            Assert.Equal((int)OMSMessagingAPI.Messages.FieldType.SegmentValue.FO, order.I("Segment"));
        }

        // Portfolio's Sqr Off on an intraday position (its net quantity written as the portfolio writes it) opens
        // the square-off order: the exchange's window selling the quantity held.
        [Fact]
        public void PortfolioSqrOffOpensTheSquareOffOrderOfTheRow()
        {
            using (PositionFormOld portfolio = new PositionFormOld(session.Mdi))
            {
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = portfolio.fgcIntradayPosition;
                grid.Rows = 2;
                foreach (string[] cell in new[] { new[] { "VenueCode", "NSE" }, new[] { "VenueScripCode", "2885" }, new[] { "ProductType", "INTRADAY" }, new[] { "10", "2450.50" } })
                    grid.SetData(1, cell[0], cell[1]);
                grid.SetData(1, grid.ColumnCollection.IndexOf("NetPos"), 10m.ToString("0"));
                grid.Select(1, 0);

                portfolio.setSqrOff(grid);

                ExchangeOrderForm form = session.Mdi.OrderfrmNSE;
                Assert.True(form.Visible);
                Assert.True(Find<RadioButton>(form, "rdbtnSell").Checked);
                Assert.Equal(new[] { "RELIANCE", "10" }, new[] { Find<ComboBox>(form, "cmbSymbol").Text, Find<TextBox>(form, "txtQty").Text });
            }
        }
    }
}

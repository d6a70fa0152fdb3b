using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Xunit;

namespace Trading.Tests.Orders
{
    /// <summary>
    /// The order book, group order and smart-plus order windows as the main window opens them. The
    /// main window itself is not started: its statics are set the way its start-up sets them
    /// (settings from a copy of the program's config, a client login, the string resources).
    /// </summary>
    [Collection("WinForms")]
    public class OrderScreensTests
    {
        private readonly MdiTrading Mdi;

        public OrderScreensTests()
        {
            string app = Path.Combine(Path.GetTempPath(), "orders" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(app, "config"));
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config"), "*.xml"))
                File.Copy(f, Path.Combine(app, "config", Path.GetFileName(f)));
            MdiTrading.AppPath = app;
            MdiTrading.m_ConnSettingsReader = new Connection();
            MdiTrading.UserDetails = new UserInfo("TRADER1", "", "CLIENT", "NSE", "1", "Trader");
            MdiTrading.resources = new System.Resources.ResourceManager(typeof(MdiTrading));
            Mdi = (MdiTrading)FormatterServices.GetUninitializedObject(typeof(MdiTrading));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(Mdi, null);
            Mdi.URL_Dict = new Dictionary<string, string>();
        }

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        // Exercise: a quantity that is no whole number is refused with a message.
        [Fact]
        public void Exercise_AQuantityThatIsNoWholeNumberIsRefused()
        {
            List<string> boxes = new List<string>();
            using (frmExercise exercise = new frmExercise(Mdi))
            using (Timer closer = new Timer { Interval = 200 })
            {
                exercise.FillData(new OrderInfo { SetGetInstType = "OPTSTK", SetGetQty = "100" });
                Field<TextBox>(exercise, "txtQty").Text = "1.5";
                closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { boxes.Add(Field<string>(m, "msgbox_text")); m.Close(); } };
                closer.Start();
                Forms.TheProgram.Call(exercise, "btnSubmit_Click", null, EventArgs.Empty);
            }
            Assert.Equal(new[] { "Please enter a valid quantity" }, boxes);
        }

        [Fact]
        public void OrderBook_ModifyAndCancelOnlyForAnOpenOrder()
        {
            using (OrderStatus book = new OrderStatus(Mdi))
            {
                OrderInfo order = new OrderInfo();
                order.SetGetTransID = 1234L;
                order.SetGetLegNo = 0;
                order.SetGetstrOrdStatus = "CONF";
                book.m_OrdBookInfo.Add("12340", order);
                book.fgcOrderStatus.Rows = 2;
                book.fgcOrderStatus.SetData(1, "transNO", "1234");
                book.fgcOrderStatus.SetData(1, "legNo", "0");
                book.fgcOrderStatus.Row = 1;

                book.SelectRow_Process();
                Assert.True(Field<Button>(book, "btnModify").Enabled);
                Assert.True(Field<Button>(book, "btnCancel").Enabled);

                order.SetGetstrOrdStatus = "EXE";
                book.SelectRow_Process();
                Assert.False(Field<Button>(book, "btnModify").Enabled);
                Assert.False(Field<Button>(book, "btnCancel").Enabled);
            }
        }

        // With the order filter setting off, a filter on one option contract lets through only that contract's
        // option type and strike; a filter on a future still matches its rows.
        [Fact]
        public void OrderBook_FilterOnAnOptionKeepsItsOptionTypeAndStrike()
        {
            MdiTrading.m_ConnSettingsReader.OrderFilter = false;
            using (OrderStatus book = new OrderStatus(Mdi))
            {
                OrderFilterClass filter = Field<OrderFilterClass>(book, "m_OrderFilterClass");
                FilterOnOneOption(filter);
                Func<string, string, string, bool> passes = PassesFilter(book);

                Assert.True(passes("OPTIDX", "CE", "22000"));
                Assert.False(passes("OPTIDX", "PE", "22000"));
                Assert.False(passes("OPTIDX", "CE", "22100"));
                // A new order's update carries the option type as call/put and style.
                book.UpdateOrderBookInfo(new OrderInfo { SetGetTransID = 77L, SetGetOrdering_client_id = "TRADER1", SetGetExchange = "NSEFO", SetGetLookup_symbol = "NIFTY",
                    SetGetSegment = "FO", SetGetInstType = "OPTIDX", SetGetExpDate = new DateTime(2026, 12, 31), SetGetCallPut = "C", SetGetStyle = "E", SetGetStrikePrice = 22000 });
                Assert.True(book.GetOrderBookInfo().ContainsKey("770"));

                filter.SetGetInstType = "FUTIDX";
                filter.SetGetOptType = "XX";
                filter.SetGetStrikePrice = "0";
                Assert.True(passes("FUTIDX", "", "0"));
            }
        }

        // A client's book (its client code in the filter): a filter on one option contract lets through only that
        // contract's option type and strike; a filter on a future still matches its rows, and one on the venue and
        // symbol alone all of the symbol's contracts.
        [Fact]
        public void OrderBook_ClientFilterOnAnOptionKeepsItsOptionTypeAndStrike()
        {
            MdiTrading.m_ConnSettingsReader.OrderFilter = false;
            using (OrderStatus book = new OrderStatus(Mdi))
            {
                OrderFilterClass filter = Field<OrderFilterClass>(book, "m_OrderFilterClass");
                filter.SetGetUserCode = "TRADER1";
                FilterOnOneOption(filter);
                Func<string, string, string, bool> passes = PassesFilter(book);

                Assert.True(passes("OPTIDX", "CE", "22000"));
                Assert.False(passes("OPTIDX", "PE", "22000"));
                Assert.False(passes("OPTIDX", "CE", "22100"));

                filter.SetGetInstType = "FUTIDX";
                filter.SetGetOptType = filter.SetGetStrikePrice = "";
                Assert.True(passes("FUTIDX", "", "0"));

                filter.SetGetInstType = "ALL";
                filter.SetGetExpdate = "";
                Assert.True(passes("OPTIDX", "PE", "22100"));
            }
        }

        // The filter bar's strike is its list's text (22000.00): it still matches an order of that strike (22000), with
        // or without a client code.
        [Fact]
        public void OrderBook_FilterBarsStrikeMatchesTheOrdersStrike()
        {
            MdiTrading.m_ConnSettingsReader.OrderFilter = false;
            using (OrderStatus book = new OrderStatus(Mdi))
            {
                OrderFilterClass filter = Field<OrderFilterClass>(book, "m_OrderFilterClass");
                FilterOnOneOption(filter);
                filter.SetGetStrikePrice = "22000.00";
                Func<string, string, string, bool> passes = PassesFilter(book);
                foreach (string client in new[] { "", "TRADER1" })
                {
                    filter.SetGetUserCode = client;
                    Assert.True(passes("OPTIDX", "CE", "22000"));
                    Assert.False(passes("OPTIDX", "CE", "22100"));
                }
            }
        }

        // A new order of a contract expiring early in the month reaches a book filtered on that contract, whose expiry the
        // filter bar's list gives as 05JAN27.
        [Fact]
        public void OrderBook_NewOrderOfAnEarlyMonthExpiryPassesItsExpiryFilter()
        {
            MdiTrading.m_ConnSettingsReader.OrderFilter = false;
            using (OrderStatus book = new OrderStatus(Mdi))
            {
                OrderFilterClass filter = Field<OrderFilterClass>(book, "m_OrderFilterClass");
                filter.SetGetExchange = "NSEFO";
                filter.SetGetSymbol = "NIFTY";
                filter.SetGetInstType = "FUTIDX";
                filter.SetGetExpdate = "05JAN27";

                book.UpdateOrderBookInfo(new OrderInfo { SetGetTransID = 78L, SetGetOrdering_client_id = "TRADER1", SetGetExchange = "NSEFO", SetGetLookup_symbol = "NIFTY",
                    SetGetSegment = "FO", SetGetInstType = "FUTIDX", SetGetExpDate = new DateTime(2027, 1, 5), SetGetCallPut = "", SetGetStyle = "", SetGetStrikePrice = 0 });

                Assert.True(book.GetOrderBookInfo().ContainsKey("780"));
            }
        }

        // Reject on a ticked pending order whose rejection cannot be sent (the broker session is missing, as after a
        // failed connection) says so instead of "Updated Successfully...".
        [Fact]
        public void OrderBook_RejectionThatCannotBeSentIsNotShownAsDone()
        {
            FieldInfo instance = typeof(MessageTransporter).GetField("Instance", BindingFlags.Static | BindingFlags.NonPublic);
            object saved = instance.GetValue(null);
            instance.SetValue(null, FormatterServices.GetUninitializedObject(typeof(MessageTransporter)));
            List<string> boxes = new List<string>();
            try
            {
                using (OrderStatus book = new OrderStatus(Mdi))
                using (Timer closer = new Timer { Interval = 200 })
                {
                    book.fgcOrderStatus.Rows = 2;
                    foreach (string[] cell in new[] { new[] { "transNO", "5555" }, new[] { "legNo", "0" }, new[] { "ordID", "OMS5555" }, new[] { "exchange", "NSE" }, new[] { "status", "PEND" } })
                        book.fgcOrderStatus.SetData(1, cell[0], cell[1]);
                    book.fgcOrderStatus.SetData(1, "chkSelect", true);
                    closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { boxes.Add(Field<string>(m, "msgbox_text")); m.Close(); } };
                    closer.Start();
                    book.OrderRejectionMessage();
                }
            }
            finally
            {
                instance.SetValue(null, saved);
            }
            Assert.Equal(new[] { "Rejection could not be sent for some of the selected orders" }, boxes);
        }

        // The event-triggered orders' confirmation copies every order of the basket, one whose side cell is empty too.
        [Fact]
        public void EbtConfirmation_CopiesEveryOrderOfTheBasket()
        {
            using (EBTconfirmation basket = new EBTconfirmation(null))
            using (EBTconfirmation confirmation = new EBTconfirmation(null))
            {
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic flex = Field<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(basket, "cgd_confirmation");
                flex.Rows = 3;
                flex.SetData(1, "Exchange", "NSE");
                flex.SetData(1, "Symbol", "INFY");
                flex.SetData(2, "Exchange", "NSE");
                flex.SetData(2, "Symbol", "RELIANCE");
                flex.SetData(2, "BuySell", "BUY");

                confirmation.FillEBODAta(ref flex, new OrderInfo { SetGetLookup_symbol = "NIFTY", SetGetExchange = "NSE", SetGetTrigerCondition = "LTP Greater Than", SetGetTrigerRate = 100 });

                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = Field<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(confirmation, "cgd_confirmation");
                Assert.Equal(new object[] { "INFY", "RELIANCE" }, new[] { grid.GetData(1, "Symbol"), grid.GetData(2, "Symbol") });
            }
        }

        // A filter on one option contract: NSEFO NIFTY OPTIDX 31DEC26 CE 22000.
        internal static void FilterOnOneOption(OrderFilterClass filter)
        {
            filter.SetGetExchange = "NSEFO";
            filter.SetGetSymbol = "NIFTY";
            filter.SetGetInstType = "OPTIDX";
            filter.SetGetExpdate = "31DEC26";
            filter.SetGetOptType = "CE";
            filter.SetGetStrikePrice = "22000";
        }

        // The book's filter check of TRADER1's order of a NSEFO NIFTY 31DEC26 contract (instrument type, option type, strike).
        internal static Func<string, string, string, bool> PassesFilter(OrderStatus book)
        {
            MethodInfo active = typeof(OrderStatus).GetMethod("ISActiveScrip", BindingFlags.Instance | BindingFlags.NonPublic);
            return (inst, opt, strike) => (bool)active.Invoke(book, new object[] { "TRADER1", "NSEFO", "NIFTY", "FO", inst, "31DEC26", opt, strike });
        }

        // An executed smart-plus order that reaches the order book off its thread gets its row in the executed grid.
        [Fact]
        public void OrderBook_ExecutedSmartPlusOrderFromAnotherThreadFillsItsGrid()
        {
            using (OrderStatus book = new OrderStatus(Mdi))
            {
                Assert.NotEqual(IntPtr.Zero, book.Handle);
                int rows = book.fgcExecOrderStatus.Rows;
                OrderInfo order = new OrderInfo { SetGetTransID = 4321L, SetGetExchange = "NSE" };
                MethodInfo fill = typeof(OrderStatus).GetMethod("FillSmartPlusExecOrderStatus", BindingFlags.Instance | BindingFlags.NonPublic);
                System.Threading.Thread reply = new System.Threading.Thread(() => fill.Invoke(book, new object[] { order, 1, true }));
                reply.Start();
                reply.Join();
                Application.DoEvents();
                Assert.Equal(rows + 1, book.fgcExecOrderStatus.Rows);
                Assert.Equal("4321", book.fgcExecOrderStatus.GetData(1, "transNO"));
            }
        }

        // A Settings.xml without order window colours (a new one): the general settings the start builds (LoadAll)
        // give the defaults, so a buy in the smart-plus window takes the intraday buy colour instead of failing.
        [Fact]
        public void SmartPlusBuy_TakesTheDefaultColoursOfANewSettingsFile()
        {
            MdiTrading.m_ConnSettingsReader.m_OrderWindowColor.Clear();
            MdiTrading.UserDetails.SetGetRoleID = "20";
            new GeneralSettings(Mdi).Dispose();
            using (OrderSmartPlus form = new OrderSmartPlus(Mdi, false, "OCO", "NSE"))
            {
                form.SetBuySell(true);
                Assert.Equal(System.Drawing.Color.SteelBlue.ToArgb(), form.BackColor.ToArgb());
            }
        }

        [Fact]
        public void SmartPlusOrder_OpensForItsProductWithTheOrderTypesSubmitReads()
        {
            using (OrderSmartPlus form = new OrderSmartPlus(Mdi, false, "COVER", "NSE"))
            {
                ComboBox product = Field<ComboBox>(form, "cmbProduct");
                Assert.Equal(1, product.Items.Count);
                Assert.Equal("COVER", product.SelectedValue);
                ComboBox orderType = Field<ComboBox>(form, "cmbOrderType");
                Assert.Equal("LMT", orderType.SelectedValue);
            }
        }

        [Fact]
        public void GroupOrder_OffersTheExchangesButNSEMF()
        {
            MdiTrading.CurrentExchanges["NSEFO"] = new ExchangeHelper();
            MdiTrading.CurrentExchanges["NSEMF"] = new ExchangeHelper();
            try
            {
                using (GroupOrder form = new GroupOrder(Mdi))
                {
                    ComboBox exchanges = Field<ComboBox>(form, "cmbExchange");
                    Assert.Contains("NSEFO", exchanges.Items.Cast<object>());
                    Assert.DoesNotContain("NSEMF", exchanges.Items.Cast<object>());
                }
            }
            finally
            {
                MdiTrading.CurrentExchanges.Remove("NSEFO");
                MdiTrading.CurrentExchanges.Remove("NSEMF");
            }
        }

        [Fact]
        public void IntradayPosition_ListsTheMainWindowsExchanges()
        {
            // As on this machine: no local cache (the booster is off).
            bool booster = MdiTrading.m_bEnableBooster;
            MdiTrading.m_bEnableBooster = false;
            MdiTrading.CurrentExchanges["NSE"] = new ExchangeHelper();
            try
            {
                using (IntradayPosition form = new IntradayPosition(Mdi))
                {
                    form.LoadExchanges();
                    Assert.Equal("NSE", Field<ToolStripComboBox>(form, "tscmbExchange").SelectedItem);
                }
            }
            finally
            {
                MdiTrading.CurrentExchanges.Remove("NSE");
                MdiTrading.m_bEnableBooster = booster;
            }
        }

        // A fill adds its position's buy value to the total the label already holds, so two positions'
        // buys of 10 at 100 total 2000.
        [Fact]
        public void IntradayPosition_TotalBuyValueKeepsEveryPositionsFill()
        {
            bool booster = MdiTrading.m_bEnableBooster;
            MdiTrading.m_bEnableBooster = false;
            MdiTrading.CurrentExchanges["MCX"] = new ExchangeHelper { SetGetExgName = "MCX", SetGetExgType = "" };
            try
            {
                using (IntradayPosition form = new IntradayPosition(Mdi))
                {
                    MethodInfo updateGrid = typeof(IntradayPosition).GetMethod("UpdateGrid", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (string scrip in new[] { "101", "102" })
                    {
                        OrderInfo fill = new OrderInfo();
                        fill.SetGetExchange = "MCX";
                        fill.SetGetScripCode = scrip;
                        fill.SetGetOrdering_client_id = "TRADER1";
                        fill.SetGetBuy_sell = "BUY";
                        fill.SetGetExecQty = 10;
                        fill.SetGetExecAvgRate = 100;
                        fill.SetGetLastExecRate = 100;
                        fill.SetGetLotSize = 1;
                        updateGrid.Invoke(form, new object[] { fill, false });
                    }
                    Assert.Equal(2000m, decimal.Parse(Field<Label>(form, "lblTotBuyVal").Text));
                }
            }
            finally
            {
                MdiTrading.CurrentExchanges.Remove("MCX");
                MdiTrading.m_bEnableBooster = booster;
            }
        }

        // A user whose role ID is empty may not send an online order for a client of a restricted type.
        [Fact]
        public void OnlineOrder_OfAUserWithoutRoleIsRefused()
        {
            MdiTrading.UserDetails.SetGetRoleID = "";
            SentOnline online = new SentOnline();
            Assert.Equal(902, online.OnlineSendNewOrder(new OrderInfo { SetGetOrdering_client_id = "TRADER1" }));
            Assert.False(online.Sent);
        }

        private class SentOnline : OnlineClientReports.OnlineClientOrd
        {
            public bool Sent;
            public override int SendOnlineOrder(OrderInfo order) { Sent = true; return 0; }
        }

        // The colour and font dialog of a one-grid screen set to depth (MBP) mode restores the defaults: the grid's font
        // and the screen's size; restored again, the screen's column layout stays in the user's profile.
        [Fact]
        public void ColourFontDialog_OfOneGridInDepthModeRestoresTheDefaults()
        {
            Directory.CreateDirectory(Path.Combine(MdiTrading.AppPath, "Profile"));
            using (Form screen = new Form { Name = "frmOneGrid" })
            {
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic { Name = "fgcOne", Cols = 2 };
                screen.Controls.Add(grid);
                for (int i = 0; i < 2; i++)
                {
                    ColorFontSettings dialog = new ColorFontSettings(ref grid, false);
                    dialog.ColorFontSetFormName(screen, true);
                    dialog.Show();
                    Field<Button>(dialog, "btnRestoreDefault").PerformClick();
                    Assert.True(dialog.IsDisposed);
                }
                Assert.Equal(new System.Drawing.Font("Tahoma", 9F), grid.Font);
                Assert.Equal(663, screen.Width);
                System.Xml.XmlDocument profile = Field<System.Xml.XmlDocument>(new SaveAndRestore3(), "m_xmlDoc");
                Assert.NotNull(profile.SelectSingleNode("/FormInformation/FormColumnDetails[@Name='frmOneGridfgcOne']/ColumnDetails[@Name='fgcOne']"));
            }
        }

        // Product 6 (MTF) is allowed by its own bit: position 3 (8192) for a client (role 60), position 4 (4096) for a
        // dealer.
        [Fact]
        public void CheckProduct_MtfReadsItsOwnBit()
        {
            MethodInfo check = typeof(MdiTrading).Assembly.GetType("Trading.CommonModule").GetMethod("CheckProduct");
            int mtf = (int)OMSMessagingAPI.Messages.FieldType.ProductTypeValue.MTF;
            MdiTrading.UserDetails.SetGetRoleID = "60";
            Assert.Equal(new[] { true, false }, new[] { 8192, 4096 }.Select(mask => (bool)check.Invoke(null, new object[] { mask, mtf })));
            MdiTrading.UserDetails.SetGetRoleID = "40";
            Assert.Equal(new[] { false, true }, new[] { 8192, 4096 }.Select(mask => (bool)check.Invoke(null, new object[] { mask, mtf })));
        }

        // A price timer of Intraday Position or Portfolio that ends when the window has no handle (closed, or
        // never shown) posts nothing and shows no error box.
        [Fact]
        public void PositionTimers_OfAWindowWithoutHandleShowNoError()
        {
            bool booster = MdiTrading.m_bEnableBooster;
            MdiTrading.m_bEnableBooster = false;
            List<string> boxes = new List<string>();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { boxes.Add(m.Text); m.Close(); } };
            closer.Start();
            try
            {
                using (IntradayPosition intraday = new IntradayPosition(Mdi))
                    intraday.OnTimer(new CTimer(1, 2000), null);
                using (PositionFormOld portfolio = new PositionFormOld(Mdi))
                {
                    portfolio.OnIntradayTimer(new CTimer(1, 2000), null);
                    portfolio.OnStkInHandTimer(new CTimer(1, 2000), null);
                }
                Assert.Empty(boxes);
            }
            finally
            {
                closer.Dispose();
                MdiTrading.m_bEnableBooster = booster;
            }
        }

        // External Orders: an order server reply with its head table alone lists no order and shows no error.
        [Fact]
        public void ExternalOrders_AReplyWithNoOrdersTableShowsNoError()
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse reply = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            reply.setDataset(new System.Data.DataSet());
            reply.getDataset().Tables.Add("Head");
            OMSMessagingAPI.Services.OMSServices services = MdiTrading.ltOMSService;
            MdiTrading.ltOMSService = (OMSMessagingAPI.Services.OMSServices)new Answer(reply).GetTransparentProxy();
            List<string> boxes = new List<string>();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { boxes.Add(Field<string>(m, "msgbox_text")); m.Close(); } };
            closer.Start();
            try
            {
                using (ExternalOrders orders = new ExternalOrders(Mdi))
                    orders.GetExternalOrders();
                Assert.Empty(boxes);
            }
            finally
            {
                closer.Dispose();
                MdiTrading.ltOMSService = services;
            }
        }

        // An order server that answers every request with the reply.
        private class Answer : System.Runtime.Remoting.Proxies.RealProxy
        {
            private readonly object reply;
            public Answer(object reply) : base(typeof(OMSMessagingAPI.Services.OMSServices)) { this.reply = reply; }
            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage msg) =>
                new System.Runtime.Remoting.Messaging.ReturnMessage(reply, null, 0, null, (System.Runtime.Remoting.Messaging.IMethodCallMessage)msg);
        }
    }
}

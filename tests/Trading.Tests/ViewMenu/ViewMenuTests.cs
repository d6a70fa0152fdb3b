using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Trading;
using Trading.Tests.Forms;
using Trading.Tests.Orders;
using Xunit;

namespace Trading.Tests.ViewMenu
{
    /// <summary>
    /// View menu items that work on the active watch's selected row, over the program session of the order tests (its
    /// symbol lists are the download centre's).
    /// </summary>
    [Collection("OMS transporter")]
    public class ViewMenuTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public ViewMenuTests(ProgramSession session) { this.session = session; }

        private static T Find<T>(Form form, string name) where T : Control => (T)form.Controls.Find(name, true).First();

        // The menu's handler run with a watch of the active workspace holding the contract as its selected row; the
        // message boxes it shows are closed and returned.
        private List<string> ClickWithRow(string handler, string exchange, string scripCode, EventArgs args = null)
        {
            Watch watch = new Watch(session.Mdi);
            watch.SetWorkSpace(MdiTrading.m_ActiveWorkSpc);
            MdiTrading.m_ActiveWorkSpc.m_frmWatch = watch;
            watch.AddSelectedSymbols(MdiTrading.CurrentExchanges[exchange].GetSymbolDetails(scripCode));
            watch.fgcMarketAll.Select(1, 0);
            List<string> boxes = new List<string>();
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    boxes.Add(box.Text);
                    box.Close();
                }
            };
            closer.Start();
            try
            {
                TheProgram.Call(session.Mdi, handler, null, args ?? EventArgs.Empty);
            }
            finally
            {
                closer.Dispose();
                MdiTrading.m_ActiveWorkSpc.m_frmWatch = null;
                watch.Dispose();
            }
            return boxes;
        }

        // FO Chain opens the chain of the watch row's F&O contract with its expiry chosen in the chain's date
        // list, without the "choose a date" warning (the symbol list's expiry reads as ExchangeHelper.GetDates lists it), and fills
        // the grid with the order server's option chain of that symbol and expiry.
        [Fact]
        public void FOChainOpensOnTheRowsContractAndExpiry()
        {
            List<string> boxes = ClickWithRow("Mnuitemfochain_Click", "NSEFO", "35001");
            FOChain chain = TheProgram.Field<FOChain>(session.Mdi, "m_FOChain");
            try
            {
                Assert.Empty(boxes);
                Assert.Equal(new object[] { "NSEFO", "FUTIDX", "NIFTY", "31DEC26" },
                    new[] { "cmbExchange", "cmbInstType", "cmbSymbol", "cmbDate" }.Select(c => Find<ComboBox>(chain, c).SelectedItem));
                // The order server's chain: one row per NIFTY 31DEC26 strike of the symbol list, its call and put RICs (NSEFO prefix "3.").
                Assert.Equal(new[] { "22000|1.3.1.35002|1.3.1.35003", "22100|1.3.1.35005|1.3.1.35006" },
                    Enumerable.Range(1, chain.fgcFOChain.Rows - 1).Select(r => string.Join("|", new[] { "strike", "RIC", "RIC1" }
                        .Select(c => chain.fgcFOChain.get_TextMatrix(r, chain.fgcFOChain.ColumnCollection.IndexOf(c))))));
            }
            finally
            {
                chain.Close();
            }
        }

        // A double-click in the chain orders the contract of its side at the price clicked: a call's ask buys,
        // a put's bid sells, a put's last traded price buys (the handlers read the columns by position).
        [Fact]
        public void FOChainDoubleClickOrdersTheCellClicked()
        {
            ClickWithRow("Mnuitemfochain_Click", "NSEFO", "35001");
            FOChain chain = TheProgram.Field<FOChain>(session.Mdi, "m_FOChain");
            ExchangeOrderForm order = session.Mdi.OrderfrmNSEFO;
            // The first strike's quotes as the market data updates put them in the cells.
            chain.fgcFOChain.SetData(1, "9", 310.5);
            chain.fgcFOChain.SetData(1, "1007", 99.5);
            chain.fgcFOChain.SetData(1, "1010", 100.25);
            Func<string, string> click = column =>
            {
                chain.fgcFOChain.Select(1, chain.fgcFOChain.ColumnCollection.IndexOf(column));
                TheProgram.Call(chain, "fgcFOChain_DoubleClick", null, EventArgs.Empty);
                return string.Join("|", Find<RadioButton>(order, "rdbtnBuy").Checked ? "Buy" : "Sell", Find<ComboBox>(order, "cmbStrike").Text,
                    Find<ComboBox>(order, "cmbOptType").Text, double.Parse(Find<TextBox>(order, "txtPrice").Text));
            };
            try
            {
                Assert.Equal("Buy|22000|CE|310.5", click("9"));
                Assert.Equal("Sell|22000|PE|99.5", click("1007"));
                Assert.Equal("Buy|22000|PE|100.25", click("1010"));
            }
            finally
            {
                order.Hide();
                chain.Close();
            }
        }

        // The selected futures row's record is the future's own, not a chain option's.
        [Fact]
        public void FOChainActiveRowIsTheSelectedFuture()
        {
            ClickWithRow("Mnuitemfochain_Click", "NSEFO", "35001");
            FOChain chain = TheProgram.Field<FOChain>(session.Mdi, "m_FOChain");
            try
            {
                chain.fgcFuture.Select(1, 0);
                Assert.Equal("1.3.1.35001", chain.GetActiveRow().p_RIC);
            }
            finally
            {
                chain.Close();
            }
        }

        // After a chain with no options (BANKNIFTY) its futures are dropped too, so back on NIFTY the futures
        // row takes NIFTY's prices only, not BANKNIFTY's.
        [Fact]
        public void FOChainFuturesRowTakesItsOwnPricesAfterAChainWithNoOptions()
        {
            MarketDataServer.Server server = Servers.MarketWebServiceTests.Prices(600000);
            FOChain chain = null;
            try
            {
                FEAPITests.SessionTests.Open(server.Port).Connect();
                ClickWithRow("Mnuitemfochain_Click", "NSEFO", "35001");
                chain = TheProgram.Field<FOChain>(session.Mdi, "m_FOChain");
                foreach (string symbol in new[] { "BANKNIFTY", "NIFTY" })
                {
                    Find<ComboBox>(chain, "cmbSymbol").SelectedItem = symbol;
                    TheProgram.Call(chain, "btnGo_Click", null, EventArgs.Empty);
                }
                // A BANKNIFTY DEC future's trade, then a NIFTY call's: once the latter shows in the chain, the former came too.
                server.Publish("1.3.1.35008", "UPD 1.3.1.35008 76=1.3.1.35008|10=48999");
                server.Publish("1.3.1.35002", "UPD 1.3.1.35002 76=1.3.1.35002|10=311");
                WaitFor(() => Equals(chain.fgcFOChain.GetData(1, "10"), 311.0));
                Assert.Equal(311.0, chain.fgcFOChain.GetData(1, "10"));
                Assert.Equal("1.3.1.35001", chain.fgcFuture.GetData(1, "RIC"));
                Assert.NotEqual(48999.0, chain.fgcFuture.GetData(1, "10"));
            }
            finally
            {
                chain?.Close();
                FEAPI.SessionManager.getInstance().RemoveSession("DRABEVO");
                server.Stop();
            }
        }

        // A strike whose call has no contract keeps its put in the put columns, and the strikes after it are listed
        // too (two such strikes: their empty call RICs do not collide).
        [Fact]
        public void FOChainStrikeWithoutACallKeepsItsPutAndTheStrikesAfterIt()
        {
            ClickWithRow("Mnuitemfochain_Click", "NSEFO", "35001");
            FOChain chain = TheProgram.Field<FOChain>(session.Mdi, "m_FOChain");
            try
            {
                System.Data.DataTable strikes = new System.Data.DataTable();
                strikes.Columns.Add("StrikePrice");
                strikes.Columns.Add("CALL_VenueScripCode");
                strikes.Columns.Add("PUTS_VenuescripCode");
                strikes.Rows.Add("22000", "", "35003");
                strikes.Rows.Add("22100", "", "35006");
                System.Data.DataTable atm = new System.Data.DataTable();
                atm.Columns.Add("AtTheMoneyStrike");
                atm.Rows.Add("22100");
                // As a reload leaves the chain before the order server's answer is listed.
                chain.calldictionary.Clear();
                chain.putdictionary.Clear();
                chain.fgcFOChain.Rows = 1;
                chain.SubscribeOption(strikes, atm);
                Assert.Equal(new[] { "22000||1.3.1.35003", "22100||1.3.1.35006" },
                    Enumerable.Range(1, chain.fgcFOChain.Rows - 1).Select(r => string.Join("|", new[] { "strike", "RIC", "RIC1" }
                        .Select(c => chain.fgcFOChain.get_TextMatrix(r, chain.fgcFOChain.ColumnCollection.IndexOf(c))))));
                Assert.Equal(new[] { "1.3.1.35003", "1.3.1.35006" }, chain.putdictionary.Keys.OrderBy(k => k));
            }
            finally
            {
                chain.Close();
            }
        }

        // A closed chain's options stop taking the market's updates.
        [Fact]
        public void FOChainClosedTakesNoMoreOptionUpdates()
        {
            MarketDataServer.Server server = Servers.MarketWebServiceTests.Prices(600000);
            FEAPITests.SessionTests.WatchForm watch = new FEAPITests.SessionTests.WatchForm();
            try
            {
                FEAPITests.SessionTests.Open(server.Port).Connect();
                ClickWithRow("Mnuitemfochain_Click", "NSEFO", "35001");
                FOChain chain = TheProgram.Field<FOChain>(session.Mdi, "m_FOChain");
                CiRecord call = chain.calldictionary["1.3.1.35002"];
                chain.Close();
                server.Publish("1.3.1.35002", "UPD 1.3.1.35002 76=1.3.1.35002|10=311");
                // A row of another contract subscribed after it: once its first update came, the call's update came too if it
                // was still sent.
                FEAPITests.SessionTests.Row("1.13.1.13002", watch, out RecordUpdater other);
                other.Subscribe();
                Assert.True(watch.Pushed.TryTake(out _, 5000));
                Assert.NotEqual(311.0, call.GetFieldByFid(10).p_Data);
            }
            finally
            {
                watch.Dispose();
                FEAPI.SessionManager.getInstance().RemoveSession("DRABEVO");
                server.Stop();
            }
        }

        // Pumps the UI thread (the chain paints its updates through BeginInvoke) until the condition holds or 5 s pass.
        private static void WaitFor(Func<bool> condition)
        {
            DateTime until = DateTime.Now.AddSeconds(5);
            while (!condition() && DateTime.Now < until)
                Application.DoEvents();
        }

        // After NIFTY's chain, SX40's (MCXSXFO) shows SX40's prices only: NIFTY's options no longer paint its rows.
        [Fact]
        public void FOChainReloadedOnAnotherExchangeShowsOnlyItsOwnOptions()
        {
            MarketDataServer.Server server = Servers.MarketWebServiceTests.Prices(600000);
            FOChain chain = null;
            try
            {
                FEAPITests.SessionTests.Open(server.Port).Connect();
                ClickWithRow("Mnuitemfochain_Click", "NSEFO", "35001");
                chain = TheProgram.Field<FOChain>(session.Mdi, "m_FOChain");
                Find<ComboBox>(chain, "cmbExchange").SelectedItem = "MCXSXFO";
                Find<ComboBox>(chain, "cmbInstType").SelectedItem = "OPTIDX";
                Find<ComboBox>(chain, "cmbInstType").SelectedItem = "FUTIDX";
                Find<ComboBox>(chain, "cmbSymbol").SelectedItem = "SX40";
                Find<ComboBox>(chain, "cmbDate").SelectedItem = "31DEC26";
                TheProgram.Call(chain, "btnGo_Click", null, EventArgs.Empty);
                Assert.Equal("1.13.1.13002", chain.fgcFOChain.get_TextMatrix(1, chain.fgcFOChain.ColumnCollection.IndexOf("RIC")));
                // The new chain's first prices (the answer to its subscription) came.
                WaitFor(() => chain.fgcFOChain.GetData(1, "1010") is double);
                // SX40's call trades, then NIFTY's call at the same row of its chain, then SX40's put: once the last shows,
                // the others were painted.
                server.Publish("1.13.1.13002", "UPD 1.13.1.13002 76=1.13.1.13002|10=185.5");
                server.Publish("1.3.1.35002", "UPD 1.3.1.35002 76=1.3.1.35002|10=311");
                server.Publish("1.13.1.13003", "UPD 1.13.1.13003 76=1.13.1.13003|10=142.5");
                WaitFor(() => Equals(chain.fgcFOChain.GetData(1, "1010"), 142.5));
                Assert.Equal(142.5, chain.fgcFOChain.GetData(1, "1010"));
                Assert.Equal(185.5, chain.fgcFOChain.GetData(1, "10"));
            }
            finally
            {
                chain?.Close();
                FEAPI.SessionManager.getInstance().RemoveSession("DRABEVO");
                server.Stop();
            }
        }

        // Security Information opens again after its window was closed (the menu makes a new one).
        [Fact]
        public void SecurityInformationOpensAgainAfterItsWindowWasClosed()
        {
            session.Mdi.mnuSecuritiesInfo_Click(null, EventArgs.Empty);
            session.Mdi.m_Sec.Close();
            session.Mdi.mnuSecuritiesInfo_Click(null, EventArgs.Empty);
            try
            {
                Assert.False(session.Mdi.m_Sec.IsDisposed);
                Assert.True(session.Mdi.m_Sec.Visible);
            }
            finally
            {
                session.Mdi.m_Sec.Close();
            }
        }

        // The Order Status shortcut shows the order book again after its window was closed (closing hides it).
        [Fact]
        public void OrderStatusOpensAgainAfterItsWindowWasClosed()
        {
            session.Mdi.mnuOrderStatus_Click(null, EventArgs.Empty);
            MdiTrading.frmOrderStatus.Close();
            session.Mdi.mnuOrderStatus_Click(null, EventArgs.Empty);
            Assert.False(MdiTrading.frmOrderStatus.IsDisposed);
            Assert.True(MdiTrading.frmOrderStatus.Visible);
            MdiTrading.frmOrderStatus.Visible = false;
        }

        // Order Status' symbol filter offers the NSE and BSE cash symbols (InstrumentType CM, as GetSymbolList reads it).
        [Fact]
        public void OrderStatusFilterOffersTheCashSymbols()
        {
            session.Mdi.mnuOrderStatus_Click(null, EventArgs.Empty);
            UserCtrlAddInstrument filter = TheProgram.Field<UserCtrlAddInstrument>(MdiTrading.frmOrderStatus, "obj");
            Assert.Equal(new[] { "ALL", "HDFCBANK", "INFY", "RELIANCE", "SBIN", "TCS" }, filter.cmbNSESymbol.Items.Cast<string>());
            Assert.Equal(new[] { "ALL", "INFY", "RELIANCE", "SBIN" }, filter.cmbBSESymbol.Items.Cast<string>());
            MdiTrading.frmOrderStatus.Visible = false;
        }

        // Order Status' filter takes a BSE symbol after the book wrote its filter's empty (all) series into it, which Mono's
        // series list keeps as no selection: cmbBSESymbol_SelectedIndexChanged read that selection and threw.
        [Fact]
        public void OrderStatusFilterTakesABseSymbolAfterAnAllSeriesFilter()
        {
            session.Mdi.mnuOrderStatus_Click(null, EventArgs.Empty);
            UserCtrlAddInstrument filter = TheProgram.Field<UserCtrlAddInstrument>(MdiTrading.frmOrderStatus, "obj");
            OrderFilterClass book = TheProgram.Field<OrderFilterClass>(MdiTrading.frmOrderStatus, "m_OrderFilterClass");
            book.SetGetExchange = "BSE";
            book.SetGetSymbol = "ALL";
            book.SetGetSeries = "";
            TheProgram.Call(MdiTrading.frmOrderStatus, "GetFilterDetails", book);
            filter.cmbBSESymbol.SelectedItem = "INFY";
            filter.cmbSeries.SelectedItem = "A";
            Assert.Equal("500209", filter.txtScripCode.Text);
            MdiTrading.frmOrderStatus.Visible = false;
        }

        // View > Index Movement with a web service address no service can be made for says so and opens no window.
        [Fact]
        public void IndexMovementWithoutItsServiceOpensNoWindow()
        {
            string saved = MdiTrading.m_MIWebService;
            MdiTrading.m_MIWebService = "no address";
            try
            {
                Assert.Single(ClickWithRow("mnuIndexGainersNLosers_Click", "NSEFO", "35001"));
                Assert.Null(session.Mdi.m_IdxMovFrm);
            }
            finally
            {
                MdiTrading.m_MIWebService = saved;
            }
        }

        // View > NRI Banned Scrips names every scrip the web service lists (the symbol lists hold them).
        [Fact]
        public void NriBannedScripsAreNamedFromTheSymbolLists()
        {
            string saved = MdiTrading.m_MIWebService;
            var server = FormsTests.StartWebService();
            try
            {
                TheProgram.Call(session.Mdi, "mnuNRIBanned_Click", null, EventArgs.Empty);
                NRIBannedForm form = session.Mdi.m_NRIBannedFrm;
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = TheProgram.Field<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(form, "fgcNRIBanned");
                foreach (string exchange in new[] { "NSE", "BSE" })
                {
                    TheProgram.Field<ComboBox>(form, "cmbExchange").SelectedItem = exchange;
                    Assert.True(form.LoadInitialData() && grid.Rows > 1);
                    Assert.All(Enumerable.Range(1, grid.Rows - 1), r => Assert.NotEqual("", Convert.ToString(grid.GetData(r, "securityName"))));
                }
                form.Close();
            }
            finally
            {
                MdiTrading.m_MIWebService = saved;
                server.Stop();
            }
        }

        // MBA's values grid shows the row's contract's own values from the market data server (its watch subject,
        // as MBP takes them): the contract's open (the symbol list's closing rate) and its last trade as "quantity @ price".
        [Fact]
        public void MbaShowsTheRowsContractValues()
        {
            MarketDataServer.Server server = Servers.MarketWebServiceTests.Prices();
            MBAForm mba = null;
            try
            {
                FEAPITests.SessionTests.Open(server.Port).Connect();
                Assert.Empty(ClickWithRow("mBAToolStripMenuItem_Click", "NSEFO", "35001"));
                mba = session.Mdi.faoMbafrm;
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic values = Find<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(mba, "fgcValues1");
                WaitFor(() => values.get_TextMatrix(1, 3) == "22150.00");
                Assert.Equal("22150.00", values.get_TextMatrix(1, 3));
                Assert.Matches(@"^\d+ @ \d+\.\d\d$", values.get_TextMatrix(1, 1));
            }
            finally
            {
                mba?.Dispose();
                FEAPI.SessionManager.getInstance().RemoveSession("DRABEVO");
                server.Stop();
            }
        }

        // Spread MBP opens for an NCDEX row (NCDEX contracts join a watch as F&O-type venue contracts) on the
        // row's contract and expiry.
        [Fact]
        public void SpreadMbpOpensOnAnNcdexRowsContract()
        {
            List<string> boxes = ClickWithRow("mnu_spreadmbp_Click", "NCDEX", "7001");
            SPREADMBPForm depth = TheProgram.Field<SPREADMBPForm>(session.Mdi, "faoSpreadMbpfrm");
            try
            {
                Assert.Empty(boxes);
                Assert.True(depth.Visible);
                Assert.Equal(new object[] { "NCDEX", "SOYBEAN", "20JAN27" },
                    new[] { "cmbExchange2", "cmbSymbol2", "cmbDate2" }.Select(c => Find<ComboBox>(depth, c).SelectedItem));
            }
            finally
            {
                depth.Close();
            }
        }

        // With the local cache off, Spread MBP's Gain/Loss and MTM Position are worked out from the order server's
        // positions (no "Exception in MTMcalculation" left them blank).
        [Fact]
        public void SpreadMbpShowsItsMtmWithTheCacheOff()
        {
            ClickWithRow("mnu_spreadmbp_Click", "NCDEX", "7001");
            SPREADMBPForm depth = TheProgram.Field<SPREADMBPForm>(session.Mdi, "faoSpreadMbpfrm");
            try
            {
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic values = Find<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(depth, "fgcValues");
                Assert.Equal(new[] { 0.0, 0.0 }, new[] { 1, 4 }.Select(c => double.Parse(values.get_TextMatrix(8, c))));
            }
            finally
            {
                depth.Close();
            }
        }

        // Spread MBP's Refresh lies inside the window (its Load no longer fixed it 585 wide, nor its defaults
        // 700 by 229, under its autoscaled layout).
        [Fact]
        public void SpreadMbpsRefreshLiesInsideItsWindow()
        {
            ClickWithRow("mnu_spreadmbp_Click", "NCDEX", "7001");
            SPREADMBPForm depth = TheProgram.Field<SPREADMBPForm>(session.Mdi, "faoSpreadMbpfrm");
            try
            {
                Button refresh = Find<Button>(depth, "btnRefresh");
                Assert.True(depth.ClientRectangle.Contains(depth.RectangleToClient(refresh.RectangleToScreen(refresh.ClientRectangle))));
            }
            finally
            {
                depth.Close();
            }
        }

        // MBA's Refresh lies inside the window (its Load and defaults no longer fixed it 706 by 182 under its
        // autoscaled layout).
        [Fact]
        public void MbasRefreshLiesInsideItsWindow()
        {
            ClickWithRow("mBAToolStripMenuItem_Click", "NSE", "2885");
            MBAForm mba = session.Mdi.faoMbafrm;
            try
            {
                Button refresh = Find<Button>(mba, "btnRefresh");
                Assert.True(mba.ClientRectangle.Contains(mba.RectangleToClient(refresh.RectangleToScreen(refresh.ClientRectangle))));
            }
            finally
            {
                mba.Dispose();
            }
        }

        // MBA opened on a contract held shows the position's quantity (nothing asked for it before).
        [Fact]
        public void MbaShowsThePositionHeldInItsContract()
        {
            session.Mdi.SetOrderWindow(true, "CASH", "10", "110", ProgramSession.Row("NSE", "2885"));
            Find<TextBox>(session.Mdi.OrderfrmNSE, "txtTranPwd").Text = "demo123";
            int trades = session.Store.Trades.Count;
            session.Mdi.OrderfrmNSE.SubmitOrder();
            for (int i = 0; i < 100 && session.Store.Trades.Count == trades; i++)
                System.Threading.Thread.Sleep(50);
            ClickWithRow("mBAToolStripMenuItem_Click", "NSE", "2885");
            MBAForm mba = session.Mdi.faoMbafrm;
            try
            {
                Assert.Equal("10.00", Find<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(mba, "fgcMBAFAO").get_TextMatrix(8, 5));
            }
            finally
            {
                session.Mdi.OrderfrmNSE.Hide();
                mba.Dispose();
            }
        }

        // A market data record of the fields and values given (fid, value, ...), each field active as an update leaves it.
        private static CiRecord Quote(params object[] fields)
        {
            CiRecord rec = new CiRecord();
            for (int i = 0; i < fields.Length; i += 2)
            {
                CiField field = new CiField((int)fields[i]);
                rec.Add((int)fields[i], ref field, 0);
                field.p_Data = fields[i + 1];
            }
            return rec;
        }

        // Market Movement lists a trade's last traded quantity (field 20), not the previous close (16).
        [Fact]
        public void MarketMovementListsTheTradesQuantity()
        {
            using (TickListings ticks = new TickListings())
            {
                ticks.UpdateWatch(Quote(10, 1510.5, 16, 1510.2, 20, 7L));
                Assert.Equal("7", ticks.fgcTickListing.GetData(1, "ltq"));
            }
        }

        // An MBP window closed with its X opens again with F5 on another row (the close hides it in the pool).
        [Fact]
        public void MbpOpensAgainOnAnotherRowAfterItsWindowWasClosed()
        {
            // The pool of MBP windows LoadAll makes.
            if (session.Mdi.m_MbpForms.Count == 0)
                session.Mdi.LoadMBPFormData();
            ClickWithRow("MdiTrading_KeyDown", "NSE", "1594", new KeyEventArgs(Keys.F5));
            MBPForm mbp = session.Mdi.m_MbpForms.Cast<MBPForm>().First(f => f.Visible);
            mbp.Close();
            ClickWithRow("MdiTrading_KeyDown", "NSE", "2885", new KeyEventArgs(Keys.F5));
            try
            {
                Assert.False(mbp.IsDisposed);
                Assert.True(mbp.Visible);
                Assert.Contains("RELIANCE", mbp.Text);
            }
            finally
            {
                mbp.Close();
            }
        }

        // Spread MBP's depth reads buy then sell columns with captions (the symbol grid hidden), and each value
        // of its panel stands beside the label naming it.
        [Fact]
        public void SpreadMbpShowsEachValueBesideItsLabel()
        {
            ClickWithRow("mnu_spreadmbp_Click", "NCDEX", "7001");
            SPREADMBPForm depth = TheProgram.Field<SPREADMBPForm>(session.Mdi, "faoSpreadMbpfrm");
            try
            {
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic grid = Find<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(depth, "fgcMBPFAO");
                Assert.Equal("Buy Orders|Buy Qty|Buy Price|Sell Price|Sell Qty|Sell Orders", string.Join("|", Enumerable.Range(0, 6).Select(c => grid.get_TextMatrix(0, c))));
                Assert.False(Find<Control>(depth, "fgcFaoSymbols").Visible);
                depth.UpdateWatch(Quote(15, 45.0, 13, 54.0, 14, 44.0, 21, 46.0, 16, 47.0, 18, 51.5));
                C1.Win.C1FlexGrid.Classic.C1FlexGridClassic values = Find<C1.Win.C1FlexGrid.Classic.C1FlexGridClassic>(depth, "fgcValues");
                Assert.Equal(new[] { "Open 45", "High 54", "Low 44", "Close 46", "PrvC Price 47" },
                    Enumerable.Range(1, 5).Select(r => values.get_TextMatrix(r, 2) + " " + double.Parse(values.get_TextMatrix(r, 3))));
                Assert.Equal("ATP 51.5", values.get_TextMatrix(3, 0) + " " + double.Parse(values.get_TextMatrix(3, 1)));
            }
            finally
            {
                depth.Close();
            }
        }

        // The menu bar's index, which the index pop-up blanks, shows again when the pop-up closes (the start's
        // default index is the display's position).
        [Fact]
        public void MenuBarIndexShowsAgainWhenTheIndexPopUpCloses()
        {
            // The download centre's index files read as the start reads them, and the menu bar's displays LoadUI makes.
            foreach (string file in new[] { "Index_File.txt", "SecurityIndex.txt" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "download", file), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config", file), true);
            MdiTrading.setindexevents = new System.Threading.ManualResetEvent(false);
            ExchangeHelper.SetIndexNames();
            MdiTrading mdi = session.Mdi;
            if (mdi.m_saveRestore == null)
                mdi.m_saveRestore = new SaveAndRestore2(mdi);
            ToolStripLabel name = TheProgram.Field<ToolStripLabel>(mdi, "lblNSEidxName"), value = TheProgram.Field<ToolStripLabel>(mdi, "lblNSEIdxValue"),
                change = TheProgram.Field<ToolStripLabel>(mdi, "lblNSEIdxChange"), bseName = TheProgram.Field<ToolStripLabel>(mdi, "lblBSEIndxName"),
                bseValue = TheProgram.Field<ToolStripLabel>(mdi, "lblBSEIdxValue"), bseChange = TheProgram.Field<ToolStripLabel>(mdi, "lblBSEIdxChange");
            mdi.m_MdiIndexFrmNSE = new IndexMdi(ref name, ref value, ref change, TheProgram.Field<TextBox>(mdi, "txtValue"), TheProgram.Field<TextBox>(mdi, "txtPercent"), mdi);
            mdi.m_MdiIndexFrmBSE = new IndexMdi(ref bseName, ref bseValue, ref bseChange, TheProgram.Field<TextBox>(mdi, "txtValue"), TheProgram.Field<TextBox>(mdi, "txtPercent"), mdi);
            mdi.setIndexContextMenu();
            TheProgram.Call(mdi, "On_MdiIndex_Double_Click", null, EventArgs.Empty);
            Assert.Equal("", name.Text);
            mdi.idxpopupnew.Close();
            Assert.Equal("NIFTY", name.Text);
        }

        // A security added to the index window through its Securities dialog shows the prices the feed brings.
        [Fact]
        public void IndexWindowsSecurityRowShowsItsPrices()
        {
            Index index = new Index(session.Mdi, true);
            try
            {
                index.AddSymbolsToWatch(new List<SelectedSymbol> { MdiTrading.CurrentExchanges["NSE"].GetSymbolDetails("2885") }, new List<int>());
                CiRecord rec = index.m_arDispRecs[1];
                rec.GetArrayList()[10].p_Data = "2450.50";
                index.DoUpdate(rec);
                Assert.Equal("2450.50", index.fgcIndex.get_TextMatrix(1, index.fgcIndex.ColumnCollection.IndexOf("10")));
            }
            finally
            {
                index.Dispose();
            }
        }

        // A security below a blank row of the index window is deleted through the dialog, and the window closes.
        [Fact]
        public void IndexWindowDeletesASecurityBelowABlankRow()
        {
            Index index = new Index(session.Mdi, true);
            try
            {
                index.AddSymbolsToWatch(new List<SelectedSymbol> { new SelectedSymbol { IsBlankRow = true }, MdiTrading.CurrentExchanges["NSE"].GetSymbolDetails("2885") },
                    new List<int>());
                index.AddSymbolsToWatch(new List<SelectedSymbol>(), new List<int> { 2 });
                Assert.Equal(2, index.fgcIndex.Rows);
                Assert.True(index.m_arDispRecs[1].p_AddBlankRow);
                TheProgram.Call(index, "Index_FormClosing", index, new FormClosingEventArgs(CloseReason.UserClosing, false));
            }
            finally
            {
                index.Dispose();
            }
        }

        // A security of the index window is deleted through the dialog after a sort by name (as a click on the
        // name heading sorts), and the row left shows its prices.
        [Fact]
        public void IndexWindowDeletesASecurityAfterASort()
        {
            Index index = new Index(session.Mdi, true);
            try
            {
                index.AddSymbolsToWatch(new List<SelectedSymbol> { MdiTrading.CurrentExchanges["NSE"].GetSymbolDetails("2885"), MdiTrading.CurrentExchanges["NSE"].GetSymbolDetails("1594") },
                    new List<int>());
                int name = index.fgcIndex.ColumnCollection.IndexOf("40");
                index.fgcIndex.Sort(C1.Win.C1FlexGrid.SortFlags.Ascending, name);
                TheProgram.Call(index, "fgcIndex_AfterSort", index.fgcIndex, new C1.Win.C1FlexGrid.SortColEventArgs(name, C1.Win.C1FlexGrid.SortFlags.Ascending));
                index.AddSymbolsToWatch(new List<SelectedSymbol>(), new List<int> { 1 });
                Assert.Equal(2, index.fgcIndex.Rows);
                Assert.Equal("INFY", index.fgcIndex.get_TextMatrix(1, name));
                CiRecord rec = index.m_arDispRecs[1];
                rec.GetArrayList()[10].p_Data = "1510.20";
                index.DoUpdate(rec);
                Assert.Equal("1510.20", index.fgcIndex.get_TextMatrix(1, index.fgcIndex.ColumnCollection.IndexOf("10")));
            }
            finally
            {
                index.Dispose();
            }
        }

        // The menu bar's index fed off the window's thread is left to the main window's thread (its hidden text
        // boxes have no handle to ask), not written where the feed calls.
        [Fact]
        public void MenuBarIndexFedOffTheWindowsThreadIsNotWrittenThere()
        {
            ToolStripLabel name = new ToolStripLabel(), value = new ToolStripLabel(), change = new ToolStripLabel();
            IndexMdi index = new IndexMdi(ref name, ref value, ref change, TheProgram.Field<TextBox>(session.Mdi, "txtValue"),
                TheProgram.Field<TextBox>(session.Mdi, "txtPercent"), session.Mdi);
            // The session's windows are made on a thread of their own: this one is off the window's thread.
            Assert.True(session.Mdi.InvokeRequired);
            index.DoUpdate(Quote(40, "NIFTY", 10, 22150.5, 11, 0.25));
            Assert.True(string.IsNullOrEmpty(value.Text));
        }

        // Cross Exchange MBP on a symbol the other venue lacks (TCS is not in the BSE list) shows the NSE
        // depth and leaves the BSE pane empty.
        [Fact]
        public void CrossExchangeMbpLeavesTheOtherVenuesPaneEmptyForASymbolItLacks()
        {
            List<string> boxes = ClickWithRow("mnuMultipleMBP_Click", "NSE", "11536");
            frmMultiMBP depth = TheProgram.Field<frmMultiMBP>(session.Mdi, "multiMBP");
            try
            {
                Assert.Empty(boxes);
                Assert.Equal("TCS", TheProgram.Field<FAOMBPForm>(depth, "m_NSEMbp").m_MWrecord.p_strName);
                Assert.True(string.IsNullOrEmpty(TheProgram.Field<FAOMBPForm>(depth, "m_BSEMbp").m_MWrecord.p_strName));
            }
            finally
            {
                depth.Close();
            }
        }

        // The window reused for a symbol the other venue lacks (TCS after RELIANCE) empties that venue's pane:
        // no symbol, series or depth row of the last one is left.
        [Fact]
        public void CrossExchangeMbpReusedEmptiesThePaneOfAVenueThatLacksTheSymbol()
        {
            ClickWithRow("mnuMultipleMBP_Click", "NSE", "2885");
            frmMultiMBP depth = TheProgram.Field<frmMultiMBP>(session.Mdi, "multiMBP");
            FAOMBPForm bse = TheProgram.Field<FAOMBPForm>(depth, "m_BSEMbp");
            try
            {
                Assert.Equal("RELIANCE A", bse.cmbSymbol.Text + " " + bse.cmbSeries.Text);
                // The fifth depth row as the feed fills it.
                bse.fgcMBPFAO.set_TextMatrix(5, bse.fgcMBPFAO.ColumnCollection.IndexOf("7"), "2450.70");
                depth.LoadData(ProgramSession.Row("NSE", "11536"));
                Assert.Equal(" ", bse.cmbSymbol.Text + " " + bse.cmbSeries.Text);
                Assert.All(Enumerable.Range(0, bse.fgcMBPFAO.Cols), c => Assert.True(string.IsNullOrEmpty(bse.fgcMBPFAO.get_TextMatrix(5, c))));
            }
            finally
            {
                depth.Close();
            }
        }

        // Snap Quote refreshed on another symbol of the same series (INFY after HDFCBANK) keeps the series and
        // shows the new symbol.
        [Fact]
        public void SnapQuoteRefreshesToAnotherSymbolOfTheSameSeries()
        {
            ClickWithRow("OnSnapQuote_Click", "NSE", "1333");
            SnapQuote snap = session.Mdi.m_SnapQuoteFrm;
            try
            {
                snap.cmbSymbol.SelectedItem = "INFY";
                Find<Button>(snap, "btnRefresh").PerformClick();
                Assert.Equal("INFY EQ", snap.m_MWrecord.p_strName + " " + snap.m_MWrecord.p_strSeries);
            }
            finally
            {
                snap.Close();
            }
        }

        // Order > Order Messages, on the message lists as MdiMsgArea.InitialSubscribe starts them (its subscriptions left out).
        private Announcements OpenOrderMessages()
        {
            new GeneralMsg(new ArrayList { "All", "Order" }, null);
            TheProgram.Call(session.Mdi, "mnuordMsgToolStripMnuItm_Click", null, EventArgs.Empty);
            return TheProgram.Field<Announcements>(session.Mdi, "m_OrderAnnouncements");
        }

        // Order > Order Messages opens (without the plug-in's venue box) on the Order messages, and every type
        // of its list can be chosen, those that keep no message list (Terminal Limit, the margin types) too.
        [Fact]
        public void OrderMessagesOpenOnOrderAndEachTypeOfTheListCanBeChosen()
        {
            Announcements messages = OpenOrderMessages();
            try
            {
                ToolStripComboBox types = TheProgram.Field<ToolStripComboBox>(messages, "cmbExchange");
                Assert.True(messages.Visible);
                Assert.Equal("Order", types.SelectedItem);
                foreach (object type in types.Items.Cast<object>().ToArray())
                    types.SelectedItem = type;
                Assert.Equal("Terminal Limit", types.SelectedItem);
            }
            finally
            {
                messages.Close();
            }
        }

        // In the plug-in's venue box of Order Messages (ALL first, then the venues), ticking ALL unticks every venue,
        // the first listed one too.
        [Fact]
        public void OrderMessagesVenueBoxAllUnticksEveryVenue()
        {
            Announcements messages = OpenOrderMessages();
            try
            {
                PresentationControls.CheckBoxComboBox venues = TheProgram.Field<PresentationControls.CheckBoxComboBox>(messages, "cmbCheckVenue");
                venues.Items.Clear();
                venues.Items.AddRange(new object[] { "ALL", "NSE", "BSE" });
                venues.CheckBoxItems["ALL"].Checked = false;
                venues.CheckBoxItems["NSE"].Checked = true;

                venues.CheckBoxItems["ALL"].Checked = true;

                Assert.Equal("ALL", venues.Text);
            }
            finally
            {
                messages.Close();
            }
        }

        // Order Messages' filter on one option contract lets through only that contract's option type and strike, the
        // filter's strike as its list gives it (22000.00) too, with or without a client code.
        [Fact]
        public void OrderMessagesFilterOnAnOptionKeepsItsOptionTypeAndStrike()
        {
            Announcements messages = OpenOrderMessages();
            try
            {
                OrderFilterClass filter = TheProgram.Field<OrderFilterClass>(messages, "m_Orderfilterclass");
                System.Reflection.MethodInfo active = typeof(Announcements).GetMethod("ISActiveScrip", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                Func<string, string, bool> passes = (opt, strike) =>
                    (bool)active.Invoke(messages, new object[] { "TRADER1", "NSEFO", "NIFTY", "FO", "OPTIDX", "31DEC26", opt, strike, "", "TRADER1" });
                foreach (string client in new[] { "", "TRADER1" })
                {
                    filter.SetGetUserCode = client;
                    OrderScreensTests.FilterOnOneOption(filter);

                    Assert.True(passes("CE", "22000"));
                    Assert.False(passes("PE", "22000"));
                    Assert.False(passes("CE", "22100"));
                    filter.SetGetStrikePrice = "22000.00";
                    Assert.True(passes("CE", "22000"));
                }
            }
            finally
            {
                messages.Close();
            }
        }

        // The plug-in, keeping the buying power top-ups the program sends it.
        private class TopUps : Trading.Tests.PluginInterfaceTests.SurveillanceStandIn, PluginInterface.IPlugin
        {
            public readonly List<double> Sent = new List<double>();
            public new void BpUPdation(double bp, string product, string userCode) { Sent.Add(bp); }
        }

        // A double-click on today's insufficient margin rejection (2959) in Order Messages sends the same top-up whether
        // its amounts come as RBP=-500 or as RBP [-500] (the required amount taken whole, less the available 200).
        [Fact]
        public void OrderMessagesMarginRejectionTopsUpAlikeInBothForms()
        {
            Announcements messages = OpenOrderMessages();
            Trading.Types.AvailablePlugin plugin = Trading.Plugin.Global.newPlugin;
            string role = MdiTrading.UserDetails.SetGetRoleID;
            TopUps topUps = new TopUps();
            try
            {
                Trading.Plugin.Global.newPlugin = new Trading.Types.AvailablePlugin { Instance = topUps };
                MdiTrading.UserDetails.SetGetRoleID = "20";
                System.Data.DataTable rows = new System.Data.DataTable();
                foreach (string column in new[] { "Time", "venue", "message", "Usercode", "product", "InstrumentType" })
                    rows.Columns.Add(column);
                string today = MdiTrading.M_ServerTime.ToString("dd/MM/yyyy") + " 10:15:30";
                rows.Rows.Add(today, "NSE", "ErrorCode=2959, RBP=-500, CBP=200", "TRADER1", "CNC", "");
                rows.Rows.Add(today, "NSE", "ErrorCode=2959, RBP [-500], CBP [200]", "TRADER1", "CNC", "");
                messages.fgcAnnouncements.DataSource = rows;
                foreach (int row in new[] { 1, 2 })
                {
                    messages.fgcAnnouncements.RowSel = row;
                    TheProgram.Call(messages, "fgcAnnouncements_MouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                }

                Assert.Equal(2, topUps.Sent.Count);
                Assert.Equal(topUps.Sent[1], topUps.Sent[0]);
            }
            finally
            {
                Trading.Plugin.Global.newPlugin = plugin;
                MdiTrading.UserDetails.SetGetRoleID = role;
                messages.Close();
            }
        }

        // Order Messages with the plug-in's venue box (ALL, ticked, then a venue); its load thread's field.
        private Announcements OpenOrderMessagesWithVenues(out System.Reflection.FieldInfo load)
        {
            Announcements messages = OpenOrderMessages();
            PresentationControls.CheckBoxComboBox venues = TheProgram.Field<PresentationControls.CheckBoxComboBox>(messages, "cmbCheckVenue");
            venues.Items.Clear();
            venues.Items.AddRange(new object[] { "ALL", "NSE" });
            venues.CheckBoxItems["ALL"].Checked = true;
            load = typeof(Announcements).GetField("ThreadFill", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            return messages;
        }

        // Runs a Refresh of Order Messages until its load ends, closing the boxes it shows ("No Data Found").
        private static void Refresh(Announcements messages, System.Reflection.FieldInfo load)
        {
            using (Timer closer = new Timer { Interval = 100 })
            {
                closer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                        box.Invoke((Action)box.Close);
                };
                closer.Start();
                TheProgram.Call(messages, "RefreshClick");
                for (DateTime until = DateTime.Now.AddSeconds(10); (((System.Threading.Thread)load.GetValue(messages))?.IsAlive ?? false) && DateTime.Now < until; System.Threading.Thread.Sleep(20))
                    Application.DoEvents();
                Application.DoEvents();
            }
        }

        // The message filter applied while a load is running (a thread kept busy) starts none of its own, and a later
        // Refresh loads again (every later Refresh did nothing).
        [Fact]
        public void OrderMessagesRefreshLoadsAfterAFilterAppliedDuringALoad()
        {
            System.Reflection.FieldInfo load;
            Announcements messages = OpenOrderMessagesWithVenues(out load);
            System.Threading.ManualResetEventSlim done = new System.Threading.ManualResetEventSlim();
            System.Threading.Thread loading = new System.Threading.Thread(() => { while (!done.IsSet) { } });
            Timer apply = new Timer { Interval = 100 };
            apply.Tick += (s, e) =>
            {
                foreach (OrderFilterForm filter in Application.OpenForms.OfType<OrderFilterForm>().Where(f => f.Modal).ToArray())
                    TheProgram.Call(filter, "ApplySettings");
            };
            try
            {
                loading.Start();
                load.SetValue(messages, loading);
                apply.Start();
                TheProgram.Call(messages, "objitemMessagefilter_Click", null, EventArgs.Empty);
                apply.Stop();
                Assert.Same(loading, load.GetValue(messages));
                done.Set();
                loading.Join();

                Refresh(messages, load);

                Assert.NotSame(loading, load.GetValue(messages));
            }
            finally
            {
                done.Set();
                apply.Dispose();
                messages.Close();
            }
        }

        // A Refresh's load empties the list the grid shows (the plug-in's, holding a message) on the window's thread, not
        // on its own.
        [Fact]
        public void OrderMessagesRefreshEmptiesTheGridsListOnTheWindowsThread()
        {
            System.Reflection.FieldInfo load;
            Announcements messages = OpenOrderMessagesWithVenues(out load);
            TheProgram.Call(messages, "createdatatable");
            System.Data.DataTable shown = TheProgram.Field<System.Data.DataTable>(messages, "dtAnnoucement");
            shown.Rows.Add("10:15:30", "Order confirmed");
            bool? onWindowsThread = null;
            shown.TableCleared += (s, e) => onWindowsThread = !messages.InvokeRequired;
            try
            {
                Refresh(messages, load);

                Assert.True(onWindowsThread);
            }
            finally
            {
                messages.Close();
            }
        }

        // A key pressed in an empty watch (no current row) reads no row.
        [Fact]
        public void KeyPressedInAnEmptyWatchReadsNoRow()
        {
            using (Watch watch = new Watch(session.Mdi))
            {
                watch.SetWorkSpace(MdiTrading.m_ActiveWorkSpc);
                Assert.Null(Record.Exception(() => watch.Watch_KeyDown(watch, new KeyEventArgs(Keys.Down))));
            }
        }
    }
}

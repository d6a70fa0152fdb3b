using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Util;
using Trading;
using Trading.Tests.Forms;
using Xunit;

namespace Trading.Tests.Orders
{
    /// <summary>
    /// The order server stand-in answers the program's order, report and risk screens from the request and its
    /// own orders and trades, over the program session of the order tests (every last price is 100).
    /// </summary>
    [Collection("OMS transporter")]
    public class OrderServerAnswersTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public OrderServerAnswersTests(ProgramSession session) { this.session = session; }

        // An order as the exchange's window makes it from a watch row (ValidateOrder), sent through OMSWrapper; the
        // stand-in's copy once it is confirmed or executed.
        private OmsServer.Order Send(string exg, string scrip, string product, string qty, string price)
        {
            ExchangeOrderForm form = exg == "NSE" ? session.Mdi.OrderfrmNSE : session.Mdi.OrderfrmNSEFO;
            form.FillOrder(true, product, ProgramSession.Row(exg, scrip), null, qty, price);
            ((TextBox)form.Controls.Find("txtPrice", true).Single()).Text = price;
            ((TextBox)form.Controls.Find("txtTranPwd", true).Single()).Text = "demo123";
            OrderInfo info = new OrderInfo();
            Assert.True(form.ValidateOrder(info));
            int before = session.Store.Orders.Count;
            Assert.Equal(0, new OMSWrapper().SendNewOrder(info));
            OmsServer.Order order = session.Store.Orders[before];
            for (int i = 0; i < 100 && order.Status != OmsServer.Server.CONF && order.Status != OmsServer.Server.EXE; i++)
                Thread.Sleep(50);
            Thread.Sleep(200);
            return order;
        }

        private static string[] Column(DataTable t, string name) => t.Rows.Cast<DataRow>().Select(r => r[name].ToString()).ToArray();

        // Runs the action as another user's program asks the order server: its requests carry a session of that user.
        private void As(string user, Action action)
        {
            string key = MdiTrading.OmsSesssionKey;
            session.Store.Sessions[MdiTrading.OmsSesssionKey = user + "-test"] = session.Store.Users[user];
            try { action(); }
            finally { MdiTrading.OmsSesssionKey = key; }
        }

        // Order Status's OPEN view, Trade Summary's symbol and the intraday position's symbol and product narrow what
        // comes back.
        [Fact]
        public void BooksAndPositionsFollowTheRequestsFilters()
        {
            OmsServer.Order open = Send("NSE", "2885", "CASH", "5", "90");
            OmsServer.Order traded = Send("NSE", "2885", "CASH", "7", "110");

            OrderBookRequest book = OMSDTOFactory.getInstance().getOrderBookRequest();
            book.setEnteringUserCode("TRADER1");
            book.setVenueCode("NSE");
            book.setOrderStatus((int)new OrderInfo { SetGetstrOrdStatus = "OPEN" }.SetGetstrOrdStatus);
            DataTable orders = OmsWrapperTests.Report(book, MdiTrading.ltOMSService.getOrderBook, "Result");
            Assert.Contains(open.TransID.ToString(), Column(orders, "TransID"));
            Assert.DoesNotContain(traded.TransID.ToString(), Column(orders, "TransID"));
            Assert.All(Column(orders, "Status"), s => Assert.Equal("3", s));

            TradeSummaryRequest trades = OMSDTOFactory.getInstance().getTradeSummaryRequest();
            trades.setEnteringUserCode("TRADER1");
            trades.setSecurityCode("INFY");
            Assert.Empty(OmsWrapperTests.Report(trades, MdiTrading.ltOMSService.getTradeSummary, "TrdSum").Rows);

            UserPositionRequest positions = OMSDTOFactory.getInstance().getUserPositionRequest();
            positions.setUserCode("TRADER1");
            positions.setVenueCode("NSE");
            positions.setSecurityCode("RELIANCE");
            positions.setProductType((int)ProductTypeValue.INTRADAY);
            Assert.Empty(OmsWrapperTests.Report(positions, MdiTrading.ltOMSService.getUserPosition, "Intraday").Rows);
            positions.setProductType((int)ProductTypeValue.CASH);
            Assert.Equal(new[] { "RELIANCE" }, Column(OmsWrapperTests.Report(positions, MdiTrading.ltOMSService.getUserPosition, "Intraday"), "SecurityCode"));
        }

        // The order log opens with each message of the order, its times read the same under a day-first or month-first
        // culture.
        [Fact]
        public void OrderLogListsEachMessageOfTheOrder()
        {
            OmsServer.Order traded = Send("NSE", "2885", "CASH", "3", "110");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                using (OrderLog log = new OrderLog())
                {
                    Assert.True(log.setTrandIDLeg(traded.TransID, 0, "", "NSE", true, (int)ProductTypeValue.CASH, ""));
                    C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(log, "fgcOrderlog");
                    Assert.Equal(new[] { "ORDER_EXECUTION", "NEW_ORDER_CONFIRM", "NEW_ORDER" },
                        Enumerable.Range(1, grid.Rows - 1).Select(r => Convert.ToString(grid.GetData(r, "OrderType"))));
                    Assert.Equal(traded.Time.ToString("dd/MM/yyyy HH:mm:ss:fff"), grid.GetData(1, "OrderTime"));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        // The execution the stand-in pushes reaches the trade ticker (TradeForm takes an execution by its reply type).
        [Fact]
        public void TradeTickerShowsAnExecution()
        {
            OmsServer.Order traded = Send("NSE", "2885", "CASH", "2", "110");
            OrderStatusDTO execution = session.Store.Pushed["TRADER1"].Select(b => (OrderStatusDTO)MessageTransformerHelper.decode(b))
                .Last(s => s.getTransID() == traded.TransID);
            MdiTrading host = (MdiTrading)FormatterServices.GetUninitializedObject(typeof(MdiTrading));
            typeof(Form).GetConstructor(Type.EmptyTypes).Invoke(host, null);
            Panel strip = host.tradeTickerPanel = new Panel();
            host.Controls.Add(strip);
            Assert.NotEqual(IntPtr.Zero, strip.Handle);
            TradeForm ticker = new TradeForm(host);
            ticker.TickerFormShow(ref strip);

            ticker.AddToTicker(execution);

            Assert.Equal(OmsServer.Server.EXE, execution.getOrderStatus());
            Assert.Single(ticker.TickerPanels);
            host.Dispose();
        }

        // Product conversion as ProductConversion sends it moves bought quantity to the other product; more than the
        // position holds is refused.
        [Fact]
        public void ConversionMovesQuantityToTheOtherProduct()
        {
            Send("NSE", "1594", "INTRADAY", "6", "110");
            ProductTypeConversionRequestDTO convert = OMSDTOFactory.getInstance().getProductTypeConversionRequestDTO();
            convert.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            convert.getDTOHeader().setLoginID(MdiTrading.loginID);
            convert.setEnteringUserCode("TRADER1");
            convert.setOrderingUserCode("TRADER1");
            convert.setSecurityCode("INFY");
            convert.setVenueCode("NSE");
            convert.setVenueScripCode("1594");
            convert.setBuySell(1);
            convert.setFromProductType((int)ProductTypeValue.INTRADAY);
            convert.setToProductType((int)ProductTypeValue.CASH);
            convert.setQty(7);
            Assert.Equal(OmsServer.Server.BAD_QTY, MdiTrading.ltOMSService.ConvertProductType(convert).getDTOHeader().getErrorCode());
            convert.setQty(4);

            Assert.Equal(0, MdiTrading.ltOMSService.ConvertProductType(convert).getDTOHeader().getErrorCode());

            UserPositionRequest positions = OMSDTOFactory.getInstance().getUserPositionRequest();
            positions.setUserCode("TRADER1");
            positions.setVenueCode("NSE");
            positions.setSecurityCode("INFY");
            DataTable rows = OmsWrapperTests.Report(positions, MdiTrading.ltOMSService.getUserPosition, "Intraday");
            Assert.Equal(new[] { "1:0:0:4", "2:6:4:0" }, rows.Rows.Cast<DataRow>().Select(r => string.Join(":", r["ProductType"], r["BoughtQty"],
                r["CONVERTEDBUYQTY"], r["RECEIVEDBUYQTY"])).OrderBy(x => x).ToArray());
        }

        // Convert To on a position held as FAO offers FAOINTRADAY, which the active products name by instrument.
        [Fact]
        public void ConvertToOffersFaoIntradayForAnFaoPosition()
        {
            TheProgram.Call(session.Mdi, "GetActiveProducts");
            using (ProductConversion form = new ProductConversion(session.Mdi, (PositionForm)null))
            {
                form.filldata(new OrderInfo { SetGetExchange = "NSEFO", SetGetProduct_type = "FAO" }, 50, "BUY", 1);

                Assert.Equal(new object[] { "FAOINTRADAY" }, TheProgram.Field<ComboBox>(form, "cmbConvertionTypes").Items.Cast<object>());
            }
        }

        // Symbolwise Holding Report (View, Todays) lists the client's net quantity of the day in the symbol.
        [Fact]
        public void SymbolwiseHoldingListsTheDaysNetQuantity()
        {
            Send("NSE", "11536", "CASH", "4", "110");
            using (symbolwiseholdingreport form = new symbolwiseholdingreport(session.Mdi))
            {
                TheProgram.Field<CheckBox>(form, "chktodays").Checked = true;
                TheProgram.Field<TextBox>(form, "txtSymbol").Text = "TCS";
                TheProgram.Field<ComboBox>(form, "cmbSegment").SelectedItem = "CM";
                TheProgram.Call(form, "btnview_Click", null, EventArgs.Empty);
                Assert.Equal(new object[] { "TRADER1", "4", "4" }, new[] { "USERCODE", "INTRADAYNET", "Net" }.Select(c => Convert.ToString(form.fgcOrderStatus.GetData(1, c))));
            }
        }

        // Symbolwise Holding's Square-off All pressed again sends no second order for a row already sent.
        [Fact]
        public void SymbolwiseSquareOffAllPressedAgainSendsARowOnce()
        {
            Send("NSE", "3045", "CASH", "3", "110");
            using (symbolwiseholdingreport form = new symbolwiseholdingreport(session.Mdi))
            {
                TheProgram.Field<CheckBox>(form, "chktodays").Checked = true;
                TheProgram.Field<TextBox>(form, "txtSymbol").Text = "SBIN";
                TheProgram.Field<ComboBox>(form, "cmbSegment").SelectedItem = "CM";
                TheProgram.Call(form, "btnview_Click", null, EventArgs.Empty);
                IntPtr handle = form.Handle; // the rows' orders are posted to the form's thread
                int before = session.Store.Orders.Count;
                for (int click = 0; click < 2; click++)
                {
                    TheProgram.Call(form, "btsqoffall_Click", null, EventArgs.Empty);
                    for (int i = 0; i < 20; i++, Thread.Sleep(50))
                        Application.DoEvents();
                }
                Thread.Sleep(1000);
                Assert.Equal(new[] { "3045:2:3" }, session.Store.Orders.Skip(before).Select(o => o.S("VenueScripCode") + ":" + o.I("BuySell") + ":" + o.I("Qty")));
            }
        }

        // In The Money Contract lists the client's option that its underlying (the future, at 100) puts in the money.
        [Fact]
        public void InTheMoneyListsTheClientsOptionInTheMoney()
        {
            Send("NSEFO", "35003", "FAO", "50", "400");
            using (FrmInTheMoneyContract form = new FrmInTheMoneyContract())
            {
                TheProgram.Field<DateTimePicker>(form, "dtp_expiry").Value = new DateTime(2026, 12, 31);
                TheProgram.Field<ComboBox>(form, "cmbCType").SelectedItem = "PE";
                form.GetDetails();
                C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(form, "fgccontractdetails");
                Assert.Equal(new[] { "TRADER1", "NIFTY", "22000", "100", "PE" }, new[] { "USERCODE", "SECURITYCODE", "STP", "LTP", "CALLPUT" }.Select(c => Convert.ToString(grid.GetData(1, c))));
            }
        }

        // Generate Contract sends the underlyings' prices it subscribed to before it lists the options in the money: the
        // client's call is in the money at the future's market price (not at the order server's 100).
        [Fact]
        public void InTheMoneyGenerateListsAtThePricesItCollected()
        {
            Send("NSEFO", "35002", "FAO", "50", "400");
            MarketDataServer.Server server = Servers.MarketWebServiceTests.Prices(600000);
            string login = MdiTrading.loginID;
            try
            {
                FEAPITests.SessionTests.Open(server.Port).Connect();
                MdiTrading.loginID = login;
                using (FrmInTheMoneyContract form = new FrmInTheMoneyContract())
                using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
                {
                    // A report that finds nothing says so in a box, closed here.
                    closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) box.Close(); };
                    closer.Start();
                    form.Show();
                    TheProgram.Field<DateTimePicker>(form, "dtp_expiry").Value = new DateTime(2026, 12, 31);
                    TheProgram.Field<ComboBox>(form, "cmbCType").SelectedItem = "CE";
                    TheProgram.Call(form, "btngeneratecontract_Click", null, EventArgs.Empty);
                    C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(form, "fgccontractdetails");
                    for (DateTime until = DateTime.Now.AddSeconds(5); grid.Rows < 2 && DateTime.Now < until; Thread.Sleep(20))
                        Application.DoEvents();
                    Assert.Equal(new[] { "TRADER1", "22000", "CE", session.Store.UnderlyingPrices["1.NSEFO.1.35001"].ToString(CultureInfo.InvariantCulture) },
                        new[] { "USERCODE", "STP", "CALLPUT", "LTP" }.Select(c => Convert.ToString(grid.GetData(1, c), CultureInfo.InvariantCulture)));
                }
            }
            finally
            {
                // The other in-the-money cases price the future at the order server's last price.
                session.Store.UnderlyingPrices.Clear();
                MdiTrading.loginID = login;
                FEAPI.SessionManager.getInstance().RemoveSession("DRABEVO");
                server.Stop();
            }
        }

        // Bhav Copy lists the venue's contracts with their day's prices and turnover (TOTTRDVAL, in rupees as a bhav copy gives it).
        [Fact]
        public void BhavCopyListsTheVenuesContractsWithTheirPrices()
        {
            using (BhavCopy form = new BhavCopy())
            {
                form.GetDetails("NSE");
                DataTable prices = (DataTable)form.fgcBhavcopy.DataSource;
                Assert.Equal(session.Store.Contracts.Where(c => c["VENUECODE"] == "NSE").Select(c => c["SecurityCode"]), Column(prices, "SYMBOL"));
                Assert.All(Column(prices, "CLOSE"), p => Assert.Equal("100", p));
                Assert.All(Column(prices, "TOTTRDVAL"), v => Assert.Equal("150000", v)); // in rupees, from field 19 in lakhs
            }
        }

        // Help > Exchange Details lists the user's venues with the member (account) codes, web addresses and registration
        // numbers (oms_venues.txt).
        [Fact]
        public void ExchangeDetailsListTheUsersVenues()
        {
            using (frmVenueDetails form = new frmVenueDetails(session.Mdi))
            {
                form.FillVenueDetailsGrid();
                C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(form, "fgcVenueDetails");
                Assert.Equal(new[] { "NSE:TRADER1", "BSE:TRADER1", "NSEFO:TRADER1" }, Enumerable.Range(1, grid.Rows - 1).Select(r => grid.GetData(r, "venue") + ":" + grid.GetData(r, "membercode")));
                Assert.Equal(new object[] { "https://www.bseindia.com", "REG-BSE-001" }, new[] { "location", "SebiRegNo" }.Select(c => grid.GetData(2, c)));
            }
        }

        // Margin List prices a lot of a future: span 10% and exposure 3% of its value (oms_margins.txt).
        [Fact]
        public void MarginListPricesTheContractsMargin()
        {
            using (FutureListReport form = new FutureListReport(session.Mdi))
            {
                form.fgcTradePosition.Rows = 2;
                // As GetMargin builds a row's leg.
                OrderInfo leg = new OrderInfo
                {
                    SetGetOrdering_User_id = "TRADER1", SetGetExchange = "NSEFO", SetGetScripCode = "35001", SetGetInstType = "FUTIDX", SetGetBuy_sell = "BUY",
                    SetGetQty = "50", SetGetLookup_symbol = "NIFTY", SetGetProduct_type = "FAO", SetGetCallPut = "X",
                    SetGetRequsetType = FOMarginReqTypeValue.SPAN_AND_ADDMARGIN, SetGetFlag = 0
                };
                form.GetMarginForSingleSecurity(new List<OrderInfo> { leg }, 0, 1, 100, 50);
                Assert.Equal(new[] { "500.00", "150.00", "650.00" }, new[] { "spanMgn", "additionalMgn", "totalMgn" }.Select(c => Convert.ToString(form.fgcTradePosition.GetData(1, c))));
            }
        }

        // Manage Funds > Credit request: sent with the region of the login, kept and listed by the credit report, waiting for
        // the client's risk user (RISK1); pushed to RISK1, whose approval screen shows it, and its approval there is listed
        // there (Refresh) and in the requester's list.
        [Fact]
        public void CreditRequestIsKeptAndListed()
        {
            CreditReq credit = new CreditReq(session.Mdi);
            OMSMessagingAPI.Messages.Risk.Response.CRResponseDTO sent = null;
            TIBCO.Rendezvous.Message push = PushedCreditRequest(() => sent = credit.getCreditRequest(MdiTrading.UserDetails.SetGetRegion, "TR", "TRADER1", "1,5000.00|", "top-up"));

            Assert.Equal(0, sent.getDTOHeader().getErrorCode());
            Func<DataRow> row = () => credit.GetCreditReqReport("'WEST'", "", "", "TRADER1").getDataset().Tables["Result"].Rows.Cast<DataRow>()
                .Single(r => r["REQID"].ToString() == sent.getReqID().ToString());
            Assert.Equal(new object[] { "WEST", "1", "5000", "9" }, new[] { "REGIONID", "VENUEID", "REQAMOUNT", "STATUS" }.Select(c => row()[c]));
            using (frmCreditRqstaprvl approval = new frmCreditRqstaprvl(session.Mdi))
            {
                approval.SetCreditReq(JMSMessageOMSDTOMapper.getInstance().getCRREQResponse(push));
                TheProgram.Field<C1FlexGridClassic>(approval, "cgdCreditRequest").RowSel = 1;
                As("RISK1", () => TheProgram.Call(approval, "ApproveToolStripMenuItem_Click", null, EventArgs.Empty));
                As("RISK1", () => TheProgram.Call(approval, "cmdRefresh_Click", null, EventArgs.Empty));
                C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(approval, "cgdCreditRequest");
                int listed = Enumerable.Range(1, grid.Rows - 1).Single(r => grid.GetData(r, "ReqId").ToString() == sent.getReqID().ToString());
                Assert.Equal(new[] { "8", "5000", "1", "WEST", "top-up" }, new[] { "Statusid", "ReqAmount", "Producttype", "Region", "ReqRemarks" }.Select(c => Convert.ToString(grid.GetData(listed, c))));
            }
            Assert.Equal("8", row()["STATUS"]);
        }

        // Ctrl+C in a portfolio other than the main window's own (a workspace's) opens the credit request on that
        // portfolio's client (it took the main window's portfolio's, or none).
        [Fact]
        public void CreditRequestFromAWorkspacesPortfolioOpensOnItsClient()
        {
            DataTable clients = ClientDetails.ClientDtl;
            using (PositionForm portfolio = new PositionForm(session.Mdi))
            {
                // The user's clients, as the program's start loads them.
                MdiTrading.m_ClientDetails.SetClientdetails(false);
                portfolio.cmbTradeCode.Text = "TRADER1";
                TheProgram.Call(portfolio, "PositionForm_KeyDown", portfolio, new KeyEventArgs(Keys.Control | Keys.C));
                global::CreditRequest.CreditRequest screen = session.Mdi.m_CreditReq;
                try
                {
                    Assert.Equal("TRADER1", TheProgram.Field<TextBox>(screen, "txtTradeCode").Text);
                }
                finally
                {
                    screen.Close();
                    ClientDetails.ClientDtl = clients;
                }
            }
        }

        // The credit request the action sends (Manage Funds > Credit request), as it is pushed to RISK1's program.
        private TIBCO.Rendezvous.Message PushedCreditRequest(Action send)
        {
            BlockingCollection<TIBCO.Rendezvous.Message> pushed = new BlockingCollection<TIBCO.Rendezvous.Message>();
            TIBCO.Rendezvous.Transport rv = new TIBCO.Rendezvous.NetTransport(null, null, "tcp:127.0.0.1:" + session.Daemon.Port);
            TIBCO.Rendezvous.Queue queue = new TIBCO.Rendezvous.Queue();
            new TIBCO.Rendezvous.Dispatcher(queue);
            new TIBCO.Rendezvous.Listener(queue, rv, "OMS.CRD.REQ.RISK1", null).MessageReceived += (s, e) => pushed.Add(e.Message);
            Thread.Sleep(200);
            send();
            Assert.True(pushed.TryTake(out TIBCO.Rendezvous.Message push, 5000));
            rv.Destroy();
            return push;
        }

        // Reject on a pushed request with no approver remarks asks for them (the pushed row's remarks start
        // empty).
        [Fact]
        public void RejectWithoutRemarksOnAPushedRequestAsksForThem()
        {
            CreditReq credit = new CreditReq(session.Mdi);
            TIBCO.Rendezvous.Message push = PushedCreditRequest(() => credit.getCreditRequest(MdiTrading.UserDetails.SetGetRegion, "TR", "TRADER1", "1,700.00|", "reject me"));
            List<string> boxes = new List<string>();
            using (frmCreditRqstaprvl approval = new frmCreditRqstaprvl(session.Mdi))
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                approval.SetCreditReq(JMSMessageOMSDTOMapper.getInstance().getCRREQResponse(push));
                TheProgram.Field<C1FlexGridClassic>(approval, "cgdCreditRequest").RowSel = 1;
                closer.Tick += (s, e) => { foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { boxes.Add(TheProgram.Field<string>(box, "msgbox_text")); box.Close(); } };
                closer.Start();
                As("RISK1", () => TheProgram.Call(approval, "RejectToolStripMenuItem_Click", null, EventArgs.Empty));
            }
            Assert.Equal(new[] { "Please Enter Approver Remarks" }, boxes);
        }

        // The approver's remarks of a Reject are kept: after Refresh they show on the approval screen and as the
        // requester's HO Narration (APPROVERREMARKS).
        [Fact]
        public void RejectRemarksAreListedOnBothSides()
        {
            CreditReq credit = new CreditReq(session.Mdi);
            OMSMessagingAPI.Messages.Risk.Response.CRResponseDTO sent = null;
            TIBCO.Rendezvous.Message push = PushedCreditRequest(() => sent = credit.getCreditRequest(MdiTrading.UserDetails.SetGetRegion, "TR", "TRADER1", "1,800.00|", "more"));
            using (frmCreditRqstaprvl approval = new frmCreditRqstaprvl(session.Mdi))
            {
                C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(approval, "cgdCreditRequest");
                approval.SetCreditReq(JMSMessageOMSDTOMapper.getInstance().getCRREQResponse(push));
                grid.RowSel = 1;
                grid.SetData(1, "AppRemarks", "over limit");
                As("RISK1", () => TheProgram.Call(approval, "RejectToolStripMenuItem_Click", null, EventArgs.Empty));
                TheProgram.Field<CheckBox>(approval, "chkRejected").Checked = true;
                As("RISK1", () => TheProgram.Call(approval, "cmdRefresh_Click", null, EventArgs.Empty));
                int listed = Enumerable.Range(1, grid.Rows - 1).Single(r => grid.GetData(r, "ReqId").ToString() == sent.getReqID().ToString());
                Assert.Equal("over limit", grid.GetData(listed, "AppRemarks"));
            }
            Assert.Equal("over limit", credit.GetCreditReqReport("'WEST'", "", "", "TRADER1").getDataset().Tables["Result"].Rows.Cast<DataRow>()
                .Single(r => r["REQID"].ToString() == sent.getReqID().ToString())["APPROVERREMARKS"]);
        }

        // A log row without an order type is listed with the rest, not the end of the list.
        [Fact]
        public void OrderLogListsARowWithoutAnOrderType()
        {
            DataTable rows = new DataTable();
            rows.Columns.Add("OrderType");
            rows.Columns.Add("Quantity");
            rows.Rows.Add(DBNull.Value, "5");
            rows.Rows.Add("1", "5");
            using (OrderLog log = new OrderLog())
            {
                TheProgram.Call(log, "SetOrderLogData", rows, "NSE");
                Assert.Equal(3, TheProgram.Field<C1FlexGridClassic>(log, "fgcOrderlog").Rows);
            }
        }

        // Order > RMS > Margin Violation (a risk user) lists a client whose MTM loss is at least the percent asked of its ledger:
        // 10 HDFCBANK bought at 200 (the fill's price, before the market's 100) lose 1000, 1% of TRADER1's 100000.
        [Fact]
        public void MarginViolationListsAClientPastTheMtmPercent()
        {
            OmsServer.Order bought = Send("NSE", "1333", "CASH", "10", "110");
            session.Store.Trades.Last(t => t.Order == bought).Price = 200;
            using (MarginViolation form = new MarginViolation(session.Mdi))
            {
                TheProgram.Field<NumericUpDown>(form, "nudMtm").Value = 2;
                As("RISK1", form.LoadInitialData);
                Assert.Equal(1, form.cgdMarginViolation.Rows);
                TheProgram.Field<NumericUpDown>(form, "nudMtm").Value = 1;
                As("RISK1", form.LoadInitialData);
                Assert.Equal(new object[] { "TRADER1", "-1000", "1" }, new[] { "userCode", "mtm", "mtmViolationPer" }.Select(c => Convert.ToString(form.cgdMarginViolation.GetData(1, c))));
            }
        }

        // Margin Violation closed and opened again shows the RMS status again: the heartbeat the close ended is started anew.
        [Fact]
        public void MarginViolationOpenedAgainShowsTheRmsStatus()
        {
            using (MarginViolation first = new MarginViolation(session.Mdi))
            {
                As("RISK1", first.LoadInitialData);
                TheProgram.Call(first, "OnFormClosed", new FormClosedEventArgs(CloseReason.UserClosing));
                Thread heartbeat = TheProgram.Field<Thread>(TheProgram.Field<Portfoliolist>(first, "portfolioList"), "resetreadyThread");
                Assert.True(heartbeat.Join(6000));
            }
            using (MarginViolation second = new MarginViolation(session.Mdi))
            {
                As("RISK1", second.LoadInitialData);
                for (int i = 0; i < 120 && second.lblStatus.Text != "Ready"; i++)
                    Thread.Sleep(50);
                Assert.Equal("Ready", second.lblStatus.Text);
            }
        }

        // Assignment Value Split-up of a client (a risk user's) asks the order server for its report and shows the answer.
        [Fact]
        public void AssignmentValueSplitUpShowsTheOrderServersAnswer()
        {
            using (AssignmentValueSplitUp form = new AssignmentValueSplitUp())
            {
                As("RISK1", () => form.loadDataFromRMS("TRADER1", "1"));
                form.QueryTimer?.Stop();
                Assert.True(form.Visible);
                Assert.IsType<DataTable>(TheProgram.Field<C1FlexGridClassic>(form, "cgdAssignmentValueSplitup").DataSource);
            }
        }

        // OMS Rejected Order Report lists a refused order of the symbol asked for, none of another, with the time it was sent
        // (and, a cash order, no expiry).
        [Fact]
        public void RejectedOrderReportFollowsItsFiltersAndShowsTheRequestTime()
        {
            ExchangeOrderForm window = session.Mdi.OrderfrmNSE;
            window.FillOrder(true, "CASH", ProgramSession.Row("NSE", "3045"), null, "5", "90");
            ((TextBox)window.Controls.Find("txtPrice", true).Single()).Text = "90";
            ((TextBox)window.Controls.Find("txtTranPwd", true).Single()).Text = "demo123";
            OrderInfo info = new OrderInfo();
            Assert.True(window.ValidateOrder(info));
            info.SetGetQty = 0;
            Assert.Equal(OmsServer.Server.BAD_QTY, new OMSWrapper().SendNewOrder(info));
            OmsServer.Order refused = session.Store.Orders.Last();
            using (RejectedOrderReport form = new RejectedOrderReport(session.Mdi))
            {
                C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(form, "fgcOrderStatus");
                foreach (string symbol in new[] { "TCS", "SBIN" })
                {
                    TheProgram.Field<ComboBox>(form, "cmbSymbol").Text = symbol;
                    form.sendOrderStatusQuery();
                    Assert.All(Enumerable.Range(1, grid.Rows - 1), r => Assert.Equal(symbol, grid.GetData(r, "SecurityCode")));
                }
                Assert.Equal(refused.Time.ToString("dd/MM/yyyy HH:mm:ss:fff"), grid.GetData(grid.Rows - 1, "RequestTime"));
                Assert.Equal("", grid.GetData(grid.Rows - 1, "expDate")); // a cash order has no expiry
            }
        }

        // View > Research/Admin Messages lists the tip the Research Messenger sent today, none on another day.
        [Fact]
        public void ResearchMessagesListTheTipsSent()
        {
            // The tip is broadcast through the program's one transporter, made on the broker as the shipped settings have it.
            string transactionIP = MdiTrading.TransactionIP;
            MdiTrading.TransactionIP = "tcp://127.0.0.1:" + Messaging.MessageTransporterTests.Broker.Value;
            using (frmadminMessage messenger = new frmadminMessage(session.Mdi))
            {
                TheProgram.Field<TextBox>(messenger, "textResearchMessage").Text = "Buy INFY on dips";
                TheProgram.Call(messenger, "btnSend_Click", null, EventArgs.Empty);
            }
            MdiTrading.TransactionIP = transactionIP;
            using (frmUserwiseAdminMessageReport report = new frmUserwiseAdminMessageReport(session.Mdi))
            {
                C1FlexGridClassic grid = TheProgram.Field<C1FlexGridClassic>(report, "fgcAdminMessage");
                report.SendQuery();
                Assert.Equal("Buy INFY on dips", grid.GetData(grid.Rows - 1, "Message"));
                TheProgram.Field<DateTimePicker>(report, "dtpfrom").Value = TheProgram.Field<DateTimePicker>(report, "dtpTo").Value = DateTime.Today.AddDays(-1);
                report.SendQuery();
                Assert.Equal(1, grid.Rows);
            }
        }

        // Messenger > Message Report: a click on its grid while it lists nothing reads no cell.
        [Fact]
        public void MessageReportClickedWhileEmptyReadsNoCell()
        {
            using (frmMessageReports report = new frmMessageReports())
            {
                TheProgram.Call(report, "fgcMessageReports_Click", null, EventArgs.Empty);
                Assert.Equal("", report.strmsg);
            }
        }

        // The Research Messenger's strike box left before a venue is chosen (a watch message, no option type listed yet)
        // throws nothing.
        [Fact]
        public void ResearchMessengerStrikeLeftBeforeAVenueThrowsNothing()
        {
            using (frmadminMessage messenger = new frmadminMessage(session.Mdi))
                TheProgram.Call(messenger, "cmbStrike_Leave", null, EventArgs.Empty);
        }
    }
}

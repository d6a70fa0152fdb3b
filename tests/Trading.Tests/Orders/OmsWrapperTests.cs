using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using Trading;
using Xunit;

namespace Trading.Tests.Orders
{
    /// <summary>
    /// The program's login (LoginForm.Login) and its order calls (OMSWrapper) against the order server stand-in, with the
    /// reports asked as the program's order book, trade book and position windows ask them. The market's last price is 100.
    /// </summary>
    [Collection("OMS transporter")]
    public class OmsWrapperTests : IClassFixture<ProgramSession>
    {
        private readonly ProgramSession session;

        public OmsWrapperTests(ProgramSession session) { this.session = session; }

        // An NSE order of RELIANCE as the NSE window makes it (ValidateOrder) from a watch row.
        private OrderInfo Order(bool buy, string qty, string price, string priceCond = "LMT", string password = "demo123", string product = "CASH")
        {
            ExchangeOrderForm form = session.Mdi.OrderfrmNSE;
            form.FillOrder(buy, product, ProgramSession.Row("NSE", "2885"), null, qty, price);
            ((ComboBox)form.Controls.Find("cmbPriceCond", true).Single()).SelectedValue = priceCond;
            if (price != "")
                ((TextBox)form.Controls.Find("txtPrice", true).Single()).Text = price;
            ((TextBox)form.Controls.Find("txtTranPwd", true).Single()).Text = password;
            OrderInfo info = new OrderInfo();
            Assert.True(form.ValidateOrder(info));
            return info;
        }

        // Sends the order through OMSWrapper; the stand-in's copy once its status is one of the given.
        private OmsServer.Order Send(OrderInfo info, params int[] statuses)
        {
            int before = session.Store.Orders.Count;
            Assert.Equal(0, new OMSWrapper().SendNewOrder(info));
            OmsServer.Order order = session.Store.Orders[before];
            for (int i = 0; i < 100 && !statuses.Contains(order.Status); i++)
                Thread.Sleep(50);
            return order;
        }

        // A report request of the session's user, its table of the reply.
        internal static DataTable Report<T>(T req, Func<T, OMSDTO> call, string table) where T : ReportRequest
        {
            req.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            req.setRoleID(MdiTrading.UserDetails.GetRoleID().ToString());
            ReportResponse res = (ReportResponse)call(req);
            Assert.Equal(0, res.getErrorCode());
            return res.getDataset().Tables[table];
        }

        // The session's login (ProgramSession) with the user's password.
        [Fact]
        public void LoginWithThePasswordSetsTheSessionTheProgramReads()
        {
            Assert.Equal("TRADER1", MdiTrading.loginID);
            Assert.Contains(MdiTrading.OmsSesssionKey, session.Store.Sessions.Keys);
            Assert.True(MdiTrading.UserDetails.m_bClient);
            Assert.Equal(new[] { "BSE", "NSE", "NSEFO" }, MdiTrading.UserDetails.m_DictionaryVenue.Keys.OrderBy(k => k));
        }

        [Fact]
        public void LoginWithAWrongPasswordGetsTheErrorCodesText()
        {
            string key = MdiTrading.OmsSesssionKey;

            Assert.Equal("Invalid user ID or password", session.Login("TRADER1", "wrong"));
            Assert.Equal(key, MdiTrading.OmsSesssionKey);
        }

        [Fact]
        public void LimitBuyBelowTheMarketIsConfirmedAndShowsInTheOrderBook()
        {
            OmsServer.Order order = Send(Order(true, "10", "90"), OmsServer.Server.CONF);

            Assert.Equal(OmsServer.Server.CONF, order.Status);
            OrderBookRequest book = OMSDTOFactory.getInstance().getOrderBookRequest();
            book.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
            DataRow row = Report(book, MdiTrading.ltOMSService.getOrderBook, "Result").Rows.Cast<DataRow>().Single(r => (string)r["TransID"] == order.TransID.ToString());
            Assert.Equal(new object[] { "3", "10", "RELIANCE" }, new[] { "Status", "PendingQty", "SecurityCode" }.Select(c => row[c]));
        }

        [Fact]
        public void MarketableLimitBuyExecutesAndShowsInTheTradeBookAndPositions()
        {
            int trades = session.Store.Trades.Count;

            OmsServer.Order order = Send(Order(true, "7", "110"), OmsServer.Server.EXE);

            Assert.Equal(OmsServer.Server.EXE, order.Status);
            TradeSummaryRequest summary = OMSDTOFactory.getInstance().getTradeSummaryRequest();
            summary.setEnteringUserCode(MdiTrading.UserDetails.m_UserCode);
            DataRow trade = Report(summary, MdiTrading.ltOMSService.getTradeSummary, "TrdSum").Rows.Cast<DataRow>().Single(r => (string)r["TransID"] == order.TransID.ToString());
            Assert.Equal("100", trade["Price"]);
            // As the cash position window asks: all of the user's positions on the venue.
            UserPositionRequest position = OMSDTOFactory.getInstance().getUserPositionRequest();
            position.setUserCode(MdiTrading.UserDetails.m_UserCode);
            position.setVenueCode("NSE");
            position.setTypeFilter("A");
            DataRow pos = Report(position, MdiTrading.ltOMSService.getUserPosition, "Intraday").Rows.Cast<DataRow>().Single(r => (string)r["SecurityCode"] == "RELIANCE");
            double bought = session.Store.Trades.Where(t => t.Order.S("SecurityCode") == "RELIANCE" && t.Order.Buy).Sum(t => t.Qty);
            Assert.True(session.Store.Trades.Count > trades);
            Assert.Equal(bought.ToString(), pos["BoughtQty"]);
        }

        // An order goes out with the open/close it was given (the online order windows' short sell and buy to cover).
        [Fact]
        public void AnOrderCarriesTheOpenCloseItWasGiven()
        {
            foreach (OMSMessagingAPI.Messages.FieldType.Open_CloseValues given in new[] { OMSMessagingAPI.Messages.FieldType.Open_CloseValues.Open, OMSMessagingAPI.Messages.FieldType.Open_CloseValues.Close })
            {
                OrderInfo info = Order(true, "3", "90");
                info.SetGetOpenClose = (int)given;

                Assert.Equal((int)given, Send(info, OmsServer.Server.CONF).I("OpenClose"));
            }
        }

        // An order of the NSE window's MTF product goes out as 011's MTF (6), not as BTST (5), so the books show and find it
        // as MTF.
        [Fact]
        public void AnMtfOrderGoesOutAsMtf()
        {
            OmsServer.Order order = Send(Order(true, "3", "90", product: "MTF"), OmsServer.Server.CONF);

            Assert.Equal((int)OMSMessagingAPI.Messages.FieldType.ProductTypeValue.MTF, order.I("ProductType"));
        }

        // A SmartPlus leg given the event-based product (EBO) by name as its sub-product goes out with that product's code.
        [Fact]
        public void ASmartPlusLegCarriesTheEventBasedSubProductGivenByName()
        {
            // As the SmartPlus window makes its main leg.
            OrderInfo info = Order(true, "3", "90");
            info.SetGetLogin_id = info.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
            info.SetGetProduct_type = "OCO";
            info.SetGetLegNo = 0;
            info.SetGetSubProduct_type = "EBO";
            int before = session.Store.Orders.Count;

            Assert.Equal(0, new OMSWrapper().SendSmartOrder(new System.Collections.Generic.List<OrderInfo> { info }));

            Assert.Equal((int)OMSMessagingAPI.Messages.FieldType.ProductTypeValue.EBO, session.Store.Orders[before].I("SubProductType"));
        }

        // An order whose transaction password is not the user's is refused with 2928 and its sentence.
        [Fact]
        public void AWrongTransactionPasswordIsRefused()
        {
            int code = new OMSWrapper().SendNewOrder(Order(true, "3", "90", password: "wrong1"));

            Assert.Equal(OmsServer.Server.BAD_TRANS_PASSWORD, code);
            Assert.Equal("Invalid transaction password", MdiTrading.ErrCodes.m_Errorcode[code]);
            Assert.Equal(OmsServer.Server.CONF, Send(Order(true, "3", "90"), OmsServer.Server.CONF).Status);
        }

        [Fact]
        public void CancelOfAnExecutedOrderIsRefused()
        {
            OrderInfo info = Order(false, "5", "", "MKT");
            OmsServer.Order order = Send(info, OmsServer.Server.EXE);
            Assert.Equal(OmsServer.Server.EXE, order.Status);
            info.SetGetTransID = order.TransID;

            int code = new OMSWrapper().CancelOrder(info);

            Assert.Equal(OmsServer.Server.NOT_OPEN, code);
            Assert.Equal(OmsServer.Server.EXE, order.Status);
        }

        // With the local cache off (Settings.xml without LocalDB) the listener feeds the open order book itself:
        // an order the market does not reach stays open, one that executes moves to the completed grid in its venue colour.
        // The orders' messages reach Order > Order Messages.
        [Fact]
        public void OrderRepliesReachTheOpenOrderBook()
        {
            OrderStatus shown = MdiTrading.frmOrderStatus;
            // As the start makes the listener's book and the message area (LoadAll) and the user opens Order Status and
            // Order Messages.
            session.Mdi.CreateOmsListener();
            OrderStatus book = MdiTrading.frmOrderStatus = new OrderStatus(session.Mdi);
            session.Mdi.m_MdiMsgArea = new MdiMsgArea(session.Mdi);
            session.Mdi.m_MdiMsgArea.InitialSubscribe();
            MdiTrading.m_UpdateMessageArea.RegisterMessageArea(session.Mdi.m_MdiMsgArea);
            typeof(MdiTrading).GetMethod("mnuordMsgToolStripMnuItm_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(session.Mdi, new object[] { null, EventArgs.Empty });
            Announcements messages = Forms.TheProgram.Field<Announcements>(session.Mdi, "m_OrderAnnouncements");
            try
            {
                long open = Send(Order(true, "10", "90"), OmsServer.Server.CONF).TransID, done = Send(Order(true, "7", "110"), OmsServer.Server.EXE).TransID;
                C1FlexGridClassic openGrid = Forms.TheProgram.Field<C1FlexGridClassic>(book, "fgcOrderStatus"), doneGrid = Forms.TheProgram.Field<C1FlexGridClassic>(book, "fgcExecOrderStatus");
                Func<C1FlexGridClassic, long, int> row = (g, id) => Enumerable.Range(1, g.Rows - 1).FirstOrDefault(r => Convert.ToString(g.GetData(r, "transNO")) == id.ToString());
                for (int i = 0; i < 100 && (row(openGrid, open) == 0 || row(doneGrid, done) == 0); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.Equal("CONF", openGrid.GetData(row(openGrid, open), "status").ToString());
                Assert.Equal(0, row(openGrid, done));
                Assert.Equal("EXE", doneGrid.GetData(row(doneGrid, done), "status").ToString());
                Assert.Equal(book.btnColorNseBuy, doneGrid.get_Cell(CellPropertySettings.flexcpBackColor, row(doneGrid, done), 0));
                C1FlexGridClassic lines = Forms.TheProgram.Field<C1FlexGridClassic>(messages, "fgcAnnouncements");
                Func<string, bool> listed = text => Enumerable.Range(1, lines.Rows - 1).Any(r => Convert.ToString(lines.GetData(r, "message")).Contains(text));
                for (int i = 0; i < 100 && !(listed("BUY CASH 10 RELIANCE") && listed("BUY CASH 7 RELIANCE")); i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.True(listed("[Order] NSE CM LMT BUY CASH 10 RELIANCE EQ @ 90.00"));
                Assert.True(listed("BUY CASH 7 RELIANCE"));
            }
            finally
            {
                MdiTrading.frmOrderStatus = shown;
                MdiTrading.m_UpdateMessageArea.RegisterMessageArea(null);
                messages.Close();
            }
        }

        // Trade Summary as it opens (all exchanges: "ALL" only the text of its empty symbol box): an order reply starts its
        // refresh instead of throwing on the symbol box's missing selection.
        [Fact]
        public void TradeSummaryRefreshesOnAnOrderReplyUnderAllSymbols()
        {
            using (Trade_Summary summary = new Trade_Summary(session.Mdi))
            {
                summary.loadExchange();
                summary.Refreshform(OMSDTOFactory.getInstance().getOrderStatusDTO());
                System.Windows.Forms.Timer refresh = Forms.TheProgram.Field<System.Windows.Forms.Timer>(summary, "refreshtimer");
                Assert.True(refresh.Enabled);
                refresh.Stop();
            }
        }

        // An order sent offline (the user's Yes outside the venue's session) is kept saved, the status Order Status and the
        // Offline Order Report modify and cancel, and can be cancelled.
        [Fact]
        public void AnOfflineOrderIsSavedAndCanBeCancelled()
        {
            OrderInfo info = Order(true, "4", "95");
            // As SendNewOrder sends it after the user's Yes: a new order of the offline type.
            info.SetGetSendOrderType = (int)MdiTrading.OrdType.New;
            info.SetGetOrder_type = OMSMessagingAPI.Messages.FieldType.OrderTypeValue.OFFLINE_NEW_ORDER;
            int before = session.Store.Orders.Count;
            Assert.Equal(0, new OMSWrapper().SendOrders(info));
            OmsServer.Order order = session.Store.Orders[before];
            Assert.Equal(OmsServer.Server.SAVED, order.Status);
            info.SetGetTransID = order.TransID;

            Assert.Equal(0, new OMSWrapper().CancelOrder(info));
            for (int i = 0; i < 100 && order.Status != OmsServer.Server.CAN; i++)
                Thread.Sleep(50);
            Assert.Equal(OmsServer.Server.CAN, order.Status);
        }

        // The legs of a SmartPlus order share its TransID: each reply updates its own leg's row of the open order book, so
        // the executed main leg leaves it and the exit legs stay.
        [Fact]
        public void EachLegsReplyUpdatesItsOwnRowOfTheOrderBook()
        {
            using (OrderStatus book = new OrderStatus(session.Mdi))
            {
                Func<int, string, OrderInfo> leg = (no, status) =>
                {
                    // As the order listener makes a reply's OrderInfo (UpdateMessageArea): a cash order's F&O fields empty.
                    OrderInfo info = Order(true, "10", "90");
                    info.SetGetInstType = info.SetGetCallPut = "";
                    info.SetGetTransID = 4242;
                    info.SetGetLegNo = no;
                    info.SetGetstrOrdStatus = status;
                    return info;
                };
                foreach (int no in new[] { 0, 1, 2 })
                    book.UpdateOrderBookInfo(leg(no, "PEND"));
                book.UpdateOrderBookInfo(leg(0, "EXE"));
                book.UpdateOrderBookInfo(leg(1, "CONF"));
                Application.DoEvents();

                C1FlexGridClassic grid = Forms.TheProgram.Field<C1FlexGridClassic>(book, "fgcOrderStatus");
                Assert.Equal(new[] { "2 PEND", "1 CONF" }, Enumerable.Range(1, grid.Rows - 1).Select(r => grid.GetData(r, "legNo") + " " + grid.GetData(r, "status")));
            }
        }

        // Modify on a completed-orders row of a smart-one order (product 22) whose main leg 0 is not in the book is left,
        // instead of throwing from the menu's click.
        [Fact]
        public void ModifyOfASmartOneLegWithoutItsMainLegIsLeft()
        {
            using (OrderStatus book = new OrderStatus(session.Mdi))
            {
                OrderInfo leg = Order(true, "10", "90");
                leg.SetGetTransID = 4343L;
                leg.SetGetLegNo = 1;
                leg.SetGetProduct_type = (int)ProductType.SMARTONE;
                leg.SetGetstrOrdStatus = "CONF";
                book.m_OrdBookInfo.Add("43431", leg);
                C1FlexGridClassic grid = book.fgcExecOrderStatus;
                grid.Rows = 2;
                grid.SetData(1, "transNO", "4343");
                grid.SetData(1, "legNo", "1");
                grid.Select(1, 1);

                Forms.TheProgram.Call(book, "contextExecMnuModifyToolStripMenuItem_Click", null, EventArgs.Empty);

                Assert.False(session.Mdi.m_newSmartmain != null && session.Mdi.m_newSmartmain.Visible);
            }
        }

        // Panic SquareOff's order (PanicSquareoff.btnSubmit_Click) carries no transaction password; it reaches the
        // order server.
        [Fact]
        public void AnOrderWithoutTransactionPasswordIsSent()
        {
            OrderInfo info = new OrderInfo();
            info.SetGetOrdering_client_id = info.SetGetOrdering_User_id = info.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
            info.SetGetProduct_type = "CASH";
            info.SetGetExchange = "NSE";
            info.SetGetScripCode = "2885";
            info.SetGetLookup_symbol = "RELIANCE";
            info.SetGetSeries = "EQ";
            info.SetGetQty = 2;
            info.SetGetPrice_cond = OMSMessagingAPI.Messages.FieldType.PriceConditionValue.MKT;
            info.SetGetClient_type = "CLI";
            info.SetGetSegment = OMSMessagingAPI.Messages.FieldType.SegmentValue.CM;
            info.SetGetTime_cond = OMSMessagingAPI.Messages.FieldType.MarketPhaseValue.DAY;
            info.SetGetSendOrderType = 1;
            info.SetGetBuy_sell = OMSMessagingAPI.Messages.FieldType.BuySellValues.SELL;

            OmsServer.Order order = Send(info, OmsServer.Server.EXE);

            Assert.Equal(new[] { "RELIANCE", "2", "2" }, new[] { "SecurityCode", "Qty", "BuySell" }.Select(order.S));
        }

        // A click on a Panic SquareOff row's tick box ticks it, and Submit squares off the ticked position.
        [Fact]
        public void PanicSquareOffRowIsTickedByAClickOnItsBox()
        {
            using (PanicSquareoff panic = new PanicSquareoff(session.Mdi))
            {
                C1FlexGridClassic grid = panic.fgcOrderStatus;
                grid.AddItem("NSEFO\t35001\tNIFTY");
                int check = grid.ColumnCollection.IndexOf("check");
                Assert.Equal(C1.Win.C1FlexGrid.CheckEnum.Unchecked, grid.GetCellCheck(1, check));
                System.Drawing.Rectangle box = grid.GetCellRect(1, check);

                Forms.TheProgram.Call(grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, box.X + 4, box.Y + 4, 0));

                Assert.Equal(C1.Win.C1FlexGrid.CheckEnum.Checked, grid.GetCellCheck(1, check));

                // Submit, Yes: the ticked position is sold off in its contract (its expiry), its book holding no open order of it
                // to cancel first.
                foreach (string[] cell in new[] { new[] { "clientID", "TRADER1" }, new[] { "product", "FAO" }, new[] { "netqty", "50" }, new[] { "ExpDate", "31DEC26" } })
                    grid.SetData(1, cell[0], cell[1]);
                int before = session.Store.Orders.Count;
                System.Windows.Forms.Timer yes = new System.Windows.Forms.Timer { Interval = 200 };
                yes.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) m.DialogResult = DialogResult.Yes; };
                yes.Start();
                panic.panicSquareOff();
                yes.Dispose();
                for (int i = 0; i < 100 && session.Store.Orders.Count == before; i++)
                    Thread.Sleep(50);
                Assert.Equal(new[] { "35001:2:50:31DEC26" }, session.Store.Orders.Skip(before).Select(o => o.S("VenueScripCode") + ":" + o.I("BuySell") + ":" + o.I("Qty")
                    + ":" + ((DateTime)o.Fields["ExpirationDate"]).ToString("ddMMMyy", System.Globalization.CultureInfo.InvariantCulture).ToUpperInvariant()));
            }
        }

        // Panic SquareOff's list of positions: a row the fill fails on (a blank product type) stops the fill, and the user is
        // told that the data could not all be fetched instead of seeing a partial list without a word.
        [Fact]
        public void PanicSquareOffFillThatFailsOnARowSaysSo()
        {
            DataTable positions = new DataTable();
            foreach (string column in new[] { "VenueCode", "VenueScripCode", "OrderingUserCode", "BoughtQty", "ProductType" })
                positions.Columns.Add(column);
            positions.Rows.Add("NSE", "2885", "TRADER1", "10", "");
            positions.Rows.Add("NSE", "2885", "TRADER1", "5", "1");
            System.Collections.Generic.List<string> boxes = new System.Collections.Generic.List<string>();
            using (PanicSquareoff panic = new PanicSquareoff(session.Mdi))
            using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                closer.Tick += (s, e) => { foreach (Form m in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray()) { boxes.Add(Forms.TheProgram.Field<string>(m, "msgbox_text")); m.Close(); } };
                closer.Start();
                Forms.TheProgram.Call(panic, "SetOrderBookInfo", positions, false);
            }
            Assert.Equal(new[] { MdiTrading.resources.GetString("message40") }, boxes);
        }

        // The executed-quantity check of a modify (SendModifyOrder's CheckChangeInModify) passes an order whose app type is
        // not 0, which has no order book of its own to check against, instead of failing it with -1 (no dialog, no modify).
        [Fact]
        public void AModifyOfAnOrderOfAnotherAppTypePassesTheTradeCheck()
        {
            OrderInfo info = Order(true, "10", "90");
            info.SetGetTransID = 4344L;
            info.SetGetAppType = 1;

            Assert.Equal(0, typeof(OMSWrapper).GetMethod("CheckChangeInModify", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(new OMSWrapper(), new object[] { info }));
        }

        // Cancel-all of an online client's orders that throws (no orders given) reaches its caller instead of being dropped.
        [Fact]
        public void AnOnlineCancelAllThatFailsReachesItsCaller()
        {
            Assert.ThrowsAny<Exception>(() => new OnlineClientOrder().OnlineCancelAllOrder(null));
        }

        // A client whose precision flag is not R gets the value cut to its exchange's decimals: 2.3456 with 2 gives 2.34.
        [Fact]
        public void ClientPrecisionTruncatesToTheExchangeDecimals()
        {
            DataTable saved = ClientDetails.ClientDtl;
            ClientDetails.ClientDtl = new DataTable();
            ClientDetails.ClientDtl.Columns.Add("USERCODE");
            ClientDetails.ClientDtl.Columns.Add("DECIMALSANDROUNDORTRUNCATE");
            ClientDetails.ClientDtl.Rows.Add("TRADER1", "NSE;2|T");
            try { Assert.Equal(2.34, MdiTrading.m_ClientDetails.GetDecimalandPrecision("TRADER1", "NSE.", 2.3456)); }
            finally { ClientDetails.ClientDtl = saved; }
        }

        // The client list of a login (LoadClientDetails) with the local cache off reads no cache.
        [Fact]
        public void ClientListWithTheCacheOffLogsNoCacheError()
        {
            string file = Forms.TheProgram.Field<string>(MdiTrading.pLogger, "logfile");
            long start = File.Exists(file) ? new FileInfo(file).Length : 0;

            session.Mdi.LoadClientDetails();

            using (StreamReader log = new StreamReader(new FileStream(file, FileMode.OpenOrCreate, FileAccess.Read, FileShare.ReadWrite)))
            {
                log.BaseStream.Seek(start, SeekOrigin.Begin);
                Assert.DoesNotContain("Local DB", log.ReadToEnd());
            }
        }
    }
}

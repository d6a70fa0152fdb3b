/*
 * Drives the order server end to end through the client messaging API, the same way the trading
 * program does. Each test gets a new daemon, a market data peer that accepts one connection, and a
 * Server over a temporary copy of the oms_*.txt data files. Each test then logs in, sends orders
 * or report requests, and checks replies, pushed order statuses and report tables. Pushed statuses
 * collect in the Received listener's queue, and Next drains it per TransID in arrival order. Login
 * must run first because it sets services and sessionKey; Dispose logs out only when a login
 * succeeded, then stops everything and deletes the folder.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS.Request;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Messages.Order.request;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.response;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Services;
using Xunit;

namespace Trading.Tests.OmsServerTests
{
    /// <summary>
    /// The order server stand-in behind RvDaemon, driven the way the program's LoginForm and OMSWrapper call 011.
    /// The market data server is a small FEAPI peer here whose last price is 100 for every subject. 011's transporter is
    /// one static instance, so these tests share a collection with the other OMSServices tests and never run beside them.
    /// </summary>
    [Collection("OMS transporter")]
    public class OmsServerTests : IDisposable
    {
        /// <summary>
        /// The daemon's actual port is read back through Port whenever the server and the client
        /// API are pointed at it.
        /// </summary>
        private readonly RvDaemon.Daemon daemon = new RvDaemon.Daemon(0);
        /// <summary>
        /// Port 0 lets the operating system pick a free loopback port, which the constructor reads
        /// back from LocalEndpoint.
        /// </summary>
        private readonly TcpListener mds = new TcpListener(IPAddress.Loopback, 0);
        private readonly OmsServer.Server server;
        /// <summary>
        /// A GUID in "N" format gives 32 hex digits with no hyphens, so each test instance has its
        /// own data folder and never sees another test's orders or changed passwords.
        /// </summary>
        private readonly string data = Path.Combine(Path.GetTempPath(), "oms" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Both stay null until Login; sessionKey is set only when login returns error code 0.
        /// </summary>
        private OMSServices services;
        private string sessionKey;
        /// <summary>
        /// One listener per test instance; Login registers it only after a successful login.
        /// </summary>
        private readonly Received listener = new Received();

        public OmsServerTests()
        {
            // The folder must exist before the copy, and the data files are copied so that tests
            // changing them (passwords, orders) leave the originals untouched.
            Directory.CreateDirectory(data);
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), "oms_*.txt"))
                File.Copy(file, Path.Combine(data, Path.GetFileName(file)));
            // The listener must be started before the thread blocks in AcceptTcpClient, or the
            // accept would throw.
            mds.Start();
            // A background thread, so a peer still waiting for a connection never keeps the test
            // process alive.
            new Thread(ServeMarket) { IsBackground = true }.Start();
            int port = ((IPEndPoint)mds.LocalEndpoint).Port;
            // The {0} formats build the login and session topics; with user TRADER1 they give the
            // "OMS.LOGIN.TRADER1#OMS.SESSION.<key>" string checked by the login test.
            server = new OmsServer.Server("tcp:127.0.0.1:" + daemon.Port, new[] { "OMS.AS.REQ", "OMS.ORD.NEW", "OMS.ORD.CNCL", "OMS.RPT.REQ", "OMS.RECT.REQ", "OMS.OTO.ORD.REQ" },
                new OmsServer.Store(data), new OmsServer.Prices("127.0.0.1", port), "OMS.LOGIN.{0}", "OMS.SESSION.{0}", "OMS.ORD.OFFLINE");
        }

        // As MdiTrading's logout: log out, then unsubscribe once the server confirms.
        public void Dispose()
        {
            // Tests whose login failed, or that never logged in, skip the logout.
            if (sessionKey != null)
            {
                LogoutRequestDTO logout = OMSDTOFactory.getInstance().getLogoutRequestDTO();
                logout.getDTOHeader().setSessionKey(sessionKey);
                logout.getDTOHeader().setLoginID("TRADER1");
                logout.setUserCode("TRADER1");
                // A logout that does not answer 0 fails the test at teardown.
                Assert.Equal(0, services.logout(logout).getDTOHeader().getErrorCode());
                // Unsubscribing only after the server has confirmed the logout keeps the logout
                // reply from being missed.
                services.unsubscribeFromService();
            }
            // The server stops first, so nothing still uses the daemon or holds files in the
            // folder when they are removed.
            server.Stop();
            mds.Stop();
            daemon.Stop();
            Directory.Delete(data, true);
        }

        /// <summary>
        /// Answers a line protocol on the first connection only. A LOGIN line gets "LOGIN 0 M1". A
        /// "SUB INFY" line gets "UPD INFY 76=INFY|10=100", so every subject reports 100 in field
        /// 10, the last price behind the execution prices asserted below. Any other line is
        /// ignored, and the loop ends when the peer closes.
        /// </summary>
        private void ServeMarket()
        {
            // When no client ever connects, mds.Stop in Dispose makes AcceptTcpClient throw; the
            // empty catch lets the thread end quietly then.
            try
            {
                using (TcpClient peer = mds.AcceptTcpClient())
                {
                    StreamReader r = new StreamReader(peer.GetStream());
                    // AutoFlush sends each reply at once; NewLine "\n" ends lines with LF only,
                    // whatever the platform default.
                    StreamWriter w = new StreamWriter(peer.GetStream()) { AutoFlush = true, NewLine = "\n" };
                    string line;
                    while ((line = r.ReadLine()) != null)
                    {
                        if (line.StartsWith("LOGIN")) w.WriteLine("LOGIN 0 M1");
                        else if (line.StartsWith("SUB ")) w.WriteLine("UPD " + line.Substring(4) + " 76=" + line.Substring(4) + "|10=100");
                    }
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Keeps only the OrderStatusDTO pushes; every other callback is accepted and ignored.
        /// </summary>
        private class Received : OMSMessageListener
        {
            /// <summary>
            /// BlockingCollection because the callbacks come from the messaging API's thread while
            /// the tests take from the test thread.
            /// </summary>
            public readonly BlockingCollection<OrderStatusDTO> Statuses = new BlockingCollection<OrderStatusDTO>();
            public void OnMessageReceived(OMSDTO omsMessage) { if (omsMessage is OrderStatusDTO s) Statuses.Add(s); }
            public void OnCRMessageReceived(Hashtable crMap) { }
            public void OnCRREQMessageReceived(Hashtable crMap) { }
            public void OnRmsMessageReceived(OMSDTO rmsMessage) { }
            public void OnAlertMessageReceived(string AlertID) { }
            public void OnStatusReceived(bool status) { }
            public void OnUpdatedActiveConnection(int id) { }

            /// <summary>
            /// Takes statuses in arrival order, waiting up to 5000 ms for each one. A status of
            /// another TransID is discarded, not put back. Returns null once 5 s pass with nothing
            /// new. Successive calls therefore walk one order's statuses in sequence; a marketable
            /// buy's third status is its execution.
            /// </summary>
            public OrderStatusDTO Next(long transID)
            {
                OrderStatusDTO s;
                while (Statuses.TryTake(out s, 5000))
                    if (s.getTransID() == transID) return s;
                return null;
            }
        }

        // As LoginForm.Login: OMSAPI on the daemon, login, then register the listener and subscribe.
        private AuthenticationResponseDTO Login(string user, string password)
        {
            OMSConfig config = new OMSConfig();
            config.setDaemonName("tcp:127.0.0.1:" + daemon.Port);
            // The encoding and timeout values follow the program's own login settings.
            config.setEncoding(true);
            config.setTimeout(10);
            config.setRptTimeout(10);
            OMSAPI api = new OMSAPI();
            // init must come before start, and getOMSServices is read only after both.
            api.init(config);
            api.start();
            services = api.getOMSServices();
            AuthenticationRequestDTO req = new AuthenticationRequestDTO();
            req.getDTOHeader().setLoginID(user);
            req.setLoginPassword(password);
            req.setChannel((int)ChannelValue.FLIP_THICK_TRD);
            AuthenticationResponseDTO res = (AuthenticationResponseDTO)services.login(req);
            // A failed login still leaves services set, but sessionKey stays null, so Dispose
            // skips the logout.
            if (res.getDTOHeader().getErrorCode() == 0)
            {
                sessionKey = res.getDTOHeader().getSessionKey();
                // The listener is registered before subscribing, so no pushed status can arrive
                // before there is a listener to take it.
                services.registerListener(listener);
                services.subscribeToService();
            }
            return res;
        }

        // As OMSWrapper.SendOrdertoOMS builds a new order.
        private NewOrderResponseDTO Buy(string venue, int priceCondition, double qty, double price)
        {
            // Always a DAY cash buy of INFY (scrip 1594, segment CM) entered and ordered by
            // TRADER1, whoever logged in. Only venue, price condition, quantity and price vary;
            // price 0 is used with MKT.
            NewOrderDTO dto = OMSDTOFactory.getInstance().getNewOrderDTO();
            dto.getDTOHeader().setSessionKey(sessionKey);
            dto.getDTOHeader().setLoginID("TRADER1");
            dto.setBuySell((int)BuySellValues.BUY);
            dto.setIoc(0);
            dto.setPrice(price);
            dto.setPriceCondition(priceCondition);
            dto.setProductType((int)ProductTypeValue.CASH);
            dto.setQty(qty);
            dto.setSecurityCode("INFY");
            dto.setEnteringUserCode("TRADER1");
            dto.setOrderingUserCode("TRADER1");
            dto.setVenueCode(venue);
            dto.setVenueScripCode("1594");
            dto.setSegment((int)SegmentValue.CM);
            dto.setChannel((int)ChannelValue.FLIP_THICK_TRD);
            dto.setTifCD("DAY");
            // The reply carries the TransID and OrderID; the statuses arrive separately on the
            // listener.
            return (NewOrderResponseDTO)services.placeOrder(dto);
        }

        /// <summary>
        /// Sets the session key, calls the given service method, and requires error code 0. It then
        /// returns the named table of the reply's DataSet, which is null when no table has that
        /// name.
        /// </summary>
        private DataTable Report<T>(T req, Func<T, OMSDTO> call, string table) where T : ReportRequest
        {
            req.getDTOHeader().setSessionKey(sessionKey);
            ReportResponse res = (ReportResponse)call(req);
            Assert.Equal(0, res.getErrorCode());
            return res.getDataset().Tables[table];
        }

        [Fact]
        public void LoginWithTheUsersPasswordGetsSessionTopicsAndUserFields()
        {
            AuthenticationResponseDTO res = Login("TRADER1", "demo123");

            Assert.Equal(0, res.getDTOHeader().getErrorCode());
            // The topics are the login format and the session format joined by '#'.
            Assert.Equal("OMS.LOGIN.TRADER1#OMS.SESSION." + sessionKey, res.getSubscribeTopics());
            Assert.Equal("CLIENT", res.getRoleName());
            Assert.Equal("NSE|BSE|NSEFO", res.getVenueCodes());
            Assert.Equal("DEALER1", res.getParentUserCode());
        }

        [Fact]
        public void LoginWithAWrongPasswordGetsInvalidUser()
        {
            AuthenticationResponseDTO res = Login("TRADER1", "wrong");

            // A wrong password gets INVALID_LOGIN, so sessionKey stays null.
            Assert.Equal(OmsServer.Server.INVALID_LOGIN, res.getDTOHeader().getErrorCode());
        }

        [Fact]
        public void LimitBuyBelowTheMarketIsConfirmedAndShowsInTheOrderBook()
        {
            Login("TRADER1", "demo123");

            // 90 is below the last price 100, so the limit buy cannot match and stays open.
            NewOrderResponseDTO res = Buy("NSE", (int)PriceConditionValue.LMT, 10, 90);

            Assert.Equal(0, res.getDTOHeader().getErrorCode());
            // The order is pending first and confirmed next; each call waits for the next status
            // of this TransID.
            Assert.Equal(OmsServer.Server.PEND, listener.Next(res.getTransID()).getOrderStatus());
            Assert.Equal(OmsServer.Server.CONF, listener.Next(res.getTransID()).getOrderStatus());
            OrderBookRequest book = OMSDTOFactory.getInstance().getOrderBookRequest();
            book.setEnteringUserCode("TRADER1");
            DataRow row = Report(book, services.getOrderBook, "Result").Rows[0];
            // The report gives every field as a string, so the TransID is compared as text.
            Assert.Equal(res.getTransID().ToString(), row["TransID"]);
            Assert.Equal("3", row["Status"]);
            Assert.Equal("10", row["PendingQty"]);
        }

        [Fact]
        public void MarketableLimitBuyExecutesAtTheLastPriceAndShowsInTradeBookAndPositions()
        {
            Login("TRADER1", "demo123");

            // 110 is above the last price 100, so the limit buy is marketable and fills at 100,
            // not at its limit.
            NewOrderResponseDTO res = Buy("NSE", (int)PriceConditionValue.LMT, 10, 110);

            // The first two statuses are taken and not checked; the third is the execution.
            listener.Next(res.getTransID());
            listener.Next(res.getTransID());
            OrderStatusDTO executed = listener.Next(res.getTransID());
            Assert.Equal(OmsServer.Server.EXE, executed.getOrderStatus());
            Assert.Equal(100, executed.getExecAvgRate());
            TradeSummaryRequest summary = OMSDTOFactory.getInstance().getTradeSummaryRequest();
            summary.setEnteringUserCode("TRADER1");
            DataTable trades = Report(summary, services.getTradeSummary, "TrdSum");
            Assert.Equal("100", trades.Rows[0]["Price"]);
            UserPositionRequest position = OMSDTOFactory.getInstance().getUserPositionRequest();
            position.setEnteringUserCode("TRADER1");
            position.setUserCode("TRADER1");
            position.setVenueCode("");
            DataTable positions = Report(position, services.getUserPosition, "Intraday");
            Assert.Equal("10", positions.Rows[0]["BoughtQty"]);
            // 10 bought at 100 gives a buy value of 1000.
            Assert.Equal("1000", positions.Rows[0]["BuyValNew"]);
        }

        [Fact]
        public void CancelOfAnExecutedOrderIsRefused()
        {
            Login("TRADER1", "demo123");
            // A market buy with price 0 still fills at the last price 100.
            NewOrderResponseDTO placed = Buy("NSE", (int)PriceConditionValue.MKT, 5, 0);
            listener.Next(placed.getTransID());
            listener.Next(placed.getTransID());
            Assert.Equal(OmsServer.Server.EXE, listener.Next(placed.getTransID()).getOrderStatus());
            CancelOrderDTO cancel = OMSDTOFactory.getInstance().getCancelOrderDTO();
            cancel.getDTOHeader().setSessionKey(sessionKey);
            cancel.getDTOHeader().setLoginID("TRADER1");
            cancel.setTransID(placed.getTransID());
            cancel.setOrderID(placed.getOrderID());
            cancel.setEnteringUserCode("TRADER1");
            cancel.setOrderingUserCode("TRADER1");
            cancel.setVenueCode("NSE");

            OMSDTO res = services.cancelOrder(cancel);

            // The refusal comes back as the cancel reply's error code NOT_OPEN.
            Assert.Equal(OmsServer.Server.NOT_OPEN, res.getDTOHeader().getErrorCode());
        }

        [Fact]
        public void OrderOnAVenueTheUserHasNoMembershipOfIsRejected()
        {
            Login("TRADER1", "demo123");

            // NSECD is not among the user's venue codes "NSE|BSE|NSEFO", so the order is refused
            // in its reply. It still pushes an OMS_REJECT status for the same TransID.
            NewOrderResponseDTO res = Buy("NSECD", (int)PriceConditionValue.LMT, 10, 90);

            Assert.Equal(OmsServer.Server.NO_VENUE, res.getDTOHeader().getErrorCode());
            Assert.Equal(OmsServer.Server.OMS_REJECT, listener.Next(res.getTransID()).getOrderStatus());
        }

        [Fact]
        public void MultiLegOrderMatchesEachLegAtItsOwnPrice()
        {
            Login("TRADER1", "demo123");
            MultiLegOrderRequestDTO req = OMSDTOFactory.getInstance().getMultiLegOrderRequestDTO();
            req.getDTOHeader().setSessionKey(sessionKey);
            req.getDTOHeader().setLoginID("TRADER1");
            req.setEnteringUserCode("TRADER1");
            req.setOrderingUserCode("TRADER1");
            req.setVenueCode("NSEFO");
            req.setProductType((int)ProductTypeValue.FAO);
            req.setSegment((int)SegmentValue.FO);
            req.setTifCD("DAY");
            // One leg at 90 below the market and one at 110 above it, so each leg is matched
            // against the last price 100 on its own.
            foreach (double price in new[] { 90.0, 110.0 })
            {
                OMSMessagingAPI.Messages.Order.MLOrderLeg leg = new OMSMessagingAPI.Messages.Order.MLOrderLeg();
                leg.setBuySell((int)BuySellValues.BUY);
                leg.setSecurityCode("NIFTY");
                leg.setVenueScripCode("35001");
                leg.setQty(50);
                leg.setPrice(price);
                leg.setPriceCondition((int)PriceConditionValue.LMT);
                // Called once per leg; the legs get numbers 1 and 2 in the order they were added.
                req.setOrderLeg(leg);
            }

            MultiLegOrderResponseDTO res = (MultiLegOrderResponseDTO)services.placeMultiLegOrder(req);

            Assert.Equal(0, res.getDTOHeader().getErrorCode());
            OrderBookRequest book = OMSDTOFactory.getInstance().getOrderBookRequest();
            book.setEnteringUserCode("TRADER1");
            DataTable rows = Report(book, services.getOrderBook, "Result");
            // Leg 1 at 90 shows status 3, like the open limit buy above; leg 2 at 110 shows 4.
            Assert.Equal(new[] { "1:3", "2:4" }, rows.Rows.Cast<DataRow>().Select(r => r["LegNo"] + ":" + r["Status"]).ToArray());
            // Every leg carries the one TransID of the multi-leg reply.
            Assert.All(rows.Rows.Cast<DataRow>(), r => Assert.Equal(res.getTransID().ToString(), r["TransID"]));
        }

        [Fact]
        public void ChangedPasswordIsWrittenToTheUsersFile()
        {
            Login("TRADER1", "demo123");
            ChangePasswordRequestDTO req = OMSDTOFactory.getInstance().getChangePasswordRequestDTO();
            req.getDTOHeader().setLoginID("TRADER1");
            req.getDTOHeader().setSessionKey(sessionKey);
            req.setRequestType(1);
            req.setOldPassword("demo123");
            req.setNewPassword("n3w-secret");

            ChangePasswordResponseDTO res = (ChangePasswordResponseDTO)services.changePassword(req);

            Assert.Equal(0, res.getDTOHeader().getErrorCode());
            // A new Store rereads the users file, so this passes only when the new password was
            // written to disk. The comparison is with Store.Hash of the password, not the plain
            // text.
            Assert.Equal(OmsServer.Store.Hash("n3w-secret"), new OmsServer.Store(data).Users["TRADER1"].Password);
        }

        // As MdiTrading.GetActiveProducts asks for its products.
        private DataTable GeneralReport(string request)
        {
            // The method name and message type are both set, as MdiTrading sets them for general
            // reports; the reply's table is named "Result".
            OMSGeneralReportRequestDTO req = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            req.getDTOHeader().setSessionKey(sessionKey);
            req.setMethodName((int)OMSMethodNameList.MNAME_GENERALREPORTS);
            req.getDTOHeader().setMessageType((int)OMSMessageTypes.GENERAL_REPORTS);
            req.setInitRequest(true);
            req.setGeneralReportStr(request);
            ReportResponse res = (ReportResponse)services.oMSGeneralReportRequestDTO(req);
            Assert.Equal(0, res.getDTOHeader().getErrorCode());
            return res.getDataset().Tables["Result"];
        }

        [Fact]
        public void ActiveProductsReportListsTheProductTypes()
        {
            Login("TRADER1", "demo123");

            // The request is the procedure name, char 29, then each parameter as name, char 31,
            // value, char 30.
            DataTable products = GeneralReport("SPGETACTIVEPRODUCTS" + (char)29 + "P_COMPANYID" + (char)31 + "1" + (char)30);

            Assert.Contains(products.Rows.Cast<DataRow>(), r => (string)r["PRODUCTNAME"] == "INTRADAY" && (string)r["PRODUCTID"] == "2");
        }

        [Fact]
        public void ProcedureWithNothingToReportAnswersAnEmptyTable()
        {
            Login("TRADER1", "demo123");

            // With "defaultDB" and char 30 before the procedure name, the parameters follow the
            // same pattern after char 29.
            DataTable messages = GeneralReport("defaultDB" + (char)30 + "FLIP_FE_REPORT_FLIP_SPGETUSERWISEADMINMESSAGE" + (char)29 + "p_Usercode" + (char)31 + "TRADER1" + (char)30);

            // A procedure with no rows still answers a table that has its columns.
            Assert.Empty(messages.Rows);
            Assert.True(messages.Columns.Contains("MESSAGE"));
        }

        [Fact]
        public void DealerVolumeSumsTheDealersTradesOfTheDay()
        {
            Login("TRADER1", "demo123");
            // Two market buys of 10 and 5 that fill at 100 give 15 bought for 1500 in the dealer
            // volume, and zero on the sell side.
            foreach (double qty in new[] { 10.0, 5.0 })
            {
                long transID = Buy("NSE", (int)PriceConditionValue.MKT, qty, 0).getTransID();
                listener.Next(transID);
                listener.Next(transID);
                Assert.Equal(OmsServer.Server.EXE, listener.Next(transID).getOrderStatus());
            }
            // Today's date in yyyy-MM-dd format serves as both the from and the to bound, so only
            // trades of the day count.
            string today = DateTime.Today.ToString("yyyy-MM-dd");

            DataTable volume = GeneralReport("defaultDB" + (char)30 + "FLIP_FE_REPORT_FLIP_SPDEALERVOLUME" + (char)29 + "P_USERCODE" + (char)31 + "TRADER1" + (char)30
                + "P_VENUECODE" + (char)31 + " " + (char)30 + "P_FROMDATE" + (char)31 + today + (char)30 + "P_TODATE" + (char)31 + today + (char)30);

            // Assert.Single requires exactly one row, so both trades must be summed into one.
            DataRow row = Assert.Single(volume.Rows.Cast<DataRow>());
            Assert.Equal(new object[] { "TRADER1", "NSE", "15", "1500", "0", "0" }, new[] { "DEALERCODE", "VENUECODE", "BUYQTY", "BUYVALUE", "SELLQTY", "SELLVALUE" }.Select(c => row[c]));
        }

        // As CodeCorrection books a trade to another client.
        [Fact]
        public void RectifiedTradeShowsUnderTheNewClientInTheTradeBook()
        {
            // Buy still sends TRADER1 as the ordering user, which is why the rectification below
            // names TRADER1 as the old client.
            Login("DEALER1", "demo123");
            NewOrderResponseDTO placed = Buy("NSE", (int)PriceConditionValue.MKT, 10, 0);
            listener.Next(placed.getTransID());
            listener.Next(placed.getTransID());
            Assert.Equal(OmsServer.Server.EXE, listener.Next(placed.getTransID()).getOrderStatus());
            ClientRectificationRequestDTO req = OMSDTOFactory.getInstance().getClientRectificationRequest();
            req.getDTOHeader().setSessionKey(sessionKey);
            req.getDTOHeader().setLoginID("DEALER1");
            req.setEnteringUserCode("DEALER1");
            req.setOrderingUserCode("TRADER1");
            req.setNewUserCode("CLIENT2");
            req.setTransID(placed.getTransID());
            req.setOrderID(placed.getOrderID());
            req.setVenueCode("NSE");

            OMSDTO res = services.ClientRectification(req);

            Assert.Equal(0, res.getDTOHeader().getErrorCode());
            TradeSummaryRequest summary = OMSDTOFactory.getInstance().getTradeSummaryRequest();
            summary.setEnteringUserCode("DEALER1");
            // The trade book asked for DEALER1 now shows the trade under CLIENT2.
            Assert.Equal("CLIENT2", Report(summary, services.getTradeSummary, "TrdSum").Rows[0]["OrderingUserCode"]);
        }

        // As ConditionalOrderCancellation sends it, the client's open orders on the venue are cancelled; the
        // other venue's order stays open.
        [Fact]
        public void ConditionalCancellationCancelsTheOpenOrdersOfTheVenue()
        {
            Login("TRADER1", "demo123");
            // Two open limit buys at 90, one on NSE and one on BSE; neither fills against the last
            // price 100, and their statuses are not awaited.
            long nse = Buy("NSE", (int)PriceConditionValue.LMT, 10, 90).getTransID(), bse = Buy("BSE", (int)PriceConditionValue.LMT, 10, 90).getTransID();
            ConditionalCancelOrderRequestDTO req = OMSDTOFactory.getInstance().getConditionalCancelOrderDTO();
            req.getDTOHeader().setSessionKey(sessionKey);
            req.getDTOHeader().setLoginID("TRADER1");
            req.setEnteringUserCode("TRADER1");
            req.setOrderingUserCode("TRADER1");
            req.setVenueCode("NSE");
            req.setInstrumentConditions(1);
            req.setOrderConditions(1);

            Assert.Equal(0, services.placeConditionalCancelOrders(req).getDTOHeader().getErrorCode());

            OrderBookRequest book = OMSDTOFactory.getInstance().getOrderBookRequest();
            book.setEnteringUserCode("TRADER1");
            DataTable rows = Report(book, services.getOrderBook, "Result");
            // The NSE order now shows 7, while the BSE order keeps the open status 3.
            Assert.Equal(new object[] { "7", "3" }, new[] { nse, bse }.Select(t => rows.Rows.Cast<DataRow>().Single(r => (string)r["TransID"] == t.ToString())["Status"]));
        }

        // The IOB's request (OneTouchOrders.ReceiveOTOrder) lists the clients' pending one-touch orders of
        // oms_onetouch.txt, and its Accept (SendAcceptOTOrder) confirms one, which executes at the last price.
        [Fact]
        public void IobListsTheClientsOneTouchOrdersAndAcceptExecutesOne()
        {
            Login("OTDEALER1", "demo123");
            OmsMessagesReguest req = new OmsMessagesReguest();
            req.setUserCode("OTDEALER1");
            // Asks for one-touch orders, which the reply lists as OrderStatusDTOs in its DTO
            // array.
            req.setOneTouchOrder(1);
            req.getDTOHeader().setSessionKey(sessionKey);
            OrderStatusDTO[] pending = ((ReportResponse)services.getOMSMessages(req)).getDtoArray().Cast<OrderStatusDTO>().ToArray();
            // The two pending orders of CLIENT2 come in the order of oms_onetouch.txt.
            Assert.Equal(new[] { "CLIENT2:RELIANCE", "CLIENT2:INFY" }, pending.Select(s => s.getOrderingUserCode() + ":" + s.getSecurityCode()));
            OneTouchRequestDTO accept = OMSDTOFactory.getInstance().getOneTouchRequestDTO();
            accept.getDTOHeader().setSessionKey(sessionKey);
            accept.getDTOHeader().setLoginID("OTDEALER1");
            accept.setTransID(pending[0].getTransID());
            accept.setVenueCode("NSE");
            accept.setOtReplyType((int)OtReplyTypeValue.ACCEPT);
            accept.setUserCode("OTDEALER1");

            // The reply is not checked; the execution happens after the accept, so the trade book
            // is polled below.
            services.placeOneTouchOrder(accept);

            TradeSummaryRequest summary = OMSDTOFactory.getInstance().getTradeSummaryRequest();
            summary.setEnteringUserCode("OTDEALER1");
            DataTable trades = Report(summary, services.getTradeSummary, "TrdSum");
            // Up to 50 polls 100 ms apart, about 5 s in all. The sleep sits in the increment part,
            // so it runs only after a check found no rows.
            for (int i = 0; i < 50 && trades.Rows.Count == 0; i++, Thread.Sleep(100))
                trades = Report(summary, services.getTradeSummary, "TrdSum");
            // The accepted order's trade carries its TransID and fills at the last price 100.
            Assert.Equal(new object[] { pending[0].getTransID().ToString(), "100" }, new[] { "TransID", "Price" }.Select(c => trades.Rows[0][c]));
        }
    }
}

/*
 * Tests that drive the OMS messaging API against a local Rendezvous daemon, with the test
 * answering requests in the order server's place. Each test calls Start to point a fresh API at
 * the daemon, and registers a Responder on a subject that answers every request. A reply carries
 * either a binary DTO in field "D", built by Binary, or report fields built by TextReport. Tests
 * in the "OMS transporter" collection run one at a time because they share the API's static
 * transporter.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Data;
using System.Threading;
using OMSMessagingAPI;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS.Request;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Services;
using OMSMessagingAPI.Util;
using TIBCO.Rendezvous;
using Xunit;

namespace Trading.Tests.Messaging
{
    /// <summary>
    /// Drives OMSAPI/OMSServices over the Rendezvous stand-in and RvDaemon; the test side plays the order server.
    /// </summary>
    [Collection("OMS transporter")]
    public class OMSServiceTests : IDisposable
    {
        /// <summary>
        /// The daemon is built with port 0, and Daemon reads back the port it reports, so the API
        /// and every responder reach this same instance.
        /// </summary>
        private readonly RvDaemon.Daemon daemon = new RvDaemon.Daemon(0);
        private readonly OMSFEDictionary dictionary = OMSFEDictionary.getInstance();
        private string Daemon => "tcp:127.0.0.1:" + daemon.Port;

        /// <summary>
        /// xUnit builds and disposes a class instance per test, so each test gets its own daemon
        /// and stops it afterwards.
        /// </summary>
        public void Dispose() => daemon.Stop();

        /// <summary>
        /// The single timeout covers both request and report waits; the timeout test passes 1 so
        /// its failure comes quickly.
        /// </summary>
        private OMSServices Start(string asReqTopic, long timeout)
        {
            OMSConfig config = new OMSConfig();
            config.setDaemonName(Daemon);
            config.setEncoding(true);
            // Login requests go out on this subject, so a Responder must listen on the same one.
            // Report requests are answered on OMS.RPT.REQ whatever is set here.
            config.setAsReqTopic(asReqTopic);
            config.setTimeout(timeout);
            config.setRptTimeout(timeout);
            OMSAPI api = new OMSAPI();
            api.init(config);
            api.start();
            return api.getOMSServices();
        }

        // A server-side listener on subject that answers each request on its reply inbox.
        private Transport Responder(string subject, Func<Message, Message> answer)
        {
            Transport transport = new NetTransport(null, null, Daemon);
            TIBCO.Rendezvous.Queue queue = new TIBCO.Rendezvous.Queue();
            // The Dispatcher pumps the queue; without it MessageReceived would never be raised for
            // the listener.
            new Dispatcher(queue);
            Listener listener = new Listener(queue, transport, subject, null);
            listener.MessageReceived += (s, e) =>
            {
                Message reply = answer(e.Message);
                // Addressing the reply to the request's ReplySubject sends it to the inbox the
                // waiting caller listens on.
                reply.SendSubject = e.Message.ReplySubject;
                transport.Send(reply);
            };
            // The transport is returned so a test can also publish unsolicited messages, as the
            // order status test does.
            return transport;
        }

        private static Message Binary(OMSDTO dto)
        {
            Message m = new Message();
            // The encoded DTO travels as an Opaque in field "D", the same field the responder
            // casts back to byte[] when decoding requests.
            m.AddField("D", new Opaque { Value = MessageTransformerHelper.encode(dto) }, 0);
            return m;
        }

        private AuthenticationRequestDTO LoginRequest(string password)
        {
            AuthenticationRequestDTO req = new AuthenticationRequestDTO();
            req.getDTOHeader().setLoginID("TRADER1");
            req.setLoginPassword(password);
            req.setChannel((int)OMSMessagingAPI.Messages.FieldType.ChannelValue.FLIP_THICK_TRD);
            return req;
        }

        [Fact]
        public void LoginGetsTheServerReplyWithSessionTopics()
        {
            SHA1Encryption hash = new SHA1Encryption();
            hash.setpassword("secret");
            Responder("TEST.AS.REQ", request =>
            {
                // The decoded map is keyed by numeric field ids, so each lookup goes through the
                // dictionary's getFieldID.
                Hashtable map = new OMSSerializer().decodeToMap((byte[])request.GetField("D").Value);
                AuthenticationResponseDTO res = new AuthenticationResponseDTO();
                res.getDTOHeader().setLoginID((string)map[dictionary.getFieldID("LoginID")]);
                // The request is built with the plain "secret" but must arrive as the
                // SHA1Encryption form of "secret" for ok to hold and the asserted error code to be
                // 0; a mismatch answers 15.
                bool ok = hash.getpassword().Equals(map[dictionary.getFieldID("LoginPassword")]);
                res.getDTOHeader().setErrorCode(ok ? 0 : 15);
                res.getDTOHeader().setSessionKey("S42");
                // Topics are joined by '#'; subscribeToService later subscribes to them, and the
                // next test publishes on the first one.
                res.setSubscribeTopics("OMS.LOGIN.TRADER1#OMS.SESSION.S42");
                return Binary(res);
            });
            OMSServices services = Start("TEST.AS.REQ", 5);

            AuthenticationResponseDTO reply = (AuthenticationResponseDTO)services.login(LoginRequest("secret"));

            Assert.Equal(0, reply.getDTOHeader().getErrorCode());
            Assert.Equal("TRADER1", reply.getDTOHeader().getLoginID());
            Assert.Equal("S42", reply.getDTOHeader().getSessionKey());
            Assert.Equal("OMS.LOGIN.TRADER1#OMS.SESSION.S42", reply.getSubscribeTopics());
        }

        /// <summary>
        /// Received queues DTOs in a BlockingCollection so a test can wait with a timeout, keeps
        /// the last connection status, and ignores the other callbacks.
        /// </summary>
        private class Received : OMSMessageListener
        {
            public readonly BlockingCollection<OMSDTO> Messages = new BlockingCollection<OMSDTO>();
            public bool Status;
            public void OnMessageReceived(OMSDTO omsMessage) => Messages.Add(omsMessage);
            public void OnCRMessageReceived(Hashtable crMap) { }
            public void OnCRREQMessageReceived(Hashtable crMap) { }
            public void OnRmsMessageReceived(OMSDTO rmsMessage) { }
            public void OnAlertMessageReceived(string AlertID) { }
            public void OnStatusReceived(bool status) => Status = status;
            public void OnUpdatedActiveConnection(int id) { }
        }

        [Fact]
        public void OrderStatusPublishedOnTheLoginTopicReachesTheSubscribedListener()
        {
            Transport server = Responder("TEST.AS.REQ", request =>
            {
                AuthenticationResponseDTO res = new AuthenticationResponseDTO();
                res.getDTOHeader().setLoginID("TRADER1");
                res.getDTOHeader().setSessionKey("S42");
                res.setSubscribeTopics("OMS.LOGIN.TRADER1#OMS.SESSION.S42");
                return Binary(res);
            });
            OMSServices services = Start("TEST.AS.REQ", 5);
            services.login(LoginRequest("secret"));
            Received listener = new Received();
            services.registerListener(listener);

            // The subscription uses the topics from the login reply, so login must come first; 1
            // is the success result asserted here.
            Assert.Equal(1, services.subscribeToService());
            OrderStatusDTO status = new OrderStatusDTO();
            status.setTransID(7001);
            status.setOrderStatus(3);
            Message push = Binary(status);
            // Publishing on the login topic, not as a reply, reaches the listener only through the
            // subscription made above.
            push.SendSubject = "OMS.LOGIN.TRADER1";
            server.Send(push);

            OMSDTO received;
            // Waits up to 5000 ms for the API's listener thread to deliver the decoded DTO.
            Assert.True(listener.Messages.TryTake(out received, 5000));
            Assert.Equal(7001, ((OrderStatusDTO)received).getTransID());
            Assert.Equal(3, ((OrderStatusDTO)received).getOrderStatus());
            Assert.True(listener.Status);
            Assert.True(services.GetConnectionStatus());
            // 011's transporter is static: leave no subscription behind for the next test in this process.
            services.unsubscribeFromService();
        }

        [Fact]
        public void LoginWithoutAReplyRaisesRequestTimeout()
        {
            // No responder listens on TEST.AS.NOBODY, so with timeout 1 the login is expected to
            // throw instead of returning.
            OMSServices services = Start("TEST.AS.NOBODY", 1);

            FrontEndException e = Assert.Throws<FrontEndException>(() => services.login(LoginRequest("secret")));

            Assert.Equal(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.REQUEST_TIMEOUT), e.getErrorCode());
        }

        /// <summary>
        /// Fields are keyed by field-id strings. RptResponseMsgType selects how D is read: 1 as
        /// DataSet XML, 2 as delimited text, 3 as numbered encoded DTOs.
        /// </summary>
        private Message TextReport(int format, string body)
        {
            Message m = new Message();
            m.AddField(dictionary.getFieldID("MessageType").ToString(), MessageTypes.getMessageType(MessageType.REPORT_RESPONSE));
            m.AddField(dictionary.getFieldID("RptResponseMsgType").ToString(), format);
            m.AddField(dictionary.getFieldID("ErrorCode").ToString(), 0);
            m.AddField("D", body);
            return m;
        }

        [Fact]
        public void DelimitedTextReportBecomesReportResponse()
        {
            Responder("OMS.RPT.REQ", request => TextReport(2, "2\u0001Q1\u0001ORDERBOOK\rOrderID\u0001Status\u0001Qty\rO1\u00013\u000150\rO2\u00017\u000120"));
            OMSServices services = Start("TEST.AS.REQ", 5);
            OrderBookRequest req = new OrderBookRequest();
            req.setEnteringUserCode("TRADER1");

            ReportResponse reply = (ReportResponse)services.getOrderBook(req);

            DataTable result = reply.getDataset().Tables["Result"];
            Assert.Equal("2", reply.getDataset().Tables["recordCount"].Rows[0]["Rows"]);
            Assert.Equal(2, result.Rows.Count);
            Assert.Equal("O2", result.Rows[1]["OrderID"]);
            Assert.Equal("7", result.Rows[1]["Status"]);
        }

        [Fact]
        public void MissedMessagesReportCarriesEachEncodedDto()
        {
            Responder("OMS.RPT.REQ", request =>
            {
                // The format-3 body stays empty: Num gives the count, and the DTOs sit in fields
                // D0 and D1 with TransIDs 500 and 501.
                Message m = TextReport(3, "");
                m.AddField("Num", 2);
                for (int i = 0; i < 2; i++)
                {
                    OrderStatusDTO status = new OrderStatusDTO();
                    status.setTransID(500 + i);
                    m.AddField("D" + i, new Opaque { Value = MessageTransformerHelper.encode(status) }, 0);
                }
                return m;
            });
            OMSServices services = Start("TEST.AS.REQ", 5);
            OmsMessagesReguest req = new OmsMessagesReguest();
            req.setUserCode("TRADER1");

            OMSDTO[] dtos = ((ReportResponse)services.getOMSMessages(req)).getDtoArray();

            Assert.Equal(2, dtos.Length);
            Assert.Equal(501, ((OrderStatusDTO)dtos[1]).getTransID());
        }

        [Fact]
        public void XmlReportBecomesReportResponse()
        {
            // The Head row ("trades", "0", "1") supplies the reply's error code 0 and record count
            // 1, while the Trades table passes through by name.
            DataSet ds = new DataSet("Report");
            DataTable head = ds.Tables.Add("Head");
            head.Columns.Add("Name");
            head.Columns.Add("Error");
            head.Columns.Add("Count");
            head.Rows.Add("trades", "0", "1");
            DataTable trades = ds.Tables.Add("Trades");
            trades.Columns.Add("TradeID");
            trades.Rows.Add("T9");
            Responder("OMS.RPT.REQ", request => TextReport(1, ds.GetXml()));
            OMSServices services = Start("TEST.AS.REQ", 5);
            TradeSummaryRequest req = new TradeSummaryRequest();
            req.setEnteringUserCode("TRADER1");

            ReportResponse reply = (ReportResponse)services.getTradeSummary(req);

            Assert.Equal(0, reply.getErrorCode());
            Assert.Equal(1, reply.getRecordCount());
            Assert.Equal("T9", reply.getDataset().Tables["Trades"].Rows[0]["TradeID"]);
        }
    }
}

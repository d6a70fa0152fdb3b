/*
 * Drives the credit request screen end to end, with the test answering as the order server. Start
 * brings up an API session on this test's RvDaemon, and Responder answers a subject by sending
 * each reply to the request's reply inbox. LoggedIn fills the MdiTrading statics that CreditReq
 * reads. Screen builds the form with one client and two venues, and the tests reach its private
 * controls through Field, press buttons, then check both what the server side received and what
 * the grids show. The mail test writes .eml files under a temporary XDG_DATA_HOME and restores the
 * variable afterwards.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid.Classic;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Risk.Request;
using OMSMessagingAPI.Messages.Risk.Response;
using OMSMessagingAPI.Services;
using OMSMessagingAPI.Util;
using TIBCO.Rendezvous;
using Xunit;
using Message = TIBCO.Rendezvous.Message;
using Environment = System.Environment;

namespace Trading.Tests.CreditRequest
{
    /// <summary>
    /// 004's credit request screen with the program's CreditReq, over the Rendezvous stand-in and RvDaemon;
    /// the test side plays the order server.
    /// </summary>
    [Collection("OMS transporter")]
    public class CreditRequestScreenTests : IDisposable
    {
        /// <summary>
        /// Port 0 lets the daemon take a free port, and xUnit makes a new instance per test, so
        /// each test has its own daemon.
        /// </summary>
        private readonly RvDaemon.Daemon daemon = new RvDaemon.Daemon(0);
        /// <summary>
        /// The tcp:host:port address that both OMSConfig and NetTransport take.
        /// </summary>
        private string Daemon => "tcp:127.0.0.1:" + daemon.Port;

        public void Dispose() => daemon.Stop();

        /// <summary>
        /// Each call builds a separate API instance on this test's daemon, configured, then
        /// started, and only then asked for its services.
        /// </summary>
        private OMSServices Start()
        {
            OMSConfig config = new OMSConfig();
            config.setDaemonName(Daemon);
            config.setEncoding(true);
            config.setTimeout(5);
            config.setRptTimeout(5);
            OMSAPI api = new OMSAPI();
            api.init(config);
            api.start();
            return api.getOMSServices();
        }

        // The order server's side: answers each request on subject at its reply inbox.
        private void Responder(string subject, Func<Message, Message> answer)
        {
            // The server side has its own transport to the same daemon, and the Dispatcher runs
            // the queue on its own thread, so the handler fires without the test pumping events.
            Transport transport = new NetTransport(null, null, Daemon);
            TIBCO.Rendezvous.Queue queue = new TIBCO.Rendezvous.Queue();
            new Dispatcher(queue);
            Listener listener = new Listener(queue, transport, subject, null);
            listener.MessageReceived += (s, e) =>
            {
                Message reply = answer(e.Message);
                // The caller's request waits on the inbox it named, so the reply must be sent
                // there.
                reply.SendSubject = e.Message.ReplySubject;
                transport.Send(reply);
            };
        }

        /// <summary>
        /// Used for DTO exchanges: the request's opaque field D is decoded into a DTO, answer maps
        /// it to a reply DTO, and that is encoded back into field D of a new message.
        /// </summary>
        private void Responder(string subject, Func<OMSDTO, OMSDTO> answer)
        {
            Responder(subject, (Message request) =>
            {
                Message reply = new Message();
                OMSDTO dto = MessageTransformerHelper.decode((byte[])request.GetField("D").Value);
                reply.AddField("D", new Opaque { Value = MessageTransformerHelper.encode(answer(dto)) }, 0);
                return reply;
            });
        }

        // A report reply in the order server's delimited text form (format 2; fields split by ";" here): a head line,
        // the column names, the rows.
        private static Message Report(params string[] lines)
        {
            // Field IDs come from the shared dictionary, so the reply carries the same numeric
            // keys the client decodes.
            OMSFEDictionary dictionary = OMSFEDictionary.getInstance();
            Message m = new Message();
            m.AddField(dictionary.getFieldID("MessageType").ToString(), MessageTypes.getMessageType(MessageType.REPORT_RESPONSE));
            m.AddField(dictionary.getFieldID("RptResponseMsgType").ToString(), 2);
            m.AddField(dictionary.getFieldID("ErrorCode").ToString(), 0);
            m.AddField("D", string.Join("\r", lines).Replace(';', '\u0001'));
            return m;
        }

        // As the program holds them after login; its CreditReq sends for this user.
        private OMSServices LoggedIn()
        {
            // These statics are process-wide, and the collection attribute keeps tests that share
            // them from running in parallel.
            MdiTrading.ltOMSService = Start();
            MdiTrading.OmsSesssionKey = "S42";
            MdiTrading.loginID = "DEALER1";
            MdiTrading.UserDetails = new UserInfo("DEALER1", "", "", "", "", "Dealer");
            MdiTrading.UserDetails.SetGetRoleID = "50";
            return MdiTrading.ltOMSService;
        }

        /// <summary>
        /// Reflection reaches the designer's private controls by field name, and a misspelt name
        /// yields a null FieldInfo and a NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name) =>
            (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);

        private global::CreditRequest.CreditRequest Screen(OMSServices services, global::CreditRequest.SendCreditReq sender, int role = 50)
        {
            // The one client's code is the one the tests type in, and the venue map gives NSE the
            // ID 1 and BSE the ID 2.
            DataTable clients = new DataTable();
            clients.Columns.Add("USERCODE");
            clients.Columns.Add("NAME");
            clients.Columns.Add("CLIENTTYPE");
            clients.Rows.Add("MU1001", "Client", "1");
            return new global::CreditRequest.CreditRequest(new Dictionary<string, string> { { "NSE", "1" }, { "BSE", "2" } }, "West",
                new List<string> { "MU" }, false, clients, sender, 100000, role,
                new Dictionary<string, string>(), false, "", new Dictionary<string, string>(), "DEALER1", "S42", services);
        }

        [Fact]
        public void CreditRequestAnsweredByTheOrderServerShowsAsPendingInTheRequestsGrid()
        {
            CRRequestDTO sent = null;
            // Keeps the request DTO for the asserts and answers with request ID 77, which the grid
            // then shows.
            Responder("OMS.RSK.REQ", request =>
            {
                sent = (CRRequestDTO)request;
                CRResponseDTO res = new CRResponseDTO();
                res.setReqID(77);
                return res;
            });
            global::CreditRequest.CreditRequest screen = Screen(LoggedIn(), new CreditReq(null));
            screen.Show();
            Field<ComboBox>(screen, "cmbTradecode").Text = "MU1001";
            Field<RichTextBox>(screen, "rtxtNarration").Text = "margin for expiry";
            // An amount of 5000 in row 1 under column "2", the BSE venue's ID.
            Field<C1FlexGridClassic>(screen, "fgcReqEnter").SetData(1, "2", 5000);

            Field<Button>(screen, "btnSave").PerformClick();

            Assert.Equal("MU1001", sent.getOrderingUserCode());
            Assert.Equal("DEALER1", sent.getEnteringUserCode());
            Assert.Equal("S42", sent.getDTOHeader().getSessionKey());
            // The request string is venue,amount with two decimals, each pair ending in '|', so
            // venue 2 and 5000 give "2,5000.00|".
            Assert.Equal("2,5000.00|", sent.getCRRequest());
            // Region is the role ID and the upper-cased region, so 50 and West give "50|WEST".
            Assert.Equal("50|WEST", sent.getRegion());
            C1FlexGridClassic requests = Field<C1FlexGridClassic>(screen, "fgcCreditReq");
            // Data starts at row 2, so the single new request makes the count 3.
            Assert.Equal(3, requests.Rows);
            Assert.Equal("77", requests.GetData(2, "ReqID"));
            Assert.Equal("5000", requests.GetData(2, "RAmtBSE").ToString());
            Assert.Equal("Pending From Risk", requests.GetData(2, "Status"));
            screen.Close();
        }

        // On the venue screen the request type can be changed to RM; the product list it refills stays empty.
        [Fact]
        public void VenueRequestTypeChangesToRM()
        {
            global::CreditRequest.CreditRequest screen = Screen(Start(), new global::CreditRequest.SendCreditReq());
            screen.Show();
            ComboBox type = Field<ComboBox>(screen, "cmbtype");

            type.SelectedItem = "RM";

            Assert.Equal("RM", type.Text);
            // The combo now reads RM, yet the refill has added no products.
            Assert.Empty(Field<ComboBox>(screen, "cmbProductType").Items);
            screen.Close();
        }
        // A request approved on two venues comes back as two report rows: one grid row takes both venues'
        // amounts, and the summary row (negative REQID) gives the balance left of the credit limit.
        [Fact]
        public void CreditReportShowsAnApprovedRequestOnOneRowAndTheBalanceLeft()
        {
            Hashtable asked = null;
            Responder("OMS.RPT.REQ", (Message request) =>
            {
                // The report request's field D decodes to a map keyed by dictionary field IDs,
                // kept for the asserts below.
                asked = new OMSSerializer().decodeToMap((byte[])request.GetField("D").Value);
                // Two rows for request 77 on venues 1 and 2, approved for 3000 and 2000, then the
                // summary row whose approver remarks hold 30000|15000.
                return Report("3;Q1;CREDIT",
                    "REQID;ENTERINGUSERCODE;ORDERINGUSERCODE;REQAMOUNT;APPROVEDAMOUNT;VENUEID;STATUS;APPROVERREMARKS;REQUESTERREMARKS;REGIONID;LOCATIONID;approvalauthority",
                    "77;DEALER1;MU1001;4000;3000;1;3;ok;expiry;WEST;MU;DIRECT",
                    "77;DEALER1;MU1001;2000;2000;2;3;ok;expiry;WEST;MU;DIRECT",
                    "-1;DEALER1;;0;0;0;0;30000|15000;;;;");
            });
            global::CreditRequest.CreditRequest screen = Screen(LoggedIn(), new CreditReq(null));
            screen.Show();
            Field<TextBox>(screen, "txtTradeCode").Text = "MU1001";

            Field<Button>(screen, "btnRefresh").PerformClick();

            OMSFEDictionary dictionary = OMSFEDictionary.getInstance();
            Assert.Equal("MU1001", asked[dictionary.getFieldID("OrderingUserCode")]);
            // The region goes out quoted and upper-cased, so West becomes "'WEST'".
            Assert.Equal("'WEST'", asked[dictionary.getFieldID("Region")]);
            C1FlexGridClassic requests = Field<C1FlexGridClassic>(screen, "fgcCreditReq");
            Assert.Equal(3, requests.Rows);
            Assert.Equal("77", requests.GetData(2, "ReqID"));
            // Venue 1 is NSE and venue 2 is BSE, so each approved amount lands in its own venue's
            // column of the one row, and status 3 shows as Approved.
            Assert.Equal("3000", requests.GetData(2, "AAmtNSE").ToString());
            Assert.Equal("2000", requests.GetData(2, "AAmtBSE").ToString());
            Assert.Equal("Approved", requests.GetData(2, "Status"));
            // 55000 is the 100000 that Screen passes, less the 30000 and 15000 in the summary row.
            Assert.Equal("55000", Field<Label>(screen, "lblBalance").Text);
            screen.Close();
        }

        // The category report asks for the statuses chosen (here the pending ones).
        [Fact]
        public void CategoryReportAsksForTheChosenStatuses()
        {
            Hashtable asked = null;
            Responder("OMS.RPT.REQ", (Message request) =>
            {
                asked = new OMSSerializer().decodeToMap((byte[])request.GetField("D").Value);
                // A head line and column names with no rows, since only the request is checked.
                return Report("0;Q1;CLTYPE", "REQID;STATUS;REGIONID");
            });
            LoggedIn();

            // Called on CreditReq directly rather than through the screen, and the status list
            // goes out unchanged in the CRStatus field.
            new CreditReq(null).GetCLTypeReport("'WEST'", "", "0,8,9", "");

            Assert.Equal("0,8,9", asked[OMSFEDictionary.getInstance().getFieldID("CRStatus")]);
        }

        /// <summary>
        /// Xlib calls made on the display connection that Mono's X11 driver already holds.
        /// </summary>
        [DllImport("libX11")]
        private static extern bool XTranslateCoordinates(IntPtr display, IntPtr src, IntPtr dest, int x, int y, out int destX, out int destY, out IntPtr child);

        [DllImport("libX11")]
        private static extern int XQueryTree(IntPtr display, IntPtr window, out IntPtr root, out IntPtr parent, out IntPtr children, out int count);

        // Under Mono the window under the centre of the Trade Code box, within the request group, is the box's own: the
        // box and the Cheque Bounce box lie over the venue amount grid and are in front of it.
        [Fact]
        public void TradeCodeBoxIsInFrontOfTheAmountGrid()
        {
            global::CreditRequest.CreditRequest screen = Screen(Start(), new global::CreditRequest.SendCreditReq());
            screen.Show();
            ComboBox box = Field<ComboBox>(screen, "cmbTradecode");
            // Mono's XplatUIX11 keeps its display in a private static DisplayHandle, and reading
            // it lets these calls share the form's connection.
            IntPtr display = (IntPtr)Type.GetType("System.Windows.Forms.XplatUIX11, System.Windows.Forms")
                .GetField("DisplayHandle", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

            // The box's centre is translated into the group box's coordinates, and hit receives
            // the group's child window at that point.
            XTranslateCoordinates(display, box.Handle, Field<GroupBox>(screen, "groupBox1").Handle, box.Width / 2, box.Height / 2, out _, out _, out IntPtr hit);
            // The box's parent window in the X tree is what hit must equal when nothing lies over
            // the box.
            XQueryTree(display, box.Handle, out _, out IntPtr boxWindow, out _, out _);

            Assert.Equal(boxWindow, hit);
            screen.Close();
        }

        private static void Mail(string folder, string name, DateTime sent, string from, string subject)
        {
            // Headers, a blank line, then a fixed body, with the "r" format giving the RFC 1123
            // date form.
            File.WriteAllText(Path.Combine(folder, name), "From: " + from + "\nSubject: " + subject + "\nDate: " + sent.ToString("r") + "\n\nPlease raise the limit.\n");
        }

        /// <summary>
        /// Calls Control's protected mouse handlers with a point two pixels inside the cell, so the
        /// grid's own click handling runs without a real pointer.
        /// </summary>
        private static void Click(C1FlexGridClassic grid, int row, int col)
        {
            System.Drawing.Rectangle cell = grid.GetCellRect(row, col);
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, cell.X + 2, cell.Y + 2, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { e });
        }

        // The mail tab (role 31) fills its grid from the inbox by column name, hides the HTML body, leaves the
        // order alone on a header click, and its click handler keeps one ticked mail to attach.
        [Fact]
        public void MailTabListsTheInboxNewestFirstAndAttachesTheOneTickedMail()
        {
            // A fresh folder per run, because the screen reads Outlook/Inbox under XDG_DATA_HOME,
            // which is pointed here.
            string data = Path.Combine(Path.GetTempPath(), "libs6-mail-" + Guid.NewGuid().ToString("N"));
            string inbox = Path.Combine(data, "Outlook", "Inbox");
            Directory.CreateDirectory(inbox);
            // At 20 hours, 1 hour and 3 days old, the 1-hour mail takes row 1, the 20-hour mail
            // row 2, and the 3-day mail is left out, so there are 3 rows.
            Mail(inbox, "a.eml", DateTime.Now.AddHours(-20), "Asha Rao <asha@example.com>", "Limit for MU1001");
            Mail(inbox, "b.eml", DateTime.Now.AddHours(-1), "Ravi Iyer <ravi@example.com>", "Expiry margin");
            Mail(inbox, "c.eml", DateTime.Now.AddDays(-3), "Old Sender <old@example.com>", "Last week");
            // The environment is process-wide, so the old value is restored in finally.
            string saved = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
            try
            {
                global::CreditRequest.CreditRequest screen = Screen(Start(), new global::CreditRequest.SendCreditReq(), 31);
                screen.Show();
                C1FlexGridClassic mails = Field<C1FlexGridClassic>(screen, "cgdmail");
                C1DockingTab tabs = Field<C1DockingTab>(screen, "tabReports");

                tabs.SelectedTab = Field<C1DockingTabPage>(screen, "tpgattatchmail");

                Assert.Equal(3, mails.Rows);
                Assert.Equal("Expiry margin", mails.GetData(1, mails.ColumnCollection["subject"].Index));
                // The from column keeps the display name without the address.
                Assert.Equal("Ravi Iyer", mails.GetData(1, "from"));
                Assert.Equal("Limit for MU1001", mails.GetData(2, "subject"));
                Assert.False(mails.ColumnCollection["html"].Visible);
                // The hidden html column still holds the body text.
                Assert.Contains("Please raise the limit.", (string)mails.GetData(2, "html"));
                // Row 0 is the header, and a click on its subject cell leaves newest-first as it
                // was.
                Click(mails, 0, mails.ColumnCollection["subject"].Index);
                Assert.Equal("Expiry margin", mails.GetData(1, "subject"));

                // Both mails are ticked, then a click in row 2's first column unticks the other,
                // so only row 2's mail is attached.
                mails.SetData(1, "istrue", true);
                mails.SetData(2, "istrue", true);
                Click(mails, 2, 0);
                Field<Button>(screen, "bt_attatch").PerformClick();

                Assert.Equal(false, mails.GetData(1, "istrue"));
                Assert.StartsWith("Mail Date: ", Field<TextBox>(screen, "txt_attatchdetails").Text);
                // The user is the DEALER1 passed to Screen.
                Assert.EndsWith(", Sender: Asha Rao, Subject :Limit for MU1001, User: DEALER1", Field<TextBox>(screen, "txt_attatchdetails").Text);
                screen.Close();
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", saved);
                // Deleting recursively removes the written mails along with the folder.
                Directory.Delete(data, true);
            }
        }
    }
}

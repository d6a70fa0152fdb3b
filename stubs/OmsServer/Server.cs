// Stand-in for the order server (OMS): answers the program's 011 requests over the Rendezvous stand-in and pushes order status.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Order.response;
using OMSMessagingAPI.Util;
using TIBCO.Rendezvous;

namespace OmsServer
{
    public partial class Server
    {
        // Error codes of the program's config\ErrorCodes.txt.
        public const int INVALID_LOGIN = 1501, SESSION_EXPIRED = 1505, OLD_PASSWORD_WRONG = 1507, PASSWORD_REUSED = 1508,
            BAD_TRANS_PASSWORD = 2928, BAD_QTY = 2960, BAD_PRICE = 2961, NO_VENUE = 2962, NO_ORDER = 2963, NOT_OPEN = 2964, BAD_CLIENT = 2965, NO_RECORDS = 6004;
        // Order status values (011 FieldType.OrderStatusValues).
        public const int PEND = 1, CONF = 3, EXE = 4, PEXE = 5, CAN = 7, REJ = 8, SOTR = 11, SAVED = 15, OMS_REJECT = 18;

        private static readonly OMSFEDictionary dict = OMSFEDictionary.getInstance();
        private readonly Transport transport;
        private readonly Store store;
        private readonly Prices prices;
        private readonly string loginTopic, sessionTopic, offlineTopic;
        private readonly object sync = new object();

        /// <param name="daemon">RvDaemon address, e.g. tcp:127.0.0.1:7500</param>
        /// <param name="topics">request subjects to serve (the 011 default topics, or those the program's config names)</param>
        /// <param name="loginTopic">push subject per user, {0} = user ID; sessionTopic: {0} = session key</param>
        /// <param name="offlineTopic">the subject of offline orders: they are kept saved (status 15), not matched</param>
        public Server(string daemon, IEnumerable<string> topics, Store store, Prices prices, string loginTopic, string sessionTopic, string offlineTopic)
        {
            this.offlineTopic = offlineTopic;
            this.store = store;
            this.prices = prices;
            this.loginTopic = loginTopic;
            this.sessionTopic = sessionTopic;
            prices.Changed = PriceChanged;
            transport = new NetTransport(null, null, daemon);
            TIBCO.Rendezvous.Queue queue = new TIBCO.Rendezvous.Queue();
            new Dispatcher(queue);
            foreach (string topic in topics)
                new Listener(queue, transport, topic, null).MessageReceived += (s, e) => OnRequest(e.Message);
        }

        public void Stop() => transport.Destroy();

        private void OnRequest(Message m)
        {
            object d = m.GetField("D")?.Value;
            lock (sync)
            {
                try
                {
                    Message reply = d is byte[] bytes ? Handle(new OMSSerializer().decodeToMap(bytes), m.SendSubject) : OneTouch(m);
                    if (reply != null && m.ReplySubject != null)
                    {
                        reply.SendSubject = m.ReplySubject;
                        transport.Send(reply);
                    }
                    Flush();
                }
                catch (Exception e)
                {
                    pushes.Clear();
                    Console.Error.WriteLine("OmsServer: " + e);
                }
            }
        }

        private Message Handle(Hashtable m, string subject)
        {
            int type = I(m, "MessageType");
            if (type == 2) return Login(m);
            if (type == 8) return ResetPassword(m);
            User u = Who(m);
            if (new[] { 17, 20, 72, 73, 74, 76, 81, 83, 84 }.Contains(type)) return Report(u, m);
            if (u == null)
                return Binary(Reply(type, m), SESSION_EXPIRED);
            switch (type)
            {
                case 4: return Logout(u, m);
                case 6: return ChangePassword(u, m);
                case 10: return NewOrder(u, m, type, subject == offlineTopic);
                case 11: return ModifyOrder(u, m);
                case 12: return CancelOrder(u, m);
                case 87: return ConditionalCancel(u, m);
                case 25: return Rectify(u, m);
                case 21: return Credit(u, m);
                case 57: return ConvertProduct(u, m);
                case 97: return Margin(u, m);
                case 85: return LegOrder(u, m, type);
                case 91: return SmartOrder(u, m);
                default: return Binary(Reply(type, m), 0);
            }
        }

        // The reply DTO for a request type (the 011 pairs; a request type with no pair gets a general message).
        private static readonly Dictionary<int, Type> replies = new Dictionary<int, Type>
        {
            { 2, typeof(AuthenticationResponseDTO) }, { 4, typeof(LogoutResponseDTO) }, { 6, typeof(ChangePasswordResponseDTO) },
            { 8, typeof(ResetPasswordResponseDTO) }, { 94, typeof(UserAcceptanceResponseDTO) }, { 10, typeof(NewOrderResponseDTO) },
            { 11, typeof(ModifyOrderResponseDTO) }, { 12, typeof(CancelOrderResponseDTO) }, { 44, typeof(NestedResponseDTO) },
            { 91, typeof(SmartPlusOrderResponseDTO) }, { 85, typeof(MultiLegOrderResponseDTO) },
            { 57, typeof(ProductTypeConversionResponseDTO) }, { 58, typeof(ProductTypeConversionCancelResponseDTO) },
            { 97, typeof(MarginCalculateResponseDTO) }, { 99, typeof(SquareOffRespDTO) }, { 103, typeof(AlertResponseDTO) },
            { 21, typeof(OMSMessagingAPI.Messages.Risk.Response.CRResponseDTO) },
            { 23, typeof(OMSMessagingAPI.Messages.Risk.Response.CLTypeChangeResponseDTO) },
            { 101, typeof(OMSMessagingAPI.Messages.Risk.Response.ShareResponseDTO) }, { 25, typeof(ClientRectificationResponseDTO) },
            { 87, typeof(ConditionalCancelOrderResponseDTO) }, { 105, typeof(PositionMaintenanceResponseDTO) },
        };

        private static OMSDTO Reply(int requestType, Hashtable m)
        {
            Type t;
            OMSDTO dto = replies.TryGetValue(requestType, out t) ? (OMSDTO)Activator.CreateInstance(t) : new OMSGeneralMessageDTO();
            dto.getDTOHeader().setLoginID(S(m, "LoginID"));
            dto.getDTOHeader().setSessionKey(S(m, "SessionKey") == "" ? null : S(m, "SessionKey"));
            return dto;
        }

        // The user of a request: by its session key, else by its login ID while that user has a session.
        private User Who(Hashtable m)
        {
            User u;
            if (store.Sessions.TryGetValue(S(m, "SessionKey"), out u)) return u;
            string id = S(m, "LoginID");
            return store.Sessions.Values.FirstOrDefault(x => x.ID.Equals(id, StringComparison.OrdinalIgnoreCase));
        }

        private Message Login(Hashtable m)
        {
            AuthenticationResponseDTO res = (AuthenticationResponseDTO)Reply(2, m);
            User u;
            if (!store.Users.TryGetValue(S(m, "LoginID"), out u) || u.Password != S(m, "LoginPassword"))
            {
                if (u != null) store.Logins.Add(new Login { User = u.ID, Status = "Invalid password" });
                return Binary(res, INVALID_LOGIN);
            }
            string key = u.ID + DateTime.Now.ToString("HHmmssfff");
            store.Sessions[key] = u;
            store.Logins.Add(new Login { User = u.ID, SessionKey = key, Status = "Success" });
            res.getDTOHeader().setLoginID(u.ID);
            res.getDTOHeader().setSessionKey(key);
            res.setSubscribeTopics(string.Format(loginTopic, u.ID) + "#" + string.Format(sessionTopic, key));
            res.setServerTime(DateTime.Now);
            res.setUserCode(u.ID);
            res.setUserName(u.UserName);
            res.setRoleName(u.RoleName);
            res.setRoleID(u.RoleID.ToString());
            res.setRegion(u.Region);
            res.setDealerType(u.DealerType);
            res.setVenueCodes(u.Venues);
            res.setAccountIDs(u.Accounts);
            res.setPasswordExpiryDate(u.Expiry);
            res.setParentUserCode(store.Users.Values.FirstOrDefault(d => d.ClientList.Contains(u.ID, StringComparer.OrdinalIgnoreCase))?.ID);
            res.setLastLoginTime(u.LastLogin);
            u.LastLogin = DateTime.Now;
            res.setOrderAllowed(true);
            res.setStatus(true);
            res.setOmsVersion(store.Settings.TryGetValue("OmsVersion", out string version) ? version : null);
            foreach (Order o in PendingOneTouch(u)) Send(Status(o, OTO_NEW_ORDER, null, null), u.ID);
            return Binary(res, 0);
        }

        private Message Logout(User u, Hashtable m)
        {
            store.Sessions.Remove(S(m, "SessionKey"));
            foreach (Login l in store.Logins.Where(l => l.SessionKey == S(m, "SessionKey"))) l.Logout = DateTime.Now;
            return Binary(Reply(4, m), 0);
        }

        private Message ChangePassword(User u, Hashtable m)
        {
            ChangePasswordResponseDTO res = (ChangePasswordResponseDTO)Reply(6, m);
            bool trans = I(m, "RequestType") == 2; // 2: the transaction password, else the login password
            string current = trans ? u.TransPassword : u.Password;
            if (S(m, "OldPassword") != current) return Binary(res, OLD_PASSWORD_WRONG);
            if (S(m, "NewPassword") == current) return Binary(res, PASSWORD_REUSED);
            if (trans) u.TransPassword = S(m, "NewPassword");
            else
            {
                u.Password = S(m, "NewPassword");
                u.Expiry = DateTime.Today.AddDays(90);
            }
            store.SaveUsers();
            res.setChangePasswordStatus("SUCCESS");
            res.setPasswordExpiryDate(u.Expiry);
            return Binary(res, 0);
        }

        // A reset needs the user's date of birth; the password becomes the user ID and has expired.
        private Message ResetPassword(Hashtable m)
        {
            ResetPasswordResponseDTO res = (ResetPasswordResponseDTO)Reply(8, m);
            User u;
            DateTime? dob = F(m, "DOB") as DateTime?;
            res.setUserID(S(m, "UserID"));
            if (!store.Users.TryGetValue(S(m, "UserID"), out u) || dob == null || dob.Value.Date != u.DateOfBirth)
                return Binary(res, INVALID_LOGIN);
            u.Password = Store.Hash(u.ID);
            u.Expiry = DateTime.Today;
            store.SaveUsers();
            res.setResetPasswdReqStatus("SUCCESS");
            return Binary(res, 0);
        }

        // Reports in the format the request names; RptResponseMsgType 3 (missed messages) gives the user's pushes after FromSerialNo,
        // or with OneTouchOrder 1 (the IOB's request) the pending one-touch orders of the user's clients.
        private Message Report(User u, Hashtable m)
        {
            int format = I(m, "RptResponseMsgType") == 0 ? 1 : I(m, "RptResponseMsgType");
            if (u == null) return Reports.Encode(format, new DataSet(), SESSION_EXPIRED, new List<byte[]>());
            if (format == 3)
            {
                List<byte[]> sent;
                store.Pushed.TryGetValue(u.ID, out sent);
                long from = F(m, "FromSerialNo") == null ? 0 : Convert.ToInt64(F(m, "FromSerialNo"));
                if (I(m, "OneTouchOrder") == 1)
                    return Reports.Encode(3, new DataSet(), 0, PendingOneTouch(u).Select(o => MessageTransformerHelper.encode(Status(o, OTO_NEW_ORDER, null, null))).ToList());
                return Reports.Encode(3, new DataSet(), 0, (sent ?? new List<byte[]>()).Skip((int)Math.Max(0, from)).ToList());
            }
            DataSet ds = Reports.Build(store, u, m, prices.Last, prices.Day);
            // An order book with no order is "No records found" in the reply's header, which the program's books show in the
            // status bar and its square-offs (PanicSquareoff.CancelOrder, frmRiskMgntSub: "NO Data") take as nothing to cancel.
            if (I(m, "MethodName") != 1 || S(m, "GeneralReportStr") != "" || ds.Tables[0].Rows.Count > 0)
                return Reports.Encode(format, ds, 0, null);
            Message none = new Message();
            none.AddField("D", new Opaque { Value = new OMSSerializer().encodeToByte(new Hashtable {
                { dict.getFieldID("MessageType"), MessageTypes.getMessageType(MessageType.REPORT_RESPONSE) }, { dict.getFieldID("ErrorCode"), NO_RECORDS } }) }, 0);
            return none;
        }

        public static object F(Hashtable m, string name) => m[dict.getFieldID(name)];
        public static string S(Hashtable m, string name) => Convert.ToString(F(m, name), CultureInfo.InvariantCulture) ?? "";
        public static int I(Hashtable m, string name) => F(m, name) == null ? 0 : Convert.ToInt32(F(m, name), CultureInfo.InvariantCulture);

        // The request's body fields by name (header fields 1-50 left out).
        public static Dictionary<string, object> Body(Hashtable m)
        {
            Dictionary<string, object> fields = new Dictionary<string, object>();
            foreach (DictionaryEntry e in m)
                if ((int)e.Key > 50) fields[dict.getFieldName((int)e.Key)] = e.Value;
            return fields;
        }

        /// <summary>Calls dto.set&lt;name&gt;(value) when the DTO has such a setter and the value converts to its type.</summary>
        public static void Set(object dto, string name, object value)
        {
            if (value == null || value is IList || value is Hashtable) return;
            foreach (MethodInfo mi in dto.GetType().GetMethods().Where(x => x.Name.Equals("set" + name, StringComparison.OrdinalIgnoreCase) && x.GetParameters().Length == 1))
            {
                Type t = mi.GetParameters()[0].ParameterType;
                t = Nullable.GetUnderlyingType(t) ?? t;
                try
                {
                    mi.Invoke(dto, new[] { t.IsInstanceOfType(value) ? value : Convert.ChangeType(value, t, CultureInfo.InvariantCulture) });
                    return;
                }
                catch (Exception) { }
            }
        }

        public static Message Binary(OMSDTO dto, int errorCode)
        {
            dto.getDTOHeader().setErrorCode(errorCode);
            Message reply = new Message();
            reply.AddField("D", new Opaque { Value = MessageTransformerHelper.encode(dto) }, 0);
            return reply;
        }
    }
}

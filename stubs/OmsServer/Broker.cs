// Stand-in for the order server's publishing on the message broker (NMS, stubs/NmsBroker): its order message log,
// the square-off log and RMS warnings of the square-off orders it handles, and the RMS settings requests it answers.
using System;
using System.Collections.Generic;
using Apache.NMS;
using OMSMessagingAPI.Messages.FieldType;

namespace OmsServer
{
    public partial class Server
    {
        // Topics the program subscribes: the order message log (MessageProvider.MessageLogRejection) and the RMS log
        // (frmAutoSquareofflog); the queue of its RMS settings requests.
        public const string MSG_LOG = "OMS.MSG.LOG", SQUAREOFF_LOG = "RMS.SQROFF.MSG", RMS_WARNING = "FLIP.WARN.RMS", RMS_SETTINGS = "RMS.UPD.REQ";
        // MessageLogRejection's FilterType: 1 an order request, 6 an order the order server refused.
        private const int ORDER_REQUEST = 1, OMS_REJECTED_ORDER_REQUEST = 6;
        private ISession broker;
        private long logSerial;
        // The RMS settings (BLOCKAUTOSQROFF, BLOCKEMAIL, BLOCKSMS) as last set, "1" blocked.
        private readonly Dictionary<string, string> RmsSettings = new Dictionary<string, string>();

        /// <summary>Connects to the broker (e.g. tcp://127.0.0.1:61616) and answers the RMS settings requests; without it nothing is published.</summary>
        public void ConnectBroker(string url)
        {
            IConnection connection = new Apache.NMS.ActiveMQ.ConnectionFactory(new Uri(url)).CreateConnection();
            ISession session = connection.CreateSession();
            session.CreateConsumer(session.GetQueue(RMS_SETTINGS)).Listener += m => { lock (sync) RmsSettingsRequest(session, m); };
            connection.Start();
            broker = session;
        }

        /// <summary>
        /// A settings request (MessageType STOPAUTOSQROFF, STOPEMAIL or STOPSMS with its BLOCK... flag "0" or "1") sets the
        /// flag; the reply to its NMSReplyTo carries ErrorCode "0", or "1" for a request it does not know.
        /// </summary>
        private void RmsSettingsRequest(ISession session, IMessage m)
        {
            Dictionary<string, string> flags = new Dictionary<string, string> { { "STOPAUTOSQROFF", "BLOCKAUTOSQROFF" }, { "STOPEMAIL", "BLOCKEMAIL" }, { "STOPSMS", "BLOCKSMS" } };
            string flag, value = null;
            if (flags.TryGetValue(m.Properties.GetString("MessageType") ?? "", out flag))
                value = m.Properties.GetString(flag);
            bool known = value == "0" || value == "1";
            if (known) RmsSettings[flag] = value;
            if (m.NMSReplyTo == null) return;
            IMapMessage reply = session.CreateMapMessage();
            reply.Properties.SetString("ErrorCode", known ? "0" : "1");
            Publish(session, m.NMSReplyTo, reply);
        }

        /// <summary>
        /// An order's new status on the order message log; for a square-off order (Misc3 SQUAREOFF) also RMS warnings that
        /// its positions are being recalculated from its arrival ("Stop") until it is done ("Ready"), and then its line of
        /// the square-off log (blue executed, red cancelled or refused).
        /// </summary>
        private void PublishStatus(Order o, int status, Trade t, string message)
        {
            if (broker == null) return;
            string side = ((BuySellValues)o.I("BuySell")).ToString(), state = ((OrderStatusValues)status).ToString();
            string text = string.Format("{0} {1} {2} {3} {4} @ {5}: {6}{7}", o.S("VenueCode"), side, t != null ? t.Qty : o.Qty, o.S("SecurityCode"),
                o.S("Series"), t != null ? t.Price : o.Market ? (object)"MKT" : o.D("Price"), state, message == null ? "" : " (" + message + ")");
            IMapMessage log = broker.CreateMapMessage();
            Dictionary<string, object> properties = new Dictionary<string, object>
            {
                { "UserCode", o.Client }, { "EUser", o.User }, { "Time", DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss") }, { "Remarks", text },
                { "Price", t != null ? t.Price : o.D("Price") }, { "Quantity", t != null ? t.Qty : o.Qty },
                { "FilterType", status == OMS_REJECT ? OMS_REJECTED_ORDER_REQUEST : ORDER_REQUEST }, { "VenueCode", o.S("VenueCode") },
                { "VenueScripCode", o.S("VenueScripCode") }, { "Channel", o.I("Channel") }, { "SecurityCode", o.S("SecurityCode") },
                { "TransID", o.TransID }, { "BuySell", o.I("BuySell") }, { "InstrumentType", o.S("InstrumentType") },
                { "ProductType", o.I("ProductType") }, { "StrikePrice", o.D("StrikePrice") }, { "Series", o.S("Series") },
                { "Segment", o.I("Segment") }, { "Style", o.S("Style") }, { "CallPut", o.S("CallPut") }, { "SerialNo", ++logSerial },
                { "MessageType", state },
            };
            // MessageLogRejection reads the expiry as dd/MM/yyyy; an order without one sends none.
            object expiry;
            if (o.Fields.TryGetValue("ExpirationDate", out expiry) && expiry is DateTime)
                properties["ExpirationDate"] = ((DateTime)expiry).ToString("dd/MM/yyyy");
            foreach (KeyValuePair<string, object> p in properties)
                SetProperty(log, p.Key, p.Value);
            Publish(broker, broker.GetTopic(MSG_LOG), log);
            if (o.S("Misc3") != "SQUAREOFF") return;
            if (o.Open)
            {
                if (status == PEND) Warning("Stop");
                return;
            }
            // An order refused on arrival was never pending.
            if (status != OMS_REJECT) Warning("Ready");
            IMapMessage line = broker.CreateMapMessage();
            line.Properties.SetString("VenueCode", o.S("VenueCode"));
            line.Properties.SetString("UserCode", o.Client);
            line.Properties.SetString("MSG", "Square-off " + text);
            line.Properties.SetString("colour", status == EXE ? "BLUE" : "RED");
            Publish(broker, broker.GetTopic(SQUAREOFF_LOG), line);
        }

        private void Warning(string text)
        {
            IMapMessage warning = broker.CreateMapMessage();
            warning.Properties.SetString("RMSMsg", text);
            Publish(broker, broker.GetTopic(RMS_WARNING), warning);
        }

        private static void SetProperty(IMapMessage m, string key, object value)
        {
            if (value is int) m.Properties.SetInt(key, (int)value);
            else if (value is long) m.Properties.SetLong(key, (long)value);
            else if (value is double) m.Properties.SetDouble(key, (double)value);
            else m.Properties.SetString(key, (string)value);
        }

        private static void Publish(ISession session, IDestination destination, IMessage message)
        {
            try
            {
                IMessageProducer producer = session.CreateProducer(destination);
                producer.DeliveryMode = MsgDeliveryMode.NonPersistent;
                producer.Send(message);
                producer.Close();
            }
            catch (NMSException e)
            {
                Console.Error.WriteLine("OmsServer: " + e.Message);
            }
        }
    }
}

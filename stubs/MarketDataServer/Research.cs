// Stand-in for the market data server's relay of research messages: the tips the program's Research Messenger publishes on
// the message broker (NMS, stubs/NmsBroker) go out as updates of the market pointer records the program subscribes to.
using System;
using Apache.NMS;

namespace MarketDataServer
{
    public static class Research
    {
        /// <summary>
        /// Subscribes the broker's SERVER.RESPONSE topic (MessageTransporter.MDsActiveMqRequestReplay): a tip whose SEND_SUBJECT
        /// is "0.1" (cash) or "0.2" (commodity) updates the record "1.0." + SEND_SUBJECT (the program's ALERT records CM and
        /// COM) with the tip's text (PASSTOALL) as field 36 and the time as field 22.
        /// </summary>
        public static void Relay(Server server, string brokerUrl)
        {
            IConnection connection = new Apache.NMS.ActiveMQ.ConnectionFactory(new Uri(brokerUrl)).CreateConnection();
            ISession session = connection.CreateSession();
            session.CreateConsumer(session.GetTopic("SERVER.RESPONSE")).Listener += tip =>
            {
                string subject = tip.Properties.GetString("SEND_SUBJECT"), text = tip.Properties.GetString("PASSTOALL");
                if (subject == null || text == null || tip.Properties.GetString("TYPE") != "TIP") return;
                subject = "1.0." + subject;
                server.Publish(subject, "UPD " + subject + " 76=" + subject + "|36=" + Uri.EscapeDataString(text) + "|22=" + DateTime.Now.ToString("HH:mm:ss"));
            };
            connection.Start();
        }
    }
}

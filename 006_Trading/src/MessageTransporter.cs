/*
 * Holds a single lazily created ActiveMQ connection and session through Apache NMS. The first
 * GetInstance access runs the constructor, which connects at once to the URL in
 * MdiTrading.TransactionIP and records the result in b_Connected. The send methods publish map
 * messages to topics or text messages to queues, each with a producer created and closed per call.
 * The subscribe methods attach consumers whose listeners are MessageProvider's static handlers.
 * All of these calls use MDSsession, so they depend on a successful connect.
 */
using System;
using Apache.NMS.ActiveMQ;
using Apache.NMS;
using Trading.Plugin;
using System.Windows.Forms;
using System.Resources;

namespace Trading
{
    public class MessageTransporter
    {
        public ISession MDSsession;
       
        IConnection MDSconnection;
        IConnectionFactory MDSconnectionFactory;
        /// <summary>
        /// Set on the first read of GetInstance and returned on every later read.
        /// </summary>
        static MessageTransporter Instance;
        IMessageConsumer consumer;
        IDestination replyDestination;
       
        /// <summary>
        /// Set to true only after the session is created and the connection started. Any exception
        /// leaves it false, and nothing here retries unless GetMDSAmqConncetion is called again.
        /// </summary>
        public bool b_Connected = false;
        private string strMessageUrl = "";
        /// <summary>
        /// Each subscribe call overwrites this field, so it holds only the most recently created
        /// consumer.
        /// </summary>
        IMessageConsumer listener;

        private MessageTransporter()
        {
            GetMDSAmqConncetion();
        }
              
        public static MessageTransporter GetInstance
        {
            get
            {
                if (Instance == null)
                {
                    Instance = new MessageTransporter();
                }
                return Instance;
            }
        }


        public void GetMDSAmqConncetion()
        {
            try
            {
                  
                strMessageUrl = MdiTrading.TransactionIP;

                if (strMessageUrl.StartsWith("ssl"))
                {
                    setConnectionFactoryName("failover:(" + strMessageUrl + "?Transport.serverName=flipultimate)?timeout=3000");
                }
                else
                {
                    setConnectionFactoryName("failover:(" + strMessageUrl + ")?timeout=3000");
                }

                MDSconnectionFactory = new Apache.NMS.ActiveMQ.ConnectionFactory(new Uri(getConnectionFactoryName()));
                MDSconnection = MDSconnectionFactory.CreateConnection();
                MDSsession = MDSconnection.CreateSession();
                // An NMS connection delivers messages to consumers only after Start, so the
                // subscriptions below depend on this call.
                MDSconnection.Start();

                  b_Connected = true;


            }
            catch (NMSException)
            {
                b_Connected = false;
            }
            catch (System.Exception)
            {
                b_Connected = false;
            }
          }

        
        public void setConnectionFactoryName(String connectionFactoryName)
        {
            this.connectionFactoryName = connectionFactoryName;
        }

        public String getConnectionFactoryName()
        {
            return this.connectionFactoryName;
        }
        private String connectionFactoryName;

        /// <summary>
        /// The message carries everything in properties and has an empty map body. SEND_SUBJECT is
        /// set only for the CASH and COMMODITY markets and is omitted for any other value. Send
        /// errors are swallowed, and the producer is always closed.
        /// </summary>
        public void MDsActiveMqRequestReplay(string topic, string strmessage, string strMarketPointer)
        {
            IMessageProducer producer = null;
            try
            {
                IDestination destination1 = MDSsession.GetTopic(topic);
                producer = MDSsession.CreateProducer(destination1);
                IMapMessage activeMqStreamMessage;
                activeMqStreamMessage = MDSsession.CreateMapMessage();
                producer.DeliveryMode = MsgDeliveryMode.NonPersistent;
                activeMqStreamMessage.Properties.SetString("PASSTOALL", strmessage);
                if (strMarketPointer == "CASH")
                {
                    activeMqStreamMessage.Properties.SetString("SEND_SUBJECT", "0.1");
                }
                else if (strMarketPointer == "COMMODITY")
                {
                    activeMqStreamMessage.Properties.SetString("SEND_SUBJECT", "0.2");
                }
                activeMqStreamMessage.Properties.SetString("TYPE", "TIP");
                // The timestamp is local time formatted with the current culture.
                activeMqStreamMessage.Properties.SetString("TIMESTAMP", Convert.ToString(DateTime.Now));
                producer.Send(activeMqStreamMessage);
            }
            catch
            {
            }
            finally
            {
                if (producer != null)
                {
                    producer.Close();
                }
            }

        }

        /// <summary>
        /// The queue, producer and message are created outside the try, so a failure there,
        /// including a null session, reaches the caller. Only errors from setting the delivery mode
        /// and sending are swallowed.
        /// </summary>
        public void ActiveMqRequestByQueue(string topic, string Msg,int timeout)
        {
            IMessageProducer producer = null;
                IDestination dest = MDSsession.GetQueue(topic);
                producer = MDSsession.CreateProducer(dest);
                IMapMessage requestMessage1 = MDSsession.CreateMapMessage();
                ITextMessage requestMessage = MDSsession.CreateTextMessage();
                requestMessage.Text = Msg.ToString ();
                try
                {
                    producer.DeliveryMode = MsgDeliveryMode.NonPersistent;
                    producer.Send(requestMessage);
                }
                catch(Exception)
                {
                }
                finally
                {
                    if (producer!=null)
                    {
                        producer.Close();
                    }
                }

        }

        
        /// <summary>
        /// Returns true on both the success and the failure path, so the result cannot show whether
        /// the rejection listener was attached.
        /// </summary>
        public bool SubscribeToActiveMqOrderMsgServices(string Subject)
        {
            try
            {
              
                IDestination orderdestination = MDSsession.GetTopic(Subject);
                listener = MDSsession.CreateConsumer(orderdestination);
                listener.Listener += new MessageListener(MessageProvider.MessageLogRejection);

            }
            catch (Exception)
            {
                return true;
            }
            return true;
        }

        /// <summary>
        /// Returns false when the topic or consumer cannot be created.
        /// </summary>
        public bool SubscribeAllOrderMessages(string Subject)
        {
            try
            {
                IDestination orderdestination = MDSsession.GetTopic(Subject);
                listener = MDSsession.CreateConsumer(orderdestination);
                listener.Listener += new MessageListener(MessageProvider.OrderMessageLog);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Uses the same OrderMessageLog handler as SubscribeAllOrderMessages and also returns
        /// false on failure.
        /// </summary>
        public bool SubscribeBPUpdationMessages(string Subject)
        {
            try
            {
                IDestination orderdestination = MDSsession.GetTopic(Subject);
                listener = MDSsession.CreateConsumer(orderdestination);
                listener.Listener += new MessageListener(MessageProvider.OrderMessageLog);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

    }
 
}

/*
 * Connects to a TIBCO Rendezvous daemon, sends requests over it and routes incoming messages to
 * registered OMSMessageListener callbacks. Order matters: init copies names from OMSConfig,
 * connect opens the environment and builds the static NetTransport, and subscribe then creates a
 * queue, a dispatcher and seven listeners on subjects from the topic's query table. Transport,
 * queue, dispatcher, registry, session key and id counter are static and shared. Each receive
 * handler rebuilds an OMSTopic from the message and a fixed label, looks it up in the registry and
 * calls the first listener there; sends stamp each DTO with a session-key-prefixed id.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using TIBCO.Rendezvous;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Util;
using OMSMessagingAPI.Messages.Order.Response;

namespace OMSMessagingAPI.Transport
{
    class FrondEndRVTransporter : Transporter
    {
        public string topic = null;
        /// <summary>
        /// Set once per process from the current time text plus its millisecond value, and replaced
        /// whenever requestReply gets a binary reply whose header has a non-null session key;
        /// GetOrderId uses it as the prefix of every outgoing id.
        /// </summary>
        private static string OmsSesssionKey = DateTime.Now.ToString() + DateTime.Now.Millisecond.ToString();
        private string serviceName = null;
        private string topicConnectionFactoryName = null;
        private string networkName = null;
        private string topicName = null;
        private string daemonName = null;
        /// <summary>
        /// Process-wide counter behind GetOrderId; it starts at 0, so the first id issued ends in
        /// 1, and nothing in this class resets it, not even close.
        /// </summary>
        private static long OrderId;
        public static int TOPIC_DESTINATION = 1;
        private int destinationType;
        private string queueName = null;
        /// <summary>
        /// These seven fields keep the Listener objects from the latest subscribe call; a later
        /// call overwrites them, so earlier listeners are no longer referenced here.
        /// </summary>
        private Listener listener = null;
        private Listener authListener = null;
        private Listener creditListener = null;
        private Listener riskListener = null;

        private Listener rmsListener = null; 
        private Listener generalListener = null;
        private Listener AlertListener = null;
        
        /// <summary>
        /// Every receive handler overwrites this public field with the topic it builds for lookup,
        /// so after a callback it holds the topic of the last message routed, whichever handler
        /// ran.
        /// </summary>
        public OMSTopic omsTopic = null;
        /// <summary>
        /// Transport, queue and dispatcher are static, so a second instance replaces the ones every
        /// other instance is using; the registry is created once and shared.
        /// </summary>
        private static TIBCO.Rendezvous.Transport transport = null;
        private static TIBCO.Rendezvous.Queue queue = null;
        private static Dispatcher dispatcher = null;
        /// <summary>
        /// Maps an OMSTopic to an ArrayList of OMSMessageListener; a lookup with a topic rebuilt in
        /// a handler succeeds only if OMSTopic's Equals and GetHashCode treat it as equal to the
        /// one registered in subscribe.
        /// </summary>
        private static Hashtable subscriberTopicRegistry = null;
        private bool sessionType = false;
        private static string replySubject;
        /// <summary>
        /// Set from OMSConfig.isEncoding in init; OnMessageReceived decodes a binary payload only
        /// when this is true, and otherwise passes an empty Hashtable to mapToDTO.
        /// </summary>
        private bool encode = false;

        public FrondEndRVTransporter()
        {
            // The static registry is created once and shared by every instance.
            if (subscriberTopicRegistry == null)
                subscriberTopicRegistry = new Hashtable();
        }

        /// <summary>
        /// Must run before connect, which reads the names stored here. Only a RendezvousException
        /// is wrapped as FrontEndException, with its message appended straight after the prefix;
        /// other exceptions from OMSConfig propagate unchanged.
        /// </summary>
        public void init(OMSConfig omsConfig)
        {
            try
            {
                serviceName = omsConfig.getServiceName();
                networkName = omsConfig.getNetworkName();
                daemonName = omsConfig.getDaemonName();
                encode = omsConfig.isEncoding();
                   
                // When the secured-daemon setting is 1, the daemon certificate and user
                // credentials are placed on SDContext before connect creates any transport.
                if (omsConfig.getSecuredDaemon() == 1)
                {
                    SDContext.SetDaemonCertificate((string)null, (string)null);
                    SDContext.SetUserNameWithPassword("<username>", "<password>");
                }
            }
            catch (RendezvousException rendezvousException)
            {
                throw new FrontEndException("init Method Error" + rendezvousException.Message);
            }
        }

        public void connect()
        {
            try
            {
                // Opens the Rendezvous environment and assigns the static transport, so every
                // instance now sends through this one; isConnected returns true from here on.
                TIBCO.Rendezvous.Environment.Open();           
                transport = new NetTransport(serviceName, networkName, daemonName);
            }
            catch (RendezvousException rendezvousException)
            {
                throw new FrontEndException("Connect Method Error" + rendezvousException.Message);
            }
        }

        /// <summary>
        /// Builds a throwaway transport from the given config to check that one can be created,
        /// leaving the static transport and instance fields untouched; the finally block destroys
        /// it whenever it was created, and a creation failure surfaces as FrontEndException.
        /// </summary>
        public void TestConnection(OMSConfig config)
        {
            TIBCO.Rendezvous.Transport testTransport=null;
            try
            {
                if (config.getSecuredDaemon() == 1)
                {
                    SDContext.SetDaemonCertificate((string)null, (string)null);
                    SDContext.SetUserNameWithPassword("<username>", "<password>");
                }
                TIBCO.Rendezvous.Environment.Open();
                testTransport = new NetTransport(config.getServiceName(), config.getNetworkName(), config.getDaemonName());

            }
            catch (RendezvousException rendezvousException)
            {
                throw new FrontEndException("TestConnect Method Error" + rendezvousException.Message);
            }
            finally
            {
                if (testTransport != null)
                {
                    testTransport.Destroy();
                }
            }

        }

        public void publish(string topicName, OMSDTO omsDTO)
        {
        }

        public void OnAlertMessageReceived(object listener, MessageReceivedEventArgs messageReceivedEventArgs)
        {
            TIBCO.Rendezvous.Message message = messageReceivedEventArgs.Message;

            // The subject is rebuilt from the USERCODE field, so USERCODE U1 gives
            // FLIP.ALERTMSG.U1, paired with the ALERT label; only the first listener in the
            // matched list is called, with the SerialNo field. If nothing is registered under that
            // topic, the indexer returns null and the call fails with no catch in this handler.
            string subject = "FLIP.ALERTMSG." + (string)message.GetField("USERCODE");

            omsTopic = new OMSTopic(subject);
            omsTopic.setLoginID("ALERT");

            ArrayList omsMessageListenerList = (ArrayList)subscriberTopicRegistry[omsTopic];
            OMSMessageListener omsMessageListener = (OMSMessageListener)omsMessageListenerList[0];
            omsMessageListener.OnAlertMessageReceived((string)message.GetField("SerialNo"));
        }


        /// <summary>
        /// Needs connect first, since every Listener uses the static transport. Reads seven
        /// subjects from omsTopic's query table under LoginID, SessionKey, UserCode, CREDITRQST,
        /// Rms, General and ALERT; a missing key makes ToString fail before any listener is made.
        /// The passed omsTopic and authTopic are changed in place with new names and labels.
        /// </summary>
        public int subscribe(OMSTopic omsTopic, OMSTopic authTopic, OMSMessageListener omsMessageListener)
        {
            try
            {
                Hashtable ht = omsTopic.getQuery();
                // Each call creates a fresh static queue and a Dispatcher that services it,
                // replacing those from any earlier call; all seven listeners below share this
                // queue.
                queue = new TIBCO.Rendezvous.Queue();
                dispatcher = new Dispatcher(queue);

                string loginTopic = ht["LoginID"].ToString();
                omsTopic.setTopicName(loginTopic);
                // The labels loginid, auth, risk, CREDIT, Rms, General and ALERT set here are the
                // same fixed labels the handlers use when rebuilding topics, so changing one on
                // either side breaks routing for that subject.
                omsTopic.setLoginID("loginid");


                string authTopicval = ht["SessionKey"].ToString();
                authTopic.setTopicName(authTopicval);
                authTopic.setLoginID("auth");

                string riskTopic = ht["UserCode"].ToString();
                OMSTopic RiskTopicName = new OMSTopic(riskTopic);
                RiskTopicName.setTopicName(riskTopic);
                RiskTopicName.setLoginID("risk");


                String creditTopic = ht["CREDITRQST"].ToString();
                OMSTopic CreditTopicName = new OMSTopic(creditTopic);
                CreditTopicName.setTopicName(creditTopic);
                CreditTopicName.setLoginID("CREDIT");

                String rmsTopic = ht["Rms"].ToString();
                OMSTopic rmsTopicName = new OMSTopic(rmsTopic);
                rmsTopicName.setTopicName(rmsTopic);
                rmsTopicName.setLoginID("Rms");


                String commonTopic = ht["General"].ToString();
                OMSTopic commonTopicName = new OMSTopic(commonTopic);
                commonTopicName.setTopicName(commonTopic);
                commonTopicName.setLoginID("General");

                String alertTopic = ht["ALERT"].ToString();
                OMSTopic alertTopicName = new OMSTopic(alertTopic);
                alertTopicName.setTopicName(alertTopic);
                alertTopicName.setLoginID("ALERT");

              
                try
                {
                    // Each subject gets a Listener on the shared queue and transport, and the
                    // caller's listener is appended to the registry list for its topic, with the
                    // list created on first use.
                    listener = new Listener(queue, transport, loginTopic, null);
                    listener.MessageReceived += new MessageReceivedEventHandler(OnMessageReceived);
                    ArrayList omsMessageListenerList;
                    if (subscriberTopicRegistry.ContainsKey(omsTopic.getTopicName()))
                    {
                        ((ArrayList)subscriberTopicRegistry[omsTopic]).Add(omsMessageListener);
                    }
                    else
                    {
                        omsMessageListenerList = new ArrayList();
                        omsMessageListenerList.Add(omsMessageListener);
                        subscriberTopicRegistry.Add(omsTopic, omsMessageListenerList);
                    }


                    authListener = new Listener(queue, transport, authTopicval, null);
                    authListener.MessageReceived += new MessageReceivedEventHandler(OnMessageReceived);
                    if (subscriberTopicRegistry.ContainsKey(authTopic.getTopicName()))
                    {
                        ((ArrayList)subscriberTopicRegistry[authTopic]).Add(omsMessageListener);
                    }
                    else
                    {
                        omsMessageListenerList = new ArrayList();
                        omsMessageListenerList.Add(omsMessageListener);
                        subscriberTopicRegistry.Add(authTopic, omsMessageListenerList);
                    }


                    // The credit subject is wired to OnCRMessageReceived rather than
                    // OnMessageReceived; that handler reads the msgType field instead of field D.
                    creditListener = new Listener(queue, transport,creditTopic, null);
                    creditListener.MessageReceived += new MessageReceivedEventHandler(OnCRMessageReceived);
                    if (subscriberTopicRegistry.ContainsKey(CreditTopicName.getTopicName()))
                    {
                        ((ArrayList)subscriberTopicRegistry[CreditTopicName]).Add(omsMessageListener);
                    }
                    else
                    {
                        omsMessageListenerList = new ArrayList();
                        omsMessageListenerList.Add(omsMessageListener);
                        subscriberTopicRegistry.Add(CreditTopicName, omsMessageListenerList);
                    }

                    riskListener = new Listener(queue, transport, riskTopic, null);
                    riskListener.MessageReceived += new MessageReceivedEventHandler(OnMessageReceived);
                    if (subscriberTopicRegistry.ContainsKey(RiskTopicName.getTopicName()))
                    {
                        ((ArrayList)subscriberTopicRegistry[RiskTopicName]).Add(omsMessageListener);
                    }
                    else
                    {
                        omsMessageListenerList = new ArrayList();
                        omsMessageListenerList.Add(omsMessageListener);
                        subscriberTopicRegistry.Add(RiskTopicName, omsMessageListenerList);
                    }

                    rmsListener = new Listener(queue, transport, rmsTopic, null);
                    rmsListener.MessageReceived += new MessageReceivedEventHandler(OnMessageReceived);
                    if (subscriberTopicRegistry.ContainsKey(rmsTopicName.getTopicName()))
                    {
                        ((ArrayList)subscriberTopicRegistry[rmsTopicName]).Add(omsMessageListener);
                    }
                    else
                    {
                        omsMessageListenerList = new ArrayList();
                        omsMessageListenerList.Add(omsMessageListener);
                        subscriberTopicRegistry.Add(rmsTopicName, omsMessageListenerList);
                    }

                    generalListener = new Listener(queue, transport, commonTopic, null);
                    generalListener.MessageReceived += new MessageReceivedEventHandler(OnMessageReceived);
                    if (subscriberTopicRegistry.ContainsKey(commonTopicName.getTopicName()))
                    {
                        ((ArrayList)subscriberTopicRegistry[commonTopicName]).Add(omsMessageListener);
                    }
                    else
                    {
                        omsMessageListenerList = new ArrayList();
                        omsMessageListenerList.Add(omsMessageListener);
                        subscriberTopicRegistry.Add(commonTopicName, omsMessageListenerList);
                    }


                    // The alert subject goes to OnAlertMessageReceived, which passes only a serial
                    // number to the listener.
                    AlertListener = new Listener(queue, transport, alertTopic,null);
                    AlertListener.MessageReceived += new MessageReceivedEventHandler(OnAlertMessageReceived);
                    if (subscriberTopicRegistry.ContainsKey(alertTopicName.getTopicName()))
                    {
                        ((ArrayList)subscriberTopicRegistry[alertTopicName]).Add(omsMessageListener);
                    }
                    else
                    {
                        omsMessageListenerList = new ArrayList();
                        omsMessageListenerList.Add(omsMessageListener);
                        subscriberTopicRegistry.Add(alertTopicName, omsMessageListenerList);
                    }
                    // Status true is reported and 1 returned only after all seven listeners and
                    // registrations succeed; any earlier failure skips both.
                    omsMessageListener.OnStatusReceived(true);
                    return 1;
                }
                catch (RendezvousException rendezvousException)
                {
                    throw new FrontEndException("Subscription Method Error" + rendezvousException.Message);
                }
            }
            catch (Exception exception)
            {
                // This outer catch also catches the FrontEndException thrown by the inner catch,
                // so a Rendezvous failure reaches the caller with the prefix applied twice.
                throw new FrontEndException("Subscription Method Error" + exception.Message);
            }

        }

        /// <summary>
        /// Returns 0 when the topic has no registry entry. Otherwise it scans the list for the
        /// listener by reference, leaving consumerNo at its index, at the last index when no
        /// element matches, or at -1 for an empty list, then clears the entire shared registry,
        /// dropping every topic and listener of all instances, and returns 1.
        /// </summary>
        public int unSubscribe(OMSTopic omsTopic, OMSMessageListener omsMessageListener)
        {
            try
            {
                if (subscriberTopicRegistry.ContainsKey(omsTopic))
                {
                    ArrayList consumerList = (ArrayList)subscriberTopicRegistry[omsTopic];
                    int consumerNo = -1;
                    foreach (OMSMessageListener omsMessageConsumer in consumerList)
                    {
                        consumerNo++;
                        if (omsMessageConsumer == omsMessageListener)
                        {
                            break;
                        }
                    }
                    consumerList.Remove(consumerNo);
                    subscriberTopicRegistry.Clear();
                    return 1;
                }
                return 0;
            }
            catch (Exception exception)
            {
                throw new FrontEndException("unSubscribe Method Error" + exception.Message);
            }


        }

        #region  onCreditMessageReceived


        public void OnCRMessageReceived(object listener, MessageReceivedEventArgs messageReceivedEventArgs)
        {
            try
            {
                JMSMessageOMSDTOMapper jmsMessageMapper = JMSMessageOMSDTOMapper.getInstance();
                TIBCO.Rendezvous.Message message = messageReceivedEventArgs.Message;
                OMSFEDictionary config = OMSFEDictionary.getInstance();

                // msgType is compared after every NUL character is removed, so CREDIT_REQUEST
                // padded with NULs still matches; any other type is ignored without calling a
                // listener.
                string msgtype =(string) message.GetField("msgType");
                msgtype = msgtype.Replace("\0", "");
                if (msgtype.Equals("CREDIT_REQUEST"))
                {
                    System.Collections.Hashtable creditResponse = jmsMessageMapper.getCRREQResponse(message);
                    // The topic is OMS.CRD.REQ joined directly to the RMSHCODE value, with the
                    // CREDIT label, and only the first listener in its list receives the mapped
                    // credit table; a lookup miss or mapping error is rethrown as
                    // FrontEndException on the dispatcher thread.
                    omsTopic = new OMSTopic("OMS.CRD.REQ"+ message.GetField("RMSHCODE").Value.ToString());

                    omsTopic.setLoginID("CREDIT");

                    ArrayList omsMessageListenerList = (ArrayList)subscriberTopicRegistry[omsTopic];
                    OMSMessageListener omsMessageListener = (OMSMessageListener)omsMessageListenerList[0];
                    omsMessageListener.OnCRREQMessageReceived(creditResponse);
                }
            }
            catch (Exception exception)
            {
                throw new FrontEndException("OnCRMessageReceived Error" + exception.Message);
            }
           
        }

        #endregion
        public void OnMessageReceived(object listener, MessageReceivedEventArgs messageReceivedEventArgs)
        {
            Hashtable respHash;
            try
            {

                TIBCO.Rendezvous.Message message = messageReceivedEventArgs.Message;
                OMSFEDictionary config = OMSFEDictionary.getInstance(); 
                // The runtime type of field D picks the path: a String value goes to
                // JMSMessageOMSDTOMapper, and anything else is cast to a byte array and mapped
                // through OMSSerializer and OMSMessageMapper.
                if (message.GetField("D").Value.GetType().Name == "String")
                {
                    JMSMessageOMSDTOMapper jmsMessageMapper = JMSMessageOMSDTOMapper.getInstance();
                    // NULs become spaces and trailing spaces are trimmed before comparing, so a 1
                    // padded with NULs still equals 1; that code goes to the General topic under
                    // the fixed subject FLIP.COMMON.MSG, found only if subscribe registered the
                    // General subject under exactly that name.
                    if (((string)message.GetField("D").Value).Replace('\0', ' ').TrimEnd().Equals("1"))
                    {
                        OMSDTO omsDTO = jmsMessageMapper.GetGeneralMessage(message);
                        omsTopic = new OMSTopic("FLIP.COMMON.MSG");
                        omsTopic.setLoginID("General");
                        ArrayList omsMessageListenerList = (ArrayList)subscriberTopicRegistry[omsTopic];
                        OMSMessageListener omsMessageListener = (OMSMessageListener)omsMessageListenerList[0];
                        omsMessageListener.OnMessageReceived(omsDTO);
                    }
                    else
                    {
                        // The same cleanup applies here: 21 followed by two NULs becomes 21 and
                        // goes through getCRResponse, while any other code goes through
                        // getHNIResponse; either table is sent to the risk topic built from
                        // OMS.SURV.RES plus its EnteringUserCode entry.
                        if (((string)message.GetField("D").Value).Replace('\0', ' ').TrimEnd().Equals("21"))

                            respHash = jmsMessageMapper.getCRResponse(message);
                        else

                            respHash = jmsMessageMapper.getHNIResponse(message);
                        omsTopic = new OMSTopic("OMS.SURV.RES" + respHash["EnteringUserCode"].ToString());
                        omsTopic.setLoginID("risk");

                        ArrayList omsMessageListenerList = (ArrayList)subscriberTopicRegistry[omsTopic];
                        OMSMessageListener omsMessageListener = (OMSMessageListener)omsMessageListenerList[0];
                        omsMessageListener.OnCRMessageReceived(respHash);
                    }
                }
                else
                {
                    OMSSerializer omsSerializer = new OMSSerializer();
                    OMSMessageMapper omsMessageMapper = new OMSMessageMapper();

                    byte[] doc = new byte[((byte[])message.GetField("D").Value).Length];
                    Hashtable extendedFields = new Hashtable();
                    doc = (byte[])message.GetField("D").Value;
                    // With encode false the payload bytes are not read, and mapToDTO receives the
                    // empty table created above.
                    if (encode)
                    {
                        extendedFields = omsSerializer.decodeToMap(doc);
                    }
                    OMSDTO omsDTO = omsMessageMapper.mapToDTO(extendedFields);
                    string subject = message.SendSubject;
                    // Subjects containing OMS.WARN.RMS go to the Rms listener; every other binary
                    // message is delivered only if its subject is registered under the loginid
                    // label, the only branch here that checks before looking up, so unmatched
                    // messages are dropped without error.
                    if (subject.Contains("OMS.WARN.RMS"))
                    {
                        omsTopic = new OMSTopic(subject);
                        omsTopic.setLoginID("Rms");
                        ArrayList omsMessageListenerList = (ArrayList)subscriberTopicRegistry[omsTopic];
                        OMSMessageListener omsMessageListener = (OMSMessageListener)omsMessageListenerList[0];
                        omsMessageListener.OnRmsMessageReceived(omsDTO);
                    }
                    else
                    {

                        omsTopic = new OMSTopic(subject);
                        omsTopic.setLoginID("loginid");
                        if (subscriberTopicRegistry.ContainsKey(omsTopic))
                        {
                            ArrayList omsMessageListenerList = (ArrayList)subscriberTopicRegistry[omsTopic];
                            OMSMessageListener omsMessageListener = (OMSMessageListener)omsMessageListenerList[0];
                            omsMessageListener.OnMessageReceived(omsDTO);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                throw new FrontEndException("OnMessageReceived Error" + exception.Message);
            }
        }

        /// <summary>
        /// Sends msg on the given subject, overwriting the caller's SendSubject, and returns the
        /// reply as SendRequest gives it; unlike the OMSDTO overload, a timeout is not turned into
        /// an exception here, and only RendezvousException is wrapped.
        /// </summary>
        public Message requestReply(string topicName, Message msg, long timeoutInSeconds)
        {
            try
            {
                msg.SendSubject = topicName;
                msg = transport.SendRequest(msg, (double)timeoutInSeconds);
                return msg;
            }
            catch (RendezvousException rendezvousException)
            {
                throw new FrontEndException("requestReply Error" + rendezvousException.Message);
            }
        }

        public OMSDTO requestReply(OMSTopic omsTopic, OMSDTO omsDTO, long timeoutInSeconds)
        {
            try
            {
                Message msg = new Message();
                // A fresh id from GetOrderId is stamped before encoding, so every request carries
                // a distinct LmUniqueID; the encoded bytes travel as an Opaque field named D, the
                // field the receive path inspects.
                omsDTO.setLmUniqueID(GetOrderId());
                string subject = omsTopic.getTopicName();

                msg.SendSubject = subject;
                byte[] val1 = MessageTransformerHelper.encode(omsDTO);
                Opaque opaque = new Opaque();
                opaque.Value = val1;
                msg.AddField("D", opaque, 0);
                Message response = (Message)transport.SendRequest(msg, (double)timeoutInSeconds);
                // A null reply is how SendRequest reports a timeout; it is raised as
                // REQUEST_TIMEOUT and reaches the caller with that code.
                if (response == null)
                {
                    throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.REQUEST_TIMEOUT), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "No Message Received");
                }
                // A String D reply is mapped by JMSMessageOMSDTOMapper; a binary reply is decoded,
                // and a non-null session key in its header replaces OmsSesssionKey, changing the
                // prefix of every id issued afterwards.
                if (response.GetField("D").Value.GetType().Name == "String")
                {
                    JMSMessageOMSDTOMapper jmsMessageMapper = JMSMessageOMSDTOMapper.getInstance();
                    return jmsMessageMapper.getOMSDTO(response);
                }
                else
                {
                    OMSDTO resOmsDTO = MessageTransformerHelper.decode(response);
                    if (resOmsDTO.getDTOHeader().getSessionKey() != null)
                    {
                        OmsSesssionKey = resOmsDTO.getDTOHeader().getSessionKey();
                    }
                    return resOmsDTO;
                }
            }
            catch (FrontEndException)
            {
                throw;
            }
            catch (Exception exception)
            {
                throw new FrontEndException("requestReply Error" + exception.Message);
            }
        }

        /// <summary>
        /// Send without waiting for a reply: stamps a new id, lets JMSMessageOMSDTOMapper write the
        /// DTO into the message instead of an Opaque D field, and sends; any failure, including a
        /// null transport before connect or after close, becomes FrontEndException.
        /// </summary>
        public void request(OMSTopic omsTopic, OMSDTO omsDTO)
        {
            try
            {
                Message msg = new Message();
                omsDTO.setLmUniqueID(GetOrderId());
                string subject = omsTopic.getTopicName();
                msg.SendSubject = subject;

                JMSMessageOMSDTOMapper jmsMessageMapper = JMSMessageOMSDTOMapper.getInstance();
                jmsMessageMapper.getMessage(omsDTO, msg);
                transport.Send(msg);
            }
            catch (Exception exception)
            {
                throw new FrontEndException("request Error" + exception.Message);
            }
        }

        /// <summary>
        /// Sends a caller-built message unchanged apart from its subject; only RendezvousException
        /// is wrapped, so a null transport surfaces as NullReferenceException.
        /// </summary>
        public void request(string topicName, Message msg)
        {
            try
            {
                msg.SendSubject = topicName;
                transport.Send(msg);
            }
            catch (RendezvousException rendezvousException)
            {
                throw new FrontEndException("request Error" + rendezvousException.Message);
            }
        }

        /// <summary>
        /// Only checks the static field, so it is true from connect until close; it does not
        /// contact the daemon.
        /// </summary>
        public bool isConnected()
        {
            return transport != null;
        }

        /// <summary>
        /// Clears the shared registry and nulls the transport before closing the environment, so
        /// isConnected is false even if Environment.Close then throws.
        /// </summary>
        public void close()
        {
            subscriberTopicRegistry.Clear();
            transport = null;
            try
            {
                TIBCO.Rendezvous.Environment.Close();
            }
            catch (Exception exception)
            {
                throw new FrontEndException("close Method Error" + exception.Message);
            }
        }

        /// <summary>
        /// Only clears the shared registry, which affects every instance; transport and environment
        /// stay as they are.
        /// </summary>
        public void Dispose()
        {
            try
            {
                subscriberTopicRegistry.Clear();
            }
            catch (Exception exception)
            {
                throw new FrontEndException("Dispose Method Error" + exception.Message);
            }
        }

        /// <summary>
        /// Interlocked.Increment makes ids distinct across threads; with key K and the counter at
        /// 41, the next call returns K42. The counter wraps to Int64.MinValue after Int64.MaxValue.
        /// </summary>
        private string GetOrderId()
        {
            long id = System.Threading.Interlocked.Increment(ref OrderId);
            return OmsSesssionKey + id;
        }

    }
}

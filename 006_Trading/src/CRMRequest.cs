/*
 * Opens a TIBCO Rendezvous network transport to a server chosen from the connection settings, then
 * creates listeners that pass messages on a given subject to handlers on the MDI form.
 * CreateCRMConnection must succeed first, because both subscribe methods hand CRMTransport to the
 * new listener, and b_CRMConnection records whether it did. Each subscribe call replaces the
 * shared gqQueue, gdDispatcher and CRMListener fields, so these fields hold only the most recent
 * subscription.
 */
using System; 
using System.Windows.Forms;
using System.Collections.Generic;
using TIBCO.Rendezvous;
using Trading;

namespace Trading
{
    public class CRMRequest
    {
        
        public Queue gqQueue;                      
        public Dispatcher gdDispatcher;
        public Listener CRMListener;
        public Transport CRMTransport;
        public bool b_CRMConnection;
        MdiTrading m_frmMdi;
        public CRMRequest(MdiTrading frmMdi)
        {
            m_frmMdi = frmMdi;
        }
        public void CreateCRMConnection()
        {
            try
            {
                string sCRMServer = "";
                // A "SecondaryIP" entry in popups switches to the secondary transaction server;
                // otherwise the primary one is used.
                if (MdiTrading.m_ConnSettingsReader.popups.Contains("SecondaryIP"))
                {
                    sCRMServer = MdiTrading.m_ConnSettingsReader.GetSecondaryTransactionServer();
                }
                else
                {
                    sCRMServer = MdiTrading.m_ConnSettingsReader.GetTransactionServer();
                }
                string sLocalAddr=null, sRemoteAddr=null;
                string sDaemonAddr =null;

                string[] addr = null;
                // The server string is read as three '-'-separated parts: daemon, then local, then
                // remote address. For example "a-b-c" gives daemon "a", local "b", remote "c".
                // With fewer than three parts the indexing throws, the catch below logs it and
                // b_CRMConnection stays false.
                addr = sCRMServer.Split('-');
                sDaemonAddr = addr[0];
                sLocalAddr = addr[1];
                sRemoteAddr = addr[2];

                // An "ssl" prefix sets daemon certificate and credentials, which must happen
                // before Environment.Open.
                if (sCRMServer.StartsWith("ssl"))
                {
                    TIBCO.Rendezvous.SDContext.SetDaemonCertificate(null, null);
                    TIBCO.Rendezvous.SDContext.SetUserNameWithPassword("<username>", "<password>"); 
                }
                TIBCO.Rendezvous.Environment.Open();

                // An existing transport is kept, so calling this again does not create a second
                // one, though Environment.Open still runs each time.
                if (CRMTransport == null)
                {
                    CRMTransport = new NetTransport(sLocalAddr, sRemoteAddr, sDaemonAddr);                                    
                }
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "CreateCRMConnection successful:");
                b_CRMConnection = true;
            }
            catch (Exception ex)
            {
                b_CRMConnection = false;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in CRMConnect :" + ex.ToString());
            }
        }
        public bool SubscribeToCRMService(string Subject)
        {
            try
            {
                // Create the Rendezvous client queue...
                gqQueue = new TIBCO.Rendezvous.Queue();
                
                // The dispatcher pulls events from the queue on its own thread, so the form
                // handlers run off the UI thread.
                gdDispatcher = new TIBCO.Rendezvous.Dispatcher(gqQueue);
                try
                {
                    // CRMTransport is set only by CreateCRMConnection; this line depends on that
                    // call having succeeded.
                    CRMListener = new TIBCO.Rendezvous.Listener(gqQueue, CRMTransport, Subject, null);     
                    CRMListener.MessageReceived += new TIBCO.Rendezvous.MessageReceivedEventHandler(m_frmMdi.CRMListener_MessageReceived);
                    
                    
                    return true;
                }
                catch (TIBCO.Rendezvous.RendezvousException e)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "SubscribeToCRMService :" + e.ToString());

                    // The rethrow reaches the outer catch, which logs again and returns false, so
                    // callers only ever see a boolean.
                    throw e;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "SubscribeToCRMService   " + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same steps as SubscribeToCRMService but routed to SRListener_MessageReceived,
        /// overwriting the same queue, dispatcher and listener fields.
        /// </summary>
        public bool SubscribeToSRMessage(string Subject)
        {
            try
            {
                // Create the Rendezvous client queue...
                gqQueue = new TIBCO.Rendezvous.Queue();
                gdDispatcher = new TIBCO.Rendezvous.Dispatcher(gqQueue);
                try
                {

                    CRMListener = new TIBCO.Rendezvous.Listener(gqQueue, CRMTransport, Subject, null);
                    CRMListener.MessageReceived += new TIBCO.Rendezvous.MessageReceivedEventHandler(m_frmMdi.SRListener_MessageReceived);
                    return true;
                }
                catch (TIBCO.Rendezvous.RendezvousException e)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Share Request Message :" + e.ToString());

                    throw e;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Share Request Message   " + ex.ToString());
                return false;
            }
        }
    }
}

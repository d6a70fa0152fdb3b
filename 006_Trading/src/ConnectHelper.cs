/*
 * Builds and opens a market data session through the FEAPI SessionManager. InitMDS_API reads
 * connection details from MdiTrading.m_ConnSettingsReader, probes either the primary or the
 * secondary server with testMDSConnection, and passes the chosen server to
 * ConnectAndSubscribe.initSession. initSession configures an FEAPI.Config, creates the session and
 * registers it with MdsRequests. OpenMDSConnection then takes the registered session, calls
 * Connect up to three times, reports progress on the MdiTrading form and finally sets
 * MdiTrading.MDSEvents. InitMDS_API has to run first, because OpenMDSConnection calls Connect on
 * whatever MdsRequests.GetSession returns.
 */
using System;
using System.Text;
using System.Windows.Forms;

using FEAPI;
using FEAPI.Common;
using System.Threading;

namespace Trading
{
    public class ConnectAndSubscribe
    {
        /// <summary>
        /// Assigned only when CreateSession and getSession both return without throwing, and then
        /// passed to MdsRequests.SetSession.
        /// </summary>
        private Session session;

        //This Function establishes Initial Connection Information
        public void initSession(string address, int port, int udpPort, int remPort, string protocol)
        {
            try
            {
                // Any exception below is caught and logged, so the session field and MdsRequests
                // stay as they were. That includes an unknown protocol name or a transaction
                // server string with fewer than three '-' separated parts.
                FEAPI.Config c = new FEAPI.Config();
                string trservers;
                string[] trserver;
                int conTimeout = 0;
                c.Param = " ";
                c.HostNameOrAddress = address;
                // The name is trimmed and matched with ignoreCase set to true, so " udp_rv"
                // selects ConnectionProtocol.UDP_RV.
                c.Protocol = (ConnectionProtocol)Enum.Parse(typeof(ConnectionProtocol), protocol.Trim(), true);

                if (c.Protocol == ConnectionProtocol.UDP_RV)
                {
                    c.RemoteEndPort = port;
                    c.NetworkCacheScavengePercentage = 10;
                    // When TCP is disabled for the active connection type, the RV names come from
                    // the transaction server string split on '-'. For example "a-b-c" gives daemon
                    // a, service b and network c. When TCP is enabled, the UDP_TCP helper is used
                    // and no RV names are set.
                    if (!MdiTrading.m_ConnSettingsReader.m_ServerSettings[MdiTrading.m_ConnSettingsReader.ActiveConnType].m_EnableTcp)
                    {
                        // A "SecondaryIP" entry in popups switches the lookup to the secondary
                        // transaction server.
                        if (MdiTrading.m_ConnSettingsReader.popups.Contains("SecondaryIP"))
                        { trservers = MdiTrading.m_ConnSettingsReader.GetSecondaryTransactionServer(); }
                        else
                        { trservers = MdiTrading.m_ConnSettingsReader.GetTransactionServer(); }
                        trserver = trservers.Split('-');
                        c.HelperProtocol = ConnectionProtocol.UDP_IP;
                        c.RvDaemonName = trserver[0];
                        c.RvServiceName = trserver[1];
                        c.RvNetworkName = trserver[2];
                    }
                    else
                    { c.HelperProtocol = ConnectionProtocol.UDP_TCP; }
                }
                else
                {
                    c.RemoteEndPort = port;
                }
                // TryParse writes 0 to conTimeout when the text does not parse, and that value is
                // used for both the connection and the message timeout.
                int.TryParse(MdiTrading.m_ConnSettingsReader.GetOmsReqTimeOut(), out conTimeout);

                // InitMDS_API passes the remote CAS port here, so it becomes the local end port.
                c.LocalEndPort = udpPort;
                c.UseConnectionPacketQueue = true;
                c.ConnectionTimeOut = conTimeout;
                c.MessageTimeOut = conTimeout;
                c.RetryInterval = 10;
                c.ErrorLogLevel = LogLevel.INFO;
                // The dd-MM-yyyy stamp gives one MDSAPI log file per calendar day under
                // AppPath\log.
                c.LogFile = MdiTrading.AppPath + "\\log\\MDSAPI-" + DateTime.Now.ToString("dd-MM-yyyy") + ".LOG";
                c.DefinitionFile = MdiTrading.AppPath + "\\config\\FIELDS.DEF";
                // getSession below looks the session up by this same name, so the two strings must
                // stay identical.
                c.SessionName = "DRABEVO";
                c.UserCode = MdiTrading.loginID;
                c.InActivityPollInterval = 10;
                c.InActivityPingCount = 1;
                c.MaxNetworkCacheCount = setCacheSizeValue();
                c.RetryCount = 0;
                SessionManager SM = SessionManager.getInstance();

                SM.CreateSession(c);
                // The session is registered with MdsRequests so that OpenMDSConnection and other
                // callers share this single instance.
                session = SM.getSession("DRABEVO");
                MdsRequests.SetSession(session);
            }
            catch (Exception eee)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Unable to Connect MDS server " + eee.ToString());
            }
        }

        /// <summary>
        /// Computes 19 times the rounded RAM figure from DLLVersions.m_Ram and caps it at 20000.
        /// For example "1024" gives 19456, and "2048" gives 38912, which is capped to 20000. Any
        /// exception, such as non-numeric or missing text, gives 5000. Decimal Math.Round rounds
        /// halves to even, so "2.5" becomes 2, giving 38.
        /// </summary>
        int setCacheSizeValue()
        {
            decimal ss = 0;
            int i_return = 0;
            try
            {
                DLLVersions dllVersions = new DLLVersions();
                ss = 19 * Math.Round(Convert.ToDecimal(dllVersions.m_Ram.Trim()));
                i_return = Convert.ToInt32(ss);
                if (i_return > 20000)
                    i_return = 20000;
            }
            catch
            {
                i_return = 5000;
            }
            MdiTrading.pLogger.WriteLine(Logging.LogType.Info, " UDP Cache size---" + i_return.ToString());
            return i_return;
        }
    }

    public class ConnectHelper
    {
        public ConnectAndSubscribe MDSConnections = new ConnectAndSubscribe();
        private MdiTrading m_frmMdi;

        public ConnectHelper(MdiTrading m_Trading)
        {
            m_frmMdi = m_Trading;
        }

        public void InitMDS_API()
        {
            // A session is built only when none is registered, so calling this again keeps the
            // existing session.
            if ((object)MdsRequests.GetSession() == null)
            {
                string pCasProtocol = "";
                string pPCasIP = "";
                string pSCasIP = "";
                int pPCasPort = 0;
                int pSCasPort = 0;
                int pPRemCasPort = 0;
                int pSRemCasPort = 0;
                bool pPCasTcp = false;
                string p_Param = "";
                int p_ConnTime = 0;
                int p_CacheTime = 0;
                bool p_Cluster = false;
                bool p_Flag = false;
                // The details arrive through ref parameters. A result of -1 shows an error box,
                // but execution continues with whatever values were filled in.
                int chkConn = MdiTrading.m_ConnSettingsReader.GetConnectionDetails(ref pCasProtocol,
                   ref pPCasIP, ref pSCasIP, ref pPCasPort, ref pSCasPort, ref pPRemCasPort, ref pSRemCasPort,
                    ref pPCasTcp, ref p_Param, ref p_ConnTime, ref p_CacheTime, ref p_Cluster, ref p_Flag);
                if (chkConn == -1)
                    MessageBox.Show(MdiTrading.resources.GetString("message48"), MdiTrading.resources.GetString("message49"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);

                // The current millisecond decides which server is probed. An even nonzero value
                // such as 250 tests the secondary server, while 0 or an odd value such as 333
                // tests the primary. If the probe fails, the other server is used without being
                // tested. After this block, p_Cluster true means the primary server.
                int i_random = 0;
                string s_random = DateTime.Now.Millisecond.ToString();
                int.TryParse(s_random, out i_random);
                if ((i_random % 2 == 0) && i_random != 0)
                {
                    p_Cluster = false;
                    if (!testMDSConnection(pSCasIP, pSCasPort, pSRemCasPort, p_CacheTime, pCasProtocol))
                        p_Cluster = true;
                }
                else
                {
                    p_Cluster = true;
                    if (!testMDSConnection(pPCasIP, pPCasPort, pPRemCasPort, p_CacheTime, pCasProtocol))
                        p_Cluster = false;
                }
                // The cache time argument lands in initSession's remPort parameter, and the remote
                // CAS port lands in its udpPort parameter.
                if (p_Cluster)
                    MDSConnections.initSession(pPCasIP, pPCasPort, pPRemCasPort, p_CacheTime, pCasProtocol);
                else
                    MDSConnections.initSession(pSCasIP, pSCasPort, pSRemCasPort, p_CacheTime, pCasProtocol);
            }
        }

        /// <summary>
        /// Only checks reachability through SessionManager.TestConnection and creates no session.
        /// It uses a timeout of 20, FATAL-only logging and a poll interval of 2 in place of the
        /// full session settings. Unlike initSession, UDP_RV always takes its RV names from the
        /// transaction server, whatever m_EnableTcp says, and trims the string before splitting it.
        /// Any exception returns false.
        /// </summary>
        public bool testMDSConnection(string address, int port, int udpPort, int remPort, string protocol)
        {
            bool returnValue = false;
            try
            {
                FEAPI.Config c = new FEAPI.Config();
                c.Param = " ";
                c.HostNameOrAddress = address;
                c.Protocol = (ConnectionProtocol)Enum.Parse(typeof(ConnectionProtocol), protocol.Trim(), true);

                if (c.Protocol == ConnectionProtocol.UDP_RV)
                {
                    string ss = "";
                    if (MdiTrading.m_ConnSettingsReader.popups.Contains("SecondaryIP"))
                    { ss = MdiTrading.m_ConnSettingsReader.GetSecondaryTransactionServer(); }
                    else
                    { ss = MdiTrading.m_ConnSettingsReader.GetTransactionServer(); }

                    c.RemoteEndPort = port;
                    c.NetworkCacheScavengePercentage = 10;

                    string[] rvss = ss.Trim().Split('-');
                    c.HelperProtocol = ConnectionProtocol.UDP_IP;
                    c.RvDaemonName = rvss[0];
                    c.RvServiceName = rvss[1];
                    c.RvNetworkName = rvss[2];
                }
                else
                {
                    c.RemoteEndPort = port;
                }
                c.LocalEndPort = udpPort;

                c.ConnectionTimeOut = 20;
                c.ErrorLogLevel = LogLevel.FATAL;
                c.SessionName = "DRABEVO";
                c.InActivityPollInterval = 2;
                c.InActivityPingCount = 1;

                SessionManager SM = SessionManager.getInstance();
                returnValue = SM.TestConnection(c);
                return returnValue;
            }
            catch (Exception e_Next)
            {
                return false;
            }
        }

        //This Function helps to connect MDS
        public void OpenMDSConnection(object obj)
        {
            // The object parameter lets this run as a thread or callback entry point.
            MdiTrading.pLogger.WriteLine(Logging.LogType.Info, " Attempting Connection...");
            FEAPI.Common.MDSMsg loginRes;
            // The loop header never increments retryCount. Only the four retryable codes add one
            // after a 4000 ms sleep, which limits the loop to three Connect attempts. Success, a
            // version mismatch or any unlisted code leaves the loop at once.
            for (int retryCount = 1; retryCount <= 3; )
            {
                // The status text is rebuilt on each pass so that it shows the current attempt
                // number.
                string m_status;
                m_status = MdiTrading.resources.GetString("conn_MarketDSConn");
                m_status += MdiTrading.resources.GetString("conn_Attempt") + retryCount.ToString();
                m_status += MdiTrading.resources.GetString("conn_Number");
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, m_status);
                m_frmMdi.SetStausMessage(m_status);
                // The ERROR_CD field's first element is cast to int and compared with each
                // FEAPI.ErrorCodes value in turn.
                loginRes = MdsRequests.GetSession().Connect();

                if ((int)((loginRes.getField("ERROR_CD")).GetFirstElement()) == FEAPI.ErrorCodes.MDS_LOGIN_SUCCESS)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Connection Established.... ");
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Connected ...Session Key is : " + MdsRequests.GetSession().getSessionId());
                    m_frmMdi.SetStausMessage(MdiTrading.resources.GetString("conn_Ready"));
                    break;
                }
                else if ((int)((loginRes.getField("ERROR_CD")).GetFirstElement()) == FEAPI.ErrorCodes.MDS_UNSUCCESSFUL_COMPLETION)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "MDS_UNSUCCESSFUL_COMPLETION.... ");
                    m_frmMdi.SetStausMessage(m_status + MdiTrading.resources.GetString("conn_MDSFailed"));
                    Thread.Sleep(4000);
                    retryCount += 1;
                }
                else if ((int)((loginRes.getField("ERROR_CD")).GetFirstElement()) == FEAPI.ErrorCodes.MDS_OPERATION_FAILED)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "MDS_OPERATION_FAILED.... ");
                    m_frmMdi.SetStausMessage(m_status + MdiTrading.resources.GetString("conn_MDSFailed"));
                    Thread.Sleep(4000);
                    retryCount += 1;
                }
                else if ((int)((loginRes.getField("ERROR_CD")).GetFirstElement()) == FEAPI.ErrorCodes.CONNECTION_ERROR)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "CONNECTION_ERROR.... ");
                    m_frmMdi.SetStausMessage(m_status + MdiTrading.resources.GetString("conn_MDSFailed"));
                    Thread.Sleep(4000);
                    retryCount += 1;
                }
                else if ((int)((loginRes.getField("ERROR_CD")).GetFirstElement()) == FEAPI.ErrorCodes.UNKNOWN_ERROR)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "UNKNOWN_ERROR.... ");
                    m_frmMdi.SetStausMessage(m_status + MdiTrading.resources.GetString("conn_MDSFailed"));
                    Thread.Sleep(4000);
                    retryCount += 1;
                }
                else if ((int)((loginRes.getField("ERROR_CD")).GetFirstElement()) == FEAPI.ErrorCodes.MDS_VERSION_MISMATCH)
                {
                    // A version mismatch is not retried, because another attempt against the same
                    // server would return the same code.
                    m_frmMdi.SetStausMessage(m_status + MdiTrading.resources.GetString("MDS_VERSION_MISMATCH"));
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Failed to Login.... ");
                    break;
                }
                else
                {
                    // An unlisted code is shown raw in the status bar and not retried.
                    m_frmMdi.SetStausMessage(("MDS Login Failed Error code : " + ((loginRes.getField("ERROR_CD")).GetFirstElement()).ToString()));
                    break;
                }
            }
            // Set whenever the loop ends without throwing, whether the login succeeded or not, so
            // any thread waiting on MDSEvents is released in both cases.
            MdiTrading.MDSEvents.Set();
        }
    }
}

/*
 * Carries one connection type's server settings as plain fields: primary and secondary addresses
 * with their ports, protocol and proxy settings, and further addresses.
 */
namespace Trading
{
    /// <summary>
    /// The servers of one connection type (Localnetwork, VSAT, Leased) as Settings.xml and Configuration.xml give them.
    /// </summary>
    public struct ServerType
    {
        /// <summary>
        /// As a struct it is copied on assignment. A default value leaves every string null, every
        /// port 0 and every flag false.
        /// </summary>
        public string m_conntype;
        public string m_connprotocol;
        public bool m_bProxy;
        public bool m_EnableTcp;
        public string m_serverip;
        public bool m_primaryMDSIpCheck;
        public string m_secondaryserverip;
        public bool m_secondaryMDSIpcheck;
        public int m_serverport;
        public int m_TCPport;
        public int m_secondaryserverport;
        public int m_RemotePort;
        public int m_UDPport;
        public int m_secondaryudpport;
        public int m_HTTPport;
        public string m_proxyip;
        public int m_proxyport;
        public string m_transip;
        public string m_SecondaryTransIP;
        public string m_webservice;
        public string m_downloadcenter;
    }
}

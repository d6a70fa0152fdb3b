namespace FEAPI
{
    public enum ConnectionProtocol { TCP, UDP_IP, UDP_RV, RV, UDPP2P, UDP_TCP }

    public enum LogLevel { FATAL, ERROR, INFO, Info = INFO }

    /// <summary>
    /// Settings of one market data session. Every protocol is carried over TCP to
    /// HostNameOrAddress:RemoteEndPort; the time-outs are in seconds (0 waits without limit).
    /// The other settings are kept as given.
    /// </summary>
    public class Config
    {
        public string Param { get; set; }
        public string HostNameOrAddress { get; set; }
        public ConnectionProtocol Protocol { get; set; }
        public ConnectionProtocol HelperProtocol { get; set; }
        public int RemoteEndPort { get; set; }
        public int LocalEndPort { get; set; }
        public int NetworkCacheScavengePercentage { get; set; }
        public string RvDaemonName { get; set; }
        public string RvServiceName { get; set; }
        public string RvNetworkName { get; set; }
        public bool UseConnectionPacketQueue { get; set; }
        public int ConnectionTimeOut { get; set; }
        public int MessageTimeOut { get; set; }
        public int RetryInterval { get; set; }
        public int RetryCount { get; set; }
        public LogLevel ErrorLogLevel { get; set; }
        public string LogFile { get; set; }
        public string DefinitionFile { get; set; }
        public string SessionName { get; set; }
        public string UserCode { get; set; }
        public int InActivityPollInterval { get; set; }
        public int InActivityPingCount { get; set; }
        public int MaxNetworkCacheCount { get; set; }
    }

    /// <summary>Values of the ERROR_CD field of a login or request reply.</summary>
    public static class ErrorCodes
    {
        public const int MDS_LOGIN_SUCCESS = 0;
        public const int MDS_UNSUCCESSFUL_COMPLETION = 1;
        public const int MDS_OPERATION_FAILED = 2;
        public const int CONNECTION_ERROR = 3;
        public const int UNKNOWN_ERROR = 4;
        public const int MDS_VERSION_MISMATCH = 5;
    }

    /// <summary>Field ids the program names in code (the rest are in config\FIELDS.DEF).</summary>
    public static class FIDS
    {
        public const int FID_AVERAGE_TRADED_PRICE_INDEX_63 = 63;
    }
}

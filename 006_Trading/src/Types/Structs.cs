using System;

namespace Trading
{
    /// <summary>
    /// The session times of one exchange, keyed by its prefix in MdiTrading.m_TimeStructDics.
    /// </summary>
    public struct OmsTimeStruct
    {
        public DateTime OnlineStartTime;
        public DateTime OnlineEndTime;
        public DateTime PreOpenEndTime;
        public DateTime ContinousSendTime;
        public bool AllowOffline;
    }

    /// <summary>
    /// A research message (a broadcast text, or a call on one contract) as the message cache stores it.
    /// </summary>
    public struct ResearchWorkspaceStruct
    {
        public string Message;
        public string UserCode;
        public string Venuecode;
        public string VenueScripCode;
        public string BuyOrSell;
        public string ValidUpto;
        public string Trend;
        public string SequenceNo;
        public string InstrumentType;
        public DateTime LastUpdatedOn;
        public string SecurityCode;
        public int StrikePrice;
        public string MarketPointer;
    }

    /// <summary>
    /// A user's note on a contract in a workspace, as the message cache stores it.
    /// </summary>
    public struct CommentsStruct
    {
        public string UserCode;
        public string Venuecode;
        public string SecurityCode;
        public string VenueScripCode;
        public string Series;
        public DateTime CommentDate;
        public string WorkspaceName;
        public string strComments;
    }
}

using OMSMessagingAPI.Messages.FieldType;

namespace OMSMessagingAPI.Messages
{
    /// <summary>
    /// Codes the report screens put on general report requests (OMSGeneralReportRequestDTO).
    /// </summary>
    public enum OMSMessageTypes
    {
        GENERAL_REPORTS = MessageType.GET_GENERAL_REPORT
    }

    public enum OMSMethodNameList
    {
        MNAME_GENERALREPORTS = MethodNamesValues.GET_GENERAL_REPORT
    }

    public class ReportEnums
    {
        public enum ReportMesgTypes
        {
            MESGT_REPORT_USERDATA_SAVE = MessageType.GET_GENERAL_REPORT
        }
    }
}

namespace OMSMessagingAPI.Messages.Enums
{
    /// <summary>
    /// Channel a session logs in and out on: dealers (OEM) or the trading terminal.
    /// </summary>
    public enum LoginChannel
    {
        OEM = ChannelValue.DMA,
        TERMINAL = ChannelValue.FLIP_THICK_TRD
    }

    /// <summary>Reply formats a report request asks for (ReportRequest.setRptResponseMsgType).</summary>
    public static class ReportMessageType
    {
        public const int NORMAL = (int)RptResponseMsgTypeVal.XML_MESSAGE;   // a dataset, read with getDataset
    }
}

namespace OMSMessagingAPI.Messages.Order.Request
{
    public enum OrderRequestSuffixSubtype
    {
        SPREADSINGLELEG = OrderSubTypeValue.LEG
    }
}

namespace OMSMessagingAPI
{
    /// <summary>
    /// Codes of the general report request the order book screen sends.
    /// </summary>
    public class Constants
    {
        public enum OMSMessageType
        {
            GENERALREPORTREQUESTSASPLUS = Messages.MessageType.GET_GENERAL_REPORT
        }

        public enum OMSMethodReference
        {
            GENERALREPORTREQUESTSASPLUS = MethodNamesValues.GET_GENERAL_REPORT
        }
    }
}

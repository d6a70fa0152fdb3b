namespace OMSMessagingAPI.Messages.FieldType
{
    /// <summary>
    /// Header codes of the messages the plugin screens read and send, from the MessageType table.
    /// </summary>
    public enum MessageTypes
    {
        ORDER_STATUS = MessageType.ORDER_STATUS,
        PRODUCT_TYPE_CONVERSION_STATUS = MessageType.PRODUCTTYPE_CONVERSION_STATUS,
        OMS_GENERAL_REPORT_REQUEST = MessageType.GET_GENERAL_REPORT
    }

    /// <summary>
    /// Header codes compared with int message types.
    /// </summary>
    public static class MessageTypeValues
    {
        public const int MARGIN_LOSS_REQUEST = (int)MessageType.RMS_MARGIN_LOSS_REQUEST;
    }

    public enum MessageObjectTypeValues
    {
        GeneralReport = MessageType.GET_GENERAL_REPORT
    }

    public enum MethodNameValues
    {
        GeneralReport = MethodNamesValues.GET_GENERAL_REPORT
    }

    public enum PluginMethodNames
    {
        LOAD_FLIP_LITE_LOG_DATA = MethodNamesValues.GET_GENERAL_REPORT
    }

    /// <summary>
    /// Kind of limit a margin loss message (MarginLossRequestDTO.getMarginType) reports: margin call,
    /// square-off, exposure limit, terminal limit.
    /// </summary>
    public static class MarginTypeValues
    {
        public const int MC = 1, SQ = 2, ET = 3, TL = 4;
    }

    /// <summary>
    /// Reply type of a position line built from a product type conversion.
    /// </summary>
    public enum ReplyType
    {
        CASHFLOW = 13
    }

    public enum Open_CloseValues
    {
        Open = 1,
        Close = 2
    }

    /// <summary>
    /// How the client placed the order with the dealer; the aliases share codes.
    /// </summary>
    public enum ClientReqModeChannelsValues
    {
        OTHER = 0,
        FLIP_WEB = 1,
        FLIP_THICK_WEB = 2,
        FLIP_THICK_TRD_DIRECT = 3,
        FLIP_THICK_TRD_TELEPHONE = 4,
        DIRECT = 3,
        TELEPHONE = 4
    }

    /// <summary>
    /// Position maintenance request types (PositionMaintenanceReqDTO.setRequestType).
    /// </summary>
    public enum requestType
    {
        EXERCISE = 1,
        WITHDRAW = 2,
        POSITION_ADJUST = 3,
        MARGIN_DISPOSITION = 4,
        PLEDGE = 5,
        DELIVERY = 6
    }

    /// <summary>
    /// Time-in-force codes sent as text (setTifCD).
    /// </summary>
    public static class TifValue
    {
        public const string DAY = "DAY";
    }

    public enum PriceCondValue
    {
        PC_MKT = PriceConditionValue.MKT
    }

    /// <summary>
    /// Whether an order is on an index or a symbol (setIndexOrSymbol).
    /// </summary>
    public static class IndexOrSymbolValue
    {
        public const int INDEX = 1, SYMBOL = 2;
    }

    /// <summary>
    /// Channels an order is placed on from the order screens: web for high roles, else administrator.
    /// </summary>
    public enum ChanneltypeValue
    {
        ADMINISTRATOR = ChannelValue.OTHER,
        OMS_WEB = ChannelValue.WEB
    }

    /// <summary>
    /// One-touch reply types the order wrapper tells apart.
    /// </summary>
    public enum OTReplyTypeValue
    {
        OT_ORDERMODIFICATIONREJECTMSG = OtReplyTypeValue.REJECT
    }
}

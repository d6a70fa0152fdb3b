namespace Trading
{
    /// <summary>How a workspace lays out its windows.</summary>
    public enum WorkSpaceStyle
    {
        STYLE_SPLITTER,
        STYLE_CASCADE
    }

    /// <summary>
    /// Order status as the order book stores it; the numbers are the order server's
    /// (OMSMessagingAPI.Messages.FieldType.OrderStatusValues).
    /// </summary>
    public enum OrdStatus
    {
        PENDING = 1,                        // PEND
        NEWMSGSENDINGTOEXCHANGE = 2,        // SE
        ACCEPTED = 3,                       // CONF
        TRADED = 4,                         // EXE
        Filled = 4,
        OPEN = 5,                           // PEXE: partly traded, the rest still open
        Reduced = 6,                        // PEXECAN
        CANCELLED = 7,                      // CAN
        REJECTED = 8,                       // REJ
        A_CANCELLED = 9,                    // CLBV: cancelled by the exchange
        Completed = 13,                     // COMPLTE
        PENDINGRISK = 16,                   // QUEUED
        MODIFIEDMSGSENDINGTOEXCHANGE = 17   // SEND
    }

    /// <summary>Buy or sell; the numbers are BuySellValues'.</summary>
    public enum BuySell
    {
        BUY = 1,
        SELL = 2,
        CROSS = 5,
        SELLM = 6
    }

    /// <summary>Buy or sell side as the order book compares it; the numbers are BuySellValues'.</summary>
    public enum OrderSide
    {
        BUY = 1,
        SELL = 2
    }

    /// <summary>Order types the order book tests; the numbers are OrderTypeValue's where it has them.</summary>
    public enum OrderType
    {
        N = 1,                  // NEW_ORDER
        M = 2,                  // MODIFY_ORDER
        AHWR = 26,
        TRADE_CANCEL = 44,
        TRADE_CORRECT = 31,     // CODE_CORRECTED
        TRADE_MODIFY = 45,
        MakerDesk = 46,
        Risk_Mgr_Sqr_Off = 47,
        ExcersiceOrder = 1,     // a new exercise or delivery request (PositionMaintenanceReqDTO)
        ModifyExcersiceOrder = 2
    }

    /// <summary>Order sub types; the numbers are OrderSubTypeValue's.</summary>
    public enum OrderSubType
    {
        SPREAD = 21,
        NEWORDER_26 = 26,       // FILE
        OPTION_SPREAD = 35,     // SPREAD_NEW_ORDER
        SMARTPLUS_ORDER = 37
    }

    /// <summary>Product types the order book and position screens name.</summary>
    public enum ProductType
    {
        EQUITY = 1,
        NSE_CM_DELIVERY = 1,
        BSE_CM_DELIVERY = 1,
        NSE_FO_NORMAL = 7,
        NSE_CD_NORMAL = 7,
        NMCE_NORMAL = 9,
        SMARTPLUS = 15,
        SMARTORDER = 21,
        SMARTONE = 22,
        SENSEXONE = 23,
        FUTURE = 24,
        SPREAD = 25,
        Product_SPD = 26,
        EQT_OPT = 27            // equity options: legs 0 and 1 (TradeForm folds leg 2 to 1)
    }

    /// <summary>Reply types of order messages.</summary>
    public enum OrderReplyType
    {
        NEW = 1,
        SENT = 2,
        ACK = 13,               // an execution's reply: the message log keeps executed rows by reply type 13 (MessageProvider)
        ACKNOWLEDGEMENT = 4,
        QUERY_ACK = 5,
        CLIENT_RMS_REJECT = 6,
        EXCHANGE_REJECT = 7,
        EXERCISE_OPTIONS = 8
    }

    /// <summary>Role ids: below Admin are clients, from Admin up are office users.</summary>
    public enum UserRole
    {
        Admin = 20,
        DEALER = 50             // from DEALER up the user's own dealer code is fixed
    }

    /// <summary>The dealer role ids whose order windows show the client's trade name (SpreadOrderNSECD compares 50 and 40).</summary>
    public enum RoleType
    {
        Dealer = 40,
        Sales_Dealer = 50
    }
}

namespace Trading
{
    /// <summary>Quarterly contract months (OrderInfo.SetGetQuarterlyMonthCombination).</summary>
    public enum QuarterlyValue
    {
        JAN_APR_JUL_OCT = 1,
        FEB_MAY_AUG_NOV = 2,
        MAR_JUN_SEP_DEC = 3
    }

    /// <summary>Half-yearly contract months (OrderInfo.SetGetSemiMonthCombination).</summary>
    public enum SemiAnuallyValue
    {
        JAN_JUL = 1,
        FEB_AUG = 2,
        MAR_SEP = 3,
        APR_OCT = 4,
        MAY_NOV = 5,
        JUN_DEC = 6
    }

    /// <summary>The month of a yearly contract (OrderInfo.SetGetAnuallyMonthCombination).</summary>
    public enum AnuallyValue
    {
        JAN = 1, FEB, MAR, APR, MAY, JUN, JUL, AUG, SEP, OCT, NOV, DEC
    }

    /// <summary>The market data fields an index row of a watch shows (config\FIELDS.DEF ids).</summary>
    public enum WatchWindowColumn
    {
        IndexName = 35,     // SymbolName
        Last = 10,          // LastTradePrice
        NetChng = 11        // NetChange_FID
    }

    /// <summary>Market data field ids of a record (config\FIELDS.DEF): best buy, best sell and last traded price.</summary>
    public enum EFieldIDS
    {
        BID = 7,
        ASK = 9,
        LAST = 10
    }
}

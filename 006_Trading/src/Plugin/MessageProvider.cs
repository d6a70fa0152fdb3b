using System;
using System.Collections;
using System.Text;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PluginInterface.General;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Util;
namespace Trading.Plugin
{
    /// <summary>
    /// All members are static, so one set of queues, flags and worker thread serves the whole
    /// process, whichever thread calls in.
    /// </summary>
    class MessageProvider
    {
        /// <summary>
        /// Set per message by MessageLogRejection. It is true when the logged-in role ID is below
        /// 20, or when the message's UserCode property matches a USERCODE row in the client
        /// details; otherwise it is false and the message is ignored. Being a single static, it
        /// holds only the outcome of the latest check.
        /// </summary>
        public static bool AutharisationFlag = true;
        /// <summary>
        /// Same authorisation outcome for OrderMessageLog, but based on the ordering user code
        /// inside an order-status DTO rather than on a header property.
        /// </summary>
        public static bool boolAutharisationFlag = true;
        /// <summary>
        /// Gate read by updateQueue before it wakes or starts the worker, and by UpdateDB before it
        /// writes anything. While it is false, records only accumulate in OrderInfoqueue.
        /// </summary>
        public static bool IsRefresh = true;
        /// <summary>
        /// Set true by RefreshMsglog after its fetch, whether or not the fetch succeeded, and by
        /// Msgsynchronisation when its fetch throws.
        /// </summary>
        public static bool ISRefreshed = false;
        public static long MaxSerialNo = 0;
        /// <summary>
        /// Serial number of the first record accepted by either OrderMessageLog or
        /// MessageLogRejection. IsMinTaken keeps later messages from replacing it.
        /// </summary>
        public static long MinSerialNo = 0;
        /// <summary>
        /// Latch for MinSerialNo; once it is true, nothing here sets it false again.
        /// </summary>
        public static bool IsMinTaken = false;
        /// <summary>
        /// Hand-off queue between producers and UpdateDB, and also its own lock object. Every
        /// Enqueue and Dequeue on it happens inside Monitor.Enter/Exit on it, and the worker waits
        /// on it for PulseAll from updateQueue.
        /// </summary>
        static Queue<OrderInfo> OrderInfoqueue = new Queue<OrderInfo>();
        private static OrderInfo[] tempInfoqueue;
        /// <summary>
        /// Scratch table for InitialObligationData. It is cleared on each call, and the VENUECODE
        /// and Total columns are added the first time they are missing.
        /// </summary>
        private static DataTable dtDetails = new DataTable();
        private static Queue<OrderInfo> QueueInfo = new Queue<OrderInfo>();
        /// <summary>
        /// The worker thread running UpdateDB. While IsRefresh is true, updateQueue pulses it if it
        /// is alive, and creates a fresh thread when it is null or IsAlive reports false.
        /// </summary>
        private static System.Threading.Thread OrderinfoProcessorThread;
        private static Queue<MsgStruct> QueueMessageInfo = new Queue<MsgStruct>();
        private static Queue<OrderInfo> QueueOtherMessage = new Queue<OrderInfo>();
        private static decimal minslno = 0;
        /// <summary>
        /// Serial numbers waiting to be consumed. UpdateDB removes one after each order it stores,
        /// under a lock on this queue.
        /// </summary>
        private static Queue<long> QueueSLNO = new Queue<long>();
        /// <summary>
        /// Account-transfer records built from FilterType 5 "BPUPD" rejection messages. UpdateDB
        /// drains at most one after each order it stores.
        /// </summary>
        private static Queue<OrderInfo> QueueBankDeposit = new Queue<OrderInfo>();

        /// <summary>
        /// Handler for one broker message whose body is a serialized OMS DTO. It decodes the bytes,
        /// then turns an ORDER_STATUS into one record or a PRODUCT_TYPE_CONVERSION_STATUS into a
        /// pair of records; any other message type is decoded and dropped. Every exception,
        /// including a failed cast when the message is not a bytes message, is logged and the
        /// message is lost.
        /// </summary>
        public static void OrderMessageLog(Apache.NMS.IMessage message)
        {
            try
            {
                // Cleared before the type check. Only the ORDER_STATUS branch sets it again, so
                // after a conversion message the flag stays false.
                boolAutharisationFlag = false;
                Apache.NMS.IBytesMessage objBytesMessage = null;
                objBytesMessage = (Apache.NMS.IBytesMessage)message;
                // The array is one byte longer than the body. ReadBytes fills at most BodyLength
                // bytes, so the extra trailing byte stays zero and is passed to the decoder with
                // the rest.
                byte[] objTransformationData = new byte[Convert.ToInt32(objBytesMessage.BodyLength) + 1];
                objBytesMessage.ReadBytes(objTransformationData);
                OMSDTO messageDTO = MessageTransformerHelper.decode(objTransformationData);

                // The numeric message type in the DTO header picks the branch. The casts below
                // rely on the header matching the concrete DTO class.
                if (messageDTO.getDTOHeader().getMessageType() == (int)FieldType.MessageTypes.ORDER_STATUS) // 16
                {
                    OrderStatusDTO StatusDTO = (OrderStatusDTO)messageDTO;
                    // Users with role ID 20 or more see only their own clients: a status is kept
                    // only if its ordering user code appears in the client-details table. Lower
                    // role IDs accept every status.
                    if (MdiTrading.UserDetails.GetRoleID() >= 20)
                    {
                        boolAutharisationFlag = false;
                        // The loop body only marks a match. One matching row is enough, and extra
                        // rows change nothing.
                        foreach (DataRow drAdd in MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + StatusDTO.getOrderingUserCode() + "'"))
                        {
                            boolAutharisationFlag = true;
                        }
                    }
                    else
                    {
                        boolAutharisationFlag = true;
                    }
                    if (boolAutharisationFlag == true)
                    {
                        OrderInfo info = new OrderInfo();
                        string key = ((Apache.NMS.ITopic)objBytesMessage.NMSDestination).TopicName + ".";
                        // CreateMessage copies the DTO into a fresh record. On a conversion error
                        // it returns the fields filled so far, so a partly filled record can still
                        // reach the queue.
                        info = MessageProvider.CreateMessage(StatusDTO);
                        MsgStruct msg = MessageProvider.updateallordermsg(info);
                        // updateallordermsg returns empty text for reply type 29, so such statuses
                        // stop here and are neither stored nor shown.
                        if (msg.Msg.Trim() == "")
                        {
                            return;
                        }
                        // The display text and time are stored on the record itself, so the
                        // message log written by the worker carries the same wording the user
                        // sees.
                        info.SetGetErrorMessage = msg.Msg;
                        info.SetGetOrderReplyTime = msg.Time;
                        // Misc2 "ORDER_REQUEST" makes QueueInfoProcessor call Updateledger for
                        // non-execution replies. Misc3 "1" is one of the two conditions UpdateDB
                        // checks before updating user details from the record.
                        info.SetGetMisc2 = "ORDER_REQUEST";
                        info.SetGetMisc3 = 1.ToString();
                        // The first accepted message of either kind fixes MinSerialNo for the
                        // session.
                        if (!IsMinTaken)
                        {
                            IsMinTaken = true;
                            MinSerialNo = info.SetGetSerialNo;
                        }
                        // Storage comes first, then display. updateQueue only enqueues the
                        // reference, so the worker and Update share one OrderInfo object.
                        updateQueue(info);
                        MessageProvider.Update(info, msg);

                    }

                }

                else if (messageDTO.getDTOHeader().getMessageType() == (int)FieldType.MessageTypes.PRODUCT_TYPE_CONVERSION_STATUS)//94
                {
                    // A conversion status becomes two records built from one merged record.
                    // ReceivedBuyinfo stands for the side the position left, with the from product
                    // type and converted figures. ReceivedSellinfo stands for the side it reached,
                    // with the to product type and received figures, despite the Buy and Sell in
                    // their names.
                    OrderInfo ReceivedBuyinfo = new OrderInfo();
                    OrderInfo ReceivedSellinfo = new OrderInfo();
                    MsgStruct msg = new MsgStruct();
                    ProductTypeConversionStatusDTO StatusDTO = (ProductTypeConversionStatusDTO)messageDTO;
                    // Besides the merged record, this call fills msg by reference with the
                    // conversion text, the title and possibly a colour; msg.Time comes back empty.
                    OrderInfo info = MessageProvider.UpdateProductTypeConversion(StatusDTO, ref msg);

                    ReceivedBuyinfo.SetGetExchange = info.SetGetExchange;
                    ReceivedBuyinfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                    ReceivedBuyinfo.SetGetLookup_symbol = info.SetGetLookup_symbol;
                    ReceivedBuyinfo.SetGetOrdering_User_id = info.SetGetOrdering_User_id.ToString();
                    ReceivedBuyinfo.SetGetScripCode = info.SetGetScripCode;
                    // Reply type 13 is the value Update treats as an execution when picking
                    // colours, and the value QueueInfoProcessor exempts from Updateledger.
                    // RefreshMsglog likewise rebuilds net positions from FilterType 1 rows with
                    // this reply type.
                    ReceivedBuyinfo.SetGetOrderReply_type = 13;


                    ReceivedSellinfo.SetGetExchange = info.SetGetExchange;
                    ReceivedSellinfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                    ReceivedSellinfo.SetGetLookup_symbol = info.SetGetLookup_symbol.ToString();
                    ReceivedSellinfo.SetGetOrdering_User_id = info.SetGetOrdering_User_id;
                    ReceivedSellinfo.SetGetScripCode = info.SetGetScripCode.ToString();
                    ReceivedSellinfo.SetGetOrderReply_type = 13;
                    // Formatting with the fr-FR culture pins the "/" and ":" separators in the
                    // custom pattern, so the text does not change with the machine's regional
                    // settings.
                    ReceivedSellinfo.SetGetOrderReplyTime = MdiTrading.M_ServerTime.ToString("yyyy/MM/dd HH:mm:dd", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR")).ToString();

                    ReceivedBuyinfo.SetGetOrderReplyTime = MdiTrading.M_ServerTime.ToString("yyyy/MM/dd HH:mm:dd", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR")).ToString();

                    ReceivedBuyinfo.SetGetInstType = info.SetGetInstType;
                    ReceivedBuyinfo.SetGetStrikePrice = info.SetGetStrikePrice;
                    ReceivedBuyinfo.SetGetExpDate = info.SetGetExpDate;
                    ReceivedBuyinfo.SetGetCallPut = info.SetGetCallPut;
                    ReceivedBuyinfo.SetGetStyle = info.SetGetStyle;
                    ReceivedBuyinfo.SetGetSeries = info.SetGetSeries;
                    ReceivedBuyinfo.SetGetLotSize = info.SetGetLotSize;
                    ReceivedBuyinfo.SetGetPriceNumerator = info.SetGetPriceNumerator;
                    ReceivedBuyinfo.SetGetPriceDenominator = info.SetGetPriceDenominator;
                    ReceivedBuyinfo.SetGetGeneralNumerator = info.SetGetGeneralNumerator;
                    ReceivedBuyinfo.SetGetGeneralDenominator = info.SetGetGeneralDenominator;


                    ReceivedSellinfo.SetGetInstType = info.SetGetInstType;
                    ReceivedSellinfo.SetGetStrikePrice = info.SetGetStrikePrice;
                    ReceivedSellinfo.SetGetExpDate = info.SetGetExpDate;
                    ReceivedSellinfo.SetGetCallPut = info.SetGetCallPut;
                    ReceivedSellinfo.SetGetStyle = info.SetGetStyle;
                    ReceivedSellinfo.SetGetSeries = info.SetGetSeries;
                    ReceivedSellinfo.SetGetLotSize = info.SetGetLotSize;
                    ReceivedSellinfo.SetGetPriceNumerator = info.SetGetPriceNumerator;
                    ReceivedSellinfo.SetGetPriceDenominator = info.SetGetPriceDenominator;
                    ReceivedSellinfo.SetGetGeneralNumerator = info.SetGetGeneralNumerator;
                    ReceivedSellinfo.SetGetGeneralDenominator = info.SetGetGeneralDenominator;

                    DateTime ServerTime = (DateTime)info.SetGetExpDate;
                    // Received quantities and values go only to the "to" record, and converted
                    // ones (below) only to the "from" record, so each side's net position moves by
                    // its own half of the conversion.
                    ReceivedSellinfo.SetGetReceivedBuyQty = info.SetGetReceivedBuyQty;
                    ReceivedSellinfo.SetGetReceivedSellQty = info.SetGetReceivedSellQty;
                    ReceivedSellinfo.SetGetReceivedBuyVal = info.SetGetReceivedBuyVal;
                    ReceivedSellinfo.SetGetReceivedSellVal = info.SetGetReceivedSellVal;

                    ReceivedBuyinfo.SetGetConvertedBuyQty = info.SetGetConvertedBuyQty;
                    ReceivedBuyinfo.SetGetConvertedSellQty = info.SetGetConvertedSellQty;
                    ReceivedBuyinfo.SetGetConvertedBuyVal = info.SetGetConvertedBuyVal;
                    ReceivedBuyinfo.SetGetConvertedSellVal = info.SetGetConvertedSellVal;

                    // Each record gets its own product type, so the same instrument is booked
                    // against two different products.
                    ReceivedBuyinfo.SetGetProduct_type = info.SetGetFromProduct_type;
                    ReceivedSellinfo.SetGetProduct_type = info.SetGetToProduct_type;

                    // Pending bought and sold quantities are split the same way: the from record
                    // takes the from portfolio's pending figures and the to record takes the to
                    // portfolio's.
                    ReceivedBuyinfo.SetGetPendingBoughtQty = info.SetGetPendingFrmBoughtQty;
                    ReceivedBuyinfo.SetGetPendingSoldQty = info.SetGetPendingFrmSoldQty;
                    ReceivedSellinfo.SetGetPendingBoughtQty = info.SetGetPendingToBoughtQty;
                    ReceivedSellinfo.SetGetPendingSoldQty = info.SetGetPendingToSoldQty;


                    // The account-status fields are copied onto both records, because they
                    // describe the user's account as a whole rather than one side of the
                    // conversion.
                    ReceivedBuyinfo.SetGetCASHLEDGER = info.SetGetCASHLEDGER;
                    ReceivedBuyinfo.SetGetCOMPANYID = info.SetGetCOMPANYID;
                    ReceivedBuyinfo.SetGetLOCATION = info.SetGetLOCATION;
                    ReceivedBuyinfo.SetGetREGION = info.SetGetREGION;
                    ReceivedBuyinfo.SetGetCOMLedger = info.SetGetCOMLedger;
                    ReceivedBuyinfo.SetGetBOCLIENTTYPE = info.SetGetBOCLIENTTYPE;
                    ReceivedBuyinfo.SetGetFAOLEDGER = info.SetGetFAOLEDGER;
                    ReceivedBuyinfo.SetGetEXCLUDERMSUSERS = info.SetGetEXCLUDERMSUSERS;
                    ReceivedBuyinfo.SetGetMASTERBLOCK = info.SetGetMASTERBLOCK;
                    ReceivedBuyinfo.SetGetBANKCASHDEPOSIT = info.SetGetBANKCASHDEPOSIT;
                    ReceivedBuyinfo.SetGetBANKCASHWITHRAW = info.SetGetBANKCASHWITHRAW;
                    ReceivedBuyinfo.SetGetBANKFAODEPOSIT = info.SetGetBANKFAODEPOSIT;
                    ReceivedBuyinfo.SetGetBANKFAOWITHDRAW = info.SetGetBANKFAOWITHDRAW;
                    ReceivedBuyinfo.SetGetBANKCOMDEPOSIT = info.SetGetBANKCOMDEPOSIT;
                    ReceivedBuyinfo.SetGetBANKCOMWITHDRAW = info.SetGetBANKCOMWITHDRAW;
                    ReceivedBuyinfo.SetGetADDMARGINNSEFO = info.SetGetADDMARGINNSEFO;
                    ReceivedBuyinfo.SetGetADDMARGINNSECD = info.SetGetADDMARGINNSECD;
                    ReceivedBuyinfo.SetGetADDMARGINNMCE = info.SetGetADDMARGINNMCE;
                    ReceivedBuyinfo.SetGetADDMARGINNCDEX = info.SetGetADDMARGINNCDEX;
                    ReceivedBuyinfo.SetGetADDMARGINMCX = info.SetGetADDMARGINMCX;
                    ReceivedBuyinfo.SetGetADDMARGINMCXSX = info.SetGetADDMARGINMCXSX;
                    ReceivedBuyinfo.SetGetADDMARGINDGCX = info.SetGetADDMARGINDGCX;
                    ReceivedBuyinfo.SetGetSPANMARGINNMCE = info.SetGetSPANMARGINNMCE;
                    ReceivedBuyinfo.SetGetSPANMARGINMCX = info.SetGetSPANMARGINMCX;
                    ReceivedBuyinfo.SetGetSPANMARGINNSEFO = info.SetGetSPANMARGINNSEFO;
                    ReceivedBuyinfo.SetGetSPANMARGINNSECD = info.SetGetSPANMARGINNSECD;
                    ReceivedBuyinfo.SetGetSPANMARGINNSECD = info.SetGetSPANMARGINNSECD;
                    ReceivedBuyinfo.SetGetSPANMARGINMCXSX = info.SetGetSPANMARGINMCXSX;
                    ReceivedBuyinfo.SetGetSPANMARGINNCDEX = info.SetGetSPANMARGINNCDEX;
                    ReceivedBuyinfo.SetGetSPANMARGINDGCX = info.SetGetSPANMARGINDGCX;
                    ReceivedBuyinfo.SetGetADDMARGINDGCXINTRADAY = info.SetGetADDMARGINDGCXINTRADAY;
                    ReceivedBuyinfo.SetGetADDMARGINMCXINTRADAY = info.SetGetADDMARGINMCXINTRADAY;
                    ReceivedBuyinfo.SetGetADDMARGINNCDEXINTRADAY = info.SetGetADDMARGINNCDEXINTRADAY;
                    ReceivedBuyinfo.SetGetADDMARGINNMCEINTRADAY = info.SetGetADDMARGINNMCEINTRADAY;
                    ReceivedBuyinfo.SetGetADDMARGINBSEFOINTRADAY = info.SetGetADDMARGINBSEFOINTRADAY;
                    ReceivedBuyinfo.SetGetADDMARGINBSEFOINTRADAY = info.SetGetADDMARGINBSEFOINTRADAY;
                    ReceivedBuyinfo.SetGetADDMARGINNSEFOINTRADAY = info.SetGetADDMARGINNSEFOINTRADAY;
                    ReceivedBuyinfo.SetGetADDMARGINBSEFO = info.SetGetADDMARGINBSEFO;
                    ReceivedBuyinfo.SetGetSPANMARGINBSEFO = info.SetGetSPANMARGINBSEFO;
                    ReceivedBuyinfo.SetGetcashSales = info.SetGetcashSales;
                    ReceivedBuyinfo.SetGetbtstMarginBooked = info.SetGetbtstMarginBooked;
                    ReceivedBuyinfo.SetGetbtstMarginReleased = info.SetGetbtstMarginReleased;
                    ReceivedBuyinfo.SetGetmtfMarginBooked = info.SetGetmtfMarginBooked;
                    ReceivedBuyinfo.SetGetmtfMarginReleased = info.SetGetmtfMarginReleased;
                    ReceivedBuyinfo.SetGetmarginPandL = info.SetGetmarginPandL;
                    ReceivedBuyinfo.SetGetcashPandL = info.SetGetcashPandL;
                    ReceivedBuyinfo.SetGetfaoPandL = info.SetGetfaoPandL;
                    ReceivedBuyinfo.SetGetcomPandL = info.SetGetcomPandL;
                    ReceivedBuyinfo.SetGetbtstPandL = info.SetGetbtstPandL;
                    ReceivedBuyinfo.SetGetmtfPandL = info.SetGetmtfPandL;
                    ReceivedBuyinfo.SetGetcashPurchase = info.SetGetcashPurchase;
                    ReceivedBuyinfo.SetGetpremiumBooked = info.SetGetpremiumBooked;
                    ReceivedBuyinfo.SetGetmarginPurchase = info.SetGetmarginPurchase;
                    ReceivedBuyinfo.SetGetmarginSales = info.SetGetmarginSales;
                    ReceivedBuyinfo.SetGetPREMIUMRELESED = info.SetGetPREMIUMRELESED;
                    ReceivedBuyinfo.SetGetCdLedger = ReceivedBuyinfo.SetGetCdLedger;
                    ReceivedBuyinfo.SetGetAddmgnMcxsxIntraday = ReceivedBuyinfo.SetGetAddmgnMcxsxIntraday;
                    ReceivedBuyinfo.SetGetPENDINGCHECK = ReceivedBuyinfo.SetGetPENDINGCHECK;
                    ReceivedBuyinfo.SetGetAddmgnmcxsxfo = ReceivedBuyinfo.SetGetAddmgnmcxsxfo;
                    ReceivedBuyinfo.SetGetAddmgnmcxsxfoIntraday = ReceivedBuyinfo.SetGetAddmgnmcxsxfoIntraday;
                    ReceivedBuyinfo.SetGetABP = ReceivedBuyinfo.SetGetABP;
                    ReceivedBuyinfo.SetGetSpanmarginmcxsxfo = ReceivedBuyinfo.SetGetSpanmarginmcxsxfo;

                    // The to record receives the same account figures, plus the pledge and actual
                    // holding values, which are copied onto this record only.
                    ReceivedSellinfo.SetGetCASHLEDGER = info.SetGetCASHLEDGER;
                    ReceivedSellinfo.SetGetCOMPANYID = info.SetGetCOMPANYID;
                    ReceivedSellinfo.SetGetLOCATION = info.SetGetLOCATION;
                    ReceivedSellinfo.SetGetREGION = info.SetGetREGION;
                    ReceivedSellinfo.SetGetCOMLedger = info.SetGetCOMLedger;
                    ReceivedSellinfo.SetGetBOCLIENTTYPE = info.SetGetBOCLIENTTYPE;
                    ReceivedSellinfo.SetGetFAOLEDGER = info.SetGetFAOLEDGER;
                    ReceivedSellinfo.SetGetEXCLUDERMSUSERS = info.SetGetEXCLUDERMSUSERS;
                    ReceivedSellinfo.SetGetMASTERBLOCK = info.SetGetMASTERBLOCK;
                    ReceivedSellinfo.SetGetBANKCASHDEPOSIT = info.SetGetBANKCASHDEPOSIT;
                    ReceivedSellinfo.SetGetBANKCASHWITHRAW = info.SetGetBANKCASHWITHRAW;
                    ReceivedSellinfo.SetGetBANKFAODEPOSIT = info.SetGetBANKFAODEPOSIT;
                    ReceivedSellinfo.SetGetBANKFAOWITHDRAW = info.SetGetBANKFAOWITHDRAW;
                    ReceivedSellinfo.SetGetBANKCOMDEPOSIT = info.SetGetBANKCOMDEPOSIT;
                    ReceivedSellinfo.SetGetBANKCOMWITHDRAW = info.SetGetBANKCOMWITHDRAW;
                    ReceivedSellinfo.SetGetADDMARGINNSEFO = info.SetGetADDMARGINNSEFO;
                    ReceivedSellinfo.SetGetADDMARGINNSECD = info.SetGetADDMARGINNSECD;
                    ReceivedSellinfo.SetGetADDMARGINNMCE = info.SetGetADDMARGINNMCE;
                    ReceivedSellinfo.SetGetADDMARGINNCDEX = info.SetGetADDMARGINNCDEX;
                    ReceivedSellinfo.SetGetADDMARGINMCX = info.SetGetADDMARGINMCX;
                    ReceivedSellinfo.SetGetADDMARGINMCXSX = info.SetGetADDMARGINMCXSX;
                    ReceivedSellinfo.SetGetADDMARGINDGCX = info.SetGetADDMARGINDGCX;
                    ReceivedSellinfo.SetGetSPANMARGINNMCE = info.SetGetSPANMARGINNMCE;
                    ReceivedSellinfo.SetGetSPANMARGINMCX = info.SetGetSPANMARGINMCX;
                    ReceivedSellinfo.SetGetSPANMARGINNSEFO = info.SetGetSPANMARGINNSEFO;
                    ReceivedSellinfo.SetGetSPANMARGINNSECD = info.SetGetSPANMARGINNSECD;
                    ReceivedSellinfo.SetGetSPANMARGINNSECD = info.SetGetSPANMARGINNSECD;
                    ReceivedSellinfo.SetGetSPANMARGINMCXSX = info.SetGetSPANMARGINMCXSX;
                    ReceivedSellinfo.SetGetSPANMARGINNCDEX = info.SetGetSPANMARGINNCDEX;
                    ReceivedSellinfo.SetGetSPANMARGINDGCX = info.SetGetSPANMARGINDGCX;
                    ReceivedSellinfo.SetGetADDMARGINDGCXINTRADAY = info.SetGetADDMARGINDGCXINTRADAY;
                    ReceivedSellinfo.SetGetADDMARGINMCXINTRADAY = info.SetGetADDMARGINMCXINTRADAY;
                    ReceivedSellinfo.SetGetADDMARGINNCDEXINTRADAY = info.SetGetADDMARGINNCDEXINTRADAY;
                    ReceivedSellinfo.SetGetADDMARGINNMCEINTRADAY = info.SetGetADDMARGINNMCEINTRADAY;
                    ReceivedSellinfo.SetGetADDMARGINBSEFOINTRADAY = info.SetGetADDMARGINBSEFOINTRADAY;
                    ReceivedSellinfo.SetGetADDMARGINBSEFOINTRADAY = info.SetGetADDMARGINBSEFOINTRADAY;
                    ReceivedSellinfo.SetGetADDMARGINNSEFOINTRADAY = info.SetGetADDMARGINNSEFOINTRADAY;
                    ReceivedSellinfo.SetGetADDMARGINBSEFO = info.SetGetADDMARGINBSEFO;
                    ReceivedSellinfo.SetGetSPANMARGINBSEFO = info.SetGetSPANMARGINBSEFO;
                    ReceivedSellinfo.SetGetcashSales = info.SetGetcashSales;
                    ReceivedSellinfo.SetGetbtstMarginBooked = info.SetGetbtstMarginBooked;
                    ReceivedSellinfo.SetGetbtstMarginReleased = info.SetGetbtstMarginReleased;
                    ReceivedSellinfo.SetGetmtfMarginBooked = info.SetGetmtfMarginBooked;
                    ReceivedSellinfo.SetGetmtfMarginReleased = info.SetGetmtfMarginReleased;
                    ReceivedSellinfo.SetGetmarginPandL = info.SetGetmarginPandL;
                    ReceivedSellinfo.SetGetcashPandL = info.SetGetcashPandL;
                    ReceivedSellinfo.SetGetfaoPandL = info.SetGetfaoPandL;
                    ReceivedSellinfo.SetGetcomPandL = info.SetGetcomPandL;
                    ReceivedSellinfo.SetGetbtstPandL = info.SetGetbtstPandL;
                    ReceivedSellinfo.SetGetmtfPandL = info.SetGetmtfPandL;
                    ReceivedSellinfo.SetGetcashPurchase = info.SetGetcashPurchase;
                    ReceivedSellinfo.SetGetpremiumBooked = info.SetGetpremiumBooked;
                    ReceivedSellinfo.SetGetmarginPurchase = info.SetGetmarginPurchase;
                    ReceivedSellinfo.SetGetmarginSales = info.SetGetmarginSales;
                    ReceivedSellinfo.SetGetPREMIUMRELESED = info.SetGetPREMIUMRELESED;
                    ReceivedSellinfo.SetGetCdLedger = info.SetGetCdLedger;
                    ReceivedSellinfo.SetGetAddmgnMcxsxIntraday = info.SetGetAddmgnMcxsxIntraday;
                    ReceivedSellinfo.SetGetPENDINGCHECK = info.SetGetPENDINGCHECK;
                    ReceivedSellinfo.SetGetAddmgnmcxsxfo = info.SetGetAddmgnmcxsxfo;
                    ReceivedSellinfo.SetGetSpanmarginmcxsxfo = info.SetGetSpanmarginmcxsxfo;
                    ReceivedSellinfo.SetGetABP = info.SetGetABP;
                    ReceivedSellinfo.SetGetPLEDGEVALUE = info.SetGetPLEDGEVALUE;
                    ReceivedSellinfo.SetGetACTUALHOLDINGVALUE = info.SetGetACTUALHOLDINGVALUE;
                    ReceivedSellinfo.SetGetEXCLUDERMSMESSAGEPOPUP = info.SetGetEXCLUDERMSMESSAGEPOPUP;
                    ReceivedBuyinfo.SetGetEXCLUDERMSMESSAGEPOPUP = info.SetGetEXCLUDERMSMESSAGEPOPUP;
                    ReceivedBuyinfo.SetGetAddmgnmcxsxfoIntraday = info.SetGetAddmgnmcxsxfoIntraday;
                    ReceivedBuyinfo.SetGetADMINDEPOSIT = info.SetGetADMINDEPOSIT;
                    ReceivedSellinfo.SetGetADMINDEPOSIT = info.SetGetADMINDEPOSIT;

                    // Misc3 "1" matches the order-status path. Productconversion marks both
                    // records as halves of a conversion for whatever reads them later.
                    ReceivedBuyinfo.SetGetMisc3 = "1";
                    ReceivedSellinfo.SetGetMisc3 = "1";
                    ReceivedBuyinfo.SetGetProductconversion = true;
                    ReceivedSellinfo.SetGetProductconversion = true;
                    // Both halves are queued back to back, so the worker stores the from side
                    // before the to side.
                    updateQueue(ReceivedBuyinfo);
                    updateQueue(ReceivedSellinfo);
                    ReceivedBuyinfo.SetGetMisc2 = "ORDER_REQUEST";
                    ReceivedSellinfo.SetGetMisc2 = "ORDER_REQUEST";
                    // Booked P&L is split like the other figures: the from portfolio's value goes
                    // to the first record and the to portfolio's value to the second.
                    ReceivedBuyinfo.SetGetBookedPandL = info.SetGetFromBookedPandL;
                    ReceivedSellinfo.SetGetBookedPandL = info.SetGetToBookedPandL;
                    // Update runs for both halves so that announcement views see each record, but
                    // only the first call may post the conversion text.
                    Update(ReceivedBuyinfo, msg);
                    var printparm = MdiTrading.m_ConnSettingsReader.ShowSurMsg;
                    // ShowSurMsg is a shared setting. Turning it off for the second call keeps the
                    // same conversion line from appearing twice. Update catches its own
                    // exceptions, so the saved value is always put back afterwards.
                    MdiTrading.m_ConnSettingsReader.ShowSurMsg = false;
                    Update(ReceivedSellinfo, msg);
                    MdiTrading.m_ConnSettingsReader.ShowSurMsg = printparm;
                }
            }
            catch (Exception e)
            {
                // Decoding, casting and building errors all end here; the message is not retried.
                Trading.MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in OrderMessagelog() in MessageProvider:" + e.Message);
            }
        }



        /// <summary>
        /// Puts one record on OrderInfoqueue and, if IsRefresh is true, makes sure a worker will
        /// pick it up. With IsRefresh false the record still goes on the queue, but no worker is
        /// woken or started.
        /// </summary>
        public static void updateQueue(OrderInfo objOrder)
        {
            try
            {
                // Enter and Exit are not in a try/finally. If anything between them throws, the
                // catch at the end calls Exit. When the lock is not held at that point, Exit
                // throws SynchronizationLockException, which the inner catch swallows.
                Monitor.Enter(OrderInfoqueue);
                OrderInfoqueue.Enqueue(objOrder);
                Monitor.Exit(OrderInfoqueue);
                if (OrderInfoqueue.Count > 0)
                {
                    if (IsRefresh == true)
                    {
                        // If the worker is alive and waiting on the queue, the pulse wakes it to
                        // dequeue. If the worker is alive but busy, the pulse has no effect and it
                        // checks the queue again under the same lock before waiting.
                        if (OrderinfoProcessorThread != null && OrderinfoProcessorThread.IsAlive)
                        {
                            Monitor.Enter(OrderInfoqueue);
                            Monitor.PulseAll(OrderInfoqueue);
                            Monitor.Exit(OrderInfoqueue);
                        }
                        else
                        {
                            // With no live worker, a new thread starts UpdateDB. It first checks
                            // MdiTrading.IsFilled and IsRefresh, then drains the queue, including
                            // records enqueued before the thread existed.
                            OrderinfoProcessorThread = new System.Threading.Thread(UpdateDB);
                            OrderinfoProcessorThread.Start();
                        }
                    }

                }

            }
            catch
            {
                try
                {
                    System.Threading.Monitor.Exit(OrderInfoqueue);
                }
                catch
                {
                }
            }

        }


        /// <summary>
        /// Worker loop that moves queued orders into local storage. Each pass takes one order,
        /// writes its net position and message log entry, drops one pending serial number if any,
        /// then handles at most one bank-deposit item. It sleeps indefinitely when both queues are
        /// empty or the terminal is not ready, and only a pulse from updateQueue wakes it.
        /// </summary>
        public static void UpdateDB()
        {

            // The loop has no exit. Interruptions and other errors are handled below, and the loop
            // carries on.
            while (true)
            {
                try
                {
                    OrderInfo ordinfo;
                    // Storage writes wait until MdiTrading.IsFilled and IsRefresh are both set;
                    // until then the thread parks and relies on a later pulse from updateQueue.
                    if (MdiTrading.IsFilled && IsRefresh)
                    {
                        Monitor.Enter(OrderInfoqueue);
                        if ((OrderInfoqueue.Count == 0) && (QueueBankDeposit.Count == 0))
                        {
                            // The queue is checked and the wait begun under the same lock, so a
                            // pulse from updateQueue after an enqueue cannot be missed. After
                            // waking, the loop starts again and checks the queue afresh.
                            Monitor.Wait(OrderInfoqueue);
                            // Wait reacquires the lock before it returns, so this Exit releases
                            // the lock taken above.
                            Monitor.Exit(OrderInfoqueue);
                            continue;
                        }
                        // The record is taken under the lock. Everything after the Exit runs
                        // without holding it, so producers can enqueue while this record is
                        // written.
                        ordinfo = OrderInfoqueue.Dequeue();
                        Monitor.Exit(OrderInfoqueue);
                        // The net position is written before the message-log entry, and both are
                        // written before the optional user-details update.
                        MdiTrading.m_FlipBooster.InsertNetPosition(ordinfo);
                        MdiTrading.m_FlipBooster.messages.InsertMessagelog(ordinfo);
                        // Only records flagged for user-details updates and tagged Misc3 "1" reach
                        // this call. Rows replayed by CreateMessage(DataTable) are flagged false
                        // and skip it.
                        if ((ordinfo.SetGetUpdateUserdetails) && ordinfo.SetGetMisc3 == "1")
                        {
                            MdiTrading.m_FlipBooster.UpdateUserDetailsFromMsgLog(ordinfo);
                        }
                        try
                        {
                            // One serial number is discarded per stored order; an empty queue is
                            // simply skipped.
                            if (QueueSLNO.Count > 0)
                            {
                                Monitor.Enter(QueueSLNO);
                                QueueSLNO.Dequeue();
                                Monitor.Exit(QueueSLNO);
                            }
                        }
                        catch (Exception e)
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in UpdateDB1 in MessageProvider:" + e.Message);
                            try
                            {
                                System.Threading.Monitor.Exit(QueueSLNO);
                            }
                            catch
                            {
                            }
                        }
                        // At most one deposit item is handled per pass. MessageLogRejection
                        // enqueues a deposit item just before it queues its own record, so the
                        // pass that stores that record normally also takes the deposit.
                        if ((QueueBankDeposit.Count > 0))
                        {
                            Monitor.Enter(QueueBankDeposit);
                            ordinfo = QueueBankDeposit.Dequeue();
                            Monitor.Exit(QueueBankDeposit);
                            Trading.MdiTrading.m_FlipBooster.UpdateBankTranseferDetailsFromMsgLog(ordinfo);
                        }
                    }
                    else
                    {
                        // The wait has no timeout. A pulse or an interrupt ends it, and the loop
                        // then tests both flags again.
                        Monitor.Enter(OrderInfoqueue);
                        Monitor.Wait(OrderInfoqueue);
                        Monitor.Exit(OrderInfoqueue);
                    }
                }
                catch (System.Threading.ThreadInterruptedException)
                {

                    try
                    {
                        System.Threading.Monitor.Exit(OrderInfoqueue);
                    }
                    catch
                    {
                    }
                    try
                    {
                        System.Threading.Monitor.Exit(QueueSLNO);
                    }
                    catch
                    {
                    }
                    try
                    {
                        System.Threading.Monitor.Exit(QueueBankDeposit);
                    }
                    catch
                    {
                    }
                }
                catch (Exception e)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in UpdateDB in MessageProvider:" + e.Message);
                    try
                    {
                        System.Threading.Monitor.Exit(OrderInfoqueue);
                    }
                    catch
                    {
                    }
                    try
                    {
                        System.Threading.Monitor.Exit(QueueSLNO);
                    }
                    catch
                    {
                    }
                    try
                    {
                        System.Threading.Monitor.Exit(QueueBankDeposit);
                    }
                    catch
                    {
                    }
                }
            }
        }
        /// <summary>
        /// Builds one merged record from a product-conversion status, plus the display text, title
        /// and colour in newMsg. Instrument fields are copied first, then portfolio quantities and
        /// values, then account status. If any step throws, the catch logs it and returns the
        /// record as far as it was filled.
        /// </summary>
        public static OrderInfo UpdateProductTypeConversion(ProductTypeConversionStatusDTO StatusDTO, ref MsgStruct newMsg)
        {
            OrderInfo ordInfo = new OrderInfo();
            ExchangeHelper exhelper = null;
            // Time is always cleared; callers set reply times on the records they build
            // themselves.
            newMsg.Time = "";
            string Message = "";
            try
            {
                ordInfo = new OrderInfo();
                // On a fresh record the old value is the property's default, so each call yields
                // the DTO value when there is one. Only a null DTO value on a property that is
                // also null at that point yields an empty string.
                ordInfo.SetGetExchange = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                ordInfo.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                ordInfo.SetGetLookup_symbol = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                ordInfo.SetGetOrdering_User_id = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrdering_client_id, StatusDTO.getOrderingUserCode()).ToString();
                ordInfo.SetGetScripCode = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                ordInfo.SetGetInstType = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                ordInfo.SetGetStrikePrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                ordInfo.SetGetExpDate = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                ordInfo.SetGetCallPut = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                ordInfo.SetGetStyle = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                ordInfo.SetGetSeries = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                ordInfo.SetGetLotSize = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLotSize, StatusDTO.getLotSize()).ToString();
                ordInfo.SetGetPriceNumerator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPriceNumerator, StatusDTO.getPriceNumerator()).ToString();
                ordInfo.SetGetPriceDenominator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPriceDenominator, StatusDTO.getPriceDenominator()).ToString();
                ordInfo.SetGetGeneralNumerator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetGeneralNumerator, StatusDTO.getGeneralNumerator()).ToString();
                ordInfo.SetGetGeneralDenominator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetGeneralDenominator, StatusDTO.getGeneralDenominator()).ToString();
                ordInfo.SetGetOrderReply_type = 13;
                // Looks up the exchange helper by venue code. If the code is absent from
                // CurrentExchanges, exhelper stays null and GetPrecision throws. The catch then
                // returns the record with only the instrument and user fields set, and newMsg
                // without text.
                if (MdiTrading.CurrentExchanges.ContainsKey(ordInfo.SetGetExchange))
                {
                    exhelper = MdiTrading.CurrentExchanges[ordInfo.SetGetExchange];
                }
                string precision = exhelper.GetPrecision();
                DateTime ServerTime = (DateTime)ordInfo.SetGetExpDate;


                // Received figures come from the to-portfolio status and converted figures from
                // the from-portfolio status. Each lands on the record that OrderMessageLog later
                // hands to the matching side.
                ordInfo.SetGetReceivedBuyQty = StatusDTO.getToPortfolioStatus().getFrmReceivedBuyQty();
                ordInfo.SetGetReceivedSellQty = StatusDTO.getToPortfolioStatus().getFrmReceivedSellQty();
                ordInfo.SetGetReceivedBuyVal = StatusDTO.getToPortfolioStatus().getFrmReceivedBuyVal();
                ordInfo.SetGetReceivedSellVal = StatusDTO.getToPortfolioStatus().getFrmReceivedSellVal();

                ordInfo.SetGetConvertedBuyQty = StatusDTO.getFromPortfolioStatus().getToConvertedBuyQty();
                ordInfo.SetGetConvertedSellQty = StatusDTO.getFromPortfolioStatus().getToConvertedSellQty();
                ordInfo.SetGetConvertedBuyVal = StatusDTO.getFromPortfolioStatus().getToConvertedBuyVal();
                ordInfo.SetGetConvertedSellVal = StatusDTO.getFromPortfolioStatus().getToConvertedSellVal();

                ordInfo.SetGetToProduct_type = StatusDTO.getToPortfolioStatus().getProductType().ToString();
                ordInfo.SetGetFromProduct_type = StatusDTO.getFromPortfolioStatus().getProductType().ToString();

                ordInfo.SetGetFromBookedPandL = StatusDTO.getFromPortfolioStatus().getBookedPandL().ToString();
                ordInfo.SetGetToBookedPandL = StatusDTO.getToPortfolioStatus().getBookedPandL().ToString();

                // The pending quantities go through text and double.TryParse. A value that does
                // not parse, such as an empty string, leaves the out variable at 0: "150" becomes
                // 150, while a missing value becomes 0. The two locals are reused for each pair of
                // calls.
                double fromBuyPendingQty = 0, toBuyPendingQty = 0;
                double.TryParse(StatusDTO.getFromPortfolioStatus().getPendingBoughtQty().ToString(), out fromBuyPendingQty);
                ordInfo.SetGetPendingFrmBoughtQty = fromBuyPendingQty;
                double.TryParse(StatusDTO.getFromPortfolioStatus().getPendingSoldQty().ToString(), out fromBuyPendingQty);
                ordInfo.SetGetPendingFrmSoldQty = fromBuyPendingQty;
                double.TryParse(StatusDTO.getToPortfolioStatus().getPendingBoughtQty().ToString(), out toBuyPendingQty);
                ordInfo.SetGetPendingToBoughtQty = toBuyPendingQty;
                double.TryParse(StatusDTO.getToPortfolioStatus().getPendingSoldQty().ToString(), out toBuyPendingQty);
                ordInfo.SetGetPendingToSoldQty = toBuyPendingQty;

                // Account status is optional. When it is absent, every account field keeps
                // OrderInfo's defaults.
                if (StatusDTO.getUserAccountStatus() != null)
                {
                    // Numeric fields are converted after the merge. A null DTO value keeps the
                    // property's current value. Only if that is null too does an empty string come
                    // back, which Convert.ToDecimal rejects with FormatException, ending the fill
                    // through the catch.
                    ordInfo.SetGetCASHLEDGER = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCASHLEDGER, StatusDTO.getUserAccountStatus().getLedger()));
                    ordInfo.SetGetCOMPANYID = Convert.ToInt16(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCOMPANYID, StatusDTO.getUserAccountStatus().getCompanyId()));
                    ordInfo.SetGetLOCATION = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLOCATION, StatusDTO.getUserAccountStatus().getLocation()).ToString();
                    ordInfo.SetGetREGION = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetREGION, StatusDTO.getUserAccountStatus().getRegion()).ToString();
                    ordInfo.SetGetCOMLedger = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCOMLedger, StatusDTO.getUserAccountStatus().getCommledger()));
                    ordInfo.SetGetBOCLIENTTYPE = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBOCLIENTTYPE, StatusDTO.getUserAccountStatus().getBoClientType()).ToString();
                    ordInfo.SetGetFAOLEDGER = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetFAOLEDGER, StatusDTO.getUserAccountStatus().getFaoledger()));

                    ordInfo.SetGetEXCLUDERMSUSERS = Convert.ToInt16(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetEXCLUDERMSUSERS, StatusDTO.getUserAccountStatus().getExcludedRMSUser()));
                    ordInfo.SetGetBANKCASHDEPOSIT = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKCASHDEPOSIT, StatusDTO.getUserAccountStatus().getBankcashdeposit()));
                    ordInfo.SetGetBANKCASHWITHRAW = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKCASHWITHRAW, StatusDTO.getUserAccountStatus().getBankcashwithdraw()));
                    ordInfo.SetGetBANKFAODEPOSIT = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKFAODEPOSIT, StatusDTO.getUserAccountStatus().getBankfaodeposit()));
                    ordInfo.SetGetBANKFAOWITHDRAW = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKFAOWITHDRAW, StatusDTO.getUserAccountStatus().getBankfaowithdraw()));
                    ordInfo.SetGetBANKCOMDEPOSIT = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKCOMDEPOSIT, StatusDTO.getUserAccountStatus().getBankcomdeposit()));
                    ordInfo.SetGetBANKCOMWITHDRAW = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKCOMWITHDRAW, StatusDTO.getUserAccountStatus().getBankcomwithdraw()));

                    ordInfo.SetGetADDMARGINNSEFO = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNSEFO, StatusDTO.getUserAccountStatus().getAddmgnnsefo()));
                    ordInfo.SetGetADDMARGINNSECD = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNSECD, StatusDTO.getUserAccountStatus().getAddmgnnsecd()));
                    ordInfo.SetGetADDMARGINNMCE = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNMCE, StatusDTO.getUserAccountStatus().getAddmgnnmce()));
                    ordInfo.SetGetADDMARGINNCDEX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNCDEX, StatusDTO.getUserAccountStatus().getAddmgnncdex()));
                    ordInfo.SetGetADDMARGINMCX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINMCX, StatusDTO.getUserAccountStatus().getAddmgnmcx()));
                    ordInfo.SetGetADDMARGINMCXSX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINMCXSX, StatusDTO.getUserAccountStatus().getAddmgnMcxsx()));
                    ordInfo.SetGetADDMARGINDGCX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINDGCX, StatusDTO.getUserAccountStatus().getAddmgndgcx()));
                    ordInfo.SetGetSPANMARGINNMCE = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNMCE, StatusDTO.getUserAccountStatus().getSpanmgnnmce()));
                    ordInfo.SetGetSPANMARGINMCX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINMCX, StatusDTO.getUserAccountStatus().getSpanmgnmcx()));
                    ordInfo.SetGetSPANMARGINNSEFO = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNSEFO, StatusDTO.getUserAccountStatus().getSpanMarginNsefo()));
                    ordInfo.SetGetSPANMARGINNSECD = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNSECD, StatusDTO.getUserAccountStatus().getSpanMarginNsecd()));
                    ordInfo.SetGetSPANMARGINNSECD = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNSECD, StatusDTO.getUserAccountStatus().getSpanMarginNsecd()));
                    ordInfo.SetGetSPANMARGINMCXSX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINMCXSX, StatusDTO.getUserAccountStatus().getSpanMarginMcxsx()));
                    ordInfo.SetGetSPANMARGINNCDEX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNCDEX, StatusDTO.getUserAccountStatus().getSpanmgnncdex()));
                    ordInfo.SetGetSPANMARGINDGCX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINDGCX, StatusDTO.getUserAccountStatus().getSpanmgndgcx()));

                    ordInfo.SetGetADDMARGINDGCXINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINDGCXINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnDgcxIntraday()));
                    ordInfo.SetGetADDMARGINMCXINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINMCXINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnMcxIntraday()));
                    ordInfo.SetGetADDMARGINNCDEXINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNCDEXINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnNcdexIntraday()));
                    ordInfo.SetGetADDMARGINNMCEINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNMCEINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnNmceIntraday()));
                    ordInfo.SetGetADDMARGINBSEFOINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINBSEFOINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnbsefoIntraday()));
                    ordInfo.SetGetADDMARGINBSEFOINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINBSEFOINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnbsefoIntraday()));
                    ordInfo.SetGetADDMARGINNSEFOINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNSEFOINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnnsefoIntraday()));
                    ordInfo.SetGetADDMARGINBSEFO = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINBSEFO, StatusDTO.getUserAccountStatus().getAddmgnbsefo()));
                    ordInfo.SetGetSPANMARGINBSEFO = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINBSEFO, StatusDTO.getUserAccountStatus().getSpanmarginbsefo()));

                    ordInfo.SetGetcashSales = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetcashSales, StatusDTO.getUserAccountStatus().getCashSales()));
                    ordInfo.SetGetbtstMarginBooked = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetbtstMarginBooked, StatusDTO.getUserAccountStatus().getBtstMarginBooked()));
                    ordInfo.SetGetbtstMarginReleased = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetbtstMarginReleased, StatusDTO.getUserAccountStatus().getBtstMarginReleased()));
                    ordInfo.SetGetmtfMarginBooked = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmtfMarginBooked, StatusDTO.getUserAccountStatus().getMtfMarginBooked()));
                    ordInfo.SetGetmtfMarginReleased = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmtfMarginReleased, StatusDTO.getUserAccountStatus().getMtfMarginReleased()));
                    ordInfo.SetGetmarginPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmarginPandL, StatusDTO.getUserAccountStatus().getMarginPandL()));
                    ordInfo.SetGetcashPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetcashPandL, StatusDTO.getUserAccountStatus().getCashPandL()));
                    ordInfo.SetGetfaoPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetfaoPandL, StatusDTO.getUserAccountStatus().getFaoPandL()));
                    ordInfo.SetGetcomPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetcomPandL, StatusDTO.getUserAccountStatus().getComPandL()));
                    ordInfo.SetGetbtstPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetbtstPandL, StatusDTO.getUserAccountStatus().getBtstPandL()));
                    ordInfo.SetGetmtfPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmtfPandL, StatusDTO.getUserAccountStatus().getMtfPandL()));
                    ordInfo.SetGetcashPurchase = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetcashPurchase, StatusDTO.getUserAccountStatus().getCashPurchase()));
                    ordInfo.SetGetpremiumBooked = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetpremiumBooked, StatusDTO.getUserAccountStatus().getPremiumBooked()));
                    ordInfo.SetGetmarginPurchase = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmarginPurchase, StatusDTO.getUserAccountStatus().getMarginPurchase()));
                    ordInfo.SetGetmarginSales = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmarginSales, StatusDTO.getUserAccountStatus().getMarginSales()));
                    ordInfo.SetGetPREMIUMRELESED = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPREMIUMRELESED, StatusDTO.getUserAccountStatus().getPremiumReleased()));
                    ordInfo.SetGetCdLedger = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCdLedger, StatusDTO.getUserAccountStatus().getCdLedger()));
                    ordInfo.SetGetAddmgnMcxsxIntraday = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetAddmgnMcxsxIntraday, StatusDTO.getUserAccountStatus().getAddmgnMcxsxIntraday()));
                    ordInfo.SetGetAddmgnmcxsxfo = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetAddmgnmcxsxfo, StatusDTO.getUserAccountStatus().getAddmgnmcxsxfo()));
                    ordInfo.SetGetAddmgnmcxsxfoIntraday = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetAddmgnmcxsxfoIntraday, StatusDTO.getUserAccountStatus().getAddmgnmcxsxfoIntraday()));
                    ordInfo.SetGetSpanmarginmcxsxfo = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSpanmarginmcxsxfo, StatusDTO.getUserAccountStatus().getSpanmarginmcxsxfo()));
                    ordInfo.SetGetPENDINGCHECK = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPENDINGCHECK, StatusDTO.getUserAccountStatus().getPendingJournal()));
                    ordInfo.SetGetABP = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetABP, StatusDTO.getUserAccountStatus().getInitialBP()));
                    ordInfo.SetGetPLEDGEVALUE = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPLEDGEVALUE, StatusDTO.getUserAccountStatus().getPledge()));
                    ordInfo.SetGetACTUALHOLDINGVALUE = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetACTUALHOLDINGVALUE, StatusDTO.getUserAccountStatus().getActualHoldingVal()));
                    ordInfo.SetGetEXCLUDERMSMESSAGEPOPUP = Convert.ToInt32(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetEXCLUDERMSMESSAGEPOPUP, StatusDTO.getUserAccountStatus().getExcludeRmsMessagePopUp()));
                    ordInfo.SetGetADMINDEPOSIT = Convert.ToDouble(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADMINDEPOSIT, StatusDTO.getUserAccountStatus().getAdminDeposite()));


                }
                // The text reads "<from product> <converted qty> <symbol> Conveted To  <to
                // product> <received qty> <symbol> in <exchange>". For example, from product "A"
                // with 100 converted, symbol "XYZ", to product "B" with 100 received and exchange
                // "EX" gives "A 100 XYZ Conveted To  B 100 XYZ in EX". The converted sell quantity
                // is used when the converted buy quantity is null.
                Message = Message + ordInfo.SetGetFromProduct_type + " " + ((ordInfo.SetGetConvertedBuyQty == null ? ordInfo.SetGetConvertedSellQty : ordInfo.SetGetConvertedBuyQty)) + " " + ordInfo.SetGetLookup_symbol + " Conveted To  " + ordInfo.SetGetToProduct_type + " " + ((ordInfo.SetGetReceivedBuyQty == null ? ordInfo.SetGetReceivedBuyQty : ordInfo.SetGetReceivedBuyQty)) + " " + ordInfo.SetGetLookup_symbol + " in " + ordInfo.SetGetExchange + "";
                newMsg.MsgTitle = "Product Convertion";
                newMsg.Msg = Message;
                // Only sides 1 and 2 choose a colour here; any other value leaves MsgColor
                // unchanged. Update recomputes the colour anyway before posting the text.
                switch ((int)ordInfo.SetGetBuy_sell)
                {
                    case 1:
                        {
                            // Colours are stored in the settings dictionary as ARGB integers. They
                            // are read with Convert.ToInt32 and rebuilt with Color.FromArgb.
                            newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["BuyExecutionColor"]));
                            break;
                        }
                    case 2:
                        {
                            newMsg.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["SellExecutionColor"]));
                            break;
                        }
                }
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Client Rectification updation exception  " + exp.Message);
                return ordInfo;
            }
            return ordInfo;
        }
        /// <summary>
        /// Handler for broker messages that carry their data as header properties rather than a DTO
        /// body. After the same role-based client check as OrderMessageLog, it copies the
        /// properties into a record, maps FilterType to a category name, queues the record and, if
        /// it has remarks, shows them.
        /// </summary>
        public static void MessageLogRejection(Apache.NMS.IMessage message)
        {
            try
            {
                AutharisationFlag = true;
                #region client Condition
                // For role ID 20 or more, the message is kept only if its UserCode property
                // matches a row in the client details. Lower role IDs keep every message.
                if (MdiTrading.UserDetails.GetRoleID() >= 20)
                {
                    AutharisationFlag = false;
                    foreach (DataRow drAdd in MdiTrading.m_ClientDetails.GetClientDetailes().Select("USERCODE='" + message.Properties.GetString("UserCode") + "'"))
                    {
                        AutharisationFlag = true;
                    }
                }
                else
                {
                    AutharisationFlag = true;
                }
                #endregion

                if (AutharisationFlag == true)
                {
                    OrderInfo info = new OrderInfo();
                    #region UserCode
                    // Each text property follows one pattern: missing or blank gives an empty
                    // string, and anything else is stored trimmed. The property is fetched again
                    // for each test, so one field is read several times per message.
                    if (message.Properties.GetString("UserCode") != null && message.Properties.GetString("UserCode").Trim() != "")
                    {
                        info.SetGetOrdering_User_id = message.Properties.GetString("UserCode").Trim();
                    }
                    else
                    {
                        info.SetGetOrdering_User_id = "";
                    }
                    #endregion
                    #region Time
                    if (message.Properties.GetString("Time") != null && message.Properties.GetString("Time").Trim() != "")
                    {
                        info.SetGetOrderReplyTime = message.Properties.GetString("Time").Trim();
                    }
                    else
                    {
                        info.SetGetOrderReplyTime = "";
                    }
                    #endregion
                    #region Remarks
                    if (message.Properties.GetString("Remarks") != null && message.Properties.GetString("Remarks").Trim() != "")
                    {
                        // Remarks become the error message, which later doubles as the status-line
                        // text.
                        info.SetGetErrorMessage = message.Properties.GetString("Remarks").Trim();

                    }
                    else
                    {
                        info.SetGetErrorMessage = "";
                    }
                    #endregion
                    #region Price
                    if (message.Properties.GetString("Price") != null && message.Properties.GetString("Price").Trim() != "")
                    {
                        info.SetGetPrice = message.Properties.GetString("Price").Trim();
                    }
                    else
                    {
                        info.SetGetPrice = "";
                    }
                    #endregion
                    #region Quantity
                    if (message.Properties.GetString("Quantity") != null && message.Properties.GetString("Quantity").Trim() != "")
                    {
                        info.SetGetQty = message.Properties.GetString("Quantity").Trim();
                    }
                    else
                    {
                        info.SetGetQty = "";
                    }
                    #endregion
                    #region Misc2
                    // FilterType codes 1 to 6 map to category names, which also serve as the
                    // message title; other codes leave Misc2 unset. Misc3 always gets the numeric
                    // code as text, so FilterType 5 gives Misc2 "SURVILENCE_REQUEST" and Misc3
                    // "5".
                    if (message.Properties.GetInt("FilterType") == 1)
                    {
                        info.SetGetMisc2 = "ORDER_REQUEST";
                    }
                    else if (message.Properties.GetInt("FilterType") == 2)
                    {
                        info.SetGetMisc2 = "AUTHETICATION_REQUEST";
                    }
                    else if (message.Properties.GetInt("FilterType") == 3)
                    {
                        info.SetGetMisc2 = "MARKET_MESSAGE";
                    }
                    else if (message.Properties.GetInt("FilterType") == 4)
                    {
                        info.SetGetMisc2 = "RMS_REQUEST";
                    }
                    else if (message.Properties.GetInt("FilterType") == 5)
                    {
                        info.SetGetMisc2 = "SURVILENCE_REQUEST";
                    }
                    else if (message.Properties.GetInt("FilterType") == 6)
                    {
                        info.SetGetMisc2 = "OMS_REJECTED_ORDER_REQUEST";
                    }
                    info.SetGetMisc3 = message.Properties.GetInt("FilterType").ToString();
                    #endregion
                    #region EUser
                    // From here on, only null and the empty string count as missing. A value made
                    // of spaces passes the test and is stored as an empty string after Trim.
                    if (message.Properties.GetString("EUser") != null && message.Properties.GetString("EUser") != "")
                    {
                        info.SetGetLogin_id = message.Properties.GetString("EUser").Trim();
                    }
                    else
                    {
                        info.SetGetLogin_id = "";
                    }
                    #endregion
                    #region VenueCode
                    if (message.Properties.GetString("VenueCode") != null && message.Properties.GetString("VenueCode") != "")
                    {
                        info.SetGetExchange = message.Properties.GetString("VenueCode").Trim();
                    }
                    else
                    {
                        info.SetGetExchange = "";
                    }
                    #endregion
                    #region VenueScripCode
                    if (message.Properties.GetString("VenueScripCode") != null && message.Properties.GetString("VenueScripCode") != "")
                    {
                        info.SetGetScripCode = message.Properties.GetString("VenueScripCode").Trim();
                    }
                    else
                    {
                        info.SetGetScripCode = "";
                    }
                    #endregion
                    #region Channel
                    if (message.Properties.GetString("Channel") != null && message.Properties.GetString("Channel") != "")
                    {
                        info.SetGetChannel = message.Properties.GetString("Channel").Trim();
                    }
                    else
                    {
                        info.SetGetChannel = "";
                    }
                    #endregion
                    #region SecurityCode
                    if (message.Properties.GetString("SecurityCode") != null && message.Properties.GetString("SecurityCode") != "")
                    {
                        info.SetGetLookup_symbol = message.Properties.GetString("SecurityCode").Trim();
                    }
                    else
                    {
                        info.SetGetLookup_symbol = "";
                    }
                    #endregion
                    #region TransID
                    // Presence is tested through the string form, but the value is read with
                    // GetLong, so the property's value must convert to a long.
                    if (message.Properties.GetString("TransID") != null && message.Properties.GetString("TransID") != "")
                    {
                        info.SetGetTransID = message.Properties.GetLong("TransID");
                    }
                    else
                    {
                        info.SetGetTransID = 0;
                    }
                    #endregion
                    #region BuySell
                    if (message.Properties.GetString("BuySell") != null && message.Properties.GetString("BuySell") != "")
                    {
                        info.SetGetBuy_sell = message.Properties.GetString("BuySell").Trim();
                    }
                    else
                    {
                        info.SetGetBuy_sell = "";
                    }
                    #endregion
                    #region InstrumentType
                    if (message.Properties.GetString("InstrumentType") != null && message.Properties.GetString("InstrumentType") != "")
                    {
                        info.SetGetInstType = message.Properties.GetString("InstrumentType").Trim();
                    }
                    else
                    {
                        info.SetGetInstType = "";
                    }
                    #endregion
                    #region ProductType
                    if (message.Properties.GetString("ProductType") != null && message.Properties.GetString("ProductType") != "")
                    {
                        info.SetGetProduct_type = message.Properties.GetString("ProductType").Trim();
                    }
                    else
                    {
                        info.SetGetProduct_type = "";
                    }
                    #endregion
                    #region ExpirationDate
                    if (message.Properties.GetString("ExpirationDate") != null && message.Properties.GetString("ExpirationDate") != "")
                    {
                        // The first ten characters must be a dd/MM/yyyy date, and the parts go
                        // into the DateTime constructor in reverse order as year, month and day.
                        // Shorter text makes Substring throw, and the outer catch then drops the
                        // whole message. Fewer than three parts leave ExpDate unset.
                        string[] ExpDate = message.Properties.GetString("ExpirationDate").Substring(0, 10).Split('/');
                        if (ExpDate.Length >= 3)
                        {
                            System.DateTime time = new DateTime(Convert.ToInt32(ExpDate[2]), Convert.ToInt32(ExpDate[1]), Convert.ToInt32(ExpDate[0]));
                            info.SetGetExpDate = time;
                        }
                    }
                    else
                    {
                        info.SetGetExpDate = "";
                    }
                    #endregion
                    #region StrikePrice
                    if (message.Properties.GetString("StrikePrice") != null && message.Properties.GetString("StrikePrice") != "")
                    {
                        info.SetGetStrikePrice = message.Properties.GetString("StrikePrice").Trim();
                    }
                    else
                    {
                        info.SetGetStrikePrice = "";
                    }
                    #endregion
                    #region Series
                    if (message.Properties.GetString("Series") != null && message.Properties.GetString("Series") != "")
                    {
                        info.SetGetSeries = message.Properties.GetString("Series").Trim();
                    }
                    else
                    {
                        info.SetGetSeries = "";
                    }
                    #endregion
                    #region Segment
                    if (message.Properties.GetString("Segment") != null && message.Properties.GetString("Segment") != "")
                    {
                        info.SetGetSegment = message.Properties.GetString("Segment").Trim();
                    }
                    else
                    {
                        info.SetGetSegment = "";
                    }
                    #endregion
                    #region Style
                    if (message.Properties.GetString("Style") != null && message.Properties.GetString("Style") != "")
                    {
                        info.SetGetStyle = message.Properties.GetString("Style").Trim();
                    }
                    else
                    {
                        info.SetGetStyle = "";
                    }
                    #endregion
                    #region CallPut
                    if (message.Properties.GetString("CallPut") != null && message.Properties.GetString("CallPut") != "")
                    {
                        info.SetGetCallPut = message.Properties.GetString("CallPut").Trim();
                    }
                    else
                    {
                        info.SetGetCallPut = "";
                    }
                    #endregion
                    #region SerialNo
                    // A serial number that is not an integer makes Convert.ToInt64 throw, which
                    // drops the whole message through the outer catch.
                    if (message.Properties.GetString("SerialNo") != null && message.Properties.GetString("SerialNo").Trim() != "")
                    {
                        info.SetGetSerialNo = Convert.ToInt64(message.Properties.GetString("SerialNo").Trim());
                    }
                    else
                    {
                        info.SetGetSerialNo = 0;
                    }
                    #endregion
                    #region FilterType
                    // This int is what QueueInfoProcessor tests for 2 (licence usage) and what the
                    // deposit check below tests for 5.
                    if (message.Properties.GetInt("FilterType").ToString() != null)
                    {
                        if (message.Properties.GetInt("FilterType").ToString().Trim() != "")
                        {
                            info.SetGetFilterType = message.Properties.GetInt("FilterType");
                        }
                        else
                        {
                            info.SetGetFilterType = 0;
                        }
                    }
                    else
                    {
                        info.SetGetFilterType = 0;
                    }
                    #endregion
                    #region MessageType
                    // MessageType is stored untrimmed, and the deposit check compares it exactly
                    // with "BPUPD".
                    if (message.Properties.GetString("MessageType") != null && message.Properties.GetString("MessageType").Trim() != "")
                    {
                        info.SetGetMessageType = message.Properties.GetString("MessageType");
                    }
                    else
                    {
                        info.SetGetMessageType = "";
                    }
                    #endregion
                    #region License
                    if (message.Properties.GetString("License") != null && message.Properties.GetString("License").Trim() != "")
                    {
                        info.SetGetLicence = message.Properties.GetString("License");
                    }
                    else
                    {
                        info.SetGetLicence = "";
                    }
                    #endregion
                    // Shares the first-serial latch with OrderMessageLog.
                    if (!IsMinTaken)
                    {
                        IsMinTaken = true;
                        MinSerialNo = info.SetGetSerialNo;
                    }
                    try
                    {
                        // A deposit record is built only for FilterType 5 messages of type
                        // "BPUPD", and only when MdiTrading.AllowMarginvoilation is set. A
                        // non-null result goes onto the deposit queue ahead of this message's own
                        // record.
                        if (info.SetGetFilterType == 5 && info.SetGetMessageType == "BPUPD" && MdiTrading.AllowMarginvoilation)
                        {
                            OrderInfo BPInfo = BPUpdation(message);
                            if (BPInfo != null)
                            {
                                QueueBankDeposit.Enqueue(BPInfo);
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        Trading.MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in updating Bank deposit in messagelogrejection() inmessageprovider:" + ex.Message);
                    }

                    // Unlike the order-status path, the record is queued before the empty-text
                    // check, so messages without remarks are still stored, just not shown.
                    updateQueue(info);

                    // The title is the category name and the time is the raw Time property. Black
                    // is a default that Update replaces when it posts the text.
                    MsgStruct msg = new MsgStruct();
                    msg.Msg = info.SetGetErrorMessage;
                    msg.MsgTitle = info.SetGetMisc2;
                    msg.Time = info.SetGetOrderReplyTime;
                    msg.MsgColor = Color.Black;
                    if (msg.Msg.Trim() == "")
                    {
                        return;
                    }
                    Update(info, msg);
                }
            }
            catch (Exception ex)
            {
                Trading.MdiTrading.pLogger.WriteLine(Logging.LogType.Error, ex.Message);
            }
        }
        public static OrderInfo BPUpdation(Apache.NMS.IMessage message)
        {
            return null;

        }
        /// <summary>
        /// Copies an order-status DTO into a fresh OrderInfo through CheckOrdInfoUpdation, derives
        /// the pending quantity and formats the reply time. On any error it logs the DTO's sequence
        /// number and returns the fields copied so far.
        /// </summary>
        public static OrderInfo CreateMessage(OrderStatusDTO StatusDTO)
        {
            OrderInfo ordInfo = new OrderInfo();
            try
            {
                long txt_TransId = StatusDTO.getTransID();
                int txt_LegNo = StatusDTO.getLegNO();
                string TransID_LegID = (txt_TransId.ToString().Trim() + txt_LegNo.ToString().Trim());

                ordInfo.SetGetTransID = txt_TransId;
                ordInfo.SetGetLegNo = txt_LegNo;

                // Preset to the current user. The merge a few lines below replaces it with the
                // DTO's entering user code unless that code is null, in which case the preset
                // stays.
                ordInfo.SetGetLogin_id = MdiTrading.user;
                ordInfo.SetGetOrderID = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderID, StatusDTO.getOrderID()).ToString();
                ordInfo.SetGetOrder_type = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrder_type, StatusDTO.getOrderType());
                ordInfo.SetGetOrderReply_type = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
                ordInfo.SetGetLogin_id = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLogin_id, StatusDTO.getEnteringUserCode()).ToString();
                ordInfo.SetGetOrdering_User_id = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrdering_User_id, StatusDTO.getOrderingUserCode()).ToString();
                ordInfo.SetGetClient_type = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetClient_type, StatusDTO.getProClient()).ToString();
                ordInfo.SetGetProduct_type = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetProduct_type, StatusDTO.getProductType()).ToString();
                ordInfo.SetGetTradingSession = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTradingSession, StatusDTO.getMktPhaseCD()).ToString();
                ordInfo.SetGetScripCode = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetScripCode, StatusDTO.getVenueScripCode()).ToString();
                ordInfo.SetGetExchange = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExchange, StatusDTO.getVenueCode()).ToString();
                ordInfo.SetGetLookup_symbol = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLookup_symbol, StatusDTO.getSecurityCode()).ToString();
                ordInfo.SetGetSegment = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSegment, StatusDTO.getSegment());
                ordInfo.SetGetInstType = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetInstType, StatusDTO.getInstrumentType()).ToString();
                ordInfo.SetGetSeries = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSeries, StatusDTO.getSeries()).ToString();
                ordInfo.SetGetStrikePrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetStrikePrice, StatusDTO.getStrikePrice()).ToString();
                ordInfo.SetGetExpDate = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExpDate, StatusDTO.getExpirationDate()).ToString();
                ordInfo.SetGetCallPut = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCallPut, StatusDTO.getCallPut()).ToString();
                ordInfo.SetGetStyle = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetStyle, StatusDTO.getStyle()).ToString();
                ordInfo.SetGetQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetQty, StatusDTO.getQty());
                ordInfo.SetGetDiscQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetDiscQty, StatusDTO.getDiscloseQty());
                ordInfo.SetGetPrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPrice, StatusDTO.getPrice());
                ordInfo.SetGetBookedPrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBookedPrice, StatusDTO.getBookedPrice());
                ordInfo.SetGetBuy_sell = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBuy_sell, StatusDTO.getBuySell());

                ordInfo.SetGetExecAvgRate = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExecAvgRate, StatusDTO.getExecAvgRate());

                ordInfo.SetGetExecQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExecQty, StatusDTO.getExecQty()).ToString();
                ordInfo.SetGetLastExecQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLastExecQty, StatusDTO.getLastExecQty()).ToString();

                ordInfo.SetGetLastExecRate = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLastExecRate, StatusDTO.getLastExecPrice()).ToString();
                // Pending is ordered minus executed: an order of 500 with 200 executed shows 300
                // pending. The status check below overrides this with "0" for the EXE, CLBV and
                // DELETED statuses.
                ordInfo.SetGetPendingQty = (Convert.ToDouble(ordInfo.SetGetQty) - Convert.ToDouble(ordInfo.SetGetExecQty));
                ordInfo.SetGetReducedQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReducedQty, StatusDTO.getReducedQty());

                ordInfo.SetGetstrOrdStatus = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetstrOrdStatus, StatusDTO.getOrderStatus()).ToString();

                ordInfo.SetGetPriceNumerator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPriceNumerator, StatusDTO.getPriceNumerator()).ToString();
                ordInfo.SetGetPriceDenominator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPriceDenominator, StatusDTO.getPriceDenominator()).ToString();
                ordInfo.SetGetGeneralNumerator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetGeneralNumerator, StatusDTO.getGeneralNumerator()).ToString();
                ordInfo.SetGetGeneralDenominator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetGeneralDenominator, StatusDTO.getGeneralDenominator()).ToString();
                ordInfo.SetGetLotSize = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLotSize, StatusDTO.getLotSize()).ToString();

                // DNC is set only when the DTO reports 1. Any other value leaves the property at
                // its default, which updateallordermsg reads when deciding on the "DNC Order"
                // suffix.
                if (MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetDNC, StatusDTO.getDnc()) != null)
                {
                    if (StatusDTO.getDnc() == 1)
                    {
                        ordInfo.SetGetDNC = Convert.ToInt16(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetDNC, StatusDTO.getDnc()));
                    }
                }

                // Orders in these three statuses show nothing pending, whatever the quantity
                // difference says.
                if (Convert.ToInt32(ordInfo.SetGetstrOrdStatus) == Convert.ToInt32(FieldType.OrderStatusValues.EXE) ||
                    Convert.ToInt32(ordInfo.SetGetstrOrdStatus) == Convert.ToInt32(FieldType.OrderStatusValues.CLBV) ||
                    Convert.ToInt32(ordInfo.SetGetstrOrdStatus) == Convert.ToInt32(FieldType.OrderStatusValues.DELETED))
                {
                    ordInfo.SetGetPendingQty = "0";
                }

                // Without a reply time, the property keeps its default, and updateallordermsg
                // falls back to server time when it is null. The fixed pattern puts one space
                // between date and time; updateallordermsg splits on that space to keep the time.
                if (StatusDTO.getOrderReplyTime() != null)
                {
                    ordInfo.SetGetOrderReplyTime = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderReplyTime, StatusDTO.getOrderReplyTime().Value.ToString("yyyy/MM/dd HH:mm:ss", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR"))).ToString();
                }
                ordInfo.SetGetCurrencyCode = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCurrencyCode, StatusDTO.getCurrencyCode()).ToString();
                ordInfo.SetGetChannel = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetChannel, StatusDTO.getChannel()).ToString();
                ordInfo.SetGetTriggerPrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTriggerPrice, StatusDTO.getTriggerPrice());
                ordInfo.SetGetPrice_cond = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPrice_cond, StatusDTO.getPriceCondition()).ToString();
                ordInfo.SetGetbIOC = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetbIOC, StatusDTO.getIoc());
                ordInfo.SetGetAnywhereTrade = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetAnywhereTrade, StatusDTO.getAnywhereOrder());
                ordInfo.SetGetTime_cond = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTime_cond, StatusDTO.getTifCD());
                ordInfo.SetGetMFQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetMFQty, StatusDTO.getMinFillQty());
                ordInfo.SetGetTifdate = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTifdate, StatusDTO.getTifDate());
                ordInfo.SetGetVenueErrorMsg = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetVenueErrorMsg, StatusDTO.getVenueErrorMessage()).ToString();
                ordInfo.SetGetECErrorMsg = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetECErrorMsg, StatusDTO.getEcMessage()).ToString();
                ordInfo.SetGetOrderSubType = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderSubType, StatusDTO.getOrderSubType());
                ordInfo.SetGetCustodianID = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCustodianID, StatusDTO.getCustodianID()).ToString();
                ordInfo.SetGetorder_source = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetorder_source, StatusDTO.getOrderSource()).ToString();
                ordInfo.SetGetOrderReply_type = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderReply_type, StatusDTO.getReplyType());
                ordInfo.SetGetUserRemarks = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetUserRemarks, StatusDTO.getRemarks()).ToString();
                ordInfo.SetGetTradeNumber = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTradeNumber, StatusDTO.getMisc5()).ToString();
                ordInfo.SetGetErrorData = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetErrorData, StatusDTO.getErrorMessage()).ToString();

                ordInfo.SetGetBoughtQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBoughtQty, StatusDTO.getBoughtQty()).ToString();
                ordInfo.SetGetSoldQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSoldQty, StatusDTO.getSoldQty()).ToString();
                ordInfo.SetGetBuyVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBuyVal, StatusDTO.getToBuyVal()).ToString();
                ordInfo.SetGetSellVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSellVal, StatusDTO.getToSellVal()).ToString();

                ordInfo.SetGetReceivedBuyQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReceivedBuyQty, StatusDTO.getFrmReceivedBuyQty()).ToString();
                ordInfo.SetGetReceivedSellQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReceivedSellQty, StatusDTO.getFrmReceivedSellQty()).ToString();
                ordInfo.SetGetReceivedBuyVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReceivedBuyVal, StatusDTO.getFrmReceivedBuyVal()).ToString();
                ordInfo.SetGetReceivedSellVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReceivedSellVal, StatusDTO.getFrmReceivedSellVal()).ToString();

                ordInfo.SetGetConvertedBuyQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetConvertedBuyQty, StatusDTO.getToConvertedBuyQty()).ToString();
                ordInfo.SetGetConvertedSellQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetConvertedSellQty, StatusDTO.getToConvertedSellQty()).ToString();
                ordInfo.SetGetConvertedBuyVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetConvertedBuyVal, StatusDTO.getToConvertedBuyVal()).ToString();
                ordInfo.SetGetConvertedSellVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetConvertedSellVal, StatusDTO.getToConvertedSellVal()).ToString();
                // The sequence number becomes the serial number used for MinSerialNo and quoted in
                // error logs.
                ordInfo.SetGetSerialNo = Convert.ToInt64(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSerialNo, StatusDTO.getSequenceNumber()));
                ordInfo.SetGetBookedPandL = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBookedPandL, StatusDTO.getBookedPandL()).ToString();
                ordInfo.SetGetPendingBoughtQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPendingBoughtQty, StatusDTO.getPendingBoughtQty()).ToString();
                ordInfo.SetGetPendingSoldQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPendingSoldQty, StatusDTO.getPendingSoldQty()).ToString();

                // The client type here comes from the execution context, which is read without a
                // null check. A status with account data but no context throws at that point, and
                // the remaining account fields stay unset.
                if (StatusDTO.getUserAccountStatus() != null)
                {
                    #region UserAccount
                    ordInfo.SetGetCASHLEDGER = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCASHLEDGER, StatusDTO.getUserAccountStatus().getLedger()));
                    ordInfo.SetGetCOMPANYID = Convert.ToInt16(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCOMPANYID, StatusDTO.getUserAccountStatus().getCompanyId()));
                    ordInfo.SetGetClient_type = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetClient_type, StatusDTO.getExecutionContext().getClientType()).ToString();
                    ordInfo.SetGetLOCATION = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLOCATION, StatusDTO.getUserAccountStatus().getLocation()).ToString();
                    ordInfo.SetGetREGION = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetREGION, StatusDTO.getUserAccountStatus().getRegion()).ToString();
                    ordInfo.SetGetCOMLedger = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCOMLedger, StatusDTO.getUserAccountStatus().getCommledger()));
                    ordInfo.SetGetBOCLIENTTYPE = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBOCLIENTTYPE, StatusDTO.getUserAccountStatus().getBoClientType()).ToString();
                    ordInfo.SetGetFAOLEDGER = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetFAOLEDGER, StatusDTO.getUserAccountStatus().getFaoledger()));

                    ordInfo.SetGetEXCLUDERMSUSERS = Convert.ToInt16(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetEXCLUDERMSUSERS, StatusDTO.getUserAccountStatus().getExcludedRMSUser()));
                    ordInfo.SetGetBANKCASHDEPOSIT = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKCASHDEPOSIT, StatusDTO.getUserAccountStatus().getBankcashdeposit()));
                    ordInfo.SetGetBANKCASHWITHRAW = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKCASHWITHRAW, StatusDTO.getUserAccountStatus().getBankcashwithdraw()));
                    ordInfo.SetGetBANKFAODEPOSIT = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKFAODEPOSIT, StatusDTO.getUserAccountStatus().getBankfaodeposit()));
                    ordInfo.SetGetBANKFAOWITHDRAW = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKFAOWITHDRAW, StatusDTO.getUserAccountStatus().getBankfaowithdraw()));
                    ordInfo.SetGetBANKCOMDEPOSIT = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKCOMDEPOSIT, StatusDTO.getUserAccountStatus().getBankcomdeposit()));
                    ordInfo.SetGetBANKCOMWITHDRAW = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBANKCOMWITHDRAW, StatusDTO.getUserAccountStatus().getBankcomwithdraw()));

                    ordInfo.SetGetADDMARGINNSEFO = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNSEFO, StatusDTO.getUserAccountStatus().getAddmgnnsefo()));
                    ordInfo.SetGetADDMARGINNSECD = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNSECD, StatusDTO.getUserAccountStatus().getAddmgnnsecd()));
                    ordInfo.SetGetADDMARGINNMCE = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNMCE, StatusDTO.getUserAccountStatus().getAddmgnnmce()));
                    ordInfo.SetGetADDMARGINNCDEX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNCDEX, StatusDTO.getUserAccountStatus().getAddmgnncdex()));
                    ordInfo.SetGetADDMARGINMCX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINMCX, StatusDTO.getUserAccountStatus().getAddmgnmcx()));
                    ordInfo.SetGetADDMARGINMCXSX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINMCXSX, StatusDTO.getUserAccountStatus().getAddmgnMcxsx()));
                    ordInfo.SetGetADDMARGINDGCX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINDGCX, StatusDTO.getUserAccountStatus().getAddmgndgcx()));
                    ordInfo.SetGetSPANMARGINNMCE = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNMCE, StatusDTO.getUserAccountStatus().getSpanmgnnmce()));
                    ordInfo.SetGetSPANMARGINMCX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINMCX, StatusDTO.getUserAccountStatus().getSpanmgnmcx()));
                    ordInfo.SetGetSPANMARGINNSEFO = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNSEFO, StatusDTO.getUserAccountStatus().getSpanMarginNsefo()));
                    ordInfo.SetGetSPANMARGINNSECD = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNSECD, StatusDTO.getUserAccountStatus().getSpanMarginNsecd()));
                    ordInfo.SetGetSPANMARGINNSECD = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNSECD, StatusDTO.getUserAccountStatus().getSpanMarginNsecd()));
                    ordInfo.SetGetSPANMARGINMCXSX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINMCXSX, StatusDTO.getUserAccountStatus().getSpanMarginMcxsx()));
                    ordInfo.SetGetSPANMARGINNCDEX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINNCDEX, StatusDTO.getUserAccountStatus().getSpanmgnncdex()));
                    ordInfo.SetGetSPANMARGINDGCX = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINDGCX, StatusDTO.getUserAccountStatus().getSpanmgndgcx()));

                    ordInfo.SetGetADDMARGINDGCXINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINDGCXINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnDgcxIntraday()));
                    ordInfo.SetGetADDMARGINMCXINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINMCXINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnMcxIntraday()));
                    ordInfo.SetGetADDMARGINNCDEXINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNCDEXINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnNcdexIntraday()));
                    ordInfo.SetGetADDMARGINNMCEINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNMCEINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnNmceIntraday()));
                    ordInfo.SetGetADDMARGINBSEFOINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINBSEFOINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnbsefoIntraday()));
                    ordInfo.SetGetADDMARGINBSEFOINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINBSEFOINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnbsefoIntraday()));
                    ordInfo.SetGetADDMARGINNSEFOINTRADAY = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINNSEFOINTRADAY, StatusDTO.getUserAccountStatus().getAddmgnnsefoIntraday()));
                    ordInfo.SetGetADDMARGINBSEFO = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADDMARGINBSEFO, StatusDTO.getUserAccountStatus().getAddmgnbsefo()));
                    ordInfo.SetGetSPANMARGINBSEFO = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSPANMARGINBSEFO, StatusDTO.getUserAccountStatus().getSpanmarginbsefo()));

                    ordInfo.SetGetcashSales = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetcashSales, StatusDTO.getUserAccountStatus().getCashSales()));
                    ordInfo.SetGetbtstMarginBooked = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetbtstMarginBooked, StatusDTO.getUserAccountStatus().getBtstMarginBooked()));
                    ordInfo.SetGetbtstMarginReleased = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetbtstMarginReleased, StatusDTO.getUserAccountStatus().getBtstMarginReleased()));
                    ordInfo.SetGetmtfMarginBooked = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmtfMarginBooked, StatusDTO.getUserAccountStatus().getMtfMarginBooked()));
                    ordInfo.SetGetmtfMarginReleased = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmtfMarginReleased, StatusDTO.getUserAccountStatus().getMtfMarginReleased()));
                    ordInfo.SetGetmarginPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmarginPandL, StatusDTO.getUserAccountStatus().getMarginPandL()));
                    ordInfo.SetGetcashPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetcashPandL, StatusDTO.getUserAccountStatus().getCashPandL()));
                    ordInfo.SetGetfaoPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetfaoPandL, StatusDTO.getUserAccountStatus().getFaoPandL()));
                    ordInfo.SetGetcomPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetcomPandL, StatusDTO.getUserAccountStatus().getComPandL()));
                    ordInfo.SetGetbtstPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetbtstPandL, StatusDTO.getUserAccountStatus().getBtstPandL()));
                    ordInfo.SetGetmtfPandL = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmtfPandL, StatusDTO.getUserAccountStatus().getMtfPandL()));
                    ordInfo.SetGetcashPurchase = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetcashPurchase, StatusDTO.getUserAccountStatus().getCashPurchase()));
                    ordInfo.SetGetpremiumBooked = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetpremiumBooked, StatusDTO.getUserAccountStatus().getPremiumBooked()));
                    ordInfo.SetGetmarginPurchase = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmarginPurchase, StatusDTO.getUserAccountStatus().getMarginPurchase()));
                    ordInfo.SetGetmarginSales = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetmarginSales, StatusDTO.getUserAccountStatus().getMarginSales()));
                    ordInfo.SetGetPREMIUMRELESED = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPREMIUMRELESED, StatusDTO.getUserAccountStatus().getPremiumReleased()));
                    ordInfo.SetGetCdLedger = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCdLedger, StatusDTO.getUserAccountStatus().getCdLedger()));
                    ordInfo.SetGetAddmgnMcxsxIntraday = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetAddmgnMcxsxIntraday, StatusDTO.getUserAccountStatus().getAddmgnMcxsxIntraday()));
                    ordInfo.SetGetAddmgnmcxsxfo = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetAddmgnmcxsxfo, StatusDTO.getUserAccountStatus().getAddmgnmcxsxfo()));
                    ordInfo.SetGetAddmgnmcxsxfoIntraday = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetAddmgnmcxsxfoIntraday, StatusDTO.getUserAccountStatus().getAddmgnmcxsxfoIntraday()));
                    ordInfo.SetGetSpanmarginmcxsxfo = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSpanmarginmcxsxfo, StatusDTO.getUserAccountStatus().getSpanmarginmcxsxfo()));
                    ordInfo.SetGetPENDINGCHECK = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPENDINGCHECK, StatusDTO.getUserAccountStatus().getPendingJournal()));
                    ordInfo.SetGetABP = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetABP, StatusDTO.getUserAccountStatus().getInitialBP()));
                    ordInfo.SetGetPLEDGEVALUE = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPLEDGEVALUE, StatusDTO.getUserAccountStatus().getPledge()));
                    ordInfo.SetGetACTUALHOLDINGVALUE = Convert.ToDecimal(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetACTUALHOLDINGVALUE, StatusDTO.getUserAccountStatus().getActualHoldingVal()));
                    ordInfo.SetGetEXCLUDERMSMESSAGEPOPUP = Convert.ToInt32(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetEXCLUDERMSMESSAGEPOPUP, StatusDTO.getUserAccountStatus().getExcludeRmsMessagePopUp()));
                    ordInfo.SetGetADMINDEPOSIT = Convert.ToDouble(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetADMINDEPOSIT, StatusDTO.getUserAccountStatus().getAdminDeposite()));
                    #endregion
                }
                if (MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetDNC, StatusDTO.getDnc()) != null)
                {
                    if (StatusDTO.getDnc() == 1)
                    {
                        ordInfo.SetGetDNC = Convert.ToInt16(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetDNC, StatusDTO.getDnc()));
                    }
                }
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in messageprovider in creare message:" + exp.Message.ToString() + "Serial No:" + StatusDTO.getSequenceNumber().ToString());
                return ordInfo;
            }
            return ordInfo;
        }
        /// <summary>
        /// Merge rule used for almost every field. A non-null new value wins, a null new value
        /// keeps the old one, and two nulls give an empty string. Empty strings and DBNull.Value
        /// are not null, so they replace an existing value; DataRow nulls therefore arrive as
        /// DBNull, whose text is empty.
        /// </summary>
        static object CheckOrdInfoUpdation(object OldVal, object NewVal)
        {
            string val = "";
            if (OldVal == null)
            {
                if (NewVal == null)
                {
                    return val;
                }
                return NewVal;
            }
            else
            {
                if (NewVal == null)
                {
                    return OldVal;
                }
                return NewVal;
            }
        }
        /// <summary>
        /// Builds the status-line text and time for an order record. The base reads
        /// "&lt;exchange&gt; &lt;segment&gt; &lt;price condition&gt; &lt;side&gt; &lt;product&gt;
        /// &lt;qty&gt; &lt;symbol&gt; &lt;expiry/strike&gt; @ &lt;price&gt;  &lt;ordering user&gt;
        /// By &lt;login&gt; &lt;label&gt;". Suffixes chosen by reply type follow: venue or EC error
        /// text, cancelled quantity, fill details, order ID, channel and a DNC marker. Any error is
        /// logged with the serial number, and the partly built result is returned.
        /// </summary>
        public static MsgStruct updateallordermsg(OrderInfo a_Trdinfo)
        {
            MsgStruct _msg = new MsgStruct();
            try
            {
                // Reply type 29 yields empty text and time, which makes OrderMessageLog drop the
                // record.
                if (Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 29)
                {
                    _msg.Msg = "";
                    _msg.Time = "";
                    return _msg;
                }

                string strExpDate = "";
                string strPrice = "";
                string strTriggerPrice = "";
                string strQty = "";
                string strREq = "";
                string strLstExecRate = "";
                // For reply type 16 with a requested price and quantity present, those requested
                // values are shown instead of the order's own price and quantity.
                if (Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 16 && a_Trdinfo.SetGetOrdReqPrice != null && a_Trdinfo.SetGetOrdReqQty != null)
                {
                    strPrice = Convert.ToDouble(a_Trdinfo.SetGetOrdReqPrice).ToString();
                    strQty = a_Trdinfo.SetGetOrdReqQty.ToString();
                }
                else
                {
                    strPrice = Convert.ToDouble(a_Trdinfo.SetGetPrice).ToString();
                    strQty = a_Trdinfo.SetGetQty.ToString();
                }

                strTriggerPrice = Convert.ToDouble(a_Trdinfo.SetGetTriggerPrice).ToString();
                // The trailing label is chosen in order. Reply type 18 shows the reply type with
                // the trigger price. BESTBID, BESTASK and THIRDBEST order types show the order
                // type's text with underscores turned into spaces. PEND and SEND statuses show
                // fixed words. Anything else shows the reply type's text, converted the same way.
                if (Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 18)
                {
                    strREq = (a_Trdinfo.SetGetOrderReply_type) + " @ " + strTriggerPrice;
                }
                else if (Convert.ToInt32(a_Trdinfo.SetGetOrder_type) == (int)FieldType.OrderTypeValue.BESTBID ||
                Convert.ToInt32(a_Trdinfo.SetGetOrder_type) == (int)FieldType.OrderTypeValue.BESTASK ||
                Convert.ToInt32(a_Trdinfo.SetGetOrder_type) == (int)FieldType.OrderTypeValue.THIRDBEST
                )
                {
                    strREq = (a_Trdinfo.SetGetOrder_type).ToString().Replace('_', ' ');
                }
                else if (Convert.ToInt32(a_Trdinfo.SetGetstrOrdStatus) == (int)FieldType.OrderStatusValues.PEND)
                {
                    strREq = "PENDING";
                }
                else if (Convert.ToInt32(a_Trdinfo.SetGetstrOrdStatus) == (int)FieldType.OrderStatusValues.SEND)
                {
                    strREq = "SEND TO ONE TOUCH RECEIVER";
                }
                else
                {
                    strREq = (a_Trdinfo.SetGetOrderReply_type).ToString().Replace('_', ' ');
                }

                try
                {
                    // Expiry is written as the day number, the MonthType name for the month number
                    // and the last two digits of the year, with no separators. Option instruments
                    // (InstType starting "OPT") also get the strike price, call/put and style. If
                    // ExpDate is not a DateTime, the cast throws; the expiry part is left empty
                    // and the rest of the message is still built.
                    if (a_Trdinfo.SetGetExpDate != null && !a_Trdinfo.SetGetExpDate.Equals(""))
                    {
                        DateTime dummydate = (DateTime)a_Trdinfo.SetGetExpDate;
                        strExpDate = (dummydate.Day.ToString() + (MonthType)(dummydate.Month) + (dummydate.Year.ToString().Substring(2, 2)));
                        if (a_Trdinfo.SetGetInstType.StartsWith("OPT"))
                        {
                            strExpDate = strExpDate + " Strike price : " + Convert.ToDouble(a_Trdinfo.SetGetStrikePrice);
                            strExpDate = strExpDate + " " + a_Trdinfo.SetGetCallPut + a_Trdinfo.SetGetStyle;
                        }
                    }
                }
                catch (Exception exp)
                {
                    strExpDate = "";
                }
                // Series is appended even when the expiry text is empty.
                strExpDate = strExpDate + " " + a_Trdinfo.SetGetSeries;
                _msg.Msg = a_Trdinfo.SetGetExchange + " " + a_Trdinfo.SetGetSegment.ToString() + " " + a_Trdinfo.SetGetPrice_cond.ToString() + " " + a_Trdinfo.SetGetBuy_sell.ToString() + " " + a_Trdinfo.SetGetProduct_type.ToString() + " " + strQty + " " + a_Trdinfo.SetGetLookup_symbol + " " + (strExpDate) + " @ " + (strPrice) + "  " + a_Trdinfo.SetGetOrdering_User_id + " By " + (a_Trdinfo.SetGetLogin_id) + " " + (strREq);
                // Reply types 15, 16 and 17 append the venue's error text in parentheses, or the
                // EC error text when the venue gave none.
                if (Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 15 || Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 16 || Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 17)
                {
                    string ssss = "";
                    if (!string.IsNullOrEmpty(a_Trdinfo.SetGetVenueErrorMsg))
                    {
                        ssss = a_Trdinfo.SetGetVenueErrorMsg;
                    }
                    else
                    {
                        ssss = a_Trdinfo.SetGetECErrorMsg;
                    }
                    _msg.Msg = (_msg.Msg) + " (" + ssss + ")";
                }

                // Reply types 11 and 12 append the reduced quantity and last execution rate when
                // either is positive. For example, 50 reduced with no execution rate gives " (
                // Cancelled : 50@0 )".
                if (Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 11 || Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 12)
                {
                    if (Convert.ToDouble(a_Trdinfo.SetGetReducedQty) > 0 || Convert.ToDouble(a_Trdinfo.SetGetLastExecRate) > 0)
                    {
                        strLstExecRate = Convert.ToDouble(a_Trdinfo.SetGetLastExecRate).ToString();
                        _msg.Msg = (_msg.Msg) + " ( Cancelled : " + (a_Trdinfo.SetGetReducedQty).ToString() + "@" + strLstExecRate + " )";
                    }
                }

                // The date comes from the server's current date. Only the time of day is taken
                // from the reply time, as the part after its first space. A reply time with no
                // space makes SplitTime[1] throw, and the catch returns the text without a time.
                if (a_Trdinfo.SetGetOrderReplyTime != null)
                {
                    string[] SplitTime = null;

                    SplitTime = (a_Trdinfo.SetGetOrderReplyTime).Split(' ');

                    _msg.Time = (MdiTrading.m_ServerTime.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR")) + " " + SplitTime[1]);

                }
                else
                {
                    _msg.Time = (MdiTrading.m_ServerTime.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR")) + " " + MdiTrading.M_ServerTime.ToString("HH:mm:ss "));
                }

                string TradeNo = "";
                // For executions (reply type 13), the last fill is appended as "qty @ rate" when
                // both values are positive, and the trade number is kept for the order ID block.
                // When anything has executed, the remaining quantity and the cumulative total with
                // average rate follow. An order of 500 with a 200 fill at 10.5 reads " 200 @ 10.5
                // RemainingQty : 300 [TotalExec : 200@ 10.5]".
                if (Convert.ToInt32(a_Trdinfo.SetGetOrderReply_type) == 13)
                {
                    if (Convert.ToDouble(a_Trdinfo.SetGetLastExecQty) > 0 && Convert.ToDouble(a_Trdinfo.SetGetLastExecRate) > 0)
                    {
                        strLstExecRate = Convert.ToDouble(a_Trdinfo.SetGetLastExecRate).ToString();
                        _msg.Msg = _msg.Msg + " " + (a_Trdinfo.SetGetLastExecQty).ToString() + " @ " + strLstExecRate;
                        if (!string.IsNullOrEmpty(a_Trdinfo.SetGetTradeNumber))
                        {
                            TradeNo = " , Trade No : " + a_Trdinfo.SetGetTradeNumber;
                        }
                    }

                    if (Convert.ToDouble(a_Trdinfo.SetGetExecQty) > 0)
                    {
                        if (Convert.ToDouble(a_Trdinfo.SetGetPendingQty) > 0)
                        {
                            _msg.Msg = _msg.Msg + " RemainingQty : " + a_Trdinfo.SetGetPendingQty;
                        }
                        strPrice = Convert.ToDouble(a_Trdinfo.SetGetExecAvgRate).ToString();
                        _msg.Msg = _msg.Msg + " [TotalExec : " + (a_Trdinfo.SetGetExecQty).ToString() + "@ " + strPrice + "]";
                    }
                }

                // The trade number appears only inside this block, so an execution without an
                // order ID shows no trade number.
                if (!string.IsNullOrEmpty(a_Trdinfo.SetGetOrderID))
                {
                    _msg.Msg = _msg.Msg + " [OrderID : " + (a_Trdinfo.SetGetOrderID).ToString() + TradeNo + "]";
                }

                // Any non-null channel is appended, so an empty channel still adds " Channel : .".
                if (a_Trdinfo.SetGetChannel != null)
                {
                    _msg.Msg = _msg.Msg + " Channel : " + a_Trdinfo.SetGetChannel.ToString() + ".";
                }
                if (a_Trdinfo.SetGetDNC == 1)
                {
                    _msg.Msg = _msg.Msg + "  DNC Order";
                }

                return _msg;
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in messageprovider in updateallordermsg:" + exp.Message.ToString() + "Serial No:" + a_Trdinfo.SetGetSerialNo.ToString().ToString());
                return _msg;
            }
        }

        /// <summary>
        /// Timer for the margin-violation backup, created by TimerIntialization.
        /// </summary>
        private static System.Timers.Timer tr;
        /// <summary>
        /// Starts a three-second System.Timers.Timer whose Elapsed event runs on a thread-pool
        /// thread. The handler stops the timer on entry and starts it again on exit, so runs never
        /// overlap, and each run begins three seconds after the previous one finishes.
        /// </summary>
        public static void TimerIntialization()
        {
            tr = new System.Timers.Timer();
            tr.Interval = 3000;
            tr.Elapsed += new System.Timers.ElapsedEventHandler(tr_Elapsed);
            tr.Start();
        }
        /// <summary>
        /// Acts only when a plugin is loaded and the logged-in user is the MTM calculating user. It
        /// fetches margin-violation rows newer than LastsavedUniqueID and turns them into one
        /// insert statement for the autosquareoffmesssagelog table through BackupToLogDB. It then
        /// hands that text to the plugin through Misc1 and moves the watermark to the UniqueID of
        /// the last row.
        /// </summary>
        private static void tr_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            tr.Stop();
            try
            {
                if (Global.newPlugin != null)
                {
                    if (MdiTrading.loginID == Trading.MdiTrading.MTMCalculatingUser)
                    {
                        DataTable dt1 = MdiTrading.m_FlipBooster.GetMarginviolatedDetails(LastsavedUniqueID);
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            int Id = 0;
                            // If the last row's UniqueID does not parse as an int, Id stays 0, and
                            // the watermark goes back to 0.
                            Int32.TryParse(dt1.Rows[dt1.Rows.Count - 1]["UniqueID"].ToString(), out Id);
                            string query = BackupToLogDB(dt1, "autosquareoffmesssagelog");
                            Global.newPlugin.Instance.Misc1 = query;
                            LastsavedUniqueID = Id;

                        }
                    }
                }
            } catch (Exception ex) { }
            
            tr.Start();
        }
        /// <summary>
        /// Watermark passed to GetMarginviolatedDetails. It starts at 0, so the first run asks from
        /// the beginning.
        /// </summary>
        public static int LastsavedUniqueID = 0;
        /// <summary>
        /// Reloads a user's message log between two serial numbers from the log database through
        /// the plugin, then rebuilds local storage from it. Net positions come from executed order
        /// rows and FilterType 7 rows, and every row goes into the local message log. When margin
        /// violation is allowed, user details and bank transfers are updated too. ISRefreshed is
        /// set true after the fetch whatever its outcome.
        /// </summary>
        public static void RefreshMsglog(string Usercode, long maxSlno, long minSlno)
        {
            OMSDTOFactory factory = OMSDTOFactory.getInstance();
            OMSGeneralReportRequestDTO oMSGeneralReportRequestDTO = factory.oMSGeneralReportRequestDTO();
            oMSGeneralReportRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            oMSGeneralReportRequestDTO.setMethodName((int)OMSMessagingAPI.Messages.FieldType.PluginMethodNames.LOAD_FLIP_LITE_LOG_DATA);
            oMSGeneralReportRequestDTO.getDTOHeader().setMessageType((int)OMSMessagingAPI.Messages.FieldType.MessageTypes.OMS_GENERAL_REPORT_REQUEST);
            oMSGeneralReportRequestDTO.setInitRequest(true);

            // Stored-procedure parameters are passed as "name|value" keys, with the database type
            // as the dictionary value. A maxSlno of 900 becomes the key "P_MaxSlNo|900" with
            // DbType.Int64. P_Type "REFRESH" distinguishes this call from Msgsynchronisation's.
            Dictionary<string, System.Data.DbType> results = new Dictionary<string, System.Data.DbType>();
            results.Add("P_MaxSlNo|" + maxSlno.ToString(), System.Data.DbType.Int64);
            results.Add("P_MinSlNo|" + minSlno.ToString() + "", System.Data.DbType.Int64);
            results.Add("P_UserCode|" + Usercode.ToString(), System.Data.DbType.String);
            results.Add("P_Type|REFRESH", System.Data.DbType.String);
            results.Add("p_EnteringUserCode|" + MdiTrading.loginID.ToString(), System.Data.DbType.String);
            
            try
            {
                Trading.MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Missing Message Loading Messagelog data from main DB started");
                ResponceDto responceDto = Global.newPlugin.Instance.GetData(results, "SPLOADFLIPLITELOG", "logDB", "FLIP_SURVEILLANCE");
                Trading.MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Missing Message Loading Messagelog data from main DB Completed");
                // ErrorCode 0 means success. A positive code is logged only if the error-code
                // table knows it, and any other code is logged with the response message.
                if (responceDto.ErrorCode == 0)
                {
                    DataSet dataSet = responceDto.Result;
                    if (dataSet.Tables.Count > 0)
                    {
                        DataView dv = new DataView(dataSet.Tables[0]);
                        // Keeps rows with FilterType 1 and OrderReplyType 13, plus every
                        // FilterType 7 row. Both columns go through Convert to System.Decimal so
                        // text and numeric columns compare alike, and isnull turns a missing reply
                        // type into 0, which excludes the row.
                        dv.RowFilter = "(Convert(FilterType,'System.Decimal')=1  and  Convert(isnull(OrderReplyType,0),'System.Decimal')=13)or Convert(FilterType,'System.Decimal')=7";
                        DataTable dt = dv.ToTable();
                        Trading.MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Missing Message  Loading Netposition data to Local DB started");
                        MdiTrading.m_FlipBooster.InsertNetPosition(dt);
                        Trading.MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Missing Message  Loading Netposition data to Local DB Completed");
                        // The message log gets every returned row, not just the filtered ones,
                        // after conversion by CommonModule.WriteMessageToFile.
                        MdiTrading.m_FlipBooster.messages.InsertMessagelog(CommonModule.WriteMessageToFile(dataSet.Tables[0]));
                        try
                        {
                            if (Trading.MdiTrading.AllowMarginvoilation)
                            {
                                // Spins on this thread without sleeping until
                                // MdiTrading.ClientDetailsUpdated becomes true, so user details
                                // are written only after client details have been loaded.
                                do { } while (!Trading.MdiTrading.ClientDetailsUpdated);
                                Trading.MdiTrading.m_FlipBooster.InsertUserDetailsFromMsgLog(dt);
                                DataView dv2 = new DataView(dataSet.Tables[0]);
                                // FilterType 5 rows feed the bank-transfer update. This is the
                                // same category MessageLogRejection checks for deposit messages.
                                dv2.RowFilter = "Convert(FilterType,'System.Decimal')=5";
                                DataTable dt2 = dv2.ToTable();
                                Trading.MdiTrading.m_FlipBooster.UpdateBankTranseferDetailsFromMsgLog(dt2);
                            }
                        }
                        catch (Exception Exp)
                        { }
                    }
                }
                else if (responceDto.ErrorCode > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(responceDto.ErrorCode))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in RefreshMsglog : " + MdiTrading.ErrCodes.m_Errorcode[responceDto.ErrorCode]);
                    }
                }
                else
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in RefreshMsglog......:" + responceDto.ErrorCode + ", Message:" + responceDto.Message);
                }

            }
            catch (Exception Exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in RefreshMsglog Error: " + Exp.Message + ", Stak Trace" + Exp.StackTrace);
            }
            var result = ISRefreshed;
            ISRefreshed = true;
        }
        /// <summary>
        /// Computes each venue's net obligation from a position table and reports it to the main
        /// form as a BUY figure. Two expression columns are added for the calculation and removed
        /// at the end. An error for one venue is logged and the next venue is tried; any other
        /// error is logged once.
        /// </summary>
        public static void InitialObligationData(DataTable dt)
        {
            try
            {
                DataTable dt1 = new DataTable();
                if (dt != null)
                {
                    // Distinct venue codes; each produces one total below.
                    dt1 = dt.DefaultView.ToTable(true, "VENUECODE");
                }
                if (dt != null)
                {
                    dtDetails.Clear();
                    if (!dtDetails.Columns.Contains("VENUECODE"))
                    {
                        dtDetails.Columns.Add("VENUECODE");
                    }
                    if (!dtDetails.Columns.Contains("Total"))
                    {
                        dtDetails.Columns.Add("Total");
                    }
                    if (!dt.Columns.Contains("Buyval"))
                    {

                        // Buy value per row: when BUYVALNEW is non-zero, it is BUYVALNEW minus
                        // BOUGHTQTY × STRIKEPRICE × (LOTSIZE × PRICENUM × GENNUM) ÷ (PRICEDEN ×
                        // GENDEN), otherwise 0. ReceivedBuyVal is then added and ConvertedBuyVal
                        // subtracted. With BUYVALNEW 12000, BOUGHTQTY 2, STRIKEPRICE 100, LOTSIZE
                        // 50, all other numerators and denominators 1, ReceivedBuyVal 500 and
                        // ConvertedBuyVal 0, the result is 12000 − 10000 + 500 = 2500.
                        dt.Columns.Add("Buyval", typeof(decimal), @"IIF(Convert(isnull(BUYVALNEW,0),'System.Decimal')<>0,
                                    Convert(isnull(BUYVALNEW,0),'System.Decimal')-( Convert(isnull(BOUGHTQTY,0),'System.Decimal')*
                                    Convert(isnull(STRIKEPRICE,0),'System.Decimal')*
                                    ((Convert(isnull(LOTSIZE,0),'System.Decimal')*Convert(isnull(PRICENUM,0),'System.Decimal')*
                                    Convert(isnull(GENNUM,0),'System.Decimal'))/(Convert(isnull(PRICEDEN,0),'System.Decimal')*
                                    Convert(isnull(GENDEN,0),'System.Decimal')))),0)+Convert(ReceivedBuyVal,'System.Decimal')-Convert(ConvertedBuyVal,'System.Decimal')");
                    }
                    if (!dt.Columns.Contains("SellVal"))
                    {
                        // Sell value mirrors the buy value, using SELLVALNEW, SOLDQTY,
                        // ReceivedSellVal and ConvertedSellVal.
                        dt.Columns.Add("SellVal", typeof(decimal), @"IIF(Convert(isnull(SELLVALNEW,0),'System.Decimal')<>0,
                                    Convert(isnull(SELLVALNEW,0),'System.Decimal')-( Convert(isnull(SOLDQTY,0),'System.Decimal')*
                                    Convert(isnull(STRIKEPRICE,0),'System.Decimal')*
                                    ((Convert(isnull(LOTSIZE,0),'System.Decimal')*Convert(isnull(PRICENUM,0),'System.Decimal')*
                                    Convert(isnull(GENNUM,0),'System.Decimal'))/(Convert(isnull(PRICEDEN,0),'System.Decimal')*
                                    Convert(isnull(GENDEN,0),'System.Decimal')))),0)+Convert(ReceivedSellVal,'System.Decimal')-Convert(ConvertedSellVal,'System.Decimal')");
                    }

                    foreach (DataRow dr in dt1.Rows)
                    {
                        try
                        {
                            decimal buyCalVal1 = new decimal(0);
                            decimal buyCalVal = new decimal(0);
                            decimal sellCalVal = new decimal(0);
                            string filter = "[VENUECODE]='" + dr["VENUECODE"] + "'";
                            // newRow comes from dtDetails only to carry the venue and the total;
                            // it is not added to the table.
                            DataRow newRow = dtDetails.NewRow();
                            newRow["Venuecode"] = dr["VENUECODE"];
                            // Compute sums the expression column over the venue's rows. A result
                            // that does not parse leaves the total at 0.
                            decimal.TryParse(dt.Compute("Sum([Buyval])", filter).ToString(), out buyCalVal);
                            decimal.TryParse(dt.Compute("Sum([SellVal])", filter).ToString(), out sellCalVal);
                            // Net obligation is sell minus buy: sells of 3000 against buys of 2500
                            // give 500, which is parsed back and sent.
                            newRow["Total"] = Convert.ToString(sellCalVal - buyCalVal);
                            objNetObligation = NetObligation.getInstance();
                            decimal.TryParse(newRow["Total"].ToString(), out buyCalVal1);
                            PluginConnector.Frm.Netoblication(newRow["Venuecode"].ToString(), "BUY", buyCalVal1);
                        }
                        catch (Exception Exp)
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in loading initial net oblication-" + Exp.Message);
                        }
                    }
                    // Column names are matched case-insensitively, so "buyval" removes the
                    // "Buyval" column added above, and the table returns to its former columns.
                    dt.Columns.Remove("buyval");
                    dt.Columns.Remove("SellVal");
                    
                }

               
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "InitialObligationData: -" + exp.Message);
            }
        }

        private static NetObligation objNetObligation;
        /// <summary>
        /// Passes a record to the announcement and licence views and, when surveillance messages
        /// are on, colours and posts its status text. Buy and sell use their execution colours for
        /// reply type 13 and their order colours otherwise. Side 5 is IndianRed, and any other side
        /// is black.
        /// </summary>
        public static void Update(OrderInfo objOrderInfo, MsgStruct msgStruct)
        {
            try
            {
                QueueInfoProcessor(objOrderInfo);
                if (MdiTrading.m_ConnSettingsReader.ShowSurMsg)
                {
                    switch ((int)objOrderInfo.SetGetBuy_sell)
                    {
                        case 1:
                            {
                                if ((int)objOrderInfo.SetGetOrderReply_type == 13)
                                {
                                    msgStruct.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["BuyExecutionColor"]));
                                }
                                else
                                {
                                    msgStruct.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["BuyOrderColor"]));
                                }
                                break;
                            }
                        case 2:
                            {
                                if ((int)objOrderInfo.SetGetOrderReply_type == 13)
                                {
                                    msgStruct.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["SellExecutionColor"]));
                                }
                                else
                                {
                                    msgStruct.MsgColor = Color.FromArgb(Convert.ToInt32(MdiTrading.m_ConnSettingsReader.m_MsgColorDictionary["SellOrderColor"]));

                                }
                                break;
                            }
                        case 5:
                            {
                                msgStruct.MsgColor = Color.IndianRed;
                                break;
                            }
                        default:
                            {
                                msgStruct.MsgColor = Color.Black;
                                break;
                            }
                    }
                    // UpdateMessageArea repeats the ShowSurMsg check, so direct callers get the
                    // same gating.
                    UpdateMessageArea(msgStruct);
                }
            }
            catch (Exception exp)
            {

                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Update() in MessageProvidex:" + exp.Message);

            }


        }


        /// <summary>
        /// Forwards one record to the views that track it. Every Announcements form in a
        /// cascade-style active workspace gets it, as does the plugin's own announcement form.
        /// Order requests that are not executions go to Updateledger, and FilterType 2 messages go
        /// to licence usage. Form errors are logged separately, so they do not stop the ledger and
        /// licence steps.
        /// </summary>
        private static void QueueInfoProcessor(object p_objOrderInfo)
        {
            try
            {
                // A null record passes the cast and is skipped by the check below.
                OrderInfo objOrderInfo = ((OrderInfo)p_objOrderInfo);
                if (objOrderInfo != null)
                {
                    try
                    {
                        if (MdiTrading.m_ActiveWorkSpc != null)
                        {
                            // Workspace forms are scanned only when the layout style's name is
                            // "STYLE_CASCADE". The plugin's announcement form is updated
                            // regardless of style.
                            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                            {
                                foreach (Form frm in MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms)
                                {
                                    if (frm is Announcements)
                                    {
                                        Announcements announceFrm = ((Announcements)frm);
                                        announceFrm.UpdateAnnoucement(objOrderInfo);
                                    }
                                }
                            }
                        }
                        if (PluginConnector.Frm.m_AnnouncementFrm != null)
                        {
                            PluginConnector.Frm.m_AnnouncementFrm.UpdateAnnoucement(objOrderInfo);
                        }
                    }
                    catch (Exception exp)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in QueueInfoProcessor() in MessageProvidex:" + exp.Message);
                    }
                    // Updateledger runs for order-request records except executions, which carry
                    // reply type 13.
                    if (objOrderInfo.SetGetMisc2 == "ORDER_REQUEST")
                    {
                        if (Convert.ToInt32(objOrderInfo.SetGetOrderReply_type) != 13)
                        {
                            MessageProvider.Updateledger(objOrderInfo);
                        }
                    }
                    // FilterType 2 carries licence events. The message type and licence text go to
                    // the licence-usage view when it is open.
                    if (objOrderInfo.SetGetFilterType == 2)
                    {
                        if (PluginConnector.Frm.m_LicenseUsage != null)
                        {
                            PluginConnector.Frm.m_LicenseUsage.UpdateLicenceInfo(objOrderInfo.SetGetMessageType, objOrderInfo.SetGetLicence);
                        }
                    }
                }
            }
            catch (System.Threading.ThreadInterruptedException)
            {
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in QueueInfoProcessor()2 in MessageProvider:" + e.Message);
            }
        }
        public static void Updateledger(OrderInfo v_Orderinfo)
        {

        }
        /// <summary>
        /// Posts a message struct to the main form's status area when surveillance messages are on.
        /// The object parameter must be a MsgStruct; otherwise the cast throws and the error is
        /// logged.
        /// </summary>
        public static void UpdateMessageArea(object p_msgstrt)
        {
            if (MdiTrading.m_ConnSettingsReader.ShowSurMsg)
            {
                try
                {
                    MsgStruct msgStruct = ((MsgStruct)p_msgstrt);
                    PluginConnector.Frm.SetMdiStatusMsg(msgStruct);
                }
                catch (Exception e)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Unable to Fill in message area : " + e.Message);
                }
            }
        }


        /// <summary>
        /// Fetches log rows up to maxSlno for a user from the log database and replays each through
        /// CreateMessage(DataTable). A failure is logged and sets ISRefreshed true; a successful
        /// run leaves ISRefreshed as it was.
        /// </summary>
        public static void Msgsynchronisation(string Usercode, long maxSlno)
        {
            string leastslno = " ";
            if (MinSerialNo == 0)
            {
                leastslno = "0";
            }
            else
            {


                leastslno = "0";
            }

            try
            {
                Dictionary<string, System.Data.DbType> results = new Dictionary<string, System.Data.DbType>();
                results.Add("P_MaxSlNo|" + maxSlno.ToString(), System.Data.DbType.Int64);
                results.Add("P_MinSlNo|" + leastslno.ToString() + "", System.Data.DbType.Int16);
                results.Add("P_UserCode|" + Usercode.ToString(), System.Data.DbType.String);
                // P_Type is a single space here, whereas RefreshMsglog sends "REFRESH" to the same
                // procedure.
                results.Add("P_Type| ", System.Data.DbType.String);
                results.Add("p_EnteringUserCode|" + MdiTrading.loginID.ToString(), System.Data.DbType.String);
                ResponceDto responceDto = Global.newPlugin.Instance.GetData(results, "SPLOADFLIPLITELOG", "logDB", "FLIP_SURVEILLANCE");
                if (responceDto.ErrorCode == 0)
                {
                    DataSet dataSet = responceDto.Result;
                    if (dataSet.Tables.Count > 0)
                    {
                        CreateMessage(dataSet.Tables[0]);
                    }
                }
            }
            catch (Exception Exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Msgsynchronisation() in messageprovider:" + Exp.Message);
                ISRefreshed = true;
            }
        }

        /// <summary>
        /// Turns each log row into an OrderInfo, queues it for storage and updates the announcement
        /// views. Update is not called, so replayed rows never appear in the status area. The try
        /// surrounds the whole loop, so a row that fails to convert stops every row after it.
        /// </summary>
        public static void CreateMessage(DataTable dtSync)
        {
            try
            {
                foreach (DataRow dr in dtSync.Rows)
                {
                    OrderInfo ordInfo = new OrderInfo();
                    // A null or empty TRANSID becomes 0. DBNull's text is empty, so database nulls
                    // count as empty here.
                    long txt_TransId = Convert.ToInt64(string.IsNullOrEmpty(dr["TRANSID"].ToString()) ? 0 : dr["TRANSID"]);

                    ordInfo.SetGetTransID = txt_TransId;
                    // Misc3 holds the row's FilterType, and UpdateUserdetails is false. UpdateDB
                    // therefore stores the net position and message log but never updates user
                    // details from replayed rows.
                    ordInfo.SetGetMisc3 = dr["FILTERTYPE"].ToString();
                    ordInfo.SetGetUpdateUserdetails = false;

                    ordInfo.SetGetLogin_id = MdiTrading.loginID;
                    ordInfo.SetGetOrderID = "";
                    // DBNull is not null to CheckOrdInfoUpdation, so a database null in ORDERTYPE
                    // or ORDERREPLYTYPE reaches Convert.ToInt32. That call throws
                    // InvalidCastException and ends the loop through the catch.
                    ordInfo.SetGetOrder_type = Convert.ToInt32(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrder_type, dr["ORDERTYPE"]));
                    ordInfo.SetGetOrderReply_type = Convert.ToInt32(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderReply_type, dr["ORDERREPLYTYPE"]));
                    ordInfo.SetGetLogin_id = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLogin_id, dr["ENTERINGUSERCODE"]).ToString();
                    ordInfo.SetGetOrdering_User_id = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrdering_User_id, dr["ORDERINGUSERCODE"]).ToString();
                    ordInfo.SetGetClient_type = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetClient_type, dr["PROCLIENT"]).ToString();
                    ordInfo.SetGetProduct_type = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetProduct_type, dr["PRODUCTTYPE"]).ToString();
                    ordInfo.SetGetTradingSession = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTradingSession, "").ToString();
                    ordInfo.SetGetScripCode = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetScripCode, dr["VENUESCRIPCODE"]).ToString();
                    ordInfo.SetGetExchange = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExchange, dr["VENUECODE"]).ToString();
                    ordInfo.SetGetLookup_symbol = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLookup_symbol, dr["SECURITYCODE"]).ToString();
                    ordInfo.SetGetSegment = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSegment, (dr["INSTRUMENTTYPE"] == "CM" ? 1 : 2));
                    ordInfo.SetGetInstType = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetInstType, dr["INSTRUMENTTYPE"]).ToString();
                    ordInfo.SetGetSeries = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSeries, dr["SERIES"]).ToString();
                    ordInfo.SetGetStrikePrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetStrikePrice, dr["STRIKEPRICE"]).ToString();
                    ordInfo.SetGetExpDate = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExpDate, dr["EXPIRATIONDATE"]).ToString();
                    ordInfo.SetGetCallPut = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCallPut, dr["CALLPUT"]).ToString();
                    ordInfo.SetGetStyle = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetStyle, dr["STYLE"]).ToString();
                    ordInfo.SetGetQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetQty, dr["QUANTITY"]);
                    ordInfo.SetGetDiscQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetDiscQty, "");
                    ordInfo.SetGetPrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPrice, dr["Price"]);
                    ordInfo.SetGetBookedPrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBookedPrice, "");
                    ordInfo.SetGetBuy_sell = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBuy_sell, dr["BUYORSELL"]);
                    ordInfo.SetGetExecAvgRate = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetExecAvgRate, "");
                    ordInfo.SetGetPriceNumerator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPriceNumerator, dr["PriceNum"]).ToString();
                    ordInfo.SetGetPriceDenominator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPriceDenominator, dr["PriceDen"]).ToString();
                    ordInfo.SetGetGeneralNumerator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetGeneralNumerator, dr["GenNum"]).ToString();
                    ordInfo.SetGetGeneralDenominator = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetGeneralDenominator, dr["GenDen"]).ToString();
                    ordInfo.SetGetLotSize = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetLotSize, dr["LotSize"]).ToString();
                    // The LASTUPDATEDON text becomes the reply time. updateallordermsg takes the
                    // time of day from the part after its first space.
                    ordInfo.SetGetOrderReplyTime = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderReplyTime, dr["LASTUPDATEDON"].ToString()).ToString();
                    ordInfo.SetGetCurrencyCode = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCurrencyCode, "").ToString();
                    ordInfo.SetGetChannel = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetChannel, dr["CHANNEL"]).ToString();
                    ordInfo.SetGetTriggerPrice = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTriggerPrice, "");
                    ordInfo.SetGetPrice_cond = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPrice_cond, "").ToString();
                    ordInfo.SetGetbIOC = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetbIOC, "");
                    ordInfo.SetGetAnywhereTrade = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetAnywhereTrade, "");
                    ordInfo.SetGetTime_cond = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTime_cond, "");
                    ordInfo.SetGetMFQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetMFQty, "");
                    ordInfo.SetGetTifdate = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTifdate, "");
                    ordInfo.SetGetVenueErrorMsg = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetVenueErrorMsg, "").ToString();
                    ordInfo.SetGetECErrorMsg = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetECErrorMsg, "").ToString();
                    ordInfo.SetGetOrderSubType = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderSubType, "");
                    ordInfo.SetGetCustodianID = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetCustodianID, "").ToString();
                    ordInfo.SetGetorder_source = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetorder_source, "").ToString();
                    ordInfo.SetGetOrderReply_type = Convert.ToInt32(MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetOrderReply_type, dr["ORDERREPLYTYPE"]));
                    // REMARKS fills the user remarks, the error data and the error message alike.
                    ordInfo.SetGetUserRemarks = dr["REMARKS"].ToString();
                    ordInfo.SetGetTradeNumber = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetTradeNumber, "").ToString();
                    ordInfo.SetGetErrorData = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetErrorData, dr["REMARKS"]).ToString();
                    ordInfo.SetGetErrorMessage = dr["REMARKS"].ToString();
                    ordInfo.SetGetBoughtQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBoughtQty, dr["BoughtQty"]).ToString();
                    ordInfo.SetGetSoldQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSoldQty, dr["SoldQty"]).ToString();
                    ordInfo.SetGetBuyVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBuyVal, dr["BuyValue"]).ToString();
                    ordInfo.SetGetSellVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetSellVal, dr["SellValue"]).ToString();

                    ordInfo.SetGetReceivedBuyQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReceivedBuyQty, dr["ReceivedBuyQty"]).ToString();
                    ordInfo.SetGetReceivedSellQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReceivedSellQty, dr["ReceivedSellQty"]).ToString();
                    ordInfo.SetGetReceivedBuyVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReceivedBuyVal, dr["ReceivedBuyVal"]).ToString();
                    ordInfo.SetGetReceivedSellVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetReceivedSellVal, dr["ReceivedSellVal"]).ToString();

                    ordInfo.SetGetConvertedBuyQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetConvertedBuyQty, dr["ConvertedBuyQty"]).ToString();
                    ordInfo.SetGetConvertedSellQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetConvertedSellQty, dr["ConvertedSellQty"]).ToString();
                    ordInfo.SetGetConvertedBuyVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetConvertedBuyVal, dr["ConvertedBuyVal"]).ToString();
                    ordInfo.SetGetConvertedSellVal = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetConvertedSellVal, dr["ConvertedSellVal"]).ToString();
                    // SERIALNO is converted directly, so a database null here also ends the loop.
                    ordInfo.SetGetSerialNo = Convert.ToInt64(dr["SERIALNO"]);
                    ordInfo.SetGetBookedPandL = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetBookedPandL, dr["BookedPandL"]).ToString();
                    ordInfo.SetGetPendingBoughtQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPendingBoughtQty, dr["PendingBoughtQty"]).ToString();
                    ordInfo.SetGetPendingSoldQty = MessageProvider.CheckOrdInfoUpdation(ordInfo.SetGetPendingSoldQty, dr["PendingSoldQty"]).ToString();
                    // Queued for storage first, then shown in the announcement views; the worker
                    // and the views share this object.
                    updateQueue(ordInfo);
                    QueueInfoProcessor(ordInfo);
                }
            }
            catch (Exception exp)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in messageprovider in CreateMessage(DataTable  dtSync):" + exp.Message.ToString());

            }

        }

        /// <summary>
        /// Builds one MySQL-style INSERT IGNORE statement holding every row of the table. Column
        /// names come from the table, and every value is written as a quoted string with
        /// backslashes doubled, single quotes turned into spaces and surrounding whitespace
        /// trimmed. Columns A and B with one row (1, "x'y") give "Insert ignore into t (A,B) values
        /// ('1','x y')".
        /// </summary>
        public static string BackupToLogDB(DataTable tbldata, string tblname)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("");
            string sqlsc = "";
            // Callers must pass at least one row. With none, the builder stays empty and the final
            // Remove call throws ArgumentOutOfRangeException; tr_Elapsed checks the row count
            // first.
            if (tbldata.Rows.Count > 0)
            {
                sqlsc = "Insert ignore into " + tblname.Trim() + " (";
                sb.Append(sqlsc);
                sqlsc = "";
                foreach (DataColumn col in tbldata.Columns)
                {
                    sqlsc += col.ColumnName + ",";
                }
                // Drops the comma after the last column name before closing the list.
                sqlsc = sqlsc.Remove(sqlsc.Length - 1) + ") values ";
                sb.Append(sqlsc);
                foreach (DataRow dr in tbldata.Rows)
                {
                    sqlsc = "";
                    sqlsc += "(";
                    foreach (var col in dr.ItemArray)
                    {
                        sqlsc += "'";
                        if (col == null)
                        {
                            sqlsc += "";
                        }
                        else
                        {
                            // Each value ends with "',", so the last comma of a row is stripped
                            // before ")," is added. DBNull prints as an empty string and becomes
                            // ''.
                            sqlsc += col.ToString().Replace("\\", "\\\\").Replace("'", " ").Trim() + "',";
                        }
                    }
                    sqlsc = sqlsc.Remove(sqlsc.Length - 1) + "),";
                    sb.Append(sqlsc);
                }
            }
            sqlsc = sb.ToString();
            // Removes the comma after the last row group.
            sqlsc = sqlsc.Remove(sqlsc.Length - 1);
            return sqlsc;
        }
    }


}

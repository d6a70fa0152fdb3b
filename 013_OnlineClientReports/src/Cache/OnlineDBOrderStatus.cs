using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Threading;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Response;
using flipBoost.FBLogging;

namespace OnlineClientReports.Cache
{
    /// <summary>
    /// Keeps the local copy of order status replies in the ONLINEORD table, one row per TRANSID,
    /// and drops replies that would move a stored order backwards.
    /// </summary>
    public class OnlineDBOrderStatus
    {
        private string OnLineOrdName = "ONLINEORD";
        private Thread OrderStatusProcessorThread;
        internal OnlineClientReports.DataBase.OledbDatabse database;
        #region Constructor
        public OnlineDBOrderStatus()
        {
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Returns true when the reply was stored or deliberately ignored as stale. Returns false
        /// for any other message type and for a database or conversion error, which is logged
        /// rather than thrown.
        /// </summary>
        public bool Update(OMSMessagingAPI.Messages.OMSDTO orderStatus)
        {
            bool bResult = false;
            try
            {
                // The match is on the runtime type name, not on an `is` check. A type derived from
                // OrderStatusDTO has a different name, so it falls through and returns false.
                if (orderStatus.GetType().Name.Equals("OrderStatusDTO"))
                {
                    OrderStatusDTO status = (OrderStatusDTO)orderStatus;
                    if (this.updateToLocalDatabase(status) == true)
                        bResult = true;
                }
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
            return bResult;
        }

        #endregion Public Methods
        #region Private Methods

        private void orderStatusQueueProcessor()
        {
        }

        private bool updateOrderStatus(OMSDTO OrderRequestReply)
        {
            return false;
        }

        /// <summary>
        /// Inserts a new row when TRANSID is unknown, otherwise updates the existing row unless one
        /// of the stale-reply rules below applies. A skipped reply still returns true, so the
        /// caller treats it as handled.
        /// </summary>
        private bool updateToLocalDatabase(OrderStatusDTO OrderStatus)
        {
            long lResult;
            Int32 intDBOrderStatus = 0;
            Decimal decDBExecQty = 0;
            Int32 intRecvOrderStatus = 0;
            Decimal decRecvExecQty = 0;
            Int32 intResult = 0;
            List<OleDbCommand> objCmdList = new List<OleDbCommand>();
            OleDbCommand m_Cmd;
            DataTable m_DT = null;
            try
            {
                lResult = 0;
                // Only STATUS and EXECQTY are read, because only they decide whether the incoming
                // reply is older than what is stored.
                m_Cmd = new OleDbCommand("SELECT STATUS,EXECQTY FROM " + OnLineOrdName + " WHERE TRANSID=@TRANSID");
                m_Cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                m_DT = flipOnlineCache.database.getDataTable(m_Cmd);
                lResult = m_DT.Rows.Count;
                if (lResult > 0)
                {
                    // These are direct unboxing casts. If the columns come back with another
                    // numeric type or as DBNull, the cast throws and the error is caught below.
                    intDBOrderStatus = (Int32)m_DT.Rows[0]["STATUS"];
                    decDBExecQty = (decimal)m_DT.Rows[0]["EXECQTY"];

                    intRecvOrderStatus = OrderStatus.getOrderStatus();
                    decRecvExecQty = (Decimal)OrderStatus.getExecQty();
                    intResult = OrderStatus.getReplyType();

                    // Once a row holds status 4, every later reply for that TRANSID is ignored and
                    // the row is never changed again.
                    if (intDBOrderStatus == 4) return true;

                    // Both sides at status 5 with reply type 13 is ignored when the stored
                    // executed quantity is already larger. For example, stored 60 against received
                    // 40 keeps the row at 60.
                    if ((intDBOrderStatus == 5) && (intRecvOrderStatus == 5) && (decDBExecQty > decRecvExecQty) && (intResult == 13)) return true;

                    // A positive received status lower than the stored one counts as out of order
                    // and is skipped. Status 4 is the exception, because it is always let through.
                    // Example: stored 5 and received 3 is skipped; stored 5 and received 4 is
                    // applied.
                    if ((intRecvOrderStatus > 0) && (intDBOrderStatus > intRecvOrderStatus) && (intRecvOrderStatus != 4)) return true;

                    // Each IIF keeps the stored column when the incoming value is NULL or below 1.
                    // For example, QUANTITY 0 leaves the stored quantity as it is. STATUS is the
                    // only column always overwritten, so a partial reply cannot blank fields that
                    // are already known.
                    m_Cmd = new OleDbCommand("UPDATE " + OnLineOrdName + " SET " +
               "ORDERID=IIF(@ORDERID IS NULL,ORDERID,@ORDERID)," +
               "ORDERTYPE=IIF(@ORDERTYPE IS NULL,ORDERTYPE,@ORDERTYPE)," +
               "BUYORSELL=IIF(@BUYORSELL < 1,BUYORSELL,@BUYORSELL)," +
               "QUANTITY=IIF(@QUANTITY < 1,QUANTITY,@QUANTITY)," +
               "PRICE=IIF(@PRICE < 1,PRICE,@PRICE)," +
               "STATUS=@STATUS," +
               "EXECQTY=IIF(@EXECQTY < 1,EXECQTY,@EXECQTY)," +
               "EXECAVGRATE=IIF(@EXECAVGRATE < 1,EXECAVGRATE,@EXECAVGRATE)," +
               "ORDERINGUSERCODE=IIF(@ORDERINGUSERCODE IS NULL,ORDERINGUSERCODE,@ORDERINGUSERCODE)," +
               "ORDERINGACCOUNTID=IIF(@ORDERINGACCOUNTID IS NULL,ORDERINGACCOUNTID ,@ORDERINGACCOUNTID)," +
               "PRODUCTTYPE=IIF(@PRODUCTTYPE < 1,PRODUCTTYPE,@PRODUCTTYPE)," +
               "SEGMENT=IIF(@SEGMENT < 1,SEGMENT,@SEGMENT)," +
               "VENUECODE=IIF(@VENUECODE IS NULL,VENUECODE,@VENUECODE)," +
               "PRICECONDITION=IIF(@PRICECONDITION < 1,PRICECONDITION,@PRICECONDITION)," +
               "SECURITYCODE=IIF(@SECURITYCODE IS NULL,SECURITYCODE,@SECURITYCODE)," +
               "INSTRUMENTTYPE=IIF(@INSTRUMENTTYPE IS NULL,INSTRUMENTTYPE,@INSTRUMENTTYPE)," +
               "SERIES=IIF(@SERIES IS NULL,SERIES,@SERIES)," +
               "STRIKEPRICE=IIF(@STRIKEPRICE < 1,STRIKEPRICE,@STRIKEPRICE)," +
               "EXPIRATIONDATE=IIF(@EXPIRATIONDATE IS NULL,EXPIRATIONDATE,@EXPIRATIONDATE)," +
               "CALLPUT=IIF(@CALLPUT IS NULL,CALLPUT,@CALLPUT)," +
               "STYLE=IIF(@STYLE IS NULL,STYLE,@STYLE)," +
               "IOC=IIF(@IOC IS NULL,IOC,@IOC)," +
               "DISCLOSEDQUANTITY=IIF(@DISCLOSEDQUANTITY < 1,DISCLOSEDQUANTITY,@DISCLOSEDQUANTITY)," +
               "TRIGGERPRICE=IIF(@TRIGGERPRICE < 1,TRIGGERPRICE,@TRIGGERPRICE)," +
               "PENDINGMODIFY=IIF(@PENDINGMODIFY IS NULL,PENDINGMODIFY,@PENDINGMODIFY)," +
               "MARKETPHASE=IIF(@MARKETPHASE IS NULL,MARKETPHASE,@MARKETPHASE)," +
               "ORDERREPLYTIME=IIF(@ORDERREPLYTIME IS NULL,ORDERREPLYTIME,@ORDERREPLYTIME)," +
               "CURRENCYCODE=IIF(@CURRENCYCODE IS NULL,CURRENCYCODE,@CURRENCYCODE)," +
               "CHANNEL=IIF(@CHANNEL < 1,CHANNEL,@CHANNEL)," +
               "REDUCEDQTY=IIF(@REDUCEDQTY < 1,REDUCEDQTY,@REDUCEDQTY)," +
               "ANYWHEREORDER=IIF(@ANYWHEREORDER IS NULL,ANYWHEREORDER,@ANYWHEREORDER)," +
               "ENTERINGUSERCODE=IIF(@ENTERINGUSERCODE IS NULL,ENTERINGUSERCODE,@ENTERINGUSERCODE)," +
               "ENTERINGACCOUNTID=IIF(@ENTERINGACCOUNTID IS NULL,ENTERINGACCOUNTID,@ENTERINGACCOUNTID)," +
               "VENUESCRIPCODE=IIF(@VENUESCRIPCODE IS NULL,VENUESCRIPCODE,@VENUESCRIPCODE)," +
               "BOOKEDPRICE=IIF(@BOOKEDPRICE < 1,BOOKEDPRICE,@BOOKEDPRICE)" +
              "WHERE TRANSID=@TRANSID ");
                }
                else if (lResult == 0)
                {
                    // TRANSID and LEGNO are set only on insert and are never changed by the
                    // update.
                    m_Cmd = new OleDbCommand("INSERT INTO " + OnLineOrdName + " " +
            "(TRANSID" +
            ",LEGNO" +
            ",ORDERID" +
            ",ORDERTYPE" +
            ",BUYORSELL" +
            ",QUANTITY" +
            ",PRICE" +
            ",STATUS" +
            ",EXECQTY" +
            ",EXECAVGRATE" +
            ",ORDERINGUSERCODE" +
            ",ORDERINGACCOUNTID" +
            ",PRODUCTTYPE" +
            ",SEGMENT" +
            ",VENUECODE" +
            ",PRICECONDITION" +
            ",SECURITYCODE" +
            ",INSTRUMENTTYPE" +
            ",SERIES" +
            ",STRIKEPRICE" +
            ",EXPIRATIONDATE" +
            ",CALLPUT" +
            ",STYLE" +
            ",IOC" +
            ",DISCLOSEDQUANTITY" +
            ",TRIGGERPRICE" +
            ",PENDINGMODIFY" +
            ",MARKETPHASE" +
            ",ORDERREPLYTIME" +
            ",CURRENCYCODE" +
            ",CHANNEL" +
            ",REDUCEDQTY" +
            ",ANYWHEREORDER" +
            ",ENTERINGUSERCODE" +
            ",ENTERINGACCOUNTID" +
            ",VENUESCRIPCODE" +
            ",BOOKEDPRICE)" +
            "VALUES(@TRANSID" +
            ",@LEGNO" +
            ",@ORDERID" +
            ",@ORDERTYPE" +
            ",@BUYORSELL" +
            ",@QUANTITY" +
            ",@PRICE" +
            ",@STATUS" +
            ",@EXECQTY" +
            ",@EXECAVGRATE" +
            ",@ORDERINGUSERCODE" +
            ",@ORDERINGACCOUNTID" +
            ",@PRODUCTTYPE" +
            ",@SEGMENT" +
            ",@VENUECODE" +
            ",@PRICECONDITION" +
            ",@SECURITYCODE" +
            ",@INSTRUMENTTYPE" +
            ",@SERIES" +
            ",@STRIKEPRICE" +
            ",EXPIRATIONDATE,@CALLPUT" +
            ",@STYLE" +
            ",@IOC" +
            ",@DISCLOSEDQUANTITY" +
            ",@TRIGGERPRICE" +
            ",@PENDINGMODIFY" +
            ",@MARKETPHASE" +
            ",@ORDERREPLYTIME" +
            ",@CURRENCYCODE" +
            ",@CHANNEL" +
            ",@REDUCEDQTY" +
            ",@ANYWHEREORDER" +
            ",@ENTERINGUSERCODE" +
            ",@ENTERINGACCOUNTID" +
            ",@VENUESCRIPCODE" +
            ",@BOOKEDPRICE)");
                    // OLE DB binds parameters by position, not by name. TRANSID and LEGNO are
                    // therefore added first here, matching the order of the VALUES list.
                    m_Cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    m_Cmd.Parameters.AddWithValue("@LEGNO", OrderStatus.getLegNo());
                }
                else
                    return true;

                // This block is shared by the insert and the update. Its order must follow the
                // column order in both statements.
                m_Cmd.Parameters.AddWithValue("@ORDERID", OrderStatus.getOrderID());
                m_Cmd.Parameters.AddWithValue("@ORDERTYPE", OrderStatus.getReplyType());
                m_Cmd.Parameters.AddWithValue("@BUYORSELL", OrderStatus.getBuySell());
                m_Cmd.Parameters.AddWithValue("@QUANTITY", OrderStatus.getQty());
                // The price is rounded to 4 decimal places before it is stored. Example: 101.23456
                // is stored as 101.2346.
                m_Cmd.Parameters.AddWithValue("@PRICE", Math.Round(OrderStatus.getPrice(),4));
                m_Cmd.Parameters.AddWithValue("@STATUS", OrderStatus.getOrderStatus());
                m_Cmd.Parameters.AddWithValue("@EXECQTY", OrderStatus.getExecQty());
                m_Cmd.Parameters.AddWithValue("@EXECAVGRATE", OrderStatus.getExecAvgRate());
                m_Cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", OrderStatus.getOrderingUserCode());
                m_Cmd.Parameters.AddWithValue("@ORDERINGACCOUNTID", OrderStatus.getOrderingAccountID());
                m_Cmd.Parameters.AddWithValue("@PRODUCTTYPE", OrderStatus.getProductType());
                m_Cmd.Parameters.AddWithValue("@SEGMENT", OrderStatus.getSegment());
                m_Cmd.Parameters.AddWithValue("@VENUECODE", OrderStatus.getVenueCode());
                m_Cmd.Parameters.AddWithValue("@PRICECONDITION", OrderStatus.getPriceCondition());
                m_Cmd.Parameters.AddWithValue("@SECURITYCODE", OrderStatus.getSecurityCode());
                m_Cmd.Parameters.AddWithValue("@INSTRUMENTTYPE", OrderStatus.getInstrumentType());
                m_Cmd.Parameters.AddWithValue("@SERIES", OrderStatus.getSeries());
                m_Cmd.Parameters.AddWithValue("@STRIKEPRICE", OrderStatus.getStrikePrice());
                m_Cmd.Parameters.AddWithValue("@EXPIRATIONDATE", OrderStatus.getExpirationDate());
                m_Cmd.Parameters.AddWithValue("@CALLPUT", OrderStatus.getCallPut());
                m_Cmd.Parameters.AddWithValue("@STYLE", OrderStatus.getStyle());
                m_Cmd.Parameters.AddWithValue("@IOC", OrderStatus.getIoc());
                m_Cmd.Parameters.AddWithValue("@DISCLOSEDQUANTITY", OrderStatus.getDiscloseQty());
                m_Cmd.Parameters.AddWithValue("@TRIGGERPRICE", OrderStatus.getTriggerPrice());
                m_Cmd.Parameters.AddWithValue("@PENDINGMODIFY", OrderStatus.getPendingModify());
                m_Cmd.Parameters.AddWithValue("@MARKETPHASE", OrderStatus.getMarginPct());
                m_Cmd.Parameters.AddWithValue("@ORDERREPLYTIME", OrderStatus.getOrderReplyTime());
                m_Cmd.Parameters.AddWithValue("@CURRENCYCODE", OrderStatus.getCurrencyCode());
                m_Cmd.Parameters.AddWithValue("@CHANNEL", OrderStatus.getChannel());
                m_Cmd.Parameters.AddWithValue("@REDUCEDQTY", OrderStatus.getReducedQty());
                m_Cmd.Parameters.AddWithValue("@ANYWHEREORDER", OrderStatus.getAnywhereOrder());
                m_Cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", OrderStatus.getEnteringUserCode());
                m_Cmd.Parameters.AddWithValue("@ENTERINGACCOUNTID", OrderStatus.getEnteringAccountID());
                m_Cmd.Parameters.AddWithValue("@VENUESCRIPCODE", OrderStatus.getVenueScripCode());
                m_Cmd.Parameters.AddWithValue("@BOOKEDPRICE", OrderStatus.getBookedPrice());
                // For the update, TRANSID is added after the SET values so that it lines up
                // positionally with the trailing WHERE placeholder.
                if (lResult == 1)
                { 
                    m_Cmd.Parameters.AddWithValue("@TRANSID", OrderStatus.getTransID());
                    m_Cmd.Parameters.AddWithValue("@LEGNO", OrderStatus.getLegNo());
                }
                objCmdList.Add(m_Cmd);
                // The command is sent as a one-item list, and the result of executeCommand is
                // passed back unchanged.
                if (flipOnlineCache.database.executeCommand(objCmdList) == true)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }

        #endregion Private Methods
        #region Public Methods

        public virtual OMSMessagingAPI.Messages.OMSDTO[] getOMSMessages(long FromSlNo, long ToSlNo)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion Public Methods

        #region Private Members
        /// <summary>
        /// The queue is static, so it is shared by every OnlineDBOrderStatus instance.
        /// </summary>
        static Queue<OMSMessagingAPI.Messages.OMSDTO> orderstatusQueue = new Queue<OMSMessagingAPI.Messages.OMSDTO>();
        #endregion Private members

    }
}

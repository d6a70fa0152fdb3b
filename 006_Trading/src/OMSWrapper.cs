/*
 * Turns OrderInfo records from the trading screens into OMS request DTOs, sends them through
 * MdiTrading.ltOMSService and reports each outcome to the log, the status bar, the booster message
 * list and message boxes. New, modify, cancel and square-off orders all pass through
 * SendOrdertoOMS, which switches on the send order type. Multi-leg, spread, smart-plus and EBO
 * orders each have their own builder. SendOrders either sends on the caller's thread or, when
 * order threading is configured, puts the order in a static queue drained by thread-pool items;
 * bulk orders and bulk cancels use their own static queues, and bulk orders are paced by one
 * handler thread. SetOrderThreads must run first, because it creates the queues, records the main
 * form in a static field and sets the thread-pool limits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages.Order.response;
using OMSMessagingAPI.Messages.Order.request;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.RMS.Request;
using System.Threading;

namespace Trading
{
    /// <summary>
    /// Holds little per-instance state: the DTO factory reference and the two price-difference
    /// values parsed from replies. The queues, threads, main form reference and threading flag are
    /// static, so every instance shares them and works against the same pending orders.
    /// </summary>
    public class OMSWrapper
    {
        /// <summary>
        /// Number of order threads. SetOrderThreads reads it from the connection settings and turns
        /// a configured 0 into 10. When threading is off it stays 0, which still produces 15 bulk
        /// workers.
        /// </summary>
        private static int Threadcount = 0; //default thread count
        /// <summary>
        /// Bulk worker limit worked out in SetOrderThreads: 15 whenever Threadcount is below 16,
        /// otherwise Threadcount itself. For example, 0 or 10 gives 15 and 20 gives 20. The same
        /// number caps the process thread pool.
        /// </summary>
        private static int ThreadBulkcount = 10; //default thread count

        public OMSMessagingAPI.Transport.TransporterFactory lObjTransporterFactory;
        /// <summary>
        /// Reassigned from OMSDTOFactory.getInstance() at the start of each send method, before any
        /// request DTO is taken from it.
        /// </summary>
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        public OMSMessagingAPI.Messages.OMSDTOHeader lobjDTOHeader;
        /// <summary>
        /// Filled with Threadcount null entries by SetOrderThreads when threading is enabled.
        /// </summary>
        private static List<System.Threading.Thread> m_OrderThreads;
        /// <summary>
        /// Orders waiting for SendOrderThread when threading is on. Access is guarded by Monitor on
        /// the queue object itself, because pool threads dequeue while UI code enqueues. It is
        /// created only when the threading flag is set, and SendOrders touches it only in that
        /// case.
        /// </summary>
        private static Queue<OrderInfo> m_QueueOrderInfo;
        /// <summary>
        /// Bulk new-order queue. SendBulkOrders fills it; each ProcessWorkerThread call takes one
        /// item from it, and HandleThreads spaces those calls n_BulkOrderDelay milliseconds apart.
        /// </summary>
        private static Queue<OrderInfo> m_QueueBulkOrderInfo;
        /// <summary>
        /// Bulk cancel queue. Each SendBulkCancelOrders call adds one order and queues one
        /// ProcessCancelOrderThread call, which takes whichever order is at the head.
        /// </summary>
        private static Queue<OrderInfo> m_QueueBulkCancelOrderInfo;
        /// <summary>
        /// Main trading form set by SetOrderThreads. SendOrdertoOMS uses it for the instrument-type
        /// flag and the per-exchange order forms; SendNewOrder reads the company name; SetMessages
        /// writes the status and error texts. Every one of these paths needs SetOrderThreads to
        /// have run.
        /// </summary>
        private static MdiTrading m_frmMdi;
        /// <summary>
        /// Copy of the ordThread connection setting. It decides whether SendOrders sends on the
        /// caller's thread or goes through m_QueueOrderInfo and the thread pool.
        /// </summary>
        private static bool IsThrading = false;
        private readonly System.Threading.Mutex mutex = new System.Threading.Mutex();

        /// <summary>
        /// The single pacing thread running HandleThreads. SendBulkOrders starts it when it does
        /// not exist or is no longer alive.
        /// </summary>
        static Thread HandleThread = null;
        /// <summary>
        /// True while HandleThreads is between queuing a bulk worker and the end of its pacing
        /// sleep. SendBulkOrders then skips the wake-up, because the loop rechecks the queue when
        /// the sleep ends.
        /// </summary>
        static bool isThreadWaiting = false;
        /// <summary>
        /// Pause in milliseconds between bulk workers, copied from MdiTrading.ThreadDelay in the
        /// constructor. Because the field is static, the value from the most recently constructed
        /// instance applies to all of them.
        /// </summary>
        static int n_BulkOrderDelay = 0;

        /// <summary>
        /// Parsed from Misc1 of the latest smart-plus or EBO order reply. SetMessages(int, string)
        /// quotes it in the 2957 and 2958 rejection texts.
        /// </summary>
        public double PriceDifference = 0;
        /// <summary>
        /// Parsed from Misc1 of the latest smart-plus modify reply.
        /// </summary>
        public double ModifyPriceDiff = 0;

        /// <summary>
        /// Lists of ThreadBulkcount null entries, created together in SetOrderThreads.
        /// </summary>
        static List<Thread> WorkerThreads;
        static List<Thread> CancelWorkerThreads;

        /// <summary>
        /// Copies the global thread delay into the shared static, so an instance should be built
        /// once MdiTrading.ThreadDelay holds its final value.
        /// </summary>
        public OMSWrapper()
        {
            n_BulkOrderDelay = MdiTrading.ThreadDelay;
        }

        /// <summary>
        /// Prepares the wrapper for a session and must come before any send. The bulk and
        /// bulk-cancel queues and the worker lists are always created; the general order queue only
        /// when threading is enabled. Calling it again replaces the queues, and any orders still
        /// waiting in the old ones are no longer reachable.
        /// </summary>
        public static void SetOrderThreads(MdiTrading m_Trading)
        {
            // Stored first, because SendOrdertoOMS and the SetMessages overloads reach the form
            // only through this static field.
            m_frmMdi = m_Trading;
            IsThrading = MdiTrading.m_ConnSettingsReader.ordThread;
            if (IsThrading == true)
            {
                Threadcount = MdiTrading.m_ConnSettingsReader.ordThreadCount;
                // A configured count of 0 means ten threads.
                if (Threadcount == 0)
                {
                    Threadcount = 10;
                }

                // The argument is only the initial capacity; the queue still grows past
                // Threadcount when more orders arrive than threads.
                m_QueueOrderInfo = new Queue<OrderInfo>(Threadcount);
                m_OrderThreads = new List<Thread>();
                for (int i = 0; i < Threadcount; i++)
                {
                    Thread lThread = null;
                    m_OrderThreads.Add(lThread);
                }
            }
            // Created whether or not threading is on, because bulk orders and bulk cancels always
            // go through their queues.
            m_QueueBulkCancelOrderInfo = new Queue<OrderInfo>();
            m_QueueBulkOrderInfo = new Queue<OrderInfo>();

            WorkerThreads = new List<Thread>();
            CancelWorkerThreads = new List<Thread>();
            // The bulk limit never drops below 15: with Threadcount 8 it is 15, with Threadcount
            // 16 it is 16.
            ThreadBulkcount = Threadcount < 16 ? 15 : Threadcount;
            for (int i = 0; i < ThreadBulkcount; i++)
            {
                Thread lWorkerThread = null;
                Thread lCancelWorkerThread = null;
                WorkerThreads.Add(lWorkerThread);
                CancelWorkerThreads.Add(lCancelWorkerThread);
            }

            // Caps the process-wide pool, so at most ThreadBulkcount work items from SendOrders,
            // SendBulkOrders and SendBulkCancelOrders run at once; further items wait in the pool
            // queue. The minimum of one thread lets the pool add more threads on its own growth
            // schedule rather than keeping them ready.
            ThreadPool.SetMaxThreads(ThreadBulkcount, ThreadBulkcount);
            ThreadPool.SetMinThreads(1, 1);
        }

        /// <summary>
        /// Dialog of the two-factor prompt currently being handled; it is null between prompts.
        /// </summary>
        frmTwofactor objfrmTwofactor;
        
        /// <summary>
        /// Asks for a two-factor password and stores it in the order's TFA token. Returns -1 when
        /// the dialog gives an empty string and 1 otherwise. The field is cleared after the
        /// password is read, so the next call builds and shows a new modal dialog.
        /// </summary>
        public int FlipsecureValidate(ref OrderInfo n_OrderInfoAll)
        {
            if(objfrmTwofactor == null)
            {
                objfrmTwofactor = new frmTwofactor();
                // ShowDialog blocks until the user closes the form, so the password is read only
                // after entry is finished.
                objfrmTwofactor.ShowDialog();
            }

            string password = objfrmTwofactor.returnPassword();
            int result = 1;
            objfrmTwofactor = null;

            // An empty string leaves the order without a token, and -1 tells the caller not to go
            // on with the order.
            if (password == "")
            {
                result = -1;
            }
            if(password != "")
            {
                n_OrderInfoAll.SetGetTfaToken = password;
                result = 1;
            }

            return result;
        }

        /// <summary>
        /// Builds and sends one request chosen by SetGetSendOrderType and returns the OMS header
        /// error code, where 0 means accepted. -1 stands for a disconnected service, an exception,
        /// a missing reply or a send type that matches no case. In every case the finally block
        /// reports file-order outcomes and shows a rejection for any non-zero code, so callers do
        /// not need to report failures again.
        /// </summary>
        public int SendOrdertoOMS(OrderInfo n_OrderInfoAll)
        {
            // Starts as failure; only a reply header can set it to 0.
            int ErrorCode = -1;
            // OMS transaction id from a new or square-off reply. It stays 0 for modify and cancel,
            // and that 0 is what file-order tracking then receives.
            long transid = 0;
            // Declared outside the try so the finally block can hand the reply to SetMessages,
            // which reads margin, price-band and status details from it for specific codes.
            OMSMessagingAPI.Messages.OMSDTO Rtn_OMSDTO = null;
            try
            {
                // A disconnected service is reported with a modal box and code -1, so the finally
                // block records it as a failure and shows a rejection message for this case.
                if (!MdiTrading.ltOMSService.GetConnectionStatus())
                {
                    MessageBox.Show("Your network is disconnected." + "Kindly wait till it get connected", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ErrorCode = -1;
                    return -1;
                }

                // Fetched on every call; every DTO built below comes from this factory.
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();

                //for merchant Implementation 
                n_OrderInfoAll.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;

                // An unset trading session (0) defaults to CONTINUOUS before any request is built.
                if ((int)n_OrderInfoAll.SetGetTradingSession == 0) n_OrderInfoAll.SetGetTradingSession = FieldType.TradingSessionIDValue.CONTINUOUS;
                // Login id and channel are overwritten from the logged-in user and the global
                // channel, so values the caller put there are not used.
                n_OrderInfoAll.SetGetChannel = MdiTrading.ChannelID;

                // A send type other than New, Modify, Cancel, SPREAD_CANCEL_ORDER or SquareOff
                // matches no case. Nothing is sent, ErrorCode stays -1 and the finally block
                // reports a failure.
                switch (n_OrderInfoAll.SetGetSendOrderType)
                {
                    case (int)MdiTrading.OrdType.New:
                        // New order: each order field is copied into a NewOrderDTO, which is then
                        // placed as an online-type, offline or regular order.
                        OMSMessagingAPI.Messages.Order.request.NewOrderDTO NewOrderDto = lobjDTOFactory.getNewOrderDTO();
                        NewOrderDto.setProtectionPercetage((double)n_OrderInfoAll.SetGetProtectionPerc);

                        //Request Header
                        NewOrderDto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        // Header login uses the user code written into the order just above, not
                        // any value the caller supplied.
                        NewOrderDto.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);

                        //Request Body
                        NewOrderDto.setBuySell((int)n_OrderInfoAll.SetGetBuy_sell);
                        NewOrderDto.setDiscloseQty((double)n_OrderInfoAll.SetGetDiscQty);
                        NewOrderDto.setIoc((int)n_OrderInfoAll.SetGetbIOC);
                        NewOrderDto.setPrice((double)n_OrderInfoAll.SetGetPrice);
                        NewOrderDto.setPriceCondition((int)n_OrderInfoAll.SetGetPrice_cond);
                        NewOrderDto.setProClient(n_OrderInfoAll.SetGetClient_type);
                        NewOrderDto.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                        NewOrderDto.setQty((double)n_OrderInfoAll.SetGetQty);
                        // Security code takes the lookup symbol, while the venue scrip code takes
                        // the exchange scrip code.
                        NewOrderDto.setSecurityCode(n_OrderInfoAll.SetGetLookup_symbol);
                        NewOrderDto.setEnteringUserCode(n_OrderInfoAll.SetGetOrdering_User_id);
                        NewOrderDto.setTriggerPrice((double)n_OrderInfoAll.SetGetTriggerPrice);
                        NewOrderDto.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                        NewOrderDto.setVenueCode(n_OrderInfoAll.SetGetExchange);
                        NewOrderDto.setVenueScripCode(n_OrderInfoAll.SetGetScripCode);
                        // Market phase is the trading session, which has already been set to
                        // CONTINUOUS if it was 0.
                        NewOrderDto.setMktPhaseCD((int)n_OrderInfoAll.SetGetTradingSession);

                        NewOrderDto.setSegment((int)n_OrderInfoAll.SetGetSegment);
                        NewOrderDto.setCovered(0);
                        NewOrderDto.setMinFillQty((double)n_OrderInfoAll.SetGetMFQty);
                        NewOrderDto.setOpenClose(n_OrderInfoAll.SetGetOpenClose);
                        NewOrderDto.setChannel((int)n_OrderInfoAll.SetGetChannel);
                        NewOrderDto.setPortfolioID(0);
                        NewOrderDto.setPriorityCode(0);
                        NewOrderDto.setProtectionPercetage(0);
                        NewOrderDto.setTerminalID(123664);

                        // When the form's instrument-type flag is the string "False", the
                        // custodian id is sent empty; for any other value the order's custodian id
                        // is passed through.
                        if (m_frmMdi.setGetInstType == "False")
                        {
                            NewOrderDto.setCustodianID("");
                        }
                        else
                        {
                            NewOrderDto.setCustodianID(n_OrderInfoAll.SetGetCustodianID);
                        }

                        NewOrderDto.setSeries(n_OrderInfoAll.SetGetSeries);
                        // Misc1 carries the user's role id in the new, modify and cancel requests
                        // built in this method.
                        NewOrderDto.setMisc1(MdiTrading.UserDetails.SetGetRoleID.ToString());
                        NewOrderDto.setInstrumentType(n_OrderInfoAll.SetGetInstType);
                        NewOrderDto.setExpirationDate((DateTime)n_OrderInfoAll.SetGetExpDate);
                        NewOrderDto.setStrikePrice((double)n_OrderInfoAll.SetGetStrikePrice);
                        NewOrderDto.setCallPut(n_OrderInfoAll.SetGetCallPut);
                        NewOrderDto.setStyle(n_OrderInfoAll.SetGetStyle);

                        // The time condition is sent by its enum name, and a TIF date is added
                        // only for "GTD", so other conditions do not read SetGetTifdate.
                        NewOrderDto.setTifCD(n_OrderInfoAll.SetGetTime_cond.ToString());
                        if (n_OrderInfoAll.SetGetTime_cond.ToString().Equals("GTD"))
                        {
                            NewOrderDto.setTifDate((DateTime)n_OrderInfoAll.SetGetTifdate);
                        }
                        NewOrderDto.setAnywhereOrder((int)n_OrderInfoAll.SetGetAnywhereTrade);

                        //OrderSubType
                        NewOrderDto.setOrderSubType((int)n_OrderInfoAll.SetGetOrderSubType);

                        //order source
                        NewOrderDto.setOrderSource((int)n_OrderInfoAll.SetGetorder_source);

                        //Order Type

                        NewOrderDto.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);

                        //PurchaseType, DepositorySettlement,DpId,DpClientCode,MOH
                        NewOrderDto.setPurchaseType((int)n_OrderInfoAll.SetGetPurchaseType);
                        NewOrderDto.setDepositorySettlement(n_OrderInfoAll.SetGetDepositorySettlement);
                        NewOrderDto.setDpId(n_OrderInfoAll.SetGetDpId);
                        NewOrderDto.setDpClientCode(n_OrderInfoAll.SetGetDPClientCode);
                        NewOrderDto.setMOH(n_OrderInfoAll.SetGetMOH);

                        NewOrderDto.setClientid2(n_OrderInfoAll.SetGetOrderingUserCode2);
                        NewOrderDto.setClientid3(n_OrderInfoAll.SetGetOrderingUserCode3);
                        NewOrderDto.setClient2Name(n_OrderInfoAll.SetGetClient2Name);
                        NewOrderDto.setClient3Name(n_OrderInfoAll.SetGetClient3Name);
                        NewOrderDto.setClient2Pan(n_OrderInfoAll.SetGetClient2Pan);
                        NewOrderDto.setClient3Pan(n_OrderInfoAll.SetGetClient3Pan);
                        NewOrderDto.setClient2Kyc(n_OrderInfoAll.SetGetClient2Kyc);
                        NewOrderDto.setClient3Kyc(n_OrderInfoAll.SetGetClient3Kyc);
                        NewOrderDto.setFolioNumber(n_OrderInfoAll.SetGetFolioNumber);

                        //Feild of Remarks

                        if (n_OrderInfoAll.SetGetUserRemarks != null)
                            NewOrderDto.setRemarks(n_OrderInfoAll.SetGetUserRemarks.Trim());
                        else
                            NewOrderDto.setRemarks(n_OrderInfoAll.SetGetUserRemarks);

                        //For Latency
                        NewOrderDto.setRequestCreationTime(DateTime.Now.Ticks);
                        // The trading password is sent as given; only the log methods mask it as
                        // ****.
                        NewOrderDto.setTradingPassword(n_OrderInfoAll.SetGetTransactionPassword);

                        // Group id and DNC are set only in this new-order request; the modify and
                        // cancel requests do not carry them.
                        NewOrderDto.setGroupID(n_OrderInfoAll.SetGetGroupID);
                        NewOrderDto.setDnc(n_OrderInfoAll.SetGetDNC);

                        // Misc3 and the TFA token are set only when present, so otherwise the DTO
                        // keeps its own defaults. FlipsecureValidate is one place that fills the
                        // token.
                        if(n_OrderInfoAll.SetGetMisc3 != null)
                        {
                            NewOrderDto.setMisc3(n_OrderInfoAll.SetGetMisc3);
                        }

                        // Definition of Two factor Authentication

                        if (n_OrderInfoAll.SetGetTfaToken != null)
                        {
                            NewOrderDto.setTfaToken((string)n_OrderInfoAll.SetGetTfaToken);
                        }

                        #region Trans Feld
                        // Recurring-order fields. The month combination comes from the property
                        // that matches the frequency name: a QUARTERLY frequency sends
                        // SetGetQuarterlyMonthCombination, SEMI_ANUALLY the semi-annual one,
                        // ANUALLY the annual one, and any other frequency sends 0.
                        NewOrderDto.setFrequency((int)n_OrderInfoAll.SetGetFrequency);
                        NewOrderDto.setDaysOrDates(n_OrderInfoAll.SetGetDaysorDates);
                        NewOrderDto.setPeriodicity((long)n_OrderInfoAll.SetGetPeriodicity);
                        NewOrderDto.setClientReqMode((int)n_OrderInfoAll.SetGetclientReqMode);
                        if (n_OrderInfoAll.SetGetFrequency.ToString() == "QUARTERLY")
                            NewOrderDto.setMonthCombination((int)n_OrderInfoAll.SetGetQuarterlyMonthCombination);
                        else if (n_OrderInfoAll.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                            NewOrderDto.setMonthCombination((int)n_OrderInfoAll.SetGetSemiMonthCombination);
                        else if (n_OrderInfoAll.SetGetFrequency.ToString() == "ANUALLY")
                            NewOrderDto.setMonthCombination((int)n_OrderInfoAll.SetGetAnuallyMonthCombination);
                        else
                            NewOrderDto.setMonthCombination(0);
                        #endregion

                        // Logged before sending, so the outgoing request is in the log even if the
                        // service call throws.
                        LogBeforSubInformation("New order ", n_OrderInfoAll);
                        // Online-type orders go to placeOrder with the extra true argument. Other
                        // orders go to placeOfflineNewOrder if they are already typed
                        // OFFLINE_NEW_ORDER. Otherwise they are retyped NEW_ORDER on both the
                        // OrderInfo and the DTO before placeOrder.
                        if (!n_OrderInfoAll.SetGetOnlineOrderType)
                        {
                            // Definition of Offline Order Message Type  
                            if ((int)n_OrderInfoAll.SetGetOrder_type == (int)FieldType.OrderTypeValue.OFFLINE_NEW_ORDER)
                            {
                                Rtn_OMSDTO = MdiTrading.ltOMSService.placeOfflineNewOrder(NewOrderDto);
                            }
                            else
                            {
                                n_OrderInfoAll.SetGetOrder_type = FieldType.OrderTypeValue.NEW_ORDER;
                                NewOrderDto.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                                Rtn_OMSDTO = MdiTrading.ltOMSService.placeOrder(NewOrderDto);
                            }
                        }
                        else
                        {
                            Rtn_OMSDTO = MdiTrading.ltOMSService.placeOrder(NewOrderDto, true);
                        }

                        // A null reply leaves ErrorCode at -1 and transid at 0, and the finally
                        // block reports it as a failure.
                        if (Rtn_OMSDTO != null)
                        {
                            // The cast expects the service to answer a new order with a
                            // NewOrderResponseDTO. Any other type throws InvalidCastException,
                            // which the general catch turns into -1.
                            NewOrderResponseDTO lNewOrderResDTO = (NewOrderResponseDTO)Rtn_OMSDTO;
                            ErrorCode = Rtn_OMSDTO.getDTOHeader().getErrorCode();
                            // The trans id is kept even when the code is non-zero, so the
                            // file-order report in the finally block gets whatever id the reply
                            // carried.
                            transid = lNewOrderResDTO.getTransID();
                            // On success, the order form for the order's exchange gets
                            // IsTransationPwdChkd set. The first five exchange tests are separate
                            // ifs; the last four form one chain starting at the NMCE test. An
                            // exchange code with no matching test changes no form.
                            if (ErrorCode == 0)
                            {
                                #region Exchanges Transaction password check flag added 
                                if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.BSE))
                                {
                                    m_frmMdi.OrderfrmBSE.IsTransationPwdChkd = true;
                                }
                                if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.BSEFO))
                                {
                                    m_frmMdi.OrderfrmBSEFO.IsTransationPwdChkd = true;
                                }
                                if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.MCX))
                                {
                                    m_frmMdi.OrderfrmMCX.IsTransationPwdChkd = true;
                                }
                                if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.MCXSX))
                                {
                                    m_frmMdi.OrderfrmMCXSX.IsTransationPwdChkd = true;
                                }
                                if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NCDEX))
                                {
                                    m_frmMdi.OrderfrmNCDEX.IsTransationPwdChkd = true;
                                }
                                if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NMCE))
                                {
                                    m_frmMdi.OrderfrmNMCE.IsTransationPwdChkd = true;
                                }
                                else if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NSE))
                                {
                                    m_frmMdi.OrderfrmNSE.IsTransationPwdChkd = true;
                                }
                                else if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NSECD))
                                {
                                    m_frmMdi.OrderfrmNSECD.IsTransationPwdChkd = true;
                                }
                                else if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NSEFO))
                                {
                                    m_frmMdi.OrderfrmNSEFO.IsTransationPwdChkd = true;
                                }
                                #endregion
                                // The reply is only written to the log; logging has no effect on
                                // the returned code.
                                LogAfterSubInformation("New Order Reply", lNewOrderResDTO, null);
                            }
                        }
                        break;
                    // Modify: sends the changed fields of an existing order, identified by
                    // TransID, together with QtyChange worked out from the pending quantity.
                    case (int)MdiTrading.OrdType.Modify:
                        OMSMessagingAPI.Messages.Order.request.ModifyOrderDTO modifyReq = lobjDTOFactory.getModifyOrderDTO();

                        //Request Header
                        modifyReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        modifyReq.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);

                        //Request Body

                        modifyReq.setDiscloseQty((double)n_OrderInfoAll.SetGetDiscQty);
                        // TransID identifies the existing order that the OMS is asked to change.
                        modifyReq.setTransID(n_OrderInfoAll.SetGetTransID);
                        modifyReq.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);

                        //Added for Smart Plus Product
                        if ((int)n_OrderInfoAll.SetGetOrder_type != (int)MdiTrading.OrdType.Smartorder)
                        {
                            modifyReq.setPrice((double)n_OrderInfoAll.SetGetPrice);
                        }
                        else
                        {
                            modifyReq.setPrice((double)n_OrderInfoAll.SetGetPrice);
                            modifyReq.setSpreadPrice((double)n_OrderInfoAll.SetGetPrice);
                        }
                        modifyReq.setPriceCondition((int)n_OrderInfoAll.SetGetPrice_cond);
                        modifyReq.setQty((double)n_OrderInfoAll.SetGetQty);
                        modifyReq.setEnteringUserCode(n_OrderInfoAll.SetGetOrdering_User_id);
                        modifyReq.setMktPhaseCD((int)n_OrderInfoAll.SetGetTradingSession);
                        modifyReq.setTriggerPrice((double)n_OrderInfoAll.SetGetTriggerPrice);

                        // The executed quantity travels with the modify. SendModifyOrder has
                        // already compared it with the order book before queuing.
                        modifyReq.setExecQty((double)n_OrderInfoAll.SetGetExecQty);
                        // QtyChange is the new total quantity minus the pending quantity;
                        // SetChangeQty shows the arithmetic.
                        modifyReq.setQtyChange(SetChangeQty(n_OrderInfoAll));
                        modifyReq.setChannel((int)n_OrderInfoAll.SetGetChannel);
                        modifyReq.setMisc1(MdiTrading.UserDetails.SetGetRoleID.ToString());
                        modifyReq.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                        modifyReq.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                        modifyReq.setVenueCode(n_OrderInfoAll.SetGetExchange);

                        modifyReq.setProClient(n_OrderInfoAll.SetGetClient_type);
                        modifyReq.setIoc((int)n_OrderInfoAll.SetGetbIOC);
                        modifyReq.setTifCD(n_OrderInfoAll.SetGetTime_cond.ToString());
                        modifyReq.setOrderSubType((int)n_OrderInfoAll.SetGetOrderSubType);
                        modifyReq.setOrderSource((int)n_OrderInfoAll.SetGetorder_source);

                        if (n_OrderInfoAll.SetGetTime_cond.ToString().Equals("GTD"))
                        {
                            modifyReq.setTifDate((DateTime)n_OrderInfoAll.SetGetTifdate);
                        }
                        modifyReq.setPurchaseType((int)n_OrderInfoAll.SetGetPurchaseType);
                        modifyReq.setDepositorySettlement(n_OrderInfoAll.SetGetDepositorySettlement);
                        modifyReq.setDpId(n_OrderInfoAll.SetGetDpId);
                        modifyReq.setDpClientCode(n_OrderInfoAll.SetGetDPClientCode);
                        modifyReq.setMOH(n_OrderInfoAll.SetGetMOH);

                        modifyReq.setClientid2(n_OrderInfoAll.SetGetOrderingUserCode2);
                        modifyReq.setClientid3(n_OrderInfoAll.SetGetOrderingUserCode3);
                        modifyReq.setClient2Name(n_OrderInfoAll.SetGetClient2Name);
                        modifyReq.setClient3Name(n_OrderInfoAll.SetGetClient3Name);
                        modifyReq.setClient2Pan(n_OrderInfoAll.SetGetClient2Pan);
                        modifyReq.setClient3Pan(n_OrderInfoAll.SetGetClient3Pan);
                        modifyReq.setClient2Kyc(n_OrderInfoAll.SetGetClient2Kyc);
                        modifyReq.setClient3Kyc(n_OrderInfoAll.SetGetClient3Kyc);
                        modifyReq.setFolioNumber(n_OrderInfoAll.SetGetFolioNumber);
                        modifyReq.setClientReqMode((int)n_OrderInfoAll.SetGetclientReqMode);

                        //Feild of Remarks
                        if (n_OrderInfoAll.SetGetUserRemarks != null)
                            modifyReq.setRemarks(n_OrderInfoAll.SetGetUserRemarks.Trim());
                        else
                            modifyReq.setRemarks(n_OrderInfoAll.SetGetUserRemarks);

                        //For Latency
                        modifyReq.setRequestCreationTime(DateTime.Now.Ticks);

                        // Definition of Two factor Authentication

                        if (n_OrderInfoAll.SetGetTfaToken != null)
                        {
                            modifyReq.setTfaToken((string)n_OrderInfoAll.SetGetTfaToken);
                        }

                        modifyReq.setFrequency((int)n_OrderInfoAll.SetGetFrequency);
                        modifyReq.setDaysOrDates(n_OrderInfoAll.SetGetDaysorDates);
                        modifyReq.setPeriodicity((long)n_OrderInfoAll.SetGetPeriodicity);
                        if (n_OrderInfoAll.SetGetFrequency.ToString() == "QUARTERLY")
                            modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetQuarterlyMonthCombination);
                        else if (n_OrderInfoAll.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                            modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetSemiMonthCombination);
                        else if (n_OrderInfoAll.SetGetFrequency.ToString() == "ANUALLY")
                            modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetAnuallyMonthCombination);
                        else
                            modifyReq.setMonthCombination(0);

                        // calling api for Password Authentication
                        modifyReq.setTradingPassword(n_OrderInfoAll.SetGetTransactionPassword);

                        LogBeforSubInformation("Modify order ", n_OrderInfoAll);
                        if (!n_OrderInfoAll.SetGetOnlineOrderType)
                        {
                            // Definition of Offline Order Message Type 
                            if ((int)n_OrderInfoAll.SetGetOrder_type == (int)MdiTrading.OrdType.OffModify)
                            {
                                Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOfflineOrder(modifyReq);
                            }
                            else
                            {
                                // Orders other than Smartorder and SPREAD_NEW_ORDER are retyped
                                // MODIFY_ORDER, and the request is given the same type before
                                // modifyOrder.
                                if ((int)n_OrderInfoAll.SetGetOrder_type != (int)MdiTrading.OrdType.Smartorder && (int)n_OrderInfoAll.SetGetOrder_type != (int)FieldType.OrderTypeValue.SPREAD_NEW_ORDER)
                                    n_OrderInfoAll.SetGetOrder_type = FieldType.OrderTypeValue.MODIFY_ORDER;

                                modifyReq.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                                Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOrder(modifyReq);
                            }
                        }
                        else
                            Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOrder(modifyReq, true);


                        // A null reply makes the header read on the next line throw, and the
                        // general catch turns it into -1.
                        ModifyOrderResponseDTO lModifyOrderResDTO = (ModifyOrderResponseDTO)Rtn_OMSDTO;

                        ErrorCode = Rtn_OMSDTO.getDTOHeader().getErrorCode();

                        if (ErrorCode == 0)
                        {
                            #region Exchanges Transaction password check flag added 
                            if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.BSE))
                            {
                                m_frmMdi.OrderfrmBSE.IsTransationPwdChkd = true;
                            }
                            if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.BSEFO))
                            {
                                m_frmMdi.OrderfrmBSEFO.IsTransationPwdChkd = true;
                            }
                            if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.MCX))
                            {
                                m_frmMdi.OrderfrmMCX.IsTransationPwdChkd = true;
                            }
                            if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.MCXSX))
                            {
                                m_frmMdi.OrderfrmMCXSX.IsTransationPwdChkd = true;
                            }
                            if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NCDEX))
                            {
                                m_frmMdi.OrderfrmNCDEX.IsTransationPwdChkd = true;
                            }
                            if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NMCE))
                            {
                                m_frmMdi.OrderfrmNMCE.IsTransationPwdChkd = true;
                            }
                            else if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NSE))
                            {
                                m_frmMdi.OrderfrmNSE.IsTransationPwdChkd = true;
                            }
                            else if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NSECD))
                            {
                                m_frmMdi.OrderfrmNSECD.IsTransationPwdChkd = true;
                            }
                            else if (n_OrderInfoAll.SetGetExchange.Equals(MdiTrading.ExchangeType.NSEFO))
                            {
                                m_frmMdi.OrderfrmNSEFO.IsTransationPwdChkd = true;
                            }
                            #endregion

                            // The booster order status is updated only when booster mode is on and
                            // the order is not an online-type order.
                            if (MdiTrading.m_bEnableBooster && !n_OrderInfoAll.SetGetOnlineOrderType)
                            {
                                MdiTrading.m_FlipBooster.orderStatus.Update(lModifyOrderResDTO);
                            }
                            // LogAfterModify combines instrument fields from the request with
                            // price, quantity and ids from the reply into one log line.
                            LogAfterModify("Modify Order Reply", n_OrderInfoAll, lModifyOrderResDTO);
                        }
                        break;
                    // Spread orders arrive here with SPREAD_CANCEL_ORDER as the send type, set by
                    // CancelAllOrder. CancelOrder always uses Cancel as the send type and marks
                    // spread orders through the order type instead.
                    case (int)MdiTrading.OrdType.Cancel:
                    case (int)FieldType.OrderTypeValue.SPREAD_CANCEL_ORDER:
                        OMSMessagingAPI.Messages.Order.request.CancelOrderDTO cancelReq = lobjDTOFactory.getCancelOrderDTO();
                        cancelReq = lobjDTOFactory.getCancelOrderDTO();

                        //Request Header
                        cancelReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        cancelReq.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);
                        //Request Body

                        cancelReq.setTransID(n_OrderInfoAll.SetGetTransID);
                        cancelReq.setEnteringUserCode(n_OrderInfoAll.SetGetOrdering_User_id);
                        cancelReq.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                        cancelReq.setChannel((int)n_OrderInfoAll.SetGetChannel);
                        cancelReq.setMisc1(MdiTrading.UserDetails.SetGetRoleID.ToString());
                        cancelReq.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                        cancelReq.setMisc3(n_OrderInfoAll.SetGetMisc3);
                        cancelReq.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                        cancelReq.setSubLmUniqueID(n_OrderInfoAll.SetGetLMuniqueID);
                        // Spread cancels send TIF "DAY" instead of the second and third client
                        // ids.
                        if ((int)n_OrderInfoAll.SetGetOrderSubType != (int)FieldType.OrderSubTypeValue.SPREAD)
                        {
                            cancelReq.setClientid2(n_OrderInfoAll.SetGetOrderingUserCode2);
                            cancelReq.setClientid3(n_OrderInfoAll.SetGetOrderingUserCode3);
                        }
                        else cancelReq.setTifCD("DAY");
                        cancelReq.setVenueCode(n_OrderInfoAll.SetGetExchange);

                        //For Latency
                        cancelReq.setRequestCreationTime(DateTime.Now.Ticks);

                        cancelReq.setClientReqMode((int)n_OrderInfoAll.SetGetclientReqMode);

                        CancelOrderResponseDTO lCancelOrderResDTO;
                        LogBeforSubInformation("Cancel order ", n_OrderInfoAll);
                        // Cancels typed OffCancel go to cancelOfflineOrder. Other non-online
                        // cancels become CANCEL_ORDER unless they are spread, which keeps
                        // SPREAD_CANCEL_ORDER. Online-type cancels use cancelOrder with true.
                        if (!n_OrderInfoAll.SetGetOnlineOrderType)
                        {
                            // Definition of Offline Order Message Type 
                            if ((int)n_OrderInfoAll.SetGetOrder_type == (int)MdiTrading.OrdType.OffCancel)
                            {
                                lCancelOrderResDTO = (CancelOrderResponseDTO)MdiTrading.ltOMSService.cancelOfflineOrder(cancelReq);
                            }
                            else
                            {
                                if ((int)n_OrderInfoAll.SetGetOrderSubType != (int)FieldType.OrderSubTypeValue.SPREAD)
                                {
                                    n_OrderInfoAll.SetGetOrder_type = FieldType.OrderTypeValue.CANCEL_ORDER;
                                }
                                cancelReq.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                                lCancelOrderResDTO = (CancelOrderResponseDTO)MdiTrading.ltOMSService.cancelOrder(cancelReq);
                            }
                        }
                        else
                        {
                            lCancelOrderResDTO = (CancelOrderResponseDTO)MdiTrading.ltOMSService.cancelOrder(cancelReq, true);
                        }
                        // The booster is updated only on success, but the cancel reply is logged
                        // whenever one arrives.
                        if (lCancelOrderResDTO != null)
                        {
                            ErrorCode = lCancelOrderResDTO.getDTOHeader().getErrorCode();
                            if (ErrorCode == 0 && MdiTrading.m_bEnableBooster && !n_OrderInfoAll.SetGetOnlineOrderType)
                            {
                                MdiTrading.m_FlipBooster.orderStatus.Update(lCancelOrderResDTO);
                            }
                            LogAfterCancel("CancelOrder Reply", lCancelOrderResDTO);
                        }
                        break;
                    // Square-off sends a shorter request with no price fields and is always placed
                    // through placeSquareoffOrder.
                    case (int)MdiTrading.OrdType.SquareOff:
                        SquareOffRequestDTO squareoffOrderReq = lobjDTOFactory.getSquareOffRequestDTO();

                        //Request Header
                        squareoffOrderReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        squareoffOrderReq.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);
                        //Request Body

                        squareoffOrderReq.setBuySell((int)n_OrderInfoAll.SetGetBuy_sell);
                        squareoffOrderReq.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                        squareoffOrderReq.setQty((double)n_OrderInfoAll.SetGetQty);
                        squareoffOrderReq.setSecurityCode(n_OrderInfoAll.SetGetLookup_symbol);
                        squareoffOrderReq.setEnteringUserCode(n_OrderInfoAll.SetGetOrdering_User_id);
                        // User code and ordering user code both take the client id.
                        squareoffOrderReq.setUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                        squareoffOrderReq.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                        squareoffOrderReq.setVenueCode(n_OrderInfoAll.SetGetExchange);
                        squareoffOrderReq.setVenueScripCode(n_OrderInfoAll.SetGetScripCode);
                        squareoffOrderReq.setSegment((int)n_OrderInfoAll.SetGetSegment);
                        squareoffOrderReq.setInstrumentType(n_OrderInfoAll.SetGetInstType);
                        squareoffOrderReq.setStrikePrice((double)n_OrderInfoAll.SetGetStrikePrice);
                        squareoffOrderReq.setCallPut(n_OrderInfoAll.SetGetCallPut);
                        squareoffOrderReq.setStyle(n_OrderInfoAll.SetGetStyle);
                        squareoffOrderReq.setMisc3(n_OrderInfoAll.SetGetMisc3.ToString());
                        LogBeforSubInformation("New order ", n_OrderInfoAll);

                        // For non-online orders only the OrderInfo is retyped NEW_ORDER; no order
                        // type is set on the square-off request here.
                        if (!n_OrderInfoAll.SetGetOnlineOrderType)
                        {
                            n_OrderInfoAll.SetGetOrder_type = FieldType.OrderTypeValue.NEW_ORDER;
                        }

                        Rtn_OMSDTO = MdiTrading.ltOMSService.placeSquareoffOrder(squareoffOrderReq);

                        if (Rtn_OMSDTO != null)
                        {
                            // Square-off replies are read as NewOrderResponseDTO, and the trans id
                            // is kept for file-order reporting.
                            NewOrderResponseDTO lNewOrderResDTO = (NewOrderResponseDTO)Rtn_OMSDTO;
                            ErrorCode = Rtn_OMSDTO.getDTOHeader().getErrorCode();
                            transid = lNewOrderResDTO.getTransID();
                        }
                        break;
                }
            }
            catch (FrontEndException feEx)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in New Order  - " + feEx.StackTrace.ToString() + "Message - " + feEx.Message);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in New Order  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
            finally
            {
                // File orders with an internal transaction id report their outcome (error code and
                // OMS trans id) to BatchOrder.SetCount, both on success and on failure, so the
                // batch can account for every row.
                if (!String.IsNullOrEmpty(n_OrderInfoAll.SetGetInternalTransID))
                {
                    if ((int)n_OrderInfoAll.SetGetOrderSubType == (int)FieldType.OrderSubTypeValue.FILE || (int)n_OrderInfoAll.SetGetorder_source == (int)FieldType.OrderSourceValue.FILE)
                    {
                        FileOrderInfo recentobj = new FileOrderInfo();
                        recentobj.isExgUpdation = false;
                        recentobj.SetGetFileOrderInfo.SetGetInternalId = n_OrderInfoAll.SetGetInternalTransID;
                        recentobj.SetGetFileOrderInfo.SetGetOMSErrorCode = ErrorCode;
                        recentobj.SetGetFileOrderInfo.SetGetOMSTransId = transid;
                        BatchOrder.SetCount(recentobj);
                    }
                }
                // SetMessages builds the rejection text. It uses the reply for code-specific
                // details, and with a null reply it shows the dictionary text for the code.
                if (ErrorCode != 0)
                {
                    SetMessages(ErrorCode, n_OrderInfoAll, Rtn_OMSDTO);
                }
                // Logs the hash of the executing thread, which matches the thread lines written by
                // the queue workers before they call this method.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Dispose Thread Id " + System.Threading.Thread.CurrentThread.GetHashCode().ToString());
            }
            return ErrorCode;
        }

        /// <summary>
        /// Sends all legs as one multi-leg or spread request. The first OrderInfo supplies the
        /// order-wide fields and every list item supplies one leg. TimeCondition sets both TIF and
        /// IOC, and symbol becomes the security code of every leg. Returns the header error code or
        /// -1, and failures are reported with the first leg's details.
        /// </summary>
        public int SendMultilegOrder(List<OrderInfo> ListMultilegOrderinfo, string TimeCondition, string symbol)
        {
            // The list must have at least one item; an empty list throws here, outside the try,
            // and the exception reaches the caller.
            OrderInfo n_OrderInfoAll = ListMultilegOrderinfo[0];
            List<OMSMessagingAPI.Messages.Order.RepeatingType> RepeatingTypeList = new List<OMSMessagingAPI.Messages.Order.RepeatingType>();
            int ErrorCode = -1;
            OrderInfo ErrOrderinfo = new OrderInfo();
            OMSMessagingAPI.Messages.OMSDTO Rtn_OMSDTO = null;
            string secusrity_code = "";
            try
            {
                // Fetched per call; the multi-leg DTO comes from this factory.
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Order.Request.MultiLegOrderRequestDTO _MultiLegOrderRequest = lobjDTOFactory.getMultiLegOrderRequestDTO();

                //Request Header
                _MultiLegOrderRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                // Unlike SendOrdertoOMS, this method does not replace the login id, so the first
                // item's own login id goes into the header and the entering user code.
                _MultiLegOrderRequest.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);
                //Request Body
                _MultiLegOrderRequest.setCurrencyCode(n_OrderInfoAll.SetGetCurrencyCode);
                // IOC is 1 only for TimeCondition "IOC". A null or empty value gives IOC 0 and TIF
                // "DAY"; any other value gives IOC 0 and is sent as the TIF as it is.
                _MultiLegOrderRequest.setIoc(string.IsNullOrEmpty(TimeCondition) ? 0 : (TimeCondition == "IOC" ? 1 : 0));
                _MultiLegOrderRequest.setPriorityCode(n_OrderInfoAll.SetGetPriorityCode);
                _MultiLegOrderRequest.setTransID(n_OrderInfoAll.SetGetTransID);
                _MultiLegOrderRequest.setProClient(n_OrderInfoAll.SetGetClient_type);
                _MultiLegOrderRequest.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                _MultiLegOrderRequest.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                _MultiLegOrderRequest.setEnteringUserCode(n_OrderInfoAll.SetGetLogin_id);
                _MultiLegOrderRequest.setSegment((int)n_OrderInfoAll.SetGetSegment);
                _MultiLegOrderRequest.setVenueCode(n_OrderInfoAll.SetGetExchange);
                _MultiLegOrderRequest.setMktPhaseCD((int)n_OrderInfoAll.SetGetTradingSession);
                _MultiLegOrderRequest.setTifCD(string.IsNullOrEmpty(TimeCondition) ? "DAY" : TimeCondition);
                _MultiLegOrderRequest.setChannel((int)n_OrderInfoAll.SetGetChannel);
                _MultiLegOrderRequest.setTifDate((DateTime)n_OrderInfoAll.SetGetTifdate);
                _MultiLegOrderRequest.setProtectionPercetage((double)n_OrderInfoAll.SetGetProtectionPerc);
                _MultiLegOrderRequest.setCustodianID(n_OrderInfoAll.SetGetCustodianID);
                _MultiLegOrderRequest.setExternalTransID(n_OrderInfoAll.SetGetExternalTransID);
                _MultiLegOrderRequest.setAnywhereOrder((int)n_OrderInfoAll.SetGetAnywhereTrade);
                _MultiLegOrderRequest.setOrderSubType((int)n_OrderInfoAll.SetGetOrderSubType);
                _MultiLegOrderRequest.setTradingPassword(n_OrderInfoAll.SetGetTransactionPassword);
                // Sub-type and order type are set again in the branch below, which fixes the final
                // values. Spread new orders send SPREAD, SPREAD_NEW_ORDER and the first leg's
                // price as the spread price.
                _MultiLegOrderRequest.setOrderType((int)FieldType.OrderTypeValue.MULTI_LEG_ORDER);

                if ((int)n_OrderInfoAll.SetGetOrder_type != (int)FieldType.OrderTypeValue.SPREAD_NEW_ORDER)
                {
                    _MultiLegOrderRequest.setOrderSubType((int)n_OrderInfoAll.SetGetOrderSubType);
                    _MultiLegOrderRequest.setOrderType((int)FieldType.OrderTypeValue.MULTI_LEG_ORDER);
                }
                else
                {
                    _MultiLegOrderRequest.setOrderSubType((int)FieldType.OrderSubTypeValue.SPREAD);
                    _MultiLegOrderRequest.setOrderType((int)FieldType.OrderTypeValue.SPREAD_NEW_ORDER);
                    _MultiLegOrderRequest.setSpreadPrice((double)n_OrderInfoAll.SetGetPrice);
                }
                //Feild of Remarks
                if (n_OrderInfoAll.SetGetUserRemarks != null)
                    _MultiLegOrderRequest.setRemarks(n_OrderInfoAll.SetGetUserRemarks.Trim());
                else
                    _MultiLegOrderRequest.setRemarks(n_OrderInfoAll.SetGetUserRemarks);

                // Each leg takes its own instrument, side, quantities and prices. Its lookup
                // symbol becomes the venue scrip code and is appended to secusrity_code, so legs
                // "A" and "B" give "AB" for the NSEFO/NSECD error summary.
                for (int i = 0; i < ListMultilegOrderinfo.Count; i++)
                {
                    OrderInfo lOrderInfo = ListMultilegOrderinfo[i];
                    // ErrOrderinfo becomes the first leg, so error messages describe leg one.
                    if (i == 0)
                        ErrOrderinfo = lOrderInfo;

                    OMSMessagingAPI.Messages.Order.MLOrderLeg Orderleg = new OMSMessagingAPI.Messages.Order.MLOrderLeg();
                    Orderleg.setInstrumentType(lOrderInfo.SetGetInstType);
                    Orderleg.setStrikePrice((double)lOrderInfo.SetGetStrikePrice);
                    Orderleg.setExpirationDate((DateTime)lOrderInfo.SetGetExpDate);
                    Orderleg.setCallPut(lOrderInfo.SetGetCallPut);
                    Orderleg.setStyle(lOrderInfo.SetGetStyle);
                    Orderleg.setSeries(lOrderInfo.SetGetSeries);
                    Orderleg.setBuySell((int)lOrderInfo.SetGetBuy_sell);
                    Orderleg.setSecurityCode(symbol);
                    Orderleg.setVenueScripCode(lOrderInfo.SetGetLookup_symbol);
                    secusrity_code = secusrity_code + lOrderInfo.SetGetLookup_symbol;
                    Orderleg.setTriggerPrice((double)lOrderInfo.SetGetTriggerPrice);
                    Orderleg.setDiscloseQty((double)lOrderInfo.SetGetDiscQty);
                    Orderleg.setMinFillQty((double)lOrderInfo.SetGetMFQty);
                    Orderleg.setQty((double)lOrderInfo.SetGetQty);
                    Orderleg.setPrice((double)lOrderInfo.SetGetPrice);
                    Orderleg.setPriceCondition((int)lOrderInfo.SetGetPrice_cond);

                    // Each leg is logged separately, labelled with its one-based position in the
                    // list.
                    LogBeforSubInformation("Multileg Order" + (i + 1).ToString(), ListMultilegOrderinfo[i]);
                    _MultiLegOrderRequest.setOrderLeg((OMSMessagingAPI.Messages.Order.RepeatingType)Orderleg);
                }

                // The reply is cast to MultiLegOrderResponseDTO; a reply of another type throws,
                // and the catch sets -1.
                MultiLegOrderResponseDTO lResponseDTO = (MultiLegOrderResponseDTO)MdiTrading.ltOMSService.placeMultiLegOrder(_MultiLegOrderRequest);
                Rtn_OMSDTO = lResponseDTO;
                if (lResponseDTO != null)
                {
                    ErrorCode = Rtn_OMSDTO.getDTOHeader().getErrorCode();
                    double TrasstionId = lResponseDTO.getTransID();
                    if (ErrorCode == 0)
                    {
                        LogAfterSubInformation1("Multileg Order Reply", null, lResponseDTO);
                    }
                }
            }
            catch (FrontEndException feEx)
            {
                // Both catches log the exception and set -1, and the finally block reports the
                // failure.
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Multileg Order  - " + feEx.StackTrace.ToString() + "Message - " + feEx.Message);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Multileg Order  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
            finally
            {
                // For NSEFO and NSECD, rejections use the multi-leg SetMessages overload, which
                // turns the joined scrip codes into a security code for the summary. Other
                // exchanges get the single-order format.
                if (ErrorCode != 0)
                {
                    if (ErrOrderinfo.SetGetExchange == "NSEFO" || ErrOrderinfo.SetGetExchange == "NSECD")
                        SetMessages(ErrorCode, ErrOrderinfo, Rtn_OMSDTO, secusrity_code);
                    else
                        SetMessages(ErrorCode, ErrOrderinfo, Rtn_OMSDTO);
                }
            }
            return ErrorCode;
        }

        /// <summary>
        /// Builds one NewOrderDTO per list item and, when there are at least two, sends them
        /// together as one nested request. With zero or one item nothing is sent, and
        /// SetMessages(int) reports the -1 result. Every DTO is typed NEW_ORDER, and the list items
        /// are changed to match.
        /// </summary>
        public int SendSpreadOrder(List<OrderInfo> SpreadOrderinfo)
        {
            List<OMSMessagingAPI.Messages.OMSDTO> OMSDTOLst = new List<OMSMessagingAPI.Messages.OMSDTO>();
            int ErrorCode = -1;
            string strLogin_id = "";
            try
            {
                foreach (OrderInfo n_OrderInfoAll in SpreadOrderinfo)
                {
                    // The nested request header uses the ordering user of the last item in the
                    // list.
                    strLogin_id = n_OrderInfoAll.SetGetOrdering_User_id;
                    // Fetched on every pass; the nested request DTO below also comes from the last
                    // fetched factory.
                    lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                    OMSMessagingAPI.Messages.Order.request.NewOrderDTO NewOrderDto = lobjDTOFactory.getNewOrderDTO();

                    //Request Header
                    NewOrderDto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    NewOrderDto.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetOrdering_User_id);

                    //Request Body
                    NewOrderDto.setOrderSubType((int)n_OrderInfoAll.SetGetOrderSubType);
                    NewOrderDto.setBuySell((int)n_OrderInfoAll.SetGetBuy_sell);
                    NewOrderDto.setDiscloseQty((double)n_OrderInfoAll.SetGetDiscQty);
                    NewOrderDto.setIoc((int)n_OrderInfoAll.SetGetbIOC);
                    NewOrderDto.setPrice((double)n_OrderInfoAll.SetGetPrice);
                    NewOrderDto.setPriceCondition((int)n_OrderInfoAll.SetGetPrice_cond);
                    NewOrderDto.setProClient(n_OrderInfoAll.SetGetClient_type);
                    NewOrderDto.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                    NewOrderDto.setQty((double)n_OrderInfoAll.SetGetQty);
                    NewOrderDto.setSecurityCode(n_OrderInfoAll.SetGetLookup_symbol);
                    NewOrderDto.setEnteringUserCode(n_OrderInfoAll.SetGetOrdering_User_id);
                    NewOrderDto.setTriggerPrice((double)n_OrderInfoAll.SetGetTriggerPrice);
                    NewOrderDto.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                    NewOrderDto.setVenueCode(n_OrderInfoAll.SetGetExchange);
                    NewOrderDto.setVenueScripCode(n_OrderInfoAll.SetGetScripCode);
                    NewOrderDto.setMktPhaseCD((int)n_OrderInfoAll.SetGetTradingSession);
                    NewOrderDto.setSegment((int)n_OrderInfoAll.SetGetSegment);
                    NewOrderDto.setCovered(0);
                    NewOrderDto.setMinFillQty((double)n_OrderInfoAll.SetGetMFQty);
                    NewOrderDto.setOpenClose(n_OrderInfoAll.SetGetOpenClose);

                    // Role id 60 or above selects the OMS_WEB channel and lower ids select
                    // ADMINISTRATOR. A role id that is not an integer makes int.Parse throw, and
                    // the whole batch fails with -1.
                    if (int.Parse(MdiTrading.UserDetails.SetGetRoleID) >= 60)
                    {
                        NewOrderDto.setChannel((int)FieldType.ChanneltypeValue.OMS_WEB);
                    }
                    else
                    {
                        NewOrderDto.setChannel((int)FieldType.ChanneltypeValue.ADMINISTRATOR);
                    }
                    n_OrderInfoAll.SetGetOrder_type = FieldType.OrderTypeValue.NEW_ORDER;
                    NewOrderDto.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                    NewOrderDto.setPortfolioID(0);
                    NewOrderDto.setPriorityCode(0);
                    NewOrderDto.setProtectionPercetage(0);
                    NewOrderDto.setTerminalID(123664);

                    // Same custodian rule as single new orders: the form flag "False" sends an
                    // empty custodian id.
                    if (m_frmMdi.setGetInstType == "False")
                    {
                        NewOrderDto.setCustodianID("");
                    }
                    else
                    {
                        NewOrderDto.setCustodianID(n_OrderInfoAll.SetGetCustodianID);
                    }

                    NewOrderDto.setSeries(n_OrderInfoAll.SetGetSeries);
                    NewOrderDto.setMisc1(MdiTrading.UserDetails.SetGetRoleID.ToString());
                    NewOrderDto.setInstrumentType(n_OrderInfoAll.SetGetInstType);
                    NewOrderDto.setExpirationDate((DateTime)n_OrderInfoAll.SetGetExpDate);
                    NewOrderDto.setStrikePrice((double)n_OrderInfoAll.SetGetStrikePrice);
                    NewOrderDto.setCallPut(n_OrderInfoAll.SetGetCallPut);
                    NewOrderDto.setStyle(n_OrderInfoAll.SetGetStyle);

                    NewOrderDto.setTifCD(n_OrderInfoAll.SetGetTime_cond.ToString());
                    if (n_OrderInfoAll.SetGetTime_cond.ToString().Equals("GTD"))
                    {
                        NewOrderDto.setTifDate((DateTime)n_OrderInfoAll.SetGetTifdate);
                    }
                    NewOrderDto.setAnywhereOrder((int)n_OrderInfoAll.SetGetAnywhereTrade);
                    NewOrderDto.setOrderSubType((int)n_OrderInfoAll.SetGetOrderSubType);
                    LogBeforSubInformation("New Spread/Leg order ", n_OrderInfoAll);
                    OMSDTOLst.Add(NewOrderDto);
                }
                if (OMSDTOLst.Count > 1)
                {
                    // The nested request carries every leg DTO in list order under one header with
                    // the session key.
                    OMSMessagingAPI.Messages.Order.Request.NestedRequestDTO NestedRequestDTO = lobjDTOFactory.getNestedRequestDTO();
                    NestedRequestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    NestedRequestDTO.getDTOHeader().setLoginID(strLogin_id);
                    NestedRequestDTO.setDtoList(OMSDTOLst);

                    OMSMessagingAPI.Messages.Order.Response.NestedResponseDTO nestedResponseDTO = (OMSMessagingAPI.Messages.Order.Response.NestedResponseDTO)MdiTrading.ltOMSService.placeNestedOrder(NestedRequestDTO);

                    if (nestedResponseDTO != null)
                    {
                        // Only the nested header's error code is checked; the individual leg
                        // replies are not examined for codes.
                        ErrorCode = nestedResponseDTO.getDTOHeader().getErrorCode();
                        if (ErrorCode == 0)
                        {
                            // Each reply element is cast to NewOrderResponseDTO. An element of
                            // another type throws, and the catch replaces the success code with
                            // -1.
                            foreach (NewOrderResponseDTO nNewOrderResDTO in nestedResponseDTO.getDtoList())
                            {
                                LogAfterSubInformation("Spread-Leg Order Reply", nNewOrderResDTO, null);
                            }
                        }
                    }
                }
            }
            catch (FrontEndException feEx)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Spread Order  - " + feEx.StackTrace.ToString() + "Message - " + feEx.Message);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SpreadOrder  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
            finally
            {
                // Spread failures show a modal box without order details, because SetMessages(int)
                // takes no OrderInfo.
                if (ErrorCode != 0)
                {
                    SetMessages(ErrorCode);
                }
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Dispose Thread Id " + System.Threading.Thread.CurrentThread.GetHashCode().ToString());
            }
            return ErrorCode;
        }

        /// <summary>
        /// Places an EBO smart-plus order. Leg 0 carries the trigger condition and rate from
        /// ordercondition; legs 1 to N carry the orders in ListSmartOrderinfo. Header and
        /// order-wide fields come from ordercondition. Failures appear as a modal box through
        /// SetMessages(int, string) with product name SMARTPLUS.
        /// </summary>
        public int SendEBOOrder(List<OrderInfo> ListSmartOrderinfo, OrderInfo ordercondition)
        {
            // List holds the condition OrderInfo, not a list; the order legs come from
            // ListSmartOrderinfo.
            OrderInfo List = ordercondition;
            int ErrorCode = -1;

            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Order.Request.SmartPlusOrderRequestDTO _SmartOrderRequest = lobjDTOFactory.getSmartPlusOrderRequestDTO();
                //Request Header
                _SmartOrderRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                _SmartOrderRequest.getDTOHeader().setLoginID(List.SetGetLogin_id);
                //Request Body
                _SmartOrderRequest.setTransID(List.SetGetTransID);
                // Product type is fixed to EBO regardless of the condition item's own product
                // type.
                _SmartOrderRequest.setProductType((int)FieldType.ProductTypeValue.EBO);
                _SmartOrderRequest.setOrderingUserCode(List.SetGetOrdering_client_id);
                _SmartOrderRequest.setEnteringUserCode(List.SetGetOrdering_User_id);
                _SmartOrderRequest.setIoc((int)List.SetGetbIOC);
                _SmartOrderRequest.setChannel((int)List.SetGetChannel);
                _SmartOrderRequest.setOrderType((int)FieldType.OrderTypeValue.SMART_PLUS_ORDER);
                _SmartOrderRequest.setSeries(List.SetGetSeries);
                _SmartOrderRequest.setDiscloseQty((double)List.SetGetDiscQty);
                // The leg count sent is the size of the order list; the condition leg is not
                // counted.
                _SmartOrderRequest.setNoOfLegs(ListSmartOrderinfo.Count);
                _SmartOrderRequest.setOrderSubType((int)FieldType.OrderSubTypeValue.SMARTPLUS_ORDER);
                _SmartOrderRequest.setTifCD("DAY");
                // The good-till date comes from the condition item and applies to the whole order.
                _SmartOrderRequest.setGoodTillDate((DateTime)List.SetGetGoodTillDate);
                _SmartOrderRequest.setIndexOrSymbol(List.SetGetIndexOrSymbol);

                OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg _IndexDetails = new OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg();

                // Runs exactly once and builds the condition leg with leg number 0.
                for (int leg = 0; leg < 1; leg++)
                {
                    _IndexDetails = new OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg();

                    // The trigger names "52WeekHigh" and "52WeekLow" are sent as "FTWeekHigh" and
                    // "FTWeekLow"; "LastTradedPrice" and any other name are sent unchanged.
                    if (List.SetGetTrigerCondition.ToString().Equals("LastTradedPrice"))
                    {
                        _IndexDetails.setCondition("LastTradedPrice");
                    }
                    else if (List.SetGetTrigerCondition.ToString().Equals("52WeekHigh"))
                    {
                        _IndexDetails.setCondition("FTWeekHigh");
                    }
                    else if (List.SetGetTrigerCondition.ToString().Equals("52WeekLow"))
                    {
                        _IndexDetails.setCondition("FTWeekLow");
                    }
                    else
                    {
                        _IndexDetails.setCondition(List.SetGetTrigerCondition);
                    }
                    // The trigger rate is sent as the condition leg's price.
                    _IndexDetails.setPrice((double)List.SetGetTrigerRate);

                    _IndexDetails.setVenueCode(List.SetGetExchange);
                    _IndexDetails.setVenueScripCode(List.SetGetScripCode);
                    _IndexDetails.setLegNO(leg);
                    _IndexDetails.setSecurityCode(List.SetGetLookup_symbol);
                    _IndexDetails.setOrderingUserCode(List.SetGetOrdering_client_id);
                    _IndexDetails.setSeries(List.SetGetSeries);

                    _IndexDetails.setProductType((int)FieldType.ProductTypeValue.EBO);
                    LogBeforSubInformation("SmartPlus Order" + (leg + 1).ToString(), ListSmartOrderinfo[0]);
                    _SmartOrderRequest.setOrderLeg((OMSMessagingAPI.Messages.Order.RepeatingType)_IndexDetails);

                }

                // Order legs are numbered 1 to Count, taken from list positions 0 to Count-1.
                for (int i = 1; i <= ListSmartOrderinfo.Count; i++)
                {
                    OrderInfo lOrderInfo = ListSmartOrderinfo[i - 1];

                    OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg Orderleg = new OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg();
                    Orderleg.setLegNO(i);
                    Orderleg.setPriceCondition((int)lOrderInfo.SetGetPrice_cond);
                    Orderleg.setPriceType((int)lOrderInfo.SetGetPriceType);
                    Orderleg.setSecurityCode(lOrderInfo.SetGetLookup_symbol);
                    Orderleg.setVenueScripCode(lOrderInfo.SetGetScripCode);
                    Orderleg.setInstrumentType(lOrderInfo.SetGetInstType);
                    Orderleg.setStrikePrice((double)lOrderInfo.SetGetStrikePrice);
                    Orderleg.setOrderingUserCode(lOrderInfo.SetGetOrdering_client_id);

                    //Added for Smart Plus EOS Product
                    Orderleg.setExpirationDate((DateTime)lOrderInfo.SetGetExpDate);

                    Orderleg.setSegment((int)lOrderInfo.SetGetSegment);
                    Orderleg.setVenueCode(lOrderInfo.SetGetExchange);
                    Orderleg.setPrice((double)lOrderInfo.SetGetPrice);
                    Orderleg.setPriceCondition((int)lOrderInfo.SetGetPrice_cond);
                    Orderleg.setBuySell((int)lOrderInfo.SetGetBuy_sell);
                    Orderleg.setPriceType((int)lOrderInfo.SetGetPriceType);
                    Orderleg.setSecurityCode(lOrderInfo.SetGetLookup_symbol);
                    Orderleg.setVenueScripCode(lOrderInfo.SetGetScripCode);
                    Orderleg.setInstrumentType(lOrderInfo.SetGetInstType);
                    Orderleg.setStrikePrice((double)lOrderInfo.SetGetStrikePrice);

                    //Added for Smart Plus EOS Product
                    Orderleg.setExpirationDate((DateTime)lOrderInfo.SetGetExpDate);
                    Orderleg.setCallPut(lOrderInfo.SetGetCallPut);
                    Orderleg.setStyle(lOrderInfo.SetGetStyle);

                    Orderleg.setQty((double)lOrderInfo.SetGetQty);

                    Orderleg.setSegment((int)lOrderInfo.SetGetSegment);
                    Orderleg.setVenueCode(lOrderInfo.SetGetExchange);

                    //Added for Smart Plus EOS Product
                    Orderleg.setSeries(lOrderInfo.SetGetSeries);

                    Orderleg.setProductType((int)lOrderInfo.SetGetProduct_type);

                    // Each leg also sends its own product and sub-product type, while the order
                    // header stays EBO.
                    Orderleg.setSubProductType((int)lOrderInfo.SetGetSubProduct_type);
                    LogBeforSubInformation("SmartPlus Order" + (i + 1).ToString(), ListSmartOrderinfo[i - 1]);
                    _SmartOrderRequest.setOrderLeg((OMSMessagingAPI.Messages.Order.RepeatingType)Orderleg);
                }

                // The reply is cast to SmartPlusOrderResponseDTO; another type throws and the
                // catch sets -1.
                SmartPlusOrderResponseDTO lSmartOrderResponse = (SmartPlusOrderResponseDTO)MdiTrading.ltOMSService.placeSmartPlusOrder(_SmartOrderRequest);

                if (lSmartOrderResponse != null)
                {
                    ErrorCode = lSmartOrderResponse.getDTOHeader().getErrorCode();
                    // Misc1 is parsed into PriceDifference before the finally block runs, so a
                    // 2957 or 2958 rejection quotes the value from this reply. Text that does not
                    // parse gives 0.
                    double.TryParse(lSmartOrderResponse.getExecutionContext().getMisc1(), out PriceDifference);

                    if (ErrorCode == 0)
                    {
                        LogAfterSubInformation("SmartPlus Order Reply", null, lSmartOrderResponse);
                    }
                }
            }
            catch (FrontEndException feEx)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlus Order - " + feEx.StackTrace.ToString() + "Message - " + feEx.Message);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlus Order - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
            finally
            {
                if (ErrorCode != 0)
                {
                    SetMessages(ErrorCode, "SMARTPLUS");
                }
            }
            return ErrorCode;
        }

        /// <summary>
        /// Modifies a smart-plus, strategy or EBO order, sending prices for up to two extra legs
        /// together with the main order fields. For SMARTPLUS and STRATEGY products the list holds
        /// the main order, leg 1 and leg 2 at positions 0, 1 and 2. For other products it holds the
        /// main order at 0 and leg 2 at 1. Returns the header error code or -1, and failures are
        /// reported with the main item's details.
        /// </summary>
        public int sendmodifysmartorder(List<OrderInfo> ListSmartOrderinfo)
        {
            int ErrorCode = -1;
            // Stays a blank OrderInfo if an exception happens before the main item is taken, so
            // the failure message then has no order details.
            OrderInfo ErrOrderinfo = new OrderInfo();

            //changes for EOS Products
            OMSMessagingAPI.Messages.OMSDTO Rtn_OMSDTO = null;
            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OrderInfo n_OrderInfoAll = ListSmartOrderinfo[0];

                //Start changes for EOS
                OrderInfo n_Orderinfo1 = null;
                OrderInfo n_Orderinfo2 = null;
                bool prod = false;
                // With product SMARTPLUS, items 1 and 2 are read, so the list needs three entries.
                // Other products read items 0 and 1 and send only leg 1's zero trigger price for
                // leg 1.
                if ((int)n_OrderInfoAll.SetGetProduct_type == (int)FieldType.ProductTypeValue.SMARTPLUS || (int)n_OrderInfoAll.SetGetProduct_type == (int)FieldType.ProductTypeValue.STRATEGY)
                {
                    prod = true;
                    n_Orderinfo1 = ListSmartOrderinfo[1];
                    n_Orderinfo2 = ListSmartOrderinfo[2];
                }
                else
                {
                    n_Orderinfo1 = new OrderInfo();
                    n_Orderinfo2 = ListSmartOrderinfo[1];
                }

                ErrOrderinfo = n_OrderInfoAll;

                OMSMessagingAPI.Messages.Order.request.ModifyOrderDTO modifyReq = lobjDTOFactory.getModifyOrderDTO();
                if (prod)
                {
                    modifyReq.setPriceLeg1((double)n_Orderinfo1.SetGetPrice);
                    modifyReq.setPriceConditionLeg1((int)n_Orderinfo1.SetGetPrice_cond);
                    modifyReq.setPriceTypeLeg1((int)n_Orderinfo1.SetGetPriceType);
                    modifyReq.setBuyOrSellLeg1((int)n_Orderinfo1.SetGetBuy_sell);
                }
                // The trigger prices of both extra legs are always sent as 0.
                modifyReq.setTriggerPriceLeg1(0);

                modifyReq.setPriceLeg2((double)n_Orderinfo2.SetGetPrice);
                modifyReq.setTriggerPriceLeg2(0);
                modifyReq.setPriceConditionLeg2((int)n_Orderinfo2.SetGetPrice_cond);
                modifyReq.setPriceTypeLeg2((int)n_Orderinfo2.SetGetPriceType);
                //End changes for EOS

                modifyReq.setOrderSubType((int)FieldType.OrderSubTypeValue.SMARTPLUS_ORDER);
                // Always marked as an index-based smart-plus modify.
                modifyReq.setIndexOrSymbol(FieldType.IndexOrSymbolValue.INDEX);
                modifyReq.setBuyOrSellLeg2((int)n_Orderinfo2.SetGetBuy_sell);

                //Request Header
                modifyReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                modifyReq.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);
                //Request Body

                modifyReq.setDiscloseQty((double)n_OrderInfoAll.SetGetDiscQty);
                modifyReq.setTransID(n_OrderInfoAll.SetGetTransID);
                modifyReq.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                modifyReq.setPrice((double)n_OrderInfoAll.SetGetPrice);
                modifyReq.setPriceCondition((int)n_OrderInfoAll.SetGetPrice_cond);
                modifyReq.setQty((double)n_OrderInfoAll.SetGetQty);
                modifyReq.setEnteringUserCode(n_OrderInfoAll.SetGetOrdering_User_id);
                modifyReq.setMktPhaseCD((int)n_OrderInfoAll.SetGetTradingSession);
                modifyReq.setTriggerPrice((double)n_OrderInfoAll.SetGetTriggerPrice);

                // QtyChange is the main item's quantity minus its pending quantity.
                modifyReq.setQtyChange(SetChangeQty(n_OrderInfoAll));
                modifyReq.setChannel((int)n_OrderInfoAll.SetGetChannel);
                modifyReq.setMisc1(MdiTrading.UserDetails.SetGetRoleID.ToString());
                modifyReq.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                modifyReq.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                modifyReq.setSubProductType((int)n_OrderInfoAll.SetGetSubProduct_type);
                // The buy/sell of the main order is sent separately from those of the two extra
                // legs.
                modifyReq.setBuyOrSellLegmain((int)n_OrderInfoAll.SetGetBuy_sell);
                modifyReq.setVenueCode(n_OrderInfoAll.SetGetExchange);

                modifyReq.setProClient(n_OrderInfoAll.SetGetClient_type);
                modifyReq.setIoc((int)n_OrderInfoAll.SetGetbIOC);
                // TIF is always DAY here; a TIF date is still added when the time condition is
                // GTD.
                modifyReq.setTifCD(FieldType.TifValue.DAY);
                modifyReq.setOrderSource((int)n_OrderInfoAll.SetGetorder_source);
                if (n_OrderInfoAll.SetGetTime_cond.ToString().Equals("GTD"))
                {
                    modifyReq.setTifDate((DateTime)n_OrderInfoAll.SetGetTifdate);
                }
                modifyReq.setPurchaseType((int)n_OrderInfoAll.SetGetPurchaseType);
                modifyReq.setDepositorySettlement(n_OrderInfoAll.SetGetDepositorySettlement);
                modifyReq.setDpId(n_OrderInfoAll.SetGetDpId);
                modifyReq.setDpClientCode(n_OrderInfoAll.SetGetDPClientCode);
                modifyReq.setMOH(n_OrderInfoAll.SetGetMOH);

                modifyReq.setClientid2(n_OrderInfoAll.SetGetOrderingUserCode2);
                modifyReq.setClientid3(n_OrderInfoAll.SetGetOrderingUserCode3);
                modifyReq.setClient2Name(n_OrderInfoAll.SetGetClient2Name);
                modifyReq.setClient3Name(n_OrderInfoAll.SetGetClient3Name);
                modifyReq.setClient2Pan(n_OrderInfoAll.SetGetClient2Pan);
                modifyReq.setClient3Pan(n_OrderInfoAll.SetGetClient3Pan);
                modifyReq.setClient2Kyc(n_OrderInfoAll.SetGetClient2Kyc);
                modifyReq.setClient3Kyc(n_OrderInfoAll.SetGetClient3Kyc);
                modifyReq.setFolioNumber(n_OrderInfoAll.SetGetFolioNumber);

                modifyReq.setFrequency((int)n_OrderInfoAll.SetGetFrequency);
                modifyReq.setDaysOrDates(n_OrderInfoAll.SetGetDaysorDates);
                modifyReq.setPeriodicity((long)n_OrderInfoAll.SetGetPeriodicity);
                if (n_OrderInfoAll.SetGetFrequency.ToString() == "QUARTERLY")
                    modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetQuarterlyMonthCombination);
                else if (n_OrderInfoAll.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                    modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetSemiMonthCombination);
                else if (n_OrderInfoAll.SetGetFrequency.ToString() == "ANUALLY")
                    modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetAnuallyMonthCombination);
                else
                    modifyReq.setMonthCombination(0);

                //Feild of Remarks
                if (n_OrderInfoAll.SetGetUserRemarks != null)
                    modifyReq.setRemarks(n_OrderInfoAll.SetGetUserRemarks.Trim());
                else
                    modifyReq.setRemarks(n_OrderInfoAll.SetGetUserRemarks);

                // Definition of Two factor Authentication

                if (n_OrderInfoAll.SetGetTfaToken != null)
                {
                    modifyReq.setTfaToken((string)n_OrderInfoAll.SetGetTfaToken);
                }
                // EBO products also send price type and leg number, and smart and spread order
                // types send the leg number as well.
                if (Convert.ToInt32(n_OrderInfoAll.SetGetProduct_type) == (int)FieldType.ProductTypeValue.EBO)
                {
                    modifyReq.setPriceType(Convert.ToInt32(n_OrderInfoAll.SetGetPriceType));
                    modifyReq.setLegNo(n_OrderInfoAll.SetGetLegNo);
                }

                if ((int)n_OrderInfoAll.SetGetOrder_type == (int)MdiTrading.OrdType.Smartorder || (int)n_OrderInfoAll.SetGetOrder_type == (int)FieldType.OrderTypeValue.SPREAD_NEW_ORDER)
                {
                    modifyReq.setLegNo(n_OrderInfoAll.SetGetLegNo);
                }

                // The main item is logged before sending, so the request is recorded even if the
                // call throws.
                LogBeforSubInformation("Modify order ", n_OrderInfoAll);

                if (!n_OrderInfoAll.SetGetOnlineOrderType)
                {
                    // Definition of Offline Order Message Type 
                    if ((int)n_OrderInfoAll.SetGetOrder_type == (int)MdiTrading.OrdType.OffModify)
                    {
                        Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOfflineOrder(modifyReq);
                    }
                    else
                    {
                        // Online modifies that are neither Smart nor SPREAD go out as
                        // MODIFY_ORDER (011 has no multi-leg modify type).
                        if ((int)n_OrderInfoAll.SetGetOrder_type != (int)MdiTrading.OrdType.Smartorder && (int)n_OrderInfoAll.SetGetOrder_type != (int)FieldType.OrderTypeValue.SPREAD_NEW_ORDER)
                            n_OrderInfoAll.SetGetOrder_type = FieldType.OrderTypeValue.MODIFY_ORDER;
                        modifyReq.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                        Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOrder(modifyReq);
                    }
                }
                else
                    Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOrder(modifyReq, true);

                ModifyOrderResponseDTO lModifyOrderResDTO = (ModifyOrderResponseDTO)Rtn_OMSDTO;

                // A null reply throws here and the catch turns it into -1. ModifyPriceDiff takes
                // Misc1 of the reply, or 0 when Misc1 is not numeric.
                ErrorCode = Rtn_OMSDTO.getDTOHeader().getErrorCode();
                double.TryParse(lModifyOrderResDTO.getExecutionContext().getMisc1(), out ModifyPriceDiff);
                if (ErrorCode == 0)
                {
                    if (MdiTrading.m_bEnableBooster && !n_OrderInfoAll.SetGetOnlineOrderType)
                    {
                        // The booster is updated only on success in booster mode for non-online
                        // orders.
                        MdiTrading.m_FlipBooster.orderStatus.Update(lModifyOrderResDTO);
                    }
                    LogAfterModify("Smart Plus Modify Order Reply", n_OrderInfoAll, lModifyOrderResDTO);
                }
            }
            catch (FrontEndException feEx)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlus Order - " + feEx.StackTrace.ToString() + "Message - " + feEx.Message);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlus Order - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
            finally
            {
                if (ErrorCode != 0)
                {
                    //changes done for EOS 
                    SetMessages(ErrorCode, ErrOrderinfo, Rtn_OMSDTO);
                }
            }
            return ErrorCode;
        }

        /// <summary>
        /// Builds the rejection text for a single order and sends it to the booster message list
        /// when enabled, the status bar, the order error panel and the log. The summary has the
        /// form "(BuySell ProductType Symbol expiry qty @ price)". Known positive codes get
        /// code-specific text that may use reply details; unknown positive codes get a generic
        /// resource text; -1 and other non-positive codes get code 901's text. Any exception inside
        /// is logged and swallowed.
        /// </summary>
        private void SetMessages(int ErrorCode, OrderInfo n_Orderinfo, OMSMessagingAPI.Messages.OMSDTO m_OMSDTO)
        {
            try
            {
                string Msg = "";
                string stsMsg = "";

                string str_Order = "";
                string str_Exp = "";
                ExchangeHelper eh = null;
                // objmsg holds the short status text; Msg holds the longer text shown in the error
                // panel and log.
                MsgStruct objmsg = new MsgStruct();
                objmsg.MsgTitle = "Order";
                // With no OrderInfo, as in the 903 call from SendOrders, the summary stays empty.
                if (n_Orderinfo != null)
                {
                    // Price is formatted with the application's digit format string.
                    double price = Convert.ToDouble(n_Orderinfo.SetGetPrice);
                    string strprice = price.ToString(MdiTrading.strDigits);

                    double tprice = Convert.ToDouble(n_Orderinfo.SetGetTriggerPrice);
                    string strtprice = tprice.ToString(MdiTrading.strDigits);

                    // The exchange helper decides between derivative formatting and series
                    // formatting.
                    if (MdiTrading.CurrentExchanges.ContainsKey(n_Orderinfo.SetGetExchange))
                    {
                        eh = MdiTrading.CurrentExchanges[n_Orderinfo.SetGetExchange];
                    }

                    // For FO exchanges with an expiry, options add the strike, then day, month
                    // name and two-digit year, then the call/put value followed by "E" and the
                    // quantity; futures add only the date. Other exchanges use the series instead.
                    if (eh.SetGetExgType.Equals("FO"))
                    {
                        // Expiry formatting is skipped when the value is null or equals an empty
                        // string.
                        if (n_Orderinfo.SetGetExpDate != null && !n_Orderinfo.SetGetExpDate.Equals(""))
                        {
                            DateTime dtExp = (DateTime)n_Orderinfo.SetGetExpDate;
                            if (n_Orderinfo.SetGetInstType.StartsWith("OPT"))
                                str_Exp = str_Exp + " " + n_Orderinfo.SetGetStrikePrice.ToString();
                            // Month names come from the MonthType enum by month number; a
                            // four-digit year keeps its last two digits and a shorter one is
                            // printed whole.
                            str_Exp = str_Exp + " " + dtExp.Day.ToString() +
                                ((MonthType)dtExp.Month).ToString() +
                                (dtExp.Year.ToString().Length > 2 ? dtExp.Year.ToString().Substring(2, 2) : dtExp.Year.ToString());
                            if (n_Orderinfo.SetGetInstType.StartsWith("OPT"))
                                str_Exp = str_Exp + " " + n_Orderinfo.SetGetCallPut.ToString() +
                                "E " + n_Orderinfo.SetGetQty.ToString();
                        }
                    }
                    else
                    {
                        str_Exp = n_Orderinfo.SetGetSeries;
                    }
                    // The quantity appears here only for non-option instruments, because options
                    // already carry it in the expiry part.
                    str_Order = "(" + n_Orderinfo.SetGetBuy_sell.ToString() +
                        " " + n_Orderinfo.SetGetProduct_type.ToString()
                        + " " + n_Orderinfo.SetGetLookup_symbol + " " + str_Exp + " " +
                        (string.IsNullOrEmpty(n_Orderinfo.SetGetInstType) || !n_Orderinfo.SetGetInstType.StartsWith("OPT") ? n_Orderinfo.SetGetQty.ToString() : "") + " @ " +
                        strprice + ")";
                }
                // Positive codes are OMS rejections, looked up in the error dictionary.
                if (ErrorCode > 0)
                {

                    //Generic Check for rejection message
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode))
                    {
                        // 2903 and 2959 put the required and available buying power from the reply
                        // into Msg and add a span note for NSECD and NSEFO. The status text gets
                        // only the code's dictionary text.
                        if (ErrorCode == 2903 && m_OMSDTO != null)
                        {
                            double Bpower = m_OMSDTO.getExecutionContext().getBp();
                            double ReqBpower = m_OMSDTO.getExecutionContext().getRequiredBP();
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " Insufficient Margin for " + n_Orderinfo.SetGetOrdering_client_id +
                                "\nRequired Margin : " + ReqBpower + ", Available Margin : " + Bpower;
                            if (n_Orderinfo.SetGetExchange == "NSECD" || n_Orderinfo.SetGetExchange == "NSEFO")
                            {
                                Msg = Msg + "\n(Span margin is inclusive in Required Buying Power for Derivatives)";
                            }
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                        else if (ErrorCode == 2959 && m_OMSDTO != null)
                        {
                            double Bpower = m_OMSDTO.getExecutionContext().getBp();
                            double ReqBpower = m_OMSDTO.getExecutionContext().getRequiredBP();
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " Insufficient Margin for " + n_Orderinfo.SetGetOrdering_client_id +
                                "\nRequired Margin:" + ReqBpower + ", Available MArgin:" + Bpower;

                            if (n_Orderinfo.SetGetExchange == "NSECD" || n_Orderinfo.SetGetExchange == "NSEFO")
                            {
                                Msg = Msg + "\n(Span margin is inclusive in Required Buying Power for Derivatives)";
                            }
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                        else if (ErrorCode == 2932 && m_OMSDTO != null)
                        {
                            // Ceiling and floor prices are added only when both are positive.
                            string circuitmsg = "";
                            double CeilingPrice = m_OMSDTO.getExecutionContext().getCeilingPrice();
                            double FloorPrice = m_OMSDTO.getExecutionContext().getFloorPrice();
                            if (CeilingPrice > 0 && FloorPrice > 0)
                            {
                                circuitmsg = "(Ceiling Price= " + CeilingPrice + " , Floor Price=" + FloorPrice + ")";
                            }
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + circuitmsg;
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        //new error code  for Cash and  F&O LImits  
                        else if ((ErrorCode == 2948 || ErrorCode == 2949) && m_OMSDTO != null)
                        {
                            // Used and maximum limits are added only when both are positive.
                            string circuitmsg = "";
                            double MaxLimit = m_OMSDTO.getExecutionContext().getMaxLimit();
                            double UsedLimit = m_OMSDTO.getExecutionContext().getUsedLimit();
                            if (MaxLimit > 0 && UsedLimit > 0)
                            {
                                circuitmsg = "(Used = " + UsedLimit + ", Maximum Limit = " + MaxLimit + ")";
                            }
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + circuitmsg;
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2708 && m_OMSDTO != null)
                        {
                            // The status codes W, BS, SS, MBS, MSS and SO are spelled out, any
                            // other code is shown as received, and an empty status falls back to
                            // the dictionary text.
                            string security_status = "";
                            security_status = m_OMSDTO.getExecutionContext().getSecurityStatus();
                            if (!string.IsNullOrEmpty(security_status))
                            {
                                switch (security_status)
                                {
                                    case "W":
                                        security_status = "Withdrawn";
                                        break;
                                    case "BS":
                                        security_status = "Buy Suspended";
                                        break;
                                    case "SS":
                                        security_status = "Sell Suspended";
                                        break;
                                    case "MBS":
                                        security_status = "Market Buy Suspended";
                                        break;
                                    case "MSS":
                                        security_status = "Market Sell Suspended";
                                        break;
                                    case "SO":
                                        security_status = "Square Off Only";
                                        break;
                                }
                                Msg = MdiTrading.resources.GetString("OMSRejection") + " Security is " + security_status + " for this client type";
                            }
                            else Msg = MdiTrading.resources.GetString("OMSRejection") + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];

                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2933 && m_OMSDTO != null)
                        {
                            string security_status = "";
                            security_status = m_OMSDTO.getExecutionContext().getSecurityStatus();
                            if (!string.IsNullOrEmpty(security_status))
                            {
                                switch (security_status)
                                {
                                    case "W":
                                        security_status = "Withdrawn";
                                        break;
                                    case "BS":
                                        security_status = "Buy Suspended";
                                        break;
                                    case "SS":
                                        security_status = "Sell Suspended";
                                        break;
                                    case "MBS":
                                        security_status = "Market Buy Suspended";
                                        break;
                                    case "MSS":
                                        security_status = "Market Sell Suspended";
                                        break;
                                    case "SO":
                                        security_status = "Square Off Only";
                                        break;
                                }
                                // The product is named by casting the reply's numeric product type
                                // to ProductTypeValue.
                                Msg = MdiTrading.resources.GetString("OMSRejection") + " Security is " + security_status + " for " +
                                    ((OMSMessagingAPI.Messages.FieldType.ProductTypeValue)m_OMSDTO.getExecutionContext().getProductType()).ToString();
                            }
                            else Msg = MdiTrading.resources.GetString("OMSRejection") + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];

                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2719 && m_OMSDTO != null)
                        {
                            // Commodity group and session end time are added only when both are
                            // non-empty.
                            string msg = "";
                            if (!string.IsNullOrEmpty(m_OMSDTO.getExecutionContext().getCommodityGroup()) && !string.IsNullOrEmpty(m_OMSDTO.getExecutionContext().getSessionEndTime()))
                            {
                                msg = msg + "[" + m_OMSDTO.getExecutionContext().getCommodityGroup().Trim() + "] After " + m_OMSDTO.getExecutionContext().getSessionEndTime();
                            }
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + msg;
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2111 && m_OMSDTO != null)
                        {
                            // When Misc1 of the reply is not empty it is shown as the day limit in
                            // brackets.
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " Tifdate should be less than allowed limit " + (m_OMSDTO.getExecutionContext().getMisc1() != "" ? ("(" + m_OMSDTO.getExecutionContext().getMisc1() + "  days)") : "");
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2902 && m_OMSDTO != null)
                        {
                            // The minimum order value is formatted with no decimals, so 4999.6
                            // shows as 5000.
                            Msg = MdiTrading.resources.GetString("OMSRejection") + "\n" + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + " (" +
                                m_OMSDTO.getExecutionContext().getMinimumOrderValue().ToString("0") + ") for the user " + n_Orderinfo.SetGetOrdering_client_id;
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else
                        {
                            string msg = "";
                            // 2919 puts the order's product type name before the dictionary text.
                            if (ErrorCode == 2919)
                            {
                                msg = n_Orderinfo.SetGetProduct_type.ToString() + " ";
                            }
                            Msg = MdiTrading.resources.GetString("OMSRejection") + msg + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = msg + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                    }
                    else
                    {
                        // Positive codes missing from the dictionary get resource message111 as
                        // both the status and the panel text.
                        Msg = MdiTrading.resources.GetString("message111");
                        stsMsg = MdiTrading.resources.GetString("message29");
                        objmsg.Msg = Msg;
                    }
                }
                else if (ErrorCode == -1)
                {
                    // -1 covers exceptions, disconnection and missing replies; it is shown with
                    // code 901's text and logged as 901.
                    Msg = Msg + " " + MdiTrading.ErrCodes.m_Errorcode[901];
                    stsMsg = MdiTrading.resources.GetString(MdiTrading.AppName) + MdiTrading.resources.GetString("message185");
                    objmsg.Msg = Msg + MdiTrading.resources.GetString("message111");
                    ErrorCode = 901;
                }
                else
                {
                    // 0 or negative codes other than -1 are also shown and logged as 901.
                    Msg = Msg + MdiTrading.ErrCodes.m_Errorcode[901];
                    stsMsg = MdiTrading.resources.GetString("message29");
                    objmsg.Msg = Msg;
                    ErrorCode = 901;
                }
                // The order summary is appended after the code branch, so the status text carries
                // the order details whenever an OrderInfo was given.
                objmsg.Msg = objmsg.Msg + " " + str_Order;
                // Time is the server time in 24-hour HH:mm:ss form.
                objmsg.Time = MdiTrading.M_ServerTime.ToString("HH:mm:ss");
                if (MdiTrading.m_bEnableBooster)
                    MdiTrading.m_FlipBooster.messages.insertMessage(objmsg);
                // The status bar shows the short text in dark red, and the error panel gets the
                // long text with the summary on a new line.
                m_frmMdi.SetStausMessage(objmsg.Msg, System.Drawing.Color.DarkRed);
                m_frmMdi.SetOrderErrorMessage(Msg + "\n" + str_Order);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Order : Error Code -" + ErrorCode.ToString() + " " + Msg + " " + str_Order);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in New Order  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
        }

        //For Multileg
        private void SetMessages(int ErrorCode, OrderInfo n_Orderinfo, OMSMessagingAPI.Messages.OMSDTO m_OMSDTO, string sScripCode)
        {
            // Same flow as the single-order overload, except that the summary shows "SPREAD" in
            // place of the product type and a security code that the exchange helper finds from
            // the joined leg scrip codes. Code 2902 has no branch of its own here and falls to the
            // generic dictionary text.
            try
            {
                string Msg = "";
                string stsMsg = "";

                string str_Order = "";
                string str_Exp = "";
                ExchangeHelper eh = null;
                MsgStruct objmsg = new MsgStruct();
                objmsg.MsgTitle = "Order";
                if (n_Orderinfo != null)
                {
                    double price = Convert.ToDouble(n_Orderinfo.SetGetPrice);
                    string strprice = price.ToString(MdiTrading.strDigits);

                    double tprice = Convert.ToDouble(n_Orderinfo.SetGetTriggerPrice);
                    string strtprice = tprice.ToString(MdiTrading.strDigits);

                    if (MdiTrading.CurrentExchanges.ContainsKey(n_Orderinfo.SetGetExchange))
                    {
                        eh = MdiTrading.CurrentExchanges[n_Orderinfo.SetGetExchange];
                    }

                    if (eh.SetGetExgType.Equals("FO"))
                    {
                        if (n_Orderinfo.SetGetExpDate != null && !n_Orderinfo.SetGetExpDate.Equals(""))
                        {
                            DateTime dtExp = (DateTime)n_Orderinfo.SetGetExpDate;
                            if (n_Orderinfo.SetGetInstType.StartsWith("OPT"))
                                str_Exp = str_Exp + " " + n_Orderinfo.SetGetStrikePrice.ToString();
                            str_Exp = str_Exp + " " + dtExp.Day.ToString() +
                                ((MonthType)dtExp.Month).ToString() +
                                (dtExp.Year.ToString().Length > 2 ? dtExp.Year.ToString().Substring(2, 2) : dtExp.Year.ToString());
                            if (n_Orderinfo.SetGetInstType.StartsWith("OPT"))
                                str_Exp = str_Exp + " " + n_Orderinfo.SetGetCallPut.ToString() +
                                "E " + n_Orderinfo.SetGetQty.ToString();
                        }
                    }
                    else
                    {
                        str_Exp = n_Orderinfo.SetGetSeries;
                    }
                    // The security code comes from the exchange helper for the joined scrip code.
                    // A missing exchange key throws, and then the failure is only logged by the
                    // catch below.
                    str_Order = "(" + n_Orderinfo.SetGetBuy_sell.ToString() +
                        " SPREAD "
                        + MdiTrading.CurrentExchanges[n_Orderinfo.SetGetExchange].GetSecurityCode(sScripCode) + " " + str_Exp + " " +
                        (string.IsNullOrEmpty(n_Orderinfo.SetGetInstType) || !n_Orderinfo.SetGetInstType.StartsWith("OPT") ? n_Orderinfo.SetGetQty.ToString() : "") + " @ " +
                        strprice + ")";
                }
                if (ErrorCode > 0)
                {

                    //Generic Check for rejection message
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode))
                    {
                        // Same margin text as the single-order overload: required and available
                        // buying power, plus the span note for NSECD and NSEFO.
                        if (ErrorCode == 2903 && m_OMSDTO != null)
                        {
                            double Bpower = m_OMSDTO.getExecutionContext().getBp();
                            double ReqBpower = m_OMSDTO.getExecutionContext().getRequiredBP();
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " Insufficient Margin for " + n_Orderinfo.SetGetOrdering_client_id +
                                "\nRequired Margin : " + ReqBpower + ", Available Margin : " + Bpower;
                            if (n_Orderinfo.SetGetExchange == "NSECD" || n_Orderinfo.SetGetExchange == "NSEFO")
                            {
                                Msg = Msg + "\n(Span margin is inclusive in Required Buying Power for Derivatives)";
                            }
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                        else if (ErrorCode == 2959 && m_OMSDTO != null)
                        {
                            double Bpower = m_OMSDTO.getExecutionContext().getBp();
                            double ReqBpower = m_OMSDTO.getExecutionContext().getRequiredBP();
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " Insufficient Margin for " + n_Orderinfo.SetGetOrdering_client_id +
                                "\nRequired Margin:" + ReqBpower + ", Available MArgin:" + Bpower;

                            if (n_Orderinfo.SetGetExchange == "NSECD" || n_Orderinfo.SetGetExchange == "NSEFO")
                            {
                                Msg = Msg + "\n(Span margin is inclusive in Required Buying Power for Derivatives)";
                            }
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                        else if (ErrorCode == 2932 && m_OMSDTO != null)
                        {
                            string circuitmsg = "";
                            double CeilingPrice = m_OMSDTO.getExecutionContext().getCeilingPrice();
                            double FloorPrice = m_OMSDTO.getExecutionContext().getFloorPrice();
                            if (CeilingPrice > 0 && FloorPrice > 0)
                            {
                                circuitmsg = "(Ceiling Price= " + CeilingPrice + " , Floor Price=" + FloorPrice + ")";
                            }
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + circuitmsg;
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        //new error code  for Cash and  F&O LImits  
                        else if ((ErrorCode == 2948 || ErrorCode == 2949) && m_OMSDTO != null)
                        {
                            string circuitmsg = "";
                            double MaxLimit = m_OMSDTO.getExecutionContext().getMaxLimit();
                            double UsedLimit = m_OMSDTO.getExecutionContext().getUsedLimit();
                            if (MaxLimit > 0 && UsedLimit > 0)
                            {
                                circuitmsg = "(Used = " + UsedLimit + ", Maximum Limit = " + MaxLimit + ")";
                            }
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + circuitmsg;
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2708 && m_OMSDTO != null)
                        {
                            string security_status = "";
                            security_status = m_OMSDTO.getExecutionContext().getSecurityStatus();
                            if (!string.IsNullOrEmpty(security_status))
                            {
                                switch (security_status)
                                {
                                    case "W":
                                        security_status = "Withdrawn";
                                        break;
                                    case "BS":
                                        security_status = "Buy Suspended";
                                        break;
                                    case "SS":
                                        security_status = "Sell Suspended";
                                        break;
                                    case "MBS":
                                        security_status = "Market Buy Suspended";
                                        break;
                                    case "MSS":
                                        security_status = "Market Sell Suspended";
                                        break;
                                    case "SO":
                                        security_status = "Square Off Only";
                                        break;
                                }
                                Msg = MdiTrading.resources.GetString("OMSRejection") + " Security is " + security_status + " for this client type";
                            }
                            else Msg = MdiTrading.resources.GetString("OMSRejection") + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];

                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2933 && m_OMSDTO != null)
                        {
                            string security_status = "";
                            security_status = m_OMSDTO.getExecutionContext().getSecurityStatus();
                            if (!string.IsNullOrEmpty(security_status))
                            {
                                switch (security_status)
                                {
                                    case "W":
                                        security_status = "Withdrawn";
                                        break;
                                    case "BS":
                                        security_status = "Buy Suspended";
                                        break;
                                    case "SS":
                                        security_status = "Sell Suspended";
                                        break;
                                    case "MBS":
                                        security_status = "Market Buy Suspended";
                                        break;
                                    case "MSS":
                                        security_status = "Market Sell Suspended";
                                        break;
                                    case "SO":
                                        security_status = "Square Off Only";
                                        break;
                                }
                                Msg = MdiTrading.resources.GetString("OMSRejection") + " Security is " + security_status + " for " +
                                    ((OMSMessagingAPI.Messages.FieldType.ProductTypeValue)m_OMSDTO.getExecutionContext().getProductType()).ToString();
                            }
                            else Msg = MdiTrading.resources.GetString("OMSRejection") + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];

                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2719 && m_OMSDTO != null)
                        {
                            string msg = "";
                            if (!string.IsNullOrEmpty(m_OMSDTO.getExecutionContext().getCommodityGroup()) && !string.IsNullOrEmpty(m_OMSDTO.getExecutionContext().getSessionEndTime()))
                            {
                                msg = msg + "[" + m_OMSDTO.getExecutionContext().getCommodityGroup().Trim() + "] After " + m_OMSDTO.getExecutionContext().getSessionEndTime();
                            }
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode] + msg;
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else if (ErrorCode == 2111 && m_OMSDTO != null)
                        {
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " Tifdate should be less than allowed limit " + (m_OMSDTO.getExecutionContext().getMisc1() != "" ? ("(" + m_OMSDTO.getExecutionContext().getMisc1() + "  days)") : "");
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = Msg;
                        }
                        else
                        {
                            string msg = "";
                            if (ErrorCode == 2919)
                            {
                                msg = n_Orderinfo.SetGetProduct_type.ToString() + " ";
                            }
                            Msg = MdiTrading.resources.GetString("OMSRejection") + msg + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                            stsMsg = MdiTrading.resources.GetString("message29");
                            objmsg.Msg = msg + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                    }
                    else
                    {
                        Msg = MdiTrading.resources.GetString("message111");
                        stsMsg = MdiTrading.resources.GetString("message29");
                        objmsg.Msg = Msg;
                    }
                }
                else if (ErrorCode == -1)
                {
                    Msg = Msg + " " + MdiTrading.ErrCodes.m_Errorcode[901];
                    stsMsg = MdiTrading.resources.GetString(MdiTrading.AppName) + MdiTrading.resources.GetString("message185");
                    objmsg.Msg = Msg + MdiTrading.resources.GetString("message111");
                    ErrorCode = 901;
                }
                else
                {
                    Msg = Msg + MdiTrading.ErrCodes.m_Errorcode[901];
                    stsMsg = MdiTrading.resources.GetString("message29");
                    objmsg.Msg = Msg;
                    ErrorCode = 901;
                }
                objmsg.Msg = objmsg.Msg + " " + str_Order;
                objmsg.Time = MdiTrading.M_ServerTime.ToString("HH:mm:ss");
                if (MdiTrading.m_bEnableBooster)
                    MdiTrading.m_FlipBooster.messages.insertMessage(objmsg);
                m_frmMdi.SetStausMessage(objmsg.Msg, System.Drawing.Color.DarkRed);
                m_frmMdi.SetOrderErrorMessage(Msg + "\n" + str_Order);

                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Order : Error Code -" + ErrorCode.ToString() + " " + Msg + " " + str_Order);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in New Order  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
        }

        //For SmartOrder Message
        private void SetMessages(int ErrorCode, string ProductType)
        {
            // Reports smart-plus and EBO failures in a modal box and on the status bar, without
            // order details. 2957 and 2958 quote PriceDifference as a minimum percentage of market
            // price, so a reply Misc1 of "2.5" gives "minimum 2.5% of market price". 2919 puts
            // ProductType before the dictionary text.
            try
            {
                string Msg = "";
                string stsMsg = "";
                string str_Order = "";
                if (ErrorCode > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode))
                    {
                        if (ErrorCode == 2957)
                        {
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " Profit order price difference should be minimum " +
                                PriceDifference + "% of market price";
                        }
                        else if (ErrorCode == 2958)
                        {
                            Msg = MdiTrading.resources.GetString("OMSRejection") + " STL order price difference should be minimum " +
                                PriceDifference + "% of market price";
                        }
                        else if (ErrorCode == 2919)
                        {
                            Msg = MdiTrading.resources.GetString("OMSRejection") + ProductType + " " + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        }
                        else
                            Msg = MdiTrading.resources.GetString("OMSRejection") + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];

                        stsMsg = MdiTrading.resources.GetString("message29");
                        // The status bar gets only the dictionary text, while the box shows the
                        // full rejection.
                        str_Order = MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                    }
                    else
                    {
                        Msg = MdiTrading.resources.GetString("message111");
                        stsMsg = MdiTrading.resources.GetString("message29");
                        str_Order = Msg;
                    }
                }
                else if (ErrorCode == -1)
                {
                    // -1 is shown with code 901's text and logged as 901.
                    Msg = Msg + " " + MdiTrading.ErrCodes.m_Errorcode[901];
                    stsMsg = MdiTrading.resources.GetString(MdiTrading.AppName) + MdiTrading.resources.GetString("message185");
                    str_Order = Msg + MdiTrading.resources.GetString("message111");
                    ErrorCode = 901;
                }
                else
                {
                    Msg = MdiTrading.ErrCodes.m_Errorcode[901];
                    stsMsg = MdiTrading.resources.GetString("message29");
                    str_Order = Msg;
                    ErrorCode = 901;
                }
                // MessageBox.Show blocks the calling thread until the user closes it, so a pool
                // thread reporting a failure waits here.
                MessageBox.Show(Msg + "\n", stsMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                m_frmMdi.SetStausMessage(str_Order + " " + "", System.Drawing.Color.DarkRed);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Order  - " + ErrorCode.ToString() + Msg);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Spread Order  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
        }

        private void SetMessages(int ErrorCode)
        {
            // Reports spread failures in a modal box and on the status bar. Unlike the other
            // overloads, -1 shows resource message113 and is logged as -1 rather than 901.
            try
            {
                string Msg = "";
                string stsMsg = "";
                string str_Order = "";
                if (ErrorCode > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ErrorCode))
                    {
                        Msg = MdiTrading.resources.GetString("OMSRejection") + MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                        stsMsg = MdiTrading.resources.GetString("message29");
                        str_Order = MdiTrading.ErrCodes.m_Errorcode[ErrorCode];
                    }
                    else
                    {
                        Msg = MdiTrading.resources.GetString("message111");
                        stsMsg = MdiTrading.resources.GetString("message29");
                        str_Order = Msg;
                    }
                }
                else if (ErrorCode == -1)
                {
                    Msg = MdiTrading.resources.GetString("message113");
                    stsMsg = MdiTrading.resources.GetString(MdiTrading.AppName) + MdiTrading.resources.GetString("message185");
                    str_Order = Msg + MdiTrading.resources.GetString("message111");
                }
                else
                {
                    // 0 and other non-positive codes are shown and logged as 901.
                    Msg = MdiTrading.ErrCodes.m_Errorcode[901];
                    stsMsg = MdiTrading.resources.GetString("message29");
                    str_Order = Msg;
                    ErrorCode = 901;
                }
                MessageBox.Show(Msg + "\n", stsMsg, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                m_frmMdi.SetStausMessage(str_Order + " " + "", System.Drawing.Color.DarkRed);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Order  - " + ErrorCode.ToString() + Msg);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Spread Order  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
        }

        public void SendGooglyOrders(OrderInfo G_OrderInfo)
        {
            // Sends one order on a new dedicated thread and returns at once; the user sees the
            // result only through SendOrdertoOMS's messages.
            Thread t = new Thread(new ParameterizedThreadStart(SendGooglyOrderThread));
            t.Start(G_OrderInfo);
        }

        private void SendGooglyOrderThread(object OrderInfo)
        {
            // Thread entry for SendGooglyOrders; the argument is the OrderInfo passed to Start.
            SendOrdertoOMS((OrderInfo)OrderInfo);
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// Entry point for single orders. Without threading, the order is sent on the caller's
        /// thread and the OMS error code is returned. With threading, it is queued and 0 is
        /// returned before anything is sent; failures are then reported only by SendOrdertoOMS's
        /// messages.
        /// </summary>
        public int SendOrders(OrderInfo n_OrderInfo)
        {
            int ErrorCode = 0;
            try
            {
                if (!IsThrading)
                {
                    ErrorCode = SendOrdertoOMS(n_OrderInfo);
                    return ErrorCode;
                }

                // Enqueuing happens under the queue's monitor because pool threads dequeue from
                // the same queue at the same time.
                Monitor.Enter(m_QueueOrderInfo);

                m_QueueOrderInfo.Enqueue(n_OrderInfo);

                Monitor.Exit(m_QueueOrderInfo);

                bool th = false;
                // One pool item per queued order. Each item takes whichever order is at the head,
                // so orders start in FIFO order but may finish in any order.
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.SendOrderThread));
                th = true;
                if (th == false)
                {
                    SetMessages(903, null, null);
                }
            }
            catch (ThreadInterruptedException)
            {
                ErrorCode = -1;
            }
            catch (Exception exTs)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in ThreadInterrupt  - " + exTs.StackTrace.ToString() + "Message - " + exTs.Message);
                ErrorCode = -1;
            }

            return ErrorCode;
        }

        /// <summary>
        /// Pool work item: takes one order from m_QueueOrderInfo under the monitor and releases the
        /// lock before sending, so other workers are not held up during the OMS call.
        /// </summary>
        private void SendOrderThread(object obj)
        {
            try
            {
                Monitor.Enter(m_QueueOrderInfo);
                if (m_QueueOrderInfo.Count > 0)
                {
                    OrderInfo n_OrderInfoAll = m_QueueOrderInfo.Dequeue();
                    Monitor.Exit(m_QueueOrderInfo);
                    try
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Thread Id " + System.Threading.Thread.CurrentThread.GetHashCode().ToString());
                    }
                    catch (Exception)
                    {
                    }
                    SendOrdertoOMS(n_OrderInfoAll);
                }
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                try
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in ThreadInterrupt  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
                }
                catch (Exception)
                {
                }
            }
        }

        #region "BulkOrder"

        /// <summary>
        /// Bulk new-order entry: enqueues the order and makes sure the pacing thread will see it.
        /// Returns 0 once the order is queued and -1 only if queuing itself throws; send results
        /// are reported later by SendOrdertoOMS.
        /// </summary>
        public int SendBulkOrders(OrderInfo n_OrderInfo)
        {
            int ErrorCode = 0;
            try
            {
                Monitor.Enter(m_QueueBulkOrderInfo);

                m_QueueBulkOrderInfo.Enqueue(n_OrderInfo);

                Monitor.Exit(m_QueueBulkOrderInfo);
                // While the handler is in its pacing cycle it loops back and finds the new item,
                // so no wake-up is needed.
                if (isThreadWaiting == true)
                {
                    return 0;
                }

                if (HandleThread != null && HandleThread.IsAlive)
                {
                    // The handler is always interrupted. If it is not sleeping yet, the interrupt
                    // stays pending and wakes its next sleep, so the item just enqueued is seen.
                    HandleThread.Interrupt();
                }
                else
                {
                    // The handler thread is started on the first bulk order and again whenever the
                    // previous one is no longer alive.
                    HandleThread = new Thread(HandleThreads);
                    HandleThread.Start();
                }
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                // A failure here also clears the waiting flag, so the next call tries the wake-up
                // or restart path again.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in BulkOrder Thread Interrupt Worker Thread   - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
                ErrorCode = -1;
                isThreadWaiting = false;
            }

            return ErrorCode;
        }

        /// <summary>
        /// Pacing loop for bulk orders that runs for the life of the thread. With an empty queue it
        /// sleeps until SendBulkOrders interrupts it. Otherwise it queues one ProcessWorkerThread
        /// and sleeps n_BulkOrderDelay ms, so at most one order leaves per delay period: 20 orders
        /// at 100 ms take about 2 seconds to dispatch.
        /// </summary>
        private void HandleThreads()
        {
            while (true)
            {
                try
                {
                    if (m_QueueBulkOrderInfo.Count < 1)
                    {
                        // Timeout.Infinite sleeps until Thread.Interrupt. The interrupt raises
                        // ThreadInterruptedException, which is caught below, and the loop starts
                        // again.
                        Thread.Sleep(Timeout.Infinite);
                    }
                    else
                    {
                        // Set before queuing the worker, so a SendBulkOrders call during the pause
                        // returns without interrupting.
                        isThreadWaiting = true;
                        ThreadPool.QueueUserWorkItem(new WaitCallback(this.ProcessWorkerThread));
                        // An interrupt during this pause ends it early, so a SendBulkOrders call
                        // that arrives at that point can shorten the gap between two workers.
                        Thread.Sleep(n_BulkOrderDelay);
                        isThreadWaiting = false;
                    }
                }
                catch (ThreadInterruptedException)
                { }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Handle Thread  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
                }
                finally
                { isThreadWaiting = false; }
            }
        }

        /// <summary>
        /// Bulk worker: takes one order from the bulk queue and sends it. The Monitor.Exit in each
        /// catch releases the lock if an exception struck while it was held; exiting a monitor that
        /// is not held throws SynchronizationLockException, which the empty catch absorbs.
        /// </summary>
        private void ProcessWorkerThread(object obj)
        {
            try
            {
                if (m_QueueBulkOrderInfo.Count > 0)
                {
                    try
                    {
                        Monitor.Enter(m_QueueBulkOrderInfo);
                        OrderInfo n_OrderInfoAll = m_QueueBulkOrderInfo.Dequeue();
                        Monitor.Exit(m_QueueBulkOrderInfo);
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "BulkOrder Thread  Id " + System.Threading.Thread.CurrentThread.GetHashCode().ToString());
                        // SendOrdertoOMS reports its own failures, so this worker ignores the
                        // returned code.
                        SendOrdertoOMS(n_OrderInfoAll);
                    }
                    catch (Exception)
                    {
                        try { Monitor.Exit(m_QueueBulkOrderInfo); }
                        catch { }
                    }
                }
            }
            catch (ThreadInterruptedException exTs)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, " ThreadInterruptedException - " + exTs.StackTrace.ToString() + "Message - " + exTs.Message);
                try { Monitor.Exit(m_QueueBulkOrderInfo); }
                catch { }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in BulkOrder Thread Interrupt  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
                try { Monitor.Exit(m_QueueBulkOrderInfo); }
                catch { }
            }
        }
        #endregion

        #region "Bulkcancel"
        /// <summary>
        /// Bulk cancel entry: queues the order and one pool item to send it, and returns 0 once
        /// queued. There is no pacing, so cancels run as fast as the pool allows, up to
        /// ThreadBulkcount at a time.
        /// </summary>
        public int SendBulkCancelOrders(OrderInfo n_OrderInfo)
        {
            int ErrorCode = 0;
            try
            {
                Monitor.Enter(m_QueueBulkCancelOrderInfo);
                m_QueueBulkCancelOrderInfo.Enqueue(n_OrderInfo);
                Monitor.Exit(m_QueueBulkCancelOrderInfo);
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.ProcessCancelOrderThread));
            }
            catch (ThreadInterruptedException)
            {
                ErrorCode = -1;
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in CancelBulkOrder Thread Interrupt  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
                ErrorCode = -1;
            }
            return ErrorCode;
        }

        /// <summary>
        /// Pool item for bulk cancels: takes one queued cancel under the queue monitor and sends it
        /// after releasing the lock.
        /// </summary>
        private void ProcessCancelOrderThread(object obj)
        {
            try
            {
                Monitor.Enter(m_QueueBulkCancelOrderInfo);
                if (m_QueueBulkCancelOrderInfo.Count > 0)
                {
                    OrderInfo n_OrderInfoAll = m_QueueBulkCancelOrderInfo.Dequeue();
                    Monitor.Exit(m_QueueBulkCancelOrderInfo);

                    SendOrdertoOMS(n_OrderInfoAll);

                }
            }
            catch (ThreadInterruptedException)
            {
            }
            catch (Exception ex)
            {
                try
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in BulkCancelOrder Thread Interrupt  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
                }
                catch (Exception)
                {
                }
            }
        }

        #endregion


        /// <summary>
        /// Checks a new order and sends it through SendOrders, choosing between regular and offline
        /// placement from the exchange's trading times. Returns -1 when the OMS is down, when the
        /// user declines the cool-off confirmation, or on an exception. Returns 0 without sending
        /// for a blocked NRI cash order. Otherwise it returns what SendOrders returns.
        /// </summary>
        public int SendNewOrder(OrderInfo NewOrdInfo)
        {

            int ErrorCode = 0;
            string sExchange = "", sExchangePrefix = "";
            DateTime nonOMSEndTime = new DateTime(); ;
            DateTime nonOMSStartTime = new DateTime();
            DateTime nonOMSpreopenEndTime = new DateTime();
            DateTime nonOMSContinousSendTime = new DateTime();
            bool isOffialine = false;

            try
            {
                // When the OMS status flag is off, the user is asked to enter the order again and
                // nothing is queued.
                if (!MdiTrading.b_OMSStatus)
                {
                    MessageBox.Show(MdiTrading.AppName + " cannot sent this order now," +
                        "Kindly repunch the order", MdiTrading.AppName, MessageBoxButtons.OK,
                        MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return -1;
                }

                //NRI client restriction
                if (ClientDetails.GetClientType(NewOrdInfo.SetGetOrdering_client_id).Equals("2") || ClientDetails.GetClientType(NewOrdInfo.SetGetOrdering_client_id).Equals("3"))
                {
                    // Client types "2" and "3" may not place CASH product orders. The user is
                    // told, and 0 is returned, which is the same value a successful queued send
                    // returns.
                    if ((int)NewOrdInfo.SetGetProduct_type == (int)FieldType.ProductTypeValue.CASH)
                    {
                        MessageBox.Show(MdiTrading.resources.GetString("NRIClients"), MdiTrading.AppName, MessageBoxButtons.OK,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        return 0;
                    }
                }


                sExchange = NewOrdInfo.SetGetExchange;
                // The exchange prefix, with dots turned into spaces and then trimmed, is the key
                // into the time table; for example "X.Y." becomes "X Y".
                if (MdiTrading.CurrentExchanges.ContainsKey(sExchange))
                {
                    sExchangePrefix = MdiTrading.CurrentExchanges[sExchange].SetGetExgPrefix.Replace('.', ' ').Trim();
                }
                // Without a time entry, every time stays DateTime.MinValue and offline is off, so
                // the order goes straight to SendOrders.
                if (MdiTrading.m_TimeStructDics.ContainsKey(sExchangePrefix))
                {
                    OmsTimeStruct lOmsTimeStruct = new OmsTimeStruct();
                    lOmsTimeStruct = MdiTrading.m_TimeStructDics[sExchangePrefix];
                    // nonOMSEndTime holds the online start time and nonOMSStartTime the online end
                    // time; the window tests below use them in that sense.
                    nonOMSEndTime = lOmsTimeStruct.OnlineStartTime;
                    nonOMSStartTime = lOmsTimeStruct.OnlineEndTime;
                    nonOMSpreopenEndTime = lOmsTimeStruct.PreOpenEndTime;
                    nonOMSContinousSendTime = lOmsTimeStruct.ContinousSendTime;
                    if (lOmsTimeStruct.AllowOffline == true)
                        isOffialine = true;
                    else isOffialine = false;
                }

                // A send type of 4 is kept as given; every other value becomes New.
                if (NewOrdInfo.SetGetSendOrderType != 4) NewOrdInfo.SetGetSendOrderType = (int)MdiTrading.OrdType.New;

                // The order type starts as NEW_ORDER and becomes OFFLINE_NEW_ORDER only if the
                // user chooses offline below.
                NewOrdInfo.SetGetOrder_type = FieldType.OrderTypeValue.NEW_ORDER;

                //condition to know cool off period
                bool isCoolOffPeriod = MdiTrading.M_ServerTime.CompareTo(nonOMSpreopenEndTime) > 0 && MdiTrading.M_ServerTime.CompareTo(nonOMSContinousSendTime) < 0 && (NewOrdInfo.SetGetExchange == "NSE" || NewOrdInfo.SetGetExchange == "BSE");

                // Exchanges that do not allow offline orders send directly. Otherwise the order is
                // sent as regular if it is inside the online window and not in cool-off, if
                // OfflineDisable is "TRUE", or if it is an online-type order. && binds tighter
                // than ||, so the window and cool-off tests form one term.
                if (!isOffialine)
                {
                    ErrorCode = SendOrders(NewOrdInfo);
                }
                else if (MdiTrading.M_ServerTime.CompareTo(nonOMSEndTime) > 0 &&
                        MdiTrading.M_ServerTime.CompareTo(nonOMSStartTime) < 0 &&
                        !isCoolOffPeriod ||
                        MdiTrading.m_ConnSettingsReader.OfflineDisable.ToUpper().Equals("TRUE") ||
                        NewOrdInfo.SetGetOnlineOrderType)
                {
                    ErrorCode = SendOrders(NewOrdInfo);
                }

                else if (isCoolOffPeriod)
                {
                    // In cool-off, Yes sends the order as OFFLINE_NEW_ORDER and No cancels it with
                    // -1.
                    DialogResult result = MessageBox.Show(MdiTrading.resources.GetString("msgPlaceOrderOffline") + "\n\nDISCLAIMER:\n  *Timing of Cool off period : " + nonOMSpreopenEndTime.ToShortTimeString() + "-" +
                                                            nonOMSContinousSendTime.ToShortTimeString(), "Offline Order Confirmation",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    if (result == DialogResult.Yes)
                    {
                        NewOrdInfo.SetGetOrder_type = FieldType.OrderTypeValue.OFFLINE_NEW_ORDER;
                        ErrorCode = SendOrders(NewOrdInfo);
                    }
                    else
                    {
                        ErrorCode = -1;
                    }
                }
                else
                {
                    //display CompanyName in msg Box
                    string CompanyName = m_frmMdi.CompanyName;
                    // The company disclaimer line is added only when the main form has a company
                    // name.
                    string Additionalstr = "";
                    if(!string.IsNullOrEmpty(CompanyName))
                    {
                       Additionalstr = "\n  *" + CompanyName + " shall not be responsible for any delay or non execution of  such orders.";
                    }

                    DialogResult result = MessageBox.Show(MdiTrading.resources.GetString("msgPlaceOrderOffline") +
                                                            "\n\nDISCLAIMER:\n  *Timing of Offline Orders : " + nonOMSStartTime.ToShortTimeString()
                                                            + "-" + nonOMSEndTime.ToShortTimeString() +
                                                            " & 24 hours on Trading holidays\n  *Orders placed after the market hours shall be sent to the Exchange on Best Effort Basis \n    when the market opens subject to required validations." +
                                                            "\n  *Orders with 'Market Price' as price condition shall have priority over Orders with 'Limit Price' condition." + Additionalstr, "Offline Order Confirmation",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    // Outside the online window, No still sends the order as a regular new order,
                    // while Yes sends it as OFFLINE_NEW_ORDER.
                    if (result == DialogResult.No)
                    {
                        ErrorCode = SendOrders(NewOrdInfo);
                    }
                    else
                    {
                        NewOrdInfo.SetGetOrder_type = FieldType.OrderTypeValue.OFFLINE_NEW_ORDER;
                        ErrorCode = SendOrders(NewOrdInfo);
                    }
                }
            }
            catch (FrontEndException feEx)
            {
                // Both catches log the exception and return -1; nothing is shown to the user here.
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in  Order  - " + feEx.StackTrace.ToString() + "Message - " + feEx.Message);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in  Order  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
            return ErrorCode;
        }

        /// <summary>
        /// Sends a one-touch dealer reply for a one-touch request. The reply goes out only when the
        /// OMS service object exists, and the method returns -1 on every path.
        /// </summary>
        public int SendOneTouchOrder(OrderInfo OneTchOrdInfo)
        {
            int ErrorCode = -1;
            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Order.request.OneTouchRequestDTO OneTchReq = lobjDTOFactory.getOneTouchRequestDTO();

                //Request Header
                OneTchReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                // The header login is the order's ordering user, while the body's user code is the
                // global login id.
                OneTchReq.getDTOHeader().setLoginID(OneTchOrdInfo.SetGetOrdering_User_id);
                //Request Body

                OneTchReq.setTransID(OneTchOrdInfo.SetGetTransID);
                OneTchReq.setVenueCode(OneTchOrdInfo.SetGetExchange);

                int OneTouchReplyType = (int)OneTchOrdInfo.SetGetOTOrdReceiverRpl_type;
                OneTchReq.setOtReplyType(OneTouchReplyType);

                // Modification-reject replies also carry the rejected message type, taken from the
                // order type, and a from code of "LM".
                if (OneTouchReplyType == (int)FieldType.OTReplyTypeValue.OT_ORDERMODIFICATIONREJECTMSG)
                {
                    OneTchReq.setRejMessageType((int)OneTchOrdInfo.SetGetOrder_type);
                    OneTchReq.setFromCD("LM");
                }

                OneTchReq.setOrdReqSerialNo(OneTchOrdInfo.SetGetOTOslNo);

                OneTchReq.setOrderID(OneTchOrdInfo.SetGetOrderID);
                // The error text gets a fixed prefix naming the one-touch dealer as the source.
                OneTchReq.setErrorData("Rejection message from one touch dealer - " + OneTchOrdInfo.SetGetErrorData);
                OneTchReq.setMsgSerialNo(OneTchOrdInfo.SetGetOTRMsgSlNo);
                OneTchReq.setUserCode(MdiTrading.loginID);

                if (MdiTrading.ltOMSService != null)
                {
                    // Whatever the service returns is not read.
                    MdiTrading.ltOMSService.placeOneTouchOrder(OneTchReq);
                }
            }

            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                    "Error in One Touch Order  - " + e.StackTrace.ToString());
                ErrorCode = -1;
            }
            return ErrorCode;

        }

        /// <summary>
        /// Sends a modify through SendOrders after checking that the order's executed quantity
        /// still matches the order book. The check runs only for modifies that are not offline and
        /// have group id 0. A mismatch shows the dictionary text for the code and returns it
        /// without sending.
        /// </summary>
        public int SendModifyOrder(OrderInfo ModifyOrdInfo)
        {
            int ErrorCode = 0, err = 0;
            try
            {
                if ((int)ModifyOrdInfo.SetGetOrder_type != (int)MdiTrading.OrdType.OffModify && ModifyOrdInfo.SetGetGroupID == 0)
                {
                    // Smart orders keep their type; other checked modifies are typed Modify.
                    if ((int)ModifyOrdInfo.SetGetOrder_type != (int)MdiTrading.OrdType.Smartorder)
                        ModifyOrdInfo.SetGetOrder_type = (int)MdiTrading.OrdType.Modify;

                    err = CheckChangeInModify(ModifyOrdInfo);
                }
                if (err != 0)
                {
                    // A code missing from the dictionary, such as -1 from a failed check, shows no
                    // box but still stops the send.
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(err))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[err],
                            MdiTrading.resources.GetString("message29"), MessageBoxButtons.OK,
                            MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                    return err;
                }

                // The send type is always Modify, so SendOrdertoOMS takes its modify branch.
                ModifyOrdInfo.SetGetSendOrderType = (int)MdiTrading.OrdType.Modify;
                ErrorCode = SendOrders(ModifyOrdInfo);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                    "Error in Modify order  -  " + ex.StackTrace.ToString());
            }
            return ErrorCode;

        }

        /// <summary>
        /// Asks the OMS general report whether the order's exchange and scrip are on the F&amp;O
        /// ban list and, if they are, asks the user to confirm. Returns true to go on when the
        /// scrip is not banned, when the query fails, or when the user answers Yes.
        /// </summary>
        public bool IsFaoBannedScrip(OrderInfo newOrdInfo)
        {
            bool isbanned = false;
            OMSMessagingAPI.Messages.OMSDTOFactory factory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO requestdto = factory.oMSGeneralReportRequestDTO();
            requestdto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            requestdto.setMethodName(45);
            // The message type marks the request as a general report; the report to run is named
            // in the request string below.
            requestdto.getDTOHeader().setMessageType((int)MdiTrading.ReportName.GeneralReport);

            requestdto.setInitRequest(true);
            // The request string joins the report database, report name and each parameter name
            // and value, with control characters 30, 29 and 31 as the separators in the positions
            // shown.
            string ReportXml= "defaultDB" + Convert.ToChar(30) + "FLIP_FAO_BANNED_STATUS" + Convert.ToChar(29) +
                "P_VENUECODE" + Convert.ToChar(31) + newOrdInfo.SetGetExchange + Convert.ToChar(30) +
                "P_VENUESCRIPCODE" + Convert.ToChar(31) + newOrdInfo.SetGetScripCode + Convert.ToChar(30);
            requestdto.setGeneralReportStr(ReportXml);
            try
            {
                OMSMessagingAPI.Messages.Report.Response.ReportResponse responsedto = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestdto);
                // The scrip counts as banned only when the Result table's first cell is "Y"; a
                // non-zero error code, a missing table or no rows all count as not banned.
                if (responsedto.getDTOHeader().getErrorCode() == 0)
                {
                    System.Data.DataSet ds = responsedto.getDataset();
                    if(ds.Tables.Contains("Result"))
                    {
                        System.Data.DataTable dt = responsedto.getDataset().Tables["Result"];
                        if (dt.Rows.Count > 0)
                        {
                            isbanned = dt.Rows[0][0].ToString() == "Y";
                        }
                    }
                }

            }
            catch (Exception)
            {
            }

            // Any exception from the query was swallowed above, which leaves isbanned false and
            // lets the order through.
            if (isbanned)
            {
                DialogResult result = MessageBox.Show("The derivative contracts for this security are currently in ban period. Any increase in open positions are not allowed. Do you want to continue ?",
                                                "FAO banned confirmation", MessageBoxButtons.YesNo,
                                                MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                return result == DialogResult.Yes;
            }

            return true;
        }

        /// <summary>
        /// Returns 0 when the order book entry for this order has the same executed quantity as the
        /// modify request. Returns 904 when the quantities differ or the order is missing from the
        /// book, and -1 on an exception.
        /// </summary>
        private int CheckChangeInModify(OrderInfo ModifyOrdInfo)
        {
            int ErrorCode = 0;
            Dictionary<string, OrderInfo> OrdBook = null;
            try
            {
                // The order book is loaded only for app type 0. Other types have no book to
                // check against, so their modify goes on unchecked.
                if (ModifyOrdInfo.SetGetAppType == 0)
                {
                    OrdBook = MdiTrading.OrdStatus.GetOrderBookInfo();
                }
                else
                {
                    return ErrorCode;
                }

                // The book key is TransID followed directly by the leg number, so TransID 12345
                // with leg 1 gives "123451".
                string id = ModifyOrdInfo.SetGetTransID.ToString().Trim() + ModifyOrdInfo.SetGetLegNo.ToString().Trim();

                if (OrdBook.ContainsKey(id))
                {
                    // Any change in executed quantity since the order was loaded into the modify
                    // screen is treated as a trade in between, and the modify is refused.
                    double orderbookExecQty = (double)OrdBook[id].SetGetExecQty;
                    double ModifyOrderExecQty = (double)ModifyOrdInfo.SetGetExecQty;

                    if (orderbookExecQty != ModifyOrderExecQty)
                    {
                        ErrorCode = 904;//Trade changed while modifying
                    }
                }
                else
                {
                    ErrorCode = 904;
                }
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in excuted Qty change check -  " + ex.StackTrace.ToString());
            }

            return ErrorCode;
        }

        /// <summary>
        /// Change in quantity sent with a modify: the new total quantity minus the pending
        /// quantity. For 100 pending, a request for 150 gives +50 and a request for 80 gives -20.
        /// </summary>
        private double SetChangeQty(OrderInfo ModifyOrdInfo)
        {
            double changeQty = 0;
            double ModifiedQty = (double)ModifyOrdInfo.SetGetQty;
            double PendingQty = (double)ModifyOrdInfo.SetGetPendingQty;
            changeQty = ModifiedQty - PendingQty;
            return changeQty;
        }

        /// <summary>
        /// Sends a cancel through SendOrders. The send type is always Cancel, so SendOrdertoOMS
        /// takes its cancel branch, and there the order type decides between regular, spread and
        /// offline cancel.
        /// </summary>
        public int CancelOrder(OrderInfo CancelOrdInfo)
        {
            int ErrorCode = 0;
            try
            {
                // Offline cancels keep their type. Sub-type 21 becomes SPREAD_CANCEL_ORDER and every
                // other order becomes Cancel.
                if ((int)CancelOrdInfo.SetGetOrder_type != (int)MdiTrading.OrdType.OffCancel)
                {
                    if ((int)CancelOrdInfo.SetGetOrderSubType != (int)FieldType.OrderSubTypeValue.SPREAD) CancelOrdInfo.SetGetOrder_type = (int)MdiTrading.OrdType.Cancel;
                    else
                    {
                        CancelOrdInfo.SetGetOrder_type = (int)FieldType.OrderTypeValue.SPREAD_CANCEL_ORDER;
                    }
                }

                // SendOrders may return 0 before the cancel is actually sent when threading is on.
                CancelOrdInfo.SetGetSendOrderType = (int)MdiTrading.OrdType.Cancel;
                ErrorCode = SendOrders(CancelOrdInfo);
            }

            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Cancel Order  -" + ex.StackTrace.ToString());
            }
            return ErrorCode;
        }

        /// <summary>
        /// Cancels every order with status PEXE or CONF through the bulk cancel queue, acting as
        /// the logged-in user; orders with other statuses are skipped. A failure to queue one order
        /// is logged and the loop goes on with the next.
        /// </summary>
        public void CancelAllOrder(Dictionary<string, OrderInfo> CancelAllOrd)
        {
            foreach (OrderInfo n_OrderInfoAll in CancelAllOrd.Values)
            {
                if (n_OrderInfoAll.SetGetstrOrdStatus.ToString().Equals("PEXE")
                    || n_OrderInfoAll.SetGetstrOrdStatus.ToString().Equals("CONF"))
                {
                    try
                    {
                        // Login and ordering user are replaced with the current user's code before
                        // queuing.
                        n_OrderInfoAll.SetGetLogin_id = MdiTrading.UserDetails.m_UserCode;
                        n_OrderInfoAll.SetGetOrdering_User_id = MdiTrading.UserDetails.m_UserCode;
                        if ((int)n_OrderInfoAll.SetGetOrderSubType != (int)FieldType.OrderSubTypeValue.SPREAD)
                        {
                            n_OrderInfoAll.SetGetOrder_type = (int)MdiTrading.OrdType.Cancel;
                            n_OrderInfoAll.SetGetSendOrderType = (int)MdiTrading.OrdType.Cancel;
                        }
                        else
                        {
                            // Here both the send type and the order type are set to
                            // SPREAD_CANCEL_ORDER. SendOrdertoOMS switches on the send type, so it has
                            // to match one of its cases for anything to be sent.
                            n_OrderInfoAll.SetGetSendOrderType =
                            (int)FieldType.OrderTypeValue.SPREAD_CANCEL_ORDER;
                            n_OrderInfoAll.SetGetOrder_type =
                            (int)FieldType.OrderTypeValue.SPREAD_CANCEL_ORDER;
                        }
                        // Each order is queued on its own, so cancels run on pool threads and the
                        // method returns before they finish.
                        SendBulkCancelOrders(n_OrderInfoAll);
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error,
                            "Error in CancelAll  - " + ex.StackTrace.ToString());
                    }
                }
            }

        }

        //Send SmartPlus Order
        public int SendSmartOrder(System.Collections.Generic.List<OrderInfo> ListSmartOrderinfo)
        {
            // Places a smart-plus order with one leg per list item. The first item supplies the
            // header and order-wide fields, including the good-till date that is copied to every
            // leg. Failures are reported with the first item's details through the single-order
            // SetMessages.
            OrderInfo ErrOrderinfo = new OrderInfo();
            OMSMessagingAPI.Messages.OMSDTO Rtn_OMSDTO = null;
            OrderInfo n_OrderInfoAll = ListSmartOrderinfo[0];
            new List<OMSMessagingAPI.Messages.Order.RepeatingType>();
            int ErrorCode = -1;

            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Order.Request.SmartPlusOrderRequestDTO _SmartPlusOrderRequest = lobjDTOFactory.getSmartPlusOrderRequestDTO();

                //Request Header
                _SmartPlusOrderRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                _SmartPlusOrderRequest.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);

                //Request Body
                _SmartPlusOrderRequest.setTransID(n_OrderInfoAll.SetGetTransID);
                _SmartPlusOrderRequest.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                _SmartPlusOrderRequest.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                _SmartPlusOrderRequest.setEnteringUserCode(n_OrderInfoAll.SetGetOrdering_User_id);
                _SmartPlusOrderRequest.setIoc((int)n_OrderInfoAll.SetGetbIOC);
                _SmartPlusOrderRequest.setChannel((int)n_OrderInfoAll.SetGetChannel);
                _SmartPlusOrderRequest.setOrderType((int)FieldType.OrderTypeValue.SMART_PLUS_ORDER);
                _SmartPlusOrderRequest.setOrderSubType((int)FieldType.OrderSubTypeValue.SMARTPLUS_ORDER);
                _SmartPlusOrderRequest.setSeries(n_OrderInfoAll.SetGetSeries);
                _SmartPlusOrderRequest.setDiscloseQty((double)n_OrderInfoAll.SetGetDiscQty);
                _SmartPlusOrderRequest.setGoodTillDate((DateTime)n_OrderInfoAll.SetGetGoodTillDate);
                _SmartPlusOrderRequest.setTifCD(FieldType.TifValue.DAY);
                // Always marked as index-based, with TIF DAY for the whole order.
                _SmartPlusOrderRequest.setIndexOrSymbol(FieldType.IndexOrSymbolValue.INDEX);

                for (int i = 0; i < ListSmartOrderinfo.Count; i++)
                {
                    OrderInfo lOrderInfo = ListSmartOrderinfo[i];
                    if (i == 0)
                        ErrOrderinfo = lOrderInfo;

                    OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg lParams = new OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg();

                    lParams = new OMSMessagingAPI.Messages.Order.SmartPlusOrderLeg();
                    // For a COVER product, the second item is sent as leg 2; every other leg uses
                    // its own leg number.
                    lParams.setLegNO(lOrderInfo.SetGetProduct_type.ToString() == "COVER" && i == 1 ? 2 : lOrderInfo.SetGetLegNo);
                    lParams.setPrice((double)lOrderInfo.SetGetPrice);
                    lParams.setPriceCondition((int)lOrderInfo.SetGetPrice_cond);
                    lParams.setBuySell((int)lOrderInfo.SetGetBuy_sell);
                    lParams.setPriceType((int)lOrderInfo.SetGetPriceType);
                    lParams.setSeries(lOrderInfo.SetGetSeries);
                    lParams.setSecurityCode(lOrderInfo.SetGetLookup_symbol);
                    lParams.setVenueScripCode(lOrderInfo.SetGetScripCode);
                    lParams.setInstrumentType(lOrderInfo.SetGetInstType);
                    lParams.setStrikePrice((double)lOrderInfo.SetGetStrikePrice);
                    lParams.setExpirationDate((DateTime)lOrderInfo.SetGetExpDate);
                    lParams.setCallPut(lOrderInfo.SetGetCallPut);
                    lParams.setStyle(lOrderInfo.SetGetStyle);
                    lParams.setQty((double)lOrderInfo.SetGetQty);
                    lParams.setSegment((int)lOrderInfo.SetGetSegment);
                    lParams.setVenueCode(lOrderInfo.SetGetExchange);
                    lParams.setTriggerPrice(0);
                    lParams.setCondition(lOrderInfo.SetGetTrigerCondition);
                    lParams.setProductType((int)lOrderInfo.SetGetProduct_type);

                    lParams.setSubProductType((int)lOrderInfo.SetGetSubProduct_type);
                    // Every leg takes the good-till date of the first item, not its own.
                    lParams.setGoodTillDate((DateTime)n_OrderInfoAll.SetGetGoodTillDate);
                    lParams.setTifCD(FieldType.TifValue.DAY);
                    LogBeforSubInformation("SmartPlus Order" + (i + 1).ToString(), ListSmartOrderinfo[i]);
                    _SmartPlusOrderRequest.setOrderLeg((OMSMessagingAPI.Messages.Order.RepeatingType)lParams);

                }

                // The reply is cast to SmartPlusOrderResponseDTO; another type throws, and the
                // catch sets -1.
                SmartPlusOrderResponseDTO lSmartPlusOrderResponse = (SmartPlusOrderResponseDTO)MdiTrading.ltOMSService.placeSmartPlusOrder(_SmartPlusOrderRequest);
                Rtn_OMSDTO = lSmartPlusOrderResponse;

                if (lSmartPlusOrderResponse != null)
                {
                    ErrorCode = lSmartPlusOrderResponse.getDTOHeader().getErrorCode();
                    // PriceDifference is updated from Misc1 even when the order is rejected.
                    double.TryParse(lSmartPlusOrderResponse.getExecutionContext().getMisc1(), out PriceDifference);
                    if (ErrorCode == 0)
                    {
                        LogAfterSubInformation("SmartPlus Order Reply", null, lSmartPlusOrderResponse);
                    }
                }
            }

            catch (FrontEndException feEx)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlus Order - " + feEx.StackTrace.ToString() + "Message - " + feEx.Message);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlus Order - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
            finally
            {
                if (ErrorCode != 0)
                {
                    SetMessages(ErrorCode, ErrOrderinfo, Rtn_OMSDTO);
                }

            }
            return ErrorCode;
        }

        //Send ModifySmartOrder
        public int sendmodifyGTDEBOsmartorder(List<OrderInfo> ListSmartOrderinfo)
        {

            // Modifies a GTD or EBO smart-plus order using only the first list item; other items
            // are not read. Returns the header error code or -1, and failures appear as a modal
            // SMARTPLUS box through SetMessages(int, string).
            int ErrorCode = -1;
            OMSMessagingAPI.Messages.OMSDTO Rtn_OMSDTO = null;
            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OrderInfo n_OrderInfoAll = ListSmartOrderinfo[0];
                OMSMessagingAPI.Messages.Order.request.ModifyOrderDTO modifyReq = lobjDTOFactory.getModifyOrderDTO();
                modifyReq.setOrderSubType((int)FieldType.OrderSubTypeValue.SMARTPLUS_ORDER);
                modifyReq.setIndexOrSymbol(FieldType.IndexOrSymbolValue.INDEX);
                //Request Header
                modifyReq.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                modifyReq.getDTOHeader().setLoginID(n_OrderInfoAll.SetGetLogin_id);
                //Request Body

                modifyReq.setDiscloseQty((double)n_OrderInfoAll.SetGetDiscQty);
                modifyReq.setTransID(n_OrderInfoAll.SetGetTransID);
                // Unlike sendmodifysmartorder, this request also sends the sub LM unique id, the
                // good-till date and the venue scrip code.
                modifyReq.setSubLmUniqueID(n_OrderInfoAll.SetGetLMuniqueID);
                modifyReq.setOrderingUserCode(n_OrderInfoAll.SetGetOrdering_client_id);
                modifyReq.setPrice((double)n_OrderInfoAll.SetGetPrice);
                modifyReq.setPriceCondition((int)n_OrderInfoAll.SetGetPrice_cond);
                modifyReq.setQty((double)n_OrderInfoAll.SetGetQty);
                modifyReq.setEnteringUserCode(n_OrderInfoAll.SetGetOrdering_User_id);
                modifyReq.setMktPhaseCD((int)n_OrderInfoAll.SetGetTradingSession);
                modifyReq.setTriggerPrice((double)n_OrderInfoAll.SetGetTriggerPrice);

                // QtyChange is the item's quantity minus its pending quantity.
                modifyReq.setQtyChange(SetChangeQty(n_OrderInfoAll));
                modifyReq.setChannel((int)n_OrderInfoAll.SetGetChannel);
                modifyReq.setMisc1(MdiTrading.UserDetails.SetGetRoleID.ToString());
                modifyReq.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                modifyReq.setProductType((int)n_OrderInfoAll.SetGetProduct_type);
                modifyReq.setSubProductType((int)n_OrderInfoAll.SetGetSubProduct_type);
                modifyReq.setVenueCode(n_OrderInfoAll.SetGetExchange);

                modifyReq.setProClient(n_OrderInfoAll.SetGetClient_type);
                modifyReq.setIoc((int)n_OrderInfoAll.SetGetbIOC);
                modifyReq.setTifCD(FieldType.TifValue.DAY);
                // The sub-type is set to SMARTPLUS_ORDER at the top and then replaced here by the order's own
                // sub-type.
                modifyReq.setOrderSubType((int)n_OrderInfoAll.SetGetOrderSubType);
                modifyReq.setOrderSource((int)n_OrderInfoAll.SetGetorder_source);
                if (n_OrderInfoAll.SetGetTime_cond.ToString().Equals("GTD") )
                {
                    modifyReq.setTifDate((DateTime)n_OrderInfoAll.SetGetTifdate);
                }
                modifyReq.setPurchaseType((int)n_OrderInfoAll.SetGetPurchaseType);
                modifyReq.setDepositorySettlement(n_OrderInfoAll.SetGetDepositorySettlement);
                modifyReq.setDpId(n_OrderInfoAll.SetGetDpId);
                modifyReq.setDpClientCode(n_OrderInfoAll.SetGetDPClientCode);
                modifyReq.setMOH(n_OrderInfoAll.SetGetMOH);

                modifyReq.setClientid2(n_OrderInfoAll.SetGetOrderingUserCode2);
                modifyReq.setClientid3(n_OrderInfoAll.SetGetOrderingUserCode3);
                modifyReq.setClient2Name(n_OrderInfoAll.SetGetClient2Name);
                modifyReq.setClient3Name(n_OrderInfoAll.SetGetClient3Name);
                modifyReq.setClient2Pan(n_OrderInfoAll.SetGetClient2Pan);
                modifyReq.setClient3Pan(n_OrderInfoAll.SetGetClient3Pan);
                modifyReq.setClient2Kyc(n_OrderInfoAll.SetGetClient2Kyc);
                modifyReq.setClient3Kyc(n_OrderInfoAll.SetGetClient3Kyc);
                modifyReq.setFolioNumber(n_OrderInfoAll.SetGetFolioNumber);

                modifyReq.setFrequency((int)n_OrderInfoAll.SetGetFrequency);
                modifyReq.setDaysOrDates(n_OrderInfoAll.SetGetDaysorDates);
                modifyReq.setPeriodicity((long)n_OrderInfoAll.SetGetPeriodicity);
                modifyReq.setGoodTillDate((DateTime)n_OrderInfoAll.SetGetGoodTillDate);
                modifyReq.setVenueScripCode(n_OrderInfoAll.SetGetScripCode);
                if (n_OrderInfoAll.SetGetFrequency.ToString() == "QUARTERLY")
                    modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetQuarterlyMonthCombination);
                else if (n_OrderInfoAll.SetGetFrequency.ToString() == "SEMI_ANUALLY")
                    modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetSemiMonthCombination);
                else if (n_OrderInfoAll.SetGetFrequency.ToString() == "ANUALLY")
                    modifyReq.setMonthCombination((int)n_OrderInfoAll.SetGetAnuallyMonthCombination);
                else
                    modifyReq.setMonthCombination(0);
                //Feild of Remarks
                if (n_OrderInfoAll.SetGetUserRemarks != null)
                    modifyReq.setRemarks(n_OrderInfoAll.SetGetUserRemarks.Trim());
                else
                    modifyReq.setRemarks(n_OrderInfoAll.SetGetUserRemarks);
                // Definition of Two factor Authentication

                if (n_OrderInfoAll.SetGetTfaToken != null)
                {
                    modifyReq.setTfaToken((string)n_OrderInfoAll.SetGetTfaToken);
                }
                // EBO products also send price type and leg number, and smart and spread order
                // types send the leg number as well.
                if (Convert.ToInt32(n_OrderInfoAll.SetGetProduct_type) == (int)FieldType.ProductTypeValue.EBO)
                {
                    modifyReq.setPriceType(Convert.ToInt32(n_OrderInfoAll.SetGetPriceType));
                    modifyReq.setLegNo(n_OrderInfoAll.SetGetLegNo);
                }

                if ((int)n_OrderInfoAll.SetGetOrder_type == (int)MdiTrading.OrdType.Smartorder || (int)n_OrderInfoAll.SetGetOrder_type == (int)FieldType.OrderTypeValue.SPREAD_NEW_ORDER)
                {
                    modifyReq.setLegNo(n_OrderInfoAll.SetGetLegNo);
                }

                LogBeforSubInformation("Modify order ", n_OrderInfoAll);

                // Offline-typed modifies use modifyOfflineOrder. Other non-online modifies keep
                // the Smartorder or SPREAD_NEW_ORDER type and otherwise become MODIFY_ORDER.
                // Online-type modifies use modifyOrder with true.
                if (!n_OrderInfoAll.SetGetOnlineOrderType)
                {
                    // Definition of Offline Order Message Type 
                    if ((int)n_OrderInfoAll.SetGetOrder_type == (int)MdiTrading.OrdType.OffModify)
                    {
                        Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOfflineOrder(modifyReq);
                    }
                    else
                    {
                        if ((int)n_OrderInfoAll.SetGetOrder_type != (int)MdiTrading.OrdType.Smartorder && (int)n_OrderInfoAll.SetGetOrder_type != (int)FieldType.OrderTypeValue.SPREAD_NEW_ORDER)
                            n_OrderInfoAll.SetGetOrder_type = FieldType.OrderTypeValue.MODIFY_ORDER;
                        modifyReq.setOrderType((int)n_OrderInfoAll.SetGetOrder_type);
                        Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOrder(modifyReq);
                    }
                }
                else
                    Rtn_OMSDTO = MdiTrading.ltOMSService.modifyOrder(modifyReq, true);

                ModifyOrderResponseDTO lModifyOrderResDTO = (ModifyOrderResponseDTO)Rtn_OMSDTO;

                // A null reply throws here and the catch turns it into -1. ModifyPriceDiff takes
                // Misc1 of the reply, or 0 when it is not numeric.
                ErrorCode = Rtn_OMSDTO.getDTOHeader().getErrorCode();

                double.TryParse(lModifyOrderResDTO.getExecutionContext().getMisc1(), out ModifyPriceDiff);

                if (ErrorCode == 0)
                {
                    if (MdiTrading.m_bEnableBooster && !n_OrderInfoAll.SetGetOnlineOrderType)
                    {
                        MdiTrading.m_FlipBooster.orderStatus.Update((OMSMessagingAPI.Messages.OMSDTO)lModifyOrderResDTO);
                    }
                    LogAfterModify("Smart Plus Modify Order Reply", n_OrderInfoAll, lModifyOrderResDTO);
                }
            }

            catch (FrontEndException feEx)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlus Order - " + feEx.StackTrace.ToString() + "Message - " + feEx.Message);
            }
            catch (Exception ex)
            {
                ErrorCode = -1;
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in SmartPlus Order - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
            }
            finally
            {
                if (ErrorCode != 0)
                {
                    SetMessages(ErrorCode, "SMARTPLUS");

                }
            }
            return ErrorCode;
        }

        //Log Methods
        public void LogBeforSubInformation(string m_orderType, OrderInfo NewOrdInfo)
        {

            // Writes one Info line describing the outgoing order. Pending quantity is included
            // only when it is set, the trans id only when it is positive, and the trading password
            // is always written as ****. Any exception while formatting is swallowed, so logging
            // cannot fail a send.
            try
            {
                string strPending = "";
                string strTransId = "";
                if (NewOrdInfo.SetGetPendingQty != null)
                {
                    strPending = " Pending Qty = " + (NewOrdInfo.SetGetPendingQty).ToString();
                }
                if (NewOrdInfo.SetGetTransID > 0)
                {
                    strTransId = " TransID = " + (NewOrdInfo.SetGetTransID).ToString();
                }
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Submitting " + m_orderType +
                " Message = { LoginID =\"" + NewOrdInfo.SetGetLogin_id + "\"" + strTransId + " Ordering client ID =\"" + NewOrdInfo.SetGetOrdering_client_id
                 + "\"" + " Segment = \"" + NewOrdInfo.SetGetSegment + "\"" + " Exchange =\"" + NewOrdInfo.SetGetExchange + "\"" +
                " Symbol =\"" + NewOrdInfo.SetGetLookup_symbol + "  " + NewOrdInfo.SetGetInstType + "  " + NewOrdInfo.SetGetExpDate + "  " +
                NewOrdInfo.SetGetStrikePrice + "  " + NewOrdInfo.SetGetCallPut + "  " + NewOrdInfo.SetGetStyle + "\"" + " Scrip code =" + NewOrdInfo.SetGetScripCode + " Buy/Sell =\"" +
                NewOrdInfo.SetGetBuy_sell.ToString() + "\"" + " Price =" + NewOrdInfo.SetGetPrice.ToString() + " Qty =" + NewOrdInfo.SetGetQty.ToString() + strPending + " Price condition =\"" + NewOrdInfo.SetGetPrice_cond.ToString() + "\"" +
                " Disc Qty =" + NewOrdInfo.SetGetDiscQty.ToString() + " Client type =\"" + NewOrdInfo.SetGetClient_type + "\"" +
                " Custodian ID = \"" + NewOrdInfo.SetGetCustodianID + "\"" +
                " Order Sub Type =\"" + NewOrdInfo.SetGetOrderSubType.ToString() + "\"" +
                " Order Source =\"" + NewOrdInfo.SetGetorder_source.ToString() + "\"" +
                " IOC =\"" + NewOrdInfo.SetGetbIOC + "\"" +
                " Product type =\"" + NewOrdInfo.SetGetProduct_type.ToString() + "\"" +
                " Trigger Price =" + NewOrdInfo.SetGetTriggerPrice.ToString() + " Time Condition =\"" + NewOrdInfo.SetGetTime_cond.ToString() + "\"" +
                " Trading Session =\"" + NewOrdInfo.SetGetTradingSession.ToString() + "\"" + "No Of Legs =\""
                + NewOrdInfo.SetGetNoLegs.ToString() + "\"" + "Currency Code =\"" + NewOrdInfo.SetGetCurrencyCode + "\"" + "Priority Code =\""
                + NewOrdInfo.SetGetPriorityCode.ToString() + "\"" + "Trans ID =\"" + NewOrdInfo.SetGetTransID.ToString() + "\"" + "ProClient =\""
                + NewOrdInfo.SetGetClient_type + "\"" + "Product Type =\"" + NewOrdInfo.SetGetProduct_type.ToString() + "\"" + "Ordering UserCode =\""
                + NewOrdInfo.SetGetOrdering_client_id + "\"" + "EnteringUserCode =\""
                + NewOrdInfo.SetGetOrdering_User_id + "\"" + "Segment =\"" + NewOrdInfo.SetGetSegment.ToString() + "\"" + "Venue Code =\"" + NewOrdInfo.SetGetExchange + "\"" + "Price Condition =\""
                + NewOrdInfo.SetGetPrice_cond.ToString() + "\"" + "MKT Phase CD =\"" + NewOrdInfo.SetGetMFQty.ToString() + "\"" + "Channel =\"" + NewOrdInfo.SetGetChannel.ToString()
                + "\"" + "Tif Date =\"" + NewOrdInfo.SetGetTifdate.ToString() + "\"" + "Protection Percetage =\"" + NewOrdInfo.SetGetProtectionPerc.ToString() + "\"" + "CustodianID =\""
                + NewOrdInfo.SetGetCustodianID + "\""
                + "External TransID =\"" + NewOrdInfo.SetGetExternalTransID + "\"" + "Anywhere Order =\""
                + NewOrdInfo.SetGetAnywhereTrade.ToString()
                + "\"" + "Order SubType =\"" + NewOrdInfo.SetGetOrderSubType.ToString() + "\"" + "Trading Password =\"" + "****" + "\""
                + "Order Type =\"" + NewOrdInfo.SetGetOrder_type.ToString()
                + "\"}\r\n");
            }
            catch
            { }
        }

        public void LogAfterSubInformation(string m_orderType, OMSMessagingAPI.Messages.Order.response.NewOrderResponseDTO newOrdResponse, OMSMessagingAPI.Messages.Order.Response.SmartPlusOrderResponseDTO newSmartPlusOrderResponseDTO)
        {
            // Logs a new-order reply by copying the reply's fields into a fresh OrderInfo for
            // OrderReplyLog. CheckOrdInfoNull turns null fields into empty strings. When a
            // smart-plus reply is given, its product, users, channel, segment and venue replace
            // the values taken from the new-order reply. Exceptions are swallowed.
            try
            {
                OrderInfo n_Orderinfo = new OrderInfo();

                n_Orderinfo.SetGetOrdering_User_id = CheckOrdInfoNull(newOrdResponse.getEnteringUserCode()).ToString();
                n_Orderinfo.SetGetOrdering_client_id = CheckOrdInfoNull(newOrdResponse.getOrderingUserCode()).ToString();
                n_Orderinfo.SetGetExchange = CheckOrdInfoNull(newOrdResponse.getVenueCode()).ToString();
                n_Orderinfo.SetGetSegment = CheckOrdInfoNull(newOrdResponse.getSegment());
                n_Orderinfo.SetGetInstType = CheckOrdInfoNull(newOrdResponse.getInstrumentType()).ToString();
                n_Orderinfo.SetGetLookup_symbol = CheckOrdInfoNull(newOrdResponse.getSecurityCode()).ToString();
                n_Orderinfo.SetGetExpDate = CheckOrdInfoNull(newOrdResponse.getExpirationDate());
                n_Orderinfo.SetGetStrikePrice = CheckOrdInfoNull(newOrdResponse.getStrikePrice());
                n_Orderinfo.SetGetScripCode = CheckOrdInfoNull(newOrdResponse.getVenueScripCode()).ToString();
                n_Orderinfo.SetGetDiscQty = CheckOrdInfoNull(newOrdResponse.getDiscloseQty());
                n_Orderinfo.SetGetPrice_cond = CheckOrdInfoNull(newOrdResponse.getPriceCondition());
                n_Orderinfo.SetGetProduct_type = CheckOrdInfoNull(newOrdResponse.getProductType());
                n_Orderinfo.SetGetPrice = CheckOrdInfoNull(newOrdResponse.getPrice());
                n_Orderinfo.SetGetQty = CheckOrdInfoNull(newOrdResponse.getQty());
                n_Orderinfo.SetGetTriggerPrice = CheckOrdInfoNull(newOrdResponse.getTriggerPrice());
                n_Orderinfo.SetGetTime_cond = CheckOrdInfoNull(newOrdResponse.getMktPhaseCD());
                n_Orderinfo.SetGetTransID = newOrdResponse.getTransID();
                if (newSmartPlusOrderResponseDTO != null)
                {
                    n_Orderinfo.SetGetProduct_type = CheckOrdInfoNull(newSmartPlusOrderResponseDTO.getProductType()).ToString();
                    n_Orderinfo.SetGetOrdering_client_id = CheckOrdInfoNull(newSmartPlusOrderResponseDTO.getOrderingUserCode()).ToString();
                    n_Orderinfo.SetGetOrdering_User_id = CheckOrdInfoNull(newSmartPlusOrderResponseDTO.getEnteringUserCode()).ToString();
                    n_Orderinfo.SetGetChannel = CheckOrdInfoNull(newSmartPlusOrderResponseDTO.getChannel()).ToString();
                    n_Orderinfo.SetGetSegment = CheckOrdInfoNull(newSmartPlusOrderResponseDTO.getSegment());
                    n_Orderinfo.SetGetExchange = CheckOrdInfoNull(newSmartPlusOrderResponseDTO.getVenueCode()).ToString();

                }

                OrderReplyLog(m_orderType, n_Orderinfo);
            }
            catch
            { }
        }

        public void LogAfterSubInformation1(string m_orderType, OMSMessagingAPI.Messages.Order.response.NewOrderResponseDTO newOrdResponse, OMSMessagingAPI.Messages.Order.Response.MultiLegOrderResponseDTO newMultiLegOrderResponseDTO)
        {
            // Logs a multi-leg reply in the same way as LogAfterSubInformation. When a multi-leg
            // reply is given, it supplies the trans id, custodian, external id, product, users,
            // segment, venue, price condition, channel, TIF date, protection percentage, IOC and
            // currency code.
            try
            {
                OrderInfo n_Orderinfo = new OrderInfo();

                n_Orderinfo.SetGetOrdering_User_id = CheckOrdInfoNull(newOrdResponse.getEnteringUserCode()).ToString();
                n_Orderinfo.SetGetOrdering_client_id = CheckOrdInfoNull(newOrdResponse.getOrderingUserCode()).ToString();
                n_Orderinfo.SetGetExchange = CheckOrdInfoNull(newOrdResponse.getVenueCode()).ToString();
                n_Orderinfo.SetGetSegment = CheckOrdInfoNull(newOrdResponse.getSegment());
                n_Orderinfo.SetGetInstType = CheckOrdInfoNull(newOrdResponse.getInstrumentType()).ToString();
                n_Orderinfo.SetGetLookup_symbol = CheckOrdInfoNull(newOrdResponse.getSecurityCode()).ToString();
                n_Orderinfo.SetGetExpDate = CheckOrdInfoNull(newOrdResponse.getExpirationDate());
                n_Orderinfo.SetGetStrikePrice = CheckOrdInfoNull(newOrdResponse.getStrikePrice());
                n_Orderinfo.SetGetScripCode = CheckOrdInfoNull(newOrdResponse.getVenueScripCode()).ToString();
                n_Orderinfo.SetGetDiscQty = CheckOrdInfoNull(newOrdResponse.getDiscloseQty());
                n_Orderinfo.SetGetPrice_cond = CheckOrdInfoNull(newOrdResponse.getPriceCondition());
                n_Orderinfo.SetGetProduct_type = CheckOrdInfoNull(newOrdResponse.getProductType());
                n_Orderinfo.SetGetPrice = CheckOrdInfoNull(newOrdResponse.getPrice());
                n_Orderinfo.SetGetQty = CheckOrdInfoNull(newOrdResponse.getQty());
                n_Orderinfo.SetGetTriggerPrice = CheckOrdInfoNull(newOrdResponse.getTriggerPrice());
                n_Orderinfo.SetGetTradingSession = CheckOrdInfoNull(newOrdResponse.getMktPhaseCD());
                n_Orderinfo.SetGetTransID = newOrdResponse.getTransID();
                if (newMultiLegOrderResponseDTO != null)
                {
                    n_Orderinfo.SetGetCustodianID = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getCustodianID()).ToString();
                    n_Orderinfo.SetGetExternalTransID = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getExternalTransID()).ToString();
                    n_Orderinfo.SetGetTransID = newMultiLegOrderResponseDTO.getTransID();

                    n_Orderinfo.SetGetProduct_type = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getProductType()).ToString();
                    n_Orderinfo.SetGetOrdering_User_id = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getEnteringUserCode()).ToString();
                    n_Orderinfo.SetGetOrdering_client_id = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getOrderingUserCode()).ToString();
                    n_Orderinfo.SetGetSegment = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getSegment());
                    n_Orderinfo.SetGetExchange = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getVenueCode()).ToString();
                    n_Orderinfo.SetGetPrice_cond = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getPriceCondition());
                    n_Orderinfo.SetGetChannel = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getChannel()).ToString();
                    n_Orderinfo.SetGetTifdate = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getTifDate()).ToString();
                    n_Orderinfo.SetGetProtectionPerc = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getProtectionPercetage()).ToString();
                    n_Orderinfo.SetGetbIOC = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getIoc()).ToString();
                    n_Orderinfo.SetGetCurrencyCode = CheckOrdInfoNull(newMultiLegOrderResponseDTO.getCurrencyCode()).ToString();
                }
                OrderReplyLog(m_orderType, n_Orderinfo);
            }
            catch
            { }
        }

        public void LogAfterModify(string m_orderType, OrderInfo ModifyOrdInfo, OMSMessagingAPI.Messages.Order.response.ModifyOrderResponseDTO modifyOrdResponse)
        {
            // Logs a modify reply, taking the instrument fields from the request OrderInfo and the
            // price, quantities, users and trans id from the reply. Exceptions are swallowed.
            try
            {
                OrderInfo n_OrderInfoString = new OrderInfo();
                n_OrderInfoString.SetGetOrdering_User_id = modifyOrdResponse.getEnteringUserCode();
                n_OrderInfoString.SetGetExchange = ModifyOrdInfo.SetGetExchange;
                n_OrderInfoString.SetGetSegment = ModifyOrdInfo.SetGetSegment;
                n_OrderInfoString.SetGetLookup_symbol = ModifyOrdInfo.SetGetLookup_symbol;
                n_OrderInfoString.SetGetInstType = ModifyOrdInfo.SetGetInstType;
                n_OrderInfoString.SetGetExpDate = ModifyOrdInfo.SetGetExpDate;
                n_OrderInfoString.SetGetStrikePrice = ModifyOrdInfo.SetGetStrikePrice;
                n_OrderInfoString.SetGetCallPut = ModifyOrdInfo.SetGetCallPut;
                n_OrderInfoString.SetGetStyle = ModifyOrdInfo.SetGetStyle;
                n_OrderInfoString.SetGetScripCode = ModifyOrdInfo.SetGetScripCode;
                n_OrderInfoString.SetGetDiscQty = modifyOrdResponse.getDiscloseQty();
                n_OrderInfoString.SetGetPrice_cond = modifyOrdResponse.getPriceCondition();
                n_OrderInfoString.SetGetPrice = modifyOrdResponse.getPrice();
                n_OrderInfoString.SetGetQty = modifyOrdResponse.getQty();
                n_OrderInfoString.SetGetOrdering_client_id = modifyOrdResponse.getOrderingUserCode();
                n_OrderInfoString.SetGetTriggerPrice = modifyOrdResponse.getTriggerPrice();
                n_OrderInfoString.SetGetTransID = modifyOrdResponse.getTransID();

                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, m_orderType + " Message { Trans ID : \"" +
                   n_OrderInfoString.SetGetTransID.ToString() + "\" Login User code : \"" +
                   n_OrderInfoString.SetGetOrdering_User_id.ToString() + "\" Segment = \"" + n_OrderInfoString.SetGetSegment + "\" Exchange =\"" +
                   n_OrderInfoString.SetGetExchange + "\" Symbol =\"" + n_OrderInfoString.SetGetLookup_symbol + "  " + n_OrderInfoString.SetGetInstType + "  " + n_OrderInfoString.SetGetExpDate + "  " +
                n_OrderInfoString.SetGetStrikePrice + "  " + n_OrderInfoString.SetGetCallPut + "  " + n_OrderInfoString.SetGetStyle + "\" Scrip code =" + n_OrderInfoString.SetGetScripCode + " Disc Qty : " + n_OrderInfoString.SetGetDiscQty.ToString() + " Price condition : \"" +
                   n_OrderInfoString.SetGetPrice_cond.ToString() + "\" Price : " + n_OrderInfoString.SetGetPrice.ToString() + " Qty : " +
                   n_OrderInfoString.SetGetQty.ToString() + " Ordering client ID : \"" + n_OrderInfoString.SetGetOrdering_client_id.ToString() + "\" Trigger Price : " +
                   n_OrderInfoString.SetGetTriggerPrice.ToString() + " DNC : " + n_OrderInfoString.SetGetDNC.ToString() +
                   " ClientType : " + n_OrderInfoString.SetGetClient_type.ToString() +
                   " CustodianID : " + (n_OrderInfoString.SetGetCustodianID == null ? "" : n_OrderInfoString.SetGetCustodianID.ToString()) + "}\r\n");
            }
            catch
            { }
        }

        public void LogAfterCancel(string m_orderType, OMSMessagingAPI.Messages.Order.response.CancelOrderResponseDTO CancelOrdResponse)
        {
            // Logs a cancel reply with the users and trans id. The trans id text stays empty when
            // the id is not positive. Exceptions are swallowed.
            try
            {
                string strTransId = "";
                OrderInfo n_OrderInfoString = new OrderInfo();
                n_OrderInfoString.SetGetOrdering_User_id = CancelOrdResponse.getEnteringUserCode();
                n_OrderInfoString.SetGetOrdering_client_id = CancelOrdResponse.getOrderingUserCode();
                n_OrderInfoString.SetGetTransID = CancelOrdResponse.getTransID();
                if (n_OrderInfoString.SetGetTransID > 0)
                {
                    strTransId = " TransID = " + (n_OrderInfoString.SetGetTransID).ToString();
                }

                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, m_orderType +
                " Message { Trans ID : \"" + strTransId + "\" Login User code : \"" +
                n_OrderInfoString.SetGetOrdering_User_id.ToString() + "\" Ordering client ID : \"" + n_OrderInfoString.SetGetOrdering_client_id.ToString()
                + "\"}\r\n");
            }
            catch
            { }
        }

        private object CheckOrdInfoNull(object NewVal)
        {
            // Maps null to an empty string so that the following ToString() calls and assignments
            // have a value; any other value passes through unchanged.
            string strNull = "";

            if (NewVal == null)
            {
                return strNull;
            }
            else
                return NewVal;
        }

        //For Message logging
        public void OrderReplyLog(string strOrdertype, OrderInfo NewOrdInfo)
        {
            // Writes the reply line for an OrderInfo built by the LogAfter methods, with the
            // password shown as ****. Formatting errors are swallowed.
            try
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, strOrdertype + " Message { Trans ID : \"" + NewOrdInfo.SetGetTransID.ToString() + "\" LoginID =\"" + NewOrdInfo.SetGetLogin_id + "\" Client Code =\"" + NewOrdInfo.SetGetOrdering_client_id + "\" Segment = \"" + NewOrdInfo.SetGetSegment + "\" Exchange =\"" + NewOrdInfo.SetGetExchange + "\" Symbol =\"" + NewOrdInfo.SetGetLookup_symbol + " " + NewOrdInfo.SetGetInstType + "  " + NewOrdInfo.SetGetExpDate + "  " +
                NewOrdInfo.SetGetStrikePrice + "  " + NewOrdInfo.SetGetCallPut + "  " + NewOrdInfo.SetGetStyle + "\"   Scrip code =" + NewOrdInfo.SetGetScripCode + "\" Disc Qty =" + NewOrdInfo.SetGetDiscQty.ToString() + "\" Client type =\"" + NewOrdInfo.SetGetClient_type + "\" Buy/Sell =\"" + NewOrdInfo.SetGetBuy_sell.ToString() + "\" IOC =\"" + NewOrdInfo.SetGetbIOC + "\" Product type =\"" + NewOrdInfo.SetGetProduct_type.ToString() + "\" Price condition =\"" + NewOrdInfo.SetGetPrice_cond.ToString() + "\" Price =" + NewOrdInfo.SetGetPrice.ToString() + "\" Qty =" + NewOrdInfo.SetGetQty.ToString() + "\" Trigger Price =" + NewOrdInfo.SetGetTriggerPrice.ToString() + "\" Time Condition =\"" + NewOrdInfo.SetGetTime_cond.ToString() + "\"No Of Legs =\""
                + NewOrdInfo.SetGetNoLegs.ToString() + "\"Currency Code =\"" + NewOrdInfo.SetGetCurrencyCode + "\"Priority Code =\""
                + NewOrdInfo.SetGetPriorityCode.ToString() + "\"Trans ID =\"" + NewOrdInfo.SetGetTransID.ToString() + "\"ProClient =\""
                + NewOrdInfo.SetGetClient_type + "\"Product Type =\"" + NewOrdInfo.SetGetProduct_type.ToString() + "\"Ordering UserCode =\""
                + NewOrdInfo.SetGetOrdering_client_id + "\"EnteringUserCode =\""
                + NewOrdInfo.SetGetOrdering_User_id + "\"Segment =\"" + NewOrdInfo.SetGetSegment.ToString() + "\"Venue Code =\"" + NewOrdInfo.SetGetExchange + "\"Price Condition =\""
                + NewOrdInfo.SetGetPrice_cond.ToString() + "\"MKT Phase CD =\"" + NewOrdInfo.SetGetMFQty.ToString() + "\"Channel =\"" + NewOrdInfo.SetGetChannel.ToString()
                + "\"Tif Date =\"" + NewOrdInfo.SetGetTifdate.ToString() + "\"Protection Percetage =\"" + NewOrdInfo.SetGetProtectionPerc.ToString() + "\"CustodianID =\""
                + NewOrdInfo.SetGetCustodianID + "\""
                + "External TransID =\"" + NewOrdInfo.SetGetExternalTransID + "\"" + "Anywhere Order =\""
                + NewOrdInfo.SetGetAnywhereTrade.ToString()
                + "\"" + "Order SubType =\"" + NewOrdInfo.SetGetOrderSubType.ToString() + "\"" + "Trading Password =\"" + "****" + "\""
                + "Order Type =\"" + NewOrdInfo.SetGetOrder_type.ToString()
                + "\"}\r\n");

            }
            catch
            { }
        }

        //To Post conditional cancel order 
        public void LogAfterConditionalCancel(string m_orderType, OMSMessagingAPI.Messages.Order.Response.ConditionalCancelOrderResponseDTO CancelOrdResponse)
        {
            try
            {

                string strTransId = "";
                OrderInfo n_OrderInfoString = new OrderInfo();
                n_OrderInfoString.SetGetOrdering_User_id = CancelOrdResponse.getEnteringUserCode();
                n_OrderInfoString.SetGetOrdering_client_id = CancelOrdResponse.getOrderingUserCode();
                n_OrderInfoString.SetGetExchange = CancelOrdResponse.getVenueCode();
                strTransId = CancelOrdResponse.getVenueCode();


                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, m_orderType +
                " Message { Venuecode : \"" + strTransId + "\" Login User code : \"" +
                n_OrderInfoString.SetGetOrdering_User_id.ToString() + "\" Ordering client ID : \"" + n_OrderInfoString.SetGetOrdering_client_id.ToString()
                + "\"}\r\n");


            }
            catch
            { }
        }
    }
}

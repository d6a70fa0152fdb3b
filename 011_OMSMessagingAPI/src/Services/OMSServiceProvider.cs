using System;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.AS.Request;
using OMSMessagingAPI.Transport;
using OMSMessagingAPI.Messages.Order.request;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.RMS.Request;
using collections = System.Collections;
using OMSMessagingAPI.Messages.Risk.Request;
using OMSMessagingAPI.Messages.Order.Request;


using OMSMessagingAPI.Messages.AS.Response;
namespace OMSMessagingAPI.Services
{
    /// <summary>
    /// Client facade over a Transporter: every request is sent to a named topic and, except for the
    /// one-touch order, waits for a reply. Create it with getInstance and call init before any
    /// request, because every request reads omsConfig and transporter.
    /// </summary>
    public class OMSServiceProvider : OMSServices
    {
        /// <summary>
        /// Set only by init when a config is given; each request reads its encoding flag and
        /// timeouts from it.
        /// </summary>
        private OMSConfig omsConfig;

        private bool multiThread;

        /// <summary>
        /// Built and initialised by init, and replaceable through setTransporter; init always
        /// builds a new one, so call setTransporter after init if a different transporter is
        /// wanted.
        /// </summary>
        private Transporter transporter;

        private collections.Hashtable properties;

        /// <summary>
        /// Stored by registerListener and handed to the transporter only when subscribeToService or
        /// unsubscribeFromService runs, so register before subscribing.
        /// </summary>
        private OMSMessageListener omsMessageListener;

        /// <summary>
        /// Authentication topic shared by login, logout, changePassword, resetPassword and
        /// UserAcceptance.
        /// </summary>
        private OMSTopic asReqTopic;
        /// <summary>
        /// Built only by a successful login with encoding enabled; until then it is null when
        /// subscribing or unsubscribing.
        /// </summary>
        private OMSTopic feAdmTopic;
        /// <summary>
        /// Named by the session key in the login reply, so it is set only after a successful login
        /// with encoding enabled.
        /// </summary>
        private OMSTopic authTopic;
        private OMSTopic newOrdTopic;
        private OMSTopic modOrdTopic;
        private OMSTopic cnclOrdTopic;
        private OMSTopic rptReqTopic;
        private OMSTopic otrReqTopic;
        private OMSTopic riskReqTopic;
        private OMSTopic eAPIReqTopic;
        private OMSTopic cli_rect_Topic;

        /// <summary>
        /// The online topics below are used only by the overloads that take an onLineRequest flag;
        /// the flag's value is never read, and choosing the overload alone selects these topics.
        /// </summary>
        private OMSTopic onLineOrderTopic;
        private OMSTopic onLineQueryTopic;
        private OMSTopic onGeneralQueryTopic;

        private OMSTopic fixSellSideReqTopic;

        /// <summary>
        /// Its default name matches newOrdTopic, so nested and plain new orders go to the same
        /// topic unless the config names them apart.
        /// </summary>
        private OMSTopic nestedOrdTopic;
        private OMSTopic productConversionTopic;
        private OMSTopic productConversionCancelTopic;
        /// <summary>
        /// The three offline topics share the same default name, so new, modify and cancel offline
        /// requests meet on one topic unless configured separately.
        /// </summary>
        private OMSTopic offlineNewTopic;

        private OMSTopic offlineMfyTopic;

        private OMSTopic offlineCanTopic;

        private OMSTopic rms_Rpt_Req_Topic;
        /// <summary>
        /// Read from the same config getter as newOrdTopic, with the same default, so it always has
        /// the same name as newOrdTopic.
        /// </summary>
        private OMSTopic new_Ord_Topic;
        private OMSTopic gen_Ord_Req_Topic;
       /// <summary>
       /// For Users  Margin Calculatcion And  Alerts Topic Added
       /// </summary>
        private OMSTopic Margin_Req_Topic;
        /// <summary>
        /// Falls back to its own default name, not the general order topic used as
        /// Margin_Req_Topic's default.
        /// </summary>
        private OMSTopic Alert_Topic;

        /// <summary>
        /// Private so that instances come only from getInstance.
        /// </summary>
        private OMSServiceProvider() { }

        /// <summary>
        /// Initialization of OMSProvider service
        /// </summary>
        /// <param name="config">OMSConfig object</param>
        /// <returns>none</returns>		
        public void init(OMSConfig config)
        {

            // Any failure while building the transporter or the topics is rethrown as one "Topic
            // Creation Error" exception, with the cause kept as the inner exception.
            try
            {
                // The transporter is created and initialised only when a config is given; the
                // topic steps below read config on every path.
                if (config != null)
                {

                    omsConfig = config;

                    //Gets the Transporter instance
                    transporter = TransporterFactory.getInstance().getTransporter(omsConfig.getTransporteID());

                    //Initializes the Transporter
                    transporter.init(omsConfig);
                }

                // Each topic below takes its name from the config when the getter returns non-null
                // and otherwise falls back to a fixed default. An empty string is not null, so it
                // is used as given.
                if (config.getAsReqTopic() != null)
                    asReqTopic = new OMSTopic(config.getAsReqTopic());
                else
                    asReqTopic = new OMSTopic("OMS.AS.REQ");

                if (config.getNewOrdTopic() != null)
                    newOrdTopic = new OMSTopic(config.getNewOrdTopic());
                else
                    newOrdTopic = new OMSTopic("OMS.ORD.NEW");


                if (config.getModOrdTopic() != null)
                    modOrdTopic = new OMSTopic(config.getModOrdTopic());
                else
                    modOrdTopic = new OMSTopic("OMS.ORD.MOD");


                if (config.getCancelOrdTopic() != null)
                    cnclOrdTopic = new OMSTopic(config.getCancelOrdTopic());
                else
                    cnclOrdTopic = new OMSTopic("OMS.ORD.CNCL");


                if (config.getReportReqTopic() != null)
                    rptReqTopic = new OMSTopic(config.getReportReqTopic());
                else
                    rptReqTopic = new OMSTopic("OMS.RPT.REQ");


                if (config.getOtrReqTopic() != null)
                    otrReqTopic = new OMSTopic(config.getOtrReqTopic());
                else
                    otrReqTopic = new OMSTopic("OMS.OTO.ORD.REQ");

                if (config.getRiskReqTopic() != null)
                    riskReqTopic = new OMSTopic(config.getRiskReqTopic());
                else
                    riskReqTopic = new OMSTopic("OMS.RSK.REQ");

                if (config.getEAPIReqTopic() != null)
                    eAPIReqTopic = new OMSTopic(config.getEAPIReqTopic());
                else
                    eAPIReqTopic = new OMSTopic("OMS.ADMIN.TADAWUL.REQ");

                if (config.getCliRectTopic() != null)
                    cli_rect_Topic = new OMSTopic(config.getCliRectTopic());
                else
                    cli_rect_Topic = new OMSTopic("OMS.RECT.REQ");

                if (config.getOnLineOrderTopic() != null)
                    onLineOrderTopic = new OMSTopic(config.getOnLineOrderTopic());
                else
                    onLineOrderTopic = new OMSTopic("GP.ORDERS");


                if (config.getOnLineQueryTopic() != null)
                    onLineQueryTopic = new OMSTopic(config.getOnLineQueryTopic());
                else
                    onLineQueryTopic = new OMSTopic("GP.QUERIES");

                if (config.getOnGeneralQueryTopic() != null)
                    onGeneralQueryTopic = new OMSTopic(config.getOnGeneralQueryTopic());
                else
                    onGeneralQueryTopic = new OMSTopic("GP.GENERAL.QUERIES");

                // Same default as newOrdTopic, OMS.ORD.NEW.
                if (config.getNestedOrdTopic() != null)
                    nestedOrdTopic = new OMSTopic(config.getNestedOrdTopic());
                else
                    nestedOrdTopic = new OMSTopic("OMS.ORD.NEW");

                if (config.getProductConversionTopic() != null)
                    productConversionTopic = new OMSTopic(config.getProductConversionTopic());
                else
                    productConversionTopic = new OMSTopic("OMS.PRODCONV.REQ");

                // Same default as productConversionTopic, so conversions and their cancellations
                // share one topic unless the config separates them.
                if (config.getProductConversionCancelTopic() != null)
                    productConversionCancelTopic = new OMSTopic(config.getProductConversionCancelTopic());
                else
                    productConversionCancelTopic = new OMSTopic("OMS.PRODCONV.REQ");

                if (config.getNewOfflineOrdTopic() != null)
                    offlineNewTopic = new OMSTopic(config.getNewOfflineOrdTopic());
                else
                    offlineNewTopic = new OMSTopic("OMS.ORD.OFFLINE");

                if (config.getMfyOfflineOrdTopic() != null)
                    offlineMfyTopic = new OMSTopic(config.getMfyOfflineOrdTopic());
                else
                    offlineMfyTopic = new OMSTopic("OMS.ORD.OFFLINE");

                if (config.getCanOfflineOrdTopic() != null)
                    offlineCanTopic = new OMSTopic(config.getCanOfflineOrdTopic());
                else
                    offlineCanTopic = new OMSTopic("OMS.ORD.OFFLINE");

                if (config.getRmsRptReqTopic() != null)
                    rms_Rpt_Req_Topic = new OMSTopic(config.getRmsRptReqTopic());
                else
                    rms_Rpt_Req_Topic = new OMSTopic("RMS.RPT.REQ");

                // Repeats the newOrdTopic lookup, so this topic and newOrdTopic always carry the
                // same name.
                if (config.getNewOrdTopic() != null)
                    new_Ord_Topic = new OMSTopic(config.getNewOrdTopic());
                else
                    new_Ord_Topic = new OMSTopic("OMS.ORD.NEW");

                if (config.getGenOrdReqTopic() != null)
                    gen_Ord_Req_Topic = new OMSTopic(config.getGenOrdReqTopic());
                else
                    gen_Ord_Req_Topic = new OMSTopic("OMS.ORD.GENERAL");


                // Defaults to the general order topic, the same name as gen_Ord_Req_Topic, unless
                // the config names a margin topic.
                if (config.getMarginReqTopic() != null)
                    Margin_Req_Topic = new OMSTopic(config.getMarginReqTopic());
                else
                    Margin_Req_Topic = new OMSTopic("OMS.ORD.GENERAL");

                if (config.getAlertReqTopic() != null)
                    Alert_Topic = new OMSTopic(config.getAlertReqTopic());
                else
                    Alert_Topic = new OMSTopic("OMS.ALERT.REQ");



            }

            catch (Exception e)
            {
                // Wrapping keeps the original exception as InnerException; callers that need the
                // real cause must read it there.
                throw new Exception("Topic Creation Error", e);
            }
        }


        /// <summary>
        /// Sends a "UserLogon" message to the OMS asking it to start a new session
        /// for this account. Returns an response message. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <returns> response (successful or otherwise) or null if the API session could he established</returns>		
        public OMSDTO login(AuthenticationRequestDTO authReqDTO)
        {
            // Validation runs before anything is sent, so an invalid request never reaches the
            // transport.
            authReqDTO.validate();

            // Only with encoding enabled is the reply cast and used to build the session topics;
            // otherwise the reply is returned untouched and no subscription topics are set.
            if (omsConfig.isEncoding())
            {
                // The cast assumes the reply on the authentication topic is an
                // AuthenticationResponseDTO; any other reply type throws an InvalidCastException
                // here.
                AuthenticationResponseDTO authResDTO = (AuthenticationResponseDTO)transporter.requestReply(asReqTopic, authReqDTO, omsConfig.getTimeOut());
                // Error code 0 marks a successful logon; on any other code the session topics keep
                // their earlier values, which are null on the first login.
                if (authResDTO.getDTOHeader().getErrorCode() == 0)
                {
                    if (omsConfig.getFeAdminTopic() != null)
                        feAdmTopic = new OMSTopic(authResDTO, omsConfig.getFeAdminTopic());
                    else
                        feAdmTopic = new OMSTopic(authResDTO, "OMS.FE.UPD");
                               
                    // Named by the session key alone, giving each session its own topic for
                    // updates.
                    authTopic = new OMSTopic(authResDTO.getDTOHeader().getSessionKey());
                }
                // Returned whatever its error code, so callers must check the header to see
                // whether the logon succeeded.
                return authResDTO;
            }
            else
                return transporter.requestReply(asReqTopic, authReqDTO, omsConfig.getTimeOut());
        }



     
        /// <summary>
        /// Sends a "UserLogoff" message to the OMS requests a termination of the session
        ///  for this account specified in the message.
        ///  Throws an exception on the event of timeout
        /// </summary>
        /// <returns> response (successful or otherwise) or null if the API session could he closed</returns>		
        public OMSDTO logout(LogoutRequestDTO logoutReqDTO)
        {
            // The same authentication topic used for login handles logout; the session topics are
            // not cleared here, so call unsubscribeFromService first if needed.
            logoutReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(asReqTopic, logoutReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(asReqTopic, logoutReqDTO, omsConfig.getTimeOut());


        }


        /// <summary>
        /// Sends a "Order" message to the OMS requests placement of a new order.
        /// Returns a response message. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="newOrdReqDTO">DTO object for placing the new order</param>
        /// <returns> response (successful or otherwise) or null if the order could not be placed</returns>		
        public OMSDTO placeOrder(NewOrderDTO newOrdReqDTO)
        {
            newOrdReqDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(newOrdTopic, newOrdReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(newOrdTopic, newOrdReqDTO, omsConfig.getTimeOut());


        }
        /// <summary>
        /// Sent without a validate call, so the request goes out as the caller built it.
        /// </summary>
        public OMSDTO placeNestedOrder(NestedRequestDTO nestedOrdReqDTO)
        {

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(nestedOrdTopic, nestedOrdReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(nestedOrdTopic, nestedOrdReqDTO, omsConfig.getTimeOut());


        }

        /// <summary>
        /// Sent without a validate call; replies are waited for using the normal timeout.
        /// </summary>
        public OMSDTO ConvertProductType(ProductTypeConversionRequestDTO PTypeConversionRqstDTO)
        {

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(productConversionTopic, PTypeConversionRqstDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(productConversionTopic, PTypeConversionRqstDTO, omsConfig.getTimeOut());


        }

        /// <summary>
        /// Uses productConversionCancelTopic, which has the same default name as the conversion
        /// topic.
        /// </summary>
        public OMSDTO CancelProductTypeConversion(ProductTypeConversionCancelRequestDTO PTypeConversionCancelRqstDTO)
        {

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(productConversionCancelTopic, PTypeConversionCancelRqstDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(productConversionCancelTopic, PTypeConversionCancelRqstDTO, omsConfig.getTimeOut());


        }







        /// <summary>
        /// Sends a "Order" message to the OMS requests placement of a new order.
        /// Returns a response message. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="newOrdReqDTO">DTO object for placing the new order</param>
        /// <returns> response (successful or otherwise) or null if the order could not be placed</returns>		
        public OMSDTO placeOrder(NewOrderDTO newOrdReqDTO, Boolean onLineRequest)
        {
            newOrdReqDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onLineOrderTopic, newOrdReqDTO, omsConfig.getTimeOut());


            }

            else
                return transporter.requestReply(onLineOrderTopic, newOrdReqDTO, omsConfig.getTimeOut());


        }

        /// <summary>
        /// Sends a "Order" message to the OMS requests modification of an existing order.
        /// Returns a response message. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="mfyOrdDTO">DTO object requesting modification</param>
        /// <returns> response (successful or otherwise) or null if the order could not be modified</returns>		
        public OMSDTO modifyOrder(ModifyOrderDTO mfyOrdDTO)
        {
            mfyOrdDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(modOrdTopic, mfyOrdDTO, omsConfig.getTimeOut());
            }

            else
                return transporter.requestReply(modOrdTopic, mfyOrdDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// The Boolean is not read; this overload always sends to the online order topic.
        /// </summary>
        public OMSDTO modifyOrder(ModifyOrderDTO mfyOrdDTO, Boolean onLineRequest)
        {
            mfyOrdDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onLineOrderTopic, mfyOrdDTO, omsConfig.getTimeOut());
            }

            else
                return transporter.requestReply(onLineOrderTopic, mfyOrdDTO, omsConfig.getTimeOut());
        }



        /// <summary>
        /// Sends a "Order" message to the OMS requests cancellation of an existing order.
        /// Returns a response message.  Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="canOrdDTO">DTO object for cancel the specified order</param>
        /// <returns> response (successful or otherwise) or null if the order could not be cancelled</returns>		
        public OMSDTO cancelOrder(CancelOrderDTO canOrdDTO)
        {
            canOrdDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(cnclOrdTopic, canOrdDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(cnclOrdTopic, canOrdDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// The Boolean is not read; this overload always sends to the online order topic.
        /// </summary>
        public OMSDTO cancelOrder(CancelOrderDTO canOrdDTO, Boolean onLineRequest)
        {
            canOrdDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onLineOrderTopic, canOrdDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(onLineOrderTopic, canOrdDTO, omsConfig.getTimeOut());
        }


        /// <summary>
        /// Sends a "OTOOrder" message to the OMS requesting placement of a one touch order.
        /// Returns no immediate response. The message is only sent when encoding is enabled.
        /// </summary>
        /// <param name="otrOrdDTO">DTO request for placing new order with OK/Fail</param>		
        public void placeOneTouchOrder(OneTouchRequestDTO otrOrdDTO)
        {
            // Validation runs on both paths, but the message is sent only with encoding enabled;
            // with encoding off the call does nothing and reports nothing.
            otrOrdDTO.validate();
            if (omsConfig.isEncoding())
            {
                // A one-way send: no reply is awaited, so no timeout applies and success or
                // failure is not reported back.
                transporter.request(otrReqTopic, otrOrdDTO);

            }
        }


        /// <summary>
        /// Returns a response message to confirm password change. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="cpReqDTO">user account password details and new password</param>
        /// <returns> response (successful or otherwise) or null if the password could not be changed</returns>		
        public OMSDTO changePassword(ChangePasswordRequestDTO cpReqDTO)
        {
            cpReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(asReqTopic, cpReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(asReqTopic, cpReqDTO, omsConfig.getTimeOut());
        }




        /// <summary>
        /// Returns a response message to confirm a requested password reset. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="rpReqDTO">user account to be reset</param>
        /// <returns> response (successful or otherwise) or null if the password could not be reset</returns>		
        public OMSDTO resetPassword(ResetPasswordRequestDTO rpReqDTO)
        {
            rpReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(asReqTopic, rpReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(asReqTopic, rpReqDTO, omsConfig.getTimeOut());
        }


        /// <summary>
        /// Returns a response message to confirm a requested order book. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="rptReqDTO">user account details</param>
        /// <returns> response (successful or otherwise) or null 
        /// if the order book could not be retrieved</returns>		
        public OMSDTO getOrderBook(OrderBookRequest rptReqDTO)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                // Report queries wait using getRptTimeOut, not the order timeout, which allows
                // replies that take longer to build.
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// The Boolean is not read; this overload sends to the online query topic using the report
        /// timeout.
        /// </summary>
        public OMSDTO getOrderBook(OrderBookRequest rptReqDTO, Boolean onLineRequest)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onLineQueryTopic, rptReqDTO, omsConfig.getRptTimeOut());
            }
            else
                return transporter.requestReply(onLineQueryTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// Returns a response message to confirm a request for details of an order. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="rptReqDTO">user account details</param>
        /// <returns> response (successful or otherwise) or null 
        /// if the order details could not be retrieved</returns>		
        public OMSDTO getOrderDetails(OrderDetailsRequest rptReqDTO)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// The Boolean is not read; this overload always sends to the online query topic.
        /// </summary>
        public OMSDTO getOrderDetails(OrderDetailsRequest rptReqDTO, Boolean onLineRequest)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onLineQueryTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(onLineQueryTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }



        /// <summary>
        /// Returns a response message to confirm a request for a trade summary. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="rptReqDTO">user account details</param>
        /// <returns> response (successful or otherwise) or null 
        /// if the trade summary could not be retrieved</returns>		
        public OMSDTO getTradeSummary(TradeSummaryRequest rptReqDTO)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// The Boolean is not read; this overload always sends to the online query topic.
        /// </summary>
        public OMSDTO getTradeSummary(TradeSummaryRequest rptReqDTO, Boolean onLineRequest)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onLineQueryTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(onLineQueryTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }



        /// <summary>
        /// Returns a response message to confirm a request for the logged-on user's 
        /// positions. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="rptReqDTO">user account details</param>
        /// <returns> response (successful or otherwise) or null 
        /// if the positions could not be retrieved</returns>		
        public OMSDTO getUserPosition(UserPositionRequest rptReqDTO)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// The Boolean is not read; this overload always sends to the online query topic.
        /// </summary>
        public OMSDTO getUserPosition(UserPositionRequest rptReqDTO, Boolean onLineRequest)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onLineQueryTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(onLineQueryTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }



        /// <summary>
        /// Returns a response message to confirm a request for the logged-on user's 
        /// clients. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="rptReqDTO">user account details</param>
        /// <returns> response (successful or otherwise) or null 
        /// if the user's clients could not be retrieved</returns>		
        public OMSDTO getDealerClients(DealerClientsRequest rptReqDTO)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }




        /// <summary>
        /// Returns a response message to confirm a request for the volume of trades for the
        /// logged-on user. Throws an exception on the
        ///  event of timeout
        /// </summary>
        /// <param name="rptReqDTO">user account details</param>
        /// <returns> response (successful or otherwise) or null 
        /// if the trade volume could not be calculated</returns>		
        public OMSDTO getDealerVolume(DealerVolumeRequest rptReqDTO)
        {
            rptReqDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }


        /// <summary>
        /// Returns a response message to confirm a request for OMS messages. Throws an 
        /// exception on the event of timeout
        /// </summary>
        /// <param name="rptReqDTO">user account details</param>
        /// <returns> response (successful or otherwise) or null 
        /// if the OMS messages could not be retrieved</returns>		
        public OMSDTO getOMSMessages(OmsMessagesReguest rptReqDTO)
        {
            rptReqDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }





        /// <summary>
        /// Returns a response message to confirm a request for the user profile. Throws an 
        /// exception on the event of timeout
        /// </summary>
        /// <param name="rptReqDTO">user account details</param>
        /// <returns> response (successful or otherwise) or null 
        /// if the user profile could not be retrieved</returns>		
        public OMSDTO getUserProfile(UserProfileRequest rptReqDTO)
        {
            rptReqDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// Returns a response message from OMS containing the specified security's 
        /// information. Throws an exception on the event of timeout
        /// </summary>
        /// <param name="rptReqDTO">security details</param>
        /// <returns> message containing details of the security (successful or otherwise) 
        /// or null if the security details cannot be retrieved</returns>		
        public OMSDTO getSecurityInfo(SecurityInfoRequest rptReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// Sent without a validate call, using the report topic and report timeout.
        /// </summary>
        public OMSDTO FindUser(FindUserRequest rptReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        public OMSDTO CorpTerminalOrders(CorpTerminalOrderRequest rptReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// Status queries go to the report topic with the report timeout.
        /// </summary>
        public OMSDTO CreditStatusRequest(CRStatusRequest crStReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, crStReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, crStReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// Credit requests go to the risk topic with the normal timeout, while CreditStatusRequest
        /// uses the report topic.
        /// </summary>
        public OMSDTO CreditRequest(CRRequestDTO crReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(riskReqTopic, crReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(riskReqTopic, crReqDTO, omsConfig.getTimeOut());
        }

        public OMSDTO ClientRectification(ClientRectificationRequestDTO clTpChngReqDTO)
        {
            // The only client-rectification request that validates before sending; the summary
            // query below sends as given.
            clTpChngReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(cli_rect_Topic, clTpChngReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(cli_rect_Topic, clTpChngReqDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Sent to the risk topic without a validate call; its status query goes to the report
        /// topic.
        /// </summary>
        public OMSDTO ChangeClientType(CLTypeChangeRequestDTO clTypReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(riskReqTopic, clTypReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(riskReqTopic, clTypReqDTO, omsConfig.getTimeOut());
        }

        public OMSDTO ClientTypeStatusRequest(CLTypeStatusRequest cLStReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, cLStReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, cLStReqDTO, omsConfig.getRptTimeOut());
        }

        public OMSDTO ClientRectificationSummary(ClientRectificationSummaryRequest cLRectReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, cLRectReqDTO, omsConfig.getRptTimeOut());
            }
            else
                return transporter.requestReply(rptReqTopic, cLRectReqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// Sent to the online query topic with the report timeout and without a validate call.
        /// </summary>
        public OMSDTO ConvertToDelivery(ConvertToDeliveryRequest convToDelReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onLineQueryTopic, convToDelReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(onLineQueryTopic, convToDelReqDTO, omsConfig.getRptTimeOut());
        }
        public OMSDTO GeneralReport(GeneralMessageRequest generalMsgreqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(onGeneralQueryTopic, generalMsgreqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(onGeneralQueryTopic, generalMsgreqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// The caller chooses the topic; passing null hands a null topic to the transport.
        /// </summary>
        public OMSDTO GeneralReport(GeneralMessageRequest generalMsgreqDTO, OMSTopic omsTopic)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(omsTopic, generalMsgreqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(omsTopic, generalMsgreqDTO, omsConfig.getRptTimeOut());
        }

        /// <summary>
        /// Registers a caller with OMS to receive asynchronous messages from OMS.
        /// The caller can subscribe to receive messages from all FEs or from a particular FE instance. 
        /// The messages streamed to the caller will notify of feed updates and authentication
        /// and authorisation changes. Whether the caller has subscribed by FE or subscibed to all FEs,
        /// the caller will receive all relevant feed updates and authentication and authorisation 
        /// updates, by either FE or otherwise.		 
        /// </summary>
        /// <returns> None
        /// </returns>		
        public void registerListener(OMSMessageListener omsMessageListener)
        {
            // Replaces any earlier listener; it takes effect at the next subscribeToService, not
            // on a subscription already made.
            this.omsMessageListener = omsMessageListener;
        }

        /// <summary>
        /// Initiates the process for the API to subscribe for receipt of updates
        /// published by OMS, with the updates to indicate the FE instance, which 
        /// is maintaining the user account session.		
        /// </summary>
        /// <returns> the result of the subscription
        /// </returns>		
        public int subscribeToService()
        {
            // Depends on a successful encoded login having set feAdmTopic and authTopic; the
            // listener used is whichever was last registered.
            return transporter.subscribe(feAdmTopic, authTopic, omsMessageListener);
        }

        /// <summary>
        /// Initiates the process for the API to unsubscribe for receipt of updates
        /// published by OMS, with the updates to indicate the FE instance, which 
        /// is maintaining the user account session.		
        /// </summary>
        /// <returns> the result of the unsubscription
        /// </returns>		
        public int unsubscribeFromService()
        {

            // Only feAdmTopic is passed here; the session topic used when subscribing is not.
            return transporter.unSubscribe(feAdmTopic, omsMessageListener);
        }



        /// <summary>
        /// Returns the transport layer mechanism being used to perform message exchanges with OMS.
        /// </summary>
        /// <returns> the <code>Transporter</code> to indicate transport mechanism</returns>
        public Transporter getTransporter()
        {
            return transporter;
        }

        /// <summary>
        /// Sets the transport layer mechanism being used to perform message exchanges with OMS.
        /// </summary>
        /// <param name="transporter">the <code>Transporter</code> to use</param>
        public void setTransporter(Transporter transporter)
        {
            // Replaces the transporter used by every later request; a later init builds a new one
            // and overwrites this.
            this.transporter = transporter;
        }

        /// <summary>
        /// Sends a "Order" message to the OMS requests placement of a new offline order.
        /// Returns a response message. Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="newOfflineDTO">DTO object for placing the new order</param>
        /// <returns> response (successful or otherwise) or null if the order could not be placed</returns>		
        public OMSDTO placeOfflineNewOrder(NewOrderDTO newOfflineDTO)
        {
            // Offline orders use the offline topic with the normal order timeout.
            newOfflineDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(offlineNewTopic, newOfflineDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(offlineNewTopic, newOfflineDTO, omsConfig.getTimeOut());


        }

        public OMSDTO modifyOfflineOrder(ModifyOrderDTO modOfflineDTO)
        {
            modOfflineDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(offlineMfyTopic, modOfflineDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(offlineMfyTopic, modOfflineDTO, omsConfig.getTimeOut());
        }


        /// <summary>
        /// Sends a "Order" message to the OMS requests cancellation of an existing offline order.
        /// Returns a response message.  Throws an exception on the
        /// event of timeout
        /// </summary>
        /// <param name="canOfflineDTO">DTO object for cancel the specified order</param>
        /// <returns> response (successful or otherwise) or null if the order could not be cancelled</returns>		
        public OMSDTO cancelOfflineOrder(CancelOrderDTO canOfflineDTO)
        {
            canOfflineDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(offlineCanTopic, canOfflineDTO, omsConfig.getTimeOut());
            }
            else
                return transporter.requestReply(offlineCanTopic, canOfflineDTO, omsConfig.getTimeOut());
        }

        public OMSDTO getRMSClientMTM(MTMRequestDTO reportRequestDTO)
        {

            // Message type, bean name and method number are set on the caller's object before
            // validate, so validation sees them and any values the caller set are overwritten.
            reportRequestDTO.getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_CLIENT_MTM_REQUEST));
            reportRequestDTO.setBeanName("ReportBean");
            // Each RMS report has its own fixed method number: 31 here, 32 for portfolio, 40 for
            // margin violation, 42 for segment portfolio, 46 for security exposure and 48 for
            // assignment value.
            reportRequestDTO.setMethodName(31);
            // Validation comes after the header is filled in, so it checks the values set above,
            // not the caller's originals.
            reportRequestDTO.validate();
            if (omsConfig.isEncoding())
            {
                // RMS reports wait using the normal timeout, not the report timeout.
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, omsConfig.getTimeOut());
            }
            else
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, omsConfig.getTimeOut());
        }

        public OMSDTO getRMSClientPortfolio(PortfolioRequestDTO portfolioReportRequestDTO)
        {
            portfolioReportRequestDTO.getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_PORTFOLIO_REQUEST));
            portfolioReportRequestDTO.setBeanName("ReportBean");
            portfolioReportRequestDTO.setMethodName(32);

            portfolioReportRequestDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rms_Rpt_Req_Topic, portfolioReportRequestDTO, omsConfig.getTimeOut());
            }
            else
                return transporter.requestReply(rms_Rpt_Req_Topic, portfolioReportRequestDTO, omsConfig.getTimeOut());
        }

        public OMSDTO getRMSMarginViolationRequestDTO(MarginViolationRequestDTO reportRequestDTO)
        {
            reportRequestDTO.getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_MARGIN_VIOLATION_REQUEST));
            reportRequestDTO.setBeanName("ReportBean");
            reportRequestDTO.setMethodName(40);
            reportRequestDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, omsConfig.getTimeOut());
            }
            else
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Same request type as getOrderBook, but sent to the RMS report topic with the report
        /// timeout.
        /// </summary>
        public OMSDTO getRMSOrderBook(OrderBookRequest rptReqDTO)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rms_Rpt_Req_Topic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rms_Rpt_Req_Topic, rptReqDTO, omsConfig.getRptTimeOut());
        }

        public OMSDTO getRMSOrderDetails(OrderDetailsRequest rptReqDTO)
        {
            rptReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rms_Rpt_Req_Topic, rptReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rms_Rpt_Req_Topic, rptReqDTO, omsConfig.getRptTimeOut());
        }


        /// <summary>
        /// Header fields are set as in the other RMS reports, but no validate call follows before
        /// sending.
        /// </summary>
        public OMSDTO getRMSSegmtwisePortfolioRequestDTO(SegmtwisePortfolioRequestDTO reportRequestDTO)
        {
            reportRequestDTO.getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_SEGMT_PORTFOLIO_REQUEST));
            reportRequestDTO.setBeanName("ReportBean");
            reportRequestDTO.setMethodName(42);

            if (omsConfig.isEncoding())
            {
                // The wait is a fixed 120 passed to the transport and not read from the config, so
                // changing the configured timeouts does not affect this request.
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, 120);
            }
            else
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, 120);
        }


        /// <summary>
        /// Header fields are set but no validate call follows; it uses the normal timeout.
        /// </summary>
        public OMSDTO getSecurityExposureRequestDTO(SecurityExposureRequestDTO reportRequestDTO)
        {
            reportRequestDTO.getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_SECURITYEXPOSURE_REQUEST));
            reportRequestDTO.setBeanName("ReportBean");
            reportRequestDTO.setMethodName(46);
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, omsConfig.getTimeOut());
            }
            else
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, omsConfig.getTimeOut());
        }

        public OMSDTO getAssignmentValueRequestDTO(AssignmentValueRequestDTO reportRequestDTO)
        {
            reportRequestDTO.getDTOHeader().setMessageType(MessageTypes.getMessageType(MessageType.RMS_ASSIGNMENTVALUE_REQUEST));
            reportRequestDTO.setBeanName("ReportBean");
            reportRequestDTO.setMethodName(48);
            reportRequestDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, omsConfig.getTimeOut());
            }
            else
                return transporter.requestReply(rms_Rpt_Req_Topic, reportRequestDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Sent to new_Ord_Topic, which always has the same name as newOrdTopic.
        /// </summary>
        public OMSDTO placeSmartPlusOrder(SmartPlusOrderRequestDTO smartPlusOrderRequestDTO)
        {

            smartPlusOrderRequestDTO.validate();

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(new_Ord_Topic, smartPlusOrderRequestDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(new_Ord_Topic, smartPlusOrderRequestDTO, omsConfig.getTimeOut());
        }

        public OMSDTO UserAcceptance(UserAcceptanceRequestDTO userAcceptanceRequestDTO)
        {
            userAcceptanceRequestDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(asReqTopic, userAcceptanceRequestDTO, omsConfig.getTimeOut());
            }
            else
                return transporter.requestReply(asReqTopic, userAcceptanceRequestDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Sent without a validate call to the report topic with the report timeout.
        /// </summary>
        public OMSDTO oMSGeneralReportRequestDTO(OMSGeneralReportRequestDTO GeneralReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(rptReqTopic, GeneralReqDTO, omsConfig.getRptTimeOut());

            }
            else
                return transporter.requestReply(rptReqTopic, GeneralReqDTO, omsConfig.getRptTimeOut());
        }

        public bool GetConnectionStatus()
        {
            return transporter != null && transporter.isConnected();
        }

        /// <summary>
        /// A square-off of a client's position is placed as a new order; the OMS answers with a
        /// NewOrderResponseDTO.
        /// </summary>
        public OMSDTO placeSquareoffOrder(SquareOffRequestDTO squareOffRequestDTO)
        {
            return transporter.requestReply(newOrdTopic, squareOffRequestDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Exercise and other position maintenance requests use the general order topic, like
        /// square-off requests.
        /// </summary>
        public OMSDTO placePositionMaintenanceRequest(PositionMaintenanceReqDTO positionMaintenanceReqDTO)
        {
            return transporter.requestReply(gen_Ord_Req_Topic, positionMaintenanceReqDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Conditional cancellation is an order request and goes to the new order topic, like
        /// multi-leg orders.
        /// </summary>
        public OMSDTO placeConditionalCancelOrders(ConditionalCancelOrderRequestDTO conditionalCancelOrderRequestDTO)
        {
            return transporter.requestReply(newOrdTopic, conditionalCancelOrderRequestDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Goes to the same new-order topic as placeOrder, but without a validate call.
        /// </summary>
        public OMSDTO placeMultiLegOrder(MultiLegOrderRequestDTO MultiLegOrderRequestDTO)
        {

            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(newOrdTopic, MultiLegOrderRequestDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(newOrdTopic, MultiLegOrderRequestDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Square-off requests use the general order topic.
        /// </summary>
        public OMSDTO placeSquareOffRequest(SquareOffReqDTO SquareOffReqDTO)
        {
            SquareOffReqDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(gen_Ord_Req_Topic, SquareOffReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(gen_Ord_Req_Topic, SquareOffReqDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Uses Margin_Req_Topic, which defaults to the same name as the general order topic.
        /// </summary>
        public OMSDTO GetUserMargin(MarginCalculateRequestDTO MarginCalculateRequestDTO)
        {
            MarginCalculateRequestDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(Margin_Req_Topic, MarginCalculateRequestDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(Margin_Req_Topic, MarginCalculateRequestDTO, omsConfig.getTimeOut());
        }

        public OMSDTO AlertRequest(AlertRequestDTO AlertRequestDTO)
        {
            AlertRequestDTO.validate();
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(Alert_Topic, AlertRequestDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(Alert_Topic, AlertRequestDTO, omsConfig.getTimeOut());
        }

        /// <summary>
        /// Sent to the risk topic without a validate call.
        /// </summary>
        public OMSDTO ShareRequest(ShareRequestDTO srReqDTO)
        {
            if (omsConfig.isEncoding())
            {
                return transporter.requestReply(riskReqTopic, srReqDTO, omsConfig.getTimeOut());

            }
            else
                return transporter.requestReply(riskReqTopic, srReqDTO, omsConfig.getTimeOut());
        }



        /// <summary>
        /// DTO object to be used by factory class
        /// </summary>
        /// <returns> OMSServiceProvider object
        /// </returns>
        public static OMSServiceProvider getInstance()
        {
            // Returns a new, uninitialised instance on every call, not a shared one; each instance
            // needs its own init and login.
            return new OMSServiceProvider();
        }





    }
}

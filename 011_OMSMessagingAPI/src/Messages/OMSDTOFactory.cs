using OMSMessagingAPI.Messages.AS.Request;
using OMSMessagingAPI.Messages.AS.Response;
using OMSMessagingAPI.Messages.Order.request;
using OMSMessagingAPI.Messages.Order.response;
using OMSMessagingAPI.Messages.Order.Request;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.RMS.Request;
using OMSMessagingAPI.Messages.Risk.Request;
using OMSMessagingAPI.Messages.Risk.Response;

namespace OMSMessagingAPI.Messages
{
    /// <summary>
    /// This is a factory class for OMS DTOs and it is based on singleton pattern
    /// </summary>
    public class OMSDTOFactory
    {

        /// <summary>
        /// Created eagerly by the static initializer, so the single instance exists before any
        /// caller runs and needs no locking.
        /// </summary>
        private static OMSDTOFactory dTOFactory = new OMSDTOFactory();

        /// <summary>
        /// Construct this only once
        /// </summary>
        private OMSDTOFactory()
        {
        }

        /// <summary>
        /// Gets single instance of OMSDTOFactory
        /// </summary>
        /// <returns> instance of OMSDTOFactory </returns>
        public static OMSDTOFactory getInstance()
        {
            // Always returns the same instance. The factory holds no state of its own, so sharing
            // it across threads is fine.
            return dTOFactory;
        }

        /**
         * This method return NewOrderDTO object.
         *@return
         */

        public NewOrderDTO getNewOrderDTO()
        {
            // Each call builds a fresh object, so callers never share header or field state. The
            // same holds for every getter below.
            NewOrderDTO newOrderDTO = new NewOrderDTO();
            return newOrderDTO;
        }

        /**
          * This method return ModifyOrderDTO object.
          * @return
          */

        public ModifyOrderDTO getModifyOrderDTO()
        {
            // A new object per call; setting fields on one modify request never affects another.
            ModifyOrderDTO modifyOrderDTO = new ModifyOrderDTO();
            return modifyOrderDTO;
        }

        /**
         * This method return CancelOrderDTO object.
         * @return
         */

        public CancelOrderDTO getCancelOrderDTO()
        {
            // A new object per call, so two cancel requests built in sequence stay independent.
            CancelOrderDTO cancelOrderDTO = new CancelOrderDTO();
            return cancelOrderDTO;
        }

        /// <summary>
        /// This getter follows the same rule as the rest: a new object on every call.
        /// </summary>
        public OneTouchRequestDTO getOneTouchRequestDTO()
        {
            OneTouchRequestDTO oneTouchRequestDTO = new OneTouchRequestDTO();
            return oneTouchRequestDTO;
        }

        /**
                  * This method return NewOrderResponseDTO object.
                  * @return
                  */
        public NewOrderResponseDTO getNewOrderResponseDTO()
        {
            // Response objects are also new per call, ready to be filled from an incoming message.
            NewOrderResponseDTO newOrderResponseDTO = new NewOrderResponseDTO();
            return newOrderResponseDTO;
        }

        /**
         * This method return ModifyOrderResponseDTO object.
         * @return
         */
        public ModifyOrderResponseDTO getModifyOrderResponseDTO()
        {
            ModifyOrderResponseDTO modifyOrderResponseDTO = new ModifyOrderResponseDTO();
            return modifyOrderResponseDTO;
        }

        /**
         * This method return CancelOrderResponseDTO object.
         * @return
         */
        public CancelOrderResponseDTO getCancelOrderResponseDTO()
        {
            // Any defaults, such as the header, come from this type's own constructor and not from
            // the factory.
            CancelOrderResponseDTO cancelOrderResponseDTO = new CancelOrderResponseDTO();
            return cancelOrderResponseDTO;
        }

        /**
         * This method return AuthenticationRequestDTO object.
         * @return
         */

        public AuthenticationRequestDTO getAuthenticationRequestDTO()
        {
            // Sign-in requests are never cached, so credentials set on one object do not carry
            // into the next.
            AuthenticationRequestDTO authenticationRequestDTO = new AuthenticationRequestDTO();
            return authenticationRequestDTO;
        }

        /**
         * This method return AuthenticationResponseDTO object.
         * @return
         */
        public AuthenticationResponseDTO getAuthenticationResponseDTO()
        {
            AuthenticationResponseDTO authenticationResponseDTO = new AuthenticationResponseDTO();
            return authenticationResponseDTO;
        }

        /**
          * This method returns OMSGeneralMessageDTO object
          *@return
          */
        public OMSGeneralMessageDTO getOMSGeneralMessageDTO()
        {
            // The factory passes no arguments, so the result depends only on the type's
            // parameterless constructor.
            OMSGeneralMessageDTO omsGeneralMessageDTO = new OMSGeneralMessageDTO();
            return omsGeneralMessageDTO;
        }

        /**
         * This method return OrderBookRequest object.
         * @return
         */

        public OrderBookRequest getOrderBookRequest()
        {
            // Report requests get their bean name, method number and response type in their own
            // constructors; the factory only instantiates them.
            OrderBookRequest obRequest = new OrderBookRequest();
            return obRequest;
        }

        /**
        * This method return ReportResponse object.
        * @return
        */
        public ReportResponse getReportResponse()
        {
            ReportResponse rptResponse = new ReportResponse();
            return rptResponse;
        }

        /**
         * This method return OrderDetailsRequest object.
         * @return
         */

        public OrderDetailsRequest getOrderDetailsRequest()
        {
            // A plain instantiation; any report routing is set inside the constructor.
            OrderDetailsRequest odRequest = new OrderDetailsRequest();
            return odRequest;
        }

        /**
         * This method return UserProfileRequest object.
         * @return
         */

        public UserProfileRequest getUserProfileRequest()
        {
            UserProfileRequest upRequest = new UserProfileRequest();
            return upRequest;
        }

        /**
         * This method return TradeSummaryRequest object.
         * @return
         */

        public TradeSummaryRequest getTradeSummaryRequest()
        {
            TradeSummaryRequest tsRequest = new TradeSummaryRequest();
            return tsRequest;
        }

        /**
         * This method return UserPositionRequest object.
         * @return
         */

        public UserPositionRequest getUserPositionRequest()
        {
            // The parameterless overload leaves the choice between constructors to the caller.
            UserPositionRequest upRequest = new UserPositionRequest();
            return upRequest;
        }

        /**
         * This method return UserPositionRequest object for Online Member Watch List.
         * @param bool
         * @return
         */
        public UserPositionRequest getUserPositionRequest(bool Online_portfolio)
        {
            // The flag goes straight to the constructor, so its effect is decided entirely by
            // UserPositionRequest.
            UserPositionRequest upRequest = new UserPositionRequest(Online_portfolio);
            return upRequest;
        }

        /**
         * This method return DealerClientRequest object.
         * @return
         */

        public DealerClientsRequest getDealerClientsRequest()
        {
            // Like the other report requests, the result is new and already carries its
            // constructor defaults.
            DealerClientsRequest dcRequest = new DealerClientsRequest();
            return dcRequest;
        }

        /**
         * This method return DealerVolumeRequest object.
         * @return
         */

        public DealerVolumeRequest getDealerVolumeRequest()
        {
            // DealerVolumeRequest comes back without a user code; call its validate() only after
            // setting one, or it throws.
            DealerVolumeRequest dvRequest = new DealerVolumeRequest();
            return dvRequest;
        }

        /**
         * This method return OmsMessagesReguest object.
         * @return
         */

        public OmsMessagesReguest getOmsMessagesReguest()
        {
            // The type name is used exactly as declared, so callers must match its spelling.
            OmsMessagesReguest oRequest = new OmsMessagesReguest();
            return oRequest;
        }

        /**
         * This method return SecurityInfoRequest object.
         * @return
         */

        public SecurityInfoRequest getSecurityInfoRequest()
        {
            SecurityInfoRequest secInfoRequest = new SecurityInfoRequest();
            return secInfoRequest;
        }

        /**
         * This method return FindUserRequest object.
         * @return
         */
        public FindUserRequest getFindUserRequest()
        {
            // FindUserRequest comes back with all search fields null until the caller sets them.
            FindUserRequest fuRequest = new FindUserRequest();
            return fuRequest;
        }

        /// <summary>
        /// One of the getters with no doc comment. It follows the same new-instance rule.
        /// </summary>
        public CorpTerminalOrderRequest getCorpTerminalOrderRequest()
        {
            CorpTerminalOrderRequest cTorRequest = new CorpTerminalOrderRequest();
            return cTorRequest;
        }

        /**
        * This method return CRStatusRequest object.
        * @return
        */
        public CRStatusRequest getCRStatusRequest()
        {
            CRStatusRequest crsRequest = new CRStatusRequest();
            return crsRequest;
        }

        public CLTypeStatusRequest getCLTypeStatusRequest()
        {
            CLTypeStatusRequest cltsRequest = new CLTypeStatusRequest();
            return cltsRequest;
        }

        /**
     * This method return DTO for Logout request
     * @return
     */
        public LogoutRequestDTO getLogoutRequestDTO()
        {
            // Logout objects are built like the others: new per call, with defaults from their
            // constructors.
            LogoutRequestDTO logoutRequestDTO = new LogoutRequestDTO();
            return logoutRequestDTO;
        }

        /**
         * This method return DTO for Logout response
         * @return
         */
        public LogoutResponseDTO getLogoutResponseDTO()
        {
            LogoutResponseDTO logoutResponseDTO = new LogoutResponseDTO();
            return logoutResponseDTO;
        }

        /**
        * This method return OrderStatusDTO object
        * @return
        */
        public OrderStatusDTO getOrderStatusDTO()
        {
            OrderStatusDTO statusDTO = new OrderStatusDTO();
            return statusDTO;
        }

        /**
         * This method return DTO for change Password request
         * @return
         */
        public ChangePasswordRequestDTO getChangePasswordRequestDTO()
        {
            // Password change requests are new per call, so a password set on one object never
            // leaks into the next.
            ChangePasswordRequestDTO changePasswordRequestDTO = new ChangePasswordRequestDTO();
            return changePasswordRequestDTO;
        }

        /**
         * This method return DTO for change Password response
         * @return
         */
        public ChangePasswordResponseDTO getChangePasswordResponseDTO()
        {
            ChangePasswordResponseDTO changePasswordResponseDTO = new ChangePasswordResponseDTO();
            return changePasswordResponseDTO;
        }


        /**
         * This method return DTO for Reset Request
         * @return
         */
        public ResetPasswordRequestDTO getResetPasswdRequestDTO()
        {
            // The method name spells "Passwd" while the type spells "Password"; callers must use
            // the method name as written.
            ResetPasswordRequestDTO resetPasswordRequestDTO = new ResetPasswordRequestDTO();
            return resetPasswordRequestDTO;
        }


        /**
         * This method return DTO for Reset Response
         * @return
         */
        public ResetPasswordResponseDTO getResetPasswordResponseDTO()
        {
            ResetPasswordResponseDTO resetPasswordResponseDTO = new ResetPasswordResponseDTO();
            return resetPasswordResponseDTO;
        }

        /**
         * This method return DTO for CreditRiskImpact Request
         * @return
         */
        public CRRequestDTO getCRRequstDTO()
        {
            // The method name spells "Requst" as declared; keep that spelling when calling it.
            CRRequestDTO crRequestDTO = new CRRequestDTO();
            return crRequestDTO;
        }

        /**
         * This method return DTO for CreditRiskImpact Response
         * @return
         */
        public CRResponseDTO getCRResponseDTO()
        {
            CRResponseDTO crResponseDTO = new CRResponseDTO();
            return crResponseDTO;
        }

        /**
        * This method return DTO for CreditLimitTypeChange Request
        * @return
        */
        public CLTypeChangeRequestDTO getCLTypChangeRequstDTO()
        {
            // The method name reads "CLTyp"; keep that spelling when calling it.
            CLTypeChangeRequestDTO clTypeChangeRequestDTO = new CLTypeChangeRequestDTO();
            return clTypeChangeRequestDTO;
        }

        /**
         * This method return DTO for CreditLimitTypeChange Response
         * @return
         */
        public CLTypeChangeResponseDTO getCLTypChangeResponseDTO()
        {
            CLTypeChangeResponseDTO clTypeChangeResponseDTO = new CLTypeChangeResponseDTO();
            return clTypeChangeResponseDTO;
        }

        /**
         * This method return DTO for Client Rectification Request Request
         * @return
         */
        public ClientRectificationRequestDTO getClientRectificationRequest()
        {
            ClientRectificationRequestDTO clientRectificationRequestDTO = new ClientRectificationRequestDTO();
            return clientRectificationRequestDTO;
        }

        /**
         * This method return DTO for Convert to delivery Request
         * @return
         */
        public ConvertToDeliveryRequest getConvertToDeliveryRequest()
        {
            ConvertToDeliveryRequest convertDelReqDTO = new ConvertToDeliveryRequest();
            return convertDelReqDTO;
        }

        /**
         * This method return DTO for get general message
         * @return
         */
        public GeneralMessageRequest getGeneralMessageRequest()
        {
            GeneralMessageRequest genMessage = new GeneralMessageRequest();
            return genMessage;
        }

        /**
         * This method return DTO for Client Rectification Request Summary
         * @return
         */
        public ClientRectificationSummaryRequest getClientRectificationSummaryRequest()
        {
            ClientRectificationSummaryRequest clientRectificationSummaryRequestDTO = new ClientRectificationSummaryRequest();
            return clientRectificationSummaryRequestDTO;
        }

        /**
         * This method return DTO for Client Rectification Request Response
         * @return
         */
        public ClientRectificationResponseDTO getClientRectificationResponse()
        {
            ClientRectificationResponseDTO clientRectificationResponseDTO = new ClientRectificationResponseDTO();
            return clientRectificationResponseDTO;
        }

        /**
         * This method returns DTO according to object name.
         * @param objName
         * @return
         */
        public OMSDTO getobjectDTO(string objName)
        {
            // Only this exact, case-sensitive name is matched.
            if (objName == "NewOrderRequestDTO")
            {
                // Returns whatever getNewOrderDTO builds for this name.
                return getNewOrderDTO();
            }
            // Every other name, including null or empty, yields null, so callers must check the
            // result.
            return null;
        }

        /**
          * This method returns NestedRequestDTO object
          *@return
          */
        public NestedRequestDTO getNestedRequestDTO()
        {
            // A nested request starts with whatever its constructor sets. Inner messages are added
            // afterwards.
            NestedRequestDTO nestedRequestDTO = new NestedRequestDTO();
            return nestedRequestDTO;
        }

        /// <summary>
        /// This method is needed for nested response message.
        /// </summary>
        /// <returns></returns>
        public NestedResponseDTO getNestedResponseDTO()
        {
            // A nested response starts with an empty list, never null, so setOMSDTO can append at
            // once.
            NestedResponseDTO nestedResponseDTO = new NestedResponseDTO();
            return nestedResponseDTO;
        }

        /**
        * This method return product type conversion request.
        * @return
        */
        public ProductTypeConversionRequestDTO getProductTypeConversionRequestDTO()
        {
            // Product type conversion request and response are separate new objects and are never
            // linked by the factory.
            ProductTypeConversionRequestDTO prodConReqDTO = new ProductTypeConversionRequestDTO();
            return prodConReqDTO;
        }

        /**
         * This method return product type conversion response.
         * @return
         */
        public ProductTypeConversionResponseDTO getProductTypeConversionResponseDTO()
        {
            ProductTypeConversionResponseDTO prodConResDTO = new ProductTypeConversionResponseDTO();
            return prodConResDTO;
        }

        /**
        * This method return product type conversion cancel request.
        * @return
        */
        public ProductTypeConversionCancelRequestDTO getProductTypeConversionCancelRequestDTO()
        {
            ProductTypeConversionCancelRequestDTO prodConCanReqDTO = new ProductTypeConversionCancelRequestDTO();
            return prodConCanReqDTO;
        }

        /**
         * This method return product type conversion cancel response.
         * @return
         */
        public ProductTypeConversionCancelResponseDTO getProductTypeConversionCancelResponseDTO()
        {
            ProductTypeConversionCancelResponseDTO prodConCanResDTO = new ProductTypeConversionCancelResponseDTO();
            return prodConCanResDTO;
        }

        /**
         * This method return margin loss request.
         * @return
         */
        public MarginLossRequestDTO getMarginLossRequestDTO()
        {
            // Risk and margin requests use the same new-instance rule as the order messages.
            MarginLossRequestDTO marginLossRequestDTO = new MarginLossRequestDTO();
            return marginLossRequestDTO;
        }

        /**
        * This method return square off request.
        * @return
        */
        public SquareOffRequestDTO getSquareOffRequestDTO()
        {
            SquareOffRequestDTO squareOffReqDTO = new SquareOffRequestDTO();
            return squareOffReqDTO;
        }

        /**
         * This method return generate cancellation request.
         * @return
         */
        public GenerateCancelOrderRequestDTO getGenerateCancelOrderRequestDTO()
        {
            GenerateCancelOrderRequestDTO generateCancelReqDeo = new GenerateCancelOrderRequestDTO();
            return generateCancelReqDeo;
        }

        /**
          * This method return MTMRequestDTO object
          *@return
          */
        public MTMRequestDTO getMTMRequestDTO()
        {
            MTMRequestDTO mTMRequestDTO = new MTMRequestDTO();
            return mTMRequestDTO;
        }

        /**
         * This method return PortfolioRequestDTO request.
         * @return
         */
        public PortfolioRequestDTO getPortfolioRequestDTO()
        {
            PortfolioRequestDTO portfolioRequestDTO = new PortfolioRequestDTO();
            return portfolioRequestDTO;
        }

        /**
         * This method return margin violation request.
         * @return
         */
        public MarginViolationRequestDTO getMarginViolationRequestDTO()
        {
            MarginViolationRequestDTO marginVioReqDTO = new MarginViolationRequestDTO();
            return marginVioReqDTO;
        }

        /**
        * This method return segment wise portfolio request.
        * @return
        */
        public SegmtwisePortfolioRequestDTO getSegmtwisePortfolioRequestDTO()
        {
            SegmtwisePortfolioRequestDTO segmtwisePortReqDTO = new SegmtwisePortfolioRequestDTO();
            return segmtwisePortReqDTO;
        }

        /**
          * This method return security exposure request.
          *@return
          */
        public SecurityExposureRequestDTO getSecurityExposureRequestDTO()
        {
            SecurityExposureRequestDTO securityExpReqDTO = new SecurityExposureRequestDTO();
            return securityExpReqDTO;
        }

        /**
         * This method return assignment value request.
         * @return
         */
        public AssignmentValueRequestDTO getAssignmentValueRequestDTO()
        {
            AssignmentValueRequestDTO assignVaReqDTO = new AssignmentValueRequestDTO();
            return assignVaReqDTO;
        }

        /**
         * This method return DTO for the SmartPlus order request
         * @return
         */
        public SmartPlusOrderRequestDTO getSmartPlusOrderRequestDTO()
        {
            // Each SmartPlus request is independent, so parallel submissions do not share fields.
            SmartPlusOrderRequestDTO smartPlusOrderRequestDTO = new SmartPlusOrderRequestDTO();
            return smartPlusOrderRequestDTO;
        }

        /**
         * This method return DTO for the SmartPlus order response
         * @return
         */
        public SmartPlusOrderResponseDTO getSmartPlusOrderResponseDTO()
        {
            SmartPlusOrderResponseDTO smartPlusOrderResponseDTO = new SmartPlusOrderResponseDTO();
            return smartPlusOrderResponseDTO;
        }

        /**
        * This method return DTO for UserAcceptanceRequest
        * @return
        */
        public UserAcceptanceRequestDTO getUserAcceptanceRequestDTO()
        {
            UserAcceptanceRequestDTO userAcceptanceDTO = new UserAcceptanceRequestDTO();
            return userAcceptanceDTO;
        }

        /**
         * This method return DTO for UserAcceptanceResponse
         * @return
         */
        public UserAcceptanceResponseDTO getUserAcceptanceResponseDTO()
        {
            UserAcceptanceResponseDTO userAcceptanceDTO = new UserAcceptanceResponseDTO();
            return userAcceptanceDTO;
        }


        /**
         * This method return DTO for OMS General Report Request
         * @return Generic report request.
         */
        public OMSGeneralReportRequestDTO oMSGeneralReportRequestDTO()
        {
            // Unlike its neighbours, this method has no "get" prefix; callers must use the name as
            // written.
            OMSGeneralReportRequestDTO genericReportReqest = new OMSGeneralReportRequestDTO();
            return genericReportReqest;
        }

        public ConditionalCancelOrderRequestDTO getConditionalCancelOrderDTO()
        {
            return new ConditionalCancelOrderRequestDTO();
        }

        /**
      * This method return MultiLegOrderRequestDTO object
      *@return
      */
        public MultiLegOrderRequestDTO getMultiLegOrderRequestDTO()
        {
            // The multi-leg request is created empty; legs are added by the caller.
            MultiLegOrderRequestDTO multiLegRequestDTO = new MultiLegOrderRequestDTO();
            return multiLegRequestDTO;
        }

        /**
         * This method return SquareOffReqDTO object
         *@return
         */
        public SquareOffReqDTO getOMSSquareOffRequestDTO()
        {
            // Returns SquareOffReqDTO, a different type from the one getSquareOffRequestDTO
            // returns.
            SquareOffReqDTO oMSSqOffRequestDTO = new SquareOffReqDTO();
            return oMSSqOffRequestDTO;
        }

        /**
        *This method return DTO for the Margin calculate request
        *@return
        */
        public MarginCalculateRequestDTO getMarginCalculateRequestDTO()
        {
            MarginCalculateRequestDTO marCalRequestDTO = new MarginCalculateRequestDTO();
            return marCalRequestDTO;
        }

        /**
        * This method return DTO for ShareRequest
        * @return 
        */
        public ShareRequestDTO getSRRequstDTO()
        {
            // "SR" here means ShareRequestDTO and ShareResponseDTO, as the return types show.
            ShareRequestDTO srRequestDTO = new ShareRequestDTO();
            return srRequestDTO;
        }

        /**
         * This method return DTO for ShareResponse
         * @return 
         */
        public ShareResponseDTO getSRResponseDTO()
        {
            ShareResponseDTO srResponseDTO = new ShareResponseDTO();
            return srResponseDTO;
        }

        /**
        * This method return DTO for AlertRequestDTO
        * @return
        */
        public AlertRequestDTO getAlertRequstDTO()
        {
            // Alert request and response follow the same new-per-call rule.
            AlertRequestDTO alertRequestDTO = new AlertRequestDTO();
            return alertRequestDTO;
        }

        /**
        * This method return DTO for AlertResponseDTO
        * @return
        */
        public AlertResponseDTO getAlertResponseDTO()
        {
            AlertResponseDTO alertResponseDTO = new AlertResponseDTO();
            return alertResponseDTO;
        }
    }
}

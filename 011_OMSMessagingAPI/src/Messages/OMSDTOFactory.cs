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
            return new NewOrderDTO();
        }

        /**
          * This method return ModifyOrderDTO object.
          * @return
          */

        public ModifyOrderDTO getModifyOrderDTO()
        {
            // A new object per call; setting fields on one modify request never affects another.
            return new ModifyOrderDTO();
        }

        /**
         * This method return CancelOrderDTO object.
         * @return
         */

        public CancelOrderDTO getCancelOrderDTO()
        {
            // A new object per call, so two cancel requests built in sequence stay independent.
            return new CancelOrderDTO();
        }

        /// <summary>
        /// This getter follows the same rule as the rest: a new object on every call.
        /// </summary>
        public OneTouchRequestDTO getOneTouchRequestDTO()
        {
            return new OneTouchRequestDTO();
        }

        /**
                  * This method return NewOrderResponseDTO object.
                  * @return
                  */
        public NewOrderResponseDTO getNewOrderResponseDTO()
        {
            // Response objects are also new per call, ready to be filled from an incoming message.
            return new NewOrderResponseDTO();
        }

        /**
         * This method return ModifyOrderResponseDTO object.
         * @return
         */
        public ModifyOrderResponseDTO getModifyOrderResponseDTO()
        {
            return new ModifyOrderResponseDTO();
        }

        /**
         * This method return CancelOrderResponseDTO object.
         * @return
         */
        public CancelOrderResponseDTO getCancelOrderResponseDTO()
        {
            // Any defaults, such as the header, come from this type's own constructor and not from
            // the factory.
            return new CancelOrderResponseDTO();
        }

        /**
         * This method return AuthenticationRequestDTO object.
         * @return
         */

        public AuthenticationRequestDTO getAuthenticationRequestDTO()
        {
            // Sign-in requests are never cached, so credentials set on one object do not carry
            // into the next.
            return new AuthenticationRequestDTO();
        }

        /**
         * This method return AuthenticationResponseDTO object.
         * @return
         */
        public AuthenticationResponseDTO getAuthenticationResponseDTO()
        {
            return new AuthenticationResponseDTO();
        }

        /**
          * This method returns OMSGeneralMessageDTO object
          *@return
          */
        public OMSGeneralMessageDTO getOMSGeneralMessageDTO()
        {
            // The factory passes no arguments, so the result depends only on the type's
            // parameterless constructor.
            return new OMSGeneralMessageDTO();
        }

        /**
         * This method return OrderBookRequest object.
         * @return
         */

        public OrderBookRequest getOrderBookRequest()
        {
            // Report requests get their bean name, method number and response type in their own
            // constructors; the factory only instantiates them.
            return new OrderBookRequest();
        }

        /**
        * This method return ReportResponse object.
        * @return
        */
        public ReportResponse getReportResponse()
        {
            return new ReportResponse();
        }

        /**
         * This method return OrderDetailsRequest object.
         * @return
         */

        public OrderDetailsRequest getOrderDetailsRequest()
        {
            // A plain instantiation; any report routing is set inside the constructor.
            return new OrderDetailsRequest();
        }

        /**
         * This method return UserProfileRequest object.
         * @return
         */

        public UserProfileRequest getUserProfileRequest()
        {
            return new UserProfileRequest();
        }

        /**
         * This method return TradeSummaryRequest object.
         * @return
         */

        public TradeSummaryRequest getTradeSummaryRequest()
        {
            return new TradeSummaryRequest();
        }

        /**
         * This method return UserPositionRequest object.
         * @return
         */

        public UserPositionRequest getUserPositionRequest()
        {
            // The parameterless overload leaves the choice between constructors to the caller.
            return new UserPositionRequest();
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
            return new UserPositionRequest(Online_portfolio);
        }

        /**
         * This method return DealerClientRequest object.
         * @return
         */

        public DealerClientsRequest getDealerClientsRequest()
        {
            // Like the other report requests, the result is new and already carries its
            // constructor defaults.
            return new DealerClientsRequest();
        }

        /**
         * This method return DealerVolumeRequest object.
         * @return
         */

        public DealerVolumeRequest getDealerVolumeRequest()
        {
            // DealerVolumeRequest comes back without a user code; call its validate() only after
            // setting one, or it throws.
            return new DealerVolumeRequest();
        }

        /**
         * This method return OmsMessagesReguest object.
         * @return
         */

        public OmsMessagesReguest getOmsMessagesReguest()
        {
            // The type name is used exactly as declared, so callers must match its spelling.
            return new OmsMessagesReguest();
        }

        /**
         * This method return SecurityInfoRequest object.
         * @return
         */

        public SecurityInfoRequest getSecurityInfoRequest()
        {
            return new SecurityInfoRequest();
        }

        /**
         * This method return FindUserRequest object.
         * @return
         */
        public FindUserRequest getFindUserRequest()
        {
            // FindUserRequest comes back with all search fields null until the caller sets them.
            return new FindUserRequest();
        }

        /// <summary>
        /// One of the getters with no doc comment. It follows the same new-instance rule.
        /// </summary>
        public CorpTerminalOrderRequest getCorpTerminalOrderRequest()
        {
            return new CorpTerminalOrderRequest();
        }

        /**
        * This method return CRStatusRequest object.
        * @return
        */
        public CRStatusRequest getCRStatusRequest()
        {
            return new CRStatusRequest();
        }

        public CLTypeStatusRequest getCLTypeStatusRequest()
        {
            return new CLTypeStatusRequest();
        }

        /**
     * This method return DTO for Logout request
     * @return
     */
        public LogoutRequestDTO getLogoutRequestDTO()
        {
            // Logout objects are built like the others: new per call, with defaults from their
            // constructors.
            return new LogoutRequestDTO();
        }

        /**
         * This method return DTO for Logout response
         * @return
         */
        public LogoutResponseDTO getLogoutResponseDTO()
        {
            return new LogoutResponseDTO();
        }

        /**
        * This method return OrderStatusDTO object
        * @return
        */
        public OrderStatusDTO getOrderStatusDTO()
        {
            return new OrderStatusDTO();
        }

        /**
         * This method return DTO for change Password request
         * @return
         */
        public ChangePasswordRequestDTO getChangePasswordRequestDTO()
        {
            // Password change requests are new per call, so a password set on one object never
            // leaks into the next.
            return new ChangePasswordRequestDTO();
        }

        /**
         * This method return DTO for change Password response
         * @return
         */
        public ChangePasswordResponseDTO getChangePasswordResponseDTO()
        {
            return new ChangePasswordResponseDTO();
        }


        /**
         * This method return DTO for Reset Request
         * @return
         */
        public ResetPasswordRequestDTO getResetPasswdRequestDTO()
        {
            // The method name spells "Passwd" while the type spells "Password"; callers must use
            // the method name as written.
            return new ResetPasswordRequestDTO();
        }


        /**
         * This method return DTO for Reset Response
         * @return
         */
        public ResetPasswordResponseDTO getResetPasswordResponseDTO()
        {
            return new ResetPasswordResponseDTO();
        }

        /**
         * This method return DTO for CreditRiskImpact Request
         * @return
         */
        public CRRequestDTO getCRRequstDTO()
        {
            // The method name spells "Requst" as declared; keep that spelling when calling it.
            return new CRRequestDTO();
        }

        /**
         * This method return DTO for CreditRiskImpact Response
         * @return
         */
        public CRResponseDTO getCRResponseDTO()
        {
            return new CRResponseDTO();
        }

        /**
        * This method return DTO for CreditLimitTypeChange Request
        * @return
        */
        public CLTypeChangeRequestDTO getCLTypChangeRequstDTO()
        {
            // The method name reads "CLTyp"; keep that spelling when calling it.
            return new CLTypeChangeRequestDTO();
        }

        /**
         * This method return DTO for CreditLimitTypeChange Response
         * @return
         */
        public CLTypeChangeResponseDTO getCLTypChangeResponseDTO()
        {
            return new CLTypeChangeResponseDTO();
        }

        /**
         * This method return DTO for Client Rectification Request Request
         * @return
         */
        public ClientRectificationRequestDTO getClientRectificationRequest()
        {
            return new ClientRectificationRequestDTO();
        }

        /**
         * This method return DTO for Convert to delivery Request
         * @return
         */
        public ConvertToDeliveryRequest getConvertToDeliveryRequest()
        {
            return new ConvertToDeliveryRequest();
        }

        /**
         * This method return DTO for get general message
         * @return
         */
        public GeneralMessageRequest getGeneralMessageRequest()
        {
            return new GeneralMessageRequest();
        }

        /**
         * This method return DTO for Client Rectification Request Summary
         * @return
         */
        public ClientRectificationSummaryRequest getClientRectificationSummaryRequest()
        {
            return new ClientRectificationSummaryRequest();
        }

        /**
         * This method return DTO for Client Rectification Request Response
         * @return
         */
        public ClientRectificationResponseDTO getClientRectificationResponse()
        {
            return new ClientRectificationResponseDTO();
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
            return new NestedRequestDTO();
        }

        /// <summary>
        /// This method is needed for nested response message.
        /// </summary>
        /// <returns></returns>
        public NestedResponseDTO getNestedResponseDTO()
        {
            // A nested response starts with an empty list, never null, so setOMSDTO can append at
            // once.
            return new NestedResponseDTO();
        }

        /**
        * This method return product type conversion request.
        * @return
        */
        public ProductTypeConversionRequestDTO getProductTypeConversionRequestDTO()
        {
            // Product type conversion request and response are separate new objects and are never
            // linked by the factory.
            return new ProductTypeConversionRequestDTO();
        }

        /**
         * This method return product type conversion response.
         * @return
         */
        public ProductTypeConversionResponseDTO getProductTypeConversionResponseDTO()
        {
            return new ProductTypeConversionResponseDTO();
        }

        /**
        * This method return product type conversion cancel request.
        * @return
        */
        public ProductTypeConversionCancelRequestDTO getProductTypeConversionCancelRequestDTO()
        {
            return new ProductTypeConversionCancelRequestDTO();
        }

        /**
         * This method return product type conversion cancel response.
         * @return
         */
        public ProductTypeConversionCancelResponseDTO getProductTypeConversionCancelResponseDTO()
        {
            return new ProductTypeConversionCancelResponseDTO();
        }

        /**
         * This method return margin loss request.
         * @return
         */
        public MarginLossRequestDTO getMarginLossRequestDTO()
        {
            // Risk and margin requests use the same new-instance rule as the order messages.
            return new MarginLossRequestDTO();
        }

        /**
        * This method return square off request.
        * @return
        */
        public SquareOffRequestDTO getSquareOffRequestDTO()
        {
            return new SquareOffRequestDTO();
        }

        /**
         * This method return generate cancellation request.
         * @return
         */
        public GenerateCancelOrderRequestDTO getGenerateCancelOrderRequestDTO()
        {
            return new GenerateCancelOrderRequestDTO();
        }

        /**
          * This method return MTMRequestDTO object
          *@return
          */
        public MTMRequestDTO getMTMRequestDTO()
        {
            return new MTMRequestDTO();
        }

        /**
         * This method return PortfolioRequestDTO request.
         * @return
         */
        public PortfolioRequestDTO getPortfolioRequestDTO()
        {
            return new PortfolioRequestDTO();
        }

        /**
         * This method return margin violation request.
         * @return
         */
        public MarginViolationRequestDTO getMarginViolationRequestDTO()
        {
            return new MarginViolationRequestDTO();
        }

        /**
        * This method return segment wise portfolio request.
        * @return
        */
        public SegmtwisePortfolioRequestDTO getSegmtwisePortfolioRequestDTO()
        {
            return new SegmtwisePortfolioRequestDTO();
        }

        /**
          * This method return security exposure request.
          *@return
          */
        public SecurityExposureRequestDTO getSecurityExposureRequestDTO()
        {
            return new SecurityExposureRequestDTO();
        }

        /**
         * This method return assignment value request.
         * @return
         */
        public AssignmentValueRequestDTO getAssignmentValueRequestDTO()
        {
            return new AssignmentValueRequestDTO();
        }

        /**
         * This method return DTO for the SmartPlus order request
         * @return
         */
        public SmartPlusOrderRequestDTO getSmartPlusOrderRequestDTO()
        {
            // Each SmartPlus request is independent, so parallel submissions do not share fields.
            return new SmartPlusOrderRequestDTO();
        }

        /**
         * This method return DTO for the SmartPlus order response
         * @return
         */
        public SmartPlusOrderResponseDTO getSmartPlusOrderResponseDTO()
        {
            return new SmartPlusOrderResponseDTO();
        }

        /**
        * This method return DTO for UserAcceptanceRequest
        * @return
        */
        public UserAcceptanceRequestDTO getUserAcceptanceRequestDTO()
        {
            return new UserAcceptanceRequestDTO();
        }

        /**
         * This method return DTO for UserAcceptanceResponse
         * @return
         */
        public UserAcceptanceResponseDTO getUserAcceptanceResponseDTO()
        {
            return new UserAcceptanceResponseDTO();
        }


        /**
         * This method return DTO for OMS General Report Request
         * @return Generic report request.
         */
        public OMSGeneralReportRequestDTO oMSGeneralReportRequestDTO()
        {
            // Unlike its neighbours, this method has no "get" prefix; callers must use the name as
            // written.
            return new OMSGeneralReportRequestDTO();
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
            return new MultiLegOrderRequestDTO();
        }

        /**
         * This method return SquareOffReqDTO object
         *@return
         */
        public SquareOffReqDTO getOMSSquareOffRequestDTO()
        {
            // Returns SquareOffReqDTO, a different type from the one getSquareOffRequestDTO
            // returns.
            return new SquareOffReqDTO();
        }

        /**
        *This method return DTO for the Margin calculate request
        *@return
        */
        public MarginCalculateRequestDTO getMarginCalculateRequestDTO()
        {
            return new MarginCalculateRequestDTO();
        }

        /**
        * This method return DTO for ShareRequest
        * @return 
        */
        public ShareRequestDTO getSRRequstDTO()
        {
            // "SR" here means ShareRequestDTO and ShareResponseDTO, as the return types show.
            return new ShareRequestDTO();
        }

        /**
         * This method return DTO for ShareResponse
         * @return 
         */
        public ShareResponseDTO getSRResponseDTO()
        {
            return new ShareResponseDTO();
        }

        /**
        * This method return DTO for AlertRequestDTO
        * @return
        */
        public AlertRequestDTO getAlertRequstDTO()
        {
            // Alert request and response follow the same new-per-call rule.
            return new AlertRequestDTO();
        }

        /**
        * This method return DTO for AlertResponseDTO
        * @return
        */
        public AlertResponseDTO getAlertResponseDTO()
        {
            return new AlertResponseDTO();
        }
    }
}

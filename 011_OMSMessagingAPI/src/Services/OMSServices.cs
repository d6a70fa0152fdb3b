/*
 * Declares the service contract for the order management messaging API. It covers configuration,
 * authentication, order entry, reports, risk and RMS queries, offline orders and subscription
 * control. Almost every request method takes a request DTO and declares an OMSDTO result. Several
 * order and report methods come in pairs, where the second overload adds an onLineRequest flag.
 * placeOneTouchOrder and registerListener return nothing.
 */
namespace OMSMessagingAPI.Services
{
	using Messages;
	using Messages.AS;
	using Messages.AS.Request;
	using Messages.AS.Response;
	using Messages.Order;
	using Messages.Order.request;
	using Messages.Order.Response;
	using Messages.Order.Request;
	using Messages.FieldType;
	using Messages.Report.Request;
	using Messages.Report.Response;
	using Messages.Risk.Response;
	using Messages.Risk.Request;
	using Messages.RMS.Request;
	using OMSMessagingAPI.Transport;

	public interface OMSServices
	{
		/// <summary>
		/// Receives the OMSConfig. Nothing in the interface forces this call to come before any
		/// other member.
		/// </summary>
		void init(OMSConfig config);

		/************************************AS messaging methods***************************************/
		OMSDTO login(AuthenticationRequestDTO authReq);

		OMSDTO logout(LogoutRequestDTO logoutReqDTO);

		/************************************order message methods***************************************/
		OMSDTO placeOrder(NewOrderDTO newOrdReq);


		/// <summary>
		/// This overload takes an explicit onLineRequest flag. The one-argument form above has no
		/// flag, so what it assumes is left to each implementation.
		/// </summary>
		OMSDTO placeOrder(NewOrderDTO newOrdReq,bool onLineRequest);


		OMSDTO modifyOrder(ModifyOrderDTO mfyReqDTO);

		/// <summary>
		/// Uses the same flag pairing as placeOrder.
		/// </summary>
		OMSDTO modifyOrder(ModifyOrderDTO mfyReqDTO, bool onLineRequest);


		OMSDTO cancelOrder(CancelOrderDTO canReqDTO);

		OMSDTO cancelOrder(CancelOrderDTO canReqDTO,bool onLineRequest);

		OMSDTO placeNestedOrder(NestedRequestDTO nestedOrdReqDTO);

		/// <summary>
		/// Unlike the other order methods it returns void, so the caller gets no OMSDTO back from
		/// this call.
		/// </summary>
		void placeOneTouchOrder(OneTouchRequestDTO otrOrdDTO);

		OMSDTO ConvertProductType(ProductTypeConversionRequestDTO PTypeConversionRqstDTO);

		OMSDTO CancelProductTypeConversion(ProductTypeConversionCancelRequestDTO PTypeConversionCancelRqstDTO);

		OMSDTO changePassword(ChangePasswordRequestDTO cpReqDTO); 
		OMSDTO resetPassword(ResetPasswordRequestDTO rpReqDTO);
		/// <summary>
		/// Takes an OMSMessageListener, the same listener type that Transporter.subscribe and
		/// unSubscribe accept.
		/// </summary>
		void registerListener(OMSMessageListener omsMessageListener);
		
		// ********** Reports API ******** //
		OMSDTO getOrderBook(OrderBookRequest rptReqDTO);
		/// <summary>
		/// The onLineRequest pairing continues for the order book, order details, trade summary and
		/// user position reports.
		/// </summary>
		OMSDTO getOrderBook(OrderBookRequest rptReqDTO, bool onLineRequest);
		OMSDTO getOrderDetails(OrderDetailsRequest rptReqDTO);
		OMSDTO getOrderDetails(OrderDetailsRequest rptReqDTO, bool onLineRequest);
		OMSDTO getTradeSummary(TradeSummaryRequest rptReqDTO);
		OMSDTO getTradeSummary(TradeSummaryRequest rptReqDTO, bool onLineRequest);
		OMSDTO getUserPosition(UserPositionRequest rptReqDTO);
		OMSDTO getUserPosition(UserPositionRequest rptReqDTO, bool onLineRequest);
		/// <summary>
		/// The reports from here on have only a single-argument form, with no onLineRequest
		/// overload.
		/// </summary>
		OMSDTO getDealerClients(DealerClientsRequest rptReqDTO);
		OMSDTO getUserProfile(UserProfileRequest rptReqDTO);
		OMSDTO getSecurityInfo(SecurityInfoRequest rptReqDTO);
		OMSDTO FindUser(FindUserRequest rptReqDTO);
		OMSDTO CorpTerminalOrders(CorpTerminalOrderRequest rptReqDTO);
		OMSDTO getDealerVolume(DealerVolumeRequest rptReqDTO);
		OMSDTO getOMSMessages(OmsMessagesReguest rptReqDTO);
		//Risk
		OMSDTO CreditRequest(CRRequestDTO crReqDTO);
		OMSDTO ClientRectification(ClientRectificationRequestDTO clTpChngReqDTO);
		OMSDTO CreditStatusRequest(CRStatusRequest crStReqDTO);
		OMSDTO ChangeClientType(CLTypeChangeRequestDTO clTypReqDTO);
		OMSDTO ClientRectificationSummary(ClientRectificationSummaryRequest cLRectReqDTO);
		OMSDTO ConvertToDelivery(ConvertToDeliveryRequest convToDelReqDTO);
		OMSDTO GeneralReport(GeneralMessageRequest generalMsgreqDTO);
		//More Risk Reports
		OMSDTO GeneralReport(GeneralMessageRequest generalMsgreqDTO, OMSTopic omsTopic);
		OMSDTO ClientTypeStatusRequest(CLTypeStatusRequest cLStReqDTO);

		//OMS Request For Offline User
		OMSDTO placeOfflineNewOrder(NewOrderDTO offlineOrdDTO);
		/// <summary>
		/// The offline methods reuse the NewOrderDTO, ModifyOrderDTO and CancelOrderDTO types of
		/// the online order methods.
		/// </summary>
		OMSDTO modifyOfflineOrder(ModifyOrderDTO mfyOfflineOrdDTO);
		OMSDTO cancelOfflineOrder(CancelOrderDTO canOfflineOrdDTO);

		// ************ RMS Request Methods Starts Here *************** //
		OMSDTO getRMSClientMTM(MTMRequestDTO reportRequestDTO);
		OMSDTO getRMSClientPortfolio(PortfolioRequestDTO portfolioReportRequestDTO);
		OMSDTO getRMSMarginViolationRequestDTO(MarginViolationRequestDTO reportRequestDTO);
		/// <summary>
		/// Reuses the OrderBookRequest and OrderDetailsRequest types of the report methods under
		/// separate RMS members.
		/// </summary>
		OMSDTO getRMSOrderBook(OrderBookRequest rptReqDTO);
		OMSDTO getRMSOrderDetails(OrderDetailsRequest rptReqDTO);
		OMSDTO getRMSSegmtwisePortfolioRequestDTO(SegmtwisePortfolioRequestDTO rptReqDTO);
		
		OMSDTO getSecurityExposureRequestDTO(SecurityExposureRequestDTO SecurityExposureRequestDTO);
		OMSDTO getAssignmentValueRequestDTO(AssignmentValueRequestDTO AssignmentValueRequestDTO);

		OMSDTO placeSmartPlusOrder(SmartPlusOrderRequestDTO smartPlusOrderRequestDTO);

		OMSDTO UserAcceptance(UserAcceptanceRequestDTO userAcceptanceRequestDTO);
	
		OMSDTO oMSGeneralReportRequestDTO(OMSGeneralReportRequestDTO GeneralReportRequestDTO);

		//Subscribe / Unsubscribe Services
		int subscribeToService( );
		/// <summary>
		/// Returns an int, as Transporter.subscribe and unSubscribe do; what each value means is
		/// set by the implementation.
		/// </summary>
		int unsubscribeFromService();

		// *** Multileg Order *** //
		OMSDTO placeMultiLegOrder(MultiLegOrderRequestDTO ConditionalCancelOrderRequestDTO);
		/// <summary>
		/// Takes the fully qualified Messages.Order.Request.SquareOffReqDTO. This is a different
		/// type from the SquareOffRequestDTO that placeSquareoffOrder takes below.
		/// </summary>
		OMSDTO placeSquareOffRequest(Messages.Order.Request.SquareOffReqDTO squareOffReqDTO);
		/// <summary>
		/// The parameter type is qualified with the Messages.AS.Request namespace.
		/// </summary>
		OMSDTO GetUserMargin(Messages.AS.Request.MarginCalculateRequestDTO MarginCalculateRequestDTO);
		OMSDTO ShareRequest(ShareRequestDTO srReqDTO);

		OMSDTO AlertRequest(AlertRequestDTO AlertReqDTO);

		/// <summary>
		/// True while the transporter holds an open connection (after OMSAPI.start, before stop).
		/// </summary>
		bool GetConnectionStatus();
		/// <summary>
		/// Square-off request sent as a SquareOffRequestDTO, separate from placeSquareOffRequest
		/// above.
		/// </summary>
		OMSDTO placeSquareoffOrder(SquareOffRequestDTO squareOffRequestDTO);
		OMSDTO placePositionMaintenanceRequest(PositionMaintenanceReqDTO positionMaintenanceReqDTO);
		OMSDTO placeConditionalCancelOrders(ConditionalCancelOrderRequestDTO conditionalCancelOrderRequestDTO);

		 
	}
}

/*
 * Translates between numeric message-field IDs, field names and type labels, using one fixed table
 * of string triples. Constructing an instance parses every row into a Field and indexes it twice:
 * by int ID in one Hashtable and by exact name in another. getFieldName, getFieldID and both
 * getFieldType overloads are therefore single hash lookups that fall back to an empty string or 0
 * when the key is absent. The static constructor builds one shared instance for getInstance and
 * fills static lists of small integer codes. Two further maps serve the getMSG lookups.
 */
namespace OMSMessagingAPI.Util
{
	using System;
	using System.Collections;
	
	/// <summary>
	/// Marking the class Serializable lets its instance fields be serialized, including both
	/// Hashtables and the Field objects inside them. The code lists and the shared instance are
	/// static, so they are not part of that state.
	/// </summary>
	[Serializable]
	public class OMSFEDictionary
	{
		
		/// <summary>
		/// Keyed by the field ID as a boxed int and holding the Field for that row; for example,
		/// 172 maps to the Field named Price with type Numeric. Lookups must pass an int, because a
		/// boxed long with the same value is a different key.
		/// </summary>
		private Hashtable fieldMap;
		/// <summary>
		/// Keyed by the field name exactly as written in the table and holding the same Field
		/// object that fieldMap holds for that row. Hashtable compares string keys by ordinal
		/// equality, so a name in a different case is not found.
		/// </summary>
		private Hashtable valueMap;		
		/// <summary>
		/// Read by getMSGFieldName with an int key; the value is expected to be a nested
		/// MessageType, and any other kind of value counts as no match.
		/// </summary>
		private Hashtable mSGTypeField;
		/// <summary>
		/// Read by getMSGFieldID with a string key, under the same MessageType expectation as
		/// mSGTypeField.
		/// </summary>
		private Hashtable mSGTypeValue;
		/// <summary>
		/// Inside this class the name MessageType binds to the nested private class below. That
		/// class hides any outer type with the same name, such as the one ReportResponse takes its
		/// REPORT_RESPONSE value from.
		/// </summary>
		private MessageType messageType;
		
		/// <summary>
		/// Each static list holds boxed int codes added by the static constructor.
		/// ArrayList.Contains compares with Equals, so a check must pass an int; a long or a string
		/// with the same digits does not match.
		/// </summary>
		static private IList productType = new ArrayList();
		static private IList priceCondition = new ArrayList();
		static private IList buySell = new ArrayList();
		static private IList ioc = new ArrayList();
		static private IList status = new ArrayList();
		static private IList stopLossTriggered = new ArrayList();
		static private IList marketPhase = new ArrayList();
		static private IList channel = new ArrayList();
		static private IList openClose = new ArrayList();
		static private IList covered = new ArrayList();
		static private IList orderType = new ArrayList();
		/// <summary>
		/// The one shared dictionary, created by the static constructor and returned by
		/// getInstance; the public constructor can still build separate copies.
		/// </summary>
		static private OMSFEDictionary instance;

		/// <summary>
		/// Static field initializers run before this body, so the lists exist but are still empty
		/// when the shared instance is created on the first line. The instance constructor does not
		/// read them, so the order is harmless as the code stands, but a constructor that did read
		/// them would see empty lists. Any exception thrown while building the instance, such as
		/// one from a duplicate key, surfaces as a TypeInitializationException on every later use
		/// of the class.
		/// </summary>
		static OMSFEDictionary()
		{
			instance = new OMSFEDictionary();
			// Every list gets consecutive codes starting at 1. productType, buySell, ioc,
			// stopLossTriggered, marketPhase, openClose and covered hold 1 and 2, while
			// priceCondition and channel hold 1, 2 and 3.
			productType.Add(1);
			productType.Add(2);
			priceCondition.Add(1);
			priceCondition.Add(2);
			priceCondition.Add(3);
			buySell.Add(1);
			buySell.Add(2);
			ioc.Add(1);
			ioc.Add(2);

			// The loop bound is inclusive, so status holds the eight codes 1 through 8.
			for(int i = 1; i <=8; i++)
			{
				status.Add(i);
			}
			stopLossTriggered.Add(1);
			stopLossTriggered.Add(2);
			marketPhase.Add(1);
			marketPhase.Add(2);
			channel.Add(1);
			channel.Add(2);
			channel.Add(3);
			openClose.Add(1);			
			openClose.Add(2);			
			covered.Add(1);			
			covered.Add(2);			
			// The bound is inclusive again, so orderType holds the eighteen codes 1 through 18 in
			// ascending order.
			for(int i = 1; i <= 18; i++)
			{
				orderType.Add(i);
			}
		}
	
		/// <summary>
		/// Returns the instance built by the static constructor, which the runtime runs once before
		/// first access, so every caller gets the same object.
		/// </summary>
		public static OMSFEDictionary getInstance()
		{	
			return instance;
		}

		/// <summary>
		/// Each row is {ID, name, type}, all as strings. The ID must parse as a whole number, and
		/// both the ID and the name must be unique across the table, because the constructor adds
		/// each to a Hashtable. Row order does not matter, as the 436 row placed after 467 shows,
		/// and IDs may skip ranges. The type label is stored and returned verbatim, never parsed.
		/// Because this is an instance field, the table is rebuilt for every object constructed.
		/// </summary>
		private string[][] DirFields 
			= new string[][] {
										 new string[]{"1","LoginID","String"}
										,new string[]{"2","MessageType","Integer"}
										,new string[]{"3","SessionKey","String"}
										,new string[]{"4","CreationTime","DateTime"}
										,new string[]{"5","LanguageID","Integer"}
										,new string[]{"6","ErrorCode","Integer"}
										,new string[]{"7","ErrorCategory","Integer"}
										,new string[]{"8","SessionType","String"}
										,new string[]{"9","Version","String"}
										,new string[]{"51","InitialValidation","Boolean"}
										,new string[]{"52","ExecutionContext","Object"}
										,new string[]{"53","Misc1","String"}
										,new string[]{"54","Misc2","String"}
										,new string[]{"55","Misc3","String"}
										,new string[]{"56","Misc4","String"}
										,new string[]{"57","Misc5","String"}
										,new string[]{"58","Message","String"}
										,new string[]{"101","UserName","String"}
										,new string[]{"102","LoginPassword","String"}
										,new string[]{"103","Dob","String"}
										,new string[]{"104","ValidFrom","DateTime"}
										,new string[]{"105","ValidTo","DateTime"}
										,new string[]{"106","PasswordExpiryDate","DateTime"}
										,new string[]{"107","InvalidLogAttempt","Integer"}
										,new string[]{"108","MaxInvalidLogAttempt","Integer"}
										,new string[]{"109","UserAcessKey","String"}
										,new string[]{"110","RoleID","String"}
										,new string[]{"111","RoleName","String"}
										,new string[]{"112","ViewOnly","Boolean"}
										,new string[]{"113","OrderAllowed","Boolean"}
										,new string[]{"114","ItClient","Boolean"}
										,new string[]{"115","VenueCodes","String"}
										,new string[]{"116","AccountIDs","String"}
										,new string[]{"117","AdminMessageTopic","String"}
										,new string[]{"118","MinimumOrderValue","SNumeric"}
										,new string[]{"119","TotalValueOfGroup","Numeric"}
										,new string[]{"120","ApprovalLimitTotal","Numeric"}
										,new string[]{"121","ApprovalLimitIndividual","Numeric"}
										,new string[]{"122","ByPass","Boolean"}
										,new string[]{"123","Segment","Integer"}
										,new string[]{"124","DisabledReason","String"}
										,new string[]{"125","DisabledDate","DateTime"}
										,new string[]{"126","ParentUserCode","String"}
										,new string[]{"127","ParentUserGroup","String"}
										,new string[]{"128","ParentUsers","String"}
										,new string[]{"129","Limit","SNumeric"}
										,new string[]{"130","Status","Boolean"}
										,new string[]{"131","OrderRouts","String"}
										,new string[]{"132","PermissionLevel","String"}
										,new string[]{"133","PortfolioID","Integer"}
										,new string[]{"134","SourceID","String"}
										,new string[]{"135","Channel","Integer"}
										,new string[]{"136","EUser","String"}
										,new string[]{"137","OldPassword","String"}
										,new string[]{"138","NewPassword","String"}
										,new string[]{"139","ClientIP","String"}
										,new string[]{"140","ChangePasswordStatus","String"}
										,new string[]{"141","SecretQustionAnswer","String"}
										,new string[]{"142","ResetPasswordReqStatus","String"}
										,new string[]{"143","TotalIBP","SNumeric"}
										,new string[]{"144","UserCode","String"}
										,new string[]{"145","DealerType","Integer"}
										,new string[]{"146","OtrDealer","String"}
										,new string[]{"147","SubscribeTopics","String"}
										,new string[]{"148","FileVersions","String"}
										,new string[]{"149","ServerTime","DateTime"}
										,new string[]{"150","OrderPermissions","String"}
										,new string[]{"151","ErrorMessage","String"}
										,new string[]{"152","InstrumentType","String"}
										,new string[]{"153","StrikePrice","Numeric"}
										,new string[]{"154","ExpirationDate","DateTime"}
										,new string[]{"155","CallPut","String"}
										,new string[]{"156","Style","String"}
										,new string[]{"157","CurrencyCode","String"}
										,new string[]{"158","Series","String"}
										,new string[]{"159","Ioc","Integer"}
										,new string[]{"160","ProClient","String"}
										,new string[]{"161","BuySell","Integer"}
										,new string[]{"162","ProductType","Integer"}
										,new string[]{"163","OrderingUserCode","String"}
										,new string[]{"164","EnteringUserCode","String"}
										,new string[]{"165","SecurityCode","String"}
										,new string[]{"166","PriceCondition","Integer"}
										,new string[]{"167","VenueScripCode","String"}
										,new string[]{"168","TriggerPrice","Numeric"}
										,new string[]{"169","DiscloseQty","Double"}
										,new string[]{"170","MinFillQty","Double"}
										,new string[]{"171","Qty","Double"}
										,new string[]{"172","Price","Numeric"}
										,new string[]{"173","PriorityCode","Integer"}
										,new string[]{"174","TerminalID","Integer"}
										,new string[]{"175","TransID","Long"}
										,new string[]{"176","OpenClose","Integer"}
										,new string[]{"177","OrderSource","Integer"}
										,new string[]{"178","MktPhaseCD","Integer"}
										,new string[]{"179","Covered","Integer"}
										,new string[]{"180","TifCD","String"}
										,new string[]{"181","TifDate","DateTime"}
										,new string[]{"182","ProtectionPercetage","Numeric"}
										,new string[]{"183","CustodianID","String"}
										,new string[]{"184","ExternalTransID","String"}
										,new string[]{"185","OrderID","String"}
										,new string[]{"186","OrderStatus","Integer"}
										,new string[]{"187","OrderType","Integer"}
										,new string[]{"188","ExecQty","Double"}
										,new string[]{"189","ExecAvgRate","Numeric"}
										,new string[]{"190","StopLossTriggered","Integer"}
										,new string[]{"191","ReducedQty","Double"}
										,new string[]{"192","EnteringAccountID","String"}
										,new string[]{"193","OrderingAccountID","String"}
										,new string[]{"194","OrderReplyTime","DateTime"}
										,new string[]{"195","LastVenueModTime","String"}
										,new string[]{"196","LegNo","Integer"}
										,new string[]{"197","PendingModify","Long"}
										,new string[]{"198","UserNode","String"}
										,new string[]{"199","TradeCode","String"}
										,new string[]{"200","VenueCode","String"}
										,new string[]{"201","LastExecQty","Double"}
										,new string[]{"202","LastExecPrice","Numeric"}
										,new string[]{"203","BookedPrice","Numeric"}
										,new string[]{"204","OrderRoute","String"}
										,new string[]{"205","MarginPct","Numeric"}
										,new string[]{"206","SignedExecQty","Double"}
										,new string[]{"207","SignedExecValue","Numeric"}
										,new string[]{"208","ClientType","String"}
										,new string[]{"209","RemainingQty","SDouble"}
										,new string[]{"210","AnywhereOrder","Integer"}
										,new string[]{"211","AppName","String"}
										,new string[]{"212","RptResponseMsgType","Integer"}
										,new string[]{"213","MethodName","Integer"}
										,new string[]{"214","BeanName","String"}
										,new string[]{"215","RptResult","DataSet"}
										,new string[]{"216","TypeFilter","String"}
										,new string[]{"217","InitRequest","Boolean"}
										,new string[]{"218","RowNo","Integer"}
										,new string[]{"219","Direction","SInteger"}
										,new string[]{"220","MarginTradingAllowed","Boolean"}
										,new string[]{"221","MarginFundingAllowed","Boolean"}
										,new string[]{"222","SecurityStatus","String"}
										,new string[]{"223","DeniedClientType","String"}
										,new string[]{"224","Bp","SNumeric"}
										,new string[]{"225","RequiredBP","SNumeric"}
										,new string[]{"226","OrderValue","SNumeric"}
										,new string[]{"227","PortFoliototal","SNumeric"}
										,new string[]{"228","PortFolioUnsettledtotal","SNumeric"}
										,new string[]{"229","DpHolding","SDouble"}
										,new string[]{"230","RequiredHolding","SDouble"}
										,new string[]{"231","Qty1","Double"}
										,new string[]{"232","Price1","Numeric"}
										,new string[]{"233","Qty2","Double"}
										,new string[]{"234","Price2","Numeric"}
										,new string[]{"235","Qty3","Double"}
										,new string[]{"236","Price3","Numeric"}
										,new string[]{"237","Qty4","Double"}
										,new string[]{"238","Price4","Numeric"}
										,new string[]{"239","OneTouchOrder","Integer"}
										,new string[]{"240","OrdReqSerialNo","Long"}
										,new string[]{"241","VenueErrorCode","String"}
										,new string[]{"242","VenueErrorMessage","String"}
										,new string[]{"243","AdminMessage","String"}
										,new string[]{"244","ReplyType","Integer"}
										,new string[]{"245","FromDate","DateTime"}
										,new string[]{"246","ToDate","DateTime"}
										,new string[]{"247","MsgSerialNo","Long"}
										,new string[]{"248","FromSerialNo","Long"}
										,new string[]{"249","ToSerialNo","Long"}
										,new string[]{"250","FeVersions","String"}
										,new string[]{"251","EntitlementLevel","Integer"}
										,new string[]{"252","AppCategory","String"}
										,new string[]{"253","OrderSubType","Integer"}
										,new string[]{"254","CRRequest","String"}
										,new string[]{"255","Remarks","String"}
										,new string[]{"256","ReqID","SLong"}
										,new string[]{"257","ReqTime","DateTime"}
										,new string[]{"258","VenueLicence","String"}
										,new string[]{"259","Location","String"}
										,new string[]{"260","Region","String"}
										,new string[]{"261","LocationIDs","String"}
										,new string[]{"262","RegionIDs","String"}
										,new string[]{"263","VenueID","Integer"}
										,new string[]{"264","CRStatus","String"}
										,new string[]{"265","NewUserCode","String"}
										,new string[]{"266","City","String"}
										,new string[]{"267","State","String"}
										,new string[]{"268","PhoneNo","String"}
										,new string[]{"269","EmailID","String"}
										,new string[]{"270","Address","String"}
										,new string[]{"271","QtyChange","SDouble"}
										,new string[]{"272","WatchListID","String"}
										,new string[]{"273","WatchName","String"}
										,new string[]{"274","WatchRequestType","Integer"}
										,new string[]{"275","WatchDisplayPosition","Integer"}
										,new string[]{"276","WatchStatus","Integer"}
										,new string[]{"277","WatchFieldName","String"}
										,new string[]{"278","WatchFieldValue","String"}
										,new string[]{"279","SecurityInfoWebRequestType","Integer"}
										,new string[]{"280","TradingPassword","String"}
										,new string[]{"281","CodeCorrectionDealer","String"}
										,new string[]{"282","OmsID","String"}
										,new string[]{"283","Nin","String"}
										,new string[]{"284","CounterUserCode","String"}
										,new string[]{"285","Symbol","String"}
										,new string[]{"286","HandlInst","Integer"}
										,new string[]{"287","Pstatus","Integer"}
										,new string[]{"288","BnpClientID","String"}
										,new string[]{"289","ExtScripCode","String"}
										,new string[]{"290","ClOrdID","String"}
										,new string[]{"291","OrigClOrdID","String"}
										,new string[]{"292","PendingClOrdID","String"}
										,new string[]{"293","FixOrdStatus","String"}
										,new string[]{"294","ExecInst","String"}
										,new string[]{"295","ExecTransType","String"}
										,new string[]{"296","ExecType","String"}
										,new string[]{"297","SymbolSfx","String"}
										,new string[]{"298","TransactTime","String"}
										,new string[]{"299","FixText","String"}
										,new string[]{"300","DiscretionInst","String"}
										,new string[]{"301","DiscretionOffset","Double"}
										,new string[]{"302","FixStatus","String"}
										,new string[]{"303","SessionID","String"}
										,new string[]{"304","Isin","String"}
										,new string[]{"305","CumExecAvgRate","Double"}
										,new string[]{"306","ReplyID","String"}
										,new string[]{"307","CxlRejReason","Integer"}
										,new string[]{"308","CxlRejResponseTo","String"}
										,new string[]{"309","ExecRefID","String"}
										,new string[]{"310","OrdRejReason","String"}
										,new string[]{"311","FixFlag","String"}
										,new string[]{"312","FixMsgType","Integer"}
										,new string[]{"313","OrderState","String"}
										,new string[]{"314","CumExecQty","Double"}
										,new string[]{"315","OnlineDealers","String"}
										,new string[]{"316","DealerCd","String"}
										,new string[]{"317","STOrderStatus","String"}
										,new string[]{"318","SDOrderStatus","String"}
										,new string[]{"319","ForwardingUserCode","String"}
										,new string[]{"320","WatchColumnPosition","String"}
										,new string[]{"321","MessageEncoding","Integer"}
										,new string[]{"322","OrdReqPrice","Numeric"}
										,new string[]{"323","OrdReqQty","Double"}
										,new string[]{"324","OrdReqPriceCondition","Integer"}
										,new string[]{"325","HandlingTrader","String"}
										,new string[]{"326","CumOpenQty","Double"}
										,new string[]{"327","OtherEnteringUserCode","String"}
										,new string[]{"328","ExgIdentNo","String"}
										,new string[]{"329","LangAccountID","String"}
										,new string[]{"330","OmsVersion","String"}
										,new string[]{"331","BatchOrderLocation","Integer"}
										,new string[]{"332","DtoList","List"}
										,new string[]{"333","ProTradeCode","String"}
										,new string[]{"334","BseTotQty","Double"}
										,new string[]{"335","BsePendQty","SDouble"}
										,new string[]{"336","BseOpenQty","SDouble"}
										,new string[]{"337","BseVolDone","Double"}
										,new string[]{"338","BseAvgPrice","Double"}
										,new string[]{"339","BsePer","Double"}
										,new string[]{"340","NseTotQty","Double"}
										,new string[]{"341","NsePendQty","SDouble"}
										,new string[]{"342","NseOpenQty","SDouble"}
										,new string[]{"343","NseVolDone","Double"}
										,new string[]{"344","NseAvgPrice","Double"}
										,new string[]{"345","NsePer","Double"}
										,new string[]{"346","ExecPer","Double"}
										,new string[]{"347","BalPer","SDouble"}
										,new string[]{"348","OpenSplitNSE","SDouble"}
										,new string[]{"349","OpenSplitBSE","SDouble"}
										,new string[]{"350","ToProductType","Integer"}
										,new string[]{"351","FromProductType","Integer"}
										,new string[]{"352","RequestID","Long"}
										,new string[]{"353","VenueSettings","String"}
										,new string[]{"354","WorkSpaceID","Long"}
										,new string[]{"355","WorkSpaceName","String"}
										,new string[]{"356","ThemeID","String"}
										,new string[]{"357","Flag","Integer"}
										,new string[]{"358","WidgetID","Long"}
										,new string[]{"359","WidgetName","String"}
										,new string[]{"360","WidgetType","String"}
										,new string[]{"361","Height","Integer"}
										,new string[]{"362","Width","Integer"}
										,new string[]{"363","XPosition","Integer"}
										,new string[]{"364","YPosition","Integer"}
										,new string[]{"365","Visibility","String"}
										,new string[]{"366","LotSize","Double"}
										,new string[]{"367","FrmBuyQty","Double"}
										,new string[]{"368","FrmBuyVal","Double"}
										,new string[]{"369","FrmSellQty","Double"}
										,new string[]{"370","FrmSellVal","Double"}
										,new string[]{"371","FrmConvertedBuyQty","Double"}
										,new string[]{"372","FrmConvertedBuyVal","Double"}
										,new string[]{"373","FrmConvertedSellQty","Double"}
										,new string[]{"374","FrmConvertedSellVal","Double"}
										,new string[]{"375","FrmReceivedBuyQty","Double"}
										,new string[]{"376","FrmReceivedBuyVal","Double"}
										,new string[]{"377","FrmReceivedSellQty","Double"}
										,new string[]{"378","FrmReceivedSellVal","Double"}
										,new string[]{"379","ToBuyQty","Double"}
										,new string[]{"380","ToBuyVal","Double"}
										,new string[]{"381","ToSellQty","Double"}
										,new string[]{"382","ToSellVal","Double"}
										,new string[]{"383","ToConvertedBuyQty","Double"}
										,new string[]{"384","ToConvertedBuyVal","Double"}
										,new string[]{"385","ToConvertedSellQty","Double"}
										,new string[]{"386","ToConvertedSellVal","Double"}
										,new string[]{"387","ToReceivedBuyQty","Double"}
										,new string[]{"388","ToReceivedBuyVal","Double"}
										,new string[]{"389","ToReceivedSellQty","Double"}
										,new string[]{"390","ToReceivedSellVal","Double"}
										,new string[]{"391","ColumnDetails","String"}
										,new string[]{"392","ScripRecord","String"}
										,new string[]{"393","ClosingRate","Double"}
										,new string[]{"394","LastLoginTime","DateTime"}
										,new string[]{"400","Units","SDouble"}
										,new string[]{"401","LmUniqueID","String"}
										,new string[]{"402","Pandl","Integer"}
										,new string[]{"403","PandlValue","SDouble"}
										,new string[]{"404","BuySellValue","SDouble"}
										,new string[]{"405","BookedBp","SNumeric"}
										,new string[]{"406","MtmValue","SDouble"}
										,new string[]{"407","MtmPercentage","SDouble"}
										,new string[]{"408","MarginType","Integer"}
										,new string[]{"409","CompanyID","Integer"}
										,new string[]{"410","PurchaseType","Integer"}
										,new string[]{"411","DepositorySettlement","String"}
										,new string[]{"412","DpId","String"}
										,new string[]{"413","DpClientCode","String"}
										,new string[]{"414","MOH","String"}
										,new string[]{"415","Clientid2","String"}
										,new string[]{"416","Clientid3","String"}
										,new string[]{"417","FolioNumber","String"}
										,new string[]{"418","Client2Name","String"}
										,new string[]{"419","Client2Pan","String"}
										,new string[]{"420","Client2Kyc","String"}
										,new string[]{"421","Client3Name","String"}
										,new string[]{"422","Client3Pan","String"}
										,new string[]{"423","Client3Kyc","String"}
										,new string[]{"424","PriceNumerator","Double"}
										,new string[]{"425","PriceDenominator","Double"}
										,new string[]{"426","GeneralNumerator","Double"}
										,new string[]{"427","GeneralDenominator","Double"}
										,new string[]{"428","BoClientType","String"}
										,new string[]{"429","UserSubType","String"}
										,new string[]{"430","EcMessageCode","String"}
										,new string[]{"431","EcMessage","String"}
										,new string[]{"432","MaxLimit","Double"}
										,new string[]{"433","UsedLimit","Double"}
										,new string[]{"434","CeilingPrice","Double"}
										,new string[]{"435","FloorPrice","Double"}
										,new string[]{"441","OrderLegs","Repeating"}
										,new string[]{"442","NoLegs","Integer"}
										,new string[]{"443","RequestCreationTime","Long"}
										,new string[]{"444","ReportType","String"}
										,new string[]{"445","SequenceID","Long"}
										,new string[]{"446","TickSize","Double"}
										,new string[]{"447","InstrumentConditions","Integer"}
										,new string[]{"448","UnderLyingSecurityCode","String"}
										,new string[]{"449","OrderConditions","Integer"}
										,new string[]{"450","PriceType","Integer"}
										,new string[]{"460","RequestType","Integer"}
										,new string[]{"463","TfaToken","String"}
										,new string[]{"464","UserAcceptance","String"}
										,new string[]{"465","SpreadPrice","SDouble"}
										,new string[]{"466","SpreadScripCode","String"}
										,new string[]{"467","StrategyID","String"}
										,new string[]{"436","GeneralReportStr","String"}
										,new string[]{"468","Periodicity","Long"}
										,new string[]{"469","DaysOrDates","Integer"}
										,new string[]{"470","Frequency","Integer"}
										,new string[]{"471","MonthCombination","Integer"}
										,new string[]{"472","ApprovalAuthority","String"}
										,new string[]{"520","TfaSettings","String"}
										,new string[]{"535","SpanMgn","SNumeric"}
										,new string[]{"536","AddMgn","SNumeric"}
										,new string[]{"537","ShareValue","Double"}
										,new string[]{"538","ShareQty","Double"}
										,new string[]{"539","SRStatus","String"}
										,new string[]{"540","GoodTillDate","DateTime"}
										,new string[]{"541","PriceLeg1","Double"}
										,new string[]{"542","PriceLeg2","Double"}
										,new string[]{"543","TriggerPriceLeg1","Double"}
										,new string[]{"544","TriggerPriceLeg2","Double"}
										,new string[]{"545","PriceConditionLeg1","Integer"}
										,new string[]{"546","PriceConditionLeg2","Integer"}
										,new string[]{"547","PriceTypeLeg1","Integer"}
										,new string[]{"548","PriceTypeLeg2","Integer"}
										,new string[]{"549","Condition","String"}
										,new string[]{"551","KYCUpdationURL","String"}
										,new string[]{"552","FieldId","String"}
										,new string[]{"553","StrOperator","String"}
										,new string[]{"554","Value","Double"}
										,new string[]{"555","ValidTill","String"}
										,new string[]{"556","MobileNumber","String"}
										,new string[]{"557","SmsRequired","String"}
										,new string[]{"558","AlertType","String"}
										,new string[]{"559","AlertUniqueId","String"}
										,new string[]{"560","AlertSource","String"}
										,new string[]{"561","AlertStatus","String"}
										,new string[]{"562","Enabled","Integer"}
										,new string[]{"563","ChannelType","String"}
										,new string[]{"564","FieldIdDefinition","String"}
										,new string[]{"565","NoOfLegs","Integer"}
										,new string[]{"566","SubProductType","Integer"}
										,new string[]{"567","AlertResponseMessage","String"}
										,new string[]{"568","SubLmUniqueID","String"}
										,new string[]{"570","AleriTriggerPrice","Double"}
										,new string[]{"571","EventId","String"}
										,new string[]{"572","EventType","String"}
										,new string[]{"573","TriggeredTime","DateTime"}
										,new string[]{"574","TotalLegNo","Integer"}
										,new string[]{"575","MainOrderStatus","Integer"}
										,new string[]{"576","BuyOrSellLeg1","Integer"}
										,new string[]{"577","BuyOrSellLeg2","Integer"}
										,new string[]{"578","BuyOrSellLegmain","Integer"}
										,new string[]{"579","IndexOrSymbol","Integer"}
								};

		/// <summary>
		/// Builds both maps from DirFields. The field initializer for DirFields runs before this
		/// body, so the table is ready when the loop reads it.
		/// </summary>
		public OMSFEDictionary()  
		{		
			fieldMap = new Hashtable();
			valueMap = new Hashtable();
			
			// Both maps share one Field per row, so for the row {"172","Price","Numeric"},
			// fieldMap[172] and valueMap["Price"] hold the same object.
			for(int i = 0; i < DirFields.Length;i++)
			{	
				Field field = new Field();
				// Convert.ToInt64 throws FormatException on a non-numeric ID. In the default
				// unchecked context, the cast to int then keeps only the low 32 bits, so an ID
				// above int.MaxValue would wrap instead of failing.
				field.setFieldID((int)Convert.ToInt64(DirFields[i][0]));
				field.setFieldName(DirFields[i][1]);
				field.setType(DirFields[i][2]);
				// Hashtable.Add throws ArgumentException when the key is already present, so a
				// repeated ID or name in DirFields stops construction instead of overwriting the
				// earlier row.
				fieldMap.Add((int)Convert.ToInt64(DirFields[i][0]),field);
				valueMap.Add(DirFields[i][1],field);
			}		
		}

		/// <summary>
		/// Serializable is needed here because Field objects are the values held in the
		/// serializable Hashtables.
		/// </summary>
		[Serializable]
		private class Field
		{
			/// <summary>
			/// The three fields mirror one DirFields row: the parsed ID, the type label and the
			/// name. The dictionary constructor sets them once, and afterwards they are only read.
			/// </summary>
			int fieldID;
			string type;
			string fieldName;

			public Field ()
			{
			}
			
			public int getFieldID()
			{
				return fieldID;
			}			
			public void setFieldID(int fieldID)
			{
				this.fieldID = fieldID;
			}			
			public string getType()
			{
				return type;
			}
			public void setType(string type)
			{
				this.type = type;
			}			
			public string getFieldName()
			{
				return fieldName;
			}			
			public void setFieldName(string fieldName)
			{
				this.fieldName = fieldName;
			}
		}//End of Class Field
		
		/// <summary>
		/// Pairs an int ID with a string value; getFieldName and setFieldName read and write that
		/// value field.
		/// </summary>
		private class MessageType
		{
			int fieldID;
			string value;

			public MessageType ()
			{
			}
			
			public int getFieldID()
			{
				return fieldID;
			}
			public void setFieldID(int fieldID)
			{
				this.fieldID = fieldID;
			}
			public string getFieldName()
			{
				return value;
			}
			public void setFieldName(string value)
			{
				this.value = value;
			}
		}//End of Class MessageType
								
		/// <summary>
		/// Returns the value string of the MessageType stored under val in mSGTypeField, or an
		/// empty string when the entry is absent or holds some other kind of object.
		/// </summary>
		public string getMSGFieldName(int val)
		{
			string retVal="";
			int key = val;
			object obj = mSGTypeField[key];

			// The Hashtable indexer yields null for a missing key, and null never passes an is
			// test, so a missing entry and a wrongly typed one both leave the empty default.
			if (obj is MessageType)
			{
				retVal = ((MessageType) obj).getFieldName ();
			}
			return retVal;
		}

		/// <summary>
		/// Works the other way from getMSGFieldName: it looks the name up in mSGTypeValue and
		/// returns the stored MessageType's ID, or 0 when no MessageType is stored under that key.
		/// </summary>
		public int getMSGFieldID(string name)
		{
			int retVal=0;
			string key = name;
			object obj = mSGTypeValue[key];

			if (obj is MessageType)
			{
				retVal = ((MessageType) obj).getFieldID ();
			}
			return retVal;
		}
		/// <summary>
		/// Looks the ID up in fieldMap. For example, 215 returns DataSet and 171 returns Double,
		/// while an ID with no row, such as 10, returns an empty string.
		/// </summary>
		public string getFieldType (int val)
		{
			string retVal="";

			// ContainsKey is checked first so that an unknown ID returns the empty default instead
			// of calling getType on a null entry.
			if (fieldMap.ContainsKey (val))
			{
				retVal = ((Field) fieldMap[val]).getType ();
			}
			return retVal;
		}
		
		/// <summary>
		/// Does the same lookup by exact, case-sensitive name through valueMap: Price returns
		/// Numeric, while price returns an empty string.
		/// </summary>
		public string getFieldType (string FieldName)
		{
			string retVal="";
			string key = FieldName;

			// Hashtable.ContainsKey throws ArgumentNullException for a null key, so a null
			// FieldName raises that exception rather than returning the empty default.
			if (valueMap.ContainsKey (key))
			{
				retVal = ((Field) valueMap[key]).getType ();
			}
			return retVal;
		}

		/// <summary>
		/// Returns the name for an ID, or an empty string when the ID has no row; for example, 187
		/// gives OrderType.
		/// </summary>
		public string getFieldName(int val)
		{
			string retVal="";
			// Boxing val as object still matches the int keys stored by the constructor, because
			// boxed ints compare by value.
			object key = val;

			if (fieldMap.ContainsKey (key))
			{
				retVal = ((Field) fieldMap[key]).getFieldName ();
			}
			return retVal;
		}

		/// <summary>
		/// Returns the ID for an exact name, or 0 when the name is absent. No row has ID 0, so 0
		/// can mark a miss: ReportType gives 444, while reportType gives 0. A null name throws, as
		/// in getFieldType.
		/// </summary>
		public int getFieldID(string FieldName)
		{
			int retVal=0;
			string key = FieldName;

			if (valueMap.ContainsKey (key))
			{
				retVal = ((Field) valueMap[key]).getFieldID ();
			}
			return retVal;
		}
	}
}

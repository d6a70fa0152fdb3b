/*
 * Carries a new order request on top of OMSDTO as a large set of plain fields with getters and
 * setters. The constructor stamps a header with the current time and the new order message type.
 * The caller fills fields through setters and must put a login ID on that header. Setters store
 * values as given, except setTradingPassword, which keeps the output of SHA1Encryption. validate()
 * checks header fields, required codes and coded values in a fixed order and throws
 * FrontEndException at the first failure. Fields it skips get no range or null check here.
 */
using System;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Util;

namespace OMSMessagingAPI.Messages.Order.request
{
	public class NewOrderDTO : OMSDTO
	{
		
		/// <summary>
		/// instrumentType through series are stored as given and never read by validate(), so null
		/// is accepted for each.
		/// </summary>
		private System.String instrumentType;
		/// <summary>
		/// Held as a double that defaults to 0.0, so an unset strike cannot be told apart from a
		/// zero strike.
		/// </summary>
		private double strikePrice;
		/// <summary>
		/// Nullable, so that having no date is distinct from DateTime.MinValue. The explicit null
		/// matches the default.
		/// </summary>
		private System.Nullable<System.DateTime> expirationDate = null;
		private System.String callPut;
		private System.String style;
		private System.String currencyCode;
		private System.String series;
		/// <summary>
		/// Defaults to 0, and validate() passes it to FieldType.IOC.validType, so an order that
		/// never sets it fails unless 0 is accepted.
		/// </summary>
		private int ioc;
		private int priorityCode;
		private int portfolioID;
		private int terminalID;
		/// <summary>
		/// transID is a long, while terminalID and portfolioID are ints. validate() checks none of
		/// them.
		/// </summary>
		private long transID;
		private int openClose;
		private System.String proClient;
		private int buySell;
		private int productType;
		/// <summary>
		/// orderingUserCode and enteringUserCode must both be non-null for validate() to pass.
		/// Neither is compared with the header login ID.
		/// </summary>
		private System.String orderingUserCode;
		private System.String enteringUserCode;
		private int segment;
		private System.String venueCode;
		private System.String securityCode;
		private int priceCondition;
		/// <summary>
		/// orderSource and mktPhaseCD default to 0 and are stored without any check in validate().
		/// </summary>
		private int orderSource;
		private System.String venueScripCode;
		private int mktPhaseCD;
		private int covered;
		/// <summary>
		/// Checked only for null, and only when venueCode is exactly NMCE (see the end of
		/// validate()).
		/// </summary>
		private System.String tifCD;
		/// <summary>
		/// Defaults to 0 and must pass FieldType.Channel.validType in validate().
		/// </summary>
		private int channel;
		/// <summary>
		/// Nullable like expirationDate. validate() never looks at it, even for NMCE orders where
		/// tifCD is required.
		/// </summary>
		private System.Nullable<System.DateTime> tifDate;
		private double protectionPercetage;
		private System.String custodianID;
		private System.String externalTransID;
		private double triggerPrice;
		private double discloseQty;
		private double minFillQty;
		/// <summary>
		/// Quantities and prices are doubles with no range check in validate(), so 0 or negative
		/// values pass it.
		/// </summary>
		private double qty;
		private double price;
		private int anywhereOrder;
		private int oneTouchOrder;
		private int orderSubType;
		/// <summary>
		/// setTradingPassword is the only writer, so this always holds the SHA1Encryption output
		/// rather than the text passed in.
		/// </summary>
		private System.String tradingPassword;
		private System.String counterUserCode;
		private int orderType;
		
		private int purchaseType;
		
		/// <summary>
		/// The strings from here to remarks default to null and are stored as given. validate()
		/// checks none of them.
		/// </summary>
		private System.String depositorySettlement;
		private System.String dpId;
		private System.String dpClientCode;
		private System.String mOH;
		private System.String clientid2;
		private System.String clientid3;
		private System.String client2Name;
		private System.String client2Pan;
		private System.String client2Kyc;
		private System.String client3Name;
		private System.String client3Pan;
		private System.String client3Kyc;
		private System.String folioNumber;
		private System.String remarks;
		
		/// <summary>
		/// periodicity is a long while the three fields after it are ints. All four default to 0,
		/// and validate() checks none of them.
		/// </summary>
		private long periodicity;
		private int daysOrDates;
		private int frequency;
		private int monthCombination;
		
		/// <summary>
		/// Free text stored as given, with no check in validate().
		/// </summary>
		private System.String appCategory;

		
		/// <summary>
		/// Each instance gets its own header, stamped with the local time from DateTime.Now.
		/// </summary>
		public NewOrderDTO()
		{
			OMSDTOHeader oDTOHeader = new OMSDTOHeader();                                                            
			oDTOHeader.setCreationTime(System.DateTime.Now);     
			oDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.NEW_ORDER_REQUEST));                         
			setDTOHeader(oDTOHeader);        
		}
		
		public int getOrderType()
		{
			return orderType;
		}
		
		/// <summary>
		/// orderType is stored as given. Unlike buySell or productType, it has no validType check
		/// in validate().
		/// </summary>
		public void  setOrderType(int orderType)                                      
		{                                                                        
			this.orderType = orderType;                                             
		}                                                                        


		public System.String getRemarks()                                          
		{                                                                        
			return remarks;                                             
		}                                                                        
		
		public void  setRemarks(System.String remarks)                                      
		{                                                                        
			this.remarks = remarks;                                             
		}                                                                        
		public void  setClient2Name(System.String client2Name)
		{
			this.client2Name = client2Name;
		}

		public System.String getClient2Name()
		{
			
			return client2Name;
		}
		
		/// <summary>
		/// The parameter is named client2Name, but the value goes into client3Name and is read back
		/// by getClient3Name.
		/// </summary>
		public void  setClient3Name(System.String client2Name)
		{
			this.client3Name = client2Name;
		}
		
		public System.String getClient3Name()
		{
			
			return client3Name;
		}

		public void  setClient2Pan(System.String client2Pan)
		{
			this.client2Pan = client2Pan;
		}

		public System.String getClient2Pan()
		{
			
			return client2Pan;
		}
		
		
		public void  setClient3Pan(System.String client3Pan)
		{
			this.client3Pan = client3Pan;
		}
		
		public System.String getClient3Pan()
		{
			
			return client3Pan;
		}
		
		public void  setClient2Kyc(System.String client2Kyc)
		{
			this.client2Kyc = client2Kyc;
		}
		
		public System.String getClient2Kyc()
		{
			
			return client2Kyc;
		}		
		
		

		public void  setClient3Kyc(System.String client3Kyc)
		{
			this.client3Kyc = client3Kyc;
		}
		
		public System.String getClient3Kyc()
		{
			
			return client3Kyc;
		}
		
		public void  setFolioNumber(System.String folioNumber)
		{
			this.folioNumber = folioNumber;
		}		
		
		public System.String getFolioNumber()
		{
			return folioNumber;
		}
		
		public void  setMOH(System.String mOH)
		{
			this.mOH = mOH;
		}		
		
		public System.String getMOH()
		{
			return mOH;
		}
		
		public void  setClientid2(System.String clientid2)
		{
			this.clientid2 = clientid2;
		}		
		
		public System.String getClientid2()
		{
			return clientid2;
		}
		
		public void  setClientid3(System.String clientid3)
		{
			this.clientid3 = clientid3;
		}		
		
		public System.String getClientid3()
		{
			return clientid3;
		}
		
		public int getPurchaseType()
		{
			return purchaseType;
		}
		
		public void  setPurchaseType(int purchaseType)
		{
			this.purchaseType = purchaseType;
		}
		
		public void  setDepositorySettlement(System.String depositorySettlement)
		{
			this.depositorySettlement = depositorySettlement;
		}
		
		public System.String getDepositorySettlement()
		{
			return depositorySettlement;
		}
		
		public void  setDpId(System.String dpId)
		{
			this.dpId = dpId;
		}
		
		public System.String getDpId()
		{
			return dpId;
		}
		
		public void  setDpClientCode(System.String dpClientCode)
		{
			this.dpClientCode = dpClientCode;
		}
		
		public System.String getDpClientCode()
		{
			return dpClientCode;
		}
		
		public int getIoc()
		{
			return ioc;
		}

		public void  setIoc(int ioc)
		{
			this.ioc = ioc;
		}

		public int getPriorityCode()
		{
			return priorityCode;
		}

		/// <summary>
		/// Any int is kept, and validate() has no rule for priorityCode.
		/// </summary>
		public void  setPriorityCode(int priorityCode)
		{
			this.priorityCode = priorityCode;
		}

		public int getPortfolioID()
		{
			return portfolioID;
		}

		public void  setPortfolioID(int portfolioID)
		{
			this.portfolioID = portfolioID;
		}

		public int getTerminalID()
		{
			return terminalID;
		}

		public void  setTerminalID(int terminalID)
		{
			this.terminalID = terminalID;
		}

		public long getTransID()
		{
			return transID;
		}

		public void  setTransID(long transID)
		{
			this.transID = transID;
		}

		public int getOpenClose()
		{
			return openClose;
		}

		public void  setOpenClose(int openClose)
		{
			this.openClose = openClose;
		}

		/// <summary>
		/// proClient is a string, while most coded values here are ints. validate() leaves it
		/// unchecked, so null is accepted.
		/// </summary>
		public System.String getProClient()
		{
			return proClient;
		}

		public void  setProClient(System.String proClient)
		{
			this.proClient = proClient;
		}

		public int getBuySell()
		{
			return buySell;
		}

		public void  setBuySell(int buySell)
		{
			this.buySell = buySell;
		}

		public int getProductType()
		{
			return productType;
		}

		/// <summary>
		/// Any int is stored. The check against FieldType.ProductType happens only when validate()
		/// runs.
		/// </summary>
		public void  setProductType(int productType)
		{
			this.productType = productType;
		}

		public System.String getOrderingUserCode()
		{
			return orderingUserCode;
		}

		/// <summary>
		/// validate() requires this to be non-null, but an empty string passes that check.
		/// </summary>
		public void  setOrderingUserCode(System.String orderingUserCode)
		{
			this.orderingUserCode = orderingUserCode;
		}

		public System.String getEnteringUserCode()
		{
			return enteringUserCode;
		}

		public void  setEnteringUserCode(System.String enteringUserCode)
		{
			this.enteringUserCode = enteringUserCode;
		}

		public int getSegment()
		{
			return segment;
		}

		/// <summary>
		/// Checked against FieldType.Segment only inside validate(), which reports a failure as
		/// segment not found.
		/// </summary>
		public void  setSegment(int segment)
		{
			this.segment = segment;
		}

		public System.String getVenueCode()
		{
			return venueCode;
		}

		/// <summary>
		/// Besides the null check, the exact value NMCE makes tifCD required in validate().
		/// </summary>
		public void  setVenueCode(System.String venueCode)
		{
			this.venueCode = venueCode;
		}

		public System.String getSecurityCode()
		{
			return securityCode;
		}

		public void  setSecurityCode(System.String securityCode)
		{
			this.securityCode = securityCode;
		}

		public int getPriceCondition()
		{
			return priceCondition;
		}

		/// <summary>
		/// Any int is stored. FieldType.PriceCondition.validType judges it only when validate()
		/// runs.
		/// </summary>
		public void  setPriceCondition(int priceCondition)
		{
			this.priceCondition = priceCondition;
		}

		public int getOrderSource()
		{
			return orderSource;
		}

		public void  setOrderSource(int orderSource)
		{
			this.orderSource = orderSource;
		}

		public System.String getVenueScripCode()
		{
			return venueScripCode;
		}

		/// <summary>
		/// The capitalised parameter VenueScripCode is copied into the field venueScripCode.
		/// </summary>
		public void  setVenueScripCode(System.String VenueScripCode)
		{
			this.venueScripCode = VenueScripCode;
		}

		public double getTriggerPrice()
		{
			return triggerPrice;
		}

		public void  setTriggerPrice(double triggerPrice)
		{
			this.triggerPrice = triggerPrice;
		}

		public double getDiscloseQty()
		{
			return discloseQty;
		}

		public void  setDiscloseQty(double discloseQty)
		{
			this.discloseQty = discloseQty;
		}

		public double getMinFillQty()
		{
			return minFillQty;
		}

		public void  setMinFillQty(double minFillQty)
		{
			this.minFillQty = minFillQty;
		}

		public double getQty()
		{
			return qty;
		}

		public void  setQty(double qty)
		{
			this.qty = qty;
		}

		public double getPrice()
		{
			return price;
		}

		public void  setPrice(double price)
		{
			this.price = price;
		}

		public int getMktPhaseCD()
		{
			return mktPhaseCD;
		}

		public void  setMktPhaseCD(int mktPhaseCD)
		{
			this.mktPhaseCD = mktPhaseCD;
		}

		/// <summary>
		/// Stored as given with no range check, so a value such as 150 or -5 is kept.
		/// </summary>
		public double getProtectionPercetage()
		{
			return protectionPercetage;
		}

		public void  setProtectionPercetage(double protectionPercetage)
		{
			this.protectionPercetage = protectionPercetage;
		}

		public int getCovered()
		{
			return covered;
		}

		public void  setCovered(int covered)
		{
			this.covered = covered;
		}

		public System.String getTifCD()
		{
			return tifCD;
		}

		/// <summary>
		/// Required to be non-null only for NMCE orders. Any other venue may leave it null.
		/// </summary>
		public void  setTifCD(System.String tifCD)
		{
			this.tifCD = tifCD;
		}

		public System.Nullable<System.DateTime> getTifDate()
		{
			return tifDate;
		}

		/// <summary>
		/// Accepts null to clear the date.
		/// </summary>
		public void  setTifDate(System.Nullable<System.DateTime> tifDate)
		{
			this.tifDate = tifDate;
		}

		public int getChannel()
		{
			return channel;
		}

		public void  setChannel(int channel)
		{
			this.channel = channel;
		}

		
		//Currency And  Bonds
		public System.String getInstrumentType()
		{
			return instrumentType;
		}

		public void  setInstrumentType(System.String instrumentType)
		{
			this.instrumentType = instrumentType;
		}

		public double getStrikePrice()
		{
			return strikePrice;
		}

		public void  setStrikePrice(double strikePrice)
		{
			this.strikePrice = strikePrice;
		}

		public System.Nullable<System.DateTime> getExpirationDate()
		{
			return expirationDate;
		}

		/// <summary>
		/// Pass null to leave the order without an expiration date. validate() does not require
		/// one.
		/// </summary>
		public void  setExpirationDate(System.Nullable<System.DateTime> expirationDate)
		{
			this.expirationDate = expirationDate;
		}
		
		public System.String getCallPut()
		{
			return callPut;
		}

		public void  setCallPut(System.String callPut)
		{
			this.callPut = callPut;
		}

		public System.String getStyle()
		{
			return style;
		}

		public void  setStyle(System.String style)
		{
			this.style = style;
		}

		public System.String getCurrencyCode()
		{
			return currencyCode;
		}

		public void  setCurrencyCode(System.String currencyCode)
		{
			this.currencyCode = currencyCode;
		}

		public System.String getSeries()
		{
			return series;
		}

		public void  setSeries(System.String series)
		{
			this.series = series;
		}

		public System.String getCustodianID()
		{
			return custodianID;
		}

		public void  setCustodianID(System.String custodianID)
		{
			this.custodianID = custodianID;
		}

		/// <summary>
		/// anywhereOrder and oneTouchOrder are ints that default to 0. validate() checks neither.
		/// </summary>
		public int getAnywhereOrder()
		{
			return anywhereOrder;
		}

		public void  setAnywhereOrder(int anywhereOrder)
		{
			this.anywhereOrder = anywhereOrder;
		}

		public int getOneTouchOrder()
		{
			return oneTouchOrder;
		}

		public void  setOneTouchOrder(int oneTouchOrder)
		{
			this.oneTouchOrder = oneTouchOrder;
		}

		public int getOrderSubType()
		{
			return orderSubType;
		}

		public void  setOrderSubType(int orderSubType)
		{
			this.orderSubType = orderSubType;
		}

		public System.String getTradingPassword()
		{
			return tradingPassword;
		}

		/// <summary>
		/// Feeds the text to SHA1Encryption and stores what getpassword returns. Unlike the login
		/// password on AuthenticationRequestDTO, there is no overload that stores the text
		/// unchanged.
		/// </summary>
		public void  setTradingPassword(System.String tradingPassword)
		{
			SHA1Encryption oSha1Encryption = new SHA1Encryption();
			oSha1Encryption.setpassword(tradingPassword);
			this.tradingPassword = oSha1Encryption.getpassword();
		}

		public System.String getCounterUserCode()
		{
			return counterUserCode;
		}

		public void  setCounterUserCode(System.String counterUserCode)
		{
			this.counterUserCode = counterUserCode;
		}
		
		public long getPeriodicity()
		{
			return periodicity;
		}

		public void  setPeriodicity(long Periodicity)
		{
			this.periodicity = Periodicity;
		}
		
		public int getMonthCombination()
		{
			return monthCombination;
		}

		public void  setMonthCombination(int monthCombination)
		{
			this.monthCombination = monthCombination;
		}

		public int getFrequency()
		{
			return frequency;
		}

		/// <summary>
		/// Stored as given with no range check, so 0 or a negative frequency passes validate().
		/// </summary>
		public void  setFrequency(int frequency)
		{
			this.frequency = frequency;
		}

		public int getDaysOrDates()
		{
			return daysOrDates;
		}

		public void  setDaysOrDates(int daysOrDates)
		{
			this.daysOrDates = daysOrDates;
		}
		
		public System.String getAppCategory()                                          
		{                                                                        
			return appCategory;                                             
		}                                                                        
		
		public void  setAppCategory(System.String appCategory)                                      
		{                                                                        
			this.appCategory = appCategory;                                             
		}                                                                        
		
		//validation
		public void  validate()
		{
			System.DateTime oDate = this.getDTOHeader().getCreationTime();
			bool IsCondtValid = true;
			
			// validates LoginID
			IsCondtValid = (this.getDTOHeader().getLoginID() != null);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
			}
			
			// validates Message Type
			IsCondtValid = (this.getDTOHeader().getMessageType() != 0);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
			}
			
			// validates Ordering User Code 
			IsCondtValid = (this.getOrderingUserCode() != null);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.ORDERING_USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Ordering User ID Should not be Null");
			}

			// validates Entering User Code 
			IsCondtValid = (this.getEnteringUserCode() != null);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Entering User Code Should not be Null");
			}
			
			// validates venue Code
			IsCondtValid = (this.getVenueCode() != null);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.VENUE_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Venuecode Should not be Null");
			}
			
			// validates venue ScripCode
			IsCondtValid = (this.getVenueScripCode() != null);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.VENUE_SCRIPECODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Venue Scripcode Should not be Null");
			}
			
			// validates Security Code
			IsCondtValid = (this.getSecurityCode() != null);
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.SECURITY_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Security Code Should not be Null");
			}
			
			// validates Buy or Sell
			IsCondtValid = FieldType.BuySell.validType(this.getBuySell());
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.BUY_SELL_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Invalid Buy or Sell Value");
			}
			
			// validates Product Type
			IsCondtValid = FieldType.ProductType.validType(this.getProductType());
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.PRODUCT_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Invalid Product Type");
			}
			
			// validates Channel
			IsCondtValid = FieldType.Channel.validType(this.getChannel());
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.CHANNEL_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Invalid Channel");
			}
			
			// validates IOC
			IsCondtValid = FieldType.IOC.validType(this.getIoc());
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.IOC_INVALID), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Invalid IOC");
			}
			
			// validates Price Condition
			IsCondtValid = FieldType.PriceCondition.validType(this.getPriceCondition());
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.PRICE_CONDITION_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Invalid Price condition");
			}
			
			// validates Segment 
			IsCondtValid = FieldType.Segment.validType(this.getSegment());
			if (!IsCondtValid)
			{
				throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.SEGMENT_NOT_FOUND), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Segment Not Found");
			}
			
			
			// C# == on strings compares contents exactly and case-sensitively. NMCE triggers the
			// TIF check, but nmce or NMCE with a trailing space does not. venueCode cannot be null
			// here, because the earlier null check would already have thrown.
			IsCondtValid = (this.getVenueCode() == "NMCE");
			
			if (IsCondtValid)
			{
				IsCondtValid = (this.getTifCD() != null);
				
				// Only null fails here. An empty tifCD passes, and tifDate is not required
				// alongside it.
				if (!IsCondtValid) throw new FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.TIFCD_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_VALIDATION_EXCEPTION), "Invalid TifCD");
			}
			
		}

        /// <summary>
        /// Request time (ticks), order group, DNC flag and how the client placed the order.
        /// </summary>
        private long requestCreationTime;
        /// <summary>
        /// Like requestCreationTime, groupID, dnc and clientReqMode default to 0 and are not read
        /// by validate().
        /// </summary>
        private int groupID;
        private int dnc;
        private int clientReqMode;
        /// <summary>
        /// Stored exactly as given. Nothing here fills it from the header creation time, which the
        /// constructor sets as a DateTime.
        /// </summary>
        public long getRequestCreationTime() { return requestCreationTime; }
        public void setRequestCreationTime(long requestCreationTime) { this.requestCreationTime = requestCreationTime; }
        public int getGroupID() { return groupID; }
        public void setGroupID(int groupID) { this.groupID = groupID; }
        public int getDnc() { return dnc; }
        public void setDnc(int dnc) { this.dnc = dnc; }
        public int getClientReqMode() { return clientReqMode; }
        public void setClientReqMode(int clientReqMode) { this.clientReqMode = clientReqMode; }
	}
}

/*
 * Carries a multi-leg order request as a header plus a flat set of order fields and a list of
 * legs. The constructor stamps the header with the current time and the multi-leg message type,
 * and starts with an empty leg list. The leg count is stored apart from that list. setOrderLegs
 * and setOrderLeg keep the two in step, but setNoLegs, and any change made directly to the list
 * returned by getOrderLegs, do not. Any code that serializes or checks this object must decide
 * which of the two it trusts.
 */
using System;
using System.Collections.Generic;

namespace OMSMessagingAPI.Messages.Order.Request
{
	public class MultiLegOrderRequestDTO:OMSDTO
	{
		/// <summary>
		/// This list must not be null: setOrderLeg appends to it and setOrderLegs reads its Count.
		/// </summary>
		private List<RepeatingType> orderLegs;
		/// <summary>
		/// This is a separate counter, not derived from orderLegs.Count on each read, so it can
		/// drift from the list's real size.
		/// </summary>
		private int noLegs;
		private String currencyCode; 
		private int ioc;
		private int priorityCode;
		private int terminalID;
		private long transID;
		private String proClient;
		private int productType; 
		private String orderingUserCode;
		private String enteringUserCode;
		private int segment;
		private String venueCode;
		private int orderSource;
		private int mktPhaseCD; 
		private int covered;
		private String tifCD;
		private int channel;
		/// <summary>
		/// Until it is set, this field holds DateTime.MinValue.
		/// </summary>
		private DateTime tifDate;
		private double protectionPercetage;
		private String custodianID;
		private String externalTransID;
		private int anywhereOrder;
		private int oneTouchOrder;
		private int orderSubType;
		private String tradingPassword;
		private int orderType;
		/// <summary>
		/// This is the only string field with a non-null default. Every other string starts as
		/// null.
		/// </summary>
		private String strategyID="";
		private String remarks;
		private double SpreadPrice;
		private String SpreadScripCode;
		public MultiLegOrderRequestDTO()
		{
			OMSDTOHeader dtoHeader = new OMSDTOHeader();
			// Uses the current time, like the other request types that use DateTime.Now.
			dtoHeader.setCreationTime(System.DateTime.Now);
			dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.MULTI_LEG_ORDER_REQUEST));
			this.setDTOHeader(dtoHeader);
			// Creating the list here lets setOrderLeg append without a null check.
			orderLegs = new List<RepeatingType>();
		}
        
        public double getSpreadPrice()
        {
            return SpreadPrice;
        }
		
		public void setSpreadPrice(double SpreadPrice)
		{
			this.SpreadPrice = SpreadPrice;
		}

        public String getSpreadScripCode()
        {
            return SpreadScripCode;
        }
		
		public void setSpreadScripCode(String SpreadScripCode)
		{
			this.SpreadScripCode = SpreadScripCode;
		}
		

		public int getNoLegs()
		{
			return noLegs;
		}

		/// <summary>
		/// This overwrites the count without touching the list. For example, calling setNoLegs(5)
		/// on a request that holds 2 legs leaves the list with 2 and getNoLegs returning 5.
		/// </summary>
		public void setNoLegs(int noLegs)
		{
			this.noLegs = noLegs;
		}

		public int getAnywhereOrder()
		{
			return anywhereOrder;
		}

		public void setAnywhereOrder(int anywhereOrder)
		{
			this.anywhereOrder = anywhereOrder;
		}

		public int getChannel()
		{
			return channel;
		}

		public void setChannel(int channel)
		{
			this.channel = channel;
		}

		public int getCovered()
		{
			return covered;
		}

		public void setCovered(int covered)
		{
			this.covered = covered;
		}

		public String getCurrencyCode()
		{
			return currencyCode;
		}

		public void setCurrencyCode(String currencyCode)
		{
			this.currencyCode = currencyCode;
		}

		public String getCustodianID()
		{
			return custodianID;
		}

		public void setCustodianID(String custodianID)
		{
			this.custodianID = custodianID;
		}

		public String getEnteringUserCode()
		{
			return enteringUserCode;
		}

		public void setEnteringUserCode(String enteringUserCode)
		{
			this.enteringUserCode = enteringUserCode;
		}

		public String getExternalTransID()
		{
			return externalTransID;
		}

		public void setExternalTransID(String externalTransID)
		{
			this.externalTransID = externalTransID;
		}

		public int getIoc()
		{
			return ioc;
		}

		public void setIoc(int ioc)
		{
			this.ioc = ioc;
		}

		public int getMktPhaseCD()
		{
			return mktPhaseCD;
		}

		public void setMktPhaseCD(int mktPhaseCD)
		{
			this.mktPhaseCD = mktPhaseCD;
		}

		public int getOneTouchOrder()
		{
			return oneTouchOrder;
		}

		public void setOneTouchOrder(int oneTouchOrder)
		{
			this.oneTouchOrder = oneTouchOrder;
		}

		public int getOrderSource()
		{
			return orderSource;
		}

		public void setOrderSource(int orderSource)
		{
			this.orderSource = orderSource;
		}


		public int getOrderSubType()
		{
			return orderSubType;
		}

		public void setOrderSubType(int orderSubType)
		{
			this.orderSubType = orderSubType;
		}
		
		public int getOrderType()
		{
			return orderType;
		}
		
		public void setOrderType(int orderType)
		{
			this.orderType = orderType;
		}

		public String getOrderingUserCode()
		{
			return orderingUserCode;
		}

		public void setOrderingUserCode(String orderingUserCode)
		{
			this.orderingUserCode = orderingUserCode;
		}

		public int getPriorityCode()
		{
			return priorityCode;
		}

		public void setPriorityCode(int priorityCode)
		{
			this.priorityCode = priorityCode;
		}

		public String getProClient()
		{
			return proClient;
		}

		public void setProClient(String proClient)
		{
			this.proClient = proClient;
		}

		public int getProductType()
		{
			return productType;
		}

		public void setProductType(int productType)
		{
			this.productType = productType;
		}

		public double getProtectionPercetage()
		{
			return protectionPercetage;
		}

		public void setProtectionPercetage(double protectionPercetage)
		{
			this.protectionPercetage = protectionPercetage;
		}

		public int getSegment()
		{
			return segment;
		}

		public void setSegment(int segment)
		{
			this.segment = segment;
		}

		public int getTerminalID()
		{
			return terminalID;
		}

		public void setTerminalID(int terminalID)
		{
			this.terminalID = terminalID;
		}

		public String getTifCD()
		{
			return tifCD;
		}

		public void setTifCD(String tifCD)
		{
			this.tifCD = tifCD;
		}

		public DateTime getTifDate()
		{
			return tifDate;
		}

		public void setTifDate(DateTime tifDate)
		{
			this.tifDate = tifDate;
		}

		public String getTradingPassword()
		{
			return tradingPassword;
		}

		public void setTradingPassword(String tradingPassword)
		{
			this.tradingPassword = tradingPassword;
		}

		public long getTransID()
		{
			return transID;
		}

		public void setTransID(long transID)
		{
			this.transID = transID;
		}

		public String getVenueCode()
		{
			return venueCode;
		}

		public void setVenueCode(String venueCode)
		{
			this.venueCode = venueCode;
		}

		/// <summary>
		/// This returns the live list, not a copy. Items added to it through this reference do not
		/// update noLegs.
		/// </summary>
		public List<RepeatingType> getOrderLegs()
		{
			return orderLegs;
		}
		
		/// <summary>
		/// The list is stored by reference and noLegs is reset to its current size. A null argument
		/// throws at .Count after the field has already been replaced.
		/// </summary>
		public void setOrderLegs(List<RepeatingType> orderLegs)
		{
			this.orderLegs = orderLegs;
			setNoLegs(this.orderLegs.Count);
		}
		
		/// <summary>
		/// An index outside 0..Count-1 throws ArgumentOutOfRangeException. This method reads
		/// orderLegs directly, not noLegs.
		/// </summary>
		public RepeatingType getOrderLeg(int index)
		{
			return orderLegs[index];
		}
		
		/// <summary>
		/// Despite its name, this appends a leg rather than replacing one. For example, after
		/// setOrderLegs with 2 legs, one call here gives 3 legs and a noLegs of 3.
		/// </summary>
		public void setOrderLeg(RepeatingType orderLeg)
		{
			orderLegs.Add(orderLeg);
			noLegs++;
		}
		
		public String getRemarks()
		{
			return remarks;
		}
		
		public void setRemarks(String remarks)
		{
			this.remarks = remarks;
		}
		public void setStrategyID(String strategyID)
		{
			this.strategyID = strategyID;
		}

		public String getStrategyID()
		{
			return this.strategyID;
		}
	}
}

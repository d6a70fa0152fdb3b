/*
 * Builds a report request that the header marks with the generic report message type. The
 * constructor also fixes two inherited report settings, the method name and the response message
 * type, to set numbers. The remaining fields are filter strings that the caller fills in.
 */
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
	public class ConvertToDeliveryRequest:ReportRequest
	{
		/// <summary>
		/// Every filter field here starts as null, and no setter checks or trims its value.
		/// </summary>
		private String orderingUserCode;
		private String enteringUserCode;
		private String venueCode;
		private String securityCode;
		private String series;
		private String typeFilter;

		/// <summary>
		/// The header gets the current local time and the REPORT_REQUEST type. That header type is
		/// shared by report requests in general.
		/// </summary>
		public ConvertToDeliveryRequest()
		{
			OMSDTOHeader dtoHeader = new OMSDTOHeader();
			dtoHeader.setCreationTime(System.DateTime.Now); 
			dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
			this.setDTOHeader(dtoHeader);
			// These two inherited values are fixed for every instance when it is built, and this
			// class exposes no way to change them.
			this.setMethodName(25);
			this.setRptResponseMsgType(1);
		}
		
		/// <summary>
		/// @return Returns the orderingUserCode.        
		/// </summary>
		public String getOrderingUserCode()
		{
			return orderingUserCode;
		}
		
		public void setOrderingUserCode(String orderingUserCode)
		{
			this.orderingUserCode = orderingUserCode;
		}
		
		/// <summary>
		/// @return Returns the enteringUserCode.
		/// </summary>
		public String getEnteringUserCode()
		{
			return enteringUserCode;
		}

		public void setEnteringUserCode(String enteringUserCode)
		{
			this.enteringUserCode = enteringUserCode;
		}
		
		/// <summary>
		/// @return Returns the venueCode.
		/// </summary>
		public String getVenueCode()
		{
			return venueCode;
		}

		public void setVenueCode(String venueCode)
		{
			this.venueCode = venueCode;
		}
		
		/// <summary>
		/// @return Returns the securityCode.
		/// </summary>
		public String getSecurityCode()
		{
			return securityCode;
		}

		public void setSecurityCode(String securityCode)
		{
			this.securityCode = securityCode;
		}
		
		/// <summary>
		/// @return Returns typeFilter.
		/// </summary>
		public String getTypeFilter()
		{
			return typeFilter;
		}
		
		public void setTypeFilter(String typeFilter)
		{
			this.typeFilter = typeFilter;
		}
		
		public String getSeries()
		{
			return series;
		}

		public void setSeries(String series)
		{
			this.series = series;
		}
		


	}
}

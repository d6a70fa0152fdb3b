/*
 * Carries a request to change a client's type: ordering and entering user codes, the new client
 * type as a string, remarks, location and region. The constructor runs the base constructor first,
 * then attaches a fresh header with the current local time and the CL_TYPE_CHANGE_REQUEST message
 * type.
 */
using System;


namespace OMSMessagingAPI.Messages.Risk.Request
{
	public class CLTypeChangeRequestDTO : OMSDTO
	{
		/// <summary>
		/// All six fields are strings that start as null; the setters store whatever is passed,
		/// including null or empty values.
		/// </summary>
		private String orderingUserCode;
		private String enteringUserCode;
		private String remarks;
		private String location;
		private String region;
		private String clientType;
		
		public CLTypeChangeRequestDTO():base()
		{
			OMSDTOHeader dto = new OMSDTOHeader();
			dto.setCreationTime(DateTime.Now);
			dto.setMessageType(MessageTypes.getMessageType(MessageType.CL_TYPE_CHANGE_REQUEST));
			setDTOHeader(dto);
		}

		
	    public String getOrderingUserCode()
		{
			return orderingUserCode;
		}

		public void setOrderingUserCode(String orderingUserCode)
		{	
			   this.orderingUserCode=orderingUserCode;
		}


        public String getEnteringUserCode()
		{
			return enteringUserCode;
		}

		public void setEnteringUserCode(String enteringUserCode)
		{	
			   this.enteringUserCode=enteringUserCode;
		}

		
		public String getClientType()
		{
			return clientType;
		}

		/// <summary>
		/// clientType is free text; no list of allowed types is checked here.
		/// </summary>
		public void setClientType(String clientType)
		{	
               this.clientType=clientType;
		}

	


		public String getRemarks()
		{
			return remarks;
		}

		public void setRemarks(String remarks)
		{	
			   this.remarks=remarks;
		}


		public String getLocation()
		{
			return location;
		}

		public void setLocation(String location)
		{	
			   this.location=location;
		}

		
		public String getRegion()
		{
			return region;
		}

		public void setRegion(String region)
		{	
			   this.region=region;
		}


	}
}

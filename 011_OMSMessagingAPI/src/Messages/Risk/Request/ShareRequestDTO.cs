/*
 * Carries a share request: user codes, request text, remarks, location, region, approval
 * authority, status, a request ID, venue and scrip codes, product type, share value and quantity,
 * ISIN and series. The constructor runs the base constructor, then attaches a header with the
 * current local time and the SHARE_REQUEST message type. The other members read or write one field
 * each with no checks.
 */
using System;


namespace OMSMessagingAPI.Messages.Risk.Request
{
	public class ShareRequestDTO : OMSDTO
	{
		private String orderingUserCode;
		private String enteringUserCode;
		/// <summary>
		/// Field names mix cases (sRRequest, SRStatus, ShareValue, ShareQty); the accessor names
		/// are the ones callers use.
		/// </summary>
		private String sRRequest;
		private String remarks;
		private String location;
		private String region;
		private String approvalAuthority;
		private String SRStatus;
		/// <summary>
		/// Reads 0 until setRequestID is called, so an unset ID cannot be told apart from an ID of
		/// 0.
		/// </summary>
		private long requestID;
		private String venueCode;
		private String venueScripCode;
		/// <summary>
		/// Integer product code, 0 until set.
		/// </summary>
		private int productType;
		/// <summary>
		/// ShareValue and ShareQty are stored independently as doubles; neither is derived from the
		/// other, and setting one leaves the other unchanged.
		/// </summary>
		private double ShareValue;
		private double ShareQty;
		private string isin;
		private string series;




     public ShareRequestDTO():base()
		{
			OMSDTOHeader dto = new OMSDTOHeader();
			dto.setCreationTime(DateTime.Now);
			dto.setMessageType(MessageTypes.getMessageType(MessageType.SHARE_REQUEST));
			setDTOHeader(dto);
		}
	
        public string getSeries()
        {
            return this.series;
        }

        public void setSeries(string series)
        {
            this.series = series;
        }

      public string getIsin()
      {
         return this.isin;
      }

      public void setIsin(string isin)
      {
         this.isin = isin;
      }

     public double getShareQty()
		 {
			 return ShareQty;
		 }

		 public void setShareQty(double ShareQty)
		 {
				this.ShareQty=ShareQty;
		 }
		public double getShareValue()
		{
			return ShareValue;
		}

		public void setShareValue(double ShareValue)
		{
			 this.ShareValue=ShareValue;
		}
		public int getProductType()
		{
			return productType;
		}

		public void setProductType(int productType)
		{	
			   this.productType=productType;
		}



		public String getVenueScripCode()
		{
			return venueScripCode;
		}

		public void setVenueScripCode(String venueScripCode)
		{
			   this.venueScripCode=venueScripCode;
		}
    
       
		public String getVenueCode()
		{
			return venueCode;
		}

		public void setVenueCode(String venueCode)
		{	
			   this.venueCode=venueCode;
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
		
		public String getSRRequest()
		{
			return sRRequest;
		}

		public void setSRRequest(String sRRequest)
		{	
			   this.sRRequest=sRRequest;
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


		public long getRequestID(){
			return requestID;
		}

		public void setRequestID(long requestID){	
			this.requestID = requestID;
		}


		/// <summary>
		/// SRStatus and approvalAuthority are plain strings; no allowed values or status
		/// transitions are checked.
		/// </summary>
		public String getSRStatus(){
            return SRStatus;
		}
		public void setSRStatus(String SRStatus){
			this.SRStatus = SRStatus;
		}
		public String getApprovalAuthority(){
			return approvalAuthority;
		}
		public void setApprovalAuthority(String approvalAuthority){
			this.approvalAuthority = approvalAuthority;
		}

	}
}

/*
 * Describes a margin violation report request carrying user codes, region, location, client types,
 * segment, product type and an MTM percentage. It extends ReportRequest and, in its constructor,
 * sets the report fields to bean name ReportBean, method name code 40 and report response message
 * type 2, alongside a header with the current time and the margin violation message type. validate
 * requires only a non-null entering user code; every other field may be left unset.
 */
using System;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Exceptions;
using OMSMessagingAPI.Messages.FieldType;
using OMSMessagingAPI.Messages.Report.Request;
using Exception=System.Exception;
namespace OMSMessagingAPI.Messages.RMS.Request{
	public class MarginViolationRequestDTO:ReportRequest{
		private  String enteringUserCode;
		private  String orderingUserCode;
		private  String region;
		private  String location;
		private  String clientType;
		/// <summary>
		/// Segment and product type are plain integers; nothing here checks them against the
		/// Segment or other FieldType validators.
		/// </summary>
		private  int segment;
        /// <summary>
        /// Stored without range checks, so negative or above-100 values are kept as given.
        /// </summary>
        private double mtmPercentage;
        private string BoClientType;
        private int productType;

		public MarginViolationRequestDTO(){
			OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
			omsDTOHeader.setCreationTime(System.DateTime.Now);
			omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.RMS_MARGIN_VIOLATION_REQUEST));
      
			// The bean name, method name code and response message type are the same for every
			// instance.
			setBeanName("ReportBean");
			setMethodName(40);
			setRptResponseMsgType(2);
			setDTOHeader(omsDTOHeader);
    
		}

        public string getBoClientType()
        {
            return BoClientType;
        }

        public void setBoClientType(string BClientType)
        {
            BoClientType = BClientType;
        }

       

        public double getMtmPercentage()
        {
            return mtmPercentage;
        }

        public void setMtmPercentage(double MtmPercentage)
        {
            mtmPercentage = MtmPercentage;
        }

		public string getClientType(){
			return clientType;
		}
		
		public void setClientType(string clientType){
			this.clientType=clientType;
		}

		public String getEnteringUserCode(){
			return enteringUserCode;
		}
		
		public void setEnteringUserCode(String enteringUserCode){
			this.enteringUserCode=enteringUserCode;
		}
		
		public	String getOrderingUserCode(){
			return orderingUserCode;
		}
		
		public void setOrderingUserCode(String orderingUserCode){
			this.orderingUserCode=orderingUserCode;
		}
		
		public int getSegment(){
			return segment;
		}
		public void setSegment(int segment){
			this.segment=segment;
		}
    
		public String getRegion(){
			return region;
		}
		
		public void setRegion(String region){
			this.region=region;
		}
    
		public	String getLocation(){
			return location;
		}
		
		public void setLocation(String location){
			this.location=location;
		}
    
		public int getProductType()
		{
			return productType;
		}        

		public void setProductType(int productType)
		{
			this.productType = productType;
		}        

		public void validate(){
			
			// Only null fails; the error uses the front-end exception category.
			if (getEnteringUserCode() == null) {
				throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCode.getErrorCode(OMSMessagingAPI.Exceptions.OMSFrontEndErrorCodes.ENTERING_USER_CODE_SHOULD_NOT_BE_NULL),ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION));
			} 
			
		}
	}
}

/*
 * Holds the fields of an alert request as plain get/set pairs and builds its own header at
 * construction, stamped with the local creation time and the ALERT_REQUEST message type. A caller
 * creates the object, fills the fields, sets a login ID on the header, and then calls validate.
 * validate checks four required values in a fixed order and throws a FrontEndException at the
 * first one that is missing. Only nulls are rejected, so empty strings, a zero value and an unset
 * enabled flag all pass.
 */
using OMSMessagingAPI.Exceptions;
using System;

namespace OMSMessagingAPI.Messages.AS.Request
{
	public class AlertRequestDTO : OMSDTO
	{
		private String orderingUserCode;	
		private String enteringUserCode;
		private String venueCode;
		private String venueScripCode;
		private String fieldId;
		private String strOperator;
		/// <summary>
		/// Stored as a double with no range check; it is 0 until set, and validate does not inspect
		/// it.
		/// </summary>
		private double value;
		/// <summary>
		/// validTill is kept as text, so this class does no date parsing or format check on it.
		/// </summary>
		private String validTill;
		private String mobileNumber;
		private String smsRequired;
		private String remarks;
		private String channelType;
		private String alertType;
		private String alertUniqueId;
	    private String alertSource;
	    private String alertStatus;
	    /// <summary>
	    /// An int, not a bool; nothing here limits it to particular values, and it is 0 until set.
	    /// </summary>
	    private int enabled;
	    private String roleID;
	    private String fieldIdDefinition;


        /// <summary>
        /// Creation time comes from DateTime.Now, the local clock at construction, not when the
        /// message is sent. No login ID is set here, so validate fails until the caller supplies
        /// one on the header.
        /// </summary>
        public AlertRequestDTO()
		{
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.ALERT_REQUEST));
            setDTOHeader(header);
		}

	    public String getAlertType()
	    {
		    return alertType;
	    }

	    public void setAlertType(String alertType)
	    {
		    this.alertType = alertType;
	    }

	    public String getOrderingUserCode() {
		    return orderingUserCode;
	    }

	    public void setOrderingUserCode(String orderingUserCode) {
		    this.orderingUserCode = orderingUserCode;
	    }

	    public String getEnteringUserCode() {
		    return enteringUserCode;
	    }

	    public void setEnteringUserCode(String enteringUserCode) {
		    this.enteringUserCode = enteringUserCode;
	    }

	    public String getVenueCode() {
		    return venueCode;
	    }

	    public void setVenueCode(String venueCode) {
		    this.venueCode = venueCode;
	    }

	    public String getVenueScripCode() {
		    return venueScripCode;
	    }

	    public void setVenueScripCode(String venueScripCode) {
		    this.venueScripCode = venueScripCode;
	    }

	    public String getFieldId() {
		    return fieldId;
	    }

	    public void setFieldId(String fieldId) {
		    this.fieldId = fieldId;
	    }

	    public String getStrOperator() {
		    return strOperator;
	    }

	    public void setStrOperator(String strOperator) {
		    this.strOperator = strOperator;
	    }

	    public double getValue() {
		    return value;
	    }

	    public void setValue(double value) {
		    this.value = value;
	    }

	    public String getValidTill() {
		    return validTill;
	    }

	    public void setValidTill(String validTill) {
		    this.validTill = validTill;
	    }

	    public String getMobileNumber() {
		    return mobileNumber;
	    }

	    public void setMobileNumber(String mobileNumber) {
		    this.mobileNumber = mobileNumber;
	    }

	    public String getSmsRequired() {
		    return smsRequired;
	    }

	    public void setSmsRequired(String smsRequired) {
		    this.smsRequired = smsRequired;
	    }

	    public String getRemarks() {
		    return remarks;
	    }

	    public void setRemarks(String remarks) {
		    this.remarks = remarks;
	    }

	    public String getChannelType() {
		    return channelType;
	    }

	    public void setChannelType(String channelType) {
		    this.channelType = channelType;
	    }

	    public String getAlertUniqueId()
	    {
		   return alertUniqueId;
	    }

	    public void setAlertUniqueId(String alertUniqueId)
	    {
		    this.alertUniqueId = alertUniqueId;
	    }

	    public String getAlertSource()
	    {
		    return alertSource;
	    }

	    public void setAlertSource(String alertSource)
	    {
		    this.alertSource = alertSource;
	    }

	    public int getEnabled()
	    {
		    return enabled;
	    }

	    public void setEnabled(int enabled)
	    {
		    this.enabled = enabled;
	    }

	    public String getRoleID()
	    {
		    return roleID;
	    }

	    public void setRoleID(String roleID)
	    {
		    this.roleID = roleID;
	    }

	    public String getAlertStatus()
	    {
		    return alertStatus;
	    }

	    public void setAlertStatus(String alertStatus)
	    {
		    this.alertStatus = alertStatus;
	    }

	    public String getFieldIdDefinition()
	    {
		    return fieldIdDefinition;
	    }

	    public void setFieldIdDefinition(String fieldIdDefinition)
	    {
		    this.fieldIdDefinition = fieldIdDefinition;
	    }

	    /// <summary>
	    /// Each check reads through the getters and throws on the first null, so later checks are
	    /// not reached. For example, a request with a login ID but no entering user code throws
	    /// USER_CODE_NOT_FOUND and never looks at the venue code.
	    /// </summary>
	    public void validate()
        {
            bool retVal = true;
            
            retVal = (getDTOHeader().getLoginID() == null) ? false : true;

            if (!retVal)
            {
                throw new OMSMessagingAPI.Exceptions.FrontEndException(Exceptions.OMSFrontEndErrorCode.getErrorCode(Exceptions.OMSFrontEndErrorCodes.LOGIN_ID_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Login ID Should not be Null");
            }
            // Message type is compared with 0 rather than null because it is numeric. With the
            // constructor's header, this fails only if MessageTypes maps ALERT_REQUEST to 0.
            retVal = (getDTOHeader().getMessageType() == 0) ? false : true;

            if (!retVal)
            {
                throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.MESSAGE_TYPE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Message ID Should not be Null");
            }

            // Only the entering user code is required among the user fields; the ordering user
            // code, scrip code, field, operator and the rest are not checked.
            retVal = (getEnteringUserCode() == null) ? false : true;

            if (!retVal)
            {
                throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.USER_CODE_NOT_FOUND), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Ordering User ID Should not be Null");
            }       

            // Venue code is the last required value; an empty string passes because only null is
            // tested.
            retVal = (getVenueCode() == null) ? false : true;

            if (!retVal)
            {
                throw new OMSMessagingAPI.Exceptions.FrontEndException(OMSFrontEndErrorCode.getErrorCode(OMSFrontEndErrorCodes.VENUE_CODE_SHOULD_NOT_BE_NULL), ErrorCategory.getErrorCategory(ErrorCategorys.FRONT_END_EXCEPTION), "Venuecode Should not be Null");
            }
        }		
	}
}

namespace OMSMessagingAPI.Messages.FieldType{
	/// <summary>
	/// Summary description for RptResponseMsgTypeVal.
	/// </summary>
	public enum RptResponseMsgTypeVal 
	
	{
			/// <summary>
			/// Tells the receiver how to read the report payload: as XML, as plain text or as raw
			/// bytes.
			/// </summary>
			XML_MESSAGE = 1,
			STRING_MESSAGE = 2,
			BYTE_MESSAGE = 3
	}
}

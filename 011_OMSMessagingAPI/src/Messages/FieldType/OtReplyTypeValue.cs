namespace OMSMessagingAPI.Messages.FieldType{
	/// <summary>
	/// Summary description for OtReplyTypeValue.
	/// </summary>
	public enum OtReplyTypeValue 
	 	{
			
			/// <summary>
			/// Explicit codes; there is no zero member, so a default-initialised field matches
			/// neither value.
			/// </summary>
			ACCEPT = 1,
			REJECT = 2
			
	}
}

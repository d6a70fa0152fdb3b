namespace OMSMessagingAPI.Messages.FieldType{
	/// <summary>
	/// Summary description for StopLossTriggeredValue.
	/// </summary>
	public enum StopLossTriggeredValue 
	{
			
		/// <summary>
		/// Zero is the unset state, so a default-initialised field reads as NULL rather than as
		/// either answer.
		/// </summary>
		NULL = 0,
		y = 1,
		N = 2
	}
}

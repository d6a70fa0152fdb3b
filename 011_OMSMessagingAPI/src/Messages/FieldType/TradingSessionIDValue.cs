namespace OMSMessagingAPI.Messages.FieldType{
	/// <summary>
	/// Summary description for TradingSessionIDValue.
	/// </summary>
	public enum TradingSessionIDValue 
	{
			
		/// <summary>
		/// Explicit codes starting at 1; zero matches no member.
		/// </summary>
		CONTINUOUS = 1,
		PREOPEN = 2,
		POSTCLOSE = 3,
		AFTERHOURS = 4
	}
}

namespace OMSMessagingAPI.Messages.FieldType{
	/// <summary>
	/// Summary description for PurchaseTypeValue.
	/// </summary>
	public enum PurchaseTypeValue 
	{
			
		/// <summary>
		/// Explicit codes starting at 1; zero matches no member.
		/// </summary>
		FRESH = 1,
		ADDITIONAL = 2,
		SIP = 3
	}
}

namespace OMSMessagingAPI.Messages.FieldType{
	/// <summary>
	/// Summary description for PriceTypeValue.
	/// </summary>
	public enum PriceTypeValue 
	
	{
			
		/// <summary>
		/// Selects whether the accompanying price is an absolute value or a percentage.
		/// </summary>
		PRICE_BY_VALUE = 1,
		PRICE_BY_PERCENT = 2
	}
}

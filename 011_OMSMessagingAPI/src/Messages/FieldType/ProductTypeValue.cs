namespace OMSMessagingAPI.Messages.FieldType
{
	/// <summary>
	/// Codes are not contiguous: 3, 4, 11 to 14 and 21 are unused, so never derive a code by counting
	/// members.
	/// </summary>
	public enum ProductTypeValue 
	{
		CASH = 1,
		INTRADAY = 2,
		BTST = 5,
		MTF = 6,
		FAO = 7,
		FAOINTRADAY = 8,
		COMMODITY = 9,
		COMMINTRADAY = 10,
		SMARTPLUS = 15,
		STRATEGY = 16,
		OCO = 17,
		TSL = 18,
		GTD = 19,
		EBO = 20,
		COVER = 22
	}
}

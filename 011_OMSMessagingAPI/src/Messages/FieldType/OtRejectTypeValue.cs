namespace OMSMessagingAPI.Messages.FieldType{
	/// <summary>
	/// Summary description for OtRejectTypeValue.
	/// </summary>
	public enum OtRejectTypeValue 
	{
			
			/// <summary>
			/// Numbers are explicit so the codes stay stable when members are added or reordered.
			/// </summary>
			NewOrderReject = 1,
			ChangeOrderReject = 2,
			CancelOrderReject = 3			
			
	}
}

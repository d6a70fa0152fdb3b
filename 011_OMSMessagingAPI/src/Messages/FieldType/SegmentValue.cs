namespace OMSMessagingAPI.Messages.FieldType{
	/// <summary>
	/// Summary description for SegmentValue.
	/// </summary>
	public enum SegmentValue 
	
	{
			
		/// <summary>
		/// Explicit codes starting at 1; zero matches no member.
		/// </summary>
		CM = 1,
		FO = 2
	}
}

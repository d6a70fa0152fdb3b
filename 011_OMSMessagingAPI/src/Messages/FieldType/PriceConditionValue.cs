/*
 * Enumerates price condition codes, numbered one to five, with no zero member.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
	public enum PriceConditionValue 
	{
		MKT = 1,
		LMT = 2,
		STL = 3,
		MIT = 4,
		BLO = 5
	}

}

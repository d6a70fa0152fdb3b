/*
 * Holds a single int, set only through the private constructor.
 */
namespace OMSMessagingAPI.Messages.FieldType
{
	public class FOMarginReqType
	{
		int value;
		private FOMarginReqType(int val)
		{
			value = val;
		}
	}
}

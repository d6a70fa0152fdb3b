/*
 * Wraps one rejection type number. validType scans the members of OtRejectTypeValue and returns
 * true at the first whose integer value equals the argument, or false when none does.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
	
	public class OtRejectType
	{
		private int otRejectType;

		private OtRejectType(int otRejectType)
		{
			this.otRejectType = otRejectType;
		}
		
		public int value()
		{
			return otRejectType;
		}
		
		public static bool validType(int otRejectType)
		{
			bool retval = false;
			
			foreach(OtRejectTypeValue tmpOtRejectType in System.Enum.GetValues(typeof(OtRejectTypeValue)))
			{
				if((int)tmpOtRejectType == otRejectType)
				{
					retval = true;
					break;
				}
			}
			return retval;
		}
	}
}

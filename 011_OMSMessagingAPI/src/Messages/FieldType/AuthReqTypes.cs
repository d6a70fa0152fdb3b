/*
 * Wraps one authentication request type number. validType reports whether an integer equals the
 * underlying value of any AuthReqType enum member, stopping at the first match.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
	public class AuthReqTypes
	{
		private int authReqType;

		private AuthReqTypes(int authReqType)
		{
			this.authReqType = authReqType;
		}
		
		public int value()
		{
			return authReqType;
		}
		
		public static bool validType(int authReqType)
		{
			bool retval = false;
			
			foreach(AuthReqType tmpAuthReqType in Enum.GetValues(typeof(AuthReqType)))
			{
				if((int)tmpAuthReqType == authReqType)
				{
					retval = true;
					break;
				}
			}
			return retval;
		}
	}
}

/*
 * validType reports whether an integer matches any member of the OrderTypeValue enum. It does this
 * with a linear scan. The constructor is private, so no code outside the class can create an
 * OrderType.
 */
using System;

namespace OMSMessagingAPI.Messages.FieldType
{
	public class OrderType
	{
		private int orderType;
		
		private OrderType(int orderType)
		{
			this.orderType = orderType;
		}

		public int value()
		{
			return this.orderType;
		}
				
		/// <summary>
		/// The scan stops at the first match. Any value not defined in the enum returns false.
		/// </summary>
		public static bool validType(int orderType)
		{
			bool validOrderType = false;
			foreach(OrderTypeValue orderTypeValue in Enum.GetValues(typeof(OrderTypeValue)))
			{
				if((int)orderTypeValue == orderType)
				{
					validOrderType = true;
					break;
				}
			}
			return validOrderType;
		}
	}
}

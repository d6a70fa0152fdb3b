/*
 * Checks whether an integer equals one of the values defined by FixOrderStatesValues, scanning
 * them in order and stopping at the first match; anything undefined returns false.
 */
using System;
namespace OMSMessagingAPI.Messages.FieldType{
	public class FixOrderStates{
		private int fixOrderType;
		private FixOrderStates(int fixOrderType){
			this.fixOrderType = fixOrderType;
		}
		public int value(){
			return fixOrderType;
		}
		public static bool validType(int fixOrderType){
			bool returnVal = false;
			foreach(int i in Enum.GetValues(typeof(FixOrderStatesValues))){
				if(i == fixOrderType)
				{
					returnVal = true;
					break;
				}
			}
			return returnVal;
		}
		
	}
}

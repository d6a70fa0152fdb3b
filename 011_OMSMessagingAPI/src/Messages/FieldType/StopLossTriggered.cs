/*
 * Holds and validates a stop-loss triggered code: validType scans StopLossTriggeredValue and
 * returns true only if the given integer equals one of its defined values, so any number the enum
 * does not define yields false.
 */
using System;
namespace OMSMessagingAPI.Messages.FieldType{
	public class StopLossTriggered{
		private int stoppLossTrigged;
		private StopLossTriggered(int stoppLossTrigged){
			this.stoppLossTrigged = stoppLossTrigged;
		}
		public int value(){
			return stoppLossTrigged;
		}
		public static bool validType(int stoppLossTrigged){
			bool returnVal = false;
			foreach(int i in Enum.GetValues(typeof(StopLossTriggeredValue))){
				if(i == stoppLossTrigged)
				{
					returnVal = true;
					break;
				}
			}
			return returnVal;
		}
		
	}
}

/*
 * Reports whether an integer is one of the MethodNamesValues enum values by scanning all defined
 * values; the class itself can only be constructed internally.
 */
using System;
namespace OMSMessagingAPI.Messages.FieldType{
	public class MethodNames{
		private int methodNames;
		private MethodNames(int methodNames){
			this.methodNames = methodNames;
		}
		public int value(){
			return methodNames;
		}
		public static bool validType(int methodNames){
			bool returnVal = false;
			foreach(int i in Enum.GetValues(typeof(MethodNamesValues))){
				if(i == methodNames)
				{
					returnVal = true;
					break;
				}
			}
			return returnVal;
		}
		
	}
}

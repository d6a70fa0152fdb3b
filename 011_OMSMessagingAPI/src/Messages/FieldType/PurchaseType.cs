/*
 * Validates a purchase type code against PurchaseTypeValue: validType returns true as soon as a
 * defined enum value equals the code and false when none does.
 */
using System;
namespace OMSMessagingAPI.Messages.FieldType{
	public class PurchaseType{
		private int purchaseType;
		private PurchaseType(int purchaseType){
			this.purchaseType = purchaseType;
		}
		public int value(){
			return purchaseType;
		}
		public static bool validType(int purchaseType){
			bool returnVal = false;
			foreach(int i in Enum.GetValues(typeof(PurchaseTypeValue))){
				if(i == purchaseType)
				{
					returnVal = true;
					break;
				}
			}
			return returnVal;
		}
		
	}
}

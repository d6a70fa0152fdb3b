/*
 * Checks whether an integer matches any value defined by ChannelValue; the private constructor
 * means instances can only be created inside the class.
 */
using System;
namespace OMSMessagingAPI.Messages.FieldType{
	public class Channel{
		private int channel;
		private Channel(int channel){
			this.channel = channel;
		}
		public int value(){
			return channel;
		}
		public static bool validType(int channel){
			bool returnVal = false;
			foreach(int i in Enum.GetValues(typeof(ChannelValue))){
				if(i == channel)
				{
					returnVal = true;
					break;
				}
			}
			return returnVal;
		}
		
	}
}

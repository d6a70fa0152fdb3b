/*
 * Tests a segment code against every SegmentValue member and returns true on the first equal
 * value, otherwise false.
 */
using System;
namespace OMSMessagingAPI.Messages.FieldType{
	public class Segment{
		private int segment;
		private Segment(int segment){
			this.segment = segment;
		}
		public int value(){
			return segment;
		}
		public static bool validType(int segment){
			bool returnVal = false;
			foreach(int i in Enum.GetValues(typeof(SegmentValue))){
				if(i == segment)
				{
					returnVal = true;
					break;
				}
			}
			return returnVal;
		}
		
	}
}

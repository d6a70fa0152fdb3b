/*
 * Answers a client-type change with a request ID and request time, under a header stamped with the
 * current local time and the CL_TYPE_CHANGE_RESPONSE type.
 */
using System;


namespace OMSMessagingAPI.Messages.Risk.Response
{
	public class CLTypeChangeResponseDTO : OMSDTO
	{
		
		long reqID;
		/// <summary>
		/// Reads as DateTime.MinValue until setReqTime is called.
		/// </summary>
		DateTime reqTime;
		
		public CLTypeChangeResponseDTO():base()
		{
			OMSDTOHeader dto = new OMSDTOHeader();
			dto.setCreationTime(DateTime.Now);
			dto.setMessageType(MessageTypes.getMessageType(MessageType.CL_TYPE_CHANGE_RESPONSE));
			setDTOHeader(dto);
		}

		public long getReqID(){
			return reqID;
		}

		public void setReqID(long reqID){	
			this.reqID = reqID;
		}
		
		public DateTime getReqTime(){
			return reqTime;
		}

		public void setReqTime(DateTime reqTime){	
			this.reqTime = reqTime;
		}


	}
}

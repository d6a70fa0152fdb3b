/*
 * Credit response message that carries only a request ID and a request time. The constructor
 * stamps the header with the current time and the credit response type. When never set, reqID is 0
 * and reqTime is DateTime.MinValue.
 */
using System;
using OMSMessagingAPI.Exceptions;
namespace OMSMessagingAPI.Messages.Risk.Response
{
	public class CRResponseDTO : OMSDTO
	{
		private long reqID;
		private System.DateTime reqTime;
		
		public CRResponseDTO()
		{
			OMSDTOHeader oDTOHeader = new OMSDTOHeader();                                                              
			oDTOHeader.setCreationTime(System.DateTime.Now);        
			oDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.CREDIT_RESPONSE));                     
			setDTOHeader(oDTOHeader);   
		}
		
		public long getReqID()
		{
			return reqID;
		}
		
		public void  setReqID(long reqID)
		{
			this.reqID = reqID;
		}
		
		public System.DateTime getReqTime()
		{
			return reqTime;
		}
		
		public void  setReqTime(System.DateTime reqTime)
		{
			this.reqTime = reqTime;
		}
	}
}

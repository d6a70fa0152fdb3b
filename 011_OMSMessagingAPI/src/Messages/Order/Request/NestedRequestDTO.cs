/*
 * Groups several OMSDTO messages and a strategy ID into one NESTED_REQUEST message, keeping the
 * messages in insertion order in a list created by the constructor.
 */
using System;
using System.Collections.Generic;

namespace OMSMessagingAPI.Messages.Order.Request
{
	public class NestedRequestDTO : OMSDTO
	{
		private List<OMSDTO> dtoList;
		private String strategyID;
		public NestedRequestDTO()
		{
			OMSDTOHeader header = new OMSDTOHeader();
			header.setCreationTime(DateTime.Now);
			header.setMessageType (MessageTypes.getMessageType(MessageType.NESTED_REQUEST));
			setDTOHeader (header);
			dtoList = new List<OMSDTO>();
		}

		public List<OMSDTO> getDtoList() {
			return dtoList;
		}
		
		public void setDtoList(List<OMSDTO> dtoList) {
			this.dtoList = dtoList;
		}
		
		public OMSDTO getOMSDTO(int index) {
			return dtoList[index];
		}
		
		/// <summary>
		/// Appends rather than replaces, so calling it twice adds two entries. getOMSDTO with an
		/// index outside 0 to Count-1 throws ArgumentOutOfRangeException.
		/// </summary>
		public void setOMSDTO(OMSDTO omsDTO) {
			dtoList.Add(omsDTO);
		}

		public void setStrategyID(String strategyID)
		{
			this.strategyID = strategyID;
		}


        public String getStrategyID() {
			return strategyID;
		}		
	}
}

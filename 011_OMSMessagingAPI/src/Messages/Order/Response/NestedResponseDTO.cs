/*
 * Holds an ordered list of OMSDTO messages under a header stamped with the local creation time;
 * setOMSDTO appends to that list and getOMSDTO reads it by position.
 */
using OMSMessagingAPI.Messages.Order.Request;
using System;
using System.Collections.Generic;

namespace OMSMessagingAPI.Messages.Order.Response
{
    public class NestedResponseDTO : OMSDTO
    {
        private List<OMSDTO> dtoList;

        public NestedResponseDTO()
        {
            OMSDTOHeader hdr = new OMSDTOHeader();
            hdr.setCreationTime(DateTime.Now);
            hdr.setMessageType(MessageTypes.getMessageType(MessageType.NESTED_REQUEST));
            setDTOHeader(hdr);
            this.dtoList = new List<OMSDTO>();
        }

        //getters and setters
        public List<OMSDTO> getDtoList()
        {
            return dtoList;
        }

        /// <summary>
        /// Replaces the list reference, so later setOMSDTO calls add to the caller's list; a null
        /// list makes them throw.
        /// </summary>
        public void setDtoList(List<OMSDTO> dtoList)
        {
            this.dtoList = dtoList;
        }


        public OMSDTO getOMSDTO(int index)
        {
            return dtoList[index];
        }

        public void setOMSDTO(OMSDTO omsDTO)
        {
            this.dtoList.Add(omsDTO);
        }
    }
}

/*
 * Holds a square-off response as a success flag and a row number behind get/set accessors, with a
 * new header the constructor tags SQUARE_OFF_RESPONSE; unset values read back as false and 0.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Response
{
    public class SquareOffRespDTO : OMSDTO
    {
        private bool status;
        private int rowNo;

        public SquareOffRespDTO()
        {
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            omsDTOHeader.setCreationTime(new DateTime());
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.SQUARE_OFF_RESPONSE));
            setDTOHeader(omsDTOHeader);
        }

        public bool isStatus()
        {
            return status;
        }

        public void setStatus(bool status)
        {
            this.status = status;
        }

        public int getRowNo()
        {
            return rowNo;
        }

        public void setRowNo(int rowNo)
        {
            this.rowNo = rowNo;
        }

    }
}

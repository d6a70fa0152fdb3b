/*
 * Carries the reply to a share request. The constructor stamps the header with the current local
 * time and the share-response message type, and reqID, reqTime and srStatus are read and written
 * through plain accessors.
 */
using System;

namespace OMSMessagingAPI.Messages.Risk.Response
{
    public class ShareResponseDTO : OMSDTO
    {
        public ShareResponseDTO()
        {
            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            dtoHeader.setCreationTime(DateTime.Now);
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.SHARE_RESPONSE));
            this.setDTOHeader(dtoHeader);
        }
        /// <summary>
        /// Without an access modifier these fields are private. reqTime is a DateTime value, so an
        /// unset one reads as DateTime.MinValue, not null.
        /// </summary>
        long reqID;
        DateTime reqTime;
        String srStatus;

        public long getReqID()
        {
            return reqID;
        }

        public void setReqID(long reqID)
        {
            this.reqID = reqID;
        }

        public DateTime getReqTime()
        {
            return reqTime;
        }

        public void setReqTime(DateTime reqTime)
        {
            this.reqTime = reqTime;
        }

        public String getSRStatus()
        {
            return srStatus;
        }

        public void setSRStatus(String srStatus)
        {
            this.srStatus = srStatus;
        }
    }
}

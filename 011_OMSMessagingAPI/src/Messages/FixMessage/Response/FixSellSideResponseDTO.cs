/*
 * Holds a FIX transaction ID and the remaining quantity for a sell-side response; its header gets
 * the current local time but no message type.
 */
using System;
using OMSMessagingAPI.Messages;
namespace OMSMessagingAPI.Messages.FixMessage.Response
{
   public class FixSellSideResponseDTO:OMSDTO
    {
       private String fixtransID;
       /// <summary>
       /// Reads 0 until setRemainingQty is called.
       /// </summary>
       private long remainingqty; 
       public FixSellSideResponseDTO()
       {
           OMSDTOHeader dto = new OMSDTOHeader();
           
            // Only this second header is stamped and attached; the one built on the line above is
            // dropped.
            dto = new OMSDTOHeader();
            dto.setCreationTime(DateTime.Now);
            setDTOHeader(dto);
       }

       public String getFixtransID()
       {
           return this.fixtransID;
       }

       public void setFixtransID(String fixtransID)
       {
           this.fixtransID = fixtransID;
       }

       public long getRemainingQty()
       {
           return this.remainingqty;
       }

       public void setRemainingQty(long remainingQty)
       {
           this.remainingqty = remainingQty; 
       }

    }
}

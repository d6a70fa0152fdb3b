/*
 * Carries a cancel order request. The constructor stamps a header with the current local time and
 * the message type for RMS_CANCEL_ORDER_REQUEST, and the caller fills the order, venue, client and
 * location fields through accessor pairs. There is no validate method, so every field reaches the
 * receiver exactly as set, with null strings and zero numbers allowed.
 */
using System;
using OMSMessagingAPI.Messages;

namespace OMSMessagingAPI.Messages.RMS.Request
{
    public class GenerateCancelOrderRequestDTO : OMSDTO
    {
        /// <summary>
        /// String fields are null and numeric fields 0 until their setters run.
        /// </summary>
        private String userCode;
        private String orderID;
        /// <summary>
        /// A long here, while productType and segment are int and qty is Double.
        /// </summary>
        private long transID;
        private String venueCode;
        private String venueScripCode;
        private String securityCode;
        private int productType;
        private Double qty;
        private String region;
        private String location;
        private String clientType;
        private int segment;
        /// <summary>
        /// Upper-case field name; only getBoClientType and setBoClientType reach it.
        /// </summary>
        private String BoClientType;

        public GenerateCancelOrderRequestDTO()
            : base()
        {
            OMSDTOHeader dto = new OMSDTOHeader();
            dto.setCreationTime(DateTime.Now);
            dto.setMessageType(MessageTypes.getMessageType(MessageType.RMS_CANCEL_ORDER_REQUEST));
            setDTOHeader(dto);
        }

        public String getBoClientType()
        {
            return BoClientType;
        }

        /// <summary>
        /// The parameter name differs from the field, so the plain assignment writes the field. C#
        /// names are case-sensitive, so renaming a parameter to the exact spelling of its field
        /// would turn the assignment into a self-assignment and leave the field unchanged.
        /// </summary>
        public void setBoClientType(String BClientType)
        {
            BoClientType = BClientType;
        }

        public int getSegment()
        {
            return segment;
        }

        /// <summary>
        /// Segment and segment are distinct names in C#; the capitalised parameter is copied into
        /// the lower-case field.
        /// </summary>
        public void setSegment(int Segment)
        {
            segment = Segment;
        }

        /// <summary>
        /// The accessor names for clientType, region and location start in lower case, and callers
        /// must use these exact spellings.
        /// </summary>
        public String getclientType()
        {
            return clientType;
        }

        public void setclientType(String ClientType)
        {
            clientType = ClientType;
        }

        public String getregion()
        {
            return region;
        }

        public void setregion(String Region)
        {
            region = Region;
        }

        public String getlocation()
        {
            return location;
        }

        public void setlocation(String Location)
        {
            location = Location;
        }

        public String getOrderID()
        {
            return orderID;
        }

        public void setOrderID(String orderID)
        {
            this.orderID = orderID;
        }

        public int getProductType()
        {
            return productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        public Double getQty()
        {
            return qty;
        }

        public void setQty(Double qty)
        {
            this.qty = qty;
        }

        public String getSecurityCode()
        {
            return securityCode;
        }

        public void setSecurityCode(String securityCode)
        {
            this.securityCode = securityCode;
        }

        public long getTransID()
        {
            return transID;
        }

        public void setTransID(long transID)
        {
            this.transID = transID;
        }

        public String getUserCode()
        {
            return userCode;
        }

        public void setUserCode(String userCode)
        {
            this.userCode = userCode;
        }

        public String getVenueCode()
        {
            return venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        public String getVenueScripCode()
        {
            return venueScripCode;
        }

        public void setVenueScripCode(String venueScripCode)
        {
            this.venueScripCode = venueScripCode;
        }
    }
}

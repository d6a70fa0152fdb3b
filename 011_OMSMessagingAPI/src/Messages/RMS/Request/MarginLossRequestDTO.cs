/*
 * Holds the parameters of a margin-loss request. These are user and client classification strings,
 * the bp and bookedBp amounts, mtmValue and mtmPercentage, and integer codes for product type,
 * margin type, company, segment and buy/sell. The constructor stamps a header with the local
 * creation time and the RMS_MARGIN_LOSS_REQUEST message type. Everything else is filled by
 * setters, and the class has no validation method.
 */
namespace OMSMessagingAPI.Messages.RMS.Request
{
    public class MarginLossRequestDTO : OMSDTO
    {
        private int productType;
        private string userCode;
        /// <summary>
        /// The four double fields default to 0.0, so an unset amount cannot be told apart from a
        /// real zero.
        /// </summary>
        private double bp;
        private double bookedBp;
        private double mtmValue;
        private double mtmPercentage;

        /// <summary>
        /// Integer codes are stored as given with no range check; their meaning is defined outside
        /// this class.
        /// </summary>
        private int marginType;
        private int companyID;
        private string clientType;
        private string location;
        private string region;
        private int buySell;
        private int segment;
        /// <summary>
        /// Unlike the other fields this one is capitalised; getBoClientType and setBoClientType are
        /// its only accessors.
        /// </summary>
        private string BoClientType;

        public MarginLossRequestDTO()
        {
            OMSDTOHeader header = new OMSDTOHeader();
            header.setCreationTime(System.DateTime.Now);
            header.setMessageType(MessageTypes.getMessageType(MessageType.RMS_MARGIN_LOSS_REQUEST));
            this.setDTOHeader(header);
        }

        /// <summary>
        /// buySell reads 0 until set.
        /// </summary>
        public int getBuySell()
        {
            return buySell;
        }

        public void setBuySell(int buySell)
        {
            this.buySell = buySell;
        }

        public string getBoClientType()
        {
            return BoClientType;
        }

        /// <summary>
        /// The parameter is named BClientType, so the assignment needs no this qualifier.
        /// </summary>
        public void setBoClientType(string BClientType)
        {
            BoClientType = BClientType;
        }

        public int getSegment()
        {
            return segment;
        }

        /// <summary>
        /// The capitalised parameter differs from the field only by case, so the plain assignment
        /// still reaches the field.
        /// </summary>
        public void setSegment(int Segment)
        {
            segment = Segment;
        }

        public double getBookedBp()
        {
            return bookedBp;
        }

        public void setBookedBp(double bookedBp)
        {
            this.bookedBp = bookedBp;
        }

        public double getBp()
        {
            return bp;
        }

        public void setBp(double bp)
        {
            this.bp = bp;
        }

        public double getMtmPercentage()
        {
            return mtmPercentage;
        }

        public void setMtmPercentage(double mtmPercentage)
        {
            this.mtmPercentage = mtmPercentage;
        }

        public double getMtmValue()
        {
            return mtmValue;
        }

        public void setMtmValue(double mtmValue)
        {
            this.mtmValue = mtmValue;
        }

        public int getProductType()
        {
            return productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        /// <summary>
        /// userCode stays null until set and is not checked anywhere in this class.
        /// </summary>
        public string getUserCode()
        {
            return userCode;
        }

        public void setUserCode(string userCode)
        {
            this.userCode = userCode;
        }

        public int getMarginType()
        {
            return marginType;
        }

        public void setMarginType(int MarginType)
        {
            this.marginType = MarginType;
        }

        public int getCompanyID()
        {
            return companyID;
        }

        public void setCompanyID(int companyID)
        {
            this.companyID = companyID;
        }

        public string getClientType()
        {
            return clientType;
        }

        public void setClientType(string ClientType)
        {
            this.clientType = ClientType;
        }

        public string getLocation()
        {
            return location;
        }

        public void setLocation(string Location)
        {
            this.location = Location;
        }

        public string getRegion()
        {
            return region;
        }

        public void setRegion(string Region)
        {
            this.region = Region;
        }
    }
}

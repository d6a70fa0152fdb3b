/*
 * Carries the response to a multi-leg order: order-level fields such as user codes, venue,
 * segment, tifCD, tifDate and transaction ids, plus a list of legs typed as RepeatingType. The
 * constructor sets the MULTI_LEG_ORDER_RESPONSE header and an empty leg list. noLegs matches the
 * list size only when legs go in through setOrderLegs or setOrderLeg; the remaining members are
 * plain getters and setters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OMSMessagingAPI.Messages.Order;

namespace OMSMessagingAPI.Messages.Order.Response
{
    public class MultiLegOrderResponseDTO : OMSDTO
    {
        private List<RepeatingType> orderLegs;
        /// <summary>
        /// The leg count is kept apart from orderLegs.Count, so the two can differ: setNoLegs
        /// stores any number, and adding through the list returned by getOrderLegs leaves the count
        /// unchanged.
        /// </summary>
        private int noLegs;
        private string custodianID;
        private string externalTransID;
        private int terminalID;
        private long transID;
        private int productType;
        private string orderingUserCode;
        private string enteringUserCode;
        private int segment;
        private string venueCode;
        private int priceCondition; 
        private int covered;
        private string tifCD;
        private int channel;
        private DateTime tifDate;
        private double protectionPercetage;
        /// <summary>
        /// ioc is a plain int, so any number passes through unchecked.
        /// </summary>
        private int ioc;
        private string currencyCode;

        public MultiLegOrderResponseDTO() {

            OMSDTOHeader dtoHeader = new OMSDTOHeader();
            // new DateTime() is DateTime.MinValue, so unlike AlertResponseDTO this header does not
            // carry the current time unless a caller sets one.
            dtoHeader.setCreationTime(new DateTime());
            dtoHeader.setMessageType(MessageTypes.getMessageType(MessageType.MULTI_LEG_ORDER_RESPONSE));
            setDTOHeader(dtoHeader);
            // Starting with an empty list lets setOrderLeg add a leg at once without a null check.
            orderLegs = new List<RepeatingType>(); 
        }


        public int getNoLegs()
        {
            return noLegs;
        }

        public void setNoLegs(int noLegs)
        {
            this.noLegs = noLegs;
        }

        public List<RepeatingType> getOrderLegs()
        {
            return orderLegs;
        }

        /// <summary>
        /// Stores the caller's list by reference and sets noLegs to its Count, so passing three
        /// legs gives noLegs 3; later changes made through the caller's reference are not counted.
        /// A null list is assigned first and then throws NullReferenceException on Count.
        /// </summary>
        public void setOrderLegs(List<RepeatingType> orderLegs)
        {
            this.orderLegs = orderLegs;
            setNoLegs(this.orderLegs.Count);
        }

        /// <summary>
        /// Appends one leg and increments noLegs: after setOrderLegs with three legs, one call here
        /// gives four legs and noLegs 4. If setNoLegs changed the count earlier, the increment
        /// starts from that value instead.
        /// </summary>
        public void setOrderLeg(RepeatingType mLOrderLeg) {

            orderLegs.Add(mLOrderLeg);
            noLegs++;
        }

        public int getChannel()
        {
            return channel;
        }

        public void setChannel(int channel)
        {
            this.channel = channel;
        }

        public int getCovered()
        {
            return covered;
        }

        public void setCovered(int covered)
        {
            this.covered = covered;
        }

        public string getCurrencyCode()
        {
            return currencyCode;
        }

        public void setCurrencyCode(string currencyCode)
        {
            this.currencyCode = currencyCode;
        }

        public string getCustodianID()
        {
            return custodianID;
        }

        public void setCustodianID(string custodianID)
        {
            this.custodianID = custodianID;
        }

        public string getEnteringUserCode()
        {
            return enteringUserCode;
        }

        public void setEnteringUserCode(string enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public string getExternalTransID()
        {
            return externalTransID;
        }

        public void setExternalTransID(string externalTransID)
        {
            this.externalTransID = externalTransID;
        }

        public int getIoc()
        {
            return ioc;
        }

        public void setIoc(int ioc)
        {
            this.ioc = ioc;
        }

        public string getOrderingUserCode()
        {
            return orderingUserCode;
        }

        public void setOrderingUserCode(string orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public int getPriceCondition()
        {
            return priceCondition;
        }

        public void setPriceCondition(int priceCondition)
        {
            this.priceCondition = priceCondition;
        }

        public int getProductType()
        {
            return productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        public double getProtectionPercetage()
        {
            return protectionPercetage;
        }

        public void setProtectionPercetage(double protectionPercetage)
        {
            this.protectionPercetage = protectionPercetage;
        }

        public int getSegment()
        {
            return segment;
        }

        public void setSegment(int segment)
        {
            this.segment = segment;
        }

        public int getTerminalID()
        {
            return terminalID;
        }

        public void setTerminalID(int terminalID)
        {
            this.terminalID = terminalID;
        }

        public string getTifCD()
        {
            return tifCD;
        }

        public void setTifCD(string tifCD)
        {
            this.tifCD = tifCD;
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until setTifDate is called; this field has no null state.
        /// </summary>
        public DateTime getTifDate()
        {
            return tifDate;
        }

        public void setTifDate(DateTime tifDate)
        {
             this.tifDate = tifDate;
        }

        public long getTransID()
        {
            return transID;
        }

        public void setTransID(long transID)
        {
            this.transID = transID;
        }

        public string getVenueCode()
        {
            return venueCode;
        }

        public void setVenueCode(string venueCode)
        {
            this.venueCode = venueCode;
        }
    }
}

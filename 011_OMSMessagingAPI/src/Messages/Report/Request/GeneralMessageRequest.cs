/*
 * Report request carrying user codes, venue, security, series, instrument type, product type,
 * order status, channel, transaction ID, a type filter and other fields. The constructor stamps a
 * header with local time and the report-request message type, then sets the inherited response
 * message type to 1. Everything else is plain fields behind get/set pairs with no validation, so
 * unset strings stay null and unset ints read back as 0.
 */
using System;

namespace OMSMessagingAPI.Messages.Report.Request
{
    public class GeneralMessageRequest : ReportRequest
    {

        /// <summary>
        /// The ordering and entering user codes are separate strings; neither is required, because
        /// this class has no validate step.
        /// </summary>
        private String orderingUserCode;

        private String enteringUserCode;

        private String venueCode;

        private String securityCode;

        private String series;

        private String instrumentType;

        /// <summary>
        /// Int codes default to 0, so an unset product type, order status or channel reads the same
        /// as an explicit code 0.
        /// </summary>
        private int productType;

        private int orderStatus;

        private int channel;

        /// <summary>
        /// Int64 holding 0 when unset; unlike ModifyOrderDTO, nothing here rejects 0.
        /// </summary>
        private Int64 transID;

        /// <summary>
        /// Free-form string stored as given; its accepted values are not checked in this class.
        /// </summary>
        private String typeFilter;

        private int handlInst;

        private string depositorySettlement;

        //0 or 1
        private int segment;

        /// <summary>
        /// Optional string that stays null unless setLocation is called.
        /// </summary>
        private string location;

        public GeneralMessageRequest()
        {
            OMSDTOHeader oMSDTOHeader = new OMSDTOHeader();
            oMSDTOHeader.setCreationTime(DateTime.Now);
            oMSDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.REPORT_REQUEST));
            setDTOHeader(oMSDTOHeader);
            // Every new instance starts with response message type 1, set through the inherited
            // setter after the header has been attached.
            setRptResponseMsgType(1);
        }
        public void setDepositorySettlement(string depositorySettlement)
        {
            this.depositorySettlement = depositorySettlement;
        }

        public String getDepositorySettlement()
        {
            return this.depositorySettlement;
        }


        public String getOrderingUserCode()
        {
            return this.orderingUserCode;
        }

        public void setOrderingUserCode(String orderingUserCode)
        {
            this.orderingUserCode = orderingUserCode;
        }

        public String getEnteringUserCode()
        {
            return this.enteringUserCode;
        }

        public void setEnteringUserCode(String enteringUserCode)
        {
            this.enteringUserCode = enteringUserCode;
        }

        public String getVenueCode()
        {
            return this.venueCode;
        }

        public void setVenueCode(String venueCode)
        {
            this.venueCode = venueCode;
        }

        public String getSecurityCode()
        {
            return this.securityCode;
        }

        public void setSecurityCode(String securityCode)
        {
            this.securityCode = securityCode;
        }

        public String getInstrumentType()
        {
            return this.instrumentType;
        }

        public void setInstrumentType(String instrumentType)
        {
            this.instrumentType = instrumentType;
        }

        public String getSeries()
        {
            return this.series;
        }

        public void setSeries(String series)
        {
            this.series = series;
        }

        public int getProductType()
        {
            return this.productType;
        }

        public void setProductType(int productType)
        {
            this.productType = productType;
        }

        public int getOrderStatus()
        {
            return this.orderStatus;
        }

        public void setOrderStatus(int orderStatus)
        {
            this.orderStatus = orderStatus;
        }

        public int getChannel()
        {
            return this.channel;
        }

        public void setChannel(int channel)
        {
            this.channel = channel;
        }

        public Int64 getTransID()
        {
            return this.transID;
        }

        public void setTransID(Int64 transID)
        {
            this.transID = transID;
        }

        public String getTypeFilter()
        {
            return this.typeFilter;
        }

        public void setTypeFilter(String typeFilter)
        {
            this.typeFilter = typeFilter;
        }

        public int getHandlInst()
        {
            return this.handlInst;
        }

        public void setHandlInst(int handlInst)
        {
            this.handlInst = handlInst;
        }

        public int getSegment()
        {
            return this.segment;
        }

        /// <summary>
        /// No range check, so values other than 0 or 1 are kept as given.
        /// </summary>
        public void setSegment(int segment)
        {
            this.segment = segment;
        }
        public String getLocation()
        {
            return this.location;
        }

        public void setLocation(String location)
        {
            this.location = location;
        }
    }
}

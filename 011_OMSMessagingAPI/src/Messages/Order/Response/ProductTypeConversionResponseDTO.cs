/*
 * Carries a position moved between product types. The constructor stamps the header with the local
 * construction time and the PRODUCTTYPE_CONVERSION_RESPONSE code. The set methods then fill the
 * instrument details, the two product types and sixteen quantity and value fields.
 * ProductTypeConversionStatusDTO extends this class and replaces the header's message type in its
 * own constructor, so the same fields also travel in the status message. Accessors only read or
 * write their own field; nothing is derived, summed or checked.
 */
using System;

namespace OMSMessagingAPI.Messages.Order.Response
{
    /// <summary>
    /// Product type conversion reply and status (type 59): the position moved from one product type to another,
    /// with the received and converted buy/sell quantities and values on both sides.
    /// </summary>
    public class ProductTypeConversionResponseDTO : OMSDTO
    {
        /// <summary>
        /// Scrip identity is spread over venueCode, venueScripCode and securityCode, each a
        /// separate string with no consistency check between them.
        /// </summary>
        private String orderingUserCode;
        private String venueCode;
        private String venueScripCode;
        private String securityCode;
        /// <summary>
        /// series, instrumentType, callPut and style are free strings, so any text, including null
        /// or empty, is stored as given.
        /// </summary>
        private String series;
        private String instrumentType;
        private String callPut;
        private String style;
        /// <summary>
        /// strikePrice is a double that stays 0.0 until set, so a missing strike reads the same as
        /// a zero strike.
        /// </summary>
        private double strikePrice;
        /// <summary>
        /// This field is nullable, unlike the double fields, so an absent expiry is null rather
        /// than a default date. Read .Value only after HasValue, because .Value on null throws
        /// InvalidOperationException.
        /// </summary>
        private DateTime? expirationDate;
        /// <summary>
        /// units and closingRate are doubles that default to 0.0; nothing here multiplies them with
        /// the quantities.
        /// </summary>
        private double units;
        private double closingRate;
        /// <summary>
        /// omsID is a string while msgSerialNo is a 64-bit long, so serial numbers beyond int range
        /// are kept whole.
        /// </summary>
        private String omsID;
        private long msgSerialNo;
        /// <summary>
        /// Both product types are bare ints, and nothing checks that they differ; a conversion from
        /// a type to itself is stored like any other.
        /// </summary>
        private int fromProductType;
        private int toProductType;
        /// <summary>
        /// The sixteen amounts form a grid of from or to side, received or converted, buy or sell,
        /// and quantity or value, each in its own field. For example, frmConvertedSellVal is the
        /// cell for the from side, converted, sell, value.
        /// </summary>
        private double frmReceivedBuyQty;
        private double frmReceivedBuyVal;
        private double frmReceivedSellQty;
        private double frmReceivedSellVal;
        private double frmConvertedBuyQty;
        private double frmConvertedBuyVal;
        private double frmConvertedSellQty;
        private double frmConvertedSellVal;
        /// <summary>
        /// The to-side block mirrors the from-side block field for field. No code checks that the
        /// amounts leaving one side match those arriving on the other.
        /// </summary>
        private double toReceivedBuyQty;
        private double toReceivedBuyVal;
        private double toReceivedSellQty;
        private double toReceivedSellVal;
        private double toConvertedBuyQty;
        private double toConvertedBuyVal;
        private double toConvertedSellQty;
        private double toConvertedSellVal;

        /// <summary>
        /// The creation time is DateTime.Now at construction. A derived status object keeps this
        /// stamp, because its own constructor body runs after this one.
        /// </summary>
        public ProductTypeConversionResponseDTO()
        {
            OMSDTOHeader omsDTOHeader = new OMSDTOHeader();
            omsDTOHeader.setCreationTime(DateTime.Now);
            // The header code is the int value of PRODUCTTYPE_CONVERSION_RESPONSE, because
            // MessageTypes.getMessageType only casts; a subclass constructor may overwrite it
            // after this line.
            omsDTOHeader.setMessageType(MessageTypes.getMessageType(MessageType.PRODUCTTYPE_CONVERSION_RESPONSE));
            setDTOHeader(omsDTOHeader);
        }

        public String getOrderingUserCode() { return orderingUserCode; }
        public void setOrderingUserCode(String orderingUserCode) { this.orderingUserCode = orderingUserCode; }
        public String getVenueCode() { return venueCode; }
        public void setVenueCode(String venueCode) { this.venueCode = venueCode; }
        public String getVenueScripCode() { return venueScripCode; }
        public void setVenueScripCode(String venueScripCode) { this.venueScripCode = venueScripCode; }
        public String getSecurityCode() { return securityCode; }
        public void setSecurityCode(String securityCode) { this.securityCode = securityCode; }
        public String getSeries() { return series; }
        public void setSeries(String series) { this.series = series; }
        public String getInstrumentType() { return instrumentType; }
        public void setInstrumentType(String instrumentType) { this.instrumentType = instrumentType; }
        public String getCallPut() { return callPut; }
        public void setCallPut(String callPut) { this.callPut = callPut; }
        public String getStyle() { return style; }
        public void setStyle(String style) { this.style = style; }
        public double getStrikePrice() { return strikePrice; }
        public void setStrikePrice(double strikePrice) { this.strikePrice = strikePrice; }
        public DateTime? getExpirationDate() { return expirationDate; }
        public void setExpirationDate(DateTime? expirationDate) { this.expirationDate = expirationDate; }
        public double getUnits() { return units; }
        public void setUnits(double units) { this.units = units; }
        public double getClosingRate() { return closingRate; }
        public void setClosingRate(double closingRate) { this.closingRate = closingRate; }
        public String getOmsID() { return omsID; }
        public void setOmsID(String omsID) { this.omsID = omsID; }
        public long getMsgSerialNo() { return msgSerialNo; }
        public void setMsgSerialNo(long msgSerialNo) { this.msgSerialNo = msgSerialNo; }
        public int getFromProductType() { return fromProductType; }
        public void setFromProductType(int fromProductType) { this.fromProductType = fromProductType; }
        public int getToProductType() { return toProductType; }
        public void setToProductType(int toProductType) { this.toProductType = toProductType; }
        public double getFrmReceivedBuyQty() { return frmReceivedBuyQty; }
        public void setFrmReceivedBuyQty(double frmReceivedBuyQty) { this.frmReceivedBuyQty = frmReceivedBuyQty; }
        public double getFrmReceivedBuyVal() { return frmReceivedBuyVal; }
        public void setFrmReceivedBuyVal(double frmReceivedBuyVal) { this.frmReceivedBuyVal = frmReceivedBuyVal; }
        public double getFrmReceivedSellQty() { return frmReceivedSellQty; }
        public void setFrmReceivedSellQty(double frmReceivedSellQty) { this.frmReceivedSellQty = frmReceivedSellQty; }
        public double getFrmReceivedSellVal() { return frmReceivedSellVal; }
        public void setFrmReceivedSellVal(double frmReceivedSellVal) { this.frmReceivedSellVal = frmReceivedSellVal; }
        public double getFrmConvertedBuyQty() { return frmConvertedBuyQty; }
        public void setFrmConvertedBuyQty(double frmConvertedBuyQty) { this.frmConvertedBuyQty = frmConvertedBuyQty; }
        public double getFrmConvertedBuyVal() { return frmConvertedBuyVal; }
        public void setFrmConvertedBuyVal(double frmConvertedBuyVal) { this.frmConvertedBuyVal = frmConvertedBuyVal; }
        public double getFrmConvertedSellQty() { return frmConvertedSellQty; }
        public void setFrmConvertedSellQty(double frmConvertedSellQty) { this.frmConvertedSellQty = frmConvertedSellQty; }
        public double getFrmConvertedSellVal() { return frmConvertedSellVal; }
        public void setFrmConvertedSellVal(double frmConvertedSellVal) { this.frmConvertedSellVal = frmConvertedSellVal; }
        public double getToReceivedBuyQty() { return toReceivedBuyQty; }
        public void setToReceivedBuyQty(double toReceivedBuyQty) { this.toReceivedBuyQty = toReceivedBuyQty; }
        public double getToReceivedBuyVal() { return toReceivedBuyVal; }
        public void setToReceivedBuyVal(double toReceivedBuyVal) { this.toReceivedBuyVal = toReceivedBuyVal; }
        public double getToReceivedSellQty() { return toReceivedSellQty; }
        public void setToReceivedSellQty(double toReceivedSellQty) { this.toReceivedSellQty = toReceivedSellQty; }
        public double getToReceivedSellVal() { return toReceivedSellVal; }
        public void setToReceivedSellVal(double toReceivedSellVal) { this.toReceivedSellVal = toReceivedSellVal; }
        public double getToConvertedBuyQty() { return toConvertedBuyQty; }
        public void setToConvertedBuyQty(double toConvertedBuyQty) { this.toConvertedBuyQty = toConvertedBuyQty; }
        public double getToConvertedBuyVal() { return toConvertedBuyVal; }
        public void setToConvertedBuyVal(double toConvertedBuyVal) { this.toConvertedBuyVal = toConvertedBuyVal; }
        public double getToConvertedSellQty() { return toConvertedSellQty; }
        public void setToConvertedSellQty(double toConvertedSellQty) { this.toConvertedSellQty = toConvertedSellQty; }
        public double getToConvertedSellVal() { return toConvertedSellVal; }
        public void setToConvertedSellVal(double toConvertedSellVal) { this.toConvertedSellVal = toConvertedSellVal; }
    }
}

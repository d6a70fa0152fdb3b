/*
 * A plain value holder with no header and no base type, used as the from side and the to side of
 * ProductTypeConversionStatusDTO. Every accessor reads or writes one private field, so nothing is
 * summed or cross-checked; any net, open or average figure has to be worked out by the reader from
 * these parts.
 */
namespace OMSMessagingAPI.Messages.Order.Response
{
    /// <summary>
    /// A client's position in one scrip and product: traded, received and converted quantities and values,
    /// booked P&amp;L and pending quantities.
    /// </summary>
    public class PortfolioStatus
    {
        /// <summary>
        /// productType is a bare int. Nothing ties it to the enclosing message's fromProductType or
        /// toProductType, so the two must be kept in step by whoever fills them.
        /// </summary>
        private int productType;
        /// <summary>
        /// Quantities and values are doubles that default to 0.0, so an unset field reads the same
        /// as a real zero.
        /// </summary>
        private double boughtQty;
        private double soldQty;
        /// <summary>
        /// No code links a value to its quantity. If a reader divides, say, toBuyVal by boughtQty,
        /// a boughtQty of 0.0 gives Infinity or NaN rather than an exception.
        /// </summary>
        private double toBuyVal;
        private double toSellVal;
        /// <summary>
        /// Received and converted amounts are kept apart by side and by buy/sell, eight fields in
        /// all, and are never netted against boughtQty or soldQty here.
        /// </summary>
        private double frmReceivedBuyQty;
        private double frmReceivedSellQty;
        private double frmReceivedBuyVal;
        private double frmReceivedSellVal;
        private double toConvertedBuyQty;
        private double toConvertedSellQty;
        private double toConvertedBuyVal;
        private double toConvertedSellVal;
        /// <summary>
        /// bookedPandL is a single double with no sign rule enforced, so negative values are stored
        /// as given.
        /// </summary>
        private double bookedPandL;
        /// <summary>
        /// Pending quantities are kept apart from the bought and sold quantities, and nothing adds
        /// them together.
        /// </summary>
        private double pendingBoughtQty;
        private double pendingSoldQty;
        public int getProductType() { return productType; }
        public void setProductType(int productType) { this.productType = productType; }
        public double getBoughtQty() { return boughtQty; }
        public void setBoughtQty(double boughtQty) { this.boughtQty = boughtQty; }
        public double getSoldQty() { return soldQty; }
        public void setSoldQty(double soldQty) { this.soldQty = soldQty; }
        public double getToBuyVal() { return toBuyVal; }
        public void setToBuyVal(double toBuyVal) { this.toBuyVal = toBuyVal; }
        public double getToSellVal() { return toSellVal; }
        public void setToSellVal(double toSellVal) { this.toSellVal = toSellVal; }
        public double getFrmReceivedBuyQty() { return frmReceivedBuyQty; }
        public void setFrmReceivedBuyQty(double frmReceivedBuyQty) { this.frmReceivedBuyQty = frmReceivedBuyQty; }
        public double getFrmReceivedSellQty() { return frmReceivedSellQty; }
        public void setFrmReceivedSellQty(double frmReceivedSellQty) { this.frmReceivedSellQty = frmReceivedSellQty; }
        public double getFrmReceivedBuyVal() { return frmReceivedBuyVal; }
        public void setFrmReceivedBuyVal(double frmReceivedBuyVal) { this.frmReceivedBuyVal = frmReceivedBuyVal; }
        public double getFrmReceivedSellVal() { return frmReceivedSellVal; }
        public void setFrmReceivedSellVal(double frmReceivedSellVal) { this.frmReceivedSellVal = frmReceivedSellVal; }
        public double getToConvertedBuyQty() { return toConvertedBuyQty; }
        public void setToConvertedBuyQty(double toConvertedBuyQty) { this.toConvertedBuyQty = toConvertedBuyQty; }
        public double getToConvertedSellQty() { return toConvertedSellQty; }
        public void setToConvertedSellQty(double toConvertedSellQty) { this.toConvertedSellQty = toConvertedSellQty; }
        public double getToConvertedBuyVal() { return toConvertedBuyVal; }
        public void setToConvertedBuyVal(double toConvertedBuyVal) { this.toConvertedBuyVal = toConvertedBuyVal; }
        public double getToConvertedSellVal() { return toConvertedSellVal; }
        public void setToConvertedSellVal(double toConvertedSellVal) { this.toConvertedSellVal = toConvertedSellVal; }
        public double getBookedPandL() { return bookedPandL; }
        public void setBookedPandL(double bookedPandL) { this.bookedPandL = bookedPandL; }
        public double getPendingBoughtQty() { return pendingBoughtQty; }
        public void setPendingBoughtQty(double pendingBoughtQty) { this.pendingBoughtQty = pendingBoughtQty; }
        public double getPendingSoldQty() { return pendingSoldQty; }
        public void setPendingSoldQty(double pendingSoldQty) { this.pendingSoldQty = pendingSoldQty; }
    }
}

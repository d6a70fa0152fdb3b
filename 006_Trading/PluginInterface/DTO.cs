/*
 * Plain data carriers for risk management alerts: RmsRequest holds the fields every alert shares,
 * and each subclass adds the fields of one alert kind. Every set method only assigns the matching
 * public field, so a value can be set through the method or by writing the field directly. None
 * checks or converts its input.
 */
namespace PluginInterface.DTO
{
    /// <summary>What every RMS alert handed to IPlugin.RMSMessage carries besides its own fields.</summary>
    public abstract class RmsRequest
    {
        /// <summary>
        /// An auto-property like the getsetMisc ones. No code here assigns it, so it stays 0 until
        /// a caller sets it, whichever subclass the object is.
        /// </summary>
        public int getsetMessageType { get; set; }
        public string getsetMisc1 { get; set; }
        public string getsetMisc2 { get; set; }
        public string getsetMisc3 { get; set; }
        public string getsetMisc4 { get; set; }
        public string getsetMisc5 { get; set; }
        /// <summary>
        /// Location and Region live here, but their setters are declared only in the subclasses, so
        /// code holding only an RmsRequest assigns them through the fields.
        /// </summary>
        public string BoClientType, UserCode, Location, Region;
        public int Segment, ProductType;
        public void setBoClientType(string v) { BoClientType = v; }
        public void setUserCode(string v) { UserCode = v; }
        public void setSegment(int v) { Segment = v; }
        public void setProductType(int v) { ProductType = v; }
    }

    /// <summary>RMS margin loss violation (message type 67).</summary>
    public class MarginLossRequest : RmsRequest
    {
        public string ClientType;
        public double BookedBp, Bp, MtmPercentage, MtmValue;
        public int BuySell, CompanyID, MarginType;
        public void setBookedBp(double v) { BookedBp = v; }
        public void setBp(double v) { Bp = v; }
        public void setBuySell(int v) { BuySell = v; }
        public void setClientType(string v) { ClientType = v; }
        public void setCompanyID(int v) { CompanyID = v; }
        /// <summary>
        /// Writes the base class's Location field; setRegion below does the same for Region.
        /// </summary>
        public void setLocation(string v) { Location = v; }
        public void setMarginType(int v) { MarginType = v; }
        public void setMtmPercentage(double v) { MtmPercentage = v; }
        public void setMtmValue(double v) { MtmValue = v; }
        public void setRegion(string v) { Region = v; }
    }

    /// <summary>RMS square-off (message type 69).</summary>
    public class SquareOffRequest : RmsRequest
    {
        public string CallPut, ClientType, EnteringUserCode, InstrumentType, OrderingUserCode, SecurityCode, Style, VenueCode, VenueScripCode;
        public double Qty, StrikePrice;
        public int BuySell;
        public void setBuySell(int v) { BuySell = v; }
        public void setCallPut(string v) { CallPut = v; }
        /// <summary>
        /// Spelled with a lower-case c here and in GenerateCancelOrderRequest, unlike
        /// MarginLossRequest's setClientType; both assign ClientType.
        /// </summary>
        public void setclientType(string v) { ClientType = v; }
        public void setEnteringUserCode(string v) { EnteringUserCode = v; }
        public void setInstrumentType(string v) { InstrumentType = v; }
        public void setLocation(string v) { Location = v; }
        public void setOrderingUserCode(string v) { OrderingUserCode = v; }
        public void setQty(double v) { Qty = v; }
        public void setRegion(string v) { Region = v; }
        public void setSecurityCode(string v) { SecurityCode = v; }
        public void setStrikePrice(double v) { StrikePrice = v; }
        public void setStyle(string v) { Style = v; }
        public void setVenueCode(string v) { VenueCode = v; }
        public void setVenueScripCode(string v) { VenueScripCode = v; }
    }

    /// <summary>RMS order cancel request (message type 70).</summary>
    public class GenerateCancelOrderRequest : RmsRequest
    {
        public string ClientType, OrderID, SecurityCode, VenueCode, VenueScripCode;
        public double Qty;
        public long TransID;
        public void setclientType(string v) { ClientType = v; }
        /// <summary>
        /// setlocation and setregion are lower-case in this class only; they assign the same base
        /// fields as setLocation and setRegion in the other classes.
        /// </summary>
        public void setlocation(string v) { Location = v; }
        public void setOrderID(string v) { OrderID = v; }
        public void setQty(double v) { Qty = v; }
        public void setregion(string v) { Region = v; }
        public void setSecurityCode(string v) { SecurityCode = v; }
        public void setTransID(long v) { TransID = v; }
        public void setVenueCode(string v) { VenueCode = v; }
        public void setVenueScripCode(string v) { VenueScripCode = v; }
    }
}

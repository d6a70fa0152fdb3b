/*
 * Holds one instrument's descriptive and reference data as public fields, mostly strings that are
 * stored and read here without any parsing, plus an integer DecimalLocator.
 */
namespace Trading
{
    /// <summary>
    /// Class to represent the symbol element
    /// </summary>
    public class Symbol
    {
        /// <summary>
        /// Exchange
        /// </summary>
        public string Exchange;

        /// <summary>
        /// Instrument type
        /// </summary>
        public string InstrType;

        /// <summary>
        /// ID string
        /// </summary>
        public string InstrId;

        /// <summary>
        /// Symbol Name
        /// </summary>
        public string SymbolName;

        /// <summary>
        /// Series
        /// </summary>
        public string Series;

        /// <summary>
        /// Symbol full name
        /// </summary>
        public string SymbolFullName;

        public string Active;

        public string Status;

        public string Ceiling;

        public string Floor;

        public string Facevalue;

        public string Sector;

        public string SubSector;

        /// <summary>
        /// Support and resistance levels are kept as text like the other fields; nothing in this
        /// class converts, checks or orders them.
        /// </summary>
        public string FirstSupport;
        public string SecondSupport;
        public string FirstResistance;
        public string SecondResistance;

        public string Announcement;
        
        public string ResearchStatus;
        public string ResearchDeskUrl;

        /// <summary>
        /// The 52-week high and low are text as well, so any numeric comparison needs the caller to
        /// parse them first.
        /// </summary>
        public string m_52WeekHigh;
        public string m_52WeekLow;

        public string m_CompanyCode;

        public string m_Pivot;

        public string m_Margin;

        public string m_AppSpan;

        public string m_SecurityCodeARB;
        public string m_SecurityNameARB;
        /// <summary>
        /// ExpirationDate, StrikePrice, MarketLot, CallPut and ComCode are not set by the
        /// constructor, so they start as null, unlike the string fields it sets to empty.
        /// </summary>
        public string ExpirationDate;
        public string StrikePrice;

        /// <summary>
        /// Defaults to 100 both here and in the constructor, so every new Symbol starts with that
        /// value.
        /// </summary>
        public int DecimalLocator = 100;

        public string MarketLot;

        public string CallPut;
        public string ComCode;

        /// <summary>
        /// Default constructor
        /// </summary>
        public Symbol()
        {
            // Sets the other string fields to empty strings, so callers can compare or concatenate
            // them on a fresh instance without null checks.
            Exchange = "";
            InstrId = "";
            InstrType = "";
            SymbolName = "";
            Series = "";
            SymbolFullName = "";
            Active = "";
            Status = "";
            Ceiling = "";
            Floor = "";
            Facevalue = "";
            Sector = "";
            SubSector = "";
            FirstSupport = "";
            SecondSupport = "";
            FirstResistance = "";
            SecondResistance = "";
            Announcement = "";
            ResearchStatus = "";
            ResearchDeskUrl = "";
            m_52WeekHigh = "";
            m_52WeekLow = "";
            m_CompanyCode = "";
            m_Pivot = "";
            m_Margin = "";
            m_AppSpan = "";
            m_SecurityCodeARB = "";
            m_SecurityNameARB = "";
            Sector = "";
            SubSector = "";
            DecimalLocator = 100;
        }
    }
}

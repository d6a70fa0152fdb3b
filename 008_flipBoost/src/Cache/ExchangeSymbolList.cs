/*
 * Holds the state kept for one venue: a venue code, two file-version strings, a list of strings, a
 * DataTable of symbols and three flags. Apart from the symbols setter, every property just reads
 * or writes its own backing field. Assigning a new symbols table clears the ReadToDatabase flag,
 * so that flag stays true only until another table is set.
 */
using System.Data.OleDb;
using System.Data;
using System.Collections.Generic;
using flipBoost.FBLogging;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using flipBoost.friends;

namespace flipBoost.Cache
{
    #region Exchanges
    /// <summary>
    /// Class for symbol list and major,minor file version for each venue
    /// </summary>
    /// 
    public class ExchangeSymbolList
    {

        private string strVenue;
        public string Venue
        {
            get { return strVenue; }
            set { strVenue = value; }
        }

        private string strMajorFileversion;
        public string MajorFileVersion
        {
            get { return strMinorFileversion; }
            set { strMinorFileversion = value; }
        }

        private string strMinorFileversion;

        public string MinorFileVersion
        {
            get { return strMajorFileversion; }
            set { strMajorFileversion = value; }
        }

        /// <summary>
        /// Starts as an empty list so callers can add to it at once; the setter can still replace
        /// it with another list or null.
        /// </summary>
        private List<string> tradetoTrade = new List<string>();
        public List<string> TradetoTrade
        {
            get { return tradetoTrade; }
            set { tradetoTrade = value; }
        }

        private DataTable dtsymbols;
        public DataTable symbols
        {
            get { return dtsymbols; }
            // Clearing the flag here means a freshly assigned table always reads as not yet
            // handled by ReadToDatabase, whatever it was before.
            set { dtsymbols = value; bReadToDataBase = false; }
        }


        private bool bReadToDataBase = false;
        public bool ReadToDatabase
        {
            set { bReadToDataBase = value; }
            get { return bReadToDataBase; }
        }

        private bool bisFO;

        public bool isFO
        {
            get { return bisFO; }
            set { bisFO = value; }
        }

        /// <summary>
        /// Starts false and only changes when a caller sets DBUpdated.
        /// </summary>
        private bool bLocalDBUpdateSuccess = false;
        public bool DBUpdated
        {
            get { return bLocalDBUpdateSuccess; }
            set { bLocalDBUpdateSuccess = value; }
        }
    }

    #endregion

}

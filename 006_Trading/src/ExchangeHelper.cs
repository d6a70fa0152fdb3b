/*
 * Loads one exchange's symbol master from a CSV file under the application's config folder into an
 * in-memory DataTable, then answers lookups against it: scrip codes, tick and lot sizes, ISINs,
 * display strings and SIP settings, plus filling WinForms combo boxes and lists.
 * SetSymbolList(strExg, versions) drives loading: build DtSymbol, write and read back symbol
 * versions through the booster store, set precision, then build the sorted symbol map. Most
 * lookups query DtSymbol with DataTable.Select filter strings and assume that load has run. RIC
 * builders concatenate a service, the exchange prefix, a category and a scrip code onto a
 * CiRecord. Static members hold data shared by all exchanges.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;


namespace Trading
{
    /// <summary>
    /// One instance serves one exchange segment: instance fields hold its identity and symbol
    /// table, while static fields hold the index dictionary, the combined symbol list, comments and
    /// reference-data versions shared by every instance. Callers set the name, prefix and type
    /// through the SetGet properties before calling SetSymbolList, because loading and nearly every
    /// lookup branch on strExgType ("CM", "FO", "COM" or "MF").
    /// </summary>
    public class ExchangeHelper
    {
        /// <summary>
        /// Keyed by exchange; each IndexHelper's IndexAndSubject maps an index or feed name to the
        /// subject text that the RIC builders append after the service part. SetIndexNames fills it
        /// and WithdrawIndexNames drops one exchange's entry.
        /// </summary>
        public static Dictionary<string, IndexHelper> IndexHelpDictionary = new Dictionary<string, IndexHelper>();
        /// <summary>
        /// Shared by every instance. getALLSymbols adds each SecurityCode of its own table that
        /// isn't already present, and nothing here clears it, so the list becomes the union of
        /// codes over all exchanges that called it.
        /// </summary>
        public static List<string> m_AllSymList = new List<string>();
        private string strVenue;
        private string strExgName;
        private string strExgPrefix;
        private string strExgType;
        /// <summary>
        /// Created in the constructor, so the SetGetSegments getter returns an empty list rather
        /// than null until a caller assigns one.
        /// </summary>
        private List<string> lstSegments;
        /// <summary>
        /// Stays null until SetTradeToTradeSeries runs; its null test makes the file read happen
        /// once per instance, and GetTradetoTradeSeries returns null before that point.
        /// </summary>
        private List<string> lstTTSeries;
        /// <summary>
        /// Written by the RIC builders while they assemble a RIC; being instance fields, whatever
        /// one call leaves here stays until the next builder assigns them again.
        /// </summary>
        private string m_Service;
        private string m_Category;
        ComboBox cmbSymbol;
        /// <summary>
        /// Symbol file versions belong to this instance and are copied from the booster store by
        /// GetSymbolVersionsfrmFlipDB; the ISIN, company, index, sector and security-index versions
        /// that follow are static, so one value is shared by all exchanges.
        /// </summary>
        private string SymbolMajorVersion;
        private string SymbolMinorVersion;
        private static string ISINMajorVersion;
        private static string ISINMinorVersion;
        private static string CompanyMajorVersion;
        private static string CompanyMinorVersion;
        private static string IndexMajorVersion;
        private static string IndexMinorVersion;
        private static string SectorMajorVersion;
        private static string SectorMinorVersion;
        private static string SecurityIndexMajorVersion;
        private static string SecurityIndexMinorVersion;
        

        /// <summary>
        /// Mirrors the isFO flag that SetSymboltoFlipBooster writes into the booster entry for this
        /// exchange.
        /// </summary>
        private bool Isfo;
        /// <summary>
        /// The exchange's symbol master: one column per header field of the CSV and one row per
        /// data line. SetSymbolDataTable builds it and nearly every other method queries it; it is
        /// null until loading, so those methods throw NullReferenceException if called first.
        /// </summary>
        private DataTable DtSymbol;
        private static string[] searchcols = { "VenueScripCode", "InstrumentType", "SecurityCode", "Series", "ExpirationDate", "Venuecode", "OptionType", "StrikePrice" };
        private string TableName = "SymbolTable"; /// name of the symbol table...
        /// <summary>
        /// Number of decimal places GetPrecision turns into a format string for strikes; 2 until
        /// SetPrecision replaces it from the exchange version dictionary.
        /// </summary>
        public int m_Precision = 2;
        /// <summary>
        /// Maps each SecurityCode to the VenueScripCode of the first row seen with that code, kept
        /// in key order by SortedList. SetSymbolSecurity rebuilds it; SetAllSymbols, GetScripcodes
        /// and GetSymbolDictionary read it.
        /// </summary>
        private SortedList<string, string> m_SymbolList = new SortedList<string, string>();
        /// <summary>
        /// Distinct Series values in the order SetSymbolSecurity first met them.
        /// </summary>
        public List<string> m_SymbolSeries = new List<string>();

        /// <summary>
        /// Static comment table for the logged-in user, filled by GetDistinctComment. ShowComment
        /// and RemoveComment query it; while it is still null their catch blocks absorb the error,
        /// so ShowComment returns false and RemoveComment does nothing.
        /// </summary>
        public static DataTable DtDistinctComment = null;

        private string exchangeStatus = "Y"; // default value - set as 'Y'
        // Symbol to all values
        public SortedList<string, string> SymbolList = new SortedList<string, string>();
        public string strExchangeFontcolor = null;
        private string strExchangecolor = null;
        private string strTradetoTradeColor = null;
        //Constructor
        public ExchangeHelper()
        {
            // Only the segment list is created here; DtSymbol, lstTTSeries and the exchange name,
            // prefix and type stay unset until the caller assigns them and calls SetSymbolList.
            lstSegments = new List<string>();
            //To set default of 2 decimr point
            m_Precision = 2;
        }

       /// <summary>
       /// default series accruding to the Exchange
       /// </summary>
        public string defaultSeries
        {
            get
            {
                // Series used for default selection in GetFirstSecurity and GetSeriesCombowithall:
                // "A" when the exchange name equals the single literal tested here, "EQ" for every
                // other name, including null.
                return (strExgName == "BSE") ? "A" : "EQ";
            }
        }
        
        // Exchange Prefix Properties
        public string SetGetVenue
        {
            get { return strVenue; }
            set { strVenue = value; }
        }
        // ExchangeNAme Properties
        public string SetGetExgName
        {
            get { return strExgName; }
            set { strExgName = value; }
        }

        // Exchange Prefix Properties
        public string SetGetExgPrefix
        {
            get { return strExgPrefix; }
            set { strExgPrefix = value; }
        }

        // Exchange Type Properties
        public string SetGetExgType
        {
            get { return strExgType; }
            set { strExgType = value; }
        }
        /// <summary>
        /// for setting up the color of the values
        /// </summary>
        public string SetExchangeColor
        {
            get {
                return strExchangecolor;
            }
            set {
                strExchangecolor = value; 
            }
        }//end of SetExchangeColor

        //To set the color values for the trade to trade list(in create CR).
        public string SetTradetoTradeColor
        {
            get
            {
                return strTradetoTradeColor;
            }
            set
            {
                strTradetoTradeColor = value;
            }
        }//end of SetTradetoTradeColor

        /// <summary>
        /// To set the Major Security Index Version
        /// </summary>
        public static string SetGetSecurityIndexMajorVersion
        {
            // Static, so setting it through any instance changes the value every ExchangeHelper
            // sees; the same holds for the other static version properties below.
            set { SecurityIndexMajorVersion = value; }
            get { return SecurityIndexMajorVersion; }
        }
        /// <summary>
        /// To set the Minor Security Index Version
        /// </summary>
        public static string SetGetSecurityIndexMinorVersion
        {
            set { SecurityIndexMinorVersion = value; }
            get { return SecurityIndexMinorVersion; }
        }
                /// <summary>
        /// To get or set the Major Index version
        /// </summary>
        public static string SetGetIndexMajorVersion
        {
            get { return IndexMajorVersion; }
            set { IndexMajorVersion = value; }
        }

        /// <summary>
        /// To get or set the Minor Index Version
        /// </summary>
        public static string SetGetIndexMinorVersion
        {
            get { return IndexMinorVersion; }
            set { IndexMinorVersion = value; }
        }

        /// <summary>
        /// To get or set the Major Sector version
        /// </summary>
        public static string SetGetSectorMajorVersion
        {
            get { return SectorMajorVersion; }
            set { SectorMajorVersion = value; }
        }

        /// <summary>
        /// To get or set the Minor Sector Version
        /// </summary>
        public static string SetGetSectorMinorVersion
        {
            get { return SectorMinorVersion; }
            set { SectorMinorVersion = value; }
        }
        /// <summary>
        /// To get or set the Major symbol version
        /// </summary>
        public string SetGetSymbolMajorVersion
        {
            get { return SymbolMajorVersion; }
            set { SymbolMajorVersion = value; }
        }

        /// <summary>
        /// To get or set the Minor Symbol Version
        /// </summary>
        public string SetGetSymbolMinorVersion
        {
            get { return SymbolMinorVersion; }
            set { SymbolMinorVersion = value; }
        }

        /// <summary>
        /// To get or set the Major ISIN version
        /// </summary>
        public static string SetGetISINMajorVersion
        {
            get { return ISINMajorVersion; }
            set { ISINMajorVersion = value; }
        }

        /// <summary>
        /// To get or set the Minor ISIN version
        /// </summary>
        public static string SetGetISINMinorVersion
        {
            get { return ISINMinorVersion; }
            set { ISINMinorVersion = value; }
        }
        
        public object GetMarketHelper()
        {
            return null;
        }
        public static string SetGetCompanyMajorVersion
        {
            get { return CompanyMajorVersion; }
            set { CompanyMajorVersion = value; }
        }

        public static string SetGetCompanyMinorVersion
        {
            get { return CompanyMinorVersion; }
            set { CompanyMinorVersion = value; }
        }
        //To Get The Range For The Index
        public static void SetIndexNames()
        {
            // Order matters: ParseIndexes fills the shared dictionary first,
            // SetIndexScripsDataTable runs second, and the event is set last, so any thread
            // waiting on MdiTrading.setindexevents resumes only after both calls have returned.
            ParseIndex ObjIndex = new ParseIndex();
            ObjIndex.ParseIndexes(IndexHelpDictionary);
            ObjIndex.SetIndexScripsDataTable();
            MdiTrading.setindexevents.Set();
        }

        public static void WithdrawIndexNames(string Exg)
        {
            // The ContainsKey test makes withdrawing an exchange that was never added, or
            // withdrawing twice, a no-op.
            if (IndexHelpDictionary.ContainsKey(Exg))
            {
                IndexHelpDictionary.Remove(Exg);
            }
        }
        // To Get Exchange segments
        public List<string> SetGetSegments
        {
            set { lstSegments = value; }
            get { return lstSegments; }
        }

        // Exchange Status
        public string SetGetExchangeStatus
        {
            set { exchangeStatus = value; }
            get { return exchangeStatus; }
        }

        // Get Market Movers & Shakers Ric
        public void GetMoversShakersRic(ref CiRecord a_CiRec, string Categorytype)
        {
            // A_category put the Category 
            //1- 52 Week High 2-52 Week Low 3- Ic 4- Tl
            string strscripcode = "";
            string strRic = "";
            string strService = "1.";
            string strCategory = "6.";
            string strcategorycode = ""; ;

            strcategorycode = strExgPrefix;
            if (Categorytype.Equals("52H")) strscripcode = "1";
            else if (Categorytype.Equals("52L")) strscripcode = "2";
            else if (Categorytype.Equals("IC")) strscripcode = "3";
            else if (Categorytype.Equals("TL")) strscripcode = "4";

            strRic = strService + strcategorycode + strCategory + strscripcode;
            a_CiRec.p_RIC = strRic.ToUpper();
            a_CiRec.p_strScripcode = strscripcode;
        } // end of GetMoversShakersRic

        // Set Symbol list
        public void SetSymbolList(string strExg,Dictionary<string,List<string>> a_strExgVer)
        {

            // Every supported type runs the same order: load DtSymbol, write then read back symbol
            // versions, set precision, and only then build m_SymbolList, because SetSymbolSecurity
            // walks DtSymbol's rows. Only CM also reads the trade-to-trade series. Any other type
            // matches no case, so nothing is loaded and DtSymbol stays null.
            switch (strExgType)
            {
                case "CM":
                    SetSymbolDataTable(strExg);                    
                    // Reads the same symbol file again, but only for its first '#' line; it
                    // returns at once when the series list already exists.
                    SetTradeToTradeSeries(strExg);
                    // dump symbols to database
                    SetSymbolVersionsToFlipDB();

                    // after dumping, get the symbol versions

                    GetSymbolVersionsfrmFlipDB();
                    // Setting Flag and venue for symbol bootstrapping
                    SetPrecision(a_strExgVer);
                    SetSymbolSecurity();
                    break;
                case "FO":
                    SetSymbolDataTable(strExg);
                    // dump symbols to database
                    SetSymbolVersionsToFlipDB();

                    // after dumping, get the symbol versions
                    GetSymbolVersionsfrmFlipDB();
                    // Setting Flag and venue for symbol bootstrapping
                    SetPrecision(a_strExgVer);
                    SetSymbolSecurity();
                   break;

                case "COM":
                    SetSymbolDataTable(strExg);
                    // dump symbols to database
                    SetSymbolVersionsToFlipDB();

                    // after dumping, get the symbol versions
                    GetSymbolVersionsfrmFlipDB();
                    // Setting Flag and venue for symbol bootstrapping
                    SetPrecision(a_strExgVer);
                    SetSymbolSecurity();
                    break;
                case "MF":
                    SetSymbolDataTable(strExg);
                    SetSymbolVersionsToFlipDB();
                    GetSymbolVersionsfrmFlipDB();
                    SetPrecision(a_strExgVer);
                    SetSymbolSecurity();
                    break;
            }
        }


        public List<SelectedSymbol> GetIndexSymbols(string Venue,string IndexName)
        {
            List<SelectedSymbol> indexSymbols = new List<SelectedSymbol>();
            // Only CM resolves index members; FO, MF and any other type return the empty list
            // created above, never null.
            switch (strExgType)
            {
                case "CM":
                    indexSymbols = GetSymbolsForCM(Venue, IndexName);
                    break;
                case "FO":
                    break;
                case "MF":
                    break;
                
            }
            return indexSymbols;
        }

        private List<SelectedSymbol> GetSymbolsForCM(string Venue, string IndexName)
        {
            List<SelectedSymbol> indexSymbols = new List<SelectedSymbol>();
            // DtSecurityIndex is a static table reached through ParseIndex; each row matching the
            // venue and index name becomes a SelectedSymbol carrying this instance's exchange name
            // with the row's SecurityCode and Series. An empty table gives an empty list.
            if (ParseIndex.DtSecurityIndex.Rows.Count > 0)
            {
                SelectedSymbol objSelectedSymbol;

                foreach (DataRow rw in ParseIndex.DtSecurityIndex.Select("Exchange = '" + Venue + "' AND IndexName ='" + IndexName + "'"))
                {
                    objSelectedSymbol = new SelectedSymbol();
                    objSelectedSymbol.strExchange = this.strExgName;
                    objSelectedSymbol.strSymbol = rw["SecurityCode"].ToString();
                    objSelectedSymbol.strSeries = rw["Series"].ToString();
                    indexSymbols.Add(objSelectedSymbol);
                }
            }
            return indexSymbols;
        }

        /// <summary>
        /// Converts the value to a binary string padded to the given length
        /// and returns the seven digits after the first one
        /// </summary>
        /// <param name="value"></param>
        /// <param name="padLength"></param>
        /// <returns></returns>
        private string ConvertToBinary(long value, int padLength)
        {
            // Builds the base-2 digits least significant first, reverses them, left-pads with
            // zeros to padLength and returns seven characters after the first. For value 5 and
            // padLength 8: reversed "101", bits "101", padded "00000101", result "0000101". Zero
            // produces no digits, so the result is all zeros; the padded text must be at least
            // eight characters long for Substring(1, 7).
            StringBuilder reversedBits = new StringBuilder();
            StringBuilder paddedBits = new StringBuilder();
            StringBuilder bits = new StringBuilder();
            // Each pass appends value % 2 and halves the value, so the loop runs once per binary
            // digit and stops when the value reaches 0.
            for (; value != 0; value /= 2)
            {
                reversedBits.Append((value % 2).ToString());
            }
            char[] arrBits = reversedBits.ToString().ToCharArray();
            for (int j = arrBits.Length - 1; j >= 0; j--)
            {
                bits.Append(arrBits[j].ToString());
            }
            for (int i = 0; i < padLength - arrBits.Length; i++)
            {
                paddedBits.Append("0");
            }
            paddedBits.Append(bits.ToString());
            return paddedBits.ToString().Substring(1, 7);
        }

        /// <summary>
        /// Reads the trade to trade series from the symbol file
        /// </summary>
        /// <param name="strExg"></param>
        private void SetTradeToTradeSeries(string strExg)
        {
            // The list is assigned before the read starts, so even a failed read leaves a non-null
            // list and later calls return here without retrying.
            if (lstTTSeries != null)
            {
                return;
            }
            lstTTSeries = new List<string>();
            string strline;
            string[] strSplit;
            string[] strSeries;
            string strExchange = strExg.ToLower();
            try
            {
                // Path is AppPath\config\symbol_list_ + the exchange name in lower case +
                // MdiTrading.csvname, the same file SetSymbolDataTable reads; a missing file
                // raises FileNotFoundException, which the IOException handler catches.
                StreamReader objStreamrd = new StreamReader(MdiTrading.AppPath + @"\config\symbol_list_" + strExchange + MdiTrading.csvname);
                while (!objStreamrd.EndOfStream)
                {
                    strline = objStreamrd.ReadLine();
                    // Only the first line starting with '#' is used: its third '|'-separated field
                    // is split on '~', and each non-empty part becomes a series before the loop
                    // stops. For "#a|b|S1~S2~~S3" the list becomes S1, S2, S3; a line with fewer
                    // than three '|' fields throws and is logged.
                    if (strline[0] == '#')
                    {
                        strSplit = strline.Split('|');
                        strSeries = strSplit[2].Split('~');
                        for (int i = 0; i < strSeries.Length; i++)
                        {
                            if (!strSeries[i].Equals(""))
                            {
                                lstTTSeries.Add(strSeries[i]);
                            }
                        }
                        break;
                    }
                }
            }
            catch (IOException ex)
            {
                // A locked or missing file shows a stop box and logs; any other error is only
                // logged. In both cases the list keeps the series added before the failure.
                MessageBox.Show("One of the file needed by Flip is used by another process.\r\nPlease close the file and restart application", MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error  in trade to trade processing in Exchangehelper class" + ex.ToString());
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error  in trade to trade processing in Exchangehelper class" + e.ToString());
            }
        } // end of SetTradeToTradeSeries

        public List<string> GetTradetoTradeSeries()
        {
            return lstTTSeries;
        }

        public string getIndexCode(string Exchange, string Name)
        {
            // Both lookups use the Dictionary indexer, so an unknown exchange or name throws
            // KeyNotFoundException instead of returning empty text; GetRIC and GetChartRIC test
            // with ContainsKey first.
            return IndexHelpDictionary[Exchange].IndexAndSubject[Name];
        }

        private bool IsSearchcol(string colname)
        {
            // True only for the eight column names listed in the cases, the same names held in
            // searchcols; the string switch compares case-sensitively.
            bool isSearch = false;
            switch (colname)
            {
                case "VenueScripCode":
                case "InstrumentType":
                case "SecurityCode":
                case "Series":
                case "ExpirationDate":
                case "Venuecode":
                case "OptionType":
                case "StrikePrice":
                    isSearch = true;
                    break;
            }
            return isSearch;
        }

        #region To Create the Datatable ..from The csv File
        /// <summary>
        /// This is the data table used for the symbol functions
        /// Assigning of this data table for query
        /// on different situations
        /// </summary>
        private void SetSymbolDataTable(string strExg)
        {

            // Loading happens once per instance: a table with at least one row is kept, while a
            // null or empty table is rebuilt, so a call after an empty or failed load reads the
            // file again.
            if (DtSymbol != null && DtSymbol.Rows.Count >= 1) {
                return;
            }

            string strline;
            string[] strSplit;
            string strExchange = strExg.ToLower();
            // The table is replaced before reading starts, so if reading fails part-way the
            // instance keeps the rows added up to the failure.
            DtSymbol = new DataTable();
            try
            {
                // A file with fewer than two lines holds at most a header and no symbols; that
                // case increments MdiTrading.intNoofExchange, yet loading goes on and yields a
                // table with columns and no rows.
                if (File.ReadAllLines(MdiTrading.AppPath + @"\config\symbol_list_" + strExchange + MdiTrading.csvname).Length < 2)
                {
                    MdiTrading.intNoofExchange++;
                }
                StreamReader objStreamrd = new StreamReader(MdiTrading.AppPath + @"\config\symbol_list_" + strExchange + MdiTrading.csvname);
                // The first line is the header; anything from its first '|' onward is dropped
                // before the comma split, so only the column list remains.
                string header = objStreamrd.ReadLine();
                if (header.Contains("|"))
                {
                    header = header.Split('|')[0];
                }
                string[] headerFields = header.Split(',');
                int colCount = headerFields.Length;
                // Each Assign remembers a field position and copies that field of every data line
                // into the matching AutoSearchSymbol property.
                List<AutoSearchSymbol.Assign> activeAssigns = new List<AutoSearchSymbol.Assign>();
                for (int i = 0; i < colCount; i++)
                {
                    string colname = headerFields[i];
                    string colname1 = colname;
                    // The characters '#', single quote, '&' and '+' are stripped from column
                    // names, so "#SecurityCode" becomes "SecurityCode". A name that repeats after
                    // stripping gets no second column and no second assigner.
                    colname1 = colname1.Replace("#", "");
                    colname1 = colname1.Replace("'", "");
                    colname1 = colname1.Replace("&", "");
                    colname1 = colname1.Replace("+", "");
                    if (!(DtSymbol.Columns.Contains(colname1)))
                    {
                        // StrikePrice is typed decimal so filters compare it as a number and
                        // GetStrikes can cast it with (decimal); MISC6 is declared as string
                        // explicitly, and the rest take the DataColumn default type, which is also
                        // string.
                        if (colname1.Equals("StrikePrice"))
                        {
                            DtSymbol.Columns.Add(colname1, Type.GetType("System.Decimal"));
                        }
                        else if (colname1.Equals("MISC6"))
                        {
                            DtSymbol.Columns.Add(colname1, Type.GetType("System.String"));
                        }
                        else
                        {
                            DtSymbol.Columns.Add(colname1);
                        }
                        // Only the auto-search columns get an assigner; i is the header position,
                        // which is the same index the field has in each comma-split data line.
                        switch (colname1)
                        {
                            case "VenueScripCode":
                                activeAssigns.Add(new AutoSearchSymbol.AssignVenuescripcode(i));
                                break;
                            case "InstrumentType":
                                activeAssigns.Add(new AutoSearchSymbol.AssignInstrumenttype(i));
                                break;
                            case "SecurityCode":
                                activeAssigns.Add(new AutoSearchSymbol.AssignSecuritycode(i));
                                break;
                            case "Series":
                                activeAssigns.Add(new AutoSearchSymbol.AssignSeries(i));
                                break;
                            case "ExpirationDate":
                                activeAssigns.Add(new AutoSearchSymbol.AssignExpirydate(i));
                                break;
                            case "OptionType":
                                activeAssigns.Add(new AutoSearchSymbol.AssignOptionType(i));
                                break;
                            case "StrikePrice":
                                activeAssigns.Add(new AutoSearchSymbol.AssignStrikePrice(i));
                                break;
                        }
                    }

                }           
                int l = 1;
                while (objStreamrd.EndOfStream != true)
                {
                    strline = objStreamrd.ReadLine();
                    // Lines beginning with '#', '@' or '~' are treated as marker lines and not
                    // loaded. Every other line is split on plain commas and added as a row, so a
                    // field cannot contain a comma, and an empty line throws on strline[0] and is
                    // logged by the handlers below.
                    if (strline[0] != '#' && strline[0] != '@' && strline[0] != '~')
                    {
                        strSplit = strline.Split(',');
                        // Rows.Add assigns values by position, so the field order of each data
                        // line must follow the header order.
                        DtSymbol.Rows.Add(strSplit);
                        AutoSearchSymbol autosearch = new AutoSearchSymbol();
                        autosearch.Venue = strExg;
                        int limit = activeAssigns.Count;
                        for (int i = 0; i < limit;i++ )
                        {
                            AutoSearchSymbol.Assign assign = activeAssigns[i];
                            int colnum = assign.Colnum;
                            assign.set(autosearch, strSplit[colnum]);
                        }
                        // Rows whose InstrumentType is "COMDTY" still go into DtSymbol but are not
                        // added to AutoSearchSymbols.
                        if (autosearch.Instrumenttype != "COMDTY")
                        {
                            AutoSearchSymbols.Add(autosearch);
                        }
                    }
                    else
                    {
                        String[] headerline = strline.ToString().Split(',');
                        
                        // A marker line whose second comma field is "EOF" is only logged; reading
                        // carries on until the stream actually ends.
                        if (headerline.Length > 1 && headerline[1] == "EOF")
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Info,"End of line reached for Exchange:"+this.strExgName);
                        }
                    }
                    l++;
                }
                objStreamrd.Close();
            }
            catch(IOException ex)
            {
                // A locked or missing file shows the stop box and logs; other errors are only
                // logged. Either way DtSymbol keeps the rows read so far.
                MessageBox.Show("One of the file needed by Flip is used by another process.\r\nPlease close the file and restart application", MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error  in symbol read processing Exchangehelper class" + ex.ToString());
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error  in symbol read processing Exchangehelper class" + e.ToString());
            }
            // Placed after the try, so the auto-search lists for this exchange are rebuilt even
            // when reading failed, using whatever rows were collected.
            AutoSearchSymbols.MakeLists(strExg);
        } // end of SetSymbolDataTable
        #endregion end to create Datatable
        #region GetScripCodes...
        /// <summary>
        /// Gets the scrip code for the given symbol
        /// </summary>
        /// <param name="a_Symbol"></param>
        public string GetScripCode(SelectedSymbol a_Symbol)
        {
            // Returns the VenueScripCode of the last row matching the type's filter, or "" when
            // nothing matches or the type is not CM, FO or MF. CM and MF match code and series; FO
            // futures match code, expiry and instrument type.
            string m_Scripcode = "";
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND Series ='" + a_Symbol.strSeries + "'"))
                {
                    m_Scripcode = row["VenueScripCode"].ToString();
                }
            }
            else if (strExgType.Equals("FO"))
            {
                double d_Strike;
                // An empty or unparsable strike becomes 0. For options the quoted strike is
                // converted to the decimal column's type before comparing, so strStrike "2500.00"
                // parses to 2500, the filter reads StrikePrice='2500', and a stored 2500.00
                // matches.
                double.TryParse(a_Symbol.strStrike, out d_Strike);
                if (a_Symbol.strInstType.StartsWith("OPT"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND ExpirationDate='" + a_Symbol.strExpDate.ToLower ()
                                                            + "' AND InstrumentType='" + a_Symbol.strInstType + "'"
                                                            + "AND StrikePrice='" + d_Strike + "'"
                                                            + "AND OptionType='" + a_Symbol.strOptType + "'"))
                    {
                        m_Scripcode = row["VenueScripCode"].ToString();
                    }
                }
                else
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol +
                                                            "' AND ExpirationDate='" + a_Symbol.strExpDate +
                                                            "' AND InstrumentType='" + a_Symbol.strInstType + "'"))
                    {
                        m_Scripcode = row["VenueScripCode"].ToString();
                    }
                }
            }
            else if (strExgType.Equals("MF"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND Series ='" + a_Symbol.strSeries + "'"))
                {
                    m_Scripcode = row["VenueScripCode"].ToString();
                }
            }
            return m_Scripcode;
        } // end
        // function to return scripcode from company name
        public string GetScripCode(string companyName)
        {
            // CM only. The company name must equal SecurityName exactly; single quotes are doubled
            // so a name like A'B stays inside the filter literal as A''B. Other types return "".
            string m_Scripcode = "";
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityName = '" + companyName.Replace("'", "''") + "'"))
                {
                    m_Scripcode = row["VenueScripCode"].ToString();
                }
            }
            return m_Scripcode;
        } // end
        /// <summary>
        /// Returns the scrip code of the first row with that code in series "EQ", or "" when there
        /// is none; unlike most lookups here it doesn't check the exchange type.
        /// </summary>
        public string GetUnderlyingScripCode(string securityName)
        {
            foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + securityName + "' AND Series='EQ'"))
            {
                return row["VenueScripCode"].ToString();
            }
            return "";
        }
        public string GetScripCode(CiRecord a_CiRec)
        {
            // Same rules as the SelectedSymbol overload, taking name, series, expiry, instrument,
            // strike and option type from the record. Here the strike goes in unquoted, so a
            // strike of 2500.5 produces "StrikePrice=2500.5". The MF check is a separate if, yet a
            // type can satisfy only one branch.
            string m_Scripcode = "";
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    m_Scripcode = row["VenueScripCode"].ToString();
                }
            }
            else if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_CiRec.p_strikePrice, out d_Strike);
                if (a_CiRec.p_instType.StartsWith("OPT"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate
                                                            + "' AND InstrumentType='" + a_CiRec.p_instType + "'"
                                                            + "AND StrikePrice=" + d_Strike
                                                            + " AND OptionType='" + a_CiRec.p_optType + "'"
                                                            ))
                    {
                        m_Scripcode = row["VenueScripCode"].ToString();
                    }
                }
                else
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'"))
                    {
                        m_Scripcode = row["VenueScripCode"].ToString();
                    }
                }
            }
            if (strExgType.Equals("MF"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    m_Scripcode = row["VenueScripCode"].ToString();
                }
            }
            return m_Scripcode;
        }
        #endregion end of GetScripCodes...

        /// <summary>
        /// To Get the units in the ciRecord...
        /// </summary>
        /// <param name="a_Symbol"></param>
        /// <returns></returns>
        public string GetUnits(SelectedSymbol a_Symbol)
        {
            // UNITS value of the last row whose code matches, across all series; the catch returns
            // "" when the filter or the column lookup throws, for example when the table has no
            // UNITS column.
            string m_Units = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "'"))
                {
                    m_Units = row["UNITS"].ToString();
                }
                return m_Units;
            }
            catch
            {
                return m_Units;
            }
        } // end of GetUnits

        public string GetUnits(CiRecord a_CiRec)
        {
            string m_Units = "";
            // Same lookup keyed on the record's name, but without a try, so a missing UNITS column
            // throws to the caller.
            foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "'"))
            {
                m_Units = row["UNITS"].ToString();
            }
            return m_Units;
        }

        public string GetPivot(CiRecord a_CiRec)
        {
            // CM only: PivotPoint of the last row matching name and series; other types, no match
            // and any error all give "".
            string m_Pivot = "";
            try
            {
                if (strExgType.Equals("CM"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                    {
                        m_Pivot = row["PivotPoint"].ToString();
                    }
                }
                return m_Pivot;
            }
            catch
            {
                return m_Pivot;
            }
        }

        public string GetMargin(CiRecord a_CiRec)
        {
            // Reads MISC1. CM matches name and series; FO matches name, expiry and instrument type
            // without strike or option type, so for options the value comes from whichever of the
            // contract's rows is last.
            string m_Margin = "";
            try
            {
                if (strExgType.Equals("CM"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                    {
                        m_Margin = row["MISC1"].ToString();
                    }
                }
                else if (strExgType.Equals("FO"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'"))
                    {
                        m_Margin = row["MISC1"].ToString();
                    }
                }
                return m_Margin;
            }
            catch
            {
                return m_Margin;
            }
        }

        public string GetAppSpan(CiRecord a_CiRec)
        {
            // FO only: MISC2 of the last row matching the full contract including strike and
            // option type; CM and MF return "" straight away.
            string m_Margin = "";
            double d_Strike;
            try
            {
                if (strExgType.Equals("FO"))
                {
                    double.TryParse(a_CiRec.p_strikePrice, out d_Strike);
                    foreach (var row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate
                                                            + "' AND InstrumentType='" + a_CiRec.p_instType + "'"
                                                            + "AND StrikePrice='" + d_Strike + "'"
                                                            + "AND OptionType='" + a_CiRec.p_optType + "'"))
                    {
                        m_Margin = row["MISC2"].ToString();
                    }
                }
                return m_Margin;
            }
            catch
            {
                return m_Margin;
            }
        }
        // function to get company name and series for a symbol...
        public string GetSymbolNameArb(CiRecord a_CiRec)
        {
            // CM only: SECURITYNAMEARB of the last row matching name, venue code and series. A
            // DBNull cell passes the null test and becomes "" through ToString.
            string m_SecurityName = "";
            try
            {
                if (strExgType.Equals("CM"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND VENUECODE='" + a_CiRec.p_Exchange + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                    {
                        if (row["SECURITYNAMEARB"] != null)
                        {
                            m_SecurityName = row["SECURITYNAMEARB"].ToString();
                        }
                    }
                }
                return m_SecurityName;
            }
            catch
            {
                return m_SecurityName;
            }
        }

        // function to get company name and series for a symbol...
        public string GetCompanyName(CiRecord a_CiRec)
        {
            // CM and MF: SECURITYNAME of the last row matching name, venue code and series, or ""
            // when none match or an error occurs.
            string m_SecurityName = "";
            try
            {
                if (strExgType.Equals("CM") || strExgType.Equals("MF"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND VENUECODE='" + a_CiRec.p_Exchange + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                    {
                        if (row["SECURITYNAME"] != null)
                        {
                            m_SecurityName = row["SECURITYNAME"].ToString();
                        }
                    }
                }
                return m_SecurityName;
            }
            catch
            {
                return m_SecurityName;
            }
        }

        // function to set pivot and support levels... //arrays which store pivot, support 1, support 2, resistance 1, resistance 2, support 3, resistance 3
        public string[] GetPivotDetails(CiRecord a_CiRec)
        {
            // With no matching row every slot stays ""; only an exception sets slots 0 to 6 to "0"
            // and slot 7 to "". When several rows match, the last one fills the array.
            string[] arr_PivotVal = new string[] { "", "", "", "", "", "", "", "" };
            try
            {
                if (strExgType.Equals("CM"))
                {
                    // The scrip code is part of the filter too, so p_strScripcode must already be
                    // set on the record (GetRIC does that) for any row to match.
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND VENUECODE='" + a_CiRec.p_Exchange + "' AND Series='" + a_CiRec.p_strSeries + "' AND VenueScripCode='" + a_CiRec.p_strScripcode + "'"))
                    {
                        if (row["SECURITYNAME"] != null)
                        {
                            arr_PivotVal[0] = row["PIVOTPOINT"].ToString(); //pivot point
                            arr_PivotVal[1] = row["FIRSTSUPPORT"].ToString(); // first support
                            arr_PivotVal[2] = row["SECONDSUPPORT"].ToString(); //second support
                            arr_PivotVal[3] = row["FIRSTRESISTANCE"].ToString(); // first resistance
                            arr_PivotVal[4] = row["SECONDRESISTANCE"].ToString(); //second resistance
                            arr_PivotVal[5] = row["THIRDSUPPORT"].ToString(); //third support
                            arr_PivotVal[6] = row["THIRDRESISTANCE"].ToString(); //third resistance
                            arr_PivotVal[7] = row["TradeSymbol"].ToString(); // trading symbol
                        }
                    }
                }
                if (strExgType.Equals("FO"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND VENUECODE='" + a_CiRec.p_Exchange + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "' AND VenueScripCode='" + a_CiRec.p_strScripcode + "'"))
                    {
                        if (row["SECURITYNAME"] != null)
                        {
                            arr_PivotVal[0] = row["PIVOTPOINT"].ToString();
                            arr_PivotVal[1] = row["FIRSTSUPPORT"].ToString();
                            arr_PivotVal[2] = row["SECONDSUPPORT"].ToString();
                            arr_PivotVal[3] = row["FIRSTRESISTANCE"].ToString();
                            arr_PivotVal[4] = row["SECONDRESISTANCE"].ToString();
                            arr_PivotVal[5] = row["THIRDSUPPORT"].ToString();
                            arr_PivotVal[6] = row["THIRDRESISTANCE"].ToString();
                            arr_PivotVal[7] = row["TradeSymbol"].ToString();
                        }
                    }
                }
                return arr_PivotVal;
            }
            catch
            {
                arr_PivotVal[0] = "0";
                arr_PivotVal[1] = "0";
                arr_PivotVal[2] = "0";
                arr_PivotVal[3] = "0";
                arr_PivotVal[4] = "0";
                arr_PivotVal[5] = "0";
                arr_PivotVal[6] = "0";
                arr_PivotVal[7] = "";
                return arr_PivotVal;
            }
        } // end
        #region SearchSymbols for symbols
        /// <summary>
        /// Gets the datatable from the given symbol values
        /// </summary>
        /// <param name="a_Symbol"></param>
        /// <returns></returns>
        public DataRow[] SearchSymbols(SelectedSymbol a_Symbol)
        {
            DataRow[] objDataRow = null;
            // With no sector given the clause is "SectorCode like '%'", which matches every row
            // whose SectorCode is not null; a given sector must match exactly. The other fields
            // are prefix LIKE matches, so empty inputs match everything: symbol "AB" with all else
            // empty returns every row whose code starts with AB.
            string sectorSt = a_Symbol.strSector.Equals("") ? "AND SectorCode like'" + a_Symbol.strSector + "%'" : "AND SectorCode = '" + a_Symbol.strSector + "'";
            switch (strExgType)
            {
                case "CM":
                    objDataRow = DtSymbol.Select("SecurityCode like '" + a_Symbol.strSymbol + "%'" +
                               " AND VenueScripCode like '" + a_Symbol.strVenuScripCode + "%'" +
                               "AND Series like'" + a_Symbol.strSeries + "%'" +
                               "AND SecurityName like'" +
                               a_Symbol.strCompanyName + "%'" + sectorSt);
                    break;
                case "FO":
                    double d_Strike;
                    // FO uses StrikePrice >= the parsed strike: empty or unparsable input becomes
                    // 0, so every strike matches, while 100 returns strikes of 100 and above. MF
                    // adds no sector clause, and any other type returns null.
                    double.TryParse(a_Symbol.strStrike, out d_Strike);
                    objDataRow = DtSymbol.Select("SecurityCode like '" + a_Symbol.strSymbol + "%'" +
                                                 " AND ExpirationDate like'" + a_Symbol.strExpDate + "%'" +
                                                 " AND InstrumentType like'" + a_Symbol.strInstType + "%'" +
                                                 "AND StrikePrice >= '" + d_Strike + "'" +
                                                 "AND OptionType like'" + a_Symbol.strOptType + "%'" +
                                                 "AND SecurityName like'" +
                                                 a_Symbol.strCompanyName + "%'" + sectorSt);
                    break;
                case "MF":
                    objDataRow = DtSymbol.Select("SecurityCode like '" + a_Symbol.strSymbol + "%'" +
                               " AND VenueScripCode like '" + a_Symbol.strVenuScripCode + "%'" +
                               "AND Series like'" + a_Symbol.strSeries + "%'" +
                               "AND SecurityName like'" +
                               a_Symbol.strCompanyName + "%'"
                               );
                    break;

            }
            return objDataRow;

        } // end of searchsymbols
        #endregion end for searchsymbols

        #region  Get Symbol Details for scripcode
        /// <summary>
        /// Returns SlectedSymbol values from the given venue
        /// </summary>
        /// <param name="n_Scripcode"></param>
        /// <returns></returns>
        public SelectedSymbol GetSymbolDetails(string n_Scripcode)
        {
            // When no row has the scrip code the result carries only the exchange name; when
            // several match, the last row's values win. MF rows don't set closingRate here.
            SelectedSymbol objSymbol = new SelectedSymbol();
            objSymbol.strExchange = this.strExgName;

            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + n_Scripcode + "'"))
                {
                    objSymbol.strSymbol = row["SecurityCode"].ToString();
                    objSymbol.strSeries = row["Series"].ToString();
                    objSymbol.strCompanyName = row["SecurityName"].ToString();
                    objSymbol.strVenuScripCode = n_Scripcode;
                    double closingRate = 0.00;
                    double.TryParse(row["ClosingRate"].ToString(), out closingRate);
                    objSymbol.closingRate = closingRate;
                    // SetAllSymbolInfo fills lot size and the price and general ratios from the
                    // same row after the type-specific fields.
                    SetAllSymbolInfo(ref objSymbol, row);
                }
            }
            else if (strExgType.Equals("FO"))
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + n_Scripcode + "'"))
                {
                    objSymbol.strSymbol = row["SecurityCode"].ToString();
                    objSymbol.strExpDate = row["ExpirationDate"].ToString().ToUpper();
                    objSymbol.strInstType = row["InstrumentType"].ToString();
                    objSymbol.strStrike = row["StrikePrice"].ToString();
                    objSymbol.strOptType = row["OptionType"].ToString();
                    objSymbol.strCompanyName = row["SecurityName"].ToString();
                    objSymbol.strVenuScripCode = n_Scripcode;
                    double closingRate = 0.00;
                    double.TryParse(row["ClosingRate"].ToString(), out closingRate);
                    objSymbol.closingRate = closingRate;
                    SetAllSymbolInfo(ref objSymbol, row);
                }
            }
            else if (strExgType.Equals("MF"))
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + n_Scripcode + "'"))
                {
                    objSymbol.strSymbol = row["SecurityCode"].ToString();
                    objSymbol.strSeries = row["Series"].ToString();
                    objSymbol.strCompanyName = row["SecurityName"].ToString();
                    objSymbol.strVenuScripCode = n_Scripcode;
                    SetAllSymbolInfo(ref objSymbol, row);
                }
            }
            return objSymbol;
        } // end of GetSymbolDetails(string n_Scripcode)
        #endregion end for symbol details

        #region GetSymbolCloseRate...
        /// <summary>
        /// For the Type CM for Closerate
        /// </summary>
        /// <param name="n_Scripcode"></param>
        /// <returns></returns>
        public double GetSymbolCloseRate(string n_Scripcode)
        {
            // Returns the first matching row's ClosingRate, or 0 when there is no row; an
            // unparsable rate also gives 0, because TryParse writes 0 on failure.
            double m_Scripcode = 0.00;
            foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + n_Scripcode + "'"))
            {
                double.TryParse(row["ClosingRate"].ToString(), out m_Scripcode);
                return m_Scripcode;
            }
            return m_Scripcode;
        } // end of GetSymbolCloseRate

        /// <summary>
        /// To Get the Closerate for the FO
        /// </summary>
        /// <param name="a_Symbol"></param>
        /// <returns></returns>
        public double GetFutureCloseRate(SelectedSymbol a_Symbol)
        {
            // Tries code, expiry and instrument type first; since that loop returns on its first
            // row, the fallback runs only when no row matched, and it takes the first row with the
            // same code and instrument type regardless of expiry.
            double m_Closerate = 0.00;
            bool m_bflag = false;
            foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol +
                                                    "' AND ExpirationDate='" + a_Symbol.strExpDate
                                                    + "' AND InstrumentType='" + a_Symbol.strInstType + "'"))
            {
                double.TryParse(row["ClosingRate"].ToString(), out m_Closerate);
                m_bflag = true;
                return m_Closerate;
            }
            if (!m_bflag)
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol
                                                        + "' AND InstrumentType='" + a_Symbol.strInstType + "'"))
                {
                    double.TryParse(row["ClosingRate"].ToString(), out m_Closerate);
                    return m_Closerate;
                }

            }
            return m_Closerate;
        } // end of GetFutureCloseRate
        #endregion end of GetSymbolClosedRate...
        
        #region GetRIC...
        /// <summary>
        /// All purpose Get RIC
        /// </summary>
        /// <param name="a_CiRec"></param>
        public static void GetRIC(ref CiRecord a_CiRec)
        {
            try
            {
                // Static, so it uses only the record and the shared index dictionary; no exchange
                // prefix is involved.
                string strService = "1.";
                string strCategory = "0.";
                string strScripcode = "";
                string strRIC;
                if (a_CiRec.p_Exchange.Equals("ALERT"))
                {
                    string strCategory1 = "0.";
                    switch (a_CiRec.p_strName)
                    {
                        case "ADM":
                            strScripcode = "0";
                            break;
                        case "CM":
                            strScripcode = "1";
                            break;
                        case "COM":
                            strScripcode = "2";
                            break;
                        case "RMS":
                            strScripcode = "3";
                            break;
                        case "OTHER":
                            strScripcode = "4";
                            break;

                    }
                    strRIC = strService + strCategory + strCategory1 + strScripcode;
                    a_CiRec.p_RIC = strRIC.ToUpper();
                }
                else
                {
                    // Other exchanges get "1." + the uppercased subject for the record's name; a
                    // known exchange with an unknown name gives just "1.". An exchange missing
                    // from the dictionary leaves p_RIC as it was.
                    if (ExchangeHelper.IndexHelpDictionary.ContainsKey(a_CiRec.p_Exchange))
                    {
                        string m_Category1 = "";
                        if (ExchangeHelper.IndexHelpDictionary.ContainsKey(a_CiRec.p_Exchange) && ExchangeHelper.IndexHelpDictionary[a_CiRec.p_Exchange].IndexAndSubject.ContainsKey(a_CiRec.p_strName))
                        {
                            m_Category1 = ExchangeHelper.IndexHelpDictionary[a_CiRec.p_Exchange].IndexAndSubject[a_CiRec.p_strName];
                        }

                        strRIC = strService + (m_Category1).ToUpper();
                        a_CiRec.p_RIC = strRIC;
                    }
                } // end of else of alert
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so p_RIC may keep its previous value.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetRIC in exchange helper:" + e.Message);
            }
        } // end of getric

        /// <summary>
        /// RIC get for charts
        /// </summary>
        /// <param name="a_CiRec"></param>
        public void GetChartRIC(ref CiRecord a_CiRec, string Category)
        {
            string m_ScripCode = "";
            m_Service = "2.";
            switch (Category)
            {
                case "FD":
                    // The scrip code comes from the CiRecord overload of GetScripCode, so "" when
                    // no row matches, which gives "2.3.1." for prefix "3.".
                    m_ScripCode = GetScripCode(a_CiRec);
                    m_Category = "1." + m_ScripCode;
                    a_CiRec.p_RIC = m_Service+ this.SetGetExgPrefix + m_Category.ToUpper();
                    break;
                case "IX":
                    if (ExchangeHelper.IndexHelpDictionary.ContainsKey(a_CiRec.p_Exchange) && ExchangeHelper.IndexHelpDictionary[a_CiRec.p_Exchange].IndexAndSubject.ContainsKey(a_CiRec.p_strName))
                    {
                        m_Category = ExchangeHelper.IndexHelpDictionary[a_CiRec.p_Exchange].IndexAndSubject[a_CiRec.p_strName];
                    }
                    a_CiRec.p_RIC = m_Service + m_Category.ToUpper();
                    break;
            }
        }
        #endregion end of GetRIC....

        public void GetRIC(ref CiRecord a_CiRec, string Category)
        {
            try
            {
                string m_ScripCode = "";
                string strRIC = "";
                m_Service = "1.";
                switch (Category)
                {
                    case "AD":
                        m_Category = "0.";
                        m_ScripCode = a_CiRec.p_strName;
                        break;
                    case "FD":
                        m_Category = "1.";
                        m_ScripCode = GetScripCode(a_CiRec);
                        break;
                    case "MB":
                        m_Category = "2.";
                        m_ScripCode = GetScripCode(a_CiRec);
                        break;
                    case "GM":
                        m_Category = "4.";
                        m_ScripCode = "0";
                        break;
                    case "TP":
                        m_Category = "5.";
                        // For "TP" the scrip part is a code built from the record's list name and
                        // instrument type, not a table scrip code.
                        m_ScripCode = GetTopRic(a_CiRec);
                        break;
                    case "BO":
                        m_Category = "7.";
                        m_ScripCode = GetScripCode(a_CiRec);
                        break;
                    case "TS":
                        m_Category = "6.";
                        m_ScripCode = "1";
                        break;
                    case "BC":
                        m_Category = "10.";
                        m_ScripCode = GetScripCode(a_CiRec);
                        break;
                    case "MBA":
                        m_Category = "8.";
                        m_ScripCode = GetScripCode(a_CiRec);
                        break;
                    default:
                        // An unknown category leaves both parts empty, so the RIC is "1." plus the
                        // prefix and p_strScripcode becomes "".
                        m_Category = "";
                        break;

                }

                // GetSpreadCategory hands back the category as given, so the scrip code doesn't
                // alter it.
                strRIC = m_Service + this.SetGetExgPrefix + GetSpreadCategory(m_ScripCode,m_Category) + m_ScripCode;
                a_CiRec.p_RIC = strRIC.ToUpper();
                // The record also receives pivot, margin and span from DtSymbol after its RIC; an
                // exception anywhere in this block is logged and skips the remaining updates.
                a_CiRec.p_strScripcode = m_ScripCode;
                // to set pivot
                a_CiRec.p_Pivot = GetPivot(a_CiRec);
                a_CiRec.p_Margin = GetMargin(a_CiRec);
                a_CiRec.p_AppSpan = GetAppSpan(a_CiRec);
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetRIC in exchange helper:" + e.Message);
            }
        }

        public void GetAssetRIC(ref CiRecord a_CiRec)
        {
            string m_ScripCode = "";
            string strRIC = "";
            m_Service = "1.";
            m_Category = "1.";
            m_ScripCode = GetAssetScipCode(a_CiRec);
            strRIC = m_Service + this.SetGetExgPrefix + m_Category + m_ScripCode;
            a_CiRec.p_RIC = strRIC.ToUpper();
            a_CiRec.p_strScripcode = m_ScripCode;
            a_CiRec.p_Pivot = GetPivot(a_CiRec);
            a_CiRec.p_Margin = GetMargin(a_CiRec);
            a_CiRec.p_AppSpan = GetAppSpan(a_CiRec);
        }
        private string GetAssetScipCode(CiRecord a_CiRec)
        {
            string m_Scripcode = "";
            // Last matching row wins; "" when there is none.
            foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'AND OptionType='" + a_CiRec.p_optType + "'"))
            {
                m_Scripcode = row["VenueScripCode"].ToString();
            }
            return m_Scripcode;
        }

        public void GetRICScripcode(ref CiRecord a_CiRec)
        {
            string m_ScripCode = "";
            string strRIC = "";
            m_Service = "1.";
            m_Category = "1.";
            m_ScripCode = a_CiRec.p_strScripcode.Trim();
            strRIC = m_Service + this.SetGetExgPrefix + GetSpreadCategory(m_ScripCode, m_Category) + m_ScripCode;
            a_CiRec.p_RIC = strRIC.ToUpper();

        }
        // function to get the top ric as per category(top gainers/top loosers)
        private string GetTopRic(CiRecord a_Rec)
        {
            // Concatenates an instrument digit and a list digit: OPTSTK with "TL" gives "2" + "1"
            // = "21". An instrument outside the three listed adds nothing, so "TG" alone gives
            // "0"; an unknown name gives only the instrument digit.
            string m_ScripCode = "";
            string strName="";
            strName = a_Rec.p_strName;
            switch (strName)
            {
                case "TG":
                    m_ScripCode = "0";
                    break;
                case "TL":
                    m_ScripCode = "1";
                    break;
                case "TA":
                    m_ScripCode = "2";
                    break;
                case "TVL":
                    m_ScripCode = "3";
                    break;
                case "TV":
                    m_ScripCode = "4";
                    break;

            }
            string instType="";
            // The instrument type is trimmed and uppercased first, so " optstk" still maps to "2".
            switch(a_Rec.p_instType.Trim().ToUpper())
            {
                case "FUTSTK": instType = "1"; break;
                case "OPTSTK": instType = "2"; break;
                case "OPTIDX": instType = "3"; break;
            }
            return instType+m_ScripCode;
        }// end of GetTopRic

        /// <summary>
        /// Get FO lot size...
        /// </summary>
        /// <param name="a_Symbol"></param>
        public string GetFOLotSize(SelectedSymbol a_Symbol)
        {
            // FO only: MarketLot of the last row matching code, expiry and instrument type. The
            // strike isn't in the filter, so the value comes from whichever of the contract's rows
            // is last; other types return "".
            string m_MarketLot = "";
            if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_Symbol.strStrike, out d_Strike);
                string m_Strike = d_Strike.ToString("0");
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND ExpirationDate='" + a_Symbol.strExpDate + "' AND InstrumentType='" + a_Symbol.strInstType + "'"))
                {
                    m_MarketLot = row["MarketLot"].ToString();
                }
            }
            return m_MarketLot;
        } // end of GetFOLotSize
        
        /// <summary>
        /// Same rule as the SelectedSymbol overload, reading the contract fields from the record.
        /// </summary>
        public string GetFOLotSize(CiRecord a_CiRec)
        {
            string m_MarketLot = "";
            if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_CiRec.p_strikePrice, out d_Strike);
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'"))
                {
                    m_MarketLot = row["MarketLot"].ToString();
                }
            }
            return m_MarketLot;
        }// end of GetFOLotSize

        /// <summary>
        /// Matches the scrip code alone and doesn't check the exchange type.
        /// </summary>
        public string GetFOLotSize(string ScripCode)
        {
            string m_MarketLot = "";
            foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + ScripCode + "'"))
            {
                m_MarketLot = row["MarketLot"].ToString();
            }
            return m_MarketLot;
        } // end of GetFOLotSize

        // Get the Ticksize..
        public double GetTickSize(SelectedSymbol a_Symbol)
        {
            // Starts at 0.01 and overwrites it with each matching row's TickSize, so the last row
            // wins. TryParse writes 0 for empty or invalid text, and the zero check below restores
            // 0.01, so an empty TickSize yields 0.01 rather than 0.
            double m_Ticksize = 0.01;
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND Series ='" + a_Symbol.strSeries + "'"))
                {
                    double.TryParse(row["TickSize"].ToString(), out m_Ticksize);
                }
            }
            else if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_Symbol.strStrike, out d_Strike);
                // The strike is written with two decimals, so "2500" becomes "2500.00" before
                // being compared with the decimal StrikePrice column.
                string m_Strike = d_Strike.ToString("0.00");
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND ExpirationDate='" + a_Symbol.strExpDate + "' AND InstrumentType='" + a_Symbol.strInstType + "'AND StrikePrice='" + m_Strike + "'AND OptionType='" + a_Symbol.strOptType + "'"))
                {
                    double.TryParse(row["TickSize"].ToString(), out m_Ticksize);
                }
            }
            // Catches both a failed parse and a stored zero; any type other than CM or FO keeps
            // the 0.01 default.
            if (m_Ticksize == 0D)
            {
                m_Ticksize = 0.01;
            }
            return m_Ticksize;
        }

        /// <summary>
        /// CM only: matches SecurityName exactly; other types keep the 0.01 default.
        /// </summary>
        public double GetTickSize(string companyName)
        {
            double m_Ticksize = 0.01;
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityName = '" + companyName + "'"))
                {
                    double.TryParse(row["TickSize"].ToString(), out m_Ticksize);
                }
            }
            if (m_Ticksize == 0D)
            {
                m_Ticksize = 0.01;
            }
            return m_Ticksize;
        }
        ///Get the ticksize value from CiRecord....
        public double GetTickSize(CiRecord a_CiRec)
        {
            // Same rules as the SelectedSymbol overload, taking name, series, expiry, instrument,
            // strike and option type from the record.
            double m_Ticksize = 0.01;
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    double.TryParse(row["TickSize"].ToString(), out m_Ticksize);
                }
            }
            else if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_CiRec.p_strikePrice, out d_Strike);
                string m_Strike = d_Strike.ToString("0.00");
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'AND StrikePrice='" + m_Strike + "'AND OptionType='" + a_CiRec.p_optType + "'"))
                {
                    double.TryParse(row["TickSize"].ToString(), out m_Ticksize);
                }
            }
            if (m_Ticksize == 0D)
            {
                m_Ticksize = 0.01;
            }
            return m_Ticksize;
        }// end of gettick size from CiRecord

        //get underlying scripcode for underlying
        public string GetUnderlyingCMScripCode(string strSymbol)
        {

            // FO only: UnderLyingScripcode of the first row with that code, since the loop breaks
            // after one row; "" for other types or no match.
            string m_Scripcode = "";
            if (strExgType.Equals("FO"))
            {

                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + strSymbol + "'"))
                {
                    m_Scripcode = row["UnderLyingScripcode"].ToString();
                    break;
                }
            }
            return m_Scripcode;
        }

        public DataRow[] GetSymbolSearchResult(string ProductType, string ParSymbol)
        {
            // Rows whose code starts with ParSymbol and whose MISC4 equals the product type; an
            // empty ParSymbol matches every code of that product type.
            return DtSymbol.Select("SECURITYCODE LIKE '" + ParSymbol + "%'" + "AND MISC4='" + ProductType + "'");

        }//end of GetSymbolSearchResult

        public Boolean CheckProductSymbol(string Symbol, string Series, string ProductType)
        {
            // True only when exactly one row matches code, series and product type in MISC4; no
            // match and duplicate rows both return false.
            DataRow[] rows = DtSymbol.Select("SECURITYCODE = '" + Symbol + "'AND SERIES='" + Series + "'AND MISC4='" + ProductType + "'");
            return rows.Length == 1 ? true : false;
        }//end of CheckProductSymbol
        /// <summary>
        /// To Get the scripcode Type...
        /// </summary>
        /// <param name="ScripCode"></param>
        /// <returns></returns>
        public int GetScripType(string ScripCode)
        {
            // Returns MISC3 of the first row with the scrip code as an int, or 0 for an empty
            // code, no row, a missing column or DBNull (GetVal supplies ""), non-numeric text, or
            // an exception.
            int m_Type = 0;
            if (string.IsNullOrEmpty(ScripCode))
            {
                return m_Type;
            }
            try
            {
                DataRow[] drScrip = DtSymbol.Select("VENUESCRIPCODE='"+ScripCode+"'");
                if (drScrip.Length > 0)
                {
                    int.TryParse(GetVal(drScrip[0], "MISC3", DtSymbol).ToString(), out m_Type);
                    return m_Type;
                }
                else
                {
                    return m_Type;
                }
            }
            catch
            {
                return m_Type;
            }
        }
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            // Returns "" in place of a missing column or a DBNull cell, so callers can call
            // ToString without further checks.
            object val = null;
            string tmp = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                val = rw[fieldName];

            }
            else
            {
                val = tmp;
            }
            return val;

        }
        /// <summary>
        /// To Get the symbol combo box...
        /// </summary>
        public ComboBox GetSymbolCombo()
        {
            return this.cmbSymbol;
        }
        public string GetSpreadQuery(bool isSpread)
        {
            // The clause begins with AND, so it must follow another condition. true gives "AND
            // Remarks  LIKE 'Y%'", false gives "AND Remarks NOT LIKE 'Y%'"; rows whose Remarks
            // text starts with Y are the spread rows.
            return "AND Remarks "+ (isSpread?"":"NOT")+" LIKE 'Y%'";
        }
        public void SetScripCodeCombo(ref ComboBox cmbScripCode, bool isSpread)
        {
            // Appends every scrip code of spread or non-spread rows, ordered by SecurityCode, to
            // whatever the box already holds.
            foreach (DataRow row in DtSymbol.Select("VenueScripCode like '%' " + GetSpreadQuery(isSpread), "SecurityCode"))
            {
                cmbScripCode.Items.Add(row["VenueScripCode"].ToString());
            }
        }
        public void SetScripCodeCombo(ref ToolStripComboBox cmbScripCode, bool isSpread)
        {
            // Same as the ComboBox overload but in table order, without sorting.
            foreach (DataRow row in DtSymbol.Select("VenueScripCode like '%' " + GetSpreadQuery(isSpread)))
            {
                cmbScripCode.Items.Add(row["VenueScripCode"].ToString());
            }
        }
        public void SetScripCodeCombo(ref ToolStripComboBox cmbScripCode)
        {
            // All rows, with no spread filter; items are appended to the existing list.
            foreach (DataRow row in DtSymbol.Select("VenueScripCode like '%'"))
            {
                cmbScripCode.Items.Add(row["VenueScripCode"].ToString());
            }
        }
        public void SetScripCodeCombo(ref ComboBox cmbScripCode)
        {
            foreach (DataRow row in DtSymbol.Select("VenueScripCode like '%'"))
            {
                cmbScripCode.Items.Add(row["VenueScripCode"].ToString());
            }
        }

        /// <summary>
        /// T get the series in combo box...
        /// </summary>
        /// <param name="cmbSeries"></param>
        /// <param name="strSymbol"></param>
        public void GetSeriesCombo(ref ComboBox cmbSeries, string strSymbol)
        {
            // Remembers the current text, refills the box with the series of rows for that code
            // ordered by SECURITYNAME, and restores the old selection only if that series is still
            // listed; otherwise the box ends with empty text and no selection.
            var selectedItem = cmbSeries.Text;
            cmbSeries.Items.Clear();
            cmbSeries.Text = "";
            // LIKE with no wildcard in the pattern works as an exact match, so only rows of that
            // exact code are listed.
            foreach (DataRow row in DtSymbol.Select("SecurityCode like'" + strSymbol + "'", "SECURITYNAME"))
            {
                cmbSeries.Items.Add(row["Series"].ToString());
            }
            if (cmbSeries.Items.Count > 0)
            {
                if (!string.IsNullOrEmpty(selectedItem) && cmbSeries.Items.Contains(selectedItem))
                {
                    // Setting SelectedIndex already changes the text; assigning Text again keeps
                    // it equal to the remembered series.
                    cmbSeries.SelectedIndex = cmbSeries.Items.IndexOf(selectedItem);
                    cmbSeries.Text = cmbSeries.Items[cmbSeries.Items.IndexOf(selectedItem)].ToString();

                }
                
            }
        }

        public string GetFirstSecurity()
        {
            // SecurityCode of the first row in the default series when sorted by SECURITYNAME, or
            // "" when that series has no rows.
            foreach (DataRow row in DtSymbol.Select(" Series = '" + defaultSeries + "'", "SECURITYNAME"))
            {
                return row["SecurityCode"].ToString();
            }
            return "";
        }


        /// <summary>
        /// To get the security... with ALL
        /// </summary>
        /// <param name="cmbSeries"></param>
        /// <param name="strSymbol"></param>
        public void GetSeriesCombowithall(ref ToolStripComboBox cmbSeries, string strSymbol)
        {
            // Puts "ALL" first, then one entry per matching row. If the default series is listed
            // it is set as SelectedText; then, when the selected text differs from the default and
            // at least one real series exists, index 1 (the first series) is selected, else index
            // 0 ("ALL").
            cmbSeries.Items.Clear();
            cmbSeries.Text = "";
            cmbSeries.Items.Add("ALL");
            foreach (DataRow row in DtSymbol.Select("SecurityCode like'" + strSymbol + "'", "SECURITYNAME"))
            {
                cmbSeries.Items.Add(row["Series"].ToString());
            }
             if (cmbSeries.Items.Count > 0)
            {
                if (cmbSeries.Items.Contains(defaultSeries))
                {
                    cmbSeries.SelectedText = defaultSeries;
                }
                if(cmbSeries.SelectedText!=defaultSeries & cmbSeries.Items.Count>1)
                {
                    cmbSeries.SelectedIndex = 1;
                    return;
                }
                cmbSeries.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// To set the series...
        /// If use for ISIN
        /// </summary>
        /// <param name="cmbSeries"></param>
        /// <param name="strISIN"></param>
        public void GetSeriesCombouseISIN(ref ComboBox cmbSeries, string strISIN)
        {
            // Series of every row with that ISIN, in table order; the box is cleared first and
            // selection is left to the caller.
            cmbSeries.Items.Clear();
            cmbSeries.Text = "";
            foreach (DataRow row in DtSymbol.Select("ISIN='" + strISIN + "'"))
            {
                cmbSeries.Items.Add(row["Series"].ToString());
            }
        } // end of GetSeriesCombouseISIN

        private void EnableCbEqSelection(ref ComboBox cmbSeries)
        { }

        private void EnableTscqSelection(ref ToolStripComboBox cmbSeries)
        { }
        
        /// <summary>
        /// To Set the series for the spread
        /// </summary>
        /// <param name="cmbSeries"></param>
        /// <param name="cmbCompany"></param>
        /// <param name="strSymbol"></param>
        /// <param name="isSpread"></param>
        public void GetSeriesCombo(ref ToolStripComboBox cmbSeries, ToolStripComboBox cmbCompany, string strSymbol,bool isSpread)
        {
            // Fills series for the code, only spread rows when isSpread, then chooses the text:
            // the series of the first row matching both the code and the selected company name, or
            // the first listed series when no company is selected or none matches.
            cmbSeries.Items.Clear();
            foreach (DataRow row in DtSymbol.Select("SecurityCode like'" + strSymbol + "' "+ (isSpread?"AND Remarks LIKE 'Y%'":""), "SecurityCode"))
            {
                cmbSeries.Items.Add(row["Series"].ToString());
            }
            {
                #region loop
                // flag stays true until a company-specific series is set; that keeps later rows
                // from replacing the first match and lets the fallback below run only when nothing
                // matched.
                bool flag = true;
                if (cmbCompany.SelectedIndex != -1)
                {
                    // Single quotes are doubled here so a company name such as O'Neil does not end
                    // the filter literal. The overload without a spread flag does the same.
                    string securityName = cmbCompany.SelectedItem.ToString().Replace("'", "''");
                    foreach (DataRow row in DtSymbol.Select("SecurityCode like'" + strSymbol + "' AND SecurityName = '" + securityName + "' " + (isSpread ? "AND Remarks LIKE 'Y%'" : "")))
                    {

                        if (flag)
                        {
                            cmbSeries.Text = row["Series"].ToString();
                            flag = false;
                        }
                    }
                }
                if (flag && cmbSeries.Items.Count > 0)
                {
                    cmbSeries.Text = cmbSeries.Items[0].ToString();
                }
                #endregion
            }

        } // end of GetSeriesCombo


        public void GetSeriesCombo(ref ToolStripComboBox cmbSeries, ToolStripComboBox cmbCompany, string strSymbol)
        {
            // Same selection rules as the spread overload, without the Remarks filter.
            cmbSeries.Items.Clear();
            foreach (DataRow row in DtSymbol.Select("SecurityCode like'" + strSymbol + "'", "SecurityCode"))
            {
                cmbSeries.Items.Add(row["Series"].ToString());
            }
            {
                #region loop
                bool flag = true;
                if (cmbCompany.SelectedIndex != -1)
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode like'" + strSymbol + "' AND SecurityName = '" + cmbCompany.SelectedItem.ToString().Replace("'", "''") + "'"))
                    {
                        if (flag)
                        {
                            cmbSeries.Text = row["Series"].ToString();
                            flag = false;
                        }
                    }
                }
                if (flag && cmbSeries.Items.Count > 0)
                {
                    cmbSeries.Text = cmbSeries.Items[0].ToString();
                }
                #endregion
            }

        } // end of GetSeriesCombo

        /// <summary>
        /// To Set FO Symbol for the FBooster
        /// </summary>
        public void SetSymboltoFlipBooster()
        {
            // Writes the FO flag and the venue into the booster entry keyed by this exchange's
            // name: true for FO, false for CM and MF. Other types leave isFO and Isfo as they were
            // but still set the venue.
            if ((this.strExgType.Equals("CM")))
            {
                MdiTrading.m_FlipBooster.symbollist[strExgName].isFO = false;
                Isfo = false;
            }
            else if ((this.strExgType.Equals("FO")))
            {
                MdiTrading.m_FlipBooster.symbollist[strExgName].isFO = true;
                Isfo = true;
            }
            else if ((this.strExgType.Equals("MF")))
            {
                MdiTrading.m_FlipBooster.symbollist[strExgName].isFO = false;
                Isfo = false;
            }
            MdiTrading.m_FlipBooster.symbollist[strExgName].Venue = this.strExgName;
        }

        /// <summary>
        /// To Set the symbol version to FLip booster...
        /// </summary>
        public void SetSymbolVersionsToFlipDB()
        {
            // Does nothing when MdiTrading.m_bEnableBooster is false; the read-back below is
            // skipped too, so the symbol versions keep their previous values.
            if (MdiTrading.m_bEnableBooster)
            {
                MdiTrading.m_FlipBooster.WriteNewSymbolVersions(strExgName);
            }
        }

        /// <summary>
        /// T olet the symbol version in flip booster...
        /// </summary>
        public void GetSymbolVersionsfrmFlipDB()
        {
            if (MdiTrading.m_bEnableBooster)
            {
                // Major and minor versions come from the same booster entry, keyed by exchange
                // name.
                SymbolMajorVersion = MdiTrading.m_FlipBooster.symbollist[this.strExgName].MajorFileVersion;
                SymbolMinorVersion = MdiTrading.m_FlipBooster.symbollist[this.strExgName].MinorFileVersion;
            }
        }


        public void getALLSymbols()
        {

            // Adds each SecurityCode not yet in the shared static list, so a code listed on two
            // exchanges appears once. List.Contains is a linear search, so the cost grows with the
            // square of the number of codes.
            foreach (DataRow row in DtSymbol.Select("SecurityCode like '%'"))
            {
                if (!m_AllSymList.Contains(row["SecurityCode"].ToString()))
                {
                    m_AllSymList.Add(row["SecurityCode"].ToString());
                }
            }
        }

        #region GetsymbolByScripCode
        /// <summary>
        /// Gets the value in a symbol structure from scripcode
        /// </summary>
        /// <param name="n_Scripcode"></param>
        /// <returns></returns>
        public Symbol GetSymbolByScripCodeVenuecode(string m_ScripCode, string Exchange)
        {
            // Delegates to SetAllValuesToSymbol, so it returns null when nothing matches or a row
            // field fails to parse.
            return SetAllValuesToSymbol("VenueScripCode = '" + m_ScripCode + "' AND VENUECODE='" + Exchange + "'");
        } // end
        #endregion


        public void setVenuewiseSymbol(string Exchange, string InstType, ref ToolStripComboBox Symbols)
        {
            // Clears the box, adds each distinct code of rows with that venue and instrument type
            // in table order, and selects the first when any exist.
            Symbols.Items.Clear();
            Symbols.Text = "";
            foreach (DataRow row in DtSymbol.Select("VENUECODE ='" + Exchange + "'" + "AND InstrumentType='" + InstType + "'"))
            {
                if (!Symbols.Items.Contains(row["SecurityCode"].ToString()))
                {
                    Symbols.Items.Add(row["SecurityCode"].ToString());
                }
            }
            if (Symbols.Items.Count > 0)
            {
                Symbols.SelectedIndex = 0;
            }
        }

        public void setVenuewiseInstrument(string Exchange, ref ToolStripComboBox Instruments)
        {
            // Same pattern over instrument types: distinct values for the venue in table order,
            // first one selected.
            Instruments.Items.Clear();
            Instruments.Text = "";
            foreach (DataRow row in DtSymbol.Select("VENUECODE ='" + Exchange + "'"))
            {
                if (!Instruments.Items.Contains(row["InstrumentType"].ToString()))
                {
                    Instruments.Items.Add(row["InstrumentType"].ToString());
                }
            }
            if (Instruments.Items.Count > 0)
            {
                Instruments.SelectedIndex = 0;
            }
        }


        public string GetCompanyCode(string strSymbol)
        {
            // EXTSCRIPCODE3 of the first row with that code, since the loop breaks after one; ""
            // when there is none or the column is missing.
            string m_CompanyCode = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + strSymbol + "'"))
                {
                    m_CompanyCode = row["EXTSCRIPCODE3"].ToString();
                    break;
                }
                return m_CompanyCode;
            }
            catch
            {
                return m_CompanyCode;
            }
        } // end

        /// <summary>
        /// To GetScripCode from the ISIN
        /// </summary>
        public string GetScripCodeISIN(string ISIN)
        {
            // The last row with that ISIN wins, so an ISIN listed in several series returns the
            // scrip code of the final one in table order; "" when none match.
            string m_Scripcode = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("ISIN='" + ISIN + "'"))
                {
                    m_Scripcode = row["VenueScripCode"].ToString();
                }
                return m_Scripcode;
            }
            catch
            {
                return m_Scripcode;
            }
        } // end of GetScripCodeISIN

        /// <summary>
        /// To Get Max  order qty for the scripcode
        /// </summary>
        /// <param name="strScripcode"></param>
        /// <returns></returns>
        public double GetMAXORDERQTY(string strScripcode)
        {
            // MAXORDERQTY of the last matching row as a double; 0 when none match, and TryParse
            // also writes 0 for invalid text.
            double MAXORDERQTY = 0;
            try
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + strScripcode + "'"))
                {
                    if (row["MAXORDERQTY"] != "")
                    {
                        double.TryParse(row["MAXORDERQTY"].ToString(), out MAXORDERQTY);
                    }
                }

                return MAXORDERQTY;
            }
            catch
            {
                return MAXORDERQTY;
            }

        } // end of GetMAXORDERQTY

        /// <summary>
        /// To Get the ISIN value to given Scripcode
        /// </summary>
        /// <param name="strScripcode"></param>
        /// <returns></returns>
        public string GetISINScripcode(string strScripcode)
        {
            // ISIN of the last row with the scrip code, or "" when none match.
            string m_Scripcode = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + strScripcode + "'"))
                {
                    m_Scripcode = row["ISIN"].ToString();
                }
                return m_Scripcode;
            }
            catch
            {
                return m_Scripcode;
            }
        }

        /// <summary>
        /// Get ISIN value from scripcode and exchange
        /// EXG~SCRIPCODE~SERIES
        /// </summary>
        /// <param name="strExg"></param>
        /// <param name="strScripcode"></param>
        /// <returns></returns>
        public string GetISINScripcode(string strExg, string strScripcode, string series)
        {
             // Narrows the match to venue code, scrip code and series before taking the ISIN.
             string m_Scripcode = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("VENUECODE='"+strExg+"' AND VenueScripCode = '" + strScripcode + "' AND SERIES='"+series+"'"))
                {
                    m_Scripcode = row["ISIN"].ToString();
                }
                return m_Scripcode;
            }
            catch
            {
                return m_Scripcode;
            }
        }

        /// <summary>
        /// To Get the ISIN from scrip code
        /// </summary>
        /// <param name="strExg"></param>
        /// <param name="strSymbol"></param>
        /// <returns></returns>
        public string GetISIN(string strExg, string strSymbol, string Series)
        {
            // Series uses LIKE '%' + Series, a suffix match: "EQ" matches any series ending in EQ,
            // and an empty Series matches every series. The last matching row supplies the ISIN.
            string m_iSinNumber = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + strSymbol + "' AND VENUECODE='" + strExg + "' AND Series like '%" + Series + "'"))
                {
                    m_iSinNumber = row["ISIN"].ToString();
                }
                return m_iSinNumber;
            }
            catch
            {
                return m_iSinNumber;
            }
        }

        /// <summary>
        /// To verify the non delivery and corp announcement segment...
        /// </summary>
        /// <param name="strSymbol"></param>
        /// <returns></returns>
        public string GetNonDelivery_CorpAnnounce(string strSymbol)
        {
            // Only CM is looked up; other types return "" at once. Otherwise the last row with
            // that code supplies the Announcement text, and errors such as a missing column give
            // "".
            string sAnnounce = "";
            if (!SetGetExgType.Equals("CM"))
            {
                return sAnnounce;
            }

            try
            {
                string query = "SecurityCode = '" + strSymbol + "'";
                foreach (DataRow row in DtSymbol.Select(query))
                {
                    sAnnounce = row["Announcement"].ToString();
                }
                return sAnnounce;
            }
            catch
            {
                return sAnnounce;
            }
        }

        /// <summary>
        /// To Set and Get precision...
        /// </summary>
        public int SetGetPrecision
        {
            get { return m_Precision; }
            set { m_Precision = value; }
        }

        /// <summary>
        /// TO get and set the Exchange font color
        /// </summary>
        public string SetGetExchangeFontColor
        {
            get { return strExchangeFontcolor; }
            set { strExchangeFontcolor = value; }
        }
        

        // function to set precision...
        private void SetPrecision(Dictionary<string,List<string>> a_strExgVer)
        {
            // Looks up the version entry keyed by the prefix with dots turned into spaces and
            // trimmed, so "3." becomes "3", and reads its element at index 3. An unparsable value
            // sets precision to 0 because TryParse writes 0; a missing key or a shorter list
            // throws, is logged, and leaves precision unchanged.
            try
            {
                int m_Precision;
                int.TryParse(a_strExgVer[SetGetExgPrefix.Replace('.',' ').Trim()][3].ToString(), out m_Precision);
                SetGetPrecision = m_Precision;
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error in exchange precision setting" + e.Message);
            }
        }
        public string GetPrecision()
        {
            // Builds a .NET custom numeric format with one "0" per decimal place: precision 2
            // gives "0.00", so a strike of 2500 formats as "2500.00"; precision 3 gives "0.000".
            string sPrecision = "0.";
            for (int var = 0; var < m_Precision; var++)
            {
                sPrecision += "0";
            }
            return sPrecision;
        }
        #region getSelectedSymbolInfo for isin
        /// <summary>
        /// To Get SelectedSymbol structure for the given ISIN
        /// </summary>
        /// <param name="ISIN"></param>
        /// <param name="series"></param>
        public SelectedSymbol GetSelectedSymbol(string ISIN, string series)
        {
            // Series "IL" restricts the ISIN match to scrip codes starting with 6, and any other
            // series to codes that don't. Each matching row replaces the result, so the last one
            // wins; null when nothing matches or an error occurs.
            SelectedSymbol m_objSelectedSymbol = null;
            try
            {
                if (series == "IL")
                {
                    foreach (DataRow row in DtSymbol.Select("ISIN='" + ISIN + "' AND VenueScripCode LIKE '6%'"))
                    {
                        m_objSelectedSymbol = new SelectedSymbol();
                        m_objSelectedSymbol.strVenuScripCode = row["VenueScripCode"].ToString();
                        m_objSelectedSymbol.strSymbol = row["SecurityCode"].ToString();
                        m_objSelectedSymbol.strSeries = row["Series"].ToString();
                        m_objSelectedSymbol.ISIN = row["ISIN"].ToString();
                        m_objSelectedSymbol.strExchange = row["VENUECODE"].ToString();
                    }
                }
                else
                {
                    foreach (DataRow row in DtSymbol.Select("ISIN='" + ISIN + "' AND VenueScripCode NOT LIKE '6%'"))
                    {
                        m_objSelectedSymbol = new SelectedSymbol();
                        m_objSelectedSymbol.strVenuScripCode = row["VenueScripCode"].ToString();
                        m_objSelectedSymbol.strSymbol = row["SecurityCode"].ToString();
                        m_objSelectedSymbol.strSeries = row["Series"].ToString();
                        m_objSelectedSymbol.ISIN = row["ISIN"].ToString();
                        m_objSelectedSymbol.strExchange = row["VENUECODE"].ToString();
                    }

                }

                return m_objSelectedSymbol;
            }
            catch
            {
                return null;
            }
        } // end of GetSelectedSymbol

        /// <summary>
        /// undepricated function
        /// </summary>
        /// <param name="ISIN"></param>
        /// <param name="ScripCode"></param>
        /// <returns></returns>
        public SelectedSymbol GetSelectedSymbolScripCode(string ISIN, string ScripCode)
        {
            SelectedSymbol m_objSelectedSymbol = null;
            try
            {

                // Only the first character of ScripCode decides which rows are searched: a leading
                // 6 selects rows of series "IL" for the ISIN, anything else rows of other series.
                // The last matching row is returned, or null.
                if (ScripCode.StartsWith("6"))
                {
                    foreach (DataRow row in DtSymbol.Select("ISIN='" + ISIN + "'" + " AND SERIES ='IL'"))
                    {
                        m_objSelectedSymbol = new SelectedSymbol();
                        m_objSelectedSymbol.strVenuScripCode = row["VenueScripCode"].ToString();
                        m_objSelectedSymbol.strSymbol = row["SecurityCode"].ToString();
                        m_objSelectedSymbol.strSeries = row["Series"].ToString();
                        m_objSelectedSymbol.ISIN = row["ISIN"].ToString();
                        m_objSelectedSymbol.strExchange = row["VENUECODE"].ToString();
                    }
                }
                else
                {
                    // This filter uses "<>" to leave out the IL series.
                    // Any exception returns null.
                    foreach (DataRow row in DtSymbol.Select("ISIN='" + ISIN + "'" + " AND SERIES <> 'IL'"))
                    {
                        m_objSelectedSymbol = new SelectedSymbol();
                        m_objSelectedSymbol.strVenuScripCode = row["VenueScripCode"].ToString();
                        m_objSelectedSymbol.strSymbol = row["SecurityCode"].ToString();
                        m_objSelectedSymbol.strSeries = row["Series"].ToString();
                        m_objSelectedSymbol.ISIN = row["ISIN"].ToString();
                        m_objSelectedSymbol.strExchange = row["VENUECODE"].ToString();
                    }
                }

                return m_objSelectedSymbol;
            }
            catch
            {
                return null;
            }
        } // end of GetSelectedSymbol

        #endregion // end of getSelected symbolInfo

        #region GetsymbolByScripCode
        /// <summary>
        /// Gets the values from scripcode on the basis of ScripCode
        /// </summary>
        /// <param name="n_Scripcode"></param>
        /// <returns></returns>
        public Symbol GetSymbolByScripCode(string m_ScripCode)
        {
            return SetAllValuesToSymbol("VenueScripCode = '" + m_ScripCode + "'");
        } // end
        #endregion // end of GetASymbolByScripcode  


        /// <summary>
        /// this routine is for getting instId from Symbol
        /// </summary>
        /// <param name="n_Scripcode"></param>
        /// <returns></returns>
        public DataRow GetEachRow(string m_ScripCode)
        {
            // Last row with that scrip code, or null when there is none.
            DataRow objDataRow = null;
            foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + m_ScripCode  + "'"))
            {
                objDataRow = row;
            }
            return objDataRow;
        } // end

        public void SetSymbolSecurity()
        {
            // m_SymbolList is cleared and rebuilt: each SecurityCode maps to the scrip code of its
            // first row in table order. Rows (ABC, EQ, 100) then (ABC, BE, 101) give ABC→100 and
            // series EQ and BE.
            m_SymbolList.Clear();
            string strSymbol;
            foreach (DataRow row in this.DtSymbol.Rows)
            {
                strSymbol = CommonModule.GetVal(row, "SecurityCode", row.Table).ToString();
                if (!m_SymbolList.ContainsKey(strSymbol))
                {
                    m_SymbolList.Add(strSymbol, CommonModule.GetVal(row, "VenueScripCode", row.Table).ToString());
                }

                // m_SymbolSeries isn't cleared here, so repeated calls keep earlier series and
                // only add ones not yet present.
                if (!m_SymbolSeries.Contains(CommonModule.GetVal(row, "Series", row.Table).ToString()))
                {
                    m_SymbolSeries.Add(CommonModule.GetVal(row, "Series", row.Table).ToString());
                }
            }

        }
        /// <summary>
        /// Sets the frequency based on selected symbol
        /// </summary>
        /// <param name="str_symbol"></param>
        /// <param name="str_series"></param>
        /// <param name="cmbfrequency"></param>
        public void GetFrequency(string str_symbol, string str_series, ref ComboBox cmbfrequency)
        {
            try
            {
                // Clears the box; for each row of the code and series, MISC2 is split on '|' and
                // each non-empty part is added uppercased. Several matching rows add all their
                // parts, repeats included.
                cmbfrequency.Items.Clear();
                string[] seg_fre;
 
                foreach (DataRow row in DtSymbol.Select("SecurityCode='" + str_symbol + "' And Series='" + str_series + "'"))
                {
                    if (row["MISC2"] != "")
                    {
                        seg_fre = row["MISC2"].ToString().Split('|'); 
                        for (int i = 0; i < seg_fre.Length; i++)
                        {
                            if (seg_fre[i].ToString() != "")
                            {
                                cmbfrequency.Items.Add(seg_fre[i].ToString().ToUpper());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error on get_frequency in exchangehelper: " + ex.Message);
            }
        }
        /// <summary>
        /// Gets the sip dates based on the provided date
        /// </summary>
        /// <param name="str_symbol"></param>
        /// <param name="frequency"></param>
        /// <param name="str_series"></param>
        /// <param name="dic_dates"></param>
        public void GetDayDates(string str_symbol, int frequency, string str_series, ref Dictionary<string, int> dic_dates)
        {
            try
            {
                string[] date_split;
                string[] dates_seg;

                foreach (DataRow row in DtSymbol.Select("SecurityCode='" + str_symbol + "' And Series='" + str_series + "'"))
                {
                    if (row["MISC5"] != "")
                    {
                        date_split = row["MISC5"].ToString().Split('|');
                        // MISC5 holds '|'-separated groups and group frequency+1 is read, so
                        // frequency 0 uses the second group. That group is split on ':' and each
                        // non-empty part is added with itself as key and its Int16 value: "1:15"
                        // adds "1"→1 and "15"→15.
                        dates_seg = date_split[frequency + 1].Split(':');
                        for (int j = 0; j < dates_seg.Length; j++)
                        {
                            if (dates_seg[j].ToString() != "")
                            {
                                // Dictionary.Add throws on a key already present and
                                // Convert.ToInt16 throws on non-numeric text; either stops the
                                // filling, and the handler below logs it.
                                dic_dates.Add(dates_seg[j].ToString(), Convert.ToInt16(dates_seg[j].ToString()));
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error on get_daydates in exchangehelper:" + ex.Message);
            }
        }
        /// <summary>
        /// Gets the sip multipler value for the selected symbol, series etc..
        /// </summary>
        /// <param name="str_symbol"></param>
        /// <param name="str_series"></param>
        /// <param name="frequency"></param>
        /// <param name="m_value"></param>
        public void GetSipMultiplerValue(string str_symbol, string str_series,int frequency, ref int m_value)
        {
            try
            {
                // A negative frequency returns at once and leaves m_value as passed. Otherwise
                // group frequency+1 of MISC7 is parsed: for "x|2|5" and frequency 1 the value is
                // 5. Unparsable text sets m_value to 0, and the last matching row wins.
                if (frequency < 0)
                    return;
                string[] spl_mul;

                foreach (DataRow row in  DtSymbol.Select("SecurityCode='" + str_symbol + "' And Series='" + str_series + "'"))
                {
                    if (row["MISC7"] != "")
                    {
                        spl_mul = row["MISC7"].ToString().Split('|'); 
                        int.TryParse(spl_mul[frequency + 1].ToString(),out m_value);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error on getting the sip multipler value in exchangehelper :" + ex.Message);
            }
        }

        /// <summary>
        /// To Get The sip minimum amount on the basis of the symbol passed
        /// </summary>
        /// <param name="str_symbol"></param>
        /// <param name="frequency"></param>
        /// <param name="str_series"></param>
        /// <param name="d_amount"></param>
        public void GetSipMinAmount(string str_symbol,int frequency,string str_series,ref double d_amount)
        {
            try
            {
                // Same layout as the multiplier, read from MISC6 (declared as a string column at
                // load) and parsed as a double; a negative frequency leaves d_amount unchanged.
                if (frequency < 0)
                    return;
                string[] amt_split;
                foreach (DataRow row in DtSymbol.Select("SecurityCode='" + str_symbol + "' And Series='" + str_series + "'"))
                {
                    if (row["MISC6"] != "")
                    {
                        amt_split = row["MISC6"].ToString().Split('|');
                        double.TryParse(amt_split[frequency + 1].ToString(),out d_amount);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error on getting the sip minimum amount in exchangehelper :"+ex.Message);
            }
        }

        /// <summary>
        /// To Get the sip month_combination multiple selection
        /// </summary>
        /// <param name="str_symbol"></param>
        /// <param name="frequency"></param>
        /// <param name="str_series"></param>
        /// <param name="cmbmonth"></param>
        public void GetMonthCombination(string str_symbol, int frequency, string str_series, ref ComboBox cmbmonth)
        {
            try
            {
                // Clears the box, then takes group frequency+1 of MISC3, splits it on ':' and adds
                // each non-empty part uppercased; a group index past the end throws and is logged.
                cmbmonth.Items.Clear();
                string[] month_split;
                string[] month_seg;

                foreach (DataRow row in DtSymbol.Select("SecurityCode='" + str_symbol + "' And Series='" + str_series + "'"))
                {
                    if (row["MISC3"] != "")
                    {
                        month_split = row["MISC3"].ToString().Split('|');
                        month_seg = month_split[frequency + 1].Split(':');
                        for (int j = 0; j < month_seg.Length; j++)
                        {
                            if(month_seg[j].ToString() !="")
                            {
                                cmbmonth.Items.Add(month_seg[j].ToString().ToUpper());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error on get month_combination in exchangehelper:" + ex.Message);
            }
        }
        /// <summary>
        /// To get the SIP periodicity...
        /// </summary>
        /// <param name="str_symbol"></param>
        /// <param name="frequency"></param>
        /// <param name="str_series"></param>
        /// <param name="cmbperiodicity"></param>
        public void GetPeriodicity(string str_symbol, int frequency, string str_series, ref ComboBox cmbperiodicity)
        {
            try
            {
                // Same as the month combination but reading MISC4 and adding parts without
                // uppercasing.
                cmbperiodicity.Items.Clear();
                string[] period;
                string[] period_seg;
                foreach (DataRow row in DtSymbol.Select("SecurityCode='" + str_symbol + "' And Series='" + str_series + "'"))
                {
                    if (row["MISC4"] != "")
                    {
                        period = row["MISC4"].ToString().Split('|');
                        period_seg = period[frequency + 1].Split(':');
                        for (int j = 0; j < period_seg.Length; j++)
                        {
                            if (period_seg[j].ToString() != "")
                            {
                                cmbperiodicity.Items.Add(period_seg[j].ToString());
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error on get_periodicity in exchangehelper: " + ex.Message);
            }
        }

        /// <summary>
        /// Gets the series for the given sip symbol
        /// </summary>
        /// <param name="cmbSeries"></param>
        /// <param name="strSymbol"></param>
        public void GetSipSeriesCombo(ref ComboBox cmbSeries, string strSymbol)
        {
            try
            {
                // Only rows with MISC1 equal to "1" are listed, the same test GetSipSymbolDtls
                // uses; the first series is selected when any exist.
                cmbSeries.Items.Clear();
                cmbSeries.Text = "";
                foreach (DataRow row in DtSymbol.Select("SecurityCode like'" + strSymbol + "' And MISC1='1'"))
                {
                    cmbSeries.Items.Add(row["Series"].ToString());
                }
                if (cmbSeries.Items.Count > 0)
                {
                    cmbSeries.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error on getsipseriescombo in exchangehelper :"+ex.Message);
            }
        } // end of Getseriescombo

        public Symbol GetSymbol(string m_Symbol)
        {
            // Matches on SecurityCode, so for a code with several series the returned Symbol holds
            // the last row's values.
            return SetAllValuesToSymbol("SecurityCode = '" + m_Symbol + "'");
        }

        /// <summary>
        /// To Get the Illquid scrip details...
        /// </summary>
        /// <param name="strScripcode"></param>
        /// <returns></returns>
        public string GetIlliquidScripsScripcode(string strScripcode)
        {
            string m_Scripcode = "";
            try
            {
                // MISC8 of the last row with that scrip code, or "" when none match or an error
                // occurs.
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + strScripcode + "'"))
                {
                    m_Scripcode = row["MISC8"].ToString();
                }
                return m_Scripcode;
            }
            catch
            {
                return m_Scripcode;
            }
        }//end

        /// <summary>
        /// To Get the series...
        /// </summary>
        /// <param name="strSymbol"></param>
        public void GetSeries(string strSymbol,ref List<string> List_series)
        {
            // Appends without clearing; a code listed in several series adds one entry per row, in
            // table order.
            foreach (DataRow row in DtSymbol.Select("SecurityCode like'" + strSymbol + "'"))
            {
                List_series.Add(row["Series"].ToString());
            }
        }//end

        /// <summary>
        /// To Set all the given values from the Query and set to Symbol structure...
        /// </summary>
        /// <param name="Query"></param>
        /// <returns></returns>
        public Symbol SetAllValuesToSymbol(string Query)
        {
            // Fills one Symbol from every row matching the query, so with several matches each
            // field ends with the last row's value. Returns null when no row matches or when
            // anything throws, such as a non-numeric SectorCode rejected by Int32.Parse.
            Symbol m_objSymbol = new Symbol();
            bool m_Flag = false;
            try
            {
                foreach (DataRow row in DtSymbol.Select(Query))
                {
                    m_Flag = true;
                    m_objSymbol.Exchange = CommonModule.GetVal(row, "Venuecode", row.Table).ToString();
                    m_objSymbol.InstrId = CommonModule.GetVal(row, "VenueScripCode", row.Table).ToString().Trim();
                    m_objSymbol.InstrType = CommonModule.GetVal(row, "InstrumentType", row.Table).ToString().Trim();
                    m_objSymbol.SymbolName = CommonModule.GetVal(row, "SecurityCode", row.Table).ToString().Trim();
                    m_objSymbol.Series = CommonModule.GetVal(row, "Series", row.Table).ToString().Trim();
                    m_objSymbol.SymbolFullName = CommonModule.GetVal(row, "SecurityName", row.Table).ToString().Trim();
                    m_objSymbol.Active = CommonModule.GetVal(row, "Active", row.Table).ToString().Trim();
                    m_objSymbol.Status = CommonModule.GetVal(row, "Status", row.Table).ToString().Trim();
                    m_objSymbol.Ceiling = CommonModule.GetVal(row, "CeilingPrice", row.Table).ToString().Trim();
                    m_objSymbol.Floor = CommonModule.GetVal(row, "FloorPrice", row.Table).ToString().Trim();
                    m_objSymbol.Facevalue = CommonModule.GetVal(row, "FaceValue", row.Table).ToString().Trim();
                    m_objSymbol.FirstSupport = CommonModule.GetVal(row, "FirstSupport", row.Table).ToString().Trim();
                    m_objSymbol.SecondSupport = CommonModule.GetVal(row, "SecondSupport", row.Table).ToString().Trim();
                    m_objSymbol.FirstResistance = CommonModule.GetVal(row, "Firstresistance", row.Table).ToString().Trim();
                    m_objSymbol.SecondResistance = CommonModule.GetVal(row, "Secondresistance", row.Table).ToString().Trim();
                    m_objSymbol.Announcement = CommonModule.GetVal(row, "Announcement", row.Table).ToString().Trim();
                    m_objSymbol.ResearchStatus = CommonModule.GetVal(row, "ResearchDescBuyOrSell", row.Table).ToString().Trim();
                    m_objSymbol.ResearchDeskUrl = CommonModule.GetVal(row, "ReasearchdescNewsPath", row.Table).ToString().Trim();
                    m_objSymbol.m_52WeekHigh = CommonModule.GetVal(row, "52WeekHigh", row.Table).ToString().Trim();
                    m_objSymbol.m_52WeekLow = CommonModule.GetVal(row, "52WeekLow", row.Table).ToString().Trim();
                    m_objSymbol.m_CompanyCode = CommonModule.GetVal(row, "ExtScripcode3", row.Table).ToString().Trim();
                    m_objSymbol.m_Pivot = CommonModule.GetVal(row, "PivotPoint", row.Table).ToString().Trim();
                    m_objSymbol.ExpirationDate = CommonModule.GetVal(row, "ExpirationDate", row.Table).ToString().Trim();
                    m_objSymbol.StrikePrice = CommonModule.GetVal(row, "StrikePrice", row.Table).ToString().Trim();
                    m_objSymbol.MarketLot = CommonModule.GetVal(row, "MarketLot", row.Table).ToString().Trim();
                    m_objSymbol.CallPut = CommonModule.GetVal(row, "OptionType", row.Table).ToString().Trim();
                    m_objSymbol.ComCode = CommonModule.GetVal(row, "SecurityCode", row.Table).ToString().Trim();
                    // Set only when non-empty; Convert.ToInt16 throws on non-numeric text, and the
                    // catch then makes the whole lookup return null.
                    if (CommonModule.GetVal(row, "DecimalLocator", row.Table) != null && CommonModule.GetVal(row, "DecimalLocator", row.Table).ToString().Trim() != "")
                    {
                        m_objSymbol.DecimalLocator = Convert.ToInt16(CommonModule.GetVal(row, "DecimalLocator", row.Table));
                    }
                    if (!CommonModule.GetVal(row, "SectorCode", row.Table).ToString().Trim().Equals(""))
                    {
                        // Sector and sub-sector names both come from SectorNames.m_SectorList and
                        // stay unset when that list is null or lacks the code.
                        int code = Int32.Parse(row["SectorCode"].ToString().Trim());
                        if (SectorNames.m_SectorList != null && SectorNames.m_SectorList.ContainsKey(code))
                        {
                            m_objSymbol.Sector = SectorNames.m_SectorList[code];
                        }
                    }
                    if (!CommonModule.GetVal(row, "SubSectorCode", row.Table).ToString().Trim().Equals(""))
                    {
                        int code = Int32.Parse(row["SubSectorCode"].ToString().Trim());
                        if (SectorNames.m_SectorList != null && SectorNames.m_SectorList.ContainsKey(code))
                        {
                            m_objSymbol.SubSector = SectorNames.m_SectorList[code];
                        }
                    }
                }
                if (m_Flag)
                {
                    return m_objSymbol;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error  SetAllValuesToSymbol Exchangehelper class : " + ex.ToString());
                return null;
            }
        } // end of function

        public void SetAllSymbols(ref ListBox ListSymbol)
        {
            ListSymbol.Items.Clear();
            // DefaultView.Table is DtSymbol itself, so every row's code is listed, sorted by
            // SecurityCode, with one entry per row including repeats.
            foreach (DataRow row in DtSymbol.DefaultView.Table.Select("", "SecurityCode"))
            {
                ListSymbol.Items.Add(row["SecurityCode"].ToString());
            }
        } // end of setallsymbols

        /// <summary>
        /// To set all the symbols to the combobox...
        /// </summary>
        /// <param name="cmbSymbol"></param>
        public void SetAllSymbols(ref ComboBox cmbSymbol)
        {
            cmbSymbol.Items.Clear();
            // The keys of m_SymbolList are already sorted and unique, so the Contains test is only
            // a guard; the box stays empty until SetSymbolSecurity has run.
            foreach (string strSymbol in m_SymbolList.Keys)
            {
                if (!cmbSymbol.Items.Contains(strSymbol))
                {
                    cmbSymbol.Items.Add(strSymbol);
                }
            }
        } // end of setallsymbols

        public void GetScripcodes(ref ComboBox cmbcode)
        {
            cmbcode.Items.Clear();
            // Values come out in key order, sorted by security code rather than by scrip code; a
            // scrip code already present is skipped.
            foreach (string strcode in m_SymbolList.Values)
            {
                if (!cmbcode.Items.Contains(strcode))
                {
                    cmbcode.Items.Add(strcode);
                }
            }
        } // end of Getscripcodes

        /// <summary>
        /// Fills the datatable values with namespace to symbol and companyname
        /// </summary>
        /// <param name="cmbSymbol"></param>
        /// <param name="cmbCompany"></param>
        public void GetCompnayname(ref ComboBox cmbSymbol, ref ComboBox cmbCompany)
        {
            try
            {
                // Adds code and company name from the same row to both boxes, so index i matches
                // in each as long as both started with the same number of items. Neither box is
                // cleared, and errors are ignored.
                foreach (DataRow row in DtSymbol.Select("", "SecurityCode"))
                {
                    cmbSymbol.Items.Add(row["SecurityCode"].ToString());
                    cmbCompany.Items.Add(row["SecurityName"].ToString());
                }
            }
            catch
            { }
        } // end of Getcompmanyname

        public void GetSipSymbolDtls(ref ComboBox cmbSymbol, ref ComboBox cmbCompany)
        {
            try
            {
                // Lists MISC1 = '1' rows into both boxes in step and selects index 0 in each,
                // keeping code and company aligned; errors are logged.
                foreach (DataRow row in DtSymbol.Select("MISC1 = '1'"))
                {
                    cmbSymbol.Items.Add(row["SecurityCode"].ToString());
                    cmbCompany.Items.Add(row["SecurityName"].ToString());
                }
                if (cmbSymbol.Items.Count > 0)
                {
                    cmbSymbol.SelectedIndex = 0;
                }
                if (cmbCompany.Items.Count > 0)
                {
                    cmbCompany.SelectedIndex = cmbSymbol.SelectedIndex;
                }
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error on load NSEMF SIP symbols in exchangehelper: " + e.Message);
            }
        } // end of Getcompmanyname


        public void SetAllSymbols(ref ComboBox cmbSymbol, bool b_All)
        {
            // Variable to add 'ALL'
            cmbSymbol.Items.Clear();
            // If it is true add 'All'
            if (b_All)
            {
                cmbSymbol.Items.Add("ALL");
            }

            // With b_All, "ALL" sits at index 0 and codes start at index 1, sorted because they
            // come from m_SymbolList.
            foreach (string strSymbol in m_SymbolList.Keys)
            {
                if (!cmbSymbol.Items.Contains(strSymbol))
                {
                    cmbSymbol.Items.Add(strSymbol);
                }
            }
        } // end of setallsymbols

        /// <summary>
        /// To Set Symbol Name for spread
        /// </summary>
        /// <param name="cmbSymbolName"></param>
        public void SetSymbolName(ref ComboBox cmbSymbolName, bool isSpread)
        {
            // An empty filter selects every row; with isSpread only rows whose Remarks start with
            // Y. Items are appended to what the box holds, one per row, sorted by SecurityCode.
            foreach (DataRow row in DtSymbol.Select(isSpread?" Remarks LIKE 'Y%'":"",
                                                    "SecurityCode"))
            {
                cmbSymbolName.Items.Add(row["SecurityCode"].ToString());
            }
        } // end of SetSymbolName

        public void SetSymbolName(ref ToolStripComboBox cmbSymbolName, ref ToolStripComboBox cmbSymbolFullName,bool isSpread)
        {
            // Fills code and company boxes from the same row, so matching indexes refer to the
            // same symbol.
            foreach (DataRow row in DtSymbol.Select(isSpread? " Remarks LIKE 'Y%'":"",
                                                    "SecurityCode"))
            {
                cmbSymbolName.Items.Add(row["SecurityCode"].ToString());
                cmbSymbolFullName.Items.Add(row["SecurityName"].ToString());
            }
        } // end of SetSymbolName

        /// <summary>
        /// To Set Symbol Name...
        /// </summary>
        /// <param name="cmbSymbolName"></param>
        /// <param name="cmbSymbolFullName"></param>
        public void SetSymbolName(ref ToolStripComboBox cmbSymbolName, ref ToolStripComboBox cmbSymbolFullName)
        {
            foreach (DataRow row in DtSymbol.Select("",
                                                    "SecurityCode"))
            {
                cmbSymbolName.Items.Add(row["SecurityCode"].ToString());
                cmbSymbolFullName.Items.Add(row["SecurityName"].ToString());
            }
        } // end of SetSymbolName

        /// <summary>
        /// To Get the venuescripcode
        /// </summary>
        public void SetSymbolCode(ref Dictionary<string, string> SymbolCodeDic)
        {
            // Rows are visited ordered by SecurityName and the first row per code wins, so a code
            // with several rows maps to the scrip code of the row whose name sorts first.
            SymbolCodeDic.Clear();
            foreach (DataRow row in DtSymbol.Select("", "SecurityName"))
            {
                if (!SymbolCodeDic.ContainsKey(row["SecurityCode"].ToString()))
                {
                    SymbolCodeDic.Add(row["SecurityCode"].ToString(), row["VenueScripCode"].ToString());
                }
            }

        }//end of SetSymbolName

        public SortedList<string, string> GetSymbolDictionary()
        {
            // Returns the live sorted list, so changes made by the caller show up in later
            // SetAllSymbols and GetScripcodes calls.
            return m_SymbolList;
        }

        public List<string> GetSeriesList()
        {
            return m_SymbolSeries;
        }

        /// <summary>
        /// To Get the Symbol from Scrip code
        /// </summary>
        /// <param name="strScripCode"></param>
        /// <returns></returns>
        public string GetArabicName(string strScripCode)
        {
            // SecurityNameArb of the first row with the scrip code, since the loop breaks after
            // one; "" when none match or the column is missing.
            string strArabicName = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + strScripCode + "'"))
                {
                    strArabicName = row["SecurityNameArb"].ToString();
                    break;
                }
                return strArabicName;
            }
            catch
            {
                return strArabicName;
            }

        } // end of GetEnglishName


        /// <summary>
        /// to get the symbol list from candle chart...
        /// </summary>
        /// <param name="instType"></param>
        /// <param name="a_List"></param>
        public void GetSymbolList(string instType, ref List<string> a_List)
        {
            // A null list is replaced by a new one, which is why the parameter is ref; otherwise
            // the caller's list is cleared and refilled with distinct codes of that instrument
            // type, ordered by SecurityName.
            if (a_List == null)
            {
                a_List = new List<string>();
            }
            a_List.Clear();
            foreach (DataRow row in DtSymbol.Select("InstrumentType = '" + instType + "'", "SecurityName"))
            {
                if (!a_List.Contains(row["SecurityCode"].ToString()))
                {
                    a_List.Add(row["SecurityCode"].ToString().Trim());
                }
            }
        } // end of GetSymbolList

        /// <summary>
        /// to get the symbol list from candle chart with spread
        /// </summary>
        /// <param name="instType"></param>
        /// <param name="a_List"></param>
        public void GetSymbolList(string instType, ref List<string> a_List, bool isSpread)
        {
            GetSpreadSymbolList(instType, ref a_List, isSpread);
        } // end of GetSymbolList

        public void GetSpreadSymbolList(string instType, ref List<string> a_List, bool isSpread)
        {
            if (a_List == null)
            {
                a_List = new List<string>();
            }
            a_List.Clear();
            // Same as the plain overload, but GetSpreadQuery keeps only spread rows when isSpread
            // is true and only non-spread rows when false.
            foreach (DataRow row in DtSymbol.Select("InstrumentType = '" + instType + "' " + GetSpreadQuery(isSpread), "SecurityName"))
            {
                if (!a_List.Contains(row["SecurityCode"].ToString()))
                {
                    a_List.Add(row["SecurityCode"].ToString().Trim());
                }
            }
        }//end of get spread symbollist 

        /// <summary>
        /// To Set the SymbolList
        /// </summary>
        public void SetSymbolList(string Exchange)
        {
            // Rebuilds SymbolList from all rows: code "ABC", series "EQ" and scrip "123" add
            // "ABC-EQ"→"123", and for the one exchange name tested also "123-ABC-EQ"→"123".
            SymbolList.Clear();
            foreach (DataRow row in DtSymbol.Rows)
            {
                string Symbol = CommonModule.GetVal(row, "SecurityCode", row.Table).ToString();
                string Series = CommonModule.GetVal(row, "Series", row.Table).ToString();
                string Scripcode = CommonModule.GetVal(row, "VenueScripCode", row.Table).ToString();

                string SymbolSeries = Symbol + "-" + Series;
                // SortedList.Add throws on a key already present, so each code-series pair must
                // occur once in the table; nothing here catches that exception.
                SymbolList.Add(SymbolSeries, Scripcode);

                // For BSE venue, From Header page SCRIPCODE-SYMBOLNAME-SERIES has to be entered while setting up any values
                if (Exchange.Equals("BSE"))
                    SymbolList.Add(Scripcode +"-"+ SymbolSeries, Scripcode);
            }
        }//end of SetSymbolList


        public void GetSymbolList(ref ComboBox cmbSymbol, string segment, bool b_All)
        {
            // Clears the box and adds "ALL" first when b_All is set. Segments other than FO, CM
            // and MF add nothing more.
            cmbSymbol.Items.Clear();

            if (b_All)
            {
                cmbSymbol.Items.Add("ALL");
            }

            if (segment == "FO")
            {
                // FO lists distinct codes of any FUT or OPT instrument in table order; CM and MF
                // list codes whose InstrumentType equals the segment name, CM ordered by
                // SecurityName.
                foreach (DataRow row in DtSymbol.Select("InstrumentType like 'FUT%' OR InstrumentType like'OPT%'"))
                {
                    if (!cmbSymbol.Items.Contains(row["SecurityCode"].ToString()))
                    {
                        cmbSymbol.Items.Add(row["SecurityCode"].ToString());
                    }
                }
            }
            else if (segment == "CM")
            {
                foreach (DataRow row in DtSymbol.Select("InstrumentType = '" + segment + "'", "SecurityName"))
                {
                    if (!cmbSymbol.Items.Contains(row["SecurityCode"].ToString()))
                    {
                        cmbSymbol.Items.Add(row["SecurityCode"].ToString());
                    }
                }
            }
            else if (segment == "MF")
            {
                foreach (DataRow row in DtSymbol.Select("InstrumentType = '" + segment + "'" ))
                {
                    if (!cmbSymbol.Items.Contains(row["SecurityCode"].ToString()))
                    {
                        cmbSymbol.Items.Add(row["SecurityCode"].ToString());
                    }
                }
            }
        }


        /// <summary>
        /// for getting the symbols of sector and instType
        /// </summary>
        /// <param name="instType"></param>
        /// <param name="a_List"></param>
        /// <param name="sector"></param>
        public void GetSymbolList(string instType, ref List<string> a_List, string sector)
        {
            // Only the listed instrument types are filled, through the two-argument overload; for
            // any other type the list is left exactly as passed, not cleared.
            switch (instType)
            {
                case "FUTIDX":
                case "OPTIDX":
                case "FUTCOM":
                case "COMDTY":
                case "FUTCUR":
                case "FUTIRD":
                case "FUT":
                    GetSymbolList(instType, ref a_List);
                    break;
            }
        }//end of get symbol list

        /// <summary>
        /// to get strike from candle chart...
        /// </summary>
        /// <param name="securityCode"></param>
        /// <param name="instType"></param>
        /// <param name="date"></param>
        /// <param name="m_ListStrike"></param>
        public void GetStrikes(string securityCode, string instType, string date, ref List<string> m_ListStrike, bool isSpread)
        {
            // A null list is replaced, and futures return an empty list because they have no
            // strikes. Otherwise each distinct StrikePrice of matching rows is formatted with
            // GetPrecision, so with precision 2 a strike of 2500 becomes "2500.00", and values
            // equal after formatting appear once.
            if (m_ListStrike == null)
            {
                m_ListStrike = new List<string>();
            }
            m_ListStrike.Clear();
            if (instType.StartsWith("FUT"))
            {
                return;
            }
            foreach (DataRow row in DtSymbol.Select("SecurityCode='" + securityCode + "' AND InstrumentType = '" + instType + "' AND ExpirationDate='" + date + "' " + (isSpread ? "AND Remarks LIKE 'Y%'" : "")))
            {
                // The (decimal) cast relies on the StrikePrice column type set in
                // SetSymbolDataTable.
                if (!m_ListStrike.Contains(((decimal)row["StrikePrice"]).ToString(GetPrecision())))
                {
                    m_ListStrike.Add(((decimal)row["StrikePrice"]).ToString(GetPrecision()));
                }
            }
        } // end of GetStrikes

        /// <summary>
        /// to get strike from candle chart...
        /// </summary>
        /// <param name="securityCode"></param>
        /// <param name="instType"></param>
        /// <param name="date"></param>
        /// <param name="m_ListStrike"></param>
        public void GetStrikes(string securityCode, string instType, string date, ref List<string> m_ListStrike)
        {
            // Same as the spread overload without the Remarks filter.
            if (m_ListStrike == null)
            {
                m_ListStrike = new List<string>();
            }
            m_ListStrike.Clear();
            if (instType.StartsWith("FUT"))
            {
                return;
            }
            foreach (DataRow row in DtSymbol.Select("SecurityCode='" + securityCode + "' AND InstrumentType = '" + instType + "' AND ExpirationDate='" + date + "'"))
            {
                if (!m_ListStrike.Contains(((decimal)row["StrikePrice"]).ToString(GetPrecision())))
                {
                    m_ListStrike.Add(((decimal)row["StrikePrice"]).ToString(GetPrecision()));
                }
            }
        } // end of GetStrikes

        public string GetSpotPrice(string securityCode, string instType, string date, string strikePrice)
        {
            // The option type only picks which futures type to try: OPTSTK maps to FUTSTK,
            // anything else to FUTIDX. A row of the code in the first hard-coded venue wins;
            // failing that, a future of that type and expiry in the second venue; otherwise "0".
            // The rate is returned as stored text.
            var closingRate = "0";
            instType = instType.Contains("OPTSTK") ? "FUTSTK" : "FUTIDX";
            DataRow[] cmRows = DtSymbol.Select("SecurityCode='" + securityCode + "' AND Venuecode = 'NSE'");
            if (cmRows.Length > 0)
            {
                return cmRows[0]["ClosingRate"].ToString();
            }

            DataRow[] futRows = DtSymbol.Select("SecurityCode='" + securityCode + "' AND Venuecode = 'NSEFO' AND InstrumentType = '" + instType + "' AND ExpirationDate='" + date + "'");
            if (futRows.Length > 0)
            {
                return futRows[0]["ClosingRate"].ToString();
            }
            return closingRate;
        }

        #region getDates for candle chart...

        public void GetDates(string securityCode, string InstType, ref List<string> m_ListDate, bool isSpread)
        {
            if (m_ListDate == null)
            {
                m_ListDate = new List<string>();
            }
            m_ListDate.Clear();
            // Sorting in Select orders ExpirationDate as text, which isn't chronological, so the
            // distinct values are parsed with Convert.ToDateTime under the current culture, sorted
            // as dates and rewritten as uppercase "ddMMMyy". A value that can't be parsed throws
            // to the caller.
            foreach (DataRow row in DtSymbol.Select("SecurityCode='" + securityCode + "' AND InstrumentType = '" + InstType + "' " + GetSpreadQuery(isSpread), "ExpirationDate"))
            {
                if (!m_ListDate.Contains(row["ExpirationDate"].ToString()))
                {
                    m_ListDate.Add(row["ExpirationDate"].ToString());
                }
            }

            List<DateTime> m_Temp = new List<DateTime>();
            foreach (string strTemp in m_ListDate)
            {
                m_Temp.Add(Convert.ToDateTime(strTemp));
            }
            m_Temp.Sort();

            m_ListDate.Clear();

            foreach (DateTime dtTemp in m_Temp)
            {
                m_ListDate.Add(dtTemp.ToString("ddMMMyy").ToUpper());
            }
        } // end of GetDates

        /// <summary>
        /// to get dates from cande chart...
        /// </summary>
        /// <param name="securityCode"></param>
        /// <param name="InstType"></param>
        /// <param name="m_ListDate"></param>
        public void GetDates(string securityCode, string InstType, ref List<string> m_ListDate)
        {
            if (m_ListDate == null)
            {
                m_ListDate = new List<string>();
            }
            m_ListDate.Clear();
            // Same as the spread overload without the Remarks filter.
            foreach (DataRow row in DtSymbol.Select("SecurityCode='" + securityCode + "' AND InstrumentType = '" + InstType + "' ", "ExpirationDate"))
            {
                if (!m_ListDate.Contains(row["ExpirationDate"].ToString()))
                {
                    m_ListDate.Add(row["ExpirationDate"].ToString());
                }
            }

            List<DateTime> m_Temp = new List<DateTime>();
            foreach (string strTemp in m_ListDate)
            {
                m_Temp.Add(Convert.ToDateTime(strTemp));
            }
            m_Temp.Sort();

            m_ListDate.Clear();

            foreach (DateTime dtTemp in m_Temp)
            {
                m_ListDate.Add(dtTemp.ToString("ddMMMyy").ToUpper());
            }
        } // end of GetDates

        public string GetDate(string venueScripCode)
        {
            // Raw ExpirationDate text of the first row with the scrip code, or "" when none match.
            foreach (DataRow row in DtSymbol.Select("VenueScripCode ='" + venueScripCode + "'"))
            {
                return row["ExpirationDate"].ToString();
            }
            return "";
        } // end of GetDates

        /// <summary>
        ///  to get dates from cande chart...
        /// </summary>
        /// <param name="InstType"></param>
        /// <param name="m_ListDate"></param>

        public void GetDates(string InstType, ref List<string> m_ListDate)
        {
            if (m_ListDate == null)
            {
                m_ListDate = new List<string>();
            }
            m_ListDate.Clear();
            // Expiry dates across all codes of the instrument type, distinct and in date order.
            foreach (DataRow row in DtSymbol.Select("InstrumentType = '" + InstType + "' ", "ExpirationDate"))
            {
                if (!m_ListDate.Contains(row["ExpirationDate"].ToString()))
                {
                    m_ListDate.Add(row["ExpirationDate"].ToString());
                }
            }

            List<DateTime> m_Temp = new List<DateTime>();
            foreach (string strTemp in m_ListDate)
            {
                m_Temp.Add(Convert.ToDateTime(strTemp));
            }
            m_Temp.Sort();

            m_ListDate.Clear();

            foreach (DateTime dtTemp in m_Temp)
            {
                m_ListDate.Add(dtTemp.ToString("ddMMMyy").ToUpper());
            }
        } // end of GetDates


        public static void GetDistinctComment()
        {
            // Replaces the static table with the booster's distinct comments for the current user;
            // the empty table created first is replaced at once.
            DtDistinctComment = new DataTable();
            DtDistinctComment = MdiTrading.m_FlipBooster.messages.GetDistinctComment(MdiTrading.UserDetails.m_UserCode);
        }//end of GetDistinctComment

        public static bool ShowComment(string strVenue, string strScripCode)
        {
            try
            {
                // True when any comment row exists for the venue and scrip code; false when none
                // match or the table isn't loaded, because the catch absorbs the error.
                foreach (DataRow row in DtDistinctComment.Select("VENUECODE = '" + strVenue + "' AND VENUESCRIPCODE ='" + strScripCode + "'"))
                {
                    if (row.ItemArray.Length > 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }//end of ShowComment

        /// <summary>
        /// To Remove the Comment
        /// </summary>
        /// <param name="strVenue"></param>
        /// <param name="strScripCode"></param>
        public static void RemoveComment(string strVenue, string strScripCode)
        {
            try
            {
                // Select returns a separate array, so removing rows while looping over it doesn't
                // disturb the enumeration, and every matching row is removed.
                foreach (DataRow row in DtDistinctComment.Select("VENUECODE = '" + strVenue + "' AND VENUESCRIPCODE ='" + strScripCode + "'"))
                {
                    DtDistinctComment.Rows.Remove(row);
                }
            }
            catch
            {
                return;
            }


        }//end of RemoveComment

        #endregion end of GetDates...
        /// <summary>
        /// FOR ALERT SYMBOL
        /// </summary>
        /// <param name="Exg"></param>
        /// <param name="instType"></param>
        /// <param name="a_List"></param>
        public void GetSegmentSymbolList(string Exg, string instType, ref List<string> a_List)
        {
            if (a_List == null)
            {
                a_List = new List<string>();
            }
            a_List.Clear();
            // The instrument type is a prefix match, so "OPT" covers OPTSTK and OPTIDX; the venue
            // must match exactly. Distinct codes are kept in table order.
            foreach (DataRow row in DtSymbol.Select("InstrumentType like '" + instType + "%' And VENUECODE = '" + Exg + "'"))
            {
                if (!a_List.Contains(row["SecurityCode"].ToString()))
                {
                    a_List.Add(row["SecurityCode"].ToString().Trim());
                }
            }
        } // end of GetSymbolList

        public void GetSegmentSymbolListmultipleexchange(string Exg, string instType, ref List<string> a_List)
        {
            if (a_List == null)
            {
                a_List = new List<string>();
            }
            a_List.Clear();
            // The venue text is wrapped as ('Exg'), so one code gives IN ('X'), and X','Y gives IN
            // ('X','Y').
            foreach (DataRow row in DtSymbol.Select("InstrumentType like '" + instType + "%' And VENUECODE in ('" + Exg + "')"))
            {
                if (!a_List.Contains(row["SecurityCode"].ToString()))
                {
                    a_List.Add(row["SecurityCode"].ToString().Trim());
                }
            }
        } // end of GetSymbolList

        public void GetSegmentDates(string securityCode, string InstType, ref List<string> m_ListDate)
        {
            if (m_ListDate == null)
            {
                m_ListDate = new List<string>();
            }
            m_ListDate.Clear();
            // Prefix match on instrument type, then the same date parsing, sorting and "ddMMMyy"
            // rewriting as GetDates.
            foreach (DataRow row in DtSymbol.Select("SecurityCode='" + securityCode + "' AND InstrumentType like '" + InstType + "%' ", "ExpirationDate"))
            {
                if (!m_ListDate.Contains(row["ExpirationDate"].ToString()))
                {
                    m_ListDate.Add(row["ExpirationDate"].ToString());
                }
            }

            List<DateTime> m_Temp = new List<DateTime>();
            foreach (string strTemp in m_ListDate)
            {
                m_Temp.Add(Convert.ToDateTime(strTemp));
            }
            m_Temp.Sort();

            m_ListDate.Clear();

            foreach (DateTime dtTemp in m_Temp)
            {
                m_ListDate.Add(dtTemp.ToString("ddMMMyy").ToUpper());
            }
        }
        public void GetSegmentStrikes(string securityCode, string instType, string date, ref List<string> m_ListStrike)
        {
            if (m_ListStrike == null)
            {
                m_ListStrike = new List<string>();
            }
            m_ListStrike.Clear();
            if (instType.StartsWith("FUT"))
            {
                return;
            }
            // Prefix match on instrument type, formatted with GetPrecision like GetStrikes;
            // futures return an empty list.
            foreach (DataRow row in DtSymbol.Select("SecurityCode='" + securityCode + "' AND InstrumentType like '" + instType + "%' AND ExpirationDate='" + date + "'"))
            {
                if (!m_ListStrike.Contains(((decimal)row["StrikePrice"]).ToString(GetPrecision())))
                {
                    m_ListStrike.Add(((decimal)row["StrikePrice"]).ToString(GetPrecision()));
                }
            }
        } // end of GetStrikes


        public DataTable getDataTable()
        {
            // Returns the live table, so rows a caller changes are seen by every lookup here.
            return DtSymbol;
        }

        public List<string> getList()
        {
            return m_AllSymList;
        }
        /// <summary>
        /// To Write the DataSet into the XMl
        /// </summary>
        /// <param name="exg"></param>
        public void writeXML(string exg)
        {
            // Writes DtSymbol with its schema to AppPath\config\ under the name exactly as passed,
            // so the caller supplies any extension.
            DataSet obj = new DataSet();
            obj.Tables.Add(DtSymbol );
            obj.WriteXml(MdiTrading.AppPath + "\\config\\" + exg, XmlWriteMode.WriteSchema);
        }

        public string GetPriceQuoteFactor(string ScripCode)
        {
            // Reads the TradingUnit column of the last row with that scrip code; the
            // PriceQuoteFactor column is read by GetPriceQuoteFactorValue.
            string m_MarketLot = "";
            foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + ScripCode + "'"))
            {
                m_MarketLot = row["TradingUnit"].ToString();
            }
            return m_MarketLot;
        }

        public string GetPriceQuoteFactor(SelectedSymbol a_Symbol)
        {
            // FO only: TradingUnit of the last row matching code, expiry and instrument type,
            // without strike; other types return "".
            string m_MarketLot = "";
            if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_Symbol.strStrike, out d_Strike);
                string m_Strike = d_Strike.ToString("0");
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND ExpirationDate='" + a_Symbol.strExpDate + "' AND InstrumentType='" + a_Symbol.strInstType + "'"))
                {
                    m_MarketLot = row["TradingUnit"].ToString();
                }
            }
            return m_MarketLot;
        } // end of GetPriceQuoteFactor

        public string GetPriceQuoteFactorValue(string scripCode)
        {
            // PriceQuoteFactor of the first row with the scrip code, or "" when there is none.
            foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + scripCode + "'"))
            {
                return row["PriceQuoteFactor"].ToString();
            }
            return "";
        }

        public string GetPriceQuoteFactorValue(SelectedSymbol a_Symbol)
        {
            // FO only: PriceQuoteFactor of the last row matching code, expiry and instrument type;
            // other types return "".
            string m_MarketLot = "";
            if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_Symbol.strStrike, out d_Strike);
                string m_Strike = d_Strike.ToString("0");
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND ExpirationDate='" + a_Symbol.strExpDate + "' AND InstrumentType='" + a_Symbol.strInstType + "'"))
                {
                    m_MarketLot = row["PriceQuoteFactor"].ToString();
                }
            }
            return m_MarketLot;
        } // end of GetPriceQuoteFactorValue


        public DataRow[] SearchSymbolsMarket(SelectedSymbol a_Symbol)
        {
            DataRow[] objDataRow = null;
            // Same as SearchSymbols except for FO: a strike of 0 (empty or unparsable input)
            // matches every strike through >= 0, while any other strike must match exactly.
            string sectorSt = a_Symbol.strSector.Equals("") ? "AND SectorCode like'" + a_Symbol.strSector + "%'" : "AND SectorCode = '" + a_Symbol.strSector + "'";
            switch (strExgType)
            {
                case "CM":
                    objDataRow = DtSymbol.Select("SecurityCode like '" + a_Symbol.strSymbol + "%'" +
                               " AND VenueScripCode like '" + a_Symbol.strVenuScripCode + "%'" +
                               "AND Series like'" + a_Symbol.strSeries + "%'" +
                               "AND SecurityName like'" +
                               a_Symbol.strCompanyName + "%'" + sectorSt);
                    break;
                case "FO":
                    double d_Strike;
                    double.TryParse(a_Symbol.strStrike, out d_Strike);
                    if (d_Strike == 0)
                    {
                        objDataRow = DtSymbol.Select("SecurityCode like '" + a_Symbol.strSymbol + "%'" +
                                                 " AND ExpirationDate like'" + a_Symbol.strExpDate + "%'" +
                                                 " AND InstrumentType like'" + a_Symbol.strInstType + "%'" +
                                                 "AND StrikePrice >= '" + d_Strike + "'" +
                                                 "AND OptionType like'" + a_Symbol.strOptType + "%'" +
                                                 "AND SecurityName like'" +
                                                 a_Symbol.strCompanyName + "%'" + sectorSt);
                    }
                    else
                    {
                        objDataRow = DtSymbol.Select("SecurityCode like '" + a_Symbol.strSymbol + "%'" +
                                                 " AND ExpirationDate like'" + a_Symbol.strExpDate + "%'" +
                                                 " AND InstrumentType like'" + a_Symbol.strInstType + "%'" +
                                                 "AND StrikePrice = '" + d_Strike + "'" +
                                                 "AND OptionType like'" + a_Symbol.strOptType + "%'" +
                                                 "AND SecurityName like'" +
                                                 a_Symbol.strCompanyName + "%'" + sectorSt);
                    }
                    break;
                case "MF":
                    objDataRow = DtSymbol.Select("SecurityCode like '" + a_Symbol.strSymbol + "%'" +
                               " AND VenueScripCode like '" + a_Symbol.strVenuScripCode + "%'" +
                               "AND Series like'" + a_Symbol.strSeries + "%'" +
                               "AND SecurityName like'" +
                               a_Symbol.strCompanyName + "%'"
                               );
                    break;
            }
            return objDataRow;

        }

        public void setSecurityArabic(ref SortedDictionary<string, string> ArabicSymbolDic, ref SortedDictionary<string, string> VenueCodeDic, bool b_All)
        {
            // With b_All, ArabicSymbolDic gets "0"→the SymbolAll resource text while VenueCodeDic
            // gets the CodeAll resource text→"0", key and value the other way round. Then each
            // code, and each scrip code, maps to SECURITYCODEARB of the first row that has it.
            ArabicSymbolDic.Clear();
            VenueCodeDic.Clear();

            if (b_All)
            {
                ArabicSymbolDic.Add("0", MdiTrading.resources.GetString("SymbolAll"));
                VenueCodeDic.Add(MdiTrading.resources.GetString("CodeAll"), "0");
            }

            foreach (DataRow row in DtSymbol.Rows)
            {
                if (!ArabicSymbolDic.ContainsKey(row["SECURITYCODE"].ToString()))
                {
                    ArabicSymbolDic.Add(row["SECURITYCODE"].ToString(), row["SECURITYCODEARB"].ToString());
                }
                if (!VenueCodeDic.ContainsKey(row["VENUESCRIPCODE"].ToString()))
                {
                    VenueCodeDic.Add(row["VENUESCRIPCODE"].ToString(), row["SECURITYCODEARB"].ToString());
                }
            }

        }
        public void setSecurityEnglish(ref SortedDictionary<string, string> EnglishSymbolDic)
        {
            // Maps each distinct SecurityCode to itself, sorted by the dictionary.
            EnglishSymbolDic.Clear();
            foreach (DataRow row in DtSymbol.Rows)
            {
                if (!EnglishSymbolDic.ContainsKey(row["SECURITYCODE"].ToString()))
                {
                    EnglishSymbolDic.Add(row["SECURITYCODE"].ToString(), row["SECURITYCODE"].ToString());
                }
            }
        }
        public void setSecurityArabic(ref SortedDictionary<string, string> ArabicSymbolDic)
        {
            ArabicSymbolDic.Clear();
            foreach (DataRow row in DtSymbol.Rows)
            {
                if (!ArabicSymbolDic.ContainsKey(row["SECURITYCODE"].ToString()))
                {
                    ArabicSymbolDic.Add(row["SECURITYCODE"].ToString(), row["SECURITYCODEARB"].ToString());
                }
            }
        }
        /// <summary>
        /// To Get the English Name from the venuescripcode
        /// </summary>
        /// <param name="strScripCode"></param>
        /// <returns></returns>
        public string GetEnglishName(string strScripCode)
        {
            // SecurityCode of the first row with the scrip code, since the loop breaks after one;
            // "" when none match.
            string strArabicName = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + strScripCode + "'"))
                {
                    strArabicName = row["SecurityCode"].ToString();
                    break;
                }
                return strArabicName;
            }
            catch
            {
                return strArabicName;
            }

        } // end of GetEnglishName

        public void setSecurityEnglish(ref SortedDictionary<string, string> EnglishSymbolDic, ref SortedDictionary<string, string> VenueCodeDic, bool b_All)
        {
            // With b_All the entries are "0"→"ALL" and "ALL"→"0"; then each code maps to itself
            // and each scrip code to its code, first row winning.
            EnglishSymbolDic.Clear();
            VenueCodeDic.Clear();

            if (b_All)
            {
                EnglishSymbolDic.Add("0", "ALL");
                VenueCodeDic.Add("ALL", "0");
            }

            foreach (DataRow row in DtSymbol.Rows)
            {
                if (!EnglishSymbolDic.ContainsKey(row["SECURITYCODE"].ToString()))
                {
                    EnglishSymbolDic.Add(row["SECURITYCODE"].ToString(), row["SECURITYCODE"].ToString());
                }

                if (!VenueCodeDic.ContainsKey(row["VENUESCRIPCODE"].ToString()))
                {
                    VenueCodeDic.Add(row["VENUESCRIPCODE"].ToString(), row["SECURITYCODE"].ToString());
                }
            }
        }
        /// <summary>
        /// To get the security code arb
        /// </summary>
        /// <param name="strSecurityCode"></param>
        /// <returns></returns>
        public string GetSecurityCodeArb(string strSecurityCode)
        {
            // SecurityCodeArb of the first row with that code, or "" when none match or the column
            // is missing.
            string strArabicName = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + strSecurityCode + "'"))
                {
                    strArabicName = row["SecurityCodeArb"].ToString();
                    break;
                }
                return strArabicName;
            }
            catch
            {
                return strArabicName;
            }
        }


        public string GetSecurityCode(string strScripCode)
        {
            // SECURITYCODE of the last row with the scrip code, or "" when none match or an error
            // occurs.
            string strArabicName = "";
            try
            {
                foreach (DataRow row in DtSymbol.Select("VENUESCRIPCODE = '" + strScripCode + "'"))
                {
                    if (row["SECURITYCODE"] != null)
                    {
                        strArabicName = row["SECURITYCODE"].ToString();
                    }
                }
                return strArabicName;
            }
            catch
            {
                return strArabicName;
            }
        }

        // Get TSRIC For Indices
        public void GetTSRIC(ref CiRecord a_CiRec, string Category)
        {
            string m_ScripCode = "";
            m_Service = "2.";
            switch (Category)
            {
                case "TS":
                    m_Category = "6.";
                    m_ScripCode = "1";
                    a_CiRec.p_RIC = m_Service + this.SetGetExgPrefix + m_Category.ToUpper() + m_ScripCode;
                    break;
            }
        }//end of Get TSRIC For Indices

        /// <summary>
        /// To get the Securityname from venuescripcode
        /// </summary>
        public string GetSecurityName(string venueScripCode)
        {
            // SecurityName of the last row with the scrip code, or "" when none match.
            string strCompanyCode = "";
            foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + venueScripCode + "'"))
            {
                strCompanyCode = row["SecurityName"].ToString();
            }
            return strCompanyCode;
        }

        /// <summary>
        /// To Get The TradingSymbol
        /// </summary>
        /// <param name="a_Symbol"></param>
        /// <returns></returns>
        public string GetTradingSymbol(SelectedSymbol a_Symbol)
        {
            // TradeSymbol of the last row matching code and series, regardless of exchange type.
            string tradingSymbol = "";
            foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND Series ='" + a_Symbol.strSeries + "'"))
            {
                tradingSymbol = row["TradeSymbol"].ToString();
            }
            return tradingSymbol;
        }

        /// <summary>
        /// To Get the TradingSymbol from CiRecord
        /// </summary>
        /// <param name="a_CiRec"></param>
        /// <returns></returns>
        public string GetTradingSymbol(CiRecord a_CiRec)
        {
            // Uses the same filters as GetScripCode(CiRecord), so option strikes are compared as
            // unquoted numbers; "" when nothing matches.
            string tradingSymbol = "";
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    tradingSymbol = row["TradeSymbol"].ToString();
                }
            }
            else if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_CiRec.p_strikePrice, out d_Strike);
                if (a_CiRec.p_instType.StartsWith("OPT"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate
                                                            + "' AND InstrumentType='" + a_CiRec.p_instType + "'"
                                                            + "AND StrikePrice=" + d_Strike
                                                            + " AND OptionType='" + a_CiRec.p_optType + "'"
                                                            ))
                    {
                        tradingSymbol = row["TradeSymbol"].ToString();
                    }
                }
                else
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'"))
                    {
                        tradingSymbol = row["TradeSymbol"].ToString();
                    }
                }
            }
            if (strExgType.Equals("MF"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    tradingSymbol = row["TradeSymbol"].ToString();
                }
            }
            return tradingSymbol;
        }


        /// <summary>
        /// To Get The TradingSymbol
        /// </summary>
        /// <param name="a_Symbol"></param>
        /// <returns></returns>
        public string[] GetSymbolInfo(SelectedSymbol a_Symbol)
        {
            // Slots: 0 TradeSymbol, 1 the display string, 2 SecurityNameARB or " " when that
            // column is absent, 3 SecurityName or " ". Slots stay null when no row matches; the
            // last match wins.
            string[] retData = new string[4];
            foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND Series ='" + a_Symbol.strSeries + "'"))
            {
                retData[0] = row["TradeSymbol"].ToString();
                retData[1] = getDisplayString(row, 0.0);
                retData[2] = DtSymbol.Columns.Contains("SecurityNameARB") ? row["SecurityNameARB"].ToString() : " ";
                retData[3] = DtSymbol.Columns.Contains("SecurityName") ? row["SecurityName"].ToString() : " "; 
            }
            return retData;
        }

        /// <summary>
        /// To Get the TradingSymbol from CiRecord
        /// </summary>
        /// <param name="a_CiRec"></param>
        /// <returns></returns>
        public String[] GetSymbolInfo(CiRecord a_CiRec)
        {
            // Only the FO branch parses the strike; CM passes 0.0 and MF passes k_Strike, which is
            // still 0 there. The strike shows in slot 1 only for option rows.
            String[] retData = new String[4];
            double k_Strike = 0.0;
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    retData[0] = row["TradeSymbol"].ToString();
                    retData[1] = getDisplayString(row, 0.0);
                    retData[2] = DtSymbol.Columns.Contains("SecurityNameARB") ? row["SecurityNameARB"].ToString() : " ";
                    retData[3] = row["SecurityName"].ToString();
                }
            }
            else if (strExgType.Equals("FO"))
            {
                double.TryParse(a_CiRec.p_strikePrice, out k_Strike);
                if (a_CiRec.p_instType.StartsWith("OPT"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate
                                                            + "' AND InstrumentType='" + a_CiRec.p_instType + "'"
                                                            + "AND StrikePrice=" + k_Strike
                                                            + " AND OptionType='" + a_CiRec.p_optType + "'"
                                                            ))
                    {
                        retData[0] = row["TradeSymbol"].ToString();
                        retData[1] = getDisplayString(row, k_Strike);
                        retData[2] = DtSymbol.Columns.Contains("SecurityNameARB") ? row["SecurityNameARB"].ToString() : " ";
                        retData[3] = DtSymbol.Columns.Contains("SecurityName") ? row["SecurityName"].ToString() : " "; 
                    }
                }
                else
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'"))
                    {
                        retData[0] = row["TradeSymbol"].ToString();
                        retData[1] = getDisplayString(row, k_Strike);
                        retData[2] = DtSymbol.Columns.Contains("SecurityNameARB") ? row["SecurityNameARB"].ToString() : " ";
                        retData[3] = DtSymbol.Columns.Contains("SecurityName") ? row["SecurityName"].ToString() : " ";
                    }
                }
            }
            if (strExgType.Equals("MF"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    retData[0] = row["TradeSymbol"].ToString();
                    retData[1] = getDisplayString(row, k_Strike);
                    retData[2] = DtSymbol.Columns.Contains("SecurityNameARB") ? row["SecurityNameARB"].ToString() : " ";
                    retData[3] = DtSymbol.Columns.Contains("SecurityName") ? row["SecurityName"].ToString() : " ";
                }
            }
            return retData;
        }

        public String GetDisplaySymbol(SelectedSymbol a_Symbol, String strikePrice)
        {
            // Uses the scrip code when the symbol has one, otherwise code and series. The strike
            // text is parsed, becoming 0 when unparsable, and appears only for option rows.
            String dispSymbol = "";
            double d_Strike = 0.0;
            double.TryParse(strikePrice, out d_Strike);
            if (!string.IsNullOrEmpty(a_Symbol.strVenuScripCode))
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + a_Symbol.strVenuScripCode + "'"))
                {
                    dispSymbol = getDisplayString(row, d_Strike != 0 ? d_Strike : 0.0); 
                }
            }
            else
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND Series ='" + a_Symbol.strSeries + "'"))
                {
                    dispSymbol = getDisplayString(row, d_Strike); 
                }
            }
            return dispSymbol;
        }
        public String GetDisplaySymbol(SelectedSymbol a_Symbol)
        {
            String dispSymbol = "";
            // Code and series only, with strike 0.0, so an option row would show a strike of 0.
            foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND Series ='" + a_Symbol.strSeries + "'"))
            {
                dispSymbol = getDisplayString(row, 0.0);
            }
            return dispSymbol;
        }

        /// <summary>
        /// To Get the TradingSymbol from CiRecord
        /// </summary>
        /// <param name="a_CiRec"></param>
        /// <returns></returns>
        public String GetDisplaySymbol(CiRecord a_CiRec)
        {
            // Display string of the first matching row, found with the same filters as
            // GetScripCode(CiRecord), or "" when nothing matches.
            double k_Strike = 0.0;
            if (strExgType.Equals("CM"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    return getDisplayString(row, 0.0);
                }
            }
            else if (strExgType.Equals("FO"))
            {
                double.TryParse(a_CiRec.p_strikePrice, out k_Strike);
                if (a_CiRec.p_instType.StartsWith("OPT"))
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate
                                                            + "' AND InstrumentType='" + a_CiRec.p_instType + "'"
                                                            + "AND StrikePrice=" + k_Strike
                                                            + " AND OptionType='" + a_CiRec.p_optType + "'"
                                                            ))
                    {
                        return getDisplayString(row, k_Strike);
                    }
                }
                else
                {
                    foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'"))
                    {
                        return getDisplayString(row, k_Strike);
                    }
                }
            }
            if (strExgType.Equals("MF"))
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND Series='" + a_CiRec.p_strSeries + "'"))
                {
                    return getDisplayString(row, k_Strike);
                }
            }
            return "";
        }

        // In future all display string for a symbol has to come from here
        private string getDisplayString(DataRow ldt, double strkPrice)
        {
            // Empty, "CM" or "COMDTY" instruments give code plus series, or just the code when
            // series is empty; option types give code, strike, expiry and option type; futures
            // give code and expiry; anything else just the code.
            string instru = ldt["InstrumentType"].ToString();
            if (string.IsNullOrEmpty(instru) || instru == "CM" || instru == "COMDTY")
            {
                return !string.IsNullOrEmpty(ldt["Series"].ToString()) ? ldt["SecurityCode"].ToString() + " " + ldt["Series"].ToString() : ldt["SecurityCode"].ToString();
            }
            else if (instru.Contains("OPT"))
            {
                // The strike comes from the parameter, not the row. A whole number prints without
                // decimals, so 2500.0 shows as "2500" and 2500.5 as "2500.5".
                return ldt["SecurityCode"].ToString() + " " + (strkPrice % 1 == 0 ? Convert.ToInt32(strkPrice).ToString () : strkPrice.ToString()) + " " + ldt["ExpirationDate"].ToString() + " " + ldt["OptionType"].ToString();
            }
            else if (instru.Contains("FUT"))
            {
                return ldt["SecurityCode"].ToString() + " " + ldt["ExpirationDate"].ToString();
            }
            return ldt["SecurityCode"].ToString();
        }

        public bool IsSpread(string venueScripCode)
        {
            // The first row with the scrip code decides: Remarks is split on '|' and the result is
            // true only when the first field is exactly "Y", so "Y|..." is true and "YES|..."
            // false. An empty code, no row or an error gives false.
            if (string.IsNullOrEmpty(venueScripCode)) return false;
            try
            {
                foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + venueScripCode + "'"))
                {
                    string strIoc = row["Remarks"].ToString();
                    string[] arrIoc = strIoc.Split('|');
                    return (arrIoc != null) && (arrIoc.Length > 0) ? arrIoc[0] == "Y" : false;
                }
                return false;
            }
            catch (Exception e)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Error IsSpread()" + e.ToString());
                return false;
            }
        }

        public string GetIsSpread(CiRecord a_CiRec)
        {
            try
            {
                // With no matching row GetIocData returns one empty field, so the result is ""
                // rather than "N"; "N" comes only from an exception.
                string[] arrIoc = GetIocData(a_CiRec);
                return (arrIoc != null) && (arrIoc.Length > 0) ? arrIoc[0] : "N";
            }
            catch
            {
                return "N";
            }
        }

        public string GetSpreadCategory(string strScripcode,string m_Category)
        {
            return m_Category;
        }

        public string[] GetIocData(CiRecord a_CiRec)
        {
            // Starts as the split of an empty string, a one-element array holding "", so callers
            // always get at least one element. Matches code, expiry and instrument type only, and
            // the last row's Remarks fields win.
            string strIoc = "";
            String[] arrIoc = strIoc.Split('|');
            try
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'"))
                {
                    strIoc = row["Remarks"].ToString();
                    arrIoc = strIoc.Split('|');
                }
                return arrIoc;
            }
            catch
            {
                return arrIoc;
            }
        }

        /// <summary>
        /// To Get the IOC data with security code
        /// For all exchanges
        /// </summary>
        /// <param name="SecurityCode"></param>
        /// <returns></returns>
        public string[] GetIocData(string SecurityCode)
        {
            // Matches on SecurityCode alone, across all series and exchanges in the table; the
            // last row's Remarks fields win.
            string strIoc = "";
            String[] arrIoc = strIoc.Split('|');
            try
            {
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + SecurityCode + "'"))
                {
                    strIoc = row["Remarks"].ToString();
                    arrIoc = strIoc.Split('|');
                }
                return arrIoc;
            }
            catch
            {
                return arrIoc;
            }
        }

        /// <summary>
        /// To Get the Trading unit for the given Selectedsymbolsruct...
        /// </summary>
        /// <param name="a_Symbol"></param>
        /// <returns></returns>
        public string GetTradingUnit(SelectedSymbol a_Symbol)
        {
            // FO only: TradingUnitFactor of the last row matching code, expiry and instrument
            // type; other types return "".
            string m_MarketLot = "";
            if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_Symbol.strStrike, out d_Strike);
                string m_Strike = d_Strike.ToString("0");
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_Symbol.strSymbol + "' AND ExpirationDate='" + a_Symbol.strExpDate + "' AND InstrumentType='" + a_Symbol.strInstType + "'"))
                {
                    m_MarketLot = row["TradingUnitFactor"].ToString();
                }
            }
            return m_MarketLot;
        }

        /// <summary>
        /// To Get the Trading unit for the given CiRecord...
        /// </summary>
        /// <param name="a_CiRec"></param>
        /// <returns></returns>
        public string GetTradingUnit(CiRecord a_CiRec)
        {
            string m_tradingUnit = "";
            if (strExgType.Equals("FO"))
            {
                double d_Strike;
                double.TryParse(a_CiRec.p_strikePrice, out d_Strike);
                foreach (DataRow row in DtSymbol.Select("SecurityCode = '" + a_CiRec.p_strName + "' AND ExpirationDate='" + a_CiRec.p_expDate + "' AND InstrumentType='" + a_CiRec.p_instType + "'"))
                {
                    m_tradingUnit = row["TradingUnitFactor"].ToString();
                }
            }
            return m_tradingUnit;
        }

        /// <summary>
        /// Matches the scrip code alone, without checking the exchange type.
        /// </summary>
        public string GetTradingUnit(string ScripCode)
        {
            string m_MarketLot = "";
            foreach (DataRow row in DtSymbol.Select("VenueScripCode = '" + ScripCode + "'"))
            {
                m_MarketLot = row["TradingUnitFactor"].ToString();
            }
            return m_MarketLot;
        }

        /// <summary>
        /// To Get the Date from the Col ExpirationDate..
        /// </summary>
        /// <param name="mListDate"></param>
        public void GetDateExchangeWise(ref List<string> mListDate)
        {
            // Futures expiry dates over every code, distinct and in date order as uppercase
            // "ddMMMyy".
            if (mListDate == null)
            {
                mListDate = new List<string>();
            }
            mListDate.Clear();
            foreach (DataRow row in DtSymbol.Select("InstrumentType like 'FUT%'", "ExpirationDate"))
            {
                if (!mListDate.Contains(row["ExpirationDate"].ToString()))
                {
                    mListDate.Add(row["ExpirationDate"].ToString());
                }
            }

            List<DateTime> m_Temp = new List<DateTime>();
            foreach (string strTemp in mListDate)
            {
                m_Temp.Add(Convert.ToDateTime(strTemp));
            }
            m_Temp.Sort();

            mListDate.Clear();

            foreach (DateTime dtTemp in m_Temp)
            {
                mListDate.Add(dtTemp.ToString("ddMMMyy").ToUpper());
            }
        }//end of GetDateExchangeWise

        /// <summary>
        /// To Get the FutureSymbol on the basis of expiry date...
        /// </summary>
        /// <param name="expiryDate"></param>
        /// <returns></returns>
        public List<SelectedSymbol> GetFutureExpiryWiseSymbols(string expiryDate)
        {
            // Non-spread futures expiring on the given date, ordered by SecurityName, each copied
            // into a new SelectedSymbol; ClosingRate parses to 0 when empty or invalid. Unlike
            // GetSymbolDetails it doesn't call SetAllSymbolInfo, so the ratios are not set.
            List<SelectedSymbol> symbolList = new List<SelectedSymbol>();
            SelectedSymbol symbol;
            foreach (DataRow row in DtSymbol.Select("ExpirationDate = '" + expiryDate + "' AND InstrumentType like 'FUT%' " + GetSpreadQuery(false), "SecurityName"))
            {
                symbol = new SelectedSymbol();
                symbol.strExchange = row["Venuecode"].ToString();
                symbol.strVenuScripCode = row["VenueScripCode"].ToString();
                symbol.strSymbol = row["SecurityCode"].ToString();
                symbol.strCompanyName = row["SecurityName"].ToString();
                symbol.strExpDate = row["ExpirationDate"].ToString().ToUpper();
                symbol.strInstType = row["InstrumentType"].ToString();
                symbol.strStrike = row["StrikePrice"].ToString();
                symbol.strSeries = row["Series"].ToString();
                symbol.marketLot = row["MarketLot"].ToString();
                double closingRate = 0.00;
                double.TryParse(row["ClosingRate"].ToString(), out closingRate);
                symbol.closingRate = closingRate;
                symbolList.Add(symbol);
            }            
            return symbolList;
        }//end of GetFutureExpiryWiseSymbols

        public void SetAllSymbolInfo(ref SelectedSymbol symbol, DataRow row)
        {
            try
            {
                // Ratios default to 1 when the cell is empty, non-numeric or 0, since TryParse
                // writes 0 on failure: PriceDenominator "" gives 0 and then 1. Any exception, such
                // as a missing column, is swallowed; a missing ratio column throws before
                // marketLot or any ratio is written.
                int priceNum;
                int.TryParse(row["PriceNumerator"].ToString(), out priceNum);

                int priceDenom;
                int.TryParse(row["PriceDenominator"].ToString(), out priceDenom);

                int genNum;
                int.TryParse(row["GeneralNumerator"].ToString(), out genNum);

                int genDenom;
                int.TryParse(row["GeneralDenominator"].ToString(), out genDenom);

                symbol.marketLot = row["MarketLot"].ToString();
                
                symbol.PriceNumerator = (priceNum == 0 ? 1 : priceNum);
                symbol.PriceDenominator = (priceDenom == 0 ? 1 : priceDenom);
                symbol.GeneralNumerator = (genNum == 0 ? 1 : genNum);
                symbol.GeneralDenominator = (genDenom == 0 ? 1 : genDenom);
            }
            catch (Exception)
            {
            }
        }
    }
}

/*
 * Keeps a local Jet (Access) cache of securities, dealer clients, orders, trades, positions and
 * batch orders, and answers report requests from it. One static OledbDatabse is set up by the
 * constructor and shared by every instance and by the helper objects wired to it, so all reads and
 * writes reach the same cache file. Per-venue symbol-list state lives in symbollist: SetVenues
 * seeds it from FILEVERSION, the symbol-list readers refresh versions from CSV files, and the
 * UpdateDatabase methods write cached tables back. Report methods append optional filters to a
 * parameterized SELECT and return a ReportResponse with error code 0, or 9000 after logging.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.IO;
using flipBoost.FBLogging;
using OnlineClientReports.DataBase;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Response;

namespace flipBoost.Cache
{
    /// <summary>
    /// This class is used for DML operations(Insert,Delete and Update) in local databases.
    /// </summary>
    /// 
    public partial class flipBoostCache
    {
        #region Varaibles
        /// <summary>
        /// Static, so every flipBoostCache instance and every helper handed it below (closingRate,
        /// orderStatus, ISIN) share one connection setup; constructing a second instance resets the
        /// connection string for all of them.
        /// </summary>
        private static OledbDatabse database = new OledbDatabse();
        /// <summary>
        /// Wraps the separate message database; refreshLocalDatabase clears it through
        /// RefreshMessageDB and UpdateLocalDBSchema runs its type-2 schema commands against
        /// messages.database.
        /// </summary>
        public Message messages;
        /// <summary>
        /// Supplied by the caller; its EnteringUserCode scopes most order, trade and client reports
        /// below to the current user.
        /// </summary>
        public OrderStatus orderStatus;
        /// <summary>
        /// Created in the constructor on the shared cache database.
        /// </summary>
        public closingRate closingRate;
        public ISINMaster ISIN;
        /// <summary>
        /// Per-venue symbol state keyed by venue code. Entries are added with Add, so a venue can
        /// be registered only once and a second registration throws.
        /// </summary>
        public Dictionary<string, ExchangeSymbolList> symbollist = new Dictionary<string, ExchangeSymbolList>();
        /// <summary>
        /// Static, so the instance property below and every instance read and write one folder;
        /// file names are built by appending a backslash and symbol_list_&lt;venue&gt; to it.
        /// </summary>
        static public string symbolListFolder;
        /// <summary>
        /// Static backing field for LocalTimeDifference, shared by the whole process.
        /// </summary>
        static TimeSpan localTimeDifference;
        #endregion
        /// <summary>
        /// Instance-level access to the static folder, so setting it through any instance changes
        /// it for all of them.
        /// </summary>
        public string SymbolListFolder
        {
            get { return symbolListFolder; }
            set { symbolListFolder = value; }
        }
        /// <summary>
        /// Static property: one time offset for every instance.
        /// </summary>
        public static TimeSpan LocalTimeDifference
        {
            get { return localTimeDifference; }
            set { localTimeDifference = value; }
        }
        #region Constructor
        /// <summary>
        /// Initialize the local databases through this constructor.
        /// </summary>
        public flipBoostCache(string flipCacheDBFilePath, string flipMessageDBFilepath, string UserName, string Password, string SymbolListFolder, OrderStatus ordstatus)
        {
            // Log files go to a Log folder under the application base directory, set first so
            // later failures in this constructor can be logged there.
            Logger.LogFileFolder = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Log";
            // Points the shared database at the cache file through the Jet 4.0 OLE DB provider in
            // read-write mode; the helpers created below all rely on this connection being
            // configured first.
            database.SetConnectionString("Microsoft.Jet.OLEDB.4.0", UserName, Password, flipCacheDBFilePath, "ReadWrite");
            // The message database is opened separately, from its own file path but with the same
            // credentials.
            messages = new Message(flipMessageDBFilepath, UserName, Password);
            // Receives the shared database, so its reads and writes go to the same cache file.
            closingRate = new closingRate(database);
            // Writes the static folder, so this value replaces any folder set by an earlier
            // instance.
            symbolListFolder = SymbolListFolder;
            // The caller's OrderStatus is reused, but its database field is replaced with the
            // shared one so its work lands in this cache.
            orderStatus = ordstatus; orderStatus.database = database;
            // ISINMaster is created here and given the same shared database.
            ISIN = new ISINMaster(); ISIN.Database = database;
        }
        #endregion

        /// <summary>
        /// set the Venues
        /// </summary>
        /// <param name="Venues"></param>
        public void SetVenues(string[] Venues)
        {
            // Loads or creates one FILEVERSION row per venue and registers an ExchangeSymbolList
            // for it. A venue with no row gets one with versions "0" and "0", so later UPDATE
            // FILEVERSION statements find a row. The whole loop sits in one try, so a failure on
            // any venue, including the ArgumentException from adding a venue already in
            // symbollist, stops the remaining venues from being registered and is only logged.
            try
            {
                foreach (string venue in Venues)
                {
                    // A fresh command per venue keeps one iteration's parameters from piling onto
                    // the next.
                    OleDbCommand command = new OleDbCommand("SELECT MAJORVERSION,MINORVERSION FROM FILEVERSION WHERE VENUE=@VENUE");
                    command.Parameters.AddWithValue("@VENUE", venue);
                    DataTable dt = database.getDataTable(command);
                    ExchangeSymbolList symlst = new ExchangeSymbolList();
                    symlst.Venue = venue;
                    // No row means this cache has never seen the venue; seeding it means version
                    // comparisons start from 0.0.
                    if (dt.Rows.Count == 0)
                    {
                        // Versions are inserted as the strings "0", matching how they are read
                        // back and compared as text.
                        command = new OleDbCommand("INSERT INTO FILEVERSION(VENUE,MAJORVERSION,MINORVERSION) VALUES (@VENUE,@MAJORVERSION,@MINORVERSION)");
                        command.Parameters.AddWithValue("@VENUE", venue);
                        command.Parameters.AddWithValue("@MAJORVERSION", "0");
                        command.Parameters.AddWithValue("@MINORVERSION", "0");
                        database.executeCommand(command);
                        symlst.MajorFileVersion = "0";
                        symlst.MinorFileVersion = "0";
                    }
                    else
                    {
                        // Versions are kept as strings exactly as stored and later written back as
                        // strings.
                        symlst.MajorFileVersion = dt.Rows[0]["MAJORVERSION"].ToString();
                        symlst.MinorFileVersion = dt.Rows[0]["MINORVERSION"].ToString();
                    }
                    // Throws if the venue is already present, for example when Venues lists it
                    // twice or SetVenues runs again on the same instance.
                    symbollist.Add(symlst.Venue, symlst);
                }
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        #region LoadSecurityFromDataBase
        /// <summary>
        /// Returns the stored SECURITY rows for one venue and caches them on that venue's
        /// ExchangeSymbolList, along with its trade-to-trade list from FILEVERSION. isFO picks the
        /// column set: the derivatives shape with expiry, strike, lot and option type, or the cash
        /// shape with series, price bands, supports, resistances and 52-week values. Every column
        /// is wrapped in IIF so NULLs come back as empty strings (STRIKEPRICE as 0 through CDBL),
        /// sparing callers DBNull checks. Unlike most methods here, errors are logged and then
        /// rethrown.
        /// </summary>
        public DataTable LoadSecurityFromDataBase(string strVenueCode, bool isFO)
        {
            try
            {
                ExchangeSymbolList symbols;
                // A venue not yet registered is added on the fly with an empty major version, so
                // SetVenues need not have run for it first.
                if (symbollist.ContainsKey(strVenueCode))
                {
                    symbols = symbollist[strVenueCode];
                }
                else
                {
                    symbols = new ExchangeSymbolList(); symbols.MajorFileVersion = "";
                    symbols.Venue = strVenueCode; symbollist.Add(symbols.Venue, symbols);
                }
                // AppendFormat is used so the escaped venue code can go into the {0} slot of the
                // query text.
                StringBuilder strBuilderProperties = new StringBuilder();
                if (isFO)
                {
                    // The venue is embedded as a literal with each single quote doubled, so a code
                    // A'B becomes 'A''B' inside the WHERE clause.
                    strBuilderProperties.AppendFormat("SELECT iif(VENUECODE is null,'',VENUECODE) as VENUECODE "
                    + ",iif(VENUESCRIPCODE is null,'',VENUESCRIPCODE) as VENUESCRIPCODE"
                    + ",iif(INSTRUMENTTYPE is null,'',INSTRUMENTTYPE) as INSTRUMENTTYPE"
                    + ",iif(SECURITYCODE is null,'',SECURITYCODE)as SECURITYCODE"
                    + ",iif(SECURITYNAME is null,'',SECURITYNAME) as SECURITYNAME"
                    + ",iif(EXPIRATIONDATE is null,'',EXPIRATIONDATE) as EXPIRATIONDATE"
                    + ",iif(STRIKEPRICE is null,0,CDBL(STRIKEPRICE)) as STRIKEPRICE"
                    + ",iif(MARKETLOT is null,'',MARKETLOT) as MARKETLOT"
                    + ",iif(OptionType is null,'',OptionType) as OptionType"
                    + ",iif(ACTIVE is null,'',ACTIVE) as ACTIVE"
                    + ",iif(STATUS is null,'',STATUS) as STATUS"
                    + ",iif(SECTORCODE is null,'',SECTORCODE) as SECTORCODE"
                    + ",iif(SUBSECTORCODE is null,'',SUBSECTORCODE) as SUBSECTORCODE"
                    + ",iif(MISC2 is null,'',MISC2) as MISC2 "
                    + ", iif(Announcement is null,'',Announcement) as Announcement"
                    + ",iif(ResearchDescBuyOrSell is null,'',ResearchDescBuyOrSell) as ResearchDescBuyOrSell"
                    + ",iif(ReasearchdescNewsPath is null,'',ReasearchdescNewsPath) as ReasearchdescNewsPath"
                    + ",iif(ExtScripcode3 is null,'',ExtScripcode3) as ExtScripcode3,"
                    + "iif(ClosingRate is null,'',ClosingRate) as ClosingRate"
                    + ",iif(Units is null,'',Units) as Units"
                    + ",iif(TickSize is null,'',TickSize) as TickSize   "
                    + ",iif(ISIN is null,'',ISIN) as ISIN "
                    + "FROM Security WHERE VENUECODE='{0}'", strVenueCode.Replace("'", "''"));
                }
                else
                {
                    // The 52-week columns are aliased [52WEEKHIGH] and [52WEEKLOW]; the inserts in
                    // the UpdateDatabase methods read their HIGH52WEEK and LOW52WEEK parameters
                    // from those alias names, so both places must stay in step.
                    strBuilderProperties.AppendFormat("SELECT IIF(VENUECODE is null,'',VENUECODE) as VENUECODE"
                    + ",IIF(VENUESCRIPCODE is null,'',VENUESCRIPCODE) as VENUESCRIPCODE"
                    + ",IIF(SECURITYCODE is null,'',SECURITYCODE) as SECURITYCODE "
                    + ",IIF(SERIES is null,'',SERIES) as SERIES "
                    + ",IIF(SECURITYNAME is null,'',SECURITYNAME) as SECURITYNAME "
                    + ", IIF(ACTIVE is null,'',ACTIVE) as ACTIVE "
                    + ",IIF(STATUS is null,'',STATUS) as STATUS "
                    + ",IIF(CEILINGPRICE is null,'',CEILINGPRICE) as CEILINGPRICE"
                    + ",IIF(FLOORPRICE is null,'',FLOORPRICE) as FLOORPRICE "
                    + ",IIF(FACEVALUE is null,'',FACEVALUE) as FACEVALUE "
                    + ",IIF(SECTORCODE is null,'',SECTORCODE) as SECTORCODE "
                    + ",IIF(SUBSECTORCODE is null,'',SUBSECTORCODE) as SUBSECTORCODE "
                    + ",IIF(FIRSTSUPPORT is null,'',FIRSTSUPPORT) as FIRSTSUPPORT "
                    + ", IIF(SECONDSUPPORT is null,'',SECONDSUPPORT) as SECONDSUPPORT "
                    + ",IIF(FIRSTRESISTANCE is null,'',FIRSTRESISTANCE) as FIRSTRESISTANCE "
                    + ",IIF(SECONDRESISTANCE is null,'',SECONDRESISTANCE) as SECONDRESISTANCE "
                    + ",IIF(ANNOUNCEMENT is null,'',ANNOUNCEMENT) as ANNOUNCEMENT "
                    + ",IIF(RESEARCHDESCBUYORSELL is null,'',RESEARCHDESCBUYORSELL) as RESEARCHDESCBUYORSELL "
                    + ",IIF(REASEARCHDESCNEWSPATH is null,'',REASEARCHDESCNEWSPATH) as REASEARCHDESCNEWSPATH "
                    + ",IIF(HIGH52WEEK is null,'',HIGH52WEEK) As [52WEEKHIGH]"
                    + ",IIF(LOW52WEEK is null,'',LOW52WEEK) As [52WEEKLOW] "
                    + ",IIF(EXTSCRIPCODE3 is null,'',EXTSCRIPCODE3) as EXTSCRIPCODE3,"
                    + "IIF(CLOSINGRATE is null,'',CLOSINGRATE) as CLOSINGRATE,"
                    + "iif(Units is null,'',Units) as Units,"
                    + "iif(TickSize is null,'',TickSize) as TickSize,"
                    + "iif(PIVOTPoint is null,'',PIVOTPoint) as PIVOTPoint ,"
                    + "iif(ISIN is null,'',ISIN) as ISIN,"
                    + "iif(MISC1 is null,'',MISC1) as MISC1 "
                    + ",IIF(MISC3 is null,'',MISC3) as MISC3,"
                    + "iif(MISC4 is null,'',MISC4) as MISC4,"
                    + "iif(MISC5 is null,'',MISC5) as MISC5,"
                    + "iif(MISC6 is null,'',MISC6) as MISC6,"
                    + "iif(MISC7 is null,'',MISC7) as MISC7,"
                    + "iif(MISC8 is null,'',MISC8) as MISC8,"
                    + "iif(MISC9 is null,'',MISC9) as MISC9,"
                    + "iif(MISC10 is null,'',MISC10) as MISC10 "
                    + "FROM Security WHERE VENUECODE='{0}'", strVenueCode.Replace("'", "''"));
                }

                // This command has no parameters; the escaped venue is already inside its text.
                OleDbCommand commandSymbol = new OleDbCommand(strBuilderProperties.ToString());
                // The table is kept on the venue entry as well as returned, because the
                // UpdateDatabase methods later write exg.symbols back to SECURITY.
                symbols.symbols = database.getDataTable(commandSymbol);
                commandSymbol = new OleDbCommand("Select TradeToTrade From FileVersion Where Venue=@Venue");
                // The lookup uses the registered venue name, which equals strVenueCode on both
                // branches above.
                commandSymbol.Parameters.AddWithValue("@Venue", symbols.Venue);
                // TRADETOTRADE holds the venue's trade-to-trade codes joined by '~'.
                string tradetotradesecurities = database.getSingleString(commandSymbol);
                // Empty segments are dropped: a stored value "AAA~~BBB~" gives the two-item list
                // AAA, BBB, and an empty string gives an empty list.
                symbols.TradetoTrade = new List<string>(tradetotradesecurities.Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries));
                return symbols.symbols;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                // Rethrown after logging so the caller learns the load failed instead of receiving
                // an empty table.
                throw exp;
            }
        }
        #endregion

        #region UpdateDatabaseNewSymbolList

        /// <summary>
        /// Rewrites SECURITY for each venue whose ReadToDatabase flag is set and whose DBUpdated
        /// flag is still false, using a wide column set that covers both cash and derivative fields
        /// plus DECIMALLOCATOR, ASSETID, the underlying code and MISC1 to MISC10. The cached
        /// DataTable and the delete, insert and FILEVERSION update commands go to bulkUpdate
        /// together, and its result becomes DBUpdated, so a venue that fails stays eligible on the
        /// next call. Errors are only logged.
        /// </summary>
        public void UpdateDatabaseNewSymbolList()
        {
            try
            {
                // Entries are changed in place through the dictionary's values; no key is added or
                // removed during the loop.
                foreach (ExchangeSymbolList exg in symbollist.Values)
                {
                    // Only entries flagged for the new-format list are written here; entries with
                    // ReadToDatabase false go through UpdateDatabaseSymbolList instead.
                    if (exg.ReadToDatabase && !exg.DBUpdated)
                    {
                        // Clears the venue's existing rows so the cached table replaces them
                        // rather than adding to them.
                        OleDbCommand deletecommd = new OleDbCommand("DELETE FROM SECURITY WHERE VENUECODE=@VENUECODE");
                        deletecommd.Parameters.AddWithValue("@VENUECODE", exg.Venue);
                        StringBuilder strBuilderProperties = new StringBuilder();
                        OleDbCommand insertcommd = new OleDbCommand();
                        // Records the venue's current file versions with the data, so the stored
                        // version matches what was written.
                        OleDbCommand updatecommd = new OleDbCommand("update fileversion set Majorversion=@majorversion,minorversion=@minorversion  where venue=@venue");
                        updatecommd.Parameters.AddWithValue("@majorversion", exg.MajorFileVersion);
                        updatecommd.Parameters.AddWithValue("@minorversion", exg.MinorFileVersion);
                        updatecommd.Parameters.AddWithValue("@venue", exg.Venue);
                        // Names the columns bulkUpdate works with for this venue; the venue is
                        // inlined with quotes doubled, as in LoadSecurityFromDataBase.
                        strBuilderProperties.AppendFormat("SELECT VENUECODE,VENUESCRIPCODE,SECURITYCODE,SERIES,SECURITYNAME,ACTIVE,STATUS,CEILINGPRICE,FLOORPRICE,FACEVALUE,SECTORCODE,SUBSECTORCODE,FIRSTSUPPORT,SECONDSUPPORT,FIRSTRESISTANCE,SECONDRESISTANCE,ANNOUNCEMENT,RESEARCHDESCBUYORSELL,REASEARCHDESCNEWSPATH,HIGH52WEEK,LOW52WEEK,EXTSCRIPCODE3,CLOSINGRATE,Units,TickSize,PIVOTPoint,ISIN,EXPIRATIONDATE,INSTRUMENTTYPE,STRIKEPRICE,MARKETLOT,OPTIONTYPE,DECIMALLOCATOR,ASSETID,UNDERLYINGSECURITYCODE,MISC1,MISC2,MISC3,MISC4,MISC5,MISC6,MISC7,MISC8,MISC9,MISC10 FROM  SECURITY WHERE VENUECODE='{0}'", exg.Venue.Replace("'", "''"));
                        // OLE DB binds parameters by position, so the Parameters.Add calls below
                        // must follow this placeholder order exactly; FLOORPRICE sits after
                        // EXTSCRIPCODE3 here, not beside CEILINGPRICE.
                        insertcommd.CommandText = "INSERT INTO SECURITY( VENUECODE,VENUESCRIPCODE,SECURITYCODE ,SERIES , SECURITYNAME , ACTIVE , STATUS , CEILINGPRICE"
                        + ",FACEVALUE , SECTORCODE , SUBSECTORCODE , FIRSTSUPPORT ,SECONDSUPPORT ,FIRSTRESISTANCE , SECONDRESISTANCE , ANNOUNCEMENT , RESEARCHDESCBUYORSELL "
                        + ",REASEARCHDESCNEWSPATH , HIGH52WEEK ,LOW52WEEK , EXTSCRIPCODE3,FLOORPRICE,CLOSINGRATE,Units,TickSize,PIVOTPoint,ISIN,EXPIRATIONDATE,INSTRUMENTTYPE,STRIKEPRICE,MARKETLOT,OPTIONTYPE,DECIMALLOCATOR,ASSETID,UNDERLYINGSECURITYCODE,MISC1 ,MISC2 ,MISC3,MISC4,MISC5 ,MISC6,MISC7,MISC8, MISC9 ,MISC10) VALUES(@VENUECODE,@VENUESCRIPCODE,@SECURITYCODE,@SERIES,@SECURITYNAME,@ACTIVE,@STATUS,@CEILINGPRICE,@FACEVALUE,@SECTORCODE,@SUBSECTORCODE,@FIRSTSUPPORT,@SECONDSUPPORT,@FIRSTRESISTANCE,@SECONDRESISTANCE,@ANNOUNCEMENT,@RESEARCHDESCBUYORSELL,@REASEARCHDESCNEWSPATH,@HIGH52WEEK,@LOW52WEEK,@EXTSCRIPCODE3,@FLOORPRICE,@CLOSINGRATE,@Units,@TickSize,@PIVOTPoint,@ISIN,@EXPIRATIONDATE,@INSTRUMENTTYPE,@STRIKEPRICE,@MARKETLOT,@OPTIONTYPE,@DECIMALLOCATOR,@ASSETID,@UNDERLYINGSECURITYCODE,@MISC1,@MISC2,@MISC3,@MISC4,@MISC5,@MISC6,@MISC7,@MISC8,@MISC9,@MISC10)";
                        // The fourth argument of each Add is the source column, the DataTable
                        // column the value is taken from for each inserted row; the size sets the
                        // declared parameter length, for example 1 for ACTIVE and 100 for
                        // SECURITYNAME.
                        insertcommd.Parameters.Add("@VENUECODE", OleDbType.VarChar, 0, "VENUECODE");
                        insertcommd.Parameters.Add("@VENUESCRIPCODE", OleDbType.VarChar, 20, "VENUESCRIPCODE");
                        insertcommd.Parameters.Add("@SECURITYCODE", OleDbType.VarChar, 20, "SECURITYCODE");
                        insertcommd.Parameters.Add("@SERIES", OleDbType.VarChar, 5, "SERIES");
                        insertcommd.Parameters.Add("@SECURITYNAME", OleDbType.VarChar, 100, "SECURITYNAME");
                        insertcommd.Parameters.Add("@ACTIVE", OleDbType.VarChar, 1, "ACTIVE");
                        insertcommd.Parameters.Add("@STATUS", OleDbType.VarChar, 3, "STATUS");
                        insertcommd.Parameters.Add("@CEILINGPRICE", OleDbType.VarChar, 25, "CEILINGPRICE");
                        insertcommd.Parameters.Add("@FACEVALUE", OleDbType.VarChar, 25, "FACEVALUE");
                        insertcommd.Parameters.Add("@SECTORCODE", OleDbType.VarChar, 50, "SECTORCODE");
                        insertcommd.Parameters.Add("@SUBSECTORCODE", OleDbType.VarChar, 50, "SUBSECTORCODE");
                        insertcommd.Parameters.Add("@FIRSTSUPPORT", OleDbType.VarChar, 5, "FIRSTSUPPORT");
                        insertcommd.Parameters.Add("@SECONDSUPPORT", OleDbType.VarChar, 5, "SECONDSUPPORT");
                        insertcommd.Parameters.Add("@FIRSTRESISTANCE", OleDbType.VarChar, 5, "FIRSTRESISTANCE");
                        insertcommd.Parameters.Add("@SECONDRESISTANCE", OleDbType.VarChar, 5, "SECONDRESISTANCE");
                        insertcommd.Parameters.Add("@ANNOUNCEMENT", OleDbType.VarChar, 50, "ANNOUNCEMENT");
                        insertcommd.Parameters.Add("@RESEARCHDESCBUYORSELL", OleDbType.VarChar, 50, "RESEARCHDESCBUYORSELL");
                        insertcommd.Parameters.Add("@REASEARCHDESCNEWSPATH", OleDbType.VarChar, 50, "REASEARCHDESCNEWSPATH");
                        // Reads from the 52WEEKHIGH column, the alias produced by the cash-shape
                        // SELECT in LoadSecurityFromDataBase; LOW52WEEK below does the same with
                        // 52WEEKLOW.
                        insertcommd.Parameters.Add("@HIGH52WEEK", OleDbType.VarChar, 25, "52WEEKHIGH");
                        insertcommd.Parameters.Add("@LOW52WEEK", OleDbType.VarChar, 25, "52WEEKLOW");
                        insertcommd.Parameters.Add("@EXTSCRIPCODE3", OleDbType.VarChar, 50, "EXTSCRIPCODE3");
                        insertcommd.Parameters.Add("@FLOORPRICE", OleDbType.VarChar, 50, "FLOORPRICE");
                        insertcommd.Parameters.Add("@CLOSINGRATE", OleDbType.VarChar, 50, "CLOSINGRATE");
                        insertcommd.Parameters.Add("@Units", OleDbType.VarChar, 50, "Units");
                        insertcommd.Parameters.Add("@TickSize", OleDbType.VarChar, 50, "TickSize");
                        insertcommd.Parameters.Add("@PIVOTPoint", OleDbType.VarChar, 50, "PIVOTPoint");
                        insertcommd.Parameters.Add("@ISIN", OleDbType.VarChar, 50, "ISIN");
                        insertcommd.Parameters.Add("@EXPIRATIONDATE", OleDbType.VarChar, 50, "EXPIRATIONDATE");
                        insertcommd.Parameters.Add("@INSTRUMENTTYPE", OleDbType.VarChar, 50, "INSTRUMENTTYPE");
                        insertcommd.Parameters.Add("@STRIKEPRICE", OleDbType.VarChar, 50, "STRIKEPRICE");
                        insertcommd.Parameters.Add("@MARKETLOT", OleDbType.VarChar, 50, "MARKETLOT");
                        insertcommd.Parameters.Add("@OPTIONTYPE", OleDbType.VarChar, 50, "OPTIONTYPE");
                        insertcommd.Parameters.Add("@DECIMALLOCATOR", OleDbType.VarChar, 50, "DECIMALLOCATOR");
                        insertcommd.Parameters.Add("@ASSETID", OleDbType.VarChar, 50, "ASSETID");
                        // This parameter takes its value from the UNDERLYINGSCRIPCODE column of
                        // the cached table.
                        insertcommd.Parameters.Add("@UNDERLYINGSECURITYCODE", OleDbType.VarChar, 50, "UNDERLYINGSCRIPCODE");
                        insertcommd.Parameters.Add("@MISC1", OleDbType.VarChar, 50, "MISC1");
                        insertcommd.Parameters.Add("@MISC2", OleDbType.VarChar, 50, "MISC2");
                        insertcommd.Parameters.Add("@MISC3", OleDbType.VarChar, 50, "MISC3");
                        insertcommd.Parameters.Add("@MISC4", OleDbType.VarChar, 50, "MISC4");
                        insertcommd.Parameters.Add("@MISC5", OleDbType.VarChar, 50, "MISC5");
                        insertcommd.Parameters.Add("@MISC6", OleDbType.VarChar, 50, "MISC6");
                        insertcommd.Parameters.Add("@MISC7", OleDbType.VarChar, 50, "MISC7");
                        insertcommd.Parameters.Add("@MISC8", OleDbType.VarChar, 50, "MISC8");
                        insertcommd.Parameters.Add("@MISC9", OleDbType.VarChar, 50, "MISC9");
                        insertcommd.Parameters.Add("@MISC10", OleDbType.VarChar, 50, "MISC10");

                        // DBUpdated holds bulkUpdate's result, so a false result leaves this venue
                        // to be tried again on the next call.
                        exg.DBUpdated = database.bulkUpdate(strBuilderProperties.ToString(), deletecommd, insertcommd, updatecommd, exg.symbols);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        #endregion

        #region UpdateDatabaseSymbolList
        /// <summary>
        /// Same rewrite as UpdateDatabaseNewSymbolList, but for venues with ReadToDatabase false
        /// and DBUpdated false, and with a column set chosen per venue by isFO: the derivatives
        /// shape (expiry, strike, lot, option type) or the cash shape (series, price bands,
        /// supports, resistances, 52-week values, pivot). Errors are only logged.
        /// </summary>
        public void UpdateDatabaseSymbolList()
        {
            try
            {
                foreach (ExchangeSymbolList exg in symbollist.Values)
                {
                    // Venues filled from the plain symbol_list_<venue>.csv files by ReadSymbolList
                    // carry ReadToDatabase false; this is their write path.
                    if (!exg.ReadToDatabase && !exg.DBUpdated)
                    {
                        // The delete and the FILEVERSION update are built the same way as on the
                        // new-list path.
                        OleDbCommand deletecommd = new OleDbCommand("DELETE FROM SECURITY WHERE VENUECODE=@VENUECODE");
                        deletecommd.Parameters.AddWithValue("@VENUECODE", exg.Venue);
                        StringBuilder strBuilderProperties = new StringBuilder();
                        OleDbCommand insertcommd = new OleDbCommand();
                        OleDbCommand updatecommd = new OleDbCommand("update fileversion set Majorversion=@majorversion,minorversion=@minorversion  where venue=@venue");
                        updatecommd.Parameters.AddWithValue("@majorversion", exg.MajorFileVersion);
                        updatecommd.Parameters.AddWithValue("@minorversion", exg.MinorFileVersion);
                        updatecommd.Parameters.AddWithValue("@venue", exg.Venue);
                        if (exg.isFO)
                        {
                            // Derivatives column list, matching the aliases of the isFO branch in
                            // LoadSecurityFromDataBase so the cached table's columns line up with
                            // the insert's source columns.
                            strBuilderProperties.AppendFormat(@"SELECT VENUECODE,VENUESCRIPCODE,INSTRUMENTTYPE,SECURITYCODE,SECURITYNAME,
                                EXPIRATIONDATE,STRIKEPRICE,MARKETLOT,OPTIONTYPE,ACTIVE,STATUS,SECTORCODE,SUBSECTORCODE,
                                Announcement,ResearchDescBuyOrSell,ReasearchdescNewsPath,EXTSCRIPCODE3,CLOSINGRATE,Units,TickSize,ISIN 
                                FROM Security WHERE VENUECODE='{0}'", exg.Venue.Replace("'", "''"));
                            // Derivatives insert; the parameters below are added in this
                            // placeholder order, which positional binding depends on.
                            insertcommd.CommandText = @"INSERT INTO SECURITY(VENUECODE,VENUESCRIPCODE,INSTRUMENTTYPE,
                                SECURITYCODE,SECURITYNAME,EXPIRATIONDATE,STRIKEPRICE,MARKETLOT,OPTIONTYPE,ACTIVE,
                                STATUS,SECTORCODE,SUBSECTORCODE,ANNOUNCEMENT,RESEARCHDESCBUYORSELL,
                                REASEARCHDESCNEWSPATH,EXTSCRIPCODE3,CLOSINGRATE,Units,TickSize,ISIN) VALUES (
                                @VENUECODE,@VENUESCRIPCODE,@INSTRUMENTTYPE,@SECURITYCODE,@SECURITYNAME,@EXPIRATIONDATE,
                                @STRIKEPRICE,@MARKETLOT,@OPTIONTYPE,@ACTIVE,@STATUS,@SECTORCODE,@SUBSECTORCODE,
                                @ANNOUNCEMENT,@RESEARCHDESCBUYORSELL,@REASEARCHDESCNEWSPATH,@EXTSCRIPCODE3,@CLOSINGRATE,@Units,@TickSize,@ISIN)";
                            insertcommd.Parameters.Add("@VENUECODE", OleDbType.VarChar, 20, "VENUECODE");
                            insertcommd.Parameters.Add("@VENUESCRIPCODE", OleDbType.VarChar, 20, "VENUESCRIPCODE");
                            insertcommd.Parameters.Add("@INSTRUMENTTYPE", OleDbType.VarChar, 50, "INSTRUMENTTYPE");
                            insertcommd.Parameters.Add("@SECURITYCODE", OleDbType.VarChar, 20, "SECURITYCODE");
                            insertcommd.Parameters.Add("@SECURITYNAME", OleDbType.VarChar, 100, "SECURITYNAME");
                            insertcommd.Parameters.Add("@EXPIRATIONDATE", OleDbType.VarChar, 50, "EXPIRATIONDATE");
                            insertcommd.Parameters.Add("@STRIKEPRICE", OleDbType.VarChar, 50, "STRIKEPRICE");
                            // MARKETLOT is the one parameter declared Integer rather than VarChar.
                            insertcommd.Parameters.Add("@MARKETLOT", OleDbType.Integer, 50, "MARKETLOT");
                            insertcommd.Parameters.Add("@OPTIONTYPE", OleDbType.VarChar, 2, "OPTIONTYPE");
                            insertcommd.Parameters.Add("@ACTIVE", OleDbType.VarChar, 1, "ACTIVE");
                            insertcommd.Parameters.Add("@STATUS", OleDbType.VarChar, 3, "STATUS");
                            insertcommd.Parameters.Add("@SECTORCODE", OleDbType.VarChar, 50, "SECTORCODE");
                            insertcommd.Parameters.Add("@SUBSECTORCODE", OleDbType.VarChar, 50, "SUBSECTORCODE");
                            insertcommd.Parameters.Add("@ANNOUNCEMENT", OleDbType.VarChar, 50, "ANNOUNCEMENT");
                            insertcommd.Parameters.Add("@RESEARCHDESCBUYORSELL", OleDbType.VarChar, 50, "RESEARCHDESCBUYORSELL");
                            insertcommd.Parameters.Add("@REASEARCHDESCNEWSPATH", OleDbType.VarChar, 50, "REASEARCHDESCNEWSPATH");
                            insertcommd.Parameters.Add("@EXTSCRIPCODE3", OleDbType.VarChar, 50, "EXTSCRIPCODE3");
                            insertcommd.Parameters.Add("@CLOSINGRATE", OleDbType.VarChar, 50, "CLOSINGRATE");
                            insertcommd.Parameters.Add("@Units", OleDbType.VarChar, 50, "Units");
                            insertcommd.Parameters.Add("@TickSize", OleDbType.VarChar, 50, "TickSize");
                            insertcommd.Parameters.Add("@ISIN", OleDbType.VarChar, 50, "ISIN");
                        }
                        else
                        {
                            // Cash column list; the insert below draws HIGH52WEEK and LOW52WEEK
                            // from the 52WEEKHIGH and 52WEEKLOW columns.
                            strBuilderProperties.AppendFormat(@"SELECT VENUECODE,VENUESCRIPCODE,SECURITYCODE,SERIES,SECURITYNAME,ACTIVE,STATUS,CEILINGPRICE,FLOORPRICE,FACEVALUE,SECTORCODE,SUBSECTORCODE,FIRSTSUPPORT,SECONDSUPPORT,FIRSTRESISTANCE,SECONDRESISTANCE,ANNOUNCEMENT,RESEARCHDESCBUYORSELL,REASEARCHDESCNEWSPATH,HIGH52WEEK,LOW52WEEK,EXTSCRIPCODE3,FLOORPRICE,CLOSINGRATE,Units,TickSize,PIVOTPoint,ISIN FROM  SECURITY WHERE VENUECODE='{0}'", exg.Venue.Replace("'", "''"));
                            insertcommd.CommandText = @"INSERT INTO SECURITY( VENUECODE,VENUESCRIPCODE,SECURITYCODE ,SERIES , SECURITYNAME , ACTIVE , STATUS , CEILINGPRICE"
                            + ",FACEVALUE , SECTORCODE , SUBSECTORCODE , FIRSTSUPPORT ,SECONDSUPPORT ,FIRSTRESISTANCE , SECONDRESISTANCE , ANNOUNCEMENT , RESEARCHDESCBUYORSELL "
                            + ",REASEARCHDESCNEWSPATH , HIGH52WEEK ,LOW52WEEK , EXTSCRIPCODE3,FLOORPRICE,CLOSINGRATE,Units,TickSize,PIVOTPoint,ISIN) VALUES(@VENUECODE,@VENUESCRIPCODE,@SECURITYCODE,@SERIES,@SECURITYNAME,@ACTIVE,@STATUS,@CEILINGPRICE,@FACEVALUE,@SECTORCODE,@SUBSECTORCODE,@FIRSTSUPPORT,@SECONDSUPPORT,@FIRSTRESISTANCE,@SECONDRESISTANCE,@ANNOUNCEMENT,@RESEARCHDESCBUYORSELL,@REASEARCHDESCNEWSPATH,@HIGH52WEEK,@LOW52WEEK,@EXTSCRIPCODE3,@FLOORPRICE,@CLOSINGRATE,@Units,@TickSize,@PIVOTPoint,ISIN)";
                            insertcommd.Parameters.Add("@VENUECODE", OleDbType.VarChar, 0, "VENUECODE");
                            insertcommd.Parameters.Add("@VENUESCRIPCODE", OleDbType.VarChar, 20, "VENUESCRIPCODE");
                            insertcommd.Parameters.Add("@SECURITYCODE", OleDbType.VarChar, 20, "SECURITYCODE");
                            insertcommd.Parameters.Add("@SERIES", OleDbType.VarChar, 5, "SERIES");
                            insertcommd.Parameters.Add("@SECURITYNAME", OleDbType.VarChar, 100, "SECURITYNAME");
                            insertcommd.Parameters.Add("@ACTIVE", OleDbType.VarChar, 1, "ACTIVE");
                            insertcommd.Parameters.Add("@STATUS", OleDbType.VarChar, 3, "STATUS");
                            insertcommd.Parameters.Add("@CEILINGPRICE", OleDbType.VarChar, 25, "CEILINGPRICE");
                            insertcommd.Parameters.Add("@FACEVALUE", OleDbType.VarChar, 25, "FACEVALUE");
                            insertcommd.Parameters.Add("@SECTORCODE", OleDbType.VarChar, 50, "SECTORCODE");
                            insertcommd.Parameters.Add("@SUBSECTORCODE", OleDbType.VarChar, 50, "SUBSECTORCODE");
                            insertcommd.Parameters.Add("@FIRSTSUPPORT", OleDbType.VarChar, 5, "FIRSTSUPPORT");
                            insertcommd.Parameters.Add("@SECONDSUPPORT", OleDbType.VarChar, 5, "SECONDSUPPORT");
                            insertcommd.Parameters.Add("@FIRSTRESISTANCE", OleDbType.VarChar, 5, "FIRSTRESISTANCE");
                            insertcommd.Parameters.Add("@SECONDRESISTANCE", OleDbType.VarChar, 5, "SECONDRESISTANCE");
                            insertcommd.Parameters.Add("@ANNOUNCEMENT", OleDbType.VarChar, 50, "ANNOUNCEMENT");
                            insertcommd.Parameters.Add("@RESEARCHDESCBUYORSELL", OleDbType.VarChar, 50, "RESEARCHDESCBUYORSELL");
                            insertcommd.Parameters.Add("@REASEARCHDESCNEWSPATH", OleDbType.VarChar, 50, "REASEARCHDESCNEWSPATH");
                            insertcommd.Parameters.Add("@HIGH52WEEK", OleDbType.VarChar, 25, "52WEEKHIGH");
                            insertcommd.Parameters.Add("@LOW52WEEK", OleDbType.VarChar, 25, "52WEEKLOW");
                            insertcommd.Parameters.Add("@EXTSCRIPCODE3", OleDbType.VarChar, 50, "EXTSCRIPCODE3");
                            insertcommd.Parameters.Add("@FLOORPRICE", OleDbType.VarChar, 50, "FLOORPRICE");
                            insertcommd.Parameters.Add("@CLOSINGRATE", OleDbType.VarChar, 50, "CLOSINGRATE");
                            insertcommd.Parameters.Add("@Units", OleDbType.VarChar, 50, "Units");
                            insertcommd.Parameters.Add("@TickSize", OleDbType.VarChar, 50, "TickSize");
                            insertcommd.Parameters.Add("@PIVOTPoint", OleDbType.VarChar, 50, "PIVOTPoint");
                            insertcommd.Parameters.Add("@ISIN", OleDbType.VarChar, 50, "ISIN");
                        }

                        // As on the new-list path, a false result leaves DBUpdated false and the
                        // venue is retried on the next call.
                        exg.DBUpdated = database.bulkUpdate(strBuilderProperties.ToString(), deletecommd, insertcommd, updatecommd, exg.symbols);
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        #endregion
        #region UpdateDealerClientsTable

        /// <summary>
        /// Replaces the whole USERS table with the rows of dtDealerClient, stamping each row with
        /// DealerCode as its parent. The DELETE is queued first in the same command list as the
        /// inserts, so executeCommand receives delete-then-insert in one call and its bool is
        /// returned. An exception while building the list returns false before anything is
        /// executed.
        /// </summary>
        public bool UpdateDealerClient(DataTable dtDealerClient, string DealerCode)
        {
            try
            {
                List<OleDbCommand> strCommands = new List<OleDbCommand>();
                // Clears every user, not just this dealer's, so afterwards the table holds only
                // the clients passed in.
                OleDbCommand command = new OleDbCommand("DELETE FROM USERS");
                strCommands.Add(command);
                // One INSERT command per source row, each with its own parameters.
                foreach (DataRow rw in dtDealerClient.Rows)
                {
                    command = new OleDbCommand(@"INSERT INTO USERS(USERCODE,USERNAME,PARENTUSERCODE,CLIENTTYPE,CUSTODIANID,DECIMALSANDROUNDORTRUNCATE,BNPPCLIENTCODES,PHONENO,POASIGNED,CHECKBOUNCE)VALUES
                        (@USERCODE,@USERNAME,@PARENTUSERCODE,@CLIENTTYPE,@CUSTODIANID,@DECIMALSANDROUNDORTRUNCATE,@BNPPCLIENTCODES,@PHONENO,@POASIGNED,@CHECKBOUNCE)");
                    // USERCODE, USERNAME, CLIENTTYPE and CUSTODIANID are read directly, so these
                    // four columns must exist in dtDealerClient or building the command throws.
                    command.Parameters.AddWithValue("@USERCODE", rw["USERCODE"]);
                    command.Parameters.AddWithValue("@USERNAME", rw["USERNAME"]);
                    // The parent code comes from the argument, never from the row.
                    command.Parameters.AddWithValue("@PARENTUSERCODE", DealerCode);
                    command.Parameters.AddWithValue("@CLIENTTYPE", rw["CLIENTTYPE"]);
                    command.Parameters.AddWithValue("@CUSTODIANID", rw["CUSTODIANID"]);
                    // The optional columns go through GetVal, which substitutes an empty string
                    // when a column is absent or NULL.
                    command.Parameters.AddWithValue("@DECIMALSANDROUNDORTRUNCATE", GetVal(rw, "DECIMALSANDROUNDORTRUNCATE", dtDealerClient));
                    command.Parameters.AddWithValue("@BNPPCLIENTCODES", GetVal(rw, "BNPPCLIENTCODES", dtDealerClient));
                    command.Parameters.AddWithValue("@PHONENO", GetVal(rw, "PHONENO", dtDealerClient));
                    command.Parameters.AddWithValue("@POASIGNED", GetVal(rw, "POASIGNED", dtDealerClient));
                    command.Parameters.AddWithValue("@CHECKBOUNCE", GetVal(rw, "CHECKBOUNCE", dtDealerClient));
                    strCommands.Add(command);
                }
                // The list version of executeCommand returns a bool, passed straight back.
                return database.executeCommand(strCommands);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                // False tells the caller the replacement did not run.
                return false;
            }
        }
        /// <summary>
        /// Updates or insert a Dealer client in the local cache
        /// </summary>
        /// <param name="NewClientDtl"></param>
        /// <param name="DealerCode"></param>
        /// <returns></returns>
        public int UpdateNewDealerClient(string NewClientDtl, string DealerCode)
        {
            // Upserts one client from a semicolon-separated record:
            // usercode;username;clienttype;custodianid;decimals;bnpp codes;phone;poa;checkbounce.
            // The existing row for that user code is deleted, then a fresh row inserted under
            // DealerCode. Returns the insert's result from executeCommand, or 0 after logging an
            // error.
            try
            {
                // Example: "C1;Name;2;X;R;B;000;Y;N" splits into nine fields at indexes 0 to 8. A
                // record with fewer than nine fields throws when a missing index is read, after
                // the delete below has already run.
                string[] strSplit = NewClientDtl.Split(';');

                // The delete runs on its own call, before the insert is built, so the two are not
                // sent as one batch.
                OleDbCommand command = new OleDbCommand("DELETE * FROM USERS WHERE USERCODE=@USERCODE");
                command.Parameters.AddWithValue("@USERCODE", strSplit[0]);
                database.executeCommand(command);

                command = new OleDbCommand(@"INSERT INTO USERS(USERCODE,USERNAME,PARENTUSERCODE,CLIENTTYPE,CUSTODIANID,DECIMALSANDROUNDORTRUNCATE,BNPPCLIENTCODES,PHONENO,POASIGNED,CHECKBOUNCE)VALUES
                    (@USERCODE,@USERNAME,@PARENTUSERCODE,@CLIENTTYPE,@CUSTODIANID,@DECIMALSANDROUNDORTRUNCATE,@BNPPCLIENTCODES,@PHONENO,@POASIGNED,@CHECKBOUNCE)");
                command.Parameters.AddWithValue("@USERCODE", strSplit[0]);
                command.Parameters.AddWithValue("@USERNAME", strSplit[1]);
                command.Parameters.AddWithValue("@PARENTUSERCODE", DealerCode);
                command.Parameters.AddWithValue("@CLIENTTYPE", strSplit[2]);
                command.Parameters.AddWithValue("@CUSTODIANID", strSplit[3]);
                command.Parameters.AddWithValue("@DECIMALSANDROUNDORTRUNCATE", strSplit[4]);
                command.Parameters.AddWithValue("@BNPPCLIENTCODES", strSplit[5]);
                command.Parameters.AddWithValue("@PHONENO", strSplit[6]);
                command.Parameters.AddWithValue("@POASIGNED", strSplit[7]);
                command.Parameters.AddWithValue("@CHECKBOUNCE", strSplit[8]);

                // This executeCommand overload returns an int, which becomes the method's result.
                return database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                // 0 signals failure to the caller.
                return 0;
            }
        }

        /// <summary>
        /// Returns rw[fieldName] when the table has that column and the value is not DBNull,
        /// otherwise an empty string. Example: a dealer table without PHONENO, or a row whose
        /// PHONENO is NULL, gives "". The column check runs first, so rw is never indexed with an
        /// absent column name.
        /// </summary>
        private object GetVal(DataRow rw, string fieldName, DataTable OrdDataTable)
        {
            object val = null;
            string value = "";
            if (OrdDataTable.Columns.Contains(fieldName) && rw[fieldName] != DBNull.Value)
            {
                val = rw[fieldName];
            }
            else
                val = value;
            return val;
        }
        #endregion
        #region UserPermissionGetSet

        #region GetOrderClients


        /// <summary>
        /// Lists the clients whose parent is the requesting user, ordered by user code, as a table
        /// named RESULT; errors give code 9000.
        /// </summary>
        public ReportResponse getDealerClient(OMSMessagingAPI.Messages.Report.Request.DealerClientsRequest dealerClientsRequest)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            try
            {

                OleDbCommand command = new OleDbCommand(@"SELECT USERCODE,USERNAME,CLIENTTYPE,CUSTODIANID,DECIMALSANDROUNDORTRUNCATE,BNPPCLIENTCODES,PHONENO,POASIGNED,CHECKBOUNCE FROM USERS WHERE
                                                            PARENTUSERCODE = @PARENTCODE ORDER BY USERCODE");
                // OLE DB binds this single value by position, so the added name need not match the
                // placeholder's case.
                command.Parameters.AddWithValue("@ParentCode", dealerClientsRequest.getUserCode());
                oMSResponse.setDataset(database.getDataSet(command, "RESULT"));
                // Error code 0 marks success; the catch path sets 9000 instead.
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }

        /// <summary>
        /// Lists each distinct ordering client found in ORD among orders entered by the current
        /// EnteringUserCode.
        /// </summary>
        public ReportResponse getOrderClients()
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            try
            {
                OleDbCommand command = new OleDbCommand("SELECT DISTINCT ORDERINGUSERCODE FROM ORD Where EnteringUsercode=@EnteringUsercode");
                // EnteringUserCode comes from the shared OrderStatus, so the list follows
                // whichever user that object holds.
                command.Parameters.AddWithValue("@EnteringUsercode", orderStatus.EnteringUserCode);
                oMSResponse.setDataset(database.getDataSet(command, "RESULT"));
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }



        #endregion
        #endregion UserPermissionGetSet



        #region LocalDatabase Refresh
        /// <summary>
        /// Detects a new end-of-day cycle for Usercode by comparing the MAJORVERSION stored in
        /// EODVersion with majorVersion. On a change, or when b_DBClear is true, it deletes all
        /// ORD, ORDLOG and PORTFOLIO rows, stores the new version, resets MessageSlNo to 0, sets
        /// b_EOD and refreshes the message database. LastEodVersion receives the previously stored
        /// version so RevertEodVertion can restore it. Returns true unless an exception occurs;
        /// b_EOD and b_DBClear are never set false here.
        /// </summary>
        public bool refreshLocalDatabase(string majorVersion, string minorVersion, string Usercode, ref long LastEodVersion, ref bool b_EOD, ref bool b_DBClear)
        {
            long savedVersion = 0, newVersion = 0;
            try
            {
                List<OleDbCommand> commands;
                savedVersion = 0; newVersion = 0;
                // One EODVersion row per user code holds that user's major version.
                OleDbCommand command = new OleDbCommand("SELECT MAJORVERSION FROM EODVersion WHERE USERCODE=@USERCODE");
                command.Parameters.AddWithValue("@USERCODE", Usercode);

                // A missing row, an empty result or non-numeric text all leave savedVersion at 0,
                // which is also what TryParse writes on failure.
                long.TryParse(database.getSingleString(command), out savedVersion);
                // Zero is taken as no row yet, so a 0/0 row is inserted; the UPDATE below needs a
                // row for this user to change.
                if (savedVersion == 0)
                {
                    command = new OleDbCommand("INSERT INTO EODVersion(MAJORVERSION,MINORVERSION,USERCODE) Values(@MAJORVERSION,@MINORVERSION,@USERCODE)");
                    command.Parameters.AddWithValue("@MAJORVERSION", 0);
                    command.Parameters.AddWithValue("@MINORVERSION", 0);
                    command.Parameters.AddWithValue("@USERCODE", Usercode);
                    database.executeCommand(command);
                }

                // An unparsable majorVersion becomes 0, which differs from any non-zero stored
                // version and so clears the data.
                long.TryParse(majorVersion, out newVersion);
                // Captured before any update, so it always holds the version stored before this
                // call.
                LastEodVersion = savedVersion;
                // Example: stored 41 and incoming "42" clears the day's data; stored 42 and "42"
                // leaves it alone unless b_DBClear is true.
                if (savedVersion != newVersion || b_DBClear == true)
                {
                    // The three deletes, the version update and the sequence reset go to
                    // executeCommand as one list, in this order.
                    commands = new List<OleDbCommand>();
                    command = new OleDbCommand("DELETE FROM ORD");
                    commands.Add(command);
                    command = new OleDbCommand("DELETE FROM ORDLOG");
                    commands.Add(command);
                    command = new OleDbCommand("DELETE FROM PORTFOLIO");
                    commands.Add(command);
                    command = new OleDbCommand("UPDATE EODVersion SET MAJORVERSION=@MAJORVERSION WHERE USERCODE=@USERCODE");
                    // Stores the incoming version string as given, not the parsed number.
                    command.Parameters.AddWithValue("@MAJORVERSION", majorVersion);
                    command.Parameters.AddWithValue("@USERCODE", Usercode);
                    commands.Add(command);
                    // Message sequence numbers start again from 0 for the new cycle.
                    command = new OleDbCommand("Update MessageSlNo Set SlNo=0");
                    commands.Add(command);
                    database.executeCommand(commands);
                    b_EOD = true;
                    // The message database is refreshed only on this clearing path.
                    messages.RefreshMessageDB();
                }
                return true;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }


        /// <summary>
        /// Writes OldEODVersion back as the stored major version for Usercode, for example the
        /// LastEodVersion value captured by refreshLocalDatabase. Failures are only logged.
        /// </summary>
        public void RevertEodVertion(string Usercode, long OldEODVersion)
        {
            try
            {
                OleDbCommand command = new OleDbCommand("UPDATE EODVersion SET MAJORVERSION=@MAJORVERSION WHERE USERCODE=@USERCODE");
                command.Parameters.AddWithValue("@MAJORVERSION", OldEODVersion);
                command.Parameters.AddWithValue("@USERCODE", Usercode);
                database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        #endregion LocalDatabase Refresh

        #region Get Order Details(OrderLog)
        /// <summary>
        /// Returns one transaction's ORDLOG history ordered by LASTUPDATEDON. The IIF chains vary
        /// the output by ORDERTYPE: for '13' rows QUANTITY and PRICE come from LASTEXECQTY and
        /// LASTEXECPRICE; for '9', '10' and '11' rows QUANTITY is NULL and PRICE, remaining
        /// quantity, venue and EC error fields are empty; entering user, price condition, trigger
        /// price, channel and disclosed quantity are blanked for all four of these types. Other
        /// types show the row's own values.
        /// </summary>
        public OMSMessagingAPI.Messages.Report.Response.ReportResponse GetOrderDetails(OMSMessagingAPI.Messages.Report.Request.OrderDetailsRequest OrddetailsReq)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            try
            {

                OleDbCommand command = new OleDbCommand(@"SELECT ORDERTYPE, VENUEEXECUTIONID,
                    IIf(ORDERTYPE='13',LASTEXECQTY,IIf(ORDERTYPE In ('9','10','11'),Null,A.QUANTITY)) AS QUANTITY,
                    IIf(ORDERTYPE='13',A.LASTEXECPRICE,IIf(A.ORDERTYPE In ('9','10','11'),'',A.PRICE)) AS PRICE, 
                    IIf(A.ORDERTYPE In ('9','10','11','13'),'',A.ENTERINGUSERCODE) AS ENTERINGUSERCODE, 
                    IIf(A.ORDERTYPE In ('9','10','11','13'),'',A.PRICECONDITION) AS PRICECONDITION, 
                    IIf(A.ORDERTYPE In ('9','10','11','13'),'',A.TRIGGERPRICE) AS TRIGGERPRICE, 
                    IIf(A.ORDERTYPE In ('9','10','11','13'),'',A.CHANNEL) AS CHANNEL, A.ORDERTIME, 
                    IIf(A.ORDERTYPE In ('9','10','11'),'',A.REMAININGQTY) AS REMAININGQTY, 
                    IIf(A.ORDERTYPE In ('9','10','11'),'',A.VENUEERRORMESSAGE) AS VENUEERRORMESSAGE, 
                    IIf(A.ORDERTYPE In ('9','10','11'),'',A.VENUEERRORCODE) AS VENUEERRORCODE, 
                    IIf(ORDERTYPE In ('9','10','11','13'),'',A.DISCLOSEDQUANTITY) AS DISCLOSEDQUANTITY,
                    IIf(A.ORDERTYPE In ('9','10','11'),'',A.ECMESSAGECODE) AS ECMESSAGECODE, 
                    IIf(A.ORDERTYPE In ('9','10','11'),'',A.ECMESSAGE) AS ECMESSAGE,  
                    A.LASTUPDATEDON FROM ORDLOG AS A WHERE TRANSID=@TRANSID ORDER BY LASTUPDATEDON");

                // The transaction id comes from the request; the result table is named RESULT.
                command.Parameters.AddWithValue("@TRANSID", OrddetailsReq.getTransID());
                oMSResponse.setDataset(database.getDataSet(command, "RESULT"));
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }
        #endregion
        #region OrderBook Section


        /// <summary>
        /// Builds the order book from ORD, left-joined to USERS for the client name, starting from
        /// WHERE 1=1 so each optional filter can be appended as an AND clause. A filter is added
        /// only when its request field is non-empty or non-zero; the entering-user scope and the
        /// EXPIRY &lt;&gt; 1 exclusion are always added, and rows come newest reply time first.
        /// </summary>
        public OMSMessagingAPI.Messages.Report.Response.ReportResponse GetOrderBook(OMSMessagingAPI.Messages.Report.Request.OrderBookRequest orderBookRequest)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            try
            {
                // Columns written +0 pass through arithmetic so Jet returns them as numbers;
                // PENDINGQTY is computed as QUANTITY minus EXECQTY.
                OleDbCommand command = new OleDbCommand(@"SELECT O.TRANSID AS TRANSID,O.ORDERID AS ORDERID,U.USERCODE,U.USERNAME,O.ENTERINGUSERCODE AS ENTERINGUSERCODE,O.ORDERINGUSERCODE AS ORDERINGUSERCODE,O.PRODUCTTYPE+0 AS PRODUCTTYPE,O.PRICECONDITION+0 AS PRICECONDITION,O.SEGMENT+0 AS SEGMENT,O.VENUECODE AS VENUECODE,O.VENUESCRIPCODE AS VENUESCRIPCODE,O.SECURITYCODE AS SECURITYCODE,O.INSTRUMENTTYPE AS INSTRUMENTTYPE, O.SERIES AS SERIES,O.STRIKEPRICE AS STRIKEPRICE,O.EXPIRATIONDATE AS EXPIRATIONDATE, O.CALLPUT AS CALLPUT, O.STYLE AS STYLE,O.IOC+0 AS IOC,O.TRIGGERPRICE AS TRIGGERPRICE,O.QUANTITY AS QUANTITY,O.PRICE AS PRICE,O.BOOKEDPRICE AS BOOKEDPRICE,O.BUYORSELL+0 AS BUYORSELL,O.EXECAVGRATE AS EXECAVGRATE,O.EXECQTY AS EXECQTY,(O.QUANTITY-O.EXECQTY) AS PENDINGQTY,O.REDUCEDQTY AS REDUCEDQTY, O.STATUS+0 AS STATUS,O.ORDERREPLYTIME AS ORDERREPLYTIME,O.CURRENCYCODE AS CURRENCYCODE,O.CHANNEL+0 AS CHANNEL,O.TIFCD AS TIFCD,O.TIFDATE AS TIFDATE ,O.CUSTODIANID AS CUSTODIANID,O.LEGNO+0 AS LEGNO,O.ORDERTYPE+0 AS ORDERTYPE,O.DISCLOSEDQUANTITY AS DISCLOSEDQUANTITY,O.EXTERNALTRANSID AS EXTERNALTRANSID,O.MISC3 AS MISC3,O.MISC4 AS MISC4,O.ORDERSUBTYPE AS ORDERSUBTYPE,O.ORDERSOURCE AS ORDERSOURCE,O.PURCHASETYPE AS PURCHASETYPE,O.DEPOSITORYSETTLEMENT AS DEPOSITORYSETTLEMENT,O.DPID AS DPID,O.DPCLIENTCODE AS DPCLIENTCODE,O.ORDERINGUSERCODE2 AS ORDERINGUSERCODE2,O.ORDERINGUSERCODE3 AS ORDERINGUSERCODE3,O.FOLIONO AS FOLIONO,O.MOH AS MOH,O.PROCLIENT AS CLIENTTYPE,O.MARKETPHASE AS MARKETPHASE,O.FREQUENCY AS FREQUENCY,O.DAYSORDATES AS DAYSORDATES,O.PERIODICITY AS PERIODICITY,O.MONTHCOMBINATION AS MONTHCOMBINATION FROM ORD O LEFT OUTER JOIN USERS U ON O.ORDERINGUSERCODE=U.USERCODE WHERE 1=1");
                if (!orderBookRequest.getOrderingUserCode().Equals(""))
                {
                    // OLE DB binds parameters in the order they are added, so each AddWithValue
                    // here follows the order its placeholder is appended to the text.
                    command.CommandText += " AND O.ORDERINGUSERCODE=@ORDERINGUSERCODE";
                    command.Parameters.AddWithValue("@ORDERINGUSERCODE", orderBookRequest.getOrderingUserCode());
                }
                // Always limits the book to orders the current user entered or is the ordering
                // client of.
                command.CommandText += " AND (O.ENTERINGUSERCODE=@ENTERINGUSERCODE OR O.ORDERINGUSERCODE = @ENTERINGUSERCODE) ";
                command.Parameters.AddWithValue("@ENTERINGUSERCODE", orderStatus.EnteringUserCode);
                if (!orderBookRequest.getVenueCode().Equals(""))
                {
                    command.CommandText += " AND O.VENUECODE=@VENUECODE";
                    command.Parameters.AddWithValue("@VENUECODE", orderBookRequest.getVenueCode());
                }
                if (!orderBookRequest.getSecurityCode().Equals(""))
                {
                    command.CommandText += " AND O.SECURITYCODE=@SECURITYCODE";
                    command.Parameters.AddWithValue("@SECURITYCODE", orderBookRequest.getSecurityCode());

                }
                // Numeric filters treat 0 as not set.
                if (!orderBookRequest.getProductType().Equals(0))
                {
                    command.CommandText += " AND O.PRODUCTTYPE=@PRODUCTTYPE";
                    command.Parameters.AddWithValue("@PRODUCTTYPE", orderBookRequest.getProductType());
                }
                if (!orderBookRequest.getChannel().Equals(0))
                {
                    command.CommandText += " AND O.CHANNEL=@CHANNEL";
                    command.Parameters.AddWithValue("@CHANNEL", orderBookRequest.getChannel());
                }
                // Text filters are skipped for both null and empty values.
                if (orderBookRequest.getInstrumentType() != null && orderBookRequest.getInstrumentType() != "")
                {
                    command.CommandText += " AND O.INSTRUMENTTYPE=@INSTRUMENTTYPE ";
                    command.Parameters.AddWithValue("@INSTRUMENTTYPE", orderBookRequest.getInstrumentType());
                }
                if (orderBookRequest.getCallPut() != null && orderBookRequest.getCallPut() != "")
                {
                    command.CommandText += " AND O.CALLPUT=@CALLPUT ";
                    command.Parameters.AddWithValue("@CALLPUT", orderBookRequest.getCallPut());
                }
                if (orderBookRequest.getStyle() != null && orderBookRequest.getStyle() != "")
                {
                    command.CommandText += " AND O.STYLE=@STYLE ";
                    command.Parameters.AddWithValue("@STYLE", orderBookRequest.getStyle());
                }
                // DateTime.MinValue stands for no expiry filter.
                if (orderBookRequest.getExpirationDate() != null && orderBookRequest.getExpirationDate() != DateTime.MinValue)
                {
                    command.CommandText += " AND O.EXPIRATIONDATE=@EXPIRATIONDATE ";
                    command.Parameters.AddWithValue("@EXPIRATIONDATE", orderBookRequest.getExpirationDate());
                }
                if (!orderBookRequest.getStrikePrice().Equals(0))
                {
                    command.CommandText += " AND O.STRIKEPRICE=@STRIKEPRICE ";
                    command.Parameters.AddWithValue("@STRIKEPRICE", orderBookRequest.getStrikePrice());
                }
                if (orderBookRequest.getVenueScripCode() != null && orderBookRequest.getVenueScripCode() != "")
                {
                    command.CommandText += " AND O.VENUESCRIPCODE=@VENUESCRIPCODE ";
                    command.Parameters.AddWithValue("@VENUESCRIPCODE", orderBookRequest.getVenueScripCode());
                }
                // Status 4 selects any order with a fill, EXECQTY > 0, rather than a stored status
                // of 4.
                if (orderBookRequest.getOrderStatus().Equals(4)) //Added Qtymatched Status
                {
                    command.CommandText += " AND O.EXECQTY >0";
                }
                else if (orderBookRequest.getOrderStatus().Equals(0)) //Added All Status
                {
                    // Status 0 means every order except those stored with status 7.
                    command.CommandText += " AND (O.STATUS <> 7)";
                }
                else if (orderBookRequest.getOrderStatus().Equals(12)) //Added Query Status
                {
                    // Status 12 selects stored statuses 3 and 5 together.
                    command.CommandText += " AND (O.STATUS = 3 OR O.STATUS = 5)";
                }
                else
                {
                    // Any other requested status is matched exactly against the stored status.
                    command.CommandText += " AND O.STATUS =@STATUS";
                    command.Parameters.AddWithValue("@STATUS", orderBookRequest.getOrderStatus());
                }
                // Side 0 means both buy and sell orders.
                if (!orderBookRequest.getBuySell().Equals(0))
                {
                    command.CommandText += " AND O.BUYORSELL =@BUYORSELL";
                    command.Parameters.AddWithValue("@Buyorsell", orderBookRequest.getBuySell());
                }

                // Orders flagged EXPIRY = 1 never appear in the book.
                command.CommandText += " AND O.EXPIRY <> 1";
                command.CommandText += " ORDER BY O.OrderReplyTime DESC ";
                oMSResponse.setDataset(database.getDataSet(command, "RESULT"));
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }
        #endregion
        #region TradeBook Section

        /// <summary>
        /// Returns one row per execution from Ord_Ordlog where LASTEXECQTY &gt; 0, left-joined to
        /// USERS for the client name, with the order book's optional filters and an always-present
        /// entering-user scope, newest reply time first. Quantities are cast with CLng and TRANSID
        /// with CStr; Price is the booked price, ExecQty the quantity of that execution and
        /// TOTEXECQTY the order's cumulative executed quantity. Errors give code 9000.
        /// </summary>
        public OMSMessagingAPI.Messages.Report.Response.ReportResponse GetTradeDetails(OMSMessagingAPI.Messages.Report.Request.TradeSummaryRequest TradeSummaryRequest)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            DataSet dSet;
            DataTable dtTableCached;
            try
            {
                dtTableCached = new DataTable();
                double sumBuyVal = 0;
                double sumSellVal = 0;
                double sumBuyValNew = 0;
                double sumSellValNew = 0;

                // Log rows without a fill are dropped by the LASTEXECQTY > 0 condition at the end
                // of this text.
                OleDbCommand command = new OleDbCommand(@"SELECT Ord_Ordlog.UNITS, USERS.USERNAME, Ord_Ordlog.ORDERID,Ord_Ordlog.VENUEEXECUTIONID,
                                            Ord_Ordlog.ENTERINGUSERCODE, CStr(Ord_Ordlog.TRANSID) AS TRANSID,
                                            Ord_Ordlog.ORDERINGUSERCODE, ORD_ORDLOG.ProductType+0 AS ProductType,
                                            ORD_ORDLOG.PriceCondition+0 AS PriceCondition, ORD_ORDLOG.Segment+0 AS Segment, 
                                            Ord_Ordlog.VENUECODE AS VenueCode, Ord_Ordlog.VENUESCRIPCODE AS VenueScripCode,
                                            Ord_Ordlog.SECURITYCODE AS SecurityCode, Ord_Ordlog.INSTRUMENTTYPE AS InstrumentType, 
                                            Ord_Ordlog.SERIES AS Series, Ord_Ordlog.STRIKEPRICE AS StrikePrice,
                                            Ord_Ordlog.EXPIRATIONDATE AS ExpirationDate, Ord_Ordlog.CALLPUT AS CallPut, Ord_Ordlog.STYLE AS Style,
                                            ORD_ORDLOG.IOC+0 AS IOC, Ord_Ordlog.TRIGGERPRICE AS TriggerPrice, 
                                            CLng(ORD_ORDLOG.Quantity) AS Quantity, Ord_Ordlog.BOOKEDPRICE AS Price, 
                                            ORD_ORDLOG.BuyorSell+0 AS BuyorSell, Ord_Ordlog.EXECAVGRATE AS ExecAvgRate, 
                                            CLng(ORD_ORDLOG.LASTEXECQTY) AS ExecQty, CLng(ORD_ORDLOG.ReducedQty) AS ReducedQty, 
                                            ORD_ORDLOG.Status+0 AS Status, Ord_Ordlog.ORDERREPLYTIME AS OrderReplyTime, 
                                            Ord_Ordlog.CURRENCYCODE AS CurrencyCode, ORD_ORDLOG.Channel+0 AS Channel, 
                                            ORD_ORDLOG.LegNo+0 AS LegNo, ORD_ORDLOG.OrderType+0 AS OrderType,
                                            CLng(ORD_ORDLOG.DisclosedQuantity) AS DisclosedQuantity, ORD_ORDLOG.ExecQty AS TOTEXECQTY,
                                            Ord_Ordlog.LOTSIZE,Ord_Ordlog.PRICENUM,Ord_Ordlog.PRICEDEN,Ord_Ordlog.GENNUM,Ord_Ordlog.GENDEN
                                            FROM Ord_Ordlog LEFT JOIN USERS ON Ord_Ordlog.ORDERINGUSERCODE = USERS.USERCODE
                                            WHERE ORD_ORDLOG.LASTExecQty > 0");

                // Each filter's text and parameter are appended together, keeping the positional
                // order OLE DB relies on.
                if (!TradeSummaryRequest.getOrderingUserCode().Equals(""))
                {
                    command.CommandText += " AND ORD_ORDLOG.ORDERINGUSERCODE=@ORDERINGUSERCODE";
                    command.Parameters.AddWithValue("@ORDERINGUSERCODE", TradeSummaryRequest.getOrderingUserCode());
                }
                // The entering-user scope is always applied, whatever other filters are set.
                command.CommandText += " AND (ORD_ORDLOG.ENTERINGUSERCODE=@ENTERINGUSERCODE OR ORD_ORDLOG.ORDERINGUSERCODE = @ENTERINGUSERCODE)";
                command.Parameters.AddWithValue("@ENTERINGUSERCODE", orderStatus.EnteringUserCode);
                if (!TradeSummaryRequest.getVenueCode().Equals(""))
                {
                    command.CommandText += " AND ORD_ORDLOG.VENUECODE=@VENUECODE";
                    command.Parameters.AddWithValue("@VENUECODE", TradeSummaryRequest.getVenueCode());
                }
                if (!TradeSummaryRequest.getSecurityCode().Equals(""))
                {
                    command.CommandText += " AND ORD_ORDLOG.SECURITYCODE=@SECURITYCODE";
                    command.Parameters.AddWithValue("@SECURITYCODE", TradeSummaryRequest.getSecurityCode());

                }
                if (!TradeSummaryRequest.getProductType().Equals(0))
                {
                    command.CommandText += " AND ORD_ORDLOG.PRODUCTTYPE=@PRODUCTTYPE";
                    command.Parameters.AddWithValue("@PRODUCTTYPE", TradeSummaryRequest.getProductType());
                }
                if (TradeSummaryRequest.getInstrumentType() != null && TradeSummaryRequest.getInstrumentType() != "")
                {
                    command.CommandText += " AND ORD_ORDLOG.INSTRUMENTTYPE=@INSTRUMENTTYPE ";
                    command.Parameters.AddWithValue("@INSTRUMENTTYPE", TradeSummaryRequest.getInstrumentType());
                }
                if (TradeSummaryRequest.getCallPut() != null && TradeSummaryRequest.getCallPut() != "")
                {
                    command.CommandText += " AND ORD_ORDLOG.CALLPUT=@CALLPUT ";
                    command.Parameters.AddWithValue("@CALLPUT", TradeSummaryRequest.getCallPut());
                }
                if (TradeSummaryRequest.getStyle() != null && TradeSummaryRequest.getStyle() != "")
                {
                    command.CommandText += " AND ORD_ORDLOG.STYLE=@STYLE ";
                    command.Parameters.AddWithValue("@STYLE", TradeSummaryRequest.getStyle());
                }
                if (TradeSummaryRequest.getExpirationDate() != null && TradeSummaryRequest.getExpirationDate() != DateTime.MinValue)
                {
                    command.CommandText += " AND ORD_ORDLOG.EXPIRATIONDATE=@EXPIRATIONDATE ";
                    command.Parameters.AddWithValue("@EXPIRATIONDATE", TradeSummaryRequest.getExpirationDate());
                }
                if (!TradeSummaryRequest.getStrikePrice().Equals(0))
                {
                    command.CommandText += " AND ORD_ORDLOG.STRIKEPRICE=@STRIKEPRICE ";
                    command.Parameters.AddWithValue("@STRIKEPRICE", TradeSummaryRequest.getStrikePrice());
                }
                if (TradeSummaryRequest.getVenueScripCode() != null && TradeSummaryRequest.getVenueScripCode() != "")
                {
                    command.CommandText += " AND ORD_ORDLOG.VENUESCRIPCODE=@VENUESCRIPCODE ";
                    command.Parameters.AddWithValue("@VENUESCRIPCODE", TradeSummaryRequest.getVenueScripCode());
                }
                if (!TradeSummaryRequest.getBuySell().Equals(0))
                {
                    command.CommandText += " AND ORD_ORDLOG.BUYORSELL =@BUYORSELL";
                    command.Parameters.AddWithValue("@Buyorsell", TradeSummaryRequest.getBuySell());
                }
                if (!TradeSummaryRequest.getChannel().Equals(0))
                {
                    command.CommandText += " AND ORD_ORDLOG.CHANNEL=@CHANNEL";
                    command.Parameters.AddWithValue("@CHANNEL", TradeSummaryRequest.getChannel());
                }
                // Newest reply time first.
                command.CommandText += " ORDER BY ORD_ORDLOG.OrderReplyTime DESC";
                // The result table is named TrdSum.
                dSet = database.getDataSet(command, "TrdSum");
                oMSResponse.setDataset(dSet);
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }



        /// <summary>
        /// Returns executed orders for trade download: each ORD_SECURITY row with EXECQTY &gt; 0 is
        /// joined to its ORDLOG rows of ORDERTYPE '13', giving one output row per such log row,
        /// with its ORDERTIME as TRADEDATE and VENUEEXECUTIONID as TRADENUMBER. PROCLIENT is looked
        /// up from ORD by transaction id. Filters, the entering-user scope and ordering match
        /// GetTradeSummary.
        /// </summary>
        public OMSMessagingAPI.Messages.Report.Response.ReportResponse GetTradeSummaryForTradeDownload(OMSMessagingAPI.Messages.Report.Request.TradeSummaryRequest TradeSummaryRequest)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            DataSet dSet;
            DataTable dtTableCached;
            try
            {
                dtTableCached = new DataTable();
                double sumBuyVal = 0;
                double sumSellVal = 0;
                double sumBuyValNew = 0;
                double sumSellValNew = 0;

                // TRANSID is compared through CStr on both sides, in the join and the subquery, so
                // the columns match as text. PendingQty treats a NULL quantity or executed
                // quantity as 0: Quantity 100 with ExecQty NULL gives 100, with ExecQty 40 gives
                // 60.
                OleDbCommand command = new OleDbCommand(@"SELECT O.UNITS, O.TransID AS TransID,O.OrderID AS OrderID, 
                        O.EnteringUserCode AS EnteringUserCode, O.OrderingUserCode AS OrderingUserCode, 
                        O.ProductType+0 AS ProductType, O.PriceCondition+0 AS PriceCondition, 
                        O.Segment+0 AS Segment, O.VenueCode AS VenueCode, O.VenueScripCode AS VenueScripCode, 
                        O.SecurityCode AS SecurityCode, O.InstrumentType AS InstrumentType, O.Series AS Series,
                        O.StrikePrice AS StrikePrice, O.ExpirationDate AS ExpirationDate, O.CallPut AS CallPut,
                        O.Style AS Style, O.IOC+0 AS IOC, O.TriggerPrice AS TriggerPrice,
                        Clng(O.Quantity) AS Quantity, O.BookedPrice AS Price, O.BuyorSell+0 AS BuyorSell,
                        O.ExecAvgRate AS ExecAvgRate, clng(O.ExecQty) AS ExecQty, 
                        clng(iif(O.Quantity is null,0,O.Quantity)-iif(O.ExecQty is null,0,O.ExecQty)) AS PendingQty,
                        clng(O.ReducedQty) AS ReducedQty, O.Status+0 AS Status, O.OrderReplyTime AS OrderReplyTime,
                        O.CurrencyCode AS CurrencyCode, O.Channel+0 AS Channel, O.LegNo+0 AS LegNo, 
                        O.OrderType+0 AS OrderType, clng(O.DisclosedQuantity) AS DisclosedQuantity,
                        O.LOTSIZE AS LOTSIZE,O.PRICENUM AS PRICENUM,O.PRICEDEN AS PRICEDEN,O.GENNUM AS GENNUM,O.GENDEN AS GENDEN,
                        OL.ORDERTIME AS  TRADEDATE,
                        OL.VENUEEXECUTIONID AS  TRADENUMBER,
                        (SELECT PROCLIENT FROM ORD WHERE CStr(TRANSID)=CStr(O.TransID) ) AS PROCLIENT
                        FROM ORD_SECURITY O  INNER JOIN ORDLOG OL ON CStr(OL.TRANSID)=CStr(O.TransID)  WHERE O.EXECQTY > 0 AND OL.ORDERTYPE='13'"); //--Added ORDERTYPE Condition  to removed Duplicate entries

                if (!TradeSummaryRequest.getOrderingUserCode().Equals(""))
                {
                    command.CommandText += " AND O.ORDERINGUSERCODE=@ORDERINGUSERCODE";
                    command.Parameters.AddWithValue("@ORDERINGUSERCODE", TradeSummaryRequest.getOrderingUserCode());
                }
                // The entering-user scope is always applied.
                command.CommandText += " AND (O.ENTERINGUSERCODE=@ENTERINGUSERCODE OR O.ORDERINGUSERCODE = @ENTERINGUSERCODE)";
                command.Parameters.AddWithValue("@ENTERINGUSERCODE", orderStatus.EnteringUserCode);
                if (!TradeSummaryRequest.getVenueCode().Equals(""))
                {
                    command.CommandText += " AND O.VENUECODE=@VENUECODE";
                    command.Parameters.AddWithValue("@VENUECODE", TradeSummaryRequest.getVenueCode());
                }
                if (!TradeSummaryRequest.getSecurityCode().Equals(""))
                {
                    command.CommandText += " AND O.SECURITYCODE=@SECURITYCODE";
                    command.Parameters.AddWithValue("@SECURITYCODE", TradeSummaryRequest.getSecurityCode());

                }
                if (!TradeSummaryRequest.getProductType().Equals(0))
                {
                    command.CommandText += " AND O.PRODUCTTYPE=@PRODUCTTYPE";
                    command.Parameters.AddWithValue("@PRODUCTTYPE", TradeSummaryRequest.getProductType());
                }
                if (TradeSummaryRequest.getInstrumentType() != null && TradeSummaryRequest.getInstrumentType() != "")
                {
                    command.CommandText += " AND O.INSTRUMENTTYPE=@INSTRUMENTTYPE ";
                    command.Parameters.AddWithValue("@INSTRUMENTTYPE", TradeSummaryRequest.getInstrumentType());
                }
                if (TradeSummaryRequest.getCallPut() != null && TradeSummaryRequest.getCallPut() != "")
                {
                    command.CommandText += " AND O.CALLPUT=@CALLPUT ";
                    command.Parameters.AddWithValue("@CALLPUT", TradeSummaryRequest.getCallPut());
                }
                if (TradeSummaryRequest.getStyle() != null && TradeSummaryRequest.getStyle() != "")
                {
                    command.CommandText += " AND O.STYLE=@STYLE ";
                    command.Parameters.AddWithValue("@STYLE", TradeSummaryRequest.getStyle());
                }
                if (TradeSummaryRequest.getExpirationDate() != null && TradeSummaryRequest.getExpirationDate() != DateTime.MinValue)
                {
                    command.CommandText += " AND O.EXPIRATIONDATE=@EXPIRATIONDATE ";
                    command.Parameters.AddWithValue("@EXPIRATIONDATE", TradeSummaryRequest.getExpirationDate());
                }
                if (!TradeSummaryRequest.getStrikePrice().Equals(0))
                {
                    command.CommandText += " AND O.STRIKEPRICE=@STRIKEPRICE ";
                    command.Parameters.AddWithValue("@STRIKEPRICE", TradeSummaryRequest.getStrikePrice());
                }
                if (TradeSummaryRequest.getVenueScripCode() != null && TradeSummaryRequest.getVenueScripCode() != "")
                {
                    command.CommandText += " AND O.VENUESCRIPCODE=@VENUESCRIPCODE ";
                    command.Parameters.AddWithValue("@VENUESCRIPCODE", TradeSummaryRequest.getVenueScripCode());
                }
                if (!TradeSummaryRequest.getBuySell().Equals(0))
                {
                    command.CommandText += " AND O.BUYORSELL =@BUYORSELL";
                    command.Parameters.AddWithValue("@Buyorsell", TradeSummaryRequest.getBuySell());
                }
                if (!TradeSummaryRequest.getChannel().Equals(0))
                {
                    command.CommandText += " AND O.CHANNEL=@CHANNEL";
                    command.Parameters.AddWithValue("@CHANNEL", TradeSummaryRequest.getChannel());
                }
                // Newest reply time first; the table is named TrdSum.
                command.CommandText += " ORDER BY O.OrderReplyTime DESC";
                dSet = database.getDataSet(command, "TrdSum");
                oMSResponse.setDataset(dSet);
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }
        #endregion
        #region DayTrade Section

        /// <summary>
        /// Returns order-level rows from ORD_SECURITY with EXECQTY &gt; 0, left-joined to USERS for
        /// client name and phone, filtered like the order book and always scoped to the current
        /// entering user, newest reply time first. ExecQty here is the order's cumulative executed
        /// quantity, and PendingQty counts NULL quantities as 0.
        /// </summary>
        public OMSMessagingAPI.Messages.Report.Response.ReportResponse GetTradeSummary(OMSMessagingAPI.Messages.Report.Request.TradeSummaryRequest TradeSummaryRequest)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            DataSet dSet;
            DataTable dtTableCached;
            try
            {
                dtTableCached = new DataTable();
                double sumBuyVal = 0;
                double sumSellVal = 0;
                double sumBuyValNew = 0;
                double sumSellValNew = 0;

                // Each output row is a whole order with at least one fill, not a single execution.
                OleDbCommand command = new OleDbCommand(@"SELECT O.UNITS, O.TransID AS TransID,U.USERCODE,U.USERNAME,U.PHONENO, O.OrderID AS OrderID, 
                        O.EnteringUserCode AS EnteringUserCode, O.OrderingUserCode AS OrderingUserCode, 
                        O.ProductType+0 AS ProductType, O.PriceCondition+0 AS PriceCondition, 
                        O.Segment+0 AS Segment, O.VenueCode AS VenueCode, O.VenueScripCode AS VenueScripCode, 
                        O.SecurityCode AS SecurityCode, O.InstrumentType AS InstrumentType, O.Series AS Series,
                        O.StrikePrice AS StrikePrice, O.ExpirationDate AS ExpirationDate, O.CallPut AS CallPut,
                        O.Style AS Style, O.IOC+0 AS IOC, O.TriggerPrice AS TriggerPrice,
                        Clng(O.Quantity) AS Quantity, O.BookedPrice AS Price, O.BuyorSell+0 AS BuyorSell,
                        O.ExecAvgRate AS ExecAvgRate, clng(O.ExecQty) AS ExecQty, 
                        clng(iif(O.Quantity is null,0,O.Quantity)-iif(O.ExecQty is null,0,O.ExecQty)) AS PendingQty,
                        clng(O.ReducedQty) AS ReducedQty, O.Status+0 AS Status, O.OrderReplyTime AS OrderReplyTime,
                        O.CurrencyCode AS CurrencyCode, O.Channel+0 AS Channel, O.LegNo+0 AS LegNo, 
                        O.OrderType+0 AS OrderType, clng(O.DisclosedQuantity) AS DisclosedQuantity,
                        O.LOTSIZE AS LOTSIZE,O.PRICENUM AS PRICENUM,O.PRICEDEN AS PRICEDEN,O.GENNUM AS GENNUM,O.GENDEN AS GENDEN
                        FROM ORD_SECURITY O LEFT JOIN USERS U ON O.ORDERINGUSERCODE=U.USERCODE WHERE O.EXECQTY > 0");

                if (!TradeSummaryRequest.getOrderingUserCode().Equals(""))
                {
                    command.CommandText += " AND O.ORDERINGUSERCODE=@ORDERINGUSERCODE";
                    command.Parameters.AddWithValue("@ORDERINGUSERCODE", TradeSummaryRequest.getOrderingUserCode());
                }
                // The entering-user scope is always applied.
                command.CommandText += " AND (O.ENTERINGUSERCODE=@ENTERINGUSERCODE OR O.ORDERINGUSERCODE = @ENTERINGUSERCODE)";
                command.Parameters.AddWithValue("@ENTERINGUSERCODE", orderStatus.EnteringUserCode);
                if (!TradeSummaryRequest.getVenueCode().Equals(""))
                {
                    command.CommandText += " AND O.VENUECODE=@VENUECODE";
                    command.Parameters.AddWithValue("@VENUECODE", TradeSummaryRequest.getVenueCode());
                }
                if (!TradeSummaryRequest.getSecurityCode().Equals(""))
                {
                    command.CommandText += " AND O.SECURITYCODE=@SECURITYCODE";
                    command.Parameters.AddWithValue("@SECURITYCODE", TradeSummaryRequest.getSecurityCode());

                }
                if (!TradeSummaryRequest.getProductType().Equals(0))
                {
                    command.CommandText += " AND O.PRODUCTTYPE=@PRODUCTTYPE";
                    command.Parameters.AddWithValue("@PRODUCTTYPE", TradeSummaryRequest.getProductType());
                }
                if (TradeSummaryRequest.getInstrumentType() != null && TradeSummaryRequest.getInstrumentType() != "")
                {
                    command.CommandText += " AND O.INSTRUMENTTYPE=@INSTRUMENTTYPE ";
                    command.Parameters.AddWithValue("@INSTRUMENTTYPE", TradeSummaryRequest.getInstrumentType());
                }
                if (TradeSummaryRequest.getCallPut() != null && TradeSummaryRequest.getCallPut() != "")
                {
                    command.CommandText += " AND O.CALLPUT=@CALLPUT ";
                    command.Parameters.AddWithValue("@CALLPUT", TradeSummaryRequest.getCallPut());
                }
                if (TradeSummaryRequest.getStyle() != null && TradeSummaryRequest.getStyle() != "")
                {
                    command.CommandText += " AND O.STYLE=@STYLE ";
                    command.Parameters.AddWithValue("@STYLE", TradeSummaryRequest.getStyle());
                }
                if (TradeSummaryRequest.getExpirationDate() != null && TradeSummaryRequest.getExpirationDate() != DateTime.MinValue)
                {
                    command.CommandText += " AND O.EXPIRATIONDATE=@EXPIRATIONDATE ";
                    command.Parameters.AddWithValue("@EXPIRATIONDATE", TradeSummaryRequest.getExpirationDate());
                }
                if (!TradeSummaryRequest.getStrikePrice().Equals(0))
                {
                    command.CommandText += " AND O.STRIKEPRICE=@STRIKEPRICE ";
                    command.Parameters.AddWithValue("@STRIKEPRICE", TradeSummaryRequest.getStrikePrice());
                }
                if (TradeSummaryRequest.getVenueScripCode() != null && TradeSummaryRequest.getVenueScripCode() != "")
                {
                    command.CommandText += " AND O.VENUESCRIPCODE=@VENUESCRIPCODE ";
                    command.Parameters.AddWithValue("@VENUESCRIPCODE", TradeSummaryRequest.getVenueScripCode());
                }
                if (!TradeSummaryRequest.getBuySell().Equals(0))
                {
                    command.CommandText += " AND O.BUYORSELL =@BUYORSELL";
                    command.Parameters.AddWithValue("@Buyorsell", TradeSummaryRequest.getBuySell());
                }
                if (!TradeSummaryRequest.getChannel().Equals(0))
                {
                    command.CommandText += " AND O.CHANNEL=@CHANNEL";
                    command.Parameters.AddWithValue("@CHANNEL", TradeSummaryRequest.getChannel());
                }
                command.CommandText += " ORDER BY O.OrderReplyTime DESC";
                dSet = database.getDataSet(command, "TrdSum");
                oMSResponse.setDataset(dSet);
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }
        #endregion

        #region Position Section
        /// <summary>
        /// Builds intraday positions per client, product, venue, scrip, strike and price-scaling
        /// fields from a UNION ALL of two sources: ORD executions summed into bought, sold and
        /// pending quantities and values, and PORTFOLIO rows carrying converted and received
        /// quantities, values and closing rate. The union is summed again per group and joined to
        /// USERS for the name. Returns an INTRADAY table, or error code 9000.
        /// </summary>
        public OMSMessagingAPI.Messages.Report.Response.ReportResponse GetIntraDayPosition(OMSMessagingAPI.Messages.Report.Request.UserPositionRequest userPosRequest)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            StringBuilder strBuilder = new StringBuilder();
            // This command is not executed; it only gathers the unprefixed filter text for the
            // PORTFOLIO branch, which is spliced into ord_command near the end.
            OleDbCommand command = new OleDbCommand();
            try
            {
                // Per ORD group, BUYVAL sums EXECAVGRATE × EXECQTY × lot × PRICENUM/PRICEDEN ×
                // GENNUM/GENDEN over buy rows (BUYORSELL 1), with any zero factor replaced by 1,
                // and SELLVAL does the same for side 2. Example: rate 10, quantity 5, LOTSIZE 100,
                // PRICENUM 1, PRICEDEN 100 and GEN fields 0 give 10 × 5 × 100 × 0.01 × 1 = 50.
                OleDbCommand ord_command = new OleDbCommand(@"SELECT I.ORDERINGUSERCODE, I.STRIKEPRICE, I.PRODUCTTYPE, I.VENUESCRIPCODE,I.UNITS ,I.LOTSIZE, I.PRICENUM,I.PRICEDEN,I.GENNUM,I.GENDEN, I.VenueCode, SUM(I.BOUGHTQTY) AS BOUGHTQTY, SUM(I.SOLDQTY) AS SOLDQTY, SUM(I.PENDINGBOUGHTQTY) AS PENDINGBOUGHTQTY, SUM(I.PENDINGSOLDQTY) AS PENDINGSOLDQTY, SUM(I.BUYVAL* (IIf(I.LOTSIZE=0,I.UNITS,1))) AS BUYVALNEW, SUM(I.SELLVAL* (IIf(I.LOTSIZE=0,I.UNITS,1))) AS SELLVALNEW, SUM(I.BookedPandL* (IIf(I.LOTSIZE=0,I.UNITS,1))) AS BookedPandL, SUM(I.CONVERTEDBUYQTY) AS CONVERTEDBUYQTY,  SUM(I.CONVERTEDBUYVAL) AS CONVERTEDBUYVAL , SUM(I.CONVERTEDSELLQTY) AS CONVERTEDSELLQTY, SUM(I.CONVERTEDSELLVAL) AS CONVERTEDSELLVAL, SUM(I.RECEIVEDBUYQTY) AS RECEIVEDBUYQTY, SUM(I.RECEIVEDBUYVAL) AS RECEIVEDBUYVAL, SUM(I.RECEIVEDSELLQTY) AS RECEIVEDSELLQTY, SUM(I.RECEIVEDSELLVAL) AS RECEIVEDSELLVAL, max(I.CLOSINGRATE)AS LastTradePrice ,U.USERNAME FROM((SELECT ORDERINGUSERCODE, PRODUCTTYPE,VenueCode, STRIKEPRICE,UNITS, LOTSIZE,PRICENUM,PRICEDEN,GENNUM,GENDEN, VENUESCRIPCODE,BOUGHTQTY,SOLDQTY,PENDINGBOUGHTQTY, PENDINGSOLDQTY, BUYVAL, SELLVAL, IIf(BOUGHTQTY>SOLDQTY,SOLDQTY,BOUGHTQTY)*((SELLVAL/IIf(SOLDQTY=0,1,SOLDQTY))-(BUYVAL/IIf(BOUGHTQTY=0,1,BOUGHTQTY))) AS BookedPandL, 0 AS CONVERTEDBUYQTY, 0 AS CONVERTEDBUYVAL,0 AS CONVERTEDSELLQTY,0 AS CONVERTEDSELLVAL ,0 AS RECEIVEDBUYQTY, 0 AS RECEIVEDBUYVAL,0 AS RECEIVEDSELLQTY, 0 AS RECEIVEDSELLVAL,0 AS CLOSINGRATE FROM (SELECT ORD.ORDERINGUSERCODE,ORD.PRODUCTTYPE AS PRODUCTTYPE, ORD.VENUECODE AS VENUECODE,ORD.STRIKEPRICE,ORD.UNITS, ORD.LOTSIZE,ORD.PRICENUM,ORD.PRICEDEN,ORD.GENNUM,ORD.GENDEN,ORD.VENUESCRIPCODE AS VENUESCRIPCODE, Sum(IIf(ORD.BUYORSELL=1,ORD.EXECQTY,0)) AS BOUGHTQTY ,Sum(IIf(ORD.BUYORSELL=2, ORD.EXECQTY,0)) AS SOLDQTY,Sum(IIf(ORD.BUYORSELL=1,ORD.QUANTITY-ORD.EXECQTY,0)) AS PENDINGBOUGHTQTY ,Sum(IIf(ORD.BUYORSELL=2,ORD.QUANTITY-ORD.EXECQTY,0))AS PENDINGSOLDQTY,
                Sum(IIf(ORD.BUYORSELL=1,(ORD.EXECAVGRATE)*(ORD.EXECQTY)*(IIf(ORD.LOTSIZE=0,1,ORD.LOTSIZE))*(IIF(ORD.PRICENUM=0,1,ORD.PRICENUM)/IIF(ORD.PRICEDEN=0,1,ORD.PRICEDEN))*(IIF(ORD.GENNUM=0,1,ORD.GENNUM)/IIF(ORD.GENDEN=0,1,ORD.GENDEN)),0))AS BUYVAL , 
                Sum(IIf(ORD.BUYORSELL=2,(ORD.EXECAVGRATE)*(ORD.EXECQTY)*(IIf(ORD.LOTSIZE=0,1,ORD.LOTSIZE))*(IIF(ORD.PRICENUM=0,1,ORD.PRICENUM)/IIF(ORD.PRICEDEN=0,1,ORD.PRICEDEN))* (IIF(ORD.GENNUM=0,1,ORD.GENNUM)/IIF(ORD.GENDEN=0,1,ORD.GENDEN)),0))AS SELLVAL  FROM ORD WHERE 1=1 ");

                // Each filter goes to both commands, the ORD. form into ord_command and the
                // unprefixed form into command, so both branches of the union see the same
                // restriction.
                if (!userPosRequest.getUserCode().Equals(string.Empty))
                {
                    ord_command.CommandText += " AND ORD.ORDERINGUSERCODE=p_ORDERINGUSERCODE ";
                    ord_command.Parameters.AddWithValue("p_ORDERINGUSERCODE", userPosRequest.getUserCode());
                    command.CommandText += " AND ORDERINGUSERCODE=p_ORDERINGUSERCODE ";
                    command.Parameters.AddWithValue("p_ORDERINGUSERCODE", userPosRequest.getUserCode());
                }
                // Venue filtering likewise applies to both branches.
                if (userPosRequest.getVenueCode() != "")
                {
                    ord_command.CommandText += " AND ORD.VENUECODE=@P_VENUE ";
                    ord_command.Parameters.AddWithValue("@P_VENUE", userPosRequest.getVenueCode());
                    command.CommandText += " AND VENUECODE=@P_VENUE ";
                    command.Parameters.AddWithValue("@P_VENUE", userPosRequest.getVenueCode());
                }
                if (userPosRequest.getSecurityCode() != "")
                {
                    ord_command.CommandText += " AND ORD.SECURITYCODE=@SECURITYCODE ";
                    ord_command.Parameters.AddWithValue("@SECURITYCODE", userPosRequest.getSecurityCode());
                    command.CommandText += " AND SECURITYCODE=@SECURITYCODE ";
                    command.Parameters.AddWithValue("@SECURITYCODE", userPosRequest.getSecurityCode());

                }
                if (userPosRequest.getInstrumentType() != null && userPosRequest.getInstrumentType() != "")
                {
                    ord_command.CommandText += " AND ORD.INSTRUMENTTYPE=@INSTRUMENTTYPE ";
                    ord_command.Parameters.AddWithValue("@INSTRUMENTTYPE", userPosRequest.getInstrumentType());
                    command.CommandText += " AND INSTRUMENTTYPE=@INSTRUMENTTYPE ";
                    command.Parameters.AddWithValue("@INSTRUMENTTYPE", userPosRequest.getInstrumentType());
                }
                if (userPosRequest.getCallPut() != null && userPosRequest.getCallPut() != "")
                {
                    ord_command.CommandText += " AND ORD.CALLPUT=@CALLPUT ";
                    ord_command.Parameters.AddWithValue("@CALLPUT", userPosRequest.getCallPut());
                    command.CommandText += " AND CALLPUT=@CALLPUT ";
                    command.Parameters.AddWithValue("@CALLPUT", userPosRequest.getCallPut());
                }
                if (userPosRequest.getStyle() != null && userPosRequest.getStyle() != "")
                {
                    ord_command.CommandText += " AND ORD.STYLE=@STYLE ";
                    ord_command.Parameters.AddWithValue("@STYLE", userPosRequest.getStyle());
                    command.CommandText += " AND STYLE=@STYLE ";
                    command.Parameters.AddWithValue("@STYLE", userPosRequest.getStyle());
                }
                if (userPosRequest.getExpirationDate() != null && userPosRequest.getExpirationDate() != DateTime.MinValue)
                {
                    ord_command.CommandText += " AND ORD.EXPIRATIONDATE=@EXPIRATIONDATE ";
                    ord_command.Parameters.AddWithValue("@EXPIRATIONDATE", userPosRequest.getExpirationDate());
                    command.CommandText += " AND EXPIRATIONDATE=@EXPIRATIONDATE ";
                    command.Parameters.AddWithValue("@EXPIRATIONDATE", userPosRequest.getExpirationDate());
                }
                if (!userPosRequest.getStrikePrice().Equals(0))
                {
                    ord_command.CommandText += " AND ORD.STRIKEPRICE=@STRIKEPRICE ";
                    ord_command.Parameters.AddWithValue("@STRIKEPRICE", userPosRequest.getStrikePrice());
                    command.CommandText += " AND STRIKEPRICE=@STRIKEPRICE ";
                    command.Parameters.AddWithValue("@STRIKEPRICE", userPosRequest.getStrikePrice());
                }
                if (userPosRequest.getVenueScripCode() != null && userPosRequest.getVenueScripCode() != "")
                {
                    ord_command.CommandText += " AND ORD.VENUESCRIPCODE=@VENUESCRIPCODE ";
                    ord_command.Parameters.AddWithValue("@VENUESCRIPCODE", userPosRequest.getVenueScripCode());
                    command.CommandText += " AND VENUESCRIPCODE=@VENUESCRIPCODE ";
                    command.Parameters.AddWithValue("@VENUESCRIPCODE", userPosRequest.getVenueScripCode());
                }
                // Product type is filtered only when positive, so 0 means all products.
                if (userPosRequest.getProductType() > 0)
                {
                    ord_command.CommandText += " AND ORD.PRODUCTTYPE=@PRODUCTTYPE ";
                    ord_command.Parameters.AddWithValue("@PRODUCTTYPE", userPosRequest.getProductType());
                    command.CommandText += " AND PRODUCTTYPE=@PRODUCTTYPE ";
                    command.Parameters.AddWithValue("@PRODUCTTYPE", userPosRequest.getProductType());
                }
                // The entering-user scope here uses Trading.MdiTrading.loginID rather than
                // orderStatus.EnteringUserCode, and is applied to both branches.
                ord_command.CommandText += " AND (ORD.ENTERINGUSERCODE=@ENTERINGUSERCODE OR ORD.ORDERINGUSERCODE = @ENTERINGUSERCODE)";
                ord_command.Parameters.AddWithValue("@ENTERINGUSERCODE", Trading.MdiTrading.loginID);
                command.CommandText += " AND (ENTERINGUSERCODE=@ENTERINGUSERCODE OR ORDERINGUSERCODE = @ENTERINGUSERCODE)";
                command.Parameters.AddWithValue("@ENTERINGUSERCODE", Trading.MdiTrading.loginID);
                if (userPosRequest.getTypeFilter() == "I")
                {
                    ord_command.CommandText += " AND ORD.EXPIRY <> 1";
                }
                // Misc1 E limits the ORD branch to SEGMENT 2; PORTFOLIO rows are again unaffected.
                if (((OMSMessagingAPI.Messages.OMSDTO)userPosRequest).getMisc1() == "E")
                {
                    ord_command.CommandText += " AND ORD.SEGMENT = 2";
                }
                // Closes the ORD branch with EXECQTY <> 0 and its GROUP BY, then adds the
                // PORTFOLIO branch, which gives zeros for traded fields. BookedPandL is
                // min(bought, sold) × (sell average − buy average): bought 10 for 1000 and sold 6
                // for 660 give 6 × (110 − 100) = 60. The outer sums multiply BUYVAL, SELLVAL and
                // BookedPandL by UNITS only where LOTSIZE is 0, and LastTradePrice is the largest
                // closing rate, which only PORTFOLIO rows supply since ORD rows give 0.
                ord_command.CommandText += @"AND EXECQTY<>0 GROUP BY ORD.ORDERINGUSERCODE,ORD.PRODUCTTYPE, ORD.VENUECODE, ORD.VENUESCRIPCODE, ORD.STRIKEPRICE,ORD.UNITS,ORD.LOTSIZE,ORD.PRICENUM,ORD.PRICEDEN,ORD.GENNUM,ORD.GENDEN
                           )UNION  ALL SELECT  ORDERINGUSERCODE,PRODUCTTYPE,VenueCode,STRIKEPRICE,UNITS,LOTSIZE,PRICENUM,PRICEDEN,GENNUM,GENDEN,VENUESCRIPCODE,
                           0 AS BOUGHTQTY, 0 AS SOLDQTY, 0 AS PENDINGBOUGHTQTY,0 AS PENDINGSOLDQTY, 0 AS BUYVAL, 0 AS  SELLVAL, 0 AS BookedPandL, 
                           CONVERTEDBUYQTY,CONVERTEDBUYVAL,CONVERTEDSELLQTY, CONVERTEDSELLVAL,RECEIVEDBUYQTY,RECEIVEDBUYVAL,RECEIVEDSELLQTY ,RECEIVEDSELLVAL,CLOSINGRATE
                           FROM PORTFOLIO WHERE 1=1 " + command.CommandText + @" ) AS I 
                           LEFT JOIN USERS AS U ON (I.ORDERINGUSERCODE=U.USERCODE)) GROUP BY I.ORDERINGUSERCODE, I.PRODUCTTYPE, I.VENUESCRIPCODE, I.VENUECODE,I.STRIKEPRICE, I.UNITS,I.LOTSIZE,I.PRICENUM,I.PRICEDEN,I.GENNUM,I.GENDEN, U.USERNAME;
                              ";

                // Run as plain text; the result table is named INTRADAY.
                ord_command.CommandType = CommandType.Text;
                oMSResponse.setDataset(database.getDataSet(ord_command, "INTRADAY"));
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }
        /// <summary>
        /// Returns one row per ordering client with total buy and sell values, TOTALVAL (buy plus
        /// sell), NETVAL (sell minus buy), mark-to-market and booked P&amp;L, from ORD rows with
        /// EXECQTY &lt;&gt; 0 and EXPIRY &lt;&gt; 1. A non-empty OrderingUserCode narrows it to one
        /// client, and MTMType with MTM filters clients by their summed MTM. Returns an INTRADAYALL
        /// table, or error code 9000.
        /// </summary>
        public OMSMessagingAPI.Messages.Report.Response.ReportResponse GetAllIntraDayPosition(string OrderingUserCode, string MTMType, double MTM)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            try
            {
                // ORD is grouped per client, product, venue, scrip, strike, units and custodian,
                // with UNITS 0 taken as 1. MTM is 0 for a flat group, else (SELLVAL − BUYVAL) −
                // (SOLDQTY − BOUGHTQTY) × CLOSINGRATE: bought 10 for 1000, sold 6 for 660 and
                // close 105 give −340 + 420 = 80. BookedPandL is min(bought, sold) × (sell average
                // − buy average) × UNITS, and BUYVAL and SELLVAL are scaled by UNITS too.
                OleDbCommand command = new OleDbCommand(@"SELECT INTRADAY.ORDERINGUSERCODE,SUM(INTRADAY.BUYVAL) AS BUYVAL,SUM(INTRADAY.SELLVAL) AS SELLVAL,SUM(INTRADAY.BUYVAL)+SUM(INTRADAY.SELLVAL) AS TOTALVAL,SUM(INTRADAY.SELLVAL)-SUM(INTRADAY.BUYVAL) AS NETVAL,SUM(INTRADAY.MTM) AS MTM, SUM(INTRADAY.BookedPandL) AS BookedPandL FROM (SELECT BOOKEDPL.ORDERINGUSERCODE,BOOKEDPL.VenueCode AS VenueCode,(BOOKEDPL.BUYVAL*BOOKEDPL.UNITS) as BUYVAL,(BOOKEDPL.SELLVAL*BOOKEDPL.UNITS) as SELLVAL,IIF(BOOKEDPL.BOUGHTQTY=BOOKEDPL.SOLDQTY,0,(BOOKEDPL.SELLVAL-BOOKEDPL.BUYVAL)-((BOOKEDPL.SOLDQTY-BOOKEDPL.BOUGHTQTY)*BOOKEDPL.CLOSINGRATE)) as MTM, IIF(BOOKEDPL.BOUGHTQTY>BOOKEDPL.SOLDQTY,BOOKEDPL.SOLDQTY,BOOKEDPL.BOUGHTQTY)* ((BOOKEDPL.SELLVAL/IIF(BOOKEDPL.SOLDQTY=0,1,BOOKEDPL.SOLDQTY))- (BOOKEDPL.BUYVAL/IIF(BOOKEDPL.BOUGHTQTY=0,1,BOOKEDPL.BOUGHTQTY)))* BOOKEDPL.UNITS As BookedPandL,BOOKEDPL.CLOSINGRATE as LastTradePrice,U.USERNAME As USERNAME  From (SELECT  ORD.ORDERINGUSERCODE,U.USERCODE,U.USERNAME,ORD.STRIKEPRICE,ORD.PRODUCTTYPE AS PRODUCTTYPE, ORD.VENUECODE AS VENUECODE,ORD.VENUESCRIPCODE AS VENUESCRIPCODE,IIf(ORD.UNITS=0,1,ORD.UNITS)AS UNITS, Sum(IIf(ORD.BUYORSELL=1,ORD.EXECQTY,0)) AS BOUGHTQTY, Sum(IIf(ORD.BUYORSELL=2,ORD.EXECQTY,0)) AS SOLDQTY, Sum(IIf(ORD.BUYORSELL=1,(ORD.EXECAVGRATE)*(ORD.EXECQTY)*(IIf(MAX(ORD.LOTSIZE)=0,1,MAX(ORD.LOTSIZE)))*(IIF(MAX(ORD.PRICENUM)=0,1,MAX(ORD.PRICENUM))/IIF(MAX(ORD.PRICEDEN)=0,1,MAX(ORD.PRICEDEN)))*(IIF(MAX(ORD.GENNUM)=0,1,MAX(ORD.GENNUM))/IIF(MAX(ORD.GENDEN)=0,1,MAX(ORD.GENDEN))),0)) AS BUYVAL, Sum(IIf(ORD.BUYORSELL=2,(ORD.EXECAVGRATE)*(ORD.EXECQTY)*(IIf(MAX(ORD.LOTSIZE)=0,1,MAX(ORD.LOTSIZE)))*(IIF(MAX(ORD.PRICENUM)=0,1,MAX(ORD.PRICENUM))/IIF(MAX(ORD.PRICEDEN)=0,1,MAX(ORD.PRICEDEN)))*(IIF(MAX(ORD.GENNUM)=0,1,MAX(ORD.GENNUM))/IIF(MAX(ORD.GENDEN)=0,1,MAX(ORD.GENDEN))),0)) AS SELLVAL, ORD.CUSTODIANID AS CUSTODIANID,max(ORD.CLOSINGRATE) as CLOSINGRATE FROM ORD LEFT OUTER JOIN USERS U ON ORD.ORDERINGUSERCODE=U.USERCODE WHERE 1=1 AND EXECQTY<>0 AND EXPIRY <> 1 GROUP BY ORD.ORDERINGUSERCODE,ORD.PRODUCTTYPE, ORD.VENUECODE, ORD.VENUESCRIPCODE,ORD.STRIKEPRICE,ORD.UNITS,ORD.CUSTODIANID,U.USERCODE,U.USERNAME) BOOKEDPL) AS INTRADAY WHERE 1=1 ");

                // An empty code keeps every client.
                if (!OrderingUserCode.Equals(string.Empty))
                {
                    command.CommandText += " AND INTRADAY.ORDERINGUSERCODE=@ORDERINGUSERCODE ";
                    command.Parameters.AddWithValue("@ORDERINGUSERCODE", OrderingUserCode);
                }
                // Grouping per client must come before the optional HAVING clause.
                command.CommandText += " GROUP BY INTRADAY.ORDERINGUSERCODE ";
                if (!MTM.Equals(string.Empty))
                {
                    if (MTMType.Equals("L"))
                    {
                        // L selects losses: MTM is negated, so MTM 500 keeps clients whose summed
                        // MTM is below −500.
                        MTM = -1 * MTM;
                        command.CommandText += " HAVING SUM(INTRADAY.MTM) < @MTM ";
                    }
                    else if (MTMType.Equals("P"))
                    {
                        // P keeps clients whose summed MTM is above MTM, for example above 500.
                        command.CommandText += " HAVING SUM(INTRADAY.MTM) > @MTM ";
                    }
                    // The threshold, negated on the L path, is bound after the HAVING text is in
                    // place.
                    command.Parameters.AddWithValue("@MTM", MTM);
                }
                command.CommandType = CommandType.Text;
                // The result table is named INTRADAYALL.
                oMSResponse.setDataset(database.getDataSet(command, "INTRADAYALL"));
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }
        #endregion

        #region SymbolList
        /// <summary>
        /// Read SymbolList from CSV File
        /// </summary>
        public void ReadnewSymbolList()
        {
            // For each venue flagged ReadToDatabase, reads only the first line of
            // symbol_list_<venue>_1.csv, takes the file version and trade-to-trade codes from it
            // and stores them in FILEVERSION; SECURITY rows are not touched here. DBUpdated
            // reflects the update's result, and each venue has its own try, so one bad file is
            // logged and marked DBUpdated false without stopping the others.
            List<OleDbCommand> strCommandSecurity;
            try
            {
                strCommandSecurity = new List<OleDbCommand>();
                foreach (ExchangeSymbolList exchangeSymbols in symbollist.Values)
                {
                    try
                    {
                        if (exchangeSymbols.ReadToDatabase)
                        {
                            flipBoost.FBLogging.Logger.WriteLog(exchangeSymbols.Venue + " : Symbol List Updation Started");
                            // The list is reused across venues, so it is emptied first and then
                            // holds only this venue's update.
                            strCommandSecurity.Clear();
                            StreamReader sr = new StreamReader(symbolListFolder + @"\symbol_list_" + exchangeSymbols.Venue + "_1.csv");
                            // The header is pipe-separated: field 1 is major.minor and an optional
                            // field 2 the '~'-joined trade-to-trade codes. Example:
                            // "H|3.7|AAA~BBB" gives major 3, minor 7 and the list AAA, BBB. A
                            // field 1 without a dot makes the index 1 read below throw, which the
                            // inner catch handles.
                            string[] strSyminfo = sr.ReadLine().Split('|');
                            string[] strversion = strSyminfo[1].Split('.');
                            exchangeSymbols.MajorFileVersion = strversion[0];
                            exchangeSymbols.MinorFileVersion = strversion[1];
                            // Without a third field the in-memory TradetoTrade list is kept, while
                            // FILEVERSION is given an empty string.
                            if (strSyminfo.Length > 2)
                                exchangeSymbols.TradetoTrade = new List<string>(strSyminfo[2].Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries));
                            // Only the header line is used; the rest of the file is not read here.
                            sr.Close();
                            // Also stores the raw trade-to-trade text, from which
                            // LoadSecurityFromDataBase rebuilds the list later.
                            OleDbCommand updatecommd = new OleDbCommand("update fileversion set Majorversion=@majorversion,minorversion=@minorversion,TradeToTrade=@TradeToTrade  where venue=@venue");
                            updatecommd.Parameters.AddWithValue("@majorversion", exchangeSymbols.MajorFileVersion);
                            updatecommd.Parameters.AddWithValue("@minorversion", exchangeSymbols.MinorFileVersion);
                            updatecommd.Parameters.AddWithValue("@TradeToTrade", (strSyminfo.Length > 2 ? strSyminfo[2] : ""));
                            updatecommd.Parameters.AddWithValue("@venue", exchangeSymbols.Venue);
                            strCommandSecurity.Add(updatecommd);
                            // The list overload of executeCommand returns a bool, which becomes
                            // DBUpdated for the venue.
                            exchangeSymbols.DBUpdated = database.executeCommand(strCommandSecurity);
                            if (exchangeSymbols.DBUpdated)
                                flipBoost.FBLogging.Logger.WriteLog(exchangeSymbols.Venue + " : Symbol List Updation completed");

                        }
                    }
                    catch (Exception exp)
                    {
                        // This inner catch lets the loop go on to the remaining venues.
                        flipBoost.FBLogging.Logger.WriteLog("Exception inside " + exchangeSymbols.Venue + " Symbol list parse " + exp.ToString());
                        exchangeSymbols.DBUpdated = false;
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        public void WriteNewSymbolVersions(string Exg)
        {
            List<OleDbCommand> strCommandSecurity = new List<OleDbCommand>();
            try
            {
                if (symbollist.ContainsKey(Exg.Trim()))
                {
                    flipBoost.FBLogging.Logger.WriteLog(Exg + " : Symbol List Updation Started");
                    StreamReader sr = new StreamReader(symbolListFolder + @"\symbol_list_" + Exg.Trim() + "_1.csv");
                    string[] strSyminfo = sr.ReadLine().Split('|');
                    string[] strversion = strSyminfo[1].Split('.');
                    // Versions are written onto the existing dictionary entry, so other methods
                    // see them at once.
                    symbollist[Exg.Trim()].MajorFileVersion = strversion[0];
                    symbollist[Exg.Trim()].MinorFileVersion = strversion[1];
                    if (strSyminfo.Length > 2)
                        symbollist[Exg.Trim()].TradetoTrade = new List<string>(strSyminfo[2].Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries));
                    sr.Close();

                    OleDbCommand updatecommd = new OleDbCommand("update fileversion set Majorversion=@majorversion,minorversion=@minorversion,TradeToTrade=@TradeToTrade  where venue=@venue");
                    updatecommd.Parameters.AddWithValue("@majorversion", symbollist[Exg.Trim()].MajorFileVersion);
                    updatecommd.Parameters.AddWithValue("@minorversion", symbollist[Exg.Trim()].MinorFileVersion);
                    updatecommd.Parameters.AddWithValue("@TradeToTrade", (strSyminfo.Length > 2 ? strSyminfo[2] : ""));
                    updatecommd.Parameters.AddWithValue("@venue", Exg);
                    strCommandSecurity.Add(updatecommd);
                    symbollist[Exg.Trim()].DBUpdated = database.executeCommand(strCommandSecurity);
                    if (symbollist[Exg.Trim()].DBUpdated)
                        flipBoost.FBLogging.Logger.WriteLog(Exg + " : Symbol List Updation completed, version :" + symbollist[Exg.Trim()].MajorFileVersion + ":" + symbollist[Exg.Trim()].MinorFileVersion);
                    // Runs whatever the update's result; the venue then falls under the
                    // ReadToDatabase false handling of ReadSymbolList and
                    // UpdateDatabaseSymbolList.
                    symbollist[Exg.Trim()].ReadToDatabase = false;
                }
            }
            catch (Exception exp)
            {
                flipBoost.FBLogging.Logger.WriteLog("Exception inside " + Exg + " Symbol list parse1 " + exp.ToString());
                // A failure during the file read or update marks the venue DBUpdated false.
                symbollist[Exg.Trim()].DBUpdated = false;
            }
        }
        /// <summary>
        /// For each venue with ReadToDatabase false, reads the version header of
        /// symbol_list_&lt;venue&gt;.csv and then, in one command list, deletes the venue's
        /// SECURITY rows, imports the CSV straight into SECURITY through the Jet text driver and
        /// updates FILEVERSION with the versions and trade-to-trade text. isFO selects the
        /// derivatives or the cash column list. DBUpdated takes the result; one try covers all
        /// venues, so an exception stops the loop.
        /// </summary>
        public void ReadSymbolList()
        {
            try
            {
                List<OleDbCommand> strCommandSecurity = new List<OleDbCommand>();
                foreach (ExchangeSymbolList exchangeSymbols in symbollist.Values)
                {
                    if (!exchangeSymbols.ReadToDatabase)
                    {
                        flipBoost.FBLogging.Logger.WriteLog(exchangeSymbols.Venue + " : Symbol List Updation Started");
                        strCommandSecurity.Clear();
                        // This file name has no _1 suffix, unlike the files read by
                        // ReadnewSymbolList and WriteNewSymbolVersions.
                        StreamReader sr = new StreamReader(symbolListFolder + @"\symbol_list_" + exchangeSymbols.Venue + ".csv");
                        string[] strSyminfo = sr.ReadLine().Split('|');
                        string[] strversion = strSyminfo[1].Split('.');
                        exchangeSymbols.MajorFileVersion = strversion[0];
                        exchangeSymbols.MinorFileVersion = strversion[1];
                        if (strSyminfo.Length > 2)
                            exchangeSymbols.TradetoTrade = new List<string>(strSyminfo[2].Split(new char[] { '~' }, StringSplitOptions.RemoveEmptyEntries));
                        sr.Close();
                        // Delete first, so the import replaces the venue's rows rather than adding
                        // to them.
                        OleDbCommand command = new OleDbCommand("DELETE FROM SECURITY WHERE VENUECODE=@VENUECODE");
                        command.Parameters.AddWithValue("@VENUECODE", exchangeSymbols.Venue);
                        strCommandSecurity.Add(command);

                        if (exchangeSymbols.isFO)
                        {
                            StringBuilder strBuilderFileReaderProperties = new StringBuilder();
                            // The FROM clause [text;HDR=YES;DATABASE=folder].file makes Jet read
                            // the CSV as a table with column names taken from its header row;
                            // VENUECODE is filled from the file's [#VENUECODE] column.
                            strBuilderFileReaderProperties.AppendFormat(@"INSERT INTO SECURITY(VENUECODE, VENUESCRIPCODE, INSTRUMENTTYPE,
                                SECURITYCODE, SECURITYNAME, EXPIRATIONDATE, STRIKEPRICE, MARKETLOT, OPTIONTYPE, ACTIVE, 
                                STATUS, SECTORCODE, SUBSECTORCODE, ANNOUNCEMENT, RESEARCHDESCBUYORSELL, 
                                REASEARCHDESCNEWSPATH, EXTSCRIPCODE3,ClosingRate,Units,TickSize,ISIN)
                                SELECT [#VENUECODE], VENUESCRIPCODE, INSTRUMENTTYPE, SECURITYCODE, SECURITYNAME, 
                                EXPIRATIONDATE, STRIKEPRICE, MARKETLOT, OPTIONTYPE, ACTIVE, STATUS, SECTORCODE,
                                SUBSECTORCODE, ANNOUNCEMENT, RESEARCHDESCBUYORSELL, REASEARCHDESCNEWSPATH, EXTSCRIPCODE3,ClosingRate,Units,TickSize,ISIN
                                FROM [text;HDR=YES;DATABASE={0}].{1}", symbolListFolder, "symbol_list_" + exchangeSymbols.Venue + ".csv");
                            OleDbCommand dataTable = new OleDbCommand(strBuilderFileReaderProperties.ToString());
                            strCommandSecurity.Add(dataTable);
                        }
                        else
                        {
                            StringBuilder strBuilderFileReaderProperties = new StringBuilder();
                            // Cash import; the file's [52WEEKHIGH] and [52WEEKLOW] columns feed
                            // HIGH52WEEK and LOW52WEEK.
                            strBuilderFileReaderProperties.AppendFormat(@"INSERT INTO SECURITY( VENUECODE,VENUESCRIPCODE,SECURITYCODE ,SERIES , SECURITYNAME , ACTIVE , STATUS , CEILINGPRICE 
                                                    ,FLOORPRICE , FACEVALUE , SECTORCODE , SUBSECTORCODE , FIRSTSUPPORT ,SECONDSUPPORT ,FIRSTRESISTANCE , SECONDRESISTANCE , ANNOUNCEMENT , RESEARCHDESCBUYORSELL 
                                                    ,REASEARCHDESCNEWSPATH , HIGH52WEEK ,LOW52WEEK , EXTSCRIPCODE3,ClosingRate,Units,TickSize,PIVOTPoint,ISIN) SELECT [#VENUECODE], VENUESCRIPCODE, SECURITYCODE ,SERIES ,SECURITYNAME , ACTIVE , STATUS , CEILINGPRICE 
                                                    ,FLOORPRICE , FACEVALUE , SECTORCODE , SUBSECTORCODE , FIRSTSUPPORT ,SECONDSUPPORT ,FIRSTRESISTANCE , SECONDRESISTANCE , ANNOUNCEMENT , RESEARCHDESCBUYORSELL  
                                                    ,REASEARCHDESCNEWSPATH ,[52WEEKHIGH] , [52WEEKLOW],EXTSCRIPCODE3,ClosingRate,Units,TickSize,PIVOTPoint,ISIN FROM [text;HDR=YES;DATABASE={0}].{1}", symbolListFolder, "symbol_list_" + exchangeSymbols.Venue + ".csv");
                            OleDbCommand dataTable = new OleDbCommand(strBuilderFileReaderProperties.ToString());
                            strCommandSecurity.Add(dataTable);
                        }
                        // Queued last, so the stored version changes in the same call as the
                        // imported data.
                        OleDbCommand updatecommd = new OleDbCommand("update fileversion set Majorversion=@majorversion,minorversion=@minorversion,TradeToTrade=@TradeToTrade  where venue=@venue");
                        updatecommd.Parameters.AddWithValue("@majorversion", exchangeSymbols.MajorFileVersion);
                        updatecommd.Parameters.AddWithValue("@minorversion", exchangeSymbols.MinorFileVersion);
                        updatecommd.Parameters.AddWithValue("@TradeToTrade", (strSyminfo.Length > 2 ? strSyminfo[2] : ""));
                        updatecommd.Parameters.AddWithValue("@venue", exchangeSymbols.Venue);
                        strCommandSecurity.Add(updatecommd);
                        // DBUpdated true marks the venue as written, so UpdateDatabaseSymbolList
                        // skips it.
                        exchangeSymbols.DBUpdated = database.executeCommand(strCommandSecurity);
                        if (exchangeSymbols.DBUpdated)
                            flipBoost.FBLogging.Logger.WriteLog(exchangeSymbols.Venue + " : Symbol List Updation completed");
                    }
                }
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        #endregion
        #region Database
        #region RepairDatabase

        /// <summary>
        /// Delegates to the database's CompactAccessDB with the argument "flipBoost" and returns
        /// its result.
        /// </summary>
        public bool RepairLocalDatabase()
        {
            return database.CompactAccessDB("flipBoost");
        }
        #endregion
        #region UpdateLocalDBSchema
        /// <summary>
        /// Applies schema changes read from schemaFile, one command per line in the form type|sql:
        /// type 1 goes to the cache database, type 2 to the message database. The SchemaVersion row
        /// is set to version as the last command of the cache batch, and the message batch runs
        /// only if that batch reports success. Returns false after any exception.
        /// </summary>
        public bool UpdateLocalDBSchema(string schemaFile, long version)
        {
            try
            {
                List<OleDbCommand> strCommandsCreateTable = new List<OleDbCommand>();
                List<OleDbCommand> strCommandsUpdateTable = new List<OleDbCommand>();

                OleDbCommand command;
                // using closes the file even when reading a line throws.
                using (StreamReader myReader = new StreamReader(schemaFile))
                {
                    while (!myReader.EndOfStream)
                    {
                        string myStrQuery = myReader.ReadLine();
                        // Empty pieces are dropped, so "1|CREATE TABLE T (A TEXT)" gives two
                        // pieces; a line whose SQL contains another '|' gives three and is
                        // skipped, as are blank lines.
                        string[] myQrySplits = myStrQuery.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                        if (myQrySplits.Length == 2)
                        {
                            command = new OleDbCommand(myQrySplits[1]);
                            // Type codes other than 1 and 2 are ignored.
                            if (myQrySplits[0] == "1")
                            {
                                strCommandsCreateTable.Add(command);
                            }
                            else if (myQrySplits[0] == "2")
                            {
                                strCommandsUpdateTable.Add(command);
                            }
                        }
                    }
                }
                // Appended to the cache batch so the stored version changes in the same
                // executeCommand call as the cache-side changes.
                command = new OleDbCommand("Update SchemaVersion Set Version=@Version");
                command.Parameters.AddWithValue("@Version", version);
                strCommandsCreateTable.Add(command);
                if (database.executeCommand(strCommandsCreateTable))
                {
                    // messages.database is the message file's connection, not the shared cache
                    // one.
                    return messages.database.executeCommand(strCommandsUpdateTable);
                }
                else
                    return false;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return false;
            }
        }
        #endregion

        #region getSchemaVersion
        /// <summary>
        /// Reads the single SchemaVersion value; getSingleLong's -1 is taken as no row, in which
        /// case a 0 row is inserted and 0 returned. After an exception, 0 or the value already read
        /// is returned.
        /// </summary>
        public Int64 GetSchemaVersion()
        {
            Int64 Version = 0;
            try
            {
                OleDbCommand command = new OleDbCommand("Select Version from SchemaVersion");
                Version = database.getSingleLong(command);
                if (Version == -1)
                {
                    command = new OleDbCommand("Insert into SchemaVersion(Version) Values(@Version)");
                    command.Parameters.AddWithValue("@Version", 0);
                    database.executeCommand(command);
                    Version = 0;
                }
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
            return Version;
        }
        #endregion
        #endregion
        /// <summary>
        /// Get list of Client from OrderBook
        /// </summary>
        /// <returns></returns>
        public ReportResponse getTradedClients()
        {
            // Distinct ordering clients with at least one fill among orders entered by the current
            // EnteringUserCode, as a RESULT table; errors give code 9000.
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            try
            {
                OleDbCommand command = new OleDbCommand("SELECT DISTINCT ORDERINGUSERCODE FROM ORD Where EXECQTY>0 and EnteringUsercode=@EnteringUsercode");
                command.Parameters.AddWithValue("@EnteringUsercode", orderStatus.EnteringUserCode);
                oMSResponse.setDataset(database.getDataSet(command, "RESULT"));
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }
        /// <summary>
        /// Updates BATCHORDER quantity and/or price for rows matching filters taken from a_OrdInfo.
        /// With all false the filters are entering user, symbol, venue, client, side and remarks;
        /// with all true venue and side are left out. An empty qty or price leaves that column out
        /// of the SET; text that does not parse as a number is written as 0. Errors are only
        /// logged.
        /// </summary>
        public void updateBatchOrder(Trading.OrderInfo a_OrdInfo, String price, String qty, Boolean all)
        {
            try
            {
                OleDbCommand command = null;
                String strQuery = "";
                double qt = 0; double pr = 0;
                command = new OleDbCommand("UPDATE BATCHORDER ");
                if (!all)
                {
                    // Both values given sets both columns; one given sets only that column;
                    // neither adds no SET clause.
                    if (!qty.Equals("") && !price.Equals(""))
                    {
                        command.CommandText += "SET QUANTITY=@QUANTITY ,PRICE=@PRICE ";
                        double.TryParse(qty, out qt);
                        double.TryParse(price, out pr);
                        command.Parameters.AddWithValue("@QUANTITY", qt);
                        command.Parameters.AddWithValue("@PRICE", pr);
                    }
                    else if (!qty.Equals(""))
                    {
                        double.TryParse(qty, out qt);
                        command.CommandText += "SET QUANTITY=@QUANTITY";
                        command.Parameters.AddWithValue("@QUANTITY", qt);
                    }
                    else if (!price.Equals(""))
                    {
                        double.TryParse(price, out pr);
                        command.CommandText += "SET PRICE=@PRICE  ";
                        command.Parameters.AddWithValue("@PRICE", pr);
                    }

                    // WHERE 1=1 lets each optional filter start with AND; with no filter set,
                    // every BATCHORDER row is updated.
                    command.CommandText += " WHERE 1=1 ";
                    if (a_OrdInfo.SetGetLogin_id != null && !a_OrdInfo.SetGetLogin_id.Equals(""))
                    {
                        command.CommandText += " AND ENTERINGUSERCODE=@ENTERINGUSERCODE ";
                        command.Parameters.AddWithValue("@ENTERINGUSERCODE", a_OrdInfo.SetGetLogin_id);
                    }
                    if (a_OrdInfo.SetGetLookup_symbol != null && !a_OrdInfo.SetGetLookup_symbol.Equals(""))
                    {
                        command.CommandText += " AND SECURITYCODE=@SECURITYCODE ";
                        command.Parameters.AddWithValue("@SECURITYCODE", a_OrdInfo.SetGetLookup_symbol);
                    }
                    if (a_OrdInfo.SetGetExchange != null && !a_OrdInfo.SetGetExchange.Equals(""))
                    {
                        command.CommandText += " AND VENUECODE LIKE @VENUECODE ";
                        // The leading % makes this a suffix match: ABC matches ABC and any code
                        // ending in ABC.
                        command.Parameters.AddWithValue("@VENUECODE", "%" + a_OrdInfo.SetGetExchange);
                    }
                    if (a_OrdInfo.SetGetOrdering_client_id != null && !a_OrdInfo.SetGetOrdering_client_id.Equals(""))
                    {
                        command.CommandText += " AND ORDERINGUSERCODE LIKE @ORDERINGUSERCODE ";
                        // Suffix match as well: client C1 also matches codes such as XC1.
                        command.Parameters.AddWithValue("@ORDERINGUSERCODE", "%" + a_OrdInfo.SetGetOrdering_client_id);
                    }
                    if (a_OrdInfo.SetGetBuy_sell != null && !a_OrdInfo.SetGetBuy_sell.Equals(""))
                    {
                        command.CommandText += " AND BUYORSELL=@BUYORSELL ";
                        // Side is compared as its string form.
                        command.Parameters.AddWithValue("@BUYORSELL", a_OrdInfo.SetGetBuy_sell.ToString());
                    }
                    if (a_OrdInfo.SetGetRemarks != null && !a_OrdInfo.SetGetRemarks.Equals(""))
                    {
                        command.CommandText += " AND REMARKS=@REMARKS ";
                        command.Parameters.AddWithValue("@REMARKS", a_OrdInfo.SetGetRemarks);
                    }
                }
                else
                {
                    // Same SET logic as the other branch; only the filters differ.
                    if (!qty.Equals("") && !price.Equals(""))
                    {
                        command.CommandText += "SET QUANTITY=@QUANTITY ,PRICE=@PRICE ";
                        double.TryParse(qty, out qt);
                        double.TryParse(price, out pr);
                        command.Parameters.AddWithValue("@QUANTITY", qt);
                        command.Parameters.AddWithValue("@PRICE", pr);
                    }
                    else if (!qty.Equals(""))
                    {
                        double.TryParse(qty, out qt);
                        command.CommandText += "SET QUANTITY=@QUANTITY";
                        command.Parameters.AddWithValue("@QUANTITY", qt);
                    }
                    else if (!price.Equals(""))
                    {
                        double.TryParse(price, out pr);
                        command.CommandText += "SET PRICE=@PRICE  ";
                        command.Parameters.AddWithValue("@PRICE", pr);
                    }

                    command.CommandText += " WHERE 1=1 ";
                    if (a_OrdInfo.SetGetLogin_id != null && !a_OrdInfo.SetGetLogin_id.Equals(""))
                    {
                        command.CommandText += " AND ENTERINGUSERCODE=@ENTERINGUSERCODE ";
                        command.Parameters.AddWithValue("@ENTERINGUSERCODE", a_OrdInfo.SetGetLogin_id);
                    }
                    if (a_OrdInfo.SetGetLookup_symbol != null && !a_OrdInfo.SetGetLookup_symbol.Equals(""))
                    {
                        command.CommandText += " AND SECURITYCODE=@SECURITYCODE ";
                        command.Parameters.AddWithValue("@SECURITYCODE", a_OrdInfo.SetGetLookup_symbol);
                    }
                    if (a_OrdInfo.SetGetOrdering_client_id != null && !a_OrdInfo.SetGetOrdering_client_id.Equals(""))
                    {
                        command.CommandText += " AND ORDERINGUSERCODE LIKE @ORDERINGUSERCODE ";
                        command.Parameters.AddWithValue("@ORDERINGUSERCODE", "%" + a_OrdInfo.SetGetOrdering_client_id);
                    }
                    if (a_OrdInfo.SetGetRemarks != null && !a_OrdInfo.SetGetRemarks.Equals(""))
                    {
                        command.CommandText += " AND REMARKS=@REMARKS ";
                        command.Parameters.AddWithValue("@REMARKS", a_OrdInfo.SetGetRemarks);
                    }
                }
                database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        /// <summary>
        /// Rewrites every editable column of one BATCHORDER row, chosen by the ID parsed from
        /// SetGetBatchOrdID, where unparsable text gives 0. Null optional fields are stored as
        /// empty strings, and a trading session of 0 or less as market phase 1. Errors are only
        /// logged.
        /// </summary>
        public void EditOrder(Trading.OrderInfo a_OrdInfo)
        {
            try
            {
                OleDbCommand command = null;
                double ID = 0;
                double.TryParse(a_OrdInfo.SetGetBatchOrdID, out ID);
                command = new OleDbCommand("UPDATE BATCHORDER ");
                // Parameters are added below in the order of these placeholders, which positional
                // binding depends on.
                command.CommandText += "SET QUANTITY=@QUANTITY ,PRICE=@PRICE,PRICECONDITION=@PRICECONDITION,TIMECOND=@TIMECOND,IOC=@IOC,DISCQTY=@DISCQTY,TRIGGERPRICE=@TRIGGERPRICE,PRODUCTTYPE=@PRODUCTTYPE,SECURITYCODE=@SECURITYCODE,ORDERINGUSERCODE=@ORDERINGUSERCODE,SERIES=@SERIES,LOT=@LOT,REMARKS=@REMARKS,EXPDATE=@EXPDATE,INSTTYPE=@INSTTYPE,BUYORSELL=@BUYORSELL,MARKETPHASE=@MARKETPHASE ";
                command.Parameters.AddWithValue("@QUANTITY", a_OrdInfo.SetGetQty.ToString());
                if (a_OrdInfo.SetGetPrice != null)
                    command.Parameters.AddWithValue("@PRICE", a_OrdInfo.SetGetPrice.ToString());
                command.Parameters.AddWithValue("@PRICECONDITION", a_OrdInfo.SetGetPrice_cond.ToString());
                if (a_OrdInfo.SetGetTime_cond != null)
                {
                    command.Parameters.AddWithValue("@TIMECOND", a_OrdInfo.SetGetTime_cond);
                    command.Parameters.AddWithValue("@IOC", a_OrdInfo.SetGetbIOC.ToString());
                }
                if (a_OrdInfo.SetGetDiscQty != null)
                    command.Parameters.AddWithValue("@DISCQTY", a_OrdInfo.SetGetDiscQty);
                else
                    command.Parameters.AddWithValue("@DISCQTY", "");
                if (a_OrdInfo.SetGetTriggerPrice != null)
                    command.Parameters.AddWithValue("@TRIGGERPRICE", a_OrdInfo.SetGetTriggerPrice);
                else
                    command.Parameters.AddWithValue("@TRIGGERPRICE", "");
                if (a_OrdInfo.SetGetProduct_type != null)
                    command.Parameters.AddWithValue("@PRODUCTTYPE", a_OrdInfo.SetGetProduct_type.ToString());
                else
                    command.Parameters.AddWithValue("@PRODUCTTYPE", "");

                if (a_OrdInfo.SetGetLookup_symbol != null)
                    command.Parameters.AddWithValue("@SECURITYCODE", a_OrdInfo.SetGetLookup_symbol.ToString());
                else
                    command.Parameters.AddWithValue("@SECURITYCODE", "");
                if (a_OrdInfo.SetGetOrdering_client_id != null)
                    command.Parameters.AddWithValue("@ORDERINGUSERCODE", a_OrdInfo.SetGetOrdering_client_id.ToString());
                else
                    command.Parameters.AddWithValue("@ORDERINGUSERCODE", "");

                if (a_OrdInfo.SetGetSeries != null)
                    command.Parameters.AddWithValue("@SERIES", a_OrdInfo.SetGetSeries.ToString());
                else
                    command.Parameters.AddWithValue("@SERIES", "");
                if (a_OrdInfo.SetGetLot != null)
                    command.Parameters.AddWithValue("@LOT", a_OrdInfo.SetGetLot);
                else
                    command.Parameters.AddWithValue("@LOT", "");
                if (a_OrdInfo.SetGetRemarks != null)
                    command.Parameters.AddWithValue("@REMARKS", a_OrdInfo.SetGetRemarks.ToString());
                else
                    command.Parameters.AddWithValue("@REMARKS", "");
                if (a_OrdInfo.SetGetExpDate != null)
                    command.Parameters.AddWithValue("@EXPDATE", a_OrdInfo.SetGetExpDate.ToString());
                else
                    command.Parameters.AddWithValue("@EXPDATE", "");
                if (a_OrdInfo.SetGetInstType != null)
                    command.Parameters.AddWithValue("@INSTTYPE", a_OrdInfo.SetGetInstType.ToString());
                else
                    command.Parameters.AddWithValue("@INSTTYPE", "");
                if (a_OrdInfo.SetGetBuy_sell != null)
                    command.Parameters.AddWithValue("@BUYORSELL", a_OrdInfo.SetGetBuy_sell.ToString());
                else
                    command.Parameters.AddWithValue("@BUYORSELL", "");
                if ((int)a_OrdInfo.SetGetTradingSession > 0)
                    command.Parameters.AddWithValue("@MARKETPHASE", a_OrdInfo.SetGetTradingSession);
                else
                    command.Parameters.AddWithValue("@MARKETPHASE", 1);
                // The WHERE clause is appended last and @ID is the last parameter added, keeping
                // text and parameters aligned.
                command.CommandText += "WHERE ID=@ID";

                command.Parameters.AddWithValue("@ID", ID);
                database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        /// <summary>
        /// Inserts one BATCHORDER row from a_OrdInfo. Enum and numeric fields are stored through
        /// ToString; optional text fields become empty strings when null, and a trading session of
        /// 0 or less is stored as market phase 1. TIFCD and TIMECOND both take the time condition,
        /// and DISCLOSEDQUANTITY takes the reduced quantity. Errors are only logged.
        /// </summary>
        public void InsertBatchOrderTable(Trading.OrderInfo a_OrdInfo)
        {
            try
            {
                int ID = 0;
                OleDbCommand command = null;

                // The Add calls below follow this placeholder order, since OLE DB binds by
                // position.
                command = new OleDbCommand("INSERT INTO BATCHORDER(BUYORSELL,QUANTITY,PRICE,ENTERINGUSERCODE,ORDERINGUSERCODE,PRODUCTTYPE,SEGMENT,VENUECODE,PRICECONDITION,VENUESCRIPCODE,SECURITYCODE,SERIES,IOC,DISCLOSEDQUANTITY,TRIGGERPRICE,CHANNEL,TIFCD,TIFDATE,STRIKEPRICE,EXPDATE,INSTTYPE,CALLPUT,STYLE,DISCQTY,TIMECOND,CLIENTTYPE,REMARKS,LOT,MARKETPHASE)VALUES(@BUYORSELL,@QUANTITY,@PRICE,@ENTERINGUSERCODE,@ORDERINGUSERCODE,@PRODUCTTYPE,@SEGMENT,@VENUECODE,@PRICECONDITION,@VENUESCRIPCODE,@SECURITYCODE,@SERIES,@IOC,@DISCLOSEDQUANTITY,@TRIGGERPRICE,@CHANNEL,@TIFCD,@TIFDATE,@STRIKEPRICE,@EXPDATE,@INSTTYPE,@CALLPUT,@STYLE,@DISCQTY,@TIMECOND,@CLIENTTYPE,@REMARKS,@LOT,@MARKETPHASE)");
                command.Parameters.AddWithValue("@BUYORSELL", a_OrdInfo.SetGetBuy_sell.ToString());
                command.Parameters.AddWithValue("@QUANTITY", a_OrdInfo.SetGetQty.ToString());
                command.Parameters.AddWithValue("@PRICE", a_OrdInfo.SetGetPrice.ToString());
                command.Parameters.AddWithValue("@ENTERINGUSERCODE", a_OrdInfo.SetGetOrdering_User_id);
                command.Parameters.AddWithValue("@ORDERINGUSERCODE", a_OrdInfo.SetGetOrdering_client_id);
                command.Parameters.AddWithValue("@PRODUCTTYPE", a_OrdInfo.SetGetProduct_type.ToString());
                command.Parameters.AddWithValue("@SEGMENT", a_OrdInfo.SetGetSegment);
                command.Parameters.AddWithValue("@VENUECODE", a_OrdInfo.SetGetExchange);
                command.Parameters.AddWithValue("@PRICECONDITION", a_OrdInfo.SetGetPrice_cond.ToString());
                command.Parameters.AddWithValue("@VENUESCRIPCODE", a_OrdInfo.SetGetScripCode);
                command.Parameters.AddWithValue("@SECURITYCODE", a_OrdInfo.SetGetLookup_symbol);
                command.Parameters.AddWithValue("@SERIES", a_OrdInfo.SetGetSeries);
                command.Parameters.AddWithValue("@IOC", a_OrdInfo.SetGetbIOC.ToString());
                command.Parameters.AddWithValue("@DISCLOSEDQUANTITY", a_OrdInfo.SetGetReducedQty);
                command.Parameters.AddWithValue("@TRIGGERPRICE", a_OrdInfo.SetGetTriggerPrice);
                // Channel is stored as its integer value, unlike the string-converted enums above.
                command.Parameters.AddWithValue("@CHANNEL", (int)a_OrdInfo.SetGetChannel);
                command.Parameters.AddWithValue("@TIFCD", a_OrdInfo.SetGetTime_cond.ToString());
                command.Parameters.AddWithValue("@TIFDATE", a_OrdInfo.SetGetTifdate);
                if (a_OrdInfo.SetGetStrikePrice != null)
                    command.Parameters.AddWithValue("@STRIKEPRICE", a_OrdInfo.SetGetStrikePrice.ToString());
                else
                    command.Parameters.AddWithValue("@STRIKEPRICE", "");
                if (a_OrdInfo.SetGetExpDate != null)
                    command.Parameters.AddWithValue("@EXPDATE", a_OrdInfo.SetGetExpDate);
                else
                    command.Parameters.AddWithValue("@EXPDATE", "");
                if (a_OrdInfo.SetGetInstType != null)
                    command.Parameters.AddWithValue("@INSTTYPE", a_OrdInfo.SetGetInstType);
                else
                    command.Parameters.AddWithValue("@INSTTYPE", "");
                if (a_OrdInfo.SetGetCallPut != null)
                    command.Parameters.AddWithValue("@CALLPUT", a_OrdInfo.SetGetCallPut);
                else
                    command.Parameters.AddWithValue("@CALLPUT", "");
                if (a_OrdInfo.SetGetStyle != null)
                    command.Parameters.AddWithValue("@STYLE", a_OrdInfo.SetGetStyle);
                else
                    command.Parameters.AddWithValue("@STYLE", "");
                if (a_OrdInfo.SetGetReducedQty != null)
                    command.Parameters.AddWithValue("@DISCQTY", a_OrdInfo.SetGetDiscQty);
                else
                    command.Parameters.AddWithValue("@DISCQTY", "");
                if (a_OrdInfo.SetGetTime_cond != null)
                    command.Parameters.AddWithValue("@TIMECOND", a_OrdInfo.SetGetTime_cond);
                else
                    command.Parameters.AddWithValue("@TIMECOND", "");
                if (a_OrdInfo.SetGetClient_type != null)
                    command.Parameters.AddWithValue("@CLIENTTYPE", a_OrdInfo.SetGetClient_type);
                else
                    command.Parameters.AddWithValue("@CLIENTTYPE", "");
                if (a_OrdInfo.SetGetRemarks != null)
                    command.Parameters.AddWithValue("@REMARKS", a_OrdInfo.SetGetRemarks);
                else
                    command.Parameters.AddWithValue("@REMARKS", "");
                if (a_OrdInfo.SetGetLot != null)
                    command.Parameters.AddWithValue("@Lot", a_OrdInfo.SetGetLot);
                else
                    command.Parameters.AddWithValue("@Lot", "");
                if ((int)a_OrdInfo.SetGetTradingSession > 0)
                    command.Parameters.AddWithValue("@MARKETPHASE", a_OrdInfo.SetGetTradingSession);
                else
                    command.Parameters.AddWithValue("@MARKETPHASE", 1);
                database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        /// <summary>
        /// Returns the BATCHORDER rows with the given ID, or null after a logged error.
        /// </summary>
        public DataTable GetBatchOrderByID(double ID)
        {
            try
            {
                OleDbCommand command;
                DataTable DT = new DataTable();

                command = new OleDbCommand("SELECT * FROM BATCHORDER WHERE 1=1 ");

                command.CommandText += " AND ID=@ID ";
                command.Parameters.AddWithValue("@ID", ID);
                DT = database.getDataTable(command);

                return DT;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return null;
            }
        }

        /// <summary>
        /// A single-cell table holding MAX(ID); on an empty table that cell is DBNull. Null is
        /// returned after a logged error.
        /// </summary>
        public DataTable GetLastId()
        {
            try
            {
                OleDbCommand command;
                DataTable DT = new DataTable();

                command = new OleDbCommand("SELECT MAX(ID) FROM BATCHORDER WHERE 1=1 ");

                DT = database.getDataTable(command);

                return DT;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return null;
            }
        }

        /// <summary>
        /// All BATCHORDER rows, or only those entered by dealercode when it is non-empty; null
        /// after a logged error.
        /// </summary>
        public DataTable GetBatchOrderAll(string dealercode)
        {
            try
            {
                OleDbCommand command;
                DataTable DT = new DataTable();

                command = new OleDbCommand("SELECT * FROM BATCHORDER");

                if (dealercode != null && dealercode != "")
                {
                    command.CommandText += " WHERE ENTERINGUSERCODE=@ENTERINGUSERCODE ";
                    command.Parameters.AddWithValue("@ENTERINGUSERCODE", dealercode);
                }

                DT = database.getDataTable(command);

                return DT;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return null;
            }
        }

        /// <summary>
        /// Counts BATCHORDER rows, optionally for one dealer; returns 0 after a logged error.
        /// </summary>
        public long TotalBatchOrders(string dealercode)
        {
            try
            {
                OleDbCommand command;
                long Orders = 0;
                DataTable DT = new DataTable();

                command = new OleDbCommand("SELECT COUNT(*) FROM BATCHORDER ");

                if (dealercode != null && dealercode != "")
                {
                    command.CommandText += " WHERE ENTERINGUSERCODE=@ENTERINGUSERCODE ";
                    command.Parameters.AddWithValue("@ENTERINGUSERCODE", dealercode);
                }

                Orders = database.getSingleLong(command);

                return Orders;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return 0;
            }
        }

        /// <summary>
        /// Counts ORD rows of ORDERSUBTYPE 25 with a fill, optionally for one dealer; COUNT(STATUS)
        /// skips rows whose STATUS is NULL.
        /// </summary>
        public long ExcBatchOrdersNo(string dealercode)
        {
            try
            {
                OleDbCommand command;
                long Orders = 0;
                DataTable DT = new DataTable();

                command = new OleDbCommand("SELECT COUNT(STATUS) FROM ORD WHERE ORDERSUBTYPE=25 AND EXECQTY >0");

                if (dealercode != null && dealercode != "")
                {
                    command.CommandText += " AND ENTERINGUSERCODE=@ENTERINGUSERCODE ";
                    command.Parameters.AddWithValue("@ENTERINGUSERCODE", dealercode);
                }

                Orders = database.getSingleLong(command);

                return Orders;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return 0;
            }
        }

        /// <summary>
        /// Same count as ExcBatchOrdersNo without the fill condition, so for the same dealer it is
        /// never smaller.
        /// </summary>
        public long TotalSubmitBatch(string dealercode)
        {
            try
            {
                OleDbCommand command;
                long Orders = 0;
                DataTable DT = new DataTable();

                command = new OleDbCommand("SELECT COUNT(STATUS) FROM ORD WHERE ORDERSUBTYPE=25 ");

                if (dealercode != null && dealercode != "")
                {
                    command.CommandText += " AND ENTERINGUSERCODE=@ENTERINGUSERCODE ";
                    command.Parameters.AddWithValue("@ENTERINGUSERCODE", dealercode);
                }

                Orders = database.getSingleLong(command);

                return Orders;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return 0;
            }
        }

        /// <summary>
        /// Selects BATCHORDER rows by optional dealer, client (suffix match), symbol, venue and
        /// remarks. With all false BUYORSELL must also equal buyorsell, even when that is empty;
        /// with all true side is ignored. clientid, symbol, exchange and batchId must not be null,
        /// since Equals is called on them. Null is returned after a logged error.
        /// </summary>
        public DataTable GetBatchOrder(string exchange, string clientid, string symbol, string batchId, string buyorsell, string dealercode, Boolean all)
        {
            try
            {
                OleDbCommand command;
                DataTable DT = new DataTable();

                command = new OleDbCommand("SELECT * FROM BATCHORDER WHERE " + " 1=1 ");

                if (dealercode != null && dealercode != "")
                {
                    command.CommandText += " AND ENTERINGUSERCODE=@ENTERINGUSERCODE ";
                    command.Parameters.AddWithValue("@ENTERINGUSERCODE", dealercode);
                }
                if (!all)
                {
                    command.CommandText += " AND BUYORSELL=@BUYORSELL ";
                    command.Parameters.AddWithValue("@BUYORSELL", buyorsell);

                    if (!clientid.Equals(""))
                    {
                        command.CommandText += " AND ORDERINGUSERCODE LIKE @ORDERINGUSERCODE ";
                        command.Parameters.AddWithValue("@ORDERINGUSERCODE", "%" + clientid);
                    }
                    if (!symbol.Equals(""))
                    {
                        command.CommandText += " AND SECURITYCODE=@SECURITYCODE ";
                        command.Parameters.AddWithValue("@SECURITYCODE", symbol);
                    }
                    if (!exchange.Equals(""))
                    {
                        command.CommandText += " AND VENUECODE =@VENUECODE";
                        command.Parameters.AddWithValue("@VENUECODE", exchange);
                    }
                    if (!batchId.Equals(""))
                    {
                        command.CommandText += " AND REMARKS=@REMARKS ";
                        command.Parameters.AddWithValue("@REMARKS", batchId);
                    }
                }
                else
                {
                    if (!clientid.Equals(""))
                    {
                        command.CommandText += " AND ORDERINGUSERCODE LIKE @ORDERINGUSERCODE ";
                        command.Parameters.AddWithValue("@ORDERINGUSERCODE", "%" + clientid);
                    }
                    if (!symbol.Equals(""))
                    {
                        command.CommandText += " AND SECURITYCODE=@SECURITYCODE ";
                        command.Parameters.AddWithValue("@SECURITYCODE", symbol);
                    }
                    if (!exchange.Equals(""))
                    {
                        command.CommandText += " AND VENUECODE =@VENUECODE";
                        command.Parameters.AddWithValue("@VENUECODE", exchange);
                    }
                    if (!batchId.Equals(""))
                    {
                        command.CommandText += " AND REMARKS=@REMARKS ";
                        command.Parameters.AddWithValue("@REMARKS", batchId);
                    }
                }
                DT = database.getDataTable(command);

                return DT;
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return null;
            }
        }

        /// <summary>
        /// Deletes one BATCHORDER row by ID, or every row when b_All is true or ID is 0 or less.
        /// Example: (false, 0) empties the table because no ID filter is added.
        /// </summary>
        public void DeleteBatchOrder(Boolean b_All, long ID)
        {
            try
            {
                OleDbCommand command;
                DataTable DT = new DataTable();

                command = new OleDbCommand("DELETE FROM BATCHORDER  WHERE 1=1");
                if (!b_All && ID > 0)
                {
                    command.CommandText += " AND ID=@ID ";
                    command.Parameters.AddWithValue("@ID", ID);
                }
                database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        /// <summary>
        /// Deletes BATCHORDER rows whose IDs appear in the comma-separated Query. Each token is
        /// trimmed of spaces and single quotes and kept only if it parses as a long, so "'12',
        /// 15,x" becomes IN (12,15); a null Query is treated as empty. Only these re-formatted
        /// numbers reach the concatenated SQL.
        /// </summary>
        public void DeleteBulkOrder(string Query)
        {
            try
            {
                List<string> ids = new List<string>();
                foreach (string id in (Query ?? "").Split(','))
                {
                    long value;
                    if (long.TryParse(id.Trim(' ', '\''), out value))
                        ids.Add(value.ToString());
                }
                OleDbCommand command = new OleDbCommand("DELETE  FROM BATCHORDER WHERE ID IN (" + string.Join(",", ids.ToArray()) + ")");
                database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        /// <summary>
        /// Deletes BATCHORDER rows matching the non-empty fields of a_OrdInfo: symbol, venue and
        /// client by suffix match, then side and remarks. When none is set the WHERE stays 1=1 and
        /// every row is deleted.
        /// </summary>
        public void DeleteBatchOrder(Trading.OrderInfo a_OrdInfo)
        {
            try
            {
                OleDbCommand command;
                DataTable DT = new DataTable();

                command = new OleDbCommand("DELETE FROM BATCHORDER  WHERE 1=1");
                if (a_OrdInfo.SetGetLookup_symbol != null && !a_OrdInfo.SetGetLookup_symbol.Equals(""))
                {
                    command.CommandText += " AND SECURITYCODE=@SECURITYCODE ";
                    command.Parameters.AddWithValue("@SECURITYCODE", a_OrdInfo.SetGetLookup_symbol);
                }
                if (a_OrdInfo.SetGetExchange != null && !a_OrdInfo.SetGetExchange.Equals(""))
                {
                    command.CommandText += " AND VENUECODE LIKE @VENUECODE ";
                    command.Parameters.AddWithValue("@VENUECODE", "%" + a_OrdInfo.SetGetExchange);
                }
                if (a_OrdInfo.SetGetOrdering_client_id != null && !a_OrdInfo.SetGetOrdering_client_id.Equals(""))
                {
                    command.CommandText += " AND ORDERINGUSERCODE LIKE @ORDERINGUSERCODE ";
                    command.Parameters.AddWithValue("@ORDERINGUSERCODE", "%" + a_OrdInfo.SetGetOrdering_client_id);
                }
                if (a_OrdInfo.SetGetBuy_sell != null && !a_OrdInfo.SetGetBuy_sell.Equals(""))
                {
                    command.CommandText += " AND BUYORSELL=@BUYORSELL ";
                    command.Parameters.AddWithValue("@BUYORSELL", a_OrdInfo.SetGetBuy_sell.ToString());
                }
                if (a_OrdInfo.SetGetRemarks != null && !a_OrdInfo.SetGetRemarks.Equals(""))
                {
                    command.CommandText += " AND REMARKS=@REMARKS ";
                    command.Parameters.AddWithValue("@REMARKS", a_OrdInfo.SetGetRemarks);
                }
                database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }

        }
        /// <summary>
        /// Empties USERS for every dealer.
        /// </summary>
        public void DeleteUsersTable()
        {
            try
            {
                OleDbCommand command = new OleDbCommand("DELETE FROM USERS");
                database.executeCommand(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }
        /// <summary>
        /// Get UnSquareOff Orders for Batch Execution
        /// </summary>
        /// <returns></returns>
        public ReportResponse GetSquareOffOrders()
        {
            // Net executed quantity per client, scrip, security, venue and product: the inner
            // query sums EXECQTY per side, and the outer splits it into BOUGHTQTY and SOLDQTY with
            // NET = bought − sold, so 10 bought and 4 sold give 6. All clients are included, with
            // no entering-user scope. On an exception the response is returned without an error
            // code being set.
            OMSMessagingAPI.Messages.Report.Response.ReportResponse oMSResponse = new OMSMessagingAPI.Messages.Report.Response.ReportResponse();
            try
            {
                OleDbCommand command = new OleDbCommand(@"select ORDERINGUSERCODE,VENUESCRIPCODE,SECURITYCODE,VENUECODE,SUM(IIF(BUYORSELL=1,SIGNEDQTY,0))AS BOUGHTQTY, SUM(IIF(BUYORSELL=2,SIGNEDQTY,0)) as SOLDQTY,BOUGHTQTY-SOLDQTY as NET,PRODUCTTYPE FROM ( SELECT ORDERINGUSERCODE,BUYORSELL, VENUESCRIPCODE,SECURITYCODE,VENUECODE, SUM(EXECQTY) AS SIGNEDQTY,PRODUCTTYPE FROM ORD  where EXECQTY >0 GROUP BY VENUESCRIPCODE,ORDERINGUSERCODE,BUYORSELL,SECURITYCODE,VENUECODE,PRODUCTTYPE) as A    GROUP BY   VENUESCRIPCODE,ORDERINGUSERCODE,SECURITYCODE,VENUECODE,PRODUCTTYPE");
                command.CommandType = CommandType.Text;
                oMSResponse.setDataset(database.getDataSet(command, "RESULT"));
                oMSResponse.setErrorCode(0);
                return oMSResponse;

            }
            catch (Exception ex)
            {
                return oMSResponse;
            }
        }


        /// <summary>
        /// Clears order data. "Y" deletes all ORD and ORDLOG rows and the MessageSlNo rows, each in
        /// its own call; "N" deletes ORD and ORDLOG rows whose LASTUPDATEDON starts with strDate;
        /// any other value does nothing. Errors are logged.
        /// </summary>
        public void ClearOrdTable(string strDate, string strDBClearAll)
        {
            try
            {
                OleDbCommand command1, command2, command3, command4, command5;
                if (strDBClearAll == "Y")
                {
                    command1 = new OleDbCommand("DELETE FROM ORD");
                    database.executeCommand(command1);
                    command2 = new OleDbCommand("DELETE FROM ORDLOG");
                    database.executeCommand(command2);
                    // Removes the MessageSlNo rows, whereas refreshLocalDatabase only resets SlNo
                    // to 0.
                    command3 = new OleDbCommand("DELETE FROM MessageSlNo");
                    database.executeCommand(command3);
                }
                else if (strDBClearAll == "N")
                {
                    command4 = new OleDbCommand("DELETE FROM ORD");
                    command4.CommandText += " WHERE LASTUPDATEDON LIKE @LASTUPDATEDON";
                    // strDate is a text prefix: a value D becomes the pattern D%, matching
                    // LASTUPDATEDON text that begins with D.
                    command4.Parameters.AddWithValue("@LASTUPDATEDON", strDate + "%");
                    database.executeCommand(command4);
                    command5 = new OleDbCommand("DELETE FROM ORDLOG");
                    command5.CommandText += " WHERE LASTUPDATEDON LIKE @LASTUPDATEDON";
                    command5.Parameters.AddWithValue("@LASTUPDATEDON", strDate + "%");
                    database.executeCommand(command5);
                }
            }
            catch (Exception exp)
            {
                flipBoost.FBLogging.Logger.WriteLog("Exception inside Delete  client Comments." + exp.ToString());
            }
        }
    }

}

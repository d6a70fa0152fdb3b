/*
 * Keeps a local Access (Jet OLEDB) table of online orders. The constructor must run first: it sets
 * the logging folder, points the shared static database at the cache file, and ensures the
 * ONLINEORD table exists through CreateTables. Afterwards, refreshLocalDatabase empties the table
 * at end of day, GetOrderBook reads rows into a ReportResponse, and RepairLocalDatabase compacts
 * the file. Because the database field is static, every instance shares one connection string, and
 * the most recently constructed instance decides which file is used.
 */
using System;
using System.Data.OleDb;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Order.Response;
using OMSMessagingAPI.Messages.Report.Response;
using flipBoost.FBLogging;

namespace OnlineClientReports.Cache
{
    public class flipOnlineCache
    {
     
        #region Declarations
        public OnlineDBOrderStatus orderStatus;
        /// <summary>
        /// Static and shared across all instances, so constructing a second cache with another file
        /// path redirects the first one too.
        /// </summary>
        public static OnlineClientReports.DataBase.OledbDatabse database = new OnlineClientReports.DataBase.OledbDatabse();
        private string OnLineOrdName = "ONLINEORD";
        public static string symbolListFolder;
        private bool IsTable;
        private OnlineClientReports.DataBase.CreateTables m_Create;
        #endregion Declarations
        #region Constructor

        public flipOnlineCache(string flipCacheDBFilePath, string flipMessageDBFilepath, string UserName, string Password)
        {
            Logger.LogFileFolder = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Log";
            // The "ReadWrite" mode is needed because refreshLocalDatabase later issues DELETE
            // statements through this same connection.
            database.SetConnectionString("Microsoft.Jet.OLEDB.4.0", UserName, Password, flipCacheDBFilePath, "ReadWrite");
            m_Create = new OnlineClientReports.DataBase.CreateTables();
            m_Create.database = database;
            // The existence flag is passed to CreateTables so that it can decide whether the table
            // still has to be created.
            this.IsTable = m_Create.IsTableExist(this.OnLineOrdName);
            m_Create.CreateTable(IsTable, OnLineOrdName);
        }

        #endregion Constructor

        #region Public Methods

        //on EOD clear the all online cache
        public bool refreshLocalDatabase(bool b_EOD)
        {
            try
            {
                bool flag = false;
                // Table existence is checked again on every call, so a table dropped since
                // construction makes the method return false instead of failing.
                IsTable = m_Create.IsTableExist(this.OnLineOrdName);
                if (IsTable)
                {
                    if (b_EOD)
                    {
                        // Removes every row with no filter, and only runs when b_EOD is true; any
                        // other call returns false and leaves the data untouched.
                        OleDbCommand m_Cmd = new OleDbCommand("DELETE FROM " + OnLineOrdName + "");
                        flipOnlineCache.database.executeCommand(m_Cmd);
                        flag = true;
                    }
                }
                return flag;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }
        
        /// <summary>
        /// Gets the order details from the online order cache.
        /// </summary>
        public ReportResponse GetOrderBook(string strTransID)
        {
            ReportResponse objOrderList = new ReportResponse();
            try
            {
                // The WHERE 1=1 base lets the optional filter be appended with AND without
                // special-casing the first condition. PENDINGQTY is computed rather than stored,
                // for example QUANTITY 100 and EXECQTY 40 give 60.
                OleDbCommand m_Cmd = new OleDbCommand("SELECT O.TRANSID AS TRANSID" +
                                ",O.ORDERID AS ORDERID" +
                                ",O.ENTERINGUSERCODE AS ENTERINGUSERCODE" +
                                ",O.ORDERINGUSERCODE AS ORDERINGUSERCODE" +
                                ",O.PRODUCTTYPE+0 AS PRODUCTTYPE" +
                                ",O.PRICECONDITION+0 AS PRICECONDITION" +
                                ",O.SEGMENT+0 AS SEGMENT" +
                                ",O.VENUECODE AS VENUECODE" +
                                ",O.VENUESCRIPCODE AS VENUESCRIPCODE" +
                                ",O.SECURITYCODE AS SECURITYCODE" +
                                ",O.INSTRUMENTTYPE AS INSTRUMENTTYPE" +
                                ", O.SERIES AS SERIES" +
                                ",O.STRIKEPRICE AS STRIKEPRICE" +
                                ",O.EXPIRATIONDATE AS EXPIRATIONDATE" +
                                ", O.CALLPUT AS CALLPUT" +
                                ", O.STYLE AS STYLE" +
                                ",O.IOC+0 AS IOC" +
                                ",O.TRIGGERPRICE AS TRIGGERPRICE" +
                                ",O.QUANTITY AS QUANTITY" +
                                ",O.PRICE AS PRICE" +
                                ",O.BOOKEDPRICE AS BOOKEDPRICE" +
                                ",O.BUYORSELL+0 AS BUYORSELL" +

                                ",O.EXECAVGRATE AS EXECAVGRATE" +
                                ",O.EXECQTY AS EXECQTY" +
                                ",(O.QUANTITY-O.EXECQTY) AS PENDINGQTY" +
                                ",O.REDUCEDQTY AS REDUCEDQTY" +
                                ", O.STATUS+0 AS STATUS" +
                                ",O.ORDERREPLYTIME AS ORDERREPLYTIME" +
                                ",O.CURRENCYCODE AS CURRENCYCODE" +
                                ",O.CHANNEL+0 AS CHANNEL" +
                                ",O.LEGNO+0 AS LEGNO" +
                                ",O.ORDERTYPE+0 AS ORDERTYPE" +
                                ",O.DISCLOSEDQUANTITY AS DISCLOSEDQUANTITY" +
                                " FROM " + OnLineOrdName + " O WHERE 1=1");
                // An empty id returns the whole book. A null id throws a NullReferenceException
                // here, which the catch turns into error code 9000.
                if (!strTransID.Equals(""))
                {
                    // OleDb binds parameters by position rather than by name, so this single
                    // placeholder must match the single value added on the next line.
                    m_Cmd.CommandText += " AND O.TRANSID=@TRANSID";
                    m_Cmd.Parameters.AddWithValue("@TRANSID", strTransID);
                }
                // A successful query sets error code 0, even when the result set has no rows.
                objOrderList.setDataset(database.getDataSet(m_Cmd, "RESULT"));
                objOrderList.setErrorCode(0);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                // Any failure, whether in the query or in the connection, gives an empty response
                // carrying code 9000 instead of throwing to the caller.
                objOrderList.setErrorCode(9000);
            }
            return objOrderList;
        }

        public bool RepairLocalDatabase()
        {
            // Delegates compaction of the Access file to the shared database and returns its
            // success flag.
            return database.CompactAccessDB();
        }

        #endregion Public Methods
    }
}

/*
 * Creates one order-detail table with a fixed column layout in an OLE DB database, and reports
 * whether a named table already exists, both through the instance's own OledbDatabse field.
 * CreateTable does not check for the table itself: it trusts the b_Table flag, so the result of
 * IsTableExist can be passed in as that flag. If the flag wrongly says the table is missing, the
 * CREATE TABLE fails and the error is only logged.
 */
using System;
using System.Data.OleDb;
using flipBoost.FBLogging;

namespace OnlineClientReports.DataBase
{
    public class CreateTables
    {
        /// <summary>
        /// Each CreateTables instance gets its own OledbDatabse, and both methods go through this
        /// one field.
        /// </summary>
        internal OledbDatabse database = new OledbDatabse();
        
        /// <summary>
        /// Returns nothing and never throws, so a caller cannot tell a created table from a skipped
        /// or failed one. Passing true for b_Table makes the call do nothing.
        /// </summary>
        public void CreateTable(bool b_Table, string TablenameName)
        {
            try
            {
                if (b_Table != true)
                {
                    // Wraps the name in square brackets and doubles every closing bracket so the
                    // name cannot end the identifier early; for example Orders]X becomes
                    // [Orders]]X]. A null name becomes the empty string, giving [].
                    string safeTableName = "[" + (TablenameName ?? string.Empty).Replace("]", "]]") + "]";
                    // The column list is fixed, so a change here only affects tables created after
                    // the change; an existing table keeps its old layout because creation is
                    // skipped for it. TEXT(n) caps a column at n characters, and DECIMAL(18,4)
                    // holds 18 digits, 4 of them after the decimal point. The last three columns
                    // (ANYWHEREORDER, OTORDER, OTRDLR) are at the end of the list, after SQROFFQTY
                    // and the venue message columns.
                    string strSql = "CREATE TABLE " + safeTableName + " (TRANSID" +
                                    " TEXT(50),LEGNO" +
                                    " INTEGER ,ORDERID" +
                                    " TEXT(50),ORDERTYPE" +
                                    " INTEGER,BUYORSELL" +
                                    " INTEGER,QUANTITY" +
                                    " DECIMAL(18,4),PRICE" +
                                    " DECIMAL(18,4),STATUS" +
                                    " INTEGER,EXECQTY" +
                                    " DECIMAL(18,4),EXECAVGRATE" +
                                    " DECIMAL(18,4),SIGNEDEXECQTY" +
                                    " INTEGER, SIGNEDEXECVALUE" +
                                    " DECIMAL(18,4),MARGINPCT" +
                                    " DECIMAL(18,4),MARGINAMOUNT" +
                                    " DECIMAL(18,4),MARGINOPEN" +
                                    " DECIMAL(18,4),MARGINRESERVED" +
                                    " DECIMAL(18,4),ENTERINGUSERCODE" +
                                    " TEXT(20),ENTERINGACCOUNTID" +
                                    " TEXT(20),ORDERINGUSERCODE" +
                                    " TEXT(20),ORDERINGACCOUNTID" +
                                    " TEXT(20),PRODUCTTYPE" +
                                    " INTEGER,SEGMENT" +
                                    " INTEGER,VENUECODE" +
                                    " TEXT(100),PRICECONDITION" +
                                    " INTEGER,VENUESCRIPCODE" +
                                    " TEXT(20),SECURITYCODE" +
                                    " TEXT(20),INSTRUMENTTYPE" +
                                    " TEXT(20),SERIES" +
                                    " TEXT(5),STRIKEPRICE" +
                                    " DECIMAL(18,4),EXPIRATIONDATE" +
                                    " TEXT(50),CALLPUT" +
                                    " TEXT(1),STYLE" +
                                    " TEXT(1),IOC" +
                                    " INTEGER,DISCLOSEDQUANTITY" +
                                    " DECIMAL(18,4),TRIGGERPRICE" +
                                    " DECIMAL(18,4),PROCLIENT" +
                                    " TEXT(20),PENDINGMODIFY" +
                                    " INTEGER,PROTECTIONPERCENT" +
                                    " DECIMAL(18,4),MARKETPHASE" +
                                    " INTEGER,MINIMUMFILLQTY" +
                                    " DECIMAL(18,4),ORDERROUTE" +
                                    " TEXT(30),TERMINALID" +
                                    " INTEGER,ORDERREPLYTIME" +
                                    " TEXT(50),STOPLOSSTRIGGERED" +
                                    " INTEGER,CURRENCYCODE" +
                                    " TEXT(10),CHANNEL" +
                                    " INTEGER,LASTVENUEMODTIME" +
                                    " TEXT(20),TIFCD" +
                                    " TEXT(10),TIFDATE" +
                                    " TEXT(25),OPENCLOSE" +
                                    " INTEGER,COVERED" +
                                    " INTEGER,PRIORITY" +
                                    " INTEGER,REDUCEDQTY" +
                                    " DECIMAL(18,4),USERNODE" +
                                    " TEXT(100),EXTERNALTRANSID" +
                                    " TEXT(20),CUSTODIANID" +
                                    " TEXT(20),BOOKEDPRICE" +
                                    " DECIMAL(18,4),EXTSCRIPCODE1" +
                            
                                    " TEXT(50),EXTSCRIPCODE2" +
                                    " TEXT(50),EXTSCRIPCODE3" +
                                    " TEXT(50),ISIN" +
                                    " TEXT(12),TOTALCOMMISSION" +
                                    " DECIMAL(18,4),"+
                                    "LASTUPDATEDON " +
                                    "TEXT(25)," +
                                    "MISC1 " +
                                    "TEXT(255)," +
                                    "MISC2" +
                                    " TEXT(255)," +
                                    "MISC3 " +
                                    "TEXT(255)," +
                                    "MISC4 " +
                                    "TEXT(255)," +
                                    "MISC5 " +
                                    "TEXT(255)," +
                                    "SQROFFQTY " +
                                    "DECIMAL(18,4)," +

                                    "VENUEMESSAGE " +
                                    " TEXT(255)," +
                                    "VENUEMESSAGECODE" +
                                    " TEXT(255)," +
                                    "ANYWHEREORDER" +
                                    " INTEGER," +
                                    "OTORDER" +

                                    " INTEGER," +
                                    "OTRDLR " +
                                    " TEXT(20))"; //Added for OT and OTRDLR
                                    // No connection is set on the command here; running it is left
                                    // entirely to database.executeCommand.
                                    OleDbCommand objOleDbCommand = new OleDbCommand(strSql);
                                    database.executeCommand(objOleDbCommand);
                                    
                }
            }
            catch (Exception ex)
            {
                // Every exception, such as a table that already exists, is written to the error
                // log and swallowed. Execution then returns normally to the caller.
                Logger.WriteErrorLog(ex);
            }
        }

        /// <summary>
        /// Passes the raw name straight to the database layer, without the bracket quoting
        /// CreateTable applies, so the existence check and the CREATE TABLE statement see the name
        /// differently when it contains brackets.
        /// </summary>
        public bool IsTableExist(string TablenameName)
        {
            return database.IsTableExist(TablenameName);
        }
    }
}

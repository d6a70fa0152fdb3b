/*
 * Reads and writes the message database. Order and exchange messages are appended to MESSAGELOG,
 * either in bulk from a text source or one order at a time, and GetFiltered reads them back newest
 * first. Users' notes per contract are kept in COMMENTS and research messages in RESEARCHMESSAGE,
 * whose sequence numbers can be looked up and maximised. Each public method catches its own
 * exceptions, logs them and returns a neutral value (0, -1, false or an empty table) or nothing.
 * LASTUPDATEDON and COMMENTDATE are written as "yyyy-MM-dd HH:mm:ss" text, and parameters are
 * added in marker order because OLE DB binds them by position.
 */
using System;
using System.Data;
using System.Data.OleDb;
using flipBoost.FBLogging;

namespace flipBoost.Cache
{
    /// <summary>
    /// The message database's order message log (MESSAGELOG: the columns of Messagelog.csv), the users'
    /// notes on contracts (COMMENTS, SERIALNO an autonumber) and the research messages (RESEARCHMESSAGE).
    /// </summary>
    public partial class Message
    {
        /// <summary>
        /// The aliases rename the log columns to the headings that every message query returns, so
        /// GetExchangeMessages, GetAllMessage and GetMessagelog all give tables of the same shape.
        /// SERIALNO keeps its own name.
        /// </summary>
        private const string MessageLogColumns = "SERIALNO,LASTUPDATEDON AS [Time],MESSAGETYPE AS MessageType,VENUECODE AS Exchange,SECURITYCODE AS Symbol,ORDERINGUSERCODE AS UserCode,REMARKS AS Message,PRODUCTTYPE AS Product,CHANNEL AS Channel,BUYORSELL AS BuyorSell,QUANTITY AS Qty,PRICE AS Price";

        public long GetMaxSerial()
        {
            try
            {
                // MAX over an empty table is NULL, and IIF(ISNULL(...)) turns that into 0. For
                // example, with serials 1 to 40 stored, the result is 40.
                return database.getSingleLong(new OleDbCommand("SELECT IIF(ISNULL(MAX(SERIALNO)),0,MAX(SERIALNO)) FROM MESSAGELOG"));
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                // Failure is reported as 0, the same value an empty log gives.
                return 0;
            }
        }

        /// <summary>Appends the rows of the text-driver source the caller wrote (Messagelog.csv).</summary>
        public void InsertMessagelog(string textSource)
        {
            try
            {
                // The source name is spliced into the SQL text, so it must name something the
                // provider can read. SELECT * copies all of the source's columns into MESSAGELOG.
                database.executeCommand(new OleDbCommand("INSERT INTO MESSAGELOG SELECT * FROM " + textSource));
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
            }
        }

        /// <summary>Appends one order message.</summary>
        public void InsertMessagelog(Trading.OrderInfo a_OrdInfo)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand("INSERT INTO MESSAGELOG(SERIALNO,LASTUPDATEDON,REMARKS,MESSAGETYPE,BUYORSELL,QUANTITY,ENTERINGUSERCODE,ORDERINGUSERCODE,ORDERTYPE,PRODUCTTYPE,INSTRUMENTTYPE,VENUESCRIPCODE,VENUECODE,SERIES,FILTERTYPE,SECURITYCODE,TRANSID,PRICE) VALUES (@SERIALNO,@LASTUPDATEDON,@REMARKS,@MESSAGETYPE,@BUYORSELL,@QUANTITY,@ENTERINGUSERCODE,@ORDERINGUSERCODE,@ORDERTYPE,@PRODUCTTYPE,@INSTRUMENTTYPE,@VENUESCRIPCODE,@VENUECODE,@SERIES,@FILTERTYPE,@SECURITYCODE,@TRANSID,@PRICE)");
                // SERIALNO is taken from the order rather than generated here. GetFiltered sorts
                // on it, so this value decides where the message appears in the newest-first
                // lists.
                cmd.Parameters.AddWithValue("@SERIALNO", a_OrdInfo.SetGetSerialNo.ToString());
                // The time comes from the server clock held by MdiTrading, not the local clock,
                // and is written as text.
                cmd.Parameters.AddWithValue("@LASTUPDATEDON", Trading.MdiTrading.M_ServerTime.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.Parameters.AddWithValue("@REMARKS", Convert.ToString(a_OrdInfo.SetGetErrorData));
                cmd.Parameters.AddWithValue("@MESSAGETYPE", Convert.ToString(a_OrdInfo.SetGetMessageType));
                // The side, like the order type below, goes through Convert.ToInt32, so its
                // integer form is stored rather than a name.
                cmd.Parameters.AddWithValue("@BUYORSELL", Convert.ToInt32(a_OrdInfo.SetGetBuy_sell).ToString());
                cmd.Parameters.AddWithValue("@QUANTITY", Convert.ToString(a_OrdInfo.SetGetQty));
                cmd.Parameters.AddWithValue("@ENTERINGUSERCODE", Convert.ToString(a_OrdInfo.SetGetLogin_id));
                cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", Convert.ToString(a_OrdInfo.SetGetOrdering_User_id));
                cmd.Parameters.AddWithValue("@ORDERTYPE", Convert.ToInt32(a_OrdInfo.SetGetOrder_type).ToString());
                cmd.Parameters.AddWithValue("@PRODUCTTYPE", Convert.ToString(a_OrdInfo.SetGetProduct_type));
                cmd.Parameters.AddWithValue("@INSTRUMENTTYPE", Convert.ToString(a_OrdInfo.SetGetInstType));
                cmd.Parameters.AddWithValue("@VENUESCRIPCODE", Convert.ToString(a_OrdInfo.SetGetScripCode));
                cmd.Parameters.AddWithValue("@VENUECODE", Convert.ToString(a_OrdInfo.SetGetExchange));
                cmd.Parameters.AddWithValue("@SERIES", Convert.ToString(a_OrdInfo.SetGetSeries));
                cmd.Parameters.AddWithValue("@FILTERTYPE", a_OrdInfo.SetGetFilterType.ToString());
                cmd.Parameters.AddWithValue("@SECURITYCODE", Convert.ToString(a_OrdInfo.SetGetLookup_symbol));
                cmd.Parameters.AddWithValue("@TRANSID", a_OrdInfo.SetGetTransID.ToString());
                cmd.Parameters.AddWithValue("@PRICE", Convert.ToString(a_OrdInfo.SetGetPrice));
                database.executeCommand(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
            }
        }

        /// <summary>Adds the filters of the message screen ("ALL" or empty means any) and its record cap.</summary>
        private DataTable GetFiltered(string select, string from, Trading.OrderFilterClass filter, bool byType)
        {
            // This method has no handler of its own; each public caller catches the exception,
            // logs it and returns an empty table.
            OleDbCommand cmd = new OleDbCommand();
            // 'A'='A' is always true, so each filter below can be appended with " AND" whether or
            // not an earlier filter was added.
            string where = " WHERE 'A'='A'";
            // byType lets GetAllMessage skip the type filter even when the filter object holds a
            // type.
            if (byType && filter.SetGetMessageType != "ALL" && filter.SetGetMessageType != "")
            {
                where += " AND MESSAGETYPE=@MESSAGETYPE";
                cmd.Parameters.AddWithValue("@MESSAGETYPE", filter.SetGetMessageType);
            }
            if (filter.SetGetExchange != "ALL" && filter.SetGetExchange != "")
            {
                where += " AND VENUECODE=@VENUECODE";
                cmd.Parameters.AddWithValue("@VENUECODE", filter.SetGetExchange);
            }
            // The user filter tests only for null or empty. Unlike type and venue, a user value of
            // "ALL" would be matched literally as ORDERINGUSERCODE='ALL'.
            if (!string.IsNullOrEmpty(filter.SetGetUserCode))
            {
                where += " AND ORDERINGUSERCODE=@ORDERINGUSERCODE";
                cmd.Parameters.AddWithValue("@ORDERINGUSERCODE", filter.SetGetUserCode);
            }
            // TOP N limits the rows only when SetGetTotalRecords is positive, and the descending
            // SERIALNO sort makes those rows the newest. For example, type "ALL", venue "V1", no
            // user and a limit of 100 give SELECT TOP 100 <columns> FROM MESSAGELOG WHERE 'A'='A'
            // AND VENUECODE=@VENUECODE ORDER BY SERIALNO DESC.
            cmd.CommandText = "SELECT " + (filter.SetGetTotalRecords > 0 ? "TOP " + filter.SetGetTotalRecords + " " : "") + select + " FROM " + from + where + " ORDER BY SERIALNO DESC";
            return database.getDataTable(cmd);
        }

        /// <summary>Exchange, admin and market pointer messages of the given type.</summary>
        public DataTable GetExchangeMessages(Trading.OrderFilterClass filterClass)
        {
            try
            {
                // Type filtering is on here, but a type of "ALL" or empty still returns every
                // type.
                return GetFiltered(MessageLogColumns, "MESSAGELOG", filterClass, true);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return new DataTable();
            }
        }

        /// <summary>Every logged message of every venue and user.</summary>
        public DataTable GetAllMessage(Trading.OrderFilterClass filterClass)
        {
            try
            {
                // With byType false the filter's type is ignored, while the venue, user and record
                // limit still apply.
                return GetFiltered(MessageLogColumns, "MESSAGELOG", filterClass, false);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return new DataTable();
            }
        }

        /// <summary>The logged messages of the filter's type ("0" is any), venue and user.</summary>
        public DataTable GetMessagelog(Trading.OrderFilterClass filterClass)
        {
            try
            {
                // A type of "0" turns the type filter off. Any other value goes through
                // GetFiltered, which also treats "ALL" and empty as matching any type.
                return GetFiltered(MessageLogColumns, "MESSAGELOG", filterClass, filterClass.SetGetMessageType != "0");
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return new DataTable();
            }
        }

        public bool UpdateclientComments(Trading.CommentsStruct comment)
        {
            try
            {
                // GetUserComments and DeleteAllUserComments find a note by user, venue, scrip and
                // workspace. SECURITYCODE and SERIES are read back only by GetDistinctComment.
                OleDbCommand cmd = new OleDbCommand("INSERT INTO COMMENTS(USERCODE,VENUECODE,SECURITYCODE,VENUESCRIPCODE,SERIES,COMMENTDATE,WORKSPACENAME,COMMENTS) VALUES (@USERCODE,@VENUECODE,@SECURITYCODE,@VENUESCRIPCODE,@SERIES,@COMMENTDATE,@WORKSPACENAME,@COMMENTS)");
                cmd.Parameters.AddWithValue("@USERCODE", comment.UserCode);
                cmd.Parameters.AddWithValue("@VENUECODE", comment.Venuecode);
                cmd.Parameters.AddWithValue("@SECURITYCODE", comment.SecurityCode);
                cmd.Parameters.AddWithValue("@VENUESCRIPCODE", comment.VenueScripCode);
                cmd.Parameters.AddWithValue("@SERIES", comment.Series);
                cmd.Parameters.AddWithValue("@COMMENTDATE", comment.CommentDate.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.Parameters.AddWithValue("@WORKSPACENAME", comment.WorkspaceName);
                cmd.Parameters.AddWithValue("@COMMENTS", comment.strComments);
                return database.executeCommand(cmd) > 0;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }

        public DataTable GetUserComments(string UserCode, string Venuecode, string VenueScripCode, string WorkspaceName)
        {
            try
            {
                // Ordering by SERIALNO lists the notes in the order their serials were given.
                // SERIALNO is returned so that DeleteComments can remove a single note.
                OleDbCommand cmd = new OleDbCommand("SELECT SERIALNO,COMMENTDATE,COMMENTS FROM COMMENTS WHERE USERCODE=@USERCODE AND VENUECODE=@VENUECODE AND VENUESCRIPCODE=@VENUESCRIPCODE AND WORKSPACENAME=@WORKSPACENAME ORDER BY SERIALNO");
                cmd.Parameters.AddWithValue("@USERCODE", UserCode);
                cmd.Parameters.AddWithValue("@VENUECODE", Venuecode);
                cmd.Parameters.AddWithValue("@VENUESCRIPCODE", VenueScripCode);
                cmd.Parameters.AddWithValue("@WORKSPACENAME", WorkspaceName);
                return database.getDataTable(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return new DataTable();
            }
        }

        /// <summary>The contracts the user has notes on.</summary>
        public DataTable GetDistinctComment(string UserCode)
        {
            try
            {
                // DISTINCT over venue, security, scrip and series gives one row per contract,
                // however many notes or workspaces that contract has.
                OleDbCommand cmd = new OleDbCommand("SELECT DISTINCT VENUECODE,SECURITYCODE,VENUESCRIPCODE,SERIES FROM COMMENTS WHERE USERCODE=@USERCODE");
                cmd.Parameters.AddWithValue("@USERCODE", UserCode);
                return database.getDataTable(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return new DataTable();
            }
        }

        public void DeleteComments(int SerialNo)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand("DELETE FROM COMMENTS WHERE SERIALNO=@SERIALNO");
                cmd.Parameters.AddWithValue("@SERIALNO", SerialNo);
                database.executeCommand(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
            }
        }

        public void DeleteAllUserComments(string UserCode, string Venuecode, string VenueScripCode, string WorkspaceName)
        {
            try
            {
                // This matches the same four keys as GetUserComments, so it removes exactly the
                // notes that query would list.
                OleDbCommand cmd = new OleDbCommand("DELETE FROM COMMENTS WHERE USERCODE=@USERCODE AND VENUECODE=@VENUECODE AND VENUESCRIPCODE=@VENUESCRIPCODE AND WORKSPACENAME=@WORKSPACENAME");
                cmd.Parameters.AddWithValue("@USERCODE", UserCode);
                cmd.Parameters.AddWithValue("@VENUECODE", Venuecode);
                cmd.Parameters.AddWithValue("@VENUESCRIPCODE", VenueScripCode);
                cmd.Parameters.AddWithValue("@WORKSPACENAME", WorkspaceName);
                database.executeCommand(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
            }
        }

        public bool InsertReserachMessage(Trading.ResearchWorkspaceStruct research)
        {
            try
            {
                // SEQUENCENO is stored as given, and GetResearchMsgSeqNo later reads it back
                // through VAL.
                OleDbCommand cmd = new OleDbCommand("INSERT INTO RESEARCHMESSAGE(MESSAGE,USERCODE,VENUECODE,VENUESCRIPCODE,BUYSELL,VALIDUPTO,TREND,SEQUENCENO,INSTRAMENTTYPE,LASTUPDATEDON,SECURITYCODE,STRIKEPRICE,MARKETPOINTER) VALUES (@MESSAGE,@USERCODE,@VENUECODE,@VENUESCRIPCODE,@BUYSELL,@VALIDUPTO,@TREND,@SEQUENCENO,@INSTRAMENTTYPE,@LASTUPDATEDON,@SECURITYCODE,@STRIKEPRICE,@MARKETPOINTER)");
                cmd.Parameters.AddWithValue("@MESSAGE", research.Message);
                cmd.Parameters.AddWithValue("@USERCODE", research.UserCode);
                cmd.Parameters.AddWithValue("@VENUECODE", research.Venuecode);
                cmd.Parameters.AddWithValue("@VENUESCRIPCODE", research.VenueScripCode);
                cmd.Parameters.AddWithValue("@BUYSELL", research.BuyOrSell);
                cmd.Parameters.AddWithValue("@VALIDUPTO", research.ValidUpto);
                cmd.Parameters.AddWithValue("@TREND", research.Trend);
                cmd.Parameters.AddWithValue("@SEQUENCENO", research.SequenceNo);
                cmd.Parameters.AddWithValue("@INSTRAMENTTYPE", research.InstrumentType);
                cmd.Parameters.AddWithValue("@LASTUPDATEDON", research.LastUpdatedOn.ToString("yyyy-MM-dd HH:mm:ss"));
                cmd.Parameters.AddWithValue("@SECURITYCODE", research.SecurityCode);
                cmd.Parameters.AddWithValue("@STRIKEPRICE", research.StrikePrice);
                cmd.Parameters.AddWithValue("@MARKETPOINTER", research.MarketPointer);
                return database.executeCommand(cmd) > 0;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }

        /// <summary>-1 when no research message with this sequence number is stored.</summary>
        public long CheckResearchMsgSeqNoExists(string SequenceNo)
        {
            try
            {
                // HAVING COUNT(*)>0 leaves the query with no row at all when nothing matches,
                // instead of a row holding 0. When matches exist, their count is returned, for
                // example 2 for two stored messages with the same number.
                OleDbCommand cmd = new OleDbCommand("SELECT COUNT(*) FROM RESEARCHMESSAGE WHERE SEQUENCENO=@SEQUENCENO HAVING COUNT(*)>0");
                cmd.Parameters.AddWithValue("@SEQUENCENO", SequenceNo);
                return database.getSingleLong(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return -1;
            }
        }

        /// <summary>The highest stored research sequence number (0 when none).</summary>
        public long GetResearchMsgSeqNo()
        {
            try
            {
                // VAL makes the maximum numeric rather than textual. With "9" and "10" stored,
                // MAX(VAL(...)) is 10, where MAX of the text would be "9". The IIF turns the NULL
                // of an empty table into 0.
                return database.getSingleLong(new OleDbCommand("SELECT IIF(ISNULL(MAX(VAL(SEQUENCENO))),0,MAX(VAL(SEQUENCENO))) FROM RESEARCHMESSAGE"));
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return 0;
            }
        }
    }
}

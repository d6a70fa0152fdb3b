/*
 * Keeps the cache database's client, margin-violation, net-position and client-info tables in step
 * with the server's reports and with order messages. Server tables arrive as DataTables and are
 * copied in through InsertRowsCommands, which builds one parameterised INSERT per row, here queued
 * after DELETEs that empty the table or remove the rows being replaced. Executions from orders or
 * message log rows are folded into NETPOSITION by AddToNetPosition. AddUserDetails gives each user
 * a USERDETAILS row before any value, such as BP, is set on it. Public methods log their
 * exceptions and return nothing, 0, an empty table, null or an error code.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using flipBoost.FBLogging;
using OnlineClientReports.DataBase;
using OMSMessagingAPI.Messages.Report.Response;

namespace flipBoost.Cache
{
    /// <summary>
    /// The cache's client, margin-violation and net position tables:
    /// USERDETAILS (the columns of MarginvoilationUserdeails.csv, USERCODE first), NETPOSITION (per user, venue,
    /// scrip and product: BUYQTY, SELLQTY, BUYVALUE, SELLVALUE), CLIENTINFO (the server's client info rows),
    /// MARGINVIOLATION (violations by UNIQUEID), EXPIRYCONTRACTS, UNIQUEID and MessageSlNo.
    /// </summary>
    public partial class flipBoostCache
    {
        /// <summary>
        /// A field initializer cannot use instance members, so database must be a static member
        /// here. The GroupOrderCache receives the value database holds when this object is
        /// constructed and keeps that value.
        /// </summary>
        public GroupOrderCache grouporder = new GroupOrderCache(database);

        /// <summary>One INSERT per row of dt into table, a parameter per column, in column order.</summary>
        internal static List<OleDbCommand> InsertRowsCommands(string table, DataTable dt)
        {
            List<OleDbCommand> commands = new List<OleDbCommand>();
            List<string> columns = new List<string>(), marks = new List<string>();
            // Column names are bracketed so that names with spaces or reserved words still parse,
            // and each column gets a "?" marker. The column list is built once and shared by every
            // row's statement.
            foreach (DataColumn column in dt.Columns)
            {
                columns.Add("[" + column.ColumnName + "]");
                marks.Add("?");
            }
            foreach (DataRow row in dt.Rows)
            {
                // For a table T with columns A and B and three rows, this yields three commands,
                // each INSERT INTO T([A],[B]) VALUES (?,?). A table with no rows yields an empty
                // list.
                OleDbCommand command = new OleDbCommand("INSERT INTO " + table + "(" + string.Join(",", columns.ToArray()) + ") VALUES (" + string.Join(",", marks.ToArray()) + ")");
                foreach (DataColumn column in dt.Columns)
                    command.Parameters.AddWithValue("@" + column.ColumnName, row[column] == DBNull.Value ? (object)string.Empty : row[column].ToString());
                commands.Add(command);
            }
            return commands;
        }

        public void DeleteMSGSlNO()
        {
            try
            {
                database.executeCommand(new OleDbCommand("DELETE FROM MessageSlNo"));
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        public void DeleteUSERDELAILS()
        {
            try
            {
                database.executeCommand(new OleDbCommand("DELETE FROM USERDETAILS"));
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        public long GetCountUserdetails()
        {
            try
            {
                return database.getSingleLong(new OleDbCommand("SELECT COUNT(*) FROM USERDETAILS"));
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                // Failure is reported as 0, the same value an empty table gives.
                return 0;
            }
        }

        /// <summary>The last unique id handed out on this machine (0 when none is stored).</summary>
        public long GetUnqueId()
        {
            try
            {
                // IIF maps the NULL that MAX gives on an empty table to 0, so after DeleteUnqueId
                // this method returns 0.
                return database.getSingleLong(new OleDbCommand("SELECT IIF(ISNULL(MAX(UNIQUEID)),0,MAX(UNIQUEID)) FROM UNIQUEID"));
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return 0;
            }
        }

        public void DeleteUnqueId()
        {
            try
            {
                database.executeCommand(new OleDbCommand("DELETE FROM UNIQUEID"));
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        /// <summary>The margin violations after LastUniqueID, oldest first (null on error).</summary>
        public DataTable GetMarginviolatedDetails(int LastUniqueID)
        {
            try
            {
                // Only ids above LastUniqueID come back, in ascending order, so a caller that
                // passes the last id it handled gets only newer violations. For example, passing
                // 40 returns rows 41, 42 and so on.
                OleDbCommand command = new OleDbCommand("SELECT * FROM MARGINVIOLATION WHERE UNIQUEID>@UNIQUEID ORDER BY UNIQUEID");
                command.Parameters.AddWithValue("@UNIQUEID", LastUniqueID);
                return database.getDataTable(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                // Unlike the other readers, this method returns null on failure, so callers must
                // check for null before reading Rows.
                return null;
            }
        }

        /// <summary>The net positions: bought, sold and NET (bought minus sold) per user, venue, scrip and product.</summary>
        public DataTable GetNetPosition()
        {
            try
            {
                // NET is computed in the query and is not stored. For example, BUYQTY 100 and
                // SELLQTY 30 give NET 70.
                return database.getDataTable(new OleDbCommand("SELECT ORDERINGUSERCODE,VENUECODE,VENUESCRIPCODE,SECURITYCODE,PRODUCTTYPE,BUYQTY,SELLQTY,BUYQTY-SELLQTY AS NET,BUYVALUE,SELLVALUE FROM NETPOSITION"));
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return new DataTable();
            }
        }

        /// <summary>Adds one execution (side 1 buys, else sells) to the net position of its user, venue, scrip and product.</summary>
        private void AddToNetPosition(string user, string venue, string scrip, string security, string product, int buySell, double qty, double price)
        {
            // Any side other than 1, such as 0 or 2, counts as a sell.
            string side = buySell == 1 ? "BUY" : "SELL";
            // The side chooses which pair of columns the update adds to. A position is identified
            // by user, venue, scrip and product, and SECURITYCODE is written only when the row is
            // first inserted.
            OleDbCommand update = new OleDbCommand("UPDATE NETPOSITION SET " + side + "QTY=" + side + "QTY+@QTY," + side + "VALUE=" + side + "VALUE+@VALUE WHERE ORDERINGUSERCODE=@ORDERINGUSERCODE AND VENUECODE=@VENUECODE AND VENUESCRIPCODE=@VENUESCRIPCODE AND PRODUCTTYPE=@PRODUCTTYPE");
            update.Parameters.AddWithValue("@QTY", qty);
            update.Parameters.AddWithValue("@VALUE", qty * price);
            update.Parameters.AddWithValue("@ORDERINGUSERCODE", user);
            update.Parameters.AddWithValue("@VENUECODE", venue);
            update.Parameters.AddWithValue("@VENUESCRIPCODE", scrip);
            update.Parameters.AddWithValue("@PRODUCTTYPE", product);
            // An update that changed a row means the position already existed; only when it
            // matched no row is a new row inserted. For example, buying 10 at 25 first inserts
            // BUYQTY 10, BUYVALUE 250 and zero sells. Selling 4 at 30 later updates that row to
            // SELLQTY 4 and SELLVALUE 120.
            if (database.executeCommand(update) > 0)
                return;
            OleDbCommand insert = new OleDbCommand("INSERT INTO NETPOSITION(ORDERINGUSERCODE,VENUECODE,VENUESCRIPCODE,SECURITYCODE,PRODUCTTYPE,BUYQTY,SELLQTY,BUYVALUE,SELLVALUE) VALUES (@ORDERINGUSERCODE,@VENUECODE,@VENUESCRIPCODE,@SECURITYCODE,@PRODUCTTYPE,@BUYQTY,@SELLQTY,@BUYVALUE,@SELLVALUE)");
            insert.Parameters.AddWithValue("@ORDERINGUSERCODE", user);
            insert.Parameters.AddWithValue("@VENUECODE", venue);
            insert.Parameters.AddWithValue("@VENUESCRIPCODE", scrip);
            insert.Parameters.AddWithValue("@SECURITYCODE", security);
            insert.Parameters.AddWithValue("@PRODUCTTYPE", product);
            insert.Parameters.AddWithValue("@BUYQTY", buySell == 1 ? qty : 0);
            insert.Parameters.AddWithValue("@SELLQTY", buySell == 1 ? 0 : qty);
            insert.Parameters.AddWithValue("@BUYVALUE", buySell == 1 ? qty * price : 0);
            insert.Parameters.AddWithValue("@SELLVALUE", buySell == 1 ? 0 : qty * price);
            database.executeCommand(insert);
        }

        /// <summary>Adds the last execution of an order to the net positions.</summary>
        public void InsertNetPosition(Trading.OrderInfo a_OrdInfo)
        {
            try
            {
                // Only the last fill is counted, at SetGetLastExecRate. An order with no new fill
                // (a quantity of 0 or less) leaves the positions unchanged.
                double qty = Convert.ToDouble(a_OrdInfo.SetGetLastExecQty);
                if (qty > 0)
                    AddToNetPosition(a_OrdInfo.SetGetOrdering_User_id, a_OrdInfo.SetGetExchange, a_OrdInfo.SetGetScripCode, a_OrdInfo.SetGetLookup_symbol,
                        a_OrdInfo.SetGetProduct_type.ToString(), Convert.ToInt32(a_OrdInfo.SetGetBuy_sell), qty, Convert.ToDouble(a_OrdInfo.SetGetLastExecRate));
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        /// <summary>Adds the executions of message log rows (QUANTITY at PRICE) to the net positions.</summary>
        public void InsertNetPosition(DataTable dtMessages)
        {
            try
            {
                // Every row is applied, including rows of zero quantity, which still create a
                // position row. An exception on one row stops the loop, and the rows before it
                // stay applied.
                foreach (DataRow row in dtMessages.Rows)
                    AddToNetPosition(row["ORDERINGUSERCODE"].ToString(), row["VENUECODE"].ToString(), row["VENUESCRIPCODE"].ToString(), row["SECURITYCODE"].ToString(),
                        row["PRODUCTTYPE"].ToString(), Convert.ToInt32(row["BUYORSELL"]), Convert.ToDouble(row["QUANTITY"]), Convert.ToDouble(row["PRICE"]));
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        /// <summary>Gives every ordering user of the log rows a USERDETAILS row (the server's rows stay as they are).</summary>
        public void InsertUserDetailsFromMsgLog(DataTable dtMessages)
        {
            try
            {
                // A user who appears in many rows is added only once, because AddUserDetails
                // checks for an existing row first.
                foreach (DataRow row in dtMessages.Rows)
                    AddUserDetails(row["ORDERINGUSERCODE"].ToString());
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        private void AddUserDetails(string userCode)
        {
            // The count is checked before inserting, so a new user's row gets only USERCODE, and
            // an existing row keeps all its other columns.
            OleDbCommand count = new OleDbCommand("SELECT COUNT(*) FROM USERDETAILS WHERE USERCODE=@USERCODE");
            count.Parameters.AddWithValue("@USERCODE", userCode);
            if (database.getSingleLong(count) > 0)
                return;
            OleDbCommand insert = new OleDbCommand("INSERT INTO USERDETAILS(USERCODE) VALUES (@USERCODE)");
            insert.Parameters.AddWithValue("@USERCODE", userCode);
            database.executeCommand(insert);
        }

        /// <summary>Replaces USERDETAILS with the rows of the text-driver source the caller wrote (MarginvoilationUserdeails.csv).</summary>
        public void UpdateUserDetailsFromMsgLog(string textSource)
        {
            try
            {
                List<OleDbCommand> commands = new List<OleDbCommand>();
                // The DELETE is queued ahead of the copy so that the text source's rows replace
                // the table instead of adding to it. The source name is spliced into the SQL, and
                // SELECT * copies all of its columns.
                commands.Add(new OleDbCommand("DELETE FROM USERDETAILS"));
                commands.Add(new OleDbCommand("INSERT INTO USERDETAILS SELECT * FROM " + textSource));
                database.executeCommand(commands);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        /// <summary>Gives the order's user a USERDETAILS row.</summary>
        public void UpdateUserDetailsFromMsgLog(Trading.OrderInfo a_OrdInfo)
        {
            try
            {
                AddUserDetails(a_OrdInfo.SetGetOrdering_User_id);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        private void SetBuyingPower(string userCode, object bp)
        {
            // The user row is created first so that the UPDATE has a row to change.
            AddUserDetails(userCode);
            OleDbCommand update = new OleDbCommand("UPDATE USERDETAILS SET BP=@BP WHERE USERCODE=@USERCODE");
            // BP is stored as text: a PRICE of 50000 becomes "50000", and a DBNull PRICE becomes
            // an empty string.
            update.Parameters.AddWithValue("@BP", bp.ToString());
            update.Parameters.AddWithValue("@USERCODE", userCode);
            database.executeCommand(update);
        }

        /// <summary>Bank transfer (BP update) rows: each sets its user's BP to the row's PRICE.</summary>
        public void UpdateBankTranseferDetailsFromMsgLog(DataTable dtBankDetails)
        {
            try
            {
                foreach (DataRow row in dtBankDetails.Rows)
                    SetBuyingPower(row["ORDERINGUSERCODE"].ToString(), row["PRICE"]);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        /// <summary>A bank transfer (BP update): sets the user's BP to the order's price.</summary>
        public void UpdateBankTranseferDetailsFromMsgLog(Trading.OrderInfo a_OrdInfo)
        {
            try
            {
                SetBuyingPower(a_OrdInfo.SetGetOrdering_User_id, a_OrdInfo.SetGetPrice);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        public DataTable getClientInfo(string ClientCode)
        {
            try
            {
                OleDbCommand command = new OleDbCommand("SELECT * FROM CLIENTINFO WHERE USERCODE=@USERCODE");
                command.Parameters.AddWithValue("@USERCODE", ClientCode);
                return database.getDataTable(command);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                return new DataTable();
            }
        }

        /// <summary>Stores the server's client info rows, replacing the stored rows of the same clients.</summary>
        public void UpdateClientInfo(DataTable dtClientInfo)
        {
            try
            {
                List<OleDbCommand> commands = new List<OleDbCommand>();
                // All deletes are queued before any insert, so two incoming rows for one USERCODE
                // are both stored. Clients missing from dtClientInfo keep their stored rows.
                foreach (DataRow row in dtClientInfo.Rows)
                {
                    OleDbCommand delete = new OleDbCommand("DELETE FROM CLIENTINFO WHERE USERCODE=@USERCODE");
                    delete.Parameters.AddWithValue("@USERCODE", row["USERCODE"].ToString());
                    commands.Add(delete);
                }
                commands.AddRange(InsertRowsCommands("CLIENTINFO", dtClientInfo));
                database.executeCommand(commands);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        /// <summary>Replaces the stored expiring contracts (EXPIRYCONTRACTS) with the server's.</summary>
        public void InsertExpiryContracts(DataTable dtContracts)
        {
            try
            {
                List<OleDbCommand> commands = new List<OleDbCommand>();
                // The table is emptied first, so an empty dtContracts leaves EXPIRYCONTRACTS
                // empty.
                commands.Add(new OleDbCommand("DELETE FROM EXPIRYCONTRACTS"));
                commands.AddRange(InsertRowsCommands("EXPIRYCONTRACTS", dtContracts));
                database.executeCommand(commands);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
            }
        }

        /// <summary>Like getTradedClients, for intraday orders only (product INTRADAY).</summary>
        public ReportResponse getTradedIntradayClients()
        {
            ReportResponse oMSResponse = new ReportResponse();
            try
            {
                // Returns each ordering user once who has an executed quantity on an intraday
                // order entered by orderStatus.EnteringUserCode.
                OleDbCommand command = new OleDbCommand("SELECT DISTINCT ORDERINGUSERCODE FROM ORD WHERE EXECQTY>0 AND PRODUCTTYPE=@PRODUCTTYPE AND EnteringUsercode=@EnteringUsercode");
                // The product is compared by the enum's integer value.
                command.Parameters.AddWithValue("@PRODUCTTYPE", (int)OMSMessagingAPI.Messages.FieldType.ProductTypeValue.INTRADAY);
                command.Parameters.AddWithValue("@EnteringUsercode", orderStatus.EnteringUserCode);
                oMSResponse.setDataset(database.getDataSet(command, "RESULT"));
                // Error code 0 marks success and 9000 marks a failure logged in the catch. On
                // success the rows are in the dataset's "RESULT" table.
                oMSResponse.setErrorCode(0);
            }
            catch (Exception exp)
            {
                Logger.WriteErrorLog(exp);
                oMSResponse.setErrorCode(9000);
            }
            return oMSResponse;
        }
    }
}

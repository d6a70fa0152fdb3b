/*
 * Keeps the dealers' client groups in the cache database. The server's tables are copied in
 * wholesale, and single groups and their client mappings are then read, added, renamed and removed
 * one statement at a time. Every method runs its SQL on the one OledbDatabse given to the
 * constructor. Reads go through Select, which logs any failure and hands back an empty table,
 * while each write logs and returns false. OLE DB binds parameters by position, so each method
 * adds them in the order their markers appear in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using flipBoost.FBLogging;
using OnlineClientReports.DataBase;

namespace flipBoost.Cache
{
    /// <summary>
    /// The dealers' client groups on the cache database: GROUPMASTER (GROUPID, GROUPCODE, GROUPNAME, DEALERCODE),
    /// CLIENTGROUPMAPPING (GROUPID, CLIENTCODE, CLIENTNAME) and the dealer's clients in USERS (USERCODE, ...).
    /// </summary>
    public class GroupOrderCache
    {
        private OledbDatabse database;

        public GroupOrderCache(OledbDatabse database)
        {
            this.database = database;
        }

        /// <summary>
        /// Runs one query with at most one parameter; a null name skips the parameter, as
        /// GetClients does. Any exception is logged and an empty DataTable is returned, so callers
        /// see zero rows and cannot tell a failure from an empty result.
        /// </summary>
        private DataTable Select(string sql, string name, object value)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand(sql);
                if (name != null)
                    cmd.Parameters.AddWithValue(name, value);
                return database.getDataTable(cmd);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return new DataTable();
            }
        }

        /// <summary>Replaces the stored groups, mappings and users with the server's tables (in that order).</summary>
        public bool InserGMAndUsersDetails(DataSet dsGroups)
        {
            try
            {
                // Tables are matched to the dataset by position, not by name: Tables[0] refills
                // GROUPMASTER, Tables[1] CLIENTGROUPMAPPING and Tables[2] USERS.
                string[] tables = { "GROUPMASTER", "CLIENTGROUPMAPPING", "USERS" };
                List<OleDbCommand> commands = new List<OleDbCommand>();
                // Bounding the loop by the dataset's table count means a dataset with two tables
                // leaves USERS untouched, and one with no tables sends an empty command list.
                for (int i = 0; i < tables.Length && i < dsGroups.Tables.Count; i++)
                {
                    // Each table's DELETE is queued before its inserts, so the server's rows
                    // replace the stored ones rather than adding to them.
                    commands.Add(new OleDbCommand("DELETE FROM " + tables[i]));
                    commands.AddRange(flipBoostCache.InsertRowsCommands(tables[i], dsGroups.Tables[i]));
                }
                return database.executeCommand(commands);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }

        public DataTable GetGroupDetails(string DealerCode)
        {
            return Select("SELECT GROUPID,GROUPCODE,GROUPNAME FROM GROUPMASTER WHERE DEALERCODE=@DEALERCODE ORDER BY GROUPCODE", "@DEALERCODE", DealerCode);
        }

        public DataTable GetGroupName(string GroupCode)
        {
            return Select("SELECT GROUPNAME FROM GROUPMASTER WHERE GROUPCODE=@GROUPCODE", "@GROUPCODE", GroupCode);
        }

        public DataTable GetGroupId(string GroupCode)
        {
            return Select("SELECT GROUPID FROM GROUPMASTER WHERE GROUPCODE=@GROUPCODE", "@GROUPCODE", GroupCode);
        }

        /// <summary>The clients mapped to the group.</summary>
        public DataTable GetClientDetails(int GroupId)
        {
            return Select("SELECT CLIENTCODE,CLIENTNAME FROM CLIENTGROUPMAPPING WHERE GROUPID=@GROUPID ORDER BY CLIENTCODE", "@GROUPID", GroupId);
        }

        public DataTable GetClients()
        {
            return Select("SELECT DISTINCT USERCODE FROM USERS ORDER BY USERCODE", null, null);
        }

        /// <summary>Operation "I" adds the group, "U" renames it, "D" deletes it with its mappings.</summary>
        public bool InsertOrUpdateGroupDetails(int GroupId, string GroupCode, string GroupName, string DealerCode, string Operation)
        {
            // Any Operation other than "D" and "I" falls through to the UPDATE branch.
            if (Operation == "D")
                return DeleteGroupDetails(GroupId, GroupCode, DealerCode);
            try
            {
                OleDbCommand cmd;
                if (Operation == "I")
                {
                    cmd = new OleDbCommand("INSERT INTO GROUPMASTER(GROUPID,GROUPCODE,GROUPNAME,DEALERCODE) VALUES (@GROUPID,@GROUPCODE,@GROUPNAME,@DEALERCODE)");
                    cmd.Parameters.AddWithValue("@GROUPID", GroupId);
                    cmd.Parameters.AddWithValue("@GROUPCODE", GroupCode);
                    cmd.Parameters.AddWithValue("@GROUPNAME", GroupName);
                    cmd.Parameters.AddWithValue("@DEALERCODE", DealerCode);
                }
                else
                {
                    // The rename is keyed by GROUPID alone, and DealerCode is not used in it.
                    cmd = new OleDbCommand("UPDATE GROUPMASTER SET GROUPCODE=@GROUPCODE,GROUPNAME=@GROUPNAME WHERE GROUPID=@GROUPID");
                    cmd.Parameters.AddWithValue("@GROUPCODE", GroupCode);
                    cmd.Parameters.AddWithValue("@GROUPNAME", GroupName);
                    cmd.Parameters.AddWithValue("@GROUPID", GroupId);
                }
                // Returns true only when a row was inserted or changed, so an UPDATE for an
                // unknown GroupId returns false.
                return database.executeCommand(cmd) > 0;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }

        public bool DeleteGroupDetails(int GroupId, string GroupCode, string DealerCode)
        {
            try
            {
                List<OleDbCommand> commands = new List<OleDbCommand>();
                // Mappings are removed by GROUPID alone and before the master row. They are
                // removed even if the master DELETE then matches no row because GroupCode or
                // DealerCode differ.
                OleDbCommand cmd = new OleDbCommand("DELETE FROM CLIENTGROUPMAPPING WHERE GROUPID=@GROUPID");
                cmd.Parameters.AddWithValue("@GROUPID", GroupId);
                commands.Add(cmd);
                cmd = new OleDbCommand("DELETE FROM GROUPMASTER WHERE GROUPID=@GROUPID AND GROUPCODE=@GROUPCODE AND DEALERCODE=@DEALERCODE");
                cmd.Parameters.AddWithValue("@GROUPID", GroupId);
                cmd.Parameters.AddWithValue("@GROUPCODE", GroupCode);
                cmd.Parameters.AddWithValue("@DEALERCODE", DealerCode);
                commands.Add(cmd);
                return database.executeCommand(commands);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }

        /// <summary>Operation "D" removes every client of the group, "I" maps one client to it.</summary>
        public bool InsertUpdateClients(int GroupId, string ClientCode, string ClientName, string Operation)
        {
            try
            {
                // With "D" the client arguments are ignored and every mapping of the group is
                // removed; any other Operation inserts one mapping. A group's list can therefore
                // be rewritten by one "D" call followed by one call per client.
                OleDbCommand cmd = new OleDbCommand(Operation == "D" ? "DELETE FROM CLIENTGROUPMAPPING WHERE GROUPID=@GROUPID"
                    : "INSERT INTO CLIENTGROUPMAPPING(GROUPID,CLIENTCODE,CLIENTNAME) VALUES (@GROUPID,@CLIENTCODE,@CLIENTNAME)");
                cmd.Parameters.AddWithValue("@GROUPID", GroupId);
                if (Operation != "D")
                {
                    cmd.Parameters.AddWithValue("@CLIENTCODE", ClientCode);
                    cmd.Parameters.AddWithValue("@CLIENTNAME", ClientName);
                }
                database.executeCommand(cmd);
                // Returns true whenever no exception is thrown, even if the statement affected no
                // row, because the count executeCommand returns is not checked.
                return true;
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }
    }
}

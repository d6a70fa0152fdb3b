using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using flipBoost.FBLogging;

namespace flipBoost.Cache
{
    /// <summary>The good-till-cancelled and good-till-date orders of the server's report (table GTCGTDORDERS).</summary>
    public partial class OrderStatus
    {
        /// <summary>Replaces the stored GTC/GTD orders with the first table of the report.</summary>
        public bool InsertGTCGTDORDERS(DataSet dsGtcGtdOrders)
        {
            try
            {
                List<OleDbCommand> commands = new List<OleDbCommand>();
                commands.Add(new OleDbCommand("DELETE FROM GTCGTDORDERS"));
                if (dsGtcGtdOrders.Tables.Count > 0)
                    commands.AddRange(flipBoostCache.InsertRowsCommands("GTCGTDORDERS", dsGtcGtdOrders.Tables[0]));
                return database.executeCommand(commands);
            }
            catch (Exception ex)
            {
                Logger.WriteErrorLog(ex);
                return false;
            }
        }
    }
}

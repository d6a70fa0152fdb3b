/*
 * Keeps the dealer's client list in one static DataTable that every instance and the static
 * lookups share. SetClientdetails fills it from the order service; on failure it falls back to the
 * local store through m_FlipBooster, then makes sure the columns the lookups read exist. Live
 * admin messages go through NewClientUpdate to setNewClientdetails, which updates or appends one
 * row and tells the plugin. The lookup methods filter the table by USERCODE, USERNAME_LANG or
 * MSMID and copy values into WinForms controls or return strings. The per-exchange custodian and
 * subtype lookups read either this table or the local client info and the order service, depending
 * on the user's role ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Trading;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;
using System.Collections;
using OMSMessagingAPI;
using Microsoft.Win32;
using System.Net.Mail;
using System.Security.Cryptography;
using Microsoft.Office.Interop;
using System.Timers;
using Microsoft.Win32.SafeHandles;
using Trading.Plugin;


namespace Trading
{
    /// <summary>
    /// ClientDtl is static, so a load through any instance replaces the list for every caller. The
    /// instance fields only keep the last request and response built by this object.
    /// </summary>
    public class ClientDetails
    {

        /// <summary>
        /// Null until a load assigns it, which is why most readers check it before calling Select.
        /// Each load replaces the whole table rather than merging into it.
        /// </summary>
        public static DataTable ClientDtl;
        public OMSDTOFactory lobjDTOFactory;
        /// <summary>
        /// Kept as a field so the catch path in SetClientdetails can inspect or replace the
        /// response from the same call.
        /// </summary>
        private ReportResponse reportResponse;
        /// <summary>
        /// Kept as a field so the fallback in SetClientdetails can send the same request, with the
        /// same session key and user code, to the local store.
        /// </summary>
        private DealerClientsRequest dealerClientsRequest;


        ///Getting Dealer's client details and its status for the selected date
        public void SetClientdetails(bool b_NewUser)
        {
            // Sends the dealer's user code with the current session key and treats error code 0 as
            // success. Any exception in this block, whether from the request, the cast or the row
            // pass, goes to the catch. That catch either clears the local users table or reloads
            // the list from it.
            try
            {
                // The list starts as an empty table, so a nonzero error code still leaves
                // ClientDtl non-null and ready for the column pass after the catch.
                ClientDtl = new DataTable();
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                dealerClientsRequest = lobjDTOFactory.getDealerClientsRequest();
                dealerClientsRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                dealerClientsRequest.setUserCode(MdiTrading.UserDetails.m_UserCode);
                reportResponse = (ReportResponse)MdiTrading.ltOMSService.getDealerClients(dealerClientsRequest);
                int nErrcode = reportResponse.getDTOHeader().getErrorCode();
                if (nErrcode == 0)
                {
                    // The service's Result table becomes the shared list, and the rows below are
                    // edited in place.
                    ClientDtl = reportResponse.getDataset().Tables["Result"];
                    // When ROLEID is missing it is added and every row is given "0". The loop
                    // below then turns each of those rows into 60.
                    if (!ClientDtl.Columns.Contains("ROLEID"))
                    {
                        ClientDtl.Columns.Add("ROLEID");
                        for (int i = 0; i < ClientDtl.Rows.Count; i++)
                        {
                            ClientDtl.Rows[i]["ROLEID"] = "0";
                        }
                    }
                    // Each row is visited once. Text columns keep their values, and columns absent
                    // from the result are skipped here and added empty after the catch.
                    for (int i = 0; i < ClientDtl.Rows.Count; i++)
                    {
                        if (ClientDtl.Columns.Contains("USERNAME"))
                        {
                            ClientDtl.Rows[i]["USERNAME"] = ((ClientDtl.Rows[i]["USERNAME"] == null) ? "" : ClientDtl.Rows[i]["USERNAME"]);
                        }
                        if (ClientDtl.Columns.Contains("CLIENTTYPE"))
                        {
                            ClientDtl.Rows[i]["CLIENTTYPE"] = ((ClientDtl.Rows[i]["CLIENTTYPE"] == null) ? "" : ClientDtl.Rows[i]["CLIENTTYPE"]);
                        }
                        if (ClientDtl.Columns.Contains("CUSTODIANID"))
                        {
                            ClientDtl.Rows[i]["CUSTODIANID"] = ((ClientDtl.Rows[i]["CUSTODIANID"] == null
                                                || ClientDtl.Rows[i]["CUSTODIANID"] == null) ? "" : ClientDtl.Rows[i]["CUSTODIANID"]);
                        }
                        if (ClientDtl.Columns.Contains("DECIMALSANDROUNDORTRUNCATE"))
                        {
                            ClientDtl.Rows[i]["DECIMALSANDROUNDORTRUNCATE"] = ((ClientDtl.Rows[i]["DECIMALSANDROUNDORTRUNCATE"] == null
                                      || ClientDtl.Rows[i]["DECIMALSANDROUNDORTRUNCATE"] == null) ? "" : ClientDtl.Rows[i]["DECIMALSANDROUNDORTRUNCATE"]);
                        }
                        if (ClientDtl.Columns.Contains("BNPPCLIENTCODES"))
                        {
                            ClientDtl.Rows[i]["BNPPCLIENTCODES"] = ((ClientDtl.Rows[i]["BNPPCLIENTCODES"] == null
                                    || ClientDtl.Rows[i]["BNPPCLIENTCODES"] == null) ? "" : ClientDtl.Rows[i]["BNPPCLIENTCODES"]);
                        }
                        if (ClientDtl.Columns.Contains("PHONENO"))
                        {
                            ClientDtl.Rows[i]["PHONENO"] = ((ClientDtl.Rows[i]["PHONENO"] == null
                                      || ClientDtl.Rows[i]["PHONENO"] == null) ? "" : ClientDtl.Rows[i]["PHONENO"]);
                        }
                        if (ClientDtl.Columns.Contains("ROLEID"))
                        {
                            // A DBNull ROLEID, or any value that converts to 0, becomes 60. For
                            // example, "0" becomes 60 while 25 stays 25. A value Convert.ToInt32
                            // cannot read throws and sends the whole load into the catch.
                            ClientDtl.Rows[i]["ROLEID"] = ((ClientDtl.Rows[i]["ROLEID"] == null || ClientDtl.Rows[i]["ROLEID"] == DBNull.Value || Convert.ToInt32(ClientDtl.Rows[i]["ROLEID"]) == 0) ? 60 : ClientDtl.Rows[i]["ROLEID"]);
                        }
                        else
                        {
                            ClientDtl.Rows[i]["ROLEID"] = "60";
                        }
                        if (ClientDtl.Columns.Contains("CLIENTSUBTYPE"))
                        {
                            ClientDtl.Rows[i]["CLIENTSUBTYPE"] = ((ClientDtl.Rows[i]["CLIENTSUBTYPE"] == null
                                    || ClientDtl.Rows[i]["CLIENTSUBTYPE"] == null) ? "" : ClientDtl.Rows[i]["CLIENTSUBTYPE"]);
                        }
                    }
                    // The Result table is passed to m_FlipBooster.UpdateDealerClient under the
                    // dealer's code only when m_bEnableBooster is set.
                    if (MdiTrading.m_bEnableBooster)
                        MdiTrading.m_FlipBooster.UpdateDealerClient(reportResponse.getDataset().Tables["Result"], MdiTrading.UserDetails.m_UserCode);
                }
                else
                {
                    // A nonzero error code is only logged. ClientDtl stays the empty table created
                    // above and receives its columns in the pass after the catch.
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Err_ Code " + nErrcode.ToString() + " No client details in query");
                }
            }
            catch (Exception ex)
            {
                // A new-user load does not read the local store. The users table is deleted
                // instead, and ClientDtl keeps what the failed attempt left, which is either the
                // empty table or the result assigned before the failure.
                if (b_NewUser) // for clearing users table with user change of with timeout
                {
                    MdiTrading.m_FlipBooster.DeleteUsersTable();
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Info, "Users Table deleted with user change on timeout from OMS " + ex.ToString());
                }
                else
                {
                    // Otherwise the same request goes to the local store. Its Result table
                    // replaces ClientDtl only when present. A failure here is logged on its own,
                    // before the outer error below.
                    try
                    {
                        reportResponse = MdiTrading.m_FlipBooster.getDealerClient(dealerClientsRequest);
                        if (reportResponse.getDataset().Tables["Result"] != null)
                        {
                            ClientDtl = reportResponse.getDataset().Tables["Result"];
                        }
                    }
                    catch (Exception exDb)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Client List loading from Local DB: " + exDb.ToString());
                    }
                }
                // The order-service error is logged in both branches, after the fallback has run.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Client List loading from OMS: " + ex.ToString());
            }
            // This pass runs on every path, so that Select filters and indexers on these names do
            // not throw for a partial or fallback table. Added columns are plain string columns.
            // DataColumnCollection.Contains ignores case when the name is unambiguous, so the
            // Usercode check also matches a USERCODE column. Any exception here is swallowed.
            try
            {
                if (!ClientDtl.Columns.Contains("ROLEID"))
                    ClientDtl.Columns.Add("ROLEID");

                if (!ClientDtl.Columns.Contains("Usercode"))
                    ClientDtl.Columns.Add("Usercode");

                if (!ClientDtl.Columns.Contains("USERNAME"))
                    ClientDtl.Columns.Add("USERNAME");

                if (!ClientDtl.Columns.Contains("CLIENTTYPE"))
                    ClientDtl.Columns.Add("CLIENTTYPE");

                if (!ClientDtl.Columns.Contains("CUSTODIANID"))
                    ClientDtl.Columns.Add("CUSTODIANID");

                if (!ClientDtl.Columns.Contains("DECIMALSANDROUNDORTRUNCATE"))
                    ClientDtl.Columns.Add("DECIMALSANDROUNDORTRUNCATE");

                if (!ClientDtl.Columns.Contains("BNPPCLIENTCODES"))
                    ClientDtl.Columns.Add("BNPPCLIENTCODES");

                if (!ClientDtl.Columns.Contains("PHONENO"))
                    ClientDtl.Columns.Add("PHONENO");
                if (!ClientDtl.Columns.Contains("ROLEID"))
                    ClientDtl.Columns.Add("ROLEID");

                if (!ClientDtl.Columns.Contains("CLIENTSUBTYPE"))
                    ClientDtl.Columns.Add("CLIENTSUBTYPE");
            }
            catch
            {
            }
        }
        ///Searching Clientcode
        public bool SearchClientCode(string ClientCode)
        {
            // Returns true as soon as one row has exactly this USERCODE. No match, a null list or
            // a filter error all give false.
            try
            {
                // EscapeFilterValue doubles quotes, so the code A'B becomes the literal 'A''B' and
                // matches the stored A'B.
                foreach (DataRow dtlrow in ClientDtl.Select("USERCODE='" + EscapeFilterValue(ClientCode) + "'"))
                {
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        ///NewClientUpdate
        public void NewClientUpdate(OMSGeneralMessageDTO LiveClient)
        {
            // The admin message's VALUES entry carries one client record as a single
            // pipe-delimited string. A missing entry throws on ToString and is only logged. Errors
            // inside setNewClientdetails are caught there, not here.
            try
            {
                Hashtable htData = LiveClient.getAdminMessage();
                string strData = htData["VALUES"].ToString();
                setNewClientdetails(strData);
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Live Client List loading");
            }
        }


        ///Live mapping of clients
        public void setNewClientdetails(string NewClientdtl)
        {
            // Fields are read by position: 0 is the user code, 1 the name, 2 the client type, 3
            // the custodian list, 5 the phone number and 7 the optional client subtype list.
            // Fields 4 and 6 are not read. Rows with a matching code are updated in place;
            // otherwise one new row is appended. Each touched row is passed to the plugin, and the
            // raw record is then stored locally.
            try
            {
                // Becomes true once any existing row matched, which selects update over insert
                // below.
                bool firstpass = false;
                string[] strdtls = NewClientdtl.Split('|');

                // A record with fewer than three fields, or a list that is null or empty, is
                // ignored. Updates that arrive before the first load are therefore dropped. Fields
                // 3 and 5 are read without a length check, so a record of three to five fields
                // ends in the catch.
                if (strdtls.Length > 2 && ClientDtl != null && ClientDtl.Rows.Count > 0)
                {
                    DataRow drnewclient;
                    // The new row is built from the table's schema up front but added only if no
                    // existing row matched.
                    drnewclient = ClientDtl.NewRow();
                    foreach (DataRow rw in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(strdtls[0]) + "'"))
                    {
                        rw.BeginEdit();
                        {
                            if (ClientDtl.Columns.Contains("USERNAME"))
                            {
                                rw["USERNAME"] = strdtls[1];
                            }
                            if (ClientDtl.Columns.Contains("CLIENTTYPE"))
                            {
                                rw["CLIENTTYPE"] = strdtls[2];
                            }
                            if (ClientDtl.Columns.Contains("CUSTODIANID"))
                            {
                                // Incoming lists use commas, and the stored form uses the pipes
                                // that GetCustodian splits on. For example, X:C1,Y:C2 is stored as
                                // X:C1|Y:C2.
                                rw["CUSTODIANID"] = strdtls[3].Replace(',', '|');
                            }
                            if (ClientDtl.Columns.Contains("PHONENO"))
                            {
                                rw["PHONENO"] = strdtls[5];
                            }
                            // Field 7 is written only when the record has more than seven fields.
                            // A shorter record leaves an existing row's subtype untouched.
                            if (strdtls.Length > 7 && ClientDtl.Columns.Contains("CLIENTSUBTYPE"))
                            {
                                rw["CLIENTSUBTYPE"] = strdtls[7].Replace(',', '|');
                            }
                            // ROLEID is set to 60 whatever the row held before, which puts the
                            // client in the ROLEID=60 list that GetClientCode builds.
                            rw["ROLEID"] = "60"; // temperory for one touch user
                        }
                        rw.EndEdit();

                        //update to Plugin
                        firstpass = true;
                        // The plugin is notified for each row, and only when both the global
                        // plugin holder and its Instance exist.
                        if (Plugin.Global.newPlugin != null && Plugin.Global.newPlugin.Instance != null)
                            Plugin.Global.newPlugin.Instance.AddNewClient(rw);
                    }
                    if (!firstpass)
                    {
                        // USERCODE is written only on insert; an update keeps the key it matched
                        // on.
                        if (ClientDtl.Columns.Contains("USERCODE"))
                        {
                            drnewclient["USERCODE"] = strdtls[0];
                        }
                        if (ClientDtl.Columns.Contains("USERNAME"))
                        {
                            drnewclient["USERNAME"] = strdtls[1];
                        }
                        if (ClientDtl.Columns.Contains("CLIENTTYPE"))
                        {
                            drnewclient["CLIENTTYPE"] = strdtls[2];
                        }
                        if (ClientDtl.Columns.Contains("CUSTODIANID"))
                        {
                            drnewclient["CUSTODIANID"] = strdtls[3].Replace(',', '|');
                        }
                        if (ClientDtl.Columns.Contains("PHONENO"))
                        {
                            drnewclient["PHONENO"] = strdtls[5];
                        }
                        if (strdtls.Length > 7 && ClientDtl.Columns.Contains("CLIENTSUBTYPE"))
                        {
                            drnewclient["CLIENTSUBTYPE"] = strdtls[7].Replace(',', '|');
                        }
                        drnewclient["ROLEID"] = "60"; // temperory for one touch user
                        // The row is added only after all its fields are set, so the plugin
                        // receives a complete row.
                        ClientDtl.Rows.Add(drnewclient);

                        //update to Plugin
                        if (Plugin.Global.newPlugin != null && Plugin.Global.newPlugin.Instance != null)
                            Plugin.Global.newPlugin.Instance.AddNewClient(drnewclient);
                    }
                    //Updating new client to db.
                    MdiTrading.m_FlipBooster.UpdateNewDealerClient(NewClientdtl, MdiTrading.UserDetails.m_UserCode);
                }
            }
            catch
            {
                // Any failure is logged without the exception, and the row may have been partly
                // written by then.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Live Client List loading");
            }
            if (MdiTrading.UserDetails.GetRoleID() < 20)
            {
            }
        }

        /// Checking MDB database for Clients.
        public void GetClientFrmDB()
        {
            // With the local cache off there is none to read: the order server's list stays.
            if (!MdiTrading.m_bEnableBooster)
                return;
            // Builds the same dealer request that SetClientdetails uses but sends it to
            // m_FlipBooster instead of the order service. ClientDtl is replaced only when the
            // local result has a Result table. Unlike SetClientdetails, this path neither
            // normalizes values nor adds missing columns.
            try
            {
                lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                dealerClientsRequest = lobjDTOFactory.getDealerClientsRequest();
                dealerClientsRequest.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                dealerClientsRequest.setUserCode(MdiTrading.UserDetails.m_UserCode);
                reportResponse = MdiTrading.m_FlipBooster.getDealerClient(dealerClientsRequest);
                if (reportResponse.getDataset().Tables["Result"] != null)
                {
                    ClientDtl = reportResponse.getDataset().Tables["Result"];
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Client List loading from Local DB: " + ex.ToString());
            }
        }

        //Getting Client Code.....
        public void GetClientCode(ref System.Windows.Forms.ComboBox cmbClient)
        {
            // Adds the first column of every row whose ROLEID is 60, in table order. Items already
            // in the box are kept, so calling this twice lists each client twice.
            try
            {
                if (ClientDtl != null && ClientDtl != null)
                {
                    foreach (System.Data.DataRow dr in ClientDtl.Select("ROLEID=60"))
                    {
                        // Column 0 is taken by position, so what appears depends on the column
                        // order of whichever table was loaded last.
                        cmbClient.Items.Add(dr[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error inloading client :-" + ex.Message);
            }
        }
        //Getting Client Name.....
        public void GetClientName(ref System.Windows.Forms.ComboBox cmbClientName)
        {
            // Adds USERNAME_LANG for every row when that column exists. There is no ROLEID filter
            // and no catch, so errors reach the caller.
            if (ClientDtl != null)
            {
                foreach (System.Data.DataRow dr in ClientDtl.Rows)
                {
                    if (ClientDtl.Columns.Contains("USERNAME_LANG"))
                    {
                        cmbClientName.Items.Add(dr["USERNAME_LANG"]);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the shared table itself, so any edits a caller makes change what every lookup in
        /// this class sees.
        /// </summary>
        public System.Data.DataTable GetClientDetailes()
        {
            return ClientDtl;
        }
        /// <summary>
        /// Copies USERCODE and MSMID from the first row whose USERNAME_LANG equals the name. With
        /// no match the boxes keep their text. If the USERNAME_LANG column is missing, Select
        /// throws and the error is ignored.
        /// </summary>
        public void SelectClntCodeNmsmId(string ClientName, ref System.Windows.Forms.TextBox txtClientCode, ref System.Windows.Forms.TextBox txtMsmId)
        {
            try
            {
                if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow drSelectClntCode in ClientDtl.Select("USERNAME_LANG = '" + EscapeFilterValue(ClientName) + "'"))
                    {
                        if (ClientDtl.Columns.Contains("USERCODE"))
                        {
                            txtClientCode.Text = drSelectClntCode["USERCODE"].ToString();
                        }
                        if (ClientDtl.Columns.Contains("MSMID"))
                        {
                            txtMsmId.Text = drSelectClntCode["MSMID"].ToString();
                        }
                        // Only the first match is used, even when several rows share a name.
                        break;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Returns the USERNAME of the first row with this code. An empty or absent list, no match,
        /// or an error all give "", and errors are also logged as a warning.
        /// </summary>
        public string GetUserName(string ClientCode)
        {
            string username = "";
            try
            {
                if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow drSelectClntCode in ClientDtl.Select("USERCODE='" + EscapeFilterValue(ClientCode) + "'"))
                    {
                        // A DBNull name converts to "" through ToString.
                        username = drSelectClntCode["USERNAME"].ToString();
                        break;
                    }
                }
                return username;
            }

            catch (Exception Ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Warning, "Error in getting username from Clientdetails GetUserName()");
                return username;
            }
        }
        /// <summary>Selecting ClientName nd Msmid from clientcode....
        public void SelectClntNameNmsmId(string ClientCode, ref System.Windows.Forms.ComboBox cmbClintName, ref System.Windows.Forms.TextBox txtMsmId)
        {
            // Works in the reverse direction of SelectClntCodeNmsmId: a code goes in, and the name
            // and MSMID come out. There is no catch, so a filter error reaches the caller.
            if (ClientDtl != null && ClientDtl.Rows.Count > 0)
            {
                foreach (System.Data.DataRow drSelectClientName in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientCode) + "'"))
                {
                    if (ClientDtl.Columns.Contains("USERNAME_LANG"))
                    {
                        cmbClintName.Text = drSelectClientName["USERNAME_LANG"].ToString();
                    }
                    if (ClientDtl.Columns.Contains("MSMID"))
                    {
                        txtMsmId.Text = drSelectClientName["MSMID"].ToString();
                    }
                    break;
                }
            }
        }
        /// <summary>Selecting ClientCode and ClientName from Msmid....
        public void SelectMsmCientnameCode(ref System.Windows.Forms.TextBox MsmId, ref System.Windows.Forms.ComboBox cmbAccName, ref System.Windows.Forms.TextBox txtClientId)
        {
            // Matches by suffix, because LIKE '%' plus the text finds any MSMID that ends with the
            // trimmed input. Typing 123 matches A0123, the first such row wins, and the box is
            // rewritten with the full MSMID.
            if (ClientDtl != null && ClientDtl.Rows.Count > 0)
            {
                // An empty box gives LIKE '%', which matches any non-null MSMID, so the first such
                // row fills all three controls.
                foreach (System.Data.DataRow drSelectClientName in ClientDtl.Select("MSMID LIKE '%" + EscapeFilterValue(MsmId.Text.ToString().Trim()) + "'"))
                {
                    if (ClientDtl.Columns.Contains("USERNAME_LANG"))
                    {
                        cmbAccName.Text = drSelectClientName["USERNAME_LANG"].ToString();
                    }
                    if (ClientDtl.Columns.Contains("USERCODE"))
                    {
                        txtClientId.Text = drSelectClientName["USERCODE"].ToString();
                    }
                    if (ClientDtl.Columns.Contains("MSMID"))
                    {
                        MsmId.Text = drSelectClientName["MSMID"].ToString();
                    }
                    break;
                }
            }
        }
        /// <summary>
        /// Returns the same shared table as GetClientDetailes.
        /// </summary>
        public System.Data.DataTable GetClientCode()
        {
            return ClientDtl;
        }

        /// <summary>
        /// Returns CLIENTTYPE from the first row with this code. No match, an empty list or an
        /// error gives "".
        /// </summary>
        public static string GetClientType(string ClientCode)
        {
            string clientType = "";
            try
            {
                if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientCode) + "'"))
                    {
                        if (ClientDtl.Columns.Contains("CLIENTTYPE"))
                        {
                            clientType = dr["CLIENTTYPE"].ToString();
                            break;
                        }
                    }
                }
                return clientType;
            }
            catch
            {
                return clientType;
            }
        }

        /// <summary>
        /// Returns the custodian ID for one exchange and sets the combo box to that exchange's
        /// client subtype. Role IDs of 20 or more read the shared table. Lower role IDs read the
        /// client info from m_FlipBooster and ask the order service only when that lookup has no
        /// rows.
        /// </summary>
        public static string GetCustodian(string ClientCode, string exchange, ref ComboBox cmb)
        {
            string Custodian = "";
            // Both maps are keyed by exchange and filled from strings such as X:C1|Y:C2. Add
            // throws on a repeated exchange, and the catch then returns Custodian, which is still
            // "" at that point.
            Dictionary<string, string> dicCustodianIDs = new Dictionary<string, string>();
            Dictionary<string, string> dicClientSubTypes = new Dictionary<string, string>();
            // The box starts at CLI, so any path that finds no subtype for the exchange leaves it
            // there.
            cmb.Text = "CLI";
            
            try
            {
                if (MdiTrading.UserDetails.GetRoleID() >= 20)
                {
                    if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientCode) + "'"))
                        {
                            if (ClientDtl.Columns.Contains("CUSTODIANID"))
                            {
                                // For example, X:C1|Y:C2| splits into X:C1, Y:C2 and an empty
                                // tail. The empty/colon check skips the tail, leaving X mapped to
                                // C1 and Y to C2.
                                string[] strCustodians = dr["CUSTODIANID"].ToString().Split('|');
                                foreach (string CustodianString in strCustodians)
                                {
                                    if (!CustodianString.Equals("") && CustodianString.Contains(":"))
                                    {
                                        string[] tempCustodian = CustodianString.Split(':');
                                        // Only the first two colon parts are used, so X:C1:Z still
                                        // maps X to C1.
                                        dicCustodianIDs.Add(tempCustodian[0], tempCustodian[1]);
                                    }
                                }
                            }
                            if (ClientDtl.Columns.Contains("CLIENTSUBTYPE"))
                            {
                                string[] strclientsubtypes = dr["CLIENTSUBTYPE"].ToString().Split('|');
                                foreach (string ClientsubtypeString in strclientsubtypes)
                                {
                                    if (!ClientsubtypeString.Equals("") && ClientsubtypeString.Contains(":"))
                                    {
                                        string[] tempclientsubtype = ClientsubtypeString.Split(':');
                                        dicClientSubTypes.Add(tempclientsubtype[0], tempclientsubtype[1]);
                                    }
                                }
                                if (dicClientSubTypes.ContainsKey(exchange))
                                    cmb.Text = dicClientSubTypes[exchange];
                            }
                            // Only the first row with this user code is used.
                            break;
                        }
                    }
                }
                else
                {
                    // An empty code or exchange returns "" at once, with the box at CLI and no
                    // lookup made.
                    if (ClientCode == "" || exchange == "")
                    {
                        cmb.Text = "CLI";
                        return "";
                    }

                    // The local client info is tried first. The remote report runs only when that
                    // lookup has no rows, and a successful result is written back through
                    // UpdateClientInfo.
                    DataTable dtbl = MdiTrading.m_FlipBooster.getClientInfo(ClientCode);
                    if (dtbl.Rows.Count == 0)
                    {
                        OMSGeneralReportRequestDTO requestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                        requestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        requestDTO.setMethodName(45);
                        requestDTO.getDTOHeader().setMessageType(83);
                        requestDTO.setInitRequest(true);
                        // The report name and its parameters travel in one string. The report name
                        // follows defaultDB and char 30 and is closed by char 29. Each parameter
                        // name is joined to its value by char 31 and ended by char 30. For code C1
                        // on exchange X, the first parameter reads p_USERCODE, char 31, C1, char
                        // 30.
                        string GeneralReportStr = "defaultDB" + (char)30
                            + "FLIP_FE_REPORT_FLIP_SPGETCLIENTINFO" + (char)29
                            + "p_USERCODE" + (char)31 + ClientCode + (char)30
                            + "p_VENUECODE" + (char)31 + exchange + (char)30
                            + "p_Euser" + (char)31 + MdiTrading.loginID + (char)30;
                        requestDTO.setGeneralReportStr(GeneralReportStr);
                        ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDTO);
                        // On success, dtbl becomes the remote Result table. A positive code with a
                        // known message shows that message. Any other code leaves dtbl as the
                        // empty local table.
                        if (response.getDTOHeader().getErrorCode() == 0)
                        {
                            dtbl = response.getDataset().Tables["Result"];
                            MdiTrading.m_FlipBooster.UpdateClientInfo(dtbl);
                        }
                        else if (response.getDTOHeader().getErrorCode() > 0 && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
                        {
                            MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }
                    }
                    // If dtbl still has no rows, reading row 0 throws and the catch returns ""
                    // with the box at CLI.
                    if (dtbl.Rows[0]["CLIENTSUBTYPE"] != null)
                    {
                        // In this branch every pipe piece must contain a colon. A piece without
                        // one, such as the empty tail of X:C1|, has no second part, and reading it
                        // throws into the catch.
                        if (!dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Equals("") && dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Contains(":"))
                        {
                            string[] strclientsubtypes = dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Split('|');
                            foreach (string ClientsubtypeString in strclientsubtypes)
                            {
                                string[] tempclientsubtype = ClientsubtypeString.Split(':');
                                dicClientSubTypes.Add(tempclientsubtype[0], tempclientsubtype[1]);
                            }
                        }
                        if (dicClientSubTypes.ContainsKey(exchange))
                            cmb.Text = dicClientSubTypes[exchange];
                    }
                    // The custodian string uses the same exchange:value format and the same rule
                    // that every piece needs a colon.
                    if (dtbl.Rows[0]["CUSTODIANID"] != null && !dtbl.Rows[0]["CUSTODIANID"].ToString().Equals("") && dtbl.Rows[0]["CUSTODIANID"].ToString().Contains(":"))
                    {
                        string[] CustodianStrings = dtbl.Rows[0]["CUSTODIANID"].ToString().Split('|');
                        foreach (string CustodianString in CustodianStrings)
                        {
                            string[] tempCustodian = CustodianString.Split(':');
                            dicCustodianIDs.Add(tempCustodian[0], tempCustodian[1]);
                        }
                    }
                }
                // Both branches meet here. The result is the custodian for the requested exchange,
                // or "" if there is none.
                if (dicCustodianIDs.ContainsKey(exchange))
                    Custodian = dicCustodianIDs[exchange];

                return Custodian;
            }
            catch
            {
                return (Custodian);
            }
        }

        /// <summary>Selecting Msmid from clientcode....
        public void GetMsmid(string ClientId, ref System.Windows.Forms.TextBox txtMsmId)
        {
            // Fills the box from the NIN column of the first row with this code. No match, a
            // missing column or an error leaves the box unchanged.
            try
            {
                if (ClientDtl != null)
                {
                    foreach (System.Data.DataRow drSelectMsmid in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientId) + "'"))
                    {
                        if (ClientDtl.Columns.Contains("NIN"))
                        {
                            txtMsmId.Text = drSelectMsmid["NIN"].ToString();
                        }
                        break;
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Clears the combo box, then lists the BNPPCLIENTCODES pieces of the first matching row
        /// and selects the first one. The list stays empty when the code is unknown or the value is
        /// empty.
        /// </summary>
        public static void GetFlixClientID(ref System.Windows.Forms.ComboBox cmbBNPNo, string ClientCode)
        {
            String BNPPClientCodes = ""; ;
            try
            {
                cmbBNPNo.Text = "";
                cmbBNPNo.Items.Clear();
                if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientCode) + "'"))
                    {
                        if (ClientDtl.Columns.Contains("BNPPCLIENTCODES"))
                        {
                            BNPPClientCodes = dr["BNPPCLIENTCODES"].ToString();
                            break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(BNPPClientCodes))
                {
                    String[] strBNPPcodes = BNPPClientCodes.Split('|');
                    // The loop stops before the last pipe piece, so A|B| lists A and B, while A|B
                    // lists only A.
                    for (int j = 0; j <= strBNPPcodes.Length - 2; j++)
                    {
                        cmbBNPNo.Items.Add(strBNPPcodes[j].ToString());
                    }
                    if (cmbBNPNo.Items.Count > 0)
                    {
                        cmbBNPNo.SelectedIndex = 0;
                    }
                }
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "get Bnpp cient code function error");
            }
        }
        /// <summary>Getting Decimal format for intruments....
        public string GetDecimalandPrecision(string ClientCode, string ExgPrefix, ref string strTruncateOrRound)
        {
            // Reads the client's DECIMALSANDROUNDORTRUNCATE string. That string holds
            // exchange;digits pairs separated by pipes and ends with a mode flag, which is written
            // to strTruncateOrRound. The method returns a format pattern with that many zeros
            // after "0.". For example, X;2|Y;4|R with prefix "X." returns "0.00" and sets the flag
            // to R.
            String DecimalsTruncateOrRound = "";
            // Stays null when the client is unknown or has no rule string. A rule string that has
            // no pair for the prefix returns "0.".
            string Precision = null;
            try
            {
                if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientCode) + "'"))
                    {
                        if (ClientDtl.Columns.Contains("DECIMALSANDROUNDORTRUNCATE"))
                        {
                            DecimalsTruncateOrRound = dr["DECIMALSANDROUNDORTRUNCATE"].ToString();
                            break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(DecimalsTruncateOrRound))
                {
                    int Counter;
                    Precision = "0.";


                    String[] strExecutions = DecimalsTruncateOrRound.Split('|');
                    strTruncateOrRound = strExecutions[strExecutions.Length - 1].ToString();
                    for (int j = 0; j <= strExecutions.Length - 2; j++)
                    {
                        String[] strExchangeString = strExecutions[j].Split(';');

                        // The prefix must include the dot, so the stored X matches only "X.".
                        if (ExgPrefix.Equals(strExchangeString[0] + "."))
                        {
                            // A digit count that does not parse leaves Counter at 0, and the
                            // pattern stays "0.".
                            int.TryParse(strExchangeString[1].ToString(), out Counter);
                            for (int i = 0; i < Counter; i++)
                            {
                                Precision = Precision + "0";
                            }
                            break;
                        }
                    }
                }
                return Precision;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "GetDecimalandPrecision return string function error");
                return Precision;
            }
        }

        /// <summary>
        /// Uses the same rule string to adjust a value. Mode R rounds half away from zero, and any
        /// other flag truncates the decimal text. With no rule, or no pair for the prefix, the
        /// input comes back unchanged, which is also what the catch returns.
        /// </summary>
        public double GetDecimalandPrecision(string ClientCode, string ExgPrefix, double strTruncateOrRoundVal)
        {
            String DecimalsTruncateOrRound = "";
            String DecOrRnd = "";
            double dbTruncateOrRound = strTruncateOrRoundVal;
            try
            {
                if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow dr in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientCode) + "'"))
                    {
                        if (ClientDtl.Columns.Contains("DECIMALSANDROUNDORTRUNCATE"))
                        {
                            DecimalsTruncateOrRound = dr["DECIMALSANDROUNDORTRUNCATE"].ToString();
                            break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(DecimalsTruncateOrRound))
                {
                    int Counter;
                    String[] strExecutions = DecimalsTruncateOrRound.Split('|');
                    DecOrRnd = strExecutions[strExecutions.Length - 1].ToString();
                    // This loop has no break, so if an exchange appears twice, the later entry is
                    // applied to the original value and its result is the one returned.
                    for (int j = 0; j <= strExecutions.Length - 2; j++)
                    {
                        String[] strExchangeString = strExecutions[j].Split(';');

                        if (ExgPrefix.Equals(strExchangeString[0] + "."))
                        {
                            int.TryParse(strExchangeString[1].ToString(), out Counter);
                            if (DecOrRnd.Equals("R"))
                                dbTruncateOrRound = Math.Round(strTruncateOrRoundVal, Counter, MidpointRounding.AwayFromZero);
                            else
                            {
                                // Truncation works on the text in the current culture's format.
                                // With two digits, 1.2399 is cut to "1.23". With zero digits,
                                // "1.9" is cut at the separator to "1". Text without a separator,
                                // or already short enough, is parsed back unchanged.
                                string strtruncateorround = strTruncateOrRoundVal.ToString();
                                int nDecPos = strtruncateorround.IndexOf(System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
                                if (nDecPos >= 0 && strtruncateorround.Length > nDecPos + 1 + Counter)
                                    strtruncateorround = strtruncateorround.Remove(Counter > 0 ? nDecPos + 1 + Counter : nDecPos);
                                dbTruncateOrRound = Double.Parse(strtruncateorround);
                            }
                        }
                    }
                }
                return dbTruncateOrRound;
            }
            catch
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "GetDecimalandPrecision return double function error");
                return dbTruncateOrRound;
            }
        }
        /// <summary>
        /// Returns the client subtype for one exchange, or CLI. It uses the same two sources as
        /// GetCustodian: the shared table for role IDs of 20 or more, and otherwise the local
        /// client info with the order service as fallback.
        /// </summary>
        public static string GetClientType(string ClientCode, string exchange)
        {

            string clienttype = "CLI";
            Dictionary<string, string> dicClientSubTypes = new Dictionary<string, string>();
            try
            {
                if (MdiTrading.UserDetails.GetRoleID() >= 20)
                {
                    if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientCode) + "'"))
                        {
                            if (ClientDtl.Columns.Contains("CLIENTSUBTYPE"))
                            {
                                string[] strclientsubtypes = dr["CLIENTSUBTYPE"].ToString().Split('|');
                                foreach (string ClientsubtypeString in strclientsubtypes)
                                {
                                    if (!ClientsubtypeString.Equals("") && ClientsubtypeString.Contains(":"))
                                    {
                                        string[] tempclientsubtype = ClientsubtypeString.Split(':');
                                        dicClientSubTypes.Add(tempclientsubtype[0], tempclientsubtype[1]);
                                    }
                                }
                                // The first matching row that has a CLIENTSUBTYPE column ends the
                                // search.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // An empty code or exchange returns CLI without any lookup.
                    if (ClientCode == "" || exchange == "")
                    {
                        return "CLI";
                    }

                    System.Data.DataTable dtbl = MdiTrading.m_FlipBooster.getClientInfo(ClientCode);
                    if (dtbl.Rows.Count == 0)
                    {
                        OMSGeneralReportRequestDTO requestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                        requestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        requestDTO.setMethodName(45);
                        requestDTO.getDTOHeader().setMessageType(83);
                        requestDTO.setInitRequest(true);
                        string GeneralReportStr = "defaultDB" + (char)30
                            + "FLIP_FE_REPORT_FLIP_SPGETCLIENTINFO" + (char)29
                            + "p_USERCODE" + (char)31 + ClientCode + (char)30
                            + "p_VENUECODE" + (char)31 + exchange + (char)30
                            + "p_Euser" + (char)31 + MdiTrading.loginID + (char)30;
                        requestDTO.setGeneralReportStr(GeneralReportStr);
                        ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDTO);
                        if (response.getDTOHeader().getErrorCode() == 0)
                        {
                            dtbl = response.getDataset().Tables["Result"];
                            MdiTrading.m_FlipBooster.UpdateClientInfo(dtbl);
                        }
                        else if (response.getDTOHeader().getErrorCode() > 0 && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
                        {
                            MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }
                    }

                    // The row count is checked here, so a client unknown to both sources returns
                    // CLI.
                    if (dtbl.Rows.Count > 0 && dtbl.Rows[0]["CLIENTSUBTYPE"] != null && !dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Equals("") && dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Contains(":"))
                    {
                        string[] strclientsubtypes = dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Split('|');
                        foreach (string ClientsubtypeString in strclientsubtypes)
                        {
                            string[] tempclientsubtype = ClientsubtypeString.Split(':');
                            dicClientSubTypes.Add(tempclientsubtype[0], tempclientsubtype[1]);
                        }
                    }
                }
                if (dicClientSubTypes.ContainsKey(exchange))
                    clienttype = dicClientSubTypes[exchange];

                return clienttype;
            }
            catch
            {
                return clienttype;
            }
        }

        /// <summary>
        /// Gathers the subtype, custodian, phone and email for one client and exchange into an
        /// OrderInfo. The data always comes from the local client info or the order service,
        /// whatever the role. A field that is not found is not set by this method. Any exception is
        /// swallowed, and the partly filled object is returned.
        /// </summary>
        public static OrderInfo getclientInfo(string ClientCode, string exchange)
        {
            OrderInfo objOrd = new OrderInfo();

            try
            {

                Dictionary<string, string> dicClientSubTypes = new Dictionary<string, string>();
                Dictionary<string, string> dicCustodianIDs = new Dictionary<string, string>();

                // The only path that sets the client type without a lookup.
                if (ClientCode == "" || exchange == "")
                {
                    objOrd.SetGetClient_type = "CLI";
                    return objOrd;
                }

                System.Data.DataTable dtbl = MdiTrading.m_FlipBooster.getClientInfo(ClientCode);
                if (dtbl.Rows.Count == 0)
                {
                    OMSGeneralReportRequestDTO requestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                    requestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    requestDTO.setMethodName(45);
                    requestDTO.getDTOHeader().setMessageType(83);
                    requestDTO.setInitRequest(true);
                    string GeneralReportStr = "defaultDB" + (char)30
                        + "FLIP_FE_REPORT_FLIP_SPGETCLIENTINFO" + (char)29
                        + "p_USERCODE" + (char)31 + ClientCode + (char)30
                        + "p_VENUECODE" + (char)31 + exchange + (char)30
                        + "p_Euser" + (char)31 + MdiTrading.loginID + (char)30;
                    requestDTO.setGeneralReportStr(GeneralReportStr);
                    ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDTO);
                    if (response.getDTOHeader().getErrorCode() == 0)
                    {
                        dtbl = response.getDataset().Tables["Result"];
                        MdiTrading.m_FlipBooster.UpdateClientInfo(dtbl);
                    }
                    else if (response.getDTOHeader().getErrorCode() > 0 && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
                    {
                        MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    }
                }
                if (dtbl.Rows.Count > 0)
                {
                    if (dtbl.Rows[0]["CLIENTSUBTYPE"] != null)
                    {
                        if (!dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Equals("") && dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Contains(":"))
                        {
                            string[] strclientsubtypes = dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Split('|');
                            foreach (string ClientsubtypeString in strclientsubtypes)
                            {
                                string[] tempclientsubtype = ClientsubtypeString.Split(':');
                                dicClientSubTypes.Add(tempclientsubtype[0], tempclientsubtype[1]);
                            }
                        }
                        if (dicClientSubTypes.ContainsKey(exchange))
                            objOrd.SetGetClient_type = dicClientSubTypes[exchange];
                    }
                    if (dtbl.Rows[0]["CUSTODIANID"] != null && !dtbl.Rows[0]["CUSTODIANID"].ToString().Equals("") && dtbl.Rows[0]["CUSTODIANID"].ToString().Contains(":"))
                    {
                        string[] CustodianStrings = dtbl.Rows[0]["CUSTODIANID"].ToString().Split('|');
                        foreach (string CustodianString in CustodianStrings)
                        {
                            string[] tempCustodian = CustodianString.Split(':');
                            dicCustodianIDs.Add(tempCustodian[0], tempCustodian[1]);
                        }
                    }
                    // PHONENO and EMAILID are read by name, so a result missing either column
                    // throws into the catch, and the object keeps what was set before that point.
                    if (dtbl.Rows[0]["PHONENO"] != null)
                        objOrd.SetGetPhoneNo = dtbl.Rows[0]["PHONENO"].ToString();
                    if (dtbl.Rows[0]["EMAILID"] != null)
                        objOrd.SetGetEmailID = dtbl.Rows[0]["EMAILID"].ToString();
                }
                // The custodian is set only when the exchange has an entry.
                if (dicCustodianIDs.ContainsKey(exchange))
                    objOrd.SetGetCustodianID = dicCustodianIDs[exchange];
            }
            catch
            {
            }

            return objOrd;
        }

        /// <summary>
        /// Does the same lookup as the ComboBox overload, but writes the subtype to clientType,
        /// which starts as CLI and keeps that value unless a subtype for the exchange is found.
        /// </summary>
        public static string GetCustodian(string ClientCode, string exchange, ref string clientType)
        {
            string Custodian = "";
            Dictionary<string, string> dicCustodianIDs = new Dictionary<string, string>();
            Dictionary<string, string> dicClientSubTypes = new Dictionary<string, string>();
            clientType = "CLI";

            try
            {
                if (MdiTrading.UserDetails.GetRoleID() >= 20)
                {
                    if (ClientDtl != null && ClientDtl.Rows.Count > 0)
                    {
                        foreach (System.Data.DataRow dr in ClientDtl.Select("USERCODE = '" + EscapeFilterValue(ClientCode) + "'"))
                        {
                            if (ClientDtl.Columns.Contains("CUSTODIANID"))
                            {
                                string[] strCustodians = dr["CUSTODIANID"].ToString().Split('|');
                                foreach (string CustodianString in strCustodians)
                                {
                                    if (!CustodianString.Equals("") && CustodianString.Contains(":"))
                                    {
                                        string[] tempCustodian = CustodianString.Split(':');
                                        dicCustodianIDs.Add(tempCustodian[0], tempCustodian[1]);
                                    }
                                }
                            }
                            if (ClientDtl.Columns.Contains("CLIENTSUBTYPE"))
                            {
                                string[] strclientsubtypes = dr["CLIENTSUBTYPE"].ToString().Split('|');
                                foreach (string ClientsubtypeString in strclientsubtypes)
                                {
                                    if (!ClientsubtypeString.Equals("") && ClientsubtypeString.Contains(":"))
                                    {
                                        string[] tempclientsubtype = ClientsubtypeString.Split(':');
                                        dicClientSubTypes.Add(tempclientsubtype[0], tempclientsubtype[1]);
                                    }
                                }
                                if (dicClientSubTypes.ContainsKey(exchange))
                                    clientType = dicClientSubTypes[exchange];
                            }
                            break;
                        }
                    }
                }
                else
                {
                    // An empty code or exchange returns "" and leaves clientType as CLI.
                    if (ClientCode == "" || exchange == "")
                    {
                        clientType = "CLI";
                        return "";
                    }

                    DataTable dtbl = MdiTrading.m_FlipBooster.getClientInfo(ClientCode);
                    if (dtbl.Rows.Count == 0)
                    {
                        OMSGeneralReportRequestDTO requestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                        requestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        requestDTO.setMethodName(45);
                        requestDTO.getDTOHeader().setMessageType(83);
                        requestDTO.setInitRequest(true);
                        string GeneralReportStr = "defaultDB" + (char)30
                            + "FLIP_FE_REPORT_FLIP_SPGETCLIENTINFO" + (char)29
                            + "p_USERCODE" + (char)31 + ClientCode + (char)30
                            + "p_VENUECODE" + (char)31 + exchange + (char)30
                            + "p_Euser" + (char)31 + MdiTrading.loginID + (char)30;
                        requestDTO.setGeneralReportStr(GeneralReportStr);
                        ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDTO);
                        if (response.getDTOHeader().getErrorCode() == 0)
                        {
                            dtbl = response.getDataset().Tables["Result"];
                            MdiTrading.m_FlipBooster.UpdateClientInfo(dtbl);
                        }
                        else if (response.getDTOHeader().getErrorCode() > 0 && MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
                        {
                            MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()], MdiTrading.AppName, MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }
                    }
                    // If dtbl still has no rows, reading row 0 throws, and the catch returns ""
                    // with clientType still CLI.
                    if (dtbl.Rows[0]["CLIENTSUBTYPE"] != null)
                    {
                        if (!dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Equals("") && dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Contains(":"))
                        {
                            string[] strclientsubtypes = dtbl.Rows[0]["CLIENTSUBTYPE"].ToString().Split('|');
                            foreach (string ClientsubtypeString in strclientsubtypes)
                            {
                                string[] tempclientsubtype = ClientsubtypeString.Split(':');
                                dicClientSubTypes.Add(tempclientsubtype[0], tempclientsubtype[1]);
                            }
                        }
                        if (dicClientSubTypes.ContainsKey(exchange))
                            clientType = dicClientSubTypes[exchange];
                    }
                    if (dtbl.Rows[0]["CUSTODIANID"] != null && !dtbl.Rows[0]["CUSTODIANID"].ToString().Equals("") && dtbl.Rows[0]["CUSTODIANID"].ToString().Contains(":"))
                    {
                        string[] CustodianStrings = dtbl.Rows[0]["CUSTODIANID"].ToString().Split('|');
                        foreach (string CustodianString in CustodianStrings)
                        {
                            string[] tempCustodian = CustodianString.Split(':');
                            dicCustodianIDs.Add(tempCustodian[0], tempCustodian[1]);
                        }
                    }
                }
                // The custodian for the requested exchange, or "" when neither source has one.
                if (dicCustodianIDs.ContainsKey(exchange))
                    Custodian = dicCustodianIDs[exchange];

                return Custodian;
            }
            catch
            {
                return (Custodian);
            }
        }

        // Doubles single quotes so a value can be placed inside a quoted DataTable filter literal.
        private static string EscapeFilterValue(string value)
        {
            // A'B becomes A''B, which the filter parser reads back as a single quote. Null is
            // returned as null, and concatenating it into a filter gives an empty literal such as
            // USERCODE = ''.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}

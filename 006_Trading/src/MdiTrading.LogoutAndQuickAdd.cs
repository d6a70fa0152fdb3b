/*
 * Handles two jobs for the main trading window: ending a session and driving the quick-add symbol
 * search toolbar. Logout sends a logout request to the order service, then to the market data
 * service, offers to save the workspace layout, then runs ExitApp, closes Program.mt, restarts the
 * application and exits this process. The toolbar combos cascade: exchange, then instrument type,
 * symbol, expiry and strike for "FO" exchanges, or symbol, series, scrip code and company for the
 * others. Every step looks up its ExchangeHelper in CurrentExchanges by the exchange combo's text.
 * Shared flags tie it together: changed decides whether a save prompt appears, and isLogout
 * decides whether ExitApp ends the process itself.
 */
namespace Trading
{
    using C1.Win.C1Command;
    using C1.Win.C1FlexGrid;
    using Charts;
    using ChartsData;
    using Flip_Alert;
    using GTLChat;
    using Microsoft.VisualBasic;
    using OMSMessagingAPI;
    using OMSMessagingAPI.Messages;
    using OMSMessagingAPI.Messages.AS.Request;
    using OMSMessagingAPI.Messages.AS.Response;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Resources;
    using System.Security.Cryptography.X509Certificates;
    using System.Text;
    using System.Threading;
    using System.Timers;
    using System.Web;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using TickCharts;
    using FEAPI;
    using Enums = OMSMessagingAPI.Messages.Enums;

    public partial class MdiTrading : Form
    {
        /// <summary>
        /// Shows the server's message, or the "message100" resource text when that message is null
        /// or empty, and offers a save if the layout changed. The finally block then always tears
        /// down and restarts. isLogout is set before ExitApp, so ExitApp does not exit on its own
        /// and the close, ExitThread and Restart steps get to run before Exit(0).
        /// </summary>
        void SaveBeforeLogout(string strOmsMsg)
		{
			try
			{
				// Errors from the dialog or the save prompt are swallowed here; the shutdown in
				// the finally block runs either way.
				try
				{
					if (strOmsMsg == null || strOmsMsg == string.Empty)
						MessageBox.Show(resources.GetString("message100"), resources.GetString(AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, msgOptions);
					else
						MessageBox.Show(strOmsMsg, resources.GetString(AppName), MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, msgOptions);

					// SaveMDIChanges returns false on Cancel, but that result is ignored here, so
					// Cancel does not stop the logout.
					if (changed)
                        SaveMDIChanges();
				}
				catch { }
			}
			finally
			{
				// Must be set before ExitApp, because ExitApp calls Environment.Exit when isLogout
				// is false, and that would skip everything after it.
				isLogout = true;
                pLogger.WriteLine(Logging.LogType.Info, "Logout successfully Form " + AppName.ToString() + "Terminal");
                ExitApp();
                Program.mt.Close();
				System.Windows.Forms.Application.ExitThread();
				// Restart starts a new instance, and Exit(0) then ends this one.
				System.Windows.Forms.Application.Restart();
				System.Environment.Exit(0);
			}
		}

        /// <summary>
        /// Builds a logout request from the DTO factory singleton and stamps it with the session
        /// key and login id, which is also used as the user code. It then sends the request and
        /// waits for the response. An error code of 0 counts as success and leads to unsubscribing;
        /// any other code shows an error box and returns. Exceptions are only logged and not
        /// rethrown, so LogOutUser still goes on to MDSLogout.
        /// </summary>
        public void omsLogout()
        {
            try
            {
                OMSDTOFactory omsDtoFactory = OMSDTOFactory.getInstance();
                LogoutRequestDTO logoutRequest = omsDtoFactory.getLogoutRequestDTO();
                logoutRequest.getDTOHeader().setSessionKey(OmsSesssionKey);
                logoutRequest.getDTOHeader().setLoginID(loginID);
                logoutRequest.setUserCode(loginID);
				

                // The role id is stored as a string. A value of 60 or more is sent as the OEM
                // channel and anything lower as TERMINAL: "75" gives OEM, "20" gives TERMINAL. A
                // non-numeric role id throws FormatException, which the catch below logs, and then
                // no request is sent.
                if (int.Parse(UserDetails.SetGetRoleID) >= 60)
                {
                    logoutRequest.setChannel(Convert.ToInt32( Enums.LoginChannel.OEM));
                }
                else
                {
                    logoutRequest.setChannel(Convert.ToInt32(Enums.LoginChannel.TERMINAL));
                }
                
                // The cast expects the service to return a LogoutResponseDTO; a different type
                // throws InvalidCastException, which the outer catch logs.
                LogoutResponseDTO logoutResponse = (LogoutResponseDTO)ltOMSService.logout(logoutRequest);
                if (logoutResponse.getDTOHeader().getErrorCode() == 0)
                {
                    // The unsubscribe happens only after a zero error code, so a refused logout
                    // keeps the service subscription in place.
                    ltOMSService.unsubscribeFromService();
                    pLogger.WriteLine(Logging.LogType.Info, "Logout successfully Form OMS");
                }
                else
                {
                    MessageBox.Show("Logout Not Successfull", "Logout error", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                    pLogger.WriteLine(Logging.LogType.Info, "Logout not successful ");
                    return;
                }

            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, " Exception in OMS Logout..: " + ex.Message);
            }
        }

        /// <summary>
        /// Persists the start page status and the connection settings, prunes old log files, then
        /// stops the ping process. The last step ends the process only when isLogout is false, as
        /// on a plain close. Logout paths set isLogout first so their own close and restart steps
        /// still run.
        /// </summary>
        private void ExitApp()
        {
            SaveStartPageStatus();

            m_ConnSettingsReader.SaveSettings();
            m_ConnSettingsReader.m_settings.Save();
            DeleteLogFiles();
            stopPingExe();
            // On a plain close the process ends here, with code 0.
            if (!isLogout)
                Environment.Exit(0);
        }

        /// <summary>
        /// Logs out of the order service and then the market data service, and prompts for a save
        /// if the layout changed. The finally block runs the teardown even if a logout call threw.
        /// Each teardown step has its own try, so a failing Program.mt.Close does not stop Restart,
        /// and a failing Restart does not stop Environment.Exit.
        /// </summary>
        public void LogOutUser()
        {
            try
            {
                omsLogout();
                MDSLogout();

                // SaveMDIChanges asks Yes/No/Cancel; its result is ignored, so Cancel does not
                // stop the logout.
                if (changed == true)
                    SaveMDIChanges();
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, " Exception in Logout..: " + ex.Message);
            }
            finally
            {
                // Set before ExitApp so that ExitApp does not end the process before Program.mt is
                // closed and the restart is requested.
                isLogout = true;
                ExitApp();
                pLogger.WriteLine(Logging.LogType.Info, "Logout from " + AppName + " ...");
                try
                {
                    try
                    {
                        Program.mt.Close();
                    }
                    catch (Exception ex)
                    {
                        pLogger.WriteLine(Logging.LogType.Error, "Exception in Program.mt.Close():" + ex.Message);
                    }
                    try
                    {
                        // The UI thread blocks for 500 ms here before Restart is called.
                        Thread.Sleep(500);
                        System.Windows.Forms.Application.Restart();
                    }
                    catch (Exception ex)
                    {
                        pLogger.WriteLine(Logging.LogType.Error, "Exception in Application.Restart():" + ex.Message);
                    }
                    try
                    {
                        Environment.Exit(0);
                    }
                    catch (Exception ex)
                    {
                        pLogger.WriteLine(Logging.LogType.Error, "Exception in  Environment.Exit(0):" + ex.Message);
                    }
                }
                catch (Exception ex)
                {
                    pLogger.WriteLine(Logging.LogType.Error, " Exception in Logout. finally .: " + ex.Message);
                }
            }
        }

        public static void SetConnectionstatus()
        {
        }

        /// <summary>
        /// Lists only the top-level files in AppPath\log and deletes each one whose creation time
        /// plus 10 days is earlier than now. A file created on day 1 at 09:00 is deleted on the
        /// first run after day 11 at 09:00. Any exception, such as a missing folder or a locked
        /// file, stops the loop and logs one generic line, so the remaining files are left for a
        /// later run.
        /// </summary>
        public void DeleteLogFiles()
        {
            try
            {
                string[] logFiles = Directory.GetFiles(AppPath + @"\log");

                foreach (string log in logFiles)
                {
                    FileInfo fileInfo = new FileInfo(log);

                    // The Exists check skips a file that has disappeared since the directory was
                    // listed.
                    if (fileInfo.Exists)
                    {
                        if (fileInfo.CreationTime.AddDays(10) < DateTime.Now)
                            File.Delete(log);
                    }
                }
            }
            catch (Exception)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in log file deletion");
            }
        }

        /// <summary>
        /// Returns false only when the user picks Cancel. Yes saves the workspaces, shows the
        /// confirmation box and does not reload Watch data. No returns true without saving.
        /// </summary>
        private bool SaveMDIChanges()
        {
            bool flag = true;
            DialogResult dlg = MessageBox.Show(resources.GetString("message210") + resources.GetString(AppName) + resources.GetString("message191"), AppName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, msgOptions);

            if (dlg == DialogResult.Cancel)
                flag = false;
            else if (dlg == DialogResult.Yes)
            {
                SaveWorkSpaces(true, false);
            }
            return flag;
        }

        /// <summary>
        /// Rebuilds the whole save in this order: each workspace, after refreshing its Watch forms
        /// first when IsReload is set; then tab order; tickers; the active workspace; index popup
        /// state; asset popup records; and toolbar positions. CloseFile(true) finishes it. changed
        /// is cleared only when everything succeeds. An exception is logged at Info level and
        /// leaves changed set, so a later logout prompts again.
        /// </summary>
        public void SaveWorkSpaces(bool b_ShowMessage, bool IsReload)
        {
            try
            {
                //save tab positions
                int i_Inc = 0;
                // Maps each tab name to its zero-based position. Tabs Market, Orders and Action
                // Watch become {Market:0, Orders:1, Action Watch:2}, and the Action Watch entry is
                // then removed. Two tabs with the same name make Add throw, which sends the whole
                // save to the catch.
                Dictionary<string, int> tabsdata = new Dictionary<string, int>();
                foreach (C1DockingTabPage dock in this.tabWorkspace.TabPages)
                {
                    tabsdata.Add(((Control)dock).Name, i_Inc);
                    i_Inc++;
                }
                // The Action Watch tab position is never written to the save.
                if (tabsdata.ContainsKey("Action Watch")) {
                    tabsdata.Remove("Action Watch");
                }

                // Called before any workspace is written; every later m_saveRestore call in this
                // method writes into the same save object, which CloseFile(true) finishes at the
                // end.
                m_saveRestore.ResetDoc();
                
                foreach (Workspace w in m_Workspaces.Values)
                {
                    // On reload, each Watch form gets its last saved symbols, columns and column
                    // widths pushed back into it.
                    if (IsReload)
                    {
                        foreach (Form f in w.m_wrkSpcForms)
                        {
                            if (f is Watch)
                            {
                                Watch m_ws = (Watch)f;
                                if (w.GetName() != "ActionWatch")
                                    m_ws.SetSaveSymbolsRec(m_ws.ReloadLastSavedRecords());
                                m_ws.SetSavedColumns(m_ws.ReloadLastSavedColums());
                                m_ws.SetSavedColumnsWidth(m_ws.ReloadLastSavedColumsWidth());
                                // In a non-cascade workspace only the first Watch form is
                                // refreshed; in cascade style every Watch form is.
                                if (w.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                                    break;
                            }
                        }
                    }

                    // flag records whether the previous form in this workspace was named Chart.
                    bool flag = false;
                    int i = 1;
                    if (w.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
                    {


                        foreach (Form frm in w.m_wrkSpcForms)
                        {
                            saveAndRestore = new SaveAndRestore3();
                            xPos = frm.Location.X;
                            yPos = frm.Location.Y;
                            DockHeight = frm.Height;
                            DockWidth = frm.Width;
 
                            // When one Chart follows another, every Chart after the first is saved
                            // as "IndexChart" and then renamed back to "Chart". For the forms
                            // Chart, Chart, Chart, Watch, flag becomes true, true, true, false and
                            // the saved names are Chart, IndexChart, IndexChart, Watch.
                            if (frm.Name.Equals("Chart") && flag == false)
							{
                                flag = true;
							}
                            else if (frm.Name.Equals("Chart") && (flag != false))
                            {
                                frm.Name = "IndexChart";
                                flag = true;
                            }
                            else {
                                flag = false;
                            }
                            // i is the 1-based position of the form within the workspace and is
                            // saved with its size and location.
                            m_saveRestore.setDockPosition(w.m_wrkSpcName, frm, DockHeight, DockWidth, xPos, yPos, false, i);
                            i++;
                            if (flag)
                            {
                                frm.Name = "Chart";
                            }
                        }
                    }
                    // A conditional workspace loses its tab entry, so its tab position is not
                    // saved; a non-conditional one keeps it.
                    if (tabsdata.ContainsKey(w.GetName()))
                    {
                        if (w.m_bConditional)
                        {
                            tabsdata.Remove(w.GetName());
                        }
                    }
                    // Every workspace is saved here, but only cascade-style ones get the per-form
                    // dock positions written above.
                    m_saveRestore.Save(w);
                }
                // Written after the loop because the loop may still remove conditional workspace
                // names from tabsdata.
                m_saveRestore.saveTab(tabsdata);


                // to Save SnapTicker
                m_saveRestore.SaveTicker(m_TickerFrm);
                m_saveRestore.SaveSpotTicker(m_SpotTicker);
                // to Save Active workspace
                m_saveRestore.SaveActiveWrkSpc(m_ActiveWorkSpc);

                #region SaveIndex
                // If the index popup exists, its live records and header and title flags are
                // copied into the fields first. Otherwise the values already held in those fields
                // are saved with b_IsPop false.
                bool b_IsPop = false;
                /*TO fetch Index records*/
                if (idxpopup != null)
                {
                    b_IsPop = idxpopup.b_IsPopup;
                    a_IndxRec = idxpopup.GetIndexRecords();
                    b_ShowIdxHead = idxpopup.b_ShowHead;
                    b_ShowIdxTitle = idxpopup.b_ShowTitle;
                }
                m_saveRestore.SaveIndex(b_IsPop, b_ShowIdxHead, b_ShowIdxTitle, a_IndxRec);
                #endregion

                // Index positions are written only when at least one is held.
                if (m_IndexPos.Count > 0) m_saveRestore.saveIndexPosition(m_IndexPos);
                /*Save Asset*/
                #region SaveAsset
                b_IsPop = false;
                // If the asset window is open, its records replace a_AssetRec and b_IsPop becomes
                // true. If the window is closed but a_AssetRec already holds records, those are
                // saved with b_IsPop false.
                if (AssetWin != null || a_AssetRec.Count > 0)
                {
                    b_IsPop = AssetWin == null ? false : true;
                    a_AssetRec = AssetWin != null ? AssetWin.GetAssetRecords() : a_AssetRec;
                }
                else // For Before open popups in case of App closing Popups not opened
                {
                    // Reached only when the window is closed and a_AssetRec is empty, so the keys
                    // 0, 1, 2 and so on cannot collide. For example, two selected symbols become
                    // records 0 and 1.
                    int i_Count = 0;
                    CiRecord x;
                    foreach (SelectedSymbol s in m_arMdiAssetRecord)
                    {
                        x = new CiRecord();
                        x.p_Exchange = s.strExchange;
                        x.p_strName = s.strSymbol;
                        x.p_instType = s.strInstType;
                        a_AssetRec.Add(i_Count, x);
                        i_Count++;
                    }
                }
                #endregion
                m_saveRestore.SaveControlPosition(tstripMain);
                m_saveRestore.SaveControlPosition(tstripSymbolSearch);
                m_saveRestore.SaveControlPosition(tstripIndex);
                m_saveRestore.SaveControlPosition(toolStripShotcutMenus);
                m_saveRestore.SaveAsset(b_IsPop, b_ShowAssetColHead, b_ShowAssetBorder, a_AssetRec);
                m_saveRestore.CloseFile(true);
                if (b_ShowMessage == true)
                {
                    MessageBox.Show(resources.GetString("message193"), resources.GetString("message194"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions);
                }
                pLogger.WriteLine(Logging.LogType.Info, "Workspace saved successfully ");
                // Reached only after CloseFile succeeds; if anything above threw, changed stays
                // true.
                changed = false;
            }
            catch (Exception em)
            {
                pLogger.WriteLine(Logging.LogType.Info, "Workspace save error " + em.Message);
            }
        }

        /// <summary>
        /// AppClose is set for the duration and reset only if the user declines. When the layout
        /// changed, the user is asked whether to save, and the LTP file is written and LogOutUser
        /// runs. Otherwise a second confirmation decides whether to log out. LogOutUser ends with
        /// Environment.Exit, so the code after it is normally not reached.
        /// </summary>
        private void mnuLogoutLogin_Click(object sender, EventArgs e)
        {
            AppClose = true;

            if (changed == true)
            {
                DialogResult dlg = MessageBox.Show(resources.GetString("message265") + " " + AppName + " ?", resources.GetString("Node7"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, msgOptions);

                if (dlg == DialogResult.Cancel)
                    return;
                else if (dlg == DialogResult.Yes)
                {
                    SaveWorkSpaces(true, false);
                }
                // Clearing changed here keeps LogOutUser from asking about saving a second time
                // through SaveMDIChanges.
                changed = false;
                SaveLTPFile();
                LogOutUser();
            }
            if (MessageBox.Show(resources.GetString("message266"), resources.GetString("Node7"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, msgOptions) == DialogResult.Yes)
            {
                SaveLTPFile();
                LogOutUser();
                return;
            }
            // Reached when the user answers No to the final confirmation; the session stays open.
            AppClose = false;

        }

        /// <summary>
        /// Writes only when enableDebugLog is set and the message contains debugKey as a substring,
        /// so one key can match several related messages. When enableDebugLog is false, Contains is
        /// never evaluated.
        /// </summary>
        public static void logTest(string log)
        {
            if (enableDebugLog && log.Contains(debugKey))
            {
                pLogger.WriteLine(Logging.LogType.Info, "Debug " + log);
            }
        }

           /// <summary>
           /// Clears the symbol, expiry and strike combos, then fills the symbol list from the
           /// selected exchange's helper through the shared a_SymList passed by ref. With no sector
           /// set it uses GetSpreadSymbolList with the search type flag; otherwise it uses
           /// GetSymbolList filtered by CurrentSector. The symbol combo is 170 wide in the second
           /// search type and 100 otherwise.
           /// </summary>
           private void LoadSymbol()
        {
            logTest("private void LoadSymbol() start");
            tscmbSymbol.Items.Clear();
            tscmbSymbol.Text = "";
            tscmbExpDate.Items.Clear();
            tscmbExpDate.Text = "";
            tscmbStrike.Items.Clear();

            ExchangeHelper objExchange = null;
            string selectedExgText = tscmbExchange.SelectedItem.ToString();
            if (CurrentExchanges.ContainsKey(selectedExgText))
            {
                objExchange = CurrentExchanges[selectedExgText];
            }
            else
            {
                // With an unknown exchange the three combos are left empty.
                return;
            }
            if (CurrentSector.Equals(""))
            {
                objExchange.GetSpreadSymbolList(tscmbInstType.SelectedItem.ToString(), ref a_SymList, GetSearchType());
            }
            else
            {
                objExchange.GetSymbolList(tscmbInstType.SelectedItem.ToString(), ref a_SymList, CurrentSector);
            }


            foreach (string s in a_SymList)
            {
                tscmbSymbol.Items.Add(s);
            }

            // Choosing index 0 raises the symbol combo's SelectedIndexChanged; an empty list
            // leaves nothing selected.
            if (tscmbSymbol.Items.Count > 0)
            {
                tscmbSymbol.SelectedIndex = 0;
            }
            else
            {
                tscmbSymbol.SelectedIndex = -1;
            }
            tscmbSymbol.Width = GetSearchType() ? 170 : 100;
            logTest("private void LoadSymbol() end");

        }

        /// <summary>
        /// Clears the expiry and strike combos, then loads expiry dates for the selected symbol and
        /// instrument type through a_DateList. Selecting the first date raises the expiry combo's
        /// SelectedIndexChanged, whose handler loads strikes when the strike combo is enabled.
        /// </summary>
        public void LoadDates()
        {
            tscmbExpDate.Items.Clear();
            tscmbStrike.Items.Clear();

            ExchangeHelper objExchange = null;
            string selectedExgText = tscmbExchange.SelectedItem.ToString();
            if (CurrentExchanges.ContainsKey(selectedExgText))
            {
                objExchange = CurrentExchanges[selectedExgText];


            }
            // Dates load only when a symbol is selected and it is not the empty string; otherwise
            // the expiry combo stays empty.
            if (tscmbSymbol.SelectedItem != null && !tscmbSymbol.SelectedItem.Equals(""))
            {
                objExchange.GetDates(tscmbSymbol.SelectedItem.ToString(), tscmbInstType.SelectedItem.ToString(), ref a_DateList, GetSearchType());

                foreach (string s in a_DateList)
                {
                    tscmbExpDate.Items.Add(s);
                }
                if (tscmbExpDate.Items.Count > 0)
                {
                    tscmbExpDate.SelectedIndex = 0;
                }
                else
                {
                    tscmbExpDate.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// Returns true exactly when the second search type entry is selected; any exception counts
        /// as false. Callers pass this flag to the ExchangeHelper lookups, and LoadSymbol uses it
        /// to pick the combo width.
        /// </summary>
        public bool GetSearchType()
        {
            try
            {
                return tscmbSearchType.SelectedIndex == 1;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Enables and clears the strike combo, then fetches strikes for the selected symbol,
        /// instrument type and expiry through a_strikeList. With at least one strike, the first
        /// strike and the first option type are selected; with none, both are left without a
        /// selection.
        /// </summary>
        public void LoadStrikePrice()
        {
            tscmbStrike.Enabled = true;
            tscmbStrike.Items.Clear();
            ExchangeHelper objExchange = null;
            string selectedExgText = tscmbExchange.SelectedItem.ToString();
            if (CurrentExchanges.ContainsKey(selectedExgText))
            {
                objExchange = CurrentExchanges[selectedExgText];
            }
            List<double> strikePrices;
            strikePrices = new List<double>();
            if (tscmbExpDate.SelectedItem != null && !tscmbExpDate.SelectedItem.Equals(""))
            {
                    strikePrices.Clear();
                    objExchange.GetStrikes(tscmbSymbol.SelectedItem.ToString(), tscmbInstType.SelectedItem.ToString(), tscmbExpDate.SelectedItem.ToString(), ref a_strikeList, GetSearchType());

                    foreach (string s in a_strikeList)
                    {
                        tscmbStrike.Items.Add(s);
                    }
            }

            if (tscmbStrike.Items.Count > 0)
            {
                tscmbStrike.SelectedIndex = 0;
                tscmbOptType.SelectedIndex = 0;

            }
            else
            {
                tscmbStrike.SelectedIndex = -1;
                tscmbOptType.SelectedIndex = -1;

            }

        }

        /// <summary>
        /// Adds only the exchange names not already in the combo, so repeated calls add no
        /// duplicates. It then prefers "NSE" and otherwise selects the first entry.
        /// </summary>
        public void LoadExchanges()
        {
            foreach (string s in CurrentExchanges.Keys)
            {
                if (!tscmbExchange.Items.Contains(s))
                {
                    tscmbExchange.Items.Add(s);
                }
            }
            if (tscmbExchange.Items.Contains("NSE"))
            {
                tscmbExchange.SelectedItem = "NSE";
            }
            else
            {
                tscmbExchange.SelectedIndex = 0;
            }
            tscmbExchange.Focus();
        }

        /// <summary>
        /// Refills the instrument type combo from the exchange's segments. In SPREAD mode on NSEFO,
        /// NSECD or NCDEX it drops OPTIDX, OPTSTK, FUTIRD, OPTCUR and COMDTY. For example, segments
        /// FUTIDX, OPTIDX and FUTSTK become FUTIDX and FUTSTK in that mode; outside that mode all
        /// segments are kept.
        /// </summary>
        public void addInstrumentType()
        {
            string currExch = tscmbExchange.SelectedItem != null ? tscmbExchange.SelectedItem.ToString() : "";
            bool isSpreadAllowed = ((tscmbSearchType.SelectedItem.ToString() == "SPREAD") && (currExch == "NSEFO" || currExch == "NSECD" || currExch == "NCDEX"));
            ExchangeHelper objExchange = null;
            string selectedExgText = null;
            if (tscmbExchange.SelectedItem != null)
            {
                selectedExgText = tscmbExchange.SelectedItem.ToString();
                if (CurrentExchanges.ContainsKey(selectedExgText))
                {
                    objExchange = CurrentExchanges[selectedExgText];
                }
                tscmbInstType.Items.Clear();
                foreach (string item in objExchange.SetGetSegments)
                {
                    if ((isSpreadAllowed && (item == "OPTIDX" || item == "OPTSTK")))
                        continue;
                    if ((isSpreadAllowed && (item == "FUTIRD" || item == "OPTCUR")))
                        continue;
                    if (isSpreadAllowed && item == "COMDTY")
                        continue;

                    tscmbInstType.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Reruns the exchange refresh so that every dependent combo is rebuilt with the new search
        /// type flag.
        /// </summary>
        private void tscmbSearchType_SelectedIndexChanged(object sender, EventArgs e)
        {
            tscmbExchange_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Resets every dependent combo, then branches on the exchange type. For "FO" it shows
        /// instrument type and expiry, fills and selects the types, loads symbols and dates, and
        /// hides company, scrip code and series. For other types it hides the derivative fields and
        /// lets the helper fill the scrip code, symbol and company combos directly. Any exception
        /// is only logged, which can leave the combos partly filled.
        /// </summary>
        private void tscmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (tscmbExchange.SelectedItem != null)
                {
                    ExchangeHelper objExchange;

                    string selectedExgText = tscmbExchange.SelectedItem.ToString();
                    if (CurrentExchanges.ContainsKey(selectedExgText))
                    {
                        objExchange = CurrentExchanges[selectedExgText];

                    }
                    else
                    {
                        return;
                    }
                    // Clearing happens before the lists are rebuilt, so no selection from the
                    // previous exchange carries over.
                    tscmbInstType.SelectedIndex = -1;
                    tscmbInstType.Text = "";

                    tscmbExpDate.SelectedIndex = -1;
                    tscmbExpDate.Text = "";

                    tscmbStrike.SelectedIndex = -1;
                    tscmbStrike.Text = "";

                    tscmbSymbol.SelectedIndex = -1;
                    tscmbSymbol.Text = "";

                    tscmbCompany.SelectedIndex = -1;
                    tscmbCompany.Text = "";

                    tscmbScripCode.SelectedIndex = -1;
                    tscmbScripCode.Text = "";

                    if (objExchange.SetGetExgType.Equals("FO"))
                    {
                        tscmbInstType.Visible = true;
                        tscmbExpDate.Visible = true;

                        tscmbInstType.Enabled = true;
                        tscmbExpDate.Enabled = true;

                        tStripSeparator2.Visible = true;

                        tscmbInstType.Items.Clear();
                        addInstrumentType();
                        // Selecting the first type raises the instrument type handler, which loads
                        // symbols for that type; the explicit calls below load symbols and dates
                        // again.
                        tscmbInstType.SelectedIndex = 0;
                        LoadSymbol();
                        LoadDates();

                        tscmbCompany.Visible = false;
                        tscmbScripCode.Visible = false;
                        tscmbSeries.Visible = false;
                        tscmbSeries.Items.Clear();
                    }
                    else
                    {
                        tscmbInstType.Visible = false;
                        tscmbExpDate.Visible = false;
                        tscmbStrike.Visible = false;
                        tscmbOptType.Visible = false;

                        tscmbInstType.Enabled = false;
                        tscmbExpDate.Enabled = false;
                        tscmbStrike.Enabled = false;
                        tscmbOptType.Enabled = false;

                        tStripSeparator2.Visible = false;
                        tStripSeparator3.Visible = false;
                        tscmbScripCode.Items.Clear();
                        tscmbSymbol.Items.Clear();
                        tscmbCompany.Items.Clear();
                        tscmbSeries.Items.Clear();
                        // Both helper calls receive the combos by ref and fill them for the
                        // current search type.
                        objExchange.SetScripCodeCombo(ref tscmbScripCode, GetSearchType());
                        objExchange.SetSymbolName(ref tscmbSymbol, ref tscmbCompany, GetSearchType());
                        // For BSE the symbol is preselected only when the list contains the
                        // security returned by GetFirstSecurity; otherwise nothing is selected.
                        // Other exchanges select their first symbol.
                        if (selectedExgText == "BSE")
                        {
                            if (tscmbSymbol.Items.Count > 0)
                            {
                                String strScripCode = objExchange.GetFirstSecurity();
                                if (tscmbSymbol.Items.Contains(strScripCode))
                                {
                                    tscmbSymbol.Text = strScripCode;
                                    if (tscmbSymbol.Items.IndexOf(strScripCode) != -1)
                                    {
                                        tscmbSymbol.SelectedIndex = tscmbSymbol.Items.IndexOf(strScripCode);
                                    }
                                    else
                                    {
                                        tscmbSymbol.SelectedIndex = 0;
                                    }
                                }
                            }
                        }
                        else if (tscmbSymbol.Items.Count > 0)
                        {
                            tscmbSymbol.SelectedIndex = 0;
                        }

                        tscmbCompany.Visible = true;

                        // The scrip code combo is shown only for BSE, TADAWUL and MSM, 100 wide
                        // for MSM and 70 for the other two.
                        if (tscmbExchange.SelectedItem.ToString().Equals("BSE") || tscmbExchange.SelectedItem.ToString().Equals("TADAWUL") || tscmbExchange.SelectedItem.ToString().Equals("MSM"))
                        {
                            tscmbScripCode.Visible = true;
                            if (tscmbExchange.SelectedItem.ToString().Equals("MSM"))
                            {
                                tscmbScripCode.Width = 100;
                            }
                            else
                            {
                                tscmbScripCode.Width = 70;
                            }
                        }
                        else
                        {
                            tscmbScripCode.Visible = false;
                        }

                        tscmbSeries.Visible = true;

                    }
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in loading Symbol tscmbExchange_SelectedIndexChanged():" + ex.Message);
            }
        }

        /// <summary>
        /// Branches on the type's prefix, checked in this order. "OPT" types, such as OPTIDX or
        /// OPTCUR, show strike and option type, fill CE and PE with CE selected, and load symbols,
        /// dates and strikes. "FUT" and "COMD" types, such as FUTSTK or COMDTY, clear and hide
        /// strike and option type and load symbols and dates. Any other type clears and disables
        /// expiry, strike and option type and loads symbols only.
        /// </summary>
        private void tscmbInstType_SelectedIndexChanged(object sender, EventArgs e)
        {
            
            if (tscmbInstType.SelectedItem != null)
            {
                tscmbOptType.Enabled = true;
                tscmbStrike.Enabled = true;
                tscmbExpDate.Enabled = true;
                if (tscmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                {

                    tscmbStrike.Visible = true;
                    tscmbOptType.Visible = true;

                    tscmbStrike.Enabled = true;
                    tscmbOptType.Enabled = true;

                    tStripSeparator3.Visible = true;



                    tscmbOptType.SelectedIndex = -1;
                    tscmbOptType.Items.Clear();
                    tscmbOptType.Items.Add("CE");
                    tscmbOptType.Items.Add("PE");

                    if (tscmbOptType.Items.Count > 0)
                    {
                        tscmbOptType.SelectedIndex = 0;
                    }
                    LoadSymbol();
                    LoadDates();
                    LoadStrikePrice();
                }
                else if (tscmbInstType.SelectedItem.ToString().StartsWith("FUT"))
                {
                    tscmbStrike.Items.Clear();
                    tscmbStrike.Text = "";

                    tscmbOptType.Items.Clear();
                    tscmbOptType.Text = "";

                    tscmbStrike.Visible = false;
                    tscmbOptType.Visible = false;

                    tscmbOptType.Enabled = false;
                    tscmbStrike.Enabled = false;
                    tStripSeparator3.Visible = false;
                    LoadSymbol();
                    LoadDates();
                }
                else if (tscmbInstType.SelectedItem.ToString().StartsWith("COMD"))
                {
                    tscmbStrike.Items.Clear();
                    tscmbStrike.Text = "";
                    tscmbOptType.Items.Clear();
                    tscmbOptType.Text = "";
                    tscmbStrike.Visible = false;
                    tscmbOptType.Visible = false;
                    tscmbOptType.Enabled = false;
                    tscmbStrike.Enabled = false;
                    tStripSeparator3.Visible = false;
                    LoadSymbol();
                    LoadDates();
                }
                else
                {
                    tscmbExpDate.Items.Clear();
                    tscmbExpDate.Text = "";

                    tscmbStrike.Items.Clear();
                    tscmbStrike.Text = "";

                    tscmbOptType.Items.Clear();
                    tscmbOptType.Text = "";

                    tscmbOptType.Enabled = false;
                    tscmbStrike.Enabled = false;
                    tscmbExpDate.Enabled = false;

                    LoadSymbol();
                }
            }
        }

        private void tscmbSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            logTest("tscmbSymbol_SelectedIndexChanged 1");

            // The handler detaches itself so that changes made here, such as setting the company
            // index, which makes the company handler set the symbol index, do not re-enter it; it
            // reattaches at the end.
            tscmbSymbol.SelectedIndexChanged -= new EventHandler(tscmbSymbol_SelectedIndexChanged);
            if (tscmbExchange.SelectedItem != null)
            {
                ExchangeHelper objExchange;

                string selectedExgText = tscmbExchange.SelectedItem.ToString();
                // The SPREAD search type is offered only for NSEFO, NSECD, NCDEX and MCX. For any
                // other exchange it is removed and the combo is reset to its first entry and
                // hidden. The search type handler is detached during the reset so the reset does
                // not rerun the exchange refresh.
                if (selectedExgText != "NSEFO" && selectedExgText != "NSECD" && selectedExgText != "NCDEX" && selectedExgText != "MCX")
                {
                    if (tscmbSearchType.Items.Contains("SPREAD"))
                    {
                        tscmbSearchType.SelectedIndexChanged -= new EventHandler(tscmbSearchType_SelectedIndexChanged);
                        tscmbSearchType.Items.Remove("SPREAD");
                        tscmbSearchType.SelectedIndex = 0;
                        tscmbSearchType.SelectedText = "NORMAL";
                        tscmbSearchType.SelectedIndexChanged += new EventHandler(tscmbSearchType_SelectedIndexChanged);
                        tscmbSearchType.Visible = false;
                    }
                }
                else
                {
                    if (!tscmbSearchType.Items.Contains("SPREAD"))
                    {
                        tscmbSearchType.Items.Add("SPREAD");
                        tscmbSearchType.Visible = true;
                    }
                }

                if (CurrentExchanges.ContainsKey(selectedExgText))
                {
                    objExchange = CurrentExchanges[selectedExgText];
                }
                else
                {
                    return;
                }
                // For "FO" exchanges the new symbol reloads its expiry dates, and strikes too for
                // "OPT" types. Other exchanges resolve the scrip code from the symbol and series
                // instead.
                if (objExchange.SetGetExgType.Equals("FO"))
                {
                    if (tscmbInstType.SelectedItem != null)
                    {
                        tscmbExpDate.Items.Clear();
                        tscmbExpDate.Text = "";
                        LoadDates();

                        if (tscmbInstType.SelectedItem != null && tscmbInstType.SelectedItem.ToString().StartsWith("OPT"))
                        {
                            LoadStrikePrice();
                        }
                    }
                }
                else
                {
                    string token = "";
                    SelectedSymbol existingSelectedSymbol = new SelectedSymbol();
                    if (tscmbSymbol.SelectedItem != null)
                    {
                        logTest(tscmbSymbol.SelectedItem.ToString());
						existingSelectedSymbol.strSymbol = tscmbSymbol.SelectedItem.ToString();
                        // LoadSeries runs before the series is read, so the scrip code lookup uses
                        // a series belonging to the new symbol.
                        LoadSeries();
                        if (tscmbSeries.SelectedItem != null)
                        {
                            existingSelectedSymbol.strSeries = tscmbSeries.SelectedItem.ToString();
                        }
                        token = objExchange.GetScripCode(existingSelectedSymbol);
                        tscmbScripCode.Text = token;
                        // Depends on the company list being in the same order as the symbol list,
                        // so that the same index means the same security.
                        tscmbCompany.SelectedIndex = tscmbSymbol.SelectedIndex;
                    }
                }
            }

            tscmbSymbol.SelectedIndexChanged += new EventHandler(tscmbSymbol_SelectedIndexChanged);

            logTest("tscmbSymbol_SelectedIndexChanged 2");
        }

        /// <summary>
        /// Recomputes the scrip code from the symbol and series pair, the same way the symbol
        /// handler does but without reloading the series. Both selections are needed; if either is
        /// missing nothing changes.
        /// </summary>
        private void tscmbSeries_SelectedIndexChanged(object sender, EventArgs e)
        {
            logTest("tscmbSeries_SelectedIndexChanged 1");
            ExchangeHelper objExchange;
            string token = "";
            SelectedSymbol existingSelectedSymbol = new SelectedSymbol();

            if (tscmbExchange.SelectedItem != null)
            {
                string selectedExgText = tscmbExchange.SelectedItem.ToString();
                if (CurrentExchanges.ContainsKey(selectedExgText))
                {
                    objExchange = CurrentExchanges[selectedExgText];
                }
                else
                {
                    return;
                }
                if (tscmbSymbol.SelectedItem != null && tscmbSeries.SelectedItem != null)
                {
					existingSelectedSymbol.strSymbol = tscmbSymbol.SelectedItem.ToString();
                    existingSelectedSymbol.strSeries = tscmbSeries.SelectedItem.ToString();
                    token = objExchange.GetScripCode(existingSelectedSymbol);
                    tscmbScripCode.Text = token;
                    tscmbCompany.SelectedIndex = tscmbSymbol.SelectedIndex;
                }
            }
            logTest("tscmbSeries_SelectedIndexChanged 2");

        }

        /// <summary>
        /// For "CM" exchanges, looks up the security by the selected scrip code and writes its
        /// series, symbol and company as text rather than setting the selected indexes.
        /// </summary>
        private void tscmbScripCode_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tscmbExchange.SelectedItem != null)
            {
                ExchangeHelper objExchange;
                string selectedExgText = tscmbExchange.SelectedItem.ToString();
                if (CurrentExchanges.ContainsKey(selectedExgText))
                {
                    objExchange = CurrentExchanges[selectedExgText];
                }
                else
                {
                    return;
                }
                if (objExchange.SetGetExgType.Equals("CM") && tscmbScripCode.SelectedItem != null)
                {
                    SelectedSymbol csymbInfo = objExchange.GetSymbolDetails(tscmbScripCode.SelectedItem.ToString());
                    tscmbSeries.Text = csymbInfo.strSeries;
                    tscmbSymbol.Text = csymbInfo.strSymbol;
                    tscmbCompany.Text = csymbInfo.strCompanyName;
                }
            }
        }

        /// <summary>
        /// For "CM" and "MF" exchanges, copies the company index to the symbol combo. The symbol
        /// handler that this can raise writes the same index back to the company combo.
        /// </summary>
        private void tscmbCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            logTest("tscmbCompany_SelectedIndexChanged 1");

            if (tscmbExchange.SelectedItem != null)
            {
                ExchangeHelper objExchange;
                string selectedExgText = tscmbExchange.SelectedItem.ToString();

                if (CurrentExchanges.ContainsKey(selectedExgText))
                {
                    objExchange = CurrentExchanges[selectedExgText];
                }
                else
                {
                    return;
                }
                if (objExchange.SetGetExgType.Equals("CM") || objExchange.SetGetExgType.Equals("MF"))
                {
                    tscmbSymbol.SelectedIndex = tscmbCompany.SelectedIndex;
                }
            }

            logTest("tscmbCompany_SelectedIndexChanged 2");
        }

        /// <summary>
        /// Strikes are reloaded only when exchange, instrument type and symbol are selected and the
        /// strike combo is enabled. The instrument type handler disables the strike combo for
        /// non-"OPT" types, so futures expiries fetch no strikes.
        /// </summary>
        private void tscmbExpDate_SelectedIndexChanged(object sender, EventArgs e)
        {
            logTest("tscmbExpDate_SelectedIndexChanged 1");
  
            if (tscmbExchange.SelectedItem != null && tscmbInstType.SelectedItem != null && tscmbSymbol.SelectedItem != null && tscmbStrike.Enabled)
            {
                LoadStrikePrice();
            }
            logTest("tscmbExpDate_SelectedIndexChanged 2");
        }


        /// <summary>
        /// Any key except Enter opens the dropdown when it has items. Escape does that too, then
        /// moves focus to the market grid of the active workspace's watch form.
        /// </summary>
        private void tscmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (tscmbExchange.Items.Count > 0 && !tscmbExchange.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbExchange.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                {
                    m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }
        }

        /// <summary>
        /// Commits the typed text as the selection and reruns the full exchange refresh, with null
        /// sender and event arguments.
        /// </summary>
        private void tscmbExchange_Leave(object sender, EventArgs e)
        {
            tscmbExchange.SelectedItem = tscmbExchange.Text;
            tscmbExchange_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Commits the typed text and reruns the instrument type branch logic as if the selection
        /// had changed.
        /// </summary>
        private void tscmbInstType_Leave(object sender, EventArgs e)
        {
            tscmbInstType.SelectedItem = tscmbInstType.Text;
            tscmbInstType_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Commits the typed expiry and reruns the strike reload check.
        /// </summary>
        private void tscmbExpDate_Leave(object sender, EventArgs e)
        {
            tscmbExpDate.SelectedItem = tscmbExpDate.Text;
            tscmbExpDate_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// On Enter, FindString selects the first item whose text starts with the typed text,
        /// ignoring case. Typing "fut" with items FUTIDX and OPTIDX selects index 0; with no match
        /// it returns -1 and the selection is cleared.
        /// </summary>
        private void tscmbInstType_KeyDown(object sender, KeyEventArgs e)
        {
            if (tscmbInstType.Items.Count > 0 && !tscmbInstType.DroppedDown && e.KeyCode != Keys.Return)
            {
                tscmbInstType.DroppedDown = true;
            }
            if (e.KeyCode == Keys.Return)
            {
                tscmbInstType.SelectedIndex = tscmbInstType.FindString(tscmbInstType.Text);
            }
            if (e.KeyCode == Keys.Escape)
            {
                if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                {
                    m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
                }
            }
        }

    }
}

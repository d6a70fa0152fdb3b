/*
 * Runs the whole start-up that follows a login, on the thread that owns the form, and leaves the
 * MDI window shown, connected and restored. It reads the company settings into URL_Dict, chooses
 * service URLs by the active connection type, and sets feature flags and menu visibility from
 * those settings and from the user's role ID. Several downloads and loaders run on their own
 * threads, each paired with a ManualResetEvent that LoadAll blocks on just before the step that
 * needs its result, so unrelated work overlaps. The market data connection is opened on the thread
 * pool, and saved windows and subscriptions are restored only after its event is set. Settings
 * missing from URL_Dict mostly leave a field at its previous value or fall back to the connection
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Globalization;
using System.IO;
using System.Diagnostics;
using System.Resources;
using System.Collections;
using System.Collections.Concurrent;
using C1.Win.C1FlexGrid;
using System.Security.Cryptography;
using Charts;
using IBSplash;

namespace Trading
{
    public partial class MdiTrading : Form
    {
        /// <summary>
        /// Must run on the form's own thread, because it calls Show and MessageBox and changes
        /// controls directly. Each WaitOne below blocks that thread until the matching event is
        /// set, so a background step that never signals stops start-up at that point.
        /// </summary>
        public void LoadAll()
        {                      
            pLogger.WriteLine(Logging.LogType.Info, "Optimization : start");
            // Unhooked so that filling the search-type combo during load raises nothing. It is
            // hooked again just before the final selection is made, so that last choice does raise
            // the event.
            this.tscmbSearchType.SelectedIndexChanged -= tscmbSearchType_SelectedIndexChanged;

            // True for role 15, and for any role of 20 or more except 25. Example: role 10 gives
            // false, 20 gives true, 25 gives false, 60 gives true.
            showNameInOrdWindow = UserDetails.GetRoleID() == 15 || (UserDetails.GetRoleID() >= 20 && UserDetails.GetRoleID() != 25);


            ToolStripPanel m = new ToolStripPanel();
            frmVirtlAlertMdi = new VirtlAlertMdi(this);

            #region " AssignObjects"
            this.CreateShortcut();
            GetVenue();
            // The click handler is called directly with null sender and arguments, so it must not
            // read either of them.
            this.clockToolStripMenuItem_Click(null, null);
            FillVenue();
            Arabic = false;

            this.RightToLeftLayout = false;
            // The UI culture is pinned to en-US before the ResourceManager is built. Once the
            // language setting has been read, both are set up again, for ar-SA or en-US.
            ChangeCurrentThreadUICulture(new CultureInfo("en-US"));
            resources = new ResourceManager(this.GetType());
            tslblSymbolDownload.Visible = false;
            m_MdiMsgArea = new MdiMsgArea(this);
            // The form stays hidden through loading and is shown only after the order screens
            // exist.
            this.Hide();
            OMSWrapper.SetOrderThreads(this); 
            pLogger.WriteLine(Logging.LogType.Info, "After login..Start bk thread..");
            if (m_SplashFrm == null)
            {
                m_SplashFrm = new SplashScreen();
            }
            // The worker's DoWork handler runs on a pool thread alongside everything that follows,
            // so anything it shares with LoadAll is touched by two threads at once.
            backgroundWorker1.RunWorkerAsync();

            #endregion

            #region TS Indicator Label / Timer

            lblTime = new ToolStripStatusLabel();
            tslblServerTime = new ToolStripStatusLabel();
            t_ServerTime = new System.Windows.Forms.Timer();
            t_ServerTime.Tick += new EventHandler(t_ServerTime_Tick);

            // Holds the server clock's lead over the local clock as a TimeSpan. Example: server
            // 10:00:05 and local 10:00:00 give +5 seconds; a server that is behind gives a
            // negative span.
            dtNow = m_ServerTime.Subtract(System.DateTime.Now);
            t_ServerTime.Interval = 1000; //1sec
            t_ServerTime.Start();
            #endregion


            tslblServerTime.Text = "FLiP " + "  " + AppVer;

            pLogger.WriteLine(Logging.LogType.Info, "FLiP  " + AppVer);


            m_strExgVer = AppVer;
            // AppVer must have at least three dot-separated parts, or the indexing below throws.
            string[] VersionInfo = AppVer.Split('.');
            try
            {
                // A failure to update the splash is only logged, so start-up goes on without it.
                m_SplashFrm.setSplashMessage("Starting " + AppName.ToUpper() + "  " + CorrectVer);
            }
            catch
            {
                pLogger.WriteLine(Logging.LogType.Error, " Starting " + AppName.ToUpper() + " " + AppVer);

            }

            if (VersionInfo.Length == 4)
            {
                CorrectVer = VersionInfo[0] + "." + VersionInfo[1] + "." + VersionInfo[2] + "." + VersionInfo[3];
            }
            else
            {
                CorrectVer = VersionInfo[0] + "." + VersionInfo[1] + "." + VersionInfo[2];
            }

            tslblServerTime.Text = AppName.ToUpper() + "  " + CorrectVer;

            SetSymbolversions();


            // Created unsignalled before its thread starts, so the later WaitOne before
            // LoadShortcutMenu cannot slip past before that work signals.
            savenrestore2events = new ManualResetEvent(false);
            savenrestore2events.Reset();
            thrdsavenrestore2 = new Thread(new ThreadStart(creatingobjectforsaveandrestore));
            thrdsavenrestore2.Start();


            // When the local-DB clearing flag is set, the user is told and b_IsEodChange is
            // raised. In the plugin branch further down, that flag forces DeleteMSGSlNO to run.
            if (setGetLocalDBClear)
            {
                MessageBox.Show("Local DB clearing flag is set for clearing your cash memory.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                b_IsEodChange = true;
            }
            m_bEnableBooster = SetFlipBooster();

            SetEODversion();
            // Online mode survives only if the booster is also enabled, which makes it a logical
            // AND. Example: online true with booster false leaves online false.
            if (m_bOnlineactive)
            {
                m_bOnlineactive = m_bEnableBooster;
            }

            LoadClientDetails(null);

            loadfidEvents = new ManualResetEvent(false);
            loadfidEvents.Reset();
            // Starts another background loader that runs alongside the rest of start-up.
            thrdloadfidEvents = new Thread(new ThreadStart(CreateLoadFid));
            thrdloadfidEvents.Start();

            lstKeyTime = DateTime.Now.TimeOfDay;
            pLogger.WriteLine(Logging.LogType.Info, "Starting Trading_Load ");
            // The form is sized to the primary screen's working area, which excludes the taskbar.
            this.Width = Screen.PrimaryScreen.WorkingArea.Width;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height;
            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 1");
            if (UserDetails != null)
                user = UserDetails.m_UserCode; Cursor.Current = Cursors.WaitCursor;

            pLogger.WriteLine(Logging.LogType.Info, "Loading UI ..");

            SetMdiMessageAreaFont();

            // Exchcange Level
            SymbolsDownload files = new SymbolsDownload();
            // The company settings for this exchange version are fetched before the reader below
            // runs, so URL_Dict reflects the downloaded copy.
            files.DownloadCompanySettings(m_strExgVer);
            //
            // Read URL dictionary from CompanySettings Xml file
            CompanyInfoReader objCompanyInfoReader = new CompanyInfoReader();
            URL_Dict = objCompanyInfoReader.GetUrl();

            // Almost everything after this point reads URL_Dict, so an empty dictionary ends the
            // process with exit code 0 after the message.
            if (URL_Dict.Count == 0)
            {
                pLogger.WriteLine(Logging.LogType.Error, " Error in URL_Dict.Count is zero");
                MessageBox.Show("Cannot load companysettings file. Please contact administrator", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                System.Environment.Exit(0);
            }

            // The trimmed type is compared case-sensitively with "Localnetwork", "VSAT" and
            // "Leased". Any other value sets no URLs here, so the connection-settings fallbacks
            // further down supply them.
            string a_connType = m_ConnSettingsReader.ActiveConnType.Trim();

            SelectAppName();


            #region "Url's"
            // Each connection type reads its own keys: plain names for the local network, and
            // names prefixed with "VSAT" or "Leased" for the others. A missing key leaves the
            // field as it was.
            if (a_connType == "Localnetwork")
            {
                if (URL_Dict.ContainsKey("DownloadCenter"))
                    m_downloadCenter = URL_Dict["DownloadCenter"];

                if (URL_Dict.ContainsKey("WebService"))
                    m_WebService = URL_Dict["WebService"];
            }
            else if (a_connType == "VSAT")
            {
                if (URL_Dict.ContainsKey("VSATDownloadCenter"))
                    m_downloadCenter = URL_Dict["VSATDownloadCenter"];

                if (URL_Dict.ContainsKey("VSATWebService"))
                    m_WebService = URL_Dict["VSATWebService"];

            }
            else if (a_connType == "Leased")
            {
                if (URL_Dict.ContainsKey("LeasedDownloadCenter"))
                    m_downloadCenter = URL_Dict["LeasedDownloadCenter"];

                if (URL_Dict.ContainsKey("LeasedWebService"))
                    m_WebService = URL_Dict["LeasedWebService"];
            }

            // A second pass over the same three types fills the MI web service URL. It sets the
            // download center again from the same keys.
            if (a_connType == "Localnetwork")
            {
                if (URL_Dict.ContainsKey("DownloadCenter"))
                    m_downloadCenter = URL_Dict["DownloadCenter"];

                if (URL_Dict.ContainsKey("MIWebService"))
                    m_MIWebService = URL_Dict["MIWebService"];
            }
            else if (a_connType == "VSAT")
            {
                if (URL_Dict.ContainsKey("VSATDownloadCenter"))
                    m_downloadCenter = URL_Dict["VSATDownloadCenter"];

                if (URL_Dict.ContainsKey("VSATMIWebService"))
                    m_MIWebService = URL_Dict["VSATMIWebService"];

            }
            else if (a_connType == "Leased")
            {
                if (URL_Dict.ContainsKey("LeasedDownloadCenter"))
                    m_downloadCenter = URL_Dict["LeasedDownloadCenter"];

                if (URL_Dict.ContainsKey("LeasedMIWebService"))
                    m_MIWebService = URL_Dict["LeasedMIWebService"];
            }

            // AllowMarginvoilation is false when the key is missing or empty. Otherwise
            // bool.TryParse accepts only "true" or "false" in any letter case, and anything else,
            // such as "1" or "yes", also gives false.
            if (URL_Dict.ContainsKey("AllowMarginvoilation"))
            {
                if (!string.IsNullOrEmpty(URL_Dict["AllowMarginvoilation"].ToString()))
                {
                    bool.TryParse(URL_Dict["AllowMarginvoilation"].ToString(), out AllowMarginvoilation);
                }
                else
                    AllowMarginvoilation = false;
            }
            else
                 AllowMarginvoilation = false;

            // Decides whether the user-editable download-center and web-service URLs from the
            // connection settings override the dictionary's values. A blank, missing or unparsable
            // value gives false.
            if (URL_Dict.ContainsKey("EDITDOWNLOADCENTER"))
            {
                if (URL_Dict["EDITDOWNLOADCENTER"].Trim() != "")
                {
                    bool blneditdownLoadCenter = false;
                    bool.TryParse(URL_Dict["EDITDOWNLOADCENTER"], out blneditdownLoadCenter);
                    m_ConnSettingsReader.m_DownloadEdit = blneditdownLoadCenter;
                }
                else
                {
                    m_ConnSettingsReader.m_DownloadEdit = false;
                }
            }
            else
            {
                m_ConnSettingsReader.m_DownloadEdit = false;
            }

            // Parsed only when the key holds non-blank text, otherwise the field keeps its
            // previous value. An unparsable value becomes 0, which is then logged as disabled.
            if (URL_Dict.ContainsKey("WITHDRAWADMINDEPOSIT") && URL_Dict["WITHDRAWADMINDEPOSIT"].Trim() != "")
            {
                int.TryParse(URL_Dict["WITHDRAWADMINDEPOSIT"], out WITHDRAWADMINDEPOSIT);
            }
            if (WITHDRAWADMINDEPOSIT == 0)
            {
                pLogger.WriteLine(Logging.LogType.Info, "Admin withdraw configuration is disabled");
            }

            if (URL_Dict.ContainsKey("WITHDRAWADMINDEPOSITFIELD") && URL_Dict["WITHDRAWADMINDEPOSITFIELD"].Trim() != "")
            {
                WITHDRAWADMINDEPOSITFIELD = URL_Dict["WITHDRAWADMINDEPOSITFIELD"];
            }
            if (WITHDRAWADMINDEPOSITFIELD == "")
            {
                pLogger.WriteLine(Logging.LogType.Info, "Admin withdraw field is empty");
            }

            // Same pattern as the withdrawal setting: 0, whether read from the key or left by a
            // failed parse, is logged as disabled.
            if (URL_Dict.ContainsKey("ENABLEALERTFACILITY") && URL_Dict["ENABLEALERTFACILITY"].Trim() != "")
            {
                int.TryParse(URL_Dict["ENABLEALERTFACILITY"], out ENABLEALERTFACILITY);
            }

            if (ENABLEALERTFACILITY == 0)
            {
                pLogger.WriteLine(Logging.LogType.Info, "Alert SMS configuration is disabled");
            }

            // With editing allowed, the connection settings replace all three URLs. The MI web
            // service is set from GetWebServiceURL here and in the fallback below.
            if (m_ConnSettingsReader.m_DownloadEdit)
            {
                m_downloadCenter = m_ConnSettingsReader.GetDownLoadCenterURL();
                m_WebService = m_ConnSettingsReader.GetWebServiceURL();
                m_MIWebService = m_ConnSettingsReader.GetWebServiceURL();
            }
            // Whatever is still null or empty after the dictionary pass falls back to the
            // connection settings. This also covers an unrecognised connection type.
            if (String.IsNullOrEmpty(m_downloadCenter))
                m_downloadCenter = m_ConnSettingsReader.GetDownLoadCenterURL();

            if (String.IsNullOrEmpty(m_WebService))
                m_WebService = m_ConnSettingsReader.GetWebServiceURL();

            if (String.IsNullOrEmpty(m_MIWebService))
                m_MIWebService = m_ConnSettingsReader.GetWebServiceURL();

            int researchMsgCount;
            // The count is replaced only when the key exists and its value parses as an int.
            // Otherwise m_ResearchMsgCount keeps its previous value.
            if (URL_Dict.ContainsKey("ResearchMsgCount") && int.TryParse(URL_Dict["ResearchMsgCount"], out researchMsgCount))
                m_ResearchMsgCount = researchMsgCount;
                        
            // The entering user code is set before SyncResearchMessage runs. user was filled from
            // UserDetails earlier in this method.
            if (m_bEnableBooster)
            {
                m_FlipBooster.orderStatus.EnteringUserCode = user;
                SyncResearchMessage();
            }

            if (URL_Dict.ContainsKey("MODELTYPE"))
            {
                // The model type is stored trimmed and upper-cased, so later comparisons must use
                // upper case.
                Model = URL_Dict["MODELTYPE"].Trim().ToUpper();
            }

            MIXmlReader MiReader;

            // VersionCheck runs only when an MI XML URL is configured, but ReadFromXml is always
            // attempted. Any exception from either is logged and MICompanyInfo keeps its previous
            // value.
            try
            {

                MiReader = new MIXmlReader();
                if (URL_Dict.ContainsKey("MI_XML_URL") && URL_Dict["MI_XML_URL"] != null && URL_Dict["MI_XML_URL"].Trim() != "")
                {

                    pLogger.WriteLine(Logging.LogType.Info, "Loading MIXML data started");
                    MiReader.VersionCheck(URL_Dict["MI_XML_URL"].Trim());
                    pLogger.WriteLine(Logging.LogType.Info, "Loading MIXML data completed");

                }

                MICompanyInfo = MiReader.ReadFromXml();

            }
            catch (Exception ex)
            {

                pLogger.WriteLine(Logging.LogType.Error, "Error in loading MiXmlFile:-" + ex.Message);

            }

            if (URL_Dict.ContainsKey("MTMCalculatingUser") && URL_Dict["MTMCalculatingUser"]!=null && URL_Dict["MTMCalculatingUser"].Trim()!="")
            {
                MTMCalculatingUser = URL_Dict["MTMCalculatingUser"];
            }

            // The two ledger flags become true only for the exact trimmed value "1". Nothing here
            // sets them back to false.
            if (URL_Dict.ContainsKey("SEPARETECOMLEDGER") && URL_Dict["SEPARETECOMLEDGER"] != null && URL_Dict["SEPARETECOMLEDGER"].Trim() != "" && URL_Dict["SEPARETECOMLEDGER"].Trim() == "1")
            {
                    SepareComLedger = true;
            }
            
            if (URL_Dict.ContainsKey("SEPARETEFOLEDGER") && URL_Dict["SEPARETEFOLEDGER"] != null && URL_Dict["SEPARETEFOLEDGER"].Trim() != "" && URL_Dict["SEPARETEFOLEDGER"].Trim() == "1")
            {
                    SepareFOLedger = true;
            }

            // EnableFundWithdrawal is upper-cased before the comparison, so "true" and "True" both
            // match. Roles below 20 get the report menu; role 60 also gets the online withdrawal
            // menu; other roles keep the designer's state.
            if (URL_Dict.ContainsKey("EnableFundWithdrawal") && URL_Dict.ContainsKey("FundWithdrawal") && URL_Dict["EnableFundWithdrawal"].ToString().ToUpper() == "TRUE" && URL_Dict["FundWithdrawal"] != null && URL_Dict["FundWithdrawal"] != "")
            {
                FundWithdrawalReportHyperLinkUrl = URL_Dict["FundWithdrawal"].ToString();

                if (Convert.ToInt32(UserDetails.GetRoleID()) < 20)
                {
                    mnuFundWithdrawalReport.Visible = true; mnuFundWithdrawalReport.Enabled = true;
                }
                if (Convert.ToInt32(UserDetails.GetRoleID()) == 60)
                {
                    mnuFundWithdrawalReport.Visible = true; mnuFundWithdrawalReport.Enabled = true;
                    mnuOnlineFundwithdrawal.Visible = true; mnuOnlineFundwithdrawal.Enabled = true;
                }
            }

            if (URL_Dict.ContainsKey("TTVALIN") && URL_Dict["TTVALIN"] != null && URL_Dict["TTVALIN"].Trim() != "")
            {
                TTV = URL_Dict["TTVALIN"].Trim();
            }
            #region "Secondary IP Address Setting"
            // If the dictionary's secondary transaction IP for the active type is non-empty and
            // differs from the stored one, it is copied in and saved. The entry is written back to
            // m_ServerSettings after the change, which is needed if ServerType is a value type.
            if (a_connType == "Localnetwork")
            {
                if (URL_Dict.ContainsKey("SECONDARYIPLOCALNW") && URL_Dict["SECONDARYIPLOCALNW"] != "" && m_ConnSettingsReader.m_ServerSettings["Localnetwork"].m_SecondaryTransIP != URL_Dict["SECONDARYIPLOCALNW"])
                {
                    ServerType serverSettingsTrans = m_ConnSettingsReader.m_ServerSettings["Localnetwork"];
                    serverSettingsTrans.m_SecondaryTransIP = URL_Dict["SECONDARYIPLOCALNW"];
                    m_ConnSettingsReader.m_ServerSettings["Localnetwork"] = serverSettingsTrans;
                    m_ConnSettingsReader.SaveSettings();
                }
            }
            else if (a_connType == "VSAT")
            {
                if (URL_Dict.ContainsKey("SECONDARYIPVSAT") && URL_Dict["SECONDARYIPVSAT"] != "" && m_ConnSettingsReader.m_ServerSettings["VSAT"].m_SecondaryTransIP != URL_Dict["SECONDARYIPVSAT"])
                {
                    ServerType serverSettingsTrans = m_ConnSettingsReader.m_ServerSettings["VSAT"];
                    serverSettingsTrans.m_SecondaryTransIP = URL_Dict["SECONDARYIPVSAT"];
                    m_ConnSettingsReader.m_ServerSettings["VSAT"] = serverSettingsTrans;
                    m_ConnSettingsReader.SaveSettings();
                }
            }
            else if (a_connType == "Leased")
            {
                if (URL_Dict.ContainsKey("SECONDARYIPLEASED") && URL_Dict["SECONDARYIPLEASED"] != "" && m_ConnSettingsReader.m_ServerSettings["Leased"].m_SecondaryTransIP != URL_Dict["SECONDARYIPLEASED"])
                {
                    ServerType serverSettingsTrans = m_ConnSettingsReader.m_ServerSettings["Leased"];
                    serverSettingsTrans.m_SecondaryTransIP = URL_Dict["SECONDARYIPLEASED"];
                    m_ConnSettingsReader.m_ServerSettings["Leased"] = serverSettingsTrans;
                    m_ConnSettingsReader.SaveSettings();
                }
            }
            #endregion

            // Each of these three flags changes only when its key has a non-empty value. An
            // unparsable value sets it to false.
            if (URL_Dict.ContainsKey("ENABLEGROUPORDER") && URL_Dict["ENABLEGROUPORDER"] != "")
            {
                bool.TryParse(URL_Dict["ENABLEGROUPORDER"], out EnableGroupOrder);
            }
            if (URL_Dict.ContainsKey("ENABLESMARTPLUS") && URL_Dict["ENABLESMARTPLUS"] != "")
            {
                bool.TryParse(URL_Dict["ENABLESMARTPLUS"], out b_SmartPlusEnable);
            }
            if (URL_Dict.ContainsKey("ENABLECODECORRECTION") && URL_Dict["ENABLECODECORRECTION"] != "")
            {
                bool.TryParse(URL_Dict["ENABLECODECORRECTION"], out m_EnableCodeCorrection);
            }

            try
            {
                // Group info is loaded only when role is below 60 and both group-creation and
                // group-order flags are on. A failure is logged and start-up goes on.
                if (UserDetails.GetRoleID() < 60 && setGetGroupCreation && EnableGroupOrder) //emsi admin cannot see group settings.
                {
                    LoadGroupInfo();
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in LoadClientDetails() loading group to localdb: " + ex.Message);
            }

            if (UserDetails.GetRoleID() == 60) //EMSI admin cannot generate consolidate trade files.
            {
                mnuConsoldatedTradeFile.Visible = false;
                mnuConsoldatedTradeFile.Enabled = false;
            }
            // Chart URLs that are missing or blank become "". The two intraday values are checked
            // after Trim, while a whitespace-only EODCHARTURL is kept as it is.
            if (URL_Dict.ContainsKey("INTRADAYCHARTURL"))
            {
                if (URL_Dict["INTRADAYCHARTURL"].Trim() != "")
                {
                    INTRADAYCHARTURL = URL_Dict["INTRADAYCHARTURL"];
                }
                else
                {
                    INTRADAYCHARTURL = "";
                }
            }
            else
            {
                INTRADAYCHARTURL = "";
            }

            if (URL_Dict.ContainsKey("INTRADAYTICKCHARTURL"))
            {
                if (URL_Dict["INTRADAYTICKCHARTURL"].Trim() != "")
                {
                    INTRADAYTICKCHARTURL = URL_Dict["INTRADAYTICKCHARTURL"];
                }
                else
                {
                    INTRADAYTICKCHARTURL = "";
                }

            }
            else
            {
                INTRADAYTICKCHARTURL = "";
            }
            if (URL_Dict.ContainsKey("EODCHARTURL"))
            {
                if (URL_Dict["EODCHARTURL"] != "")
                {
                    EODCHARTURL = URL_Dict["EODCHARTURL"];
                }
                else
                {
                    EODCHARTURL = "";
                }
            }
            else
            {
                EODCHARTURL = "";
            }

            // The interval is clamped to at least 1. Example: "0", "-5" and an unparsable value,
            // which TryParse turns into 0, all end as 1, while "30" stays 30.
            if (URL_Dict.ContainsKey("MINIMUMCHARTPLOTINGINTERVALINSEC") && URL_Dict["MINIMUMCHARTPLOTINGINTERVALINSEC"] != null && URL_Dict["MINIMUMCHARTPLOTINGINTERVALINSEC"] != "")
            {
                int.TryParse(URL_Dict["MINIMUMCHARTPLOTINGINTERVALINSEC"], out MINIMUMCHARTPLOTINGINTERVAL);
                if (MINIMUMCHARTPLOTINGINTERVAL < 1)
                    MINIMUMCHARTPLOTINGINTERVAL = 1;
            }

            if (URL_Dict.ContainsKey("EXCLUDENEWGRPH") && URL_Dict["EXCLUDENEWGRPH"] != null && URL_Dict["EXCLUDENEWGRPH"] != "")
            {
                bool.TryParse(URL_Dict["EXCLUDENEWGRPH"], out EXCLUDENEWGRPH);
            }

            // Setting EXCLUDENEWGRPH hides and disables both the advanced graph and the charts
            // menus.
            if (EXCLUDENEWGRPH)
            {
                mnuAdvancedGraphMain.Visible = false;
                mnuAdvancedGraphMain.Enabled = false;
                mnuCharts.Visible = false;
                mnuCharts.Enabled = false;
            }

            // These chart URLs are stored trimmed and only when present and non-blank, otherwise
            // they keep their previous values. They feed the CA and chart initialisation below.
            if (URL_Dict.ContainsKey("EODCAMAPCHARTURL") && URL_Dict["EODCAMAPCHARTURL"] != null && URL_Dict["EODCAMAPCHARTURL"].Trim() != "")
            {
                EODCAMAPCHARTURL = URL_Dict["EODCAMAPCHARTURL"].Trim();
            }

            if (URL_Dict.ContainsKey("INTRADAYEQBECHARTURL") && URL_Dict["INTRADAYEQBECHARTURL"] != null && URL_Dict["INTRADAYEQBECHARTURL"].Trim() != "")
            {
                INTRADAYEQBECHARTURL = URL_Dict["INTRADAYEQBECHARTURL"].Trim();
            }

            if (URL_Dict.ContainsKey("CHARTMARKETTIMEURL") && URL_Dict["CHARTMARKETTIMEURL"] != null && URL_Dict["CHARTMARKETTIMEURL"].Trim() != "")
            {
                CHARTMARKETTIMEURL = URL_Dict["CHARTMARKETTIMEURL"].Trim();
            }

            if (URL_Dict.ContainsKey("INTRADAYHISTORYCHARTURL") && URL_Dict["INTRADAYHISTORYCHARTURL"]!=null &&  URL_Dict["INTRADAYHISTORYCHARTURL"] != "")			
            {
                INTRADAYHISTORYCHARTURL = URL_Dict["INTRADAYHISTORYCHARTURL"];
            }

            if (URL_Dict.ContainsKey("GRAPHFEEDURL") && URL_Dict["GRAPHFEEDURL"] != null && URL_Dict["GRAPHFEEDURL"].Trim() != "")
            {
                GRAPHFEEDURL = URL_Dict["GRAPHFEEDURL"].Trim();
            }

            if (URL_Dict.ContainsKey("EODCACHARTURL") && URL_Dict["EODCACHARTURL"] != null && URL_Dict["EODCACHARTURL"].Trim() != "")
            {
                EODCACHARTURL = URL_Dict["EODCACHARTURL"].Trim();
            }

            // The symbolwise holding report is shown only for roles 15, 50 and 60, and hidden for
            // every other role.
            if (UserDetails.GetRoleID() == 15 || UserDetails.GetRoleID() == 50 || UserDetails.GetRoleID() == 60)
            {
                tspSymbolwiseHoldingReport.Visible = true;
            }
            else
            {
                tspSymbolwiseHoldingReport.Visible = false;
            }

            pLogger.WriteLine(Logging.LogType.Info, "After Login Download EODCACHARTURL is.............." + EODCACHARTURL);
            pLogger.WriteLine(Logging.LogType.Info, "After Login EODCAMAPCHARTURL Path is." + EODCAMAPCHARTURL);
            pLogger.WriteLine(Logging.LogType.Info, "After Login INTRADAYEQBECHARTURL Path is." + INTRADAYEQBECHARTURL);
            pLogger.WriteLine(Logging.LogType.Info, "After Login CHARTMARKETTIMEURL Path is." + CHARTMARKETTIMEURL);
            pLogger.WriteLine(Logging.LogType.Info, "After Login GRAPHSTALE Path is....." + GRAPHSTALE);

            string AppPath;
            try
            {
                // The user's Personal folder is the base for CA and chart data. A failure in
                // either initialisation is logged with its stack trace and start-up continues.
                AppPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                // For CA & K History Charts
                CA.CAActions.Init(AppPath, EODCACHARTURL, EODCAMAPCHARTURL, INTRADAYEQBECHARTURL, CHARTMARKETTIMEURL);
                Charts.ChartDirectories.Init(AppPath);
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in CA initialization" + ex.StackTrace.ToString());
            }

            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 2");


            pLogger.WriteLine(Logging.LogType.Info, "After Login Download Center is.............." + m_downloadCenter + " , Allow Edit =  " + m_ConnSettingsReader.m_DownloadEdit);
            pLogger.WriteLine(Logging.LogType.Info, "After Login WebService Path is.............." + m_WebService);
            pLogger.WriteLine(Logging.LogType.Info, "After Login MIWebService Path is........." + m_MIWebService);

            #endregion

            #region " Start Symbol Downloading "
            // The index, sector and security-index downloads run on three parallel threads, each
            // given the exchange version, and each has its own unsignalled event.
            indexfileEvents = new ManualResetEvent(false);
            indexfileEvents.Reset();
            thrddownalodindexEvents = new Thread(new ParameterizedThreadStart(files.DownloadIndex_File));
            thrddownalodindexEvents.Start(m_strExgVer);


            subsectorEvents = new ManualResetEvent(false);
            subsectorEvents.Reset();
            thrddownalodSubSectorEvents = new Thread(new ParameterizedThreadStart(files.DownloadSector_File));
            thrddownalodSubSectorEvents.Start(m_strExgVer);


            securityEvents = new ManualResetEvent(false);
            securityEvents.Reset();
            thrddownalodSecurityEvents = new Thread(new ParameterizedThreadStart(files.DownloadSecurityIndex_File));
            thrddownalodSecurityEvents.Start(m_strExgVer);

            // Waits for all three downloads; the order of the waits does not matter because each
            // event stays set once signalled. Index names are then resolved on another thread
            // whose event is awaited only after LoadUI, so building the UI overlaps that work.
            subsectorEvents.WaitOne();
            indexfileEvents.WaitOne();
            securityEvents.WaitOne();
            
            setindexevents = new ManualResetEvent(false);
            setindexevents.Reset();
            thrdsetindexevents = new Thread(new ThreadStart(ExchangeHelper.SetIndexNames));
            thrdsetindexevents.Start();
            #endregion "Finish Symbol Downloading"
            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 3");

            frmThemesSettings = new ThemesSettings();
            // Themes are loaded before LoadUI so the windows it builds can use them.
            frmThemesSettings.LoadThemessettings();
            saveAndRestore.LoadTheme();
            this.CreateOmsListener();
            LoadUltimatesettings();
            // LoadUltimatesettings must run first because GetUltSetting reads what it loads. The
            // old position form is used unless the setting equals exactly "1".
            IsOldPositionForm = !(Util.GetUltSetting("CASHPOSITIONGRIDTYPE") == "1");

            #region " Start Loading GUI"

            // Failures while loading saved alerts are ignored, so startup always reaches its end.
            // Loaded before the UI: the start workspace's watch takes its alerts back as it subscribes.
            try
            {
                frmSaveRestorealert = new Flip_Alert.SaveandRestoreAlerts(this);
                frmSaveRestorealert.LoadAlertDictionary();                
            }
            catch { }
            CreatePopUpNotify();
            // Builds the workspaces while the index-name thread may still be running.
            LoadUI();

            // GetActiveProducts and GetExchangeTimings come after this wait, so they see the
            // resolved index names.
            setindexevents.WaitOne();
            
            GetActiveProducts();
            GetExchangeTimings();
            // The dealer volume menu is shown only for role 50.
            if (Convert.ToInt32(UserDetails.GetRoleID()) == 50)
            {
                mnuDealerVolume.Visible = true;
            }
            else
            {
                mnuDealerVolume.Visible = false;
            }
            
            #endregion "Loading Completeed GUI"

            pLogger.WriteLine(Logging.LogType.Info, "Showing MDI Trading");
            pLogger.WriteLine(Logging.LogType.Info, "Connecting to MDS Server..");
            SetStausMessage(resources.GetString("Connecting to Market Data Server.."));
            try
            {
                m_SplashFrm.setSplashMessage("Connecting to Market Data Server..");
            }
            catch
            {
                pLogger.WriteLine(Logging.LogType.Error, "Splash Connecting to Market Data Server..");
            }
 
            // The event exists before the connection is queued, so the pool thread has something
            // to signal. LoadAll does not wait for it until after the shortcut keys are set up;
            // m_bAppReady is raised before the connection has finished.
            MDSEvents = new ManualResetEvent(false);
            MDSEvents.Reset();
            m_ConnHelper = new ConnectHelper(this);
            m_ConnHelper.InitMDS_API();
            ThreadPool.QueueUserWorkItem(new WaitCallback(m_ConnHelper.OpenMDSConnection), null);
            pLogger.WriteLine(Logging.LogType.Info, "After Connect..");
            m_bAppReady = true;
            Arabic = m_ConnSettingsReader.GetLanguage();
            // Language is read only now, so everything earlier ran under en-US. The resource
            // manager is rebuilt after each culture change.
            if (Arabic)
            {
                ChangeCurrentThreadUICulture(new CultureInfo("ar-SA"));
                resources = new ResourceManager(this.GetType());
            }
            else
            {
                ChangeCurrentThreadUICulture(new CultureInfo("en-US"));
                resources = new ResourceManager(this.GetType());
            }
            

            // If symbol processing is still running, LoadAll blocks on manualEvent and then drops
            // it. Later code must not expect manualEvent to be non-null.
            if (!isSymbolProcessingFinished)
            {
                try
                {
                    m_SplashFrm.setSplashMessage("Downloading And Processing Symbol List Files...");
                    pLogger.WriteLine(Logging.LogType.Info, "Downloading And processing Symbol List Files...");
                }
                catch
                { pLogger.WriteLine(Logging.LogType.Error, "Downloading And processing Symbol List Files..."); }
                manualEvent.WaitOne();
                manualEvent = null;
            }

            // The same wait-then-drop pattern for the client list, using its own event.
            if (!isClientListProcessingFinished)
            {
                try
                {
                    m_SplashFrm.setSplashMessage("Downloading And processing Client List ...");
                    pLogger.WriteLine(Logging.LogType.Info, "Downloading And processing Client List ...");
                }
                catch
                { pLogger.WriteLine(Logging.LogType.Error, "Downloading And processing Client List ..."); }
                manualClientListProcessEvent.WaitOne();
                manualClientListProcessEvent = null;
            }
            
            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 4");
            comboBSESymbol = new ComboBox();
            comboCNDTNBSESymbol = new ComboBox();
            // Both symbol combos are filled only when a BSE exchange is loaded, otherwise they
            // stay empty.
            if (CurrentExchanges.ContainsKey("BSE"))
            {
                ExchangeHelper Temp = CurrentExchanges["BSE"];
                Temp.SetAllSymbols(ref comboBSESymbol);
                Temp.SetAllSymbols(ref comboCNDTNBSESymbol);
            }
            CreateOrderScreens();
            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 4.1");

            this.Show();
            // Mono shows an MDI child made visible before its parent was shown (CreateOrderScreens)
            // and loses the Visible = false that followed; they are hidden again now.
            m_Smartmain.Visible = false;
            frmOrderStatus.Visible = false;

            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 4.2");
            // LoadShortcutMenu depends on the save-and-restore objects built on the thread started
            // near the top.
            savenrestore2events.WaitOne();
            LoadShortcutMenu();
            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 4.3");

            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 5");
            // With no exchange loaded, the user is told the symbol list failed and the process
            // exits.
            if (CurrentExchanges.Count < 1)
            {
                MessageBox.Show(resources.GetString("SymbolListdownloaderror"), resources.GetString("ExitApplication"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, msgOptions);
                System.Environment.Exit(0);
            }
            

            StartPingExe();

            shortcutkeysetup = new ShortcutKeySetUp(this);
            // Saved shortcut keys are read back and applied before the market data wait.
            shortcutkeys = shortcutkeysetup.Deserialize();
            shortcutkey(shortcutkeys);

            // Everything below subscribes to market data, so it waits until the connection work
            // signals MDSEvents. m_bAfterload is raised only after that.
            MDSEvents.WaitOne();

            m_bAfterload = true;
            setactionwatch();
            setIndexContextMenu();
            // The first saved index record is pushed to the "Professional" workspace when both
            // exist. Any exception is swallowed so start-up continues.
            try
            {
                if (m_arMdiIdxRecord.Count > 0)
                {
                    if (m_Workspaces.ContainsKey("Professional"))
                    {
                        m_Workspaces["Professional"].OnMdiIndexChange(m_arMdiIdxRecord[0]);
                    }

                }
            }
            catch
            {
            }
            if (idxpopup == null)
            {
                idxpopup = new Index(this, false);
            }

            // LoadPopupIndex fills the record list and both display flags through ref. The popup
            // is shown only when it reports success.
            if (m_saveRestore.LoadPopupIndex(ref m_arMdiIdxRecord, ref b_ShowIdxHead, ref b_ShowIdxTitle))
            {
                ShowIndexPopUp(m_arMdiIdxRecord);
            }
            // The first saved index position goes to the NSE index frame and the second to the BSE
            // frame. Each subscribes only if its exchange and symbol are both known to
            // IndexHelpDictionary; with no saved positions, nothing subscribes.
            if (m_IndexPos.Count > 0)
            {
                if (ExchangeHelper.IndexHelpDictionary.ContainsKey(m_IndexPos[0].strExchange))
                {
                    if (ExchangeHelper.IndexHelpDictionary[m_IndexPos[0].strExchange].IndexAndSubject.ContainsKey(m_IndexPos[0].strSymbol))
                    {
                        m_MdiIndexFrmNSE.Subscribe(m_IndexPos[0].strSymbol, m_IndexPos[0].strExchange);
                    }
                }
            }

            if (m_IndexPos.Count > 1)
            {
                if (ExchangeHelper.IndexHelpDictionary.ContainsKey(m_IndexPos[1].strExchange))
                {
                    if (ExchangeHelper.IndexHelpDictionary[m_IndexPos[1].strExchange].IndexAndSubject.ContainsKey(m_IndexPos[1].strSymbol))
                    {
                        m_MdiIndexFrmBSE.Subscribe(m_IndexPos[1].strSymbol, m_IndexPos[1].strExchange);
                    }
                }
            }


            // Saved asset, ticker and spot ticker windows are reopened by calling their menu
            // handlers with null arguments. The saved flags are set first so the handlers can tell
            // a restore from a user click.
            if (m_saveRestore.LoadAsset(ref m_arMdiAssetRecord, ref b_ShowAssetColHead, ref b_ShowAssetBorder))
            {
                MnuAsset_Click(null, null);
            }

            if (m_saveRestore.LoadTicker(ref m_TickerFrm))
            {
                b_TickerSaved = true;
                mnuTicker_Click(null, null);
            }

            if (m_saveRestore.LoadSpotTicker(ref m_SpotTicker))
            {
                b_SpotTickerSaved = true;
                mnuSpotTicker_Click(null, null);
            }


            if (Arabic)
            {
                this.ArabicLanguage();
            }
            // The message area, active workspace and exchange status subscribe only now, after the
            // market data wait.
            m_MdiMsgArea.InitialSubscribe();
            // The order replies' messages go to the message area and Order > Order Messages (RegisterMessageArea had no caller).
            m_UpdateMessageArea.RegisterMessageArea(m_MdiMsgArea);
            m_ActiveWorkSpc.Subscribe();
            m_ExgStatus.Subscribe();

            // Tickers subscribe only if they are visible, so hidden tickers generate no market
            // data traffic.
            if (m_TickerFrm.bVisible)
            {
                m_TickerFrm.StartSubscribe();
            }
            if (m_SpotTicker.bVisible)
            {
                m_SpotTicker.StartSubscribe();
            }

            tscmbSearchType.SelectedIndexChanged += new EventHandler(tscmbSearchType_SelectedIndexChanged);
            tabWorkspace.HotTrack = true;
            Cursor.Current = Cursors.Default;
            // Prefers "NORMAL" and otherwise takes the first item. Because the handler is already
            // hooked again, this selection raises it.
            if (tscmbSearchType.Items.Contains("NORMAL"))
            {
                tscmbSearchType.SelectedItem = "NORMAL";
            }
            else if (tscmbSearchType.Items.Count > 0)
            {
                tscmbSearchType.SelectedIndex = 0;
            }
            //for Exchange Combo...
            foreach (string s in CurrentExchanges.Keys)
            {
                if (!tscmbExchange.Items.Contains(s))
                {
                    tscmbExchange.Items.Add(s);
                }
                if (!ExchangeDictinary.ContainsKey(s))
                {
                    ExchangeDictinary.Add(s, 00);
                }
            }

            // NSE is the default exchange when present, otherwise the first one added.
            if (tscmbExchange.Items.Contains("NSE"))
                tscmbExchange.SelectedItem = "NSE";
            else if (tscmbExchange.Items.Count > 0)
                tscmbExchange.SelectedIndex = 0;
            this.mnuQuickAddSymbol_Click(null, null);

            // The splash is closed and released here, so later code must not call it.
            m_SplashFrm.KillSplashScreen();
            m_SplashFrm = null;
            uLock = new UnlockTerminal();
            uLock.txtUserID.Text = user;
            msgFliter = new interfaceclass();
            // The filter is added for the whole application, so interfaceclass sees each message
            // on this thread before it is dispatched to a control.
            Application.AddMessageFilter(msgFliter);

            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 6");

            // SetMenuItem runs only when companyID equals 1.
            if (companyID == 1)
            {
                SetMenuItem();
            }

            LogoutTerminal();
            LockTerminal();

            objClientWisePosition = new ClientWisePosition(this);
            LoadLTPData();
            pLogger.WriteLine(Logging.LogType.Info, "Optimization : 7");
            // The LTP file subscription starts before the separators and company code below are
            // read, so those fields must already hold usable values if the subscription writes at
            // once.
            SaveLTPToFile.getInstance().suscribe();
            if (URL_Dict.ContainsKey("SaveLTPMarketData") && URL_Dict["SaveLTPMarketData"] != null && URL_Dict["SaveLTPMarketData"].Trim() != "")
            {
                bool.TryParse(URL_Dict["SaveLTPMarketData"], out bSaveLTPMarketData);
            }
            if (URL_Dict.ContainsKey("LTPTOFILELINESEPARATOR") && URL_Dict["LTPTOFILELINESEPARATOR"] != null && URL_Dict["LTPTOFILELINESEPARATOR"].Trim() != "")
            {
                lineseparator = URL_Dict["LTPTOFILELINESEPARATOR"];
            }
            if (URL_Dict.ContainsKey("LTPTOFILESEPARATOR") && URL_Dict["LTPTOFILESEPARATOR"] != null && URL_Dict["LTPTOFILESEPARATOR"] != "")
            {
                separator = URL_Dict["LTPTOFILESEPARATOR"];
            }
            if (URL_Dict.ContainsKey("COMPANYCODE") && URL_Dict["COMPANYCODE"] != null && URL_Dict["COMPANYCODE"] != "")
            {
                COMPANY = URL_Dict["COMPANYCODE"];
            }
            // The market data file settings menu appears only when both the connection setting and
            // the company setting allow saving LTP data. A missing or unparsable company value
            // keeps it hidden.
            if (m_ConnSettingsReader.m_SaveLTPMarketData && bSaveLTPMarketData != false)
            {
                mnumarketDataFileSettings.Visible = true;
                mnumarketDataFileSettings.Enabled = true;
            }
            else
            {
                mnumarketDataFileSettings.Visible = false;
                mnumarketDataFileSettings.Enabled = false;
            }
            // Builds the error-message display before any order error can arrive.
            CreateShowErrorMessage(); //needed for OMS Error Messages.(called in MDS)
            BlockCreditReq_Onetouch();
            ActivateOnetouchDealerScreen();
            ActivateGoogleMenu(UserDetails.googly);
            DeActivateMenus();
            ActivateManagedFundMenus();
            // The paste menu is always hidden and disabled after load.
            mnuPaste.Enabled = false;
            mnuPaste.Visible = false;
            CommonModule.ClientSettingsActivate();

            GeneralSettings objGeneralSettings = new GeneralSettings(this);
            objGeneralSettings.InstEnable();
            objNetObligation = NetObligation.getInstance();
            // The net obligation control is always added, but its panel is hidden further down
            // when no plugin loads or the role is 20 or above.
            PannelNetOblication.Controls.Add(objNetObligation.statusTrading1);

            // The NRI banned menu is touched only when clienttype is set. Any client type
            // containing "NRI" shows it; otherwise it is hidden.
            if (clienttype != null)
            {
                if (clienttype.Contains("NRI"))
                {
                    mnuNRIBanned.Visible = true;
                    mnuNRIBanned.Enabled = true;
                }
                else
                {
                    mnuNRIBanned.Visible = false;
                    mnuNRIBanned.Enabled = false;
                }
            }


            
            m_bAfterloadFlip = true; // for Putting Sync Research Message In Queue only After Loading


            // The plugin branch runs for role 10, or for roles 11 to 49 when the surveillance flag
            // is set. Example: role 30 with the flag enters, role 30 without it does not, and role
            // 50 never does.
            if ((Convert.ToInt32(UserDetails.SetGetRoleID) > 10 && Convert.ToInt32(UserDetails.SetGetRoleID) < 50 && setGetSurveillanceUser) || Convert.ToInt32(UserDetails.SetGetRoleID) == 10)
            {
                // The connector loads from the Plugins folder under the startup path and fills
                // Global.newPlugin through ref. The steps that need the plugin check that both it
                // and its instance exist.
                Trading.Plugin.PluginConnector process = new Trading.Plugin.PluginConnector(this, Application.StartupPath + "\\Plugins", ref Trading.Plugin.Global.newPlugin);
                FillHashTable();

                if (Trading.Plugin.Global.newPlugin != null && Trading.Plugin.Global.newPlugin.Instance != null)
                {
                    // setMaxUniqueID runs only when the logged-in ID is the configured MTM
                    // calculating user.
                    if (Trading.Plugin.Global.newPlugin != null && loginID == MTMCalculatingUser)
                        setMaxUniqueID();
                    // With margin violation allowed, the violation details and then the violation
                    // data are loaded, in that order.
                    if (AllowMarginvoilation == true)
                        loadViolationdetails();
                    
                    if (AllowMarginvoilation == true)
                        LoadMarinvoilationData();
                    try
                    {
                        // Message serial numbers are cleared when the booster is off, the EOD flag
                        // was raised, or the user is new. Errors are ignored.
                        if (!m_bEnableBooster || b_IsEodChange || b_NewUser)
                        {
                            m_FlipBooster.DeleteMSGSlNO();
                        }
                    }
                    catch { }
                    
                    // The message log is filled on its own thread while LoadAll subscribes to the
                    // log and surveillance status topics.
                    Thread thrdMsgLogPopulate = new Thread(new ThreadStart(FillMsglog));
                    thrdMsgLogPopulate.Start();

                    MessageTransporter tran = MessageTransporter.GetInstance;
                    tran.SubscribeToActiveMqOrderMsgServices("OMS.MSG.LOG");
                    tran.SubscribeAllOrderMessages("OMS.SURV.STAT");
                }

                // Only the MTM calculating user sets up violation alerts. SMS stays enabled only
                // when "SMSDETAILS" holds non-blank text.
                if (MTMCalculatingUser == loginID)
                {
                    if (URL_Dict.ContainsKey("SENDSMSTOCLIENT") && URL_Dict["SENDSMSTOCLIENT"].Trim() != "")
                    {
                        bool.TryParse(URL_Dict["SENDSMSTOCLIENT"], out SENDSMSTOCLIENT);
                        if (SENDSMSTOCLIENT)
                        {
                            if (URL_Dict.ContainsKey("SMSDETAILS"))
                            {
                                if (URL_Dict["SMSDETAILS"].Trim() != "")
                                {
                                    SMSsettings.getInstance().Details = URL_Dict["SMSDETAILS"];
                                }
                                else
                                    SENDSMSTOCLIENT = false;
                            }
                            else
                                SENDSMSTOCLIENT = false;
                        }
                    }

                    // When e-mail is enabled, the configuration comes from the plugin's
                    // InitialSettings and a null result is only logged. Disabling it clears
                    // objConfiguration.
                    if (URL_Dict.ContainsKey("SENDEMAILTOCLIENT"))
                    {
                        if (URL_Dict["SENDEMAILTOCLIENT"].Trim() != "")
                        {
                            bool.TryParse(URL_Dict["SENDEMAILTOCLIENT"].Trim(), out SENDEMAILTOCLIENT);
                            if (SENDEMAILTOCLIENT)
                            {
                                pLogger.WriteLine(Logging.LogType.Info, "Voilation Email Enabled");
                                if (Trading.Plugin.Global.newPlugin != null)
                                {
                                    objConfiguration = Trading.Plugin.Global.newPlugin.Instance.InitialSettings;
                                    if (objConfiguration == null)
                                    {
                                        pLogger.WriteLine(Logging.LogType.Info, "Email Config is null");
                                    }
                                }
                            }
                            else
                                objConfiguration = null;
                        }
                        else
                            objConfiguration = null;
                    }

                }

            }
            else
            {
                // Other roles never load a plugin, so every plugin-dependent menu below is hidden
                // for them.
                Trading.Plugin.Global.newPlugin = null;
            }
            if (!SENDEMAILTOCLIENT)
                pLogger.WriteLine(Logging.LogType.Info, "Voilation Email is Disabled");
            if (!SENDSMSTOCLIENT)
                pLogger.WriteLine(Logging.LogType.Info, "Voilation SMS is Disabled");

            // The net obligation panel is shown only when a plugin loaded and the role is below
            // 20.
            if (Trading.Plugin.Global.newPlugin == null || Convert.ToInt32(UserDetails.SetGetRoleID) >= 20)
                PannelNetOblication.Visible = false;

            // Without a plugin, all three integrated net position menus are hidden.
            if (Trading.Plugin.Global.newPlugin == null)
            {
                MnuIntegratedNetPosition.Enabled = false;
                MnuIntegratedNetPosition.Visible = false;
                ObjToolStripMenuIntegratedNetPosition.Visible = false;
                ObjToolStripMenuIntegratedNetPosition.Enabled = false;
                newintToolStripMenuItem.Visible = false;
                newintToolStripMenuItem.Enabled = false;
            }

            // Group creation and client-group mapping menus are shown for roles below 60 when
            // group creation is set.
            if (Convert.ToInt32(UserDetails.SetGetRoleID) < 60 && setGetGroupCreation)
            {
                mnuGroupCreation.Enabled = true;
                mnuGroupCreation.Visible = true;
                mnuClientGroupMapping.Enabled = true;
                mnuClientGroupMapping.Visible = true;

            }
            // This runs after the plugin check, so roles of 50 or more see the two toolbar net
            // position items even without a plugin, while the main menu item stays hidden.
            if (Convert.ToInt32(UserDetails.SetGetRoleID) >= 50)
            {
                MnuIntegratedNetPosition.Enabled = false;
                MnuIntegratedNetPosition.Visible = false;
                ObjToolStripMenuIntegratedNetPosition.Visible = true;
                ObjToolStripMenuIntegratedNetPosition.Enabled = true;
                newintToolStripMenuItem.Visible = true;
                newintToolStripMenuItem.Enabled = true;

            }
            // The RMS log menu is shown for roles up to 15.
            MnuRMSLog.Visible = Convert.ToInt32(UserDetails.SetGetRoleID) <= 15;
            // Roles below 50 get the margin-violation and in-the-money contract menus; roles of 50
            // or more have them hidden or disabled.
            if (Convert.ToInt32(UserDetails.SetGetRoleID) < 50)
            {
                mnuMarginviolation.Enabled = true;
                MnuIntheMoneyContract.Visible = true;
                MnuIntheMoneyContract.Enabled = true;
            }
            else
            {
                mnuMarginviolation.Enabled = false;
                MnuIntheMoneyContract.Visible = false;
                MnuIntheMoneyContract.Enabled = false;
            }

            if (Trading.Plugin.Global.newPlugin == null)
            {
                ObjToolStripMessageLog.Visible = false;
                ObjToolStripMessageLog.Enabled = false;
                mnuExternalOrder.Visible = false;
                mnuExternalOrder.Enabled = false;
            }
            else
            {
                mnuExternalOrder.Visible = true;
                mnuExternalOrder.Enabled = true;
            }

            // This runs after the plugin-based choice, so a COUNTRY value other than "SA" hides
            // external orders even when a plugin is loaded. A missing or blank COUNTRY changes
            // nothing.
            if (URL_Dict.ContainsKey("COUNTRY") && URL_Dict["COUNTRY"].Trim() != "" && URL_Dict["COUNTRY"].Trim() != "SA")
            {
                mnuExternalOrder.Visible = false;
                mnuExternalOrder.Enabled = false;
            }
            
            // Moves the main menu strip to the back of the form's z-order.
            mnuStripMain.SendToBack();


            HideFEMenusFromAdmin();
            SetLicenceMessage();
            LoadMBPFormData();
            LoadMultiMBPFormData();
            pLogger.WriteLine(Logging.LogType.Info, "Optimization : stop");
        }
    }
}

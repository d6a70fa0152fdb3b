using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using IBSplash;

namespace Trading
{
    /// <summary>
    /// The members of the start path (doLogin, LoadAll) that the rest of MdiTrading calls.
    /// </summary>
    public partial class MdiTrading
    {
        #region Start-path fields
        private SplashScreen m_SplashFrm;
        public OMSListener m_OmsListener;
        public string clienttype;
        public string fileVersions;
        public string venueLicence;
        public bool viewOnly;
        private DateTime m_lastInput = DateTime.Now;
        #endregion

        /// <summary>
        /// Unique ids (CommonModule.GetUniqueId) start above the milliseconds of the day, so a restart
        /// on the same day does not reuse the ids of the earlier run.
        /// </summary>
        private void setMaxUniqueID()
        {
            long start = (long)DateTime.Now.TimeOfDay.TotalMilliseconds;
            if (CommonModule.UniqueId < start)
                Interlocked.Exchange(ref CommonModule.UniqueId, start);
        }

        /// <summary>
        /// The exchanges of this terminal: those shown in Exchanges.xml (Visible), with the details read
        /// from it. Their symbol lists are loaded by backgroundWorker1_DoWork.
        /// </summary>
        private void GetVenue()
        {
            CurrentExchanges.Clear();
            foreach (string exg in m_ConnSettingsReader.exchanges)
            {
                if (AllExchanges.ContainsKey(exg) && !CurrentExchanges.ContainsKey(exg))
                    CurrentExchanges.Add(exg, AllExchanges[exg]);
            }
            SetDefaultExchange();
        }

        /// <summary>
        /// The exchange box of the symbol strip lists the terminal's exchanges.
        /// </summary>
        private void FillVenue()
        {
            tscmbExchange.Items.Clear();
            foreach (string exg in CurrentExchanges.Keys)
                tscmbExchange.Items.Add(exg);
        }

        /// <summary>
        /// a_strExgVer by exchange prefix: [0] exchange, [1] major and [2] minor symbol-file version,
        /// [3] price decimals (2; 4 for currency). The login reply's FileVersions
        /// ("EXG:major:minor:decimals|...") overrides them.
        /// </summary>
        private void SetSymbolversions()
        {
            lock (a_strExgVer)
            {
                foreach (ExchangeHelper exg in AllExchanges.Values)
                {
                    if (string.IsNullOrEmpty(exg.SetGetExgPrefix))
                        continue;
                    a_strExgVer[exg.SetGetExgPrefix.Replace('.', ' ').Trim()] = new List<string> { exg.SetGetExgName, "1", "0", exg.SetGetExgName == "NSECD" ? "4" : "2" };
                }
                foreach (string item in (fileVersions ?? "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] parts = item.Split(':');
                    if (parts.Length == 4 && AllExchanges.ContainsKey(parts[0].Trim()) && !string.IsNullOrEmpty(AllExchanges[parts[0].Trim()].SetGetExgPrefix))
                        a_strExgVer[AllExchanges[parts[0].Trim()].SetGetExgPrefix.Replace('.', ' ').Trim()] = new List<string> { parts[0].Trim(), parts[1].Trim(), parts[2].Trim(), parts[3].Trim() };
                }
            }
        }

        /// <summary>
        /// The local Access cache (flipBoost) is used only where Settings.xml chooses the local database
        /// (Notifications/LocalDB true); otherwise, and when the cache cannot be opened, reports come
        /// from the order server.
        /// </summary>
        private bool SetFlipBooster()
        {
            if (!m_ConnSettingsReader.popups.Contains("LocalDB"))
                return false;
            try
            {
                string dir = AppPath + @"\config\";
                m_FlipBooster = new flipBoost.Cache.flipBoostCache(dir + "FlipCache.mdb", dir + "FlipMessage.mdb", "Admin", "", dir, new flipBoost.Cache.OrderStatus());
                m_FlipBooster.SetVenues(new List<string>(CurrentExchanges.Keys).ToArray());
                return true;
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Local cache not available: " + ex.Message);
                m_FlipBooster = null;
                return false;
            }
        }

        /// <summary>
        /// A new trading day (the server date differs from the one kept in config\EODVersion.txt) is an
        /// end-of-day change: the stored message serial numbers of the last day are dropped.
        /// </summary>
        private void SetEODversion()
        {
            string file = AppPath + @"\config\EODVersion.txt";
            string today = m_ServerTime.ToString("yyyyMMdd");
            try
            {
                string last = File.Exists(file) ? File.ReadAllText(file).Trim() : "";
                if (last != today)
                {
                    if (last != "")
                        b_IsEodChange = true;
                    File.WriteAllText(file, today);
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "SetEODversion: " + ex.Message);
            }
        }

        public void LoadClientDetails(object state)
        {
            try
            {
                LoadClientDetails();
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in LoadClientDetails: " + ex.Message);
            }
        }

        /// <summary>
        /// The market data field tables from config\FIELDS.DEF.
        /// </summary>
        private void CreateLoadFid()
        {
            WatchFid = LoadFid();
            IndexFid = LoadFid();
            MBPFid = LoadFid();
            TSFid = LoadFid();
            loadfidEvents.Set();
        }

        private static FIDHelper LoadFid()
        {
            FIDHelper fid = new FIDHelper();
            fid.SetFID(AppPath + @"\config\FIELDS.DEF");
            return fid;
        }

        /// <summary>
        /// The message area's font as the user last saved it (Set Font menu).
        /// </summary>
        private void SetMdiMessageAreaFont()
        {
            saveAndRestore = new SaveAndRestore3();
            string fntName = "";
            float fntSize = 0;
            bool isBold = false, isItalic = false;
            saveAndRestore.LoadStatusBarFont(ref fntName, ref fntSize, ref isBold, ref isItalic);
            if (fntName != "" && fntSize > 0)
                statusMsg.Font = new Font(fntName, fntSize, (isBold ? FontStyle.Bold : FontStyle.Regular) | (isItalic ? FontStyle.Italic : FontStyle.Regular));
        }

        /// <summary>
        /// The order book the listener (registered at login) fills from the order server's replies.
        /// </summary>
        public void CreateOmsListener()
        {
            OrdStatus = new OrderStatus(this);
            OrdStatus.Visible = false;
            if (m_OmsListener != null)
                m_OmsListener.SetOrderStaus(OrdStatus);
        }

        /// <summary>
        /// The index strip, the tickers (ticker, spot, trade) in their panels and the saved workspaces (the default
        /// "Professional" one when none is saved), each saved as shown in its tab and a custom or index one in its menu;
        /// the saved active workspace becomes active.
        /// </summary>
        private void LoadUI()
        {
            // The company's country (IN, SA ...) chooses the default workspaces' screens.
            if (URL_Dict.ContainsKey("COUNTRY") && URL_Dict["COUNTRY"].Trim() != "")
                strCountryCode = URL_Dict["COUNTRY"].Trim().ToUpper();
            statusMsg.Items.Add(tslblServerTime);
            statusMsg.Items.Add(lblTime);
            m_MdiIndexFrmNSE = new IndexMdi(ref lblNSEidxName, ref lblNSEIdxValue, ref lblNSEIdxChange, txtValue, txtPercent, this);
            m_MdiIndexFrmBSE = new IndexMdi(ref lblBSEIndxName, ref lblBSEIdxValue, ref lblBSEIdxChange, txtValue, txtPercent, this);
            m_TickerFrm = new TickerForm();
            m_TickerFrm.TickerFormShow(this, ref TickerPanel);
            m_SpotTicker = new SpotTicker();
            m_SpotTicker.TickerFormShow(this, ref SpotTicker);
            m_TradeFrm = new TradeForm(this);
            m_TradeFrm.TickerFormShow(ref tradeTickerPanel);
            m_ExgStatus = new ExgStatusAll();

            savenrestore2events.WaitOne();
            m_saveRestore.LoadIndexPosition(ref m_IndexPos);
            Dictionary<string, string> saved = new Dictionary<string, string>();
            m_saveRestore.GetAllWorkSpaces(ref saved);
            if (saved.Count == 0)
                saved.Add("Professional", WorkSpaceStyle.STYLE_SPLITTER.ToString());
            // The tabs come back in their saved order; a workspace without a place in it follows.
            Dictionary<string, string> tabIndex = new Dictionary<string, string>();
            m_saveRestore.GetTabindex(ref tabIndex);
            List<string> tabs = new List<string>(tabIndex.Keys);
            foreach (KeyValuePair<string, string> ws in saved.OrderBy(w => tabs.Contains(w.Key) ? tabs.IndexOf(w.Key) : tabs.Count))
            {
                WorkSpaceStyle style;
                if (!Enum.TryParse(ws.Value, out style))
                    style = WorkSpaceStyle.STYLE_SPLITTER;
                Workspace wsp = new Workspace(this, ws.Key, style);
                ArrayList forms = new ArrayList();
                m_saveRestore.GetWorkSpaceForms(wsp, ref forms);
                wsp.CreateForms(forms);
                m_saveRestore.LoadWorkSpaceForms(wsp, wsp.m_wrkSpcForms);
                m_Workspaces[ws.Key] = wsp;
                if (wsp.m_bCustomWsp || wsp.m_bCustomIndex)
                    AddWorkspaceItem(wsp.m_bCustomWsp ? mnuCustomWorkspace : mnuIndexWorkspace, ws.Key, wsp.m_bVisibleInTab);
                if (wsp.m_bVisibleInTab)
                    CreateNewTab(ws.Key);
            }
            // Classic is always made (with no tab unless saved with one): deleting a workspace falls back to it.
            if (!m_Workspaces.ContainsKey("Classic"))
            {
                Workspace classic = new Workspace(this, "Classic", WorkSpaceStyle.STYLE_SPLITTER);
                classic.CreateForms(new ArrayList());
                m_Workspaces["Classic"] = classic;
            }
            string active = m_saveRestore.GetActiveWrkSpc();
            if (active != null && ExistsTab(active))
                CreateNewTab(active);
            else if (m_ActiveWorkSpc == null)
                foreach (Workspace wsp in m_Workspaces.Values) { m_ActiveWorkSpc = wsp; break; }
        }

        /// <summary>
        /// True when no key or mouse input (the message filter's msgFilterReply) came for the given minutes;
        /// 0 or less never.
        /// </summary>
        private bool IdleFor(int minutes)
        {
            if (msgFilterReply)
            {
                msgFilterReply = false;
                m_lastInput = DateTime.Now;
            }
            return minutes > 0 && DateTime.Now - m_lastInput >= TimeSpan.FromMinutes(minutes);
        }

        private System.Windows.Forms.Timer IdleTimer(System.Windows.Forms.Timer old, int minutes, EventHandler onIdle)
        {
            if (old != null)
            {
                old.Stop();
                old.Dispose();
            }
            if (minutes <= 0)
                return null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 5000;
            timer.Tick += delegate(object sender, EventArgs e) { if (IdleFor(minutes)) onIdle(sender, e); };
            timer.Start();
            return timer;
        }

        /// <summary>
        /// Locks the terminal after Settings.xml LockTimeInMin minutes without input.
        /// </summary>
        private void LockTerminal()
        {
            int minutes;
            int.TryParse(m_ConnSettingsReader.LockTime, out minutes);
            m_lockTimer = IdleTimer(m_lockTimer, minutes, delegate { m_locked = true; setLock(); });
        }

        /// <summary>
        /// Logs out after Settings.xml HTTPLogoutTimeInMin minutes without input, when its Logout switch is on.
        /// </summary>
        private void LogoutTerminal()
        {
            int minutes;
            int.TryParse(m_ConnSettingsReader.LogoutTime, out minutes);
            m_logoutTimer = IdleTimer(m_logoutTimer, m_ConnSettingsReader.b_Logout ? minutes : 0, delegate { m_logoutTimer.Stop(); LogOutUser(); });
        }

        /// <summary>
        /// The lock and logout times changed in the settings.
        /// </summary>
        public void ChangeLogoutTime()
        {
            LogoutTerminal();
            LockTerminal();
        }


        /// <summary>
        /// Code-to-name tables of the order fields (011's values), handed with the session to plug-ins.
        /// </summary>
        private void FillHashTable()
        {
            FillCodes(HT_Ordertype, typeof(OMSMessagingAPI.Messages.FieldType.OrderTypeValue));
            FillCodes(HT_Buyorsell, typeof(OMSMessagingAPI.Messages.FieldType.BuySellValues));
            FillCodes(HT_IOC, typeof(OMSMessagingAPI.Messages.FieldType.IocValues));
            FillCodes(HT_Segment, typeof(OMSMessagingAPI.Messages.FieldType.SegmentValue));
            FillCodes(HT_ProductType, typeof(OMSMessagingAPI.Messages.FieldType.ProductTypeValue));
            FillCodes(HT_Pricecondition, typeof(OMSMessagingAPI.Messages.FieldType.PriceConditionValue));
            FillCodes(HT_Status, typeof(OMSMessagingAPI.Messages.FieldType.OrderStatusValues));
            FillCodes(HT_OrderSource, typeof(OMSMessagingAPI.Messages.FieldType.OrderSourceValue));
        }

        private static void FillCodes(Hashtable table, Type values)
        {
            table.Clear();
            foreach (object value in Enum.GetValues(values))
                table[Convert.ToInt32(value)] = value.ToString();
        }

        /// <summary>
        /// Venues whose licence is used up (the login reply's VenueLicence) are view only: orders there
        /// are refused with "License exceeded", and the status bar names them.
        /// </summary>
        private void SetLicenceMessage()
        {
            m_ListVenueLicence.Clear();
            foreach (string item in (venueLicence ?? "").Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string exg = item.Trim();
                m_ListVenueLicence.Add(exg);
                OrdPermissionsExgs[exg] = "V";
                ToolStripStatusLabel label = new ToolStripStatusLabel(exg);
                label.Name = "Licence" + exg;
                label.ToolTipText = "License exceeded";
                label.Image = Trading.Properties.Resources.LicenceExceed;
                label.BorderSides = ToolStripStatusLabelBorderSides.Right;
                label.Alignment = ToolStripItemAlignment.Right;
                statusTrading.Items.Add(label);
            }
        }

        /// <summary>
        /// Order and RMS errors are shown from the order server's and the market data threads through
        /// SetOrderErrorMessage, which posts to this window; its handle must exist for that.
        /// </summary>
        private void CreateShowErrorMessage()
        {
            if (!this.IsHandleCreated)
                this.CreateHandle();
        }

        /// <summary>
        /// One-touch dealers (dealer types 1 and 2) trade for their clients, who ask credit themselves:
        /// the credit request is not theirs.
        /// </summary>
        private void BlockCreditReq_Onetouch()
        {
            if (UserDetails.SetGetDealerType != (int)OMSMessagingAPI.Messages.FieldType.DealerTypeValues.NORMAL_USER)
            {
                mnuCreditRequest.Visible = false;
                mnuCreditRequest.Enabled = false;
            }
        }

        /// <summary>
        /// The one-touch order screen is for one-touch dealers only; an OTR dealer (type 2), who receives
        /// the one-touch orders, gets it open at the start.
        /// </summary>
        private void ActivateOnetouchDealerScreen()
        {
            bool dealer = UserDetails.SetGetDealerType != (int)OMSMessagingAPI.Messages.FieldType.DealerTypeValues.NORMAL_USER;
            mnuOneTouchOrd.Visible = dealer;
            mnuOneTouchOrd.Enabled = dealer;
            if (UserDetails.SetGetDealerType == (int)OMSMessagingAPI.Messages.FieldType.DealerTypeValues.OTR_DEALER && OrderfrmOneTouch != null && !mnuOneTouchOrd.Checked)
                OnOneTouchOrd_Click(null, null);
        }

        /// <summary>
        /// A view-only user (the login reply's ViewOnly) places no orders: the buy and sell menus and
        /// buttons are switched off.
        /// </summary>
        private void DeActivateMenus()
        {
            if (!viewOnly)
                return;
            foreach (ToolStripItem item in new ToolStripItem[] { mnuBuy, mnuSell, tsbtnCash, tsbtnSell })
            {
                item.Enabled = false;
            }
        }

        /// <summary>
        /// Online fund transfer and online IPO are retail investors' features: shown to clients only.
        /// </summary>
        private void ActivateManagedFundMenus()
        {
            bool client = UserDetails.m_bClient;
            mnuOnlineFundTransfer.Visible = client;
            mnuOnlineFundTransfer.Enabled = client;
            mnuOnlineIPO.Visible = client;
            mnuOnlineIPO.Enabled = client;
        }

        /// <summary>
        /// The saved shortcut keys, by menu item name.
        /// </summary>
        private void shortcutkey(Dictionary<string, Keys> keys)
        {
            foreach (KeyValuePair<string, Keys> key in keys)
            {
                foreach (ToolStripItem item in mnuStripMain.Items.Find(key.Key, true))
                {
                    ToolStripMenuItem menu = item as ToolStripMenuItem;
                    if (menu == null)
                        continue;
                    try
                    {
                        menu.ShortcutKeys = key.Value;
                    }
                    catch (System.ComponentModel.InvalidEnumArgumentException)
                    {
                        pLogger.WriteLine(Logging.LogType.Error, "Shortcut " + key.Value + " not valid for " + key.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Started by LoadAll: downloads and loads the symbol list of each exchange of the terminal
        /// (an exchange without one is dropped), then releases LoadAll's waits for the symbol and the
        /// client lists.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                SetSymbolversions();
                SymbolsDownload files = new SymbolsDownload();
                foreach (string exg in new List<string>(CurrentExchanges.Keys))
                {
                    if (!m_ConnSettingsReader.SymbollistDownloadblock.Contains(exg))
                        files.DownloadSymbolList(exg, AppVer);
                    if (!File.Exists(AppPath + @"\config\symbol_list_" + exg.ToLower() + csvname))
                    {
                        pLogger.WriteLine(Logging.LogType.Error, "No symbol list for " + exg);
                        CurrentExchanges.Remove(exg);
                        continue;
                    }
                    CurrentExchanges[exg].SetSymbolList(exg, a_strExgVer);
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in loading symbol lists: " + ex.ToString());
            }
            finally
            {
                isSymbolProcessingFinished = true;
                manualEvent.Set();
                isClientListProcessingFinished = true;
                manualClientListProcessEvent.Set();
            }
        }
    }
}

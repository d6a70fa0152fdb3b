/*
 * Opens, hides and closes MdiTrading's auxiliary windows from menu clicks, and keeps each menu
 * check in step with whether its window is shown. Most windows live in a single field. The field
 * is filled on first use and reused while the window stays open, and the window is shown or hidden
 * by flipping its menu check. Each window's FormClosing handler clears the field and the check, so
 * the next click builds a new window. The handler then gives focus back to fgcMarketAll on the
 * active workspace's watch form. The market-information pages share one click routine keyed by a
 * name string and one closing handler keyed by the form's Name, so both switches must use the same
 * strings. The workspace handlers add, remove and close tabs, and closing a built-in workspace is
 * routed back through that workspace's own menu handler.
 */
using System;
using System.Text;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Policy;
using System.Resources;
using System.Drawing;
using C1.Win.C1Command;
using Trading;
using Trading.Plugin;

    namespace Trading
    {
        public partial class MdiTrading : Form
        {
            #region Global Forms

            /// <summary> Object for Exchange Index Form </summary>
            public void View_Index(System.Collections.Generic.Dictionary<int, CiRecord> m_arCiRecord)
            {
                // The check is flipped before anything else, and its new value decides below
                // whether the window is shown or hidden. A first call while the item is already
                // checked therefore builds the window but leaves it hidden.
                mnuIndex.Checked = !mnuIndex.Checked;
                // The window is built and subscribed only once. Later calls only toggle its
                // visibility until IndexWindow_FormClosing clears this field.
                if (m_IndexFrm == null)
                {
                    m_IndexFrm = new Index(this,false);
                    if (Arabic)
                    {
                        // Mirroring for Arabic is applied before SetFormDesign and ShowAllColumns,
                        // so those calls work on the right-to-left layout.
                        changeFormLayout(m_IndexFrm, true);
                    }
                    m_IndexFrm.SetFormDesign("IndexFrm");
                    m_IndexFrm.ShowAllColumns(strExg);
                    RecalcLayout(m_IndexFrm);
                    // Without this handler, closing the window would leave a disposed form in
                    // m_IndexFrm and the menu item checked.
                    m_IndexFrm.FormClosing += new FormClosingEventHandler(IndexWindow_FormClosing);
                    // The records passed in are used only here, when the window is created. If the
                    // window already exists, the argument has no effect.
                    m_IndexFrm.InitialSubscribe(m_arCiRecord);


                    m_IndexFrm.CreateLastUpdateLabel();
                    m_IndexFrm.LUTSubscribe();
                }

                if (mnuIndex.Checked)
                {

                    m_IndexFrm.Visible = true;
                    // RemoveEvents runs on every show, not only at creation. It receives the
                    // form-wide strExg field, not anything from the caller.
                    m_IndexFrm.RemoveEvents(strExg);
                    m_IndexFrm.BringToFront();
                }
                else
                    m_IndexFrm.Visible = false;
            }

            /// <summary>
            /// Resets the menu check and drops the reference, so View_Index creates a new Index
            /// window next time.
            /// </summary>
            private void IndexWindow_FormClosing(object sender, FormClosingEventArgs e)
            {
                mnuIndex.Checked = false;
                m_IndexFrm = null;
                // Both tests are needed because there may be no active workspace, or the active
                // workspace may have no watch form.
                if (m_ActiveWorkSpc != null)
                    if (m_ActiveWorkSpc.m_frmWatch != null)
                        m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }

            private void OnMenu_Announcements(object sender, EventArgs e)
            {
                // Menu-driven opens always use AnnouncementExg. Other callers of View_Announcement
                // can pass their own exchange.
                View_Announcement(AnnouncementExg);
            }

            /// <summary>
            /// Chooses between one shared announcements window and a newly docked one, based on the
            /// active workspace's style name. m_ActiveWorkSpc must be non-null, because both tests
            /// dereference it.
            /// </summary>
            public void View_Announcement(string strExg)
            {
                SaveAndRestore3 objSave = new SaveAndRestore3();
                // The style is compared through ToString(), so this text must match the style
                // value's name exactly.
                if ((m_ActiveWorkSpc.m_wrkSpcStyle).ToString() != "STYLE_CASCADE")
                {
                    // The shared window is reused across calls. Even so, layout, mirroring,
                    // subscription and focus run again on every call, including calls where the
                    // window already exists.
                    if (m_AnnouncementFrm == null)
                    {
                        m_AnnouncementFrm = new Trading.Announcements(this);
                        m_AnnouncementFrm.Tag = "Announcement";
                    }
                    // Show global window of announcements when style is not Cascaded 

                    RecalcLayout(m_AnnouncementFrm);
                    if (Arabic)
                    {
                        changeFormLayout(m_AnnouncementFrm, true);
                    }
                    // The window is subscribed to the exchange passed by the caller on every call,
                    // not only when it is created.
                    m_AnnouncementFrm.InitialSubscribe(strExg);
                    m_AnnouncementFrm.BringToFront();
                    m_AnnouncementFrm.Focus();
                }

                if ((m_ActiveWorkSpc.m_wrkSpcStyle).ToString() == "STYLE_CASCADE")
                {
                    // In cascade style, each call creates a new docked window with no reuse and no
                    // null check. m_DockAnnouncementFrm ends up holding only the most recent one.
                    m_DockAnnouncementFrm = new Trading.Announcements(this);

                    // The workspace is attached to the form before the form is added to the
                    // workspace's form list, so the new form already knows its workspace when it
                    // is listed.
                    m_DockAnnouncementFrm.SetWorkSpace(m_ActiveWorkSpc);

                    m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockAnnouncementFrm);
                    RecalcLayout(m_DockAnnouncementFrm);
                    // The docked copy gets a minimize box. The shared window above does not get
                    // one here.
                    m_DockAnnouncementFrm.MinimizeBox = true;
                    m_DockAnnouncementFrm.InitialSubscribe(strExg);
                    m_DockAnnouncementFrm.BringToFront();
                }
            }

            /// <summary>
            /// Only the shared window is unsubscribed and released here. A docked copy is left to
            /// its workspace.
            /// </summary>
            private void AnnouncementsFrm_Closing(object sender, FormClosingEventArgs e)
            {
                mnuAnnouncements.Checked = false;
                if (m_AnnouncementFrm != null)
                {
                    // UnSubscribe runs before the reference is dropped, so the closing window's
                    // subscription ends while it can still be reached.
                    m_AnnouncementFrm.UnSubscribe();
                    m_AnnouncementFrm = null;
                }
                if (m_ActiveWorkSpc != null)
                    if (m_ActiveWorkSpc.m_frmWatch != null)
                        m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }

            /// <summary>
            /// Chooses which ticker receives new symbols, based on the sender.
            /// </summary>
            private void OnAddTickerSymbol_Click(object sender, EventArgs e)
            {
                if (sender is ToolStripMenuItem)
                {
                    ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                    // The Tag picks the ticker. A menu item whose Tag matches neither value does
                    // nothing.
                    if (tsmi.Tag == "TickerPanel")
                    {
                        m_TickerFrm.AddSymbols();
                    }
                    else if (tsmi.Tag == "SpotTicker")
                    {
                        m_SpotTicker.AddSymbols();
                    }
                }
                else
                {
                    // Any sender that is not a ToolStripMenuItem adds symbols to the ticker panel.
                    m_TickerFrm.AddSymbols();
                }
            }
            #endregion Global Forms

            #region ///////// Alert Methods
            /// <summary>
            /// Builds the shared notifier with a fixed size, background image and WaitTime of 4000.
            /// ShowPopUpNotify reuses this instance.
            /// </summary>
            private void CreatePopUpNotify()
            {

                m_Notifier = new NotifyWindow();
                m_Notifier.BringToFront();
                m_Notifier.SetDimensions(220, 140, 200, 5);
                m_Notifier.SetPopupImage(Trading.Properties.Resources.new_bg_201x114px);
                m_Notifier.WaitTime = 4000;
            }

            /// <summary> Notify the client with the pop-up </summary>
            public void ShowPopUpNotify(MsgStruct msgNotifyPopup)
            {
                // A message with a null or empty body or title is dropped before any thread
                // marshaling, so no empty pop-up is ever queued.
                if (msgNotifyPopup.Msg == null || msgNotifyPopup.Msg == "" || msgNotifyPopup.MsgTitle == null || msgNotifyPopup.MsgTitle == "")
                {
                    return;
                }
                // A call from a non-UI thread is re-posted with BeginInvoke and returns at once.
                // The queued call re-enters this method on the UI thread, where InvokeRequired is
                // false and the pop-up is shown.
                if (this.InvokeRequired)
                {
                    PopupDelegate p1 = new PopupDelegate(ShowPopUpNotify);
                    this.BeginInvoke(p1, new object[] { msgNotifyPopup });
                    return;
                }
                // If CreatePopUpNotify has not run, a plain NotifyWindow is created here without
                // its size, image or WaitTime settings.
                if (m_Notifier == null)
                {
                    m_Notifier = new NotifyWindow();
                }
                // The position is recalculated before every notification, so the pop-up follows
                // the current screen position.
                m_Notifier.ChangePosition();

                FormWindowState nwsState = this.WindowState;

                bool m_blnnotify2 = true;

                // A disposed notifier is not replaced here, so the message is not shown while the
                // field holds a disposed window.
                if (!m_Notifier.IsDisposed)
                {
                    m_Notifier.Notify(msgNotifyPopup, m_blnnotify2);
                }
            }
            #endregion ///////////////////////
            #region ////////////Conditional WorkSpaces
            /// <summary>
            /// After the dialog reports success, this builds a splitter workspace that holds only a
            /// Watch form. It then registers and themes the workspace, gives it a tab, makes it
            /// active, loads the chosen symbols into it, adds a menu entry for it and finally
            /// subscribes it.
            /// </summary>
            private void mnuConditionalWorkspaceCreate_Click(object sender, EventArgs e)
            {
                // The existing workspace names and the tab pages are passed to the dialog through
                // SetWspToCoditionalWsp.
                System.Collections.ArrayList m_CustWorkspace = new System.Collections.ArrayList();
                foreach (string strName in m_Workspaces.Keys)
                {
                    m_CustWorkspace.Add(strName);
                }
                AddConditionalWap objAddCondWsp = new AddConditionalWap(this);
                if (Arabic)
                {
                    changeFormLayout(objAddCondWsp, true);
                }
                objAddCondWsp.SetWspToCoditionalWsp(tabWorkspace.TabPages, m_CustWorkspace);
                // ShowDialog blocks until the dialog closes, so bCreated and the dialog's other
                // fields are read only after the user has finished.
                objAddCondWsp.ShowDialog();
                if (objAddCondWsp.bCreated)
                {
                    String strWspNm = objAddCondWsp.m_WorkSpcName;
                    Workspace objWsp = new Workspace(this,strWspNm, WorkSpaceStyle.STYLE_SPLITTER);
                    System.Collections.ArrayList objOrder = new System.Collections.ArrayList();
                    // The order list names only "Watch", so the conditional workspace contains a
                    // single watch form.
                    objOrder.Add("Watch");
                    // The flag is set before CreateForms, so anything CreateForms reads from it
                    // already sees a conditional workspace.
                    objWsp.m_bConditional = true;
                    objWsp.CreateForms(objOrder);
                    m_Workspaces.Add(strWspNm, objWsp);
                    // m_bAppReady stays false while themes are applied and the tab is built. It is
                    // set back to true only after the menu entry exists, just before Subscribe.
                    m_bAppReady = false;
                    if (apyTheme == null)
                        apyTheme = new ApplyThemes(this);
                    apyTheme.ApplyThemesAndSaveThemes();
                    // The reference is cleared after use, so each creation builds a new
                    // ApplyThemes unless one already exists when this runs.
                    apyTheme = null;
                    CreateNewTab(strWspNm);
                    // The new workspace becomes active before GetWatch, so the symbol and toolbar
                    // calls below act on it and not on the previously active workspace.
                    m_ActiveWorkSpc = objWsp;
                    Watch WatchCnd = m_ActiveWorkSpc.GetWatch();
                    // The symbol records chosen in the dialog become the watch form's saved
                    // symbols.
                    WatchCnd.SetSaveSymbolsRec(objAddCondWsp.m_CWspCiRecordList);
                    WatchCnd.ToolBarConditional(objAddCondWsp.ToolLbl);
                    m_ActiveWorkSpc.Show(m_ActiveWorkSpc);

                    // These separators and the parent menu are made visible on every creation.
                    // Repeating this has no further effect once they are shown.
                    sepConditionalWsp.Visible = true;
                    sepCustomWksp.Visible = true;
                    mnuConditionalWorkspace.Visible = true;
                    // The item's Name and Text are the workspace name. Menu_Click uses tsmi.Name
                    // as the tab name, and MenuUncheck finds items by Name, so the two must stay
                    // equal.
                    ToolStripMenuItem mnuConditionalWsp = new ToolStripMenuItem();
                    mnuConditionalWsp.Name=(strWspNm);
                    mnuConditionalWsp.Text=(strWspNm);
                    mnuConditionalWsp.Checked = true;
                    mnuConditionalWorkspace.DropDown.Items.Add(mnuConditionalWsp);
                    mnuConditionalWsp.Click += new EventHandler(Menu_Click);
                    m_bAppReady = true;
                    // Subscription runs last, after the workspace is shown and its menu entry
                    // exists.
                    m_ActiveWorkSpc.Subscribe();
                }
            }
            #endregion ////////////////////
            #region /////////////////////////Show Alerts

            private void On_ShowAllAlerts(object sender, EventArgs e)
            {
                // An empty workspace name is passed to SetWspToShowAllAlerts.
                ViewAllAlerts("");
            }
            /// <summary>
            /// Uses the same toggle pattern as the other global windows. The alerts window is
            /// created once and reused until it is closed.
            /// </summary>
            public void ViewAllAlerts(string strWspName)
            {
                SaveAndRestore3 objSave = new SaveAndRestore3();
                System.Collections.ArrayList m_WspName = new System.Collections.ArrayList();
                foreach (string strName in m_Workspaces.Keys)
                {
                    m_WspName.Add(strName);
                }
                if (AllAlertsInWsp == null)
                {
                    AllAlertsInWsp = new ShowAllAlerts(this);
                    if (Arabic)
                    {
                        changeFormLayout(AllAlertsInWsp, true);
                    }
                    AllAlertsInWsp.FormClosing += new FormClosingEventHandler(AllAlertsInWsp_FormClosing);
                }
                // The workspace list is pushed to the window on every call, including a call that
                // is about to hide it.
                AllAlertsInWsp.SetWspToShowAllAlerts(tabWorkspace.TabPages, m_WspName, strWspName);
                // Flipping the check decides visibility. Layout is recalculated only when the
                // window is about to be shown.
                mnuAllAlerts.Checked = !mnuAllAlerts.Checked;
                if (mnuAllAlerts.Checked)
                {
                    RecalcLayout(AllAlertsInWsp);
                }
                AllAlertsInWsp.Visible = mnuAllAlerts.Checked;


                if (AllAlertsInWsp.Visible)
                {


                    AllAlertsInWsp.BringToFront();

                }
            }
            /// <summary>
            /// Clears the check and the field, so the next ViewAllAlerts call builds a new
            /// ShowAllAlerts window.
            /// </summary>
            private void AllAlertsInWsp_FormClosing(object sender, FormClosingEventArgs e)
            {
                mnuAllAlerts.Checked = false;
                AllAlertsInWsp = null;
                if (m_ActiveWorkSpc != null)
                    if (m_ActiveWorkSpc.m_frmWatch != null)
                        m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();

            }
            #endregion /////////////////////////
            /// <summary>
            /// METHOD FOR EXCHANGE & SEGMENT SETTINGS
            /// To set default market
            /// </summary>
            public static void SetDefaultExchange()
            {
                    // Takes the first key enumerated and stops, so the result depends on the
                    // collection's enumeration order. With no exchanges, DefaultExchange keeps its
                    // previous value.
                    foreach (string strExchange in CurrentExchanges.Keys)
                    {
                        DefaultExchange = strExchange;
                        break;
                    }
            }
            private void OnSettings_MenuClick(object sender, EventArgs e)
            {
                
                // A Surveillance node is added only when the plugin and its Instance both exist
                // and the role ID is below 50. In every other case the dialog is resized to 575 by
                // 470 and its buttons are moved.
                GeneralSettings generalSettings = new GeneralSettings(this);
                try
                {
                    // Check whether the user is eligible to avail the Surveillance settings
                    if (Trading.Plugin.Global.newPlugin != null)
                    {
                        if (Trading.Plugin.Global.newPlugin.Instance != null)
                        {
                            // Role 49 gets the plugin settings and role 50 does not. If
                            // Convert.ToInt32 throws, the catch below logs the failure and the
                            // dialog still opens.
                            if (Convert.ToInt32(UserDetails.SetGetRoleID) < 50)
                            {
                                TreeNode nwTn = new TreeNode();
                                nwTn.Name = "PluginName";
                                nwTn.Text = "Surveillance";

                                generalSettings.treeGeneralSettings.Nodes.Add(nwTn);
                                // The map is cleared first, so an earlier opening of the dialog
                                // leaves no entries behind before the plugin's forms are added
                                // again.
                                m_settingForm.Clear();
                                foreach (var kp in Trading.Plugin.Global.newPlugin.Instance.SettingsForms)
                                {
                                    // Each key is trimmed for both the map key and the child node
                                    // text. This keeps a node's text equal to the key it stands
                                    // for.
                                    m_settingForm.Add(kp.Key.Trim(), kp.Value);
                                    generalSettings.treeGeneralSettings.Nodes["PluginName"].Nodes.Add(kp.Key.Trim());
                                }
                                generalSettings.chkAllowSurveillaneMsg.Enabled = true;
                            }
                            else
                            {
                                // The user is not eligible for surveillance, so the dialog is
                                // shrunk and the surveillance message option is cleared and
                                // disabled.
                                generalSettings.Width = 575;
                                generalSettings.Height = 470;
                                generalSettings.tctrlGeneralSettings.Height = 408;
                                generalSettings.btnSave.Location = new System.Drawing.Point(400, 400);
                                generalSettings.btnCancel.Location = new System.Drawing.Point(480, 400);
                                generalSettings.chkAllowSurveillaneMsg.Checked = false;
                                generalSettings.chkAllowSurveillaneMsg.Enabled = false;
                            }// This "else" is for users who don't belong to the Surveillance Group.
                        }
                        else
                        {
                            // The plugin exists but has no Instance. The dialog gets the same
                            // resize, and the surveillance option is cleared and disabled.
                            generalSettings.Width = 575;
                            generalSettings.Height = 470;
                            generalSettings.tctrlGeneralSettings.Height = 408;
                            generalSettings.btnSave.Location = new System.Drawing.Point(400, 400);
                            generalSettings.btnCancel.Location = new System.Drawing.Point(480, 400);
                            generalSettings.chkAllowSurveillaneMsg.Checked = false;
                            generalSettings.chkAllowSurveillaneMsg.Enabled = false;
                        }
                    }
                    else
                    {
                        // There is no plugin. The dialog is resized, but the surveillance checkbox
                        // is left in its designer state.
                        generalSettings.Width = 575;
                        generalSettings.Height = 470;
                        generalSettings.tctrlGeneralSettings.Height = 408;
                        generalSettings.btnSave.Location = new System.Drawing.Point(400, 400);
                        generalSettings.btnCancel.Location = new System.Drawing.Point(480, 400);
                    }
                }
                catch (Exception ex)
                {
                    // If an exception is thrown partway, the dialog is still shown with whatever
                    // nodes and sizes were set before the failure.
                    pLogger.WriteLine(Logging.LogType.Error, "Failed to load Surveillance menu" + ex.StackTrace);
                }
                if (Arabic)
                {
                    changeFormLayout(generalSettings, true);
                }
              
                // The settings dialog is modal and blocks the main form until it closes.
                generalSettings.ShowDialog();
            }
            private void mnuAbout_Click(object sender, EventArgs e)
            {
                AboutBoxForm aboutbox = new AboutBoxForm();
                if (Arabic)
                {
                    changeFormLayout(aboutbox, true);
                }
                aboutbox.aboutboxdetails();
                // The box's current title is used as a resource key, and the localized string
                // replaces it.
                aboutbox.Text = resources.GetString(aboutbox.Text);
                aboutbox.ShowDialog();
            }
            private void OnMktStatus_Click(object sender, EventArgs e)
            {
                // The check is flipped first, and MarketStatusAll uses it to decide between
                // showing and hiding. The exchange passed is always DefaultExchange.
                mnuMktStatus.Checked = !mnuMktStatus.Checked;
                MarketStatusAll(DefaultExchange); 
            }
            /// <summary>
            /// The window is created, mirrored, hooked and laid out only once. Visibility follows
            /// mnuMktStatus.Checked on each call.
            /// </summary>
            private void MarketStatusAll(string strExg)
            {
                SaveAndRestore3 objSave = new SaveAndRestore3();
                if (AllExgTypeStatus == null)
                {
                    AllExgTypeStatus = new ExgStatusAll();
                    if (Arabic)
                    {
                        changeFormLayout(AllExgTypeStatus, true);
                    }
                    AllExgTypeStatus.FormClosing += new FormClosingEventHandler(AllExgTypeStatus_FormClosing);
                    RecalcLayout(AllExgTypeStatus);
                }
                if (mnuMktStatus.Checked)
                {
                    // The subscription runs again on every show and uses the form's a_strExgVer
                    // together with the given exchange.
                    AllExgTypeStatus.InitialSubscribe(strExg, this.a_strExgVer);
                    AllExgTypeStatus.Visible = true;
                    
                    AllExgTypeStatus.BringToFront();
                    AllExgTypeStatus.Show();
                }
                else
                {
                    AllExgTypeStatus.Visible = false;
                }
            }
            /// <summary>
            /// Clears the check and the field, so the next MarketStatusAll call creates a new
            /// ExgStatusAll.
            /// </summary>
            private void AllExgTypeStatus_FormClosing(object sender, FormClosingEventArgs e)
            {
                mnuMktStatus.Checked = false;
                AllExgTypeStatus = null;
                if (m_ActiveWorkSpc != null)
                    if (m_ActiveWorkSpc.m_frmWatch != null)
                        m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            #region    //////////////////Web Service Forms
            /// <summary>
            /// Each market-information page is created on first use and kept until closed. If
            /// LoadInitialData reports failure, the reference is dropped and the method returns
            /// before the menu check changes, so the next click tries a fresh form. A form being
            /// hidden is hidden even when its load fails.
            /// </summary>
            private void OnWebServiceForm_Click(string webFrmName, ToolStripMenuItem mnuItem)
            {
                SaveAndRestore3 objSave = new SaveAndRestore3();
                Form webFrm = null;
                // A name that matches no case leaves webFrm null, and it is dereferenced after the
                // switch. Every caller must therefore pass one of these case strings.
                switch (webFrmName)
                {
                    // Resistance has no LoadInitialData step, so its page is always shown or
                    // hidden on click.
                    case "Resistance":
                        if (m_RestanceFrm == null)
                        {
                            m_RestanceFrm = new Resistance();
                        }
                        webFrm = m_RestanceFrm;
                        break;

                    case "BulkDealForm":
                        if (m_BulkFrm == null)
                            m_BulkFrm = new BulkDealForm();
                        // LoadInitialData runs on every click, including the click that hides the
                        // page. Here a failed load while the item is checked is ignored, and the
                        // page is still hidden.
                        if (!m_BulkFrm.LoadInitialData() && !mnuItem.Checked)
                        {
                            m_BulkFrm = null;
                            return;
                        }
                        webFrm = m_BulkFrm;
                        break;
                    case "BlockDealForm":
                        if (m_BlockFrm == null)
                            m_BlockFrm = new BlockDealForm();
                        if (!m_BlockFrm.LoadInitialData() && !mnuItem.Checked)
                        {
                            m_BlockFrm = null;
                            return;
                        }
                        webFrm = m_BlockFrm;
                        break;
                    case "IndexMovementForm":
                        if (m_IdxMovFrm == null)
                            m_IdxMovFrm = new IndexMovementForm();
                        // In this case a failed load returns even when the item is checked. The
                        // page then stays visible and checked, while the field is set to null.
                        if (!m_IdxMovFrm.LoadInitialData())
                        {
                            m_IdxMovFrm = null;
                            return;
                        }
                        webFrm = m_IdxMovFrm;
                        break;
                    case "CorporateActionForm":
                        if (m_CorpActionFrm == null)
                            m_CorpActionFrm = new CorporateActionForm();
                        if (!m_CorpActionFrm.LoadInitialData())
                        {
                            m_CorpActionFrm = null;
                            return;
                        }
                        webFrm = m_CorpActionFrm;
                        break;
                    case "CorporateAnnouncementForm":
                        if (m_CorpAnnsFrm == null)
                            m_CorpAnnsFrm = new CorporateAnnouncementForm();
                        // The columns are set before each load, so they are in place whatever the
                        // load result.
                        m_CorpAnnsFrm.ColumnShow();
                        if (!m_CorpAnnsFrm.LoadInitialData() && !mnuItem.Checked)
                        {
                            m_CorpAnnsFrm = null;
                            return;
                        }
                        webFrm = m_CorpAnnsFrm;
                        break;
                    case "CategoryTurnOverForm":
                        if (m_CatTurnOverFrm == null)
                            m_CatTurnOverFrm = new CategoryTurnOverForm();
                        if (!m_CatTurnOverFrm.LoadInitialData())
                        {
                            m_CatTurnOverFrm = null;
                            return;
                        }
                        webFrm = m_CatTurnOverFrm;
                        break;
                    case "BoardMeetingForm":
                        if (m_BoardMeetFrm == null)
                            m_BoardMeetFrm = new BoardMeetingForm();
                        if (!m_BoardMeetFrm.LoadInitialData() && !mnuItem.Checked)
                        {
                            m_BoardMeetFrm = null;
                            return;
                        }
                        webFrm = m_BoardMeetFrm;
                        break;
                    case "TopNSecurityForm":
                        if (m_TopNSecsFrm == null)
                            m_TopNSecsFrm = new TopNSecurityForm();
                        if (!m_TopNSecsFrm.LoadInitialData())
                        {
                            m_TopNSecsFrm = null;
                            return;
                        }
                        webFrm = m_TopNSecsFrm;
                        break;
                    case "WorldIndexForm":
                        if (m_WrldIdxFrm == null)
                            m_WrldIdxFrm = new WorldIndexForm();
                        if (!m_WrldIdxFrm.LoadInitialData() && !mnuItem.Checked)
                        {
                            m_WrldIdxFrm = null;
                            return;
                        }
                        webFrm = m_WrldIdxFrm;
                        break;
                    case "MarketCapitalizationForm":
                        if (m_MktCapitalFrm == null)
                            m_MktCapitalFrm = new MarketCapitalizationForm();
                        if (!m_MktCapitalFrm.LoadInitialData())
                        {
                            m_MktCapitalFrm = null;
                            return;
                        }
                        webFrm = m_MktCapitalFrm;
                        break;
                    case "NRIBannedForm":
                        if (m_NRIBannedFrm == null)
                            m_NRIBannedFrm = new NRIBannedForm();
                        if (!m_NRIBannedFrm.LoadInitialData() && !mnuItem.Checked)
                        {
                            m_NRIBannedFrm = null;
                            return;
                        }
                        webFrm = m_NRIBannedFrm;
                        break;
                }
                // These steps run only on a click that shows the page. A reused form gets another
                // FormClosing subscription on each show, and running the handler more than once
                // leaves the same null field and unchecked item.
                if (!mnuItem.Checked)
                {
                    if (Arabic)
                    {
                        // Mirroring is skipped when the form is already right-to-left. This keeps
                        // a reused form from being mirrored a second time.
                        if (!webFrm.RightToLeftLayout) changeFormLayout(webFrm, true);
                    }
                    webFrm.FormClosing += new FormClosingEventHandler(OnWebServiceForm_Closing);
                    RecalcLayout(webFrm);
                }
                // Example: for an unchecked item that loads, the check becomes true, the form
                // becomes visible and it is brought to the front. The next click flips both back.
                mnuItem.Checked = !mnuItem.Checked;
                webFrm.Visible = mnuItem.Checked;
                if (webFrm.Visible)
                {
                    webFrm.BringToFront();
                }
            }

            /// <summary>
            /// Maps the closing form back to its field and menu item through the form's Name, so
            /// the click routine builds a new page next time.
            /// </summary>
            private void OnWebServiceForm_Closing(object sender, FormClosingEventArgs e)
            {
                Form webFrm = (Form)sender;
                // The form's Name must equal one of these case strings. A page whose Name matches
                // no case keeps its field and its menu check after closing.
                switch (webFrm.Name)
                {
                    case "Resistance":
                        m_RestanceFrm = null;
                        mnuResistance.Checked = false;
                        break;
                    case "BulkDealForm":
                        m_BulkFrm = null;
                        mnuBulkDeal.Checked = false;
                        break;
                    case "BlockDealForm":
                        m_BlockFrm = null;
                        mnuBlockDeal.Checked = false;
                        break;
                    case "IndexMovementForm":
                        m_IdxMovFrm = null;
                        mnuIndexMovement.Checked = false;
                        break;
                    case "CorporateActionForm":
                        m_CorpActionFrm = null;
                        mnuCorporateAction.Checked = false;
                        break;
                    case "CorporateAnnouncementForm":
                        m_CorpAnnsFrm = null;
                        mnuCorporateAnnouncements.Checked = false;
                        break;
                    case "CategoryTurnOverForm":
                        m_CatTurnOverFrm = null;
                        mnuCategoryWiseTurnOver.Checked = false;
                        break;
                    case "BoardMeetingForm":
                        m_BoardMeetFrm = null;
                        mnuBoardMeetings.Checked = false;
                        break;
                    case "TopNSecurityForm":
                        m_TopNSecsFrm = null;
                        mnuTopNScrip.Checked = false;
                        break;
                    case "WorldIndexForm":
                        m_WrldIdxFrm = null;
                        mnuWorldIndex.Checked = false;
                        break;
                    case "MarketCapitalizationForm":
                        m_MktCapitalFrm = null;
                        mnuMKTCapitalization.Checked = false;
                        break;
                    case "NRIBannedForm":
                        m_NRIBannedFrm = null;
                        mnuNRIBanned.Checked = false;
                        break;
                }
                if (m_ActiveWorkSpc != null)
                    if (m_ActiveWorkSpc.m_frmWatch != null)
                        m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }

            private void mnuResistance_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("Resistance", mnuResistance);
            }

            private void mnuBulkDeal_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("BulkDealForm", mnuBulkDeal);
            }

            private void mnuBlockDeal_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("BlockDealForm", mnuBlockDeal);
            }

            /// <summary>
            /// The item name and the form name differ here. The gainers-and-losers item opens
            /// IndexMovementForm, and its check is held by mnuIndexMovement.
            /// </summary>
            private void mnuIndexGainersNLosers_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("IndexMovementForm", mnuIndexMovement);
            }

            private void mnuCorporateAction_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("CorporateActionForm", mnuCorporateAction);
            }

            private void mnuCorporateAnnouncements_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("CorporateAnnouncementForm", mnuCorporateAnnouncements);
            }

            private void mnuBoardMeetings_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("BoardMeetingForm", mnuBoardMeetings);
            }

            private void mnuCategoryWiseTurnOver_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("CategoryTurnOverForm", mnuCategoryWiseTurnOver);
            }

            private void mnuTopNScrip_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("TopNSecurityForm", mnuTopNScrip);
            }

            /// <summary>
            /// World Indices is opened as a workspace tab hosting a web page, not through
            /// OnWebServiceForm_Click. The menu check records whether that tab is open.
            /// </summary>
            private void mnuWorldIndex_Click(object sender, EventArgs e)
            {
                string strTabName = "World Indices";
                bool bcheck = true;
                // The workspace is created once with an empty form order and registered under the
                // tab name. Later calls reuse it.
                if (!m_Workspaces.ContainsKey(strTabName))
                {
                    System.Collections.ArrayList m_WachOrderArray = new System.Collections.ArrayList();
                    Workspace wkspTemp = new Workspace(this,strTabName, WorkSpaceStyle.STYLE_SPLITTER);
                    wkspTemp.CreateForms(m_WachOrderArray);
                    m_Workspaces.Add(strTabName, wkspTemp);
                }
                bool found = false;
                // Tabs are matched by name prefix, so any tab whose name starts with "World
                // Indices" counts. The first match is selected.
                foreach (C1DockingTabPage mTab in tabWorkspace.TabPages)
                {
                    if (mTab.Name.StartsWith(strTabName))
                    {
                        found = true;
                        tabWorkspace.SelectedTab = mTab;
                        break;
                    }
                }
                if (!found)
                {
                    CreateNewTab(strTabName);
                }
                if (!mnuWorldIndex.Checked)
                {
                    // The active workspace's first form must be a CustomerCareWsp, or this cast
                    // throws InvalidCastException.
                    CustomerCareWsp objWebForm = (CustomerCareWsp)m_ActiveWorkSpc.m_wrkSpcForms[0];
                    // When the dictionary has no WorldIndex entry, an empty URL is set and
                    // navigation still runs.
                    if (URL_Dict.ContainsKey("WorldIndex"))
                    {
                        objWebForm.SetUrl(URL_Dict["WorldIndex"]);
                    }
                    else
                    {
                        objWebForm.SetUrl("");
                    }
                    objWebForm.NavigateToPage();
                }
                else
                {
                    // The check is cleared only when the tab is actually removed. If removal
                    // fails, bcheck stays true and the item remains checked.
                    if (RemoveExistingTab(strTabName))
                    {
                        bcheck = false;
                    }
                }
                mnuWorldIndex.Checked = bcheck;
            }

            private void mnuMKTCapitalization_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("MarketCapitalizationForm", mnuMKTCapitalization);
            }

            private void mnuNRIBanned_Click(object sender, EventArgs e)
            {
                OnWebServiceForm_Click("NRIBannedForm", mnuNRIBanned);
            }
            #endregion //Web Service 

            #region /////WhatsNew
            /// <summary>
            /// The startup screen is created and centred only when no instance exists. After that,
            /// each click only flips the check and sets visibility to match.
            /// </summary>
            private void mnuWhatisNew_Click(object sender, EventArgs e)
            {
                mnuWhatisNew.Checked = !mnuWhatisNew.Checked;
                if (m_StartupFrm == null)
                {
                    m_StartupFrm = new StartupScreen(this);
                    if (Arabic)
                    {
                        changeFormLayout(m_StartupFrm, true);
                    }
                    m_StartupFrm.BringToFront();
                    // Centres the form on the main window. Example: a main width of 1024 and a
                    // form width of 400 give (1024 - 400) / 2 - 1 = 311.
                    int width = (this.Width - m_StartupFrm.Width) / 2 - 1; // Horizontal alignment
                    int height = (this.Height - m_StartupFrm.Height) / 2 - 1;
                    m_StartupFrm.Location = new System.Drawing.Point(width, height);
                    m_StartupFrm.FormClosing += new FormClosingEventHandler(WhatIsNewForm_Closing);
                    // The startup screen is shown as an owned window of the main form.
                    m_StartupFrm.Show(this);
                }
                m_StartupFrm.Visible = mnuWhatisNew.Checked;
            }

            /// <summary>
            /// Flips the check instead of setting it to false, so the result depends on the check's
            /// state at the moment of closing.
            /// </summary>
            private void WhatIsNewForm_Closing(object sender, FormClosingEventArgs e)
            {
                m_StartupFrm = null;
                mnuWhatisNew.Checked = !mnuWhatisNew.Checked;
                if (m_ActiveWorkSpc != null)
                    if (m_ActiveWorkSpc.m_frmWatch != null)
                        m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            #endregion /////

            #region ///////////// Workspace
            private void mnuSaveWorkspace_Click(object sender, EventArgs e)
            {
                SaveWorkSpaces(true,true);
            }

            /// <summary>
            /// METHOD FOR CLOSE ACTIVE WORKSPACE
            /// </summary>
            /// <param name="sender"></param>
            /// <param name="e"></param>
            private void OnCloseWsp_Click(object sender, EventArgs e)
            {

                // The last remaining tab cannot be closed. The user gets a warning, and nothing is
                // unsubscribed.
                if (tabWorkspace.TabCount == 1)
                {
                    MessageBox.Show(resources.GetString("message195"), resources.GetString("message196"), MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, msgOptions);
                    return; // If there is 1 tabPage display messagebox and return;
                }
                // Updates stop before the workspace is routed to its closing handler below.
                m_ActiveWorkSpc.UnSubscribe(); //Unsubscribe all events and updates

                string strName;
                // A built-in workspace is closed by calling its own menu handler, which removes
                // the tab and clears the check, as mnuWorldIndex_Click does for World Indices.
                // Each name must match GetName() exactly.
                switch (m_ActiveWorkSpc.GetName())
                {
                    case "Classic":
                        mnuClassic_Click(sender, e);
                        break;
                    case "Professional":
                        mnuProfessional_Click(sender, e);
                        break;
                    case "MiniWatch":
                        mnuMiniWatch_Click(sender, e);
                        break;
                    case "Sector":
                        mnuSectorWiseWorkspace_Click(sender, e);
                        break;
                    case "ActionWatch":
                        mnuActionWatch_Click(sender, e);
                        break;
                    case "MultiView":
                        mnuMultiView_Click(sender, e);
                        break;
                    //Detail view workspaces
                    case "Market Map":
                        mnuMarketMap_Click(sender, e);
                        break;
                    case "MyPortfolio":
                        mnuMyPortfolio_Click(sender, e);
                        break;
                    case "TopRankings":
                        // Top-ranking workspaces are routed by exchange and, for the FO exchanges,
                        // by instrument type. A combination with no matching case is only
                        // unsubscribed, and its tab remains.
                        switch (m_ActiveWorkSpc.m_TopRankExchange)
                        {
                            case "NSE":
                                mnuNSERank_Click(sender, e);
                                break;
                            case "BSE":
                                mnuBSERank_Click(sender, e);
                                break;
                            case "BSEFO":
                                mnuBSEFAORank_Click(sender, e);
                                break;
                            case "NSEFO":
                                switch (m_ActiveWorkSpc.m_TopRankInstType)
                                {
                                    case "FUTSTK":
                                        mnuNSEFAORankFUTSTK_Click(sender, e);
                                        break;
                                    case "OPTIDX":
                                        mnuNSEFAORankOPTIDX_Click(sender, e);
                                        break;
                                    case "OPTSTK":
                                        mnuNSEFAORankOPTSTK_Click(sender, e);
                                        break;
                                }
                                break;
                            case "MSM":
                                mnuMSMRank_Click(sender, e);
                                break;
                            case "MCX":
                                mnuMCXRank_Click(sender, e);
                                break;
                            case "MCXSX":
                                mnuMCXSXRank_Click(sender, e);
                                break;
                            case "MCXSXCM":
                                mnuMCXSXCMRank_Click(sender, e);
                                break;
                            case "MCXSXFO":
                                switch (m_ActiveWorkSpc.m_TopRankInstType)
                                {
                                    case "FUTSTK":
                                        mnuMCXSXFORankFUTSTK_Click(sender, e);
                                        break;
                                    case "OPTIDX":
                                        mnuMCXSXFORankOPTIDX_Click(sender, e);
                                        break;
                                    case "OPTSTK":
                                        mnuMCXSXFORankOPTSK_Click(sender, e);
                                        break;
                                }
                                break;
                        }
                        break;
                    //Chart View Workspaces
                    case "Symbol View":
                        mnuSymbolDetails_Click(sender, e);
                        break;
                    case "Chart":
                        mnuCharts_Click_1(sender, e);
                        break;
                    case "Graph":
                        mnuAdvancedGraphMain_Click(sender, e);
                        break;
                    //Market Activities view
                    case "MarketRoundup":
                        mnuMarketRoundUp_Click(sender, e);
                        break;
                    case "Customer Care":
                        mnuCustomerCare_Click(sender, e);
                        break;
                    case "Fund Transfer":
                        mnuOnlineFundTransfer_Click(sender, e);
                        break;
                    case "IPO Request":
                        mnuOnlineIPO_Click(sender, e);
                        break;
                    case "Start Page":
                        OnStartPage_Click(sender, e);
                        break;
                    case "Batch Order":
                        OnBatchOrder_Click(sender, e);
                        break;
                    case "Technical Analysis":
                        mnuTechnicalAnalysis_Click(sender, e);
                        break;
                    case "Googly":
                        mnuGoogly_Click(sender, e);
                        break;
                    case "World Indices":
                        mnuWorldIndex_Click(sender, e);
                        break;
                    case "Fund Withdrawal":
                        mnuOnlineFundwithdrawal_Click(sender, e);
                        break;
                    default:
                        // Custom and conditional workspaces are removed by the selected tab's
                        // name. Their menu check is flipped only when the removal succeeds.
                        strName = tabWorkspace.SelectedTab.Name.ToString();
                        if (RemoveExistingTab(strName))
                        {
                            MenuUncheck(strName);
                        }
                        break;
                }
            }
            /// <summary>
            /// Method to act on the workspace menu items
            /// </summary>
            public void Menu_Click(object sender, EventArgs e)
            {
                // Marks the workspace set as changed on every click, whether the click opens or
                // closes a tab.
                changed = true;
                ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
                // An unchecked item is checked and gets a new tab named after it. For a checked
                // item, the check is cleared only if the tab is actually removed.
                if (tsmi.Checked == false)
                {
                    tsmi.Checked = !tsmi.Checked;
                    CreateNewTab(tsmi.Name);
                }
                else
                {
                    if(RemoveExistingTab(tsmi.Name))
                    {
                        tsmi.Checked = !tsmi.Checked;
                    }
                }
            }

            /// <summary>
            /// Function to uncheck in be workspace menu items
            /// </summary>
            private void MenuUncheck(string  strTabName)
            {
                // Searches the custom, conditional, index and research menus in that order and
                // stops at the first item whose Name matches. It flips the check instead of
                // clearing it, and does nothing if no item matches. Each drop-down must hold only
                // ToolStripMenuItem entries for the foreach cast to succeed.
                foreach (ToolStripMenuItem tsm in mnuCustomWorkspace.DropDown.Items)
                {
                    if (tsm.Name.ToString().Equals(strTabName))
                    {
                        tsm.Checked = !tsm.Checked;
                        return;
                    }
                }
                foreach (ToolStripMenuItem tsm in mnuConditionalWorkspace.DropDown.Items)
                {
                    if (tsm.Name.ToString().Equals(strTabName))
                    {
                        tsm.Checked = !tsm.Checked;
                        return;
                    }
                }
                foreach (ToolStripMenuItem tsm in mnuIndexWorkspace.DropDown.Items)
                {
                    if (tsm.Name.ToString().Equals(strTabName))
                    {
                        tsm.Checked = !tsm.Checked;
                        return;
                    }
                }
                foreach (ToolStripMenuItem tsm in mnuResearchWorkspace.DropDown.Items)
                {
                    if (tsm.Name.ToString().Equals(strTabName))
                    {
                        tsm.Checked = !tsm.Checked;
                        return;
                    }
                }
            }

            /// <summary>
            /// Method to delete
            /// </summary>
            private void mnuDelete_Click(object sender, EventArgs e)
            {
                // The selected workspace is deleted first, and only then is AppClose set to true.
                DelectedSelectedWorkspace();
                AppClose = true;
            }
            #endregion ////// Workspaces
    }
    }

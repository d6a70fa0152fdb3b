/*
 * Menu and event handlers of the main trading window, which open and close its tool windows,
 * research workspaces and chat, plus loaders that fetch settings, products, exchange timings and
 * research messages from the order server. Several tool windows share one pattern: a field holds
 * the single instance, and a menu click creates the window when the field is null and toggles its
 * menu check. The window's FormClosing handler then clears the field and the check, so the next
 * click builds a fresh window. Each server loader sends a general-report request carrying
 * OmsSesssionKey through ltOMSService and reads the rows of the "Result" table into shared
 * dictionaries or the message store.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Resources;
using System.Linq;
using System.Security.Cryptography;
using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
using GTLChat;
using Logging;
using flipBoost;
using flipBoost.Cache;

using TickCharts;
using OMSMessagingAPI;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Services;
using FlipGraph;

namespace Trading
{
    public partial class MdiTrading : Form
    {
        #region " Workspace  Events "
         
        /// <summary>
        /// Rebuilds the docking-window submenu from scratch each time the workspace tab menu opens,
        /// so items and their Click handlers never pile up. Only a cascade-style workspace gets
        /// items; for any other style the submenu is left empty.
        /// </summary>
        private void contexmnutabWorkspace_Opened(object sender, EventArgs e)
        {
            mnuDocableWindows.DropDown.Items.Clear();
            switch (m_ActiveWorkSpc.m_wrkSpcStyle.ToString())
            {
                case "STYLE_CASCADE":
                    {
                        // One item per form in the active workspace, named after the form so
                        // DocableMenuItem_Click can find the form again. Each item's check mirrors
                        // that form's shown flag.
                        foreach (Form frm in m_ActiveWorkSpc.m_wrkSpcForms)
                        {
                            ToolStripMenuItem mnuItm = new ToolStripMenuItem();
                            mnuItm.Name = frm.Name;
                            mnuItm.Text = frm.Text;
                            // The Watch is listed but always unchecked and disabled, so it can't
                            // be toggled from this menu.
                            if (frm is Watch)
                            {
                                Watch wc = (Watch)frm;
                                mnuItm.Checked = false;
                                mnuItm.Enabled = false;
                            }
                            else if (frm is FAOMBPForm)
                            {
                                FAOMBPForm fao = (FAOMBPForm)frm;
                                mnuItm.Checked = fao.b_FormShow;
                            }
                            else if (frm is OrderStatus)
                            {
                                OrderStatus os = (OrderStatus)frm;
                                mnuItm.Checked = os.b_FormShow;
                            }
                            else if (frm is IntradayPosition)
                            {
                                IntradayPosition ip = (IntradayPosition)frm;
                                mnuItm.Checked = ip.b_FormShow;
                            }
                            else if (frm is Trade_Summary)
                            {
                                Trade_Summary ts = (Trade_Summary)frm;
                                mnuItm.Checked = ts.b_FormShow;
                            }
                            else if (frm is Index)
                            {
                                Index ind = (Index)frm;
                                mnuItm.Checked = ind.b_FormShow;
                            }
                            else if (frm is Chart)
                            {
                                Chart cht = (Chart)frm;
                                if (frm.Text == "Index Chart")
                                {
                                    mnuItm.Checked = cht.b_FormIndexShow;
                                }
                                else
                                {
                                    mnuItm.Checked = cht.b_FormSymbolShow;
                                } 
                            
                            }
                            // A form of any type not tested above still gets an item, left
                            // unchecked and enabled.
                            mnuDocableWindows.DropDown.Items.Add(mnuItm);
                            mnuItm.Click += new System.EventHandler(DocableMenuItem_Click);

                        }
                        break;
                    }
            }

        }
        
        /// <summary>
        /// Shows the comments dialog for a record, then refreshes the corporate icon on the record's
        /// row in every Watch of every workspace, not just the active one.
        /// </summary>
        public void setUserComments(CiRecord m_Rec)
        {
            try
            {
                string strTabName = "";
                int left, top;
                // The dialog is built and positioned only when no instance exists. Its FormClosing
                // handler nulls the field, so in practice each call builds and centres a new one:
                // a 1200-wide window and a 400-wide dialog give left = (1200 - 400) / 2 - 1 = 399.
                if (m_frmComments == null)
                {
                    m_frmComments = new frmComments();
                    left = (this.Width - m_frmComments.Width)/2 - 1;
                    top = this.ClientSize.Height - m_frmComments.Height - this.ClientAreaHeight() + 80;
                    m_frmComments.Location = new Point(left, top);
                    m_frmComments.FormClosing += new FormClosingEventHandler(m_frmComments_FormClosing);
                }
                strTabName = m_ActiveWorkSpc.m_wrkSpcName;
                m_frmComments.SetInitialData(m_Rec, strTabName);
                m_frmComments.BringToFront();
                // ShowDialog blocks until the user closes the dialog, so the icon refresh below
                // runs only after the comments have been edited.
                m_frmComments.ShowDialog();

                foreach (Workspace wp in m_Workspaces.Values)
                {
                    foreach (Form frm in wp.m_wrkSpcForms)
                    {
                        if (frm is Watch)
                        {
                            Watch wch = (Watch)frm;
                            // The icon goes on the row showing this record's contract (its RIC), if
                            // the watch has one; row 0 is the grid header.
                            int nRow = wch.fgcMarketAll.FindRow(m_Rec.p_RIC, 1, wch.fgcMarketAll.ColumnCollection.IndexOf("RIC"));
                            // FindRow gives -1 when the RIC is absent, and the search starts at
                            // row 1, so only a real data row (above zero) is updated.
                            if (nRow > 0)
                                wch.fgcMarketAll.SetCellImage(nRow, wch.fgcMarketAll.ColumnCollection.IndexOf("corporate"), wch.setCorpIcon(m_Rec));
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any failure, in the dialog or in a watch grid, is logged here, and the rest of
                // the refresh is skipped.
                pLogger.WriteLine(LogType.Error, "Error in SetUserComments : " + ex.ToString());
            }
        }

        private void m_frmComments_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the field is what makes the next setUserComments call create and position a
            // new dialog.
            m_frmComments = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }

        /// <summary>
        /// Opens the panic square-off window, creating it and loading its exchanges only once per
        /// instance. It does nothing while a Start Page tab is active.
        /// </summary>
        private void mnuPanicsquareOff_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;

            SaveAndRestore3 SNR = new SaveAndRestore3();

            if (m_PanicSquareoff == null)
            {
                m_PanicSquareoff = new PanicSquareoff(this);
                m_PanicSquareoff.loadExchange();
                m_PanicSquareoff.FormClosing += new FormClosingEventHandler(m_PanicSquareoff_FormClosing);
            }

            // In Arabic mode the layout is flipped before RecalcLayout places the form.
            if (Arabic == true)
                changeFormLayout(m_PanicSquareoff, true);

            this.RecalcLayout(m_PanicSquareoff);


            m_PanicSquareoff.BringToFront();
        }

        /// <summary>
        /// Dropping the reference lets the next menu click build a fresh window with a fresh
        /// exchange list, and focus returns to the active watch grid.
        /// </summary>
        private void m_PanicSquareoff_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_PanicSquareoff = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }
        #endregion

        #region " Docable Window Events 

        private void mnuMCXRank_Click(object sender, EventArgs e)
        {
            // OnClick_TopRankings takes the current check state and returns the state the item
            // should show, so the check follows what that call decides rather than a plain toggle.
            bool showinmenu = OnClick_TopRankings(mnuMCXRank.Checked, "MCX", "");
            mnuMCXRank.Checked = showinmenu;
        }

        #endregion

        private void mnuMCXSXRank_Click(object sender, EventArgs e)
        {
            // Same as the MCX item, but for the "MCXSX" exchange.
            bool showinmenu = OnClick_TopRankings(mnuMCXSXRank.Checked, "MCXSX", "");
            mnuMCXSXRank.Checked = showinmenu;
        }
        #region "GTL Chat"
        /// <summary>
        /// Opens the in-process chat form with the user code, transaction IP and log folder. The
        /// method never reads sender or e, which lets frmchat_OnMessageRecived call it with nulls.
        /// </summary>
        public void mnuChat_Click(object sender, EventArgs e)
        {
            try
            {
                string UserCode = UserDetails.m_UserCode;
                System.Diagnostics.Process Processbar1 = new System.Diagnostics.Process();
                Processbar1.EnableRaisingEvents = false;
                Processbar1.StartInfo.FileName = AppPath + "\\GTLChat.exe";

                // Only one chat instance exists. While frmchat is set, further clicks do nothing;
                // it is cleared when the chat window closes.
                if (frmchat == null)
                {
                    frmchat = new GTLChat.GTLChat();
                    // This anonymous handler clears the field on close, so the next click may
                    // create a new chat form.
                    frmchat.FormClosed += delegate { frmchat = null; };
                    frmchat.SetInitialData("FLIP", UserCode, TransactionIP, AppPath + "\\Log", AppPath);
                    frmchat.OnMessageRecived += new GTLChat.GTLChat.MessageRecivedDelegate(frmchat_OnMessageRecived);
                    frmchat.BringToFront();
                }

             }
            catch (Exception ex)
            {
                pLogger.WriteLine(LogType.Error, " Error in starting GTL Chat application : " + ex.Message);
            }
        }

        /// <summary>
        /// Raised by the chat form: the current chat form is always closed and dropped. A request
        /// type of 2 then opens a new one at once, which works because frmchat is already null when
        /// mnuChat_Click checks it.
        /// </summary>
        void frmchat_OnMessageRecived(int ReqType)
        {

            frmchat.Close();
            frmchat = null;
            if (ReqType == 2)
            {
                mnuChat_Click(null, null);
            }


        }

        /// <summary>
        /// Asks an open chat form to shut down with code 1. Doing nothing when frmchat is null
        /// keeps this call harmless when no chat is open.
        /// </summary>
        private void stopGTLChatting()
        {
            try
            {
                if (frmchat != null)
                {
                    frmchat.CloseChat(1);
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(LogType.Error, " Error in stopping GTL Chat application : " + ex.Message);
            }
        }

        #endregion

        #region "login Iformation "
        /// <summary>
        /// Toggles the login-history window: the menu check is flipped first, then decides whether
        /// to show or close. The window is built, placed and filled for loginID only once per
        /// instance.
        /// </summary>
        private void mnuLoginHistory_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;

            mnuLoginHistory.Checked = !mnuLoginHistory.Checked;
            SaveAndRestore3 SNR = new SaveAndRestore3();

            if (m_LoginHistory == null)
            {
                m_LoginHistory = new LoginHistory(this);
                this.RecalcLayout(m_LoginHistory);
                m_LoginHistory.showData(loginID);

                m_LoginHistory.FormClosing += new FormClosingEventHandler(m_LoginHistory_FormClosed);
            }
            // Saved size and position are applied each time the window is shown, not only when it
            // is created.
            if (mnuLoginHistory.Checked)
            {
                m_LoginHistory.Visible = true;
                SNR.LoadFormProperties(m_LoginHistory);
                m_LoginHistory.BringToFront();
            }
            else
                m_LoginHistory.Close();
        }

        /// <summary>
        /// Runs whenever the window closes, whether from the menu or by the user, so the field and
        /// the check stay in step.
        /// </summary>
        public void m_LoginHistory_FormClosed(object sender, FormClosingEventArgs e)
        {
            m_LoginHistory = null;
            mnuLoginHistory.Checked = false;
        }
        #endregion
 
        /// <summary>
        /// Routes one research message to a research workspace. The message is '|'-separated and
        /// needs at least seven fields: field 0 is the side, and fields 4 to 6 go to
        /// AddSelectedSymbols. An existing workspace simply receives the symbol. A missing one is
        /// created only after the user confirms, and the name must contain a '-' because the part
        /// after it is shown as the user.
        /// </summary>
        public void CreateResearchWorkspace(string workspacename, SelectedSymbol a_symbol, string Message)
        {
            // With research watches turned off in the connection settings, every message is
            // ignored.
            if (!m_ConnSettingsReader.showResearchWatch)
            {
                return;
            }

            string tabName = workspacename;
            string researchfrom;
            string[] researcharray = Message.Split('|');
            string side = researcharray[0].Trim();

            List<string> items = new List<string>();
            // The research submenu items are named after their workspace tab, so their names list
            // the research workspaces that already exist.
            foreach (ToolStripMenuItem mnuItem in mnuResearchWorkspace.DropDown.Items)
            {
                researchfrom = mnuItem.Name;
                items.Add(researchfrom);
            }

            if (items.Contains(workspacename))
            {
                Workspace chkOnce = null;
                // The active workspace is switched to the research one only for the load and
                // subscribe calls below, which act on m_ActiveWorkSpc. It is then restored, so the
                // user's current tab does not change.
                chkOnce = m_ActiveWorkSpc;
                m_ActiveWorkSpc = m_Workspaces[workspacename];
                Watch watchResearch = m_ActiveWorkSpc.GetWatch();
                // The first message for a workspace not yet subscribed loads its symbols, marks
                // the watch as a research watch and subscribes it before the symbol is added.
                if (!m_ActiveWorkSpc.m_bSubscribed)
                {
                    m_ActiveWorkSpc.InitialSymbolLoadInWatch(watchResearch);
                    watchResearch.b_ResearchWatch = true;
                    watchResearch.InitialSubscribe();
                }
                watchResearch.AddSelectedSymbols(a_symbol, side, researcharray[4].Trim(), researcharray[5].Trim(), researcharray[6].Trim());   
                m_ActiveWorkSpc = chkOnce;
            }
            else
            {
                string[] temparray = workspacename.Split('-');

                // The 5000 ms timer runs timer_Tick, which posts a close message to the dialog
                // titled "Research". An unanswered box therefore closes after about 5 seconds, is
                // reported as Cancel, and no workspace is created.
                timer = new System.Windows.Forms.Timer();
                timer.Interval = 5000;
                timer.Tick += new EventHandler(timer_Tick);
                timer.Start();


                // The dialog title "Research" must match the title that timer_Tick searches for,
                // or the automatic close will not find it.
                if (MessageBox.Show("Create research workspace for the user " + temparray[1], "Research", MessageBoxButtons.OKCancel, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions) == DialogResult.OK)
                {
                    // Disposing the timer as soon as the user answers stops it from closing a
                    // later "Research" box.
                    timer.Dispose();

                    // A research workspace is a splitter workspace with a fixed set of forms:
                    // watch, index, market-by-price, symbol chart and index chart.
                    Workspace m_Wsp = new Workspace(this, tabName, WorkSpaceStyle.STYLE_SPLITTER);
                    m_Wsp.m_Researchwsp = true;


                    //Creating workspcae and its forms
                    ArrayList arFormObj = new ArrayList();
                    arFormObj.Add("Watch");
                    arFormObj.Add("Index");
                    arFormObj.Add("FAOMBPForm");
                    arFormObj.Add("Chart");
                    arFormObj.Add("IndexChart");
                    
                    m_Wsp.CreateForms(arFormObj);

                    m_Workspaces.Add(tabName, m_Wsp);
                    // m_bAppReady stays false while the workspace is registered, themed and given
                    // its tab, and is set back to true only once its menu item exists.
                    m_bAppReady = false;

                    if (apyTheme == null)
                    {
                        apyTheme = new ApplyThemes(this);
                    }

                    // The theme helper is made, used and released on the spot, so each new
                    // workspace gets the current theme.
                    apyTheme.ApplyThemesAndSaveThemes();
                    apyTheme = null;
                    CreateNewTab(tabName);

                    // Unlike the branch above, the new workspace stays active after this call.
                    m_ActiveWorkSpc = m_Wsp;


                    Watch watchResearch = m_ActiveWorkSpc.GetWatch();
                    watchResearch.SetVisibleResearchMsg();
                    watchResearch.b_ResearchWatch = true;
                    watchResearch.AddSelectedSymbols(a_symbol, side, researcharray[4].Trim(), researcharray[5].Trim(), researcharray[6].Trim());



                    //Add the Window Menu in this Workspace
                    sepConditionalWsp.Visible = true;
                    sepCustomWksp.Visible = true;
                    mnuResearchWorkspace.Visible = true;
                    // The menu item named after the tab is what later calls find in the submenu,
                    // so further messages for this user take the existing-workspace branch.
                    ToolStripMenuItem mnuItm = new ToolStripMenuItem();
                    mnuItm.Name = tabName;
                    mnuItm.Text = tabName;
                    mnuItm.Checked = true;
                    mnuResearchWorkspace.DropDown.Items.Add(mnuItm);
                    mnuItm.Click += new System.EventHandler(Menu_Click);

                    mnuResearchWorkspace.Visible = true;

                    m_bAppReady = true;


                    // Subscribing comes last, after the watch holds the research symbol and the
                    // workspace is in the menus.
                    m_ActiveWorkSpc.Subscribe();
                }

                else
                {
                    timer.Dispose();
                    return;
                }
            } 
            
        }

        /// <summary>
        /// Opens the admin message window as a modal dialog, creating it when none exists.
        /// ShowDialog blocks until it closes, and its closing handler clears the field and the
        /// check.
        /// </summary>
        private void mnuSendMessage_Click(object sender, EventArgs e)
        {
           
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;
             
            mnuSendMessage.Checked = !mnuSendMessage.Checked;
            if (m_adminMessage == null)
            {
                m_adminMessage = new frmadminMessage(this);
                m_adminMessage.FormClosing += new FormClosingEventHandler(m_adminMessage_FormClosed);
            }

            m_adminMessage.ShowDialog();
        }

        private void m_adminMessage_FormClosed(object sender, FormClosingEventArgs e)
        {
            m_adminMessage = null;
            mnuSendMessage.Checked = false;
        }

        private void messageReportToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the message report window in the same way as login history, except that saved
        /// properties are loaded only when the window is created.
        /// </summary>
        private void mnuMessageReport_Click(object sender, EventArgs e)
        {

            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;
            mnuMessageReport.Checked = !mnuMessageReport.Checked;
            SaveAndRestore3 SNR = new SaveAndRestore3();


            if (m_MessageReports == null)
            {
                m_MessageReports = new frmMessageReports();
                this.RecalcLayout(m_MessageReports);
                SNR.LoadFormProperties(m_MessageReports);
                m_MessageReports.FormClosing += new FormClosingEventHandler(m_MessageReports_FormClosed);
            }

            if (mnuMessageReport.Checked)
            {
                m_MessageReports.Visible = true;
                m_MessageReports.BringToFront();
            }
            else
                m_MessageReports.Close();

        }

        private void m_MessageReports_FormClosed(object sender, FormClosingEventArgs e)
        {
            m_MessageReports = null;
            mnuMessageReport.Checked = false;
        }


        /// <summary>
        /// Finds the top-level window with the standard dialog class "#32770" and title "Research"
        /// (the confirmation box of CreateResearchWorkspace) and sends it WM_CLOSE (0x10).
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            IntPtr h = FindWindow("#32770", "Research");

            SendMessage(new HandleRef(null, h), 0x10, IntPtr.Zero, IntPtr.Zero);

        }

      


        #region "Research Message"

        /// <summary>
        /// Fetches research messages newer than the latest sequence number already stored and
        /// inserts each into m_FlipBooster.messages.
        /// </summary>
        private void SyncResearchMessage()
        {
            long seqNo = m_FlipBooster.messages.GetResearchMsgSeqNo();
            OMSGeneralReportRequestDTO gnrlRptRqst = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            gnrlRptRqst.getDTOHeader().setSessionKey(OmsSesssionKey);
            gnrlRptRqst.setMethodName((int)OMSMessagingAPI.Messages.OMSMethodNameList.MNAME_GENERALREPORTS);
            gnrlRptRqst.getDTOHeader().setMessageType((int)OMSMessagingAPI.Messages.OMSMessageTypes.GENERAL_REPORTS);
            gnrlRptRqst.setInitRequest(true);
            // The request string is the procedure name followed by (char)29, then name/value
            // pairs, each name set apart from its value by (char)31 and each pair ended by
            // (char)30. P_SEQUENCE carries the stored sequence number and the last pair carries
            // m_ResearchMsgCount.
            string strXML = "SPRESEARCHMESSAGE" + (char)29 + "P_TYPE" + (char)31 + "GET" + (char)30 + "P_SEQUENCE" + (char)31 + seqNo.ToString() + (char)30 + "P_DATElIMIT" + (char)31 + m_ResearchMsgCount + (char)30;
            gnrlRptRqst.setGeneralReportStr(strXML);
            try
            {
                ReportResponse gnrlRptResp = (ReportResponse)ltOMSService.oMSGeneralReportRequestDTO(gnrlRptRqst);
                // An error code of 0 is success. A positive code is logged only when ErrCodes
                // knows its text, and a negative one gets a generic log line.
                if (gnrlRptResp.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet resultSet = gnrlRptResp.getDataset();
                    if (resultSet.Tables.Contains("Result"))
                    {
                        DataTable dtResult = gnrlRptResp.getDataset().Tables["Result"];
                        // Every row of the result table is inserted.
                        for (int i = 0; i < dtResult.Rows.Count; i++)
                        {
                            ResearchWorkspaceStruct research = new ResearchWorkspaceStruct();
                            research.Message = dtResult.Rows[i]["MESSAGE"].ToString();
                            research.UserCode = dtResult.Rows[i]["USERCODE"].ToString();
                            research.Venuecode = dtResult.Rows[i]["VENUECODE"].ToString();
                            research.VenueScripCode = dtResult.Rows[i]["VENUESCRIPCODE"].ToString();
                            research.BuyOrSell = dtResult.Rows[i]["BUYSELL"].ToString();
                            research.ValidUpto = dtResult.Rows[i]["VALIDUPTO"].ToString();
                            research.Trend = dtResult.Rows[i]["TREND"].ToString();
                            research.SequenceNo = dtResult.Rows[i]["SEQUENCENO"].ToString();
                            research.InstrumentType = dtResult.Rows[i]["INSTRAMENTTYPE"].ToString();
                            // Convert.ToDateTime throws on a value it can't convert, such as
                            // DBNull. The catch below then logs it, and the rows after that one
                            // are not inserted.
                            research.LastUpdatedOn = Convert.ToDateTime(dtResult.Rows[i]["LASTUPDATEDON"]);
                            research.SecurityCode = dtResult.Rows[i]["SECURITYCODE"].ToString();
                            // The strike price is not taken from the result and is always stored
                            // as 0.
                            research.StrikePrice = 0;
                            research.MarketPointer = dtResult.Rows[i]["MARKETPOINTER"].ToString();
                            m_FlipBooster.messages.InsertReserachMessage(research);
                        }
                    }
                }
                else if (gnrlRptResp.getDTOHeader().getErrorCode() > 0)
                {
                    if (ErrCodes.m_Errorcode.ContainsKey(gnrlRptResp.getDTOHeader().getErrorCode()))
                        pLogger.WriteLine(LogType.Error, ErrCodes.m_Errorcode[gnrlRptResp.getDTOHeader().getErrorCode()]);
                }
                else
                    pLogger.WriteLine(LogType.Error, "Error in Reseacrch message sync.......");
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(LogType.Error, "Error in Reseacrch message sync" + ex.StackTrace);
            }
        }

        #endregion

        /// <summary>
        /// Callable from any thread: from a worker thread it queues itself on the UI thread with
        /// BeginInvoke and returns without waiting, so the message box is always shown on the UI
        /// thread.
        /// </summary>
        public void SetOrderErrorMessage(string MsgString)
        {
            if (this.InvokeRequired)
            {
                DoOrderErrorMessageDelegate del = new DoOrderErrorMessageDelegate(SetOrderErrorMessage);
                this.BeginInvoke(del, new object[] { MsgString });
                return;
            }
            MessageBox.Show(MsgString, resources.GetString("message29"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, msgOptions);
        }
      

        #region " Entertainment *** "

        /// <summary>
        /// The entertainment window exists only when URL_Dict has a "FlipSpecial" entry; without
        /// one the click does nothing. The window is created and shown modeless, owned by this
        /// form, only when none is open.
        /// </summary>
        private void mnuEntertainment_Click(object sender, EventArgs e)
        {
            if (URL_Dict.ContainsKey("FlipSpecial"))
            {
                mnuEntertainment.Checked = !mnuEntertainment.Checked;
                if (m_EntertainmentFrm == null)
                {
                    m_EntertainmentFrm = new StartupScreen("FlipSpecial", this, false);
                    m_EntertainmentFrm.BringToFront();
                    m_EntertainmentFrm.FormClosing += new FormClosingEventHandler(m_Entertainment_FormClosing);
                    m_EntertainmentFrm.Show(this);
                }
            }
         
        }
        /// <summary>
        /// Clears the field and flips the menu check back, then returns focus to the active watch
        /// grid.
        /// </summary>
        private void m_Entertainment_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_EntertainmentFrm = null;
            mnuEntertainment.Checked = !mnuEntertainment.Checked;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }
       

        #endregion

        #region " Ultimate Settings *** "
        /// <summary>
        /// Reloads URL_DictfromDB from the "FE" settings on the server, then sets the derived flags
        /// from it. Any exception is swallowed, so the dictionary may be left empty or partly
        /// filled.
        /// </summary>
        public void LoadUltimatesettings()
        {
            try
            {
                OMSGeneralReportRequestDTO gnrlRptRqst = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                gnrlRptRqst.getDTOHeader().setSessionKey(OmsSesssionKey);
                gnrlRptRqst.setMethodName((int)OMSMessagingAPI.Messages.OMSMethodNameList.MNAME_GENERALREPORTS);
                gnrlRptRqst.getDTOHeader().setMessageType((int)OMSMessagingAPI.Messages.OMSMessageTypes.GENERAL_REPORTS);
                gnrlRptRqst.setInitRequest(true);
                string strXML = "FLIP_SPGETSETTINGS" + (char)29 + "P_COMPONENT" + (char)31 + "FE" + (char)30;
                gnrlRptRqst.setGeneralReportStr(strXML);
                ReportResponse gnrlRptResp = (ReportResponse)ltOMSService.oMSGeneralReportRequestDTO(gnrlRptRqst);
                if (gnrlRptResp.getErrorCode() == 0)
                {
                    // Clearing first makes a reload replace the old settings. A duplicate
                    // ULTIMATEKEY makes Add throw, and the settings after it are not loaded.
                    URL_DictfromDB.Clear();                    

                    DataTable dtResult = gnrlRptResp.getDataset().Tables["Result"];

                    foreach (DataRow dr in dtResult.Rows)
                    {
                        URL_DictfromDB.Add(dr["ULTIMATEKEY"].ToString(), dr["ULTIMATEPATH"].ToString());
                    }
                   
                    //Intraday Integrated Search Enable or not
                    EnableIntegratedSearch = Util.GetUltSetting("EnableIntegratedSearchInIntraday").Equals("YES", StringComparison.InvariantCultureIgnoreCase); 

                    CHARTREFRESHINTERVAL = Util.GetUltSettingInt("ChartRefreshInterval");
                    // A zero chart refresh interval is replaced by 30000.
                    if (CHARTREFRESHINTERVAL == 0)
                    {
                        CHARTREFRESHINTERVAL = 30000;
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        
        #endregion

        /// <summary>
        /// Loads the active products for companyID into m_Product, with names and ids upper-cased
        /// and empty names skipped. When a name appears twice the first id is kept, since later
        /// duplicates are not added.
        /// </summary>
        private void GetActiveProducts()
        {
            OMSGeneralReportRequestDTO gnrlRptRqst = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            gnrlRptRqst.getDTOHeader().setSessionKey(OmsSesssionKey);
            gnrlRptRqst.setMethodName((int)OMSMessagingAPI.Messages.OMSMethodNameList.MNAME_GENERALREPORTS);
            gnrlRptRqst.getDTOHeader().setMessageType((int)OMSMessagingAPI.Messages.OMSMessageTypes.GENERAL_REPORTS);
            gnrlRptRqst.setInitRequest(true);
            string strXML = "SPGETACTIVEPRODUCTS" + (char)29 + "P_COMPANYID" + (char)31 + companyID + (char)30;
            gnrlRptRqst.setGeneralReportStr(strXML);
            try
            {
                ReportResponse gnrlRptResp = (ReportResponse)ltOMSService.oMSGeneralReportRequestDTO(gnrlRptRqst);
                if (gnrlRptResp.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet resultSet = gnrlRptResp.getDataset();
                    if (resultSet.Tables.Contains("Result"))
                    {
                        DataTable dtResult = gnrlRptResp.getDataset().Tables["Result"];
                        foreach (DataRow dr in dtResult.Rows)
                        {
                            string productname = CommonModule.GetVal(dr, "PRODUCTNAME", dtResult).ToString().ToUpper();
                            string prodid = CommonModule.GetVal(dr, "PRODUCTID", dtResult).ToString().ToUpper();
                            if (!string.IsNullOrEmpty(productname) && !m_Product.ContainsKey(productname))
                            m_Product.Add(productname, prodid);
                        }
                        // m_Product1 is assigned only when a Result table came back.
                        m_Product1 = m_Product;
                    }
                }
                else if (gnrlRptResp.getDTOHeader().getErrorCode() > 0)
                {
                    if (ErrCodes.m_Errorcode.ContainsKey(gnrlRptResp.getDTOHeader().getErrorCode()))
                        pLogger.WriteLine(LogType.Error, "Error in GetActiveProducts : " + ErrCodes.m_Errorcode[gnrlRptResp.getDTOHeader().getErrorCode()]);
                }
                else
                    pLogger.WriteLine(LogType.Error, "Error in GetActiveProducts......");
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(LogType.Error, "Error in GetActiveProducts : " + ex.StackTrace);
            }
        }

        /// <summary>
        /// The venues' session times from the order server into m_TimeStructDics, keyed by venue id (the exchange
        /// prefix without its dot), as new orders, SmartPlus orders and the panic square-off read them.
        /// </summary>
        private void GetExchangeTimings()
        {
            OMSGeneralReportRequestDTO gnrlRptRqst = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            gnrlRptRqst.getDTOHeader().setSessionKey(OmsSesssionKey);
            gnrlRptRqst.setMethodName((int)OMSMessagingAPI.Messages.OMSMethodNameList.MNAME_GENERALREPORTS);
            gnrlRptRqst.getDTOHeader().setMessageType((int)OMSMessagingAPI.Messages.OMSMessageTypes.GENERAL_REPORTS);
            gnrlRptRqst.setInitRequest(true);
            string strXML = "SPGETEXCHANGETIMINGS" + (char)29 + "P_COMPANYID" + (char)31 + companyID + (char)30;
            gnrlRptRqst.setGeneralReportStr(strXML);
            try
            {
                ReportResponse gnrlRptResp = (ReportResponse)ltOMSService.oMSGeneralReportRequestDTO(gnrlRptRqst);
                if (gnrlRptResp.getDTOHeader().getErrorCode() == 0 && gnrlRptResp.getDataset().Tables.Contains("Result"))
                {
                    DataTable dtResult = gnrlRptResp.getDataset().Tables["Result"];
                    foreach (DataRow dr in dtResult.Rows)
                    {
                        OmsTimeStruct timeStruct = new OmsTimeStruct();
                        timeStruct.OnlineStartTime = Convert.ToDateTime(CommonModule.GetVal(dr, "ONLINESTARTTIME", dtResult));
                        timeStruct.OnlineEndTime = Convert.ToDateTime(CommonModule.GetVal(dr, "ONLINEENDTIME", dtResult));
                        timeStruct.PreOpenEndTime = Convert.ToDateTime(CommonModule.GetVal(dr, "PREOPENENDTIME", dtResult));
                        timeStruct.ContinousSendTime = Convert.ToDateTime(CommonModule.GetVal(dr, "CONTINUOUSSTARTTIME", dtResult));
                        timeStruct.AllowOffline = CommonModule.GetVal(dr, "ALLOWOFFLINE", dtResult).ToString().Equals("Y");
                        // Assigning through the indexer adds a new venue or replaces an older
                        // entry, so with repeated VENUEID rows the last one wins. ALLOWOFFLINE
                        // counts as true only for exactly "Y".
                        m_TimeStructDics[CommonModule.GetVal(dr, "VENUEID", dtResult).ToString()] = timeStruct;
                    }
                }
                else
                    pLogger.WriteLine(LogType.Error, "Error in GetExchangeTimings : " + gnrlRptResp.getDTOHeader().getErrorCode());
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(LogType.Error, "Error in GetExchangeTimings : " + ex.Message);
            }
        }

        #region "Clock"

        
        /// <summary>
        /// Flips the clock check, then acts on the new state: it opens a clock when none exists and
        /// the item is now checked, and closes the existing clock when the item is now unchecked.
        /// </summary>
        private void clockToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                mnuClock.Checked = !mnuClock.Checked;
                if (m_Clock == null)
                {
                    if (mnuClock.Checked)
                    {
                        m_Clock = new frmClock();
                        m_Clock.FormClosing += new FormClosingEventHandler(m_Clock_FormClosing);

                        // The clock is placed three quarters of the way across this window and 5
                        // pixels below its top: a width of 1200 gives left = 1200 - 300 = 900.
                        int left = this.Width - this.Width / 4;
                        int top = this.Top + 5;
                        m_Clock.Location = new Point(left, top);
                        m_Clock.BringToFront();

                        m_Clock.Show(this);
                    }
                }
                else
                {
                    if (!mnuClock.Checked)
                    {
                        m_Clock.Close();
                        mnuClock.Checked = false;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs for every close, so the check is cleared even when the user closes the clock
        /// directly.
        /// </summary>
        private void m_Clock_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_Clock = null;

            if (mnuClock.Checked)
                mnuClock.Checked = false;
        }
        #endregion

        /// <summary>
        /// Handles WM_NCRBUTTONDOWN (0x00A4), a right-click on the non-client area such as the
        /// title bar, by showing a custom menu. Because base.WndProc is skipped for that message,
        /// the default system menu does not appear; every other message goes through normally.
        /// </summary>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            Console.WriteLine(m.ToString());
            if (m.Msg == 0x00a4)
            {
                Point pos = new Point();
                IntPtr l = m.LParam;
                // LParam packs the screen point with x in the low 16 bits and y in the high 16
                // bits, so a pointer at (300, 40) is split into those two values.
                pos = new Point(l.ToInt32() & 0xFFFF, m.LParam.ToInt32() >> 16);
                OnTitlebarClick(pos);
            }
            else
                base.WndProc(ref m);
        }

        /// <summary>
        /// Rebuilds the title menu on every right-click, so each item and handler is new and none
        /// are attached twice. The menu is shown at the screen point taken from the message.
        /// </summary>
        protected void OnTitlebarClick(Point pos)
        {
            Titlemenu.Items.Clear();
            ToolStripMenuItem mnudatenvisible = new ToolStripMenuItem();
            mnudatenvisible.Text = "Show date and time in new window";
            mnudatenvisible.Name = "Show date and time in new window";
            Titlemenu.Items.Add(mnudatenvisible);

            ToolStripMenuItem mnuItmMinimise = new ToolStripMenuItem();
            mnuItmMinimise.Text = "Minimize";
            mnuItmMinimise.Name = "Minimize";
            Titlemenu.Items.Add(mnuItmMinimise);
            ToolStripMenuItem mnuItmMaximize = new ToolStripMenuItem();
            mnuItmMaximize.Text = "Maximize";
            mnuItmMaximize.Name = "Maximize";
            Titlemenu.Items.Add(mnuItmMaximize);
            ToolStripMenuItem mnuItmClose = new ToolStripMenuItem();
            mnuItmClose.Text = "Close";
            mnuItmClose.Name = "Close";
            Titlemenu.Items.Add(mnuItmClose);
            Titlemenu.Show(pos);
            mnudatenvisible.Click += new EventHandler(menuitemShowdateandtime_Click);
            mnuItmClose.Click += new EventHandler(menuitemclose_Click);
            mnuItmMinimise.Click += new EventHandler(menuitemMinimise_Click);
            mnuItmMaximize.Click += new EventHandler(menuitemMaximise_Click);
        }

        /// <summary>
        /// Switches between maximized and normal; a minimized window is left in its state.
        /// </summary>
        private void menuitemMaximise_Click(object sender, EventArgs e)
        {
            if (this.WindowState == FormWindowState.Maximized)
                this.WindowState = FormWindowState.Normal;
            else if (this.WindowState == FormWindowState.Normal)
                this.WindowState = FormWindowState.Maximized;
            this.Show();
        }

        private void menuitemMinimise_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        private void menuitemclose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Unchecking first makes the toggle in clockToolStripMenuItem_Click end checked, so this
        /// item only ever opens a clock. With a clock already open, the check ends up true and
        /// nothing else happens.
        /// </summary>
        private void menuitemShowdateandtime_Click(object sender, EventArgs e)
        {
            if (mnuClock.Checked)
            {
                mnuClock.Checked = false;
            }
            clockToolStripMenuItem_Click(null, null);
        }

        /// <summary>
        /// Pads or cuts strThisHead to a fixed width and then adds 9 spaces. Titles of 100
        /// characters or more keep their first 100 plus "...", so 112 in all. Shorter ones get
        /// spaces up to 112: a 40-character title gets 72 spaces, giving 112 + 9 = 121 characters.
        /// </summary>
        public void HeaderText()
        {
            string strSwapString;
            if (strThisHead.Length >= 100)
            {
                strSwapString = strThisHead.Substring(0, 100);
                strSwapString += "...";
                strThisHead = strSwapString + "         ";
            }
            else
            {
                string whitespace = "";
                for (int i = 0; i < (112 - strThisHead.Length); i++)
                {
                    whitespace += " ";
                }
                strThisHead = strThisHead + whitespace + "         ";
            }
        }

        /// <summary>
        /// Stores the server time in dtNow.
        /// </summary>
        public void SetServerTimeUpdate(TimeSpan DtServerTime)
        {
            dtNow = DtServerTime;
        }

        /// <summary>
        /// Opens the conditional-order cancellation window, building it once per instance; it does
        /// nothing on a Start Page tab, and in Arabic mode the layout is flipped before
        /// RecalcLayout.
        /// </summary>
        private void mnuConditionalOrdCancel_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;

            SaveAndRestore3 SNR = new SaveAndRestore3();
            if (m_ConditionalOrderCancellation == null)
            {
                m_ConditionalOrderCancellation = new ConditionalOrderCancellation(this);

                m_ConditionalOrderCancellation.FormClosing += new FormClosingEventHandler(m_ConditionalOrderCancellation_FormClosing);
            }

            if (Arabic == true)
                changeFormLayout(m_ConditionalOrderCancellation, true);

            this.RecalcLayout(m_ConditionalOrderCancellation);

            
            m_ConditionalOrderCancellation.BringToFront();
        }

        /// <summary>
        /// Clearing the field lets the next click create a new cancellation window, and focus
        /// returns to the active watch grid.
        /// </summary>
        private void m_ConditionalOrderCancellation_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_ConditionalOrderCancellation = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
        }

       

        /// <summary>
        /// Shared closing handler for MBA forms. sender must be an MBAForm or the cast throws, and
        /// only a form found in m_MbaForms has its show flag cleared and is hidden.
        /// </summary>
        public void faoMbafrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            MBAForm mbaform = (MBAForm)sender;
            foreach (Form frm in m_MbaForms)
            {
                if (mbaform == frm)
                {
                    mbaform.SetGetShowMBAForm = false;
                    mbaform.Visible = false;
                }
            }
        }
       
        #region Body Calculator

        /// <summary>
        /// Opening the MBA window is left entirely to setMBAForm.
        /// </summary>
        private void mBAToolStripMenuItem_Click(object sender, EventArgs e)
        {
            setMBAForm();
        }
        #endregion




    }
}

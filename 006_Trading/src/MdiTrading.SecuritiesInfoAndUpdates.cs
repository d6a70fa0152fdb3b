/*
 * Menu, status-bar and popup handlers for the main MDI trading window: they open security
 * information, order messages, trade summary, intraday position, dealer volume, credit request,
 * code-correction, top-rank and technical-analysis views, check for updates and manage the index
 * popup. Several tool windows live in one field each, are built on first use, and are shown or
 * hidden by flipping a checked menu item; their closing handlers uncheck the item, and some clear
 * the field so the next click builds a fresh window. Status messages can arrive from any thread,
 * are moved to the UI thread, kept as a five-deep history and painted newest at the bottom. While
 * the index popup is open, the two status-bar index feeds are unsubscribed; closing it saves its
 * records and subscribes them again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Trading
{
    public partial class MdiTrading : Form
    {
        /// <summary>
        /// Shows security details for the instrument the user is looking at. The source is the
        /// order form's record when faoOrderMBP exists; otherwise a focused position grid's
        /// selected row, looked up through its exchange helper; failing both, the active workspace
        /// row.
        /// </summary>
        public void mnuSecuritiesInfo_Click(object sender, EventArgs e)
        {
            // The start page has no instrument rows, so nothing is shown there.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;
            SaveAndRestore3 objSaveandrestore = new SaveAndRestore3();
            bool boolIsCiRecord = false;
            string strExch = "";
            string strName = "";
            string strExpDate = "";
            string strInst = "";
            string strSeries = "";
            string strOptType = "";
            string strStrike = "";
            int nRow = 0;
            string strScripCode = "";
            CiRecord ciRecord = new CiRecord();
            ExchangeHelper objExchange;
            SelectedSymbol tmp = new SelectedSymbol();
            // An open order form wins over any position grid, and it also stops the active-row
            // fallback below.
            if (faoOrderMBP != null)
                ciRecord = faoOrderMBP.m_MWrecord;
            else if ((IsOldPositionForm && m_PositonfrmOld != null) || (!MdiTrading.IsOldPositionForm && m_Positonfrm != null))
            {
                // A grid counts only if it has focus, has at least one data row below the header
                // (Rows > 1) and has a data row selected (RowSel > 0). IsOldPositionForm picks
                // which of the two position forms is read.
                if ((MdiTrading.IsOldPositionForm && m_PositonfrmOld.fgcTradePosition.Focused && (m_PositonfrmOld.fgcTradePosition.Rows > 1) && (m_PositonfrmOld.fgcTradePosition.RowSel > 0)) || (!MdiTrading.IsOldPositionForm && m_Positonfrm.fgcTradePosition.Focused && (m_Positonfrm.fgcTradePosition.Rows > 1) && (m_Positonfrm.fgcTradePosition.RowSel > 0)))
                {
                    if (MdiTrading.IsOldPositionForm)
                    {
                        nRow = m_PositonfrmOld.fgcTradePosition.RowSel;
                        strScripCode = m_PositonfrmOld.fgcTradePosition.GetData(nRow, "VenueScripCode").ToString();
                        strExch = m_PositonfrmOld.fgcTradePosition.GetData(nRow, "VenueCode").ToString();
                    }
                    else
                    {
                        nRow = m_Positonfrm.fgcTradePosition.RowSel;
                        strScripCode = m_Positonfrm.fgcTradePosition.GetData(nRow, "VenueScripCode").ToString();
                        strExch = m_Positonfrm.fgcTradePosition.GetData(nRow, "VenueCode").ToString();
                    }
                    // The indexer throws if the grid's venue code is not a key of
                    // CurrentExchanges.
                    objExchange = CurrentExchanges[strExch];
                    tmp = objExchange.GetSymbolDetails(strScripCode);
                    ciRecord.p_Exchange = tmp.strExchange;
                    ciRecord.p_strName = tmp.strSymbol;
                    ciRecord.p_expDate = tmp.strExpDate;
                    ciRecord.p_instType = tmp.strInstType;
                    ciRecord.p_strSeries = tmp.strSeries;
                    ciRecord.p_optType = tmp.strOptType;
                    ciRecord.p_strikePrice = tmp.strStrike;
                }
                else if ((MdiTrading.IsOldPositionForm && m_PositonfrmOld.fgcIntradayPosition.Focused && (m_PositonfrmOld.fgcIntradayPosition.Rows > 1) && (m_PositonfrmOld.fgcIntradayPosition.RowSel > 0)) || (!MdiTrading.IsOldPositionForm && m_Positonfrm.fgcIntradayPosition.Focused && (m_Positonfrm.fgcIntradayPosition.Rows > 1) && (m_Positonfrm.fgcIntradayPosition.RowSel > 0)))
                {
                    if (MdiTrading.IsOldPositionForm)
                    {
                        nRow = m_PositonfrmOld.fgcIntradayPosition.RowSel;
                        strScripCode = m_PositonfrmOld.fgcIntradayPosition.GetData(nRow, "VenueScripCode").ToString();
                        strExch = m_PositonfrmOld.fgcIntradayPosition.GetData(nRow, "VenueCode").ToString();
                    }
                    else
                    {
                        nRow = m_Positonfrm.fgcIntradayPosition.RowSel;
                        strScripCode = m_Positonfrm.fgcIntradayPosition.GetData(nRow, "VenueScripCode").ToString();
                        strExch = m_Positonfrm.fgcIntradayPosition.GetData(nRow, "VenueCode").ToString();
                    }
                    objExchange = CurrentExchanges[strExch];
                    tmp = objExchange.GetSymbolDetails(strScripCode);
                    ciRecord.p_Exchange = tmp.strExchange;
                    ciRecord.p_strName = tmp.strSymbol;
                    ciRecord.p_expDate = tmp.strExpDate;
                    ciRecord.p_instType = tmp.strInstType;
                    ciRecord.p_strSeries = tmp.strSeries;
                    ciRecord.p_optType = tmp.strOptType;
                    ciRecord.p_strikePrice = tmp.strStrike;
                }
            }
            // nRow stays 0 when no position grid qualified, so the active workspace row is used.
            // It may be null, which leaves every field empty and boolIsCiRecord false.
            if ((nRow == 0) && (faoOrderMBP == null))
                ciRecord = m_ActiveWorkSpc.GetActiveRow();
            if (ciRecord != null)
            {
                boolIsCiRecord = true;
                strExch = ciRecord.p_Exchange;
                strName = ciRecord.p_strName;
                strExpDate = ciRecord.p_expDate;
                strInst = ciRecord.p_instType;
                strSeries = ciRecord.p_strSeries;
                strOptType = ciRecord.p_optType;
                if (!String.IsNullOrEmpty(ciRecord.p_strikePrice))
                {
                    double strk = Convert.ToDouble(ciRecord.p_strikePrice);
                    strStrike = strk.ToString(ciRecord.p_Exchange == "NSECD" ? "0.0000" : "0.00");
                }
            }
            // The two style checks are mutually exclusive. A non-cascade workspace reuses one
            // floating window held in m_Sec; a cascade workspace gets a new docked window on every
            // call.
            if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
            {
                // The window is built only once. The closing handler sets m_Sec to null, so the
                // next call creates it again.
                if (m_Sec == null)
                {
                    m_Sec = new frmSecurityInformation(this);
                    m_Sec.MdiParent = this;
                    m_Sec.Tag = "SecurityInformation";
                    m_Sec.FormClosing += new FormClosingEventHandler(m_Sec_FormClosing);
                }
                this.Focus();
                m_Sec.BringToFront();
                m_Sec.getActiveRowInWatch(strExch, strName, boolIsCiRecord, strExpDate, strInst, strSeries, strOptType, strStrike);
                m_Sec.Width = 638;
                // The height depends on the exchange code. For example, a code that matches none
                // of the listed groups gets 318.
                if (strExch.Equals("MCX") || strExch.Equals("DGCX") || strExch.Equals("NCDEX"))
                    m_Sec.Height = 390;
                else if (strExch.Equals("MCXSX") || strExch.Equals("MCXSXFO"))
                    m_Sec.Height = 420;
                else if (strExch.Equals("NSE"))
                    m_Sec.Height = 258;
                else if (strExch.Equals("BSE"))
                    m_Sec.Height = 190;
                else if (strExch.Equals("NSEFO") || strExch.Equals("NSECD"))
                    m_Sec.Height = 160;
                else
                    m_Sec.Height = 318;
                m_Sec.Show();
                if (Arabic)
                    changeFormLayout(m_Sec, Arabic);
            }
            if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                // A new instance is made on each call and added to the workspace's form list, so
                // repeated clicks add more windows. RecalcLayout then places it among them.
                m_DockSecurityInformation = new frmSecurityInformation(this);
                this.Focus();
                m_DockSecurityInformation.BringToFront();
                m_DockSecurityInformation.getActiveRowInWatch(strExch, strName, boolIsCiRecord, strExpDate, strInst, strSeries, strOptType, strStrike);
                m_DockSecurityInformation.Width = 603;
                if (strExch.Equals("MCX") || strExch.Equals("DGCX") || strExch.Equals("NCDEX"))
                    m_DockSecurityInformation.Height = 390;
                else if (strExch.Equals("MCXSX"))
                    m_DockSecurityInformation.Height = 420;
                else if (strExch.Equals("NSE") || strExch.Equals("BSE"))
                    m_DockSecurityInformation.Height = 258;
                else
                    m_DockSecurityInformation.Height = 318;
                m_ActiveWorkSpc.m_wrkSpcForms.Add(m_DockSecurityInformation);
                RecalcLayout(m_DockSecurityInformation);
                m_DockSecurityInformation.MinimizeBox = true;
            }
        }
        /// <summary>
        /// Clears m_Sec so the next menu click rebuilds the window. It also unchecks the menu item
        /// and returns focus to the market watch grid if that grid exists.
        /// </summary>
        private void m_Sec_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.mnuSecuritiesInfo.Checked = false;
            m_Sec = null;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
        /// <summary>
        /// Flips the menu check first, then makes the visibility follow it. The first call builds
        /// the order-messages window, lays it out, applies saved properties and subscribes it to
        /// "Order" messages.
        /// </summary>
        private void mnuordMsgToolStripMnuItm_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 objSaveandrestore = new SaveAndRestore3();
            this.mnuordMsgToolStripMnuItm.Checked = !this.mnuordMsgToolStripMnuItm.Checked;
            if (m_OrderAnnouncements == null)
            {
                m_OrderAnnouncements = new Announcements(this);
                m_OrderAnnouncements.Tag = "OrderAnnoucements"; //CalcLayout() cannot know about this ann. it doesnt have a "Caption" or "Header" text
                RecalcLayout(m_OrderAnnouncements);
                if (Arabic)
                    changeFormLayout(m_OrderAnnouncements, Arabic);
                // Saved size and position are loaded after RecalcLayout, so stored settings
                // override the computed layout.
                objSaveandrestore.LoadFormProperties(m_OrderAnnouncements);
                m_OrderAnnouncements.InitialSubscribe("Order");
                m_OrderAnnouncements.FormClosing += new FormClosingEventHandler(m_OrderAnnouncements_FormClosing);
            }
            if (this.mnuordMsgToolStripMnuItm.Checked)
            {
                m_OrderAnnouncements.Visible = true;
                // RemoveEvents runs each time the window is shown.
                m_OrderAnnouncements.RemoveEvents();
                m_OrderAnnouncements.BringToFront();
                m_OrderAnnouncements.Focus();
            }
            else
                m_OrderAnnouncements.Visible = false;
        }
        /// <summary>
        /// Only unchecks the menu item and refocuses the watch grid. m_OrderAnnouncements is left
        /// as it is, so the next click flips visibility on the same object.
        /// </summary>
        private void m_OrderAnnouncements_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.mnuordMsgToolStripMnuItm.Checked = false;
            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
        #region Stock Search
        /// <summary>
        /// Fills the series combo for the selected exchange and symbol. It returns with no change
        /// when the exchange is not in CurrentExchanges. SelectedItem must be set on both combos,
        /// or ToString throws.
        /// </summary>
        private void LoadSeries()
        {
            logTest("private void LoadSeries() 1");
            ExchangeHelper objExchange;
            string strExchange = tscmbExchange.SelectedItem.ToString();
            string strAssetName = tscmbSymbol.SelectedItem.ToString();

            if (CurrentExchanges.ContainsKey(strExchange))
                objExchange = CurrentExchanges[strExchange];
            else
                return;
            // The change handler is detached while GetSeriesCombo repopulates the combo, so
            // filling it does not fire tscmbSeries_SelectedIndexChanged. It is attached again
            // afterwards.
            tscmbSeries.SelectedIndexChanged -= new System.EventHandler(this.tscmbSeries_SelectedIndexChanged);
            objExchange.GetSeriesCombo(ref tscmbSeries, tscmbCompany, strAssetName, GetSearchType());
            tscmbSeries.SelectedIndexChanged += new System.EventHandler(this.tscmbSeries_SelectedIndexChanged);

            logTest("private void LoadSeries() 2");
        }
        #endregion
        /// <summary>
        /// Can be called from any thread. Off the UI thread it queues itself with BeginInvoke and
        /// returns at once, so all history updates happen on the UI thread.
        /// </summary>
        public void SetMdiStatusMsg(MsgStruct newMsg)
        {
            if (this.InvokeRequired)
            {
                SetStatusMsg objDelegate = new SetStatusMsg(SetMdiStatusMsg);
                this.BeginInvoke(objDelegate, new object[] { newMsg });
                return;
            }
            // A non-empty title is wrapped as " [title] ". A null or empty title is left as it is.
            if (newMsg.MsgTitle != null && !newMsg.MsgTitle.Equals(""))
                newMsg.MsgTitle = " [" + newMsg.MsgTitle + "] ";
            // Shifts the five-slot history: the oldest (newMsg5) drops off and the new message
            // becomes newMsg1. Invalidate makes the label repaint through OnlblMdiMsgNew_Paint.
            newMsg5 = newMsg4;
            newMsg4 = newMsg3;
            newMsg3 = newMsg2;
            newMsg2 = newMsg1;
            newMsg1 = newMsg;
            lblMdiStatusMsg.Invalidate();

        }
        #region Resize_Paint
        /// <summary>
        /// Keeps the message label the same size as its status strip and repaints, so the five
        /// lines stay bottom-aligned after a resize.
        /// </summary>
        private void OnMdiMsgArea_Resize(System.Object sender, System.EventArgs e)
        {
            StatusStrip sb = (StatusStrip)sender;
            lblMdiStatusMsg.Width = sb.Width;
            lblMdiStatusMsg.Height = sb.Height;
            lblMdiStatusMsg.Invalidate();
        }

        /// <summary>
        /// Draws the five stored messages as stacked lines, oldest at the top. The line step is the
        /// height of statusMsg.Font. With a label height of 45 and a font height of 8, the base is
        /// 40, newMsg1 is drawn at y=32 and newMsg5 at y=0.
        /// </summary>
        private void OnlblMdiMsgNew_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
        {
            ToolStripLabel label1 = (ToolStripLabel)sender;
            int height = label1.Height - 5;
            Font newFont = statusMsg.Font;
            n_LineDifMsg = (int)newFont.GetHeight();
            Graphics g = e.Graphics;
            g.DrawString(newMsg5.Time + newMsg5.MsgTitle + newMsg5.Msg, newFont, new SolidBrush(newMsg5.MsgColor), 0, height - (n_LineDifMsg * 5));
            g.DrawString(newMsg4.Time + newMsg4.MsgTitle + newMsg4.Msg, newFont, new SolidBrush(newMsg4.MsgColor), 0, height - (n_LineDifMsg * 4));
            g.DrawString(newMsg3.Time + newMsg3.MsgTitle + newMsg3.Msg, newFont, new SolidBrush(newMsg3.MsgColor), 0, height - (n_LineDifMsg * 3));
            g.DrawString(newMsg2.Time + newMsg2.MsgTitle + newMsg2.Msg, newFont, new SolidBrush(newMsg2.MsgColor), 0, height - (n_LineDifMsg * 2));
            g.DrawString(newMsg1.Time + newMsg1.MsgTitle + newMsg1.Msg, newFont, new SolidBrush(newMsg1.MsgColor), 0, height - (n_LineDifMsg));
        }

        #endregion
        #region Trade Summary

        /// <summary>
        /// Builds the trade summary window once, then on every call re-applies the layout and saved
        /// properties before showing the given symbol.
        /// </summary>
        public void OnTradeSummary(SelectedSymbol a_SelectedSymbol)
        {
            SaveAndRestore3 objSaveandRestore = new SaveAndRestore3();
            if (m_trdSummary == null)
            {
                m_trdSummary = new Trade_Summary(this);
            }
            if (Arabic)
                changeFormLayout(m_trdSummary, Arabic);
            RecalcLayout(m_trdSummary);
            objSaveandRestore.LoadFormProperties(m_trdSummary);
            m_trdSummary.setActiveRow(a_SelectedSymbol);
            m_trdSummary.BringToFront();

        }
        #endregion
        #region Intraday Position

        /// <summary>
        /// Like OnTradeSummary, but for the intraday position window. It also calls setInMenuClick
        /// before passing the symbol and attaches the closing handler.
        /// </summary>
        public void OnIntradayposition(SelectedSymbol a_SelectedSymbol)
        {
            SaveAndRestore3 objSaveandRestore = new SaveAndRestore3();
            if (m_IntradayPosition == null)
            {
                m_IntradayPosition = new IntradayPosition(this);
            }

            if (Arabic)
                changeFormLayout(m_IntradayPosition, Arabic);
            RecalcLayout(m_IntradayPosition);
            objSaveandRestore.LoadFormProperties(m_IntradayPosition);
            m_IntradayPosition.setInMenuClick();
            m_IntradayPosition.setActiveRow(a_SelectedSymbol);
            m_IntradayPosition.FormClosing += new FormClosingEventHandler(m_IntradayPosition_FormClosing);
            m_IntradayPosition.BringToFront();
        }
        #endregion
        #region Dealer Volume

        /// <summary>
        /// Makes the menu item visible, flips its check, builds the window on first use and shows
        /// or hides it to match the check.
        /// </summary>
        private void On_DealerVolumeClick(object sender, EventArgs e)
        {
            mnuDealerVolume.Visible = true;
            mnuDealerVolume.Checked = !mnuDealerVolume.Checked;
            SaveAndRestore3 objSaveandRestore=new SaveAndRestore3();
            if (m_Dealervolume == null)
            {
                m_Dealervolume = new DealerVolume();
                RecalcLayout(m_Dealervolume);
                if (Arabic)
                    changeFormLayout(m_Dealervolume, Arabic);
                m_Dealervolume.FormClosing += new FormClosingEventHandler(m_Dealervolume_FormClosing);
            }
            if (mnuDealerVolume.Checked)
            {
                m_Dealervolume.Visible = true;
                m_Dealervolume.BringToFront();
            }
            else
            {
                m_Dealervolume.Visible = false;
            }
        }

        /// <summary>
        /// Unchecks the menu item and clears the field, so the next click constructs a new window.
        /// </summary>
        private void m_Dealervolume_FormClosing(object sender, FormClosingEventArgs e)
        {
            mnuDealerVolume.Checked = false;
            m_Dealervolume = null;
        }
        #endregion
        #region Set Font
        /// <summary>
        /// Lets the user pick a font, limited to script fonts and without effects. The chosen font
        /// is applied to the status message area and saved through SaveAndRestore3, with CloseFile
        /// last to finish the write. OnlblMdiMsgNew_Paint takes its line spacing from this font.
        /// </summary>
        private void setFontToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FontDialog fdlg = new FontDialog();
            fdlg.ScriptsOnly = true;
            fdlg.ShowEffects = false;
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                saveAndRestore = new SaveAndRestore3();
                statusMsg.Font = fdlg.Font;
                saveAndRestore.setStatusBarDtls(statusMsg);
                saveAndRestore.CloseFile();
            }
        }
        #endregion

        #region TechnicalAnalysis
        private void mnuTechnicalAnalysis_Click(object sender, EventArgs e)
        {
            // The workspace is registered once under this name with the splitter style and an
            // empty form list.
            String strWorkspace = "Technical Analysis";
            bool bVisible = true;
            if (!(this.m_Workspaces.ContainsKey(strWorkspace)))
            {
                ArrayList frmList = new ArrayList();
                Workspace wsp = new Workspace(this, strWorkspace, WorkSpaceStyle.STYLE_SPLITTER);
                wsp.CreateForms(frmList);
                this.m_Workspaces.Add(strWorkspace, wsp);
            }
            bool bIsPresent = false;
            // A tab whose name starts with the workspace name is selected. If there is none, a new
            // tab is created.
            foreach (C1.Win.C1Command.C1DockingTabPage objTbPage in tabWorkspace.TabPages)
            {
                if (objTbPage.Name.StartsWith(strWorkspace))
                {
                    bIsPresent = true;
                    tabWorkspace.SelectedTab = objTbPage;
                    break;
                }
            }
            if (bIsPresent == false)
            {
                CreateNewTab(strWorkspace);
            }
            {
                CustomerCareWsp wsp;
                // An unchecked menu means the view is being opened: the first form of the active
                // workspace is cast to CustomerCareWsp and navigated. A non-blank
                // "TechnicalAnalysis" URL in URL_Dict is set first.
                if (!(this.mnuTechnicalAnalysis.Checked))
                {
                    wsp = (CustomerCareWsp)m_ActiveWorkSpc.m_wrkSpcForms[0];
                    if (this.URL_Dict.ContainsKey("TechnicalAnalysis") && URL_Dict["TechnicalAnalysis"].Trim() != "")
                    {
                        wsp.SetUrl(this.URL_Dict["TechnicalAnalysis"]);
                    }
                    wsp.NavigateToPage();
                }
                else
                    bVisible = !RemoveExistingTab(strWorkspace);
                mnuTechnicalAnalysis.Checked = bVisible;
            }

        }
        #endregion

        #region Margin Req.

        /// <summary>
        /// Opens the credit request window for a given trade code. The null sender makes
        /// mnuMarginReq_Click keep the code instead of reading it from the position form.
        /// </summary>
        public void CreditRequest(string ReqCode)
        {
            CreditRequiredUser = ReqCode;
            mnuMarginReq_Click(null, null);
        }

        /// <summary>
        /// Toggles the credit request window. It does nothing on the start page and the other three
        /// named workspaces. The window is built only when m_CreditReq is null, so
        /// CreditRequiredUser takes effect only on that first build.
        /// </summary>
        private void mnuMarginReq_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
                return;
            TagVisible = new List<string>();
            // From the menu (a sender), CreditRequiredUser is set here to the position form's trade
            // code, or to an empty string when that form does not exist. CreditRequest (no sender)
            // has set it to the code asked for.
            if (sender != null)
            {
                if(IsOldPositionForm)
                     CreditRequiredUser = m_PositonfrmOld != null ? m_PositonfrmOld.cmbTradeCode.Text : "";
                else
                     CreditRequiredUser = m_Positonfrm != null ? m_Positonfrm.cmbTradeCode.Text : "";
            }
            
            string strCreditRequestType = "";
            // The check is flipped before building, and the visibility at the end follows it.
            mnuCreditRequest.Checked = !mnuCreditRequest.Checked;

            if (m_CreditReq == null)
            {
                if (URL_Dict.ContainsKey("CreditRequestType"))
                {
                    strCreditRequestType = URL_Dict["CreditRequestType"];
                }
                // "PRODUCT" or "VENUE" in any case sets m_ProductT. A missing or other value
                // leaves it as before.
                if (strCreditRequestType.ToUpper() == "PRODUCT")
                {
                    m_ProductT = true;
                }
                else if (strCreditRequestType.ToUpper() == "VENUE")
                {
                    m_ProductT = false;

                }
                List<string> lstLocation = new List<string>();

                bool bIsReadOnlycreditreq = false;
                Dictionary<string, string> objectExchDict = new Dictionary<string, string>();

                //To implement Read Only Permission at User Level
                int nRoleID = UserDetails != null ? Int32.Parse(UserDetails.SetGetRoleID) : 50;
                if (nRoleID < 50)
                    bIsReadOnlycreditreq = true;

                // Exchange access depends on the role. Roles of 50 and above get only venues in
                // the user's venue dictionary. Roles of 40 and below get every current exchange.
                // Roles 41 to 49 get none. Dictionary.Add throws if two exchanges share a name.
                foreach (ExchangeHelper objExch in CurrentExchanges.Values)
                {
                    string strVanueName = objExch.SetGetExgName;
                    if (UserDetails.m_DictionaryVenue.ContainsKey(strVanueName) && nRoleID >= 50)
                    {
                        // The prefix has its dots turned into spaces and is trimmed, so a trailing
                        // dot disappears.
                        objectExchDict.Add(strVanueName, objExch.SetGetExgPrefix.Replace('.', ' ').Trim());
                    }
                    else if (nRoleID <= 40)
                    {
                        objectExchDict.Add(strVanueName, objExch.SetGetExgPrefix.Replace('.', ' ').Trim());
                    }

                }

                DataTable dtClients;
                // Client rows come from the booster service when it is enabled, otherwise from
                // local client details. Either way the table is cloned for its schema and only
                // rows with ROLEID=60 are copied in.
                if (m_bEnableBooster)
                {
                    OMSMessagingAPI.Messages.OMSDTOFactory subGetDealerReqFac = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                    OMSMessagingAPI.Messages.Report.Request.DealerClientsRequest getDealerClientsReq = subGetDealerReqFac.getDealerClientsRequest();
                    getDealerClientsReq.setUserCode(UserDetails.m_UserCode);
                    OMSMessagingAPI.Messages.Report.Response.ReportResponse getDealerClientsResp = m_FlipBooster.getDealerClient(getDealerClientsReq);
                    DataTable dtLstClients = new DataTable();
                    dtLstClients = getDealerClientsResp.getDataset().Tables["Result"].Clone();
                    foreach (DataRow dr in getDealerClientsResp.getDataset().Tables["Result"].Select("ROLEID=60"))
                    {
                        dtLstClients.ImportRow(dr);
                    }
                    dtClients = dtLstClients;
                }
                else
                {
                    
                    dtClients = new DataTable();
                    dtClients = m_ClientDetails.GetClientCode().Clone();
                    foreach (DataRow dr in m_ClientDetails.GetClientCode().Select("ROLEID=60"))
                    {
                        dtClients.ImportRow(dr);
                    }
                }
                string strDealerLocationTraderCode = m_ConnSettingsReader.GetDealerLocation();
                // A pending CreditRequiredUser wins. When it is empty, the dealer location trader
                // code from the connection settings is used.
                m_CreditReq = new CreditRequest.CreditRequest(objectExchDict, UserDetails.SetGetRegion, UserDetails.GetDealerLocations(), bIsReadOnlycreditreq, dtClients, new CreditReq(this), setGetRequestLimit, nRoleID, m_Product, m_ProductT, CreditRequiredUser != "" ? CreditRequiredUser : strDealerLocationTraderCode, new Dictionary<string, string>(), loginID, OmsSesssionKey, ltOMSService);
                m_CreditReq.Icon = this.Icon;
                RecalcLayout(m_CreditReq);
                if (Arabic)
                    changeFormLayout(m_CreditReq, Arabic);
                m_CreditReq.FormClosing += new FormClosingEventHandler(m_MarginReq_FormClosing);
                // Cleared after use so a later menu click does not carry over the code.
                CreditRequiredUser = "";
            }

            if (mnuCreditRequest.Checked)
            {
                m_CreditReq.Visible = true;
                m_CreditReq.BringToFront();
            }
            else
            {
                m_CreditReq.Visible = false;
            }

        }

        /// <summary>
        /// Unchecks the menu item and clears the field, so the next request builds a new window.
        /// </summary>
        private void m_MarginReq_FormClosing(object sender, FormClosingEventArgs e)
        {
            mnuCreditRequest.Checked = false;
            m_CreditReq = null;
        }
        #endregion

        #region "Check For Updates"
        /// <summary>
        /// Only a result of -1 (no update) shows the information message. A result of 0 has already
        /// logged the user out inside Checkforupdate.
        /// </summary>
        private void On_CheckforUpdate_Click(object sender, EventArgs e)
        {
            int check = Checkforupdate();
            if (check == -1) 
            {
                MessageBox.Show(resources.GetString("MsgAutoUpdate"), AppName + resources.GetString("message97"), MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, msgOptions);
            }
        }
        /// <summary>
        /// Creates the SaveAndRestore2 used later by idxpopup_FormClosed. Company details are
        /// requested for the first venue key only; the loop breaks after one pass and does nothing
        /// when there are no venues.
        /// </summary>
        public void creatingobjectforsaveandrestore()
        {
            m_saveRestore = new SaveAndRestore2(this);
            foreach (string strExchange in UserDetails.m_DictionaryVenue.Keys)
            {

                TradingLogin.GetCompanyDetails(strExchange);
                break;
            }
            // Set comes after m_saveRestore is assigned and company details are requested, so
            // anything waiting on this event sees both done.
            savenrestore2events.Set();

        }
        /// <summary>
        /// Runs the update check and logs the user out after a successful update (0). It passes the
        /// code on to the caller.
        /// </summary>
        public int Checkforupdate()
        {
            int check = CheckUpdate();
            if (check == 0)
            {
                LogOutUser();
            }
            return check;
        }
        /// <summary>
        /// Sets up and runs the auto-updater and returns -1, 0 or 1. The wait cursor is shown
        /// during the check and restored on both the normal and the exception path.
        /// </summary>
        public int CheckUpdate()
        {
            //return 1: update postponed
            //return 0: update successful
            int check = -1; //no update
            string targetPath = "";
            this.Cursor = Cursors.WaitCursor;
            this.Refresh();
            try
            {
                // A configured m_strPath wins. Otherwise the download centre with a trailing "/"
                // is used.
                if (!string.IsNullOrEmpty(m_strPath))
                {
                    targetPath = m_strPath;
                }
                else
                {
                    targetPath = m_downloadCenter + "/";
                    if (targetPath == "")
                    {
                        targetPath = "N:/ITRADE-AND/STABLE";
                    }
                }
                m_AutoUpdater = new AutoUpdaterLib.LibUpdate();
                m_AutoUpdater.DownloadURL = targetPath;
                m_AutoUpdater.ExecutableName = AppName;
                m_AutoUpdater.ExeFolder = AppPath;
                m_AutoUpdater.ExeVersion = Application.ProductVersion;
                m_AutoUpdater.MessageString = AppName + resources.GetString("message97");
                m_AutoUpdater.ReleaseNoteURL = "";
                m_AutoUpdater.UpdateXMLLocalPath = AppPath + "\\config\\Update.xml";
                m_AutoUpdater.UpdaterImagePath = AppPath + "\\Resource\\flip_updater.jpg";
                m_AutoUpdater.NetWorkCopy = false;
                //Surveillance Application Permission based on login
                if (setGetSurveillanceUser || UserDetails.GetRoleID() <= 10)
                {
                    m_AutoUpdater.SurveillancePermision = true;
                }
                else
                {
                    m_AutoUpdater.SurveillancePermision = false;
                }
                // The updater's result text decides the code. "Success" gives 0 and "Later" gives
                // 1. "False" leaves -1 with no message. Any other text leaves -1 and shows a
                // warning.
                if (m_AutoUpdater.IsConnectionAvailable())
                {
                    string bRet = m_AutoUpdater.UploadLoad();
                    if (bRet == "Success")
                    {
                        check = 0;
                    }
                    else if (bRet == "Later")
                    {
                        check = 1;
                    }
                    else if (bRet != "False")
                    {
                        System.Windows.Forms.MessageBox.Show(resources.GetString("message96"), AppName + resources.GetString("message97"),
                            System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                            System.Windows.Forms.MessageBoxDefaultButton.Button1, msgOptions);
                    }

                }
                else
                {
                    // No connection leaves the result at -1 and shows a warning.
                    System.Windows.Forms.MessageBox.Show(resources.GetString("message98"), AppName + resources.GetString("message97"),
                      System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning,
                      System.Windows.Forms.MessageBoxDefaultButton.Button1, msgOptions);
                }

                this.Cursor = Cursors.Default;
                return check;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show(resources.GetString("message96"),AppName+ resources.GetString("message97"),
                                                System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Warning, 
                                                 System.Windows.Forms.MessageBoxDefaultButton.Button1, msgOptions);
                this.Cursor = Cursors.Default;
                return check;
            }
        }

        /// <summary>
        /// Only "1" enables and shows the two menu items and their separator. Any other value hides
        /// and disables them.
        /// </summary>
        private void ActivateGoogleMenu(string str_Activate)
        {
            bool bVisible = false;
            if (str_Activate.Equals("1"))
            {
                bVisible = true;
            }
            mnuGoogly.Enabled = bVisible;
            mnuNseBse.Enabled = bVisible;
            mnuGoogly.Visible = bVisible;
            mnuNseBse.Visible = bVisible;
            toolStripSeparator27.Visible = bVisible;

        }
        /// <summary>
        /// Applies the connection settings' auto-accept flag and timeout to the one-touch order
        /// form. This happens only for dealer type 2 and only when that form exists.
        /// </summary>
        public void ChangeOTROrderAcceptTime()
        {
            if (UserDetails.SetGetDealerType == 2 && OrderfrmOneTouch != null)
                OrderfrmOneTouch.ChangeAcceptTime(m_ConnSettingsReader.b_isOTRAutoAccept, m_ConnSettingsReader.OTRAcceptTimeOut);
        }
        #endregion

        #region Index PopUp
        /// <summary>
        /// Builds the 300x135 index popup once and places it near the top-right. With a window
        /// width of 1280 its left edge is 1280-300-7=973, and its top is 20 below this form's top.
        /// </summary>
        public void ShowIndexPopUp(List<SelectedSymbol> a_lstSymbol)
        {
            if (idxpopupnew == null)
            {
                idxpopupnew = new Index(this,false);
                idxpopupnew.Width = 300;
                idxpopupnew.Height = 135;
                idxpopupnew.SetFormDesign("IndexPopUp");
                idxpopupnew.FormClosed += new FormClosedEventHandler(idxpopup_FormClosed);
                idxpopupnew.SetContextMenus();
                idxpopupnew.ShowHideHead_Title(b_ShowIdxHead, b_ShowIdxTitle);
                int nLeft, nTop;
                nLeft = this.Width - idxpopupnew.Width - 7;
                nTop =  this.Top + 20;
                idxpopupnew.Location = new Point(nLeft, nTop);
            }
            // On every call the popup is hidden, shown, restored and given the new symbol list.
            // Then the two status-bar index feeds are unsubscribed while it is open.
            idxpopupnew.Visible = false;
            idxpopupnew.Show();
            idxpopupnew.RestoreForm();
            idxpopupnew.SetIndexPopupRec(a_lstSymbol);
            m_MdiIndexFrmNSE.Unsubscribe();
            m_MdiIndexFrmBSE.Unsubscribe();
        }

        /// <summary>
        /// Saves the popup's records and header/title flags through m_saveRestore, so
        /// creatingobjectforsaveandrestore must have run first. It then rebuilds m_arMdiIdxRecord
        /// from those records and clears idxpopupnew, so the next open builds a new popup.
        /// </summary>
        private void idxpopup_FormClosed(object sender, FormClosedEventArgs e)
        {
            Index objIndx = (Index)sender;
            a_IndxRec = objIndx.GetIndexRecords();
            changed = true;
            b_ShowIdxHead = objIndx.b_ShowHead;
            b_ShowIdxTitle =  objIndx.b_ShowTitle;
            m_saveRestore.SaveIndex(false, objIndx.b_ShowHead, objIndx.b_ShowTitle, a_IndxRec);
            objIndx = null;
            m_arMdiIdxRecord.Clear();
            idxpopupnew = null;
            SelectedSymbol objCirec;
            foreach (CiRecord objCiRec in a_IndxRec.Values)
            {
                objCirec = new SelectedSymbol();
                objCirec.strSymbol = objCiRec.p_strName;
                objCirec.strExchange = objCiRec.p_Exchange;
                m_arMdiIdxRecord.Add(objCirec);
            }
            {
                
                // Resubscribes the status-bar feeds from m_IndexPos, not from the rebuilt list.
                // Entry 0 goes to the first feed and entry 1 to the second. Any further entries
                // are ignored, and with fewer than two entries the missing feed stays
                // unsubscribed.
                for (int i = 0; i < m_IndexPos.Count; i++)
                {
                    if (i == 0)
                    {
                        m_MdiIndexFrmNSE.Subscribe(m_IndexPos[i].strSymbol, m_IndexPos[i].strExchange);
                    }
                    if (i == 1)
                    {
                        m_MdiIndexFrmBSE.Subscribe(m_IndexPos[i].strSymbol, m_IndexPos[i].strExchange);
                    }
                    
                }
            }

            
        }

        /// <summary>
        /// Reopens the popup with the current record list and marks settings as changed.
        /// </summary>
        private void On_MdiIndex_Double_Click(object sender, EventArgs e)
        {
            ShowIndexPopUp(m_arMdiIdxRecord);
            changed = true;
        }
        /// <summary>
        /// Creates a new top-rank window on every call, stops any subscription, lays it out and
        /// hides the extra option. It then subscribes using the exchange, operation type and FAO
        /// type.
        /// </summary>
        public void View_TopRank(string strExchange, string opType, string FAOType)
        {
            string a_strtopRankSrc = strExchange;
            string a_strOpType = opType;
            String a_strFAO = FAOType;
            m_TopRankFrm = new TopRankWatch();
            m_TopRankFrm.StopSubscribe();
            RecalcLayout(m_TopRankFrm);
            m_TopRankFrm.hideMore();
            m_TopRankFrm.SubscribeNewRIC(a_strtopRankSrc, a_strOpType, a_strFAO);
        } 
        #region Change Mouse Curser over

        /// <summary>
        /// Shows the move cursor and a tooltip over the index label. On_IndexMouse_Leave restores
        /// the default cursor.
        /// </summary>
        private void On_IndexMouse_Enter(object sender, EventArgs e)
        {
            ToolStripLabel lblIndex = (ToolStripLabel)sender;
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            lblIndex.ToolTipText = "Popup Index";
        }
        private void On_IndexMouse_Leave(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }
        #endregion
        #endregion

        /// <summary>
        /// Swallows plus and minus keys typed into the main window. When the spread order form has
        /// focus, only '+' is swallowed. Otherwise both are swallowed unless the DGCX order form is
        /// visible or focused.
        /// </summary>
        private void MdiTrading_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (OrderfrmNCDEXSpread != null && OrderfrmNCDEXSpread.ContainsFocus)
            {
                if (e.KeyChar.Equals('+'))
                {
                    e.Handled = true;
                }
            }
            else
            {
                if (e.KeyChar.Equals('+') || e.KeyChar.Equals('-'))
                {
                    if (OrderfrmDGCX.Visible == false && OrderfrmDGCX.Focused==false) 
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same workspace guard and check-toggle pattern as the credit request. The report
        /// window is built on first use and then shown or hidden to match the menu check.
        /// </summary>
        private void codeCorrectionReport_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
                return;
            SaveAndRestore3 objSaveandrestore = new SaveAndRestore3();
            mnuCodeCorrectionReportToolStripMenuItem.Checked = !mnuCodeCorrectionReportToolStripMenuItem.Checked;
            
            if (m_CodeCorrectionReport == null)
            {
                m_CodeCorrectionReport =new   CodeCorrectionReport();
               
                if (Arabic)
                    changeFormLayout(m_CodeCorrectionReport, Arabic);
                RecalcLayout(m_CodeCorrectionReport);
                m_CodeCorrectionReport.FormClosing += new FormClosingEventHandler(m_CodeCorrectionReport_FormClosing);
            }
            if (mnuCodeCorrectionReportToolStripMenuItem.Checked)
            {
                m_CodeCorrectionReport.Visible = true;
                m_CodeCorrectionReport.BringToFront();
            }
            else
                m_CodeCorrectionReport.Visible = false;

        }
    }
}

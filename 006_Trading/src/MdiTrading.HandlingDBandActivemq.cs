/*
 * Loads the trading message log and GTC/GTD orders into the m_FlipBooster store and manages
 * several MDI child windows and menus of the main trading form. FillMsglog runs a stored procedure
 * through the data plugin, hands the rows to m_FlipBooster, and then fills the net-position table.
 * Menu visibility uses a shared map, DicTagName, which links each tagged menu item to its trimmed
 * tag and a "T"/"F" flag. HideFEMenusFromAdmin builds this map and applies the admin hide list
 * from URL_Dict. ValidateMenuEnabled reads the same flags later to refuse order windows. The
 * remaining handlers create, reuse or toggle market-by windows, OI windows, the group order
 * window, the watch window and the spot ticker.
 */
#region///// New Namespaces/////

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using flipBoost;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;

#endregion
namespace Trading
{
    public partial class MdiTrading : Form
    {
        #region ////// DB infomartion /////

        /// <summary>
        /// Loads the message log for the logged-in user and then makes sure the net-position table
        /// is filled, even when the load fails or returns no tables.
        /// </summary>
        public void FillMsglog()
        {
            // The current highest serial in the local message store becomes the P_MaxSlNo bound
            // sent to the procedure, with P_MinSlNo fixed at "0".
            long p_MaxSlNo = m_FlipBooster.messages.GetMaxSerial();
            string p_UserCode = string.Empty;
            string p_Type = string.Empty;
            string P_MinSlNo = "0";
            Dictionary<string, DbType> paramCollection = new Dictionary<string, DbType>();
            // Each key packs the parameter name and its value as "name|value", for example
            // "P_MaxSlNo|1234", and the dictionary value gives its DbType. User code and type are
            // sent as empty strings.
            paramCollection.Add("P_MaxSlNo" + '|' + p_MaxSlNo.ToString(), DbType.Int64);
            paramCollection.Add("P_MinSlNo" + '|' + P_MinSlNo.ToString(), DbType.Int16);
            paramCollection.Add("P_UserCode" + '|' + p_UserCode.ToString(), DbType.String);
            paramCollection.Add("P_Type" + '|' + p_Type.ToString(), DbType.String);
            paramCollection.Add("p_EnteringUserCode" + '|' + loginID.ToString(), DbType.String);
            try
            {
                pLogger.WriteLine(Logging.LogType.Info, "Initial Loading Messagelog data from main DB started");
                // GetData calls SPLOADFLIPLITELOG with the packed parameters. Zero in ErrorCode
                // means success, a positive code is looked up in ErrCodes, and a negative code is
                // logged together with the response message.
                PluginInterface.General.ResponceDto responce = Trading.Plugin.Global.newPlugin.Instance.GetData(paramCollection, "SPLOADFLIPLITELOG", "logDB", "FLIP_SURVEILLANCE");
                pLogger.WriteLine(Logging.LogType.Info, "Initial Loading Messagelog data from main DB completed");
                if (responce.ErrorCode == 0)
                {
                    DataSet MsgDst = responce.Result;
                    if (MsgDst.Tables.Count > 0)
                    {
                        // Selects rows where FilterType is 1 and OrderReplyType is 13, with a null
                        // OrderReplyType counted as 0, plus every row where FilterType is 7. Both
                        // columns are converted to decimal so the comparison is numeric. This
                        // subset is used only on the margin-violation path below.
                        DataTable dtNewUserDetails = new DataView(MsgDst.Tables[0]) { RowFilter = "(Convert(FilterType,'System.Decimal')=1  and  Convert(isnull(OrderReplyType,0),'System.Decimal')=13)or Convert(FilterType,'System.Decimal')=7" }.ToTable();

                        // The whole first table, not only the filtered rows, passes through
                        // CommonModule.WriteMessageToFile, and that result is inserted into the
                        // message store.
                        m_FlipBooster.messages.InsertMessagelog(CommonModule.WriteMessageToFile(MsgDst.Tables[0]));

                        // The net position is recomputed after the log rows are inserted.
                        FillMainDatatable();
                        // User and bank-transfer details are taken from the log only when
                        // margin-violation checking is on and InitialLoading is false.
                        if (AllowMarginvoilation && !InitialLoading)
                        {
                            // This empty loop spins on the calling thread until
                            // ClientDetailsUpdated becomes true, so the user-detail insert below
                            // only runs after that flag is set elsewhere.
                            do
                            {
                            } while (!ClientDetailsUpdated);

                            m_FlipBooster.InsertUserDetailsFromMsgLog(dtNewUserDetails);
                            // A second view over the same table keeps only FilterType 5 rows,
                            // which are passed on as bank-transfer details.
                            DataView dv = new DataView(MsgDst.Tables[0]);
                            dv.RowFilter = "Convert(FilterType,'System.Decimal')=5";
                            DataTable dtbankdetails = dv.ToTable();
                            m_FlipBooster.UpdateBankTranseferDetailsFromMsgLog(dtbankdetails);
                        }
                        // IsFilled is set only on the success path with at least one table. Any
                        // other outcome leaves it to the fallback below.
                        IsFilled = true;
                    }
                }
                else if (responce.ErrorCode > 0)
                {
                    // Positive error codes that are missing from ErrCodes are not logged.
                    if (ErrCodes.m_Errorcode.ContainsKey(responce.ErrorCode))
                        pLogger.WriteLine(Logging.LogType.Error, "Error in SPFILLMSGLOG : " + ErrCodes.m_Errorcode[responce.ErrorCode]);
                }
                else
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error in SPFILLMSGLOG......,Errorcode:"+responce.ErrorCode+",Message:"+responce.Message);
                }
            }
            catch (Exception e2)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in SPFILLMSGLOG  error : " +e2.Message+",Stack trace:"+e2.StackTrace);
            }

            // This fallback covers an error code, an exception or an empty DataSet. It is skipped
            // when IsFilled was already true before the call.
            if (!IsFilled)
            {
                FillMainDatatable();
                IsFilled = true; // if login with user with 0 orders we update IsFilled here
            }

        }

        #region///MBA form code /////////

        /// <summary>
        /// Opens a market-by window for the selected symbol. Up to three windows are created. After
        /// that, a window that is no longer shown is reloaded, or the most recently created one is
        /// brought back.
        /// </summary>
        public void setMBAForm()
        {
            // Start Page workspaces get no market-by window.
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page"))
                return;

            SelectedSymbol m_symbol = null;
            SaveAndRestore3 SaveAndRestore = new SaveAndRestore3();

            int m_formX = 0;
            int m_formY = 0;

            // mbaCount counts the created windows. The window is added to m_MbaForms and marked
            // shown before its symbol is known.
            if (mbaCount < 3)
            {
                mbaCount += 1;
                faoMbafrm = new MBAForm(this);
                // Saved form properties are applied here and again after the location is set
                // below.
                SaveAndRestore.LoadFormProperties(faoMbafrm);
                faoMbafrm.SetGetShowMBAForm = true;
                m_MbaForms.Add(faoMbafrm);
                faoMbafrm.MdiParent = this;
                faoMbafrm.FormClosing += new FormClosingEventHandler(faoMbafrm_FormClosing);

                // The window is switched to right-to-left only when the language setting and its
                // current layout disagree.
                if (Arabic == true && faoMbafrm.RightToLeftLayout == false)
                {
                    changeFormLayout(faoMbafrm, true);
                }
                else if (Arabic == false && faoMbafrm.RightToLeftLayout == true)
                {
                    changeFormLayout(faoMbafrm, false);
                }

                m_symbol = GetActiveFrmSelectedSymbol(faoMbafrm);

                // For the NSEMF exchange no window is loaded or shown. The counter is rolled back
                // and faoMbafrm is cleared, so the next call may create a window again.
                if (m_symbol.strExchange.Equals("NSEMF"))
                {
                    mbaCount -= 1;
                    faoMbafrm = null;
                    return;
                }
                // An empty exchange falls back to DefaultExchange. The empty-exchange focus branch
                // below is therefore reached only if DefaultExchange is itself empty.
                if (m_symbol.strExchange.Equals(""))
                    m_symbol.strExchange = DefaultExchange;

                faoMbafrm.LoadInitialData(m_symbol);
                faoMbafrm.b_AfterLoad = true;
                if (b_MBAPosition == false)
                {
                    // Without a saved position, each window is cascaded 12 pixels further right.
                    // For example, with the form at X 0 the second window goes to 0+10+12*1 = 22.
                    // The vertical offset uses mbpCount, not mbaCount, with 11 pixels per step.
                    m_formX = (this.Location.X + 10) + 12 * (mbaCount - 1);
                    m_formY = this.ClientSize.Height - faoMbafrm.Height - this.ClientAreaHeight() + 11 * (mbpCount - 1);
                }
                else
                {
                    // With a saved position, windows start from m_MBAXPos/m_MBAYPos and move 5
                    // pixels left and 20 pixels down for each mbpCount step.
                    m_formX = m_MBAXPos + -5 * (mbpCount - 1);
                    m_formY = m_MBAYPos + 20 * (mbpCount - 1);
                }
                faoMbafrm.Location = new System.Drawing.Point(m_formX, m_formY);
                SaveAndRestore.LoadFormProperties(faoMbafrm);
                faoMbafrm.Show();
                // Focus goes to the exchange combo when no exchange is set, to the NSE or BSE
                // symbol combo for those exchanges, and to the generic symbol combo otherwise.
                if (m_symbol.strExchange.Equals(""))
                    faoMbafrm.cmbExchange.Focus();
                else if (m_symbol.strExchange.Equals("NSE"))
                    faoMbafrm.cmbNseSymbol.Focus();
                else if (m_symbol.strExchange.Equals("BSE"))
                    faoMbafrm.cmbBseSymbol.Focus();
                else
                    faoMbafrm.cmbSymbol.Focus();
            }
            else
            {
                // Once three windows exist, nothing happens unless faoMbafrm still refers to a
                // window.
                if (faoMbafrm != null)
                {
                    int j = 0;
                    // Finds the first listed window whose SetGetShowMBAForm flag is false, reloads
                    // it and shows it, marks it shown, and stops. j records whether such a window
                    // was found.
                    foreach (Form activeMBA in m_MbaForms)
                    {
                        MBAForm mbaFrm = (MBAForm)activeMBA;
                        if (!mbaFrm.SetGetShowMBAForm)
                        {
                            j += 1;
                            // b_AfterLoad is held false while LoadInitialData runs and set back to
                            // true afterwards.
                            mbaFrm.b_AfterLoad = false;
                            SaveAndRestore.LoadFormProperties(mbaFrm);
                            m_symbol = GetActiveFrmSelectedSymbol(mbaFrm);
                            // An NSEMF symbol ends the whole method here, leaving this window
                            // hidden and its flag false.
                            if (m_symbol.strExchange.Equals("NSEMF"))
                                return;
                            mbaFrm.LoadInitialData(m_symbol);
                            mbaFrm.b_AfterLoad = true;
                            mbaFrm.Visible = true;
                            if (m_symbol.strExchange.Equals(""))
                                mbaFrm.cmbExchange.Focus();
                            else if (m_symbol.strExchange.Equals("NSE"))
                                mbaFrm.cmbNseSymbol.Focus();
                            else if (m_symbol.strExchange.Equals("BSE"))
                                mbaFrm.cmbBseSymbol.Focus();
                            else
                                mbaFrm.cmbSymbol.Focus();
                            mbaFrm.BringToFront();
                            mbaFrm.SetGetShowMBAForm = true;
                            break;
                        }
                    }
                    // When every listed window is already marked shown, the window held in
                    // faoMbafrm is reloaded with the active symbol and brought to the front
                    // instead.
                    if (j == 0)
                    {
                        m_symbol = GetActiveFrmSelectedSymbol(faoMbafrm);
                        if (m_symbol.strExchange.Equals("NSEMF"))
                            return;
                        faoMbafrm.LoadInitialData(m_symbol);
                        // b_AfterLoad is set to true after loading, as on the other two paths.
                        faoMbafrm.b_AfterLoad = true;
                        faoMbafrm.Visible = true;
                        if (m_symbol.strExchange.Equals(""))
                            faoMbafrm.cmbExchange.Focus();
                        else if (m_symbol.strExchange.Equals("NSE"))
                            faoMbafrm.cmbNseSymbol.Focus();
                        else if (m_symbol.strExchange.Equals("BSE"))
                            faoMbafrm.cmbBseSymbol.Focus();
                        else
                            faoMbafrm.cmbSymbol.Focus();
                        faoMbafrm.BringToFront();
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Requests the user's GTC/GTD order details from the OMS report service and stores the
        /// returned DataSet in the order-status store.
        /// </summary>
        private void GETGTCGTDORDERS()
        {
            OMSGeneralReportRequestDTO reportRequest = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            // The request is tied to the current OMS session key. Method 45 and message type 83
            // select the report call.
            reportRequest.getDTOHeader().setSessionKey(OmsSesssionKey);
            reportRequest.setMethodName(45);
            reportRequest.getDTOHeader().setMessageType(83);
            reportRequest.setInitRequest(true);
            // The report string is the procedure name followed by the group separator (U+001D),
            // then name/value pairs. Each name and value are joined by the unit separator
            // (U+001F), and each pair ends with the record separator (U+001E). P_VENUE is sent as
            // a single space.
            string generalReportStr = "SPGTCGTDORDDETAILS" + '\u001D'.ToString()
                                    + "P_ENTERINGUSERCODE" + '\u001F'.ToString() + loginID + '\u001E'.ToString()
                                    + "P_DEALERROLEID" + '\u001F'.ToString() + UserDetails.GetRoleID() + '\u001E'.ToString()
                                    + "P_VENUE" + '\u001F'.ToString() + " " + '\u001E'.ToString();
            reportRequest.setGeneralReportStr(generalReportStr);
            try
            {
                ReportResponse reportResponse = (ReportResponse)ltOMSService.oMSGeneralReportRequestDTO(reportRequest);
                // Zero means success. Positive codes are logged only when ErrCodes knows them, and
                // negative codes get a generic message.
                if (reportResponse.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet dsGtcGtdOrders = reportResponse.getDataset();
                    m_FlipBooster.orderStatus.InsertGTCGTDORDERS(dsGtcGtdOrders);
                }
                else if (reportResponse.getDTOHeader().getErrorCode() > 0)
                {
                    if (ErrCodes.m_Errorcode.ContainsKey(reportResponse.getDTOHeader().getErrorCode()))
                        pLogger.WriteLine(Logging.LogType.Error, ErrCodes.m_Errorcode[reportResponse.getDTOHeader().getErrorCode()]);
                }
                else
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error in Getting GTC,GTD orders.......");
                }
            }
            catch (Exception ex)
            {
                // Only the stack trace is logged here, not the exception message.
                pLogger.WriteLine(Logging.LogType.Error, "Error in Getting GTC,GTD orders......." + ex.StackTrace);
            }
        }

        /// <summary>
        /// Fill Main work space data table
        /// </summary>
        public void FillMainDatatable()
        {
            // Fills the main table through m_FlipBooster's net-position calculation.
            m_FlipBooster.GetNetPosition();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            ContextMenuStrip contextmnu = (ContextMenuStrip)sender;
            // Records the name of the control that opened the menu in the Tag of its first item,
            // so the menu needs at least one item.
            contextmnu.Items[0].Tag = ((ContextMenuStrip)sender).SourceControl.Name;
        }

        private void MnuIntegratedNetPosition_Click(object sender, EventArgs e)
        {
            if (!(m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis")))
            {
            }
        }

        private void m_IntegratedNetPosition_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Opens a new Watch window in the active workspace, but only when that workspace uses
        /// cascade style.
        /// </summary>
        private void mnuWatch_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() != "STYLE_CASCADE")
                return;

            m_Watch = new Watch(this);
            m_Watch.SetWorkSpace(m_ActiveWorkSpc);

            if (m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == "STYLE_CASCADE")
            {
                // In cascade style the expand-all and collapse-all buttons are hidden, and the
                // window is added to the workspace form list before the layout is recalculated.
                m_Watch.btnExpandAll.Visible = false;
                m_Watch.btnCollapseAll.Visible = false;
                m_ActiveWorkSpc.m_wrkSpcForms.Add(m_Watch);
            }
            this.RecalcLayout(m_Watch);
            m_Watch.MinimizeBox = true;
        }

        public void mnuSymbolChart_Click(object sender, EventArgs e)
        {
        }

        public void mnuIndexChart_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Registers every tagged menu item of the main and shortcut strips in DicTagName as
        /// [trimmed tag, "T"]. It then hides the items whose tags appear in the FEMENUS list and
        /// marks them "F". Items already in the map keep their entry, so repeated calls do not add
        /// duplicates.
        /// </summary>
        public void HideFEMenusFromAdmin()
        {
            ToolStripMenuItem mnu_Admin;
            foreach (ToolStripItem msi in (mnuStripMain.Items))
            {
                if (msi is ToolStripMenuItem)
                {
                    mnu_Admin = (ToolStripMenuItem)msi;
                    if ((mnu_Admin.Tag != null) && (!DicTagName.ContainsKey(mnu_Admin)))
                    {
                        TagVisible = new List<string>();
                        TagVisible.Add(mnu_Admin.Tag.ToString().Trim());
                        TagVisible.Add("T");
                        DicTagName.Add(mnu_Admin, TagVisible);
                    }
                    // Top-level items are searched for submenus even when they have no Tag, unlike
                    // deeper levels.
                    GetMenuItems(mnu_Admin);
                }
            }
            foreach (ToolStripItem msi in (toolStripShotcutMenus.Items))
            {
                if (msi is ToolStripMenuItem)
                {
                    mnu_Admin = (ToolStripMenuItem)msi;
                    if ((mnu_Admin.Tag != null) && (!DicTagName.ContainsKey(mnu_Admin)))
                    {
                        TagVisible = new List<string>();
                        TagVisible.Add(mnu_Admin.Tag.ToString().Trim());
                        TagVisible.Add("T");
                        DicTagName.Add(mnu_Admin, TagVisible);
                    }
                    GetMenuItems(mnu_Admin);
                }
            }
            if (URL_Dict.ContainsKey("FEMENUS"))
            {
                // FEMENUS is a '|'-separated list of tags matched without regard to case. For
                // example, "Reports|orders" disables and hides items tagged "REPORTS" or "Orders"
                // and sets their flag to "F".
                String[] str = URL_Dict["FEMENUS"].Split('|');
                for (int k = 0; k < str.Length; k++)
                {
                    foreach (KeyValuePair<ToolStripMenuItem, List<string>> item in DicTagName)
                    {
                        if (item.Value[0].ToUpper() == str[k].ToUpper())
                        {
                            item.Key.Enabled = false;
                            item.Key.Visible = false;
                            item.Value[1] = "F";
                        }
                    }
                }
                // The copy exists because HideMenuItemsCollection replaces entries while
                // DicTagName is being enumerated. Changing a Dictionary during enumeration throws
                // InvalidOperationException, so the changes go to the copy, which then replaces
                // DicTagName. The copy shares the same list objects.
                DicTagNameTemp = new Dictionary<ToolStripMenuItem, List<string>>();
                foreach (var item in DicTagName)
                {
                    DicTagNameTemp.Add(item.Key, item.Value);
                }
                foreach (var item in DicTagName)
                {
                    if (item.Value[1] == "F")
                    {
                        // Descendants of a hidden item are only flagged "F" in the map. Their own
                        // Visible and Enabled values are not changed here.
                        HideMenuItemsCollection(item.Key);
                    }
                }
                DicTagName = DicTagNameTemp;
                // Separators are tidied only in the main strip's top-level drop-downs, not in the
                // shortcut strip or deeper submenus.
                for (int i = 0; i < mnuStripMain.Items.Count; i++)
                {
                    if (mnuStripMain.Items[i] is ToolStripMenuItem)
                    {
                        mnu_Admin = (ToolStripMenuItem)mnuStripMain.Items[i];
                        HideSeparator(mnu_Admin);
                    }
                }
            }
        }
        /// <summary>
        /// Recursively registers tagged menu items under mnu1 as [trimmed tag, "T"]. Untagged items
        /// and everything beneath them are skipped.
        /// </summary>
        private void GetMenuItems(ToolStripMenuItem mnu1)
        {
            ToolStripMenuItem mnu;
            foreach (ToolStripItem msi in (mnu1.DropDownItems))
            {
                if (msi is ToolStripMenuItem)
                {
                    mnu = (ToolStripMenuItem)msi;
                    if (mnu.Tag != null)
                    {
                        if (!DicTagName.ContainsKey(mnu))
                        {
                            TagVisible = new List<string>();
                            TagVisible.Add(mnu.Tag.ToString().Trim());
                            TagVisible.Add("T");
                            DicTagName.Add(mnu, TagVisible);
                        }
                        GetMenuItems(mnu);
                    }
                }
            }
        }
        /// <summary>
        /// Hides each separator in mnu1's drop-down that has no enabled menu item before it,
        /// counting from the start or from the previous separator. Trace: [sep, enabled item, sep,
        /// sep, disabled item, sep] hides the first, fourth and sixth separators. A separator that
        /// follows an enabled item stays visible.
        /// </summary>
        private void HideSeparator(ToolStripMenuItem mnu1)
        {
            bool isSeparatorVisible = true;
            foreach (ToolStripItem msi in (mnu1.DropDownItems))
            {
                if (msi is ToolStripSeparator)
                {
                    if (isSeparatorVisible)
                        msi.Visible = false;

                    // Every separator resets the flag, so the next separator needs its own enabled
                    // item in between. Items that are not menu items leave the flag unchanged.
                    isSeparatorVisible = true;
                }
                else if (msi is ToolStripMenuItem)
                {
                    if (msi.Enabled)
                    {
                        isSeparatorVisible = false;
                    }
                }
            }
        }
        /// <summary>
        /// Recursively flags tagged descendants of mnu1 as "F" in DicTagNameTemp. Only items
        /// already in the map are updated, each with a new list holding the untrimmed tag, and only
        /// tagged items are descended into.
        /// </summary>
        private void HideMenuItemsCollection(ToolStripMenuItem mnu1)
        {
            ToolStripMenuItem mnu;

            foreach (ToolStripItem msi in (mnu1.DropDownItems))
            {
                if (msi is ToolStripMenuItem)
                {
                    mnu = (ToolStripMenuItem)msi;
                    if (mnu.Tag != null)
                    {
                        if (DicTagNameTemp.ContainsKey(mnu))
                        {
                            TagVisible = new List<string>();
                            TagVisible.Add(mnu.Tag.ToString());
                            TagVisible.Add("F");
                            DicTagNameTemp[mnu] = TagVisible;
                        }
                        HideMenuItemsCollection(mnu);
                    }
                }
            }
        }

        #region/////Menus for startDate Work book/////
        /// <summary>
        /// Toggles the category-wise OI violation window. It is created on first use and afterwards
        /// only shown or hidden according to the menu check mark. The listed workspaces ignore the
        /// command.
        /// </summary>
        private void mnuOIVoilation_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
            {
                return;
            }

            mnuOIVoilation.Checked = !mnuOIVoilation.Checked;
            if (objCategoryWiseOIViolation == null)
            {
                objCategoryWiseOIViolation = new CategoryWiseOIViolation();
                objCategoryWiseOIViolation.MaximizeBox = false;
                objCategoryWiseOIViolation.Icon = this.Icon;
                objCategoryWiseOIViolation.MdiParent = this;
                objCategoryWiseOIViolation.FormClosing += new FormClosingEventHandler(objCategoryWiseOIViolation_FormClosing);
                objCategoryWiseOIViolation.Show();
            }
            if (mnuOIVoilation.Checked)
            {
                objCategoryWiseOIViolation.Visible = true;
                objCategoryWiseOIViolation.BringToFront();
            }
            else
            {
                objCategoryWiseOIViolation.Visible = false;
            }

        }
        /// <summary>
        /// Clearing the reference and the check mark makes the next menu click create a new window.
        /// </summary>
        void objCategoryWiseOIViolation_FormClosing(object sender, FormClosingEventArgs e)
        {
            objCategoryWiseOIViolation = null;
            mnuOIVoilation.Checked = false;
        }
        /// <summary>
        /// Mirrors the OI violation toggle for the category-wise OI alert window.
        /// </summary>
        private void mnuOIAlert_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
            {
                return;
            }

            mnuOIAlert.Checked = !mnuOIAlert.Checked;
            if (objCategoryWiseOIAlert == null)
            {
                objCategoryWiseOIAlert = new CategoryWiseOIAlert();
                objCategoryWiseOIAlert.MaximizeBox = false;
                objCategoryWiseOIAlert.Icon = this.Icon;
                objCategoryWiseOIAlert.MdiParent = this;
                objCategoryWiseOIAlert.FormClosing += new FormClosingEventHandler(objCategoryWiseOIAlert_FormClosing);
                objCategoryWiseOIAlert.Show();
            }
            if (mnuOIAlert.Checked)
            {
                objCategoryWiseOIAlert.Visible = true;
                objCategoryWiseOIAlert.BringToFront();
            }
            else
            {
                objCategoryWiseOIAlert.Visible = false;
            }

        }
        void objCategoryWiseOIAlert_FormClosing(object sender, FormClosingEventArgs e)
        {
            objCategoryWiseOIAlert = null;
            mnuOIAlert.Checked = false;
        }

        /// <summary>
        /// Shows the single GroupOrder window, centred horizontally at the bottom of the client
        /// area, and fills it from the active row for a buy or a sell. The window is created only
        /// if none exists.
        /// </summary>
        public void setGroupOrderWindow(bool m_bBuy)
        {
            CiRecord m_rec = null;
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;
            }
            SaveAndRestore3 SaveAndRestore = new SaveAndRestore3();
            SelectedSymbol m_symbol = new SelectedSymbol();

            if (m_groupOrder == null)
            {
                m_groupOrder = new GroupOrder(this);
                m_groupOrder.FormClosing += new FormClosingEventHandler(m_groupOrder_FormClosing);
            }

            // When the workspace has no active row, the last remembered row m_OldCirec is used. If
            // both are null, null is passed on to FillGroupOrderData.
            m_rec = m_ActiveWorkSpc.GetActiveRow();
            if (m_rec == null && m_OldCirec != null)
                m_rec = m_OldCirec;

            m_groupOrder.MinimizeBox = false;
            m_groupOrder.ShowInTaskbar = false;
            m_groupOrder.MdiParent = this;

            // For example, a form 1200 wide and a window 600 wide give X = (1200-600)/2-1 = 299.
            int m_formX = (this.Width - m_groupOrder.Width) / 2 - 1;
            int m_formY = this.ClientSize.Height - m_groupOrder.Height - this.ClientAreaHeight();

            m_groupOrder.Location = new System.Drawing.Point(m_formX, m_formY);
            m_groupOrder.Focus();
            m_groupOrder.Show();

            m_groupOrder.FillGroupOrderData(m_rec, m_bBuy);
            m_groupOrder.BringToFront();

        }
        /// <summary>
        /// Dropping the reference makes the next open create a fresh window. Focus returns to the
        /// watch grid when the active workspace has one.
        /// </summary>
        void m_groupOrder_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_groupOrder = null;

            if (m_ActiveWorkSpc != null && m_ActiveWorkSpc.m_frmWatch != null)
            {
                m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
        }
        private void mnuGroupOrderBuy_Click(object sender, EventArgs e)
        {
            setGroupOrderWindow(true);
        }
        private void mnuGroupOrderSell_Click(object sender, EventArgs e)
        {
            setGroupOrderWindow(false);
        }
        #endregion

        /// <summary>
        /// Returns false and shows a message when the admin flag of the menu item for this product
        /// and side is "F". A product with no branch, or an item missing from DicTagName (for
        /// example, one without a Tag), returns true. The check only reflects admin hiding once
        /// HideFEMenusFromAdmin has built the map.
        /// </summary>
        private bool ValidateMenuEnabled(bool m_bBuy, string strProduct)
        {

            List<string> TagMenu = new List<string>();
            // CASH uses the cash buy/sell items. The branches below use the margin items for
            // INTRADAY and the BTST, MTF and MF items for those products. For example, ("MTF",
            // false) checks mnuMTFSell.
            if (strProduct == "CASH")
            {
                if (m_bBuy == true)
                {
                    if (DicTagName.TryGetValue(mnuBuyCash, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Buy Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                            return false;
                        }
                    }

                    return true;
                }
                else
                {
                    if (DicTagName.TryGetValue(mnuSellCash, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Sell Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                            return false;
                        }
                    }
                    return true;
                }
            }

            else if (strProduct == "INTRADAY")
            {
                if (m_bBuy == true)
                {
                    if (DicTagName.TryGetValue(mnuBuyMargin, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Buy Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    if (DicTagName.TryGetValue(mnuSellMargin, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Sell Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                            return false;
                        }

                    }
                    return true;
                }
            }

            else if (strProduct == "BTST")
            {
                if (m_bBuy == true)
                {
                    if (DicTagName.TryGetValue(mnuBuyBTST, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Buy Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                           return false;
                        }
                    }

                    return true;
                }
                else
                {
                    if (DicTagName.TryGetValue(mnuSellBTST, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Sell Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                           return false;
                        }
                    }

                    return true;
                }
            }
            else if (strProduct == "MTF")
            {
                if (m_bBuy == true)
                {
                    if (DicTagName.TryGetValue(mnuBuyMTF, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Buy Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                            return false;
                        }
                    }

                    return true;
                }
                else
                {
                    if (DicTagName.TryGetValue(mnuMTFSell, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Sell Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                            return false;
                        }
                    }

                    return true;
                }
            }
            else if (strProduct == "MF")
            {
                if (m_bBuy == true)
                {
                    if (DicTagName.TryGetValue(mnuMFBuy, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Buy Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                            return false;
                        }
                    }

                    return true;
                }
                else
                {
                    if (DicTagName.TryGetValue(mnuMFSell, out TagMenu))
                    {
                        if (TagMenu[1].ToUpper() == "F")
                        {
                            MessageBox.Show("Sell Order window is disabled by administrator", AppName, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, msgOptions);
                            return false;
                        }
                    }

                    return true;
                }
            }

            return true;
        }

        #region Spot Ticker

        /// <summary>
        /// Toggles the spot ticker bar with the menu check mark and rearranges the active workspace
        /// to fit.
        /// </summary>
        private void mnuSpotTicker_Click(object sender, EventArgs e)
        {
            mnuSpotTicker.Checked = !mnuSpotTicker.Checked;
            this.SpotTicker.Visible = mnuSpotTicker.Checked;
            m_ActiveWorkSpc.Arrange();

            // The ticker subscription starts once, on the first toggle, when it is neither
            // subscribed nor saved. Later toggles only change visibility.
            if (!b_SpotTickerSubscribe && !b_SpotTickerSaved)
            {
                m_SpotTicker.StartSubscribe();
                b_SpotTickerSubscribe = true;
            }
            // Active forms are shown again after the layout change.
            ShowActiveForms();
        }

        #endregion
    }
}

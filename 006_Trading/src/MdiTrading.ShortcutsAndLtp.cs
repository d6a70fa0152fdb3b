/*
 * Part of the main MDI form: it builds the icon-only shortcut toolbar and restores toolbar
 * positions and captions. It also toggles several report windows and workspace tabs from menu
 * clicks. Report windows share one pattern: the menu item's Checked flag is flipped, the form
 * field is created on the first click, and later clicks show it or close or hide it; a FormClosed
 * handler nulls the field and unchecks the menu so the next click builds a new form. LoadLTPData
 * reads two settings-and-contract text files into the SaveLTPToFile singleton's tables and
 * subscribes each table. changeImage moves itself onto the UI thread, updates the network light
 * and status message, and starts message synchronisation on reconnection. Server requests and
 * background starts here log their failures instead of throwing to the caller.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Threading;
using System.Management;


using C1.Win.C1FlexGrid;



using System.Windows.Forms;
using System.Drawing;
using System.Text;

using System.Net.Sockets;


using System.Xml.Serialization;
namespace Trading
{
    public partial class MdiTrading : System.Windows.Forms.Form
    {
        /// <summary>
        /// Creates ten toolbar items that show only an image and a tooltip, and wires each Click to
        /// an existing handler on this form. The items are stored in form fields, then appended to
        /// toolStripShotcutMenus in a fixed order. Nothing clears the strip first, so each call
        /// appends another full set of buttons and separators.
        /// </summary>
        public void CreateShortcut()
        {
            ObjToolStripSymboleChart = new ToolStripMenuItem();
            ObjToolStripSymboleChart.Name = "SymboleChart";
            ObjToolStripSymboleChart.Text = "";
            ObjToolStripSymboleChart.ToolTipText = "Chart";
            ObjToolStripSymboleChart.Image = Properties.Resources.chart_;
            // With Image display style and an empty Text, the tooltip is the only label the user
            // sees. Every item below repeats this setup with its own name, tooltip, image and
            // handler.
            ObjToolStripSymboleChart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripSymboleChart.Click += new EventHandler(mnuSymbolChart_Click);

            ObjToolStripMenuLogout = new ToolStripMenuItem();
            ObjToolStripMenuLogout.Name = "Logout";
            ObjToolStripMenuLogout.Text = "";
            ObjToolStripMenuLogout.ToolTipText = "Logout";
            ObjToolStripMenuLogout.Image = Properties.Resources.logout;
            ObjToolStripMenuLogout.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripMenuLogout.Click += new EventHandler(mnuLogoutLogin_Click);

            ObjToolStripPotfolio = new ToolStripMenuItem();
            ObjToolStripPotfolio.Name = "Portfolio";
            ObjToolStripPotfolio.Text = "";
            ObjToolStripPotfolio.ToolTipText = "Portfolio";
            ObjToolStripPotfolio.Image = Properties.Resources.portfolio;
            ObjToolStripPotfolio.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripPotfolio.Click += new EventHandler(mnuPosition_Click);

            ObjToolStripMessageLog = new ToolStripMenuItem();
            ObjToolStripMessageLog.Name = "Announcements";
            ObjToolStripMessageLog.Text = "";
            ObjToolStripMessageLog.ToolTipText = "Announcements";
            ObjToolStripMessageLog.Image = Properties.Resources.message_log;
            ObjToolStripMessageLog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripMessageLog.Click += new EventHandler(OnMenu_Announcements);

            ObjToolStripSecurityInformation = new ToolStripMenuItem();
            ObjToolStripSecurityInformation.Name = "SecurityInformation";
            ObjToolStripSecurityInformation.Text = "";
            ObjToolStripSecurityInformation.ToolTipText = "Security Information";
            ObjToolStripSecurityInformation.Image = Properties.Resources.security_high;
            ObjToolStripSecurityInformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripSecurityInformation.Click += new EventHandler(mnuSecuritiesInfo_Click);

            ObjToolStripMarketWatch = new ToolStripMenuItem();
            ObjToolStripMarketWatch.Name = "MarketWatch";
            ObjToolStripMarketWatch.Text = "";
            ObjToolStripMarketWatch.ToolTipText = "Market Watch";
            ObjToolStripMarketWatch.Image = Properties.Resources.marketwatch;
            ObjToolStripMarketWatch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripMarketWatch.Click += new EventHandler(mnuWatch_Click);

            ObjToolStripMenuOrderStatus = new ToolStripMenuItem();
            ObjToolStripMenuOrderStatus.Name = "OrderStatus";
            ObjToolStripMenuOrderStatus.Text = "";
            ObjToolStripMenuOrderStatus.ToolTipText = "Order Status";
            ObjToolStripMenuOrderStatus.Image = Properties.Resources.Order_Status;
            ObjToolStripMenuOrderStatus.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripMenuOrderStatus.Click += new EventHandler(mnuOrderStatus_Click);

            ObjToolStripMenuTradeSummary = new ToolStripMenuItem();
            ObjToolStripMenuTradeSummary.Name = "TradeSummary";
            ObjToolStripMenuTradeSummary.Text = "";
            ObjToolStripMenuTradeSummary.ToolTipText = "Trade Summary";
            ObjToolStripMenuTradeSummary.Image = Properties.Resources.Trade_Summary;
            ObjToolStripMenuTradeSummary.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripMenuTradeSummary.Click += new EventHandler(mnuTradeSummary_Click);

            ObjToolStripMenuIntradayPosition = new ToolStripMenuItem();
            ObjToolStripMenuIntradayPosition.Name = "IntradayPosition";
            ObjToolStripMenuIntradayPosition.Text = "";
            ObjToolStripMenuIntradayPosition.ToolTipText = "Intraday Position";
            ObjToolStripMenuIntradayPosition.Image = Properties.Resources.Intraday_Position;
            ObjToolStripMenuIntradayPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripMenuIntradayPosition.Click += new EventHandler(mnuNetPosition_Click);

            ObjToolStripMenuIntegratedNetPosition = new ToolStripMenuItem();
            ObjToolStripMenuIntegratedNetPosition.Name = "IntegratedNetPosition";
            ObjToolStripMenuIntegratedNetPosition.Text = "";
            ObjToolStripMenuIntegratedNetPosition.ToolTipText = "Integrated NetPosition";
            ObjToolStripMenuIntegratedNetPosition.Image = Properties.Resources.Integrated_Net_position;
            ObjToolStripMenuIntegratedNetPosition.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            ObjToolStripMenuIntegratedNetPosition.Click += new EventHandler(MnuIntegratedNetPosition_Click);

            #region Set Shortcut

            // Insertion order sets the left-to-right order on the strip: market watch, chart and
            // security information, then a separator, then order status, trade summary, portfolio,
            // intraday position, announcements and integrated net position. Logout follows, with a
            // separator on each side.
            toolStripShotcutMenus.Items.Add(ObjToolStripMarketWatch);
            toolStripShotcutMenus.Items.Add(ObjToolStripSymboleChart);

            toolStripShotcutMenus.Items.Add(ObjToolStripSecurityInformation);
            //Add Seperator
            ToolStripSeparator Seperator1 = new ToolStripSeparator();
            toolStripShotcutMenus.Items.Add(Seperator1);

            toolStripShotcutMenus.Items.Add(ObjToolStripMenuOrderStatus);
            toolStripShotcutMenus.Items.Add(ObjToolStripMenuTradeSummary);

            toolStripShotcutMenus.Items.Add(ObjToolStripPotfolio);
            toolStripShotcutMenus.Items.Add(ObjToolStripMenuIntradayPosition);

            toolStripShotcutMenus.Items.Add(ObjToolStripMessageLog);

            toolStripShotcutMenus.Items.Add(ObjToolStripMenuIntegratedNetPosition);

            //Add Seperator
            ToolStripSeparator Seperator = new ToolStripSeparator();
            toolStripShotcutMenus.Items.Add(Seperator);

            toolStripShotcutMenus.Items.Add(ObjToolStripMenuLogout);
            //Add Seperator
            Seperator = new ToolStripSeparator();
            toolStripShotcutMenus.Items.Add(Seperator);
            #endregion
        }

        /// <summary>
        /// Starts FillMainDatatable on a new thread and returns at once, but only when the role ID
        /// converts to 50 or more. For example, role 40 starts nothing and role 50 starts the
        /// thread. The thread is a foreground thread by default, and FillMainDatatable runs outside
        /// this try block, so the catch only covers the role conversion and the thread start.
        /// </summary>
        public void FillClientWisePosition()
        {

            try
            {
                // A role value that cannot be converted to an integer throws here; the catch logs
                // it and no thread starts.
                if ((Convert.ToInt32(UserDetails.SetGetRoleID) >= 50))
                {
                    Thread th = new Thread(FillMainDatatable);
                    th.Start();
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in Filling ClientwiseNetPosition: +" + ex.Message);
            }
        }

        #region Panel

        /// <summary>
        /// Re-arranges the active workspace each time the panel resizes. It does nothing before any
        /// workspace is active or while SizeChangeStatus is true.
        /// </summary>
        private void tspDRABEVOPanel_SizeChanged(object sender, EventArgs e)
        {
            if ((m_ActiveWorkSpc != null) && (SizeChangeStatus == false))
            {
                m_ActiveWorkSpc.Arrange();
            }
        }


        /// <summary>
        /// Flips the shortcut toolbar's visibility and sets the menu caption to the action the next
        /// click will perform. LoadShortcutMenu writes these same two captions from the restored
        /// state, so the texts must stay identical in both places.
        /// </summary>
        private void mnuHideShotcut_Click(object sender, System.EventArgs e)
        {
            if (toolStripShotcutMenus.Visible)
            {
                toolStripShotcutMenus.Visible = false;
                mnuHideShotcut.Text = "Show Shortcut Toolbar";
            }
            else
            {
                toolStripShotcutMenus.Visible = true;
                mnuHideShotcut.Text = "Hide Shortcut Toolbar";
            }
        }

        /// <summary>
        /// Same toggle as the shortcut toolbar, applied to the index toolbar and its menu caption.
        /// </summary>
        private void mnuHideIndex_Click(object sender, System.EventArgs e)
        {
            if (tstripIndex.Visible)
            {
                tstripIndex.Visible = false;
                mnuHideIndex.Text = "Show Index Toolbar";
            }
            else
            {
                tstripIndex.Visible = true;
                mnuHideIndex.Text = "Hide Index Toolbar";
            }
        }

        /// <summary>
        /// Forwards to the quick-add toggle with a null sender and null event args, so that handler
        /// runs without any event data.
        /// </summary>
        private void mnuHideQuickAddSymbol_Click(object sender, EventArgs e)
        {
            mnuQuickAddSymbol_Click(null, null);
        }



        #endregion
        #region Index MouseDown
        /// <summary>
        /// On a left click, shows the exchange-index context menu at the click location, using
        /// tstripIndex as the reference control. It then points m_MdiIndex at m_MdiIndexFrmBSE.
        /// Show returns at once, so m_MdiIndex is already set before any menu item can be clicked.
        /// </summary>
        private void lblBSEIndxName_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                System.Drawing.Point point = e.Location;
                System.Drawing.Point contextMenuPoint = new System.Drawing.Point(point.X, e.Location.Y);
                contextExgIndex.Show(tstripIndex, contextMenuPoint);
                m_MdiIndex = m_MdiIndexFrmBSE;
            }
        }

        #endregion

        /// <summary>
        /// Restores the saved positions of the four toolbars through m_saveRestore, then sets the
        /// Hide/Show captions from the restored visibility. The quick symbol search strip is then
        /// shown or hidden according to the active workspace, not its saved state. If there is no
        /// active workspace, reading its name throws; the catch logs the error and leaves the
        /// quick-search strip and its caption unchanged.
        /// </summary>
        public void LoadShortcutMenu()
        {
            try
            {
                m_saveRestore.LoadControlPosition(ref tstripMain);
                m_saveRestore.LoadControlPosition(ref tstripSymbolSearch);
                m_saveRestore.LoadControlPosition(ref tstripIndex);
                m_saveRestore.LoadControlPosition(ref toolStripShotcutMenus);

                if (toolStripShotcutMenus.Visible)
                {
                    mnuHideShotcut.Text = "Hide Shortcut Toolbar";
                }
                else
                {
                    mnuHideShotcut.Text = "Show Shortcut Toolbar";
                }

                if (tstripIndex.Visible)
                {
                    mnuHideIndex.Text = "Hide Index Toolbar";
                }
                else
                {
                    mnuHideIndex.Text = "Show Index Toolbar";
                }

                //To disable hide/show quick search in these workspaces
                if (m_ActiveWorkSpc.m_wrkSpcName.Equals("Graph") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Advanced Graph") || m_ActiveWorkSpc.m_wrkSpcName.Equals("MarketRoundup")
                    || m_ActiveWorkSpc.m_wrkSpcName.Equals("Customer Care") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Fund Transfer") || m_ActiveWorkSpc.m_wrkSpcName.Equals("IPO Request")
                    || m_ActiveWorkSpc.m_wrkSpcName.Equals("Mutual Fund") || m_ActiveWorkSpc.m_wrkSpcName.Equals("TopRankings") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Symbol View")
                    || m_ActiveWorkSpc.m_wrkSpcName.Equals("Start Page") || m_ActiveWorkSpc.m_bConditional || m_ActiveWorkSpc.m_bCustomIndex
                    || m_ActiveWorkSpc.m_wrkSpcName.Equals("MultiView") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Sector") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Batch Order")
                    || m_ActiveWorkSpc.m_wrkSpcName.Equals("MiniWatch") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Company Profile") || m_ActiveWorkSpc.m_wrkSpcName.Equals("Technical Analysis")
                    || m_ActiveWorkSpc.m_wrkSpcName.Equals("World Indices") || m_ActiveWorkSpc.m_bMyPortfolioWsp || m_ActiveWorkSpc.m_Researchwsp || m_ActiveWorkSpc.m_wrkSpcName.Equals("Fund Withdrawal"))
                {
                    // The strip is hidden for the listed workspace names and for conditional,
                    // custom-index, portfolio and research workspaces. Names are matched with
                    // case-sensitive Equals, so a workspace named "Graph 2" or "graph" still shows
                    // the strip.
                    tstripSymbolSearch.Visible = false;

                }
                else
                {
                    tstripSymbolSearch.Visible = true;
                }

                // The caption is set after the visibility decision, so it names the action the
                // next toggle will take.
                if (tstripSymbolSearch.Visible)
                {
                    mnuHideQuickAddSymbol.Text = "Hide Quick Add Symbol";
                }
                else
                {
                    mnuHideQuickAddSymbol.Text = "Show Quick Add Symbol";
                }

            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in loading ToolstripMenu Items " + ex.Message);
            }
        }
        
        /// <summary>
        /// Fill Expiry Contract
        /// </summary>
        public void FillExpiryContract()
        {
            // Builds a general report request that carries the OMS session key and a fixed method
            // and message type, and sends it through ltOMSService. The call waits for the reply.
            // When the reply succeeds, its "Result" table is handed to
            // m_FlipBooster.InsertExpiryContracts. Every failure path logs instead of throwing.
            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO omsGeneralReportRequestDTO = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            omsGeneralReportRequestDTO.getDTOHeader().setSessionKey(OmsSesssionKey);
            omsGeneralReportRequestDTO.setMethodName(45);
            omsGeneralReportRequestDTO.getDTOHeader().setMessageType(83);
            omsGeneralReportRequestDTO.setInitRequest(true);

            // The query is a report name, then char 29, then the parameter name, char 31, the
            // login ID, and char 30 to close the parameter. The server splits the string on these
            // characters, so their order must be kept.
            String sQuery = "EVROMEX_FE_REPORT_EVROMEX_SPGETEXPIRYCONTRACTS" + (char)29 + "p_EnteringUserCode" + (char)31 + loginID.ToString() + (char)30;

            omsGeneralReportRequestDTO.setGeneralReportStr(sQuery);

            OMSMessagingAPI.Messages.Report.Response.ReportResponse response;
            try
            {
                // The response is cast through object. A reply of another type throws
                // InvalidCastException, and the catch below logs only its stack trace.
                response = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)(object)ltOMSService.oMSGeneralReportRequestDTO(omsGeneralReportRequestDTO);
                // Error code 0 means success. A positive code is logged only when
                // ErrCodes.m_Errorcode has text for it, so a positive code with no entry logs
                // nothing. A negative code logs a generic message.
                if (response.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet ds = response.getDataset();
                    // A successful reply without a "Result" table inserts nothing and logs
                    // nothing.
                    if (ds.Tables.Contains("Result"))
                    {
                        m_FlipBooster.InsertExpiryContracts(response.getDataset().Tables["Result"]);
                    }
                }
                else if (response.getDTOHeader().getErrorCode() > 0)
                {
                    if (ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
                        pLogger.WriteLine(Logging.LogType.Error, "Error in Getting Expiry Contracts : " + ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()]);
                }
                else
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error in Getting Expiry Contracts......");
                }
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in Getting Expiry Contracts : " + ex.StackTrace);
            }
        }

        private void didYouKnowToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing while the active workspace name starts with Start Page, Customer Care,
        /// Technical Analysis or World Indices. Otherwise the first click creates the admin message
        /// report, lays it out, loads its saved properties and hooks FormClosed. Later clicks bring
        /// it to the front when the menu becomes checked, or close it when the menu becomes
        /// unchecked.
        /// </summary>
        private void mnuAdminMessageReport_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
            {
                return;
            }
            // The flag is flipped before the branch runs. Trace: the first click checks the menu
            // and creates the form, the second unchecks it and closes the form, and the third
            // checks it again and builds a new form.
            mnuAdminMessageReport.Checked = !mnuAdminMessageReport.Checked;
            SaveAndRestore3 sar = new SaveAndRestore3();
            if (ObjAdminReport == null)
            {
                ObjAdminReport = new frmUserwiseAdminMessageReport(this);
                RecalcLayout(ObjAdminReport);
                sar.LoadFormProperties(ObjAdminReport);
                ObjAdminReport.FormClosed += new FormClosedEventHandler(ObjAdminReport_FormClosed);
            }
            else if (mnuAdminMessageReport.Checked)
            {
                {
                    ObjAdminReport.Visible = true;
                    ObjAdminReport.BringToFront();
                }
            }
            else
            {
                // When the form has a window handle, Close raises FormClosed, and that handler
                // nulls ObjAdminReport.
                ObjAdminReport.Close();
            }
        }

        /// <summary>
        /// Runs whether the form was closed from the menu or by the user, so the field and the
        /// check mark always reset together.
        /// </summary>
        private void ObjAdminReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            ObjAdminReport = null;
            mnuAdminMessageReport.Checked = false;
        }

        /// <summary>
        /// Follows the same pattern as the admin report and skips the same four workspace prefixes.
        /// Unlike the admin report, it gives the form the main window's icon and loads no saved
        /// properties.
        /// </summary>
        private void mnuPositionMaintanance_Click(object sender, EventArgs e)
        {
            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis") || m_ActiveWorkSpc.GetName().StartsWith("World Indices"))
            {
                return;
            }
            mnuPositionMaintanance.Checked = !mnuPositionMaintanance.Checked;
            if (objPositionMainanaceStatus == null)
            {
                objPositionMainanaceStatus = new PositionMainanaceStatus(this);
                objPositionMainanaceStatus.Icon = Icon;
                RecalcLayout(objPositionMainanaceStatus);
                objPositionMainanaceStatus.FormClosed += new FormClosedEventHandler(objPositionMainanaceStatus_FormClosed);
            }
            else if (mnuPositionMaintanance.Checked)
            {
                {
                    objPositionMainanaceStatus.Visible = true;
                    objPositionMainanaceStatus.BringToFront();
                }
            }
            else
            {
                objPositionMainanaceStatus.Close();
            }
        }

        /// <summary>
        /// Resets the field and the check mark so the next menu click creates a new status form.
        /// </summary>
        private void objPositionMainanaceStatus_FormClosed(object sender, FormClosedEventArgs e)
        {
            objPositionMainanaceStatus = null;
            mnuPositionMaintanance.Checked = false;
        }

        /// <summary>
        /// Reads FileLTPIDX.txt and FileLTPSYMB.txt from AppPath; a missing file leaves its reader
        /// null and skips that section. In each file the first three lines are settings: index file
        /// path, symbol file path and interval. Every later line is a comma-separated contract that
        /// becomes a row. After each file is read, its table goes to SuscribeData, with the flag
        /// true for the index file and false for the symbol file. Both files write the same
        /// singleton settings, so the symbol file's values remain afterwards. Rows are appended
        /// without clearing the tables.
        /// </summary>
        public void LoadLTPData()
        {
            string sPath = AppPath;
            StreamReader IndexReader = null;
            StreamReader SymbolReader = null;
            try
            {
                if (File.Exists(sPath + @"\" + "FileLTPIDX.txt") == true)
                {
                    // Both readers are opened before either file is read. Each section below has
                    // its own try block, so a failure in the index file does not stop the symbol
                    // file from being read.
                    IndexReader = new StreamReader(sPath + @"\" + "FileLTPIDX.txt");
                }
                if (File.Exists(sPath + @"\" + "FileLTPSYMB.txt") == true)
                {
                    SymbolReader = new StreamReader(sPath + @"\" + "FileLTPSYMB.txt");
                }

                try
                {
                    if (IndexReader != null)
                    {
                        // iCount counts only the three header lines and stays at 3 once the
                        // contract rows begin.
                        int iCount = 0;
                        while (IndexReader.EndOfStream != true)
                        {
                            // If the file ends before three lines, only the settings read so far
                            // change. SuscribeData still runs, with an empty table.
                            if (iCount < 3)
                            {
                                if (iCount == 0)
                                {
                                    SaveLTPToFile.getInstance().IndexFilePath = IndexReader.ReadLine();
                                }
                                if (iCount == 1)
                                {
                                    SaveLTPToFile.getInstance().SymbolFilePath = IndexReader.ReadLine();
                                }
                                if (iCount == 2)
                                {
                                    int iTime = 0;
                                    int.TryParse(IndexReader.ReadLine(), out iTime);
                                    // Trace: "15" gives 15, while an empty line or "abc" parses to
                                    // 0 and becomes 30. A negative number is kept as it is.
                                    SaveLTPToFile.getInstance().TimeInterval = iTime == 0 ? 30 : iTime;
                                }
                                iCount = iCount + 1;
                            }
                            else
                            {
                                string sContract = IndexReader.ReadLine();
                                // Fields 0 to 8 are required. A line with fewer fields, including
                                // a blank line, throws when an index is read; the inner catch logs
                                // it, stops reading this file and skips its SuscribeData.
                                string[] stringArray = sContract.Split(',');
                                DataRow drNew = SaveLTPToFile.getInstance().DtIndexDetails.NewRow();
                                drNew["Exchange"] = stringArray[0];
                                drNew["Symbol"] = stringArray[1];
                                drNew["ScripCode"] = stringArray[2];
                                drNew["InstrumentType"] = stringArray[3];
                                drNew["ExpDate"] = stringArray[4];
                                drNew["StrikePrice"] = stringArray[5];
                                drNew["OptionType"] = stringArray[6];
                                drNew["Series"] = stringArray[7];
                                drNew["StrRIC"] = stringArray[8];

                                // Each optional column is copied only when the field count is
                                // larger than its index plus one. BESTBUYQUANTITY at index 10
                                // needs more than 11 fields, and ATP at index 27 needs more than
                                // 28. A 12-field line fills only BESTBUYQUANTITY, and index 9 is
                                // never copied.
                                if (stringArray.Length > 11)
                                {
                                    drNew["BESTBUYQUANTITY"] = stringArray[10];
                                }
                                if (stringArray.Length > 12)
                                {
                                    drNew["BESTBUYPRICE"] = stringArray[11];
                                }
                                if (stringArray.Length > 13)
                                {
                                    drNew["BESTSELLQUANTITY"] = stringArray[12];
                                }
                                if (stringArray.Length > 14)
                                {
                                    drNew["BESTSELLPRICE"] = stringArray[13];
                                }
                                if (stringArray.Length > 15)
                                {
                                    drNew["LTT"] = stringArray[14];
                                }
                                if (stringArray.Length > 16)
                                {
                                    drNew["TOTALQTYTRADED"] = stringArray[15];
                                }
                                if (stringArray.Length > 17)
                                {
                                    drNew["OPENINTEREST"] = stringArray[16];
                                }
                                if (stringArray.Length > 18)
                                {
                                    drNew["OPEN"] = stringArray[17];
                                }
                                if (stringArray.Length > 19)
                                {
                                    drNew["HIGH"] = stringArray[18];
                                }
                                if (stringArray.Length > 20)
                                {
                                    drNew["LOW"] = stringArray[19];
                                }
                                if (stringArray.Length > 21)
                                {
                                    drNew["CLOSE"] = stringArray[20];
                                }
                                if (stringArray.Length > 22)
                                {
                                    drNew["PQU"] = stringArray[21];
                                }
                                if (stringArray.Length > 23)
                                {
                                    drNew["QL"] = stringArray[22];
                                }
                                if (stringArray.Length > 24)
                                {
                                    drNew["LTV"] = stringArray[23];
                                }
                                if (stringArray.Length > 25)
                                {
                                    drNew["UNDERLINING"] = stringArray[24];
                                }
                                if (stringArray.Length > 26)
                                {
                                    drNew["UNDERLININGCONTRACT"] = stringArray[25];
                                }
                                if (stringArray.Length > 27)
                                {
                                    drNew["LTQ"] = stringArray[26];
                                }
                                if (stringArray.Length > 28)
                                {
                                    drNew["ATP"] = stringArray[27];
                                }
                                // Index rows are added without any exchange lookup, unlike symbol
                                // rows.
                                SaveLTPToFile.getInstance().DtIndexDetails.Rows.Add(drNew);
                            }
                        }
                        IndexReader.Close();
                        // The index table is subscribed with the index file path and interval as
                        // they stand at this point, before the symbol file can overwrite them.
                        SaveLTPToFile.getInstance().SuscribeData(SaveLTPToFile.getInstance().DtIndexDetails, SaveLTPToFile.getInstance().IndexFilePath, SaveLTPToFile.getInstance().TimeInterval.ToString(), true);
                    }
                }
                catch (Exception ex)
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error in loding Index LTP data:" + ex.Message);
                }
                try
                {
                    if (SymbolReader != null)
                    {
                        int iCount = 0;
                        while (SymbolReader.EndOfStream != true)
                        {
                            if (iCount < 3)
                            {
                                if (iCount == 0)
                                {
                                    // The symbol file repeats the same three header lines and
                                    // overwrites the singleton settings taken from the index file.
                                    SaveLTPToFile.getInstance().IndexFilePath = SymbolReader.ReadLine();
                                }
                                if (iCount == 1)
                                {
                                    SaveLTPToFile.getInstance().SymbolFilePath = SymbolReader.ReadLine();
                                }
                                if (iCount == 2)
                                {
                                    int iTime = 0;
                                    int.TryParse(SymbolReader.ReadLine(), out iTime);
                                    SaveLTPToFile.getInstance().TimeInterval = iTime == 0 ? 30 : iTime;
                                }
                                iCount = iCount + 1;
                            }
                            else
                            {
                                string sContract = SymbolReader.ReadLine();
                                string[] stringArray = sContract.Split(',');
                                DataRow drNew = SaveLTPToFile.getInstance().DtSymbolDetails.NewRow();
                                drNew["Exchange"] = stringArray[0];
                                drNew["Symbol"] = stringArray[1];
                                drNew["ScripCode"] = stringArray[2];
                                drNew["InstrumentType"] = stringArray[3];
                                drNew["ExpDate"] = stringArray[4];
                                drNew["StrikePrice"] = stringArray[5];
                                drNew["OptionType"] = stringArray[6];
                                drNew["Series"] = stringArray[7];
                                drNew["StrRIC"] = stringArray[8];

                                // A symbol row is kept only when its exchange (field 0) is in
                                // CurrentExchanges and that exchange can resolve the scrip code in
                                // field 2. For example, a contract whose exchange is not loaded is
                                // dropped without logging. Optional market fields are not read
                                // from this file.
                                if (CurrentExchanges.ContainsKey(stringArray[0]) && CurrentExchanges[stringArray[0]].GetSymbolByScripCode(stringArray[2]) != null)
                                {
                                    SaveLTPToFile.getInstance().DtSymbolDetails.Rows.Add(drNew);
                                }
                            }
                        }
                        SymbolReader.Close();
                        // The false flag tells SuscribeData that this is the symbol table; the
                        // index table was subscribed with true.
                        SaveLTPToFile.getInstance().SuscribeData(SaveLTPToFile.getInstance().DtSymbolDetails, SaveLTPToFile.getInstance().SymbolFilePath, SaveLTPToFile.getInstance().TimeInterval.ToString(), false);
                    }
                }
                catch (Exception ex)
                {
                    pLogger.WriteLine(Logging.LogType.Error, "Error in loding Symbol LTP data:" + ex.Message);
                }
            }
            catch (Exception ex)
            {
                // Catches failures in the path check or in opening the files; failures while
                // reading lines are caught in the inner blocks.
                pLogger.WriteLine(Logging.LogType.Error, "Error in LoadLTPData Function Exception : " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens the symbol search in mode 100 as a modal dialog owned by this form, and waits
        /// until it closes.
        /// </summary>
        private void mnumarketDataFileSettings_Click(object sender, EventArgs e)
        {
            int FormMode = 100;
            CommonSymbolSearch m_LTPFindSymbol = new CommonSymbolSearch(FormMode, this);
            SaveAndRestore3 SaveRestore = new SaveAndRestore3();
            m_LTPFindSymbol.ShowDialog(this.FindForm());
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread it posts itself with BeginInvoke and
        /// returns at once, and the update runs later on the UI thread. Nothing happens once the
        /// form is disposed.
        /// </summary>
        public void changeImage(bool status)
        {
            if (!this.IsDisposed)
            {
                if (this.InvokeRequired)
                {
                    DoUpdateDelegate update = new DoUpdateDelegate(changeImage);
                    this.BeginInvoke(update, status);
                }
                else
                {
                    //Function::changeImage(bool status)
                    //Description: This function enables/disables interface based on the Network status.
                    //Arguments: <status> New network status.
                    //Return_Values: none.
                    //Processing: If network is disconnected, than it disables interface ,by setting red symbol at the left bottom corner of the status bar of the application  else it enables the interface.

                    //Set the Connection Status
                    if (status == false)
                    {
                        // On disconnect the light turns red and a red status message is posted.
                        // MessageProvider's IsMinTaken and MinSerialNo are reset to false and 0.
                        if (lblNwStatus != null)
                        {
                            lblNwStatus.Image = Properties.Resources.Circle_Red;
                            lblNwStatus.ToolTipText = "Network Disconnected";
                        }

                        MsgStruct m_MdiMsg = new MsgStruct();
                        m_MdiMsg.Msg = "Network Disconnected";
                        m_MdiMsg.MsgColor = System.Drawing.Color.Red;
                        m_MdiMsg.MsgTitle = "Info";
                        m_MdiMsg.Time = m_ServerTime.ToString();
                        SetMdiStatusMsg(m_MdiMsg);
                        Trading.Plugin.MessageProvider.IsMinTaken = false;
                        Trading.Plugin.MessageProvider.MinSerialNo = 0;
                    }
                    else
                    {
                        if (lblNwStatus != null)
                        {
                            // A connected status from the caller turns the light green only when
                            // ltOMSService also reports connected; otherwise it turns yellow. In
                            // both cases the tooltip and the status message say connected.
                            if (ltOMSService.GetConnectionStatus())
                            {
                                lblNwStatus.Image = Properties.Resources.Circle_Green;
                                if (Trading.Plugin.Global.newPlugin != null)
                                {
                                    try
                                    {
                                        //On reconnection call Msgsynchronisation API
                                        Trading.Plugin.MessageProvider.ISRefreshed = false;
                                        pLogger.WriteLine(Logging.LogType.Info, "Msgsynchronisation Started, SLNo starting from:" + m_FlipBooster.messages.GetMaxSerial());
                                        // Synchronisation starts from the highest serial already
                                        // held in m_FlipBooster.messages. It runs on the UI
                                        // thread, so the window waits until it returns. A failure
                                        // is logged, and the status updates below still run.
                                        Trading.Plugin.MessageProvider.Msgsynchronisation(" ", m_FlipBooster.messages.GetMaxSerial());
                                        pLogger.WriteLine(Logging.LogType.Info, "Msgsynchronisation completed");
                                    }
                                    catch (Exception ex)
                                    {
                                        pLogger.WriteLine(Logging.LogType.Error, "Error in Msgsynchronisation():" + ex.Message);
                                    }
                                }
                            }
                            else
                            {
                                lblNwStatus.Image = Properties.Resources.Circle_Yellow;
                            }
                            lblNwStatus.ToolTipText = "Network Connected";
                        }

                        MsgStruct m_MdiMsg = new MsgStruct();
                        m_MdiMsg.Msg = "Network Connected";
                        m_MdiMsg.MsgColor = System.Drawing.Color.Green;
                        m_MdiMsg.MsgTitle = "Info";
                        m_MdiMsg.Time = m_ServerTime.ToString();
                        SetMdiStatusMsg(m_MdiMsg);
                    }

                }
            }
        }

        /// <summary>
        /// Records the current server time against the given ID in ActIds, locked on ActIds itself.
        /// If Add throws, for example on an ID that is already stored, the catch logs it and
        /// releases the lock.
        /// </summary>
        public void setActIds(int IDS)
        {
            try
            {
                Monitor.Enter(ActIds);
                ActIds.Add(IDS, m_ServerTime);
                Monitor.Exit(ActIds);
            }
            catch (Exception ex)
            {
                pLogger.WriteLine(Logging.LogType.Error, "Error in setActIds()  - " + ex.StackTrace.ToString() + "Message - " + ex.Message);
                Monitor.Exit(ActIds);
            }
        }

        /// <summary>
        /// Loads client details only for role IDs of 20 or more, except 25. For example, roles 10
        /// and 25 are skipped, while 20 and 50 load. SetClientdetails receives b_NewUser before
        /// GetClientFrmDB is called.
        /// </summary>
        public void LoadClientDetails()
        {
            if (UserDetails.GetRoleID() >= 20 && UserDetails.GetRoleID() != 25)
            {
                m_ClientDetails.SetClientdetails(b_NewUser);
                m_ClientDetails.GetClientFrmDB();
            }
        }
        private void newintToolStripMenuItem_Click(object sender, EventArgs e)
        {
        } 

        #region Fund Withdrawal
        /// <summary>
        /// Users who are not clients get an information box and nothing else. For clients, the
        /// "Fund Withdrawal" workspace is built once with an empty form list and cached in
        /// m_Workspaces; later clicks reuse the cached workspace.
        /// </summary>
        private void mnuOnlineFundwithdrawal_Click(object sender, EventArgs e)
        {
            if (!UserDetails.m_bClient)
            {
                MessageBox.Show(resources.GetString("Retail investors feature"), resources.GetString(AppName), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string _WorkspaceName = "Fund Withdrawal";
            bool status = true;
            if (m_Workspaces.ContainsKey(_WorkspaceName) == false)
            {
                // Create array of forms for this worskpace
                ArrayList arrForms = new ArrayList();
                // Add forms to it..
                Workspace wrkSpc = new Workspace(this, _WorkspaceName, WorkSpaceStyle.STYLE_SPLITTER);
                wrkSpc.CreateForms(arrForms);
                //Add this workspace to our collection, ...
                m_Workspaces.Add(_WorkspaceName, wrkSpc);
            }

            // When the item is unchecked and enabled, the click opens the workspace as a tab. It
            // then treats the first form of the now-active workspace as a CustomerCareWsp and
            // navigates it with the user code, server time and session key. This relies on
            // CreateNewTab having made this workspace active.
            if (mnuOnlineFundwithdrawal.Checked == false && mnuOnlineFundwithdrawal.Enabled == true)
            {
                mnuOnlineFundwithdrawal.Enabled = false;
                CreateNewTab(_WorkspaceName);
                {
                    CustomerCareWsp ccWsp = (CustomerCareWsp)m_ActiveWorkSpc.m_wrkSpcForms[0];
                    ccWsp.NavigateToFundTransfer(UserDetails.m_UserCode, M_ServerTime.ToString(), OmsSesssionKey);
                    mnuOnlineFundwithdrawal.Enabled = true;
                }
            }
            else
            {
                // Any other click removes the tab. Checked ends as the inverse of
                // RemoveExistingTab's result, so a removal that returns false leaves the item
                // checked.
                status = !RemoveExistingTab(_WorkspaceName);
                mnuOnlineFundwithdrawal.Enabled = true;
            }
            mnuOnlineFundwithdrawal.Checked = status;
        }

        /// <summary>
        /// Skips only three workspace prefixes; World Indices is not among them, unlike the admin
        /// and position reports. For client users, sendQuery runs when the form is created and
        /// again each time it is re-shown. Any exception in this handler is swallowed without
        /// logging.
        /// </summary>
        private void mnuFundWithdrawalReport_Click(object sender, EventArgs e)
        {

            if (m_ActiveWorkSpc.GetName().StartsWith("Start Page") || m_ActiveWorkSpc.GetName().StartsWith("Customer Care") || m_ActiveWorkSpc.GetName().StartsWith("Technical Analysis"))
            {
                return;
            }

            mnuFundWithdrawalReport.Checked = !mnuFundWithdrawalReport.Checked;
            SaveAndRestore3 sar = new SaveAndRestore3();
            try
            {
                if (FundWithdraw == null)
                {
                    FundWithdraw = new FundWithdrawalHistory(this);
                    RecalcLayout(FundWithdraw);
                    sar.LoadFormProperties(FundWithdraw);
                    FundWithdraw.FormClosed += new FormClosedEventHandler(FundWithdraw_FormClosed);
                    if (UserDetails.m_bClient)
                        FundWithdraw.sendQuery();

                }
                else if (mnuFundWithdrawalReport.Checked)
                {
                    FundWithdraw.Visible = true;
                    FundWithdraw.BringToFront();
                    if (UserDetails.m_bClient)
                        FundWithdraw.sendQuery();
                }
                else
                {
                    // Unchecking only hides the form, so FormClosed does not fire, the form keeps
                    // its data, and the next check shows the same form again.
                    FundWithdraw.Visible = false;
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Fires only when the form is really closed, not when it is hidden, and clears the field
        /// so the next click creates a new history form.
        /// </summary>
        private void FundWithdraw_FormClosed(object sender, FormClosedEventArgs e)
        {
            FundWithdraw = null;
            mnuFundWithdrawalReport.Checked = false;
        }
        #endregion
    }
}

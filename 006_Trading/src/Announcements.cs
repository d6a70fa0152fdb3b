/*
 * Shows announcements and message-log entries in a grid, in one of two modes picked in
 * Announcements_Load. With the plugin instance present, the grid binds to a DataTable view.
 * fillAnnouncementgrid loads that table on the ThreadFill thread, from a server report for a past
 * date or from the booster store for today. DoUpdatePublishMsg filters live OrderInfo messages and
 * inserts matches at the top. With no plugin object, cmbExchange_SelectedIndexChanged fills plain
 * rows for the chosen type and DoUpdate appends live MsgStruct messages. Worker results reach the
 * grid through BeginInvoke, and the flag f keeps live rows out while a load runs.
 */
namespace Trading
{
    using C1.Win.C1FlexGrid;
    using C1.Win.C1FlexGrid.Classic;
    using OMSMessagingAPI.Messages;
    using OMSMessagingAPI.Messages.Report.Request;
    using OMSMessagingAPI.Messages.Report.Response;
    using PresentationControls;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Trading.Properties;
    using Trading.Plugin;
   

    /// <summary>
    /// A non-top-level form, so the MDI window can host it as a child. Its toolbar combo
    /// cmbExchange holds the message type, and in plugin mode cmbCheckVenue holds the venues.
    /// Together they drive every load and every live-message filter below.
    /// </summary>
    public class Announcements : Form
    {
        private System.ComponentModel.IContainer components;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcAnnouncements;
        private ToolStrip tsAnnouncement;
        private ToolStripLabel tslblAnnouncements;
        private ToolStripComboBox cmbExchange;
        private SplitContainer splitAnnoncement;
        private ContextMenuStrip contextmnuAnnouncementToExcel;
        private ToolStripMenuItem ContxtmnuExportToExcel;
        private ToolStripComboBox cmbxVenue;
        private ToolStripButton toolbtnRefresh;
        /// <summary>
        /// Set by InitialSubscribe from GeneralMsg.m_GeneralMsg. UnSubscribe and the non-booster
        /// path of cmbExchange_SelectedIndexChanged read it, so InitialSubscribe has to run before
        /// either of them.
        /// </summary>
        public GeneralMsg pGeneralMsg = null;
        private MdiTrading m_frmMDi = null;
        private Workspace pWrkSpc = null;
        /// <summary>
        /// The message type last filled in non-plugin mode. cmbExchange_SelectedIndexChanged
        /// returns early when the same type is picked again, so a Leave that re-runs the handler
        /// does not rebuild the rows.
        /// </summary>
        private string m_ExgOld = "";
        /// <summary>
        /// Starts as MdiTrading.DefaultExchange. Only SetExchange and GetExchange touch it here.
        /// </summary>
        public string m_Exchange="";
        private ToolStripMenuItem mnuCopyToExcel;
        internal PresentationControls.CheckBoxComboBox cmbCheckVenue;
        /// <summary>
        /// Column name to width, filled once in Announcements_Load, where a width of -1 is stored
        /// as 90. It is handed by reference to the field chooser.
        /// </summary>
        private Dictionary<string, int> m_WidthDict = new Dictionary<string, int>();
        /// <summary>
        /// The filter chosen in the Message Filter dialog. The live checks in DoUpdatePublishMsg
        /// and ISActiveScrip read it too. RefreshClick replaces it with a fresh OrderFilterClass,
        /// which drops the dialog's choices from the live filtering.
        /// </summary>
        OrderFilterClass m_Orderfilterclass = new OrderFilterClass();
        /// <summary>
        /// The table behind the grid. Loads replace it with a new table instead of refilling it,
        /// and Monitor locks are taken on it, so the locked object is whichever table the field
        /// holds at that moment.
        /// </summary>
        private DataTable dtAnnoucement = new DataTable("Announcement");
        private DataColumn dcol;
        /// <summary>
        /// Cleared at the start of fillAnnouncementgrid and set again at its end.
        /// DoUpdatePublishMsg adds a live row only while it is true, so no row is added to a table
        /// that a running load is about to replace.
        /// </summary>
        private bool f = true;
        /// <summary>
        /// Set by the Message Filter dialog before it starts its own load, and set false again on
        /// every path after that. RefreshClick loads only while it is false.
        /// </summary>
        public bool Filtering = false;
        /// <summary>
        /// The background load. Both starters begin a new thread only when this is null or its
        /// state is not Running, so a second request made during a running load does nothing.
        /// </summary>
        private Thread ThreadFill = null;
        private Button BtnPrevious;
        private Button btnNext;
        private Button btnTop;
        private Button btnLast;
        private Panel panel1;
        /// <summary>
        /// Page tables for the four navigation buttons, which bind the grid to dtlist[pages].
        /// RefreshClick empties it.
        /// </summary>
        private List<DataTable> dtlist = new List<DataTable>();
        /// <summary>
        /// True when the first page is shown, false after Next or Last.
        /// </summary>
        bool currentpages = true;
        private TextBox txtTotalRecord;
        private Label label1;
        private SaveAndRestore3 saveandrestre;
        private Dictionary<string, bool> colDetails;
        DataView dtview;
        private OrderFilterForm m_Orderfilterform;
        private frmBPDeposit objfrmBPDeposit;
        /// <summary>
        /// Index into dtlist of the page being shown.
        /// </summary>
        private int pages = new int();
        /// <summary>
        /// Compared with pages in btnNext_Click to decide when Next is disabled.
        /// </summary>
        private int page = new int();
        private PictureBox pictureBox1;
        private AnimationControl anim;
        /// <summary>
        /// Builds the controls, then stores the parent MDI window that the load and close handlers
        /// use. The form is marked non-top-level so it can be placed inside another window.
        /// </summary>
        public Announcements(MdiTrading frmParent)
        {
            this.InitializeComponent();
            this.m_frmMDi = frmParent;
            this.Icon = MdiTrading.Appl_Ion;
            // Added before Announcements_Load adds the other types, so "All" is item 0.
            // InitialSubscribe's SelectedIndex = 1 therefore picks the first type added by Load.
            this.cmbExchange.Items.Add("All");
            this.TopLevel = false;
            this.anim = new AnimationControl(this);
            // Not left inside the animation panel (never shown): under Mono a form parented there keeps a window
            // manager that cannot make it an MDI child (View > Announcements, Order > Order Messages).
            this.anim.Controls.Remove(this);
            this.m_Exchange = MdiTrading.DefaultExchange;
        }

        /// <summary>
        /// Saves the grid's column layout through SaveAndRestore3 under the workspace name, which
        /// is empty without a workspace. It closes the file, then calls setfield so the visibility
        /// rules for the current type apply again over the saved layout.
        /// </summary>
        private void objitemSaveColumnSetting_Click(object sender, EventArgs e)
        {
            string strWksName = "";
            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgSubStyle = null;
            if (this.pWrkSpc != null)
            {
                strWksName = this.pWrkSpc.GetName();
            }

            this.saveandrestre = new SaveAndRestore3();
            this.saveandrestre.Save(this, this.fgcAnnouncements, fgSubStyle, false, strWksName);
            this.saveandrestre.CloseFile();
            this.setfield();
        }
        /// <summary>
        /// Opens the add/remove-columns chooser with the grid and m_WidthDict passed by reference.
        /// It stores a new SaveAndRestore3 in saveandrestre, which setfield later uses to reload
        /// column settings.
        /// </summary>
        void objitemFieldChooser_Click(object sender, EventArgs e)
        {
            this.saveandrestre = new SaveAndRestore3();
            AddRemoveCols addrmvcols = new AddRemoveCols();
            addrmvcols.AddColumnToList(this, ref this.fgcAnnouncements, ref this.m_WidthDict, this.saveandrestre);
            this.setfield();
        }
        /// <summary>
        /// Shows the additional-deposit dialog modally. Nothing from it is read back here.
        /// </summary>
        void objitemaddDepositAmt_Click(object sender, EventArgs e)
        {
            this.objfrmBPDeposit = new frmBPDeposit();
            this.objfrmBPDeposit.ShowDialog();
        }
        /// <summary>
        /// Builds the 18 text columns of the live table, matching the grid's 18 columns so binding
        /// lines them up. Because every column holds text, the enum values that DoUpdatePublishMsg
        /// and UpdateInitial assign end up stored as their names. Lookups elsewhere use lower-case
        /// names such as "usercode", which DataTable column lookup accepts because it ignores case
        /// when no two columns differ only by case.
        /// </summary>
        private void createdatatable()
        {
            this.dcol = new DataColumn("Time", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Message", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Usercode", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Euser", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Venue", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Product", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("BuyOrSell", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Symbol", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Scripcode", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Series", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Expirationdate", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Style", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("CallPut", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("StrikePrice", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Quantity", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Price", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol); 
            this.dcol = new DataColumn("Channel", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol);
            this.dcol = new DataColumn("Transid", typeof(string));
            this.dtAnnoucement.Columns.Add(this.dcol); 
        }
   
        /// <summary>
        /// Reuses the order-filter dialog as a message filter. Order-only controls are disabled,
        /// and the message type, date and venue controls are shown. After OK, the toolbar mirrors
        /// the choice and a load starts with m_Orderfilterclass, the object handed to the dialog
        /// when it was built. The dialog's controls are then set back to the order-filter layout.
        /// </summary>
        void objitemMessagefilter_Click(object sender, EventArgs e)
        {
            m_Orderfilterform = new OrderFilterForm(this.m_Orderfilterclass, this.m_frmMDi);
            m_Orderfilterform.cmbChanel.Enabled = false;
            m_Orderfilterform.cmbStatus.Enabled = false;
            m_Orderfilterform.cmbClientType.Enabled = false;
            m_Orderfilterform.chkown.Enabled = false;
            m_Orderfilterform.cmbxMessageType.Enabled = true;
            m_Orderfilterform.cmbxMessageType.Visible = true;
            m_Orderfilterform.Dtpdate.Enabled = true;
            m_Orderfilterform.Dtpdate.Visible = true;
            m_Orderfilterform.lblDate.Enabled = true;
            m_Orderfilterform.lblmessagetype.Enabled = true;
            m_Orderfilterform.gpExchanges.Visible = false;
            m_Orderfilterform.cmbVenue.Visible = true;
            m_Orderfilterform.lblExchange.Visible = true;
            m_Orderfilterform.lblDate.Visible = true;
            m_Orderfilterform.lblmessagetype.Visible = true;
            // Each opening starts from the first message type with blank user and dealer codes,
            // whatever was chosen the previous time.
            m_Orderfilterform.cmbxMessageType.SelectedIndex = 0;
            m_Orderfilterform.tbUserId.Text = "";
            m_Orderfilterform.txtDealercode.Text = "";
            m_Orderfilterform.ShowDialog();
            if (m_Orderfilterform.isOk)
            {
                // gettFilterformData runs before m_Orderfilterclass is handed to the load, so the
                // load sees the values read from the dialog.
                m_Orderfilterform.gettFilterformData();
                Filtering = true;
                cmbExchange.Text = m_Orderfilterform.cmbxMessageType.Text;
                cmbCheckVenue.Text = m_Orderfilterform.cmbVenue.Text.ToUpper();
                // ALL is unchecked before the chosen venue is checked.
                // cmbCheckVenue_CheckBoxCheckedChanged unchecks every other box whenever ALL is
                // checked, and it would undo the single venue if ALL were still checked.
                if (cmbCheckVenue.Items.Contains(m_Orderfilterform.cmbVenue.Text.ToUpper()))
                {
                    ((CheckBox)cmbCheckVenue.CheckBoxItems["ALL"]).Checked = false;
                    ((CheckBox)cmbCheckVenue.CheckBoxItems[m_Orderfilterform.cmbVenue.Text.ToUpper()]).Checked = true;
                }

                // Publishes the venue text on MdiTrading for other forms to read.
                MdiTrading.strvenue = cmbCheckVenue.Text;
                // A new load starts only when none exists or the last one is not Running. Either
                // way Filtering ends false, so a later Refresh loads again.
                if (ThreadFill == null)
                {
                    ThreadFill = new Thread(new ParameterizedThreadStart(fillAnnouncementgrid));
                    ThreadFill.Start(m_Orderfilterclass);
                    Filtering = false;
                }
                else if (ThreadFill.ThreadState != System.Threading.ThreadState.Running)
                    {
                        ThreadFill = new Thread(new ParameterizedThreadStart(fillAnnouncementgrid));
                        ThreadFill.Start(m_Orderfilterclass);
                        Filtering = false;
                    }
                else
                    Filtering = false;
            }
            
        // Undoes the message-filter layout set above so the dialog's controls show the
        // order-filter arrangement again.
        m_Orderfilterform.chkown.Enabled = true;
            m_Orderfilterform.cmbxMessageType.Enabled = false;
            m_Orderfilterform.cmbxMessageType.Visible = false;
            m_Orderfilterform.Dtpdate.Enabled =false;
            m_Orderfilterform.Dtpdate.Visible = false;
            m_Orderfilterform.lblDate.Enabled = false;
            m_Orderfilterform.lblmessagetype.Enabled = false;
            m_Orderfilterform.gpExchanges.Visible = true;
            m_Orderfilterform.cmbVenue.Visible = false;
            m_Orderfilterform.lblExchange.Visible = false;
            m_Orderfilterform.lblDate.Visible = false;
            m_Orderfilterform.lblmessagetype.Visible = false;

        }

        /// <summary>
        /// Runs on ThreadFill with an OrderFilterClass. It clears f and shows the spinner, then
        /// turns the product key and buy/sell into codes. A date other than today's yyyy-MM-dd goes
        /// to the server report path and today's date goes to the booster path. Both paths end by
        /// posting BindAnnouncment through FillDBAnnoucement. Finally f is set true again, and
        /// Refresh and the spinner are handled on the window's thread.
        /// </summary>
        public void fillAnnouncementgrid(object obj)
        {
            f = false;
            // On the worker thread InvokeRequired is true, so the spinner is shown by posting
            // ShowWait(true). Called directly on the window's thread, the method shows no spinner.
            if (this.InvokeRequired)
            {
                DoUpdateInitialUpdation1 a = ShowWait;
                BeginInvoke(a,new object[]{true});
            }
            OrderFilterClass filterClass = (OrderFilterClass)obj;
            
            // Translates the product filter under a lock on the MDI's product map. "ALL" becomes
            // "0" on the first entry, and a matching key becomes its value. With an empty map the
            // loop body never runs, so "ALL" stays "ALL". A key with no match is left as it is.
            lock (m_frmMDi.m_Product)
            {
                try
                {
                    foreach (KeyValuePair<string, string> pData in m_frmMDi.m_Product)
                    {
                        if (filterClass.SetGetProductType == "ALL")
                        {
                            filterClass.SetGetProductType = "0";
                            break;
                        }
                        else if (pData.Key == filterClass.SetGetProductType)
                        {
                            filterClass.SetGetProductType = pData.Value;
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in product casting in fillAnnouncementgrid():" + ex.Message);
                }
            }
            // "BUY" becomes "1", "SELL" becomes "2", and anything else, "ALL" and null included,
            // becomes "0". A filter already converted by an earlier load holds "1" or "2", which
            // match neither word, so converting it again gives "0".
            filterClass.SetGetBuySell = buysell(filterClass.SetGetBuySell).ToString();

            // RefreshClick sets today's date in exactly this format, so its loads take the booster
            // path. Any other value, a null date included, takes the report path.
            if (filterClass.SetGetDate != DateTime.Now.Date.ToString("yyyy-MM-dd"))
            {
                #region SurvilenceLog

                // Every empty or null filter field gets a filler value here, a single space for
                // most, "0" for product and "ALL" for symbol. This gives each parameter in the
                // request string a value.
                if (filterClass.SetGetDealerCode == null || filterClass.SetGetDealerCode == "")
                    filterClass.SetGetDealerCode = " ";
                if (filterClass.SetGetUserCode == null || filterClass.SetGetUserCode == "")
                    filterClass.SetGetUserCode = " ";
                if (filterClass.SetGetProductType == null || filterClass.SetGetProductType == "")
                    filterClass.SetGetProductType = "0";
                if (filterClass.SetGetInstType == null || filterClass.SetGetInstType == "")
                    filterClass.SetGetInstType = " ";
                if (filterClass.SetGetDealerCode == null || filterClass.SetGetDealerCode == "")
                    filterClass.SetGetDealerCode = " ";
                if (filterClass.SetGetScripCode == null || filterClass.SetGetScripCode == "")
                    filterClass.SetGetScripCode = " ";
                if (filterClass.SetGetExchange == null || filterClass.SetGetExchange == "")
                    filterClass.SetGetExchange = " ";

                if (filterClass.SetGetSeries == null || filterClass.SetGetSeries == "")
                    filterClass.SetGetSeries = " ";
                if (filterClass.SetGetDate == null || filterClass.SetGetDate == "")
                    filterClass.SetGetDate = " ";
                if (filterClass.SetGetStrikePrice == null || filterClass.SetGetStrikePrice == "")
                    filterClass.SetGetStrikePrice = " ";
                if (filterClass.SetGetOptType == null || filterClass.SetGetOptType == "")
                    filterClass.SetGetOptType = " ";
                if (filterClass.SetGetSymbol == null || filterClass.SetGetSymbol == "")
                    filterClass.SetGetSymbol = "ALL";
                if (filterClass.SetGetExpdate == null || filterClass.SetGetExpdate == "")
                    filterClass.SetGetExpdate = " ";


                // Builds the report request: it carries the session key, method number 45, the
                // REPORTSLOG_REQ message type and the initial-request flag, with the parameter
                // string set below.
                OMSGeneralReportRequestDTO oGhelpReprtLogReqDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

                oGhelpReprtLogReqDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                oGhelpReprtLogReqDTO.setMethodName(45);
                oGhelpReprtLogReqDTO.getDTOHeader().setMessageType((int)MessageType.REPORTSLOG_REQ);
                oGhelpReprtLogReqDTO.setInitRequest(true);

                // The string is "logDB", char 30, the procedure name and char 29, followed by one
                // pair per parameter: name, char 31, value, char 30. For example a buy filter adds
                // "P_BuySell", char 31, "1" and char 30. The parameter order is fixed by this
                // expression.
                string strrequest = "logDB" + (char)30
                                    + "FLIP_SURVEILLANCE_SPGETORDERMSGLOG" + (char)29
                                    + "P_BuySell" + (char)31 + filterClass.SetGetBuySell + (char)30
                                 + "P_EnteringUsercode" + (char)31 + filterClass.SetGetDealerCode + (char)30
                                 + "P_OrderingUsercode" + (char)31 + filterClass.SetGetUserCode + (char)30
                                 + "P_ProductType" + (char)31 + filterClass.SetGetProductType + (char)30
                                 + "P_InstrumentType" + (char)31 + filterClass.SetGetInstType + (char)30
                                 + "P_VenueScripCode" + (char)31 + filterClass.SetGetScripCode + (char)30
                                 + "P_venuecode" + (char)31 + filterClass.SetGetExchange + (char)30
                                 + "P_Series" + (char)31 + filterClass.SetGetSeries + (char)30
                                 + "P_date" + (char)31 + filterClass.SetGetDate + (char)30
                                 + "P_StrikePrice" + (char)31 + filterClass.SetGetStrikePrice + (char)30
                                 + "P_OptionType" + (char)31 + filterClass.SetGetOptType + (char)30
                                 + "P_SecurityCode" + (char)31 + filterClass.SetGetSymbol + (char)30
                                 + "P_FilterType" + (char)31 + filterClass.SetGetMessageType + (char)30
                                 + "P_Expdate" + (char)31 + filterClass.SetGetExpdate + (char)30;

                oGhelpReprtLogReqDTO.setGeneralReportStr(strrequest);

                try
                {
                    // A call that waits for the reply, made on the worker thread so the window
                    // keeps responding. Any exception from it is caught below and its stack trace
                    // logged.
                    ReportResponse ohelpReprtLogRespDTO = (ReportResponse)(object)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(oGhelpReprtLogReqDTO);

                    // An error code of 0 means success. A positive code is logged with its text
                    // when ErrCodes knows it and skipped otherwise. Any other code gets a generic
                    // log line.
                    if (ohelpReprtLogRespDTO.getDTOHeader().getErrorCode() == 0)
                    {
                        System.Data.DataSet dsAccountingInfo = ohelpReprtLogRespDTO.getDataset();

                        // Only a dataset with a "Result" table changes the grid. A successful
                        // reply without one leaves the old rows in place.
                        if (dsAccountingInfo.Tables.Contains("Result"))
                        {
                            if (this.InvokeRequired)
                                this.Invoke(new MethodInvoker(dtAnnoucement.Clear));
                            else
                                dtAnnoucement.Clear();
                            // The result table replaces dtAnnoucement outright. The Clear before
                            // it empties the old table, which may still be bound to the grid, so
                            // it runs on the window's thread.
                            dtAnnoucement = ohelpReprtLogRespDTO.getDataset().Tables["Result"];
                            // The view is taken from the new table before any filter or bind, so
                            // the role filter below and BindAnnouncment both work on the loaded
                            // rows.
                            dtview = dtAnnoucement.DefaultView;
                            try
                            {
                                // On this thread UpdateInitial posts itself once per row and
                                // returns at once. The posted conversions run on the window's
                                // thread in the order they were posted, so all of them finish
                                // before the bind that FillDBAnnoucement posts after this loop.
                                foreach (DataRow dr in dtAnnoucement.Rows)
                                {
                                    UpdateInitial(dr);
                                }
                            }
                            catch (Exception ex)
                            {
                                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in filling to datattable in fillAnnouncementgrid():" + ex.Message);
                            }
                            // For role IDs of 20 and above, the view keeps only the client codes
                            // in m_ClientDetails. Codes A and B give the list "'A','B'" and the
                            // filter "UserCode IN ('A','B')".
                            if (MdiTrading.UserDetails.GetRoleID() >= 20)
                            {
                                string strcode = "";
                                foreach (DataRow dr in MdiTrading.m_ClientDetails.GetClientCode().Rows)
                                {
                                    if (strcode == "")
                                    {
                                        strcode = "'" + dr["Usercode"].ToString() + "'";
                                    }
                                    else
                                    {
                                        strcode = strcode + ",'" + dr["Usercode"].ToString() + "'";
                                    }
                                }
                                dtview.RowFilter = "UserCode IN (" + strcode + ")";
                            }
                            FillDBAnnoucement(dtview);
                            // Shown from the worker thread when the loaded table has no rows. The
                            // grid is still bound to the empty view.
                            if (dtAnnoucement.Rows.Count == 0)
                            {
                                MessageBox.Show("No Data Found", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);                                
                            }
                        }
                    }
                    else if (ohelpReprtLogRespDTO.getDTOHeader().getErrorCode() > 0)
                    {
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(ohelpReprtLogRespDTO.getDTOHeader().getErrorCode()))
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetMessagelog : " + MdiTrading.ErrCodes.m_Errorcode[ohelpReprtLogRespDTO.getDTOHeader().getErrorCode()]);
                        }
                    }
                    else
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetMessagelog......");
                    }
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in GetMessagelog : " + ex.StackTrace);
                }
            

            #endregion
            }
            else
            {
                // The booster store is queried with the date written as dd/MM/yyyy.
                filterClass.SetGetDate = System.DateTime.Now.Date.ToString("dd/MM/yyyy");
                // The table may be bound to the grid, so it is emptied on the window's thread.
                if (this.InvokeRequired)
                    this.Invoke(new MethodInvoker(this.dtAnnoucement.Clear));
                else
                    this.dtAnnoucement.Clear();
                // The record limit comes from txtTotalRecord, which Load sets to 100. Text that
                // does not parse as an int gives 0.
                int totalrecs = 0;
                int.TryParse(this.txtTotalRecord.Text, out totalrecs);
                filterClass.SetGetTotalRecords = totalrecs;
                if (!MdiTrading.m_bEnableBooster)
                {
                    // The booster is off: there is no store to read, and the list stays empty.
                }
                else if (filterClass.SetGetMessageType == "Admin-Message" || filterClass.SetGetMessageType == "Other Messages" || filterClass.SetGetMessageType == "ExchangeMessage" || filterClass.SetGetMessageType == "MktPointer-Comm" || filterClass.SetGetMessageType == "MktPointer-Cash" || filterClass.SetGetMessageType == "Square-Off-Margin" || filterClass.SetGetMessageType == "Square-Off-Margin" || filterClass.SetGetMessageType == "Call-Margin")
                {
                    // These types are read from the exchange-message store. The check spells
                    // "Other Messages" with a space, as the non-plugin list does, so the plugin
                    // list's "OtherMessages" falls through to GetMessagelog.
                    dtAnnoucement = MdiTrading.m_FlipBooster.messages.GetExchangeMessages(filterClass);
                }
                else if (filterClass.SetGetMessageType == "0" && filterClass.SetGetExchange == "ALL" && filterClass.SetGetUserCode == "" )
                {
                    // Only a filter with message type "0", exchange "ALL" and an empty user code
                    // gets here. RefreshClick sets the exchange to empty or to a quoted list, so
                    // its loads never match.
                    dtAnnoucement = MdiTrading.m_FlipBooster.messages.GetAllMessage(filterClass);
                }
                else
                {
                    // Every other type and filter is read from the message log.
                    dtAnnoucement = MdiTrading.m_FlipBooster.messages.GetMessagelog(filterClass);
                }
                try
                {
                    if (dtAnnoucement.Rows.Count == 0)
                    {
                        MessageBox.Show("No Data Found", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Rewrites each Time cell with the server date. For a value with a space, the
                    // date goes in front of the second token; for a value without a space, in
                    // front of its only token. An empty or DBNull cell becomes the date followed
                    // by a space. The fr-FR culture makes the date separator a slash.
                    Monitor.Enter(dtAnnoucement);
                    foreach (DataRow dr in dtAnnoucement.Rows)
                    {
                        if (dr["Time"] != null && dr["Time"] != "")
                        {
                            string[] datecollection = dr["Time"].ToString().Trim().Split(' ');
                            
                            if (datecollection.Length>1)
                            {
                                dr["Time"] = MdiTrading.m_ServerTime.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR")) + " " + datecollection[1];
                            }
                            else if (datecollection.Length>0)
                            {
                                dr["Time"] = MdiTrading.m_ServerTime.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.CreateSpecificCulture("fr-FR")) + " " + datecollection[0];
                            }
                        }
                    }
                    Monitor.Exit(dtAnnoucement);
                }
                catch
                {
                    try
                    {
                        Monitor.Exit(dtAnnoucement);
                    }
                    catch
                    {
                    }
                }
                // The view is taken from the table the booster returned, replacing the view of the
                // table cleared above.
                this.dtview = this.dtAnnoucement.DefaultView;

                try
                {                    
                    // Product, Channel and BuyorSell cells are turned from numbers into their enum
                    // values, and an empty cell counts as 0. A cell holding text that is not a
                    // number makes Convert.ToInt32 throw. The error is logged and the remaining
                    // rows stay unconverted.
                    Monitor.Enter(dtAnnoucement);
                    foreach (DataRow dr in dtAnnoucement.Rows)
                    {
                        dr["Product"] = (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)(Convert.ToInt32(dr["Product"].ToString()==""?0:dr["Product"]));
                        dr["Channel"] = (OMSMessagingAPI.Messages.FieldType.ChannelValue)(Convert.ToInt32(dr["Channel"].ToString()==""?0:dr["Channel"]));
                        dr["BuyorSell"] = (OMSMessagingAPI.Messages.FieldType.BuySellValues)(Convert.ToInt32(dr["buyorsell"].ToString()==""?0:dr["buyorsell"]));
                    }
                    Monitor.Exit(dtAnnoucement);
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in filling to datattable in fillAnnouncementgrid():" + ex.Message);
                    Monitor.Exit(dtAnnoucement);
                }

                // Posts the bind of the new view to the window's thread.
                this.FillDBAnnoucement(dtview);
            }
            // Live rows are accepted again. Then, from the worker thread, Refresh is re-enabled
            // and the spinner hidden, both posted to the window's thread.
            f = true;
            if (this.InvokeRequired)
            {
                ENABLECONTROLDelegate d = new ENABLECONTROLDelegate(Enablecontrol);
                this.BeginInvoke(d, new object[] { });
            }
            if (this.InvokeRequired)
            {
                DoUpdateInitialUpdation1 a = ShowWait;
                BeginInvoke(a, new object[] { false });
            }
        }
        /// <summary>
        /// Maps "BUY" to 1 and "SELL" to 2, and any other text or null to 0. The comparison is
        /// case-sensitive, so "Buy" gives 0.
        /// </summary>
        public int buysell(string buysell)
        {
            if (buysell == "BUY")
                return 1;
            else if (buysell == "SELL")
                return 2;
            else
                return 0;
        }
        /// <summary>
        /// For the non-order types in the first list, the detail columns are hidden. The second
        /// test holds for any text, so every other type reaches the second branch. There the detail
        /// columns are shown and the saved order and widths are restored through saveandrestre,
        /// which Load's plugin branch or the menu handlers must have created first.
        /// </summary>
        public void setfield()
        {
            if (this.cmbExchange.Text == "All" || this.cmbExchange.Text == "Authentication" || this.cmbExchange.Text == "LiveUpdation" || this.cmbExchange.Text == "MktPointer-Comm" || this.cmbExchange.Text == "MktPointer-Cash" || this.cmbExchange.Text == "Admin-Message" || this.cmbExchange.Text == "OtherMessages" || this.cmbExchange.Text == "ExchangeMessage")
            {
                hidefield(false);
            }
            else if (this.cmbExchange.Text != "All" || this.cmbExchange.Text != "Authentication" || this.cmbExchange.Text != "LiveUpdation" || this.cmbExchange.Text != "MktPointer-Comm" || this.cmbExchange.Text != "MktPointer-Cash" || this.cmbExchange.Text != "Admin-Message" || this.cmbExchange.Text != "OtherMessages" || this.cmbExchange.Text == "ExchangeMessage")
            {
                hidefield(true);
                try
                {
                    string strWksName1 = "";
                    C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgSubStyle1 = null;
                    List<int> lstColId1 = new List<int>();
                    List<string> lstCaption = new List<string>();
                    this.colDetails = new Dictionary<string, bool>();
                    if (this.pWrkSpc != null)
                    {
                        strWksName1 = this.pWrkSpc.GetName();
                    }
                    string strAnnouncement="";
                    // LoadCols fills colDetails with column name to visible, and lstColId1 with
                    // widths for the visible columns in order.
                    saveandrestre.LoadCols(this.Name, this.fgcAnnouncements, fgSubStyle1, ref this.colDetails, ref lstColId1, ref lstCaption, false, ref strAnnouncement, strWksName1);
                    int c = 0;
                    // Each visible saved column is moved to the next free position c and given
                    // lstColId1[c] as its width, and hidden ones are only hidden. With Time
                    // visible, Usercode hidden, Message visible and widths [135, 650], Time goes
                    // to position 0 at 135 and Message to position 1 at 650.
                    foreach (string key in this.colDetails.Keys)
                    {
                        bool b = this.colDetails[key];
                        int i = this.fgcAnnouncements.get_ColIndex(key);
                        this.fgcAnnouncements.set_ColHidden(i, !b);
                        if (i > -1)
                        {
                            if (b == true)
                            {
                                this.fgcAnnouncements.ColumnCollection.Move(i, c);
                                this.fgcAnnouncements.set_ColWidth(c, lstColId1[c]);
                                c++;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Restore Announcement Column : " + ex.Message + ", StackTrace : " + ex.StackTrace);
                }
            }
        }

        /// <summary>
        /// Shows or hides the 16 detail columns together. Time and Message are not in the list, so
        /// they stay as they are, and the non-order types show only those two.
        /// </summary>
        public void hidefield(bool var)
        {
            this.fgcAnnouncements.ColumnCollection["usercode"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["Euser"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["Symbol"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["venue"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["strikeprice"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["callput"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["style"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["scripcode"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["transid"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["buyorsell"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["channel"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["expirationdate"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["product"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["Series"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["Price"].Visible = var;
            this.fgcAnnouncements.ColumnCollection["Quantity"].Visible = var;
           
        }
        /// <summary>
        /// Disposes the designer's components container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The grid takes 18 columns from the resource string. The Refresh button,
        /// record label and box, and the loading picture start hidden, and so do the paging panel
        /// and cmbxVenue. The Load handler shows the first four in plugin mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Announcements));
            PresentationControls.CheckBoxProperties checkBoxProperties1 = new PresentationControls.CheckBoxProperties();
            this.fgcAnnouncements = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.contextmnuAnnouncementToExcel = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ContxtmnuExportToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuCopyToExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tsAnnouncement = new System.Windows.Forms.ToolStrip();
            this.tslblAnnouncements = new System.Windows.Forms.ToolStripLabel();
            this.toolbtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.cmbExchange = new System.Windows.Forms.ToolStripComboBox();
            this.cmbxVenue = new System.Windows.Forms.ToolStripComboBox();
            this.splitAnnoncement = new System.Windows.Forms.SplitContainer();
            this.label1 = new System.Windows.Forms.Label();
            this.txtTotalRecord = new System.Windows.Forms.TextBox();
            this.cmbCheckVenue = new PresentationControls.CheckBoxComboBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnTop = new System.Windows.Forms.Button();
            this.btnLast = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.BtnPrevious = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.fgcAnnouncements)).BeginInit();
            this.contextmnuAnnouncementToExcel.SuspendLayout();
            this.tsAnnouncement.SuspendLayout();
            this.splitAnnoncement.Panel1.SuspendLayout();
            this.splitAnnoncement.Panel2.SuspendLayout();
            this.splitAnnoncement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // fgcAnnouncements
            // 
            this.fgcAnnouncements.AutoResize = false;
            this.fgcAnnouncements.BackColor = System.Drawing.Color.FromArgb(190, 221, 249);
            this.fgcAnnouncements.BackColorBkg = System.Drawing.Color.FromArgb(190, 221, 249);
            this.fgcAnnouncements.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcAnnouncements.Cols = 18;
            this.fgcAnnouncements.ColumnInfo = resources.GetString("fgcAnnouncements.ColumnInfo");
            this.fgcAnnouncements.ContextMenuStrip = this.contextmnuAnnouncementToExcel;
            this.fgcAnnouncements.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgcAnnouncements.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcAnnouncements.ExtendLastCol = true;
            this.fgcAnnouncements.FixedCols = 0;
            this.fgcAnnouncements.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcAnnouncements.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgcAnnouncements.ForeColorSel = System.Drawing.SystemColors.ControlText;
            this.fgcAnnouncements.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcAnnouncements.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcAnnouncements.Location = new System.Drawing.Point(0, 0);
            this.fgcAnnouncements.Name = "fgcAnnouncements";
            this.fgcAnnouncements.NodeClosedPicture = null;
            this.fgcAnnouncements.NodeOpenPicture = null;
            this.fgcAnnouncements.OutlineCol = -1;
            this.fgcAnnouncements.Rows = 1;
            this.fgcAnnouncements.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcAnnouncements.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcAnnouncements.ShowSort = false;
            this.fgcAnnouncements.Size = new System.Drawing.Size(930, 360);
            this.fgcAnnouncements.StyleInfo = resources.GetString("fgcAnnouncements.StyleInfo");
            this.fgcAnnouncements.TabIndex = 1;
            this.fgcAnnouncements.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcAnnouncements.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcAnnouncements.WordWrap = true;
            this.fgcAnnouncements.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgcAnnouncements_AfterScroll);
            this.fgcAnnouncements.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.fgcAnnouncements_MouseDoubleClick);
            this.fgcAnnouncements.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.fgcAnnouncements_BeforeScroll);
            // 
            // contextmnuAnnouncementToExcel
            // 
            this.contextmnuAnnouncementToExcel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ContxtmnuExportToExcel,
            this.mnuCopyToExcel});
            this.contextmnuAnnouncementToExcel.Name = "contextmnuAnnouncementToExcel";
            this.contextmnuAnnouncementToExcel.Size = new System.Drawing.Size(151, 48);
            // 
            // ContxtmnuExportToExcel
            // 
            this.ContxtmnuExportToExcel.Name = "ContxtmnuExportToExcel";
            this.ContxtmnuExportToExcel.Size = new System.Drawing.Size(150, 22);
            this.ContxtmnuExportToExcel.Text = "Export to Excel";
            this.ContxtmnuExportToExcel.Click += new System.EventHandler(this.On_Export_Click);
            // 
            // mnuCopyToExcel
            // 
            this.mnuCopyToExcel.Name = "mnuCopyToExcel";
            this.mnuCopyToExcel.Size = new System.Drawing.Size(150, 22);
            this.mnuCopyToExcel.Text = "Copy To Excel";
            this.mnuCopyToExcel.Click += new System.EventHandler(this.mnuCopyToExcel_Click);
            // 
            // tsAnnouncement
            // 
            this.tsAnnouncement.BackgroundImage = global::Trading.Properties.Resources.bg_2;
            this.tsAnnouncement.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsAnnouncement.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsAnnouncement.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tslblAnnouncements,
            this.toolbtnRefresh,
            this.cmbExchange,
            this.cmbxVenue});
            this.tsAnnouncement.Location = new System.Drawing.Point(0, 0);
            this.tsAnnouncement.Margin = new System.Windows.Forms.Padding(1, 0, 1, 0);
            this.tsAnnouncement.Name = "tsAnnouncement";
            this.tsAnnouncement.Size = new System.Drawing.Size(930, 25);
            this.tsAnnouncement.TabIndex = 2;
            this.tsAnnouncement.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tsAnnouncement_KeyDown);
            // 
            // tslblAnnouncements
            // 
            this.tslblAnnouncements.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tslblAnnouncements.Name = "tslblAnnouncements";
            this.tslblAnnouncements.Size = new System.Drawing.Size(188, 22);
            this.tslblAnnouncements.Text = "Announcements /Messages...";
            this.tslblAnnouncements.MouseHover += new System.EventHandler(this.tslblAnnouncements_MouseHover);
            this.tslblAnnouncements.MouseLeave += new System.EventHandler(this.tslblAnnouncements_MouseLeave);
            this.tslblAnnouncements.Click += new System.EventHandler(this.tslblAnnouncements_Click);
            // 
            // toolbtnRefresh
            // 
            this.toolbtnRefresh.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolbtnRefresh.AutoToolTip = false;
            this.toolbtnRefresh.BackgroundImage = global::Trading.Properties.Resources.button1;
            this.toolbtnRefresh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.toolbtnRefresh.CheckOnClick = true;
            this.toolbtnRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolbtnRefresh.ForeColor = System.Drawing.Color.Black;
            this.toolbtnRefresh.ImageTransparentColor = System.Drawing.SystemColors.HighlightText;
            this.toolbtnRefresh.Margin = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.toolbtnRefresh.Name = "toolbtnRefresh";
            this.toolbtnRefresh.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.toolbtnRefresh.Size = new System.Drawing.Size(70, 23);
            this.toolbtnRefresh.Tag = "                     ";
            this.toolbtnRefresh.Text = "   Refresh  ";
            this.toolbtnRefresh.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolbtnRefresh.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolbtnRefresh.Visible = false;
            this.toolbtnRefresh.Click += new System.EventHandler(this.toolbtnRefresh_Click);
            // 
            // cmbExchange
            // 
            this.cmbExchange.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExchange.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbExchange.MaxDropDownItems = 9;
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cmbExchange.Size = new System.Drawing.Size(125, 25);
            this.cmbExchange.SelectedIndexChanged += new System.EventHandler(this.cmbExchange_SelectedIndexChanged);
            this.cmbExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbExchange_KeyDown);
            this.cmbExchange.Leave += new System.EventHandler(this.cmbExchange_Leave);
            this.cmbExchange.Click += new System.EventHandler(this.cmbExchange_Click_1);
            // 
            // cmbxVenue
            // 
            this.cmbxVenue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.cmbxVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbxVenue.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.cmbxVenue.Name = "cmbxVenue";
            this.cmbxVenue.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.cmbxVenue.Size = new System.Drawing.Size(100, 25);
            this.cmbxVenue.Visible = false;
            this.cmbxVenue.SelectedIndexChanged += new System.EventHandler(this.cmbxVenue_SelectedIndexChanged);
            // 
            // splitAnnoncement
            // 
            this.splitAnnoncement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitAnnoncement.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitAnnoncement.IsSplitterFixed = true;
            this.splitAnnoncement.Location = new System.Drawing.Point(0, 0);
            this.splitAnnoncement.Name = "splitAnnoncement";
            this.splitAnnoncement.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitAnnoncement.Panel1
            // 
            this.splitAnnoncement.Panel1.Controls.Add(this.label1);
            this.splitAnnoncement.Panel1.Controls.Add(this.txtTotalRecord);
            this.splitAnnoncement.Panel1.Controls.Add(this.cmbCheckVenue);
            this.splitAnnoncement.Panel1.Controls.Add(this.tsAnnouncement);
            // 
            // splitAnnoncement.Panel2
            // 
            this.splitAnnoncement.Panel2.Controls.Add(this.fgcAnnouncements);
            this.splitAnnoncement.Panel2.Controls.Add(this.pictureBox1);
            this.splitAnnoncement.Panel2.Controls.Add(this.panel1);
            this.splitAnnoncement.Size = new System.Drawing.Size(930, 416);
            this.splitAnnoncement.SplitterDistance = 25;
            this.splitAnnoncement.SplitterWidth = 1;
            this.splitAnnoncement.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(190, 221, 249);
            this.label1.Location = new System.Drawing.Point(368, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Max Record";
            this.label1.Visible = false;
            // 
            // txtTotalRecord
            // 
            this.txtTotalRecord.Location = new System.Drawing.Point(436, 2);
            this.txtTotalRecord.MaxLength = 10;
            this.txtTotalRecord.Name = "txtTotalRecord";
            this.txtTotalRecord.Size = new System.Drawing.Size(70, 20);
            this.txtTotalRecord.TabIndex = 0;
            this.txtTotalRecord.Visible = false;
            this.txtTotalRecord.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTotalRecord_KeyDown);
            this.txtTotalRecord.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
            // 
            // cmbCheckVenue
            // 
            checkBoxProperties1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cmbCheckVenue.CheckBoxProperties = checkBoxProperties1;
            this.cmbCheckVenue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckVenue.FormattingEnabled = true;
            this.cmbCheckVenue.Location = new System.Drawing.Point(509, 2);
            this.cmbCheckVenue.Name = "cmbCheckVenue";
            this.cmbCheckVenue.Size = new System.Drawing.Size(121, 21);
            this.cmbCheckVenue.TabIndex = 1;
            this.cmbCheckVenue.Leave += new System.EventHandler(this.cmbCheckVenue_Leave);
            this.cmbCheckVenue.CheckBoxCheckedChanged += new System.EventHandler(this.cmbCheckVenue_CheckBoxCheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.ErrorImage = null;
            this.pictureBox1.Image = global::Trading.Properties.Resources.loading;
            this.pictureBox1.InitialImage = null;
            this.pictureBox1.Location = new System.Drawing.Point(389, 145);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(38, 36);
            this.pictureBox1.TabIndex = 7;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(190, 221, 249);
            this.panel1.Controls.Add(this.btnTop);
            this.panel1.Controls.Add(this.btnLast);
            this.panel1.Controls.Add(this.btnNext);
            this.panel1.Controls.Add(this.BtnPrevious);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 360);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(930, 30);
            this.panel1.TabIndex = 6;
            this.panel1.Visible = false;
            // 
            // btnTop
            // 
            this.btnTop.Location = new System.Drawing.Point(797, 3);
            this.btnTop.Name = "btnTop";
            this.btnTop.Size = new System.Drawing.Size(28, 23);
            this.btnTop.TabIndex = 4;
            this.btnTop.Text = "<<";
            this.btnTop.UseVisualStyleBackColor = true;
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // btnLast
            // 
            this.btnLast.Location = new System.Drawing.Point(897, 3);
            this.btnLast.Name = "btnLast";
            this.btnLast.Size = new System.Drawing.Size(29, 23);
            this.btnLast.TabIndex = 5;
            this.btnLast.Text = ">>";
            this.btnLast.UseVisualStyleBackColor = true;
            this.btnLast.Click += new System.EventHandler(this.btnLast_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(865, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(26, 23);
            this.btnNext.TabIndex = 2;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // BtnPrevious
            // 
            this.BtnPrevious.Location = new System.Drawing.Point(833, 3);
            this.BtnPrevious.Name = "BtnPrevious";
            this.BtnPrevious.Size = new System.Drawing.Size(26, 23);
            this.BtnPrevious.TabIndex = 3;
            this.BtnPrevious.Text = "<";
            this.BtnPrevious.UseVisualStyleBackColor = true;
            this.BtnPrevious.Click += new System.EventHandler(this.BtnPrevious_Click);
            // 
            // Announcements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(930, 416);
            this.Controls.Add(this.splitAnnoncement);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Announcements";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Announcements / Messages";
            this.Load += new System.EventHandler(this.Announcements_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Announcements_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Announcements_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.fgcAnnouncements)).EndInit();
            this.contextmnuAnnouncementToExcel.ResumeLayout(false);
            this.tsAnnouncement.ResumeLayout(false);
            this.tsAnnouncement.PerformLayout();
            this.splitAnnoncement.Panel1.ResumeLayout(false);
            this.splitAnnoncement.Panel1.PerformLayout();
            this.splitAnnoncement.Panel2.ResumeLayout(false);
            this.splitAnnoncement.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Sets up the grid and the type lists. The grid is reduced to its header row, sorting is
        /// turned off for each column, and the detail columns are hidden. Then the plugin branch
        /// builds and binds the table, restores the column layout, applies the theme and adds the
        /// type, venue and menu items. With no plugin object, the other branch fills the type list
        /// from the exchanges and fixed types. When the plugin object exists without an instance,
        /// neither list is filled.
        /// </summary>
        private void Announcements_Load(object sender, EventArgs e)
        {
            if (this.dtlist.Count == 0)
            {
                btnNext.Enabled = false;
            }
            this.BtnPrevious.Enabled = false; 
            ((C1FlexGridBase)fgcAnnouncements).AutoSizeRows();
            fgcAnnouncements.WordWrap = true;
            fgcAnnouncements.Rows = 1;
            ((C1FlexGridBase)fgcAnnouncements).TopRow = this.fgcAnnouncements.Rows;
            // The stored record count is written and then replaced by 100, so each opening starts
            // at 100.
            txtTotalRecord.Text = MdiTrading.m_ConnSettingsReader.SetGetTotalRecords.ToString();
            txtTotalRecord.Text = "100";
            int col;
            for (col = 0; col < this.fgcAnnouncements.Cols; col++)
            {
                this.fgcAnnouncements.ColumnCollection[col].AllowSorting = false;
            }
            this.hidefield(false);

            if (Trading.Plugin.Global.newPlugin != null)
            {
                if (Trading.Plugin.Global.newPlugin.Instance != null)
                {
                        this.label1.Visible = true;
                        this.txtTotalRecord.Visible = true;
                        // The table is built and bound before the column layout is restored, so
                        // LoadCols and the later setfield calls find the bound columns.
                        this.createdatatable();
                        dtview = this.dtAnnoucement.DefaultView;
                        ((C1FlexGridBase)fgcAnnouncements).DataSource = dtview;

                        #region Column Settings

                        // The same saved-column restore as in setfield, run with a new
                        // SaveAndRestore3 that stays in saveandrestre for setfield to use later.
                        try
                        {
                            string strWksName1 = "";
                            C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgSubStyle1 = null;
                            List<int> lstColId1 = new List<int>();
                            List<string> lstCaption = new List<string>();
                            this.colDetails = new Dictionary<string, bool>();
                            if (this.pWrkSpc != null)
                            {
                                strWksName1 = this.pWrkSpc.GetName();
                            }
                            string strAnnouncement="";
                            saveandrestre = new SaveAndRestore3();
                            saveandrestre.LoadCols(this.Name, this.fgcAnnouncements, fgSubStyle1, ref this.colDetails, ref lstColId1, ref lstCaption, false, ref strAnnouncement, strWksName1);
                            int c = 0;
                            foreach (string key in this.colDetails.Keys)
                            {
                                bool b = this.colDetails[key];

                                int i = this.fgcAnnouncements.get_ColIndex(key);
                                this.fgcAnnouncements.set_ColHidden(i, !b);
                                if (i > -1)
                                {
                                    if (b == true)
                                    {
                                        this.fgcAnnouncements.ColumnCollection.Move(i, c);
                                        this.fgcAnnouncements.set_ColWidth(c, lstColId1[c]);
                                        c++;
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in Restore Announcement Column :" + ex.Message);
                        }

                        #endregion

                    // With a theme set, colors are parsed as integer ARGB values from the theme
                    // settings and the toolbar image is looked up by name. Without one,
                    // SaveAndRestore3 applies its defaults.
                    if (MdiTrading.strThemes != null && MdiTrading.strThemes != "")
                    {
                        fgcAnnouncements.BackColorAlternate = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorAlternate));
                        fgcAnnouncements.BackColorBkg = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColorBkg));
                        this.BackColor = Color.FromArgb(Int32.Parse(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackColor));
                        tsAnnouncement.BackgroundImage = (System.Drawing.Bitmap)Trading.Properties.Resources.ResourceManager.GetObject(MdiTrading.DicTeamsettings[MdiTrading.strThemes].SetGetBackGroundImage);
                    }
                    else
                    {
                        if (saveandrestre == null)
                        {
                            saveandrestre = new SaveAndRestore3();
                        }
                        saveandrestre.setDefaultColorSetting(fgcAnnouncements, null, tsAnnouncement, null);
                    }
                    
                    // The plugin-mode types, listed after "All". setfield, RefreshClick and
                    // DoUpdatePublishMsg compare against these exact spellings.
                    cmbExchange.Items.Add("Order");
                    cmbExchange.Items.Add("Authentication");
                    cmbExchange.Items.Add("LiveUpdation");
                    cmbExchange.Items.Add("SurveillanceRejection");
                    cmbExchange.Items.Add("OtherMessages");
                    cmbExchange.Items.Add("Admin-Message");
                    cmbExchange.Items.Add("ExchangeMessage");
                    // The two market-pointer types are left out only when the COMPANYCODE setting
                    // equals the one value checked.
                    if (Util.GetUltSetting("COMPANYCODE") != "PRIVODOR")
                    {
                        cmbExchange.Items.Add("MktPointer-Comm");
                        cmbExchange.Items.Add("MktPointer-Cash");
                    }
                    cmbExchange.Items.Add("Square-Off-Margin");
                    cmbExchange.Items.Add("Call-Margin");
                    cmbxVenue.Visible = false;
                    cmbCheckVenue.Visible = true;
                    toolbtnRefresh.Visible = true;
                    // ALL goes in first, so it is index 0. The loops over CheckBoxItems start at 1
                    // to skip it.
                    this.cmbCheckVenue.Items.Clear();
                    this.cmbCheckVenue.Items.Add("ALL");
                    foreach (ExchangeHelper pValue in MdiTrading.CurrentExchanges.Values)
                    {
                        if (!cmbCheckVenue.Items.Contains(pValue.SetGetExgName))
                        {
                            cmbCheckVenue.Items.Add(pValue.SetGetExgName.ToUpper());
                        }
                    }
                    // Adds four menu items at run time, each preceded by a separator except Save
                    // Column Setting: Message Filter, Set Additional Deposit Amount, Field Chooser
                    // and Save Column Setting. Without the plugin instance the menu keeps only the
                    // two Excel items.
                    ToolStripMenuItem objitemMessagefilter = new ToolStripMenuItem();
                    objitemMessagefilter.Name = "Messagefilter";
                    objitemMessagefilter.Text = "Message Filter";
                    ToolStripSeparator objToolStripSeparator = new ToolStripSeparator();
                    this.contextmnuAnnouncementToExcel.Items.Add(objToolStripSeparator);
                    objitemMessagefilter.Click += new System.EventHandler(this.objitemMessagefilter_Click);
                    this.contextmnuAnnouncementToExcel.Items.Add(objitemMessagefilter);

                    ToolStripMenuItem objitemaddDepositAmt = new ToolStripMenuItem();
                    objitemaddDepositAmt.Name = "Setadditionaldepositamount";
                    objitemaddDepositAmt.Text = "Set Addtional Deposit Amount";
                    ToolStripSeparator objitempATDA = new ToolStripSeparator();
                    this.contextmnuAnnouncementToExcel.Items.Add(objitempATDA);
                    objitemaddDepositAmt.Click += new System.EventHandler(this.objitemaddDepositAmt_Click);
                    this.contextmnuAnnouncementToExcel.Items.Add(objitemaddDepositAmt);

                    ToolStripMenuItem objitemFieldChooser = new ToolStripMenuItem();
                    objitemFieldChooser.Name = "FieldChooser";
                    objitemFieldChooser.Text = "Field Chooser";
                    ToolStripSeparator objToolStripSeparator1 = new ToolStripSeparator();
                    this.contextmnuAnnouncementToExcel.Items.Add(objToolStripSeparator1);
                    objitemFieldChooser.Click += new System.EventHandler(this.objitemFieldChooser_Click);
                    this.contextmnuAnnouncementToExcel.Items.Add(objitemFieldChooser);

                    ToolStripMenuItem objitemSaveColumnSetting = new ToolStripMenuItem();
                    objitemSaveColumnSetting.Name = "SaveColumnSetting";
                    objitemSaveColumnSetting.Text = "Save Column Setting";

                    objitemSaveColumnSetting.Click += new System.EventHandler(this.objitemSaveColumnSetting_Click);
                    this.contextmnuAnnouncementToExcel.Items.Add(objitemSaveColumnSetting);

                    // Records each column's starting width for the field chooser, with 90 standing
                    // in for a width of -1. Dictionary.Add throws on a repeated name.
                    foreach (C1.Win.C1FlexGrid.Column column in this.fgcAnnouncements.ColumnCollection)
                    {
                        if (column.Width == -1)
                        {
                            this.m_WidthDict.Add(column.Name, 90);
                        }
                        else
                        {
                            this.m_WidthDict.Add(column.Name, column.Width);
                        }
                    }
                }
            }
            else
            {
                // Without the plugin object the types are the exchange keys plus fixed names.
                // RMS-Message and Exposure Limit are added only when TestSegment is not "FO".
                foreach (string key in MdiTrading.CurrentExchanges.Keys)
                {
                    cmbExchange.Items.Add(key);
                }
                cmbxVenue.Visible = false;
                cmbCheckVenue.Visible = false;
                if (Util.GetUltSetting("COMPANYCODE") != "PRIVODOR")
                {
                    cmbExchange.Items.Add("MktPointer-Comm");
                    cmbExchange.Items.Add("MktPointer-Cash");
                }
                cmbExchange.Items.Add("Square-Off-Margin");
                cmbExchange.Items.Add("Call-Margin");
                if (!MdiTrading.TestSegment.Equals("FO"))
                {
                    cmbExchange.Items.Add("RMS-Message");
                    cmbExchange.Items.Add("Exposure Limit");
                }
                cmbExchange.Items.Add("Admin-Message");
                cmbExchange.Items.Add("Order");
                cmbExchange.Items.Add("Other Messages");
                cmbExchange.Items.Add("Terminal Limit");
            }
        }

        /// <summary>
        /// Registers the form with the shared GeneralMsg so it receives messages, then selects
        /// index 1, the first type after "All", when there is one. In non-plugin mode that
        /// selection fills the grid through cmbExchange_SelectedIndexChanged.
        /// </summary>
        public void InitialSubscribe()
        {
            this.pGeneralMsg = GeneralMsg.m_GeneralMsg;
            this.pGeneralMsg.RegisterForm(this);
            if (this.cmbExchange.Items.Count > 1)
            {
                this.cmbExchange.SelectedIndex = 1;
            }
        }

        /// <summary>
        /// Same registration as above. Then the requested type is selected when listed. With the
        /// plugin's venue box (it holds ALL), ALL is checked and a load runs; without it the
        /// selection fills the list.
        /// </summary>
        public void InitialSubscribe(string strExg)
        {
            this.pGeneralMsg = GeneralMsg.m_GeneralMsg;
            this.pGeneralMsg.RegisterForm(this);
            // True only in plugin mode, since only Load's plugin branch adds ALL to the venue box.
            // Checking ALL before selecting the type means the selection handler finds a venue
            // already set.
            bool venues = cmbCheckVenue.Items.Contains("ALL");
            if (venues)
                ((CheckBox)cmbCheckVenue.CheckBoxItems["ALL"]).Checked = true;

            if (this.cmbExchange.Items.Count > 1)
            {
                this.cmbExchange.SelectedIndex = 1;
            }
            // When strExg is not listed, the selection stays at index 1.
            if (this.cmbExchange.Items.Contains(strExg))
            {
                this.cmbExchange.SelectedItem = strExg;
            }
            if (venues)
                RefreshClick(); //To open the form with one click
        }

        /// <summary>
        /// Removes the registration made by InitialSubscribe. pGeneralMsg must already be set.
        /// </summary>
        public void UnSubscribe()
        {
            this.pGeneralMsg.UnRegisterForm(this);
        }

        /// <summary>
        /// The workspace name becomes the key for saved column settings. ProcessCmdKey closes on
        /// Escape only while this is null, and tslblAnnouncements_Click reaches the MDI window
        /// through it.
        /// </summary>
        public void SetWorkSpace(Workspace aWrkSpc)
        {
            this.pWrkSpc = aWrkSpc;
        }

        public void SetExchange(string strExc)
        {
            this.m_Exchange = strExc;
        }

        public string GetExchange()
        {
            return this.m_Exchange;
        }

        /// <summary>
        /// In plugin mode it loads nothing; loading waits for Refresh. It only checks ALL for the
        /// types that have no venue, or when no venue is chosen. In non-plugin mode it clears the
        /// rows and fills them for the selected type, skipping a type equal to m_ExgOld.
        /// </summary>
        private void cmbExchange_SelectedIndexChanged(object sender, EventArgs e)
        {           
            if (Trading.Plugin.Global.newPlugin != null)
            {
                if (Trading.Plugin.Global.newPlugin.Instance != null )
                {
                    if (this.cmbExchange.Text == "All" || this.cmbExchange.Text == "Authentication" || this.cmbExchange.Text == "LiveUpdation" || this.cmbExchange.Text == "MktPointer-Comm" || this.cmbExchange.Text == "MktPointer-Cash" || this.cmbExchange.Text == "Admin-Message" || this.cmbExchange.Text == "OtherMessages")
                    {
                        ((CheckBox)this.cmbCheckVenue.CheckBoxItems["ALL"]).Checked = true;
                        return;
                    }
                    
                    if (cmbCheckVenue.Text == "")
                    {
                        ((CheckBox)this.cmbCheckVenue.CheckBoxItems["ALL"]).Checked = true;
                        return;
                    }

                   
                }


            }
            else
            {
                if (cmbExchange.SelectedItem == null)
                {
                    return;
                }

                if (this.m_ExgOld.Equals(this.cmbExchange.SelectedItem.ToString()))
                {
                    return;
                }
                this.m_frmMDi.AnnouncementExg = this.cmbExchange.SelectedItem.ToString();
                // Setting Rows to 1 drops every data row and keeps the header.
                this.fgcAnnouncements.Rows = 1;
                List<MsgStruct> msglist = null;
                // With the booster on, messages come from FlipBooster; otherwise they come from
                // GeneralMsg's dictionary, where a type with no list (the margin and limit
                // types) has none to show.
                if (MdiTrading.m_bEnableBooster)
                    msglist = MdiTrading.m_FlipBooster.messages.GetMessages(this.cmbExchange.SelectedItem.ToString());
                else if (!this.pGeneralMsg.m_msgDictionary.TryGetValue(this.cmbExchange.SelectedItem.ToString(), out msglist))
                    msglist = new List<MsgStruct>();

                // Each message becomes one row, with its time and the text " [title] message".
                // AutoSizeRows fits the wrapped text, and TopRow set to Rows scrolls to the newest
                // row at the end.
                for (int i = 0; i < msglist.Count; i++)
                {
                    this.fgcAnnouncements.AddItem("");
                    this.fgcAnnouncements.set_TextMatrix(this.fgcAnnouncements.Rows - 1, this.fgcAnnouncements.ColumnCollection.IndexOf("time"), msglist[i].Time);
                    this.fgcAnnouncements.set_TextMatrix(this.fgcAnnouncements.Rows - 1, this.fgcAnnouncements.ColumnCollection.IndexOf("message"), " [" + msglist[i].MsgTitle + "] " + msglist[i].Msg);
                }
                ((C1FlexGridBase)this.fgcAnnouncements).AutoSizeRows();
                ((C1FlexGridBase)this.fgcAnnouncements).TopRow = this.fgcAnnouncements.Rows;
                // Recorded only after a full fill, so the next call with the same type returns
                // early.
                this.m_ExgOld = this.cmbExchange.SelectedItem.ToString();
            }
        }

        /// <summary>
        /// Called from the message source; it posts DoUpdate to the window's thread. A disposed
        /// form is skipped.
        /// </summary>
        public void UpdateWatch(MsgStruct newMsg)
        {
            if (!(this.IsDisposed))
            {
                DoUpdateDelegate d = new DoUpdateDelegate(DoUpdate);

                this.BeginInvoke(d, new object[] { newMsg });
            }
        }

        /// <summary>
        /// Converts one loaded row's Product, Channel and BuyorSell numbers to enum values on the
        /// window's thread, reposting itself when called from another thread. A cell "1" becomes
        /// the enum member with value 1. An empty Product or BuyorSell cell makes Convert.ToInt32
        /// throw; the error is logged and that row keeps its numbers.
        /// </summary>
        public void UpdateInitial(DataRow dr)
        {
            if (!(this.IsDisposed))
            {
                if (this.InvokeRequired)
                {
                    DoUpdateInitialUpdation d = new DoUpdateInitialUpdation(UpdateInitial);
                    BeginInvoke(d, new object[] { dr });
                    return;
                }
                try
                {
                    Monitor.Enter(dtAnnoucement);
                    dr["Product"] = (OMSMessagingAPI.Messages.FieldType.ProductTypeValue)(Convert.ToInt32(dr["Product"].ToString()));
                    dr["Channel"] = (OMSMessagingAPI.Messages.FieldType.ChannelValue)(Convert.ToInt32(dr["Channel"]));
                    dr["BuyorSell"] = (OMSMessagingAPI.Messages.FieldType.BuySellValues)(Convert.ToInt32(dr["buyorsell"].ToString()));
                    Monitor.Exit(dtAnnoucement);
                }
                catch (Exception ex)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in loading Annoucement :" + ex.Message);
                    Monitor.Exit(dtAnnoucement);
                }

            }
        }

        /// <summary>
        /// Posts a live OrderInfo to DoUpdatePublishMsg on the window's thread, unless the form is
        /// disposed.
        /// </summary>
        public void UpdateAnnoucement(OrderInfo Objinfo)
        {
            if (!(this.IsDisposed))
            {
                DoUpdatePublish d = new DoUpdatePublish(DoUpdatePublishMsg);

                this.BeginInvoke(d, new object[] { Objinfo });
            }
        }
        /// <summary>
        /// Posts BindAnnouncment for the view to the window's thread, so the worker thread does not
        /// touch the grid itself.
        /// </summary>
        public void FillDBAnnoucement(DataView dt)
        {
            if (!(this.IsDisposed))
            {
                FillAnnoucement d = new FillAnnoucement(BindAnnouncment);

                this.BeginInvoke(d, new object[] { dt });
            }
        }
        /// <summary>
        /// Binds the grid to the view and sets the Message, Time and Channel widths to 650, 135 and
        /// 125. It allows column dragging and sizes the rows for wrapped text. setfield then
        /// applies the visibility and saved layout for the selected type on top of those widths.
        /// </summary>
        public void BindAnnouncment(DataView dt)
        {
            try
            {
                Monitor.Enter(dt);
                ((C1FlexGridBase)this.fgcAnnouncements).DataSource = dt;
                fgcAnnouncements.WordWrap = true;
                fgcAnnouncements.ColumnCollection["Message"].Width = 650;
                fgcAnnouncements.ColumnCollection["Time"].Width = 135;
                fgcAnnouncements.ColumnCollection["Channel"].Width = 125;
                fgcAnnouncements.AllowDragging = AllowDraggingEnum.Columns;
                
                ((C1FlexGridBase)this.fgcAnnouncements).AutoSizeRows(1, 0, 50, 2, 1, 0);
                setfield();
                Monitor.Exit(dt);
            }
            catch (Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in filling to datattable in BindAnnouncment():" + ex.Message);
                Monitor.Exit(dt);
            }
        }


        /// <summary>
        /// Decides whether one live order message belongs in the grid. It first turns the message
        /// fields into strings, then sets b by the selected type and the message's Misc2 tag. Next
        /// it requires the message's venue to be among the checked venues. When the table is not
        /// being reloaded, it inserts the message as a new top row.
        /// </summary>
        public void DoUpdatePublishMsg(OrderInfo objorderinfo)
        {
            bool b = true;

            string strLogin_Id = "";
            string strOrderingUser_id = "";
            string strExchange = "";
            string strLookup_Symbol = "";
            string strSegment = "";

            string strInstrumentType = "";
            string strExpDate = "";
            string strCallPut = "";
            string strStyle = "";
            string strStrikePrice = "";

            string strSeries = "";
            string strProduct_Type = "";
            string strBuy_Sell = "";

            // Fields that are null or empty stay as empty strings and so match only empty filters.
            if (!string.IsNullOrEmpty(objorderinfo.SetGetOrdering_User_id))
            {
                strOrderingUser_id = objorderinfo.SetGetOrdering_User_id.ToString();
            }
            if (!string.IsNullOrEmpty(objorderinfo.SetGetExchange))
            {
                strExchange = objorderinfo.SetGetExchange.ToString();
            }
            if (!string.IsNullOrEmpty(objorderinfo.SetGetLookup_symbol))
            {
                strLookup_Symbol = objorderinfo.SetGetLookup_symbol.ToString();
            }
            if (!string.IsNullOrEmpty(objorderinfo.SetGetSegment.ToString()))
            {
                strSegment = objorderinfo.SetGetSegment.ToString();
            }
            if (!string.IsNullOrEmpty(objorderinfo.SetGetInstType))
            {
                strInstrumentType = objorderinfo.SetGetInstType.ToString();
            }
            // The expiry is written as "ddMMMyy" in upper case, using the current culture's month
            // abbreviations.
            if (!string.IsNullOrEmpty(objorderinfo.SetGetExpDate.ToString()))
            {
                DateTime dtExpDate = Convert.ToDateTime(objorderinfo.SetGetExpDate);
                strExpDate = dtExpDate.ToString("ddMMMyy").ToUpper(); ;
            }
            // Call/put and style are joined only when both are present. strStyle stays empty, so
            // the option type passed to ISActiveScrip is just this joined value.
            if (!string.IsNullOrEmpty(objorderinfo.SetGetCallPut) && !string.IsNullOrEmpty(objorderinfo.SetGetStyle))
            {
                strCallPut = objorderinfo.SetGetCallPut.ToString() + objorderinfo.SetGetStyle.ToString();
            }

            if (!string.IsNullOrEmpty(objorderinfo.SetGetStrikePrice.ToString()))
            {
                strStrikePrice = objorderinfo.SetGetStrikePrice.ToString();
            }
            if (!string.IsNullOrEmpty(objorderinfo.SetGetSeries))
            {
                strSeries = objorderinfo.SetGetSeries.ToString();
            }
            if (!string.IsNullOrEmpty(objorderinfo.SetGetLogin_id))
            {
                strLogin_Id = objorderinfo.SetGetLogin_id.ToString();
            }
            if (!string.IsNullOrEmpty(objorderinfo.SetGetProduct_type.ToString()))
            {
                // Product and buy/sell become their integer values as text, for example "2", for
                // comparison with the filter's codes.
                strProduct_Type = ((int)(OMSMessagingAPI.Messages.FieldType.ProductTypeValue)(objorderinfo.SetGetProduct_type)).ToString();
            }
            if (!string.IsNullOrEmpty(objorderinfo.SetGetBuy_sell.ToString()))
            {
                strBuy_Sell = ((int)objorderinfo.SetGetBuy_sell).ToString();
            }

            try
            {
                // For "All", the message passes when the venue text is ALL or contains its
                // exchange as a substring. Then the user code must match or be empty, and the
                // dealer code must match or be empty, with authentication requests passing the
                // dealer test whatever it holds.
                if (cmbExchange.Text == "All")
                {
                    if (cmbCheckVenue.Text == "ALL")
                    {
                        b = true;
                    }
                    else if (cmbCheckVenue.Text.Contains(objorderinfo.SetGetExchange))
                    {
                        b = true;
                    }
                    else
                    {
                        b = false;
                    }

                    if (b == true)
                    {
                        if (m_Orderfilterclass.SetGetUserCode.Equals(objorderinfo.SetGetOrdering_User_id) || m_Orderfilterclass.SetGetUserCode.Equals(""))
                        {
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        b = false;
                    }


                    if (b == true)
                    {
                        if (m_Orderfilterclass.SetGetDealerCode.Equals("") || m_Orderfilterclass.SetGetDealerCode.Equals(objorderinfo.SetGetLogin_id) || objorderinfo.SetGetMisc2 == "AUTHETICATION_REQUEST")
                        {
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        b = false;
                    }

                }
                else if ((objorderinfo.SetGetMisc2 == "ORDER_REQUEST") && (cmbExchange.Text == "Order"))
                {
                    // An order message under "Order" must pass ISActiveScrip first. Then the
                    // dealer filter, then product and buy/sell, each of which passes on "ALL", an
                    // empty value, or an equal code. A product filter "2" keeps only orders whose
                    // product value is 2.
                    if (b == true)
                    {

                        if (ISActiveScrip(strOrderingUser_id, strExchange, strLookup_Symbol, strSegment, strInstrumentType, strExpDate, strCallPut + strStyle, strStrikePrice, strSeries, strLogin_Id) == true)
                        {
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    
                    if (b == true)
                    {
                        if (m_Orderfilterclass.SetGetDealerCode.Equals("") || m_Orderfilterclass.SetGetDealerCode.Equals(objorderinfo.SetGetLogin_id))
                        {
                             b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        b = false;
                    }

                    if (b && (m_Orderfilterclass.SetGetProductType.Equals("ALL") || m_Orderfilterclass.SetGetProductType.Equals("") || m_Orderfilterclass.SetGetProductType.Equals(strProduct_Type)))
                    {
                            b=true;
                    }
                    else
                    {
                        b=false;
                    }
                    if (b && (m_Orderfilterclass.SetGetBuySell.Equals("ALL") || m_Orderfilterclass.SetGetBuySell.Equals("") || m_Orderfilterclass.SetGetBuySell.Equals(strBuy_Sell)))
                    {
                        
                            b=true;
                        
                    }
                    else
                    {
                        b=false;
                       
                    }
                }
                else if (objorderinfo.SetGetMisc2 == "AUTHETICATION_REQUEST" && cmbExchange.Text == "Authentication")
                {
                    ((CheckBox)cmbCheckVenue.CheckBoxItems["ALL"]).Checked = true;
                    // Checking ALL here also unchecks every other venue through
                    // cmbCheckVenue_CheckBoxCheckedChanged, so authentication messages are not
                    // limited by venue. Only the user filter applies.
                    if (b == true)
                    {
                        if (m_Orderfilterclass.SetGetUserCode.Equals(objorderinfo.SetGetOrdering_User_id) || m_Orderfilterclass.SetGetUserCode.Equals(""))
                        {
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        b = false;
                    }
                }
                else if (objorderinfo.SetGetMisc2 == "SURVILENCE_REQUEST" && cmbExchange.Text == "LiveUpdation")
                {
                    ((CheckBox)cmbCheckVenue.CheckBoxItems["ALL"]).Checked = true;
                    // Live-update messages get the same treatment as authentication: ALL is
                    // checked and only the user filter applies.
                    if (b == true)
                    {
                        if (m_Orderfilterclass.SetGetUserCode.Equals(objorderinfo.SetGetOrdering_User_id) || m_Orderfilterclass.SetGetUserCode.Equals(""))
                        {
                            
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        b = false;
                    }

                }
                else if (objorderinfo.SetGetMisc2 == "OMS_REJECTED_ORDER_REQUEST" && cmbExchange.Text == "SurveillanceRejection")
                {

                    // Rejections under SurveillanceRejection must match both the user and the
                    // dealer filters, where empty means any.
                    if (b == true)
                    {
                        if (m_Orderfilterclass.SetGetUserCode.Equals(objorderinfo.SetGetOrdering_User_id) || m_Orderfilterclass.SetGetUserCode.Equals(""))
                        {
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        b = false;
                    }


                    if (b == true)
                    {
                        if (m_Orderfilterclass.SetGetDealerCode.Equals("") || m_Orderfilterclass.SetGetDealerCode.Equals(objorderinfo.SetGetLogin_id))
                        {

                            b = true;
                        }
                        else
                        {
                            b = false;
                        }
                    }
                    else
                    {
                        b = false;
                    }

                }
                else if (objorderinfo.SetGetMisc2 == "Other Messages" && cmbExchange.Text == "OtherMessages")
                {
                    // These four types pass on their tag alone. The "Other Messages" tag with a
                    // space is accepted when "OtherMessages" without a space is selected.
                    b = true;
                }
                else if (objorderinfo.SetGetMisc2 == "Admin-Message" && cmbExchange.Text == "Admin-Message")
                {
                    b = true;
                }
                else if (objorderinfo.SetGetMisc2 == "MktPointer-Comm" && cmbExchange.Text == "MktPointer-Comm")
                {
                    b = true;
                }
                else if (objorderinfo.SetGetMisc2 == "MktPointer-Cash" && cmbExchange.Text == "MktPointer-Cash")
                {
                    b = true;
                }
                else if ((MdiTrading.VenueDictionary.ContainsKey(objorderinfo.SetGetMisc2)) && cmbExchange.Text == "ExchangeMessage")
                {
                    // An exchange message is one whose tag is a venue name in VenueDictionary. It
                    // passes under ALL, or when a checked box after ALL carries that same name.
                    // With empty venue text neither branch runs, and b keeps its starting value of
                    // true.
                    bool l;

                    if (cmbCheckVenue.Text == "ALL")
                    {
                        b = true;
                    }
                    else if (cmbCheckVenue.Text != "ALL" && cmbCheckVenue.Text != "")
                    {
                        l = false;
                        for (int k = 1; k <= cmbCheckVenue.CheckBoxItems.Count - 1; k++)
                        {
                            if (((CheckBox)(this.cmbCheckVenue.CheckBoxItems[k])).Checked && (((CheckBox)(this.cmbCheckVenue.CheckBoxItems[k])).Text).ToString() == (objorderinfo.SetGetMisc2).ToString())
                            {
                                l = true;
                                break;
                            }
                        }

                        if (l == true)
                        {
                            b = true;
                        }
                        else
                        {
                            b = false;
                        }

                    }
                }
                else
                {
                    b = false;
                }

                // Unless the venue text is ALL, every passing message must also have its exchange
                // equal one of the comma-separated entries. Text "X, Y" splits into "X" and " Y",
                // and after trimming an exchange "Y" matches the second. Empty text matches only
                // an empty exchange.
                if (b == true && cmbCheckVenue.Text == "ALL")
                {
                    b = true;
                }
                else if (b == true && cmbCheckVenue.Text != "ALL")
                {
                    string[] splitvenues = (cmbCheckVenue.Text).Split(',');
                    foreach (string a in splitvenues)
                    {
                        b = false;
                        if (a.Trim().Equals(objorderinfo.SetGetExchange))
                        {
                            b = true;
                            break;
                        }
                    }
                }

                // Rows are added only while no load is running, under a lock on the current table.
                if (b == true && this.f == true)
                {
                    try
                    {
                        Monitor.Enter(dtAnnoucement);
                        DataRow dr = dtAnnoucement.NewRow();

                        dr["Time"] = objorderinfo.SetGetOrderReplyTime;

                        dr["Message"] = objorderinfo.SetGetErrorMessage;
                        dr["usercode"] = objorderinfo.SetGetOrdering_User_id;
                        dr["Euser"] = objorderinfo.SetGetLogin_id;

                        dr["venue"] = objorderinfo.SetGetExchange;
                        dr["product"] = objorderinfo.SetGetProduct_type;
                        dr["buyorsell"] = objorderinfo.SetGetBuy_sell;
 
                        dr["Symbol"] = objorderinfo.SetGetLookup_symbol;
                        dr["scripcode"] = objorderinfo.SetGetScripCode;
                        dr["Series"] = objorderinfo.SetGetSeries;
                        // Convert.ToDateTime gives DateTime.MinValue for null, so a missing expiry
                        // and a MinValue expiry both show as an empty cell.
                        dr["expirationdate"] = Convert.ToDateTime(objorderinfo.SetGetExpDate) == DateTime.MinValue ? "" : Convert.ToDateTime(objorderinfo.SetGetExpDate).ToString("ddMMMyy").ToUpper();
                        dr["style"] = objorderinfo.SetGetStyle;
                        dr["callput"] = objorderinfo.SetGetCallPut;
                        dr["strikeprice"] = objorderinfo.SetGetStrikePrice;
                        dr["Quantity"] = objorderinfo.SetGetQty;
                        dr["price"] = objorderinfo.SetGetPrice;
                        dr["channel"] = objorderinfo.SetGetChannel;
                        dr["transid"] = objorderinfo.SetGetTransID;


                        // Inserted at index 0 so the newest message is first. AcceptChanges makes
                        // it a plain unchanged row.
                        dtAnnoucement.Rows.InsertAt(dr, 0);
                        dtAnnoucement.AcceptChanges();
                        fgcAnnouncements.WordWrap = true;
                        fgcAnnouncements.ColumnCollection["Message"].Width = 650;
                        fgcAnnouncements.ColumnCollection["Time"].Width = 135;
                        fgcAnnouncements.ColumnCollection["Channel"].Width = 125;
                        ((C1FlexGridBase)this.fgcAnnouncements).AutoSizeRow(1);
                        setfield();
                        Monitor.Exit(dtAnnoucement);
                    }
                    catch (Exception ex)
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in filling to datattable in DoUpdatePublishMsg():" + ex.Message);
                        Monitor.Exit(dtAnnoucement);
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Tests an order against m_Orderfilterclass. Without a client filter (empty or "ALL") it
        /// tries the venue, symbol, cash-series, future and option rules in turn. With a client
        /// filter equal to the order's client it tries a similar set. Any other client gives false.
        /// An exception, such as a strike that is not a number, also gives false.
        /// </summary>
        private bool ISActiveScrip(string strClientcode, string strExchange, string strSymbol, string Segement, string InstrumentType, string ExpiryDate, string OptionType, string StrikePrice, string strSeries, string strDealerCode)
        {
            try
            {
                if (m_Orderfilterclass.SetGetUserCode.Equals("") || m_Orderfilterclass.SetGetUserCode.Equals("ALL"))
                {
                    // Any venue (empty or "ALL") with any or equal symbol passes, whatever the
                    // segment.
                    if (m_Orderfilterclass.SetGetExchange.Equals("ALL") || m_Orderfilterclass.SetGetExchange.Equals(""))
                    {
                        if (m_Orderfilterclass.SetGetSymbol.Equals("ALL") || m_Orderfilterclass.SetGetSymbol.Equals("") || m_Orderfilterclass.SetGetSymbol.Equals(strSymbol))
                        {
                            return true;
                        }
                    }

                    // The same venue with the symbol filter "ALL" passes.
                    if (m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetSymbol.Equals("ALL"))
                    {
                        return true;
                    }


                    // A cash-segment order needs venue, symbol and series to match.
                    if (Segement.Equals("CM") && m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetSymbol.Equals(strSymbol) && m_Orderfilterclass.SetGetSeries.Equals(strSeries))
                    {
                        return true;
                    }


                    // A future needs venue, instrument type and symbol to match. The expiry must be
                    // empty, "All", or equal to the upper-cased expiry.
                    if (Segement.Equals("FO") && InstrumentType.StartsWith("FUT") && m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetInstType.Equals(InstrumentType) && m_Orderfilterclass.SetGetSymbol.Equals(strSymbol) && (m_Orderfilterclass.SetGetExpdate.Equals("") || m_Orderfilterclass.SetGetExpdate.Equals("All") || m_Orderfilterclass.SetGetExpdate.Equals(ExpiryDate.ToUpper())))
                    {
                        return true;
                    }
                    // An option order needs venue, instrument type and symbol to match, and then
                    // expiry, option type and strike each empty, "All" or equal. Strikes compare
                    // as doubles, so "100" matches "100.00". The word here is "All", and since
                    // Equals is case-sensitive, "ALL" in these three fields is not a wildcard.
                    if (Segement.Equals("FO") && m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetInstType.Equals(InstrumentType) && m_Orderfilterclass.SetGetSymbol.Equals(strSymbol))
                    {
                        if ((m_Orderfilterclass.SetGetExpdate.Equals("") || m_Orderfilterclass.SetGetExpdate.Equals("All") || m_Orderfilterclass.SetGetExpdate.Equals(ExpiryDate)) && (m_Orderfilterclass.SetGetOptType.Equals("") || m_Orderfilterclass.SetGetOptType.Equals("All") || m_Orderfilterclass.SetGetOptType.Equals(OptionType)) && (m_Orderfilterclass.SetGetStrikePrice.Equals("") || m_Orderfilterclass.SetGetStrikePrice.Equals("All") || Convert.ToDouble(m_Orderfilterclass.SetGetStrikePrice) == Convert.ToDouble(StrikePrice)))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else if (m_Orderfilterclass.SetGetUserCode.Equals(strClientcode))
                {
                    if (m_Orderfilterclass.SetGetExchange.Equals("ALL"))
                    {
                        if (m_Orderfilterclass.SetGetSymbol.Equals("ALL") || m_Orderfilterclass.SetGetSymbol.Equals(strSymbol))
                        {
                            return true;
                        }
                    }

                    if (m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetSymbol.Equals("ALL"))
                    {
                        return true;
                    }
                    // Under a client filter, a venue plus symbol match is enough whatever the
                    // segment when the filter names no expiry, option type or strike.
                    if (m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetSymbol.Equals(strSymbol) && m_Orderfilterclass.SetGetExpdate.Equals("") && m_Orderfilterclass.SetGetOptType.Equals("") && m_Orderfilterclass.SetGetStrikePrice.Equals(""))
                    {
                        return true;
                    }

                    if (Segement.Equals("CM") && m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetSymbol.Equals(strSymbol))
                    {
                        return true;
                    }

                    // Same future rule as without a client filter, comparing the expiry as given.
                    // strExpDate is already upper case.
                    if (Segement.Equals("FO") && InstrumentType.StartsWith("FUT") && m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetInstType.Equals(InstrumentType) && m_Orderfilterclass.SetGetSymbol.Equals(strSymbol) && (m_Orderfilterclass.SetGetExpdate.Equals("") || m_Orderfilterclass.SetGetExpdate.Equals("All") || m_Orderfilterclass.SetGetExpdate.Equals(ExpiryDate)))
                    {
                        return true;
                    }
                    // Same option rule as the no-client branch.
                    if (Segement.Equals("FO") && m_Orderfilterclass.SetGetExchange.Equals(strExchange) && m_Orderfilterclass.SetGetInstType.Equals(InstrumentType) && m_Orderfilterclass.SetGetSymbol.Equals(strSymbol))
                    {
                        if ((m_Orderfilterclass.SetGetExpdate.Equals("") || m_Orderfilterclass.SetGetExpdate.Equals("All") || m_Orderfilterclass.SetGetExpdate.Equals(ExpiryDate)) && (m_Orderfilterclass.SetGetOptType.Equals("") || m_Orderfilterclass.SetGetOptType.Equals("All") || m_Orderfilterclass.SetGetOptType.Equals(OptionType)) && (m_Orderfilterclass.SetGetStrikePrice.Equals("") || m_Orderfilterclass.SetGetStrikePrice.Equals("All") || Convert.ToDouble(m_Orderfilterclass.SetGetStrikePrice) == Convert.ToDouble(StrikePrice)))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception during matching, such as a strike that will not convert, rejects
                // the order.
                return false;
            }

        }


        /// <summary>
        /// Non-plugin live update. A message is added when the selected type equals its title or
        /// when "All" is selected. strToAdd only decides whether a row is added: both cases write
        /// the same " [title] message" text and the time into a new last row, then scroll to it.
        /// </summary>
        public void DoUpdate(MsgStruct newMsg)
        {
            string strToAdd = "";
            string strMsgTitle = newMsg.MsgTitle;

            if (this.cmbExchange.SelectedIndex < 0)
            {
                return;
            }
            string strSelected = this.cmbExchange.SelectedItem.ToString();
            
            if (strSelected.Equals(strMsgTitle))
            {
                strToAdd = newMsg.Time + "\t" + newMsg.Msg;
            }
            else if (strSelected.Equals("All"))
            {
                strToAdd = newMsg.Time + "\t [" + strMsgTitle + "] " + newMsg.Msg;
            }
            if (!strToAdd.Equals(""))
            {

                this.fgcAnnouncements.AddItem("");
                this.fgcAnnouncements.set_TextMatrix(this.fgcAnnouncements.Rows - 1, this.fgcAnnouncements.ColumnCollection.IndexOf("time"), newMsg.Time);
                this.fgcAnnouncements.set_TextMatrix(this.fgcAnnouncements.Rows - 1, this.fgcAnnouncements.ColumnCollection.IndexOf("message"), " [" + strMsgTitle + "] " + newMsg.Msg);

                ((C1FlexGridBase)this.fgcAnnouncements).AutoSizeRows();
                ((C1FlexGridBase)this.fgcAnnouncements).TopRow = this.fgcAnnouncements.Rows;
            }
        }

        /// <summary>
        /// Any key but Escape opens the type list when it has items. Escape closes the form.
        /// </summary>
        private void cmbExchange_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Escape)
            {
                if (this.cmbExchange.Items.Count > 0)
                {
                    if (!this.cmbExchange.DroppedDown)
                    {
                        this.cmbExchange.DroppedDown = true;
                    }
                }
            }

            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
       
        /// <summary>
        /// KeyPreview is on, so Escape reaches this handler from any control and closes the form.
        /// </summary>
        private  void Announcements_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Detaches the label's click and hover handlers, so the label no longer opens the separate
        /// view, and sets its text from the resources. The MouseLeave handler stays attached.
        /// </summary>
        public void RemoveEvents()
        {
            this.tslblAnnouncements.Click -= new System.EventHandler(this.tslblAnnouncements_Click);
            this.tslblAnnouncements.MouseHover -= new System.EventHandler(this.tslblAnnouncements_MouseHover);
            this.tslblAnnouncements.Text = MdiTrading.resources.GetString("Announcements.Text");
        }

        /// <summary>
        /// Asks the MDI window, reached through the workspace, to open the announcement view on the
        /// current type. It needs SetWorkSpace to have run.
        /// </summary>
        private void tslblAnnouncements_Click(object sender, EventArgs e)
        {
            string strExchange = "";
            if (this.cmbExchange.SelectedItem != null)
            {
                strExchange = this.cmbExchange.SelectedItem.ToString();
            }
            this.pWrkSpc.m_frmMdi.View_Announcement(strExchange);
        }

        private void tslblAnnouncements_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void tslblAnnouncements_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Re-applies the typed text as the selection. In non-plugin mode it re-runs the selection
        /// handler, which m_ExgOld makes a no-op when the type has not changed.
        /// </summary>
        private void cmbExchange_Leave(object sender, EventArgs e)
        {
            this.cmbExchange.SelectedItem = this.cmbExchange.Text;
            if (Trading.Plugin.Global.newPlugin == null)
            {
                this.cmbExchange_SelectedIndexChanged(null,null);
            }
        }

        /// <summary>
        /// strFileName starts empty, so the save dialog is shown every time. The process's current
        /// directory is reset to AppPath after both cancel and save, because the file dialog can
        /// change it.
        /// </summary>
        private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcGrid)
        {
            string strFileName = "";
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.AddExtension = true;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.Filter = "Excel Workbooks (*.xls) | *.xls";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.Title = "Save Excel Formatted Report";
            if (strFileName.Equals(""))
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    strFileName = saveFileDialog.FileName;
                }
                else
                {
                    System.Environment.CurrentDirectory = MdiTrading.AppPath;
                    return;
                }
            }
            // IncludeFixedCells writes the header row into the sheet as well.
            fgcGrid.SaveExcel(strFileName, "Sheet1", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
            System.Environment.CurrentDirectory = MdiTrading.AppPath;
        }
      
        private void On_Export_Click(object sender, EventArgs e)
        {
            ExporttoExcel(fgcAnnouncements);
        }

        /// <summary>
        /// Escape closes the form here only when it is not placed in a workspace. Every other key
        /// goes on to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape && this.pWrkSpc ==null)
            {
                this.Close();
                return true;
            }

            // Call base class because we haven't processed the message.
            return base.ProcessCmdKey(ref msg, keyData);
        }
       

   
        public void GetResponseDTO(OMSMessagingAPI.Messages.OMSDTO objOMSDTO)
        {
        }

       /// <summary>
       /// Delegate types for posting work to the window's thread with BeginInvoke.
       /// </summary>
       delegate void DoUpdateInitialUpdation(DataRow dr);
       delegate void DoUpdateInitialUpdation1(bool b);
        private delegate void DoUpdateDelegate(MsgStruct newMsg);
        private delegate void DoUpdatePublish(OrderInfo objinfo);
        private delegate void ENABLECONTROLDelegate();
        private delegate void FillAnnoucement(DataView obj);

        /// <summary>
        /// For role IDs up to 40 with the plugin present, a double-click on a row dated the
        /// server's current day is checked. If its message carries one of two error markers, it
        /// reads RBP, CBP and EXPMUL from the message and works out an amount. The amount goes to
        /// the plugin's BpUPdation with the mapped product and user code. Each failure is logged.
        /// </summary>
        private void fgcAnnouncements_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            decimal Rbp = 0;
            decimal Cbp = 0;
            decimal mul = 1;
            decimal bp=0;
            string sProduct=null;
            string Usercode=null;
            string segment=null;
            string venues=null;
            
            try
            {
                if ((Convert.ToInt32(MdiTrading.UserDetails.GetRoleID()) <= 40) && (Trading.Plugin.Global.newPlugin != null))
                {
                    // Time is expected as "dd/MM/yyyy time", the form fillAnnouncementgrid writes.
                    // Pieces that do not parse give 0, and new DateTime then throws. That
                    // exception, or a missing piece, is caught and logged.
                    string[] datecollection = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "Time").ToString().Split(' ');
                    string[] time = datecollection[0].Split('/');
                    int d = 0;
                    int.TryParse(time[0], out d);
                    int m = 0;
                    int.TryParse(time[1], out m);
                    int y = 0;
                    int.TryParse(time[2], out y);
                    DateTime convertime = new DateTime(y, m, d);

                    if (convertime.ToString("dd/MM/yyyy").Trim() == MdiTrading.M_ServerTime.ToString("dd/MM/yyyy").Trim())
                    {
                        venues = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "venue").ToString();
                        // The first block handles the bracket form of the markers,
                        // "errorcode[...]".
                        if ((this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Contains("errorcode[2903]")) || (this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Contains("errorcode[2959]")))
                        {
                            string[] msg_split = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Split(',');

                            foreach (string msgVal in msg_split)
                            {
                                string Message = msgVal.Trim();
                                if (Message.Contains("RBP ["))
                                {
                                    // For a token like "RBP [1500.50]", the last character is
                                    // dropped and the text after '[' is taken, giving 1500.50.
                                    // With the second marker the value is made positive.
                                    string remvRBP = Message.Substring(0, Message.Length - 1);
                                    string[] rbp = remvRBP.Split('[');
                                    Rbp = Convert.ToDecimal(rbp[1]);

                                    if (this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Contains("errorcode[2959]"))
                                    {
                                        Rbp = Math.Abs(Rbp);
                                    }


                                }

                                if (Message.Contains("CBP ["))
                                {
                                    string remvCBP = Message.Substring(0, Message.Length - 1);
                                    string[] cbp = remvCBP.Split('[');
                                    Cbp = Convert.ToDecimal(cbp[1]);
                                }

                                // Tokens like "EXPMUL=2" or "RBP=100" take the text after '='.
                                // Tokens are split on commas and trimmed first.
                                if (Message.Contains("EXPMUL="))
                                {
                                    string[] emul = Message.Split('=');
                                    mul = Convert.ToDecimal(emul[1]);
                                }
                                if (Message.Contains("RBP="))
                                {
                                    string[] rbp = Message.Split('=');
                                    Rbp = Convert.ToDecimal(rbp[1]);

                                    if (this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Contains("errorcode[2959]"))
                                    {
                                        Rbp = Math.Abs(Rbp);
                                    }

                                }

                                if (Message.Contains("CBP="))
                                {
                                    string[] cbp = Message.Split('=');
                                    Cbp = Convert.ToDecimal(cbp[1]);
                                }
                            }

                            // With Cbp 200, an Rbp of 1000 gives 800 and an Rbp of -50 gives 200.
                            // With Cbp -300, an Rbp of 1000 gives 1300 and an Rbp of -50 gives
                            // 300.
                            if (Cbp > 0)
                            {
                                if (Rbp < 0)
                                {
                                    bp = Cbp;
                                }
                                else
                                {
                                    bp = Rbp - Cbp;
                                }
                            }
                            else
                            {
                                if (Rbp < 0)
                                {
                                    bp = Math.Abs(Cbp);
                                }
                                else
                                {
                                    bp = Rbp + Math.Abs(Cbp);
                                }
                            }

                            // mul starts at 1, so with no EXPMUL token the amount is unchanged. A
                            // multiplier of 0 skips the division. After that the default DP amount
                            // from the connection settings is added.
                            if (mul != 0)
                            {
                                bp = bp / mul;
                            }

                            bp = bp + Convert.ToDecimal(MdiTrading.m_ConnSettingsReader.SetGetDefaultDPAmount);

                            Usercode = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "Usercode").ToString();

                            sProduct = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "product").ToString().ToUpper();

                            segment = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "InstrumentType").ToString();

                            // One product name is split by venue and by whether the instrument
                            // type contains FUT or OPT. Three order-type products map to one of
                            // two names, chosen by whether the venue is one of two listed venues.
                            if (sProduct == "FAOINTRADAY")
                            {
                                if (venues == "NSEFO")
                                {
                                    if (segment.Contains("FUT"))
                                    {
                                        sProduct = "FOFUTURES";
                                    }

                                    if (segment.Contains("OPT"))
                                    {
                                        sProduct = "FOOPTIONS";
                                    }
                                }

                                if (venues == "NSECD")
                                {
                                    if (segment.Contains("FUT"))
                                    {
                                        sProduct = "CDFUTURES";
                                    }

                                    if (segment.Contains("OPT"))
                                    {
                                        sProduct = "CDOPTIONS";
                                    }
                                }


                            }
                            else if ((sProduct == "OCO") || (sProduct == "TSL") || (sProduct == "COVER"))
                            {
                                if (venues == "NSE" || venues == "BSE")
                                {
                                    sProduct = "SMARTPLUS";
                                }
                                else
                                {
                                    sProduct = "SMARTPLUSCOMMODITY";
                                }
                                
                            
                            }
                            if (Trading.Plugin.Global.newPlugin != null)
                            {
                                if (Trading.Plugin.Global.newPlugin.Instance != null)
                                {
                                    Trading.Plugin.Global.newPlugin.Instance.BpUPdation((double)bp, sProduct, Usercode);
                                }
                            }
                        }



                        // The second block handles the "ErrorCode=..." form in the same way. The
                        // one difference: a non-positive Cbp with a negative Rbp gives Cbp itself,
                        // so Cbp -300 with Rbp -50 gives -300.
                        if ((this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Contains("ErrorCode=2903")) || (this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Contains("ErrorCode=2959")))
                        {
                            string[] msg_split = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Split(',');

                            foreach (string msgVal in msg_split)
                            {
                                string Message = msgVal.Trim();
                                if (Message.Contains("RBP ["))
                                {
                                    string remvRBP = Message.Substring(0, Message.Length - 1);
                                    string[] rbp = remvRBP.Split('[');
                                    Rbp = Convert.ToDecimal(rbp[1]);

                                    if (this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Contains("ErrorCode=2959"))
                                    {
                                        Rbp = Math.Abs(Rbp);
                                    }


                                }

                                if (Message.Contains("CBP ["))
                                {
                                    string remvCBP = Message.Substring(0, Message.Length - 1);
                                    string[] cbp = remvCBP.Split('[');
                                    Cbp = Convert.ToDecimal(cbp[1]);
                                }

                                if (Message.Contains("EXPMUL="))
                                {
                                    string[] emul = Message.Split('=');
                                    mul = Convert.ToDecimal(emul[1]);
                                }
                                if (Message.Contains("RBP="))
                                {
                                    string[] rbp = Message.Split('=');
                                    Rbp = Convert.ToDecimal(rbp[1]);

                                    if (this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "message").ToString().Contains("ErrorCode=2959"))
                                    {
                                        Rbp = Math.Abs(Rbp);
                                    }


                                }

                                if (Message.Contains("CBP="))
                                {
                                    string[] cbp = Message.Split('=');
                                    Cbp = Convert.ToDecimal(cbp[1]);
                                }
                            }
                            
                            if (Cbp > 0)
                            {
                                if (Rbp < 0)
                                {
                                    bp = Cbp;
                                }
                                else
                                {
                                    bp = Rbp - Cbp;
                                }
                            }
                            else if (Rbp < 0)
                            {
                                bp = Cbp;
                            }
                            else
                            {
                                bp = Rbp + Math.Abs(Cbp);
                            }

                            if (mul != 0)
                            {
                                bp = bp / mul;
                            }

                            bp = bp + Convert.ToDecimal(MdiTrading.m_ConnSettingsReader.SetGetDefaultDPAmount);

                            Usercode = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "Usercode").ToString();

                            sProduct = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "product").ToString().ToUpper();

                            segment = this.fgcAnnouncements.GetData(this.fgcAnnouncements.RowSel, "InstrumentType").ToString();

                            if (sProduct == "FAOINTRADAY")
                            {
                                if (venues == "NSEFO")
                                {
                                    if (segment.Contains("FUT"))
                                    {
                                        sProduct = "FOFUTURES";
                                    }

                                    if (segment.Contains("OPT"))
                                    {
                                        sProduct = "FOOPTIONS";
                                    }
                                }

                                if (venues == "NSECD")
                                {
                                    if (segment.Contains("FUT"))
                                    {
                                        sProduct = "CDFUTURES";
                                    }

                                    if (segment.Contains("OPT"))
                                    {
                                        sProduct = "CDOPTIONS";
                                    }
                                }


                            }
                            else if ((sProduct == "OCO") || (sProduct == "TSL") || (sProduct == "COVER"))
                            {
                                if (venues == "NSE" || venues == "BSE")
                                {
                                    sProduct = "SMARTPLUS";
                                }
                                else
                                {
                                    sProduct = "SMARTPLUSCOMMODITY";
                                }

                            }
                             if (Trading.Plugin.Global.newPlugin != null)
                             {
                                if (Trading.Plugin.Global.newPlugin.Instance != null)
                                {
                                    Trading.Plugin.Global.newPlugin.Instance.BpUPdation((double)bp, sProduct, Usercode);
                                }
                             }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any parse or lookup failure ends the double-click here and is logged.
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in  fillAnnouncementgrid():" + ex.Message);
            }

           
               
        }
       

        /// <summary>
        /// Starts a load of today's messages for the chosen type and venues. Refresh is disabled
        /// until Enablecontrol, posted at the end of the load, re-enables it. It does nothing while
        /// Filtering is true. A missing type or venue shows a prompt and re-enables Refresh
        /// instead.
        /// </summary>
        private void RefreshClick()
        {
            try
            {
                this.dtlist.Clear();
                toolbtnRefresh.Enabled = false;
                if (this.dtlist.Count == 0)
                {
                    btnNext.Enabled = false;
                }
                this.BtnPrevious.Enabled = false; 
                if (this.cmbExchange.Text == "All" || this.cmbExchange.Text == "Authentication" || this.cmbExchange.Text == "LiveUpdation" || this.cmbExchange.Text == "MktPointer-Comm" || this.cmbExchange.Text == "MktPointer-Cash" || this.cmbExchange.Text == "Admin-Message" || this.cmbExchange.Text == "OtherMessages" || this.cmbExchange.Text == "Square-Off-Margin")
                {
                    ((CheckBox)this.cmbCheckVenue.CheckBoxItems["ALL"]).Checked = true;
                }
                if (Filtering == false)
                {
                    if (this.cmbExchange.Text == "All" || this.cmbExchange.Text == "Authentication" || this.cmbExchange.Text == "LiveUpdation" || this.cmbExchange.Text == "MktPointer-Comm" || this.cmbExchange.Text == "MktPointer-Cash" || this.cmbExchange.Text == "Admin-Message" || this.cmbExchange.Text == "OtherMessages" || this.cmbExchange.Text == "Square-Off-Margin")
                    {
                        ((CheckBox)this.cmbCheckVenue.CheckBoxItems["ALL"]).Checked = true;
                    }
                    // The dialog's filter is replaced by an empty one, so live filtering in
                    // DoUpdatePublishMsg and ISActiveScrip stops using the dialog's choices after
                    // a refresh.
                    m_Orderfilterclass = new OrderFilterClass();
                    
                    if (this.cmbExchange.Text != "" && this.cmbCheckVenue.Text != "")
                    {
                        string venue = "";
                        m_frmMDi.AnnouncementExg = this.cmbExchange.Text.ToString();

                        OrderFilterClass obl = new OrderFilterClass();
                        obl.SetGetMessageType = cmbExchange.Text.Trim();

                        // ALL becomes an empty exchange. Otherwise the checked venues after ALL
                        // are quoted and joined: X and Y give "'X','Y',", and the trailing comma
                        // is cut to "'X','Y'".
                        if (this.cmbCheckVenue.Text.Trim() == "ALL" || this.cmbCheckVenue.Text=="")
                        {
                            venue = "";
                            obl.SetGetExchange = venue;
                        }
                        else
                        {
                            for (int value = 0; value <= this.cmbCheckVenue.CheckBoxItems.Count - 1; value++)
                            {
                                if (((CheckBox)(this.cmbCheckVenue.CheckBoxItems[value])).Checked && ((CheckBox)(this.cmbCheckVenue.CheckBoxItems[value])).Text != "ALL")
                                {
                                    venue = venue + "'" + ((CheckBox)(this.cmbCheckVenue.CheckBoxItems[value])).Text + "',";
                                }
                            }
                            venue = venue.Substring(0, venue.Length - 1);
                            obl.SetGetExchange = venue;
                        }

                        // Today's date in this exact format sends fillAnnouncementgrid down its
                        // booster path.
                        obl.SetGetDate = DateTime.Now.Date.ToString("yyyy-MM-dd");
                        // When a load is still running, the request is dropped. Refresh stays
                        // disabled until that load re-enables it.
                        if (ThreadFill == null)
                        {
                            ThreadFill = new Thread(new ParameterizedThreadStart(fillAnnouncementgrid));
                            ThreadFill.Start(obl);
                        }
                        else
                        {
                            if (ThreadFill.ThreadState != System.Threading.ThreadState.Running)
                            {
                                ThreadFill = new Thread(new ParameterizedThreadStart(fillAnnouncementgrid));
                                ThreadFill.Start(obl);
                            }
                            
                        }
                    }
                    else
                    {
                        // An empty venue gives "Please Select the Venue", with " & MessageType"
                        // added when the type is empty as well. An empty type alone gives "Please
                        // Select the MessageType".
                        string messageString="Please Select the " ;
                        if(this.cmbCheckVenue.Text=="")
                        {
                            messageString+= "Venue";
                            if(this.cmbExchange.Text == "")
                            {
                                messageString+=" & MessageType";
                            }
                        }
                        else 
                        {
                            messageString+= "MessageType";
                        }
                        
                        MessageBox.Show(messageString, MdiTrading.AppName);
                        toolbtnRefresh.Enabled= true;
                    }
                    
                    
                }
            }
            catch(Exception)
            {

            }
        }
      

        private void toolbtnRefresh_Click(object sender, EventArgs e)
        {
            RefreshClick();
        }

        /// <summary>
        /// Posted by fillAnnouncementgrid at the end of a load to re-enable Refresh.
        /// </summary>
        public void Enablecontrol()
        {
            toolbtnRefresh.Enabled = true;
        }

        /// <summary>
        /// top and bottom hold the grid's visible rows as they were just before each scroll.
        /// </summary>
        int top, bottom;
        private void fgcAnnouncements_BeforeScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            top = this.fgcAnnouncements.TopRow;
            bottom = this.fgcAnnouncements.BottomRow;
        }

        private void fgcAnnouncements_AfterScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
        }

        private void cmbExchange_Click(object sender, EventArgs e)
        {

        }
 
        /// <summary>
        /// Shows or hides the loading picture and brings it in front of the grid so it is not drawn
        /// underneath.
        /// </summary>
        public void ShowWait(bool wait)
        {
            pictureBox1.Visible = wait;
            pictureBox1.BringToFront();
        }
       
        /// <summary>
        /// Copies the grid through CommonModule, which receives the grid by reference.
        /// </summary>
        private void mnuCopyToExcel_Click(object sender, EventArgs e)
        {
            CommonModule.CopyToExcel(ref fgcAnnouncements);
        }

        /// <summary>
        /// Changing the venue while no type is chosen sets the type text to "All".
        /// </summary>
        private void cmbxVenue_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cmbExchange.Text == "")
            {
                this.cmbExchange.Text = "All";
            }
        }

        /// <summary>
        /// With Tag "Announcement" or "OrderAnnoucements", it unsubscribes through the MDI's
        /// reference and clears that reference, so the MDI window creates a new form next time. An
        /// untagged form is removed from the workspace list and unsubscribed only in cascade style.
        /// Afterwards focus returns to the market watch grid, and in plugin mode the record count
        /// is saved, with text that is not a number ignored.
        /// </summary>
        private void Announcements_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (MdiTrading.m_ActiveWorkSpc.m_wrkSpcStyle.ToString() == WorkSpaceStyle.STYLE_CASCADE.ToString())
            {
                if (this.Tag != null)
                {
                    if (this.Tag.ToString() == "Announcement")
                    {
                        this.m_frmMDi.m_AnnouncementFrm.UnSubscribe();
                        this.m_frmMDi.m_AnnouncementFrm = null;
                    }
                    else if (this.Tag.ToString() == "OrderAnnoucements")
                    {
                        this.m_frmMDi.m_OrderAnnouncements.UnSubscribe();
                        this.m_frmMDi.m_OrderAnnouncements = null;
                    }
                }
                else
                {
                    MdiTrading.m_ActiveWorkSpc.m_wrkSpcForms.Remove(this);
                    UnSubscribe();
                }
            }
            else
            {
                if (this.Tag != null)
                {
                    if (this.Tag.ToString() == "Announcement")
                    {
                        this.m_frmMDi.m_AnnouncementFrm.UnSubscribe();
                        this.m_frmMDi.m_AnnouncementFrm = null;
                    }
                    else if (this.Tag.ToString() == "OrderAnnoucements")
                    {
                        this.m_frmMDi.m_OrderAnnouncements.UnSubscribe();
                        this.m_frmMDi.m_OrderAnnouncements = null;
                    }
                }
            }
            
            if (MdiTrading.m_ActiveWorkSpc != null && MdiTrading.m_ActiveWorkSpc.m_frmWatch != null)
            {
                MdiTrading.m_ActiveWorkSpc.m_frmWatch.fgcMarketAll.Focus();
            }
            if (Trading.Plugin.Global.newPlugin != null)
            {
                try
                {
                    MdiTrading.m_ConnSettingsReader.SetGetTotalRecords = Convert.ToDecimal(this.txtTotalRecord.Text);
                    MdiTrading.m_ConnSettingsReader.SaveSettings();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Checking ALL unchecks every venue after it. The event fires for any box, so checking a
        /// venue while ALL is still checked is undone at once.
        /// </summary>
        private void cmbCheckVenue_CheckBoxCheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)this.cmbCheckVenue.CheckBoxItems["ALL"]).Checked)
            {
                for (int i = 1; i <= this.cmbCheckVenue.CheckBoxItems.Count - 1; i++)
                {
                    ((CheckBox)this.cmbCheckVenue.CheckBoxItems[i]).Checked = false;
                }
            }
        }

        /// <summary>
        /// Leaving the venue box with no venue checked checks ALL, so a load always has a venue.
        /// Focus then moves to the type combo.
        /// </summary>
        private void cmbCheckVenue_Leave(object sender, EventArgs e)
        {
            bool Checkedcount=false;
            for (int i = 1; i <= this.cmbCheckVenue.CheckBoxItems.Count - 1; i++)
            {
                if (((CheckBox)this.cmbCheckVenue.CheckBoxItems[i]).Checked)
                {
                    Checkedcount=true;
                }
            }

            if (!Checkedcount)
            {
               ((CheckBox)this.cmbCheckVenue.CheckBoxItems["ALL"]).Checked = true;
            }
            
            cmbExchange.Focus();
        }  

        private void cmbExchange_Click_1(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Steps back one page, binds the grid to that page, and disables Previous on reaching page
        /// 0. setfield re-applies the column rules for the new binding.
        /// </summary>
        private void BtnPrevious_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = true;
            if (pages >= 0)
            {
                pages--;
                ((C1FlexGridBase)this.fgcAnnouncements).DataSource = this.dtlist[pages];

                if (pages == 0)
                {
                    BtnPrevious.Enabled = false;
                    currentpages = true;
                }
            }
            else
            {
                BtnPrevious.Enabled = false;
            }
            setfield(); 
        }

        /// <summary>
        /// Steps forward while a later page exists, binding that page. Next is disabled once page
        /// is at or past the new index.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            BtnPrevious.Enabled = true;
            if (pages <= (this.dtlist.Count-2) && this.dtlist.Count > 0)
            {
                pages++;
                currentpages = false;
                ((C1FlexGridBase)this.fgcAnnouncements).DataSource = this.dtlist[pages];
                if (page >= pages || this.dtlist.Count ==0)
                {
                    btnNext.Enabled = false;
                }
            }
            else
            {
                btnNext.Enabled = false;
            }
            setfield(); 
        }

        /// <summary>
        /// Goes to page 0 when any page exists and enables Next. Previous is disabled either way.
        /// </summary>
        private void btnTop_Click(object sender, EventArgs e)
        {
            this.pages = 0;
            if (this.dtlist.Count >= 1)
            {
                ((C1FlexGridBase)this.fgcAnnouncements).DataSource = this.dtlist[pages];
                currentpages = true;
                btnNext.Enabled = true;
            }
            BtnPrevious.Enabled = false;
            setfield(); 
        }

        /// <summary>
        /// Goes to the last page when any page exists. Next is disabled either way.
        /// </summary>
        private void btnLast_Click(object sender, EventArgs e)
        {
            this.pages = this.dtlist.Count - 1;
            if (this.dtlist.Count >= 1)
            {
                ((C1FlexGridBase)this.fgcAnnouncements).DataSource = this.dtlist[pages];
                currentpages = false;
                BtnPrevious.Enabled = true;
            }
            btnNext.Enabled = false;
            setfield();
        }

        /// <summary>
        /// Only digits and control keys are accepted in the record box. MaxLength 10 still allows
        /// values such as 9999999999 that exceed an int; fillAnnouncementgrid's int.TryParse then
        /// gives 0.
        /// </summary>
        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the record box runs Refresh with the new limit, and Escape closes the form.
        /// </summary>
        private void txtTotalRecord_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                toolbtnRefresh_Click(null, null);
            }
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Escape closes the form. Tab while Refresh is selected moves focus to the record box.
        /// </summary>
        private void tsAnnouncement_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            if (e.KeyCode == Keys.Tab && toolbtnRefresh.Selected)
            {
                txtTotalRecord.Focus();
            }

        }

        /// <summary>
        /// Saves the form's own properties through a new SaveAndRestore3, apart from the column
        /// layout.
        /// </summary>
        private void saveFormSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAndRestore3 savfrmsttings = new SaveAndRestore3();
            savfrmsttings.formPropertiesSave(this);
        }

    }
}

/*
 * Fills the general settings dialog from the shared connection settings and the logged-in user's
 * details. The constructor ties the form to the MDI parent and the shared settings reader, seeds
 * default order window colours when none exist, and reduces the tab control to the configuration
 * tab. The load handler prunes the settings tree, pushes the active server entry and stored popup
 * styles into controls, and clears venue checkboxes the user has no venue for. After the main load
 * has finished, it also asks the OMS service for the available and the user's chosen trade
 * download columns and splits them over two list boxes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages;


namespace Trading
{
    public partial class GeneralSettings : System.Windows.Forms.Form
    {
        List<String> exchanges = new List<string>();
        /// <summary>
        /// MDI parent; InstEnable reads its setGetInstType to decide whether the custodian choice
        /// stays editable.
        /// </summary>
        MdiTrading m_frmMdi;        
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The application-wide settings reader taken from MdiTrading in the constructor, not a
        /// private copy, so anything written to it here (such as strCustodian in InstEnable) is
        /// seen by the rest of the program.
        /// </summary>
        private Connection m_ConnectionSettings;
        /// <summary>
        /// Venue-selection flag, reset to false together with changed when the form is constructed.
        /// </summary>
        private bool b_SelectVenue;
        private List<string> popups = new List<string>();
        System.Windows.Forms.ColorDialog m_colorDlg = new System.Windows.Forms.ColorDialog();
        System.Windows.Forms.ColorDialog clrdlg = new System.Windows.Forms.ColorDialog();
        /// <summary>
        /// Edit flag; the constructor starts it at false so a freshly built form counts as
        /// unmodified.
        /// </summary>
        private bool changed;
        private ServerType m_ObjServType;
        /// <summary>
        /// Controls from here on are referenced only after the constructor's InitializeComponent
        /// call, so no constructor step may touch them before that call.
        /// </summary>
        private TabPage tpgIndia;
        private Label label1;
        private TabPage tpgConfiguration;
        private CheckBox chkBSEFAO;
        private CheckBox chkBSE;
        private GroupBox gboxIndia;
        private CheckBox chkNSEFAO;
        private CheckBox chkNSE;
        private GroupBox groupBox3;
        private TabPage tpgPopup;
        private GroupBox gboxSaudi;
        private CheckBox chkTadawul;
        private GroupBox groupBox6;
        private TextBox txtDownloadCenter;
        private TextBox txtWebservice;
        private Label label7;
        private Label label8;
        private GroupBox groupBox9;
        private RadioButton rdbTcp;
        private RadioButton rdbUdp;
        private GroupBox groupBox5;
        private CheckBox chkOrderExecution;
        private CheckBox chkAlert;
        private CheckBox chkMarketOpenClose;
        private ImageList imageList1;
        private GroupBox groupBox8;
        private TextBox txtServerIP;
        private Label label11;
        private Label lblTcpPortNO;
        private TextBox txtProxyIP;
        private MaskedTextBox txtProxyPort;
        private Label label9;
        private Label label10;
        private RadioButton rdbHttp;
        private CheckBox chkEnableProxy;
        private GroupBox groupBox1;
        private TextBox tXtTranServer;
        private GroupBox groupBox7;
        private RadioButton rdbtnVSAT;
        private RadioButton rdbtnLocal;
        private RadioButton rdbtnLeased;
        private Button btnTestConnection;
        private GroupBox groupBox11;
        private CheckBox chkComodity;
        private CheckBox chkCashMarket;
        private CheckBox chkNCDEX;
        private CheckBox chkNMCE;
        private CheckBox chkMsgFOAnnounc;
        private CheckBox chkMsgCMAnnounc;
        private CheckBox chkMsgFOpointer;
        private CheckBox chkMsgCMpointer;
        private CheckBox chkMsgOrder;
        public TreeView treeGeneralSettings;
        private TabPage tpgTerminal;
        private Label label3;
        private TextBox txtOMSReqTimeOut;
        private TextBox txtLogoutTime;
        private CheckBox chkLogoutTime;
        private Label label5;
        private TextBox txtReportTimeout;
        private TextBox textBox1;
        private Label label4;
        private TextBox textBox2;
        private CheckBox checkBox1;
        private GroupBox groupBox10;
        private GroupBox groupBox12;
        private RadioButton rdbtnLocalDB;
        private RadioButton rdbtnHODB;
        private CheckBox chkTrdtoTrd;
        private GroupBox groupBox13;
        private TabPage tpgOneTouchOrder;
        private CheckBox chkOTRAcceptTime;
        private CheckBox chkOTRPopup;
        private TextBox txtOTOTime;
        private GroupBox gBoxOman;
        private CheckBox chkMSM;
        private CheckBox chkOrderBookAll;
        private TextBox txtCallBackno;
        private Label label6;
        private ToolTip Phoneno;
        private TextBox txtMailHostName;
        private Label label13;
        private CheckBox chkNSECD;
        private Label label14;
        private TextBox txtLockTime;
        private TabPage tpgNetWork;
        private Label label15;
        private CheckBox chkOptimizeBw;
        private CheckBox chkBandwidth;
        private GroupBox groupBox14;
        private CheckBox chkNSECD1;
        private CheckBox chkNMCE1;
        private CheckBox chkNCDEX1;
        private CheckBox chkBSEFO1;
        private CheckBox chkNSEFO1;
        private CheckBox chkBSE1;
        private CheckBox chkNSE1;
        private Label lbltip;
        private Label lblexchange;
        private CheckBox chkDefaultOrdStatusFocus;
        private GroupBox gpbOrder;
        private CheckBox chkSymbol;
        private CheckBox chkprice;
        private CheckBox chkQuantity;
        private CheckBox chkClientCode;
        private CheckBox chkTradeSummary;
        private GroupBox gBoxCustodian;
        private RadioButton rdBtnISTN;
        private RadioButton rdBtnDefault;
        private RadioButton rdBtnCustodian;
        private GroupBox groupBox15;
        private CheckBox chkRemoveStatus;
        private CheckBox chkINST;
        private GroupBox gBoxOrdThread;
        private TextBox txtThreadCount;
        private CheckBox chkAllowOrdThread;
        private Label lblCount;
        public Button btnCancel;
        public Button btnSave;        
        public TabControl tctrlGeneralSettings;
        public TabPage tpgOrder;
        private CheckBox chkSelectClientcode;        
        private TabPage tpgMsgArea;
        private GroupBox groupBox16;
        private GroupBox OrderScreen;
        private CheckBox chkProductTypeFocus;
        private Label lblColor;        
        private CheckBox chkLMTtoMKTOrder;
        private Label lblName;        
        private Label label12;
        private Label label16;
        private Label label17;
        private Label label18;
        private Label label20;
        private Label label19;
        private Label lblExchanges;
        private Button btnBsefoTTT;
        private Button btnMcxTTT;
        private Button btnMcxsxTTT;
        private Button btnNsemfTTT;
        private Button btnNsecdTTT;
        private Button btnNmceTTT;
        private Button btnNcdexTTT;
        private Button btnNsefoTTT;
        private Button btnBseTTT;
        private Button btnNseTTT;
        private Button btnBsefoFontColor;
        private Button btnMcxFontColor;
        private Button btnMcxsxFontColor;
        private Button btnNsemfFontColor;
        private Button btnNsecdFontColor;
        private Button btnNmceFontColor;
        private Button btnNcdexFontColor;
        private Button btnNsefoFontColor;
        private Button btnBseFontColor;
        private Button btn_NSEFontColor;
        private Button btnRejectionOrderCOlor;
        private Button btnCancelOrderColor;
        private Button btnSellOrderColor;
        private Button btnBuyOrderColor;
        private Label lblTradeToTrade;
        private Button btnbuyExColor;
        private Button btnSellExeColor;
        private GroupBox groupBox17;
        private RadioButton rdbtnlastExec;
        private RadioButton rdbtnlastExecTotal;
        private RadioButton rdbtnTotalExec;
        private GroupBox groupBox18;
        private RadioButton rdbtnOwnOrders;
        private RadioButton rdbtnAllOrd;
        private RadioButton rdbtnClientOrd;
        private GroupBox gBoxDerivative;
        private RadioButton rdbNormal;
        private RadioButton rdbDaily;
        private RadioButton rdbContract;
        private RadioButton rdbExpiry;
        private Label lblshowpart;
        private TextBox txtRowCount;
        private Label lblRemainPart;
        private TabPage tpgMisc;
        private GroupBox gpbOrderReport;
        private RadioButton rdbAll;
        private RadioButton rdbPage;
        private TextBox txtSecondaryTrans;
        private RadioButton rdbSecondary;
        private RadioButton rdbPrimary;
        private CheckBox chkMCXSX;
        private CheckBox chkMCXSX1;
        private CheckBox chkShowOrderstatusSettings;
        private CheckBox chkMCX;
        private CheckBox chkMCX1;
        private CheckBox chkSuareOff;
        private CheckBox chkCallMargin;
        private GroupBox groupBox4;
        private RadioButton rdbFocusonqty;
        private RadioButton rdbFocusqty;
        private RadioButton rdbFocuslot;
        private RadioButton rdbOrderLotFocus;
        private CheckBox chkNSEMF;
        private CheckBox chkNSEMF1;
        private Label label2;
        private CheckBox chkTcp;
        private CheckBox chkRMSMessages;
        private CheckBox chkCreateResearchWorkspace;
        private CheckBox chkOrderFilter;
        private Button btnTadawulTTT;
        private Button btnTadawulFontColor;
        private Button btnMSMTTT;
        private Button btnMSMFontColor;
        private CheckBox chkMCXSXCM;
        private Button btnMCXSXCMfontcolor;
        private Button btnMCXSXCMTTT;
        private CheckBox chkMCXSXCM1;
        private Button btnMCXSXFOTTT;
        private Button btnMCXSXFOFontColor;
        private CheckBox chkMCXSXFO;
        private CheckBox chkMCXSXFO1;
        private CheckBox chkMSM1;
        private GroupBox gpbForeColor;
        private Button btnDown;
        private Label lblDown;
        private Button btnUP;
        private Label lblUp;
        private GroupBox gpbMarketWatch;
        private RadioButton rdbForeColor;
        private RadioButton rdbBackColorImage;
        private CheckBox chkoverrideExchangeColor;
        private TabPage tpgOrderStatus;
        private TabPage tpgMarketWatch;
        private RadioButton rdbByTick;
        private RadioButton rdbByTime;
        private TextBox txtMTMInterval;
        private Label lblUnit;
        private Label lblSec;
        private EventLog eventLog1;
        private RadioButton rdbprimarymds;
        private RadioButton rdbSecondarymds;
        private TextBox txtsecondaryserverIP;
        private TextBox txtsecondaryudpport;
        private TextBox txtsecondaryserverport;
        private TextBox txtServerPort;
        private TextBox txtUDPPort;
        private Button btnRestoreDefault;
        private GroupBox groupBox2;
        private CheckBox chkAvoidRowByRowCanConfirm;
        private CheckBox chkOnlineConfirmation;
        private CheckBox chkOfflineEnable;
        private CheckBox chkCancelConfirmation;
        private CheckBox chkOrderConfirmation;
        private CheckBox chkIntradayPositionAll;
        private TextBox txtDealerLocation;
        private TabPage tpgSurveillaceSettings;
        private Panel pnlPlugin;
        private Button btnValidate;
        private Label label22;
        private Label label21;
        private Button btnIntradayBuy;
        private Button btnCashBuy;
        private GroupBox groupBox19;
        private Label label23;
        private Label label24;
        private Button btnCashSell;
        private Button btnIntradaySell;
        public CheckBox chkAllowSurveillaneMsg;
        private Button btnOrderWindowRestore;
        private Button btnRestoreDefaultMarketWatch;
        private Button btnRestoreDefaultMsgArea;
        private Button btnDgcxTTT;
        private Button btnDgcxFontColor;
        private CheckBox chkDGCX;
        private CheckBox chkDGCX1;
        private TabPage tpgPosition;
        private GroupBox groupBox20;
        private Label label25;
        private GroupBox groupBox21;
        private TextBox txtChartPlotingInterval;
        private Label lblChartPlot;
        private TextBox txtMarginvoilationpct;
        private Label label26;
        private CheckBox cb_startsquareoff;
        private TabPage tpgtradedownloadsettings;
        private GroupBox groupBox22;
        private Label label27;
        private Label label28;
        private Button btndelete;
        private Button btnadd;
        private ListBox listBoxSelectedfileds;
        private ListBox listBoxdefaultfields;
        private CheckBox chkMarketData;
        private GroupBox groupBox23;
        private CheckBox cb_ManualSquareOff;
        private TabPage tpgAutoRefresh;
        private Label label29;
        private TextBox txtautorefresh;
        private GroupBox groupBox24;
        private Label lblColSell;
        private Label lblColBuy;
        private Label lblColNse;
        private Button btnColorMcxsxSell;
        private Button btnColorMcxsxBuy;
        private Label label33;
        private Button btnColorBsefoSell;
        private Button btnColorBsefoBuy;
        private Label label34;
        private Button btnColorMcxSell;
        private Button btnColorMcxBuy;
        private Label label35;
        private Button btnColorBseSell;
        private Button btnColorBseBuy;
        private Label label36;
        private Label label37;
        private Label label38;
        private Button btnColorNsemfSell;
        private Button btnColorNsemfBuy;
        private Label label31;
        private Button btnColorNsefoSell;
        private Button btnColorNsefoBuy;
        private Label label32;
        private Button btnColorNsecdSell;
        private Button btnColorNsecdBuy;
        private Label label30;
        private Button btnColorNseSell;
        private Button btnColorNseBuy;
        private Button btnColorNmceSell;
        private Button btnColorNmceBuy;
        private Label label39;
        private Button btnColorNcdexSell;
        private Button btnColorNcdexBuy;
        private Label label40;
        private Button btnRestoreDefaultOrderStatusColor;
        private GroupBox groupBox25;
        private CheckBox cb_PortfolioExpiry;


        /// <summary>
        /// Builds the form for the given MDI parent; the order matters because controls and the
        /// shared settings object must exist before tabs and colours are touched.
        /// </summary>
        public GeneralSettings(MdiTrading frm)
        {
            // Must run first: every control field used below is null until this call.
            InitializeComponent();
            this.m_frmMdi = frm;
            this.Icon = MdiTrading.Appl_Ion;
            // Bind to the shared reader before the colour check below, which reads its
            // m_OrderWindowColor collection.
            m_ConnectionSettings = MdiTrading.m_ConnSettingsReader;
            // A Settings.xml without order window colours (a new one) gets the defaults now: the
            // start builds this form (LoadAll) without showing it, and the smart-plus window reads them.
            if (m_ConnectionSettings.m_OrderWindowColor.Count == 0)
                DefaultOrderWindowColor();
            // Only the configuration tab stays in the tab control, at index 0, and it is selected;
            // other pages are not inserted here.
            tctrlGeneralSettings.TabPages.Clear();
            tctrlGeneralSettings.TabPages.Insert(0, this.tpgConfiguration);
            tctrlGeneralSettings.SelectedIndex = 0;
            // Both flags start false so building the form does not by itself count as a change or
            // a venue selection.
            this.b_SelectVenue = this.changed = false;
            // The null check short-circuits, so int.Parse never runs without user details;
            // int.Parse throws FormatException if the role ID is not numeric. A role ID of 15 or
            // lower, for example 10, shows the manual square-off group and checkbox, while 16
            // leaves them as the designer set them.
            if (MdiTrading.UserDetails != null && int.Parse(MdiTrading.UserDetails.SetGetRoleID) <= 15)
            {
                groupBox23.Visible = true;
                cb_ManualSquareOff.Visible = true;
            }
        }

        /// <summary>
        /// Runs when the form loads: sets up the tree, applies the active server entry, popup
        /// styles and venue availability, and then either prunes the order node or loads trade
        /// download fields from the OMS service, depending on MdiTrading.m_bAfterload.
        /// </summary>
        private void GeneralSettings_Load(object sender, System.EventArgs e)
        {
            TreeNode t = treeGeneralSettings.Nodes[0];
            // The root node of the settings tree is labelled with the application name.
            t.Text = MdiTrading.AppName;
            lbltip.Text = "Use FTP(ftp://FTP server ip) or HTTP(http://Download Path)";
            lblexchange.Text = "Will Use The Existing SymbolList,If this Option is Ticked";

            // The one-touch order node is kept only for a logged-in user whose dealer type is 2;
            // with no user details it is removed as well.
            if (MdiTrading.UserDetails == null || MdiTrading.UserDetails.SetGetDealerType != 2)
            {
                treeGeneralSettings.Nodes[0].Nodes["ndrOneTouchOrder"].Remove();
            }
            // Expanding after the removal means the dropped node is never shown.
            t.ExpandAll();

            ServerType serverdetails;
            // Server details are applied only when the active connection type has an entry;
            // otherwise LoadandSet is skipped and the connection controls keep their current
            // values.
            if (m_ConnectionSettings.m_ServerSettings.ContainsKey(m_ConnectionSettings.ActiveConnType))
            {
                serverdetails = m_ConnectionSettings.m_ServerSettings[m_ConnectionSettings.ActiveConnType];
                LoadandSet(serverdetails);
            }
            SetTabpages();
            disableRetainOrdDet();
            if (MdiTrading.UserDetails != null)
            {
                InstEnable();
            }
            // Stored popup style maps to a radio button: 1 = last execution with total, 2 = last
            // execution, 3 = total execution; any other value leaves all three as they are.
            if (m_ConnectionSettings.SetGetExecPopStyle == 1)
                rdbtnlastExecTotal.Checked = true;
            else if (m_ConnectionSettings.SetGetExecPopStyle == 2)
                rdbtnlastExec.Checked = true;
            else if (m_ConnectionSettings.SetGetExecPopStyle == 3)
                rdbtnTotalExec.Checked = true;
            // Order display style: 1 = client orders, 2 = all orders, 3 = own orders; other values
            // change nothing.
            if (m_ConnectionSettings.SetGetshowOrderStyle == 1)
                rdbtnClientOrd.Checked = true;
            else if (m_ConnectionSettings.SetGetshowOrderStyle == 2)
                rdbtnAllOrd.Checked = true;
            else if (m_ConnectionSettings.SetGetshowOrderStyle == 3)
                rdbtnOwnOrders.Checked = true;
            SetExchangeButtonColor();
            // Venue availability is applied only when the venue dictionary has entries; with an
            // empty dictionary no venue checkbox is touched and the auto square-off checkbox is
            // not synced.
            if (MdiTrading.VenueDictionary.Count > 0)
            {
                // Each venue key missing from the dictionary clears its checkbox, and for all keys
                // but MCXSX also disables it, so the user cannot tick a venue they have no access
                // to. Keys are matched as exact strings, e.g. "NSEFO" drives chkNSEFAO.
                if (!MdiTrading.VenueDictionary.ContainsKey("NSE"))
                {
                    chkNSE.Checked = false;
                    chkNSE.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("BSE"))
                {
                    chkBSE.Checked = false;
                    chkBSE.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("NSEFO"))
                {
                    chkNSEFAO.Checked = false;
                    chkNSEFAO.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("NCDEX"))
                {
                    chkNCDEX.Checked = false;
                    chkNCDEX.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("NMCE"))
                {
                    chkNMCE.Checked = false;
                    chkNMCE.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("NSECD"))
                {
                    chkNSECD.Checked = false;
                    chkNSECD.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("NSEMF"))
                {
                    chkNSEMF.Checked = false;
                    chkNSEMF.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("MCXSX"))
                {
                    chkMCXSX.Checked = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("MCX"))
                {
                    chkMCX.Checked = false;
                    chkMCX.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("BSEFO"))
                {
                    chkBSEFAO.Checked = false;
                    chkBSEFAO.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("DGCX"))
                {
                    chkDGCX.Checked = false;
                    chkDGCX.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("TADAWUL"))
                {
                    chkTadawul.Checked = false;
                    chkTadawul.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("MSM"))
                {
                    chkMSM.Checked = false;
                    chkMSM.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("MCXSXCM"))
                {
                    chkMCXSXCM.Checked = false;
                    chkMCXSXCM.Enabled = false;
                }
                if (!MdiTrading.VenueDictionary.ContainsKey("MCXSXFO"))
                {
                    chkMCXSXFO.Checked = false;
                    chkMCXSXFO.Enabled = false;
                }
                // The two checks together copy MdiTrading.startautosquareoff into the checkbox,
                // whichever value it holds.
                if (MdiTrading.startautosquareoff)
                {
                    cb_startsquareoff.Checked = true;
                }
                if (!MdiTrading.startautosquareoff)
                {
                    cb_startsquareoff.Checked = false;
                }
            }


            // Before the main load has finished, no OMS requests are made; instead the order
            // branch of the tree loses a child node.
            if (!MdiTrading.m_bAfterload)
            {
                TreeNodeCollection treeNodes = null;
                treeNodes = treeGeneralSettings.Nodes;
                foreach (TreeNode node in treeNodes)
                {
                    if (node.Nodes.Count > 0)
                    {
                        // Only the "App" root is searched, and within it only a child named
                        // "ndrOrder" that has sub-nodes.
                        if (node.Name == "App")
                        {
                            TreeNodeCollection innernodes = null;
                            innernodes = node.Nodes;
                            foreach (TreeNode node1 in innernodes)
                            {
                                if (node1.Nodes.Count > 0)
                                {
                                    if (node1.Name == "ndrOrder")
                                        node1.Nodes.RemoveAt(5);
                                }
                            }
                        }
                    }
                }

            }
            else
            {
                // First request: fetches the full set of trade download columns for this user to
                // fill the left-hand list.
                OMSGeneralReportRequestDTO getUserdetils = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                getUserdetils.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                // Method name 45 and message type 83 are the same for both requests here; only the
                // P_TYPE value in the report string differs.
                getUserdetils.setMethodName(45);
                getUserdetils.getDTOHeader().setMessageType(83);
                getUserdetils.setInitRequest(true);
                // The report string puts the database name and procedure name first, then
                // name/value pairs: \x1D separates the procedure name from the parameters, \x1F
                // separates each parameter name from its value, and \x1E ends each entry; P_DATA
                // is sent as a single space.
                string generalStr = "defaultDB" + '\x1E' + "FLIP_FE_REPORT_FLIP_GETORSETTRADEDWNLDFORMAT" + '\x1D' + "P_TYPE" + '\x1F' + "GETINITIALDATA" + '\x1E' + "P_USERCODE" + '\x1F' + MdiTrading.UserDetails.m_UserCode + '\x1E' + "P_DATA" + '\x1F' + " " + '\x1E';
                getUserdetils.setGeneralReportStr(generalStr);
                ReportResponse v_response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(getUserdetils);
                // On a non-zero error code the default list is not cleared, so it keeps whatever
                // items it already held.
                if (v_response.getErrorCode() == 0)
                {
                    DataTable dt = new DataTable();
                    listBoxdefaultfields.Items.Clear();
                    dt = v_response.getDataset().Tables["Result"];
                    // Only the column captions matter: each column of the Result table becomes one
                    // upper-cased entry, and its rows are not read.
                    foreach (DataColumn d in dt.Columns)
                    {
                        listBoxdefaultfields.Items.Add(d.Caption.ToUpper());
                    }
                }
                // Second request: fetches the user's saved column selection; it must run after the
                // first so the removal below finds entries in the default list.
                OMSGeneralReportRequestDTO getDetils = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                getDetils.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                getDetils.setMethodName(45);
                getDetils.getDTOHeader().setMessageType(83);
                getDetils.setInitRequest(true);
                string generalStr1 = "defaultDB" + '\x1E' + "FLIP_FE_REPORT_FLIP_GETORSETTRADEDWNLDFORMAT" + '\x1D' + "P_TYPE" + '\x1F' + "GETUSERDATA" + '\x1E' + "P_USERCODE" + '\x1F' + MdiTrading.UserDetails.m_UserCode + '\x1E' + "P_DATA" + '\x1F' + " " + '\x1E';

                getDetils.setGeneralReportStr(generalStr1);
                ReportResponse v_response1 = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(getDetils);
                // On error, or when the Result table has no rows, the selected list stays as
                // before (cleared only on success).
                if (v_response1.getErrorCode() == 0)
                {
                    DataTable dt = new DataTable();
                    listBoxSelectedfileds.Items.Clear();
                    dt = v_response1.getDataset().Tables["Result"];
                    if(dt.Rows.Count > 0)
                    {
                        // Only the first row's FORMAT value is used, split on '|'. Example:
                        // defaults A, B, C and FORMAT "b|c" give selected B, C and leave only A in
                        // the default list.
                        var fileds = dt.Rows[0]["FORMAT"].ToString().Split('|');
                        foreach (var s in fileds)
                        {
                            var s1 = s.ToString().ToUpper();
                            listBoxSelectedfileds.Items.Add(s1);
                            // The Contains check keeps the two lists disjoint; a repeated field
                            // such as "a|a" is added to the selected list twice but removed from
                            // the defaults only once, since the second lookup finds nothing.
                            if (listBoxdefaultfields.Items.Contains(s1))
                            {
                                listBoxdefaultfields.Items.Remove(s1);
                            }
                        }                     

                    }
                }
            }
        }



        /// <summary>
        /// Called from the load handler only when user details exist. When the parent's
        /// instrument-type value is exactly the string "False" (ordinal, case-sensitive), the
        /// custodian choice is locked to Default and the shared settings get strCustodian
        /// "DEFAULT"; any other value leaves controls and settings unchanged.
        /// </summary>
        public void InstEnable()
        {
            if (m_frmMdi.setGetInstType == "False")
            {
                gBoxCustodian.Enabled = false;
                rdBtnDefault.Checked = true;
                m_ConnectionSettings.strCustodian = "DEFAULT";
            }
        }
    }
}

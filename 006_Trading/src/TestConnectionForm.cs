/*
 * Checks whether four servers can be reached: market data, transaction, market intelligence and
 * download. It shows a true/false status for each in rows 1 to 4 of a grid. The caller sets the
 * public m_* fields and related settings before the form loads, because the Load handler starts
 * one worker thread per test and those threads read the fields. Each test reports from its finally
 * block through SetResponsMessage, passing its row number and result. SetResponsMessage moves the
 * update onto the UI thread, writes the status cell and counts the reply. Once four replies have
 * arrived, the wait label is hidden and the success and failure totals are shown.
 */
#region Namespace From System

using System;
using System.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using C1.Win.C1FlexGrid;
using System.ComponentModel;
using OMSMessagingAPI;
using OMSMessagingAPI.Services;
using OMSMessagingAPI.Messages;
using OMSMessagingAPI.Transport;
using FEAPI;

#endregion
namespace Trading
{
    /// <summary>
    /// Summary description for TestConnectionForm.
    /// </summary>
    public class TestConnectionForm : System.Windows.Forms.Form
    {
        #region Local Variables
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcTestConnection;
        private Label lblCheck;
        private Label lblFailure;
        /// <summary>
        /// Settings read by the worker threads; assign them before the form loads, since LoadData
        /// runs from the Load handler.
        /// </summary>
        public string m_mds;
        /// <summary>
        /// Either three names joined by '-' (daemon, service, network) or a provider URL. The
        /// market data test and the transaction test's RV branch split it on '-'. The ActiveMQ
        /// branch passes it trimmed as the provider URL.
        /// </summary>
        public string m_trans;
        public string m_down;
        public string m_market;
        public string m_mdsip;
        public string m_proxyip;
        public string m_protocol;
        public int m_mdsport;
        public int m_proxyport;
        public int m_udpPort;
        public bool m_proxy;
        public bool tcpEnabled;
        public bool b_IsSecured;        
        public OMSTopic omsTopic;
        public TransporterFactory lObjTransporterFactory;
        public OMSServiceFactory lobjOMSServiceFactory;
        public OMSDTOFactory lobjDTOFactory;
        public OMSDTOHeader lobjDTOHeader;
        public OMSConfig config;
        public OMSServices ltOMSServices;
        /// <summary>
        /// These counters are changed only inside SetResponsMessage on the UI thread. When Count
        /// reaches 4, the totals are written to the labels.
        /// </summary>
        private int SuccessCount = 0,Failcount=0;
        private int Count=0;
        /// <summary>
        /// Holds one thread per test, at indexes 0 to 3 in the order LoadData starts them.
        /// </summary>
        Thread[] TestConnThreads;
        private Label lblMsg;
        #endregion
        #region GenericRegion
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a two-column, five-row grid docked at the top with its columns
        /// defined by a resource string, plus the Close button, two result labels and a wait label.
        /// It also wires the Load, Shown and KeyDown handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestConnectionForm));
            this.fgcTestConnection = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblCheck = new System.Windows.Forms.Label();
            this.lblFailure = new System.Windows.Forms.Label();
            this.lblMsg = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.fgcTestConnection)).BeginInit();
            this.SuspendLayout();
            // 
            // fgcTestConnection
            // 
            this.fgcTestConnection.AutoResize = false;
            this.fgcTestConnection.BackColor = System.Drawing.Color.White;
            this.fgcTestConnection.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTestConnection.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgcTestConnection.BackColorFixed = System.Drawing.SystemColors.InactiveCaptionText;
            this.fgcTestConnection.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D;
            this.fgcTestConnection.Cols = 2;
            this.fgcTestConnection.ColumnInfo = resources.GetString("fgcTestConnection.ColumnInfo");
            this.fgcTestConnection.Dock = System.Windows.Forms.DockStyle.Top;
            this.fgcTestConnection.Ellipsis = C1.Win.C1FlexGrid.Classic.EllipsisSettings.Word;
            this.fgcTestConnection.ExtendLastCol = true;
            this.fgcTestConnection.FixedCols = 0;
            this.fgcTestConnection.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcTestConnection.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.fgcTestConnection.GridColor = System.Drawing.SystemColors.ControlDark;
            this.fgcTestConnection.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcTestConnection.GridLines = C1.Win.C1FlexGrid.Classic.GridStyleSettings.Both;
            this.fgcTestConnection.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.fgcTestConnection.Location = new System.Drawing.Point(0, 0);
            this.fgcTestConnection.Name = "fgcTestConnection";
            this.fgcTestConnection.NodeClosedPicture = null;
            this.fgcTestConnection.NodeOpenPicture = null;
            this.fgcTestConnection.OutlineCol = -1;
            this.fgcTestConnection.Rows = 5;
            this.fgcTestConnection.ShowCellLabels = true;
            this.fgcTestConnection.ShowSort = false;
            this.fgcTestConnection.Size = new System.Drawing.Size(287, 93);
            this.fgcTestConnection.StyleInfo = resources.GetString("fgcTestConnection.StyleInfo");
            this.fgcTestConnection.TabIndex = 3;
            this.fgcTestConnection.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnClose.Location = new System.Drawing.Point(226, 101);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 22);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblCheck
            // 
            this.lblCheck.AutoSize = true;
            this.lblCheck.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblCheck.Location = new System.Drawing.Point(3, 101);
            this.lblCheck.Name = "lblCheck";
            this.lblCheck.Size = new System.Drawing.Size(0, 13);
            this.lblCheck.TabIndex = 5;
            // 
            // lblFailure
            // 
            this.lblFailure.AutoSize = true;
            this.lblFailure.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.lblFailure.Location = new System.Drawing.Point(65, 101);
            this.lblFailure.Name = "lblFailure";
            this.lblFailure.Size = new System.Drawing.Size(0, 13);
            this.lblFailure.TabIndex = 6;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Location = new System.Drawing.Point(85, 101);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(73, 13);
            this.lblMsg.TabIndex = 7;
            this.lblMsg.Text = "Please wait...";
            this.lblMsg.Click += new System.EventHandler(this.lblMsg_Click);
            // 
            // TestConnectionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(287, 124);
            this.Controls.Add(this.lblMsg);
            this.Controls.Add(this.lblFailure);
            this.Controls.Add(this.lblCheck);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.fgcTestConnection);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TestConnectionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test Connection";
            this.Shown += new System.EventHandler(this.TestConnectionForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TestConnectionForm_KeyDown);
            this.Load += new System.EventHandler(this.TestConnectionForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.fgcTestConnection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        /// <summary>
        /// constructor
        /// </summary>
        public TestConnectionForm()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            // Four slots, one for each server test started in LoadData.
            TestConnThreads = new Thread[4];
            // Rows 1 to 4 get localized server names. Each row number must match the Row value its
            // test passes to SetResponsMessage.
            fgcTestConnection.SetData(1, "server", MdiTrading.resources.GetString("Market data server"));
            fgcTestConnection.SetData(2, "server", MdiTrading.resources.GetString("Transaction server"));
            fgcTestConnection.SetData(3, "server", MdiTrading.resources.GetString("Market intelligence server"));
            fgcTestConnection.SetData(4, "server", MdiTrading.resources.GetString("Download center"));
        
        }

        /// <summary>
        /// Writes all four status cells directly, without going through Invoke and without touching
        /// the counters. Call it on the UI thread.
        /// </summary>
        public void setStatus(bool mdsStatus, bool trsStatus, bool marketIntStatus, bool downloadStatus)
        {
            fgcTestConnection.SetData(1, "status", mdsStatus);
            fgcTestConnection.SetData(2, "status", trsStatus);
            fgcTestConnection.SetData(3, "status", marketIntStatus);
            fgcTestConnection.SetData(4, "status", downloadStatus);
        }

        /// <summary>
        /// Goes through CloseForm so the same close path serves both the button and worker threads.
        /// </summary>
        private void btnClose_Click(object sender, System.EventArgs e)
        {
            CloseForm();
        }
        public delegate void CloseFormDelegate();
        /// <summary>
        /// Called off the UI thread on a form that is not disposed, it posts itself back with
        /// BeginInvoke and returns at once. Otherwise it closes the form in place.
        /// </summary>
        public void CloseForm()
        {
            if (this.InvokeRequired && !this.IsDisposed)
            {
                CloseFormDelegate lObjclsFromDelegate = new CloseFormDelegate(this.CloseForm);
                BeginInvoke(lObjclsFromDelegate);
                return;
            }
            else
            {
                this.Close();
                return;
            }
        }
        private void TestConnectionForm_Load(object sender, System.EventArgs e)
        {
            LoadData();
        }

        private bool checkIP(ref string ip)
        {
            string validIP = null;
            System.CharEnumerator enm = ip.GetEnumerator();
            enm.Reset();
            while (enm.MoveNext())
            {
                if (enm.Current != ' ')
                    validIP += enm.Current;
            }
            ip = validIP;
            if (ip == null)
                return false;

            string[] parts = ip.Split('.');
            bool valid = true;

            if (parts.Length != 4)
                return false;

            for (int i = 0; i < 4; i++)
            {
                string part = parts[i];

                try
                {
                    if (int.Parse(part) > 255)
                        valid = false;
                }
                catch
                {
                    return false;
                }
            }
            return valid;
        }// end of checkIP

        /// <summary>
        /// Builds an FEAPI.Config from the fields and asks SessionManager.TestConnection for the
        /// row 1 result. Any exception leaves the result false, and the finally block still reports
        /// row 1.
        /// </summary>
        public void testMDSConnection()
        {

            bool mdsStatus = false;
            try
            {
                FEAPI.Config lObjFEConfig = new FEAPI.Config();
                lObjFEConfig.Param = " ";
                lObjFEConfig.HostNameOrAddress = m_mdsip;
                // The protocol name is trimmed and matched ignoring case. An unknown name throws,
                // which counts as a failure.
                lObjFEConfig.Protocol = (ConnectionProtocol)System.Enum.Parse(typeof(ConnectionProtocol), m_protocol.Trim(), true);
                if (lObjFEConfig.Protocol == ConnectionProtocol.RV)
                {
                    lObjFEConfig.RemoteEndPort = m_mdsport;
                    lObjFEConfig.NetworkCacheScavengePercentage = 10;
                    // Without TCP, the RV settings come from m_trans split on '-'. Fewer than
                    // three parts throws and gives false.
                    if (!tcpEnabled)
                    {
                        string[] strArray = m_trans.Trim().Split('-');

                        lObjFEConfig.HelperProtocol = ConnectionProtocol.UDPP2P;
                        lObjFEConfig.RvDaemonName = strArray[0];
                        lObjFEConfig.RvServiceName = strArray[1];
                        lObjFEConfig.RvNetworkName = strArray[2];
                    }
                    else
                    {
                        lObjFEConfig.HelperProtocol = ConnectionProtocol.TCP;
                    }
                }
                else
                {
                    lObjFEConfig.RemoteEndPort = m_mdsport;
                }
                lObjFEConfig.LocalEndPort = m_udpPort;
                lObjFEConfig.ConnectionTimeOut = 20;
                lObjFEConfig.ErrorLogLevel = LogLevel.Info;
                lObjFEConfig.SessionName = "GTL";
                lObjFEConfig.InActivityPollInterval = 2;
                lObjFEConfig.InActivityPingCount = 1;
                SessionManager lObjSession = SessionManager.getInstance();
                mdsStatus = lObjSession.TestConnection(lObjFEConfig);

            }
            catch
            {

                Thread.CurrentThread.Abort();
            }
            finally
            {
                SetResponsMessage(1, mdsStatus);
                Thread.CurrentThread.Abort();
            }

        }

        /// <summary>
        /// Reports row 2. When the active connection type has server settings and both the
        /// Connectiontype and ShowURL flags are set, the result is only a string comparison, with
        /// no network call. Otherwise the messaging service name, matched ignoring case, picks the
        /// RV or ActiveMQ setup. Success means startTestConnection returned without throwing. Any
        /// other service name leaves the result false.
        /// </summary>
        public void testTranServer()
        {
            string tempServer;
            bool tranServerStatus = false;
            tempServer = m_trans.Trim();
            string[] strArray = tempServer.Split('-');
            try
            {
                if (MdiTrading.m_ConnSettingsReader.m_ServerSettings.ContainsKey(MdiTrading.m_ConnSettingsReader.ActiveConnType))
                {
                    string Connectiontypename = MdiTrading.m_ConnSettingsReader.m_ServerSettings[MdiTrading.m_ConnSettingsReader.ActiveConnType].m_conntype;
                    if (MdiTrading.Connectiontype && MdiTrading.m_ConnSettingsReader.ShowURL)
                    {
                        // An exact comparison against the untrimmed m_trans. Extra spaces make it
                        // false.
                        if (MdiTrading.m_ConnSettingsReader.OrginalURL == this.m_trans)
                        {
                            tranServerStatus = true;
                        }
                        else
                        {
                            tranServerStatus = false;

                        }
                        // Returning inside try still runs the finally block, so row 2 is reported.
                        return;
                    }
                }

                if (MdiTrading.m_ConnSettingsReader.GetMessagingService().ToUpper().Equals("RV"))
                {
                    config = OMSConfig.getInstance();
                    // setSecuredDaemon takes 1 or 0, not a bool.
                    int isSecured = b_IsSecured ? 1 : 0;
                    config.setDaemonName(strArray[0]);
                    config.setServiceName(strArray[1]);
                    config.setNetworkName(strArray[2]);
                    config.setSecuredDaemon(isSecured);
                    OMSAPI lObjOMSAPI = new OMSAPI();
                    lObjOMSAPI.startTestConnection(config);
                    tranServerStatus = true;
                }
                else if (MdiTrading.m_ConnSettingsReader.GetMessagingService().ToUpper().Equals("ACTIVEMQ"))
                {
                    config = OMSConfig.getInstance();
                    config.setProviderURL(tempServer);
                    // ActiveMQ is selected with transporter id 2 on the config from
                    // OMSConfig.getInstance(), which is also stored in the public config field.
                    config.setTransporteID(2);
                    OMSAPI lObjOMSAPI = new OMSAPI();
                    lObjOMSAPI.startTestConnection(config);
                    tranServerStatus = true;
                }            
            }
            catch
            {
                tranServerStatus = false;
            }
            finally
            {
                SetResponsMessage(2, tranServerStatus);
                Thread.CurrentThread.Abort();
            }
        }


        public void testMarketIntelligence()
        {
            bool marketIntelligence = false;
            // The proxy takes the tested address from Flip_WebRefSummary_WsSummary; the finally
            // block puts back the one the screens use.
            string inUse = MdiTrading.Flip_WebRefSummary_WsSummary;
            try
            {
                // The web service URL is m_market with "?wsdl" appended. Status is true once the
                // service answers that URL's request. The timeout is 10000 ms, which is 10 s.
                string parms = "?wsdl";
                MdiTrading.Flip_WebRefSummary_WsSummary = m_market + parms;
                Trading.WebRefSummary.WsSummary webSumService = new Trading.WebRefSummary.WsSummary();
                webSumService.Timeout = 10000;
                System.Net.WebRequest wsdlRequest = System.Net.WebRequest.Create(webSumService.Url);
                wsdlRequest.Timeout = webSumService.Timeout;
                // GetResponse throws on an HTTP error status or timeout. Reaching the next line
                // therefore means the server answered.
                wsdlRequest.GetResponse().Close();
                marketIntelligence = true;
            }
            catch
            {
                marketIntelligence = false;
            }
            finally
            {
                MdiTrading.Flip_WebRefSummary_WsSummary = inUse;
                SetResponsMessage(3, marketIntelligence);
                Thread.CurrentThread.Abort();
            }
        }

        public void testDownloadConnection()
        {

            if (!m_down.StartsWith("http"))
            {
                m_down = "http://" + m_down.ToString();
            }
            bool downloadServer = false;
            System.Net.WebRequest twebrequest = null;
            try
            {
                System.Uri turi = new System.Uri(m_down);
                twebrequest = System.Net.WebRequest.Create(turi);
                // Only this second request, built from the first request's RequestUri, is actually
                // sent.
                System.Uri newUri = new System.Uri(twebrequest.RequestUri.ToString());
                System.Net.WebRequest tWebReq = System.Net.WebRequest.Create(newUri);
                tWebReq.Timeout = 10000;

                // The response is closed straight away so the connection is released. An address
                // that is no URI, any HTTP error or a timeout of 10 s counts as a failure.
                System.Net.WebResponse wResp = tWebReq.GetResponse();
                wResp.Close();
                twebrequest = null;
                downloadServer = true;
            }
            catch
            {
                twebrequest = null;
                downloadServer = false;
            }
            finally
            {
                SetResponsMessage(4, downloadServer);
                Thread.CurrentThread.Abort();
            }
        }

        private delegate void DoStatusUpdateDelegate(int Row, bool status);
        /// <summary>
        /// On a worker thread it posts itself with the same arguments through BeginInvoke and
        /// returns. On the UI thread it sets the cell, refreshes the grid and counts the reply.
        /// Example: three true replies and one false reply give the Success text followed by 3 and
        /// the Failure text followed by 1. Exceptions are swallowed, so an update that throws
        /// part-way may not be counted.
        /// </summary>
        public void SetResponsMessage(int Row, bool status)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    DoStatusUpdateDelegate DoStatusUpdateCallBack = new DoStatusUpdateDelegate(SetResponsMessage);
                    BeginInvoke(DoStatusUpdateCallBack, new object[] { Row, status });
                }
                else
                {
                    fgcTestConnection.SetData(Row, "status", status);
                    fgcTestConnection.Refresh();
                    Count++;
                    if (status==true)
                    {
                        SuccessCount++;
                    }
                    else
                    {
                        Failcount++;
                    }
                    // The summary appears only on the fourth reply. With fewer than four, "Please
                    // wait..." stays visible.
                    if (Count == 4)
                    {
                        lblMsg.Visible = false; ;
                        lblCheck.Text =MdiTrading.resources.GetString("Success")+ SuccessCount.ToString() ;
                        lblFailure.Text=MdiTrading.resources.GetString("Failure")+Failcount.ToString();
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The four threads run at the same time, so replies can arrive in any order. Each updates
        /// its own row, and the count decides when the summary appears.
        /// </summary>
        public void LoadData()
        {

            fgcTestConnection.Refresh();
            TestConnThreads[0] = new Thread(new ThreadStart(testMDSConnection));
            TestConnThreads[0].Start();
            TestConnThreads[1] = new Thread(new ThreadStart(testTranServer));
            TestConnThreads[1].Start();
            TestConnThreads[2] = new Thread(new ThreadStart(testMarketIntelligence));
            TestConnThreads[2].Start();
            TestConnThreads[3] = new Thread(new ThreadStart(testDownloadConnection));
            TestConnThreads[3].Start();
            return;

        }
        #region Event Region
      

        private void TestConnectionForm_Shown(object sender, EventArgs e)
        {
            CheckConnection();   
        }

        /// <summary>
        /// KeyPreview is set on the form, so Escape closes it even while the grid has focus.
        /// </summary>
        private void TestConnectionForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        public void CheckConnection()
        {         
        }
        #endregion

        private void lblMsg_Click(object sender, EventArgs e)
        {

        }

       
    }
}

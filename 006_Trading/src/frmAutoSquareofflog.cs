/*
 * Shows a live auto square-off log for the risk system. The constructor connects to an ActiveMQ
 * broker and subscribes to three topics; each incoming message becomes a coloured, timestamped
 * line in a 100-entry history that MsgStrip paints from the bottom up. Listener callbacks arrive
 * off the UI thread, so every line goes through SetRMSStatusMsg, which moves the work onto the UI
 * thread before the shared array is changed. The emergency, mail and SMS buttons send a request on
 * RMS.UPD.REQ and wait for one reply on a temporary queue. Each button's caption is its toggle
 * state and flips only when the reply carries ErrorCode "0"; most successful flips are also
 * recorded through the OMS report service. Clickable labels open a frmSublogform dialog with lists
 * from the same service: three are loaded when the form loads, and the zero-price list is fetched
 * on each click.
 */
namespace Trading
{
    using C1.Win.C1FlexGrid.Classic;
    using OMSMessagingAPI.Messages;
    using OMSMessagingAPI.Messages.RMS.Request;
    using OMSMessagingAPI.Messages.Report.Request;
    using OMSMessagingAPI.Messages.Report.Response;
    using OMSMessagingAPI.Services;
    using OMSMessagingAPI.Transport;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Text;
    using System.Windows.Forms;
    using System.Management;
    using NMS = Apache.NMS;

    /// <summary>
    /// Each instance owns its own broker connection and session, while RMSLogger is static and
    /// shared by all instances.
    /// </summary>
    public class frmAutoSquareofflog : Form
    {

        private System.ComponentModel.IContainer components;
        internal System.Windows.Forms.Button btnMail;
        internal System.Windows.Forms.Button btnSMS;
        internal System.Windows.Forms.Label lbldisabledclienttype;
        /// <summary>
        /// The grid is added to the layout but left hidden; the visible log is painted directly
        /// onto MsgStrip instead.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgcRMSMessages;
        internal System.Windows.Forms.Label lblDisabledRegion;
        internal System.Windows.Forms.Label lblDisabledLocation;
        internal System.Windows.Forms.Panel Panel2;
        internal System.Windows.Forms.Button btnemergencystartstop;
        internal System.Windows.Forms.Label lblltpzerosecurities;
        internal System.Windows.Forms.Panel Panel1;
        internal System.Windows.Forms.SplitContainer SplitContainer1;
        private GroupBox groupBox1;
        /// <summary>
        /// The status strip fills the lower panel, and its Paint handler draws the history held in
        /// RMSAarryStuctmsg rather than using strip items.
        /// </summary>
        internal StatusStrip MsgStrip;

        /// <summary>
        /// Assigned when the zero-price list is requested; it holds the OMSDTOFactory instance used
        /// to build that request.
        /// </summary>
        private OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;
        public static OMSMessagingAPI.Services.OMSServices RISK_RMS_Service;


        /// <summary>
        /// These are created in GetActiveMqConnection. Dispose closes the connection, which also
        /// stops the topic consumers created on its session.
        /// </summary>
        private NMS.IConnectionFactory connectionFactory;
        private NMS.IConnection connection;
        /// <summary>
        /// One session is shared by the three subscriptions, the request-reply helper and the map
        /// messages that the buttons build.
        /// </summary>
        public NMS.ISession session;
        /// <summary>
        /// Each Subscribe method overwrites destination and listener, so after the constructor
        /// these fields refer only to the last subscription.
        /// </summary>
        private NMS.IDestination destination;
        private NMS.IMessageConsumer listener;
        private NMS.IMessageConsumer consumer;

        /// <summary>
        /// Set to true only after the connection has started; nothing in this form sets it back to
        /// false.
        /// </summary>
        public bool IsActiveMQConnection;
        public MdiTrading frmmdi;

        public delegate void UpdateGrid(NMS.IMapMessage rvmsg);
        /// <summary>
        /// Refilled on each click of the zero-price label. It starts as an empty table, so the
        /// dialog can open before any fetch has succeeded.
        /// </summary>
        private DataTable LTPZeroData = new DataTable();
        /// <summary>
        /// This table and the two below are filled once in the Load handler; after that the label
        /// clicks only display them.
        /// </summary>
        private DataTable DisabledRegionsData = new DataTable();
        private DataTable DisabledLcationData = new DataTable();
        private DataTable DisabledClientData = new DataTable();

        private NMS.IMessage returnMsg;
        /// <summary>
        /// Reused across ActiveMqRequestReply calls. Its reply queue, consumer and producer are
        /// replaced on every request.
        /// </summary>
        ActiveMqManager amqManagerQueue = null; //RequestReply
        ActiveMqManager amqManagerTopic = null;
        /// <summary>
        /// Static, so every instance of this form writes to the same logger.
        /// </summary>
        public static Logging.RMSLogger RMSLogger = new Logging.RMSLogger();

        /// <summary>
        /// Errors from Close are swallowed so that base.Dispose still runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing && (this.connection != null))
            {
                try
                {
                    this.connection.Close();
                }
                catch (Exception)
                {
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The upper split panel holds the emergency, mail and SMS buttons and
        /// the underlined labels that open list dialogs. The lower panel is filled by MsgStrip,
        /// which acts as the painted log. The click handlers compare button captions, so the Text
        /// values set here are the initial toggle states.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoSquareofflog));
            this.btnMail = new System.Windows.Forms.Button();
            this.btnSMS = new System.Windows.Forms.Button();
            this.lbldisabledclienttype = new System.Windows.Forms.Label();
            this.fgcRMSMessages = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.lblDisabledRegion = new System.Windows.Forms.Label();
            this.lblDisabledLocation = new System.Windows.Forms.Label();
            this.Panel2 = new System.Windows.Forms.Panel();
            this.groupBox1 = new GroupBox();
            this.btnemergencystartstop = new System.Windows.Forms.Button();
            this.lblltpzerosecurities = new System.Windows.Forms.Label();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.MsgStrip = new StatusStrip();
            this.SplitContainer1 = new System.Windows.Forms.SplitContainer();
            ((System.ComponentModel.ISupportInitialize)(this.fgcRMSMessages)).BeginInit();
            this.Panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.SplitContainer1.Panel1.SuspendLayout();
            this.SplitContainer1.Panel2.SuspendLayout();
            this.SplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnMail
            // 
            this.btnMail.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnMail.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnMail.Location = new System.Drawing.Point(126, 13);
            this.btnMail.Name = "btnMail";
            this.btnMail.Size = new System.Drawing.Size(113, 28);
            this.btnMail.TabIndex = 10;
            this.btnMail.Text = "Stop Mail";
            this.btnMail.UseVisualStyleBackColor = true;
            this.btnMail.Click += new System.EventHandler(this.btnMail_Click);
            // 
            // btnSMS
            // 
            this.btnSMS.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnSMS.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnSMS.Location = new System.Drawing.Point(244, 13);
            this.btnSMS.Name = "btnSMS";
            this.btnSMS.Size = new System.Drawing.Size(113, 28);
            this.btnSMS.TabIndex = 9;
            this.btnSMS.Text = "Stop SMS";
            this.btnSMS.UseVisualStyleBackColor = true;
            this.btnSMS.Click += new System.EventHandler(this.btnSMS_Click);
            // 
            // lbldisabledclienttype
            // 
            this.lbldisabledclienttype.AutoSize = true;
            this.lbldisabledclienttype.Font = new System.Drawing.Font("Tahoma", 9.75F, ((FontStyle)(FontStyle.Underline)), GraphicsUnit.Point, ((byte)(0)));
            this.lbldisabledclienttype.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lbldisabledclienttype.Location = new System.Drawing.Point(813, 19);
            this.lbldisabledclienttype.Name = "lbldisabledclienttype";
            this.lbldisabledclienttype.Size = new System.Drawing.Size(222, 16);
            this.lbldisabledclienttype.TabIndex = 8;
            this.lbldisabledclienttype.Text = "Auto Square-off Enabled Client Types";
            this.lbldisabledclienttype.Click += new System.EventHandler(this.lbldisabledclienttype_Click);
            // 
            // fgcRMSMessages
            // 
            this.fgcRMSMessages.AutoResize = false;
            this.fgcRMSMessages.BackColor = System.Drawing.Color.Gainsboro;
            this.fgcRMSMessages.BackColorAlternate = System.Drawing.Color.Gainsboro;
            this.fgcRMSMessages.BackColorBkg = System.Drawing.Color.Gainsboro;
            this.fgcRMSMessages.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgcRMSMessages.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgcRMSMessages.Cols = 2;
            this.fgcRMSMessages.ColumnInfo = resources.GetString("fgcRMSMessages.ColumnInfo");
            this.fgcRMSMessages.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.fgcRMSMessages.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgcRMSMessages.ExtendLastCol = true;
            this.fgcRMSMessages.FixedCols = 0;
            this.fgcRMSMessages.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgcRMSMessages.Font = new System.Drawing.Font("Tahoma", 11.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.fgcRMSMessages.ForeColorSel = System.Drawing.SystemColors.ControlDarkDark;
            this.fgcRMSMessages.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgcRMSMessages.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgcRMSMessages.Location = new System.Drawing.Point(1152, 13);
            this.fgcRMSMessages.Name = "fgcRMSMessages";
            this.fgcRMSMessages.NodeClosedPicture = null;
            this.fgcRMSMessages.NodeOpenPicture = null;
            this.fgcRMSMessages.OutlineCol = -1;
            this.fgcRMSMessages.Rows = 1;
            this.fgcRMSMessages.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgcRMSMessages.SheetBorder = System.Drawing.Color.Transparent;
            this.fgcRMSMessages.ShowSort = false;
            this.fgcRMSMessages.Size = new System.Drawing.Size(30, 38);
            this.fgcRMSMessages.StyleInfo = resources.GetString("fgcRMSMessages.StyleInfo");
            this.fgcRMSMessages.TabIndex = 2;
            this.fgcRMSMessages.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgcRMSMessages.TreeColor = System.Drawing.Color.DarkGray;
            this.fgcRMSMessages.Visible = false;
            this.fgcRMSMessages.WordWrap = true;
            // 
            // lblDisabledRegion
            // 
            this.lblDisabledRegion.AutoSize = true;
            this.lblDisabledRegion.Font = new System.Drawing.Font("Tahoma", 9.75F, ((FontStyle)(FontStyle.Underline)), GraphicsUnit.Point, ((byte)(0)));
            this.lblDisabledRegion.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblDisabledRegion.Location = new System.Drawing.Point(87, 14);
            this.lblDisabledRegion.Name = "lblDisabledRegion";
            this.lblDisabledRegion.Size = new System.Drawing.Size(53, 16);
            this.lblDisabledRegion.TabIndex = 7;
            this.lblDisabledRegion.Text = "Regions";
            this.lblDisabledRegion.Click += new System.EventHandler(this.lblDisabledRegion_Click);
            // 
            // lblDisabledLocation
            // 
            this.lblDisabledLocation.AutoSize = true;
            this.lblDisabledLocation.Font = new System.Drawing.Font("Tahoma", 9.75F, ((FontStyle)(FontStyle.Underline)), GraphicsUnit.Point, ((byte)(0)));
            this.lblDisabledLocation.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblDisabledLocation.Location = new System.Drawing.Point(13, 14);
            this.lblDisabledLocation.Name = "lblDisabledLocation";
            this.lblDisabledLocation.Size = new System.Drawing.Size(61, 16);
            this.lblDisabledLocation.TabIndex = 6;
            this.lblDisabledLocation.Text = "Locations";
            this.lblDisabledLocation.Click += new System.EventHandler(this.lblDisabledLocation_Click);
            // 
            // Panel2
            // 
            this.Panel2.BackColor = System.Drawing.Color.Transparent;
            this.Panel2.Controls.Add(this.groupBox1);
            this.Panel2.Controls.Add(this.btnMail);
            this.Panel2.Controls.Add(this.btnSMS);
            this.Panel2.Controls.Add(this.lbldisabledclienttype);
            this.Panel2.Controls.Add(this.btnemergencystartstop);
            this.Panel2.Controls.Add(this.lblltpzerosecurities);
            this.Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel2.Location = new System.Drawing.Point(0, 0);
            this.Panel2.Name = "Panel2";
            this.Panel2.Size = new System.Drawing.Size(1253, 52);
            this.Panel2.TabIndex = 9;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblDisabledLocation);
            this.groupBox1.Controls.Add(this.lblDisabledRegion);
            this.groupBox1.Location = new System.Drawing.Point(375, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(153, 40);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Auto Sq-off Disabled";
            // 
            // btnemergencystartstop
            // 
            this.btnemergencystartstop.Font = new System.Drawing.Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnemergencystartstop.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnemergencystartstop.Location = new System.Drawing.Point(9, 13);
            this.btnemergencystartstop.Name = "btnemergencystartstop";
            this.btnemergencystartstop.Size = new System.Drawing.Size(113, 28);
            this.btnemergencystartstop.TabIndex = 4;
            this.btnemergencystartstop.Text = "Emergency Stop";
            this.btnemergencystartstop.UseVisualStyleBackColor = true;
            this.btnemergencystartstop.Click += new System.EventHandler(this.btnemergencystartstop_Click);
            // 
            // lblltpzerosecurities
            // 
            this.lblltpzerosecurities.AutoSize = true;
            this.lblltpzerosecurities.Font = new System.Drawing.Font("Tahoma", 9.75F, ((FontStyle)(FontStyle.Underline)), GraphicsUnit.Point, ((byte)(0)));
            this.lblltpzerosecurities.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblltpzerosecurities.Location = new System.Drawing.Point(550, 19);
            this.lblltpzerosecurities.Name = "lblltpzerosecurities";
            this.lblltpzerosecurities.Size = new System.Drawing.Size(239, 16);
            this.lblltpzerosecurities.TabIndex = 5;
            this.lblltpzerosecurities.Text = "Securities with Last Traded Price is Zero";
            this.lblltpzerosecurities.Click += new System.EventHandler(this.lblltpzerosecurities_Click);
            // 
            // Panel1
            // 
            this.Panel1.BackColor = System.Drawing.Color.Transparent;
            this.Panel1.Controls.Add(MsgStrip);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(0, 0);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(1253, 420);
            this.Panel1.TabIndex = 3;
            // 
            // MsgStrip
            // 
            this.MsgStrip.BackColor = System.Drawing.Color.Transparent;
            this.MsgStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MsgStrip.Location = new System.Drawing.Point(0, 0);
            this.MsgStrip.Name = "MsgStrip";
            this.MsgStrip.Size = new System.Drawing.Size(1253, 420);
            this.MsgStrip.TabIndex = 10;
            this.MsgStrip.Text = "StatusStrip1";
            this.MsgStrip.Paint += new PaintEventHandler(this.MsgStrip_Paint);
            // 
            // SplitContainer1
            // 
            this.SplitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.SplitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SplitContainer1.Location = new System.Drawing.Point(0, 0);
            this.SplitContainer1.Name = "SplitContainer1";
            this.SplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer1.Panel1
            // 
            this.SplitContainer1.Panel1.Controls.Add(this.Panel2);
            // 
            // SplitContainer1.Panel2
            // 
            this.SplitContainer1.Panel2.Controls.Add(this.Panel1);
            this.SplitContainer1.Panel2.Controls.Add(this.fgcRMSMessages);
            this.SplitContainer1.Size = new System.Drawing.Size(1255, 480);
            this.SplitContainer1.SplitterDistance = 54;
            this.SplitContainer1.TabIndex = 11;
            // 
            // frmAutoSquareofflog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1255, 480);
            this.Controls.Add(this.SplitContainer1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "frmAutoSquareofflog";
            this.Text = "AutoSquare Off Log";
            this.Load += new System.EventHandler(this.frmAutoSquareofflog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAutoSquareofflog_KeyDown);
            ((ISupportInitialize)(this.fgcRMSMessages)).EndInit();
            this.Panel2.ResumeLayout(false);
            this.Panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.Panel1.PerformLayout();
            this.SplitContainer1.Panel1.ResumeLayout(false);
            this.SplitContainer1.Panel2.ResumeLayout(false);
            this.SplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }


        /// <summary>
        /// History of status lines in 101 slots. Slot 0 is left alone, slot 1 holds the newest line
        /// and slot 100 the oldest. SetNewMsgToStruct writes the array and MsgStrip_Paint reads it,
        /// both on the UI thread.
        /// </summary>
        public MsgStruct[] RMSAarryStuctmsg = new MsgStruct[101];

        /// <summary>
        /// InitializeComponent must run before the subscriptions, because their callbacks use
        /// MsgStrip. The result of GetActiveMqConnection is ignored: on failure session stays null,
        /// each Subscribe call throws inside its own try, and the form opens without live messages.
        /// </summary>
        public frmAutoSquareofflog(MdiTrading mainfrm)
        {
            this.Load += new System.EventHandler(this.frmAutoSquareofflog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmAutoSquareofflog_KeyDown);
            this.Icon = MdiTrading.Appl_Ion;
            this.MdiParent = mainfrm;
            // frmmdi is kept for BulkSquareOffMessages, which raises the parent's pop-up
            // notification.
            frmmdi = mainfrm;
            InitializeComponent();
            GetActiveMqConnection();
            // Topic names are fixed strings. RMS.SQROFF.MSG feeds fillgrid, FLIP.WARN.RMS feeds
            // UpdateWarningMsg and SURV.COMM.REQ feeds BulkSquareOffMessages.
            SubscribeToActiveMqServiceforRMSLog("RMS.SQROFF.MSG");
            SubscribeToActiveMqServiceforwarnmsg("FLIP.WARN.RMS");
            SubscrbeforBulAutoSquareoff("SURV.COMM.REQ");
        }

        /// <summary>
        /// Returns true once the connection and session exist and the connection has started. Any
        /// exception returns false and leaves IsActiveMQConnection as it was.
        /// </summary>
        public bool GetActiveMqConnection()
        {
            try
            {
                string url = null;
                url = MdiTrading.m_ConnSettingsReader.GetTransactionServer();
                // The configured server string S is wrapped as failover:(S)?timeout=3000, which
                // selects the NMS failover transport.
                connectionFactory = new NMS.ActiveMQ.ConnectionFactory(new Uri("failover:(" + url + ")?timeout=3000"));
                connection = connectionFactory.CreateConnection();
                session = connection.CreateSession();

                // Consumers deliver nothing until the connection is started, so Start must follow
                // session creation for the subscriptions to receive messages.
                connection.Start();
                IsActiveMQConnection = true;
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends message to the queue named by topic, then blocks the calling thread for up to
        /// timeout seconds waiting for one reply. It returns null on timeout, on any exception, or
        /// when the first-time setup fails. The button handlers call it with 20 on the UI thread,
        /// so a click can hold the form for up to 20 seconds.
        /// </summary>
        public NMS.IMessage ActiveMqRequestReply(string topic, NMS.IMessage message, int timeout)
        {
            NMS.IMessage responseMessage = null;
            try
            {
                // The temporary reply queue and its consumer are replaced for every later request
                // on this form, so a late reply to an earlier request is never read here.
                if (amqManagerQueue == null)
                {
                    try
                    {
                        //create new Queue manager object
                        amqManagerQueue = new ActiveMqManager();
                        // set the session
                        amqManagerQueue.SetGetAmqSession = session;
                        //create the Reply Queue
                        amqManagerQueue.AmqReplyDestination = session.CreateTemporaryQueue();
                        amqManagerQueue.AmqConsumer = session.CreateConsumer(amqManagerQueue.AmqReplyDestination);
                    }
                    catch
                    {
                        amqManagerQueue = null;
                        return null;
                    }
                }
                else
                {
                    // Later calls use the session stored on the manager rather than the session
                    // field.
                    amqManagerQueue.AmqConsumer.Close();
                    amqManagerQueue.AmqReplyDestination = amqManagerQueue.SetGetAmqSession.CreateTemporaryQueue();
                    amqManagerQueue.AmqConsumer = amqManagerQueue.SetGetAmqSession.CreateConsumer(amqManagerQueue.AmqReplyDestination);
                }
                // Despite the parameter name, the destination is a queue, not a topic.
                NMS.IDestination amqdest = amqManagerQueue.SetGetAmqSession.GetQueue(topic);
                // A new producer is created for each request and closed in the finally block.
                amqManagerQueue.SetGetAmqMessageProducer = amqManagerQueue.SetGetAmqSession.CreateProducer(amqdest);
                amqManagerQueue.SetGetAmqMessageProducer.DeliveryMode = NMS.MsgDeliveryMode.NonPersistent;
                // NMSReplyTo carries the temporary queue to the responder, so the reply reaches
                // the consumer read below.
                message.NMSReplyTo = amqManagerQueue.AmqReplyDestination;
                amqManagerQueue.SetGetAmqMessageProducer.Send(message);
                // timeout is in seconds, so 20 becomes 20 * 1000 = 20000 ms. Receive returns null
                // if nothing arrives within that time.
                responseMessage = amqManagerQueue.AmqConsumer.Receive(TimeSpan.FromMilliseconds(timeout * 1000));
                return responseMessage;
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                // Runs on both success and failure. The closed producer stays on the manager until
                // the next call replaces it.
                if (amqManagerQueue != null && amqManagerQueue.SetGetAmqMessageProducer != null)
                    amqManagerQueue.SetGetAmqMessageProducer.Close();
            }
        }
        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape closes the form even when a child
        /// control has focus.
        /// </summary>
        private void frmAutoSquareofflog_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Listener for FLIP.WARN.RMS, running on the messaging thread. It reads the RMSMsg
        /// property and maps two status words to fixed texts: "Stop" becomes "RMS Calculation
        /// Started" in red and "Ready" becomes "RMS Calculation Completed" in green. Any other text
        /// is shown as received, in black. Any exception drops the message.
        /// </summary>
        public void UpdateWarningMsg(NMS.IMessage rvmsg)
        {
            try
            {
                string sRMSStatus = null;
                sRMSStatus = rvmsg.Properties.GetString("RMSMsg").ToString();
                MsgStruct newMsg = new MsgStruct();
                newMsg.Time = System.DateTime.Now.ToString();
                newMsg.Msg = sRMSStatus;
                if (sRMSStatus == "Stop")
                {
                    newMsg.Msg = "RMS Calculation Started";
                    newMsg.MsgColor = System.Drawing.Color.Red;
                }
                else if (sRMSStatus == "Ready")
                {
                    newMsg.Msg = "RMS Calculation Completed";
                    newMsg.MsgColor = System.Drawing.Color.Green;
                }
                else
                {
                    newMsg.MsgColor = System.Drawing.Color.Black;
                }

                newMsg.MsgTitle = "RMS Warning Message";
                // The logger receives the mapped text, not the raw status word.
                RMSLogger.WriteLine(Logging.LogType.Info, newMsg.Msg);
                SetRMSStatusMsg(newMsg);

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Listener for SURV.COMM.REQ. It removes pipe characters from MSG, logs the result,
        /// colours it from the colour property, and posts it both to the strip and to the MDI
        /// parent's pop-up notification.
        /// </summary>
        public void BulkSquareOffMessages(NMS.IMessage rvmsg)
        {
            try
            {
                string sRMSStatus = null;
                sRMSStatus = rvmsg.Properties.GetString("MSG").ToString().Replace("|", "");
                MsgStruct newMsg = new MsgStruct();
                newMsg.Time = System.DateTime.Now.ToString();
                newMsg.Msg = sRMSStatus;
                RMSLogger.WriteLine(Logging.LogType.Info, newMsg.Msg);
                string colour;
                try
                {
                    colour = "";
                    // The regex keeps only letters, digits, hyphen and slash, so values such as
                    // "RED|" or " RED" compare equal to "RED". RED is drawn as OrangeRed, and any
                    // other colour leaves MsgColor as the new MsgStruct had it.
                    colour = System.Text.RegularExpressions.Regex.Replace((rvmsg.Properties.GetString("colour").ToString()), @"[^A-Za-z0-9\-/]", "");
                    if (colour == "BLUE")
                    {
                        newMsg.MsgColor = Color.Blue;
                    }
                    else if (colour == "RED")
                    {
                        newMsg.MsgColor = Color.OrangeRed;
                    }
                    else if (colour == "BLACK")
                    {
                        newMsg.MsgColor = Color.Black;
                    }
                    // A throw in the colour lookup skips this line and leaves MsgTitle as the new
                    // MsgStruct had it. SetRMSStatusMsg drops a line whose title is null or empty,
                    // while the pop-up below still gets the message.
                    newMsg.MsgTitle = "Bulk Auto Square Off";
                }
                catch (Exception)
                {
                }
                SetRMSStatusMsg(newMsg);

                // Runs on the listener thread as well, and the outer catch swallows any exception
                // it throws.
                frmmdi.ShowPopUpNotify(newMsg);

            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Listener for RMS.SQROFF.MSG; despite its name, it writes to the status strip. The title
        /// is the cleaned VenueCode and UserCode joined by a pipe, so "AB-1|" and "U01" give
        /// "AB-1|U01".
        /// </summary>
        public void fillgrid(NMS.IMessage rvmsg)
        {
            try
            {
                MsgStruct newMsg = new MsgStruct();
                newMsg.Time = System.DateTime.Now.ToString();
                newMsg.MsgTitle = System.Text.RegularExpressions.Regex.Replace((rvmsg.Properties.GetString("VenueCode").ToString()), @"[^A-Za-z0-9\-/]", "") + "|" + System.Text.RegularExpressions.Regex.Replace((rvmsg.Properties.GetString("UserCode").ToString()), @"[^A-Za-z0-9\-/]", "");
                // A MSG that cleans to NULL is still posted, with empty text, because the title is
                // set. The log write and colour lookup are skipped for it.
                if (!(System.Text.RegularExpressions.Regex.Replace((rvmsg.Properties.GetString("MSG").ToString()), @"[^A-Za-z0-9\-/]", "") == "NULL"))
                {
                    // The shown text loses only its pipe characters. The cleaning regex is used
                    // just for the NULL test, so spaces and punctuation survive here.
                    newMsg.Msg = (rvmsg.Properties.GetString("MSG").ToString().Replace("|", ""));
                    RMSLogger.WriteLine(Logging.LogType.Info, newMsg.Msg);

                    string colour = "";
                    colour = System.Text.RegularExpressions.Regex.Replace((rvmsg.Properties.GetString("colour").ToString()), @"[^A-Za-z0-9\-/]", "");
                    if (colour == "BLUE")
                    {
                        newMsg.MsgColor = Color.Blue;
                    }
                    else if (colour == "RED")
                    {
                        newMsg.MsgColor = Color.OrangeRed;
                    }
                    else if (colour == "BLACK")
                    {
                        newMsg.MsgColor = Color.Black;
                    }

                }
                else
                {
                    newMsg.Msg = "";
                }
                SetRMSStatusMsg(newMsg);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Renders the message properties as text for the settings log. Each entry is key=''value''
        /// followed by a space, for example {BLOCKEMAIL=''1'' MessageType=''STOPEMAIL'' }, with
        /// keys in the property map's order. An empty map yields {}.
        /// </summary>
        public string GetMessage(NMS.IMapMessage request)
        {
            StringBuilder buffer = new StringBuilder("{");
            foreach (string key in request.Properties.Keys)
            {
                buffer.Append(key + "=");
                buffer.Append("''");
                buffer.Append((string)request.Properties.GetString(key));
                buffer.Append("''");
                buffer.Append(" ");
            }
            buffer.Append("}");
            return buffer.ToString();
        }

        /// <summary>
        /// The caption holds the state. "Emergency Stop" sends BLOCKAUTOSQROFF 1 and "Emergency
        /// Start" sends 0, both with MessageType STOPAUTOSQROFF. The caption flips only on a reply
        /// with ErrorCode "0", so after a timeout or error the next click sends the same request
        /// again. The colour changes before the request, whatever the reply.
        /// </summary>
        private void btnemergencystartstop_Click(System.Object sender, System.EventArgs e)
        {
            try
            {
                if (btnemergencystartstop.Text == "Emergency Start")
                {
                    NMS.IMapMessage ltMapMessage = session.CreateMapMessage();
                    ltMapMessage.Properties.SetString("BLOCKAUTOSQROFF", "0");
                    ltMapMessage.Properties.SetString("MessageType", "STOPAUTOSQROFF");
                    string topic = "RMS.UPD.REQ";
                    btnemergencystartstop.ForeColor = Color.OrangeRed;
                    NMS.IMessage ltUpdMsg = ActiveMqRequestReply(topic, ltMapMessage, 20);
                    string Message = GetMessage(ltMapMessage);
                    if (ltUpdMsg != null && ltUpdMsg.Properties.GetString("ErrorCode").ToString() == "0")
                    {
                        btnemergencystartstop.Text = "Emergency Stop";
                        MsgStruct newMsg = new MsgStruct();
                        System.DateTime time = System.DateTime.Now;
                        System.TimeSpan MsgTime = time.TimeOfDay;
                        // Time here is TimeOfDay, so these lines show only the clock time, while
                        // listener lines use DateTime.Now.ToString().
                        newMsg.Time = MsgTime.ToString();
                        newMsg.MsgTitle = "Emergency Start/Stop";
                        newMsg.MsgColor = Color.Black;
                        newMsg.Msg = "Emergency Start Initiated";
                        SetRMSStatusMsg(newMsg);
                    }
                }
                else if (btnemergencystartstop.Text == "Emergency Stop")
                {
                    btnemergencystartstop.ForeColor = Color.ForestGreen;
                    NMS.IMapMessage ltMapMessage = session.CreateMapMessage();
                    ltMapMessage.Properties.SetString("BLOCKAUTOSQROFF", "1");
                    ltMapMessage.Properties.SetString("MessageType", "STOPAUTOSQROFF");
                    string topics = "RMS.UPD.REQ";
                    NMS.IMessage ltUpdMsg = ActiveMqRequestReply(topics, ltMapMessage, 20);
                    string Message = GetMessage(ltMapMessage);
                    if (ltUpdMsg != null && ltUpdMsg.Properties.GetString("ErrorCode").Equals("0"))
                    {
                        btnemergencystartstop.Text = "Emergency Start";
                        RMSLogger.WriteLine(Logging.LogType.Info, "Emergency Stop Initiated");
                        this.InsertRMSSettingsLog("Emergency Start/Stop", Message.ToString(), "Success", "Emergency Stop Initiated");
                        MsgStruct newMsg = new MsgStruct();
                        newMsg.Time = System.DateTime.Now.TimeOfDay.ToString();
                        newMsg.MsgTitle = "Emergency Start/Stop";
                        newMsg.MsgColor = Color.Black;
                        newMsg.Msg = "Emergency Stop Initiated";
                        SetRMSStatusMsg(newMsg);
                    }

                }
            }
            catch (Exception)
            {

            }
            // Repaints immediately, so the new caption and colour show after the blocking request.
            this.Refresh();
        }

        /// <summary>
        /// Loads the lists behind the location, region and client-type labels with group codes 2, 3
        /// and 4. The first column is removed from the location and region tables; the client table
        /// is kept whole. All steps share one try, so a throw at any step, such as RemoveAt on a
        /// column-less empty table, leaves the later tables as they were.
        /// </summary>
        private void frmAutoSquareofflog_Load(object sender, System.EventArgs e)
        {
            try
            {
                DisabledLcationData = Getdatatables(2);
                DisabledLcationData.Columns.RemoveAt(0);
                DisabledRegionsData = Getdatatables(3);
                DisabledRegionsData.Columns.RemoveAt(0);
                DisabledClientData = Getdatatables(4);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Opens a consumer on the named topic of the shared session and attaches fillgrid.
        /// Failures, including a null session, are swallowed.
        /// </summary>
        public void SubscribeToActiveMqServiceforRMSLog(string Subject)
        {
            try
            {
                destination = session.GetTopic(Subject);
                listener = session.CreateConsumer(destination);
                listener.Listener += new NMS.MessageListener(fillgrid);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern as above, attaching UpdateWarningMsg.
        /// </summary>
        public void SubscribeToActiveMqServiceforwarnmsg(string Subject)
        {
            try
            {
                destination = session.GetTopic(Subject);
                listener = session.CreateConsumer(destination);
                listener.Listener += new NMS.MessageListener(UpdateWarningMsg);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Same pattern again, attaching BulkSquareOffMessages.
        /// </summary>
        public void SubscrbeforBulAutoSquareoff(string Subject)
        {
            try
            {
                destination = session.GetTopic(Subject);
                listener = session.CreateConsumer(destination);
                listener.Listener += new NMS.MessageListener(BulkSquareOffMessages);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Records a settings change through the OMS general report call, using the stored
        /// procedure named in the parameter string. Char 29 ends the database and procedure header,
        /// char 31 separates a parameter name from its value, and char 30 ends each entry. For
        /// example, MsgType "Mail" adds p_MessageType, char 31, Mail, char 30. The source fields
        /// are fixed to RMS and location A, and p_LangId to 1.
        /// </summary>
        public void InsertRMSSettingsLog(string MsgType, string Message, string Status, string Remarks)
        {
            try
            {
                OMSGeneralReportRequestDTO loDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                loDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                loDTO.setMethodName(45);
                loDTO.getDTOHeader().setMessageType(83);
                loDTO.setInitRequest(true);

                string reportParaList = "defaultDB" + (char)30 + "FLIP_SURVEILLANCE_SPINSERTRMSSETTINGSLOG" + (char)29 +
                                        "p_IorU" + (char)31 + "I" + (char)30 +
                                        "p_MessageType" + (char)31 + MsgType + (char)30 +
                                        "p_Status" + (char)31 + Status + (char)30 +
                                        "p_Message" + (char)31 + Message + (char)30 +
                                        "p_MessageSource" + (char)31 + "RMS" + (char)30 +
                                        "p_SourceUsercode" + (char)31 + "RMS" + (char)30 +
                                        "p_SourceLocation" + (char)31 + "A" + (char)30 +
                                        "p_Remarks" + (char)31 + Remarks + (char)30 +
                                        "p_LangId" + (char)31 + (1) + (char)30;


                loDTO.setGeneralReportStr(reportParaList);


                ReportResponse tempRes;
                try
                {
                    tempRes = (ReportResponse)(object)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(loDTO);
                    // Every exception is swallowed here and in the outer catch, so a logging
                    // failure never reaches the calling toggle.
                    tempRes.getDTOHeader().getErrorCode();
                }
                catch (Exception)
                {
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fetches one list through the same report call, with P_TYPE GET and the given group code.
        /// It returns the Result table when the header error code is 0 and the dataset contains
        /// that table; otherwise, or when the call throws, it returns an empty table with no
        /// columns.
        /// </summary>
        private DataTable Getdatatables(int groupcode)
        {
            DataTable result = new DataTable();
            OMSGeneralReportRequestDTO lodto = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            lodto.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            lodto.setMethodName(45);
            lodto.getDTOHeader().setMessageType(83);
            lodto.setInitRequest(true);
            string reportParaList = "defaultDB" + (char)30 + "FLIP_SURVEILLANCE_SPEXCLUDEDRMSUSERS" + (char)29 +
            "P_TYPE" + (char)31 + "GET" + (char)30 +
            "P_GROUPCODE" + (char)31 + groupcode + (char)30 +
            "P_CODE" + (char)31 + "A" + (char)30 +
            "P_BLOCKFLAG" + (char)31 + 0 + (char)30;

            lodto.setGeneralReportStr(reportParaList);

            ReportResponse oRes;
            try
            {
                oRes = (ReportResponse)(object)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(lodto);
                if (oRes.getDTOHeader().getErrorCode() == 0)
                {
                    DataSet loDS = oRes.getDataset();
                    if (loDS.Tables.Contains("Result"))
                    {
                        result = oRes.getDataset().Tables["Result"];
                    }
                }
            }
            catch (Exception)
            {

            }
            return (result);
        }

        /// <summary>
        /// On every click, requests the margin-violation report with message LASTTRADEPRICEZERO and
        /// every filter blank or zero, then shows it in a modal frmSublogform. On a non-zero error
        /// code, the previously held LTPZeroData is shown again.
        /// </summary>
        private void lblltpzerosecurities_Click(System.Object sender, System.EventArgs e)
        {


            lobjDTOFactory = OMSDTOFactory.getInstance();
            MarginViolationRequestDTO loDTO = lobjDTOFactory.getMarginViolationRequestDTO();
            loDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            loDTO.setEnteringUserCode(MdiTrading.loginID);
            loDTO.setOrderingUserCode("");
            loDTO.setSegment(0);
            loDTO.setRegion("");
            loDTO.setLocation("");
            loDTO.setClientType("");
            loDTO.setBoClientType("");
            loDTO.setMtmPercentage(0);
            loDTO.setMisc1("");
            loDTO.setProductType(0);
            loDTO.setInitRequest(true);
            loDTO.setMessage("LASTTRADEPRICEZERO");
            ReportResponse resDTO = (ReportResponse)(object)MdiTrading.ltOMSService.getRMSMarginViolationRequestDTO(loDTO);
            if (resDTO.getDTOHeader().getErrorCode() == 0)
            {
                LTPZeroData = resDTO.getDataset().Tables["Result"];
            }


            frmSublogform frmview = null;
            frmview = new frmSublogform(LTPZeroData, 342, 497);
            frmview.Text = ("Securities with Last Traded price Zero ");
            frmview.StartPosition = FormStartPosition.CenterParent;
            frmview.ShowDialog(this);
        }

        /// <summary>
        /// Draws the newest lines from the bottom of the strip upward, one line per slot. The first
        /// loop counts how many slots fit: it subtracts each slot's font height from stripHt and
        /// stops at the first slot whose line would pass the top.
        /// </summary>
        private void MsgStrip_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                int stripHt = MsgStrip.Height - 5;
                Font stripFont = MsgStrip.Font;
                int stripFtHt = System.Convert.ToInt32(stripFont.GetHeight());

                int msgHt = 0;
                int ht = stripHt;
                int i;
                for (i = 1; i <= RMSAarryStuctmsg.Length - 1; i++)
                {
                    try
                    {
                        // When reading a slot's font height throws, the slot is given the strip
                        // font and its height, so the draw loop below can use it.
                        msgHt = System.Convert.ToInt32(RMSAarryStuctmsg[i].Font.GetHeight());
                    }
                    catch (Exception)
                    {
                        RMSAarryStuctmsg[i].Font = stripFont;
                        msgHt = System.Convert.ToInt32(stripFont.GetHeight());
                    }
                    // For example, a 420-pixel strip gives stripHt 415. With 18-pixel lines, ht
                    // reaches 1 at i = 23 and -17 at i = 24, so i stops at 24.
                    ht = ht - msgHt;
                    if (ht <= 0)
                    {
                        break;
                    }
                }

                Graphics g = e.Graphics;
                int j;
                string sMsg = null;
                int HtPosn = 0;
                int startcount = i;
                HtPosn = stripHt - stripFtHt;
                // Slots are drawn from the top-most fitting one down to slot 2, with slot j at y =
                // stripHt - height * j. In the example, slot 24 sits at 415 - 432 = -17 and is
                // partly clipped, while slot 2 sits at 379.
                for (j = startcount; j >= 2; j += -1)
                {
                    HtPosn = stripHt - (System.Convert.ToInt32(RMSAarryStuctmsg[j].Font.GetHeight()) * j);
                    sMsg = RMSAarryStuctmsg[j].Time + RMSAarryStuctmsg[j].MsgTitle + RMSAarryStuctmsg[j].Msg;
                    g.DrawString(sMsg, RMSAarryStuctmsg[j].Font, new SolidBrush(RMSAarryStuctmsg[j].MsgColor), 0f, HtPosn);
                }

                // When the loop ends j is 1, so slot 1, the newest, is drawn last at stripHt minus
                // one line height: 397 in the example.
                sMsg = RMSAarryStuctmsg[1].Time + RMSAarryStuctmsg[1].MsgTitle + RMSAarryStuctmsg[1].Msg;
                g.DrawString(sMsg, RMSAarryStuctmsg[j].Font, new SolidBrush(RMSAarryStuctmsg[j].MsgColor), 0f, stripHt - (System.Convert.ToInt32(RMSAarryStuctmsg[j].Font.GetHeight())));
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Entry point for every status line. Off the UI thread, the call is re-posted with
        /// BeginInvoke, which returns at once, and the UI-thread pass does the work. Lines with a
        /// null or empty title are dropped. Others get the title wrapped, so "Mail Start/Stop"
        /// becomes " [Mail Start/Stop] ", are pushed into the history, and the strip is invalidated
        /// so that it repaints.
        /// </summary>
        public void SetRMSStatusMsg(MsgStruct newMsg)
        {
            if (MsgStrip.InvokeRequired)
            {
                SetStatusMsg del = new SetStatusMsg(SetRMSStatusMsg);
                MsgStrip.BeginInvoke(del, new object[] { newMsg });
            }
            else
            {
                if (!(newMsg.MsgTitle == null) && !newMsg.MsgTitle.Equals(""))
                {
                    newMsg.MsgTitle = " [" + newMsg.MsgTitle + "] ";
                    SetNewMsgToStruct(newMsg);
                    MsgStrip.Invalidate();
                }
            }
        }

        /// <summary>
        /// Its signature matches SetRMSStatusMsg, so that method can be marshalled through
        /// BeginInvoke.
        /// </summary>
        private delegate void SetStatusMsg(MsgStruct newMsg);

        /// <summary>
        /// Shifts slots 1 to 99 down by one, dropping the old slot 100, then stores the new line in
        /// slot 1. Callers must be on the UI thread, because MsgStrip_Paint reads the same array.
        /// </summary>
        public void SetNewMsgToStruct(MsgStruct newMsg)
        {
            int i = 0;
            for (i = RMSAarryStuctmsg.Length - 1; i >= 2; i += -1)
            {
                RMSAarryStuctmsg[i] = RMSAarryStuctmsg[i - 1];
            }
            RMSAarryStuctmsg[1] = newMsg;
        }



        /// <summary>
        /// The three label handlers only display tables loaded in the Load handler; they do not
        /// fetch again.
        /// </summary>
        private void lblDisabledRegion_Click(object sender, System.EventArgs e)
        {
            frmSublogform frmview = null;
            frmview = new frmSublogform(DisabledRegionsData, 342, 240);
            frmview.Text = ("Disabled Regions ");
            frmview.StartPosition = FormStartPosition.CenterParent;
            frmview.ShowDialog(this);
        }

        private void lblDisabledLocation_Click(object sender, System.EventArgs e)
        {
            frmSublogform frmview = null;
            frmview = new frmSublogform(DisabledLcationData, 342, 240);
            frmview.Text = ("Disabled Locations ");
            frmview.StartPosition = FormStartPosition.CenterParent;
            frmview.ShowDialog(this);

        }

        private void lbldisabledclienttype_Click(object sender, System.EventArgs e)
        {
            frmSublogform frmview = null;
            frmview = new frmSublogform(DisabledClientData, 342, 350);
            frmview.Text = ("Auto Square-off Enabled Client Types");
            frmview.StartPosition = FormStartPosition.CenterParent;
            frmview.ShowDialog(this);
        }

        /// <summary>
        /// Same toggle scheme as the emergency button, using BLOCKEMAIL and MessageType STOPEMAIL:
        /// "Stop Mail" sends 1 and "Start Mail" sends 0. On success, both branches write to
        /// RMSLogger, the settings log and the strip. Exceptions are written to RMSLogger instead
        /// of being dropped.
        /// </summary>
        private void btnMail_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (btnMail.Text == "Start Mail")
                {
                    NMS.IMapMessage ltMapMessage = session.CreateMapMessage();
                    ltMapMessage.Properties.SetString("BLOCKEMAIL", "0");
                    ltMapMessage.Properties.SetString("MessageType", "STOPEMAIL");
                    btnMail.ForeColor = Color.OrangeRed;
                    string topic = "RMS.UPD.REQ";
                    NMS.IMessage ltUpdMsg = ActiveMqRequestReply(topic, ltMapMessage, 20);
                    string Message = GetMessage(ltMapMessage);
                    if (ltUpdMsg != null && ltUpdMsg.Properties.GetString("ErrorCode").Equals("0"))
                    {
                        btnMail.Text = "Stop Mail";
                        RMSLogger.WriteLine(Logging.LogType.Info, "Start Mail Initiated");
                        this.InsertRMSSettingsLog("Mail", Message.ToString(), "Success", "Start Mail initiated");
                        MsgStruct newMsg = new MsgStruct();
                        System.DateTime time = System.DateTime.Now;
                        System.TimeSpan MsgTime = time.TimeOfDay;
                        newMsg.Time = MsgTime.ToString();
                        newMsg.MsgTitle = "Mail Start/Stop";
                        newMsg.MsgColor = Color.Black;
                        newMsg.Msg = "Start Mail Initiated";
                        SetRMSStatusMsg(newMsg);
                    }
                }
                else if (btnMail.Text == "Stop Mail")
                {
                    btnMail.ForeColor = Color.ForestGreen;
                    NMS.IMapMessage ltMapMessage = session.CreateMapMessage();
                    ltMapMessage.Properties.SetString("BLOCKEMAIL", "1");
                    ltMapMessage.Properties.SetString("MessageType", "STOPEMAIL");
                    string topics = "RMS.UPD.REQ";
                    NMS.IMessage ltUpdMsg = ActiveMqRequestReply(topics, ltMapMessage, 20);
                    string Message = GetMessage(ltMapMessage);
                    if (ltUpdMsg != null && ltUpdMsg.Properties.GetString("ErrorCode").Equals("0"))
                    {
                        btnMail.Text = "Start Mail";
                        RMSLogger.WriteLine(Logging.LogType.Info, "Stop Mail Initiated");
                        this.InsertRMSSettingsLog("Mail", Message.ToString(), "Success", "Stop Mail Initiated");
                        MsgStruct newMsg = new MsgStruct();
                        newMsg.Time = System.DateTime.Now.TimeOfDay.ToString();
                        newMsg.MsgTitle = "Mail Start/Stop";
                        newMsg.MsgColor = Color.Black;
                        newMsg.Msg = "Stop Mail Initiated";
                        SetRMSStatusMsg(newMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                RMSLogger.WriteLine(Logging.LogType.Error, ex.Message);
            }
        }

        /// <summary>
        /// Same scheme with BLOCKSMS and MessageType STOPSMS; the caption names the action that the
        /// next click will request.
        /// </summary>
        private void btnSMS_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (btnSMS.Text == "Start SMS")
                {
                    NMS.IMapMessage ltMapMessage = session.CreateMapMessage();
                    btnSMS.ForeColor = Color.OrangeRed;
                    ltMapMessage.Properties.SetString("BLOCKSMS", "0");
                    ltMapMessage.Properties.SetString("MessageType", "STOPSMS");
                    string topic = "RMS.UPD.REQ";
                    NMS.IMessage ltUpdMsg = ActiveMqRequestReply(topic, ltMapMessage, 20);
                    string Message = GetMessage(ltMapMessage);
                    if (ltUpdMsg != null && ltUpdMsg.Properties.GetString("ErrorCode").Equals("0"))
                    {
                        btnSMS.Text = "Stop SMS";
                        RMSLogger.WriteLine(Logging.LogType.Info, "Start SMS Initiated");
                        this.InsertRMSSettingsLog("SMS", Message.ToString(), "Success", "Start SMS initiated");
                        MsgStruct newMsg = new MsgStruct();
                        newMsg.Time = System.DateTime.Now.TimeOfDay.ToString();
                        newMsg.MsgTitle = "SMS Start/Stop";
                        newMsg.MsgColor = Color.Black;
                        newMsg.Msg = "Start SMS Initiated";
                        SetRMSStatusMsg(newMsg);
                    }
                }
                else if (btnSMS.Text == "Stop SMS")
                {
                    btnSMS.ForeColor = Color.ForestGreen;
                    NMS.IMapMessage ltMapMessage = session.CreateMapMessage();
                    ltMapMessage.Properties.SetString("BLOCKSMS", "1");
                    ltMapMessage.Properties.SetString("MessageType", "STOPSMS");
                    string topics = "RMS.UPD.REQ";
                    NMS.IMessage ltUpdMsg = ActiveMqRequestReply(topics, ltMapMessage, 20);
                    string Message = GetMessage(ltMapMessage);
                    if (ltUpdMsg != null && ltUpdMsg.Properties.GetString("ErrorCode").Equals("0"))
                    {
                        btnSMS.Text = "Start SMS";
                        RMSLogger.WriteLine(Logging.LogType.Info, "Stop SMS Initiated");
                        this.InsertRMSSettingsLog("SMS", Message.ToString(), "Success", "Stop SMS Initiated");
                        MsgStruct newMsg = new MsgStruct();
                        newMsg.Time = System.DateTime.Now.TimeOfDay.ToString();
                        newMsg.MsgTitle = "SMS Start/Stop";
                        newMsg.MsgColor = Color.Black;
                        newMsg.Msg = "Stop SMS Initiated";
                        SetRMSStatusMsg(newMsg);
                    }
                }
            }
            catch (Exception ex)
            {
                RMSLogger.WriteLine(Logging.LogType.Error, ex.Message);
            }
        }

    }
}

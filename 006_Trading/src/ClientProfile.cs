/*
 * Shows the profile of one trade code in a fixed-size window: personal and branch-manager details,
 * a photo, a client-type label, and grids for venues, depository entries and bank accounts. The
 * constructor picks a mode from the logged-in user. A client user gets their own code locked in
 * and loaded at once. A user with role ID below 20 may type or pick any code. Other users, when
 * the booster flag is on, get a list of their own clients. Enter in the combo box and the View
 * button both go through cmbTradeCode_KeyDown, which checks the code and calls ShowDetails.
 * ShowDetails queues ShowClienInfo on the UI thread. ShowClienInfo sends one reused
 * UserProfileRequest and spreads the returned tables over the controls, and ClearAll resets them
 * when a lookup fails or the mode changes.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Globalization;   //Bug642
using System.Drawing;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using System.Drawing.Imaging;


namespace Trading
{
    /// <summary>
    /// Every lookup reuses the same request object and overwrites the response and dataset fields,
    /// so each call replaces the state left by the one before.
    /// </summary>
    public class ClientProfile : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.TextBox tbPhone;
        private System.Windows.Forms.TextBox tbemail;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbBank;
        private System.Windows.Forms.TextBox tbLocation;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbACNo;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridBanks;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbMemail;
        private System.Windows.Forms.TextBox tbManager;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtBPhone;
        private System.Windows.Forms.TextBox rtbAddress;
        private System.Windows.Forms.TextBox rtbBAddress;
        private System.Windows.Forms.RadioButton rdbtnClientInfo;
        private System.Windows.Forms.RadioButton rdbtndealerInfo;
        private System.Windows.Forms.ComboBox cmbTradeCode;
        private System.Windows.Forms.Button btnView;
        private C1.Win.C1FlexGrid.Classic.C1FlexGridClassic c1FlexGridBankDetails;
        private System.Windows.Forms.Label label2;
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridVenue;
        private System.Windows.Forms.TextBox txtClientType;

        /// <summary>
        /// Assigned in the constructor and in the radio-button handler just before a dealer-client
        /// list is requested.
        /// </summary>
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;

        /// <summary>
        /// clients details 
        /// </summary>
        private OMSMessagingAPI.Messages.OMSDTOFactory factory;
        /// <summary>
        /// Built once in the constructor; ShowClienInfo sets its user code and session key again
        /// before every send.
        /// </summary>
        private OMSMessagingAPI.Messages.Report.Request.UserProfileRequest request;
        private OMSMessagingAPI.Messages.Report.Response.ReportResponse response;
        /// <summary>
        /// Trimmed combo text from the most recent ShowClienInfo call; an empty value stops the
        /// lookup before any request is sent.
        /// </summary>
        private String ID;
        private DataSet datatables;
        /// <summary>
        /// Set only in the constructor, for users who are not clients and whose role ID is 20 or
        /// above.
        /// </summary>
        private string DealerLoc = "";

        /// <summary>
        /// The owned components are disposed only on explicit disposal, not during finalization,
        /// before the base form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Applies localized resources to each control by name and wires the events. Both radio
        /// buttons go to one shared click handler. KeyPreview is set so Escape reaches
        /// ClientProfile_KeyDown even while a child control has focus. The three grids are
        /// display-only, with editing, sorting and dragging turned off.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientProfile));
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbMemail = new System.Windows.Forms.TextBox();
            this.tbManager = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbACNo = new System.Windows.Forms.TextBox();
            this.tbBank = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbLocation = new System.Windows.Forms.TextBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.tbPhone = new System.Windows.Forms.TextBox();
            this.tbemail = new System.Windows.Forms.TextBox();
            this.tbName = new System.Windows.Forms.TextBox();
            this.c1FlexGridBanks = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.btnClose = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.txtBPhone = new System.Windows.Forms.TextBox();
            this.rtbAddress = new System.Windows.Forms.TextBox();
            this.rtbBAddress = new System.Windows.Forms.TextBox();
            this.rdbtnClientInfo = new System.Windows.Forms.RadioButton();
            this.rdbtndealerInfo = new System.Windows.Forms.RadioButton();
            this.cmbTradeCode = new System.Windows.Forms.ComboBox();
            this.btnView = new System.Windows.Forms.Button();
            this.c1FlexGridBankDetails = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.label2 = new System.Windows.Forms.Label();
            this.c1FlexGridVenue = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.txtClientType = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridBanks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridBankDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridVenue)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // tbMemail
            // 
            this.tbMemail.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tbMemail, "tbMemail");
            this.tbMemail.Name = "tbMemail";
            // 
            // tbManager
            // 
            this.tbManager.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tbManager, "tbManager");
            this.tbManager.Name = "tbManager";
            this.tbManager.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // tbACNo
            // 
            this.tbACNo.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.tbACNo, "tbACNo");
            this.tbACNo.Name = "tbACNo";
            this.tbACNo.TabStop = false;
            // 
            // tbBank
            // 
            this.tbBank.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            resources.ApplyResources(this.tbBank, "tbBank");
            this.tbBank.Name = "tbBank";
            this.tbBank.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tbLocation
            // 
            this.tbLocation.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tbLocation, "tbLocation");
            this.tbLocation.Name = "tbLocation";
            this.tbLocation.ReadOnly = true;
            this.tbLocation.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // tbPhone
            // 
            this.tbPhone.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tbPhone, "tbPhone");
            this.tbPhone.Name = "tbPhone";
            this.tbPhone.ReadOnly = true;
            this.tbPhone.TabStop = false;
            // 
            // tbemail
            // 
            this.tbemail.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.tbemail, "tbemail");
            this.tbemail.Name = "tbemail";
            this.tbemail.ReadOnly = true;
            this.tbemail.TabStop = false;
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.SystemColors.Window;
            this.tbName.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.tbName, "tbName");
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.TabStop = false;
            // 
            // c1FlexGridBanks
            // 
            this.c1FlexGridBanks.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.c1FlexGridBanks.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.c1FlexGridBanks.AllowEditing = false;
            this.c1FlexGridBanks.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGridBanks.AutoResize = false;
            resources.ApplyResources(this.c1FlexGridBanks, "c1FlexGridBanks");
            this.c1FlexGridBanks.ExtendLastCol = true;
            this.c1FlexGridBanks.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGridBanks.ForeColor = System.Drawing.SystemColors.InfoText;
            this.c1FlexGridBanks.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1FlexGridBanks.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.c1FlexGridBanks.Name = "c1FlexGridBanks";
            this.c1FlexGridBanks.Rows.Count = 3;
            this.c1FlexGridBanks.Rows.DefaultSize = 18;
            this.c1FlexGridBanks.ShowSort = false;
            this.c1FlexGridBanks.StyleInfo = resources.GetString("c1FlexGridBanks.StyleInfo");
            this.c1FlexGridBanks.TabStop = false;
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtBPhone
            // 
            this.txtBPhone.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.txtBPhone, "txtBPhone");
            this.txtBPhone.Name = "txtBPhone";
            this.txtBPhone.ReadOnly = true;
            // 
            // rtbAddress
            // 
            this.rtbAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rtbAddress, "rtbAddress");
            this.rtbAddress.Name = "rtbAddress";
            this.rtbAddress.ReadOnly = true;
            // 
            // rtbBAddress
            // 
            this.rtbBAddress.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.rtbBAddress, "rtbBAddress");
            this.rtbBAddress.Name = "rtbBAddress";
            this.rtbBAddress.ReadOnly = true;
            // 
            // rdbtnClientInfo
            // 
            resources.ApplyResources(this.rdbtnClientInfo, "rdbtnClientInfo");
            this.rdbtnClientInfo.Checked = true;
            this.rdbtnClientInfo.Name = "rdbtnClientInfo";
            this.rdbtnClientInfo.TabStop = true;
            this.rdbtnClientInfo.UseVisualStyleBackColor = true;
            this.rdbtnClientInfo.Click += new System.EventHandler(this.rdbtnClientInfo_Click);
            // 
            // rdbtndealerInfo
            // 
            resources.ApplyResources(this.rdbtndealerInfo, "rdbtndealerInfo");
            this.rdbtndealerInfo.Name = "rdbtndealerInfo";
            this.rdbtndealerInfo.UseVisualStyleBackColor = true;
            this.rdbtndealerInfo.Click += new System.EventHandler(this.rdbtnClientInfo_Click);
            // 
            // cmbTradeCode
            // 
            this.cmbTradeCode.FormattingEnabled = true;
            resources.ApplyResources(this.cmbTradeCode, "cmbTradeCode");
            this.cmbTradeCode.Name = "cmbTradeCode";
            this.cmbTradeCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbTradeCode_KeyDown);
            this.cmbTradeCode.TextChanged += new System.EventHandler(this.cmbTradeCode_TextChanged);
            // 
            // btnView
            // 
            resources.ApplyResources(this.btnView, "btnView");
            this.btnView.Name = "btnView";
            this.btnView.UseVisualStyleBackColor = true;
            this.btnView.Click += new System.EventHandler(this.btnView_Click);
            // 
            // c1FlexGridBankDetails
            // 
            this.c1FlexGridBankDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1FlexGridBankDetails).AutoResize = false;
            this.c1FlexGridBankDetails.Cols = 3;
            resources.ApplyResources(this.c1FlexGridBankDetails, "c1FlexGridBankDetails");
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1FlexGridBankDetails).ExtendLastCol = true;
            this.c1FlexGridBankDetails.FixedCols = 0;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1FlexGridBankDetails).FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGridBankDetails.ForeColor = System.Drawing.SystemColors.InactiveCaption;
            this.c1FlexGridBankDetails.ForeColorFixed = System.Drawing.SystemColors.InfoText;
            this.c1FlexGridBankDetails.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1FlexGridBankDetails).HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1FlexGridBankDetails.Name = "c1FlexGridBankDetails";
            this.c1FlexGridBankDetails.NodeClosedPicture = null;
            this.c1FlexGridBankDetails.NodeOpenPicture = null;
            this.c1FlexGridBankDetails.OutlineCol = -1;
            this.c1FlexGridBankDetails.Rows = 3;
            ((C1.Win.C1FlexGrid.C1FlexGridBase)this.c1FlexGridBankDetails).StyleInfo = resources.GetString("c1FlexGridBankDetails.StyleInfo");
            this.c1FlexGridBankDetails.TabStop = false;
            this.c1FlexGridBankDetails.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // c1FlexGridVenue
            // 
            this.c1FlexGridVenue.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.c1FlexGridVenue.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.c1FlexGridVenue.AllowEditing = false;
            this.c1FlexGridVenue.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.c1FlexGridVenue.AutoResize = false;
            resources.ApplyResources(this.c1FlexGridVenue, "c1FlexGridVenue");
            this.c1FlexGridVenue.ExtendLastCol = true;
            this.c1FlexGridVenue.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGridVenue.ForeColor = System.Drawing.SystemColors.InfoText;
            this.c1FlexGridVenue.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
            this.c1FlexGridVenue.KeyActionEnter = C1.Win.C1FlexGrid.KeyActionEnum.None;
            this.c1FlexGridVenue.Name = "c1FlexGridVenue";
            this.c1FlexGridVenue.Rows.Count = 7;
            this.c1FlexGridVenue.Rows.DefaultSize = 18;
            this.c1FlexGridVenue.ShowSort = false;
            this.c1FlexGridVenue.StyleInfo = resources.GetString("c1FlexGridVenue.StyleInfo");
            this.c1FlexGridVenue.TabStop = false;
            // 
            // txtClientType
            // 
            this.txtClientType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.txtClientType, "txtClientType");
            this.txtClientType.Name = "txtClientType";
            this.txtClientType.ReadOnly = true;
            // 
            // ClientProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtClientType);
            this.Controls.Add(this.c1FlexGridBanks);
            this.Controls.Add(this.c1FlexGridVenue);
            this.Controls.Add(this.c1FlexGridBankDetails);
            this.Controls.Add(this.btnView);
            this.Controls.Add(this.cmbTradeCode);
            this.Controls.Add(this.rdbtndealerInfo);
            this.Controls.Add(this.rdbtnClientInfo);
            this.Controls.Add(this.rtbBAddress);
            this.Controls.Add(this.rtbAddress);
            this.Controls.Add(this.txtBPhone);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbMemail);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.tbManager);
            this.Controls.Add(this.tbLocation);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbPhone);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbBank);
            this.Controls.Add(this.tbemail);
            this.Controls.Add(this.tbName);
            this.Controls.Add(this.tbACNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ClientProfile";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ClientProfile_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridBanks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridBankDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridVenue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ClientProfile()
        {
            InitializeComponent();
            this.Icon = MdiTrading.Appl_Ion;
            // The factory and request are made once here and reused for every profile lookup this
            // form performs.
            factory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
            request = factory.getUserProfileRequest();
            cmbTradeCode.Items.Clear();
            if (MdiTrading.UserDetails != null)
            {
                // A client user may only view their own profile, so the selector, both mode
                // buttons and View are hidden. The profile is loaded synchronously here rather
                // than through ShowDetails.
                if (MdiTrading.UserDetails.m_bClient)
                {
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    cmbTradeCode.Enabled = false;
                    rdbtndealerInfo.Visible = false;
                    rdbtnClientInfo.Visible = false;
                    this.btnView.Visible = false;
                    ShowClienInfo();

                }
                else if (MdiTrading.UserDetails.GetRoleID() < 20)
                {
                    // Uses the same taller layout (height 501, buttons at y 440) as the
                    // client-info branch of rdbtnClientInfo_Click, so the form starts in client
                    // mode with the bank grids visible.
                    cmbTradeCode.Enabled = true;
                    this.rdbtndealerInfo.Enabled = true;
                    this.rdbtnClientInfo.Enabled = true;
                    Point loc = new Point(407, 440);
                    this.btnClose.Location = loc;
                    Point btnloc = new Point(324, 440);
                    this.btnView.Location = btnloc;
                    this.Height = 501;
                }
                else
                {
                    DealerLoc = MdiTrading.m_ConnSettingsReader.GetDealerLocation();
                }
            }
            //Bug 47766:Enable Booster
            if (MdiTrading.m_bEnableBooster && MdiTrading.UserDetails.m_bClient == false && MdiTrading.UserDetails.GetRoleID() >= 20)
            {
                // With the booster on, fetches the clients linked to this user's code. This runs
                // on the constructor thread before the form is shown.
                this.lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                OMSMessagingAPI.Messages.Report.Request.DealerClientsRequest lobjDealerClientRequest = this.lobjDTOFactory.getDealerClientsRequest();
                lobjDealerClientRequest.setUserCode(MdiTrading.UserDetails.m_UserCode);
                OMSMessagingAPI.Messages.Report.Response.ReportResponse lobjResponse = MdiTrading.m_FlipBooster.getDealerClient(lobjDealerClientRequest);
                // If the response has no "Result" table, the lookup returns null and the combo box
                // stays empty, so any code is accepted on Enter.
                DataTable l_dtUserInfo = lobjResponse.getDataset().Tables["Result"];
                if (l_dtUserInfo != null)
                {
                    // Only rows whose ROLEID equals 60 are listed, and only their first column is
                    // added as the item.
                    DataRow[] lrr = l_dtUserInfo.Select("ROLEID=60");
                    foreach (DataRow lr in lrr)
                    {
                        cmbTradeCode.Items.Add(lr[0]);
                    }
                    // Setting Sorted after filling reorders the items already added, so FindString
                    // in cmbTradeCode_KeyDown matches against the sorted list.
                    cmbTradeCode.Sorted = true;
                }
            }

            //end 47766
        }
        /// <summary>
        /// Only puts the code in the box, where TextChanged uppercases it; nothing is loaded until
        /// ShowDetails or Enter runs.
        /// </summary>
        public void SetClientCode(string ClientCode)
        {
            cmbTradeCode.Text = ClientCode;
        }

        /// <summary>
        /// sends the request
        /// response is parsed in ShowClienInfo()
        /// </summary>
        public void ShowDetails()
        {
             // BeginInvoke posts ShowClienInfo to the form's message queue and returns at once.
             // The window handle must already exist, and the lookup runs after the current event
             // finishes.
             ClientInformation dlgShowInfo = new ClientInformation(ShowClienInfo);
             this.BeginInvoke(dlgShowInfo);
        }


        private void btnClose_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Escape closes the form from any control; the combo box handler ignores Escape, so this
        /// is the only response to it.
        /// </summary>
        private void ClientProfile_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }
        /// <summary>
        /// populate tables client profile
        /// </summary>
        /// <param name="table"></param>
        private void setClientProfile(DataTable table)
        {
            //refresh client profile
            pictureBox1.Image = null;
            // Everything is blanked first, so a result that lacks some columns shows empty boxes
            // rather than the previous client's values.
            tbLocation.Text = "";
            tbPhone.Text = "";
            tbName.Text = "";
            tbemail.Text = "";
            rtbAddress.Text = "";
            tbManager.Text = "";
            tbMemail.Text = "";
            rtbBAddress.Text = "";
            txtBPhone.Text = "";
            txtClientType.Text = "";
            c1FlexGridBanks.DataSource = null;
            c1FlexGridVenue.DataSource = null;

            // Each row overwrites the same controls, so with several rows the last one wins; with
            // no rows everything stays blank.
            foreach (DataRow dataRow in table.Rows)
            {
                //Client Branch address
                string Baddress1 = "", Baddress2 = "", BCity = "", BState = "", Bcountry = "";
                if (table.Columns.Contains("Address1"))
                    Baddress1 = dataRow["Address1"].ToString();
                if (table.Columns.Contains("Address2"))
                    Baddress2 = dataRow["Address2"].ToString();
                if (table.Columns.Contains("City"))
                    BCity = dataRow["City"].ToString();
                if (table.Columns.Contains("State"))
                    BState = dataRow["State"].ToString();
                if (table.Columns.Contains("Country"))
                    Bcountry = dataRow["Country"].ToString();

                //CustId Mgr Details
                if (table.Columns.Contains("BRMgrName"))
                    tbManager.Text = dataRow["BRMgrName"].ToString();
                string MgrAddress1 = "", MgrAddress2 = "", MgrCity = "", MgrState = "";
                if (table.Columns.Contains("BRAddress1"))
                    MgrAddress1 = dataRow["BRAddress1"].ToString();
                if (table.Columns.Contains("BRAddress2"))
                    MgrAddress2 = dataRow["BRAddress2"].ToString();
                MgrAddress2 = MgrAddress2 + "\n";
                //Bug:-45557
                if (table.Columns.Contains("BRADDRESS3"))
                    MgrAddress2 += dataRow["BRADDRESS3"].ToString();
                if (table.Columns.Contains("BRCity"))
                    MgrCity = dataRow["BRCity"].ToString();
                if (table.Columns.Contains("BRSTATE"))
                    MgrState = dataRow["BRSTATE"].ToString();

                rtbBAddress.Text = MgrAddress1 + "\n" + MgrAddress2 + "\n" + MgrCity + "\n" + MgrState + "\n";

                if (table.Columns.Contains("UserName"))
                    tbName.Text = dataRow["UserName"].ToString();

                // Joins the client's five address parts with no trailing newline; absent columns
                // contribute empty lines.
                rtbAddress.Text = Baddress1 + "\n" + Baddress2 + "\n" + BCity + "\n" + BState + "\n" + Bcountry;
                if (table.Columns.Contains("Location"))
                    tbLocation.Text = dataRow["Location"].ToString();
                if (table.Columns.Contains("EmailID"))
                    tbemail.Text = dataRow["EmailID"].ToString();
                if (table.Columns.Contains("PhoneNo"))
                    tbPhone.Text = dataRow["PhoneNo"].ToString();
                if (table.Columns.Contains("BREmailId"))
                    tbMemail.Text = dataRow["BREmailId"].ToString();
                if (table.Columns.Contains("BRPhone1"))
                    txtBPhone.Text = dataRow["BRPhone1"].ToString();
                // The comma is always inserted. BRPhone1 "111" and BRPhone2 "222" give "111,222",
                // and when both columns are missing the box shows just ",".
                txtBPhone.Text = txtBPhone.Text + ",";
                if (table.Columns.Contains("BRPhone2"))
                    txtBPhone.Text = txtBPhone.Text + dataRow["BRPhone2"].ToString();

                //CHIT:Client Photograph
                if (table.Columns.Contains("Photo"))
                {
                    // The string cast throws for a DBNull or non-string value. It and any Base64
                    // or image-format failure are swallowed, leaving the picture as it was, which
                    // is null unless an earlier row set it.
                    try
                    {
                        string photo = (string)dataRow["Photo"];
                        if (photo != "")
                        {
                            byte[] bytePhotograph = Convert.FromBase64String(photo);
                            // The memory stream stays open because Image.FromStream needs its
                            // stream for as long as the image is used.
                            pictureBox1.Image = Image.FromStream(new System.IO.MemoryStream(bytePhotograph));
                        }
                    }
                    catch
                    {
                    }
                }


                if (table.Columns.Contains("Clienttype"))
                {
                    string l_strClientType = dataRow["Clienttype"].ToString();

                    // Only these two exact codes count as online. Any other value, including
                    // empty, shows offline. If the column is absent, the box stays empty.
                    if (l_strClientType == "CLI-ONLINE" || l_strClientType == "CLI-ONLINE-NRI")
                        txtClientType.Text = "ONLINE CLIENT";
                    else
                        txtClientType.Text = "OFFLINE CLIENT";
                }

            }
        }

        /// <summary>
        /// parse the response of the request sent
        /// and populate the client profile
        /// </summary>
        private void ShowClienInfo()
        {
            // Trimming means a code of only spaces counts as empty and gets the warning instead of
            // a request.
            ID = cmbTradeCode.Text.Trim();
            if (ID != "")
            {
                try
                {
                    request.setUserCode(ID);
                    // The session key is refreshed on every call because the request object is
                    // shared across lookups.
                    request.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                    // A blocking call on the UI thread; the window does not respond until the
                    // service answers. A response of another type fails the cast and lands in the
                    // catch below.
                    response = (ReportResponse)MdiTrading.ltOMSService.getUserProfile(request);
                    // Zero is the only code treated as success; any other value clears the form
                    // and shows a message.
                    if (response.getDTOHeader().getErrorCode() == 0)
                    {
                        datatables = response.getDataset();
                        // Each table is optional and handled on its own. If UsrDet is absent, the
                        // text boxes keep the previous lookup's values because setClientProfile is
                        // what blanks them.
                        if (datatables.Tables.Contains("UsrDet"))
                        {
                            DataTable dataTableProfile = response.getDataset().Tables["UsrDet"];
                            setClientProfile(dataTableProfile);
                        }
                        //C1:client Venue Table wise
                        if (datatables.Tables.Contains("UsrVenue"))
                        {
                            DataTable dataTableVenue = response.getDataset().Tables["UsrVenue"];
                            c1FlexGridVenue.DataSource = dataTableVenue;
                            C1.Win.C1FlexGrid.Column col = null;
                            // Aligns every bound column, fixed ones included. After the loop col
                            // holds the last column, which is then hidden; with no columns col
                            // stays null and nothing is hidden.
                            for (int i = 0; i < c1FlexGridVenue.Cols.Count; i++)
                            {
                                col = c1FlexGridVenue.Cols[i];
                                col.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                col.TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            }
                            if (col != null)
                                col.Visible = false;
                        }

                        //C1:client Depository Cash And EXg/Member
                        if (datatables.Tables.Contains("UsrDP"))
                        {
                            DataTable dataTableDP = response.getDataset().Tables["UsrDP"];
                            c1FlexGridBanks.DataSource = dataTableDP;
                            C1.Win.C1FlexGrid.Column col = null;
                            // Same alignment pass and last-column hiding as the venue grid,
                            // applied to the depository table.
                            for (int i = 0; i < c1FlexGridBanks.Cols.Count; i++)
                            {
                                col = c1FlexGridBanks.Cols[i];
                                col.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                                col.TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
                            }
                            if (col != null)
                                col.Visible = false;
                        }

                        //C1: clients Bank Table wise
                        if (datatables.Tables.Contains("UsrBnk"))
                        {
                            DataTable dataTableBankD = response.getDataset().Tables["UsrBnk"];
                            // Row 0 is the heading, so data starts at row 1. Each AddItem appends
                            // a row that SetData fills with name, account number and type. If one
                            // of those three columns is missing, the throw is caught below.
                            int flexgridrow = 1;
                            //Row count is set from 1 since the blank row for the first heading should also be skipped
                            c1FlexGridBankDetails.Rows = 1;
                            foreach (DataRow datarow in dataTableBankD.Rows)
                            {
                                c1FlexGridBankDetails.AddItem("");
                                c1FlexGridBankDetails.SetData(flexgridrow, 0, datarow["BANKNAME"].ToString());
                                c1FlexGridBankDetails.SetData(flexgridrow, 1, datarow["BANKACNO"].ToString());
                                c1FlexGridBankDetails.SetData(flexgridrow, 2, datarow["BANKACTYPE"].ToString());
                                flexgridrow++;
                            }
                            //Bug 46032:Add an extra blank row for the second heading
                            if (c1FlexGridBankDetails.Rows <= 2)
                            {
                                c1FlexGridBankDetails.AddItem("");
                            }
                        }
                    }
                    else
                    {
                        // ClearAll also empties the combo box, so after an error the code must be
                        // typed again.
                        ClearAll();
                        if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(response.getDTOHeader().getErrorCode()))
                        {
                            MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[response.getDTOHeader().getErrorCode()].ToString(), MdiTrading.resources.GetString("message129"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }
                        else
                        {
                            // Used when the error code has no entry in the error table; the
                            // resource key is the literal sentence.
                            MessageBox.Show(MdiTrading.resources.GetString("No data corresponding to the query"), MdiTrading.resources.GetString("message129"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        }
                        return;
                    }
                }
                catch (Exception e)
                {
                    // Catches any failure in the send or in filling the controls. The log gets
                    // only the stack trace, not the exception message.
                    MessageBox.Show(MdiTrading.resources.GetString("message40"), MdiTrading.resources.GetString("message41"),
                    MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in showclientinfo" + e.StackTrace);
                }
            }
            else
            {
                MessageBox.Show(MdiTrading.resources.GetString("message128"), MdiTrading.resources.GetString("message129"),
                    MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                ClearAll();
            }
        }

        private void cmbTradeCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key other than Escape or Enter opens the list once while it is closed. Handled
            // is not set, so the keystroke still reaches the box.
            if (e.KeyCode != Keys.Escape && e.KeyCode != Keys.Return)
            {
                if (cmbTradeCode.Items.Count > 0 && !cmbTradeCode.DroppedDown)
                {
                    cmbTradeCode.DroppedDown = true;
                    return;
                }
            }
            else if (e.KeyCode == Keys.Return)
            {
                // FindString picks the first item that starts with the typed text, ignoring case.
                // Typing "AB" with items AB12 and AB34 selects AB12 and replaces the text with it.
                // No match gives -1.
                if (cmbTradeCode.Items.Count > 0)
                    cmbTradeCode.SelectedIndex = cmbTradeCode.FindString(cmbTradeCode.Text);
                // Goes ahead when the code matched an item, when there is no list to check
                // against, or when the user's role ID is below 20, which may look up any code.
                if (cmbTradeCode.SelectedIndex > -1 || cmbTradeCode.Items.Count == 0 || MdiTrading.UserDetails.GetRoleID() < 20)
                    ShowDetails();
                else
                {
                    MessageBox.Show(MdiTrading.resources.GetString("message47"), MdiTrading.resources.GetString(MdiTrading.AppName), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    ClearAll();
                }
            }
        }

        private void cmbTradeCode_TextChanged(object sender, EventArgs e)
        {
            ComboBox l_cb = (ComboBox)sender;
            // The caret position is saved because assigning Text moves it, and restoring it lets
            // typing continue where it was.
            int savedSelectionStart = l_cb.SelectionStart;
            l_cb.Text = l_cb.Text.ToUpper();
            l_cb.SelectionStart = savedSelectionStart;
        }

        /// <summary>
        /// One handler serves both radio buttons and acts only for the one now checked. Each branch
        /// clears the form, moves the buttons, and resizes the window for its layout.
        /// </summary>
        private void rdbtnClientInfo_Click(object sender, EventArgs e)
        {
            RadioButton rdb = (RadioButton)sender;
            if (rdb.Checked)
            {
                if (rdbtnClientInfo.Checked)
                {
                    ClearAll();
                    cmbTradeCode.Enabled = true;
                    c1FlexGridBankDetails.Visible = true;
                    c1FlexGridBanks.Visible = true;
                    Point loc = new Point(407, 440);
                    this.btnClose.Location = loc;
                    Point btnloc = new Point(324, 440);
                    this.btnView.Location = btnloc;
                    Point dealerbtnloc = new Point(126, 443);
                    rdbtndealerInfo.Location = dealerbtnloc;
                    Point loc1 = new Point(9, 443);
                    rdbtnClientInfo.Location = loc1;
                    this.Height = 501;
                    cmbTradeCode.Items.Clear();

                    //BugId47766 Bug1085:Enable Booster
                    if (MdiTrading.m_bEnableBooster)
                    {
                        this.lobjDTOFactory = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance();
                        OMSMessagingAPI.Messages.Report.Request.DealerClientsRequest lobjDealerClientRequest = this.lobjDTOFactory.getDealerClientsRequest();
                        lobjDealerClientRequest.setUserCode(MdiTrading.UserDetails.m_UserCode);
                        OMSMessagingAPI.Messages.Report.Response.ReportResponse lobjResponse = MdiTrading.m_FlipBooster.getDealerClient(lobjDealerClientRequest);
                        DataTable l_dtUserInfo = lobjResponse.getDataset().Tables["Result"];
                        if (l_dtUserInfo != null)
                        {
                            DataRow[] lrr = l_dtUserInfo.Select("ROLEID=60");
                            foreach (DataRow lr in lrr)
                            {
                                cmbTradeCode.Items.Add(lr[0]);
                            }
                            cmbTradeCode.Sorted = true;
                        }
                    }
                }
                else if (rdbtndealerInfo.Checked)
                {
                    ClearAll();
                    cmbTradeCode.Items.Clear();
                    // Dealer mode has no bank data, so both bank grids are hidden and the form
                    // shrinks to 385 pixels high.
                    c1FlexGridBanks.Hide();
                    c1FlexGridBankDetails.Hide();
                    Point loc = new Point(407, 319);
                    this.btnClose.Location = loc;
                    Point btnloc = new Point(324, 319);
                    this.btnView.Location = btnloc;
                    Point dealerbtnloc = new Point(126, 322);
                    rdbtndealerInfo.Location = dealerbtnloc;
                    Point loc1 = new Point(9, 322);
                    rdbtnClientInfo.Location = loc1;
                    this.Height = 385;
                    // Loads the logged-in user's own code through the queued path, so the lookup
                    // runs after this click finishes.
                    cmbTradeCode.Text = MdiTrading.UserDetails.m_UserCode.ToUpper();
                    ShowDetails();
                }
            }
        }


        /// <summary>
        /// Show details on click of view button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnView_Click(object sender, EventArgs e)
        {
            // Reuses the Enter path so View gets the same list check and error handling as
            // pressing Enter.
            cmbTradeCode_KeyDown(cmbTradeCode, new KeyEventArgs(Keys.Return));
        }


        //Clears all details in form
        public void ClearAll()
        {

            cmbTradeCode.Text = "";
            tbName.Text = "";
            rtbAddress.Text = "";
            tbemail.Text = "";
            tbPhone.Text = "";
            tbLocation.Text = "";
            tbManager.Text = "";
            tbMemail.Text = "";
            rtbBAddress.Text = "";
            txtBPhone.Text = "";
            txtClientType.Text = "";
            c1FlexGridBanks.DataSource = null;
            c1FlexGridVenue.DataSource = null;
            // Setting Rows to 1 drops every data row but keeps the heading, and 3 restores the two
            // blank rows the designer layout starts with.
            c1FlexGridBankDetails.Rows = 1;
            c1FlexGridBankDetails.Rows = 3;
        }

        private void saveFormSettingsToolStripMenu_Click(object sender, EventArgs e)
        {
            // Hands this form to SaveAndRestore3's formPropertiesSave; what gets stored is decided
            // there.
            SaveAndRestore3 l_Handle = new SaveAndRestore3();
            l_Handle.formPropertiesSave(this);
        }

        /// <summary>
        /// Parameterless to match ShowClienInfo, so ShowDetails can pass that method to
        /// BeginInvoke.
        /// </summary>
        private delegate void ClientInformation();
    }
}

/*
 * Lists option contracts for a security code, expiry date and call/put type, and shows the ones
 * the OMS service returns for a difference value. GetLTPRIC asks the service for the contract RICs
 * and hands them to UpdateFeed, which subscribes to each one. UpdateWatch passes each incoming
 * record to DoUpdate on the UI thread, and DoUpdate stores one value per RIC in ContractLTP. When
 * every subscribed RIC has a value, DoUpdate unsubscribes and calls CALLSP. If the Generate
 * Contract run is active, CALLSP sends the batches through SendContractLTP and then GetDetails
 * loads the result rows into the grid, which Search filters by usercode. NeedLTP, riccount,
 * m_bGenerate, ContractLTP and dttable are the state these steps share, and the form reads and
 * changes them only through these methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Xml.Serialization;
using System.Data;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Classic;
using FEAPI;
using System.Data.SqlClient;
using C1.Win.C1Chart;

namespace Trading
{
    public class FrmInTheMoneyContract : MagicForm
    {
        #region Combo Delegate / List Delegate

        /// <summary>
        /// Has the same signature as DoUpdate so that UpdateWatch can queue DoUpdate with
        /// BeginInvoke.
        /// </summary>
        private delegate void DoUpdateDelegate(CiRecord a_rec);
        #endregion

        #region Controls

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.ComboBox cmbCType;
        internal System.Windows.Forms.Label Label4;
        internal System.Windows.Forms.TextBox txtSecurityCode;
        internal System.Windows.Forms.Label lblUsercode;
        internal System.Windows.Forms.TextBox txtDifference;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label1;
        /// <summary>
        /// InitializeComponent hides this button and puts it at the same point as
        /// btngeneratecontract. Its click runs a fetch that leaves generation disabled until CALLSP
        /// enables it.
        /// </summary>
        internal System.Windows.Forms.Button BtnLTP;
        /// <summary>
        /// Only the date part is used. Requests send it as yyyy-MM-dd.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtp_expiry;
        internal System.Windows.Forms.Button btngeneratecontract;
        internal System.Windows.Forms.Button btnfilter;
        internal System.Windows.Forms.TextBox txt_USERCODE;
        internal System.Windows.Forms.Label label3;
        /// <summary>
        /// Row 0 is the header row. Setting Rows to 1 removes every data row.
        /// </summary>
        public C1.Win.C1FlexGrid.Classic.C1FlexGridClassic fgccontractdetails;

        #endregion

        #region Private Members / Common Variables

        /// <summary>
        /// Holds the batches built by the last CALLSP. It is cleared at the start of each call.
        /// </summary>
        private List<string> Contractdetailslist = new List<string>();
        /// <summary>
        /// Holds the updaters of the current subscription so that StopSubscribeRIC can unsubscribe
        /// the same set. UpdateFeed clears it before it subscribes again.
        /// </summary>
        List<RecordUpdater> m_arUpdate = new List<RecordUpdater>();
        private RecordUpdater m_MWrecUpdate;
        private CiRecord m_MWrecord;
        /// <summary>
        /// Maps each RIC to the last value DoUpdate read for it. Its count is compared with
        /// riccount to tell when collection is complete. GetLtp clears it.
        /// </summary>
        Dictionary<string, Decimal> ContractLTP = new Dictionary<string, Decimal>();
        /// <summary>
        /// UpdateFeed sets this to true. DoUpdate clears it once every RIC has a value, and ignores
        /// updates while it is false. The generate click reads it to see whether a subscription
        /// started at all.
        /// </summary>
        public bool NeedLTP = false;
        // Set by Generate Contract: CALLSP sends the prices it collects and loads the result.
        private bool m_bGenerate = false;
        /// <summary>
        /// Counts the distinct RICs placed in the last subscribe request. This is the number of
        /// values DoUpdate waits for.
        /// </summary>
        public int riccount = 0;
        /// <summary>
        /// Holds the last result table from GetDetails, which Search filters. It stays null until
        /// GetDetails loads rows, and GetLtp resets it.
        /// </summary>
        private System.Data.DataTable dttable;

        #endregion
        public FrmInTheMoneyContract()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid's column layout comes from the form's resources. UpdateGrid and btnfilter_Click
        /// write cells by column name, so Slno, USERCODE, SECURITYCODE, STP, LTP and CALLPUT must
        /// exist in that layout.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmInTheMoneyContract));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnfilter = new System.Windows.Forms.Button();
            this.txt_USERCODE = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btngeneratecontract = new System.Windows.Forms.Button();
            this.dtp_expiry = new System.Windows.Forms.DateTimePicker();
            this.BtnLTP = new System.Windows.Forms.Button();
            this.txtDifference = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbCType = new System.Windows.Forms.ComboBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.txtSecurityCode = new System.Windows.Forms.TextBox();
            this.lblUsercode = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fgccontractdetails = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fgccontractdetails)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnfilter);
            this.panel1.Controls.Add(this.txt_USERCODE);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.btngeneratecontract);
            this.panel1.Controls.Add(this.dtp_expiry);
            this.panel1.Controls.Add(this.BtnLTP);
            this.panel1.Controls.Add(this.txtDifference);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbCType);
            this.panel1.Controls.Add(this.Label4);
            this.panel1.Controls.Add(this.txtSecurityCode);
            this.panel1.Controls.Add(this.lblUsercode);
            this.panel1.Location = new System.Drawing.Point(5, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(792, 104);
            this.panel1.TabIndex = 0;
            // 
            // btnfilter
            // 
            this.btnfilter.Location = new System.Drawing.Point(160, 70);
            this.btnfilter.Margin = new System.Windows.Forms.Padding(4);
            this.btnfilter.Name = "btnfilter";
            this.btnfilter.Size = new System.Drawing.Size(70, 25);
            this.btnfilter.TabIndex = 23;
            this.btnfilter.Text = "Search";
            this.btnfilter.UseVisualStyleBackColor = true;
            this.btnfilter.Click += new System.EventHandler(this.btnfilter_Click);
            // 
            // txt_USERCODE
            // 
            this.txt_USERCODE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_USERCODE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txt_USERCODE.Location = new System.Drawing.Point(8, 73);
            this.txt_USERCODE.Margin = new System.Windows.Forms.Padding(4);
            this.txt_USERCODE.Name = "txt_USERCODE";
            this.txt_USERCODE.Size = new System.Drawing.Size(142, 20);
            this.txt_USERCODE.TabIndex = 22;
            this.txt_USERCODE.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 56);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 13);
            this.label3.TabIndex = 21;
            this.label3.Text = "Filter By Usercode";
            // 
            // btngeneratecontract
            // 
            this.btngeneratecontract.Location = new System.Drawing.Point(567, 26);
            this.btngeneratecontract.Margin = new System.Windows.Forms.Padding(4);
            this.btngeneratecontract.Name = "btngeneratecontract";
            this.btngeneratecontract.Size = new System.Drawing.Size(107, 25);
            this.btngeneratecontract.TabIndex = 20;
            this.btngeneratecontract.Text = "Generate Contract";
            this.btngeneratecontract.UseVisualStyleBackColor = true;
            this.btngeneratecontract.Click += new System.EventHandler(this.btngeneratecontract_Click);
            // 
            // dtp_expiry
            // 
            this.dtp_expiry.CustomFormat = "dd/MM/yyyy";
            this.dtp_expiry.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_expiry.Location = new System.Drawing.Point(157, 29);
            this.dtp_expiry.Name = "dtp_expiry";
            this.dtp_expiry.Size = new System.Drawing.Size(200, 20);
            this.dtp_expiry.TabIndex = 19;
            // 
            // BtnLTP
            // 
            this.BtnLTP.Location = new System.Drawing.Point(567, 26);
            this.BtnLTP.Margin = new System.Windows.Forms.Padding(4);
            this.BtnLTP.Name = "BtnLTP";
            this.BtnLTP.Size = new System.Drawing.Size(70, 25);
            this.BtnLTP.TabIndex = 18;
            this.BtnLTP.Text = "Get LTP";
            this.BtnLTP.UseVisualStyleBackColor = true;
            this.BtnLTP.Visible = false;
            this.BtnLTP.Click += new System.EventHandler(this.BtnLTP_Click);
            // 
            // txtDifference
            // 
            this.txtDifference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDifference.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtDifference.Location = new System.Drawing.Point(467, 29);
            this.txtDifference.Margin = new System.Windows.Forms.Padding(4);
            this.txtDifference.Name = "txtDifference";
            this.txtDifference.Size = new System.Drawing.Size(75, 20);
            this.txtDifference.TabIndex = 16;
            this.txtDifference.TextChanged += new System.EventHandler(this.txtDifference_TextChanged);
            this.txtDifference.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDifference_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(467, 9);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Difference";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(379, 9);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Call /Put";
            // 
            // cmbCType
            // 
            this.cmbCType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCType.FormattingEnabled = true;
            this.cmbCType.Items.AddRange(new object[] {
            "ALL",
            "CE",
            "PE"});
            this.cmbCType.Location = new System.Drawing.Point(379, 28);
            this.cmbCType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCType.Name = "cmbCType";
            this.cmbCType.Size = new System.Drawing.Size(67, 21);
            this.cmbCType.TabIndex = 13;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.Location = new System.Drawing.Point(157, 9);
            this.Label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(61, 13);
            this.Label4.TabIndex = 12;
            this.Label4.Text = "Expiry Date";
            // 
            // txtSecurityCode
            // 
            this.txtSecurityCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSecurityCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSecurityCode.Location = new System.Drawing.Point(8, 29);
            this.txtSecurityCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtSecurityCode.Name = "txtSecurityCode";
            this.txtSecurityCode.Size = new System.Drawing.Size(142, 20);
            this.txtSecurityCode.TabIndex = 11;
            // 
            // lblUsercode
            // 
            this.lblUsercode.AutoSize = true;
            this.lblUsercode.Location = new System.Drawing.Point(8, 9);
            this.lblUsercode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUsercode.Name = "lblUsercode";
            this.lblUsercode.Size = new System.Drawing.Size(73, 13);
            this.lblUsercode.TabIndex = 10;
            this.lblUsercode.Text = "Security Code";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.fgccontractdetails);
            this.panel2.Location = new System.Drawing.Point(5, 116);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(792, 380);
            this.panel2.TabIndex = 1;
            // 
            // fgccontractdetails
            // 
            this.fgccontractdetails.BackColorAlternate = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgccontractdetails.BackColorBkg = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(238)))), ((int)(((byte)(248)))));
            this.fgccontractdetails.BackColorFixed = System.Drawing.Color.DarkGray;
            this.fgccontractdetails.BackColorSel = System.Drawing.Color.LightGreen;
            this.fgccontractdetails.Cols = 9;
            this.fgccontractdetails.ColumnInfo = resources.GetString("fgccontractdetails.ColumnInfo");
            this.fgccontractdetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fgccontractdetails.ExplorerBar = C1.Win.C1FlexGrid.Classic.ExplorerBarSettings.flexExSortShow;
            this.fgccontractdetails.ExtendLastCol = true;
            this.fgccontractdetails.FixedCols = 0;
            this.fgccontractdetails.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.fgccontractdetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fgccontractdetails.ForeColorSel = System.Drawing.SystemColors.WindowText;
            this.fgccontractdetails.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.fgccontractdetails.HighLight = C1.Win.C1FlexGrid.HighLightEnum.WithFocus;
            this.fgccontractdetails.Location = new System.Drawing.Point(0, 0);
            this.fgccontractdetails.Name = "fgccontractdetails";
            this.fgccontractdetails.NodeClosedPicture = null;
            this.fgccontractdetails.NodeOpenPicture = null;
            this.fgccontractdetails.OutlineCol = -1;
            this.fgccontractdetails.Rows = 1;
            this.fgccontractdetails.SelectionMode = C1.Win.C1FlexGrid.Classic.SelModeSettings.flexSelectionByRow;
            this.fgccontractdetails.Size = new System.Drawing.Size(792, 380);
            this.fgccontractdetails.StyleInfo = resources.GetString("fgccontractdetails.StyleInfo");
            this.fgccontractdetails.TabIndex = 5;
            this.fgccontractdetails.TextStyleFixed = C1.Win.C1FlexGrid.Classic.TextStyleSettings.flexTextInsetLight;
            this.fgccontractdetails.TreeColor = System.Drawing.Color.DarkGray;
            // 
            // FrmInTheMoneyContract
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(799, 508);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmInTheMoneyContract";
            this.Text = "In The Money Contract";
            this.Load += new System.EventHandler(this.FrmInTheMoneyContract_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fgccontractdetails)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private void BtnLTP_Click(object sender, EventArgs e)
        {
            GetLtp(false);
        }

        /// <summary>
        /// Resets the grid to its header row and drops the cached table and the last round's
        /// prices. Search shows nothing until GetDetails fills both again.
        /// </summary>
        private void GetLtp(bool enableGenereteButton)
        {
            fgccontractdetails.Rows = 1;
            dttable = null;
            ContractLTP.Clear();
            // The button keeps this state until CALLSP or GetDetails sets it back to enabled.
            btngeneratecontract.Enabled = enableGenereteButton;
            // This makes a synchronous service call. Values arrive later, through UpdateWatch.
            GetLTPRIC();
        }

        /// <summary>
        /// Sends a single unsubscribe request that holds every updater from the last UpdateFeed.
        /// The list itself is left as it is.
        /// </summary>
        public void StopSubscribeRIC()
        {
            SubscriptionRequest objSubsReq = new SubscriptionRequest(SubscriptionReqType.UnSubscribe);
            objSubsReq.LogThisRequest = false;
            foreach (var update in m_arUpdate)
            {
                objSubsReq.Add(update);
            }
            MdsRequests.Subscribe(objSubsReq);
        }

        /// <summary>
        /// Builds one subscribe request for every row of the result. Each row gets a new CiRecord
        /// with the upper-cased security code and RIC. A row is skipped when ContainsKey finds its
        /// RIC already in the request, so riccount counts distinct RICs; five rows over three RICs
        /// give a riccount of 3.
        /// </summary>
        public void UpdateFeed(System.Data.DataTable SecList)
        {
            // This is set before Subscribe so that DoUpdate accepts values as soon as they arrive.
            NeedLTP = true;
            riccount = 0;
            m_arUpdate.Clear();
            SubscriptionRequest objSubsReq = new SubscriptionRequest(SubscriptionReqType.Subscribe);
            objSubsReq.LogThisRequest = false;
            foreach (DataRow dr in SecList.Rows)
            {
                m_MWrecord = new CiRecord();
                m_MWrecord.SetFieldDisplayFormat();
                m_MWrecord.LoadFIDs(MdiTrading.WatchFid);
                m_MWrecord.SetDisplayForm(this);
                m_MWrecord.p_strName = dr["SECURITYCODE"].ToString().ToUpper();
                m_MWrecord.p_Spot = false;
                m_MWrecord.p_RIC = dr["RIC"].ToString().ToUpper();
                m_MWrecUpdate = new RecordUpdater();
                if (!objSubsReq.ContainsKey(m_MWrecord.p_RIC))
                {
                    m_MWrecUpdate.ListenSubject = m_MWrecord.p_RIC;
                    m_MWrecUpdate.RemoveSubject = m_MWrecUpdate.ListenSubject;
                    m_MWrecUpdate.SetDisplayRecord(ref m_MWrecord);
                    objSubsReq.Add(m_MWrecUpdate);
                    m_arUpdate.Add(m_MWrecUpdate);
                    riccount++;
                }
            }
            MdsRequests.Subscribe(objSubsReq);
        }

        /// <summary>
        /// Marshals the record to the UI thread, which owns the controls and the shared dictionary.
        /// Exceptions, such as BeginInvoke failing while the form closes, are swallowed, and that
        /// update is lost.
        /// </summary>
        public override void UpdateWatch(CiRecord a_rec)
        {
            try
            {
                if (!IsDisposed)
                {
                    DoUpdateDelegate delUpdate = new DoUpdateDelegate(DoUpdate);
                    BeginInvoke(delUpdate, new object[] { a_rec });
                }
            }
            catch { }
        }

        /// <summary>
        /// Scans every field of the record and acts only on field id 10.
        /// </summary>
        public void DoUpdate(CiRecord a_rec)
        {
            try
            {
                IList<CiField> RECList = a_rec.GetArrayList().Values;
                for (int lCount = 0; lCount < RECList.Count; lCount++)
                {
                    CiField ctempCIFields = RECList[lCount];
                    #region Symbol

                    if (RECList[lCount].p_Fid == 10)
                    {
                        Decimal token = new Decimal(0);
                        // The double is formatted with the field's precision and parsed back to
                        // decimal. If the parse fails, the value stored is 0.
                        Decimal.TryParse(((double)ctempCIFields.p_Data).ToString(ctempCIFields.SetGetPrecision), out token);
                        #region MyRegion

                        if (NeedLTP)
                        {
                            // A repeated update for the same RIC overwrites its entry, so the
                            // count grows only when a new RIC arrives.
                            if (ContractLTP.ContainsKey(a_rec.p_RIC))
                            {
                                ContractLTP[a_rec.p_RIC] = token;
                            }
                            else
                            {
                                ContractLTP.Add(a_rec.p_RIC, token);
                            }
                            // With a riccount of 3, the update that adds the third distinct RIC
                            // finishes collection. NeedLTP is cleared first so that updates still
                            // queued are ignored, then the feed is unsubscribed and CALLSP runs
                            // once.
                            if (ContractLTP.Count >= riccount)
                            {
                                NeedLTP = false;
                                StopSubscribeRIC();
                                CALLSP(ContractLTP);
                            }
                        }

                        #endregion
                    }
                    #endregion
                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Packs prices into strings of at most 25 "RIC:price|" entries each. For example, 60
        /// prices give batches of 25, 25 and 10. An empty dictionary gives no batch. The generate
        /// button is re-enabled here, because this is the point where price collection ends; for
        /// Generate Contract the batches are then sent and the result loaded.
        /// </summary>
        public void CALLSP(Dictionary<string, Decimal> ContractLTP)
        {
            try
            {
                string contractLTPdetail = "";
                btngeneratecontract.Enabled = true;
                string builder = "";
                int completecount = 0;
                Contractdetailslist.Clear();
                foreach (KeyValuePair<string, Decimal> ltp in ContractLTP)
                {
                    // An entry looks like R1:101.5|, where the decimal is turned into text with
                    // the current culture.
                    builder = ltp.Key + ":" + ltp.Value + "|";
                    contractLTPdetail += builder;
                    completecount++;
                    if (completecount >= 25)
                    {
                        Contractdetailslist.Add(contractLTPdetail);
                        contractLTPdetail = "";
                        completecount = 0;
                    }
                }
                // Adds the last, partly filled batch. Without this step, a count that is not a
                // multiple of 25 would lose its final entries.
                if(completecount != 0)
                Contractdetailslist.Add(contractLTPdetail);
                if (m_bGenerate)
                {
                    // The flag is cleared before sending, so a later CALLSP from price collection
                    // alone does not send again.
                    m_bGenerate = false;
                    foreach (string contractDetailsLTP in Contractdetailslist)
                    {
                        SendContractLTP(contractDetailsLTP);
                    }
                    // Runs only after every batch has been sent.
                    GetDetails();
                }

            }
            catch
            {
            }

        }

        /// <summary>
        /// Asks the service for the contracts to subscribe to. The request string is a procedure
        /// name followed by char 29, then name/value pairs: char 31 separates each name from its
        /// value, and char 30 ends each pair. The type is the combo text (ALL, CE or PE).
        /// </summary>
        public void GetLTPRIC()
        {
            DateTime Expirdate = dtp_expiry.Value;
            // Printing the long date and parsing it back drops the time of day before the
            // yyyy-MM-dd formatting.
            DateTime dt = DateTime.Parse(Expirdate.ToLongDateString());
            String formattedDate = dt.ToString("yyyy-MM-dd");
            string Secode = "ALL";
            OMSMessagingAPI.Messages.Report.Response.ReportResponse newresponse = null;
            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO requestD = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

            requestD.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            requestD.setMethodName(45);
            requestD.getDTOHeader().setMessageType(83);
            requestD.setInitRequest(true);

            // An empty box sends ALL. Text made only of spaces is sent as it is.
            if (!txtSecurityCode.Text.Equals(""))
                Secode = txtSecurityCode.Text;

            String requestStr = "SPFLIP_SETSECURITYOPTIONS" + ((char)29) + "P_SECURITYCODE" + ((char)31) + Secode.ToString() + ((char)30) + "P_TYPE" + ((char)31) +
                                cmbCType.SelectedItem.ToString() + ((char)30) + "P_EXPDATE" + ((char)31) + formattedDate.ToString() + ((char)30);
            requestD.setGeneralReportStr(requestStr);
            newresponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestD);
            // A null response, or an error code below zero, does nothing and logs nothing. A
            // positive code is logged with its mapped text if one exists, otherwise with the
            // number.
            if (newresponse != null)
            {
                if (newresponse.getDTOHeader().getErrorCode() == 0)
                {
                    newresponse.getDataset();
                    if (newresponse.getDataset().Tables.Contains("Result"))
                    {
                        if (newresponse.getDataset().Tables["Result"].Rows.Count > 0)
                        {
                            // The first cell of the first row must be non-null, non-DBNull and
                            // non-empty. Otherwise the result counts as no contracts, and no
                            // subscription is made.
                            if (newresponse.getDataset().Tables["Result"].Rows[0][0] != null && newresponse.getDataset().Tables["Result"].Rows[0][0] != DBNull.Value && newresponse.getDataset().Tables["Result"].Rows[0][0].ToString() != "")
                            {
                                System.Data.DataTable dt_secList = newresponse.getDataset().Tables["Result"];
                                UpdateFeed(dt_secList);
                            }
                        }
                    }
                }
                else if (newresponse.getDTOHeader().getErrorCode() > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(newresponse.getDTOHeader().getErrorCode()))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, MdiTrading.ErrCodes.m_Errorcode[newresponse.getDTOHeader().getErrorCode()]);
                    }
                    else
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, newresponse.getDTOHeader().getErrorCode().ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Sends one batch string as P_VENUELTP. A success response is not examined, and errors are
        /// logged the same way as in GetLTPRIC.
        /// </summary>
        public void SendContractLTP(string contractLTPdetails)
        {
            OMSMessagingAPI.Messages.Report.Response.ReportResponse newresponse = null;
            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO requestD = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

            requestD.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            requestD.setMethodName(45);
            requestD.getDTOHeader().setMessageType(83);
            requestD.setInitRequest(true);

            String requestStr = "SPFLIP_UPDATESECURITYOPTIONLTP" + ((char)29) + "P_VENUELTP" + ((char)31) + contractLTPdetails.ToString() + ((char)30);
            requestD.setGeneralReportStr(requestStr);
            newresponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestD);
            if (newresponse != null)
            {
                if (newresponse.getDTOHeader().getErrorCode() == 0)
                {

                }
                else if (newresponse.getDTOHeader().getErrorCode() > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(newresponse.getDTOHeader().getErrorCode()))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, MdiTrading.ErrCodes.m_Errorcode[newresponse.getDTOHeader().getErrorCode()]);
                    }
                    else
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, newresponse.getDTOHeader().getErrorCode().ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Sends the same security, type and expiry as GetLTPRIC, to a different procedure, plus
        /// P_DIFFVALUE from txtDifference, which is 0 when the box is empty.
        /// </summary>
        public void GetDetails()
        {
            DateTime Expirdate = dtp_expiry.Value;
            DateTime dt = DateTime.Parse(Expirdate.ToLongDateString());
            String formattedDate = dt.ToString("yyyy-MM-dd");
            string Secode = "ALL";
            string Ldiff = "0";
            if (!txtSecurityCode.Text.Equals(""))
                Secode = txtSecurityCode.Text;

            if (!txtDifference.Text.Equals(""))
                Ldiff = txtDifference.Text;

            OMSMessagingAPI.Messages.Report.Response.ReportResponse newresponse = null;
            OMSMessagingAPI.Messages.Report.Request.OMSGeneralReportRequestDTO requestD = OMSMessagingAPI.Messages.OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();

            requestD.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            requestD.setMethodName(45);
            requestD.getDTOHeader().setMessageType(83);
            requestD.setInitRequest(true);

            String requestStr = "SPFLIP_GETSECURITYOPTIONS" + ((char)29) + "P_SECURITYCODE" + ((char)31) + Secode.ToString() + ((char)30) + "P_TYPE" + ((char)31) +
                                cmbCType.SelectedItem.ToString() + ((char)30) + "P_EXPDATE" + ((char)31) + formattedDate.ToString() + ((char)30) + "P_DIFFVALUE" + ((char)31) + Ldiff.ToString() + ((char)30);
            requestD.setGeneralReportStr(requestStr);
            newresponse = (OMSMessagingAPI.Messages.Report.Response.ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestD);
            if (newresponse != null)
            {

                if (newresponse.getDTOHeader().getErrorCode() == 0)
                {
                    newresponse.getDataset();
                    if (newresponse.getDataset().Tables.Contains("Result"))
                    {
                        if (newresponse.getDataset().Tables["Result"].Rows.Count > 0)
                        {
                            if (newresponse.getDataset().Tables["Result"].Rows[0][0] != null && newresponse.getDataset().Tables["Result"].Rows[0][0] != DBNull.Value && newresponse.getDataset().Tables["Result"].Rows[0][0].ToString() != "")
                            {
                                System.Data.DataTable dt_secList = newresponse.getDataset().Tables["Result"];
                                // UpdateGrid appends rows, so this relies on GetLtp having cleared
                                // the grid first.
                                UpdateGrid(dt_secList);
                            }
                        }
                        else
                        {
                            // Shown only when the Result table exists with zero rows. A missing
                            // table or a blank first cell shows nothing.
                            MessageBox.Show("No Data Found", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
                else if (newresponse.getDTOHeader().getErrorCode() > 0)
                {
                    if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(newresponse.getDTOHeader().getErrorCode()))
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, MdiTrading.ErrCodes.m_Errorcode[newresponse.getDTOHeader().getErrorCode()]);
                    }
                    else
                    {
                        MdiTrading.pLogger.WriteLine(Logging.LogType.Error, newresponse.getDTOHeader().getErrorCode().ToString());
                    }
                }
            }
            // Runs whether or not the request succeeded.
            btngeneratecontract.Enabled = true;
        }
        /// <summary>
        /// GetLtp only starts a subscription, and CALLSP builds the batches later, on the UI
        /// thread, once DoUpdate has a price for every RIC; it then sends them and loads the
        /// result. With no contract to price it runs at once on no prices.
        /// </summary>
        private void btngeneratecontract_Click(object sender, EventArgs e)
        {
            try
            {
                m_bGenerate = true;
                GetLtp(true);
                btngeneratecontract.Enabled = false;
                if (!NeedLTP)
                {
                    CALLSP(ContractLTP);
                }
            }
            catch { }
        }
        /// <summary>
        /// Keeps the table for Search and appends one numbered row per data row, starting at 1. Any
        /// exception, such as a missing column, is swallowed, and the grid stays partly filled.
        /// </summary>
        public void UpdateGrid(System.Data.DataTable griddata)
        {
            try
            {

                dttable = griddata;
                int i = 1;
                foreach (DataRow item in griddata.Rows)
                {
                    fgccontractdetails.AddItem("");
                    fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "Slno", i);
                    fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "USERCODE", item["USERCODE"]);
                    fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "SECURITYCODE", item["SECURITYCODE"]);
                    fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "STP", item["STP"]);
                    fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "LTP", item["LTP"]);
                    fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "CALLPUT", item["CALLPUT"]);
                    i++;
                }
            }
            catch { }
        }
        private void FrmInTheMoneyContract_Load(object sender, EventArgs e)
        {
            // Selecting ALL here keeps cmbCType.SelectedItem non-null when the request strings are
            // built.
            cmbCType.SelectedIndex = 0;
        }

        /// <summary>
        /// For example, with 1234567 typed, 8 is rejected but a point is accepted. After 1234567.
        /// more digits are allowed, because the length limit applies only while there is no point.
        /// </summary>
        private void txtDifference_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox txt = (TextBox)sender;

            // Only allow DIGIT and CONTROL characters.
            // Allow periods for floating point numbers.
            if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar))
            {
                // Allowing period (decimal point)
                if (e.KeyChar != '.')
                {
                    e.Handled = true;
                }
            }

            // Check if the textbox text (so far + the new character) contains a '.'
            // Here we reject the incoming character
            if (txt.Text.Contains(".") && !Char.IsControl(e.KeyChar))
            {
                if (e.KeyChar == '.')
                {
                    e.Handled = true;
                    return;
                }
            }

            // Otherwise: no more than 7 characters before a decimal point.
            else if (txt.Text.Length > 6 && !Char.IsControl(e.KeyChar))
            {
                if (!e.KeyChar.Equals('.'))
                    e.Handled = true;
            }
        }
        #region Textchange
        private void txtDifference_TextChanged(object sender, EventArgs e)
        {

        }
        private void textBox1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Filters the cached result by usercode without calling the service again. The characters
        /// *, %, [ and ] are wrapped in brackets and single quotes are doubled, so the text is
        /// matched literally by DataTable.Select's LIKE. For example, A%B becomes the filter
        /// USERCODE like '%A[%]B%'.
        /// </summary>
        private void btnfilter_Click(object sender, EventArgs e)
        {
            try
            {
                string userCode = txt_USERCODE.Text.ToString();
                StringBuilder escapedUserCode = new StringBuilder();
                foreach (char ch in userCode)
                {
                    if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                        escapedUserCode.Append('[').Append(ch).Append(']');
                    else if (ch == '\'')
                        escapedUserCode.Append("''");
                    else
                        escapedUserCode.Append(ch);
                }
                // The grid is cleared before filtering, so a search that matches nothing leaves
                // only the header row.
                fgccontractdetails.Rows = 1;
                int i = 1;
                // A null dttable, before any load or after GetLtp resets it, adds no rows and
                // leads to the No Data Found message.
                if (dttable != null)
                {
                    // An empty box gives like '%%', which matches every row with a usercode.
                    DataRow[] drarry = dttable.Select("USERCODE like '%" + escapedUserCode.ToString() + "%'");
                    foreach (DataRow item in drarry)
                    {
                        fgccontractdetails.AddItem("");
                        fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "Slno", i);
                        fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "USERCODE", item["USERCODE"]);
                        fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "SECURITYCODE", item["SECURITYCODE"]);
                        fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "STP", item["STP"]);
                        fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "LTP", item["LTP"]);
                        fgccontractdetails.SetData(fgccontractdetails.Rows - 1, "CALLPUT", item["CALLPUT"]);
                        i++;
                    }
                }
                // An i that is still 1 means no row was added.
                if (i == 1)
                {
                    MessageBox.Show("No Data Found", "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch
            {

            }
        }
        #endregion Textchange
    }
}

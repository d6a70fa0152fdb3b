/*
 * Windows Forms screen for reviewing and approving or rejecting credit requests. Refresh builds a
 * status list and a filter clause from the view checkboxes and comparison boxes, sends them in a
 * delimited stored-procedure request through the OMS report service, and fills the request grid
 * from the returned table; SetCreditReq can also append a pushed request from any thread. Approve,
 * Reject and bulk Update read a grid row, require status code 9, and hand the row to
 * sendcreditreqaprvl, which posts a CR request and rewrites the row's status cells. Users with
 * role ID 31 must first pick an Outlook inbox mail on the mail tab. The fields attatchmailmsg,
 * mailsender, mailsubject, mailbody and date carry that mail from bt_attatch_Click to
 * sendcreditreqaprvl, which logs the stripped body in 700-character chunks after each successful
 * approval.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using OMSMessagingAPI.Messages;
using Trading;
using OMSMessagingAPI.Messages.Report.Request;
using OMSMessagingAPI.Messages.Report.Response;
using OMSMessagingAPI.Messages.Risk.Request;
using OMSMessagingAPI.Messages.Risk.Response;
using System.Text.RegularExpressions;
using Microsoft.Office.Interop.Outlook;
using C1.Win.C1FlexGrid.Classic;
namespace Trading
{
    /// <summary>
    /// Each grid row holds one request, addressed by named columns. The Statusid cell keeps the
    /// numeric status code as text, and the handlers compare it with strings such as "9" to decide
    /// which actions are allowed.
    /// </summary>
    public class frmCreditRqstaprvl : Form
    {
        private IContainer components;
        internal Label lblOrderingUserCode;
        internal Label Label2;
        internal DateTimePicker dtpToDate;
        internal GroupBox grpApprovalMode;
        internal RadioButton radBulk;
        internal RadioButton radSingle;
        internal TextBox txtEnteringUserCode;
        internal Label Label1;
        internal DateTimePicker dtpFromDate;
        internal Label lbl1;
        internal TextBox txtOrderingUserCode;
        internal GroupBox grpViewStatus;
        internal CheckBox chkApproved;
        internal CheckBox chkRejected;
        internal CheckBox chkPending;
        internal Button cmdRefresh;
        private Panel panel1;
        internal Button cmdUpdate;
        internal Button cmdCancel;
        internal Button cmdClose;
        internal Panel Panel5;
        internal RadioButton radamountl;
        internal RadioButton radamountg;
        internal TextBox txtAmount;
        internal Label Label3;
        internal Panel Panel6;
        internal RadioButton radMarginPctg;
        internal RadioButton radMarginPctl;
        internal TextBox txtMarginPct;
        internal Label Label7;
        internal Label Label4;
        internal ComboBox chkRole;
        internal Label Label11;
        internal Panel Panel7;
        internal RadioButton radUncoverdPctl;
        internal RadioButton radUncoverdPctg;
        internal ComboBox cmbProducts;
        internal Panel Panel8;
        internal RadioButton radCoverdPctg;
        internal RadioButton radCoverdPctl;
        internal TextBox txtCoveredloss;
        internal Label Label10;
        internal TextBox txtUncoveredLoss;
        internal Label Label8;
        internal ContextMenuStrip mnuPopup;
        internal ToolStripMenuItem ApproveToolStripMenuItem;
        internal ToolStripMenuItem RejectToolStripMenuItem;
        internal ToolStripMenuItem mnuExportExcel;
        internal ToolStripSeparator ToolStripSeparator1;
        private TabPage tpgattatchmail;
        private TabPage tpgcreditrequest;
        private Panel panel2;
        internal C1FlexGridClassic cgdCreditRequest;
        private TabControl tabcreditrequest;
        private C1FlexGridClassic cgdmail;
        private Button bt_attatch;
        private Button bt_refreshmail;
        private TextBox txt_attatchdetails;
        /// <summary>
        /// Comma-separated numeric status codes, rebuilt by UpdateRowFilter on every refresh and
        /// sent as p_ReqStatus. Because it is a field and not a return value, UpdateRowFilter must
        /// run before cmdRefresh_Click builds its report string.
        /// </summary>
        string StatusFilter = "";
        /// <summary>
        /// Summary line of the mail chosen in bt_attatch_Click. An empty string means no mail is
        /// attached, and that blocks approvals for role ID 31 users. It is cleared after a
        /// single-mode approval, after a bulk update and on a mail refresh.
        /// </summary>
        public string attatchmailmsg = "";
        public string mailsender = "";
        public string mailsubject = "";
        /// <summary>
        /// HTML body of the attached mail, or its plain body when the html cell is null.
        /// sendcreditreqaprvl overwrites this field with the stripped and escaped text it logs, so
        /// a second approval with the same mail strips already-stripped text.
        /// </summary>
        public string mailbody = "";
        /// <summary>
        /// Sent date of the attached mail, parsed from the mail grid. Until a mail is attached it
        /// holds the time the form was created. It is concatenated into P_MAILDATE with default
        /// DateTime formatting.
        /// </summary>
        DateTime date = DateTime.Now;

        /// <summary>
        /// The approval status referenced with ID
        /// </summary>
        enum ApprovalStatus
        {
            /// <summary>
            /// The numeric values are sent to the service as strings via ToString("d"), for example
            /// Waiting_For_Surv gives "8". getapprovalstatus maps the same codes back to these
            /// names for the grid's Status column.
            /// </summary>
            Pending = 0,
            Waiting_For_OMS= 1,
            Rejected = 2,
            OMS_Approved = 3,
            OMS_Rejected = 4,
            Venuewise_Rejected = 5,
            EOD_Cancelled = 6,
            Rejected_By_Approver = 7,
            Waiting_For_Surv = 8,
            Waiting_For_Approver = 9,
            Forcefully_Accepted_By_Surv = 10,

        }

        /// <summary>
        /// Used by SetCreditReq to re-invoke itself on the UI thread with the same hashtable.
        /// </summary>
        private delegate void SetCreditReqdelegate(System.Collections.Hashtable CrTable);

        private MdiTrading frmMdi;
        /// <summary>Message Factory</summary>
        public OMSMessagingAPI.Messages.OMSDTOFactory lobjDTOFactory;

        private Thread threadsetcreditreq;
        /// <summary>
        /// Transport used by rvmessagesending. It must be assigned by the caller before that method
        /// runs, because nothing in this form creates it.
        /// </summary>
        public TIBCO.Rendezvous.Transport RVsend;

        /// <summary>
        /// Designer constructor. It leaves frmMdi null; the MDI parent uses the other overload to
        /// pass itself in.
        /// </summary>
        public frmCreditRqstaprvl()
        {
            InitializeComponent();
        }

        public frmCreditRqstaprvl(MdiTrading m_frmMdi)
        {
            InitializeComponent();
            frmMdi = m_frmMdi;
        }

        /// <summary>
        /// For Getting Status
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string getapprovalstatus(string id)
        {
            // Maps a status code string to its name by exact string comparison, for example "9"
            // gives "Waiting_For_Approver". Codes outside 0–10, or padded text such as " 9",
            // return the empty string; a null id throws on Equals.
            string getapprovalstatus = "";

            if (id.Equals("0"))
            {
                getapprovalstatus = "Pending";
            }
            else if (id.Equals("1"))
            {
                getapprovalstatus = "Waiting_For_OMS";
            }
            else if (id.Equals("2"))
            {
                getapprovalstatus = "Rejected";
            }
            else if (id.Equals("3"))
            {
                getapprovalstatus = "OMS_Approved";
            }
            else if (id.Equals("4"))
            {
                getapprovalstatus = "OMS_Rejected";
            }
            else if (id.Equals("5"))
            {
                getapprovalstatus = "Venuewise_Rejected";
            }
            else if (id.Equals("6"))
            {
                getapprovalstatus = "EOD_Cancelled";
            }
            else if (id.Equals("7"))
            {
                getapprovalstatus = "Rejected_By_Approver";
            }
            else if (id.Equals("8"))
            {
                getapprovalstatus = "Waiting_For_Surv";
            }
            else if (id.Equals("9"))
            {
                getapprovalstatus = "Waiting_For_Approver";
            }
            else if (id.Equals("10"))
            {
                getapprovalstatus = "Forcefully_Accepted_By_Surv";
            }
            return getapprovalstatus;
        }///fn ends

        public void rvmessagesending(string abcd, string abcde)
        {
            // Builds a Rendezvous message of type CREDITRQSTAPRV whose REMARKS field is the first
            // argument, and publishes it on the RMS.UPD.REQ subject through RVsend.
            TIBCO.Rendezvous.Message threadmessage = new TIBCO.Rendezvous.Message();
            threadmessage.AddField("MessageType", "CREDITRQSTAPRV");
            threadmessage.AddField("REMARKS", abcd);
            threadmessage.SendSubject = "RMS.UPD.REQ";
            this.RVsend.Send(threadmessage);
        }

        private void cmdClose_Click(object sender, EventArgs e)
        {
            Close();
        }///fn ends

        public void SetCreditReq(System.Collections.Hashtable CrTable)
        {
            // Updates can arrive from a non-UI thread. In that case the call is queued on the
            // form's thread with BeginInvoke and returns at once, so the row appears later.
            if (this.InvokeRequired)
            {
                frmCreditRqstaprvl.SetCreditReqdelegate methodInvoker3 = new frmCreditRqstaprvl.SetCreditReqdelegate(this.SetCreditReq);
                frmCreditRqstaprvl.SetCreditReqdelegate methodInvoker1 = methodInvoker3;
                object[] objArray = new object[1] { (object)CrTable };
                this.BeginInvoke((Delegate)methodInvoker1, objArray);
            }
            else
            {
                int num = 0;
                // Each value is trimmed, NUL characters are turned into spaces, and the result is
                // trimmed again, so trailing NUL padding disappears completely. A missing key
                // makes the indexer return null, and ToString then throws.
                string Reqid = CrTable["ReqId"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string ReqTime = CrTable["ReqTime"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string OrderingUserCode = CrTable["OrderingUserCode"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string EnteringUserCode = CrTable["EnteringUserCode"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string ReqAmount = CrTable["ReqAmount"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string Status = CrTable["Status"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                // The status text cell is always set to Waiting_For_Approver, while the Statusid
                // cell receives the incoming Status code.
                string Status0 = "Waiting_For_Approver";
                string ReqRemarks = CrTable["ReqRemarks"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string Product = CrTable["Producttype"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string Region = CrTable["Region"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string CR = CrTable["CRRequest"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                string Location = CrTable["Location"].ToString().Trim().Replace(char.MinValue, ' ').Trim();
                // Rows is read before AddItem, so num is the index of the row being appended. For
                // example, a header plus 3 rows gives Rows 4, and the new row and its SlNo are
                // both 4.
                num = this.cgdCreditRequest.Rows;
                this.cgdCreditRequest.AddItem((object)"");
                // Region is a pipe-separated value, and the Region column shows the second segment
                // ("x|y" gives "y"). A value without a '|' makes role[1] throw
                // IndexOutOfRangeException.
                string[] role = Region.Split('|');
                this.cgdCreditRequest.SetData(num, "Statusid", (object)Status);
                this.cgdCreditRequest.SetData(num, "status", (object)Status0);
                this.cgdCreditRequest.SetData(num, "SlNo", (object)num);
                this.cgdCreditRequest.SetData(num, "OrderingUserCode", (object)OrderingUserCode);
                this.cgdCreditRequest.SetData(num, "EnteringUserCode", (object)EnteringUserCode);
                this.cgdCreditRequest.SetData(num, "ReqAmount", (object)ReqAmount);
                // ActReqAmount keeps the original amount. ReqAmount may later be edited in the
                // grid, and the approve paths refuse any amount above this copy.
                this.cgdCreditRequest.SetData(num, "ActReqAmount", (object)ReqAmount);
                this.cgdCreditRequest.SetData(num, "ReqTime", (object)ReqTime);
                this.cgdCreditRequest.SetData(num, "ReqRemarks", (object)ReqRemarks);
                this.cgdCreditRequest.SetData(num, "AppRemarks", (object)"");
                this.cgdCreditRequest.SetData(num, "ReqId", (object)Reqid);
                this.cgdCreditRequest.SetData(num, "RoleRegion", (object)Region);
                this.cgdCreditRequest.SetData(num, "Region", (object)role[1]);
                this.cgdCreditRequest.SetData(num, "CRRequest", (object)CR);
                this.cgdCreditRequest.SetData(num, "Location", (object)Location);
                this.cgdCreditRequest.SetData(num, "Producttype", (object)Product);
            }
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            // The grid is emptied before the request. If the call returns a non-zero error code,
            // the grid stays empty and no message is shown.
            cgdCreditRequest.Rows = 1;
            DataTable dt = new DataTable();

            // Must run before reportStr is built, because it also rewrites StatusFilter, which is
            // embedded as p_ReqStatus below.
            string filterstring = UpdateRowFilter();
            OMSGeneralReportRequestDTO requestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
            requestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            // Method 53 and message type 83 are the fixed pair this form uses for every general
            // report call, including the mail log in sendcreditreqaprvl.
            requestDTO.setMethodName(53);
            requestDTO.getDTOHeader().setMessageType(83);

            requestDTO.setInitRequest(true);
            requestDTO.setRptResponseMsgType(1);// to get Json in response message

            string Enteringusercode;
            // A blank user code box sends "A", the same literal the string uses for p_Status,
            // p_RegionID and p_locId.
            if (txtEnteringUserCode.Text.Equals(""))
            {
                Enteringusercode = "A";
            }
            else
            {
                Enteringusercode = txtEnteringUserCode.Text.Trim();
            }

            string Ouser;
            if (txtOrderingUserCode.Text.Equals(""))
            {
                Ouser = "A";
            }
            else
            {
                Ouser = txtOrderingUserCode.Text.Trim();
            }

            // In a custom date format, "/" is the culture's date separator. Cultures that use "."
            // would produce "03.15.2024", so the Replace forces slashes.
            string p_FromDate = dtpFromDate.Value.ToString("MM/dd/yyyy").Replace(".", "/");
            string p_ToDate = dtpToDate.Value.ToString("MM/dd/yyyy").Replace(".", "/");
            string _Login = MdiTrading.loginID;
            // The layout is "defaultDB", char 30, the procedure name, char 29, then each parameter
            // as name, char 31, value, char 30, including a separator after the last one. Values
            // are inserted raw, so they must not contain these control characters.
            String reportStr = @"defaultDB" + (char)30 + "SPGETCREDITREQDETAILSFORFE" + (char)29
                                        + "p_EnteringUsercode" + (char)31 + Enteringusercode + (char)30
                                        + "p_OrderingUsercode" + (char)31 + Ouser + (char)30
                                        + "p_VenueID" + (char)31 + "0" + (char)30
                                          + "p_Status" + (char)31 + "A" + (char)30
                                            + "p_RegionID" + (char)31 + "A" + (char)30
                                            + "p_locId" + (char)31 + "A" + (char)30
                                            + "p_LangID" + (char)31 + "0" + (char)30
                                            + "p_FromDate" + (char)31 + p_FromDate + (char)30
                                            + "p_ToDate" + (char)31 + p_ToDate + (char)30
                                            + "p_ReqStatus" + (char)31 + StatusFilter + (char)30
                                        + "p_QueryData" + (char)31 + filterstring + (char)30
                                        + "p_loginusercode" + (char)31 + _Login + (char)30;

            requestDTO.setGeneralReportStr(reportStr);
            ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDTO);
            // Only error code 0 fills the grid, and the data is read from the table named
            // Resultset1.
            if (response.getErrorCode() == 0)
            {
                dt = response.getDataset().Tables["Resultset1"];
                fillgrid(dt);
            }
        }

        private void fillgrid(DataTable dt)
        {
            // Setting Rows to 1 keeps only the header row. Data rows therefore start at index 1,
            // which is why num starts at 1 and also serves as the serial number.
            this.cgdCreditRequest.Rows = 1;
            int num = 1;
            foreach (DataRow dataRow in (InternalDataCollectionBase)dt.Rows)
            {
                this.cgdCreditRequest.AddItem((object)"");
                // The numeric status goes into Statusid unchanged, and its name, from
                // getapprovalstatus, goes into Status.
                string status = dataRow["status"].ToString();
                string Status0 = this.getapprovalstatus(status);
                string role = dataRow["region"].ToString();
                char[] separator = new char[1] { '|' };
                // As in SetCreditReq, the region value must contain a '|'. Only the second segment
                // is shown, while RoleRegion keeps the full text, which is later sent back as the
                // request's region.
                string[] strArray = role.Split(separator);
                this.cgdCreditRequest.SetData(num, "Status", (object)Status0);
                this.cgdCreditRequest.SetData(num, "Statusid", dataRow["status"]);
                this.cgdCreditRequest.SetData(num, "SlNo", (object)num);
                this.cgdCreditRequest.SetData(num, "OrderingUserCode", dataRow["orderingusercode"]);
                this.cgdCreditRequest.SetData(num, "RoleRegion", dataRow["region"]);
                this.cgdCreditRequest.SetData(num, "Region", (object)strArray[1]);
                this.cgdCreditRequest.SetData(num, "enteringusercode", dataRow["enteringusercode"]);
                this.cgdCreditRequest.SetData(num, "ReqAmount", dataRow["reqamount"]);
                this.cgdCreditRequest.SetData(num, "ActReqAmount", dataRow["reqamount"]);
                this.cgdCreditRequest.SetData(num, "ReqTime", dataRow["REQTIME"]);
                this.cgdCreditRequest.SetData(num, "ReqRemarks", dataRow["requesterremarks"]);
                this.cgdCreditRequest.SetData(num, "AppUserCode", dataRow["approvedusercode"]);
                this.cgdCreditRequest.SetData(num, "ApprovedTime", dataRow["INTERMIDIATEPPPROVALTIME"]);
                this.cgdCreditRequest.SetData(num, "AppRemarks", dataRow["intermediateapproverremarks"]);
                this.cgdCreditRequest.SetData(num, "ApprovelAuthority", dataRow["approvalauthority"]);
                this.cgdCreditRequest.SetData(num, "Approver", dataRow["approver"]);
                this.cgdCreditRequest.SetData(num, "productname", dataRow["productname"]);
                this.cgdCreditRequest.SetData(num, "ClientType", dataRow["clienttype"]);
                this.cgdCreditRequest.SetData(num, "UncoveredLoss", dataRow["uncoveredloss"]);
                this.cgdCreditRequest.SetData(num, "CoveredLoss", dataRow["coveredloss"]);
                this.cgdCreditRequest.SetData(num, "AppAmount", dataRow["approvedamount"]);
                this.cgdCreditRequest.SetData(num, "RequestSerialNo", dataRow["requestserialno"]);
                this.cgdCreditRequest.SetData(num, "ReqId", dataRow["ReqId"]);
                this.cgdCreditRequest.SetData(num, "Ledger", dataRow["ledger"]);
                this.cgdCreditRequest.SetData(num, "MargPerc", dataRow["marginviolationpct"]);
                this.cgdCreditRequest.SetData(num, "PendingCheque", dataRow["pendingcheque"]);
                this.cgdCreditRequest.SetData(num, "chequebounce", dataRow["checkbounce"]);
                this.cgdCreditRequest.SetData(num, "holdingvalue", dataRow["holdingvalue"]);
                this.cgdCreditRequest.SetData(num, "Location", dataRow["locationid"]);
                this.cgdCreditRequest.SetData(num, "Producttype", dataRow["productwiseflag"]);
                ++num;
            }
        }////fn ends

        private void ApproveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Role ID 31 cannot approve without an attached mail. The handler switches to tab
            // index 1, the mail tab, which frmCreditRqstaprvl_Load keeps only for that role.
            if (MdiTrading.UserDetails.GetRoleID() == 31 && attatchmailmsg.Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("Please Attatch a Mail", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                tabcreditrequest.SelectedIndex = 1;
            }
            else
            {
                // Nothing happens when there are no data rows, when no data row is selected, or
                // when the row's status is not 9 (Waiting_For_Approver).
                if (this.cgdCreditRequest.Rows <= 1)
                    return;
                int rowid = this.cgdCreditRequest.RowSel;
                if (rowid < 1)
                    return;
                string Statusid = this.cgdCreditRequest.GetData(rowid, "Statusid").ToString();
                if (!Statusid.Equals("9"))
                    return;
                // long.Parse throws if the ReqId cell is empty or not numeric.
                long ReqId = long.Parse(this.cgdCreditRequest.GetData(rowid, "ReqId").ToString());
                string ReqRemarks = this.cgdCreditRequest.GetData(rowid, "ReqRemarks").ToString();
                string ReqAmount = this.cgdCreditRequest.GetData(rowid, "ReqAmount").ToString();
                int result1;
                // A failed int.TryParse leaves 0. A decimal text such as "8000.50" therefore
                // counts as 0 on either side of the comparison below.
                int.TryParse(this.cgdCreditRequest.GetData(rowid, "ActReqAmount").ToString(), out result1);
                int result2;
                int.TryParse(this.cgdCreditRequest.GetData(rowid, "ReqAmount").ToString(), out result2);
                string EnteringUserCode = this.cgdCreditRequest.GetData(rowid, "EnteringUserCode").ToString();
                string OrderingUserCode = this.cgdCreditRequest.GetData(rowid, "OrderingUserCode").ToString();
                string strRegion = this.cgdCreditRequest.GetData(rowid, "RoleRegion").ToString();
                string Location = this.cgdCreditRequest.GetData(rowid, "Location").ToString();
                string producttype = this.cgdCreditRequest.GetData(rowid, "Producttype").ToString();
                // Request payload is the product type, a comma, the possibly edited amount and a
                // trailing pipe, for example "P,8000|" for product P and amount 8000.
                string CRRequest = producttype + "," + ReqAmount + "|";
                // Approving more than was requested is refused. For example, a request of 10000
                // edited to 12000 shows the message and sends nothing, while 8000 goes through as
                // a partial approval.
                if (result2 > result1)
                {
                    System.Windows.Forms.MessageBox.Show("Approved amount should be less than or equal to the requested amount", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                }
                else
                {
                    this.sendcreditreqaprvl(ReqId, ReqRemarks, ReqAmount, EnteringUserCode, OrderingUserCode, rowid, 1, strRegion, Location, CRRequest);
                }
            }
        }////fn ends

        /// <summary>
        /// 
        /// </summary>
        /// <param name="ReqId"></param>
        /// <param name="ReqRemarks"></param>
        /// <param name="ReqAmount"></param>
        /// <param name="EnteringUserCode"></param>
        /// <param name="OrderingUserCode"></param>
        /// <param name="rowid"></param>
        /// <param name="approve"></param>
        private void sendcreditreqaprvl(long ReqId, string ReqRemarks, string ReqAmount, string EnteringUserCode, string OrderingUserCode, int rowid, int approve, string strRegion, string Location, string CRRequest)
        {
            string approveStatus = "";
            // The factory instance is stored in the public lobjDTOFactory field on every call, and
            // the CR request DTO is built from it.
            this.lobjDTOFactory = OMSDTOFactory.getInstance();
            CRRequestDTO requestDTO1 = this.lobjDTOFactory.getCRRequstDTO();
            requestDTO1.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
            requestDTO1.setEnteringUserCode(EnteringUserCode);
            requestDTO1.setOrderingUserCode(OrderingUserCode);
            requestDTO1.setCRRequest(CRRequest);
            requestDTO1.setRemarks(ReqRemarks);
            requestDTO1.setRegion(strRegion);
            requestDTO1.setLocation(Location);
            requestDTO1.setRequestID(ReqId);
            // approve is a flag: 1 sends status 8 (Waiting_For_Surv), and any other value sends 7
            // (Rejected_By_Approver). ToString("d") yields the numeric text.
            if (approve == 1)
            {
                requestDTO1.setCRStatus(ApprovalStatus.Waiting_For_Surv.ToString("d"));
            }
            else
            {
                requestDTO1.setCRStatus(ApprovalStatus.Rejected_By_Approver.ToString("d"));
            }
            CRResponseDTO requestDTO2 = (CRResponseDTO)MdiTrading.ltOMSService.CreditRequest(requestDTO1);
            // On error the row is marked Failed in the hidden BulkUpdate column, and the method
            // returns early. Mail logging and the clearing of the attachment are both skipped.
            if (requestDTO2.getDTOHeader().getErrorCode() > 0)
            {
                this.cgdCreditRequest.SetData(rowid, "BulkUpdate", (object)"Failed");
                // Known codes show their text from MdiTrading.ErrCodes; unknown codes show a
                // generic failure message.
                if (MdiTrading.ErrCodes.m_Errorcode.ContainsKey(requestDTO2.getDTOHeader().getErrorCode()))
                {
                    System.Windows.Forms.MessageBox.Show(MdiTrading.ErrCodes.m_Errorcode[requestDTO2.getDTOHeader().getErrorCode()], MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Credit Request Approval failed", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                    return;
                }
            }
            else
            {
                // On success the row's Statusid leaves 9. Approve, Reject and bulk Update will
                // then skip the row, and single mode disables its menu items.
                if (approve == 1)
                {
                    this.cgdCreditRequest.SetData(rowid, "Statusid", (object)ApprovalStatus.Waiting_For_Surv.ToString("d"));
                    this.cgdCreditRequest.SetData(rowid, "status", (object)ApprovalStatus.Waiting_For_Surv.ToString());
                    approveStatus = "Approved";
                }
                else
                {
                    this.cgdCreditRequest.SetData(rowid, "Statusid", (object)ApprovalStatus.Rejected_By_Approver.ToString("d"));
                    this.cgdCreditRequest.SetData(rowid, "status", (object)"REJECTED_BY_APPROVER");
                    approveStatus = "Rejected";
                }
                this.cgdCreditRequest.SetData(rowid, "BulkUpdate", (object)"Success");
            }
            // Mail logging only follows approvals made by role ID 31 users; rejections are never
            // logged.
            if (MdiTrading.UserDetails.GetRoleID() == 31 && approveStatus == "Approved")
            {
                try
                {
                    // Strips the HTML, then turns the remaining \n, \r and \t characters into |, {
                    // and }. The stripped text replaces mailbody itself.
                    mailbody = StripHTML(mailbody);
                    mailbody = mailbody.Replace("\n", "|").Trim();
                    mailbody = mailbody.Replace("\r", "{").Trim();
                    mailbody = mailbody.Replace("\t", "}").Trim();
                    int i = 0; int j = 0;
                    // The body is sent in chunks of at most 700 characters, one report call per
                    // chunk. For example, 1500 characters give chunks starting at 0, 700 and 1400,
                    // of 700, 700 and 100 characters. An empty body sends nothing.
                    while (i < mailbody.Length)
                    {
                        OMSGeneralReportRequestDTO requestDTO = OMSDTOFactory.getInstance().oMSGeneralReportRequestDTO();
                        requestDTO.getDTOHeader().setSessionKey(MdiTrading.OmsSesssionKey);
                        requestDTO.setMethodName(53);
                        requestDTO.getDTOHeader().setMessageType(83);
                        requestDTO.setInitRequest(true);
                        string bodystring = "";
                        bodystring = mailbody.Substring(i, Math.Min(700, mailbody.Length - i));
                        // Every chunk repeats the request ID, login, mail date, sender and
                        // subject. P_APPROVEAMOUNT carries the CR payload followed by the outcome
                        // word, for example "P,8000|Approved".
                        string reportStr = @"defaultDB" + (char)30 + "FLIP_FE_ICREDITREQUESTMAILLOG" + (char)29
                            + "P_CREDITREQUESTID" + (char)31 + ReqId.ToString() + (char)30
                            + "P_EUSER" + (char)31 + MdiTrading.loginID + (char)30
                            + "P_MAILDATE" + (char)31 + date + (char)30
                            + "P_MAILSENDER" + (char)31 + mailsender + (char)30
                            + "P_MAILSUBJECT" + (char)31 + mailsubject + (char)30
                            + "P_APPROVEAMOUNT" + (char)31 + CRRequest + approveStatus + (char)30
                            + "P_MAILBODY" + (char)31 + bodystring + (char)30;
                        requestDTO.setGeneralReportStr(reportStr);
                        ReportResponse response = (ReportResponse)MdiTrading.ltOMSService.oMSGeneralReportRequestDTO(requestDTO);
                        response.getDTOHeader().getErrorCode();
                        i = i + 700;
                        j++;
                    }
                }
                catch (System.Exception ef)
                {
                    MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Exception in storing the Mail : " + ef.Message + " Stacktrace : " + ef.StackTrace);
                }

                // In single mode the attachment is cleared, so the next approval needs a fresh
                // mail. In bulk mode cmdUpdate_Click clears it after its loop, so every row of one
                // bulk update logs the same mail.
                if (radSingle.Checked)
                {
                    cgdmail.Rows = 1;
                    txt_attatchdetails.Text = "";
                    attatchmailmsg = "";
                }
            }
        }
        private string StripHTML(string source)
        {
            // Any exception shows a generic box and returns the input unchanged, so the caller
            // then logs the original text.
            try
            {
                string result;
                // Remove HTML Development formatting
                // Replace line breaks with space
                // because browsers inserts space
                result = source.Replace("\r", " ");
                // Replace line breaks with space
                // because browsers inserts space
                result = result.Replace("\n", " ");
                // Remove step-formatting
                result = result.Replace("\t", string.Empty);
                // Remove repeating speces becuase browsers ignore them
                result = System.Text.RegularExpressions.Regex.Replace(result, @"( )+", " ");

                // Remove the header (prepare first by clearing attributes)
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*head([^>])*>", "<head>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Once opening and closing tags are normalized to bare <head> and </head>, the
                // removal below can match them whatever their attributes or spacing.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<( )*(/)( )*head( )*>)", "</head>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Newlines became spaces above, so the text is a single line. The greedy .* here
                // therefore spans from the first <head> to the last </head>, and the same holds
                // for the script and style passes.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<head>).*(</head>)", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // remove all scripts (prepare first by clearing attributes)
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*script([^>])*>", "<script>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<( )*(/)( )*script( )*>)", "</script>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<script>).*(</script>)", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // remove all styles (prepare first by clearing attributes)
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*style([^>])*>", "<style>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<( )*(/)( )*style( )*>)", "</style>",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(<style>).*(</style>)", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // insert tabs in spaces of <td> tags
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*td([^>])*>", "\t",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // insert line breaks in places of <BR> and <LI> tags
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*br( )*>", "\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*li( )*>", "\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // insert line paragraphs (double line breaks) in place
                // if <P>, <DIV> and <TR> tags
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*div([^>])*>", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*tr([^>])*>", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<( )*p([^>])*>", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Remove remaining tags like <a>, links, images,
                // comments etc - anything that's enclosed inside < >
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"<[^>]*>", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // replace special characters:
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @" ", " ",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&bull;", " * ",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&lsaquo;", "<",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&rsaquo;", ">",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&trade;", "(tm)",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&frasl;", "/",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&lt;", "<",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&gt;", ">",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&copy;", "(c)",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&reg;", "(r)",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                // Remove all others.
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"&(.{2,6});", string.Empty,
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // make line breaking consistent
                result = result.Replace("\n", "\r");

                // Remove extra line breaks and tabs:
                // replace over 2 breaks with 2 and over 4 tabs with 4.
                // Prepare first to remove any whitespaces inbetween
                // the escaped characters and remove redundant tabs inbetween linebreaks
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\r)( )+(\r)", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\t)( )+(\t)", "\t\t",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\t)( )+(\r)", "\t\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\r)( )+(\t)", "\r\t",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\r)(\t)+(\r)", "\r\r",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                result = System.Text.RegularExpressions.Regex.Replace(result,
                         @"(\r)(\t)+", "\r\t",
                         System.Text.RegularExpressions.RegexOptions.IgnoreCase);

                // Remove multiple tabs following a linebreak with just one tab
                // Initial replacement target string for linebreaks
                String breaks = "\r\r\r";
                // Initial replacement target string for tabs
                String tabs = "\t\t\t\t\t";
                // Each pass turns the current target run into two breaks or four tabs, then
                // lengthens the target by one character. For example, five \r become four on the
                // first pass and two on the second. The bound re-reads the shrinking
                // result.Length.
                for (int index = 0; index < result.Length; index++)
                {
                    result = result.Replace(breaks, "\r\r");
                    result = result.Replace(tabs, "\t\t\t\t");
                    breaks = breaks + "\r";
                    tabs = tabs + "\t";
                }
                return result;
            }
            catch
            {
                MessageBox.Show("Error");
                return source;
            }
        }

        void FillProduct()
        {
            try
            {
                // Replaces the designer's items with the product list and selects index 0, "ALL".
                // A failure is logged and leaves the combo as it stood.
                cmbProducts.Items.Clear();
                cmbProducts.Items.Add("ALL");
                cmbProducts.Items.Add("CASH");
                cmbProducts.Items.Add("INTRADAY");
                cmbProducts.Items.Add("FAOINTRADAY");
                cmbProducts.Items.Add("FOOptions");
                cmbProducts.Items.Add("CDFutres");
                cmbProducts.Items.Add("CDOption");
                cmbProducts.Items.Add("Strategy");
                cmbProducts.SelectedIndex = 0;

            }
            catch (System.Exception ex)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in FillProduct() in Margin calculator Exception : " + ex.Message + " Stacktrace : " + ex.StackTrace);
            }
        }

        private string UpdateRowFilter()
        {
            string filtertext = "";
            // StatusFilter is reset on every call, so codes are never carried over from a previous
            // refresh.
            StatusFilter = "";
            if (chkApproved.Checked)
            {
                StatusFilter = StatusFilter + (ApprovalStatus.OMS_Approved).ToString("d") + ",";
            }
            if (chkPending.Checked)
            {
                // "Pending" covers codes 0, 8 and 9. "Approved" covers only 3. "Rejected" covers
                // 2, 4, 1, 5, 6 and 7.
                StatusFilter = StatusFilter + (ApprovalStatus.Pending).ToString("d") + "," + (ApprovalStatus.Waiting_For_Surv).ToString("d") + "," + (ApprovalStatus.Waiting_For_Approver).ToString("d") + ",";
            }
            if (chkRejected.Checked)
            {
                StatusFilter = StatusFilter + (ApprovalStatus.Rejected).ToString("d") + "," + (ApprovalStatus.OMS_Rejected).ToString("d") + "," + (ApprovalStatus.Waiting_For_OMS).ToString("d") + "," + (ApprovalStatus.Venuewise_Rejected).ToString("d") + "," + (ApprovalStatus.EOD_Cancelled).ToString("d") + "," + (ApprovalStatus.Rejected_By_Approver).ToString("d") + ",";
            }

            // Each added code ends with a comma, so any non-empty list is longer than one
            // character and the trailing comma is dropped. For example, only Pending gives
            // "0,8,9".
            if (StatusFilter.Length > 1)
            {
                StatusFilter = StatusFilter.Substring(0, StatusFilter.Length - 1);
            }
            else
            {
                // With no box ticked, the list is "6" (EOD_Cancelled) alone, not an empty list.
                StatusFilter = "6";
            }
            //Display filter#################
            filtertext = filtertext + "1=1";
            if (!String.IsNullOrEmpty(txtUncoveredLoss.Text.Trim()))
            {
                decimal Uncoveredloss = 0;
                // A value that does not parse still adds a clause, compared against 0. The ">" and
                // "<" buttons produce inclusive >= and <= clauses; for example, amount 5000 with
                // "<" adds " AND REQAMOUNT <= 5000".
                decimal.TryParse(txtUncoveredLoss.Text, out Uncoveredloss);
                if (radUncoverdPctg.Checked)
                {
                    filtertext = filtertext + " AND UnCoveredLoss >= " + Uncoveredloss + "";
                }
                if (radUncoverdPctl.Checked)
                {
                    filtertext = filtertext + " AND UnCoveredLoss <= " + Uncoveredloss + "";
                }
            }
            if (!String.IsNullOrEmpty(txtAmount.Text.Trim()))
            {
                decimal Amount = 0;
                decimal.TryParse(txtAmount.Text, out Amount);
                if (radamountg.Checked)
                {
                    filtertext = filtertext + " AND REQAMOUNT >= " + Amount + "";
                }
                if (radamountl.Checked)
                {
                    filtertext = filtertext + " AND REQAMOUNT <= " + Amount + "";
                }
            }

            if (!String.IsNullOrEmpty(txtMarginPct.Text.Trim()))
            {
                decimal Marginpct = 0;
                decimal.TryParse(txtMarginPct.Text, out Marginpct);
                if (radMarginPctg.Checked)
                {
                    filtertext = filtertext + " AND MarginViolationPct >= " + Marginpct + "";
                }
                if (radMarginPctl.Checked)
                {
                    filtertext = filtertext + " AND MarginViolationPct <= " + Marginpct + "";
                }
            }
            if (!String.IsNullOrEmpty(txtCoveredloss.Text.Trim()))
            {
                decimal Coveredloss = 0;
                decimal.TryParse(txtCoveredloss.Text, out Coveredloss);
                if (radCoverdPctg.Checked)
                {
                    filtertext = filtertext + " AND CoveredLoss >= " + Coveredloss + "";
                }
                if (radCoverdPctl.Checked)
                {
                    filtertext = filtertext + " AND CoveredLoss <= " + Coveredloss + "";
                }
            }
            return filtertext;
        }
        private void frmCreditRqstaprvl_Load(object sender, EventArgs e)
        {
            // The Update button and the BulkUpdate column start hidden because only bulk mode uses
            // them, and the html column stays hidden because it only stores mail HTML.
            FillProduct();
            cmdUpdate.Enabled = false;
            cgdCreditRequest.ColumnCollection["BulkUpdate"].Visible = false;
            cgdmail.ColumnCollection["html"].Visible = false;

            // Removing the mail tab for other roles matches the attachment check, which only
            // applies to role ID 31.
            if (MdiTrading.UserDetails.GetRoleID() != 31)
            {
                tabcreditrequest.TabPages.Remove(tpgattatchmail);
            }
        }//fn ends

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Clears the data rows only; the filters and any attached mail are left as they are.
            cgdCreditRequest.Rows = 1;
        }///fn ends

        private void cmdUpdate_Click(object sender, EventArgs e)
        {
            // Same role ID 31 attachment gate as the single Approve menu item.
            if (MdiTrading.UserDetails.GetRoleID() == 31 && attatchmailmsg.Equals(""))
            {
                System.Windows.Forms.MessageBox.Show("Please Attatch a Mail", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                tabcreditrequest.SelectedIndex = 1;
            }
            else
            {
                if (cgdCreditRequest.Rows > 1)
                {
                    // Walks every data row from 1 to Rows - 1, and each row is sent on its own. A
                    // failure on one row marks that row and the loop continues.
                    for (int row = 1; row <= cgdCreditRequest.Rows - 1; row++)
                    {
                        string Statusid = cgdCreditRequest.GetData(row, "Statusid").ToString();
                        // Only status 9 rows are approved. Rows with any other code, including
                        // pending or rejected ones, get the literal "AlReady Approved" text and
                        // are skipped.
                        if (Statusid.Equals("9"))
                        {
                            long ReqId = long.Parse(cgdCreditRequest.GetData(row, "ReqId").ToString());
                            string ReqRemarks = cgdCreditRequest.GetData(row, "ReqRemarks").ToString();
                            string ReqAmount = cgdCreditRequest.GetData(row, "ReqAmount").ToString();
                            string EnteringUserCode = cgdCreditRequest.GetData(row, "EnteringUserCode").ToString();
                            string OrderingUserCode = cgdCreditRequest.GetData(row, "OrderingUserCode").ToString();
                            int ActReqAmount;
                            int.TryParse(cgdCreditRequest.GetData(row, "ActReqAmount").ToString(), out ActReqAmount);
                            int ReqAmount2;
                            int.TryParse(cgdCreditRequest.GetData(row, "ReqAmount").ToString(), out ReqAmount2);
                            string strRegion = cgdCreditRequest.GetData(row, "RoleRegion").ToString();
                            string Location = cgdCreditRequest.GetData(row, "Location").ToString();
                            string producttype = cgdCreditRequest.GetData(row, "Producttype").ToString();
                            string CRRequest = producttype + "," + ReqAmount + "|";
                            // Same amount check as the single approval. The message box appears
                            // once for every row that fails it.
                            if (ReqAmount2 > ActReqAmount)
                            {
                                System.Windows.Forms.MessageBox.Show("Approved amount should be less than or equal to the requested amount", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                                cgdCreditRequest.SetData(row, "BulkUpdate", "Failed");
                            }
                            else
                            {
                                // sendcreditreqaprvl writes Success or Failed into the row's
                                // BulkUpdate cell.
                                this.sendcreditreqaprvl(ReqId, ReqRemarks, ReqAmount, EnteringUserCode, OrderingUserCode, row, 1, strRegion, Location, CRRequest);
                            }
                        }
                        else
                        {
                            cgdCreditRequest.SetData(row, "BulkUpdate", "AlReady Approved");
                        }
                    }
                    // The attachment is cleared after the loop whatever the row outcomes were, so
                    // another bulk update needs the mail to be attached again.
                    cgdmail.Rows = 1;
                    txt_attatchdetails.Text = "";
                    attatchmailmsg = "";
                }
            }
        }///fn ends

        private void cmdClose_Click_1(object sender, EventArgs e)
        {
            Close();
        }///fn ends

        private void radBulk_CheckedChanged(object sender, EventArgs e)
        {
            // The Update button and the BulkUpdate result column appear only while bulk mode is
            // selected.
            if (radBulk.Checked == true)
            {
                cmdUpdate.Enabled = true;
                cgdCreditRequest.ColumnCollection["BulkUpdate"].Visible = true;
            }
            else
            {
                cmdUpdate.Enabled = false;
                cgdCreditRequest.ColumnCollection["BulkUpdate"].Visible = false;
            }
        }///fn ends

        private void RejectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cgdCreditRequest.Rows > 1)
            {
                int rowid = cgdCreditRequest.RowSel;
                if (rowid < 1)
                {
                    return;
                }
                string Statusid = cgdCreditRequest.GetData(rowid, "Statusid").ToString();
                if (Statusid.Equals("9"))
                {
                    // Rejection requires approver remarks. An empty cell moves the selection to
                    // the AppRemarks cell and sends nothing. There is no mail check and no amount
                    // check on this path.
                    if (cgdCreditRequest.GetData(rowid, "AppRemarks").ToString() == "")
                    {
                        System.Windows.Forms.MessageBox.Show("Please Enter Approver Remarks", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
                        cgdCreditRequest.Select(rowid, cgdCreditRequest.ColumnCollection.IndexOf("AppRemarks"), true);
                        return;
                    }
                    long ReqId = long.Parse(cgdCreditRequest.GetData(rowid, "ReqId").ToString());
                    string ReqRemarks = cgdCreditRequest.GetData(rowid, "ReqRemarks").ToString();
                    string ReqAmount = cgdCreditRequest.GetData(rowid, "ReqAmount").ToString();
                    string EnteringUserCode = cgdCreditRequest.GetData(rowid, "EnteringUserCode").ToString();
                    string OrderingUserCode = cgdCreditRequest.GetData(rowid, "OrderingUserCode").ToString();
                    string strRegion = cgdCreditRequest.GetData(rowid, "RoleRegion").ToString();
                    string Location = cgdCreditRequest.GetData(rowid, "Location").ToString();
                    string producttype = cgdCreditRequest.GetData(rowid, "Producttype").ToString();
                    // The approver's remarks replace the requester's remarks as the text sent with
                    // the rejection.
                    ReqRemarks = cgdCreditRequest.GetData(rowid, "AppRemarks").ToString();
                    string CRRequest = producttype + "," + ReqAmount + "|";

                    // approve is 0, so sendcreditreqaprvl sends code 7 and marks the row
                    // REJECTED_BY_APPROVER.
                    this.sendcreditreqaprvl(ReqId, ReqRemarks, ReqAmount, EnteringUserCode, OrderingUserCode, rowid, 0, strRegion, Location, CRRequest);
                }
            }
        }///fn ends

        private void radBulk_ChangeUICues(object sender, UICuesEventArgs e)
        {

        }///fn ends

        private void cgdCreditRequest_BeforeMouseDown(object sender, BeforeMouseDownEventArgs e)
        {
            // Only single mode changes the menu state. Selecting the row under the mouse before
            // the press is handled makes the context menu act on the clicked row.
            if (radSingle.Checked)
            {
                int rowid;
                if (cgdCreditRequest.Rows > 1)
                {
                    if (cgdCreditRequest.MouseRow > 0)
                    {
                        cgdCreditRequest.Select(cgdCreditRequest.MouseRow, cgdCreditRequest.MouseCol);
                        rowid = cgdCreditRequest.RowSel;
                        if (rowid < 1)
                        {
                            ApproveToolStripMenuItem.Enabled = false;
                            RejectToolStripMenuItem.Enabled = false;
                            cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = false;
                            return;
                        }
                        ApproveToolStripMenuItem.Enabled = true;
                        RejectToolStripMenuItem.Enabled = true;
                        cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = true;
                        cgdCreditRequest.Focus();
                        // Approve, Reject and remarks editing stay enabled only for codes 9 and 0;
                        // any other code disables them. The Approve and Reject handlers themselves
                        // still return unless the code is 9.
                        if (cgdCreditRequest.GetData(rowid, cgdCreditRequest.get_ColIndex("statusid")).ToString() == "9")
                        {
                            ApproveToolStripMenuItem.Enabled = true;
                            RejectToolStripMenuItem.Enabled = true;
                            cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = true;
                            return;
                        }
                        else if (cgdCreditRequest.GetData(rowid, cgdCreditRequest.get_ColIndex("statusid")).ToString() == "0")
                        {
                            ApproveToolStripMenuItem.Enabled = true;
                            RejectToolStripMenuItem.Enabled = true;
                            cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = true;
                            return;
                        }
                        else
                        {
                            ApproveToolStripMenuItem.Enabled = false;
                            RejectToolStripMenuItem.Enabled = false;
                            cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = false;
                            return;
                        }
                    }
                }
                // Reached when the grid has no data rows or the mouse is over the header row. The
                // current selection then decides the menu state in the same way.
                rowid = cgdCreditRequest.RowSel;
                if (rowid < 1)
                {
                    ApproveToolStripMenuItem.Enabled = false;
                    RejectToolStripMenuItem.Enabled = false;
                    cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = false;
                    return;
                }
                ApproveToolStripMenuItem.Enabled = true;
                RejectToolStripMenuItem.Enabled = true;
                cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = true;
                cgdCreditRequest.Focus();
                if (cgdCreditRequest.GetData(rowid, cgdCreditRequest.get_ColIndex("statusid")).ToString() == "9")
                {
                    ApproveToolStripMenuItem.Enabled = true;
                    RejectToolStripMenuItem.Enabled = true;
                    cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = true;
                }
                else if (cgdCreditRequest.GetData(rowid, cgdCreditRequest.get_ColIndex("statusid")).ToString() == "0")
                {
                    ApproveToolStripMenuItem.Enabled = true;
                    RejectToolStripMenuItem.Enabled = true;
                    cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = true;
                }
                else
                {
                    ApproveToolStripMenuItem.Enabled = false;
                    RejectToolStripMenuItem.Enabled = false;
                    cgdCreditRequest.ColumnCollection["AppRemarks"].AllowEditing = false;
                }
            }
        }///fn ends

        private void ExporttoExcel(C1.Win.C1FlexGrid.Classic.C1FlexGridClassic cgdCreditRequest, string fileName)
        {
            try
            {
                string str = "";
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.AddExtension = true;
                dlg.CheckPathExists = true;
                dlg.Filter = "Excel Workbooks (*.xls) | *.xls";
                dlg.OverwritePrompt = true;
                dlg.FileName = fileName;
                dlg.Title = "Save Excel Formatted Report";
                // str is always empty here, so the save dialog is always shown. Cancelling returns
                // without writing anything.
                if (str.Equals(""))
                {
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        str = dlg.FileName;
                    }
                    else
                    {
                        // The file dialog can change the process's current directory, so it is
                        // reset to the application path on both exits.
                        Environment.CurrentDirectory = MdiTrading.AppPath;
                        return;
                    }
                }
                // IncludeFixedCells also writes the header row, so the sheet keeps the column
                // captions.
                cgdCreditRequest.SaveExcel(str, "CreditRequestApproval", C1.Win.C1FlexGrid.FileFlags.IncludeFixedCells);
                Environment.CurrentDirectory = MdiTrading.AppPath;
            }
            catch (System.Exception pException)
            {
                MdiTrading.pLogger.WriteLine(Logging.LogType.Error, "Error in export to excel in CreditRequestApproval : " + pException.Message.ToString());
            }
        }

        private void radSingle_CheckedChanged(object sender, EventArgs e)
        {
            // Sets the default menu state for the mode. In single mode,
            // cgdCreditRequest_BeforeMouseDown then adjusts it for each clicked row.
            if (radSingle.Checked == true)
            {
                ApproveToolStripMenuItem.Enabled = true;
                RejectToolStripMenuItem.Enabled = true;
            }
            else
            {
                ApproveToolStripMenuItem.Enabled = false;
                RejectToolStripMenuItem.Enabled = false;
            }
        }

        private void mnuExportExcel_Click(object sender, EventArgs e)
        {
            this.ExporttoExcel(this.cgdCreditRequest, "CreditRequestApproval");
        }

        private void tabcreditrequest_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabcreditrequest.SelectedTab.Name == "tpgattatchmail")
            {
                // The inbox loads only when the mail grid is empty, so returning to the tab keeps
                // the earlier list and selection; bt_refreshmail_Click forces a reload.
                if (cgdmail.Rows == 1)
                {
                    Microsoft.Office.Interop.Outlook.Application tempOutlook = null;
                    Microsoft.Office.Interop.Outlook._NameSpace tempMAPI = null;
                    Microsoft.Office.Interop.Outlook.MAPIFolder tempFolder = null;
                    try
                    {
                        tempOutlook = new ApplicationClass();
                        tempMAPI = (Microsoft.Office.Interop.Outlook._NameSpace)tempOutlook.GetNamespace("MAPI");
                        // Logs on to MAPI with the default profile and without showing a dialog.
                        tempMAPI.Logon(null, null, false, false);
                        tempFolder = tempMAPI.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
                        int num = tempFolder.Items.Count;
                        int i = 1;

                        // Outlook item collections are 1-based, so the loop starts at index Count
                        // and walks down to 1.
                        while (num > 0)
                        {
                            object obj = tempFolder.Items[num];
                            if (obj is MailItem)
                            {
                                MailItem item = obj as MailItem;
                                // The scan stops at the first item sent at or before now minus two
                                // days, and lower indexes are not examined.
                                if (item.SentOn <= DateTime.Now.AddDays(-2))
                                {
                                    break;
                                }
                                else
                                {
                                    cgdmail.AddItem("");
                                    cgdmail.SetData(i, "date", item.SentOn.ToString());
                                    if (item.SenderName != null)
                                        cgdmail.SetData(i, "from", item.SenderName.ToString());
                                    if (item.Subject != null)
                                        cgdmail.SetData(i, "subject", item.Subject.ToString());
                                    if (item.Body != null)
                                    {
                                        cgdmail.SetData(i, "body", item.Body.ToString().Trim());
                                        // The visible body column gets the plain text, and the
                                        // hidden html column gets the HTML. bt_attatch_Click
                                        // prefers the html cell.
                                        cgdmail.SetData(i, "html", item.HTMLBody.ToString().Trim());
                                    }
                                }
                            }
                            else if (obj is PostItem)
                            {
                                PostItem item = obj as PostItem;
                                if (item.SentOn <= DateTime.Now.AddDays(-2))
                                {
                                    break;
                                }
                                else
                                {
                                    cgdmail.AddItem("");
                                    cgdmail.SetData(i, "date", item.SentOn.ToString());
                                    if (item.SenderName != null)
                                        cgdmail.SetData(i, "from", item.SenderName.ToString());
                                    if (item.Subject != null)
                                        cgdmail.SetData(i, "subject", item.Subject.ToString());
                                    if (item.Body != null)
                                        cgdmail.SetData(i, "body", item.HTMLBody.ToString().Trim());
                                }
                            }
                            else if (obj is MeetingItem)
                            {
                                MeetingItem item = obj as MeetingItem;
                                if (item.SentOn <= DateTime.Now.AddDays(-2))
                                {
                                    break;
                                }
                                else
                                {
                                    cgdmail.AddItem("");
                                    cgdmail.SetData(i, "date", item.SentOn.ToString());
                                    if (item.SenderName != null)
                                        cgdmail.SetData(i, "from", item.SenderName.ToString());
                                    if (item.Subject != null)
                                        cgdmail.SetData(i, "subject", item.Subject.ToString());
                                    if (item.Body != null)
                                        cgdmail.SetData(i, "body", item.ToString().Trim());
                                }
                            }
                            num--;
                            // AddItem appends, so Rows is the index the next added row will get.
                            // Items of any other type add no row and leave i unchanged.
                            i = cgdmail.Rows;
                        }
                        bt_attatch.Focus();
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        MessageBox.Show("Please ensure the Outlook is Correctly installed or configured!");
                    }
                }
            }
        }

        private void bt_refreshmail_Click(object sender, EventArgs e)
        {
            // Refreshing drops any attached mail as well as the list, so a role ID 31 user must
            // attach again before approving.
            txt_attatchdetails.Text = "";
            attatchmailmsg = "";
            cgdmail.Rows = 1;
            Microsoft.Office.Interop.Outlook.Application tempOutlook = null;
            Microsoft.Office.Interop.Outlook._NameSpace tempMAPI = null;
            Microsoft.Office.Interop.Outlook.MAPIFolder tempFolder = null;
            try
            {
                tempOutlook = new ApplicationClass();
                tempMAPI = (Microsoft.Office.Interop.Outlook._NameSpace)tempOutlook.GetNamespace("MAPI");
                tempMAPI.Logon(null, null, false, false);
                tempFolder = tempMAPI.GetDefaultFolder(OlDefaultFolders.olFolderInbox);
                int num = tempFolder.Items.Count;
                int i = 1;

                while (num > 0)
                {
                    object obj = tempFolder.Items[num];
                    if (obj is MailItem)
                    {
                        MailItem item = obj as MailItem;
                        if (item.SentOn <= DateTime.Now.AddDays(-2))
                        {
                            break;
                        }
                        else
                        {
                            cgdmail.AddItem("");
                            // Unlike the tab handler, mail items store only the date part of
                            // SentOn here, so a later attachment's date has midnight as its time.
                            cgdmail.SetData(i, "date", item.SentOn.Date);
                            if (item.SenderName != null)
                                cgdmail.SetData(i, "from", item.SenderName.ToString());
                            if (item.Subject != null)
                                cgdmail.SetData(i, "subject", item.Subject.ToString());
                            if (item.Body != null)
                            {
                                cgdmail.SetData(i, "body", item.Body.ToString().Trim());
                                cgdmail.SetData(i, "html", item.HTMLBody.ToString().Trim());
                            }
                        }
                    }
                    else if (obj is PostItem)
                    {
                        PostItem item = obj as PostItem;
                        if (item.SentOn <= DateTime.Now.AddDays(-2))
                        {
                            break;
                        }
                        else
                        {
                            cgdmail.AddItem("");
                            cgdmail.SetData(i, "date", item.SentOn.ToString());
                            if (item.SenderName != null)
                                cgdmail.SetData(i, "from", item.SenderName.ToString());
                            if (item.Subject != null)
                                cgdmail.SetData(i, "subject", item.Subject.ToString());
                            if (item.Body != null)
                                cgdmail.SetData(i, "body", item.HTMLBody.ToString().Trim());
                        }
                    }
                    else if (obj is MeetingItem)
                    {
                        MeetingItem item = obj as MeetingItem;
                        if (item.SentOn <= DateTime.Now.AddDays(-2))
                        {
                            break;
                        }
                        else
                        {
                            cgdmail.AddItem("");
                            cgdmail.SetData(i, "date", item.SentOn.ToString());
                            if (item.SenderName != null)
                                cgdmail.SetData(i, "from", item.SenderName.ToString());
                            if (item.Subject != null)
                                cgdmail.SetData(i, "subject", item.Subject.ToString());
                            if (item.Body != null)
                                cgdmail.SetData(i, "body", item.ToString().Trim());
                        }
                    }
                    num--;
                    i = cgdmail.Rows;
                }
                bt_attatch.Focus();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                MessageBox.Show("Please ensure the Microsoft Outlook is Correctly installed or configured!");
            }
        }

        private void bt_attatch_Click(object sender, EventArgs e)
        {
            attatchmailmsg = "";
            // The first ticked row wins. cgdmail_MouseClick normally keeps at most one row ticked.
            for (int i = 1; i < cgdmail.Rows; i++)
            {
                if (cgdmail.GetData(i, "istrue") != null)
                {
                    if (cgdmail.GetData(i, "istrue").ToString() == "True")
                    {
                        attatchmailmsg = "Mail Date: " + cgdmail.GetData(i, "date") + ", Sender: " + cgdmail.GetData(i, "from") + ", Subject :" + cgdmail.GetData(i, "subject") + ", User: " + MdiTrading.loginID.ToString();
                        // DateTime.Parse reads the date cell back from its stored text, and an
                        // unparseable value throws.
                        date = DateTime.Parse(cgdmail.GetData(i, "date").ToString());
                        mailsender = cgdmail.GetData(i, "from").ToString();
                        if (cgdmail.GetData(i, "subject") != null)
                            mailsubject = cgdmail.GetData(i, "subject").ToString();
                        // The HTML is preferred, and the plain body is used when the html cell is
                        // null, as for post and meeting items.
                        mailbody = Convert.ToString(cgdmail.GetData(i, "html") ?? cgdmail.GetData(i, "body"));
                        break;
                    }
                    else
                    {
                        attatchmailmsg = "";
                    }
                }
            }
            // With no ticked row, attatchmailmsg stays empty, a prompt is shown, and approvals for
            // role ID 31 remain blocked.
            if (!attatchmailmsg.Equals(""))
            {
                txt_attatchdetails.Text = attatchmailmsg;
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please select one Mail", MdiTrading.resources.GetString("message119"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MdiTrading.msgOptions);
            }
        }

        private void cgdmail_MouseClick(object sender, MouseEventArgs e)
        {
            C1.Win.C1FlexGrid.HitTestInfo hti = cgdmail.HitTest(e.X, e.Y);
            // A click in column 0 of a data row clears istrue on every other row, so at most one
            // row stays ticked after the click.
            if (cgdmail.Rows > 1 && hti.Row > 0 && hti.Column == 0)
            {
                for (int i = 1; i < cgdmail.Rows; i++)
                {
                    if (i != hti.Row)
                    {
                        cgdmail.SetData(i, "istrue", false);
                    }
                }
            }
        }
        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the component container, which holds the context menu, only on an explicit
			// dispose.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}//fn ends

		#region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated layout. Both grids load their column layout from the form's resources
        /// through ColumnInfo, and the handlers address cells by column name, so they depend on
        /// that layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreditRqstaprvl));
            this.lblOrderingUserCode = new System.Windows.Forms.Label();
            this.Label2 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.grpApprovalMode = new System.Windows.Forms.GroupBox();
            this.radBulk = new System.Windows.Forms.RadioButton();
            this.radSingle = new System.Windows.Forms.RadioButton();
            this.txtEnteringUserCode = new System.Windows.Forms.TextBox();
            this.Label1 = new System.Windows.Forms.Label();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lbl1 = new System.Windows.Forms.Label();
            this.txtOrderingUserCode = new System.Windows.Forms.TextBox();
            this.grpViewStatus = new System.Windows.Forms.GroupBox();
            this.chkApproved = new System.Windows.Forms.CheckBox();
            this.chkRejected = new System.Windows.Forms.CheckBox();
            this.chkPending = new System.Windows.Forms.CheckBox();
            this.cmdRefresh = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Label11 = new System.Windows.Forms.Label();
            this.Panel7 = new System.Windows.Forms.Panel();
            this.radUncoverdPctl = new System.Windows.Forms.RadioButton();
            this.radUncoverdPctg = new System.Windows.Forms.RadioButton();
            this.cmbProducts = new System.Windows.Forms.ComboBox();
            this.Panel6 = new System.Windows.Forms.Panel();
            this.radMarginPctg = new System.Windows.Forms.RadioButton();
            this.radMarginPctl = new System.Windows.Forms.RadioButton();
            this.Panel8 = new System.Windows.Forms.Panel();
            this.radCoverdPctg = new System.Windows.Forms.RadioButton();
            this.radCoverdPctl = new System.Windows.Forms.RadioButton();
            this.txtCoveredloss = new System.Windows.Forms.TextBox();
            this.txtMarginPct = new System.Windows.Forms.TextBox();
            this.Label10 = new System.Windows.Forms.Label();
            this.Label7 = new System.Windows.Forms.Label();
            this.txtUncoveredLoss = new System.Windows.Forms.TextBox();
            this.Label4 = new System.Windows.Forms.Label();
            this.Label8 = new System.Windows.Forms.Label();
            this.chkRole = new System.Windows.Forms.ComboBox();
            this.Panel5 = new System.Windows.Forms.Panel();
            this.radamountl = new System.Windows.Forms.RadioButton();
            this.radamountg = new System.Windows.Forms.RadioButton();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.Label3 = new System.Windows.Forms.Label();
            this.mnuPopup = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ApproveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RejectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.cmdUpdate = new System.Windows.Forms.Button();
            this.cmdCancel = new System.Windows.Forms.Button();
            this.cmdClose = new System.Windows.Forms.Button();
            this.tpgattatchmail = new System.Windows.Forms.TabPage();
            this.bt_refreshmail = new System.Windows.Forms.Button();
            this.txt_attatchdetails = new System.Windows.Forms.TextBox();
            this.bt_attatch = new System.Windows.Forms.Button();
            this.cgdmail = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tpgcreditrequest = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cgdCreditRequest = new C1.Win.C1FlexGrid.Classic.C1FlexGridClassic();
            this.tabcreditrequest = new System.Windows.Forms.TabControl();
            this.grpApprovalMode.SuspendLayout();
            this.grpViewStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Panel7.SuspendLayout();
            this.Panel6.SuspendLayout();
            this.Panel8.SuspendLayout();
            this.Panel5.SuspendLayout();
            this.mnuPopup.SuspendLayout();
            this.tpgattatchmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdmail)).BeginInit();
            this.tpgcreditrequest.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdCreditRequest)).BeginInit();
            this.tabcreditrequest.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOrderingUserCode
            // 
            this.lblOrderingUserCode.AutoSize = true;
            this.lblOrderingUserCode.BackColor = System.Drawing.Color.Transparent;
            this.lblOrderingUserCode.Location = new System.Drawing.Point(442, 5);
            this.lblOrderingUserCode.Name = "lblOrderingUserCode";
            this.lblOrderingUserCode.Size = new System.Drawing.Size(68, 13);
            this.lblOrderingUserCode.TabIndex = 56;
            this.lblOrderingUserCode.Text = "O. UserCode";
            // 
            // Label2
            // 
            this.Label2.AutoSize = true;
            this.Label2.BackColor = System.Drawing.Color.Transparent;
            this.Label2.Location = new System.Drawing.Point(612, 5);
            this.Label2.Name = "Label2";
            this.Label2.Size = new System.Drawing.Size(46, 13);
            this.Label2.TabIndex = 59;
            this.Label2.Text = "To Date";
            // 
            // dtpToDate
            // 
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(607, 19);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(83, 20);
            this.dtpToDate.TabIndex = 54;
            // 
            // grpApprovalMode
            // 
            this.grpApprovalMode.BackColor = System.Drawing.Color.Transparent;
            this.grpApprovalMode.Controls.Add(this.radBulk);
            this.grpApprovalMode.Controls.Add(this.radSingle);
            this.grpApprovalMode.Location = new System.Drawing.Point(4, 6);
            this.grpApprovalMode.Name = "grpApprovalMode";
            this.grpApprovalMode.Size = new System.Drawing.Size(129, 37);
            this.grpApprovalMode.TabIndex = 49;
            this.grpApprovalMode.TabStop = false;
            this.grpApprovalMode.Text = "Approval Mode";
            // 
            // radBulk
            // 
            this.radBulk.AutoSize = true;
            this.radBulk.Location = new System.Drawing.Point(69, 13);
            this.radBulk.Name = "radBulk";
            this.radBulk.Size = new System.Drawing.Size(46, 17);
            this.radBulk.TabIndex = 1;
            this.radBulk.Text = "Bulk";
            this.radBulk.UseVisualStyleBackColor = true;
            this.radBulk.ChangeUICues += new System.Windows.Forms.UICuesEventHandler(this.radBulk_ChangeUICues);
            this.radBulk.CheckedChanged += new System.EventHandler(this.radBulk_CheckedChanged);
            // 
            // radSingle
            // 
            this.radSingle.AutoSize = true;
            this.radSingle.Checked = true;
            this.radSingle.Location = new System.Drawing.Point(9, 13);
            this.radSingle.Name = "radSingle";
            this.radSingle.Size = new System.Drawing.Size(54, 17);
            this.radSingle.TabIndex = 0;
            this.radSingle.TabStop = true;
            this.radSingle.Text = "Single";
            this.radSingle.UseVisualStyleBackColor = true;
            this.radSingle.CheckedChanged += new System.EventHandler(this.radSingle_CheckedChanged);
            // 
            // txtEnteringUserCode
            // 
            this.txtEnteringUserCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtEnteringUserCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtEnteringUserCode.Location = new System.Drawing.Point(359, 19);
            this.txtEnteringUserCode.Name = "txtEnteringUserCode";
            this.txtEnteringUserCode.Size = new System.Drawing.Size(79, 20);
            this.txtEnteringUserCode.TabIndex = 51;
            // 
            // Label1
            // 
            this.Label1.AutoSize = true;
            this.Label1.BackColor = System.Drawing.Color.Transparent;
            this.Label1.Location = new System.Drawing.Point(525, 5);
            this.Label1.Name = "Label1";
            this.Label1.Size = new System.Drawing.Size(56, 13);
            this.Label1.TabIndex = 58;
            this.Label1.Text = "From Date";
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(520, 19);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(85, 20);
            this.dtpFromDate.TabIndex = 53;
            // 
            // lbl1
            // 
            this.lbl1.AutoSize = true;
            this.lbl1.BackColor = System.Drawing.Color.Transparent;
            this.lbl1.Location = new System.Drawing.Point(361, 5);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(67, 13);
            this.lbl1.TabIndex = 57;
            this.lbl1.Text = "E. UserCode";
            // 
            // txtOrderingUserCode
            // 
            this.txtOrderingUserCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOrderingUserCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOrderingUserCode.Location = new System.Drawing.Point(439, 19);
            this.txtOrderingUserCode.Name = "txtOrderingUserCode";
            this.txtOrderingUserCode.Size = new System.Drawing.Size(79, 20);
            this.txtOrderingUserCode.TabIndex = 52;
            // 
            // grpViewStatus
            // 
            this.grpViewStatus.BackColor = System.Drawing.Color.Transparent;
            this.grpViewStatus.Controls.Add(this.chkApproved);
            this.grpViewStatus.Controls.Add(this.chkRejected);
            this.grpViewStatus.Controls.Add(this.chkPending);
            this.grpViewStatus.Location = new System.Drawing.Point(138, 6);
            this.grpViewStatus.Name = "grpViewStatus";
            this.grpViewStatus.Size = new System.Drawing.Size(214, 37);
            this.grpViewStatus.TabIndex = 50;
            this.grpViewStatus.TabStop = false;
            this.grpViewStatus.Text = "View";
            // 
            // chkApproved
            // 
            this.chkApproved.AutoSize = true;
            this.chkApproved.ImageKey = "(none)";
            this.chkApproved.Location = new System.Drawing.Point(67, 12);
            this.chkApproved.Name = "chkApproved";
            this.chkApproved.Size = new System.Drawing.Size(72, 17);
            this.chkApproved.TabIndex = 4;
            this.chkApproved.Text = "Approved";
            this.chkApproved.UseVisualStyleBackColor = true;
            // 
            // chkRejected
            // 
            this.chkRejected.AutoSize = true;
            this.chkRejected.ImageKey = "(none)";
            this.chkRejected.Location = new System.Drawing.Point(139, 12);
            this.chkRejected.Name = "chkRejected";
            this.chkRejected.Size = new System.Drawing.Size(69, 17);
            this.chkRejected.TabIndex = 5;
            this.chkRejected.Text = "Rejected";
            this.chkRejected.UseVisualStyleBackColor = true;
            // 
            // chkPending
            // 
            this.chkPending.AutoSize = true;
            this.chkPending.Checked = true;
            this.chkPending.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPending.ImageKey = "(none)";
            this.chkPending.Location = new System.Drawing.Point(6, 12);
            this.chkPending.Name = "chkPending";
            this.chkPending.Size = new System.Drawing.Size(65, 17);
            this.chkPending.TabIndex = 3;
            this.chkPending.Text = "Pending";
            this.chkPending.UseVisualStyleBackColor = true;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.BackColor = System.Drawing.Color.Transparent;
            this.cmdRefresh.Location = new System.Drawing.Point(696, 19);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(99, 23);
            this.cmdRefresh.TabIndex = 55;
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.UseVisualStyleBackColor = false;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Label11);
            this.panel1.Controls.Add(this.Panel7);
            this.panel1.Controls.Add(this.cmbProducts);
            this.panel1.Controls.Add(this.Panel6);
            this.panel1.Controls.Add(this.Panel8);
            this.panel1.Controls.Add(this.txtCoveredloss);
            this.panel1.Controls.Add(this.txtMarginPct);
            this.panel1.Controls.Add(this.Label10);
            this.panel1.Controls.Add(this.Label7);
            this.panel1.Controls.Add(this.txtUncoveredLoss);
            this.panel1.Controls.Add(this.Label4);
            this.panel1.Controls.Add(this.Label8);
            this.panel1.Controls.Add(this.chkRole);
            this.panel1.Controls.Add(this.Panel5);
            this.panel1.Controls.Add(this.txtAmount);
            this.panel1.Controls.Add(this.Label3);
            this.panel1.Location = new System.Drawing.Point(4, 50);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(791, 55);
            this.panel1.TabIndex = 60;
            // 
            // Label11
            // 
            this.Label11.AutoSize = true;
            this.Label11.BackColor = System.Drawing.Color.Transparent;
            this.Label11.Location = new System.Drawing.Point(460, 8);
            this.Label11.Name = "Label11";
            this.Label11.Size = new System.Drawing.Size(44, 13);
            this.Label11.TabIndex = 69;
            this.Label11.Text = "Product";
            this.Label11.Visible = false;
            // 
            // Panel7
            // 
            this.Panel7.Controls.Add(this.radUncoverdPctl);
            this.Panel7.Controls.Add(this.radUncoverdPctg);
            this.Panel7.Location = new System.Drawing.Point(280, 3);
            this.Panel7.Name = "Panel7";
            this.Panel7.Size = new System.Drawing.Size(58, 18);
            this.Panel7.TabIndex = 66;
            // 
            // radUncoverdPctl
            // 
            this.radUncoverdPctl.AutoSize = true;
            this.radUncoverdPctl.Checked = true;
            this.radUncoverdPctl.Location = new System.Drawing.Point(31, 2);
            this.radUncoverdPctl.Name = "radUncoverdPctl";
            this.radUncoverdPctl.Size = new System.Drawing.Size(31, 17);
            this.radUncoverdPctl.TabIndex = 24;
            this.radUncoverdPctl.TabStop = true;
            this.radUncoverdPctl.Text = "<";
            this.radUncoverdPctl.UseVisualStyleBackColor = true;
            // 
            // radUncoverdPctg
            // 
            this.radUncoverdPctg.AutoSize = true;
            this.radUncoverdPctg.Location = new System.Drawing.Point(0, 2);
            this.radUncoverdPctg.Name = "radUncoverdPctg";
            this.radUncoverdPctg.Size = new System.Drawing.Size(31, 17);
            this.radUncoverdPctg.TabIndex = 23;
            this.radUncoverdPctg.Text = ">";
            this.radUncoverdPctg.UseVisualStyleBackColor = true;
            // 
            // cmbProducts
            // 
            this.cmbProducts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbProducts.FormattingEnabled = true;
            this.cmbProducts.ItemHeight = 13;
            this.cmbProducts.Items.AddRange(new object[] {
            "ALL",
            "DIRECT",
            "SH",
            "RM "});
            this.cmbProducts.Location = new System.Drawing.Point(460, 24);
            this.cmbProducts.Name = "cmbProducts";
            this.cmbProducts.Size = new System.Drawing.Size(83, 21);
            this.cmbProducts.TabIndex = 68;
            this.cmbProducts.Visible = false;
            // 
            // Panel6
            // 
            this.Panel6.Controls.Add(this.radMarginPctg);
            this.Panel6.Controls.Add(this.radMarginPctl);
            this.Panel6.Location = new System.Drawing.Point(152, 2);
            this.Panel6.Name = "Panel6";
            this.Panel6.Size = new System.Drawing.Size(60, 20);
            this.Panel6.TabIndex = 57;
            // 
            // radMarginPctg
            // 
            this.radMarginPctg.AutoSize = true;
            this.radMarginPctg.Location = new System.Drawing.Point(0, 2);
            this.radMarginPctg.Name = "radMarginPctg";
            this.radMarginPctg.Size = new System.Drawing.Size(31, 17);
            this.radMarginPctg.TabIndex = 19;
            this.radMarginPctg.Text = ">";
            this.radMarginPctg.UseVisualStyleBackColor = true;
            // 
            // radMarginPctl
            // 
            this.radMarginPctl.AutoSize = true;
            this.radMarginPctl.Checked = true;
            this.radMarginPctl.Location = new System.Drawing.Point(32, 2);
            this.radMarginPctl.Name = "radMarginPctl";
            this.radMarginPctl.Size = new System.Drawing.Size(31, 17);
            this.radMarginPctl.TabIndex = 20;
            this.radMarginPctl.TabStop = true;
            this.radMarginPctl.Text = "<";
            this.radMarginPctl.UseVisualStyleBackColor = true;
            // 
            // Panel8
            // 
            this.Panel8.Controls.Add(this.radCoverdPctg);
            this.Panel8.Controls.Add(this.radCoverdPctl);
            this.Panel8.Location = new System.Drawing.Point(393, 4);
            this.Panel8.Name = "Panel8";
            this.Panel8.Size = new System.Drawing.Size(61, 17);
            this.Panel8.TabIndex = 67;
            // 
            // radCoverdPctg
            // 
            this.radCoverdPctg.AutoSize = true;
            this.radCoverdPctg.Location = new System.Drawing.Point(3, -1);
            this.radCoverdPctg.Name = "radCoverdPctg";
            this.radCoverdPctg.Size = new System.Drawing.Size(31, 17);
            this.radCoverdPctg.TabIndex = 27;
            this.radCoverdPctg.Text = ">";
            this.radCoverdPctg.UseVisualStyleBackColor = true;
            // 
            // radCoverdPctl
            // 
            this.radCoverdPctl.AutoSize = true;
            this.radCoverdPctl.Checked = true;
            this.radCoverdPctl.Location = new System.Drawing.Point(34, -1);
            this.radCoverdPctl.Name = "radCoverdPctl";
            this.radCoverdPctl.Size = new System.Drawing.Size(31, 17);
            this.radCoverdPctl.TabIndex = 28;
            this.radCoverdPctl.TabStop = true;
            this.radCoverdPctl.Text = "<";
            this.radCoverdPctl.UseVisualStyleBackColor = true;
            // 
            // txtCoveredloss
            // 
            this.txtCoveredloss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCoveredloss.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCoveredloss.Location = new System.Drawing.Point(348, 25);
            this.txtCoveredloss.Name = "txtCoveredloss";
            this.txtCoveredloss.Size = new System.Drawing.Size(106, 20);
            this.txtCoveredloss.TabIndex = 66;
            // 
            // txtMarginPct
            // 
            this.txtMarginPct.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtMarginPct.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMarginPct.Location = new System.Drawing.Point(109, 25);
            this.txtMarginPct.Name = "txtMarginPct";
            this.txtMarginPct.Size = new System.Drawing.Size(103, 20);
            this.txtMarginPct.TabIndex = 56;
            // 
            // Label10
            // 
            this.Label10.AutoSize = true;
            this.Label10.BackColor = System.Drawing.Color.Transparent;
            this.Label10.Location = new System.Drawing.Point(343, 6);
            this.Label10.Name = "Label10";
            this.Label10.Size = new System.Drawing.Size(54, 13);
            this.Label10.TabIndex = 70;
            this.Label10.Text = "Crvd Loss";
            // 
            // Label7
            // 
            this.Label7.AutoSize = true;
            this.Label7.BackColor = System.Drawing.Color.Transparent;
            this.Label7.Location = new System.Drawing.Point(107, 6);
            this.Label7.Name = "Label7";
            this.Label7.Size = new System.Drawing.Size(47, 13);
            this.Label7.TabIndex = 59;
            this.Label7.Text = "Mgn Pct";
            // 
            // txtUncoveredLoss
            // 
            this.txtUncoveredLoss.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtUncoveredLoss.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtUncoveredLoss.Location = new System.Drawing.Point(222, 25);
            this.txtUncoveredLoss.Name = "txtUncoveredLoss";
            this.txtUncoveredLoss.Size = new System.Drawing.Size(116, 20);
            this.txtUncoveredLoss.TabIndex = 65;
            // 
            // Label4
            // 
            this.Label4.AutoSize = true;
            this.Label4.BackColor = System.Drawing.Color.Transparent;
            this.Label4.Location = new System.Drawing.Point(549, 6);
            this.Label4.Name = "Label4";
            this.Label4.Size = new System.Drawing.Size(54, 13);
            this.Label4.TabIndex = 58;
            this.Label4.Text = "User roles";
            this.Label4.Visible = false;
            // 
            // Label8
            // 
            this.Label8.AutoSize = true;
            this.Label8.BackColor = System.Drawing.Color.Transparent;
            this.Label8.Location = new System.Drawing.Point(217, 6);
            this.Label8.Name = "Label8";
            this.Label8.Size = new System.Drawing.Size(64, 13);
            this.Label8.TabIndex = 68;
            this.Label8.Text = "Uncvd Loss";
            this.Label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkRole
            // 
            this.chkRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.chkRole.FormattingEnabled = true;
            this.chkRole.Items.AddRange(new object[] {
            "ALL",
            "SH",
            "RM",
            "Branch",
            "Dealer "});
            this.chkRole.Location = new System.Drawing.Point(549, 24);
            this.chkRole.Name = "chkRole";
            this.chkRole.Size = new System.Drawing.Size(95, 21);
            this.chkRole.TabIndex = 55;
            this.chkRole.Visible = false;
            // 
            // Panel5
            // 
            this.Panel5.Controls.Add(this.radamountl);
            this.Panel5.Controls.Add(this.radamountg);
            this.Panel5.Location = new System.Drawing.Point(30, 3);
            this.Panel5.Name = "Panel5";
            this.Panel5.Size = new System.Drawing.Size(67, 18);
            this.Panel5.TabIndex = 49;
            // 
            // radamountl
            // 
            this.radamountl.AutoSize = true;
            this.radamountl.Checked = true;
            this.radamountl.Location = new System.Drawing.Point(31, 2);
            this.radamountl.Name = "radamountl";
            this.radamountl.Size = new System.Drawing.Size(31, 17);
            this.radamountl.TabIndex = 15;
            this.radamountl.TabStop = true;
            this.radamountl.Text = "<";
            this.radamountl.UseVisualStyleBackColor = true;
            // 
            // radamountg
            // 
            this.radamountg.AutoSize = true;
            this.radamountg.Location = new System.Drawing.Point(5, 2);
            this.radamountg.Name = "radamountg";
            this.radamountg.Size = new System.Drawing.Size(31, 17);
            this.radamountg.TabIndex = 14;
            this.radamountg.Text = ">";
            this.radamountg.UseVisualStyleBackColor = true;
            // 
            // txtAmount
            // 
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAmount.Location = new System.Drawing.Point(5, 25);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(92, 20);
            this.txtAmount.TabIndex = 48;
            // 
            // Label3
            // 
            this.Label3.AutoSize = true;
            this.Label3.BackColor = System.Drawing.Color.Transparent;
            this.Label3.Location = new System.Drawing.Point(5, 6);
            this.Label3.Name = "Label3";
            this.Label3.Size = new System.Drawing.Size(25, 13);
            this.Label3.TabIndex = 50;
            this.Label3.Text = "Amt";
            // 
            // mnuPopup
            // 
            this.mnuPopup.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ApproveToolStripMenuItem,
            this.RejectToolStripMenuItem,
            this.mnuExportExcel,
            this.ToolStripSeparator1});
            this.mnuPopup.Name = "ContextMenuStrip1";
            this.mnuPopup.Size = new System.Drawing.Size(161, 76);
            // 
            // ApproveToolStripMenuItem
            // 
            this.ApproveToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.ApproveToolStripMenuItem.Name = "ApproveToolStripMenuItem";
            this.ApproveToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.ApproveToolStripMenuItem.Text = "Approve";
            this.ApproveToolStripMenuItem.Click += new System.EventHandler(this.ApproveToolStripMenuItem_Click);
            // 
            // RejectToolStripMenuItem
            // 
            this.RejectToolStripMenuItem.BackColor = System.Drawing.Color.Transparent;
            this.RejectToolStripMenuItem.Name = "RejectToolStripMenuItem";
            this.RejectToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.RejectToolStripMenuItem.Text = "Reject";
            this.RejectToolStripMenuItem.Click += new System.EventHandler(this.RejectToolStripMenuItem_Click);
            // 
            // mnuExportExcel
            // 
            this.mnuExportExcel.Name = "mnuExportExcel";
            this.mnuExportExcel.Size = new System.Drawing.Size(160, 22);
            this.mnuExportExcel.Text = "Export To Excel";
            this.mnuExportExcel.Click += new System.EventHandler(this.mnuExportExcel_Click);
            // 
            // ToolStripSeparator1
            // 
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            this.ToolStripSeparator1.Visible = false;
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.BackColor = System.Drawing.Color.Transparent;
            this.cmdUpdate.Location = new System.Drawing.Point(554, 433);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(75, 23);
            this.cmdUpdate.TabIndex = 62;
            this.cmdUpdate.Text = "&Update";
            this.cmdUpdate.UseVisualStyleBackColor = false;
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.BackColor = System.Drawing.Color.Transparent;
            this.cmdCancel.Location = new System.Drawing.Point(635, 433);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 63;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.UseVisualStyleBackColor = false;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdClose
            // 
            this.cmdClose.BackColor = System.Drawing.Color.Transparent;
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(716, 432);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 64;
            this.cmdClose.Text = "&Close";
            this.cmdClose.UseVisualStyleBackColor = false;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click_1);
            // 
            // tpgattatchmail
            // 
            this.tpgattatchmail.BackColor = System.Drawing.SystemColors.ControlLight;
            this.tpgattatchmail.Controls.Add(this.bt_refreshmail);
            this.tpgattatchmail.Controls.Add(this.txt_attatchdetails);
            this.tpgattatchmail.Controls.Add(this.bt_attatch);
            this.tpgattatchmail.Controls.Add(this.cgdmail);
            this.tpgattatchmail.Location = new System.Drawing.Point(4, 22);
            this.tpgattatchmail.Name = "tpgattatchmail";
            this.tpgattatchmail.Padding = new System.Windows.Forms.Padding(3);
            this.tpgattatchmail.Size = new System.Drawing.Size(783, 288);
            this.tpgattatchmail.TabIndex = 1;
            this.tpgattatchmail.Text = "Attatch Mail";
            // 
            // bt_refreshmail
            // 
            this.bt_refreshmail.Location = new System.Drawing.Point(702, 14);
            this.bt_refreshmail.Name = "bt_refreshmail";
            this.bt_refreshmail.Size = new System.Drawing.Size(75, 23);
            this.bt_refreshmail.TabIndex = 6;
            this.bt_refreshmail.Text = "Refresh Mail";
            this.bt_refreshmail.UseVisualStyleBackColor = true;
            this.bt_refreshmail.Click += new System.EventHandler(this.bt_refreshmail_Click);
            // 
            // txt_attatchdetails
            // 
            this.txt_attatchdetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_attatchdetails.Location = new System.Drawing.Point(138, 16);
            this.txt_attatchdetails.Name = "txt_attatchdetails";
            this.txt_attatchdetails.ReadOnly = true;
            this.txt_attatchdetails.Size = new System.Drawing.Size(564, 20);
            this.txt_attatchdetails.TabIndex = 5;
            // 
            // bt_attatch
            // 
            this.bt_attatch.Location = new System.Drawing.Point(3, 14);
            this.bt_attatch.Name = "bt_attatch";
            this.bt_attatch.Size = new System.Drawing.Size(136, 23);
            this.bt_attatch.TabIndex = 4;
            this.bt_attatch.Text = "Click here to Attatch Mail";
            this.bt_attatch.UseVisualStyleBackColor = true;
            this.bt_attatch.Click += new System.EventHandler(this.bt_attatch_Click);
            // 
            // cgdmail
            // 
            this.cgdmail.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Both;
            this.cgdmail.BackColor = System.Drawing.Color.Transparent;
            this.cgdmail.BackColorAlternate = System.Drawing.Color.Transparent;
            this.cgdmail.BackColorBkg = System.Drawing.Color.Transparent;
            this.cgdmail.BackColorFixed = System.Drawing.Color.PowderBlue;
            this.cgdmail.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.cgdmail.Cols = 6;
            this.cgdmail.ColumnInfo = resources.GetString("cgdmail.ColumnInfo");
            this.cgdmail.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.cgdmail.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdmail.Location = new System.Drawing.Point(1, 38);
            this.cgdmail.Name = "cgdmail";
            this.cgdmail.NodeClosedPicture = null;
            this.cgdmail.NodeOpenPicture = null;
            this.cgdmail.OutlineCol = -1;
            this.cgdmail.Rows = 1;
            this.cgdmail.Size = new System.Drawing.Size(777, 244);
            this.cgdmail.StyleInfo = resources.GetString("cgdmail.StyleInfo");
            this.cgdmail.TabIndex = 3;
            this.cgdmail.TreeColor = System.Drawing.Color.DarkGray;
            this.cgdmail.MouseClick += new System.Windows.Forms.MouseEventHandler(this.cgdmail_MouseClick);
            // 
            // tpgcreditrequest
            // 
            this.tpgcreditrequest.Controls.Add(this.panel2);
            this.tpgcreditrequest.Location = new System.Drawing.Point(4, 22);
            this.tpgcreditrequest.Name = "tpgcreditrequest";
            this.tpgcreditrequest.Padding = new System.Windows.Forms.Padding(3);
            this.tpgcreditrequest.Size = new System.Drawing.Size(783, 288);
            this.tpgcreditrequest.TabIndex = 0;
            this.tpgcreditrequest.Text = "Credit Request";
            this.tpgcreditrequest.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.cgdCreditRequest);
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(776, 288);
            this.panel2.TabIndex = 61;
            // 
            // cgdCreditRequest
            // 
            this.cgdCreditRequest.AllowUserResizing = C1.Win.C1FlexGrid.Classic.AllowUserResizeSettings.flexResizeRows;
            this.cgdCreditRequest.AutoResize = false;
            this.cgdCreditRequest.BackColor = System.Drawing.SystemColors.ControlLight;
            this.cgdCreditRequest.BackColorAlternate = System.Drawing.SystemColors.ControlLight;
            this.cgdCreditRequest.BackColorBkg = System.Drawing.Color.Transparent;
            this.cgdCreditRequest.BackColorFixed = System.Drawing.Color.PowderBlue;
            this.cgdCreditRequest.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
            this.cgdCreditRequest.Cols = 35;
            this.cgdCreditRequest.ColumnInfo = resources.GetString("cgdCreditRequest.ColumnInfo");
            this.cgdCreditRequest.ContextMenuStrip = this.mnuPopup;
            this.cgdCreditRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cgdCreditRequest.Editable = C1.Win.C1FlexGrid.Classic.EditableSettings.flexEDKbdMouse;
            this.cgdCreditRequest.ExtendLastCol = true;
            this.cgdCreditRequest.FixedCols = 0;
            this.cgdCreditRequest.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cgdCreditRequest.GridColorFixed = System.Drawing.SystemColors.ControlDark;
            this.cgdCreditRequest.Location = new System.Drawing.Point(0, 0);
            this.cgdCreditRequest.Name = "cgdCreditRequest";
            this.cgdCreditRequest.NodeClosedPicture = null;
            this.cgdCreditRequest.NodeOpenPicture = null;
            this.cgdCreditRequest.OutlineCol = -1;
            this.cgdCreditRequest.Rows = 1;
            this.cgdCreditRequest.ShowCellLabels = true;
            this.cgdCreditRequest.Size = new System.Drawing.Size(776, 288);
            this.cgdCreditRequest.StyleInfo = resources.GetString("cgdCreditRequest.StyleInfo");
            this.cgdCreditRequest.TabIndex = 38;
            this.cgdCreditRequest.TreeColor = System.Drawing.Color.DarkGray;
            this.cgdCreditRequest.BeforeMouseDown += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.cgdCreditRequest_BeforeMouseDown);
            // 
            // tabcreditrequest
            // 
            this.tabcreditrequest.Controls.Add(this.tpgcreditrequest);
            this.tabcreditrequest.Controls.Add(this.tpgattatchmail);
            this.tabcreditrequest.Location = new System.Drawing.Point(4, 111);
            this.tabcreditrequest.Name = "tabcreditrequest";
            this.tabcreditrequest.SelectedIndex = 0;
            this.tabcreditrequest.Size = new System.Drawing.Size(791, 314);
            this.tabcreditrequest.TabIndex = 39;
            this.tabcreditrequest.SelectedIndexChanged += new System.EventHandler(this.tabcreditrequest_SelectedIndexChanged);
            // 
            // frmCreditRqstaprvl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.CancelButton = this.cmdClose;
            this.ClientSize = new System.Drawing.Size(800, 458);
            this.Controls.Add(this.tabcreditrequest);
            this.Controls.Add(this.cmdUpdate);
            this.Controls.Add(this.cmdCancel);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.grpApprovalMode);
            this.Controls.Add(this.lblOrderingUserCode);
            this.Controls.Add(this.Label2);
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.txtEnteringUserCode);
            this.Controls.Add(this.grpViewStatus);
            this.Controls.Add(this.Label1);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.txtOrderingUserCode);
            this.Controls.Add(this.cmdRefresh);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmCreditRqstaprvl";
            this.Text = "Credit Request Approval";
            this.Load += new System.EventHandler(this.frmCreditRqstaprvl_Load);
            this.grpApprovalMode.ResumeLayout(false);
            this.grpApprovalMode.PerformLayout();
            this.grpViewStatus.ResumeLayout(false);
            this.grpViewStatus.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.Panel7.ResumeLayout(false);
            this.Panel7.PerformLayout();
            this.Panel6.ResumeLayout(false);
            this.Panel6.PerformLayout();
            this.Panel8.ResumeLayout(false);
            this.Panel8.PerformLayout();
            this.Panel5.ResumeLayout(false);
            this.Panel5.PerformLayout();
            this.mnuPopup.ResumeLayout(false);
            this.tpgattatchmail.ResumeLayout(false);
            this.tpgattatchmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cgdmail)).EndInit();
            this.tpgcreditrequest.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cgdCreditRequest)).EndInit();
            this.tabcreditrequest.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
    }//Class ends
}///Namespace
